internal static partial class StringProcessor
{
    /// <summary>
    /// Rewrites one .NET string member access into its Java form in place. The member starts at
    /// sourceStart, usually at its dot, and sourceExpression is the receiver text beginning at
    /// expressionStart. The first block handles case changes, Equals, CopyTo, Contains, Replace,
    /// Insert and the Trim family, and returns on most matches. Anything not handled there falls
    /// through to the pad, index, Remove and Length chain below, and finally to general string
    /// processing. Where a helper call wraps the receiver, expressionStart and sourceStart are
    /// moved to the receiver's new place for the caller.
    /// </summary>
    public static void SubscriptOrSliceString(ref string convertedText, string sourceExpression, ref int expressionStart, ref int sourceStart) 
    {
        // When sourceStart is already at or past the end of the text, this whole block is skipped,
        // and every length-guarded branch below fails too.
        if (sourceStart < convertedText.Length)
        {
            // The invariant-culture case conversions are tried in order, and the first one that
            // matches is rewritten to the Locale.ROOT form. After that, CheckSubscript looks at
            // whatever follows, with the result treated as a String, and the method returns.
            if (ConversionHelper.ConvertElement(ref convertedText, sourceStart, "ToUpperInvariant()", "toUpperCase(java.util.Locale.ROOT)"))
            {
                CheckSubscript(ref convertedText, "System.String", ref expressionStart, ref sourceStart);
                return;
            }
            else if (ConversionHelper.ConvertElement(ref convertedText, sourceStart, "ToUpper(System.Globalization.CultureInfo.InvariantCulture)", "toUpperCase(java.util.Locale.ROOT)"))
            {
                CheckSubscript(ref convertedText, "System.String", ref expressionStart, ref sourceStart);
                return;
            }
            else if (ConversionHelper.ConvertElement(ref convertedText, sourceStart, "ToUpper(CultureInfo.InvariantCulture)", "toUpperCase(java.util.Locale.ROOT)"))
            {
                CheckSubscript(ref convertedText, "System.String", ref expressionStart, ref sourceStart);
                return;
            }
            else if (ConversionHelper.ConvertElement(ref convertedText, sourceStart, "ToLowerInvariant()", "toLowerCase(java.util.Locale.ROOT)"))
            {
                CheckSubscript(ref convertedText, "System.String", ref expressionStart, ref sourceStart);
                return;
            }
            else if (ConversionHelper.ConvertElement(ref convertedText, sourceStart, "ToLower(System.Globalization.CultureInfo.InvariantCulture)", "toLowerCase(java.util.Locale.ROOT)"))
            {
                CheckSubscript(ref convertedText, "System.String", ref expressionStart, ref sourceStart);
                return;
            }
            else if (ConversionHelper.ConvertElement(ref convertedText, sourceStart, "ToLower(CultureInfo.InvariantCulture)", "toLowerCase(java.util.Locale.ROOT)"))
            {
                CheckSubscript(ref convertedText, "System.String", ref expressionStart, ref sourceStart);
                return;
            }
            else if (Utilities.IsAnInvocationStart(convertedText, sourceStart, ".CompareTo", false, false, true))
            {
                // CompareTo on a string is not rewritten. It is only recorded as an unconverted
                // concept, and no later check runs for it.
                UnconvertedConcepts.Add(UnconvertedConceptID.StringCompareNotConverted);
                return;
            }
            else
            {
                // Equals and Contains (below) do not return after rewriting. Control goes on to
                // the later checks at the same sourceStart, and those checks no longer see the
                // renamed .NET name.
                if (Utilities.IsAnInvocationStart(convertedText, sourceStart, ".Equals(", false, true, true))
                {
                    // The first '(' after sourceStart opens the call. NextExternalPos gives its
                    // matching ')', or -1 when none is found, and in that case the call is left
                    // untouched.
                    int leftParenPos = convertedText.IndexOf('(', sourceStart);
                    int rightParenPos = BracketHelper.NextExternalPos(convertedText, leftParenPos);

                    if (rightParenPos > -1)
                    {
                        string target = BracketHelper.GetParenArg(convertedText, leftParenPos, rightParenPos);
                        if (target.Length > 0)
                        {
                            string[] args = Utilities.ParseArguments(target, ',', false);

                            // With one argument, only the name is renamed, starting at sourceStart
                            // + 1 to skip the dot. With an OrdinalIgnoreCase second argument, the
                            // span from the name through ')' is replaced: ".Equals(b,
                            // StringComparison.OrdinalIgnoreCase)" becomes ".equalsIgnoreCase(b)".
                            // Any other comparison argument is left as written.
                            if (args.Length == 1)
                                convertedText = StringHelper.Overwrite(convertedText, sourceStart + 1, "Equals".Length, "equals");
                            else if (args.Length == 2 && (args[1].Trim() == "StringComparison.OrdinalIgnoreCase" || args[1].Trim() == "System.StringComparison.OrdinalIgnoreCase"))
                                convertedText = StringHelper.Overwrite(convertedText, sourceStart + 1, rightParenPos - sourceStart, "equalsIgnoreCase(" + args[0].Trim() + ")");
                        }
                    }
                }

                // .NET CopyTo(sourceIndex, destination, destinationIndex, count) maps to Java
                // getChars(srcBegin, srcEnd, dst, dstBegin). Only the four-argument form is
                // rewritten; other forms fall through to the Contains check.
                if (Utilities.IsAnInvocationStart(convertedText, sourceStart, ".CopyTo(", false, true, true))
                {
                    int leftParenPos = convertedText.IndexOf('(', sourceStart);
                    int rightParenPos = BracketHelper.NextExternalPos(convertedText, leftParenPos);

                    if (rightParenPos > -1)
                    {
                        string target = BracketHelper.GetParenArg(convertedText, leftParenPos, rightParenPos);
                        if (target.Length > 0)
                        {
                            string[] args = Utilities.ParseArguments(target, ',', false);
                            if (args.Length == 4)
                            {
                                string param2 = args[0].Trim();

                                string param4 = args[3].Trim();

                                string param5;
                                DataType startLocType;
                                // When both the start index and the count are int literals, the
                                // end index is folded into one number. Otherwise the sum is
                                // written out as an expression.
                                if (Capabilities.IsLiteral(param2, out startLocType) && startLocType == DataType.Int && 
                                    Capabilities.IsLiteral(param4, out DataType literalType) && literalType == DataType.Int)
                                {
                                    // Example: s.CopyTo(2, arr, 0, 3) gives sum 5, so the result
                                    // is s.getChars(2, 5, arr, 0). With a variable count n, it
                                    // becomes s.getChars(2, 2 + n, arr, 0).
                                    int sum = Capabilities.ConvertToInt(param2) + Capabilities.ConvertToInt(param4);
                                    param5 = sum.ToString();
                                }
                                else
                                {
                                    param5 = param2 + " + " + param4;
                                }

                                string param3 = args[1].Trim();
                                string param1 = args[2].Trim();

                                string param6 = param2 + ", " + // the start of the string
                                    param5 + ", " +
                                    param3 + ", " + // the array
                                    param1;

                                // The overwrite starts at the dot and covers through ')'. Its
                                // length is 1 + rightParenPos - sourceStart, so the receiver text
                                // is kept as it is.
                                convertedText = StringHelper.Overwrite(convertedText, sourceStart, 1 + rightParenPos - sourceStart, ".getChars(" + param6 + ")");
                                return;
                            }
                        }
                    }
                }

                if (Utilities.IsAnInvocationStart(convertedText, sourceStart, ".Contains(", false, false, true))
                {
                    int leftParenPos = convertedText.IndexOf('(', sourceStart);
                    int rightParenPos = BracketHelper.NextExternalPos(convertedText, leftParenPos);

                    if (rightParenPos > -1)
                    {
                        string target = BracketHelper.GetParenArg(convertedText, leftParenPos, rightParenPos);

                        if (target.Length > 0)
                        {
                            string[] args = Utilities.ParseArguments(target, ',', false);

                            // With OrdinalIgnoreCase, both sides are upper-cased: "a.Contains(b,
                            // StringComparison.OrdinalIgnoreCase)" becomes
                            // "a.toUpperCase().contains(b.toUpperCase())". Any other argument
                            // list, including a different comparison, only gets the name
                            // lowercased.
                            if (args.Length == 2 && 
                                (args[1].Trim() == "StringComparison.OrdinalIgnoreCase" || 
                                    args[1].Trim() == "System.StringComparison.OrdinalIgnoreCase"))
                            {
                                convertedText = StringHelper.Overwrite(convertedText, sourceStart + 1, rightParenPos - sourceStart, "toUpperCase().contains(" + args[0].Trim() + ".toUpperCase())");
                            }
                            else
                            {
                                convertedText = StringHelper.Overwrite(convertedText, sourceStart + 1, "Contains".Length, "contains");
                            }
                        }
                    }
                }

                // Replace and Insert are handled by renaming only. On a match, CheckSubscript then
                // deals with what follows, and the method returns.
                if (ConversionHelper.ConvertElement(ref convertedText, sourceStart, "Replace", "replace")) 
                {
                    CheckSubscript(ref convertedText, "System.String", ref expressionStart, ref sourceStart);
                    return;
                }
                else if (ConversionHelper.ConvertElement(ref convertedText, sourceStart, "Insert", "insert")) 
                {
                    CheckSubscript(ref convertedText, "System.String", ref expressionStart, ref sourceStart);
                    return;
                }
                else if (Utilities.IsAnInvocationStart(convertedText, sourceStart, ".Trim()", false, true, true) || 
                         Utilities.IsAnInvocationStart(convertedText, sourceStart, ".trim()", false, true, true))
                {
                    // A Trim with no arguments is not rewritten here. This branch exists so that
                    // the ".Trim(" test below only sees calls that pass trim characters.
                    CheckSubscript(ref convertedText, "System.String", ref expressionStart, ref sourceStart);
                    return;
                }
                else
                {
                    // An empty helper name means no helper rewrite is done. isOneArgFormOfMethod
                    // says whether the call's argument text is passed on to the helper after the
                    // receiver.
                    string stringHelperMethodName = "";
                    bool isOneArgFormOfMethod = false;

                    // The argument-less Trim was caught above, so this test only matches Trim
                    // calls that pass characters to trim.
                    if (Utilities.IsAnInvocationStart(convertedText, sourceStart, ".Trim(", false, true, true) || 
                        Utilities.IsAnInvocationStart(convertedText, sourceStart, ".trim(", false, true, true))
                    {
                        stringHelperMethodName = "trim";
                        isOneArgFormOfMethod = true;
                    }
                    else if (Utilities.IsAnInvocationStart(convertedText, sourceStart, ".TrimStart()", false, true, true))
                    {
                        // When targeting Java 9, TrimStart() becomes stripLeading(). The helper
                        // name stays empty in that case, so this path does not return, and control
                        // reaches the pad/index chain below.
                        if (Options.Options.TargetsJava9)
                        {
                            convertedText = StringHelper.Overwrite(convertedText, sourceStart, ".TrimStart".Length, ".stripLeading");
                        }
                        else
                        {
                            stringHelperMethodName = "trimStart";
                            isOneArgFormOfMethod = false;
                        }
                    }
                    else if (Utilities.IsAnInvocationStart(convertedText, sourceStart, ".TrimStart(", false, true, true))
                    {
                        stringHelperMethodName = "trimStart";
                        isOneArgFormOfMethod = true;
                    }
                    else if (Utilities.IsAnInvocationStart(convertedText, sourceStart, ".TrimEnd()", false, true, true))
                    {
                        if (Options.Options.TargetsJava9)
                        {
                            convertedText = StringHelper.Overwrite(convertedText, sourceStart, ".TrimEnd".Length, ".stripTrailing");
                        }
                        else
                        {
                            stringHelperMethodName = "trimEnd";
                            isOneArgFormOfMethod = false;
                        }
                    }
                    else if (Utilities.IsAnInvocationStart(convertedText, sourceStart, ".TrimEnd(", false, true, true))
                    {
                        stringHelperMethodName = "trimEnd";
                        isOneArgFormOfMethod = true;
                    }

                    // The whole call, from the receiver start through ')', is replaced by a static
                    // helper call with the receiver as its first argument. Example: with
                    // sourceExpression "s", "s.TrimEnd('x')" becomes "<helper>.trimEnd(s, 'x')".
                    if (stringHelperMethodName.Length > 0)
                    {
                        int leftParenPos = convertedText.IndexOf('(', sourceStart);
                        int rightParenPos = BracketHelper.NextExternalPos(convertedText, leftParenPos);

                        if (rightParenPos != -1)
                        {
                            // The string helper class is marked as used so that the output knows
                            // it is needed.
                            HelperClassTracker.MarkUsed(HelperClassKind.StringHelper);
                            if (isOneArgFormOfMethod)
                            {
                                string trimChars = BracketHelper.GetParenArg(convertedText, leftParenPos, rightParenPos);
                                convertedText = StringHelper.Overwrite(convertedText, expressionStart, 1 + rightParenPos - expressionStart, DotNetToJavaHelperClasses.StringHelperClassNamePackageQualified + "." + stringHelperMethodName + "(" + sourceExpression + ", " + trimChars + ")");
                            }
                            else
                            {
                                convertedText = StringHelper.Overwrite(convertedText, expressionStart, 1 + rightParenPos - expressionStart, DotNetToJavaHelperClasses.StringHelperClassNamePackageQualified + "." + stringHelperMethodName + "(" + sourceExpression + ")");
                            }

                            // sourceStart is set just past the helper class name, at the dot
                            // before the method, so that CheckSubscript examines the new call.
                            // Afterwards, the receiver is searched for again from expressionStart,
                            // now inside the helper's argument list, and both positions are set
                            // around it.
                            sourceStart = expressionStart + DotNetToJavaHelperClasses.StringHelperClassNamePackageQualified.Length;
                            CheckSubscript(ref convertedText, "System.String", ref expressionStart, ref sourceStart);
                            expressionStart = Utilities.IndexOfAnySkipStringsAndComments(convertedText, sourceExpression, expressionStart, true);
                            sourceStart = expressionStart + sourceExpression.Length;
                        }
                        // The method returns once a helper name was chosen, even when no closing
                        // parenthesis was found and nothing was rewritten.
                        return;
                    }
                }
            }
        }

        // This chain is reached only when the block above did not return. It is a single else-if
        // chain, so at most one of these members is handled per call.
        if (sourceStart < convertedText.Length && Utilities.IsAnInvocationStart(convertedText, sourceStart, ".PadLeft(", false, true, true))
        {
            int leftParenPos = convertedText.IndexOf('(', sourceStart);
            int rightParenPos = BracketHelper.NextExternalPos(convertedText, leftParenPos);

            if (rightParenPos > -1)
            {
                HelperClassTracker.MarkUsed(HelperClassKind.StringHelper);

                string trimChars = BracketHelper.GetParenArg(convertedText, leftParenPos, rightParenPos);
                // The pad arguments are copied unchanged after the receiver. Example:
                // "s.PadLeft(5, '0')" becomes "<helper>.padLeft(s, 5, '0')".
                convertedText = StringHelper.Overwrite(convertedText, expressionStart, 1 + rightParenPos - expressionStart, DotNetToJavaHelperClasses.StringHelperClassNamePackageQualified + ".padLeft(" + sourceExpression + ", " + trimChars + ")");

                sourceStart = expressionStart + DotNetToJavaHelperClasses.StringHelperClassNamePackageQualified.Length;
                CheckSubscript(ref convertedText, "System.String", ref expressionStart, ref sourceStart);
                expressionStart = Utilities.IndexOfAnySkipStringsAndComments(convertedText, sourceExpression, expressionStart, true);
                sourceStart = expressionStart + sourceExpression.Length;
            }
        }
        else if (sourceStart < convertedText.Length && Utilities.IsAnInvocationStart(convertedText, sourceStart, ".PadRight(", false, true, true))
        {
            int leftParenPos = convertedText.IndexOf('(', sourceStart);
            int rightParenPos = BracketHelper.NextExternalPos(convertedText, leftParenPos);

            if (rightParenPos > -1)
            {
                string trimChars = BracketHelper.GetParenArg(convertedText, leftParenPos, rightParenPos);
                HelperClassTracker.MarkUsed(HelperClassKind.StringHelper);
                convertedText = StringHelper.Overwrite(convertedText, expressionStart, 1 + rightParenPos - expressionStart, 
                    DotNetToJavaHelperClasses.StringHelperClassNamePackageQualified + ".padRight(" + sourceExpression + ", " + trimChars + ")");

                sourceStart = expressionStart + DotNetToJavaHelperClasses.StringHelperClassNamePackageQualified.Length;
                CheckSubscript(ref convertedText, "System.String", ref expressionStart, ref sourceStart);
                expressionStart = Utilities.IndexOfAnySkipStringsAndComments(convertedText, sourceExpression, expressionStart, true);
                sourceStart = expressionStart + sourceExpression.Length;
            }
        }
        else if (sourceStart < convertedText.Length && Utilities.IsAnInvocationStart(convertedText, sourceStart, ".IndexOfAny(", false, true, true))
        {
            int leftParenPos = convertedText.IndexOf('(', sourceStart);
            int rightParenPos = BracketHelper.NextExternalPos(convertedText, leftParenPos);

            if (rightParenPos > -1)
            {
                // IndexOfAny and LastIndexOfAny keep their argument text as it is after the
                // receiver. Unlike the pad and Remove branches, no CheckSubscript runs on the new
                // call; only the receiver positions are updated.
                string args = BracketHelper.GetParenArg(convertedText, leftParenPos, rightParenPos);
                HelperClassTracker.MarkUsed(HelperClassKind.StringHelper);
                convertedText = StringHelper.Overwrite(convertedText, expressionStart, 1 + rightParenPos - expressionStart, 
                    DotNetToJavaHelperClasses.StringHelperClassNamePackageQualified + ".indexOfAny(" + sourceExpression + ", " + args + ")");

                expressionStart = Utilities.IndexOfAnySkipStringsAndComments(convertedText, sourceExpression, expressionStart, true);
                sourceStart = expressionStart + sourceExpression.Length;
            }
        }
        else if (sourceStart < convertedText.Length && Utilities.IsAnInvocationStart(convertedText, sourceStart, ".LastIndexOfAny(", false, true, true))
        {
            int leftParenPos = convertedText.IndexOf('(', sourceStart);
            int rightParenPos = BracketHelper.NextExternalPos(convertedText, leftParenPos);

            if (rightParenPos > -1)
            {
                string args = BracketHelper.GetParenArg(convertedText, leftParenPos, rightParenPos);
                HelperClassTracker.MarkUsed(HelperClassKind.StringHelper);
                convertedText = StringHelper.Overwrite(convertedText, expressionStart, 1 + rightParenPos - expressionStart, 
                    DotNetToJavaHelperClasses.StringHelperClassNamePackageQualified + ".lastIndexOfAny(" + sourceExpression + ", " + args + ")");

                expressionStart = Utilities.IndexOfAnySkipStringsAndComments(convertedText, sourceExpression, expressionStart, true);
                sourceStart = expressionStart + sourceExpression.Length;
            }
        }
        else if (sourceStart < convertedText.Length && Utilities.IsAnInvocationStart(convertedText, sourceStart, ".LastIndexOf(", false, true, true))
        {
            int leftParenPos = convertedText.IndexOf('(', sourceStart);
            int rightParenPos = BracketHelper.NextExternalPos(convertedText, leftParenPos);

            if (rightParenPos > -1)
            {
                string target = BracketHelper.GetParenArg(convertedText, leftParenPos, rightParenPos);

                if (target.Length > 0)
                {
                    string[] args = Utilities.ParseArguments(target, ',', false);

                    // Only the three-argument form with a StringComparison last is rewritten.
                    // Other argument counts are left unchanged, and the method returns.
                    if (args.Length == 3)
                    {
                        // For OrdinalIgnoreCase, both texts are upper-cased before lastIndexOf.
                        // For Ordinal, a plain lastIndexOf with the start index is used. Both of
                        // these replace the call directly and leave expressionStart and
                        // sourceStart where they were.
                        if (StringHelper.NamesMatch(args[2], "StringComparison.OrdinalIgnoreCase"))
                        {
                            convertedText = StringHelper.Overwrite(convertedText, expressionStart, 1 + rightParenPos - expressionStart, sourceExpression + ".toUpperCase().lastIndexOf(" + args[0].Trim() + ".toUpperCase(), " + args[1].Trim() + ")");
                        }
                        else if (StringHelper.NamesMatch(args[2], "StringComparison.Ordinal"))
                        {
                            // normal lastIndexOf(..)
                            convertedText = StringHelper.Overwrite(convertedText, expressionStart, 1 + rightParenPos - expressionStart, sourceExpression + ".lastIndexOf(" + args[0].Trim() + ", " + args[1].Trim() + ")");
                        }
                        else
                        {
                            // Any other comparison value sends the full original argument text to
                            // the helper's lastIndexOf, after the receiver, and the receiver
                            // positions are then recomputed.
                            HelperClassTracker.MarkUsed(HelperClassKind.StringHelper);
                            convertedText = StringHelper.Overwrite(convertedText, expressionStart, 1 + rightParenPos - expressionStart, 
                                DotNetToJavaHelperClasses.StringHelperClassNamePackageQualified + ".lastIndexOf(" + sourceExpression + ", " + target + ")");
                            expressionStart = Utilities.IndexOfAnySkipStringsAndComments(convertedText, sourceExpression, expressionStart, true);
                            sourceStart = expressionStart + sourceExpression.Length;
                        }
                    }
                }
                return;
            }
        }
        else if (sourceStart < convertedText.Length && Utilities.IsAnInvocationStart(convertedText, sourceStart, ".Remove(", false, true, true))
        {
            int leftParenPos = convertedText.IndexOf('(', sourceStart);
            int rightParenPos = BracketHelper.NextExternalPos(convertedText, leftParenPos);

            if (rightParenPos > -1)
            {
                string restOfExpression = BracketHelper.GetParenArg(convertedText, leftParenPos, rightParenPos);
                HelperClassTracker.MarkUsed(HelperClassKind.StringHelper);
                // Example: "s.Remove(3, 2)" becomes "<helper>.remove(s, 3, 2)". The positions are
                // then updated in the same way as in the helper trim path.
                convertedText = StringHelper.Overwrite(convertedText, expressionStart, 1 + rightParenPos - expressionStart, 
                    DotNetToJavaHelperClasses.StringHelperClassNamePackageQualified + ".remove(" + sourceExpression + ", " + restOfExpression + ")");

                sourceStart = expressionStart + DotNetToJavaHelperClasses.StringHelperClassNamePackageQualified.Length;
                CheckSubscript(ref convertedText, "System.String", ref expressionStart, ref sourceStart);
                expressionStart = Utilities.IndexOfAnySkipStringsAndComments(convertedText, sourceExpression, expressionStart, true);
                sourceStart = expressionStart + sourceExpression.Length;
            }
        }
        else if (sourceStart < convertedText.Length && Utilities.IsAnInvocationStart(convertedText, sourceStart, ".Length", false, true, true))
        {
            // The Length property is handed to ConvertProperty with setLength and length as the
            // Java names. It starts at the name, one character past the dot.
            ConversionHelper.ConvertProperty(ref convertedText, "Length", "setLength", "length", sourceStart + 1);
        }
        else if (!ProcessGeneralStringMethodInvocation(ref convertedText, sourceExpression, DataType.String, false, ref expressionStart, ref sourceStart))
        {
            // This step runs only when general string processing reports that it handled nothing
            // at sourceStart. It also runs when sourceStart is beyond the text, because that
            // branch has no length guard.
            CommonProcessor.CheckSubscript(ref convertedText, sourceStart);
        }
    }

    public static void ProcessVariableAssignment(ref string convertedText, int sourceStart)
    {
        // Only ".Dispose" is overwritten, so the "()" that follows stays in place and the result
        // reads ".close()".
        if (sourceStart < convertedText.Length && Utilities.IsAnInvocationStart(convertedText, sourceStart, ".Dispose()", false, true, true))
        {
            convertedText = StringHelper.Overwrite(convertedText, sourceStart, ".Dispose".Length, ".close");
        }
    }

    /// <summary>
    /// Works in two passes. Each call to a name in Conversion.CharMethods, then each call to a name
    /// in Conversion.MethodsWithCharTarget, is taken together with its receiver as one expression.
    /// SubscriptOrSliceString is then run on whatever member follows the closing parenthesis.
    /// </summary>
    internal static void ConvertChars(ref string convertedText)
    {
        foreach (string charMethod in Conversion.CharMethods)
        {
            int pos = -1;
            // Each search resumes one character past the last match. Text rewritten after that
            // position is therefore scanned again by later iterations.
            while ((pos = Utilities.GetExpressionPos(convertedText, charMethod, pos + 1, false, false)) > -1)
            {
                // HaltConversion is checked on every match, so a stop request ends the pass
                // straight away.
                if (App.HaltConversion)
                    return;

                if (Characters.MatchAt(convertedText, pos) && Utilities.GetChar(convertedText, pos + charMethod.Length) == '(')
                {
                    int leftParenPos = convertedText.IndexOf('(', pos);
                    int rightParenPos = BracketHelper.NextExternalPos(convertedText, leftParenPos);

                    // An unbalanced call ends the whole method. Any remaining names, and the
                    // second pass, are skipped.
                    if (rightParenPos == -1)
                        return;

                    // In this pass, calls with an empty argument list are skipped.
                    if (BracketHelper.GetParenArg(convertedText, leftParenPos, rightParenPos).Length != 0)
                    {
                        int end = rightParenPos + 1;
                        // The receiver is found by walking backwards from just before the name,
                        // and LocateBackwards finds where it starts. The span from that start to
                        // just past ')' becomes the source expression, with end pointing right
                        // after it.
                        string sourceExpression = ExpressionParser.FindPreviousExpression(convertedText, pos - 1, ExpressionOptions.None).Trim();
                        int expressionStart = StringHelper.LocateBackwards(convertedText, sourceExpression, pos);
                        string methodExpression = convertedText.Substring(expressionStart, end - expressionStart);
                        SubscriptOrSliceString(ref convertedText, methodExpression, ref expressionStart, ref end);
                    }
                }
            }
        }

        foreach (string method in Conversion.MethodsWithCharTarget)
        {
            int pos = -1;
            while ((pos = Utilities.GetExpressionPos(convertedText, method, pos + 1, false, false)) > -1)
            {
                if (App.HaltConversion)
                    return;

                if (Characters.MatchAt(convertedText, pos) && Utilities.GetChar(convertedText, pos + method.Length) == '(')
                {
                    int end;
                    int leftParenPos = convertedText.IndexOf('(', pos);
                    int rightParenPos = BracketHelper.NextExternalPos(convertedText, leftParenPos);

                    if (rightParenPos == -1)
                        return;

                    end = rightParenPos + 1;
                    string sourceExpression = ExpressionParser.FindPreviousExpression(convertedText, pos - 1, ExpressionOptions.None).Trim();

                    // The continue leaves pos at this match, so the next search starts one
                    // character later.
                    if (sourceExpression == "char" || sourceExpression == "System.Char" || sourceExpression == "Char")
                        continue;  // "char.ToUpper..." or "Char.ToLower..." is okay.

                    int expressionStart = StringHelper.LocateBackwards(convertedText, sourceExpression, pos);
                    string methodExpression = convertedText.Substring(expressionStart, end - expressionStart);
                    SubscriptOrSliceString(ref convertedText, methodExpression, ref expressionStart, ref end);
                }
            }
        }
    }

    public static string ConvertEncoding(string dotNetEncoding)
    {
        // Maps four encodings, each in both short and System.Text-qualified spelling, to the text
        // of a Java StandardCharsets constant. Any other input, null included, reaches the default
        // and yields an empty string.
        switch (dotNetEncoding)
        {
            case "System.Text.Encoding.UTF8": // fall through
            case "Encoding.UTF8":
                return "java.nio.charset.StandardCharsets.UTF_8"; // evaluates to a Charset

            case "System.Text.Encoding.ASCII": // fall through
            case "Encoding.ASCII":
                return "java.nio.charset.StandardCharsets.US_ASCII"; // evaluates to a Charset

            case "Encoding.BigEndianUnicode": // fall through
            case "System.Text.Encoding.BigEndianUnicode":
                return "java.nio.charset.StandardCharsets.UTF_16BE"; // evaluates to a Charset

            case "System.Text.Encoding.Unicode": // fall through
            case "Encoding.Unicode":
                return "java.nio.charset.StandardCharsets.UTF_16LE"; // evaluates to a Charset

            default:
                return "";
        }
    }

    private static void ConvertEncodingMethodNames(ref string convertedText)
    {
        // The keys of _g1603 are charset texts, and each key lists call prefixes. A call "P(x)"
        // that has exactly one argument becomes "x.getBytes(K)", where K is the key.
        foreach (string charset in _g1603.Keys)
        {
            foreach (string methodUsingEncoding in _g1603[charset])
            {
                int pos = -1;
                while ((pos = Utilities.IndexOfAnySkipStringsAndComments(convertedText, methodUsingEncoding + "(", pos + 1, true)) > -1)
                {
                    if (App.HaltConversion)
                        return;

                    // The parenthesis is searched for from past the method name, so a '(' inside
                    // the name prefix cannot be taken by mistake.
                    int leftParenPos = convertedText.IndexOf('(', pos + methodUsingEncoding.Length);
                    int rightParenPos = BracketHelper.NextExternalPos(convertedText, leftParenPos);

                    // An unbalanced call stops the search for this prefix only; the next prefix is
                    // still processed.
                    if (rightParenPos == -1)
                        break;

                    string target = BracketHelper.GetParenArg(convertedText, leftParenPos, rightParenPos);

                    if (target.Length > 0 && Utilities.ParseArguments(target, ',', false).Length == 1)
                    {
                        string source = target;
                        // Only arguments that pass as callable string expressions are rewritten.
                        // Calls that have no arguments, or more than one, are left as they are.
                        if (Conversion.PassesAsCallableStringExpression(source))
                        {
                            // A receiver with a top-level dot or plus is wrapped in parentheses,
                            // so that getBytes applies to all of it. For example, "P(a + b)"
                            // becomes "(a + b).getBytes(K)".
                            if (ExpressionParser.ContainsTopLevelDotOrPlus(source))
                                source = "(" + source + ")";

                            convertedText = StringHelper.Overwrite(convertedText, pos, 1 + rightParenPos - pos, source + ".getBytes(" + charset + ")");
                        }
                    }
                }
            }
        }
    }

    public static void FixCoreMemberNames(ref string convertedText)
    {
        // The case-insensitive search is a cheap pre-check. No replacement happens when the
        // preprocess text mentions MemberwiseClone.
        if (StringHelper.IndexOfIgnoreCase(convertedText, "MemberwiseClone") > -1 && // optimization to save some CPU.
            !Program.ConversionPreprocess.Contains("MemberwiseClone"))
        {
            convertedText = Utilities.ReplaceExpression(convertedText, "MemberwiseClone()", "clone()", true, true);
            convertedText = Utilities.ReplaceExpression(convertedText, "this.MemberwiseClone()", "this.clone()", true, true);
        }

        int pos = -1;
        // Each pass over string literals finds an opening quote, and GetStringEnd returns the
        // index of its closing quote. An unterminated literal ends the whole method, which skips
        // the Length, encoding, Keys and Value passes below.
        while ((pos = Utilities.GetExpressionPos(convertedText, "\"", pos + 1, false, true)) > -1)
        {
            if (App.HaltConversion)
                return;

            int stringEnd = Utilities.GetStringEnd(convertedText, pos);
            if (stringEnd == -1)
                return;

            // A literal that ends the text has nothing after it to convert, so it is skipped.
            if (stringEnd + 1 < convertedText.Length)
            {
                int methodStart = -1;
                string methodExpression = "";
                int endOfPreviousArg = -1;

                // A literal followed directly by a dot has a member called on it. methodStart is
                // then that dot, and the literal alone is the expression.
                if (convertedText[stringEnd + 1] == '.')
                {
                    methodStart = stringEnd + 1;
                    methodExpression = convertedText.Substring(pos, 1 + stringEnd - pos);
                    endOfPreviousArg = pos;
                }
                else if (Utilities.GetChar(convertedText, stringEnd + 1) == '+' ||
                            (pos > 0 && Utilities.GetPreviousChar(convertedText, pos - 1) == '+'))
                {
                    // For a literal inside a concatenation, what counts as the expression depends
                    // on the enclosing round brackets. If the text before the opening bracket
                    // passes IsExternalText, only the literal is used. Otherwise the whole
                    // bracketed group is used.
                    if (BracketHelper.IsInside(convertedText, pos, BracketKind.Round))
                    {
                        int startOfPreviousArg = BracketHelper.GetEnclosingStart(convertedText, pos, BracketKind.Round);

                        if (startOfPreviousArg > 0 && Characters.IsExternalText(Utilities.GetPreviousChar(convertedText, startOfPreviousArg - 1)))
                        {
                            methodExpression = convertedText.Substring(pos, 1 + stringEnd - pos);
                            endOfPreviousArg = pos;
                        }
                        else
                        {
                            // Example: for ("a" + b).Trim(), the expression is the group ("a" +
                            // b), and methodStart is the dot before Trim. If there is no dot after
                            // the group, methodStart stays -1, but the group is still processed
                            // below.
                            int closingParenPos = BracketHelper.NextExternalPos(convertedText, startOfPreviousArg);

                            if (closingParenPos > -1 && closingParenPos + 1 < convertedText.Length)
                            {
                                if (convertedText[closingParenPos + 1] == '.')
                                {
                                    methodStart = closingParenPos + 1;
                                }

                                methodExpression = convertedText.Substring(startOfPreviousArg, 1 + closingParenPos - startOfPreviousArg);
                                endOfPreviousArg = startOfPreviousArg;
                            }
                        }
                    }
                    else
                    {
                        methodExpression = convertedText.Substring(pos, 1 + stringEnd - pos);
                        endOfPreviousArg = pos;
                    }
                }

                if (methodExpression.Length > 0)
                {
                    if (methodStart > -1)
                    {
                        // A ToString() on a literal or on a group is simply removed. pos is
                        // decremented so that the same quote is found again on the next search,
                        // this time without the ToString.
                        if ((Utilities.IsAnInvocationStart(convertedText, methodStart, ".ToString()", false, true, true)) ||
                            (Utilities.IsAnInvocationStart(convertedText, methodStart, ".toString()", false, true, true)))
                        {
                            convertedText = convertedText.Remove(methodStart, ".ToString()".Length);
                            pos--;
                            continue;
                        }
                    }

                    // The expression is swapped for a placeholder identifier, so that
                    // SubscriptOrSliceString sees a simple receiver. Afterwards, every copy of the
                    // placeholder is put back as the original text, including copies that now sit
                    // inside helper-call arguments.
                    convertedText = StringHelper.Overwrite(convertedText, endOfPreviousArg, methodExpression.Length, "uniquetempvar");
                    int tempVarEnd = endOfPreviousArg + "uniquetempvar".Length;
                    SubscriptOrSliceString(ref convertedText, "uniquetempvar", ref endOfPreviousArg, ref tempVarEnd);
                    convertedText = Utilities.ReplaceExpression(convertedText, "uniquetempvar", methodExpression, true, true);
                }
            }

            // The next search starts just past the closing quote, so the rest of the same literal
            // is never scanned for quotes.
            pos = stringEnd; // set up for start of next iteration
        }

        pos = -1;
        while ((pos = Utilities.GetExpressionPos(convertedText, ").Length", pos + 1, false, true)) > -1)
        {
            if (App.HaltConversion)
                return;

            // GetArgStart finds the opening bracket of the group that ends at pos. pos + 2 skips
            // ")." and lands on the name. Example: ((String)o).Length becomes
            // ((String)o).length().
            int methodStart = BracketHelper.GetArgStart(convertedText, pos);
            if (methodStart > -1 && StringHelper.BeginsWith(BracketHelper.GetParenArg(convertedText, methodStart), "(String)"))
            {
                convertedText = StringHelper.Overwrite(convertedText, pos + 2, "Length".Length, "length()");
            }
        }

        StringProcessor.ConvertEncodingMethodNames(ref convertedText);

        // fix up "Interface members" in IDictionary & IList
        convertedText = Utilities.ReplaceText(convertedText, ".GetEnumerator()", ".iterator()", true, false, true);

        // The Keys member on any receiver is passed to RefactorExpressions, with keySet as the
        // Java name.
        ConversionHelper.RefactorExpressions(ref convertedText, "<any>", "Keys", "", "keySet", true);

        pos = -1;
        while ((pos = Utilities.GetExpressionPos(convertedText, ").Value", pos + 1, false, true)) > -1)
        {
            if (App.HaltConversion)
                return;

            int methodStart = BracketHelper.GetArgStart(convertedText, pos);

            if (methodStart > -1)
            {
                string methodInvocation = BracketHelper.GetParenArg(convertedText, methodStart);
                // Only Nullable casts of the listed primitive types are unwrapped. Nullable casts
                // of other types keep their .Value.
                if (StringHelper.BeginsWith(methodInvocation, "(System.Nullable<"))
                {
                    if (StringHelper.BeginsWith(methodInvocation, "(System.Nullable<boolean>") ||
                        StringHelper.BeginsWith(methodInvocation, "(System.Nullable<byte>") ||
                        StringHelper.BeginsWith(methodInvocation, "(System.Nullable<char>") ||
                        StringHelper.BeginsWith(methodInvocation, "(System.Nullable<double>") ||
                        StringHelper.BeginsWith(methodInvocation, "(System.Nullable<float>") ||
                        StringHelper.BeginsWith(methodInvocation, "(System.Nullable<int>") ||
                        StringHelper.BeginsWith(methodInvocation, "(System.Nullable<long>") ||
                        StringHelper.BeginsWith(methodInvocation, "(System.Nullable<short>"))
                    {
                        // The later text is removed first, so methodStart stays valid for the
                        // second removal. Example: ((System.Nullable<int>)x).Value becomes
                        // ((System.Nullable<int>)x after the first removal, and
                        // (System.Nullable<int>)x after the outer bracket goes.
                        convertedText = convertedText.Remove(pos, ").Value".Length);
                        convertedText = convertedText.Remove(methodStart, 1);
                    }
                }
            }
        }
    }

    public static void CompareTo(ref string convertedText, int expressionStart, int sourceStart) 
    {
        ConversionHelper.RefactorMethodMisalignment(ref convertedText, sourceStart, "Compare", "compare", 2);
    }

    public static void ProcessObjectExpressions(ref string convertedText, int expressionStart, int sourceStart)
    {
        ConversionHelper.RefactorMethodMisalignment(ref convertedText, sourceStart, "CompareTo", "compareTo", 1);
    }

    internal static bool IsStringFormatType(string format)
    {
        // Only the character at index 1 is tested; with a leading quote, as in "x2", that is the
        // first letter of the specifier. D, E, F, G or X in either case yields true. Any other
        // letter yields false, and so does any text that IsExpression rejects.
        if (Utilities.IsExpression(format))
            switch (format[1])
            {
                case 'D': // fall through
                case 'E': // fall through
                case 'F': // fall through
                case 'G': // fall through
                case 'X': // fall through
                case 'd': // fall through
                case 'e': // fall through
                case 'f': // fall through
                case 'g': // fall through
                case 'x':
                    return true;
                default:
                    return false;
            }

        return false;
    }

    public static void ProcessKeywordExpressions(ref string convertedText)
    {
        // Every occurrence of the Java Map.Entry construction text in the document is turned back
        // into a KeyValuePair construction.
        convertedText = Utilities.ReplaceExpression(convertedText, "new java.util.Map.Entry", "new KeyValuePair", true, true);
    }

    public static bool FixSetExpressions(ref string convertedText, string sourceExpression, ref int expressionStart, ref int sourceStart, string sourceType)
    {
        // A SetEquals that the misalignment helper rewrites to equals ends processing with true.
        // Otherwise the result comes from general collection-method processing, which may also
        // move expressionStart and sourceStart.
        if (ConversionHelper.RefactorMethodMisalignment(ref convertedText, sourceStart, "SetEquals", "equals", 1))
            return true;

        return ProcessCollectionMethodInvocation(ref convertedText, sourceExpression, ref expressionStart, ref sourceStart, sourceType);
    }
}
