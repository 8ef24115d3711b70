/// <summary>
/// The type-name, Math, Convert, char, numeric and TimeSpan steps of ConvertMembers, and the
/// conversion of a member access that follows a rewritten expression.
/// </summary>
internal static partial class DotNetMemberConverter {
    /// <summary>
    /// .NET type qualifiers of static members with their Java types (DateTime and DayOfWeek depend
    /// on the date options). decimal is left to the Math step, which matches the .NET spellings.
    /// </summary>
    private static readonly string[,] StaticTypeNames = {
        { "System.Guid.", "java.util.UUID." },
        { "Guid.", "java.util.UUID." },
    };

    /// <summary>Static members of char and their Java forms.</summary>
    private static readonly string[,] CharMembers = {
        { "IsDigit", "Character.isDigit" },
        { "IsLetter", "Character.isLetter" },
        { "IsLetterOrDigit", "Character.isLetterOrDigit" },
        { "IsWhiteSpace", "Character.isWhitespace" },
        { "IsUpper", "Character.isUpperCase" },
        { "IsLower", "Character.isLowerCase" },
        { "IsControl", "Character.isISOControl" },
        { "IsSurrogate", "Character.isSurrogate" },
        { "IsHighSurrogate", "Character.isHighSurrogate" },
        { "IsLowSurrogate", "Character.isLowSurrogate" },
        { "ToUpper", "Character.toUpperCase" },
        { "ToLower", "Character.toLowerCase" },
        { "ToUpperInvariant", "Character.toUpperCase" },
        { "ToLowerInvariant", "Character.toLowerCase" },
        { "GetNumericValue", "Character.getNumericValue" },
        { "MaxValue", "Character.MAX_VALUE" },
        { "MinValue", "Character.MIN_VALUE" },
    };

    /// <summary>.NET numeric type qualifiers and the Java wrapper class that holds their constants.</summary>
    private static readonly string[,] NumericTypeWrappers = {
        { "int", "Integer" }, { "System.Int32", "Integer" }, { "Int32", "Integer" },
        { "long", "Long" }, { "System.Int64", "Long" }, { "Int64", "Long" },
        { "short", "Short" }, { "System.Int16", "Short" }, { "Int16", "Short" },
        { "sbyte", "Byte" }, { "System.SByte", "Byte" }, { "SByte", "Byte" },
        { "double", "Double" }, { "System.Double", "Double" }, { "Double", "Double" },
        { "float", "Float" }, { "System.Single", "Float" }, { "Single", "Float" },
    };

    /// <summary>Numeric constants and tests and their Java member names.</summary>
    private static readonly string[,] NumericMembers = {
        { "MaxValue", "MAX_VALUE" },
        { "MinValue", "MIN_VALUE" },
        { "NaN", "NaN" },
        { "PositiveInfinity", "POSITIVE_INFINITY" },
        { "NegativeInfinity", "NEGATIVE_INFINITY" },
        { "Epsilon", "MIN_VALUE" },
        { "IsNaN", "isNaN" },
        { "IsInfinity", "isInfinite" },
        { "IsFinite", "isFinite" },
    };

    /// <summary>The Convert.ToX methods, the Java primitive they produce and the method that parses a string to it.</summary>
    private static readonly string[,] ConvertMethods = {
        { "ToInt32", "int", "Integer.parseInt" },
        { "ToInt64", "long", "Long.parseLong" },
        { "ToInt16", "short", "Short.parseShort" },
        { "ToByte", "byte", "Byte.parseByte" },
        { "ToSByte", "byte", "Byte.parseByte" },
        { "ToDouble", "double", "Double.parseDouble" },
        { "ToSingle", "float", "Float.parseFloat" },
        { "ToBoolean", "boolean", "Boolean.parseBoolean" },
        { "ToChar", "char", "" },
        { "ToDecimal", "java.math.BigDecimal", "new java.math.BigDecimal" },
    };

    /// <summary>TimeSpan factory members and their java.time.Duration forms.</summary>
    private static readonly string[,] TimeSpanMembers = {
        { "FromDays", "java.time.Duration.ofDays" },
        { "FromHours", "java.time.Duration.ofHours" },
        { "FromMinutes", "java.time.Duration.ofMinutes" },
        { "FromSeconds", "java.time.Duration.ofSeconds" },
        { "FromMilliseconds", "java.time.Duration.ofMillis" },
        { "FromTicks", "java.time.Duration.ofNanos" },
        { "Zero", "java.time.Duration.ZERO" },
        { "MaxValue", "java.time.Duration.ofSeconds(Long.MAX_VALUE)" },
    };

    /// <summary>
    /// Maps the .NET type qualifiers of static members and constructors to their Java types, so the
    /// later steps can match the Java names: DateTime becomes java.time.LocalDateTime or
    /// java.util.Date by the date options (and DayOfWeek java.time.DayOfWeek), Guid
    /// java.util.UUID.
    /// </summary>
    private static void ConvertStaticTypeMembers(ref string code) {
        string dateType = Options.Current.UseJavaTime ? "java.time.LocalDateTime" : Options.Current.UseJavaUtilDate ? "java.util.Date" : "";
        if (dateType.Length > 0) {
            code = CodeText.ReplaceWord(code, "new System.DateTime(", "new " + dateType + "(", true, true);
            code = CodeText.ReplaceWord(code, "new DateTime(", "new " + dateType + "(", true, true);
            code = CodeText.ReplaceWord(code, "System.DateTime.", dateType + ".", true, true);
            code = CodeText.ReplaceWord(code, "DateTime.", dateType + ".", true, true);
        }
        if (Options.Current.UseJavaTime) {
            code = CodeText.ReplaceWord(code, "System.DayOfWeek.", "java.time.DayOfWeek.", true, true);
            code = CodeText.ReplaceWord(code, "DayOfWeek.", "java.time.DayOfWeek.", true, true);
        }
        for (int row = 0; row < StaticTypeNames.GetLength(0); row++)
            code = CodeText.ReplaceWord(code, StaticTypeNames[row, 0], StaticTypeNames[row, 1], true, true);
    }

    /// <summary>
    /// Math and MathF members and the Math-like members of the numeric types, by the shared Math
    /// conversion of the rewriter.
    /// </summary>
    private static void ConvertMathMembers(ref string code) {
        MethodConversion.ConvertMathCalls(ref code);
    }

    /// <summary>
    /// Convert.ToString(x) becomes String.valueOf(x) and the Base64 members use java.util.Base64.
    /// A Convert.ToX(x) call parses a string argument with the Java parse method and casts a
    /// numeric one; ToBoolean of a number becomes a test against zero, a boolean becomes 1 or 0.
    /// A call with an argument of unknown type, or with other than one argument (as
    /// ToInt32(s, 16)), is left alone.
    /// </summary>
    private static void ConvertConvertClassMembers(ref string code) {
        code = CodeText.ReplaceWord(code, "System.Convert.", "Convert.", true, true);
        if (CodeText.IndexOfWord(code, "Convert", 0, true) == -1)
            return;
        MethodCallRenamer.Rename(ref code, "Convert.ToString", "String.valueOf", 1);
        MethodCallRenamer.Rename(ref code, "Convert.ToBase64String", "java.util.Base64.getEncoder().encodeToString", 1);
        MethodCallRenamer.Rename(ref code, "Convert.FromBase64String", "java.util.Base64.getDecoder().decode", 1);
        for (int row = 0; row < ConvertMethods.GetLength(0); row++) {
            string method = "Convert." + ConvertMethods[row, 0];
            int callIndex = -1;
            while ((callIndex = CodeText.IndexOfWord(code, method + "(", callIndex + 1, true)) > -1) {
                if (App.Cancelled)
                    return;
                if (callIndex > 0 && code[callIndex - 1] == '.')
                    continue;
                int openParen = code.IndexOf('(', callIndex + method.Length);
                int closeParen = Brackets.MatchingCloseIndex(code, openParen);
                if (closeParen == -1)
                    continue;
                string argument = Brackets.InnerText(code, openParen, closeParen).Trim();
                if (argument.Length == 0 || CodeText.SplitTopLevel(argument, ',', false).Length != 1)
                    continue;
                string javaType = ConvertMethods[row, 1];
                string parseMethod = ConvertMethods[row, 2];
                ExpressionType argumentType = TypeInference.TypeOf(argument);
                // An argument of unknown type could be a string or a number, so it is left alone.
                if (argumentType == ExpressionType.None)
                    continue;
                string operand = ExpressionParser.NeedsParentheses(argument) ? "(" + argument + ")" : argument;
                string replacement;
                if (argumentType == ExpressionType.String && parseMethod.Length > 0)
                    replacement = parseMethod + "(" + argument + ")";
                else if (argumentType == ExpressionType.String)
                    replacement = operand + ".charAt(0)";
                else if (javaType == "boolean")
                    replacement = argumentType == ExpressionType.Boolean ? argument : "(" + operand + " != 0)";
                else if (argumentType == ExpressionType.Boolean)
                    replacement = "(" + operand + " ? 1 : 0)";
                else if (javaType == "java.math.BigDecimal")
                    replacement = "java.math.BigDecimal.valueOf(" + argument + ")";
                else
                    replacement = "(" + javaType + ")" + operand;
                // A member access right after the call applies to the converted value.
                if (closeParen + 1 < code.Length && code[closeParen + 1] == '.' && replacement.StartsWith("(" + javaType + ")"))
                    replacement = "(" + replacement + ")";
                code = CodeEdit.Replace(code, callIndex, 1 + closeParen - callIndex, replacement);
            }
        }
    }

    /// <summary>Static members of char (char.IsDigit(c), char.MaxValue, …) become Character members.</summary>
    private static void ConvertCharMembers(ref string code) {
        foreach (string qualifier in new[] { "System.Char.", "Char.", "char." }) {
            if (CodeText.IndexOfCode(code, qualifier, 0, true) == -1)
                continue;
            for (int row = 0; row < CharMembers.GetLength(0); row++)
                code = CodeText.ReplaceWord(code, qualifier + CharMembers[row, 0], CharMembers[row, 1], true, true);
        }
    }

    /// <summary>
    /// Constants and tests of the numeric types (int.MaxValue, double.NaN, double.IsNaN(x), …)
    /// become members of the Java wrapper classes.
    /// </summary>
    private static void ConvertNumericMembers(ref string code) {
        for (int type = 0; type < NumericTypeWrappers.GetLength(0); type++) {
            string qualifier = NumericTypeWrappers[type, 0] + ".";
            if (CodeText.IndexOfCode(code, qualifier, 0, true) == -1)
                continue;
            string wrapper = NumericTypeWrappers[type, 1];
            for (int row = 0; row < NumericMembers.GetLength(0); row++) {
                string member = NumericMembers[row, 0];
                // NaN, infinities and their tests exist only on the floating-point types.
                if ((member.StartsWith("Is") || member == "NaN" || member.EndsWith("Infinity") || member == "Epsilon") && wrapper != "Double" && wrapper != "Float")
                    continue;
                code = CodeText.ReplaceWord(code, qualifier + member, wrapper + "." + NumericMembers[row, 1], true, true);
            }
        }
    }

    /// <summary>
    /// TimeSpan factories and constants become java.time.Duration members when java.time is
    /// used; "new TimeSpan(h, m, s)" becomes a sum of Durations.
    /// </summary>
    private static void ConvertTimeSpanMembers(ref string code) {
        if (!Options.Current.UseJavaTime || CodeText.IndexOfWord(code, "TimeSpan", 0, true) == -1)
            return;
        code = CodeText.ReplaceWord(code, "System.TimeSpan", "TimeSpan", true, true);
        for (int row = 0; row < TimeSpanMembers.GetLength(0); row++)
            code = CodeText.ReplaceWord(code, "TimeSpan." + TimeSpanMembers[row, 0], TimeSpanMembers[row, 1], true, true);
        int newIndex = -1;
        while ((newIndex = CodeText.IndexOfCode(code, "new TimeSpan(", newIndex + 1, true)) > -1) {
            if (App.Cancelled)
                return;
            int openParen = code.IndexOf('(', newIndex);
            int closeParen = Brackets.MatchingCloseIndex(code, openParen);
            if (closeParen == -1)
                continue;
            var argumentList = CodeText.SplitTopLevel(Brackets.InnerText(code, openParen, closeParen), ',', false);
            string replacement;
            if (argumentList.Length == 3)
                replacement = "java.time.Duration.ofHours(" + argumentList[0].Trim() + ").plusMinutes(" + argumentList[1].Trim() + ").plusSeconds(" + argumentList[2].Trim() + ")";
            else if (argumentList.Length == 4)
                replacement = "java.time.Duration.ofDays(" + argumentList[0].Trim() + ").plusHours(" + argumentList[1].Trim() + ").plusMinutes(" + argumentList[2].Trim() + ").plusSeconds(" + argumentList[3].Trim() + ")";
            else if (argumentList.Length == 1 && argumentList[0].Trim().Length > 0)
                replacement = "java.time.Duration.ofNanos(" + argumentList[0].Trim() + " * 100)";
            else
                continue;
            code = CodeEdit.Replace(code, newIndex, 1 + closeParen - newIndex, replacement);
        }
    }

    /// <summary>
    /// Converts the member access that follows the call whose name ends at end (its argument list
    /// comes next), through the type model of typeName. A call that ends the statement, or that
    /// is followed by ')' or ';', has no member to convert. start and end move by the change in
    /// front of them.
    /// </summary>
    private static void ConvertTrailingMemberAccess(ref string code, string typeName, ref int start, ref int end) {
        int openParen = code.IndexOf('(', end);
        if (openParen == -1)
            return;
        int closeParen = Brackets.MatchingCloseIndex(code, openParen);
        if (closeParen == -1)
            return;
        int next = closeParen + 1;
        if (next == code.Length || code[next] == ';' || code[next] == ')')
            return;
        TypeResolver.SplitTypeName(typeName, out string typeBase, out string typeArguments, out string arraySuffix);
        int oldStart = start;
        _g4458 model = new _g4458(typeBase, typeArguments, arraySuffix, new Copyright_LorriVik_g876(typeBase, typeArguments), false, _g1680.None);
        int marker = -1;
        _g4458._g4524(model, ref code, true, "", ref start, ref next, false, null, ref marker, null, out bool _, null);
        end += start - oldStart;
    }
}
