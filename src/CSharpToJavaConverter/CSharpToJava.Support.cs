using System.Collections.Generic;

namespace CSharpToJavaConverter
{
    /// <summary>
    /// The shared member conversions the collection rewrites of CSharpToJava try first, and the
    /// instance-member tables of the big-number types.
    /// </summary>
    internal static partial class CSharpToJava
    {
        /// <summary>Instance members of decimal (java.math.BigDecimal) and their Java forms.</summary>
        private static readonly string[,] _g1404 =
        {
            { "CompareTo(", "compareTo(" },
            { "Equals(", "equals(" },
            { "ToString()", "toString()" },
            { "GetHashCode()", "hashCode()" },
        };

        /// <summary>Instance members of BigInteger (java.math.BigInteger) and their Java forms.</summary>
        private static readonly string[,] _g1405 =
        {
            { "CompareTo(", "compareTo(" },
            { "Equals(", "equals(" },
            { "GetHashCode()", "hashCode()" },
            { "Sign", "signum()" },
            { "IsZero", "signum() == 0" },
            { "IsOne", "equals(java.math.BigInteger.ONE)" },
            { "IsPowerOfTwo", "bitCount() == 1" },
        };

        /// <summary>
        /// Converts the member at startIndexOfFinalPart (".Name" or ".Name(...)") through the
        /// library catalogue entry of typeName.Name with that argument count: the member name is
        /// replaced by the entry's Java replacement. Static entries are skipped. Returns true when
        /// the line changed.
        /// </summary>
        private static bool ConvertAnythingMappedMethodCalls(ref string csLine, string finalPart, ref int startIndexOfCollectionObject, ref int startIndexOfFinalPart, string typeName)
        {
            if (startIndexOfFinalPart >= csLine.Length || csLine[startIndexOfFinalPart] != '.' || typeName.Length == 0)
                return false;

            string memberName = IdentifierHelper.GetVarIdentifier(csLine, startIndexOfFinalPart + 1);
            if (memberName.Length == 0)
                return false;

            int afterName = startIndexOfFinalPart + 1 + memberName.Length;
            int argumentCount = -1;
            if (CodeText.NextNonSpaceChar(csLine, afterName) == '(')
            {
                int open = csLine.IndexOf('(', afterName);
                int close = Brackets.FindClosing(csLine, open);
                if (close == -1)
                    return false;
                argumentCount = _g3063.CountArguments(Brackets.GetContents(csLine, open, close));
            }

            TypeResolver.SplitTypeName(typeName, out string baseTypeName, out _, out _);
            LibraryMethodData data = LibraryMethods.Instance.FindMethodData(baseTypeName + "." + memberName, argumentCount);
            if (data == null && baseTypeName.IndexOf('.') > -1)
                data = LibraryMethods.Instance.FindMethodData(NamespacesAndTypes.RemoveQualifier(baseTypeName) + "." + memberName, argumentCount);
            if (data == null || data.IsStatic || string.IsNullOrEmpty(data.Replacement) || data.Replacement == memberName)
                return false;

            string replacement = data.Replacement.StartsWith(".") ? data.Replacement.Substring(1) : data.Replacement;
            csLine = CodeText.ReplaceAt(csLine, startIndexOfFinalPart + 1, memberName.Length, replacement);
            return true;
        }

        /// <summary>
        /// After a member of the object was converted, converts the member that follows that
        /// member's result (of type resultType) in the same way.
        /// </summary>
        private static void ConvertAnythingMappedArguments(ref string csLine, string resultType, ref int startIndexOfCollectionObject, int startIndexOfFinalPart)
        {
            if (resultType.Length == 0 || startIndexOfFinalPart >= csLine.Length || csLine[startIndexOfFinalPart] != '.')
                return;

            // Skip the converted member and its argument list to reach what follows the result.
            int end = startIndexOfFinalPart + 1;
            while (end < csLine.Length && CodeText.IsWordChar(csLine[end]))
                end++;
            if (end < csLine.Length && csLine[end] == '(')
            {
                int close = Brackets.FindClosing(csLine, end);
                if (close == -1)
                    return;
                end = close + 1;
            }

            string result = csLine.Substring(startIndexOfCollectionObject, end - startIndexOfCollectionObject);
            ConvertAnythingMappedMethodCalls(ref csLine, result, ref startIndexOfCollectionObject, ref end, resultType);
        }
    }
}

/// <summary>
/// Member renames from a table of (.NET member, Java member) rows, tried in table order.
/// </summary>
internal static class MethodMappings
{
    /// <summary>
    /// Renames the member at startIndexOfFinalPart by the first row (from mappingIndex on) whose
    /// .NET form, after prefix, matches there; rows whose .NET form is in excluded are skipped.
    /// mappingIndex is left after the row used. Returns true when a row applied.
    /// </summary>
    public static bool ConvertMappedMethodCalls(ref string line, string finalPart, string prefix, string[,] mappings, ICollection<string> excluded, ref int mappingIndex, ref int startIndexOfCollectionObject, ref int startIndexOfFinalPart)
    {
        for (int row = System.Math.Max(mappingIndex, 0); row < mappings.GetLength(0); row++)
        {
            if (App.CancelRequested)
                return false;
            if (excluded != null && excluded.Contains(mappings[row, 0]))
                continue;
            if (_g3063._g3065(ref line, startIndexOfFinalPart, prefix + mappings[row, 0], mappings[row, 1]))
            {
                mappingIndex = row + 1;
                return true;
            }
        }
        return false;
    }
}

/// <summary>
/// Conversions between .NET value types and their Java forms: wrapper class names and the
/// operators of the big-number types.
/// </summary>
internal static class TypeConversions
{
    /// <summary>The Java wrapper class of a primitive type name; any other name is returned as is.</summary>
    public static string GetWrapperTypeName(string primitiveType)
    {
        switch (primitiveType)
        {
            case "boolean": return "Boolean";
            case "byte": return "Byte";
            case "char": return "Character";
            case "double": return "Double";
            case "float": return "Float";
            case "int": return "Integer";
            case "long": return "Long";
            case "short": return "Short";
            default: return primitiveType;
        }
    }

    /// <summary>
    /// Turns "x op y" after the big-number object x (at startIndexOfCollectionObject) into the
    /// method call "x.add(y)" and so on; the right operand takes in the operators that bind
    /// tighter. With isCompound, "x op= y" becomes "x = x.add(y)". Decimal division uses
    /// DECIMAL128 so a non-terminating quotient does not throw. Returns true when changed.
    /// </summary>
    public static bool ConvertBigNumberOperators(ref string line, string finalPart, BigNumberKind kind, bool isCompound, ref int startIndexOfCollectionObject, ref int startIndexOfFinalPart)
    {
        int opIndex = SkipSpaces(line, startIndexOfFinalPart);
        if (opIndex >= line.Length)
            return false;
        char op = line[opIndex];
        string method;
        OperatorPrecedence operandBound;
        switch (op)
        {
            case '+': method = "add"; operandBound = OperatorPrecedence.AdditiveOrHigher; break;
            case '-': method = "subtract"; operandBound = OperatorPrecedence.AdditiveOrHigher; break;
            case '*': method = "multiply"; operandBound = OperatorPrecedence.MultiplicativeOrHigher; break;
            case '/': method = "divide"; operandBound = OperatorPrecedence.MultiplicativeOrHigher; break;
            case '%': method = "remainder"; operandBound = OperatorPrecedence.MultiplicativeOrHigher; break;
            default: return false;
        }
        int operatorEnd = opIndex + 1;
        bool compound = operatorEnd < line.Length && line[operatorEnd] == '=';
        if (compound != isCompound || (operatorEnd < line.Length && line[operatorEnd] == op))
            return false;
        if (compound)
            operatorEnd++;

        // x is no left operand after an operator that binds as tight ("a * x + y", "s + x + y"),
        // and "+" with a string is concatenation
        char before = CodeText.PreviousNonSpaceChar(line, startIndexOfCollectionObject - 1);
        if (!compound && ("*/%".IndexOf(before) > -1 || operandBound == OperatorPrecedence.AdditiveOrHigher && (before == '+' || before == '-')))
            return false;
        string trimmed = ExpressionParser.GetExpressionAfter(line, operatorEnd - 1, operandBound).Trim();
        int operandStart = trimmed.Length > 0 ? line.IndexOf(trimmed, operatorEnd, System.StringComparison.Ordinal) : -1;
        if (operandStart == -1 || op == '+' && CalnoTia.ConverterCsToJava.TypeResolution.IsStringExpression(trimmed))
            return false;
        int operandEnd = operandStart + trimmed.Length;
        string argument = method == "divide" && kind == BigNumberKind.Decimal ? trimmed + ", java.math.MathContext.DECIMAL128" : trimmed;
        string call = finalPart + "." + method + "(" + argument + ")";
        line = CodeText.ReplaceAt(line, startIndexOfCollectionObject, operandEnd - startIndexOfCollectionObject, compound ? finalPart + " = " + call : call);
        startIndexOfFinalPart = startIndexOfCollectionObject + finalPart.Length;
        return true;
    }

    /// <summary>
    /// Turns a comparison "x &lt; y" (and &lt;=, &gt;, &gt;=, ==, !=) after the big-number object x into
    /// "x.compareTo(y) &lt; 0"; a comparison with null is left alone. A numeric y of a decimal x
    /// is wrapped as a BigDecimal.
    /// </summary>
    public static void ConvertBigNumberComparisons(ref string line, string finalPart, BigNumberKind kind, int startIndexOfCollectionObject, int startIndexOfFinalPart)
    {
        int opIndex = SkipSpaces(line, startIndexOfFinalPart);
        string op = "";
        foreach (string candidate in new[] { "<=", ">=", "==", "!=", "<", ">" })
        {
            if (string.CompareOrdinal(line, opIndex, candidate, 0, candidate.Length) == 0)
            {
                op = candidate;
                break;
            }
        }
        if (op.Length == 0 || (op.Length == 1 && opIndex + 1 < line.Length && (line[opIndex + 1] == op[0] || line[opIndex + 1] == '=')))
            return;

        string trimmed = ExpressionParser.GetExpressionAfter(line, opIndex + op.Length - 1, OperatorPrecedence.RelationalOrHigher).Trim();
        int operandStart = trimmed.Length > 0 && trimmed != "null" ? line.IndexOf(trimmed, opIndex + op.Length, System.StringComparison.Ordinal) : -1;
        if (operandStart == -1)
            return;
        int operandEnd = operandStart + trimmed.Length;
        if (kind == BigNumberKind.Decimal)
            PrimitiveMapper.ApplyWrapper(ref trimmed, new WrapperConversion("java.math.BigDecimal"));
        line = CodeText.ReplaceAt(line, startIndexOfCollectionObject, operandEnd - startIndexOfCollectionObject, finalPart + ".compareTo(" + trimmed + ") " + op + " 0");
    }

    private static int SkipSpaces(string text, int index)
    {
        while (index < text.Length && char.IsWhiteSpace(text[index]))
            index++;
        return index;
    }
}
