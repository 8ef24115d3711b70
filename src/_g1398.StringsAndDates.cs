internal static partial class _g1398
{
    /// <summary>
    /// Rewrites member access on a date-typed expression whose member text starts at expressionEnd
    /// (the dot). The output depends on two option flags. With Options._g1525.ElvaLin_g1546 set,
    /// the emitted calls are java.time getters such as getDayOfMonth(). Otherwise, with _g1548 set,
    /// the whole expression plus member becomes a datePart call on the date helper class, taking a
    /// java.util.Calendar field. If either general _g2785 handler reports success, the method ends
    /// before any member is examined.
    /// </summary>
    public static void ElvaLin_g1476(ref string code, string expression, ref int expressionStart, ref int expressionEnd)
    {
        // The two _g2785 calls get first claim on the expression, both tagged with _g359.Date; the
        // member-specific rules below run only when neither returns true.
        if (_g2785.ElvaLin_g2846(ref code, expression, _g359.Date, false, ref expressionStart, ref expressionEnd))
            return;
        if (_g2785._g2847(ref code, expression, _g359.Date, expressionStart, expressionEnd))
            return;
        // When expressionEnd is already at or past the end of the text, nothing can follow the
        // expression, so the member checks are skipped and the code is left as is.
        if (expressionEnd < code.Length)
        {
            // Under the java.time flag the Add* methods only need renaming to their plus*
            // counterparts, and the first rename that succeeds ends the method. The trailing 1
            // matches the single argument each of these C# methods takes.
            if (Options._g1525.ElvaLin_g1546)
            {
                if (_g3039._g3044(ref code, expressionEnd, "AddDays", "plusDays", 1))
                    return;
                if (_g3039._g3044(ref code, expressionEnd, "AddHours", "plusHours", 1))
                    return;
                if (_g3039._g3044(ref code, expressionEnd, "AddMinutes", "plusMinutes", 1))
                    return;
                if (_g3039._g3044(ref code, expressionEnd, "AddMonths", "plusMonths", 1))
                    return;
                if (_g3039._g3044(ref code, expressionEnd, "AddSeconds", "plusSeconds", 1))
                    return;
                if (_g3039._g3044(ref code, expressionEnd, "AddYears", "plusYears", 1))
                    return;
            }

            // The branches form one else-if chain, so at most one property is rewritten per call.
            // .DayOfWeek and .DayOfYear are tested before .Day so the longer names are taken
            // first, should .Day also match their prefix.
            if (_g3527.ElvaLin_g3551(code, expressionEnd, ".DayOfWeek", false, true, true))
            {
                // DayOfWeek has only a java.time form; with that flag off, the text is left
                // unchanged.
                if (Options._g1525.ElvaLin_g1546)
                {
                    _g3039._g3043(ref code, expressionEnd, "DayOfWeek", "getDayOfWeek()");
                }
            }
            else if (_g3527.ElvaLin_g3551(code, expressionEnd, ".DayOfYear", false, true, true))
            {
                if (Options._g1525.ElvaLin_g1546)
                {
                    _g3039._g3043(ref code, expressionEnd, "DayOfYear", "getDayOfYear()");
                }
                else if (Options._g1525._g1548)
                {
                    // expressionEnd points at the dot, so end lands on the last letter of the
                    // property name, and 1 + (end - expressionStart) spans from the expression's
                    // first character through that letter. For "d.DayOfYear" with expressionStart
                    // 0 and expressionEnd 1, end is 10 and the length is 11, which is the whole
                    // text.
                    int end = expressionEnd + "DayOfYear".Length;
                    // The original expression becomes the second argument of datePart, so the
                    // receiver text is kept verbatim inside the helper call.
                    code = _g3527._g3568(code, expressionStart, 1 + (end - expressionStart),
                        DotNetToJavaHelperClasses.DateHelperClassNamePackageQualified + ".datePart(java.util.Calendar.DAY_OF_YEAR, " + expression + ")");
                }
            }
            else if (_g3527.ElvaLin_g3551(code, expressionEnd, ".Day", false, true, true))
            {
                if (Options._g1525.ElvaLin_g1546)
                {
                    _g3039._g3043(ref code, expressionEnd, "Day", "getDayOfMonth()");
                }
                else if (Options._g1525._g1548)
                {
                    // The span arithmetic is the same as for DayOfYear: "Day" has 3 letters, so
                    // for "d.Day" starting at 0, end is 4 and the 5-character span covers the
                    // whole access.
                    int end = expressionEnd + "Day".Length;
                    code = _g3527._g3568(code, expressionStart, 1 + (end - expressionStart),
                        DotNetToJavaHelperClasses.DateHelperClassNamePackageQualified + ".datePart(java.util.Calendar.DAY_OF_MONTH, " + expression + ")");
                }
            }
            else if (_g3527.ElvaLin_g3551(code, expressionEnd, ".Hour", false, true, true))
            {
                if (Options._g1525.ElvaLin_g1546)
                {
                    _g3039._g3043(ref code, expressionEnd, "Hour", "getHour()");
                }
                else if (Options._g1525._g1548)
                {
                    int end = expressionEnd + "Hour".Length;
                    code = _g3527._g3568(code, expressionStart, 1 + (end - expressionStart),
                        DotNetToJavaHelperClasses.DateHelperClassNamePackageQualified + ".datePart(java.util.Calendar.HOUR_OF_DAY, " + expression + ")");
                }
            }
            else if (_g3527.ElvaLin_g3551(code, expressionEnd, ".Millisecond", false, true, true))
            {
                // Millisecond is rewritten only in the Calendar form; when the java.time flag is
                // set, the property text is left as written.
                if (!Options._g1525.ElvaLin_g1546 && Options._g1525._g1548)
                {
                    int end = expressionEnd + "Millisecond".Length;
                    code = _g3527._g3568(code, expressionStart, 1 + (end - expressionStart),
                        DotNetToJavaHelperClasses.DateHelperClassNamePackageQualified + ".datePart(java.util.Calendar.MILLISECOND, " + expression + ")");
                }
            }
            else if (_g3527.ElvaLin_g3551(code, expressionEnd, ".Minute", false, true, true))
            {
                if (Options._g1525.ElvaLin_g1546)
                {
                    _g3039._g3043(ref code, expressionEnd, "Minute", "getMinute()");
                }
                else if (Options._g1525._g1548)
                {
                    int end = expressionEnd + "Minute".Length;
                    code = _g3527._g3568(code, expressionStart, 1 + (end - expressionStart),
                        DotNetToJavaHelperClasses.DateHelperClassNamePackageQualified + ".datePart(java.util.Calendar.MINUTE, " + expression + ")");
                }
            }
            else if (_g3527.ElvaLin_g3551(code, expressionEnd, ".Month", false, true, true))
            {
                if (Options._g1525.ElvaLin_g1546)
                {
                    _g3039._g3043(ref code, expressionEnd, "Month", "getMonthValue()");
                }
                else if (Options._g1525._g1548)
                {
                    int end = expressionEnd + "Month".Length;
                    code = _g3527._g3568(code, expressionStart, 1 + (end - expressionStart),
                        DotNetToJavaHelperClasses.DateHelperClassNamePackageQualified + ".datePart(java.util.Calendar.MONTH, " + expression + ")");
                }
            }
            else if (_g3527.ElvaLin_g3551(code, expressionEnd, ".Second", false, true, true))
            {
                if (Options._g1525.ElvaLin_g1546)
                {
                    _g3039._g3043(ref code, expressionEnd, "Second", "getSecond()");
                }
                else if (Options._g1525._g1548)
                {
                    int end = expressionEnd + "Second".Length;
                    code = _g3527._g3568(code, expressionStart, 1 + (end - expressionStart),
                        DotNetToJavaHelperClasses.DateHelperClassNamePackageQualified + ".datePart(java.util.Calendar.SECOND, " + expression + ")");
                }
            }
            else if (_g3527.ElvaLin_g3551(code, expressionEnd, ".Year", false, true, true))
            {
                if (Options._g1525.ElvaLin_g1546)
                {
                    _g3039._g3043(ref code, expressionEnd, "Year", "getYear()");
                }
                else if (Options._g1525._g1548)
                {
                    int end = expressionEnd + "Year".Length;
                    code = _g3527._g3568(code, expressionStart, 1 + (end - expressionStart),
                        DotNetToJavaHelperClasses.DateHelperClassNamePackageQualified + ".datePart(java.util.Calendar.YEAR, " + expression + ")");
                }
            }
            else if (_g3527.ElvaLin_g3551(code, expressionEnd, ".Ticks", false, true, true))
            {
                // Ticks count 100-nanosecond steps from 0001-01-01; 621355968000000000 of them
                // come before 1970-01-01, where getTime() starts counting milliseconds.
                int end = expressionEnd + "Ticks".Length;
                // Under the java.time flag the tick count is the number of microseconds between
                // 0001-01-01 00:00 and the value, times 10, since one microsecond is ten
                // 100-nanosecond ticks. For example, 1,000,000 microseconds give 10,000,000 ticks.
                if (Options._g1525.ElvaLin_g1546)
                {
                    code = _g3527._g3568(code, expressionStart, 1 + (end - expressionStart), "(java.time.temporal.ChronoUnit.MICROS.between(java.time.LocalDateTime.of(1, 1, 1, 0, 0), " + expression + ") * 10)");
                }
                else
                {
                    // Multiplying getTime() milliseconds by 10000 turns them into ticks (1 ms =
                    // 10,000 ticks) before the offset is added; the L suffix makes the constant a
                    // Java long literal.
                    code = _g3527._g3568(code, expressionStart, 1 + (end - expressionStart), "(" + expression + ".getTime() * 10000 + 621355968000000000L)");
                }
            }
        }
    }
    /// <summary>
    /// Handles a comparable expression. CompareTo is renamed to compareTo first. Failing that, the
    /// same pair of _g2785 handlers as in the date path run, tagged _g359.None. The second
    /// handler's result is not checked, because nothing follows it.
    /// </summary>
    public static void _g1477(ref string code, string expression, ref int expressionStart, ref int expressionEnd)
    {
        if (_g3039._g3044(ref code, expressionEnd, "CompareTo", "compareTo", 1))
            return;
        if (_g2785.ElvaLin_g2846(ref code, expression, _g359.None, false, ref expressionStart, ref expressionEnd))
            return;
        _g2785._g2847(ref code, expression, _g359.None, expressionStart, expressionEnd);
    }
    /// <summary>
    /// Maps two members onto CountDownLatch-style Java names: a Signal call becomes countDown, with
    /// the 0 matching a call that has no arguments. Otherwise a CurrentCount property read becomes
    /// the getCount() method.
    /// </summary>
    public static void _g1478(ref string code, string expression, ref int expressionStart, ref int expressionEnd)
    {
        if (_g3039._g3044(ref code, expressionEnd, "Signal", "countDown", 0))
            return;
        // This runs only when the Signal rename did not apply, and its return value is ignored
        // because the method ends either way.
        _g3039._g3043(ref code, expressionEnd, "CurrentCount", "getCount()");
    }
    /// <summary>
    /// Rewrites string member calls that follow the expression at expressionStart..expressionEnd.
    /// Some are renamed in place; others replace the whole expression and call with a static call
    /// on the string helper class. Many branches return after their first match, so the order of
    /// checks decides which rule wins. When a branch replaces the whole expression, expressionStart
    /// and expressionEnd are moved to where the expression text is found again.
    /// </summary>
    public static void _g1479(ref string code, string expression, ref int expressionStart, ref int expressionEnd)
    {
        if (expressionEnd < code.Length)
        {
            // Invariant-culture case changes map to Locale.ROOT, Java's locale-neutral choice.
            // Both the fully qualified and the short CultureInfo spellings are matched literally,
            // so any other spelling passes through.
            if (_g3039._g3043(ref code, expressionEnd, "ToUpperInvariant()", "toUpperCase(java.util.Locale.ROOT)"))
                return;
            if (_g3039._g3043(ref code, expressionEnd, "ToUpper(System.Globalization.CultureInfo.InvariantCulture)", "toUpperCase(java.util.Locale.ROOT)"))
                return;
            if (_g3039._g3043(ref code, expressionEnd, "ToUpper(CultureInfo.InvariantCulture)", "toUpperCase(java.util.Locale.ROOT)"))
                return;
            if (_g3039._g3043(ref code, expressionEnd, "ToLowerInvariant()", "toLowerCase(java.util.Locale.ROOT)"))
                return;
            if (_g3039._g3043(ref code, expressionEnd, "ToLower(System.Globalization.CultureInfo.InvariantCulture)", "toLowerCase(java.util.Locale.ROOT)"))
                return;
            if (_g3039._g3043(ref code, expressionEnd, "ToLower(CultureInfo.InvariantCulture)", "toLowerCase(java.util.Locale.ROOT)"))
                return;

            // A string CompareTo is not rewritten. Instead, _g2983.ElvaLin_g3006 receives
            // StringCompareNotConverted and the method ends, leaving the call as written.
            if (_g3527.ElvaLin_g3551(code, expressionEnd, ".CompareTo", false, false, true))
            {
                _g2983.ElvaLin_g3006(_g388.StringCompareNotConverted);
                return;
            }

            // Equals is rewritten in two cases. With one argument it is renamed to equals. With
            // two arguments whose second is the OrdinalIgnoreCase value, it becomes
            // equalsIgnoreCase with only the first argument. Any other comparison, or empty
            // parentheses, leaves the text alone. This branch does not return, so the checks below
            // still run on the new text.
            if (_g3527.ElvaLin_g3551(code, expressionEnd, ".Equals(", false, true, true))
            {
                // The first '(' after the dot is the one just matched, and closeParen from
                // _g322._g330 is used as its closing partner; a value of -1 skips the rewrite.
                int openParen = code.IndexOf('(', expressionEnd);
                int closeParen = _g322._g330(code, openParen);
                if (closeParen > -1)
                {
                    string arguments = _g322._g328(code, openParen, closeParen);
                    if (arguments.Length > 0)
                    {
                        var parts = _g3527._g3572(arguments, ',', false);
                        if (parts.Length == 1)
                            code = _g3527._g3568(code, expressionEnd + 1, "Equals".Length, "equals");
                        else if (parts.Length == 2)
                        {
                            var comparison = parts[1].Trim();
                            // The replacement starts one past the dot and runs closeParen -
                            // expressionEnd characters, so it ends on the ')'. For "s.Equals(t,
                            // StringComparison.OrdinalIgnoreCase)" with the dot at 1, everything
                            // from 'E' through the final ')' becomes "equalsIgnoreCase(t)".
                            if (comparison == "StringComparison.OrdinalIgnoreCase" || comparison == "System.StringComparison.OrdinalIgnoreCase")
                                code = _g3527._g3568(code, expressionEnd + 1, closeParen - expressionEnd, "equalsIgnoreCase(" + parts[0].Trim() + ")");
                        }
                    }
                }
            }

            // String.CopyTo(sourceIndex, destination, destinationIndex, count) maps to Java
            // getChars(srcBegin, srcEnd, dst, dstBegin). getChars wants an end index instead of a
            // count, so the arguments are reordered and the end computed. Only the four-argument
            // form is handled.
            if (_g3527.ElvaLin_g3551(code, expressionEnd, ".CopyTo(", false, true, true))
            {
                int openParen = code.IndexOf('(', expressionEnd);
                int closeParen = _g322._g330(code, openParen);
                if (closeParen > -1)
                {
                    string arguments = _g322._g328(code, openParen, closeParen);
                    if (arguments.Length > 0)
                    {
                        var parts = _g3527._g3572(arguments, ',', false);
                        if (parts.Length == 4)
                        {
                            var sourceIndex = parts[0].Trim();
                            var count = parts[3].Trim();
                            string sourceEnd;
                            // When _g3063._g3067 types both sourceIndex and count as _g359.Int,
                            // their values from _g3090 are added now, so CopyTo(2, buf, 0, 5)
                            // yields getChars(2, 7, buf, 0). Otherwise the end is emitted as the
                            // text "sourceIndex + count".
                            if (_g3063._g3067(sourceIndex, out var sourceIndexType) && sourceIndexType == _g359.Int && _g3063._g3067(count, out var countType) && countType == _g359.Int)
                                sourceEnd = (_g3063._g3090(sourceIndex) + _g3063._g3090(count)).ToString();
                            else
                                sourceEnd = sourceIndex + " + " + count;
                            var destination = parts[1].Trim();
                            var destinationIndex = parts[2].Trim();
                            var getCharsArguments = sourceIndex + ", " + sourceEnd + ", " + destination + ", " + destinationIndex;
                            // The span starts at the dot itself, which is why the replacement text
                            // begins with '.'.
                            code = _g3527._g3568(code, expressionEnd, 1 + (closeParen - expressionEnd), ".getChars(" + getCharsArguments + ")");
                            return;
                        }
                    }
                }
            }

            // Contains with two arguments and an OrdinalIgnoreCase comparison upper-cases both
            // sides: s.Contains(t, StringComparison.OrdinalIgnoreCase) becomes
            // s.toUpperCase().contains(t.toUpperCase()). Any other second argument, or a single
            // argument, only renames Contains. Like Equals, this branch falls through to the
            // checks below.
            if (_g3527.ElvaLin_g3551(code, expressionEnd, ".Contains(", false, false, true))
            {
                int openParen = code.IndexOf('(', expressionEnd);
                int closeParen = _g322._g330(code, openParen);
                if (closeParen > -1)
                {
                    string arguments = _g322._g328(code, openParen, closeParen);
                    if (arguments.Length > 0)
                    {
                        var parts = _g3527._g3572(arguments, ',', false);
                        if (parts.Length == 2)
                        {
                            if (parts[1].Trim() == "StringComparison.OrdinalIgnoreCase" || parts[1].Trim() == "System.StringComparison.OrdinalIgnoreCase")
                                code = _g3527._g3568(code, expressionEnd + 1, closeParen - expressionEnd, "toUpperCase().contains(" + parts[0].Trim() + ".toUpperCase())");
                            else
                                code = _g3527._g3568(code, expressionEnd + 1, "Contains".Length, "contains");
                        }
                        else
                            code = _g3527._g3568(code, expressionEnd + 1, "Contains".Length, "contains");
                    }
                }
            }

            // Replace and Insert are renamed in place, and a successful rename ends the method.
            if (_g3039._g3043(ref code, expressionEnd, "Replace", "replace"))
                return;
            if (_g3039._g3043(ref code, expressionEnd, "Insert", "insert"))
                return;

            // A parameterless Trim, in either case, ends the method here with no rewrite. This
            // keeps it from reaching the ".Trim(" test below, whose text it begins with.
            if (_g3527.ElvaLin_g3551(code, expressionEnd, ".Trim()", false, true, true) ||
                _g3527.ElvaLin_g3551(code, expressionEnd, ".trim()", false, true, true))
            {
                return;
            }

            // helperMethod stays empty unless one of the Trim variants below needs the string
            // helper. hasArguments tells the rewrite whether to copy the call's arguments after
            // the expression.
            string helperMethod = "";
            bool hasArguments = false;
            if (_g3527.ElvaLin_g3551(code, expressionEnd, ".Trim(", false, true, true) ||
                _g3527.ElvaLin_g3551(code, expressionEnd, ".trim(", false, true, true))
            {
                helperMethod = "trim";
                hasArguments = true;
            }
            else if (_g3527.ElvaLin_g3551(code, expressionEnd, ".TrimStart()", false, true, true))
            {
                // With Options._g1525._g1544 set, a parameterless TrimStart becomes Java's
                // stripLeading in place and helperMethod stays empty, so the helper rewrite below
                // is skipped. With the flag clear, the helper's trimStart is used instead.
                if (Options._g1525._g1544)
                    code = _g3527._g3568(code, expressionEnd, ".TrimStart".Length, ".stripLeading");
                else
                {
                    helperMethod = "trimStart";
                    hasArguments = false;
                }
            }
            else if (_g3527.ElvaLin_g3551(code, expressionEnd, ".TrimStart(", false, true, true))
            {
                helperMethod = "trimStart";
                hasArguments = true;
            }
            else if (_g3527.ElvaLin_g3551(code, expressionEnd, ".TrimEnd()", false, true, true))
            {
                // TrimEnd gets the same choice: stripTrailing in place under _g1544, otherwise the
                // helper's trimEnd.
                if (Options._g1525._g1544)
                    code = _g3527._g3568(code, expressionEnd, ".TrimEnd".Length, ".stripTrailing");
                else
                {
                    helperMethod = "trimEnd";
                    hasArguments = false;
                }
            }
            else if (_g3527.ElvaLin_g3551(code, expressionEnd, ".TrimEnd(", false, true, true))
            {
                helperMethod = "trimEnd";
                hasArguments = true;
            }

            // The helper rewrite replaces everything from expressionStart through the closing
            // parenthesis with helper.method(expression[, arguments]), so "s.TrimStart('x')"
            // becomes "<helper>.trimStart(s, 'x')". The method returns even if no closing
            // parenthesis was found, leaving the text unchanged.
            if (helperMethod.Length > 0)
            {
                int openParen = code.IndexOf('(', expressionEnd);
                int closeParen = _g322._g330(code, openParen);
                if (closeParen != -1)
                {
                    // _g4150._g4158 is handed StringHelper before the helper call is written into
                    // the code.
                    _g4150._g4158(_g4149.StringHelper);
                    if (hasArguments)
                    {
                        string arguments = _g322._g328(code, openParen, closeParen);
                        code = _g3527._g3568(code, expressionStart, 1 + (closeParen - expressionStart),
                            DotNetToJavaHelperClasses.StringHelperClassNamePackageQualified + "." + helperMethod + "(" + expression + ", " + arguments + ")");
                    }
                    else
                        code = _g3527._g3568(code, expressionStart, 1 + (closeParen - expressionStart),
                            DotNetToJavaHelperClasses.StringHelperClassNamePackageQualified + "." + helperMethod + "(" + expression + ")");
                    // After the replacement, the expression now sits inside the helper call's
                    // argument list. _g3527._g3574 searches for the expression text starting from
                    // the old start, and the end is set from the expression's length.
                    expressionStart = _g3527._g3574(code, expression, expressionStart, true);
                    expressionEnd = expressionStart + expression.Length;
                }
                return;
            }
        }

        // PadLeft, PadRight, IndexOfAny, LastIndexOfAny and Remove all follow one pattern. The
        // expression and its call become a string-helper call that takes the expression first and
        // then the original arguments, and the positions are recomputed as above. Each of these
        // branches returns once its name matches, even when no closing parenthesis is found.
        if (expressionEnd < code.Length && _g3527.ElvaLin_g3551(code, expressionEnd, ".PadLeft(", false, true, true))
        {
            int openParen = code.IndexOf('(', expressionEnd);
            int closeParen = _g322._g330(code, openParen);
            if (closeParen > -1)
            {
                string arguments = _g322._g328(code, openParen, closeParen);
                _g4150._g4158(_g4149.StringHelper);
                code = _g3527._g3568(code, expressionStart, 1 + (closeParen - expressionStart),
                    DotNetToJavaHelperClasses.StringHelperClassNamePackageQualified + ".padLeft(" + expression + ", " + arguments + ")");
                expressionStart = _g3527._g3574(code, expression, expressionStart, true);
                expressionEnd = expressionStart + expression.Length;
            }
            return;
        }

        if (expressionEnd < code.Length && _g3527.ElvaLin_g3551(code, expressionEnd, ".PadRight(", false, true, true))
        {
            int openParen = code.IndexOf('(', expressionEnd);
            int closeParen = _g322._g330(code, openParen);
            if (closeParen > -1)
            {
                string arguments = _g322._g328(code, openParen, closeParen);
                _g4150._g4158(_g4149.StringHelper);
                code = _g3527._g3568(code, expressionStart, 1 + (closeParen - expressionStart),
                    DotNetToJavaHelperClasses.StringHelperClassNamePackageQualified + ".padRight(" + expression + ", " + arguments + ")");
                expressionStart = _g3527._g3574(code, expression, expressionStart, true);
                expressionEnd = expressionStart + expression.Length;
            }
            return;
        }

        if (expressionEnd < code.Length && _g3527.ElvaLin_g3551(code, expressionEnd, ".IndexOfAny(", false, true, true))
        {
            int openParen = code.IndexOf('(', expressionEnd);
            int closeParen = _g322._g330(code, openParen);
            if (closeParen > -1)
            {
                string arguments = _g322._g328(code, openParen, closeParen);
                // When App._g20 is set and ElvaLin_g3616._g3664 accepts the argument text,
                // .toCharArray() is appended so a Java String argument reaches the helper as a
                // char array.
                if (App._g20 && ElvaLin_g3616._g3664(arguments))
                    arguments += ".toCharArray()";
                _g4150._g4158(_g4149.StringHelper);
                code = _g3527._g3568(code, expressionStart, 1 + (closeParen - expressionStart),
                    DotNetToJavaHelperClasses.StringHelperClassNamePackageQualified + ".indexOfAny(" + expression + ", " + arguments + ")");
                expressionStart = _g3527._g3574(code, expression, expressionStart, true);
                expressionEnd = expressionStart + expression.Length;
            }
            return;
        }

        if (expressionEnd < code.Length && _g3527.ElvaLin_g3551(code, expressionEnd, ".LastIndexOfAny(", false, true, true))
        {
            int openParen = code.IndexOf('(', expressionEnd);
            int closeParen = _g322._g330(code, openParen);
            if (closeParen > -1)
            {
                string arguments = _g322._g328(code, openParen, closeParen);
                if (App._g20 && ElvaLin_g3616._g3664(arguments))
                    arguments += ".toCharArray()";
                _g4150._g4158(_g4149.StringHelper);
                code = _g3527._g3568(code, expressionStart, 1 + (closeParen - expressionStart),
                    DotNetToJavaHelperClasses.StringHelperClassNamePackageQualified + ".lastIndexOfAny(" + expression + ", " + arguments + ")");
                expressionStart = _g3527._g3574(code, expression, expressionStart, true);
                expressionEnd = expressionStart + expression.Length;
            }
            return;
        }

        // Only the three-argument LastIndexOf goes through the helper. With any other argument
        // count, the text is left unchanged and the method still returns here.
        if (expressionEnd < code.Length && _g3527.ElvaLin_g3551(code, expressionEnd, ".LastIndexOf(", false, true, true))
        {
            int openParen = code.IndexOf('(', expressionEnd);
            int closeParen = _g322._g330(code, openParen);
            if (closeParen > -1)
            {
                string arguments = _g322._g328(code, openParen, closeParen);
                if (arguments.Length > 0 && _g3527._g3572(arguments, ',', false).Length == 3)
                {
                    _g4150._g4158(_g4149.StringHelper);
                    code = _g3527._g3568(code, expressionStart, 1 + (closeParen - expressionStart),
                        DotNetToJavaHelperClasses.StringHelperClassNamePackageQualified + ".lastIndexOf(" + expression + ", " + arguments + ")");
                    expressionStart = _g3527._g3574(code, expression, expressionStart, true);
                    expressionEnd = expressionStart + expression.Length;
                }
            }
            return;
        }

        if (expressionEnd < code.Length && _g3527.ElvaLin_g3551(code, expressionEnd, ".Remove(", false, true, true))
        {
            int openParen = code.IndexOf('(', expressionEnd);
            int closeParen = _g322._g330(code, openParen);
            if (closeParen > -1)
            {
                string arguments = _g322._g328(code, openParen, closeParen);
                _g4150._g4158(_g4149.StringHelper);
                code = _g3527._g3568(code, expressionStart, 1 + (closeParen - expressionStart),
                    DotNetToJavaHelperClasses.StringHelperClassNamePackageQualified + ".remove(" + expression + ", " + arguments + ")");
                expressionStart = _g3527._g3574(code, expression, expressionStart, true);
                expressionEnd = expressionStart + expression.Length;
            }
            return;
        }

        // The Length property goes to _g3039._g3048 with "setLength" and "length" as the two Java
        // names, starting just past the dot.
        if (expressionEnd < code.Length && _g3527.ElvaLin_g3551(code, expressionEnd, ".Length", false, true, true))
        {
            _g3039._g3048(ref code, "Length", "setLength", "length", expressionEnd + 1);
            return;
        }

        // When no member rule above returned, the string-typed _g2785 handlers get a turn; the
        // second runs only when App._g20 is set. _g2785._g2838 is the last step when neither
        // returns true.
        if (_g2785.ElvaLin_g2846(ref code, expression, _g359.String, false, ref expressionStart, ref expressionEnd))
            return;
        if (App._g20 && _g2785._g2847(ref code, expression, _g359.String, expressionStart, expressionEnd))
            return;
        _g2785._g2838(ref code, expressionEnd);
    }
    /// <summary>
    /// Renames a Dispose() call found at position to close. Only ".Dispose" is replaced, so the
    /// "()" already in the text completes the Java call.
    /// </summary>
    public static void _g1480(ref string code, int position)
    {
        if (position < code.Length && _g3527.ElvaLin_g3551(code, position, ".Dispose()", false, true, true))
        {
            code = _g3527._g3568(code, position, ".Dispose".Length, ".close");
        }
    }
    /// <summary>
    /// Scans the code for every name in two ElvaLin_g3616 lists. For each hit accepted by
    /// ElvaLin_g2711._g2719, it rebuilds the receiver expression and sends it through _g1479. The
    /// first list needs a call with non-empty arguments; the second also accepts a bare name when
    /// App.ElvaLin_g21 is set. Each search resumes one past the previous hit.
    /// </summary>
    private static void ConvertStringMemberCalls(ref string code)
    {
        foreach (var name in ElvaLin_g3616._g3657)
        {
            int index = -1;
            while ((index = _g3527._g3573(code, name, index + 1, false, false)) > -1)
            {
                // Setting App._g69 stops the whole pass at once, from either loop.
                if (App._g69)
                    return;
                if (ElvaLin_g2711._g2719(code, index) && _g3527._g3589(code, index + name.Length) == '(')
                {
                    int openParen = code.IndexOf('(', index);
                    int closeParen = _g322._g330(code, openParen);
                    // An unmatched '(' ends the whole method, not just this occurrence, so later
                    // names are not scanned.
                    if (closeParen == -1)
                        return;
                    string arguments = _g322._g328(code, openParen, closeParen);
                    if (arguments.Length != 0)
                    {
                        int end = closeParen + 1;
                        // The receiver is read backwards from just before the name with
                        // _g3284.None, and _g930.ElvaLin_g941 gives its start. The expression
                        // passed on runs from there up to and including the ')'.
                        string target = ElvaLin_g3286._g3350(code, index - 1, _g3284.None).Trim();
                        int start = _g930.ElvaLin_g941(code, target, index);
                        string expression = code.Substring(start, end - start);
                        _g1479(ref code, expression, ref start, ref end);
                    }
                }
            }
        }

        foreach (var name in ElvaLin_g3616.ElvaLin_g3656)
        {
            int index = -1;
            while ((index = _g3527._g3573(code, name, index + 1, false, false)) > -1)
            {
                if (App._g69)
                    return;
                if (ElvaLin_g2711._g2719(code, index))
                {
                    int end;
                    // hasBrace is true when the character _g3527._g3589 reports right after the
                    // name is '('.
                    bool hasBrace = _g3527._g3589(code, index + name.Length) == '(';

                    // With App.ElvaLin_g21 set, a use without parentheses is also processed and
                    // ends right after the name; otherwise such uses are skipped and only calls go
                    // on.
                    if (App.ElvaLin_g21)
                    {
                        if (hasBrace)
                        {
                            int openParen = code.IndexOf('(', index);
                            int closeParen = _g322._g330(code, openParen);
                            if (closeParen == -1)
                                return;
                            end = closeParen + 1;
                        }
                        else
                            end = index + name.Length;
                    }
                    else
                    {
                        if (!hasBrace)
                            continue;
                        int openParen = code.IndexOf('(', index);
                        int closeParen = _g322._g330(code, openParen);
                        if (closeParen == -1)
                            return;
                        end = closeParen + 1;
                    }

                    string target = ElvaLin_g3286._g3350(code, index - 1, _g3284.None).Trim();
                    // A receiver of char, System.Char or Char is skipped, so only other receivers
                    // reach the string rewrite.
                    if (target == "char" || target == "System.Char" || target == "Char")
                        continue;
                    int start = _g930.ElvaLin_g941(code, target, index);
                    string expression = code.Substring(start, end - start);
                    _g1479(ref code, expression, ref start, ref end);
                }
            }
        }
    }
    /// <summary>
    /// Maps a .NET Encoding property to the matching java.nio StandardCharsets constant. It accepts
    /// the full or short form, and the verbatim '@' spelling of Unicode. Encoding.Unicode is
    /// little-endian UTF-16, hence UTF_16LE. Any other text returns an empty string, which marks no
    /// mapping.
    /// </summary>
    public static string _g1482(string encoding)
    {
        switch (encoding)
        {
            case "System.Text.Encoding.UTF8":
            case "Encoding.UTF8":
                return "java.nio.charset.StandardCharsets.UTF_8";
            case "System.Text.Encoding.ASCII":
            case "Encoding.ASCII":
                return "java.nio.charset.StandardCharsets.US_ASCII";
            case "System.Text.Encoding.BigEndianUnicode":
            case "Encoding.BigEndianUnicode":
                return "java.nio.charset.StandardCharsets.UTF_16BE";
            case "System.Text.Encoding.Unicode":
            case "Encoding.Unicode":
                return "java.nio.charset.StandardCharsets.UTF_16LE";
            case "System.Text.Encoding.@Unicode":
            case "Encoding.@Unicode":
                return "java.nio.charset.StandardCharsets.UTF_16LE";
            default:
                return "";
        }
    }
    /// <summary>
    /// For each charset-text key of _g1483 and each method text listed under it, rewrites
    /// single-argument calls method(x) into x.getBytes(charset). Calls with no argument or more
    /// than one, or whose argument ElvaLin_g3616._g3664 rejects, are left as they are.
    /// </summary>
    private static void ConvertEncodingGetBytes(ref string code)
    {
        foreach (var charset in _g1483.Keys)
        {
            foreach (var method in _g1483[charset])
            {
                int index = -1;
                while ((index = _g3527._g3574(code, method + "(", index + 1, true)) > -1)
                {
                    if (App._g69)
                        return;
                    int openParen = code.IndexOf('(', index + method.Length);
                    int closeParen = _g322._g330(code, openParen);
                    // A missing closing parenthesis abandons only the current method name; the
                    // loop moves on to the next one.
                    if (closeParen == -1)
                        break;
                    string argument = _g322._g328(code, openParen, closeParen);
                    if (argument.Length > 0 && _g3527._g3572(argument, ',', false).Length == 1)
                    {
                        string text = argument;
                        if (ElvaLin_g3616._g3664(text))
                        {
                            // When ElvaLin_g3286._g3360 holds for the argument, the parentheses
                            // make .getBytes apply to the whole argument text rather than to its
                            // tail.
                            if (ElvaLin_g3286._g3360(text))
                                text = "(" + text + ")";
                            // The span runs from the start of the method name through ')', so the
                            // whole call, name included, is replaced.
                            code = _g3527._g3568(code, index, 1 + (closeParen - index),
                                text + ".getBytes(" + charset + ")");
                        }
                    }
                }
            }
        }
    }
    /// <summary>
    /// Runs several whole-text rewrites in order: MemberwiseClone to clone(), member calls on
    /// string literals, Length on (String) casts, Encoding getBytes calls, GetEnumerator to
    /// iterator, Keys to keySet, and unwrapping .Value on primitive Nullable casts. Each scanning
    /// loop ends the method as soon as App._g69 is set.
    /// </summary>
    public static void _g1485(ref string code)
    {
        // MemberwiseClone is replaced only when the text contains it and
        // _g4377.ElvaLin_g3991._g3249 returns false for that name.
        if (_g930._g939(code, "MemberwiseClone") > -1 && !_g4377.ElvaLin_g3991._g3249("MemberwiseClone"))
        {
            code = _g3527._g3570(code, "MemberwiseClone()", "clone()", true, true);
            code = _g3527._g3570(code, "this.MemberwiseClone()", "this.clone()", true, true);
        }

        // Walks every double-quoted literal. A literal used as the receiver of a member call, or
        // in a + concatenation, is swapped for a placeholder identifier, passed to _g1479 as a
        // string expression, and then written back. Scanning resumes at the closing quote, so
        // characters inside the literal are never read as a new opening quote.
        int index = -1;
        while ((index = _g3527._g3573(code, "\"", index + 1, false, true)) > -1)
        {
            if (App._g69)
                return;
            // Without a closing quote the whole method stops, so the later passes below are
            // skipped as well.
            int closingQuote = _g3527._g3585(code, index);
            if (closingQuote == -1)
                return;
            if (closingQuote + 1 < code.Length)
            {
                int dotPosition = -1;
                string literal = "";
                int literalStart = -1;
                // A literal followed directly by '.' is a member-call receiver. A literal with '+'
                // on either side is handled next. When neither applies, literal stays empty and
                // nothing is changed.
                if (code[closingQuote + 1] == '.')
                {
                    dotPosition = closingQuote + 1;
                    literal = code.Substring(index, 1 + (closingQuote - index));
                    literalStart = index;
                }
                else if (_g3527._g3589(code, closingQuote + 1) == '+' || (index > 0 && _g3527.ElvaLin_g3591(code, index - 1) == '+'))
                {
                    // When the literal sits inside round parentheses and the character before the
                    // '(' satisfies ElvaLin_g2711._g2713, only the literal itself is taken.
                    // Otherwise the whole parenthesised group becomes the target, and a '.' right
                    // after its ')' marks a member call on that group.
                    if (_g322.ElvaLin_g341(code, index, _g320.Round))
                    {
                        int parenStart = _g322._g329(code, index, _g320.Round);
                        if (parenStart > 0 && ElvaLin_g2711._g2713(_g3527.ElvaLin_g3591(code, parenStart - 1)))
                        {
                            literal = code.Substring(index, 1 + (closingQuote - index));
                            literalStart = index;
                        }
                        else
                        {
                            int parenEnd = _g322._g330(code, parenStart);
                            if (parenEnd > -1 && parenEnd + 1 < code.Length)
                            {
                                if (code[parenEnd + 1] == '.')
                                    dotPosition = parenEnd + 1;
                                literal = code.Substring(parenStart, 1 + (parenEnd - parenStart));
                                literalStart = parenStart;
                            }
                        }
                    }
                    else
                    {
                        literal = code.Substring(index, 1 + (closingQuote - index));
                        literalStart = index;
                    }
                }
                if (literal.Length > 0)
                {
                    // A .ToString() on a literal is dropped, since the literal is already a
                    // string. index is stepped back so the next search, which starts at index + 1,
                    // finds the same opening quote and rechecks whatever now follows the literal.
                    if (dotPosition > -1)
                    {
                        if (_g3527.ElvaLin_g3551(code, dotPosition, ".ToString()", false, true, true) ||
                            _g3527.ElvaLin_g3551(code, dotPosition, ".toString()", false, true, true))
                        {
                            code = code.Remove(dotPosition, ".ToString()".Length);
                            index--;
                            continue;
                        }
                    }

                    int originalLiteralStart = literalStart;
                    // Swapping the literal for the identifier uniquetempvar lets _g1479 treat it
                    // like any named string expression. literalStart and literalEnd are passed by
                    // reference so they follow the expression if _g1479 moves it. Afterwards every
                    // occurrence of the placeholder is turned back into the literal text.
                    code = _g3527._g3568(code, literalStart, literal.Length, "uniquetempvar");
                    int literalEnd = literalStart + "uniquetempvar".Length;
                    _g1479(ref code, "uniquetempvar", ref literalStart, ref literalEnd);
                    code = _g3527._g3570(code, "uniquetempvar", literal, true, true);
                    // closingQuote is shifted by the distance literalStart moved, so the scan
                    // resumes near the literal's new position. For example, a literal wrapped into
                    // a helper call that starts at its old position moves right by the length of
                    // the helper prefix.
                    closingQuote += literalStart - originalLiteralStart;
                }
            }
            index = closingQuote;
        }

        int index2 = -1;
        // For each ").Length" whose _g322._g328 text from castStart begins with the (String) cast,
        // Length becomes the method call length(). index2 + 2 skips the ")." so only the name is
        // replaced.
        while ((index2 = _g3527._g3573(code, ").Length", index2 + 1, false, true)) > -1)
        {
            if (App._g69)
                return;
            int castStart = _g322._g335(code, index2);
            if (castStart > -1)
            {
                string castText = _g322._g328(code, castStart);
                if (_g930._g934(castText, "(String)"))
                    code = _g3527._g3568(code, index2 + 2, "Length".Length, "length()");
            }
        }

        ConvertEncodingGetBytes(ref code);
        // GetEnumerator calls become iterator(), and Keys becomes keySet through _g3039._g3047;
        // both run after the getBytes pass.
        code = _g3527._g3569(code, ".GetEnumerator()", ".iterator()", true, false, true);
        _g3039._g3047(ref code, "<any>", "Keys", "", "keySet", true);

        int index3 = -1;
        // A cast to a primitive System.Nullable followed by .Value is unwrapped by removing both
        // the ").Value" text and the '(' at castStart. The later one is removed first so castStart
        // still points at the right character. Text shaped like ((System.Nullable<int>)x).Value,
        // with castStart at its outer '(', becomes (System.Nullable<int>)x. Other Nullable type
        // arguments are left unchanged.
        while ((index3 = _g3527._g3573(code, ").Value", index3 + 1, false, true)) > -1)
        {
            if (App._g69)
                return;
            int castStart = _g322._g335(code, index3);
            if (castStart > -1)
            {
                string castText = _g322._g328(code, castStart);
                if (_g930._g934(castText, "(System.Nullable<"))
                {
                    if (_g930._g934(castText, "(System.Nullable<boolean>") || _g930._g934(castText, "(System.Nullable<byte>") || _g930._g934(castText, "(System.Nullable<char>") || _g930._g934(castText, "(System.Nullable<double>") || _g930._g934(castText, "(System.Nullable<float>") || _g930._g934(castText, "(System.Nullable<int>") || _g930._g934(castText, "(System.Nullable<long>") || _g930._g934(castText, "(System.Nullable<short>"))
                    {
                        code = code.Remove(index3, ").Value".Length);
                        code = code.Remove(castStart, 1);
                    }
                }
            }
        }
    }
    /// <summary>
    /// Renames a Compare call after the expression to compare; the 2 matches the two operands
    /// Compare takes. Nothing is changed if the rename does not apply.
    /// </summary>
    public static void ElvaLin_g1486(ref string code, int expressionStart, int expressionEnd)
    {
        _g3039._g3044(ref code, expressionEnd, "Compare", "compare", 2);
    }
    /// <summary>
    /// Renames CompareTo after the expression to compareTo for its single argument. expressionStart
    /// is not used by either of these two methods.
    /// </summary>
    public static void _g1487(ref string code, int expressionStart, int expressionEnd)
    {
        _g3039._g3044(ref code, expressionEnd, "CompareTo", "compareTo", 1);
    }
}
