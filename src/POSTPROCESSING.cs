/*
 * Post-processing rewrites that turn converted C# or VB text into Java forms. Delegate
 * constructions become method references or lambdas, LINQ method chains become stream calls, Guid
 * constructors become UUID calls, ThreadStart wrappers are removed, and narrowing casts get an
 * inner cast. Other members append ".clone()" where a value is copied, build functional-interface
 * and clone() text into a StringBuilder, and map a .NET interface name to a set of general
 * interface kinds. Most methods rewrite the working string in place through a ref parameter and
 * resume each search one past the previous hit. They share App's StopProcessing, IsVBSource and
 * IsCSharpSource flags, Options.Current, and the current TypeScope and FileScope.
 */
using System;
using System.Collections.Generic;
using System.Text;

internal static partial class POSTPROCESSING
{
    /// <summary>
    /// Rewrites each "new X(...)" where X is a delegate that the current type scope knows or,
    /// failing that, the file scope knows. The number of type parameters written after X must also
    /// match. A dotted method-name argument becomes a Java method reference when Java 8 features
    /// are on. Any other method name becomes a lambda built by GenerateLambdaMethod, a plain
    /// identifier argument replaces the whole expression, and a lambda argument is rebuilt from its
    /// body lines. parserInput and i are not read here.
    /// </summary>
    public static void ConvertDelegateShorthand(ref string result, List<string> parserInput, int i)
    {
        // Starting at -1 makes the first search begin at index 0. Each continue resumes one
        // character past the last "new", even when the text there has just been replaced.
        int currentIndex = -1;
        while ((currentIndex = StringMethods.IndexOfCode(result, "new", currentIndex + 1, true)) > -1)
        {
            // Checking the flag on each pass lets a cancel end the loop early, leaving result only
            // partly rewritten.
            if (App.StopProcessing)
                return;

            // The constructed type name is the first identifier after "new". Its end index is
            // found by searching for that name outside comments and strings, starting right after
            // "new".
            int shorthandStartIndex = currentIndex + "new".Length;
            string newJavaIdentifier = IdentifierFunctions.GetFirstIdentifier(result, shorthandStartIndex);
            int newJavaIdentifierEndIndex = TextFunctions.IndexOfNotInsideCommentOrString(result, newJavaIdentifier, shorthandStartIndex) + newJavaIdentifier.Length;
            string typeArgs = "";
            // Type arguments have two spellings, C# "<...>" and VB "(Of ...)". typeArgs keeps the
            // outer delimiters, for example "<String>" or "(Of String)". When no matching closer
            // is found, typeArgs stays empty.
            if (StringMethods.CharAt(result, newJavaIdentifierEndIndex) == '<')
            {
                int ltIndex = result.IndexOf('<', newJavaIdentifierEndIndex);
                int gtIndex = DelimiterFunctions.IndexOfClosingAngledBracket(result, ltIndex);
                if (gtIndex > -1)
                    typeArgs = result.Substring(ltIndex, 1 + gtIndex - ltIndex);
            }
            else if (StringMethods.StartsWithAt(result, newJavaIdentifierEndIndex, "(Of ", true, true, true))
            {
                int ltIndex = result.IndexOf('(', newJavaIdentifierEndIndex);
                int gtIndex = DelimiterFunctions.IndexOfClosingDelimiter(result, ltIndex);
                if (gtIndex > -1)
                    typeArgs = result.Substring(ltIndex, 1 + gtIndex - ltIndex);
            }

            // The count is part of the lookup, so only a delegate declared with that many type
            // parameters matches. An empty typeArgs gives the count for a non-generic name.
            int numberOfTypeParameters = TypeArgumentFunctions.GetNumberOfTypeParameters(typeArgs);
            string typeParameters, parameters, returnType, arguments;
            bool isFunction;
            // The type scope is searched first and the file scope second. If neither finds the
            // name, the "new" is treated as an ordinary construction and left untouched.
            bool isMatch = TypeScope.Current.FindDelegate(newJavaIdentifier, numberOfTypeParameters, out typeParameters, out isFunction, out parameters, out returnType, out arguments);
            if (!isMatch)
            {
                isMatch = FileScope.Current.FindDelegate(newJavaIdentifier, numberOfTypeParameters, out typeParameters, out isFunction, out parameters, out returnType, out arguments);
                if (!isMatch)
                    continue;
            }

            if (isMatch)
            {
                // VB text carries its lambda arrows as "->" at this point. They are switched to
                // "=>" for the lambda handling below, and the finally block switches them back on
                // every exit path, including each continue.
                if (App.IsVBSource)
                    result = StringMethods.ReplaceCode(result, "->", "=>", true, false, true);

                try
                {
                    string delegateArgument;
                    bool isMethodName;
                    int openingParenIndex, closingParenIndex;
                    bool isLambda;
                    // A non-empty delegateArgument is handled as a named target. Otherwise
                    // isLambda and the two parenthesis positions drive the body extraction further
                    // down.
                    GetDelegateConstructorArgument(result, currentIndex, out delegateArgument, out isMethodName, out openingParenIndex, out closingParenIndex, out isLambda);

                    if (delegateArgument.Length > 0)
                    {
                        // Only a plain or dotted identifier is rewritten here. Any other argument
                        // text, and the literal "null", leave the "new" expression as it stands.
                        if (!IdentifierFunctions.IsQualifiedIdentifier(delegateArgument))
                            continue;
                        if (delegateArgument == "null")
                            continue;

                        // The leading whitespace of the whole string serves as the base
                        // indentation for the generated lambda.
                        string indentation = StringMethods.GetInitialWhitespace(result);
                        if (isMethodName)
                        {
                            if (Options.Current.Java8Features && delegateArgument.IndexOf('.') > -1)
                            {
                                string methodReference;
                                // The last dot becomes "::", so "handlers.OnClick" becomes
                                // "handlers::OnClick". A name with no dot gets the lambda below.
                                int lastDotIndex = delegateArgument.LastIndexOf('.');
                                if (lastDotIndex > -1)
                                    methodReference = StringMethods.ReplaceAt(delegateArgument, lastDotIndex, 1, "::");
                                else
                                    methodReference = "::" + delegateArgument;
                                // The replaced span runs from "new" through the closing
                                // parenthesis inclusive, which is 1 + closingParenIndex -
                                // currentIndex characters.
                                result = StringMethods.ReplaceAt(result, currentIndex, 1 + closingParenIndex - currentIndex, methodReference);
                                continue;
                            }

                            // When Java 8 features are off or the name has no dot, a lambda that
                            // calls the method is generated. Passing isLambda as true keeps
                            // ".invoke" off the call. The trailing ';' is trimmed because the
                            // lambda sits inside an expression.
                            string lambdaText = GenerateLambdaMethod(newJavaIdentifier, typeArgs, indentation, typeParameters, isFunction, parameters, returnType, arguments, delegateArgument, false, true, null, "");
                            result = StringMethods.ReplaceAt(result, currentIndex, 1 + closingParenIndex - currentIndex, lambdaText.TrimEnd(';'));
                            continue;
                        }

                        // A non-method identifier replaces the whole construction. For example,
                        // "new Handler(existing)" becomes just "existing".
                        result = StringMethods.ReplaceAt(result, currentIndex, 1 + closingParenIndex - currentIndex, delegateArgument);
                        continue;
                    }

                    // Only a lambda argument can reach the body extraction; anything else has
                    // already been skipped by the continue below.
                    bool hasClosingParen = false;
                    bool bodyFound = false;
                    List<string> methodBodyLines = null;
                    int expressionOperatorIndex = -1;
                    if (isLambda)
                    {
                        // The "=>" search starts at the opening parenthesis, so the arrow found
                        // belongs to the constructor's own argument. Body lines are collected only
                        // when both the arrow and the closing parenthesis exist.
                        expressionOperatorIndex = TextFunctions.IndexOfNotInsideCommentOrString(result, "=>", openingParenIndex);
                        if (closingParenIndex > -1)
                            hasClosingParen = true;
                    }
                    else
                        continue;

                    if (expressionOperatorIndex > -1)
                    {
                        if (hasClosingParen)
                        {
                            GetLambdaBodyLines(result, expressionOperatorIndex, out methodBodyLines);
                            bodyFound = true;
                        }
                    }

                    if (bodyFound)
                    {
                        // With an empty targetMethod, GenerateLambdaMethod builds its content from
                        // methodBodyLines rather than from a single call.
                        string indentation = StringMethods.GetInitialWhitespace(result);
                        string lambdaResult = GenerateLambdaMethod(newJavaIdentifier, typeArgs, indentation, typeParameters, isFunction, parameters, returnType, arguments, "", false, true, methodBodyLines, "");
                        // When text follows the closing parenthesis, it is kept after the lambda.
                        // When the parenthesis is the last character or was not found, the string
                        // is cut after the lambda and a ';' is appended.
                        if (closingParenIndex > -1 && closingParenIndex + 1 < result.Length)
                        {
                            result = result.Substring(0, currentIndex) + lambdaResult.TrimEnd(';') + result.Substring(closingParenIndex + 1);
                            continue;
                        }

                        result = result.Substring(0, currentIndex) + lambdaResult.TrimEnd(';') + ";";
                    }
                }
                finally
                {
                    // This runs even after a continue, so VB arrows are always restored to "->".
                    // Any "=>" present at that point is turned into "->" as well.
                    if (App.IsVBSource)
                        result = StringMethods.ReplaceCode(result, "=>", "->", true, false, true);
                }
            }
        }
    }
    /// <summary>
    /// Builds lambda text for a delegate. The content is either one call to targetMethod or the
    /// given body lines, and "" is returned when neither is supplied. Type parameters in the
    /// parameter list are first replaced by the actual type arguments. A single-line body yields
    /// "params -&gt; expr". A multi-line body yields a braced block ending in "};", and callers
    /// trim that trailing ';'.
    /// </summary>
    public static string GenerateLambdaMethod(string delegateName, string typeArgs, string indentation, string typeParameters, bool isFunction, string parameters, string returnType, string arguments, string targetMethod, bool isMethodReference, bool isLambda, List<string> methodBodyLines, string lambdaParameterNames = "")
    {
        // Dropping "this." turns a target such as "this.Handle" into "Handle".
        if (TextFunctions.StartsWith(targetMethod, "this."))
            targetMethod = targetMethod.Substring("this.".Length);

        // The braces sit one indent level deeper than indentation, and the body sits one level
        // deeper again.
        string methodIndentation = indentation + IndentSettings.IndentString;
        string methodBodyIndentation = methodIndentation + IndentSettings.IndentString;

        string methodContent;
        // For example, targetMethod "Run" with isFunction true and arguments "(a, b)" gives
        // "return Run(a, b);" after the body indentation. If isLambda and isMethodReference are
        // both false, the call becomes "return Run.invoke(a, b);".
        if (targetMethod.Length > 0)
            methodContent = methodBodyIndentation + ((isFunction) ? "return " : "") + targetMethod + ((isLambda || isMethodReference) ? "" : ".invoke") + arguments + ";";
        else if (methodBodyLines != null)
        {
            // This branch expects at least one body line. Only the first line's leading whitespace
            // is measured. If it is shorter than the body indentation, every line gets the same
            // space padding; for example, 4 existing spaces against a 12-character body indent
            // adds 8 spaces to each line. Lines never lose indentation.
            string initialTextPart = StringMethods.GetInitialWhitespace(methodBodyLines[0]);
            string extraIndentation = "";
            if (initialTextPart.Length < methodBodyIndentation.Length)
                extraIndentation = "".PadRight(methodBodyIndentation.Length - initialTextPart.Length);

            methodContent = "";
            for (int i = 0; i < methodBodyLines.Count; i++)
            {
                // Lines are joined with CRLF and no trailing newline, so the CRLF count later
                // distinguishes a one-line body from a block.
                if (i > 0)
                    methodContent += "\r\n";
                methodContent = methodContent + extraIndentation + methodBodyLines[i];
            }
        }
        else
            return "";

        string replacedParameters = parameters;
        // Both strings carry their outer delimiters, which Substring strips. Type parameters "<T>"
        // with type arguments "<String>" turn "(T value)" into "(String value)". The replacement
        // is by position and whole words, so "T" does not change "Text". It happens only when the
        // two counts match.
        if (typeParameters.Length > 0 && typeArgs.Length > 0)
        {
            string[] typeParamsArray = StringMethods.SplitArgs(typeParameters.Substring(1, typeParameters.Length - 2).Trim(), ',', false);
            string[] argsArray = StringMethods.SplitArgs(typeArgs.Substring(1, typeArgs.Length - 2).Trim(), ',', false);

            if (typeParamsArray.Length == argsArray.Length)
            {
                for (int i = 0; i < typeParamsArray.Length; i++)
                {
                    replacedParameters = StringMethods.ReplaceWholeWords(replacedParameters, typeParamsArray[i].Trim(), argsArray[i].Trim(), true, true);
                }
            }
        }

        if (App.IsCSharpSource)
        {
            string methodSynopsis;
            // When lambdaParameterNames is given with parentheses and holds one valid identifier,
            // that name is paired with the type read from the delegate's parameter text, for
            // example "(x)" becomes "(<type> x)". Text that is not one identifier, such as "(a,
            // b)", is used as written. A bare name without parentheses is paired with the type in
            // the same way.
            if (lambdaParameterNames.Length > 0)
            {
                if (TextFunctions.ContainsChar(lambdaParameterNames, '('))
                {
                    string parameterName = lambdaParameterNames.Substring(1, lambdaParameterNames.Length - 2).Trim();
                    if (parameterName == IdentifierFunctions.MakeValidIdentifier(parameterName, -1))
                    {
                        string parameterText = replacedParameters.Substring(1, replacedParameters.Length - 2).Trim();
                        if (parameterText.Length > 0)
                        {
                            string parameterType = ConversionFunctions.GetTypeFromParameterText(parameterText, -1, ParameterTextOptions.None);
                            if (parameterType.Length > 0)
                                methodSynopsis = "(" + parameterType + " " + parameterName + ")";
                            else
                                methodSynopsis = replacedParameters;
                        }
                        else
                            methodSynopsis = replacedParameters;
                    }
                    else
                        methodSynopsis = lambdaParameterNames;
                }
                else
                {
                    string parameterType = ConversionFunctions.GetTypeFromParameterText(replacedParameters.Substring(1, replacedParameters.Length - 2).Trim(), -1, ParameterTextOptions.None);
                    if (parameterType.Length > 0)
                        methodSynopsis = "(" + parameterType + " " + lambdaParameterNames + ")";
                    else
                        methodSynopsis = replacedParameters;
                }
            }
            else
                methodSynopsis = replacedParameters;

            // With no CRLF, the one statement becomes an expression lambda and a leading "return"
            // is dropped. For example, "return Run(a);" yields "(…) -> Run(a);", whose ';' callers
            // trim.
            if (StringMethods.CountOccurrences(methodContent, "\r\n") == 0)
            {
                string trimmedMethodContent = methodContent.Trim();
                if (StringMethods.StartsWithAt(trimmedMethodContent, 0, "return", false, true, true))
                    return methodSynopsis + " -> " + trimmedMethodContent.Substring("return".Length).TrimStart();
                else
                    return methodSynopsis + " -> " + trimmedMethodContent;
            }
            else
                return methodSynopsis + " ->\r\n" + methodIndentation + "{\r\n" + methodContent + "\r\n" + methodIndentation + "};";
        }
        else if (App.IsVBSource)
        {
            // VB output has the same two shapes, but it always uses the substituted delegate
            // parameters; lambdaParameterNames is ignored here.
            if (StringMethods.CountOccurrences(methodContent, "\r\n") == 0)
            {
                string trimmedMethodContent = methodContent.Trim();
                if (StringMethods.StartsWithAt(trimmedMethodContent, 0, "return", false, true, true))
                    return replacedParameters + " -> " + trimmedMethodContent.Substring("return".Length).TrimStart();
                else
                    return replacedParameters + " -> " + trimmedMethodContent;
            }
            else
                return replacedParameters + " ->\r\n" + methodIndentation + "{\r\n" + methodContent + "\r\n" + methodIndentation + "};";
        }
        else
            return "";
    }
    public static void BuildFunctionInterfaceString(string interfaceName, StringBuilder sb, string methodIdentifier, string modifiers, string methodSignature, string typeParameters)
    {
        if (Options.Current.Java8Features)
            sb.Append("\r\n" + methodIdentifier + "@FunctionalInterface");
        sb.Append("\r\n" + methodIdentifier + modifiers + " interface " + interfaceName + typeParameters);
        sb.Append("\r\n" + methodIdentifier + "{");
        sb.Append("\r\n" + methodIdentifier + IndentSettings.IndentString + methodSignature + ";");
        sb.Append("\r\n" + methodIdentifier + "}");
    }
    /// <summary>
    /// Finds the first '(' at or after startPosition and its matching ')', then hands argument
    /// conversion to a fresh MethodCallConverter built from the split method name. The converter
    /// gets a new ConversionState and an end index just past ')'. lineIndex is passed by ref, so
    /// the converter can move it. Nothing happens when either parenthesis is missing.
    /// </summary>
    private static void ConvertMethodCallArguments(ref string recombinedString, string qualifiedMethodName, ref int lineIndex, int startPosition)
    {
        int openingParenIndex = recombinedString.IndexOf('(', startPosition);
        if (openingParenIndex > -1)
        {
            int closingParenIndex = DelimiterFunctions.IndexOfClosingDelimiter(recombinedString, openingParenIndex);
            if (closingParenIndex > -1)
            {
                int endIndex = closingParenIndex + 1;
                string qualifier, methodName, methodTypeArgs;
                ConversionFunctions.SplitQualifiedName(qualifiedMethodName, out qualifier, out methodName, out methodTypeArgs);
                MethodCallConverter converter = new MethodCallConverter(qualifier, methodName, methodTypeArgs, new ConversionState(), false, ConversionFlags.None);
                int unusedIndex = -1;
                bool unusedResult;
                // The unused ref and out values satisfy the call signature and are discarded
                // afterwards.
                converter.ConvertArguments(ref recombinedString, "", true, ref lineIndex, ref endIndex, "", false, null, ref unusedIndex, null, out unusedResult);
            }
        }
    }
    /// <summary>
    /// Appends ".clone()" after the expression spanning startIndex to endIndex when that value is
    /// copied. That covers the right side of a plain assignment, a whole return value, or a whole
    /// call argument. A new instance, or a preceding '&amp;', is left as is.
    /// </summary>
    public static void AddCloneCall(ref string recombinedString, bool isNewInstance, int startIndex, int endIndex)
    {
        if (isNewInstance)
            return;

        // At least two characters must precede the expression; otherwise nothing is inserted.
        // previousChar is whatever the helper reports at or before startIndex - 1.
        if (startIndex - 1 > 0)
        {
            char previousChar = StringMethods.CharAtOrBefore(recombinedString, startIndex - 1);
            if (previousChar == '&')
                return;

            bool isAssignment = false;
            bool isReturn = false;
            bool isArgument = false;
            // A '=' counts only when it is not part of "==" or "!=", so "a == b" is skipped. The
            // expression must also reach the end of the string or be followed by ':' or ';'.
            if (previousChar == '=')
            {
                int equalsIndex = recombinedString.LastIndexOf('=', startIndex - 1);
                char charBeforeEquals = StringMethods.CharAtOrBefore(recombinedString, equalsIndex - 1);
                if (charBeforeEquals != '=' && charBeforeEquals != '!')
                {
                    if (endIndex < recombinedString.Length)
                    {
                        char nextChar = StringMethods.CharAt(recombinedString, endIndex);
                        if (nextChar == ':' || nextChar == ';')
                            isAssignment = true;
                    }
                    else
                        isAssignment = true;
                }
            }
            else if (recombinedString.Substring(0, startIndex).Trim() == "return")
            {
                if (App.IsCSharpSource)
                {
                    if (endIndex < recombinedString.Length && StringMethods.CharAt(recombinedString, endIndex) == ';')
                        isReturn = true;
                }
                else if (App.IsVBSource && endIndex == recombinedString.Length)
                    isReturn = true;
            }
            else if (DelimiterFunctions.IsInsideBrackets(recombinedString, startIndex, BracketType.Round))
            {
                // The expression must be a whole argument: preceded by ',' or '(' and followed by
                // ',' or ')'. In "Foo(a, p)", p qualifies.
                if (previousChar == ',' || previousChar == '(')
                {
                    if (endIndex < recombinedString.Length)
                    {
                        char nextChar = StringMethods.CharAt(recombinedString, endIndex);
                        if (nextChar == ',' || nextChar == ')')
                        {
                            int openingParenIndex = DelimiterFunctions.IndexOfOpeningBracket(recombinedString, startIndex, BracketType.Round);
                            if (openingParenIndex > -1)
                            {
                                isArgument = true;
                                // When a '>' comes right before the call's '(', the generic name
                                // ending just before the matching '<' is checked. Arguments to a
                                // call whose name ends with the package-qualified ref or out
                                // helper class name are not cloned.
                                if (StringMethods.CharAtOrBefore(recombinedString, openingParenIndex - 1) == '>')
                                {
                                    int gtIndex = recombinedString.LastIndexOf('>', openingParenIndex);
                                    int ltIndex = DelimiterFunctions.IndexOfOpeningAngledBracket(recombinedString, gtIndex);
                                    if (ltIndex > -1)
                                    {
                                        if (StringMethods.EndsWithAt(recombinedString, ltIndex - 1, DotNetToJavaHelperClasses.RefObjectClassNamePackageQualified, true, true, true))
                                            isArgument = false;
                                        else if (StringMethods.EndsWithAt(recombinedString, ltIndex - 1, HelperClassesCSharpToJava.OutObjectClassNamePackageQualified, true, true, true))
                                            isArgument = false;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // The insertion adds 8 characters at endIndex, so any index the caller holds beyond
            // endIndex shifts by 8.
            if (isAssignment || isReturn || isArgument)
                recombinedString = recombinedString.Insert(endIndex, ".clone()");
        }
    }
    /// <summary>
    /// Emits nothing when the current type scope has no field list, or when every field is static
    /// or named this, base or super. Otherwise it appends a public clone() that creates varCopy
    /// through typeName's no-argument constructor, copies each instance field, and returns the
    /// copy.
    /// </summary>
    public static void GenerateCloneMethod(string typeName, StringBuilder sb, string methodIdentifier)
    {
        List<FieldDeclaration> fields = TypeScope.Current.Fields;
        if (fields != null)
        {
            bool hasInstanceFields = false;
            string bodyIndentation;
            foreach (FieldDeclaration field in fields)
            {
                // The same filter is applied again in the copy loop below, so the existence check
                // and the emitted assignments agree.
                if (!field.IsStatic && field.Name != "this" && field.Name != "base" && field.Name != "super")
                {
                    hasInstanceFields = true;
                    break;
                }
            }
            if (!hasInstanceFields)
                return;

            // The method header and braces sit one indent level in from methodIdentifier, and the
            // statements sit two levels in.
            sb.Append("\r\n\r\n" + methodIdentifier + IndentSettings.IndentString + "public " + typeName + " clone()");
            sb.Append("\r\n" + methodIdentifier + IndentSettings.IndentString + "{");
            bodyIndentation = methodIdentifier + IndentSettings.IndentString + IndentSettings.IndentString;
            sb.Append("\r\n" + bodyIndentation + typeName + " varCopy = new " + typeName + "();");
            sb.Append("\r\n");
            foreach (FieldDeclaration field in fields)
            {
                // A struct-typed field is cloned so the copy gets its own value. For example, a
                // struct field pos emits "varCopy.pos = this.pos.clone();", while an int field
                // count emits "varCopy.count = this.count;".
                bool needsClone = field.TypeInfo.IsStruct;
                if (!field.IsStatic && field.Name != "this" && field.Name != "base" && field.Name != "super")
                    sb.Append("\r\n" + bodyIndentation + "varCopy." + field.Name + " = this." + field.Name + (needsClone ? ".clone()" : "") + ";");
            }
            sb.Append("\r\n");
            sb.Append("\r\n" + bodyIndentation + "return varCopy;");
            sb.Append("\r\n" + methodIdentifier + IndentSettings.IndentString + "}");
        }
    }
    /// <summary>
    /// For byte, sbyte, unsigned short and short targets, an int-typed operand gets an extra cast
    /// inserted just inside its parentheses. Byte and SByte get "(sbyte)", and UnsignedShort and
    /// Short get "(short)". endIndex grows by everything inserted, so it still points just past the
    /// expression.
    /// </summary>
    public static void ConvertCasts(ref string recombinedString, GeneralTypes castType, int startPosition, ref int endIndex)
    {
        if (castType == GeneralTypes.Byte || castType == GeneralTypes.SByte || castType == GeneralTypes.UnsignedShort || castType == GeneralTypes.Short)
        {
            int openingParenIndex = recombinedString.IndexOf('(', startPosition);
            if (openingParenIndex > -1)
            {
                int closingParenIndex = DelimiterFunctions.IndexOfClosingDelimiter(recombinedString, openingParenIndex);
                // The matched parentheses must close exactly at the end of the span, so the
                // parenthesised operand is the last part of the cast expression.
                if (closingParenIndex > -1 && closingParenIndex + 1 == endIndex)
                {
                    string castContents = DelimiterFunctions.GetArgs(recombinedString, openingParenIndex, closingParenIndex);
                    if (castContents.Length > 0 && TypeFunctions.GetExpressionType(castContents) == GeneralTypes.Int)
                    {
                        // Operand text with an operator gets an extra pair of parentheses so the
                        // inserted cast covers all of it. Tracing "(x + 1)" for Byte: the extra
                        // pair gives "((x + 1))", the cast gives "((sbyte)(x + 1))", and endIndex
                        // grows by 2 + 7 = 9.
                        if (ConversionFunctions.ContainsOperator(castContents))
                        {
                            recombinedString = recombinedString.Insert(closingParenIndex, ")");
                            recombinedString = recombinedString.Insert(openingParenIndex + 1, "(");
                            endIndex += 2;
                        }

                        if (castType == GeneralTypes.Byte || castType == GeneralTypes.SByte)
                        {
                            recombinedString = recombinedString.Insert(openingParenIndex + 1, "(sbyte)");
                            endIndex += "(sbyte)".Length;
                            return;
                        }
                        if (castType == GeneralTypes.UnsignedShort || castType == GeneralTypes.Short)
                        {
                            recombinedString = recombinedString.Insert(openingParenIndex + 1, "(short)");
                            endIndex += "(short)".Length;
                        }
                    }
                }
            }
        }
    }
    /// <summary>
    /// Maps one base type name to general interface kinds in the set. Fully qualified names decide
    /// on their own. The simple names IEnumerable, IComparer, IDictionary, IList, ICollection and
    /// ISet count as generic when typeArgumentCount is above zero. Dictionaries and lists also add
    /// their collection and enumerable kinds. Comparisons are exact, so any other text, including a
    /// list of several names, adds nothing.
    /// </summary>
    public static void AttemptToDetectFunctionalInterfaces(string baseList, int typeArgumentCount, HashSet<GeneralProgrammingLanguageInterfaces> definedFunctionInterfaces)
    {
        if (baseList == "System.IComparable" || baseList == "IComparable")
        {
            // Adding to a HashSet ignores an entry that is already present, so repeated calls are
            // harmless.
            definedFunctionInterfaces.Add(GeneralProgrammingLanguageInterfaces.Comparable);
            return;
        }
        else if (baseList == "System.IDisposable" || baseList == "IDisposable")
        {
            definedFunctionInterfaces.Add(GeneralProgrammingLanguageInterfaces.Disposable);
            return;
        }

        else if (baseList == "System.Collections.Generic.IEnumerable" || (baseList == "IEnumerable" && typeArgumentCount > 0))
        {
            // A simple "IEnumerable" with a negative count matches neither this branch nor the
            // non-generic one below.
            definedFunctionInterfaces.Add(GeneralProgrammingLanguageInterfaces.GenericEnumerable);
            return;
        }
        else if (baseList == "System.Collections.IEnumerable" || (baseList == "IEnumerable" && typeArgumentCount == 0))
        {
            definedFunctionInterfaces.Add(GeneralProgrammingLanguageInterfaces.NonGenericEnumerable);
            return;
        }
        else if (baseList == "System.Collections.Generic.IComparer" || (baseList == "IComparer" && typeArgumentCount > 0))
        {
            definedFunctionInterfaces.Add(GeneralProgrammingLanguageInterfaces.GenericComparer);
            return;
        }
        else if (baseList == "System.Collections.IComparer" || (baseList == "IComparer" && typeArgumentCount == 0))
        {
            definedFunctionInterfaces.Add(GeneralProgrammingLanguageInterfaces.NonGenericComparer);
            return;
        }

        else if (baseList == "System.Collections.Generic.IDictionary" || (baseList == "IDictionary" && typeArgumentCount > 0))
        {
            // A generic dictionary also adds the generic collection and enumerable kinds, so later
            // checks for those kinds succeed too.
            definedFunctionInterfaces.Add(GeneralProgrammingLanguageInterfaces.GenericDictionary);
            definedFunctionInterfaces.Add(GeneralProgrammingLanguageInterfaces.GenericCollection);
            definedFunctionInterfaces.Add(GeneralProgrammingLanguageInterfaces.GenericEnumerable);
            return;
        }
        else if (baseList == "System.Collections.IDictionary" || (baseList == "IDictionary" && typeArgumentCount == 0))
        {
            definedFunctionInterfaces.Add(GeneralProgrammingLanguageInterfaces.NonGenericDictionary);
            definedFunctionInterfaces.Add(GeneralProgrammingLanguageInterfaces.NonGenericCollection);
            definedFunctionInterfaces.Add(GeneralProgrammingLanguageInterfaces.NonGenericEnumerable);
            return;
        }

        else if (baseList == "System.Collections.Generic.IList" || (baseList == "IList" && typeArgumentCount > 0))
        {
            definedFunctionInterfaces.Add(GeneralProgrammingLanguageInterfaces.GenericList);
            definedFunctionInterfaces.Add(GeneralProgrammingLanguageInterfaces.GenericCollection);
            definedFunctionInterfaces.Add(GeneralProgrammingLanguageInterfaces.GenericEnumerable);
            return;
        }
        else if (baseList == "System.Collections.IList" || (baseList == "IList" && typeArgumentCount == 0))
        {
            definedFunctionInterfaces.Add(GeneralProgrammingLanguageInterfaces.NonGenericList);
            definedFunctionInterfaces.Add(GeneralProgrammingLanguageInterfaces.NonGenericCollection);
            definedFunctionInterfaces.Add(GeneralProgrammingLanguageInterfaces.NonGenericEnumerable);
            return;
        }

        else if (baseList == "System.Collections.Generic.ICollection" || (baseList == "ICollection" && typeArgumentCount > 0))
        {
            definedFunctionInterfaces.Add(GeneralProgrammingLanguageInterfaces.GenericCollection);
            definedFunctionInterfaces.Add(GeneralProgrammingLanguageInterfaces.GenericEnumerable);
            return;
        }
        else if (baseList == "System.Collections.ICollection" || (baseList == "ICollection" && typeArgumentCount == 0))
        {
            definedFunctionInterfaces.Add(GeneralProgrammingLanguageInterfaces.NonGenericCollection);
            definedFunctionInterfaces.Add(GeneralProgrammingLanguageInterfaces.NonGenericEnumerable);
            return;
        }

        else if (baseList == "System.Collections.Generic.ISet" || (baseList == "ISet" && typeArgumentCount > 0))
        {
            // ISet has no kind of its own; only the generic collection and enumerable kinds are
            // recorded.
            definedFunctionInterfaces.Add(GeneralProgrammingLanguageInterfaces.GenericCollection);
            definedFunctionInterfaces.Add(GeneralProgrammingLanguageInterfaces.GenericEnumerable);
        }
    }
    /// <summary>
    /// Turns "new System.Guid(x)" with exactly one string-typed argument into
    /// "java.util.UUID.fromString(x)". Constructions with other arguments are left alone.
    /// </summary>
    public static void ConvertGuidUsage(ref string recombinedString)
    {
        // When System is imported or implied, bare "Guid" is qualified first, so the single search
        // pattern below covers both spellings.
        if (ImportFunctions.UsingDeclarationExists("System") || App.SystemImportedByDefault)
            recombinedString = StringMethods.ReplaceWholeWords(recombinedString, "Guid", "System.Guid", true, true);

        int currentIndex = -1;
        // The search resumes one past each hit. A rewritten construction no longer contains the
        // pattern, so it is not matched again.
        while ((currentIndex = StringMethods.IndexOfCode(recombinedString, "new System.Guid(", currentIndex + 1, true)) > -1)
        {
            if (App.StopProcessing)
                return;

            int openingParenIndex = recombinedString.IndexOf('(', currentIndex);
            int closingParenIndex = DelimiterFunctions.IndexOfClosingDelimiter(recombinedString, openingParenIndex);
            if (closingParenIndex > -1)
            {
                string args = DelimiterFunctions.GetArgs(recombinedString, openingParenIndex, closingParenIndex);
                if (args.Length > 0 && StringMethods.SplitArgs(args, ',', false).Length == 1 && TypeFunctions.IsStringExpression(args))
                    recombinedString = StringMethods.ReplaceAt(recombinedString, currentIndex, 1 + closingParenIndex - currentIndex, "java.util.UUID.fromString(" + args + ")");
            }
        }
    }
    /// <summary>
    /// Strips the ThreadStart wrapper from a thread delegate. A call that closes on this string,
    /// such as "new System.Threading.ThreadStart(Worker)", becomes "Worker". When it does not close
    /// here but the line holds "=&gt;", the lambda's block continues in later parserInput elements.
    /// The ')' that ends the call is then removed there and the constructor prefix is removed here.
    /// parserInput is changed in place.
    /// </summary>
    public static void ConvertThreadStartDelegateShorthand(ref string recombinedString, List<string> parserInput, int i)
    {
        // The short spelling is qualified first only when ThreadStart refers to the
        // System.Threading type, so one search pattern covers both spellings.
        if (TypeFunctions.ClassExists("ThreadStart", "System.Threading.ThreadStart"))
            recombinedString = StringMethods.ReplaceWholeWords(recombinedString, "new ThreadStart", "new System.Threading.ThreadStart", true, true);

        int currentIndex = -1;
        while ((currentIndex = StringMethods.IndexOfCode(recombinedString, "new System.Threading.ThreadStart(", currentIndex + 1, true)) > -1)
        {
            if (App.StopProcessing)
                return;

            int openingParenIndex = recombinedString.IndexOf('(', currentIndex);
            int closingParenIndex = DelimiterFunctions.IndexOfClosingDelimiter(recombinedString, openingParenIndex);
            if (closingParenIndex > -1)
            {
                string args = DelimiterFunctions.GetArgs(recombinedString, openingParenIndex, closingParenIndex);
                // Only a single non-empty argument is unwrapped; calls with several arguments stay
                // as written.
                if (args.Length > 0 && StringMethods.SplitArgs(args, ',', false).Length == 1)
                    recombinedString = StringMethods.ReplaceAt(recombinedString, currentIndex, 1 + closingParenIndex - currentIndex, args);
            }
            else if (TextFunctions.ContainsText(recombinedString, "=>"))
            {
                // The block must begin in the next code element after element i, and that element
                // must start with '{'.
                int expressionStartIndex = ConversionFunctions.IndexOfNextCodeElement(parserInput, i + 1, true);
                if (expressionStartIndex > -1 && StringMethods.StartsWithAt(parserInput[expressionStartIndex], 0, '{', true))
                {
                    int closingBraceIndex = BlockFunctions.IndexOfClosingBraceElement(parserInput, expressionStartIndex);
                    if (closingBraceIndex > -1)
                    {
                        int elementIndex, closingParenIndex2;
                        int indexInClosingBraceElement = parserInput[closingBraceIndex].IndexOf('}');
                        // The call's ')' either comes right after the '}' in the same element, as
                        // in "})", or starts the following code element. Any other layout ends the
                        // method with return, so later occurrences in this string are left
                        // unprocessed.
                        if (StringMethods.CharAt(parserInput[closingBraceIndex], indexInClosingBraceElement + 1) == ')')
                        {
                            elementIndex = closingBraceIndex;
                            closingParenIndex2 = parserInput[closingBraceIndex].IndexOf(')', indexInClosingBraceElement + 1);
                        }
                        else
                        {
                            int closingBraceIndex2 = ConversionFunctions.IndexOfNextCodeElement(parserInput, closingBraceIndex + 1, true);
                            if (closingBraceIndex2 == -1)
                                return;

                            if (StringMethods.StartsWithAt(parserInput[closingBraceIndex2], 0, ')', true))
                            {
                                elementIndex = closingBraceIndex2;
                                closingParenIndex2 = parserInput[closingBraceIndex2].IndexOf(')');
                            }
                            else
                                return;
                        }

                        parserInput[elementIndex] = parserInput[elementIndex].Remove(closingParenIndex2, 1);
                        // This removes 1 + openingParenIndex - currentIndex characters, which is
                        // exactly the 33 characters of "new System.Threading.ThreadStart(",
                        // leaving the lambda bare.
                        recombinedString = recombinedString.Remove(currentIndex, 1 + openingParenIndex - currentIndex);
                    }
                }
            }
        }
    }
    /// <summary>
    /// The match is exact and case-sensitive. Fully qualified names in the list always return true,
    /// and so do the simple names IntPtr, UIntPtr and Version. The simple names Cursor,
    /// HtmlDocument and SecurityIdentifier return true only when they refer to the matching
    /// framework class. Any other text returns false.
    /// </summary>
    public static bool IsConvertedToCorrectReferenceObjectType(string type)
    {
        switch (type)
        {
            case "System.IntPtr":
            case "IntPtr":
                return true;
            case "System.UIntPtr":
            case "UIntPtr":
                return true;
            case "System.Version":
            case "Version":
                return true;
            case "System.Windows.Forms.Cursor":
                return true;
            case "Cursor":
                return TypeFunctions.ClassExists(type, "System.Windows.Forms.Cursor");
            case "System.Windows.Forms.HtmlDocument":
                return true;
            case "HtmlDocument":
                return TypeFunctions.ClassExists(type, "System.Windows.Forms.HtmlDocument");
            case "System.Security.Principal.SecurityIdentifier":
                return true;
            case "SecurityIdentifier":
                return TypeFunctions.ClassExists(type, "System.Security.Principal.SecurityIdentifier");
            default:
                return false;
        }
    }
    /// <summary>
    /// Query syntax only raises a warning and is not rewritten. Method syntax is rewritten only
    /// when no query syntax is present.
    /// </summary>
    public static void SimplifyLinqExpressions(ref string recombinedString)
    {
        if (ContainsLinqQuerySyntax(recombinedString))
            ConversionWarnings.AddWarning(WarningKind.NoEquivalentToLINQQuerySyntax);
        else if (ContainsLINQMethodExpression(recombinedString))
            ConvertLinqMethodExpression(ref recombinedString);
    }
    /// <summary>
    /// For each name in LINQMethodNames, finds ".Name(" calls that take a lambda and are directly
    /// followed by ".Second(", where Second is in LINQStringOperationNamesCSharp. Where and OrderBy
    /// are then prefixed with ".stream()" and renamed to filter and sorted. The method then walks
    /// the rest of the chain, renaming each known link to its stream equivalent.
    /// </summary>
    private static void ConvertLinqMethodExpression(ref string recombinedString)
    {
        foreach (string method in LINQMethodNames)
        {
            int currentIndex = -1;
            while ((currentIndex = StringMethods.IndexOfText(recombinedString, "." + method + "(", currentIndex + 1, false, true)) > -1)
            {
                if (App.StopProcessing)
                    return;

                // Calls whose argument contains no lambda expression are skipped.
                if (ConversionFunctions.GetFirstLineOfLambdaMethodExpression(recombinedString, currentIndex + 1).Length == 0)
                    continue;

                int openParenIndex = recombinedString.IndexOf('(', currentIndex);
                int closeParenIndex = DelimiterFunctions.IndexOfClosingDelimiter(recombinedString, openParenIndex);
                // An unmatched parenthesis ends the whole conversion, not just this occurrence, so
                // later names are not processed.
                if (closeParenIndex == -1)
                    return;

                if (closeParenIndex + 1 < recombinedString.Length && StringMethods.CharAt(recombinedString, closeParenIndex + 1) == '.')
                {
                    string secondMethodName = IdentifierFunctions.GetFirstIdentifier(recombinedString, closeParenIndex + 2);
                    if (secondMethodName.Length > 0 && LINQStringOperationNamesCSharp.Contains(secondMethodName))
                    {
                        int indexOfSecondMethodName = TextFunctions.IndexOfNotInsideCommentOrString(recombinedString, secondMethodName, closeParenIndex + 2);
                        if (StringMethods.CharAt(recombinedString, indexOfSecondMethodName + secondMethodName.Length) == '(')
                        {
                            string nextMethodName;
                            bool andMoreMethodNames;
                            int index;
                            // Replacing the 6 characters of ".Where" turns "list.Where(x -> x >
                            // 0).Count()" into "list.stream().filter(x -> x > 0).Count()", and the
                            // walk below then renames Count to count. For any other first method,
                            // the first call keeps its name and only the chain is renamed.
                            if (method == "Where")
                            {
                                recombinedString = StringMethods.ReplaceAt(recombinedString, currentIndex, ".Where".Length, ".stream().filter");

                                int indexOfFilter = TextFunctions.IndexOfNotInsideCommentOrString(recombinedString, "filter", currentIndex);
                                openParenIndex = recombinedString.IndexOf('(', indexOfFilter);
                            }
                            else if (method == "OrderBy")
                            {
                                recombinedString = StringMethods.ReplaceAt(recombinedString, currentIndex, ".OrderBy".Length, ".stream().sorted");

                                int indexOfSorted = TextFunctions.IndexOfNotInsideCommentOrString(recombinedString, "sorted", currentIndex);
                                openParenIndex = recombinedString.IndexOf('(', indexOfSorted);
                            }

                            // The insertion shifted everything after it, so the closing
                            // parenthesis and the second method name are found again from the new
                            // text.
                            closeParenIndex = DelimiterFunctions.IndexOfClosingDelimiter(recombinedString, openParenIndex);
                            indexOfSecondMethodName = TextFunctions.IndexOfNotInsideCommentOrString(recombinedString, secondMethodName, closeParenIndex + 1);

                            nextMethodName = secondMethodName;
                            andMoreMethodNames = true;
                            index = indexOfSecondMethodName;
                            do
                            {
                                // Each rename happens in place at index. Names without a case are
                                // left unchanged, but the walk still moves on to the next link.
                                switch (nextMethodName)
                                {
                                    case "Aggregate":
                                        recombinedString = StringMethods.ReplaceAt(recombinedString, index, nextMethodName.Length, "reduce");
                                        break;
                                    case "All":
                                        recombinedString = StringMethods.ReplaceAt(recombinedString, index, nextMethodName.Length, "allMatch");
                                        break;
                                    case "Any":
                                        recombinedString = StringMethods.ReplaceAt(recombinedString, index, nextMethodName.Length, "anyMatch");
                                        break;
                                    case "AsParallel":
                                        recombinedString = StringMethods.ReplaceAt(recombinedString, index, nextMethodName.Length, "parallel");
                                        break;
                                    case "Average":
                                        recombinedString = StringMethods.ReplaceAt(recombinedString, index, nextMethodName.Length, "average");
                                        break;
                                    case "Concat":
                                        recombinedString = StringMethods.ReplaceAt(recombinedString, index, nextMethodName.Length, "concat");
                                        break;
                                    case "Count":
                                        recombinedString = StringMethods.ReplaceAt(recombinedString, index, nextMethodName.Length, "count");
                                        break;
                                    case "Distinct":
                                        recombinedString = StringMethods.ReplaceAt(recombinedString, index, nextMethodName.Length, "distinct");
                                        break;
                                    case "First":
                                        recombinedString = StringMethods.ReplaceAt(recombinedString, index, nextMethodName.Length, "findFirst");
                                        break;
                                    case "ForEach":
                                        recombinedString = StringMethods.ReplaceAt(recombinedString, index, nextMethodName.Length, "forEach");
                                        break;
                                    case "Max":
                                        recombinedString = StringMethods.ReplaceAt(recombinedString, index, nextMethodName.Length, "max");
                                        break;
                                    case "Min":
                                        recombinedString = StringMethods.ReplaceAt(recombinedString, index, nextMethodName.Length, "min");
                                        break;
                                    case "OrderBy":
                                        recombinedString = StringMethods.ReplaceAt(recombinedString, index, nextMethodName.Length, "sorted");
                                        break;
                                    case "Select":
                                        recombinedString = StringMethods.ReplaceAt(recombinedString, index, nextMethodName.Length, "map");
                                        break;
                                    case "@Select":
                                        recombinedString = StringMethods.ReplaceAt(recombinedString, index, nextMethodName.Length, "map");
                                        break;
                                    case "Skip":
                                        recombinedString = StringMethods.ReplaceAt(recombinedString, index, nextMethodName.Length, "skip");
                                        break;
                                    case "Sum":
                                        recombinedString = StringMethods.ReplaceAt(recombinedString, index, nextMethodName.Length, "sum");
                                        break;
                                    case "Take":
                                        recombinedString = StringMethods.ReplaceAt(recombinedString, index, nextMethodName.Length, "limit"); break;
                                    case "ToArray":
                                        recombinedString = StringMethods.ReplaceAt(recombinedString, index, nextMethodName.Length, "toArray");
                                        break;
                                    case "ToDictionary":
                                        // This applies only when '(' directly follows the name.
                                        // The whole call and its arguments are replaced, so
                                        // "ToDictionary(k -> k.Id)" becomes
                                        // "collect(Collectors.toMap(k -> k.Id))".
                                        int nextCharIndex = index + "ToDictionary".Length;
                                        if (StringMethods.CharAt(recombinedString, nextCharIndex) != '(')
                                            break;
                                        int openParenIndexInner = recombinedString.IndexOf('(', nextCharIndex);
                                        int closeParenIndexInner = DelimiterFunctions.IndexOfClosingDelimiter(recombinedString, openParenIndexInner);
                                        if (openParenIndexInner == -1 || closeParenIndexInner == -1)
                                            return;
                                        string keySelector = DelimiterFunctions.GetArgs(recombinedString, openParenIndexInner, closeParenIndexInner);

                                        recombinedString = StringMethods.ReplaceAt(recombinedString, index, 1 + closeParenIndexInner - index, "collect(Collectors.toMap(" + keySelector + "))");
                                        break;
                                    case "ToList":
                                        // Only an empty argument list is converted. The 8
                                        // characters of "ToList()" become
                                        // "collect(Collectors.toList())".
                                        int followingTextIndex = index + "ToList".Length;
                                        if (!StringMethods.StartsWithAt(recombinedString, followingTextIndex, "()", false, true, true))
                                            break;

                                        recombinedString = StringMethods.ReplaceAt(recombinedString, index, ("ToList()").Length, "collect(Collectors.toList())");
                                        break;
                                    case "Where":
                                        recombinedString = StringMethods.ReplaceAt(recombinedString, index, nextMethodName.Length, "filter");
                                        break;
                                }

                                // The first '(' from index belongs to the renamed call. For
                                // ToDictionary and ToList this is the "collect(" parenthesis,
                                // whose match closes the whole replacement.
                                int newOpenParenIndex = recombinedString.IndexOf('(', index);
                                int newCloseParenIndex = DelimiterFunctions.IndexOfClosingDelimiter(recombinedString, newOpenParenIndex);
                                if (newCloseParenIndex == -1)
                                    return;

                                // The walk continues only when a '.' directly follows the ')' and
                                // the next identifier is directly followed by '('. A trailing
                                // property such as ".Length" therefore ends it.
                                if (newCloseParenIndex + 1 < recombinedString.Length && StringMethods.CharAt(recombinedString, newCloseParenIndex + 1) == '.')
                                {
                                    nextMethodName = IdentifierFunctions.GetFirstIdentifier(recombinedString, newCloseParenIndex + 2);
                                    if (nextMethodName.Length == 0)
                                        andMoreMethodNames = false;
                                    index = TextFunctions.IndexOfNotInsideCommentOrString(recombinedString, nextMethodName, newCloseParenIndex + 2);

                                    int followingTextIndex2 = index + nextMethodName.Length;
                                    if (followingTextIndex2 == recombinedString.Length || StringMethods.CharAt(recombinedString, followingTextIndex2) != '(')
                                        andMoreMethodNames = false;
                                }
                                else
                                    andMoreMethodNames = false;

                                // The cancel flag is checked once per chain link as well as once
                                // per occurrence.
                                if (App.StopProcessing)
                                    return;
                            }
                            while (andMoreMethodNames);
                        }
                    }
                }
            }
        }
    }
    /// <summary>
    /// Returns true when any of these six call patterns appears anywhere in the text. The result
    /// only decides whether ConvertLinqMethodExpression runs at all.
    /// </summary>
    private static bool ContainsLINQMethodExpression(string recombinedString)
    {
        return 
            StringMethods.IndexOfText(recombinedString, ".Where(", 0, false, true) > -1 || 
            StringMethods.IndexOfText(recombinedString, ".Distinct(", 0, false, true) > -1 ||
            StringMethods.IndexOfText(recombinedString, ".OrderBy(", 0, false, true) > -1 ||
            StringMethods.IndexOfText(recombinedString, ".OrderByDescending(", 0, false, true) > -1 ||
            StringMethods.IndexOfText(recombinedString, ".ThenBy(", 0, false, true) > -1 ||
            StringMethods.IndexOfText(recombinedString, ".ThenByDescending(", 0, false, true) > -1;
    }

}
