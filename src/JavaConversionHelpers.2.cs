/*
 * Converts pieces of C#- or VB-style source text into Java text while a converter works through a
 * file line by line. TryConvertAssemblyAttribute turns assembly attribute lines into constant
 * declarations in a list the caller owns, and AppendAssemblyInfoClass later writes that list out
 * as one class; both are gated by the same option. ConvertDelegateCreations looks up "new
 * Name(...)" in two delegate lookups and hands either the target or a body from GetLambdaBody to
 * BuildLambda, which also substitutes generic arguments. The clone helpers add copy calls and a
 * copy method, and the remaining methods rewrite doc comment tags, multi-index brackets, default
 * arguments and narrowing casts in place through ref strings.
 */
using Copyright_LorriVik;
using System;
using System.Collections.Generic;
using System.Text;

internal static class JavaConversionHelpers
{
    //------------------------------------------------------------------------------------------------
    public const string CloneMethodName = "clone";

    //------------------------------------------------------------------------------------------------
    public static void AppendAssemblyInfoClass(List<string> constants, StringBuilder output)
    {
        // Gated by the same option that TryConvertAssemblyAttribute checks, so constants are
        // collected only when they will also be written here.
        if (Options.Copyright_LorriVik_g1656._g1658)
        {
            // An empty list writes nothing, so no empty AssemblyInfo class appears in the output.
            if (constants.Count > 0)
            {
                output.Append("\r\n\r\npublic final class AssemblyInfo");
                output.Append("\r\n{");

                foreach (string constant in constants)
                {
                    // Each constant goes on its own line, one _g4072._g4084 step deeper than the
                    // braces; the same value serves as one indent step throughout this class.
                    output.Append("\r\n" + _g4072._g4084 + constant);
                }

                output.Append("\r\n}");
                output.Append("\r\n");
            }
        }
    }

    //------------------------------------------------------------------------------------------------
    public static bool TryConvertAssemblyAttribute(string line, string fileName, List<string> constants)
    {
        if (App.Copyright_LorriVik_g6 || fileName == "AssemblyInfo.java")
        {
            if (Options.Copyright_LorriVik_g1656._g1658)
            {
                // Leading whitespace is trimmed so that indented attributes still match the prefix
                // test; every index found below is a position in the trimmed text.
                string trimmedLine = line.TrimStart();

                // The prefix depends on the syntax flag: "[assembly:" under App._g23 and
                // "<Assembly:" under App._g28.
                if (App._g23 && _g1008._g1014(trimmedLine, "[assembly:") ||
                    App._g28 && _g1008._g1014(trimmedLine, "<Assembly:"))
                {
                    // The first colon is the one after "assembly", and the attribute name is read
                    // from the text after it with leading spaces removed. The check at 47 keeps
                    // Substring from running past a colon that ends the line.
                    int colonIndex = trimmedLine.IndexOf(':');

                    if (colonIndex + 1 < trimmedLine.Length)
                    {
                        string attributeName = Copyright_LorriVik_g2836.Copyright_LorriVik_g2846(trimmedLine.Substring(colonIndex + 1).TrimStart(), 0);

                        if (attributeName.Length > 0)
                        {
                            // The value is the text between the first '(' and the index returned
                            // for its match. A missing '(' or a -1 for the match ends the attempt
                            // with false.
                            int openParen = trimmedLine.IndexOf('(');

                            if (openParen > -1)
                            {
                                int closeParen = Copyright_LorriVik_g386._g394(trimmedLine, openParen);

                                if (closeParen > -1)
                                {
                                    string value = Copyright_LorriVik_g386._g392(trimmedLine, openParen, closeParen);

                                    if (value.Length > 0)
                                    {
                                        string javaType;

                                        // The Java type is chosen from the value in a fixed order:
                                        // string, boolean, int, double. A value of two characters
                                        // or fewer skips the string test, and a value that passes
                                        // none of the tests gives an empty type and a false
                                        // result. If the first test accepts a quoted "Demo", which
                                        // is six characters long, the constant is declared with
                                        // the type name for _g422.String and the name read at 49.
                                        if (_g3694._g3730(value) && value.Length > 2)
                                        {
                                            javaType = Copyright_LorriVik_g3791.Copyright_LorriVik_g3871(_g422.String);
                                        }
                                        else if (_g3694._g3728(value))
                                        {
                                            javaType = Copyright_LorriVik_g3791.Copyright_LorriVik_g3871(_g422.Boolean);
                                        }
                                        else if (Copyright_LorriVik_g3186._g3190(value))
                                        {
                                            javaType = Copyright_LorriVik_g3791.Copyright_LorriVik_g3871(_g422.Int);
                                        }
                                        else if (Copyright_LorriVik_g3186._g3198(value))
                                        {
                                            javaType = Copyright_LorriVik_g3791.Copyright_LorriVik_g3871(_g422.Double);
                                        }
                                        else
                                        {
                                            javaType = "";
                                        }

                                        if (javaType.Length > 0)
                                        {
                                            // Returning true right after the add tells the caller
                                            // that this line became a constant. Every other path
                                            // falls through to false and leaves the list
                                            // unchanged.
                                            constants.Add("public static final " + javaType + " " + attributeName + " = " + value + ";");

                                            return true;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        return false;
    }

    //------------------------------------------------------------------------------------------------
    public static void ConvertDocComments(ref string line)
    {
        // Under App._g28 the ''' marker becomes /// first, so the tag rewrites below work on the
        // same text for both syntaxes.
        if (App._g28)
        {
            line = _g3694.Copyright_LorriVik_g3741(line, "'''", "///", false, false, true);
        }

        // These plain replacements run before the loop below. Summary, remarks and the listed
        // closing tags are dropped, para pairs become <p> and </p>, and <returns> becomes "@return
        // ". Because of this, the text that follows a converted @param or @exception carries no
        // closing tag.
        line = _g3694.Copyright_LorriVik_g3741(line, "<summary>", "", false, false, true);

        line = _g3694.Copyright_LorriVik_g3741(line, "<remarks>", "", false, false, true);

        line = _g3694.Copyright_LorriVik_g3741(line, "<para>", "<p>", false, false, true);

        line = _g3694.Copyright_LorriVik_g3741(line, "<returns>", "@return ", false, false, true);

        line = _g3694.Copyright_LorriVik_g3741(line, "</summary>", "", false, false, true);

        line = _g3694.Copyright_LorriVik_g3741(line, "</remarks>", "", false, false, true);

        line = _g3694.Copyright_LorriVik_g3741(line, "</exception>", "", false, false, true);

        line = _g3694.Copyright_LorriVik_g3741(line, "</param>", "", false, false, true);

        line = _g3694.Copyright_LorriVik_g3741(line, "</returns>", "", false, false, true);

        line = _g3694.Copyright_LorriVik_g3741(line, "</seealso>", "", false, false, true);

        line = _g3694.Copyright_LorriVik_g3741(line, "</para>", "</p>", false, false, true);

        // The two arrays are parallel: entry i of xmlTags becomes entry i of javaTags, so both
        // must keep the same length and order.
        string[] xmlTags = new string[] { "exception cref", "param name", "seealso cref" };
        string[] javaTags = new string[] { "@exception", "@param", "@see" };

        for (int tagIndex = 0; tagIndex < xmlTags.Length; tagIndex++)
        {
            string xmlTag = xmlTags[tagIndex];
            int tagStart = -1;

            // Each pass looks for the next '<' plus the tag text, starting one past the previous
            // match, and the whole method returns early when App._g62 is set.
            while ((tagStart = _g3694._g3747(line, "<" + xmlTag, tagStart + 1, false, true)) > -1)
            {
                if (App._g62)
                {
                    return;
                }

                // tagEnd is the index returned for the tag's closing bracket, and the quote search
                // at 155 works from that position. When either search gives -1, the tag is left as
                // written.
                int tagEnd = Copyright_LorriVik_g386._g394(line, tagStart);

                if (tagEnd > -1)
                {
                    int openQuote = _g1008.Copyright_LorriVik_g1021(line, "\"", tagEnd);

                    if (openQuote > -1)
                    {
                        string javaTag;

                        // A self-closing <seealso cref="X"/> becomes an inline {@link X}. The '/'
                        // just before '>' is overwritten with '}', and the '>' itself is removed
                        // below as for the other tags.
                        if (line[tagEnd - 1] == '/' && xmlTags[tagIndex] == "seealso cref")
                        {
                            _g1008._g1019(line, "/>", openQuote);

                            javaTag = "{@link";

                            line = _g1008.Copyright_LorriVik_g1011(line, tagEnd - 1, '}');
                        }
                        else
                        {
                            javaTag = javaTags[tagIndex];
                        }

                        // closeQuote is found before any characters are removed. openQuote is the
                        // last quote before the '>' and closeQuote the quote that starts the
                        // value, so removing openQuote first leaves closeQuote in place.
                        int closeQuote = _g3694._g3740(line, openQuote);

                        // Removing '>' and then inserting a space when the next character is not
                        // one keeps the description apart from the name once the quotes are gone.
                        line = line.Remove(tagEnd, 1);

                        if (tagEnd < line.Length && line[tagEnd] != ' ')
                        {
                            line = line.Insert(tagEnd, " ");
                        }

                        line = line.Remove(openQuote, 1);
                        line = line.Remove(closeQuote, 1);

                        // For "/// <param name="count">Items", removing '>', adding a space and
                        // dropping both quotes gives "<param name=count Items". Replacing the text
                        // from '<' through '=' with "@param " then gives "/// @param count Items".
                        int equalsIndex = _g1008._g1019(line, "=", tagStart);

                        if (equalsIndex < closeQuote)
                        {
                            string reference = line.Substring(equalsIndex + 1);
                            int parenIndex = reference.IndexOf('(');

                            // A reference with a parameter list is split at its first '('. Every
                            // '.' in the part before it becomes '#', and the parameter part goes
                            // through the two in-place conversions, so cref="List.Add(int)"
                            // becomes List#Add followed by the converted parameters.
                            if (parenIndex > -1)
                            {
                                string parameters = reference.Substring(parenIndex);
                                _g4234.Copyright_LorriVik_g4271(ref parameters);
                                _g2910.Copyright_LorriVik_g2936(ref parameters);

                                string memberName = reference.Substring(0, parenIndex);
                                memberName = memberName.Replace('.', '#');

                                line = line.Substring(0, equalsIndex + 1) + memberName + parameters;
                            }

                            // The span from '<' through '=' is replaced by the Java tag and a
                            // space, which leaves the member or parameter name and its
                            // description.
                            line = _g1008._g1010(line, tagStart, 1 + equalsIndex - tagStart, javaTag + " ");
                        }
                    }
                }
            }
        }
    }
    //------------------------------------------------------------------------------------------------
    public static void GetLambdaBody(string line, int arrowIndex, out List<string> bodyLines)
    {
        // The arrow is two characters long, so the body starts right after it.
        int bodyStart = arrowIndex + 2;

        string body;

        // When the arrow sits inside round brackets, as for a lambda passed as an argument, the
        // body ends at the bracket that closes that group. Only the piece before the first comma
        // from the split is kept, so for Run(x => x + 1, y) the body is "x + 1".
        if (Copyright_LorriVik_g386._g405(line, arrowIndex, _g384.Round))
        {
            int openParen = Copyright_LorriVik_g386._g393(line, arrowIndex, _g384.Round);
            int closeParen = Copyright_LorriVik_g386._g394(line, openParen);

            if (closeParen > -1)
            {
                body = _g3694._g3744(line.Substring(bodyStart, closeParen - bodyStart).Trim(), ',', false)[0];
            }
            else
            {
                // With an unmatched bracket, the body falls back to the rest of the line, trimmed
                // and without trailing semicolons, as in the else branch.
                body = line.Substring(bodyStart).Trim().TrimEnd(';');
            }
        }
        else
        {
            body = line.Substring(bodyStart).Trim().TrimEnd(';');
        }

        // When an outer class name is known, this in the body is rewritten to OuterName.this, the
        // Java form that names the enclosing instance explicitly.
        string outerClassName = _g4390._g4194.Copyright_LorriVik_g3291();

        if (outerClassName.Length > 0)
        {
            body = _g3694._g3742(body, "this", outerClassName + ".this", true, true);
        }

        // The result is a new list that holds exactly one line: the body with a semicolon
        // appended.
        bodyLines = new List<string>();
        bodyLines.Add(body + ";");
    }

    //------------------------------------------------------------------------------------------------
    public static void ConvertDelegateCreations(ref string line, List<string> lines, int lineIndex)
    {
        int newIndex = -1;

        // Each "new" is found starting one past the previous match and is checked as a possible
        // delegate creation. Matches that turn out not to be delegates are skipped with continue,
        // and App._g62 ends the whole scan early.
        while ((newIndex = _g3694._g3748(line, "new", newIndex + 1, true)) > -1)
        {
            if (App._g62)
            {
                return;
            }

            int afterNew = newIndex + "new".Length;
            // The name after "new" is read, and afterName is the position just past the next
            // occurrence of that name after the keyword.
            string delegateName = Copyright_LorriVik_g2836.Copyright_LorriVik_g2846(line, afterNew);
            string typeArguments = "";
            int afterName = _g1008._g1019(line, delegateName, afterNew) + delegateName.Length;

            // Type arguments are kept with their brackets, as either <...> or (Of ...), because
            // BuildLambda strips their first and last characters. When the closing bracket is not
            // found they stay empty.
            if (_g3694._g3763(line, afterName) == '<')
            {
                int openIndex = line.IndexOf('<', afterName);
                int closeIndex = Copyright_LorriVik_g386.Copyright_LorriVik_g416(line, openIndex);

                if (closeIndex > -1)
                {
                    typeArguments = line.Substring(openIndex, 1 + closeIndex - openIndex);
                }
            }
            else if (_g3694._g3724(line, afterName, "(Of ", true, true, true))
            {
                int openIndex = line.IndexOf('(', afterName);
                int closeIndex = Copyright_LorriVik_g386._g394(line, openIndex);

                if (closeIndex > -1)
                {
                    typeArguments = line.Substring(openIndex, 1 + closeIndex - openIndex);
                }
            }

            // The number of type arguments is passed to both lookups together with the name. The
            // _g4540 lookup is tried first and the _g4193 lookup second; a name that neither
            // knows, such as an ordinary class, leaves that "new" untouched.
            int typeArgumentCount = _g2808._g2817(typeArguments);
            string typeParameters;
            bool returnsValue;
            string parameterList;
            string parameterTypes;
            string argumentList;
            bool delegateFound = _g4540._g4194._g4582(delegateName, typeArgumentCount, out typeParameters, out returnsValue, out parameterList, out parameterTypes, out argumentList);

            if (!delegateFound)
            {
                delegateFound = _g4193._g4194._g4202(delegateName, typeArgumentCount, out typeParameters, out returnsValue, out parameterList, out parameterTypes, out argumentList);

                if (!delegateFound)
                {
                    continue;
                }
            }

            if (delegateFound)
            {
                string targetName;
                bool isMethodGroup;
                int argumentStart;
                int argumentEnd;
                bool isLambda;

                // The call fills in either a target name, or an empty name together with the
                // argument bounds and a lambda flag.
                _g1292._g1294(line, newIndex, out targetName, out isMethodGroup, out argumentStart, out argumentEnd, out isLambda);

                if (targetName.Length > 0)
                {
                    // A null target, as in new Handler(null), is left as written.
                    if (Copyright_LorriVik_g2836.Copyright_LorriVik_g2841(targetName) && targetName != "null")
                    {
                        string indent = _g3694.Copyright_LorriVik_g3716(line);

                        // Without method references, or for a bare name even with them, the target
                        // is wrapped in a lambda. The trailing semicolon that BuildLambda adds is
                        // trimmed because the result sits inside an expression.
                        if (isMethodGroup)
                        {
                            if (Options.Copyright_LorriVik_g2971.Copyright_LorriVik_g2981)
                            {
                                string methodReference;

                                int dotIndex = targetName.LastIndexOf('.');

                                if (dotIndex > -1)
                                {
                                    // For example, obj.Method becomes obj::Method when method
                                    // references are enabled. A bare name becomes a lambda.
                                    methodReference = _g1008.Copyright_LorriVik_g1011(targetName, dotIndex, "::");
                                }
                                else
                                {
                                    methodReference = BuildLambda(delegateName, typeArguments, indent, typeParameters, returnsValue, parameterList, parameterTypes, argumentList, targetName, false, true, null).TrimEnd(';');
                                }

                                // The replaced span of 1 + argumentEnd - newIndex characters runs
                                // from the "n" of "new" through the closing bracket of the
                                // arguments.
                                line = _g1008._g1010(line, newIndex, 1 + argumentEnd - newIndex, methodReference);
                            }
                            else
                            {
                                string lambda = BuildLambda(delegateName, typeArguments, indent, typeParameters, returnsValue, parameterList, parameterTypes, argumentList, targetName, false, true, null);

                                line = _g1008._g1010(line, newIndex, 1 + argumentEnd - newIndex, lambda.TrimEnd(';'));
                            }
                        }
                        else
                        {
                            // A target that is not a method group replaces the whole creation
                            // directly, so new Handler(existing) becomes existing.
                            line = _g1008._g1010(line, newIndex, 1 + argumentEnd - newIndex, targetName);
                        }
                    }
                }
                else
                {
                    // An empty target name leads here, and only a lambda argument is converted on
                    // this path.
                    bool argumentClosed = false;
                    bool bodyFound = false;
                    List<string> bodyLines = null;
                    int arrowIndex = -1;

                    if (isLambda)
                    {
                        if (App._g23)
                        {
                            // The arrow searched for is "=>" under App._g23 and "->" under
                            // App._g28, starting at the argument start.
                            arrowIndex = _g1008._g1019(line, "=>", argumentStart);
                        }
                        else if (App._g28)
                        {
                            arrowIndex = _g1008._g1019(line, "->", argumentStart);
                        }

                        if (argumentEnd > -1)
                        {
                            argumentClosed = true;
                        }

                        if (arrowIndex > -1)
                        {
                            // A body is read only when the arrow is found and argumentEnd shows
                            // that the arguments close on this line.
                            if (argumentClosed)
                            {
                                GetLambdaBody(line, arrowIndex, out bodyLines);

                                bodyFound = true;
                            }
                        }

                        if (bodyFound)
                        {
                            string indent = _g3694.Copyright_LorriVik_g3716(line);

                            // An empty method name makes BuildLambda build the lambda from the
                            // collected body lines instead of from a call.
                            string lambda = BuildLambda(delegateName, typeArguments, indent, typeParameters, returnsValue, parameterList, parameterTypes, argumentList, "", false, true, bodyLines);

                            if (argumentClosed)
                            {
                                // Any text after the closing bracket is kept after the lambda.
                                // When that bracket is the last character, a semicolon is appended
                                // instead.
                                if (argumentEnd > -1 && argumentEnd + 1 < line.Length)
                                {
                                    line = line.Substring(0, newIndex) + lambda.TrimEnd(';') + line.Substring(argumentEnd + 1);
                                }
                                else
                                {
                                    line = line.Substring(0, newIndex) + lambda.TrimEnd(';') + ";";
                                }
                            }
                            else
                            {
                                int nextLineIndex = _g3410.Copyright_LorriVik_g3461(lines, lineIndex + 1);

                                if (nextLineIndex > -1)
                                {
                                    line = line + lines[nextLineIndex];

                                    argumentEnd = Copyright_LorriVik_g386._g394(line, argumentStart);

                                    if (argumentEnd > -1)
                                    {
                                        line = line.Remove(argumentEnd, 1);
                                    }

                                    line = line.Substring(0, newIndex) + lambda.TrimEnd(';') + line.Substring(argumentEnd);

                                    lines[nextLineIndex] = "ignore";
                                }
                                else
                                {
                                    line = line.Substring(0, newIndex) + lambda.TrimEnd(';') + ";";
                                }
                            }
                        }
                    }
                }
            }
        }
    }

    //------------------------------------------------------------------------------------------------
    public static string BuildLambda(string delegateName, string typeArguments, string indent, string typeParameters, bool returnsValue, string parameterList, string parameterTypes, string argumentList, string methodName, bool callDirectly, bool fromDelegateCreation, List<string> bodyLines, string lambdaParameters = "")
    {
        // A leading "this." is dropped from the method name before the call body is built.
        if (_g1008._g1014(methodName, "this."))
        {
            methodName = methodName.Substring("this.".Length);
        }

        // blockIndent is one indent step past indent and bodyIndent is two, so the braces of a
        // block lambda sit one step in and the statements inside sit one step further.
        string blockIndent = indent + _g4072._g4084;
        string bodyIndent = blockIndent + _g4072._g4084;
        string body;

        // The body comes from the method name when there is one, otherwise from bodyLines; with
        // neither, the method returns an empty string.
        if (methodName.Length > 0)
        {
            // The call becomes a single statement, with "return " when returnsValue is set.
            // ".invoke" is added only when both callDirectly and fromDelegateCreation are false.
            // For methodName "Log", argumentList "(msg)" and fromDelegateCreation true, the body
            // is bodyIndent plus "Log(msg);".
            body = bodyIndent + (returnsValue ? "return " : "") + methodName + (callDirectly || fromDelegateCreation ? "" : ".invoke") + argumentList + ";";
        }
        else if (bodyLines != null)
        {
            string firstLineIndent = _g3694.Copyright_LorriVik_g3716(bodyLines[0]);

            string extraIndent = "";

            // If the first body line is indented less than bodyIndent, every line gains the same
            // number of spaces, which keeps their relative indentation. With a bodyIndent of 12
            // characters and a first line indented by 4, each line gains 8; lines are never
            // shortened.
            if (firstLineIndent.Length < bodyIndent.Length)
            {
                extraIndent = "".PadRight(bodyIndent.Length - firstLineIndent.Length);
            }

            body = "";

            for (int bodyLineIndex = 0; bodyLineIndex < bodyLines.Count; bodyLineIndex++)
            {
                if (bodyLineIndex > 0)
                {
                    body += "\r\n";
                }

                body += extraIndent + bodyLines[bodyLineIndex];
            }
        }
        else
        {
            return "";
        }

        string resolvedParameterTypes = parameterTypes;
        string resolvedParameterList = parameterList;

        // For a generic delegate with given type arguments, both bracketed strings lose their
        // first and last characters and are split on commas. Each type parameter name is then
        // replaced by the argument at the same position, so with "<T>" and "<string>", T becomes
        // string in both parameter texts. If the counts differ, no substitution is made.
        if (typeParameters.Length > 0 && typeArguments.Length > 0)
        {
            string[] typeParameterNames = _g3694._g3744(typeParameters.Substring(1, typeParameters.Length - 2).Trim(), ',', false);
            string[] typeArgumentNames = _g3694._g3744(typeArguments.Substring(1, typeArguments.Length - 2).Trim(), ',', false);

            if (typeParameterNames.Length == typeArgumentNames.Length)
            {
                for (int typeIndex = 0; typeIndex < typeParameterNames.Length; typeIndex++)
                {
                    resolvedParameterTypes = _g3694._g3742(resolvedParameterTypes, typeParameterNames[typeIndex].Trim(), typeArgumentNames[typeIndex].Trim(), true, true);

                    resolvedParameterList = _g3694._g3742(resolvedParameterList, typeParameterNames[typeIndex].Trim(), typeArgumentNames[typeIndex].Trim(), true, true);
                }
            }
        }

        if (App._g23)
        {
            string lambdaHead;

            // Under App._g23, lambdaParameters decides the lambda head when it is given. A
            // bracketed text that equals what _g2843 returns for it gets a type taken from the
            // delegate's parameter list, written as "(Type name)"; other bracketed text is used as
            // given.
            if (lambdaParameters.Length > 0)
            {
                if (_g1008._g1012(lambdaParameters, '('))
                {
                    string innerParameters = lambdaParameters.Substring(1, lambdaParameters.Length - 2).Trim();

                    if (innerParameters == Copyright_LorriVik_g2836._g2843(innerParameters, -1))
                    {
                        string innerParameterList = resolvedParameterList.Substring(1, resolvedParameterList.Length - 2).Trim();

                        if (innerParameterList.Length > 0)
                        {
                            string parameterType = _g3410._g3473(innerParameterList, -1, _g3408.None);

                            if (parameterType.Length > 0)
                            {
                                lambdaHead = "(" + parameterType + " " + innerParameters + ")";
                            }
                            else
                            {
                                lambdaHead = resolvedParameterList;
                            }
                        }
                        else
                        {
                            lambdaHead = resolvedParameterList;
                        }
                    }
                    else
                    {
                        lambdaHead = lambdaParameters;
                    }
                }
                else
                {
                    // An unbracketed name is typed the same way from the parameter list. If no
                    // type comes back, the full resolved parameter list becomes the head instead.
                    string parameterType = _g3410._g3473(resolvedParameterList.Substring(1, resolvedParameterList.Length - 2).Trim(), -1, _g3408.None);

                    if (parameterType.Length > 0)
                    {
                        lambdaHead = "(" + parameterType + " " + lambdaParameters + ")";
                    }
                    else
                    {
                        lambdaHead = resolvedParameterList;
                    }
                }
            }
            else
            {
                lambdaHead = resolvedParameterList;
            }

            // A body with no line break gives an expression lambda, and a leading "return" keyword
            // is dropped because the expression is itself the value. For example, "return
            // Compute(x);" with head "(int x)" gives "(int x) -> Compute(x);". A body of several
            // lines gives a block lambda whose closing brace is followed by a semicolon.
            if (_g3694._g3760(body, "\r\n") == 0)
            {
                string trimmedBody = body.Trim();

                if (_g3694._g3724(trimmedBody, 0, "return", false, true, true))
                {
                    return lambdaHead + " -> " + trimmedBody.Substring("return".Length).TrimStart();
                }
                else
                {
                    return lambdaHead + " -> " + trimmedBody;
                }
            }
            else
            {
                return lambdaHead + " ->\r\n" + blockIndent + "{\r\n" + body + "\r\n" + blockIndent + "};";
            }
        }
        else if (App._g28)
        {
            // Under App._g28 the same shapes are built, but the head is always the resolved
            // parameter list and lambdaParameters is ignored.
            if (_g3694._g3760(body, "\r\n") == 0)
            {
                string trimmedBody = body.Trim();

                if (_g3694._g3724(trimmedBody, 0, "return", false, true, true))
                {
                    return resolvedParameterList + " -> " + trimmedBody.Substring("return".Length).TrimStart();
                }
                else
                {
                    return resolvedParameterList + " -> " + trimmedBody;
                }
            }
            else
            {
                return resolvedParameterList + " ->\r\n" + blockIndent + "{\r\n" + body + "\r\n" + blockIndent + "};";
            }
        }
        else
        {
            // With neither syntax flag set, nothing is built.
            return "";
        }
    }

    //------------------------------------------------------------------------------------------------
    public static void AppendFunctionalInterface(string interfaceName, StringBuilder output, string indent, string modifiers, string methodSignature, string typeParameters)
    {
        // The annotation depends on the same option that lets ConvertDelegateCreations emit method
        // references.
        if (Options.Copyright_LorriVik_g2971.Copyright_LorriVik_g2981)
        {
            // The annotation is written into the output as it stands.
            output.Append("\r\n" + indent + "@FunctionalInterface");
        }

        // Writes a one-method interface. The modifiers, name and type parameters are appended as
        // given, the braces sit at indent, and the signature sits one step in with a semicolon.
        // With "public", "Callback", "<T>" and "void invoke(T value)", the header is "public
        // interface Callback<T>".
        output.Append("\r\n" + indent + modifiers + " interface " + interfaceName + typeParameters);
        output.Append("\r\n" + indent + "{");
        output.Append("\r\n" + indent + _g4072._g4084 + methodSignature + ";");
        output.Append("\r\n" + indent + "}");
    }

    //------------------------------------------------------------------------------------------------
    public static void InsertCloneCall(ref string line, bool skip, int expressionStart, int expressionEnd)
    {
        if (skip)
        {
            return;
        }

        // At least two characters must come before the expression; otherwise, as when skip is set,
        // the line is unchanged.
        if (expressionStart - 1 > 0)
        {
            char previousChar = _g3694._g3765(line, expressionStart - 1);

            // An expression that comes right after '&' is left without a copy.
            if (previousChar == '&')
            {
                return;
            }

            bool isAssignment = false;
            bool isReturn = false;
            bool isArgument = false;

            // An assignment counts when the '=' is not the second half of "==" or "!=" and the
            // expression ends the statement, either followed by ':' or ';' or reaching the end of
            // the line. With expression "b", "a = b;" becomes "a = b.clone();".
            if (previousChar == '=')
            {
                int equalsIndex = line.LastIndexOf('=', expressionStart - 1);

                char beforeEquals = _g3694._g3765(line, equalsIndex - 1);

                if (beforeEquals != '=' && beforeEquals != '!')
                {
                    if (expressionEnd < line.Length)
                    {
                        char nextChar = _g3694._g3763(line, expressionEnd);

                        if (nextChar == ':' || nextChar == ';')
                        {
                            isAssignment = true;
                        }
                    }
                    else
                    {
                        isAssignment = true;
                    }
                }
            }
            else if (line.Substring(0, expressionStart).Trim() == "return")
            {
                if (App._g23)
                {
                    if (expressionEnd < line.Length && _g3694._g3763(line, expressionEnd) == ';')
                    {
                        isReturn = true;
                    }
                }
                else if (App._g28)
                {
                    if (expressionEnd == line.Length)
                    {
                        isReturn = true;
                    }
                }
            }
            else if (Copyright_LorriVik_g386._g405(line, expressionStart, _g384.Round))
            {
                if (previousChar == ',' || previousChar == '(')
                {
                    if (expressionEnd < line.Length)
                    {
                        char nextChar = _g3694._g3763(line, expressionEnd);

                        if (nextChar == ',' || nextChar == ')')
                        {
                            int openParen = Copyright_LorriVik_g386._g393(line, expressionStart, _g384.Round);

                            if (openParen > -1)
                            {
                                isArgument = true;

                                // Arguments are excluded when the text before the '<' of a generic
                                // call matches the package-qualified ref or out helper class name,
                                // so those wrappers receive the value itself.
                                if (_g3694._g3765(line, openParen - 1) == '>')
                                {
                                    int closeAngle = line.LastIndexOf('>', openParen);
                                    int openAngle = Copyright_LorriVik_g386._g399(line, closeAngle);

                                    if (openAngle > -1)
                                    {
                                        if (_g3694._g3725(line, openAngle - 1, DotNetToJavaHelperClasses.RefObjectClassNamePackageQualified, true, true, true))
                                        {
                                            isArgument = false;
                                        }
                                        else if (_g3694._g3725(line, openAngle - 1, HelperClasses.OutObjectClassNamePackageQualified, true, true, true))
                                        {
                                            isArgument = false;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            if (isAssignment || isReturn || isArgument)
            {
                // ".clone()" is inserted right after the expression. expressionEnd is not passed
                // back, so a caller that uses it afterwards must allow for the eight added
                // characters.
                line = line.Insert(expressionEnd, ".clone()");
            }
        }
    }

    //------------------------------------------------------------------------------------------------
    public static void RemoveCloneCalls(ref string line, List<string> names)
    {
        // For each listed name, "name.clone()" is turned back into name, which undoes
        // InsertCloneCall for those names.
        foreach (string name in names)
        {
            line = _g3694._g3742(line, name + ".clone()", name, true, true);
        }
    }

    //------------------------------------------------------------------------------------------------
    public static void AppendCloneMethod(string typeName, StringBuilder output, string indent)
    {
        // The fields of the current type come from _g4540._g4194._g4572, and a null list writes
        // nothing.
        List<_g4462> fields = _g4540._g4194._g4572;

        if (fields != null)
        {
            bool hasInstanceField = false;

            // A field counts when _g439 is false and its name is not this, base or super; if no
            // field counts, no method is written. The second loop applies the same filter, so the
            // copy assigns exactly the fields counted here.
            foreach (_g4462 field in fields)
            {
                if (!field._g439 && field._g772 != "this" && field._g772 != "base" && field._g772 != "super")
                {
                    hasInstanceField = true;
                    break;
                }
            }

            if (!hasInstanceField)
            {
                return;
            }

            output.Append("\r\n\r\n" + indent + _g4072._g4084 + "public " + typeName + " " + CloneMethodName + "()");
            output.Append("\r\n" + indent + _g4072._g4084 + "{");

            string bodyIndent = indent + _g4072._g4084 + _g4072._g4084;

            // The copy starts from a call to a no-argument constructor, so the generated Java type
            // needs one.
            output.Append("\r\n" + bodyIndent + typeName + " varCopy = new " + typeName + "();");
            output.Append("\r\n");

            foreach (_g4462 field in fields)
            {
                bool needsClone = field._g4439.Copyright_LorriVik_g4521;

                if (!field._g439 && field._g772 != "this" && field._g772 != "base" && field._g772 != "super")
                {
                    output.Append("\r\n" + bodyIndent + "varCopy." + field._g772 + " = this." + field._g772 + (needsClone ? "." + CloneMethodName + "()" : "") + ";");
                }
            }

            output.Append("\r\n");
            output.Append("\r\n" + bodyIndent + "return varCopy;");
            output.Append("\r\n" + indent + _g4072._g4084 + "}");
        }
    }

    //------------------------------------------------------------------------------------------------
    public static void ConvertMultidimensionalIndexers(ref string line)
    {
        int openBracket = -1;

        // Each '[' is examined, starting one past the previous one. Under App._g23, a bracket that
        // comes right after "return", or after a character other than ')', ']', '>' or one
        // accepted by _g2838, is skipped.
        while ((openBracket = _g3694._g3747(line, '[', openBracket + 1)) > -1)
        {
            if (App._g23 && openBracket > 0)
            {
                if (_g3694._g3725(line, openBracket - 1, "return", true, false, true))
                {
                    continue;
                }

                char previousChar = _g3694._g3765(line, openBracket - 1);

                if (previousChar != ')' && previousChar != ']' && previousChar != '>' && !Copyright_LorriVik_g2836._g2838(previousChar))
                {
                    continue;
                }
            }

            int closeBracket = Copyright_LorriVik_g386._g394(line, openBracket);
            // Only a comma between this bracket and its closing one counts; an unmatched bracket,
            // returned as -1, fails the test.
            int commaIndex = line.IndexOf(',', openBracket);

            if (commaIndex > openBracket && commaIndex < closeBracket)
            {
                string[] indices = _g3694._g3744(Copyright_LorriVik_g386.Copyright_LorriVik_g391(line, openBracket, closeBracket), ',', false);

                // The indices are joined with "][" and replace only the text between the brackets,
                // so a[i, j] becomes a[i][j].
                if (indices.Length > 1)
                {
                    string javaIndices = "";

                    for (int index = 0; index < indices.Length; index++)
                    {
                        if (index > 0)
                        {
                            javaIndices += "][";
                        }

                        javaIndices += indices[index].Trim();
                    }

                    line = _g1008._g1010(line, openBracket + 1, closeBracket - openBracket - 1, javaIndices);
                }
            }
        }
    }
    //------------------------------------------------------------------------------------------------
    public static void FillDefaultArguments(int parameterCount, ref string[] arguments, List<_g4352> parameters, ref bool defaultsUsed)
    {
        // Work starts only when arguments is null with parameterCount above zero, or when it holds
        // fewer than parameterCount entries.
        if ((arguments == null && parameterCount > 0) || (arguments != null && arguments.Length < parameterCount))
        {
            bool arrayExtended = false;

            for (int parameterIndex = 0; parameterIndex < parameters.Count; parameterIndex++)
            {
                if (parameters[parameterIndex]._g948)
                {
                    // At the first parameter flagged _g948, the array is replaced once by one of
                    // length parameterCount that holds the existing arguments. If no parameter is
                    // flagged, the short array is left as it is.
                    if (!arrayExtended)
                    {
                        arrayExtended = true;

                        string[] extendedArguments = new string[parameterCount];

                        if (arguments != null)
                        {
                            Array.Copy(arguments, extendedArguments, arguments.Length);
                        }

                        arguments = extendedArguments;
                    }

                    // A missing or empty slot takes the parameter's _g949 value. With
                    // parameterCount 3, arguments ["x"] and parameters 1 and 2 flagged, the result
                    // is ["x"] followed by their two values.
                    if (arguments[parameterIndex] == null || arguments[parameterIndex].Length == 0)
                    {
                        arguments[parameterIndex] = parameters[parameterIndex]._g949;
                    }

                    // defaultsUsed is set for any flagged parameter, even when its slot already
                    // held an argument.
                    defaultsUsed = true;
                }
            }
        }
    }

    //------------------------------------------------------------------------------------------------
    public static void InsertNarrowingCast(ref string line, _g422 targetType, int searchStart, ref int expressionEnd)
    {
        // Only Byte, SByte, UnsignedShort and Short targets are handled.
        if (targetType == _g422.Byte || targetType == _g422.SByte || targetType == _g422.UnsignedShort || targetType == _g422.Short)
        {
            int openParen = line.IndexOf('(', searchStart);

            if (openParen > -1)
            {
                int closeParen = Copyright_LorriVik_g386._g394(line, openParen);

                // The first '(' from searchStart must close just before expressionEnd, so that the
                // bracketed group ends the expression, and the expression inside it must have the
                // type Int.
                if (closeParen > -1 && closeParen + 1 == expressionEnd)
                {
                    string expression = Copyright_LorriVik_g386._g392(line, openParen, closeParen);

                    if (expression.Length > 0 && Copyright_LorriVik_g3791._g3875(expression) == _g422.Int)
                    {
                        if (_g3410._g3484(expression))
                        {
                            // The close bracket is inserted before the open one so that openParen
                            // still points at the right character; expressionEnd grows by 2 to
                            // match.
                            line = line.Insert(closeParen, ")");

                            line = line.Insert(openParen + 1, "(");

                            expressionEnd = expressionEnd + 2;
                        }

                        // The cast goes right after the opening bracket: byte and sbyte targets
                        // get "(sbyte)", and the two short targets get "(short)". If the check at
                        // 881 holds for a + b, "(a + b)" with a Short target becomes "((short)(a +
                        // b))", and expressionEnd grows by 2 + 7 = 9.
                        if (targetType == _g422.Byte || targetType == _g422.SByte)
                        {
                            line = line.Insert(openParen + 1, "(sbyte)");

                            expressionEnd = expressionEnd + "(sbyte)".Length;
                        }
                        else if (targetType == _g422.UnsignedShort || targetType == _g422.Short)
                        {
                            line = line.Insert(openParen + 1, "(short)");

                            expressionEnd = expressionEnd + "(short)".Length;
                        }
                    }
                }
            }
        }
    }
}
