/*
 * Produces the final Java-style text from already-converted code by walking it line by line,
 * running a fixed chain of line fixers on each line and joining the results with CRLF. Execute
 * carries three pieces of state across lines: pendingText, which is trailing text handed back by
 * Directives.FixMisc; joinNextLine, which glues the following line on without a break; and the
 * index d, which AllDataTypeFixes can move. After the loop it strips leftover marker tokens, lets
 * CodeMarkers process marked code and inserts the project header after any leading package
 * statement. ConvertVerbatimStrings runs on every line and rewrites tagged verbatim literals as
 * Java text blocks or as concatenated ordinary literals.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace RenmeRio;

internal static class JavaFinalPass
{
    // the prefix StatementConverter writes before the backing field of a property
    public const string TangiblePrivatePrefix = "tempConverterPrivatePrefix";

    /// <summary>
    /// These tags mark the parts of a verbatim string literal. The open and close tags surround its
    /// content, and the other three stand in for a double quote, a backslash and a line break
    /// inside it, which ConvertVerbatimStrings turns back into Java text.
    /// </summary>
    private const string VerbatimOpenTag = "TangibleTempVerbatimOpenTag";
    private const string VerbatimCloseTag = "TangibleTempVerbatimCloseTag";
    private const string VerbatimDoubleQuote = "TangibleTempVerbatimDoubleQuote";
    private const string VerbatimBackslash = "TangibleTempVerbatimBackslash";
    private const string VerbatimLineJoin = "TangibleTempVerbatimStringLiteralLineJoin";

    /// <summary>
    /// Returns "" as soon as cancellation is seen inside the loop. An empty sPath skips header
    /// insertion, and callerIsNamespaceFixer suppresses progress updates. A break caused by
    /// UpdateProgress still finalizes and returns the partial output.
    /// </summary>
    public static string Execute(string csCode, string sPath, bool callerIsNamespaceFixer = false)
    {
        // Only used for the profiling record after the loop.
        int startTime = Environment.TickCount;

        StringBuilder output = new();
        List<string> inputLines = new(StringHelpers.SplitLines(csCode));

        string pendingText = "";
        bool joinNextLine = false;
        int nLoopCount = 0;
        bool profiling = Profiling.Enabled;
        // d starts at -1 and is incremented at the top of the loop, so every continue still
        // advances. AllDataTypeFixes takes d by ref and can move the loop forward, and the bound
        // inputLines.Count is read again on every pass.
        int d = -1;
        while (d < inputLines.Count - 1)
        {
            if (App.CancelRequested)
                return "";

            d++;
            // in case we stop, we need to know the starting index:
            int startIndex = d;
            // Removes a carriage return that SplitLines may leave at the end of a line, so the
            // fixers and the end-of-line tests see bare text.
            string line = inputLines[d].TrimEnd('\r');

            // A line that is exactly "ignore" is dropped completely: no text and no line break are
            // written.
            if (line == "ignore")
                continue;

            if (profiling)
                Profiling.StartLine(line, "FinalPass.Execute", sPath, false);

            LineErrorManager.ResetLine();

            bool appendToPreviousLine = false;
            string commentTail = "";

            try
            {
                bool isDocComment = false;
                bool skipFixes = false;
                // Blank lines bypass all fixing and FinishLine, but they still pass through
                // verbatim conversion and the data type fixes below, and they are written out.
                if (line.Trim().Length != 0)
                {
                    // A single-character line such as "}" skips the fixer chain but still gets
                    // ExpressionFixer and FinishLine below.
                    if (line.Trim().Length > 1)
                    {
                        // The flag was set by the previous line's FixMisc and makes this line
                        // append without a line break. Only lines longer than one character
                        // consume it, so a blank or one-character line in between leaves it set.
                        if (joinNextLine)
                        {
                            appendToPreviousLine = true;
                            joinNextLine = false;
                        }
                        Directives.FixMisc(ref line, out string linePendingText, out bool skipLine, out joinNextLine);
                        // Pending text accumulates across lines, separated by a space. For
                        // example, "a" from one line and then "b" from a later line gives "a b".
                        if (linePendingText.Length > 0)
                            pendingText = pendingText.Length > 0 ? pendingText + " " + linePendingText : linePendingText;
                        // A skipped line keeps whatever FixMisc produced and bypasses the fixer
                        // chain, ExpressionFixer and FinishLine.
                        if (skipLine)
                        {
                            skipFixes = true;
                        }
                        else
                        {
                            // After marking, a whole-line comment begins with the placeholder,
                            // which is what the next test checks.
                            CommentMarker.MarkComments(ref line);

                            if (StringHelpers.StartsWithAt(line, 0, CommentTokens.LineCommentPlaceholder, true, true))
                            {
                                // When FixCommentBlocks returns true, this line produces no output
                                // at all.
                                if (Directives.FixCommentBlocks(inputLines, line, d))
                                    continue;

                                isDocComment = true;
                                LineFixer.ReferenceDirectiveReplacedLines(ref line);
                                line = line.Replace(CommentTokens.LineCommentPlaceholder + "Tangible_doc_comment_start", "/**");
                                line = line.Replace(CommentTokens.LineCommentPlaceholder + "Tangible_doc_comment_body", "");
                                line = line.Replace(CommentTokens.LineCommentPlaceholder + "Tangible_doc_comment_end", "*/");
                                DocComments.ExtractTailComment(ref line, ref commentTail);
                            }
                            else
                            {
                                // Progress is counted only for code lines. If UpdateProgress
                                // returns true, the loop ends and the text built so far is
                                // finished and returned.
                                if (!callerIsNamespaceFixer && ConversionState.ReportProgress)
                                {
                                    if (App.UpdateProgress(++nLoopCount, output)) { break; } // enforce app responsiveness for user to interrupt the conversion.
                                }
                                // The trailing comment is split off so that the fixers see only
                                // code. It is written back after the line further down.
                                CommentTokens.SeparateTailComment(ref line, out commentTail);
                                ConversionState.CurrentLine = line;
                                Options.Expressions.LambdaInExpressions(ref line);
                                // The java.util. prefix is stripped from the literal before the
                                // call, so the words actually searched are ArrayList_readonly and
                                // HashMap_readonly, which become List and Map.
                                line = StringHelpers.ReplaceWord(line, "java.util.ArrayList_readonly".Replace("java.util.", ""), "List", true, true);
                                line = StringHelpers.ReplaceWord(line, "java.util.HashMap_readonly".Replace("java.util.", ""), "Map", true, true);
                                // Lines starting with these annotations or with a package
                                // statement are only finished. They skip the rest of the chain and
                                // ExpressionFixer.
                                if (StringHelpers.StartsWithAt(line, 0, "@Deprecated", true, true) || StringHelpers.StartsWithAt(line, 0, "@WebService", true, true) || StringHelpers.StartsWithAt(line, 0, "@WebMethod", true, true) || StringHelpers.StartsWithAt(line, 0, "package ", true, true))
                                {
                                    line = StringHelpers.FinishLine(line);
                                    skipFixes = true;
                                }
                                else
                                {
                                    // Converts the C# lambda arrow to the Java arrow.
                                    line = StringHelpers.ReplaceOperator(line, "=>", "->", true, true);
                                    LineFixer.YieldKeywordUnYielder(ref line);
                                    line = StringHelpers.ReplaceWord(line, Keywords.Ignored + " ", "", false, true);
                                    // The override keyword is removed. Unless the MSJVC option is
                                    // set, an @Override line with the same indentation is written
                                    // to output first, so it lands directly above this line.
                                    if (StringHelpers.IndexOfWord(line, Keywords.Override, 0, true) > -1)
                                    {
                                        line = StringHelpers.ReplaceWord(line, Keywords.Override + " ", "", false, true);
                                        if (!Options.General.MSJVC)
                                            output.Append("\r\n" + StringHelpers.FinishLine(StringHelpers.LeadingWhitespace(line) + "@Override"));
                                    }
                                    TryCatch.ChecksAndFixes(ref line);
                                    LineFixer.AccessorsFixer(ref line);
                                    LineFixer.PseudoLambdaFixer(ref line);
                                    StatementFixer.ConversionCheck(ref line);
                                    LineFixer.OptimizationInterfaceFixer(ref line);
                                    Generics.Fixer(ref line);
                                    SwitchStatementFixer.Fixer(ref line);
                                    // A line still starting with yield is reported, unless it is
                                    // an assignment to something named yield.
                                    if (StringHelpers.StartsWithAt(line, 0, "yield ", true, true) && !StringHelpers.StartsWithAt(line, 0, "yield =", true, true))
                                        LineErrorManager.CreateLineError(LineNotification.YieldKeyword);
                                    // A line ending in ':' whose next code line starts with '}'
                                    // gets " ;", so the label is followed by an empty statement.
                                    // For example, "default:" followed by "}" becomes "default:
                                    // ;".
                                    if (TextUtil.EndsWith(line, ':'))
                                    {
                                        int t = SwitchStatementFixer.NextCodeLineIndex(inputLines, d + 1);
                                        if (t > -1 && StringHelpers.StartsWithAt(inputLines[t], 0, '}', true))
                                            line += " ;";
                                    }
                                    StatementFixer.MethodGroupRefToMethodCall(ref line);
                                    LabelAndGotoKeywordStatementFixer.SwitchGotoRemovalHelper(ref line);
                                    LineFixer.NestedNamespaceFixer(ref line);
                                    LineFixer.MiscFixer(ref line);
                                    NumericLiterals.Fixer(ref line);
                                    // When IndexIterator returns true, this line is dropped
                                    // without output.
                                    if (SwitchStatementFixer.IndexIterator(line, inputLines, ref startIndex, commentTail))
                                        continue;
                                    Options.Expressions.LineBreakFixer(ref line);
                                    LineErrorManager.ErrorDetection(output);
                                }
                            }
                        }
                    }
                    // Doc comments skip ExpressionFixer, but every non-blank line that was not
                    // skipped is finished.
                    if (!skipFixes)
                    {
                        if (!isDocComment)
                            Options.Expressions.ExpressionFixer(ref line, inputLines, d, false);
                        line = StringHelpers.FinishLine(line);
                    }
                }

                // Removes the "TangibleGlobalScope." qualifier. The length and dot checks avoid
                // the word search on lines that cannot contain it.
                if (line.IndexOf('.') > -1 && line.Length > "TangibleGlobalScope".Length)
                    line = StringHelpers.ReplaceWord(line, "TangibleGlobalScope.", "", true, true);
                // Runs on every line, including blank and skipped ones.
                ConvertVerbatimStrings(ref line);
                if (isDocComment)
                    line = Options.Expressions.SeparatorFixer(line);
                else
                {
                    if (Options.Expressions.EnableAtTopLine)
                        Options.Expressions.ExpressionsAsLambdas(line, inputLines, d);
                    // If AllDataTypeFixes asks to remove the line, nothing is written, not even a
                    // line break.
                    Options.Expressions.AllDataTypeFixes(ref line, inputLines, ref d, out bool removeLine);
                    if (removeLine)
                        continue;

                    Options.Project.Interfaces(ref line, inputLines, d);
                }

                // automatically append required pieces to output
                if (output.Length == 0 | appendToPreviousLine)
                {
                    output.Append(line);
                }
                else
                {
                    // The break is written before each line rather than after it, so the output
                    // has no trailing break until the end of Execute.
                    output.Append("\r\n" + line);
                }
                // When the line has a trailing comment, pendingText is not flushed here and waits
                // for a later line. While joinNextLine is set it also waits, so it follows the
                // last of the joined lines.
                if (commentTail.Length > 0)
                {
                    output.Append(" " + Options.Expressions.SeparatorFixer(CommentTokens.LineCommentPlaceholder + commentTail));
                }
                else if (pendingText.Length > 0 && !joinNextLine)
                {
                    output.Append(" " + pendingText);
                    pendingText = "";
                }
            }
            catch
            {
                // An exception is reported through ExceptionDetection and the loop continues with
                // the next line. Anything already appended for this line stays in the output.
                LineErrorManager.ExceptionDetection(output);
            }
        }

        // Pending text still held after the last line is written at the end.
        if (pendingText.Length > 0)
            output.Append(" " + pendingText);

        // Full conversions always end with CRLF. Snippets are left as they are.
        if (!ConversionState.IsSnippet && !TextUtil.EndsWith(output.ToString(), "\r\n"))
            output.Append("\r\n");

        // remove any remnant tokens
        output.Replace("TangibleTempFlag_", "");
        output.Replace(TangiblePrivatePrefix, "");

        // Elapsed ticks are recorded under the "FP" tag.
        if (profiling)
            Profiling.Record(sPath, Environment.TickCount - startTime, "FP");

        string outputString = output.ToString();
        CodeMarkers.UnMarkedCodeManagement(ref outputString);

        // insert the header text after the package statement, or at the front of the code if there is none
        if (sPath.Length > 0 && Options.Project.HeaderText.Length > 0)
        {
            if (TextUtil.StartsWith(outputString, "package "))
            {
                // The first semicolon in the output is taken as the end of the package statement.
                // For example, "package a.b;\r\nclass X" becomes "package a.b;\r\n\r\n" + header +
                // "class X", with the remainder trimmed at the start.
                int semicolonIndex = outputString.IndexOf(';');
                if (semicolonIndex > -1)
                {
                    string packageStatement = outputString.Substring(0, semicolonIndex + 1);
                    if (semicolonIndex + 1 < outputString.Length)
                        return packageStatement + "\r\n\r\n" + Options.Project.HeaderText + outputString.Substring(semicolonIndex + 1).TrimStart();
                    return packageStatement + "\r\n\r\n" + Options.Project.HeaderText;
                }
                // Text starting with "package " but without any semicolon just gets the header in
                // front.
                return Options.Project.HeaderText + outputString;
            }
            return Options.Project.HeaderText + outputString;
        }
        return outputString;
    }

    /// <summary>
    /// A tagged literal is a quote followed by the open tag, the content, the close tag and a later
    /// quote. The whole span, from the opening quote to the first quote after the close tag, is
    /// replaced by Java text.
    /// </summary>
    private static void ConvertVerbatimStrings(ref string line)
    {
        bool converted = false;
        int openIndex = -1;
        // After a replacement, the search resumes one character past the previous opening position
        // in the rewritten line.
        while ((openIndex = TextUtil.IndexOfOrdinal(line, "\"" + VerbatimOpenTag, openIndex + 1)) > -1)
        {
            if (App.CancelRequested)
                return;

            converted = true;
            int closeIndex = TextUtil.IndexOfOrdinal(line, VerbatimCloseTag, openIndex + VerbatimOpenTag.Length);
            // A missing close tag or closing quote stops conversion of this and any later literal
            // in the line. converted is already true at that point.
            if (closeIndex == -1)
                break;

            int quoteIndex = TextUtil.IndexOfOrdinal(line, "\"", closeIndex);
            if (quoteIndex == -1)
                break;

            int contentStart = openIndex + "\"".Length + VerbatimOpenTag.Length;
            string content = line.Substring(contentStart, closeIndex - contentStart);
            int literalLength = 1 + quoteIndex - openIndex;

            if (Options.Strings.UseTextBlocks)
            {
                content = content.Replace(VerbatimDoubleQuote, "\"");
                int quotePosition = -1;
                // Runs of one or two quotes stay as they are. A run of three or more is escaped
                // quote by quote so it cannot close the text block, and a run at the very end of
                // the content is always escaped. For example, a"""b becomes a\"\"\"b, and ab"
                // becomes ab\".
                while (quotePosition < content.Length && (quotePosition = content.IndexOf('"', quotePosition + 1)) > -1)
                {
                    int quoteCount = 1;
                    for (int i = quotePosition + 1; i < content.Length; i++)
                    {
                        if (content[i] != '"')
                            break;
                        quoteCount++;
                    }

                    if (quotePosition + quoteCount == content.Length)
                    {
                        content = TextUtil.ReplaceAt(content, quotePosition, quoteCount, StringHelpers.Repeat(quoteCount, "\\\""));
                        break;
                    }

                    if (quoteCount > 2)
                    {
                        content = TextUtil.ReplaceAt(content, quotePosition, quoteCount, StringHelpers.Repeat(quoteCount, "\\\""));
                        // Each escaped quote now takes two characters, so the position skips past
                        // the whole rewritten run.
                        quotePosition += quoteCount * 2;
                    }
                    else
                    {
                        quotePosition += quoteCount;
                    }
                }
                // The backslash tag becomes a doubled backslash and the line-join tag a real CRLF
                // inside the text block.
                content = content.Replace(VerbatimBackslash, "\\\\");
                content = content.Replace(VerbatimLineJoin, "\r\n");

                // If the content, ignoring leading CRs, does not start with whitespace, the
                // closing delimiter follows the content directly. Otherwise the delimiter goes on
                // its own line, and stripTrailing() removes the trailing whitespace and line break
                // that this adds.
                if (StringHelpers.LeadingWhitespace(content.TrimStart('\r')).Length == 0)
                    line = TextUtil.ReplaceAt(line, openIndex, literalLength, "\"\"\"\r\n" + content + "\"\"\"");
                else
                    line = TextUtil.ReplaceAt(line, openIndex, literalLength, "\"\"\"\r\n" + content + "\r\n\"\"\".stripTrailing()");
            }
            else
            {
                // This checks the character just after the close tag and the closing quote. A '.'
                // there means a member call follows, so the concatenation is parenthesized to make
                // the call apply to the whole string and not to its last piece.
                int afterIndex = closeIndex + VerbatimCloseTag.Length + 1;
                bool followedByMemberAccess = afterIndex < line.Length && line[afterIndex] == '.';

                content = content.Replace(VerbatimDoubleQuote, "\\\"");
                // Each line join splits the literal into pieces. For example, a<join>b becomes a"
                // + "\r\n" + "b, which is later wrapped as "a" + "\r\n" + "b".
                content = content.Replace(VerbatimLineJoin, "\" + \"\\r\\n\" + \"");
                content = content.Replace(VerbatimBackslash, "\\\\");
                // Removes the empty pieces left by adjacent joins.
                content = content.Replace(" + \"\" + ", " + ");
                // Content ending in a join leaves an empty last piece. For example, a<join> gives
                // a" + "\r\n" + ", which is cut back to a" + "\r\n" and wrapped as "a" + "\r\n".
                if (TextUtil.EndsWith(content, "\" + \""))
                    content = content.Substring(0, content.Length - "\" + \"".Length);

                if (followedByMemberAccess)
                    line = TextUtil.ReplaceAt(line, openIndex, literalLength, "(\"" + content + "\")");
                else
                    line = TextUtil.ReplaceAt(line, openIndex, literalLength, "\"" + content + "\"");
            }
        }

        // Once any literal in the line was converted to ordinary strings, a real line break is
        // inserted after every "\r\n" + in the line, so each string line starts a new output line.
        if (converted && !Options.Strings.UseTextBlocks)
            line = line.Replace("\"\\r\\n\" + ", "\"\\r\\n\" + \r\n");
    }
}
