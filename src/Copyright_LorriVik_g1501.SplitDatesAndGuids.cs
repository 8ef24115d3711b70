internal static partial class Copyright_LorriVik_g1501
{
    ///////////////////////////////////////////////////////////////////////////////////
    //Split
    ///////////////////////////////////////////////////////////////////////////////////
    internal static void _g1595(ref string code)
    {
        // Both the qualified and the short spelling of Regex.Split are passed before the loop
        // starts, and the loop below still tests for each spelling.
        code = Copyright_LorriVik_g3686._g3734(code, "System.Text.RegularExpressions.Regex.Split", "Regex.Split", true, true);

        //We're including the "." in the search string to make sure the method is called, not a member of the same name.
        int occurrence = -1;
        // The search starts at -1 + 1 = 0, and each pass resumes one character after the last
        // match. The loop runs over text that is rewritten in place, so positions after an edited
        // call shift, and every continue goes straight to the next search.
        while ((occurrence = Copyright_LorriVik_g3686._g3739(code, ".Split(", occurrence + 1, false, true)) > -1)
        {
            // Returning here keeps the calls already rewritten and leaves the rest of the text as
            // it was.
            if (App._g58)
                return;

            // The match text ends with "(", so searching from occurrence finds the parenthesis of
            // this ".Split(" call.
            int leftParen = code.IndexOf('(', occurrence);
            // When rightParen is -1, the call is left alone and the search moves on.
            int rightParen = _g382._g390(code, leftParen);

            if (rightParen > -1)
            {
                // Only the text between the parentheses is taken, so a call with no arguments
                // fails the length test and stays unchanged.
                string args = _g382._g388(code, leftParen, rightParen);

                if (args.Length > 0)
                {
                    // The caller is read backwards from the character just before the dot.
                    string caller = Copyright_LorriVik_g2826._g2833(code, occurrence - 1);

                    if (caller.Length > 0)
                    {
                        // Only the last segment is compared, so the short and the qualified Regex
                        // both match and their static calls are skipped.
                        string lastSegment = _g3783._g3342(caller, false);

                        //split called on Regex class - no change needed
                        if (lastSegment.Length > 0 && (lastSegment == "Regex" || lastSegment == "System.Text.RegularExpressions.Regex"))
                            continue;
                    }

                    // The argument text is split on commas into separate parameters.
                    string[] parameters = Copyright_LorriVik_g3686.Copyright_LorriVik_g3736(args, ',', false);

                    //preceded by "Regex" for Regex.Split( calls:
                    if (Copyright_LorriVik_g3686._g3717(code, occurrence - 1, "Regex", false, true, true))
                    {
                        // Only the two-argument form is rewritten, so Regex.Split(s, ",") becomes
                        // s.split(","). Any other count stays unchanged.
                        if (parameters.Length == 2)
                        {
                            // The replacement starts at the "Regex" found from occurrence, and its
                            // length reaches one past rightParen, so the whole call up to and
                            // including the closing parenthesis is replaced.
                            int regexIndex = _g1003.Copyright_LorriVik_g1016(code, "Regex", occurrence);
                            string replacement = parameters[0].Trim() + ".split(" + parameters[1].Trim() + ")";
                            code = _g1003._g1005(code, regexIndex, (1 + rightParen) - regexIndex, replacement);

                            // The new ".split(" now sits at regexIndex plus the first argument's
                            // length instead of five characters after it. Moving occurrence there
                            // makes the next search start past it: with the argument myText (6
                            // chars), occurrence grows by 1.
                            if (parameters[0].Trim().Length > "Regex".Length)
                                occurrence += parameters[0].Trim().Length - "Regex".Length;
                        }
                    }
                    else
                    {
                        // Staying empty means no rewrite: the check before the final replacement
                        // leaves the call untouched.
                        string replacementParam = "";

                        // This flag stays true only while every argument is a char literal in
                        // single quotes. The literals then form one regex character class:
                        // s.Split(',', ';') becomes s.split("[,;]", -1).
                        bool canUseRegexDotQuoteString = true;
                        bool unknownCharSplitArray = false;
                        string quoteString = "\"[";

                        for (int i = 0; i < parameters.Length; i++)
                        {
                            string param = parameters[i].Trim();
                            // The first argument that is not quoted on both ends stops the loop.
                            // The partly built class is then unused, or reset on the char-array
                            // path.
                            if (!_g1003._g1007(param, '\'') || !_g1003._g1008(param, '\''))
                            {
                                canUseRegexDotQuoteString = false;
                                break;
                            }

                            //don't include the single-quotes
                            string charStr = param.Substring(1, (param.Length - 2));
                            // Within a character class, the characters -, ^, [ and ] are special,
                            // so each is prefixed with a backslash. The next line doubles every
                            // backslash because the class lands inside a Java string literal. '-'
                            // becomes the literal text "[\\-]", which is the regex [\-], and '\t'
                            // becomes "[\\t]", a tab.
                            if (charStr.Length == 1 && "-^[]".IndexOf(charStr[0]) > -1)
                                charStr = "\\" + charStr;
                            quoteString += charStr.Replace("\\", "\\\\");
                        }

                        if (canUseRegexDotQuoteString)
                        {
                            quoteString += "]\"";
                            replacementParam = quoteString;
                        }
                        else if (parameters.Length == 1 || (parameters.Length == 2 && _g3783._g3838(parameters[1].Trim())))
                        {
                            string separator = parameters[0].Trim();

                            // This handles a new char array written inline: the text between its
                            // braces is split on commas, and each element must be a quoted char
                            // literal.
                            if (_g1003._g1009(args, "new char"))
                            {
                                int startArrayIndex = Copyright_LorriVik_g3686._g3739(separator, '{', 0);
                                if (startArrayIndex > -1)
                                {
                                    int endArrayIndex = _g382._g390(separator, startArrayIndex);
                                    if (endArrayIndex > -1)
                                    {
                                        string arrayContents = _g382._g388(separator, startArrayIndex, endArrayIndex);
                                        if (arrayContents.Length > 0)
                                        {
                                            // The string is restarted here because the first loop
                                            // may have left partial content in quoteString.
                                            quoteString = "\"[";
                                            unknownCharSplitArray = true;

                                            string[] chars = Copyright_LorriVik_g3686.Copyright_LorriVik_g3736(arrayContents, ',', false);
                                            foreach (string charStr in chars)
                                            {
                                                string chr = charStr.Trim();
                                                if (!_g1003._g1007(chr, '\'') || !_g1003._g1008(chr, '\''))
                                                {
                                                    unknownCharSplitArray = false;
                                                    break;
                                                }

                                                //don't include the single-quotes
                                                string charStrTemp = chr.Substring(1, (chr.Length - 2));
                                                quoteString += charStrTemp.Replace("\\", "\\\\");
                                            }

                                            // This continue belongs to the outer while loop. An
                                            // array holding anything other than char literals
                                            // skips the whole call and leaves its text as it was.
                                            if (!unknownCharSplitArray)
                                                continue;

                                            quoteString += "]\"";
                                            // new char[] { ' ', '\t' } gives "[ \\t]".
                                            // unknownCharSplitArray stays true, so this class is
                                            // not wrapped in Pattern.quote afterwards.
                                            replacementParam = quoteString;
                                        }
                                    }
                                }
                            }
                            else if (_g1003.Copyright_LorriVik_g1011(separator, ".ToCharArray()"))
                            {
                                // The character class is built in Java at run time:
                                // sep.ToCharArray() becomes "[" +
                                // java.util.regex.Pattern.quote(sep) + "]". The flag keeps it from
                                // being quoted a second time below.
                                unknownCharSplitArray = true;
                                replacementParam = "\"[\" + java.util.regex.Pattern.quote(" + separator.Substring(0, (separator.Length - ".ToCharArray()".Length)) + ") + \"]\"";
                            }
                            else if (_g1003._g1009(separator, "(char)"))
                                replacementParam = separator.Substring("(char)".Length);
                            else if (_g1003._g1009(separator, "Convert.ToChar(") || _g1003._g1009(separator, "System.Convert.ToChar("))
                            {
                                // Convert.ToChar(x) is reduced to x only when its closing
                                // parenthesis is the last character of the separator. Anything
                                // after the call leaves replacementParam empty, so the call is not
                                // rewritten.
                                int leftParenTemp = separator.IndexOf('(');
                                int rightParenTemp = _g382._g390(separator, leftParenTemp);

                                if (rightParenTemp > -1 && rightParenTemp == separator.Length - 1)
                                    replacementParam = _g382._g388(separator, leftParenTemp, rightParenTemp);
                            }
                            else if (_g1003._g1009(separator, "\""))
                                replacementParam = separator;
                            else if (_g1003.Copyright_LorriVik_g1011(separator, ".ToString()")
                                || _g1003.Copyright_LorriVik_g1011(separator, ".toString()")
                                || _g1003.Copyright_LorriVik_g1011(separator, ".Text") //handle a TextBox control Text property
                                || _g1003._g1009(separator, "new String")
                                || separator == "null")
                                replacementParam = separator;
                            else
                                replacementParam = "String.valueOf(" + separator + ")";

                        }

                        // An empty replacement means none of the forms above applied, and the
                        // original call text stays.
                        if (replacementParam.Length > 0)
                        {
                            // Wrapping in Pattern.quote makes the separator match literally.
                            // s.Split(sep) with a char variable becomes
                            // java.util.regex.Pattern.quote(String.valueOf(sep)), -1.
                            if (!canUseRegexDotQuoteString && !unknownCharSplitArray)
                                replacementParam = "java.util.regex.Pattern.quote(" + replacementParam + ")";

                            // A second argument is kept after the separator, except when it was a
                            // char literal already folded into the class.
                            if (parameters.Length == 2 && !canUseRegexDotQuoteString)
                                replacementParam += ", " + parameters[1].Trim();

                            // Java's split with no limit drops trailing empty strings, while .NET
                            // Split keeps them, and a limit of -1 keeps them too. It is only added
                            // when the call had one argument or only char literals.
                            if (parameters.Length == 1 || canUseRegexDotQuoteString)
                                replacementParam += ", -1";
                            // Only the text between the parentheses is replaced; the method name
                            // before them is not changed here.
                            code = _g1003._g1005(code, leftParen + 1, (rightParen - leftParen) - 1, replacementParam);
                        }
                    }
                }
            }
        }
    }

    ///////////////////////////////////////////////////////////////////////////////////
    //DateTime members
    ///////////////////////////////////////////////////////////////////////////////////
    public static void Copyright_LorriVik_g1596(ref string code, string objectName, ref int startIndex, ref int endIndex)
    {
        // Each of the two helper calls is tried with _g418.Date before any member is examined, and
        // a true result from either one ends this method.
        if (_g1632(ref code, objectName, _g418.Date, false, ref startIndex, ref endIndex))
            return;

        if (_g1633(ref code, objectName, _g418.Date, startIndex, endIndex))
            return;

        // The member checks below read text starting at endIndex, so they run only while it lies
        // inside the code.
        if (endIndex < code.Length)
        {
            // When _g1668 is set, each Add method is renamed to its plus counterpart with the
            // value 1. The first rename that succeeds passes code and both ref indices to _g1618
            // with "System.DateTime", then returns.
            if (Options._g1650._g1668)
            {
                if (Copyright_LorriVik_g3156._g3159(ref code, endIndex, "AddDays", "plusDays", 1))
                {
                    _g1618(ref code, "System.DateTime", ref startIndex, ref endIndex);
                    return;
                }
                if (Copyright_LorriVik_g3156._g3159(ref code, endIndex, "AddHours", "plusHours", 1))
                {
                    _g1618(ref code, "System.DateTime", ref startIndex, ref endIndex);
                    return;
                }
                if (Copyright_LorriVik_g3156._g3159(ref code, endIndex, "AddMinutes", "plusMinutes", 1))
                {
                    _g1618(ref code, "System.DateTime", ref startIndex, ref endIndex);
                    return;
                }
                if (Copyright_LorriVik_g3156._g3159(ref code, endIndex, "AddMonths", "plusMonths", 1))
                {
                    _g1618(ref code, "System.DateTime", ref startIndex, ref endIndex);
                    return;
                }
                if (Copyright_LorriVik_g3156._g3159(ref code, endIndex, "AddSeconds", "plusSeconds", 1))
                {
                    _g1618(ref code, "System.DateTime", ref startIndex, ref endIndex);
                    return;
                }
                if (Copyright_LorriVik_g3156._g3159(ref code, endIndex, "AddYears", "plusYears", 1))
                {
                    _g1618(ref code, "System.DateTime", ref startIndex, ref endIndex);
                    return;
                }
            }

            // The checks run in this order and only the first match is handled; .DayOfWeek and
            // .DayOfYear are tested ahead of .Day, so keep that order when adding members.
            if (Copyright_LorriVik_g3686.Copyright_LorriVik_g3716(code, endIndex, ".DayOfWeek", false, true, true))
            {
                // DayOfWeek is renamed only under _g1668. With any other option it stays
                // unchanged.
                if (Options._g1650._g1668)
                    Copyright_LorriVik_g3156._g3158(ref code, endIndex, "DayOfWeek", "getDayOfWeek()");
            }
            else if (Copyright_LorriVik_g3686.Copyright_LorriVik_g3716(code, endIndex, ".DayOfYear", false, true, true))
            {
                if (Options._g1650._g1668)
                {
                    // Under _g1668 the member becomes a getter call, so d.DayOfYear turns into
                    // d.getDayOfYear().
                    Copyright_LorriVik_g3156._g3158(ref code, endIndex, "DayOfYear", "getDayOfYear()");
                    return;
                }
                else if (Options._g1650._g1670)
                {
                    // rightParen points at the member's last character. With code "d.DayOfYear",
                    // startIndex 0 and endIndex 1 at the dot, it is 1 + 9 = 10, and the length of
                    // 11 replaces the whole expression with the helper's datePart call on d.
                    int rightParen = endIndex + "DayOfYear".Length;
                    code = _g1003._g1005(code, startIndex, (1 + rightParen) - startIndex, DotNetToJavaHelperClasses.DateHelperClassNamePackageQualified + ".datePart(java.util.Calendar.DAY_OF_YEAR, " + objectName + ")");
                }
            }
            else if (Copyright_LorriVik_g3686.Copyright_LorriVik_g3716(code, endIndex, ".Day", false, true, true))
            {
                if (Options._g1650._g1668)
                {
                    Copyright_LorriVik_g3156._g3158(ref code, endIndex, "Day", "getDayOfMonth()");
                    return;
                }
                else if (Options._g1650._g1670)
                {
                    int rightParen = endIndex + "Day".Length;
                    code = _g1003._g1005(code, startIndex, (1 + rightParen) - startIndex, DotNetToJavaHelperClasses.DateHelperClassNamePackageQualified + ".datePart(java.util.Calendar.DAY_OF_MONTH, " + objectName + ")");
                }
            }
            else if (Copyright_LorriVik_g3686.Copyright_LorriVik_g3716(code, endIndex, ".Hour", false, true, true))
            {
                if (Options._g1650._g1668)
                {
                    Copyright_LorriVik_g3156._g3158(ref code, endIndex, "Hour", "getHour()");
                    return;
                }
                else if (Options._g1650._g1670)
                {
                    int rightParen = endIndex + "Hour".Length;
                    code = _g1003._g1005(code, startIndex, (1 + rightParen) - startIndex, DotNetToJavaHelperClasses.DateHelperClassNamePackageQualified + ".datePart(java.util.Calendar.HOUR_OF_DAY, " + objectName + ")");
                }
            }
            else if (Copyright_LorriVik_g3686.Copyright_LorriVik_g3716(code, endIndex, ".Millisecond", false, true, true))
            {
                // Millisecond has no _g1668 rename: it is converted only when _g1668 is off and
                // _g1670 is on.
                if (!Options._g1650._g1668 && Options._g1650._g1670)
                {
                    int rightParen = endIndex + "Millisecond".Length;
                    code = _g1003._g1005(code, startIndex, (1 + rightParen) - startIndex, DotNetToJavaHelperClasses.DateHelperClassNamePackageQualified + ".datePart(java.util.Calendar.MILLISECOND, " + objectName + ")");
                }
            }
            else if (Copyright_LorriVik_g3686.Copyright_LorriVik_g3716(code, endIndex, ".Minute", false, true, true))
            {
                if (Options._g1650._g1668)
                {
                    Copyright_LorriVik_g3156._g3158(ref code, endIndex, "Minute", "getMinute()");
                    return;
                }
                else if (Options._g1650._g1670)
                {
                    int rightParen = endIndex + "Minute".Length;
                    code = _g1003._g1005(code, startIndex, (1 + rightParen) - startIndex, DotNetToJavaHelperClasses.DateHelperClassNamePackageQualified + ".datePart(java.util.Calendar.MINUTE, " + objectName + ")");
                }
            }
            else if (Copyright_LorriVik_g3686.Copyright_LorriVik_g3716(code, endIndex, ".Month", false, true, true))
            {
                if (Options._g1650._g1668)
                {
                    Copyright_LorriVik_g3156._g3158(ref code, endIndex, "Month", "getMonthValue()");
                    return;
                }
                else if (Options._g1650._g1670)
                {
                    int rightParen = endIndex + "Month".Length;
                    code = _g1003._g1005(code, startIndex, (1 + rightParen) - startIndex, DotNetToJavaHelperClasses.DateHelperClassNamePackageQualified + ".datePart(java.util.Calendar.MONTH, " + objectName + ")");
                }
            }
            else if (Copyright_LorriVik_g3686.Copyright_LorriVik_g3716(code, endIndex, ".Second", false, true, true))
            {
                if (Options._g1650._g1668)
                {
                    Copyright_LorriVik_g3156._g3158(ref code, endIndex, "Second", "getSecond()");
                    return;
                }
                else if (Options._g1650._g1670)
                {
                    int rightParen = endIndex + "Second".Length;
                    code = _g1003._g1005(code, startIndex, (1 + rightParen) - startIndex, DotNetToJavaHelperClasses.DateHelperClassNamePackageQualified + ".datePart(java.util.Calendar.SECOND, " + objectName + ")");
                }
            }
            else if (Copyright_LorriVik_g3686.Copyright_LorriVik_g3716(code, endIndex, ".Year", false, true, true))
            {
                if (Options._g1650._g1668)
                {
                    Copyright_LorriVik_g3156._g3158(ref code, endIndex, "Year", "getYear()");
                    return;
                }
                else if (Options._g1650._g1670)
                {
                    int rightParen = endIndex + "Year".Length;
                    code = _g1003._g1005(code, startIndex, (1 + rightParen) - startIndex, DotNetToJavaHelperClasses.DateHelperClassNamePackageQualified + ".datePart(java.util.Calendar.YEAR, " + objectName + ")");
                }
            }
            else if (Copyright_LorriVik_g3686.Copyright_LorriVik_g3716(code, endIndex, ".Ticks", false, true, true))
            {
                // Ticks count 100-nanosecond steps from 0001-01-01; 621355968000000000 of them
                // come before 1970-01-01, where getTime() starts counting milliseconds.
                int rightParen = endIndex + "Ticks".Length;
                // The microseconds between 0001-01-01 and the value, times 10, give ticks: one
                // second later is 1,000,000 microseconds, or 10,000,000 ticks. Both forms are
                // wrapped in parentheses so surrounding operators apply to the whole result. With
                // a getTime() of 0, the result is exactly 621355968000000000.
                if (Options._g1650._g1668)
                    code = _g1003._g1005(code, startIndex, (1 + rightParen) - startIndex, "(java.time.temporal.ChronoUnit.MICROS.between(java.time.LocalDateTime.of(1, 1, 1, 0, 0), " + objectName + ") * 10)");
                else
                    code = _g1003._g1005(code, startIndex, (1 + rightParen) - startIndex, "(" + objectName + ".getTime() * 10000 + 621355968000000000L)");
            }
        }
    }
    /// <summary>
    /// CompareTo is tried first and renamed to compareTo. Only when it is absent are the two shared
    /// helpers tried, with _g418.None, and the second one runs only if the first returns false.
    /// </summary>
    public static void _g1597(ref string code, string objectName, ref int startIndex, ref int endIndex)
    {
        if (Copyright_LorriVik_g3156._g3159(ref code, endIndex, "CompareTo", "compareTo", 1))
            return;

        if (_g1632(ref code, objectName, _g418.None, false, ref startIndex, ref endIndex))
            return;

        _g1633(ref code, objectName, _g418.None, startIndex, endIndex);
    }
    /// <summary>
    /// Signal becomes countDown(). When no Signal call is renamed, CurrentCount is turned into
    /// getCount(), and the result of that rename is not checked.
    /// </summary>
    public static void _g1598(ref string code, string objectName, ref int startIndex, ref int endIndex)
    {
        if (Copyright_LorriVik_g3156._g3159(ref code, endIndex, "Signal", "countDown", 0))
            return;

        Copyright_LorriVik_g3156._g3158(ref code, endIndex, "CurrentCount", "getCount()");
    }
}
