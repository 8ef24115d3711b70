internal static partial class DotNetMemberConverter {
    /// <summary>
    /// Runs the member rewrites in a fixed order over the whole text, each pass replacing `code` in
    /// place. Later passes see earlier output: ConvertStringEquals runs before the String.Empty and
    /// BigInteger passes, and the date constructors are rewritten before ConvertDateTimeMembers
    /// looks for `java.time.LocalDateTime.now()`.
    /// </summary>
    public static void ConvertMembers(ref string code) {
        // ReferenceEquals and Equals calls can appear without any qualifier, so this pass runs
        // before the period check below. Text containing no period is returned once it has run.
        ConvertReferenceEquality(ref code);
        if (code.IndexOf('.') == -1)
            return;
        ConvertStaticTypeMembers(ref code);
        ConvertMathMembers(ref code);
        ConvertConvertClassMembers(ref code);
        ConvertStringEquals(ref code);
        ConvertStringConcat(ref code);
        ConvertStringNullChecks(ref code);
        ConvertStringJoin(ref code);
        // The fully qualified form is replaced first, so it is rewritten as a whole before the
        // shorter `String.Empty` and `string.Empty` patterns run.
        code = CodeText.ReplaceWord(code, "System.String.Empty", "\"\"", true, true);
        code = CodeText.ReplaceWord(code, "String.Empty", "\"\"", true, true);
        code = CodeText.ReplaceWord(code, "string.Empty", "\"\"", true, true);
        code = CodeText.ReplaceWord(code, "Boolean.TrueString", "Boolean.TRUE.toString()", true, true);
        code = CodeText.ReplaceWord(code, "Boolean.FalseString", "Boolean.FALSE.toString()", true, true);
        code = CodeText.ReplaceWord(code, "java.util.UUID.Parse", "java.util.UUID.fromString", true, true);
        code = CodeText.ReplaceWord(code, "System.BitConverter.DoubleToInt64Bits", "Double.doubleToLongBits", false, true);
        code = CodeText.ReplaceWord(code, "BitConverter.DoubleToInt64Bits", "Double.doubleToLongBits", false, true);
        // These patterns include the empty parentheses, so only calls with no arguments are
        // rewritten, and a bare `GC.Collect` reference stays as it is.
        code = CodeText.ReplaceWord(code, "System.GC.Collect()", "System.gc()", true, true);
        code = CodeText.ReplaceWord(code, "GC.Collect()", "System.gc()", true, true);
        code = CodeText.ReplaceWord(code, "System.GC.WaitForPendingFinalizers()", "System.runFinalization()", true, true);
        code = CodeText.ReplaceWord(code, "GC.WaitForPendingFinalizers()", "System.runFinalization()", true, true);
        ConvertCharMembers(ref code);
        ConvertNumericMembers(ref code);
        ConvertBigDecimalMembers(ref code);
        ConvertBigIntegerMembers(ref code);
        ConvertTimeSpanMembers(ref code);
        // These constants only exist in this form once the type name already reads
        // `java.time.DayOfWeek`, so the patterns match only text that has been mapped to that
        // prefix. They are renamed to Java's upper-case enum constants.
        if (Options.Current.UseJavaTime) {
            code = CodeText.ReplaceWord(code, "java.time.DayOfWeek.Sunday", "java.time.DayOfWeek.SUNDAY", true, true);
            code = CodeText.ReplaceWord(code, "java.time.DayOfWeek.Monday", "java.time.DayOfWeek.MONDAY", true, true);
            code = CodeText.ReplaceWord(code, "java.time.DayOfWeek.Tuesday", "java.time.DayOfWeek.TUESDAY", true, true);
            code = CodeText.ReplaceWord(code, "java.time.DayOfWeek.Wednesday", "java.time.DayOfWeek.WEDNESDAY", true, true);
            code = CodeText.ReplaceWord(code, "java.time.DayOfWeek.Thursday", "java.time.DayOfWeek.THURSDAY", true, true);
            code = CodeText.ReplaceWord(code, "java.time.DayOfWeek.Friday", "java.time.DayOfWeek.FRIDAY", true, true);
            code = CodeText.ReplaceWord(code, "java.time.DayOfWeek.Saturday", "java.time.DayOfWeek.SATURDAY", true, true);
        }
        ConvertDateTimeConstructors(ref code);
        ConvertDateTimeMembers(ref code);
        ConvertThreadMembers(ref code);
        ConvertEnvironmentMembers(ref code);
        ConvertArrayMembers(ref code);
    }

    /// <summary>
    /// Both patterns already carry the `java.math` prefix, so only the constant names are changed
    /// to Java's upper-case fields.
    /// </summary>
    private static void ConvertBigDecimalMembers(ref string code) {
        code = CodeText.ReplaceWord(code, "java.math.BigDecimal.Zero", "java.math.BigDecimal.ZERO", true, true);
        code = CodeText.ReplaceWord(code, "java.math.BigDecimal.One", "java.math.BigDecimal.ONE", true, true);
    }

    /// <summary>
    /// Has two passes. The first turns two-argument ReferenceEquals calls into `==` or `!=`
    /// comparisons. The second turns two-argument Equals calls into `java.util.Objects.equals`.
    /// Each pass scans forward from one past its last hit, so a call it declines to change is
    /// stepped over rather than found again.
    /// </summary>
    private static void ConvertReferenceEquality(ref string code) {
        int callIndex = -1;
        // Both passes check App.Cancelled at the top of every iteration and return at once,
        // leaving any matches not yet reached unconverted.
        while ((callIndex = CodeText.IndexOfWord(code, "ReferenceEquals(", callIndex + 1, false, true)) > -1) {
            if (App.Cancelled)
                return;
            int openParen = code.IndexOf('(', callIndex);
            int closeParen = Brackets.MatchingCloseIndex(code, openParen);
            if (closeParen > -1) {
                var arguments = Brackets.InnerText(code, openParen, closeParen);
                if (arguments.Length > 0) {
                    var argumentList = CodeText.SplitTopLevel(arguments, ',', false);
                    // Only the two-argument form is handled. A call whose parentheses do not
                    // match, that has no arguments, or that has any other argument count is left
                    // as written.
                    if (argumentList.Length == 2) {
                        string qualifier;
                        if (QualifierScanner.HasQualifier(code, callIndex))
                            qualifier = ExpressionScanner.PrecedingExpression(code, callIndex - 1, ScanOptions.None);
                        else {
                            // An unqualified call gets `this.` inserted so that it has a qualifier
                            // to look up. The three saved indices are then shifted by the five
                            // inserted characters to keep pointing at the same text. If the lookup
                            // below finds a member, the inserted `this.` stays in the output.
                            qualifier = "this";
                            code = code.Insert(callIndex, "this.");
                            callIndex += "this.".Length;
                            openParen += "this.".Length;
                            closeParen += "this.".Length;
                        }
                        // A ReferenceEquals member found in the symbol table under the qualifier
                        // means the call is the program's own method, so it is not rewritten.
                        if (SymbolTable.Current.FindMember(qualifier + ".ReferenceEquals") == null) {
                            int start = CodeEdit.QualifiedStart(code, qualifier, callIndex);
                            // A `!` directly before the qualified call is absorbed into the
                            // result. For example, `!Object.ReferenceEquals(a, b)` becomes `a !=
                            // b`. Without a `!`, the span from the qualifier start to the closing
                            // parenthesis becomes `a == b`.
                            if (start > 0 && CodeText.PreviousNonSpaceChar(code, start - 1) == '!') {
                                int notIndex = code.LastIndexOf('!', start - 1);
                                code = CodeEdit.Replace(code, notIndex, 1 + closeParen - notIndex, argumentList[0].Trim() + " != " + argumentList[1].Trim());
                            }
                            else
                                code = CodeEdit.Replace(code, start, 1 + closeParen - start, argumentList[0].Trim() + " == " + argumentList[1].Trim());
                        }
                    }
                }
            }
        }
        int equalsIndex = -1;
        // Any two-argument Equals not excluded below is a candidate for
        // `java.util.Objects.equals`. That Java method accepts null on either side.
        while ((equalsIndex = CodeText.IndexOfWord(code, "Equals(", equalsIndex + 1, true, true)) > -1) {
            if (App.Cancelled)
                return;
            int openParen = code.IndexOf('(', equalsIndex);
            int closeParen = Brackets.MatchingCloseIndex(code, openParen);
            if (closeParen > -1) {
                string arguments = Brackets.InnerText(code, openParen, closeParen);
                if (arguments.Length > 0) {
                    var argumentList = CodeText.SplitTopLevel(arguments, ',', false);
                    // A second argument starting with `StringComparison.` marks the instance
                    // string overload, such as `s.Equals(t, StringComparison.Ordinal)`. Calls of
                    // that form are left untouched by this pass.
                    if (argumentList.Length == 2 && !CodeText.StartsWithWord(argumentList[1], 0, "StringComparison.", true, true, true) && !CodeText.StartsWithWord(argumentList[1], 0, "System.StringComparison.", true, true, true)) {
                        string qualifier;
                        if (QualifierScanner.HasQualifier(code, equalsIndex))
                            qualifier = ExpressionScanner.PrecedingExpression(code, equalsIndex - 1, ScanOptions.None);
                        else {
                            // The same `this.` insertion and index shift as in the ReferenceEquals
                            // pass, so an unqualified `Equals(a, b)` has a qualifier to resolve.
                            qualifier = "this";
                            code = code.Insert(equalsIndex, "this.");
                            equalsIndex += "this.".Length;
                            openParen += "this.".Length;
                            closeParen += "this.".Length;
                        }
                        // The call is skipped when the qualifier's inferred type is String, or
                        // when the symbol table has an Equals member under that qualifier.
                        // Otherwise `Foo.Equals(a, b)` becomes `java.util.Objects.equals(a, b)`.
                        if (TypeInference.TypeOf(qualifier) != ExpressionType.String && SymbolTable.Current.FindMember(qualifier + ".Equals") == null) {
                            int start = CodeEdit.QualifiedStart(code, qualifier, equalsIndex);
                            code = CodeEdit.Replace(code, start, 1 + closeParen - start, "java.util.Objects.equals(" + argumentList[0].Trim() + ", " + argumentList[1].Trim() + ")");
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Turns two-argument String.Concat calls into Java `+` concatenation. Parentheses are added
    /// only where the surrounding text might bind more tightly than `+`.
    /// </summary>
    private static void ConvertStringConcat(ref string code) {
        // The `System.String` and `string` spellings are first folded into `String.Concat`, so the
        // loop searches for one pattern only.
        code = CodeText.ReplaceWord(code, "System.String.Concat", "String.Concat", true, true);
        code = CodeText.ReplaceWord(code, "string.Concat", "String.Concat", true, true);
        int callIndex = -1;
        while ((callIndex = CodeText.IndexOfCode(code, "String.Concat(", callIndex + 1, true)) > -1) {
            if (App.Cancelled)
                return;
            int openParen = code.IndexOf('(', callIndex);
            int closeParen = Brackets.MatchingCloseIndex(code, openParen);
            if (closeParen > -1) {
                string arguments = Brackets.InnerText(code, openParen, closeParen);
                if (arguments.Length > 0) {
                    var argumentList = CodeText.SplitTopLevel(arguments, ',', false);
                    // Calls with one argument or three or more arguments are left as written.
                    if (argumentList.Length == 2) {
                        bool needsParentheses = true;
                        // Parentheses are dropped in two cases: a plain assignment ending the
                        // statement, as in `x = String.Concat(a, b);` becoming `x = a + b;`, and a
                        // whole argument, as in `f(String.Concat(a, b), c)` becoming `f(a + b,
                        // c)`. In every other position, such as `n + String.Concat(a, b).Length`,
                        // the sum is wrapped as `(a + b)`.
                        if (callIndex > 0 && closeParen + 1 < code.Length) {
                            char before = CodeText.PreviousNonSpaceChar(code, callIndex - 1);
                            char after = CodeText.NextNonSpaceChar(code, closeParen + 1);
                            if (before == '=' && after == ';')
                                needsParentheses = false;
                            else if (before == '(' || before == ',')
                                if (after == ',' || after == ')')
                                    needsParentheses = false;
                        }
                        if (needsParentheses)
                            code = CodeEdit.Replace(code, callIndex, 1 + closeParen - callIndex, "(" + argumentList[0].Trim() + " + " + argumentList[1].Trim() + ")");
                        else
                            code = CodeEdit.Replace(code, callIndex, 1 + closeParen - callIndex, argumentList[0].Trim() + " + " + argumentList[1].Trim());
                    }
                }
            }
        }
    }

    /// <summary>
    /// Redirects two-argument String.Join calls to the join method of the string helper class. Only
    /// the name is replaced, from the call start to the opening parenthesis, so the argument text
    /// stays exactly as written.
    /// </summary>
    private static void ConvertStringJoin(ref string code) {
        code = CodeText.ReplaceWord(code, "System.String.Join", "String.Join", true, true);
        code = CodeText.ReplaceWord(code, "string.Join", "String.Join", true, true);
        int callIndex = -1;
        while ((callIndex = CodeText.IndexOfCode(code, "String.Join(", callIndex + 1, true)) > -1) {
            if (App.Cancelled)
                return;
            int openParen = code.IndexOf('(', callIndex);
            int closeParen = Brackets.MatchingCloseIndex(code, openParen);
            if (closeParen > -1) {
                var arguments = Brackets.InnerText(code, openParen, closeParen);
                if (arguments.Length > 0 && CodeText.SplitTopLevel(arguments, ',', false).Length == 2) {
                    // Registers the StringHelper class as required only when at least one call is
                    // actually rewritten.
                    HelperClasses.Require(HelperClass.StringHelper);
                    code = CodeEdit.Replace(code, callIndex, openParen - callIndex, DotNetToJavaHelperClasses.StringHelperClassNamePackageQualified + ".join");
                }
            }
        }
    }

    /// <summary>
    /// Rewrites IsNullOrEmpty to the helper class's isNullOrEmpty, and rewrites IsNullOrWhiteSpace
    /// inline. Both are changed only for exactly one non-empty argument.
    /// </summary>
    private static void ConvertStringNullChecks(ref string code) {
        code = CodeText.ReplaceWord(code, "System.String.IsNullOrEmpty", "String.IsNullOrEmpty", true, true);
        code = CodeText.ReplaceWord(code, "string.IsNullOrEmpty", "String.IsNullOrEmpty", true, true);
        int emptyIndex = -1;
        while ((emptyIndex = CodeText.IndexOfCode(code, "String.IsNullOrEmpty(", emptyIndex + 1, true)) > -1) {
            if (App.Cancelled)
                return;
            int openParen = code.IndexOf('(', emptyIndex);
            int closeParen = Brackets.MatchingCloseIndex(code, openParen);
            if (closeParen > -1) {
                string arguments = Brackets.InnerText(code, openParen, closeParen);
                if (arguments.Length > 0 && CodeText.SplitTopLevel(arguments, ',', false).Length == 1) {
                    HelperClasses.Require(HelperClass.StringHelper);
                    // As in ConvertStringJoin, only the qualified name is swapped and the argument
                    // list is kept verbatim.
                    code = CodeEdit.Replace(code, emptyIndex, openParen - emptyIndex, DotNetToJavaHelperClasses.StringHelperClassNamePackageQualified + ".isNullOrEmpty");
                }
            }
        }
        code = CodeText.ReplaceWord(code, "System.String.IsNullOrWhiteSpace", "String.IsNullOrWhiteSpace", true, true);
        code = CodeText.ReplaceWord(code, "string.IsNullOrWhiteSpace", "String.IsNullOrWhiteSpace", true, true);
        int whiteSpaceIndex = -1;
        while ((whiteSpaceIndex = CodeText.IndexOfCode(code, "String.IsNullOrWhiteSpace(", whiteSpaceIndex + 1, true)) > -1) {
            if (App.Cancelled)
                return;
            int openParen = code.IndexOf('(', whiteSpaceIndex);
            int closeParen = Brackets.MatchingCloseIndex(code, openParen);
            if (closeParen > -1) {
                string arguments = Brackets.InnerText(code, openParen, closeParen);
                if (arguments.Length > 0 && CodeText.SplitTopLevel(arguments, ',', false).Length == 1)
                    code = CodeEdit.Replace(code, whiteSpaceIndex, 1 + closeParen - whiteSpaceIndex, "java.util.Objects.toString(" + arguments + ", \"\").isBlank()");
            }
        }
    }

    /// <summary>
    /// Rewrites static String.Equals calls by argument count. With two arguments they become a null
    /// comparison or an instance `.equals` call. With three arguments only the OrdinalIgnoreCase
    /// form is converted. All other forms keep their original text.
    /// </summary>
    private static void ConvertStringEquals(ref string code) {
        code = CodeText.ReplaceWord(code, "System.String.Equals", "String.Equals", true, true);
        code = CodeText.ReplaceWord(code, "string.Equals", "String.Equals", true, true);
        int callIndex = -1;
        while ((callIndex = CodeText.IndexOfWord(code, "String.Equals(", callIndex + 1, false, true)) > -1) {
            if (App.Cancelled)
                return;
            int openParen = code.IndexOf('(', callIndex);
            int closeParen = Brackets.MatchingCloseIndex(code, openParen);
            if (closeParen > -1) {
                var arguments = Brackets.InnerText(code, openParen, closeParen);
                if (arguments.Length > 0) {
                    var argumentList = CodeText.SplitTopLevel(arguments, ',', false);
                    if (argumentList.Length == 2) {
                        var left = argumentList[0].Trim();
                        var right = argumentList[1].Trim();
                        // A literal `null` as the second argument becomes a reference comparison,
                        // so `String.Equals(a, null)` becomes `a == null`. Any other second
                        // argument becomes `a.equals(b)`, which calls a method on the first
                        // argument.
                        if (right == "null") {
                            // A preceding `!` is folded into `!=`. The call is replaced first;
                            // because that edit lies after the `!`, the `!` is still at its old
                            // position. It is removed together with one following space if
                            // present, so `! String.Equals(a, null)` becomes `a != null`.
                            if (callIndex > 0 && CodeText.PreviousNonSpaceChar(code, callIndex - 1) == '!') {
                                code = CodeEdit.Replace(code, callIndex, 1 + closeParen - callIndex, left + " != null");
                                int notIndex = code.LastIndexOf('!', callIndex - 1);
                                if (code[notIndex + 1] == ' ')
                                    code = code.Remove(notIndex, 2);
                                else
                                    code = code.Remove(notIndex, 1);
                            }
                            else
                                code = CodeEdit.Replace(code, callIndex, 1 + closeParen - callIndex, left + " == null");
                        }
                        else
                            code = CodeEdit.Replace(code, callIndex, 1 + closeParen - callIndex, left + ".equals(" + right + ")");
                    }
                    else if (argumentList.Length == 3) {
                        string left = argumentList[0].Trim();
                        string right = argumentList[1].Trim();
                        string comparison = argumentList[2].Trim();
                        // Only an ordinal ignore-case comparison has a direct Java counterpart
                        // here. Three-argument calls with any other StringComparison value are
                        // left unchanged.
                        if (comparison == "StringComparison.OrdinalIgnoreCase" || comparison == "System.StringComparison.OrdinalIgnoreCase")
                            code = CodeEdit.Replace(code, callIndex, 1 + closeParen - callIndex, left + ".equalsIgnoreCase(" + right + ")");
                    }
                }
            }
        }
    }

    /// <summary>
    /// Maps BigInteger constants and static helpers to java.math.BigInteger. ModPow, Max and Min
    /// become instance calls on their first argument, and Parse becomes a constructor call. Each
    /// fully qualified name is folded to the short form before its loop, so one search pattern
    /// covers both spellings.
    /// </summary>
    private static void ConvertBigIntegerMembers(ref string code) {
        code = CodeText.ReplaceWord(code, "System.Numerics.BigInteger.Zero", "java.math.BigInteger.ZERO", true, true);
        code = CodeText.ReplaceWord(code, "BigInteger.Zero", "java.math.BigInteger.ZERO", true, true);
        code = CodeText.ReplaceWord(code, "System.Numerics.BigInteger.One", "java.math.BigInteger.ONE", true, true);
        code = CodeText.ReplaceWord(code, "BigInteger.One", "java.math.BigInteger.ONE", true, true);
        code = CodeText.ReplaceWord(code, "System.Numerics.BigInteger.ModPow", "BigInteger.ModPow", true, true);
        int modPowIndex = -1;
        while ((modPowIndex = CodeText.IndexOfCode(code, "BigInteger.ModPow(", modPowIndex + 1, true)) > -1) {
            if (App.Cancelled)
                return;
            int openParen = code.IndexOf('(', modPowIndex);
            int closeParen = Brackets.MatchingCloseIndex(code, openParen);
            if (closeParen > -1) {
                string arguments = Brackets.InnerText(code, openParen, closeParen);
                if (arguments.Length > 0) {
                    var argumentList = CodeText.SplitTopLevel(arguments, ',', false);
                    // `BigInteger.ModPow(v, e, m)` becomes `v.modPow(e, m)`. Any argument count
                    // other than three is left as written.
                    if (argumentList.Length == 3)
                        code = CodeEdit.Replace(code, modPowIndex, 1 + closeParen - modPowIndex, argumentList[0].Trim() + ".modPow(" + argumentList[1].Trim() + ", " + argumentList[2].Trim() + ")");
                }
            }
        }
        code = CodeText.ReplaceWord(code, "System.Numerics.BigInteger.Max", "BigInteger.Max", true, true);
        int maxIndex = -1;
        while ((maxIndex = CodeText.IndexOfCode(code, "BigInteger.Max(", maxIndex + 1, true)) > -1) {
            if (App.Cancelled)
                return;
            int openParen = code.IndexOf('(', maxIndex);
            int closeParen = Brackets.MatchingCloseIndex(code, openParen);
            if (closeParen > -1) {
                string arguments = Brackets.InnerText(code, openParen, closeParen);
                if (arguments.Length > 0) {
                    var argumentList = CodeText.SplitTopLevel(arguments, ',', false);
                    // `BigInteger.Max(a, b)` becomes `a.max(b)`. The Min loop below does the same
                    // with `min`.
                    if (argumentList.Length == 2)
                        code = CodeEdit.Replace(code, maxIndex, 1 + closeParen - maxIndex, argumentList[0].Trim() + ".max(" + argumentList[1].Trim() + ")");
                }
            }
        }
        code = CodeText.ReplaceWord(code, "System.Numerics.BigInteger.Min", "BigInteger.Min", true, true);
        int minIndex = -1;
        while ((minIndex = CodeText.IndexOfCode(code, "BigInteger.Min(", minIndex + 1, true)) > -1) {
            if (App.Cancelled)
                return;
            int openParen = code.IndexOf('(', minIndex);
            int closeParen = Brackets.MatchingCloseIndex(code, openParen);
            if (closeParen > -1) {
                string arguments = Brackets.InnerText(code, openParen, closeParen);
                if (arguments.Length > 0) {
                    var argumentList = CodeText.SplitTopLevel(arguments, ',', false);
                    if (argumentList.Length == 2)
                        code = CodeEdit.Replace(code, minIndex, 1 + closeParen - minIndex, argumentList[0].Trim() + ".min(" + argumentList[1].Trim() + ")");
                }
            }
        }
        code = CodeText.ReplaceWord(code, "System.Numerics.BigInteger.Parse", "BigInteger.Parse", true, true);
        int parseIndex = -1;
        while ((parseIndex = CodeText.IndexOfCode(code, "BigInteger.Parse(", parseIndex + 1, true)) > -1) {
            if (App.Cancelled)
                return;
            int openParen = code.IndexOf('(', parseIndex);
            int closeParen = Brackets.MatchingCloseIndex(code, openParen);
            // Unlike the other loops, an unmatched parenthesis or an empty argument list here ends
            // the whole method. Any later Parse calls in the text then stay unconverted.
            if (closeParen == -1)
                return;
            string arguments = Brackets.InnerText(code, openParen, closeParen);
            if (arguments.Length == 0)
                return;
            var argumentList = CodeText.SplitTopLevel(arguments, ',', false);
            // A single argument becomes `new java.math.BigInteger(s)`. With a NumberStyles second
            // argument, Integer adds radix 10 and HexNumber adds radix 16. Any other style leaves
            // the call unchanged.
            if (argumentList.Length == 1)
                code = CodeEdit.Replace(code, parseIndex, 1 + closeParen - parseIndex, "new java.math.BigInteger(" + argumentList[0].Trim() + ")");
            else if (argumentList.Length == 2)
                if (argumentList[1].Trim() == "System.Globalization.NumberStyles.Integer" || argumentList[1].Trim() == "NumberStyles.Integer")
                    code = CodeEdit.Replace(code, parseIndex, 1 + closeParen - parseIndex, "new java.math.BigInteger(" + argumentList[0].Trim() + ", " + 10 + ")");
                else if (argumentList[1].Trim() == "System.Globalization.NumberStyles.HexNumber" || argumentList[1].Trim() == "NumberStyles.HexNumber")
                    code = CodeEdit.Replace(code, parseIndex, 1 + closeParen - parseIndex, "new java.math.BigInteger(" + argumentList[0].Trim() + ", " + 16 + ")");
        }
    }

    /// <summary>
    /// Converts DateTime members by date model. In the java.time branch, Now becomes a `now()` call
    /// and MinValue and MaxValue become MIN and MAX. In the java.util.Date branch, DaysInMonth and
    /// Today go to the date helper class, and MinValue and Now become Date constructors.
    /// </summary>
    private static void ConvertDateTimeMembers(ref string code) {
        // The whole chain is matched, including the trailing call, so it maps in one step to the
        // epoch seconds of the current instant.
        code = CodeText.ReplaceWord(code, "System.DateTimeOffset.Now.ToUnixTimeSeconds()", "java.time.Instant.now().getEpochSecond()", true, true);
        code = CodeText.ReplaceWord(code, "DateTimeOffset.Now.ToUnixTimeSeconds()", "java.time.Instant.now().getEpochSecond()", true, true);
        if (Options.Current.UseJavaTime) {
            CodeText.IndexOfWord(code, "java.time.LocalDateTime.DaysInMonth", 0, false, true);
            CodeText.IndexOfWord(code, "java.time.LocalDateTime.Today", 0, false, true);
            // The property access becomes a method call before the loop, so the loop only needs to
            // find the call form.
            code = CodeText.ReplaceWord(code, "java.time.LocalDateTime.Now", "java.time.LocalDateTime.now()", true, true);
            int nowIndex = -1;
            while ((nowIndex = CodeText.IndexOfCode(code, "java.time.LocalDateTime.now()", nowIndex + 1, true)) > -1) {
                if (App.Cancelled)
                    return;
                // `nowEnd` marks the end of the name just before its `()`. The type name and both
                // indices go to ConvertTrailingMemberAccess by reference, and the search resumes
                // from whatever `nowIndex` that call leaves.
                int nowEnd = nowIndex + "java.time.LocalDateTime.now".Length;
                ConvertTrailingMemberAccess(ref code, "System.DateTime", ref nowIndex, ref nowEnd);
            }
            code = CodeText.ReplaceWord(code, "java.time.LocalDateTime.MinValue", "java.time.LocalDateTime.MIN", true, true);
            code = CodeText.ReplaceWord(code, "java.time.LocalDateTime.MaxValue", "java.time.LocalDateTime.MAX", true, true);
        }
        else if (Options.Current.UseJavaUtilDate) {
            // Each helper mapping first tests whether the member occurs, so DateHelper is required
            // only when a replacement is made.
            if (CodeText.IndexOfWord(code, "java.util.Date.DaysInMonth", 0, false, true) > -1) {
                code = CodeText.ReplaceWord(code, "java.util.Date.DaysInMonth", DotNetToJavaHelperClasses.DateHelperClassNamePackageQualified + ".daysInMonth", true, true);
                HelperClasses.Require(HelperClass.DateHelper);
            }
            if (CodeText.IndexOfWord(code, "java.util.Date.Today", 0, false, true) > -1) {
                code = CodeText.ReplaceWord(code, "java.util.Date.Today", DotNetToJavaHelperClasses.DateHelperClassNamePackageQualified + ".today()", true, true);
                HelperClasses.Require(HelperClass.DateHelper);
            }
            // MinValue maps to `new java.util.Date(0)`, which is the Unix epoch. Now maps to the
            // no-argument constructor, which holds the current time.
            code = CodeText.ReplaceWord(code, "java.util.Date.MinValue", "new java.util.Date(0)", true, true);
            code = CodeText.ReplaceWord(code, "java.util.Date.Now", "new java.util.Date()", true, true);
        }
    }

    /// <summary>
    /// Must run before ConvertDateTimeMembers, which expects constructors already rewritten. In the
    /// java.time branch the no-argument form is replaced first. If `new java.time.LocalDateTime(`
    /// were replaced first, it would also match `()` and produce `LocalDateTime.of()`.
    /// </summary>
    private static void ConvertDateTimeConstructors(ref string code) {
        if (Options.Current.UseJavaTime) {
            code = CodeText.ReplaceWord(code, "new java.time.LocalDateTime()", "java.time.LocalDateTime.MIN", true, true);
            code = CodeText.ReplaceWord(code, "new java.time.LocalDateTime(", "java.time.LocalDateTime.of(", true, true);
        }
        else if (Options.Current.UseJavaUtilDate) {
            // The no-argument constructor becomes `Date(0)`, the epoch, to match the MinValue
            // mapping. The loop below then searches only constructors with arguments.
            code = CodeText.ReplaceWord(code, "new java.util.Date()", "new java.util.Date(0)", true, true);
            int newIndex = -1;
            while ((newIndex = CodeText.IndexOfCode(code, "new java.util.Date(", newIndex + 1, true)) > -1) {
                if (App.Cancelled)
                    return;
                int openParen = code.IndexOf('(', newIndex);
                int closeParen = Brackets.MatchingCloseIndex(code, openParen);
                if (closeParen > -1) {
                    var arguments = Brackets.InnerText(code, openParen, closeParen);
                    if (arguments.Length > 0) {
                        var argumentList = CodeText.SplitTopLevel(arguments, ',', false);
                        // A three-argument constructor is read as year, month and day, and a
                        // six-argument one goes to dateForYMDHMS. Calls with any other number of
                        // arguments stay as Date constructors.
                        if (argumentList.Length == 3)
                            code = CodeEdit.Replace(code, newIndex, 1 + closeParen - newIndex, DotNetToJavaHelperClasses.DateHelperClassNamePackageQualified + ".dateForYMD(" + arguments + ")");
                        else if (argumentList.Length == 6)
                            code = CodeEdit.Replace(code, newIndex, 1 + closeParen - newIndex, DotNetToJavaHelperClasses.DateHelperClassNamePackageQualified + ".dateForYMDHMS(" + arguments + ")");
                    }
                }
            }
        }
    }

    /// <summary>
    /// Sleep is a plain rename. CurrentThread is a property in C#, so it gains `()` to become
    /// Java's method call. Each qualified spelling is replaced before its short form.
    /// </summary>
    private static void ConvertThreadMembers(ref string code) {
        code = CodeText.ReplaceWord(code, "System.Threading.Thread.Sleep", "Thread.sleep", true, true);
        code = CodeText.ReplaceWord(code, "Thread.Sleep", "Thread.sleep", true, true);
        code = CodeText.ReplaceWord(code, "System.Threading.Thread.CurrentThread", "Thread.currentThread()", true, true);
        code = CodeText.ReplaceWord(code, "Thread.CurrentThread", "Thread.currentThread()", true, true);
    }

    /// <summary>
    /// GetEnvironmentVariable and Exit go through MethodCallRenamer. NewLine is a property, so it
    /// is replaced with the `System.lineSeparator()` call text directly.
    /// </summary>
    private static void ConvertEnvironmentMembers(ref string code) {
        MethodCallRenamer.Rename(ref code, "System.Environment.GetEnvironmentVariable", "System.getenv", 1);
        MethodCallRenamer.Rename(ref code, "Environment.GetEnvironmentVariable", "System.getenv", 1);
        MethodCallRenamer.Rename(ref code, "System.Environment.Exit", "System.exit", 1);
        MethodCallRenamer.Rename(ref code, "Environment.Exit", "System.exit", 1);
        code = CodeText.ReplaceWord(code, "System.Environment.NewLine", "System.lineSeparator()", true, true);
        code = CodeText.ReplaceWord(code, "Environment.NewLine", "System.lineSeparator()", true, true);
    }

    /// <summary>
    /// Maps Array static methods to their Java counterparts. Copy is renamed to `System.arraycopy`,
    /// and the loop then widens its three-argument calls to arraycopy's five-argument form.
    /// </summary>
    private static void ConvertArrayMembers(ref string code) {
        code = CodeText.ReplaceWord(code, "System.Array.CreateInstance", "java.lang.reflect.Array.newInstance", true, true);
        code = CodeText.ReplaceWord(code, "Array.CreateInstance", "java.lang.reflect.Array.newInstance", true, true);
        code = CodeText.ReplaceWord(code, "System.Array.Sort", "java.util.Arrays.sort", true, true);
        code = CodeText.ReplaceWord(code, "Array.Sort", "java.util.Arrays.sort", true, true);
        code = CodeText.ReplaceWord(code, "System.Array.BinarySearch", "java.util.Arrays.binarySearch", true, true);
        code = CodeText.ReplaceWord(code, "Array.BinarySearch", "java.util.Arrays.binarySearch", true, true);
        code = CodeText.ReplaceWord(code, "System.Array.Copy", "System.arraycopy", true, true);
        code = CodeText.ReplaceWord(code, "Array.Copy", "System.arraycopy", true, true);
        int copyIndex = -1;
        // This search also finds arraycopy calls that were already in the text. Those with five
        // arguments keep their order, which already matches Java's (source, source index,
        // destination, destination index, length).
        while ((copyIndex = CodeText.IndexOfCode(code, "System.arraycopy", copyIndex + 1, true)) > -1) {
            if (App.Cancelled)
                return;
            // Checks for an opening parenthesis right after the name, so a reference without a
            // call is skipped.
            if (CodeText.NextNonSpaceChar(code, copyIndex + "System.arraycopy".Length) == '(') {
                int openParen = code.IndexOf('(', copyIndex);
                int closeParen = Brackets.MatchingCloseIndex(code, openParen);
                if (closeParen > -1) {
                    string arguments = Brackets.InnerText(code, openParen, closeParen);
                    if (arguments.Length > 0) {
                        var argumentList = CodeText.SplitTopLevel(arguments, ',', false);
                        if (argumentList.Length == 3) {
                            var newArguments = "";
                            // A zero start index is added after the first two arguments. Tracing
                            // `Copy(a, b, n)`: argument 0 gives `a, 0`, argument 1 adds `, b, 0`,
                            // and argument 2 adds `, n`, producing `a, 0, b, 0, n`.
                            for (int argumentIndex = 0                                ; argumentIndex < argumentList.Length                                ; argumentIndex++) {
                                if (argumentIndex > 0)
                                    newArguments += ", ";
                                newArguments += argumentList[argumentIndex].Trim();
                                if (argumentIndex == 0 || argumentIndex == 1)
                                    newArguments += ", 0";
                            }
                            // Only the text between the parentheses is replaced, so the name and
                            // both parentheses stay where they are.
                            code = CodeEdit.Replace(code, openParen + 1, closeParen - openParen - 1, newArguments);
                        }
                    }
                }
            }
        }
    }
}
