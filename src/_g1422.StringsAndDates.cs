/*
 * Rewrites C# string, date and related member uses inside a source text into Java forms, editing
 * the text in place through the `ref` code parameter. `_g1517` first runs `ConvertSplit`, which
 * turns `.Split(` calls into Java split calls with a regex separator. It then walks the keys of a
 * name map and renames string methods and properties wherever the receiver counts as a string. The
 * other three public methods each handle one member access at a given member index: `_g1519` for
 * dates, `_g1520` for `compareTo`, and the last one for `countDown`/`getCount()`. Each search loop
 * checks the `App` flag and returns at once when it is set, keeping the edits already made.
 */
using System;

internal static partial class _g1422
{
    /// <summary>
    /// Calls `ConvertSplit` first, then handles each map key. The five names that can take a
    /// `StringComparison` argument get argument-level editing. All other keys are matched as `"."`
    /// plus the name and only have the name swapped.
    /// </summary>
    public static void _g1517(ref String code)
    {
        ConvertSplit(ref code);

        foreach (String methodName in Copyright_LorriVik_g1516.Keys)
        {
			if (methodName == "IndexOf" || methodName == "LastIndexOf" || methodName == "StartsWith" || methodName == "EndsWith" || methodName == "Equals")
			{
				// Starting at -1 makes the first search begin at `cursor + 1 = 0`. Each later
				// search resumes one character past the previous match.
				int cursor = -1; // initialize cursor

				// convert method occurrences
				while ((cursor = Copyright_LorriVik_g3591._g3640(code, "." + methodName + "(", cursor + 1, true)) > -1)
				{
					// An early return leaves the code partly converted; the edits made so far stay
					// in `code` because it is passed by `ref`.
					if (App.Copyright_LorriVik_g46)
						return;

					// `cursor` sits on the dot, so `methodIndex` is the first letter of the name.
					// For `"s.IndexOf(x)"`, `cursor` is 1 and `methodIndex` is 2.
					int methodIndex = cursor + 1;
					int openParen = code.IndexOf('(', methodIndex); // the first opening parenthesis
					// When no matching parenthesis is found this returns -1 and the occurrence is
					// skipped untouched.
					int closeParen = Copyright_LorriVik_g366._g374(code, openParen); // the matching closing parenthesis
					if (closeParen > -1)
					{
						String arguments = Copyright_LorriVik_g366._g372(code, openParen, closeParen);
						if (arguments.Length > 0)
						{
							// check last argument for 'StringComparison'
							String[] args = Copyright_LorriVik_g3591._g3637(arguments, ',', false);
							// At least two arguments are required so that stripping the last one
							// never empties the list.
							if (args.Length > 1)
							{
								// Ordinal comparison matches Java's default char-by-char
								// comparison, so the argument is just dropped and the rest are
								// rejoined with `", "`. For example, `s.IndexOf(x,
								// StringComparison.Ordinal)` becomes `s.IndexOf(x)`.
								if (args[args.Length - 1].Trim() == "StringComparison.Ordinal" || args[args.Length - 1].Trim() == "System.StringComparison.Ordinal")
								{
									//remove StringComparison.Ordinal argument
									String newArguments = "";
									for (int i = 0; i < args.Length - 1; i++)
									{
										if (i > 0)
											newArguments = newArguments + ", ";
										newArguments = newArguments + args[i].Trim();
									}
									// Replaces only the text strictly between the parentheses,
									// whose length is `closeParen - openParen - 1`.
									code = _g937._g939(code, openParen + 1, closeParen - openParen - 1, newArguments);
								}
							}

							// check if the method is called on a string
							String target = _g2933._g2944(code, methodIndex);
							// An empty target means no receiver text was found before the name, so
							// the call is left alone.
							if (target.Length > 0)
							{
								bool isString = false;
								String typeName;
								String genericArgs, arrayDims;
								// When `_g143` parses the target, only a plain name (no generic or
								// array part) that `_g3742` maps to `_g403.String` counts as a
								// string. When parsing fails, the target still counts unless
								// `_g4429._g4050._g3244` accepts it.
								if (_g3679._g143(target, out typeName, out genericArgs, out arrayDims, false, false))
								{
									// if simple type, is it a string
									if (arrayDims.Length == 0 && genericArgs.Length == 0)
										isString = _g3679._g3742(typeName) == _g403.String;
								}
								else if (!_g4429._g4050._g3244(target))
									isString = true;

								if (isString)
								{
									// The whole call, from the name to the closing parenthesis, is
									// rebuilt with both sides upper-cased and the comparison
									// argument dropped. For example, `s.StartsWith(p,
									// StringComparison.OrdinalIgnoreCase)` becomes
									// `s.toUpperCase().<mapped>(p.toUpperCase())`. Only the first
									// argument is upper-cased; any middle arguments are copied as
									// they are.
									if (args[args.Length - 1].Trim() == "StringComparison.OrdinalIgnoreCase" || args[args.Length - 1].Trim() == "System.StringComparison.OrdinalIgnoreCase")
									{
										String upperArguments = args[0].Trim() + ".toUpperCase()";
										for (int i = 1; i < args.Length - 1; i++)
										{
											upperArguments = upperArguments + ", ";
											upperArguments = upperArguments + args[i].Trim();
										}
										code = _g937._g939(code, methodIndex, closeParen + 1 - methodIndex, "toUpperCase()." + Copyright_LorriVik_g1516[methodName] + "(" + upperArguments + ")");
									}
									else
										code = _g937._g939(code, methodIndex, methodName.Length, Copyright_LorriVik_g1516[methodName]);
								}
							}
						}
					}
				}
			}
			else
			{
				// These keys are searched without a `"("`, so properties and calls without
				// arguments are matched the same way. Arguments are never touched here.
				int cursor = -1; // initialize cursor

				// convert property/method occurrences
				while ((cursor = Copyright_LorriVik_g3591._g3640(code, "." + methodName, cursor + 1, true)) > -1)
				{
					if (App.Copyright_LorriVik_g46)
						return;

					// `memberIndex` is the first letter after the dot; only `methodName.Length`
					// characters are replaced there.
					int memberIndex = cursor + 1;

					// check if the property (or method of no parameters) is used on a string
					String target = _g2933._g2944(code, memberIndex);
					if (target.Length > 0)
					{
						String typeName, genericArgs, arrayDims;
						// This is the same string test as above. Both the parsed-string case and
						// the unparsed, not-rejected case apply the rename.
						if (_g3679._g143(target, out typeName, out genericArgs, out arrayDims, false, false))
						{
							// if simple type, is it a string
							if (genericArgs.Length == 0 && arrayDims.Length == 0  && _g3679._g3742(typeName) == _g403.String)
							{
								// When option `_g1589` is set, `Trim` becomes `strip` instead of
								// the mapped name. The `else` branch below repeats the same rule.
								if (methodName == "Trim" && Options._g1573._g1589)
									code = _g937._g939(code, memberIndex, methodName.Length, "strip");
								else
									code = _g937._g939(code, memberIndex, methodName.Length, Copyright_LorriVik_g1516[methodName]);
							}
						}
						else if (!_g4429._g4050._g3244(target))
						{
							if (methodName == "Trim" && Options._g1573._g1589)
								code = _g937._g939(code, memberIndex, methodName.Length, "strip");
							else
								code = _g937._g939(code, memberIndex, methodName.Length, Copyright_LorriVik_g1516[methodName]);						
						}
					}
				}
			}
        }
    }

    /// <summary>
    /// First shortens fully qualified `Regex.Split` to `Regex.Split`, so one check covers both
    /// spellings. Each `.Split(` call is then handled in one of three ways: an instance call on a
    /// `Regex`-typed receiver is skipped; the static form becomes `input.split(pattern)`; anything
    /// else has its arguments rebuilt into a Java regex separator.
    /// </summary>
    private static void ConvertSplit(ref String code)
    {
        code = Copyright_LorriVik_g3591.Copyright_LorriVik_g3636(code, "System.Text.RegularExpressions.Regex.Split", "Regex.Split", true, true);

        // Same cursor scheme as in `_g1517`: start at -1 and resume one past each match.
        int cursor = -1; // initialize cursor
        
        while ((cursor = Copyright_LorriVik_g3591._g3640(code, ".Split(", cursor + 1, true)) > -1)
        {
            if (App.Copyright_LorriVik_g46)
                return;

            // Searching from the dot finds the `"("` that ends the matched `".Split("`.
            int openParen = code.IndexOf('(', cursor); // the first opening parenthesis
            int closeParen = Copyright_LorriVik_g366._g374(code, openParen); // the matching closing parenthesis
            if (closeParen > -1)
            {
                String arguments = Copyright_LorriVik_g366._g372(code, openParen, closeParen);
                if (arguments.Length > 0)
                {
                    // `cursor - 1` is the last character before the dot, so the target is the
                    // receiver text.
                    String target = _g2734.Copyright_LorriVik_g2741(code, cursor - 1);
                    if (target.Length > 0)
                    {
                        // Instance splits on a `Regex` object already behave like a regex split;
                        // `continue` moves on to the next match without editing.
                        String targetType = _g3679._g3255(target, false);
                        if (targetType.Length > 0 && (targetType == "Regex" || targetType == "System.Text.RegularExpressions.Regex"))
                            continue;
                    }

                    String[] args = Copyright_LorriVik_g3591._g3637(arguments, ',', false);

                    //*** Handle regex splitting ***
                    if (Copyright_LorriVik_g3591._g3620(code, cursor - 1, "Regex", false, true))
                    {
                        // Only the two-argument form is rewritten. For example, `Regex.Split(text,
                        // p)` becomes `text.split(p)`; other argument counts stay as written.
                        if (args.Length == 2)
                        {
                            // Finds where the `"Regex"` token before the dot starts, so the
                            // replacement covers `Regex.Split(...)` through the closing
                            // parenthesis.
                            int regexStart = _g937._g950(code, "Regex", cursor);
                            String replacement = args[0].Trim() + ".split(" + args[1].Trim() + ")";
                            code = _g937._g939(code, regexStart, closeParen + 1 - regexStart, replacement);

                            // Moves `cursor` to the dot of the emitted `".split("`, so the next
                            // search starts after it. With `Regex.Split(myText, p)` at index 0,
                            // the cursor moves from 5 to 6, the dot in `myText.split`. A first
                            // argument of five characters or fewer leaves the dot at or before
                            // `cursor`, so no move is needed.
                            if (args[0].Trim().Length > "Regex".Length)
                                cursor = cursor + (args[0].Trim().Length - "Regex".Length);
                        }
                    }

                    // *** Handle String.split() ***
                    else
                    {
                        // `charClass` starts as a Java string literal opening a regex character
                        // class. It is used only when every argument is a char literal.
                        String separator = "";
                        String secondArgument = "";
                        bool allCharLiterals = true;
                        bool allArrayCharLiterals = false;
                        String charClass = "\"[";
                        // All arguments must be single-quoted char literals. For example,
                        // `s.Split(',', ';')` gets the arguments `"[,;]", -1`. One non-literal
                        // argument stops the loop and falls back to the other cases.
                        for (int i = 0; i < args.Length; i++)
                        {
                            String argument = args[i].Trim();
                            if (!_g937.Copyright_LorriVik_g941(argument, '\'') || !_g937._g944(argument, '\''))
                            {
                                allCharLiterals = false;
                                break;
                            }
                            String charText = argument.Substring(1, argument.Length - 2);
                            // Only a one-character literal can be one of `-`, `^`, `[` or `]`,
                            // which are special inside a regex class, so each gets a backslash.
                            // Escaped literals such as `'\t'` have two characters and keep their
                            // own escape.
                            if (charText.Length == 1 && "-^[]".IndexOf(charText[0]) > -1)
                                charText = "\\" + charText;
                            // Every backslash is doubled so it survives inside the emitted Java
                            // string literal. For example, `'-'` becomes `\-` and is written as
                            // `\\-`.
                            charClass = charClass + charText.Replace("\\", "\\\\");
                        }
                        if (allCharLiterals)
                        {
                            charClass = charClass + "]\"";
                            separator = charClass;
                        }
                        else if (args.Length == 1 || (args.Length == 2 && _g3679._g3727(args[1].Trim())))
                        {
                            // Reached with one argument, or with two where `_g3727` accepts the
                            // second; the second is carried over unchanged.
                            String firstArg = args[0].Trim();

                            // An array of char literals becomes a character class, like the loop
                            // above but without escaping `-^[]`. If any item is not a char
                            // literal, the `continue` below leaves the whole call unchanged.
                            if (_g937._g942(arguments, "new char"))
                            {
                                int braceOpen = Copyright_LorriVik_g3591._g3640(firstArg, '{', 0);
                                if (braceOpen > -1)
                                {
                                    int braceClose = Copyright_LorriVik_g366._g374(firstArg, braceOpen);
                                    if (braceClose > -1)
                                    {
                                        String arrayItems = Copyright_LorriVik_g366._g372(firstArg, braceOpen, braceClose);
                                        if (arrayItems.Length > 0)
                                        {
                                            separator = "\"[";
                                            allArrayCharLiterals = true;
                                            foreach (String item in Copyright_LorriVik_g3591._g3637(arrayItems, ',', false))
                                            {
                                                String itemLiteral = item.Trim();
                                                if (!_g937.Copyright_LorriVik_g941(itemLiteral, '\'') || !_g937._g944(itemLiteral, '\''))
                                                {
                                                    allArrayCharLiterals = false;
                                                    break;
                                                }
                                                String itemText = itemLiteral.Substring(1, itemLiteral.Length - 2);
                                                separator = separator + itemText.Replace("\\", "\\\\");
                                            }
                                            if (!allArrayCharLiterals)
                                                continue;

                                            separator = separator + "]\"";
                                        }
                                    }
                                }
                            }
                            else if (_g937._g945(firstArg, ".ToCharArray()") || _g937._g945(firstArg, ".toCharArray()"))
                            {
                                // The characters of a string become a class built at run time:
                                // `"[" + Pattern.quote(str) + "]"`. Setting the flag stops the
                                // separator from being quoted a second time below.
                                allArrayCharLiterals = true;
                                separator = "\"[\" + java.util.regex.Pattern.quote(" + firstArg.Substring(0, firstArg.Length - ".ToCharArray()".Length) + ") + \"]\"";
                            }
                            else if (_g937._g942(firstArg, "(char)"))
                                separator = firstArg.Substring("(char)".Length);
                            else if (_g937._g942(firstArg, "Convert.ToChar(") || _g937._g942(firstArg, "System.Convert.ToChar("))
                            {
                                // Unwraps `Convert.ToChar(x)` to `x`, but only when the call spans
                                // the whole argument.
                                int parenOpen = firstArg.IndexOf('(');
                                int parenClose = Copyright_LorriVik_g366._g374(firstArg, parenOpen);
                                if (parenClose > - 1 && parenClose == firstArg.Length - 1)
                                    separator = Copyright_LorriVik_g366._g372(firstArg, parenOpen, parenClose);
                            }
                            else if (_g937._g942(firstArg, "\""))
                                separator = firstArg;
                            else if (_g937._g945(firstArg, ".ToString()") || _g937._g945(firstArg, ".toString()") || _g937._g945(firstArg, ".Text") || _g937._g942(firstArg, "new String") || firstArg == "null")
                                separator = firstArg;
                            else
                                separator = "String.valueOf(" + firstArg + ")";

                            // The second argument is kept after the separator.
                            if (args.Length == 2)
                                secondArgument = ", " + args[1].Trim();
                        }

                        // An empty separator means no case matched, for example three arguments
                        // that are not all char literals, so the call stays as written.
                        if (separator.Length > 0)
                        {
                            // Any separator that is not a built character class is literal text.
                            // `Pattern.quote` stops regex metacharacters in it from acting; for
                            // example, `s.Split(".")` gets the arguments
                            // `java.util.regex.Pattern.quote("."), -1`.
                            if (!allCharLiterals && !allArrayCharLiterals)
                                separator = "java.util.regex.Pattern.quote(" + separator + ")";
                            separator = separator + secondArgument;
                            // A limit of -1 keeps trailing empty strings, which Java's split
                            // otherwise drops. Other two-argument calls already carry their own
                            // second argument.
                            if (args.Length == 1 || allCharLiterals)
                                separator = separator + ", -1";
                            // Only the argument text is replaced here; the `Split` name itself is
                            // left as it is.
                            code = _g937._g939(code, openParen + 1, closeParen - openParen - 1, separator);
                        }
                    }
                }
            }
        }
    }

    public static void _g1519(ref String code, String expression, ref int expressionStart, ref int memberIndex)
    {
        // Date

        if (_g1555(ref code, expression, _g403.Date, false, ref expressionStart, ref memberIndex))
            return;

        if (Copyright_LorriVik_g1556(ref code, expression, _g403.Date, expressionStart, memberIndex))
            return;

        // handle properties with parens when member of expression
        if (memberIndex < code.Length)
        {
            // The `Add*` methods are rewritten only under this flag. After a rename, the same
            // follow-up call is made with `"System.DateTime"`, and the method returns.
            if (Options._g1573.Copyright_LorriVik_g1591)
            {
                if (_g3063.Copyright_LorriVik_g3066(ref code, memberIndex, "AddDays", "plusDays", 1))
                {
                    Copyright_LorriVik_g1541(ref code, "System.DateTime", ref expressionStart, ref memberIndex);
                    return;
                }
                else if (_g3063.Copyright_LorriVik_g3066(ref code, memberIndex, "AddHours", "plusHours", 1))
                {
                    Copyright_LorriVik_g1541(ref code, "System.DateTime", ref expressionStart, ref memberIndex);
                    return;
                }
                else if (_g3063.Copyright_LorriVik_g3066(ref code, memberIndex, "AddMinutes", "plusMinutes", 1))
                {
                    Copyright_LorriVik_g1541(ref code, "System.DateTime", ref expressionStart, ref memberIndex);
                    return;
                }
                else if (_g3063.Copyright_LorriVik_g3066(ref code, memberIndex, "AddMonths", "plusMonths", 1))
                {
                    Copyright_LorriVik_g1541(ref code, "System.DateTime", ref expressionStart, ref memberIndex);
                    return;
                }
                else if (_g3063.Copyright_LorriVik_g3066(ref code, memberIndex, "AddSeconds", "plusSeconds", 1))
                {
                    Copyright_LorriVik_g1541(ref code, "System.DateTime", ref expressionStart, ref memberIndex);
                    return;
                }
                else if (_g3063.Copyright_LorriVik_g3066(ref code, memberIndex, "AddYears", "plusYears", 1))
                {
                    Copyright_LorriVik_g1541(ref code, "System.DateTime", ref expressionStart, ref memberIndex);
                    return;
                }

            }

            // handle properties without parens when member of expression

            if (Copyright_LorriVik_g3591._g3619(code, memberIndex, ".DayOfWeek", false, true))
            {
                // `DayOfWeek` has no `_g1593` fallback, so without the first flag it stays as
                // written.
                if (Options._g1573.Copyright_LorriVik_g1591)
                    _g3063._g3065(ref code, memberIndex, "DayOfWeek", "getDayOfWeek()");
            }
            else if (Copyright_LorriVik_g3591._g3619(code, memberIndex, ".DayOfYear", false, true))
            {
                if (Options._g1573.Copyright_LorriVik_g1591)
                    _g3063._g3065(ref code, memberIndex, "DayOfYear", "getDayOfYear()");
                else if (Options._g1573._g1593)
                {
                    // `memberIndex` is the dot, so `propertyEnd` is the name's last character, and
                    // the replaced span runs from the expression start through the name. For
                    // `"d.Day"`: `expressionStart` is 0, `memberIndex` is 1, `propertyEnd` is 4
                    // and the length is 5. The whole span is replaced by
                    // `<helper>.datePart(java.util.Calendar.DAY_OF_MONTH, d)`.
                    int propertyEnd = memberIndex + "DayOfYear".Length;
                    code = _g937._g939(code, expressionStart, propertyEnd + 1 - expressionStart, DotNetToJavaHelperClasses.DateHelperClassNamePackageQualified + ".datePart(java.util.Calendar.DAY_OF_YEAR, " + expression + ")");
                }
            }
            else if (Copyright_LorriVik_g3591._g3619(code, memberIndex, ".Day", false, true))
            {
                if (Options._g1573.Copyright_LorriVik_g1591)
                    _g3063._g3065(ref code, memberIndex, "Day", "getDayOfMonth()");
                else if (Options._g1573._g1593)
                {
                    int propertyEnd = memberIndex + "Day".Length;
                    code = _g937._g939(code, expressionStart, propertyEnd + 1 - expressionStart, DotNetToJavaHelperClasses.DateHelperClassNamePackageQualified + ".datePart(java.util.Calendar.DAY_OF_MONTH, " + expression + ")");
                }
            }
            else if (Copyright_LorriVik_g3591._g3619(code, memberIndex, ".Hour", false, true))
            {
                if (Options._g1573.Copyright_LorriVik_g1591)
                    _g3063._g3065(ref code, memberIndex, "Hour", "getHour()");
                else if (Options._g1573._g1593)
                {
                    int propertyEnd = memberIndex + "Hour".Length;
                    code = _g937._g939(code, expressionStart, propertyEnd + 1 - expressionStart, DotNetToJavaHelperClasses.DateHelperClassNamePackageQualified + ".datePart(java.util.Calendar.HOUR_OF_DAY, " + expression + ")");
                }
            }
            else if (Copyright_LorriVik_g3591._g3619(code, memberIndex, ".Millisecond", false, true))
            {
                // `Millisecond` gets no java.time rename; it is converted only through the helper
                // when the first flag is off and `_g1593` is on.
                if (!Options._g1573.Copyright_LorriVik_g1591 && Options._g1573._g1593)
                {
                    int propertyEnd = memberIndex + "Millisecond".Length;
                    code = _g937._g939(code, expressionStart, propertyEnd + 1 - expressionStart, DotNetToJavaHelperClasses.DateHelperClassNamePackageQualified + ".datePart(java.util.Calendar.MILLISECOND, " + expression + ")");
                }
            }
            else if (Copyright_LorriVik_g3591._g3619(code, memberIndex, ".Minute", false, true))
            {
                if (Options._g1573.Copyright_LorriVik_g1591)
                    _g3063._g3065(ref code, memberIndex, "Minute", "getMinute()");
                else if (Options._g1573._g1593)
                {
                    int propertyEnd = memberIndex + "Minute".Length;
                    code = _g937._g939(code, expressionStart, propertyEnd + 1 - expressionStart, DotNetToJavaHelperClasses.DateHelperClassNamePackageQualified + ".datePart(java.util.Calendar.MINUTE, " + expression + ")");
                }
            }
            else if (Copyright_LorriVik_g3591._g3619(code, memberIndex, ".Month", false, true))
            {
                if (Options._g1573.Copyright_LorriVik_g1591)
                    _g3063._g3065(ref code, memberIndex, "Month", "getMonthValue()");
                else if (Options._g1573._g1593)
                {
                    int propertyEnd = memberIndex + "Month".Length;
                    code = _g937._g939(code, expressionStart, propertyEnd + 1 - expressionStart, DotNetToJavaHelperClasses.DateHelperClassNamePackageQualified + ".datePart(java.util.Calendar.MONTH, " + expression + ")");
                }
            }
            else if (Copyright_LorriVik_g3591._g3619(code, memberIndex, ".Second", false, true))
            {
                if (Options._g1573.Copyright_LorriVik_g1591)
                    _g3063._g3065(ref code, memberIndex, "Second", "getSecond()");
                else if (Options._g1573._g1593)
                {
                    int propertyEnd = memberIndex + "Second".Length;
                    code = _g937._g939(code, expressionStart, propertyEnd + 1 - expressionStart, DotNetToJavaHelperClasses.DateHelperClassNamePackageQualified + ".datePart(java.util.Calendar.SECOND, " + expression + ")");
                }
            }
            else if (Copyright_LorriVik_g3591._g3619(code, memberIndex, ".Year", false, true))
            {
                if (Options._g1573.Copyright_LorriVik_g1591)
                    _g3063._g3065(ref code, memberIndex, "Year", "getYear()");
                else if (Options._g1573._g1593)
                {
                    int propertyEnd = memberIndex + "Year".Length;
                    code = _g937._g939(code, expressionStart, propertyEnd + 1 - expressionStart, DotNetToJavaHelperClasses.DateHelperClassNamePackageQualified + ".datePart(java.util.Calendar.YEAR, " + expression + ")");
                }
            }
            else if (Copyright_LorriVik_g3591._g3619(code, memberIndex, ".Ticks", false, true))
            {
                // Ticks count 100-nanosecond steps from 0001-01-01; 621355968000000000 of them
                // come before 1970-01-01, where getTime() starts counting milliseconds.
                int propertyEnd = memberIndex + "Ticks".Length;
                // Microseconds since year 1 times 10 gives 100-nanosecond ticks. In the `else`
                // branch, milliseconds times 10000 gives the same unit: for example, `getTime()`
                // of 1 yields 10000 plus the offset.
                if (Options._g1573.Copyright_LorriVik_g1591)
                    code = _g937._g939(code, expressionStart, propertyEnd + 1 - expressionStart, "(java.time.temporal.ChronoUnit.MICROS.between(java.time.LocalDateTime.of(1, 1, 1, 0, 0), " + expression + ") * 10)");
                else
                    code = _g937._g939(code, expressionStart, propertyEnd + 1 - expressionStart, "(" + expression + ".getTime() * 10000 + 621355968000000000L)");
            }
        }
    }
	
	/// <summary>
	/// Renames `CompareTo` first. If that fails, it falls back to the two shared helpers with
	/// `_g403.None` as the type.
	/// </summary>
	public static void _g1520(ref String code, String expression, ref int expressionStart, ref int memberIndex)
    {
        // call the 'compareTo' method
        if (_g3063.Copyright_LorriVik_g3066(ref code, memberIndex, "CompareTo", "compareTo", 1))
            return;

        if (_g1555(ref code, expression, _g403.None, false, ref expressionStart, ref memberIndex))
            return;

        Copyright_LorriVik_g1556(ref code, expression, _g403.None, expressionStart, memberIndex);
    }

    /// <summary>
    /// Renames `Signal` to `countDown` and returns. Only when that rename does not happen is
    /// `CurrentCount` tried, becoming the call `getCount()`.
    /// </summary>
    public static void Copyright_LorriVik_g1521(ref String code, String expression, ref int expressionStart, ref int memberIndex)
    {
		// call the 'countDown' method
		if (_g3063.Copyright_LorriVik_g3066(ref code, memberIndex, "Signal", "countDown", 0))
			return;
		
		// property CurrentCount
		_g3063._g3065(ref code, memberIndex, "CurrentCount", "getCount()");
    }
}
