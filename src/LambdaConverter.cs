using System;
using System.Collections.Generic;
using System.Text;

/// <summary>
/// This class is used to hold code to convert lambda methods.
/// </summary>
internal static class LambdaConverter
{
    /// <summary>
    /// The special token that is used to designate converted lambdas. A number will
    /// be appended to this (ex. "TangibleLambdaToken17"), making it unique.
    /// </summary>
    private const string LambdaToken = "TangibleLambdaToken";

    // to be used in creating unique lambda names that are appended to the end of LambdaToken
    private static int lambdaCounter;

    /// <summary>
    /// This dictionary is used to store the converted lambda methods that have been removed from
    /// their original statements. The key is a unique name, starting with LambdaToken and followed
    /// by an appended number.
    /// </summary>
    private static readonly Dictionary<string, List<string>> lambdaLines = new Dictionary<string, List<string>>();

    /// <summary>
    /// Clears the lambdaLines dictionary.
    /// </summary>
    public static void Reset()
    {
        // The counter and the dictionary must be reset together. Restarting the counter while old
        // entries remain would make a later Add throw on a duplicate token name.
        lambdaCounter = 0;
        lambdaLines.Clear();
    }

    /// <summary>
    /// Removes lambdas with curly braces from a statement, replacing each with a unique token,
    /// and stores the lambda lines so that they can be placed back later.
    /// </summary>
    /// <param name="statement">The statement text.</param>
    /// <param name="lines">The original statement lines.</param>
    /// <param name="lineIndex">The index of the statement within the lines.</param>
    /// <param name="counter">Passed on to nested calls.</param>
    /// <param name="settings">The 'CodeBlockStatementsConverter' settings object (the fields to access are public).</param>
    /// <param name="output">Passed on to nested calls.</param>
    public static void ExtractLambdas(ref string statement, List<string> lines, int lineIndex, ref int counter, _g4192 settings,
        StringBuilder output)
    {
        // convert lambda methods
        const string arrow = "=>";
        int arrowIndex = -1;
        // The search resumes after the previous arrow. Any replacement made in this loop lies
        // after that arrow, so the start position stays valid.
        while ((arrowIndex = StringHelper.IndexOfToken(statement, arrow, arrowIndex + 1, false, true)) > -1)
        {
            // get the text after the arrow and some info
            int afterArrow = arrowIndex + arrow.Length;
            // True when only whitespace follows the arrow, meaning the body is on later lines.
            bool arrowAtEnd = afterArrow == statement.TrimEnd().Length;
            bool bodyHasBraces = !arrowAtEnd && afterArrow < statement.Length && StringHelper.NextNonSpaceChar(statement, afterArrow) == '{';

            if (App.CancelRequested)
                return;

            if (bodyHasBraces) // if a lambda with curly braces
            {
                // find where the left and right curly braces are
                int braceStart = statement.IndexOf('{', afterArrow);
                // If no matching brace is found, the lambda is left in the statement unchanged.
                int braceEnd = BraceMatcher.FindClosingBrace(statement, braceStart);
                if (braceEnd > -1) // if success
                {
                    // The counter is incremented before use, so the first token after Reset is
                    // "TangibleLambdaToken1".
                    lambdaCounter++;
                    string lambdaName = LambdaToken + lambdaCounter; // the unique name
                    // The body excludes its braces. For "x => { a(); }" the braces are at 5 and
                    // 12, giving "a();".
                    string body = statement.Substring(braceStart + 1, braceEnd - braceStart - 1).Trim();

                    // remove the lambda from the rest of the statement text
                    statement = StringHelper.ReplaceRange(statement, braceStart, 1 + braceEnd - braceStart, lambdaName);

                    // convert any strings that are part of the lambda body
                    StringLiteralConverter.ConvertStrings(ref body);

                    // make sure everything is surrounded with curly braces
                    int braceCount;
                    body = BraceInserter.AddBraces(body, out braceCount, true, false, "", true);

                    // save the lambda statements
                    List<string> bodyLines = new List<string>(StringHelper.SplitLines(body));

                    // indent the lambda lines like the statement
                    List<string> lambdaStatements = new List<string>();
                    // Indentation is read from the statement after the body was replaced; the body
                    // lines get one extra IndentUnit.
                    string indent = StringHelper.GetIndentation(statement);
                    lambdaStatements.Add(indent + "{");
                    foreach (string bodyLine in bodyLines)
                        lambdaStatements.Add(indent + IndentHelper.IndentUnit + bodyLine);
                    lambdaStatements.Add(indent + "}");

                    // Add throws on a duplicate key, so uniqueness depends on lambdaCounter never
                    // repeating while entries remain.
                    lambdaLines.Add(lambdaName, lambdaStatements);
                }
            }
            else if (arrowAtEnd) // else the lambda body starts on the following lines
            {
                // get the lambda lines
                List<string> lambdaStatements = new List<string>();
                string joinedText = "";
                bool insideFirstBrace = false; // whether the first brace of the lambda body was found

                // Lines before the first line starting with '{' are collected verbatim.
                for (int lineNumber = lineIndex + 1; lineNumber < lines.Count; lineNumber++)
                {
                    string line = lines[lineNumber].TrimEnd();
                    if (!insideFirstBrace && StringHelper.StartsWithAt(line, 0, '{', true))
                        insideFirstBrace = true;
                    if (insideFirstBrace)
                    {
                        // ok to skip any blank lines, comment placeholder lines and preprocessor lines
                        if (line.Length > 0 && !StringHelper.StartsWithAt(line, 0, CommentHelper.Placeholder, true, true, true) &&
                            line.TrimStart()[0] != '#' && line != "ignore")
                        {
                            string trailingComment;
                            CommentHelper.SplitTrailingComment(ref line, out trailingComment);
                            if (App.CancelRequested)
                                return;

                            StatementCleaner.KeywordRemover.RemoveLeadingKeywords(ref line, settings.PrimaryKeywords);
                            StatementCleaner.KeywordRemover.RemoveLeadingKeywords(ref line, settings.SecondaryKeywords);

                            // see if the line also has a lambda
                            ExtractLambdas(ref line, lines, lineNumber, ref counter, settings, output);  // recursive call

                            // keep track of the index that this line starts at
                            int lineStart = joinedText.Length;

                            // Lines are joined without separators, so brace positions are offsets
                            // into the concatenation.
                            joinedText += line;

                            // figure out if the brace set is closed
                            int openBrace = joinedText.IndexOf('{');
                            int closeBrace = BraceMatcher.FindClosingBrace(joinedText, openBrace);
                            if (closeBrace > -1)
                            {
                                // the lambda is closed
                                lambdaCounter++;
                                string lambdaName = LambdaToken + lambdaCounter; // the unique name
                                // Converts the offset into joinedText into an offset within this
                                // line. For example, lineStart 20 and closeBrace 23 give index 3.
                                int closeInLine = closeBrace - lineStart;

                                // append the token and the text after the lambda to the statement
                                if (closeInLine + 1 < line.Length)
                                    statement = statement + " " + lambdaName + line.Substring(closeInLine + 1);
                                else
                                    statement = statement + " " + lambdaName;

                                // only append other statements (following this one) to the end of
                                // the statement we're on if we haven't already ended the statement
                                if (!StatementHelper.IsBlockEnd(statement) && !TextSearch.EndsWithChar(statement, ';'))
                                {
                                    // The index stays put each pass because the appended line is
                                    // removed below, shifting the next line into the same slot.
                                    for (int nextIndex = lineNumber + 1; nextIndex < lines.Count; nextIndex--, nextIndex++)
                                    {
                                        string nextLine = lines[nextIndex].TrimEnd();
                                        string nextComment = "";

                                        // ok to skip any blank lines, comment placeholder lines and preprocessor lines
                                        if (nextLine.Length > 0 && !StringHelper.StartsWithAt(nextLine, 0, CommentHelper.Placeholder, true, true, true) &&
                                            nextLine.TrimStart()[0] != '#' && nextLine != "ignore")
                                        {
                                            CommentHelper.SplitTrailingComment(ref nextLine, out nextComment);
                                            if (App.CancelRequested)
                                                return;

                                            // see if the line also has a lambda
                                            ExtractLambdas(ref nextLine, lines, nextIndex, ref counter, settings, output);  // recursive call
                                        }
                                        // Skipped blank, placeholder and preprocessor lines are
                                        // appended too.
                                        statement = statement + nextLine.TrimStart();

                                        // remove the appended line
                                        lines.RemoveAt(nextIndex);

                                        if (TextSearch.EndsWithChar(nextLine, ';'))
                                        {
                                            if (nextComment.Length > 0)
                                                statement = statement + ' ' + CommentHelper.GeneratedCommentMarker + nextComment;
                                            break; // found end of statement
                                        }
                                    }
                                }

                                // remove the lambda lines
                                for (int removeIndex = lineNumber; removeIndex >= lineIndex + 1; removeIndex--)
                                    lines.RemoveAt(removeIndex);

                                if (trailingComment.Length > 0)
                                    lambdaStatements.Add(line.Substring(0, closeInLine + 1) + ' ' + CommentHelper.GeneratedCommentMarker + trailingComment);
                                else
                                    lambdaStatements.Add(line.Substring(0, closeInLine + 1));

                                // This lambda is stored only after any nested ones, which were
                                // added during the recursive calls.
                                lambdaLines.Add(lambdaName, lambdaStatements);
                                break;
                            }
                            else
                            {
                                if (trailingComment.Length > 0)
                                    lambdaStatements.Add(line + ' ' + CommentHelper.GeneratedCommentMarker + trailingComment);
                                else
                                    lambdaStatements.Add(line);
                            }
                        }
                        else
                            lambdaStatements.Add(line);
                    }
                    else
                        lambdaStatements.Add(line);
                }
            }
        }
    }

    /// <summary>
    /// Places lambda methods back in their statements.
    /// </summary>
    /// <param name="statement">The statement with lambda tokens.</param>
    /// <param name="output">The StringBuilder where the final statement(s) are written to.</param>
    /// <param name="settings">The 'CodeBlockStatementsConverter' settings object (the fields to access are public).</param>
    /// <returns>Whether any lambdas were placed back.</returns>
    public static bool RestoreLambdas(ref string statement, StringBuilder output, _g4192 settings)
    {
        // the lambda lines, last token first
        Stack<List<string>> lambdaStack = null;

        // place lambdas back in their statements
        int tokenIndex;
        // Tokens are processed last first, so cutting the statement at each token never moves
        // earlier tokens. The stack then restores source order.
        while ((tokenIndex = TextSearch.LastIndexOfToken(statement, LambdaToken, statement.Length - 1)) > -1)
        {
            if (App.CancelRequested)
                return false;

            // get name
            string lambdaName = IdentifierReader.ReadIdentifier(statement, tokenIndex);
            // Returning here leaves the statement already cut at tokens processed so far, and
            // their entries already removed.
            if (lambdaName.Length == 0)
                return false;
            if (!lambdaLines.ContainsKey(lambdaName))
                return false;

            // get remainder of the statement (after the lambda)
            string remainder;
            int afterToken = tokenIndex + lambdaName.Length;
            if (afterToken < statement.Length)
                remainder = statement.Substring(afterToken);
            else
                remainder = "";

            // remove the lambda and the rest of the statement
            statement = statement.Substring(0, tokenIndex).TrimEnd();

            // get the stored lambda statements
            List<string> lambdaStatements = lambdaLines[lambdaName];

            // only the outermost call sets and resets the flag
            bool flagIsFirstLevelProcessed;
            // Nested lambdas are converted while InLambda is already true. Only the call that set
            // it clears it afterwards.
            if (settings.InLambda)
                flagIsFirstLevelProcessed = false;
            else
            {
                settings.InLambda = true;
                flagIsFirstLevelProcessed = true;
            }

            // re-convert the lambda lines
            ReconvertLambdaLines(lambdaStatements, settings);

            // Text after the token, e.g. ");", is attached to the last converted lambda line.
            if (remainder.Length > 0)
                lambdaStatements[lambdaStatements.Count - 1] += remainder; // append the final part of the statement to the end of the lambda text

            // restore the flag
            if (flagIsFirstLevelProcessed)
                settings.InLambda = false;

            if (lambdaStack == null)
                lambdaStack = new Stack<List<string>>();
            lambdaStack.Push(lambdaStatements);

            // remove this entry
            lambdaLines.Remove(lambdaName);
        }

        if (lambdaStack != null) // if a lambda was placed back
        {
            // Each piece is written on its own line, starting with CRLF, and the statement prefix
            // comes first.
            if (statement.Length > 0)
                output.Append("\r\n" + statement);

            // write the lambda lines in the order they appeared in the statement
            do
            {
                List<string> lambdaStatements = lambdaStack.Pop();
                for (int lineNumber = 0; lineNumber < lambdaStatements.Count; lineNumber++)
                {
                    output.Append("\r\n" + lambdaStatements[lineNumber]);
                }
            } while (lambdaStack.Count > 0);

            return true;
        }

        return false;
    }

    /// <summary>
    /// Re-converts the lines of a lambda.
    /// </summary>
    /// <param name="lines">The lambda lines, which are replaced by the converted lines.</param>
    /// <param name="settings">The internal settings object (the fields to access are public).</param>
    private static void ReconvertLambdaLines(List<string> lines, _g4192 settings)
    {
        // Joins the stored lines with CRLF so the converter sees one block of text.
        string text = "";
        for (int lineNumber = 0; lineNumber < lines.Count; lineNumber++)
        {
            string line = lines[lineNumber];
            if (lineNumber > 0)
                text += "\r\n";
            text += line;
        }

        // Anonymous type state is cleared before each lambda is converted.
        AnonymousTypeConverter.Reset();

        // convert
        text = _g4192.Copyright_LorriVik_g4216(text, settings.InLambda, settings, true).TrimEnd();

        lines.Clear();
        lines.AddRange(StringHelper.SplitLines(text));
    }
}
