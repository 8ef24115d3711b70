/*
 * Rewrites single lines or fragments of .NET source text into Java text and appends generated Java
 * declarations to a StringBuilder. Assembly attributes become constants collected into a
 * caller-owned list, which AppendAssemblyInfoClass later emits, so every line must be passed
 * through ConvertAssemblyAttribute before that call. XML doc tags become Javadoc tags, and
 * delegate instantiations become method references or lambdas assembled by BuildLambda. Indexers,
 * default arguments, narrowing casts and clone calls are also adjusted here. Most methods change a
 * string passed by ref, and the longer scanning loops return early, leaving partial output, when
 * App.ElvaLin_g46 is set.
 */
using Java_Converter_Lib;

internal static class JavaConversionHelpers
{
    /// <summary>
    /// One shared name is used by AddCloneCall, RemoveCloneCalls and AppendCloneMethod, so the
    /// calls they insert, strip and declare always match.
    /// </summary>
    public const string CloneMethodName = "clone";

    /// <summary>
    /// Emits nothing unless the option flag is set and at least one constant was collected. Each
    /// constant goes on its own CRLF line, one indentation unit deep.
    /// </summary>
    public static void AppendAssemblyInfoClass(System.Collections.Generic.List<string> assemblyInfoConstants, System.Text.StringBuilder result)
    {
        if (Options._g1573._g1575)
        {
            if (assemblyInfoConstants.Count > 0)
            {
                result.Append("\r\n\r\npublic final class AssemblyInfo");
                result.Append("\r\n{");
                foreach (string constant in assemblyInfoConstants)
                    result.Append("\r\n" + _g3940._g3950 + constant);
                result.Append("\r\n}");
                result.Append("\r\n");
            }
        }
    }

    /// <summary>
    /// Returns true only when the line was turned into a constant and added to the list. False
    /// means the line was not consumed, so the caller should convert it some other way. The line is
    /// considered only when the _g83 flag is set or the file is AssemblyInfo.java, and only while
    /// the option flag is on.
    /// </summary>
    public static bool ConvertAssemblyAttribute(string line, string fileName, System.Collections.Generic.List<string> assemblyInfoConstants)
    {
        if (_g83._g87 || fileName == "AssemblyInfo.java")
        {
            if (Options._g1573._g1575)
            {
                string trimmedLine = line.TrimStart();

                if (_g937._g942(trimmedLine, "[assembly:"))
                {
                    int colonIndex = trimmedLine.IndexOf(':');

                    // Stops when the colon is the last character, so Substring is never asked to
                    // start past the end of the line.
                    if (colonIndex + 1 < trimmedLine.Length)
                    {
                        string attributeName = _g2734._g2744(trimmedLine.Substring(colonIndex + 1).TrimStart(), 0);

                        if (attributeName.Length > 0)
                        {
                            int openParenIndex = trimmedLine.IndexOf('(');

                            if (openParenIndex > -1)
                            {
                                int closeParenIndex = ElvaLin_g366._g374(trimmedLine, openParenIndex);

                                if (closeParenIndex > -1)
                                {
                                    string attributeValue = ElvaLin_g366._g372(trimmedLine, openParenIndex, closeParenIndex);

                                    if (attributeValue.Length > 0)
                                    {
                                        string javaType;

                                        // The checks run in order and the first match wins:
                                        // string, then boolean, int and double. A
                                        // string-classified value also needs more than two
                                        // characters. Any other value leaves javaType empty, so no
                                        // constant is added and the method returns false.
                                        if (ElvaLin_g3591._g3625(attributeValue) && attributeValue.Length > 2)
                                            javaType = _g3679.ElvaLin_g3746(_g403.String);
                                        else if (ElvaLin_g3591._g3623(attributeValue))
                                            javaType = _g3679.ElvaLin_g3746(_g403.Boolean);
                                        else if (_g3084._g3089(attributeValue))
                                            javaType = _g3679.ElvaLin_g3746(_g403.Int);
                                        else if (_g3084.ElvaLin_g3096(attributeValue))
                                            javaType = _g3679.ElvaLin_g3746(_g403.Double);
                                        else
                                            javaType = "";

                                        if (javaType.Length > 0)
                                        {
                                            // The value text is copied as written. For example, a
                                            // value of 42 that passes the int check gives "public
                                            // static final <int type> Name = 42;".
                                            assemblyInfoConstants.Add("public static final " + javaType + " " + attributeName + " = " + attributeValue + ";");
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

    public static void ConvertXmlDocComment(ref string comment)
    {
        comment = ElvaLin_g3591._g3634(comment, "<summary>", "", false, true);
        comment = ElvaLin_g3591._g3634(comment, "<remarks>", "", false, true);
        comment = ElvaLin_g3591._g3634(comment, "<para>", "<p>", false, true);
        comment = ElvaLin_g3591._g3634(comment, "<returns>", "@return ", false, true);
        comment = ElvaLin_g3591._g3634(comment, "</summary>", "", false, true);
        comment = ElvaLin_g3591._g3634(comment, "</remarks>", "", false, true);
        comment = ElvaLin_g3591._g3634(comment, "</exception>", "", false, true);
        comment = ElvaLin_g3591._g3634(comment, "</param>", "", false, true);
        comment = ElvaLin_g3591._g3634(comment, "</returns>", "", false, true);
        comment = ElvaLin_g3591._g3634(comment, "</seealso>", "", false, true);
        comment = ElvaLin_g3591._g3634(comment, "</para>", "</p>", false, true);

        // The two arrays are parallel, and each XML tag maps to the Java tag at the same index.
        // Adding a tag means adding to both arrays at the same position.
        var xmlTags = new string[] { "exception cref", "param name", "seealso cref" };
        var javaTags = new string[] { "@exception", "@param", "@see" };

        for (int tagIndex = 0; tagIndex < xmlTags.Length; tagIndex++)
        {
            string xmlTag = xmlTags[tagIndex];
            int tagStart = -1;

            // After each rewrite, the search resumes one character past the previous tagStart,
            // because the rewrite shortens the text at that position. An early return here leaves
            // the comment half converted.
            while ((tagStart = ElvaLin_g3591._g3640(comment, "<" + xmlTag, tagStart + 1, true)) > -1)
            {
                if (App.ElvaLin_g46)
                    return;

                int tagEnd = ElvaLin_g366._g374(comment, tagStart);

                if (tagEnd > -1)
                {
                    int closingQuote = _g937._g950(comment, "\"", tagEnd);

                    if (closingQuote > -1)
                    {
                        string javaTag;

                        // A self-closing seealso tag becomes an inline {@link ...} instead of
                        // @see. The character before the tag end is handed to a helper together
                        // with '}' to close it.
                        if (comment[tagEnd - 1] == '/' && xmlTags[tagIndex] == "seealso cref")
                        {
                            _g937._g947(comment, "/>", closingQuote);
                            javaTag = "{@link";
                            comment = _g937._g940(comment, tagEnd - 1, '}');
                        }
                        else
                        {
                            javaTag = javaTags[tagIndex];
                        }

                        int openingQuote = ElvaLin_g3591._g3633(comment, closingQuote);

                        // Drops the tag-closing character and makes sure a space follows, so the
                        // text after the tag does not run into the reference.
                        comment = comment.Remove(tagEnd, 1);

                        if (tagEnd < comment.Length && comment[tagEnd] != ' ')
                            comment = comment.Insert(tagEnd, " ");

                        // The closing quote is removed before the opening quote. Removing from the
                        // later index first keeps the earlier index valid.
                        comment = comment.Remove(closingQuote, 1);
                        comment = comment.Remove(openingQuote, 1);

                        int equalsIndex = _g937._g947(comment, "=", tagStart);

                        // The reference is rewritten only when an '=' is found before the opening
                        // quote, which means the '=' belongs to this tag.
                        if (equalsIndex < openingQuote)
                        {
                            // The reference runs to the end of the comment. When it holds a
                            // parameter list, the list goes through two conversion helpers and the
                            // whole comment is rebuilt around the new text, so nothing after the
                            // '=' is lost.
                            string reference = comment.Substring(equalsIndex + 1);

                            int parenIndex = reference.IndexOf('(');

                            if (parenIndex > -1)
                            {
                                string parameterTypes = reference.Substring(parenIndex);
                                _g4089._g4104(ref parameterTypes); _g2807._g2833(ref parameterTypes);
                                string memberPath = reference.Substring(0, parenIndex);
                                // Every dot becomes '#', not just the last one. For example,
                                // Foo.Bar(int) becomes Foo#Bar followed by the converted parameter
                                // list.
                                memberPath = memberPath.Replace('.', '#');
                                comment = comment.Substring(0, equalsIndex + 1) + memberPath + parameterTypes;
                            }

                            // Replaces the span from tagStart through the '=' with the Java tag
                            // and a space. For example, <param name="x"> text turns into @param x
                            // text.
                            comment = _g937._g939(comment, tagStart, 1 + equalsIndex - tagStart, javaTag + " ");
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// The body starts two characters after the arrow, which skips "=&gt;". If the arrow sits
    /// inside round brackets, the body ends at the matching close bracket and keeps only the part
    /// before the first comma the split helper finds. Otherwise the body is the rest of the line
    /// without its trailing semicolons. For example, "x =&gt; x + 1;" with arrowIndex 2 gives ["x +
    /// 1;"].
    /// </summary>
    public static void GetLambdaBodyLines(string line, int arrowIndex, out System.Collections.Generic.List<string> bodyLines)
    {
        int bodyStart = arrowIndex + 2;

        string body;

        if (ElvaLin_g366._g385(line, arrowIndex, _g364.Round))
        {
            int openParenIndex = ElvaLin_g366._g373(line, arrowIndex, _g364.Round);

            int closeParenIndex = ElvaLin_g366._g374(line, openParenIndex);

            if (closeParenIndex > -1)
                body = ElvaLin_g3591._g3637(line.Substring(bodyStart, closeParenIndex - bodyStart).Trim(), ',', false)[0];
            else
                body = line.Substring(bodyStart).Trim().TrimEnd(';');
        }
        else
        {
            body = line.Substring(bodyStart).Trim().TrimEnd(';');
        }

        string outerClassName = _g4249._g4050._g3195();

        // When an outer class name is found, occurrences of "this" are rewritten to "Outer.this".
        if (outerClassName.Length > 0)
            body = ElvaLin_g3591.ElvaLin_g3636(body, "this", outerClassName + ".this", true, true);


        bodyLines = new System.Collections.Generic.List<string>();
        bodyLines.Add(body + ";");
    }

    /// <summary>
    /// Each "new" in the line is treated as a possible delegate construction. The delegate name and
    /// any &lt;...&gt; or (Of ...) type arguments are read, and the name is looked up by name and
    /// type-argument count, first in _g4429._g4050 and then in _g4049.Instance. Names found in
    /// neither are skipped.
    /// </summary>
    public static void ConvertDelegateInstantiations(ref string line, System.Collections.Generic.List<string> lines, int lineIndex)
    {
        int newIndex = -1;

        while ((newIndex = ElvaLin_g3591._g3642(line, "new", newIndex + 1, true)) > -1)
        {
            if (App.ElvaLin_g46)
                return;

            int afterNew = newIndex + "new".Length;

            string delegateName = _g2734._g2744(line, afterNew);

            string typeArguments = "";

            // This is the position just after the delegate name. The name is searched for again
            // from afterNew, and the character that follows it decides the form of the type
            // arguments.
            int afterDelegateName = _g937._g947(line, delegateName, afterNew) + delegateName.Length;

            if (ElvaLin_g3591.ElvaLin_g3656(line, afterDelegateName) == '<')
            {
                int openAngleIndex = line.IndexOf('<', afterDelegateName);

                int closeAngleIndex = ElvaLin_g366.ElvaLin_g396(line, openAngleIndex);

                if (closeAngleIndex > -1)
                    typeArguments = line.Substring(openAngleIndex, 1 + closeAngleIndex - openAngleIndex);
            }
            else if (ElvaLin_g3591._g3619(line, afterDelegateName, "(Of ", true, true))
            {
                int openParenIndex = line.IndexOf('(', afterDelegateName);

                int closeParenIndex = ElvaLin_g366._g374(line, openParenIndex);

                if (closeParenIndex > -1)
                    typeArguments = line.Substring(openParenIndex, 1 + closeParenIndex - openParenIndex);
            }

            // The count selects the delegate with matching arity, so a generic and a non-generic
            // delegate with the same name are kept apart.
            int typeArgumentCount = Copyright_LorriVik_g2716._g2725(typeArguments);
            string typeParameters;
            bool returnsValue;
            string parameterList, parameterNames, argumentList;
            bool found;

            if (!(found = _g4429._g4050.Copyright_LorriVik_g4471(delegateName, typeArgumentCount, out typeParameters, out returnsValue, out parameterList, out parameterNames, out argumentList)))
                if (!(found = _g4049.Instance.TryGetDelegate(delegateName, typeArgumentCount, out typeParameters, out returnsValue, out parameterList, out parameterNames, out argumentList)))
                    continue;

            if (found)
            {
                string targetMethod;
                bool isMethodGroup, isLambda;
                int argumentStart, argumentEnd;
                _g1215._g1218(line, newIndex, out targetMethod, out isMethodGroup, out argumentStart, out argumentEnd, out isLambda);

                if (targetMethod.Length > 0)
                {
                    // Targets that fail the check, and the literal null, leave the line unchanged.
                    if (_g2734._g2739(targetMethod) && !(targetMethod == "null"))
                    {
                        string indentation = ElvaLin_g3591._g3612(line);

                        if (isMethodGroup)
                        {
                            if (Options._g2868._g2878)
                            {
                                string methodReference;

                                // For example, obj.OnClick becomes obj::OnClick. A target with no
                                // dot gets a bare "::" prefix.
                                int lastDotIndex = targetMethod.LastIndexOf('.');

                                if (lastDotIndex > -1)
                                    methodReference = _g937._g940(targetMethod, lastDotIndex, "::");
                                else
                                    methodReference = "::" + targetMethod;

                                // Replaces the whole span from "new" through the end of the
                                // constructor argument.
                                line = _g937._g939(line, newIndex, 1 + argumentEnd - newIndex, methodReference);
                            }
                            else
                            {
                                // Without method references, the target is wrapped in a lambda.
                                // omitInvoke is true, so no ".invoke" is added. The trailing ';'
                                // is trimmed because the lambda stays inside the line.
                                string lambda = BuildLambda(delegateName, typeArguments, indentation, typeParameters, returnsValue, parameterList, parameterNames, argumentList, targetMethod, false, true, null);

                                line = _g937._g939(line, newIndex, 1 + argumentEnd - newIndex, lambda.TrimEnd(';'));
                            }
                        }
                        else
                        {
                            // When the target is not a method group, the new-expression is
                            // replaced by the target text alone.
                            line = _g937._g939(line, newIndex, 1 + argumentEnd - newIndex, targetMethod);
                        }
                    }
                }
                else
                {
                    bool lambdaEndsOnLine = false, lambdaConverted = false;

                    System.Collections.Generic.List<string> bodyLines = null;

                    int arrowIndex = -1;

                    if (isLambda)
                    {
                        arrowIndex = _g937._g947(line, "=>", argumentStart);

                        // A non-negative argumentEnd means the constructor's argument closed on
                        // this line. Lambdas that do not close on this line are left unconverted.
                        if (argumentEnd > -1)
                            lambdaEndsOnLine = true;

                        if (arrowIndex > -1)
                        {
                            if (lambdaEndsOnLine)
                            {
                                GetLambdaBodyLines(line, arrowIndex, out bodyLines);

                                lambdaConverted = true;
                            }
                        }

                        if (lambdaConverted)
                        {
                            string lambdaIndentation = ElvaLin_g3591._g3612(line);

                            string lambdaText = BuildLambda(delegateName, typeArguments, lambdaIndentation, typeParameters, returnsValue, parameterList, parameterNames, argumentList, "", false, true, bodyLines);

                            // Any text after the closing bracket is kept. If nothing follows, or
                            // the end is unknown, the line ends with ';'.
                            if (argumentEnd > -1 && argumentEnd + 1 < line.Length)
                                line = line.Substring(0, newIndex) + lambdaText.TrimEnd(';') + line.Substring(argumentEnd + 1);
                            else
                                line = line.Substring(0, newIndex) + lambdaText.TrimEnd(';') + ";";
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Builds either a single statement calling targetMethod (with "return " when the delegate
    /// returns a value, and ".invoke" unless isMethodTarget or omitInvoke is set) or a body from
    /// bodyLines. It returns "" when it has neither. Type arguments are then substituted into the
    /// parameter lists. A one-line body gives an expression lambda with any leading "return"
    /// removed; a longer body gives a braced block ending in "};".
    /// </summary>
    public static string BuildLambda(string delegateName, string typeArguments, string indentation, string typeParameters, bool returnsValue, string parameterList, string parameterNames, string argumentList, string targetMethod, bool isMethodTarget, bool omitInvoke, System.Collections.Generic.List<string> bodyLines, string lambdaParameters = "")
    {
        if (_g937._g942(targetMethod, "this."))
            targetMethod = targetMethod.Substring("this.".Length);

        // Block braces sit one indentation unit deeper than the caller's indentation, and
        // statements sit two units deeper.
        string blockIndentation = indentation + _g3940._g3950;

        string statementIndentation = blockIndentation + _g3940._g3950;

        string body;

        if (targetMethod.Length > 0)
        {
            body = statementIndentation + (returnsValue ? "return " : "") + targetMethod + (isMethodTarget || omitInvoke ? "" : ".invoke") + argumentList + ";";
        }
        else if (bodyLines != null)
        {
            string firstLineIndentation = ElvaLin_g3591._g3612(bodyLines[0]);

            System.Text.StringBuilder padding;

            // Padding only ever adds spaces. It is computed from the first line and prepended to
            // every line, so relative indentation is kept. For example, with an 8-character
            // statement indentation and a 4-character first-line indent, each line gets 4 spaces.
            if (firstLineIndentation.Length >= statementIndentation.Length)
                padding = new System.Text.StringBuilder();
            else
                padding = new System.Text.StringBuilder("".PadRight(statementIndentation.Length - firstLineIndentation.Length));

            body = "";

            for (int i = 0; i < bodyLines.Count; i++)
            {
                if (i > 0)
                    body += "\r\n";

                body += padding + bodyLines[i];
            }
        }
        else
        {
            return "";
        }

        string lambdaParameterList = parameterNames;
        string convertedParameterList = parameterList;

        // Substring(1, Length - 2) strips the outer brackets of both lists. Names are substituted
        // by position only when the counts match. For example, <T> with <Integer> replaces T with
        // Integer in both parameter lists.
        if (typeParameters.Length > 0 && typeArguments.Length > 0)
        {
            string[] typeParameterNames = ElvaLin_g3591._g3637(typeParameters.Substring(1, typeParameters.Length - 2).Trim(), ',', false);
            string[] typeArgumentNames = ElvaLin_g3591._g3637(typeArguments.Substring(1, typeArguments.Length - 2).Trim(), ',', false);

            if (typeParameterNames.Length == typeArgumentNames.Length)
            {
                for (int i = 0; i < typeParameterNames.Length; i++)
                {
                    lambdaParameterList = ElvaLin_g3591.ElvaLin_g3636(lambdaParameterList, typeParameterNames[i].Trim(), typeArgumentNames[i].Trim(), true, true);
                    convertedParameterList = ElvaLin_g3591.ElvaLin_g3636(convertedParameterList, typeParameterNames[i].Trim(), typeArgumentNames[i].Trim(), true, true);
                }
            }
        }

        // Caller-given lambda parameters override the delegate's names. A single bracketed
        // identifier such as "(e)" is given the type taken from the converted list, for example
        // "(EventArgs e)". Other bracketed lists are used as given, and an unbracketed name is
        // typed the same way. When no type is found, the converted delegate list is used instead.
        if (lambdaParameters.Length > 0)
        {
            if (_g937.ElvaLin_g941(lambdaParameters, '('))
            {
                string parameterName = lambdaParameters.Substring(1, lambdaParameters.Length - 2).Trim();

                if (parameterName == _g2734.ElvaLin_g2741(parameterName, -1))
                {
                    // The converted list is assumed to be wrapped in brackets, and these are
                    // stripped before the type is read.
                    string innerParameterList = convertedParameterList.Substring(1, convertedParameterList.Length - 2).Trim();

                    if (innerParameterList.Length > 0)
                    {
                        string parameterType = _g3309._g3368(innerParameterList, -1, _g3307.None);

                        if (parameterType.Length > 0)
                            lambdaParameterList = "(" + parameterType + " " + parameterName + ")";
                        else
                            lambdaParameterList = convertedParameterList;
                    }
                    else
                    {
                        lambdaParameterList = convertedParameterList;
                    }
                }
                else
                {
                    lambdaParameterList = lambdaParameters;
                }
            }
            else
            {
                string parameterType = _g3309._g3368(convertedParameterList.Substring(1, convertedParameterList.Length - 2).Trim(), -1, _g3307.None);

                if (parameterType.Length > 0)
                    lambdaParameterList = "(" + parameterType + " " + lambdaParameters + ")";
                else
                    lambdaParameterList = convertedParameterList;
            }
        }
        else
        {
            lambdaParameterList = convertedParameterList;
        }

        // The number of line breaks in the body decides between the expression form and the block
        // form.
        int lineBreakCount = ElvaLin_g3591._g3653(body, "\r\n");

        if (lineBreakCount == 0)
        {
            string trimmedBody = body.Trim();

            // The returned expression keeps its trailing ';'. Callers trim it when the lambda is
            // placed inside a line.
            if (ElvaLin_g3591._g3619(trimmedBody, 0, "return", false, true))
                return lambdaParameterList + " -> " + trimmedBody.Substring("return".Length).TrimStart();
            else
                return lambdaParameterList + " -> " + trimmedBody;
        }
        else
        {
            return lambdaParameterList + " ->" + "\r\n" + blockIndentation + "{" + "\r\n" + body + "\r\n" + blockIndentation + "};";
        }
    }

    /// <summary>
    /// Emits a Java interface holding the single method signature. The annotation is added only
    /// under the same option that enables method references. Each part starts with CRLF.
    /// </summary>
    public static void AppendFunctionalInterface(string interfaceName, System.Text.StringBuilder result, string indentation, string modifiers, string methodSignature, string typeParameters)
    {
        if (Options._g2868._g2878)
            result.Append("\r\n" + indentation + "@FunctionalInterface");

        result.Append("\r\n" + indentation + modifiers + " interface " + interfaceName + typeParameters);

        result.Append("\r\n" + indentation + "{");
        result.Append("\r\n" + indentation + _g3940._g3950 + methodSignature + ";");
        result.Append("\r\n" + indentation + "}");
    }

    /// <summary>
    /// Appends .clone() after the expression only when it is the whole right side of an assignment,
    /// the whole value of a return, or a whole call argument. The skip flag, an expression starting
    /// before index 2, and a preceding '&amp;' all leave the line unchanged.
    /// </summary>
    public static void AddCloneCall(ref string line, bool skip, int expressionStart, int expressionEnd)
    {
        if (skip)
            return;

        if (expressionStart - 1 > 0)
        {
            char previousChar = ElvaLin_g3591._g3658(line, expressionStart - 1);

            if (previousChar == '&')
                return;

            bool isAssignment = false;

            bool isReturn = false;

            bool isArgument = false;

            if (previousChar == '=')
            {
                int equalsIndex = line.LastIndexOf('=', expressionStart - 1);

                char charBeforeEquals = ElvaLin_g3591._g3658(line, equalsIndex - 1);

                // Excludes == and != comparisons. An assignment also needs ':' or ';' next, or the
                // expression must reach the end of the line. For example, "a = b;" becomes "a =
                // b.clone();".
                if (charBeforeEquals != '=' && charBeforeEquals != '!')
                {
                    if (expressionEnd < line.Length)
                    {
                        char nextChar = ElvaLin_g3591.ElvaLin_g3656(line, expressionEnd);

                        if (nextChar == ':' || nextChar == ';')
                            isAssignment = true;
                    }
                    else
                    {
                        isAssignment = true;
                    }
                }
            }
            else if (line.Substring(0, expressionStart).Trim() == "return")
            {
                if (expressionEnd < line.Length && ElvaLin_g3591.ElvaLin_g3656(line, expressionEnd) == ';')
                    isReturn = true;
            }
            else if (ElvaLin_g366._g385(line, expressionStart, _g364.Round))
            {
                if (previousChar == ',' || previousChar == '(')
                {
                    if (expressionEnd < line.Length)
                    {
                        char nextChar = ElvaLin_g3591.ElvaLin_g3656(line, expressionEnd);

                        if (nextChar == ',' || nextChar == ')')
                        {
                            int argumentsOpenParen = ElvaLin_g366._g373(line, expressionStart, _g364.Round);

                            if (argumentsOpenParen > -1)
                            {
                                isArgument = true;

                                // A non-empty keyword text from any _g662 value just before the
                                // bracket cancels the argument case.
                                foreach (object keywordValue in System.Enum.GetValues(typeof(_g662)))
                                {
                                    string keyword = _g663._g669((_g662)keywordValue);

                                    if (keyword.Length > 0)
                                    {
                                        if (ElvaLin_g3591._g3620(line, argumentsOpenParen - 1, keyword, false, true))
                                            isArgument = false;
                                    }
                                }

                                // A generic call on the package-qualified ref or out helper class
                                // also cancels it, so values passed to those wrappers are not
                                // cloned.
                                if (isArgument && ElvaLin_g3591._g3658(line, argumentsOpenParen - 1) == '>')
                                {
                                    int closingAngleIndex = line.LastIndexOf('>', argumentsOpenParen);

                                    int openingAngleIndex = ElvaLin_g366._g379(line, closingAngleIndex);

                                    if (openingAngleIndex > -1)
                                    {
                                        if (ElvaLin_g3591._g3620(line, openingAngleIndex - 1, DotNetToJavaHelperClasses.RefObjectClassNamePackageQualified, true, true))
                                            isArgument = false;
                                        else if (ElvaLin_g3591._g3620(line, openingAngleIndex - 1, HelperClasses.OutObjectClassNamePackageQualified, true, true))
                                            isArgument = false;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            if (isAssignment || isReturn || isArgument)
                line = line.Insert(expressionEnd, "." + CloneMethodName + "()");
        }
    }

    /// <summary>
    /// Reverses AddCloneCall for the listed names only, by replacing "name.clone()" with "name".
    /// </summary>
    public static void RemoveCloneCalls(ref string line, System.Collections.Generic.List<string> names)
    {
        foreach (string name in names)
        {
            line = ElvaLin_g3591.ElvaLin_g3636(line, name + "." + CloneMethodName + "()", name, true, true);
        }
    }

    /// <summary>
    /// Reads the field list from _g4429._g4050. Nothing is emitted when the list is null or when no
    /// field qualifies, meaning _g422 is false and the name is not this, base or super. The
    /// generated method builds varCopy with a parameterless constructor and copies each qualifying
    /// field, adding clone() where the field's flag asks for it.
    /// </summary>
    public static void AppendCloneMethod(string typeName, System.Text.StringBuilder result, string indentation)
    {
        System.Collections.Generic.IReadOnlyList<Copyright_LorriVik_g4336> fields = _g4429._g4050.Copyright_LorriVik_g4461;

        if (fields != null)
        {
            bool hasInstanceFields = false;

            foreach (Copyright_LorriVik_g4336 field in fields)
            {
                if (!field._g422 && field._g418 != "this" && field._g418 != "base" && field._g418 != "super")
                {
                    hasInstanceFields = true;
                    break;
                }
            }

            if (!hasInstanceFields)
                return;

            result.Append("\r\n\r\n" + indentation + _g3940._g3950 + "public " + typeName + " " + CloneMethodName + "()");

            result.Append("\r\n" + indentation + _g3940._g3950 + "{");
            string bodyIndentation = indentation + _g3940._g3950 + _g3940._g3950;

            result.Append("\r\n" + bodyIndentation + typeName + " varCopy = new " + typeName + "();");
            result.Append("\r\n");

            foreach (Copyright_LorriVik_g4336 field in fields)
            {
                // This flag decides whether the copied field value gets its own .clone() call.
                bool needsClone = field._g4304._g4404;

                if (!field._g422 && field._g418 != "this" && field._g418 != "base" && field._g418 != "super")
                    result.Append("\r\n" + bodyIndentation + "varCopy." + field._g418 + " = this." + field._g418 + (needsClone ? "." + CloneMethodName + "()" : "") + ";");
            }

            result.Append("\r\n");

            result.Append("\r\n" + bodyIndentation + "return varCopy;");
            result.Append("\r\n" + indentation + _g3940._g3950 + "}");
        }
    }

    /// <summary>
    /// Splits comma-separated indexes into chained brackets, so a[i, j] becomes a[i][j]. A '['
    /// counts as an indexer only when it is at the start of the line or follows ')', ']', '&gt;' or
    /// a character the helper accepts. A '[' after "return" is skipped.
    /// </summary>
    public static void ConvertMultiDimensionalIndexers(ref string line)
    {
        int bracketIndex = -1;

        while ((bracketIndex = ElvaLin_g3591._g3640(line, '[', bracketIndex + 1)) > -1)
        {
            if (bracketIndex > 0)
            {
                if (ElvaLin_g3591._g3620(line, bracketIndex - 1, "return", true, true))
                    continue;

                char previousChar = ElvaLin_g3591._g3658(line, bracketIndex - 1);

                if (!(previousChar == ')' || previousChar == ']' || previousChar == '>' || _g2734.ElvaLin_g2736(previousChar)))
                    continue;
            }

            int closingBracketIndex = ElvaLin_g366._g374(line, bracketIndex);

            // The first comma after the bracket must fall before the matching close bracket.
            // Otherwise the bracket holds a single index and is left alone.
            int commaIndex = line.IndexOf(',', bracketIndex);

            if (commaIndex > bracketIndex && commaIndex < closingBracketIndex)
            {
                string[] indexes = ElvaLin_g3591._g3637(ElvaLin_g366.ElvaLin_g371(line, bracketIndex, closingBracketIndex), ',', false);

                if (indexes.Length > 1)
                {
                    string newIndexes = "";

                    for (int i = 0; i < indexes.Length; i++)
                    {
                        if (i > 0)
                            newIndexes += "][";

                        newIndexes += indexes[i].Trim();
                    }

                    // Scanning resumes after this bracket, so the new "][" brackets are visited
                    // again, but they hold no commas and are left unchanged.
                    line = _g937._g939(line, bracketIndex + 1, closingBracketIndex - bracketIndex - 1, newIndexes);
                }
            }
        }
    }

    /// <summary>
    /// Acts only when fewer arguments than parameterCount were supplied. At the first parameter
    /// flagged _g4183, the array is enlarged once to parameterCount, keeping the existing entries.
    /// Null or empty slots for flagged parameters receive _g4184. changed is only ever set, never
    /// cleared. For example, with ["x"], count 3 and parameters 1 and 2 flagged, the result is
    /// ["x", d1, d2].
    /// </summary>
    public static void AddDefaultArguments(int parameterCount, ref string[] arguments, System.Collections.Generic.IReadOnlyList<_g4182> parameters, ref bool changed)
    {
        if ((arguments == null && parameterCount > 0) || (arguments != null && arguments.Length < parameterCount))
        {
            bool resized = false;

            for (int i = 0; i < parameters.Count; i++)
            {
                if (parameters[i]._g4183)
                {
                    if (!resized)
                    {
                        resized = true;

                        string[] newArguments = new string[parameterCount];

                        if (arguments != null)
                            System.Array.Copy(arguments, newArguments, arguments.Length);

                        arguments = newArguments;
                    }

                    if (arguments[i] == null || arguments[i].Length == 0)
                        arguments[i] = parameters[i]._g4184;

                    changed = true;
                }
            }
        }
    }

    /// <summary>
    /// Applies only to byte, sbyte, ushort and short targets. The expression must be one bracketed
    /// group ending exactly at expressionEnd, and its content must be classified as int.
    /// expressionEnd is advanced by every inserted character, so it still points just past the
    /// expression.
    /// </summary>
    public static void AddNarrowingCast(ref string line, _g403 targetType, int expressionStart, ref int expressionEnd)
    {
        if (targetType == _g403.Byte || targetType == _g403.SByte || targetType == _g403.UnsignedShort || targetType == _g403.Short)
        {
            int openParenIndex = line.IndexOf('(', expressionStart);

            if (openParenIndex > -1)
            {
                int closeParenIndex = ElvaLin_g366._g374(line, openParenIndex);

                if (closeParenIndex > -1 && closeParenIndex + 1 == expressionEnd)
                {
                    string innerExpression = ElvaLin_g366._g372(line, openParenIndex, closeParenIndex);

                    if (innerExpression.Length > 0 && _g3679._g3750(innerExpression) == _g403.Int)
                    {
                        if (_g3309._g3379(innerExpression))
                        {
                            // The closing bracket is inserted first so that openParenIndex, which
                            // lies before it, stays valid. The two extra characters are added to
                            // expressionEnd.
                            line = line.Insert(closeParenIndex, ")");
                            line = line.Insert(openParenIndex + 1, "(");

                            expressionEnd += 2;
                        }

                        // Byte and SByte both take Java's byte cast, named after Byte, lowercased.
                        // UnsignedShort and Short both take the cast named after Short. So ((a +
                        // b)) becomes ((byte)(a + b)).
                        if (targetType == _g403.Byte || targetType == _g403.SByte)
                        {
                            // "(byte)" adds 6 characters. For the short branch, "(short)" adds 7.
                            line = line.Insert(openParenIndex + 1, "(" + _g403.Byte.ToString().ToLower() + ")");
                            expressionEnd += ("(" + _g403.Byte.ToString().ToLower() + ")").Length;
                        }
                        else if (targetType == _g403.UnsignedShort || targetType == _g403.Short)
                        {
                            line = line.Insert(openParenIndex + 1, "(" + _g403.Short.ToString().ToLower() + ")");
                            expressionEnd += ("(" + _g403.Short.ToString().ToLower() + ")").Length;
                        }
                    }
                }
            }
        }
    }
}
