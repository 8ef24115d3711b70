/*
 * Rewrites C# source text into Java text, one string at a time, and answers small lookup questions
 * about type and member names. Most rewriting methods take the code by ref, find a C# pattern,
 * replace that span with a Java form and search again from one character past the previous match,
 * so text already rewritten is not matched twice. The loops check App.CancelRequested and stop
 * part way if cancellation is asked for. ConvertListMember also receives the span of a variable
 * inside the code and keeps variableStart and variableEnd pointing at that variable after it
 * changes the text. ConvertMemberCalls, ConvertLinqCalls and the other public entry points run
 * independent passes over the same string.
 */
#nullable disable

using System;
using System.Collections.Generic;

static partial class MiscellaneousHelpers
{
    /// <summary>
    /// Tries one rewrite after another on the member access that follows the variable spanning
    /// [variableStart, variableEnd) and returns true once a rewrite completes. Because the first
    /// match wins, order matters: for example, the "Count == 0" forms must be tried before plain
    /// "Count", or the line would become "size() == 0". The Remove rewrite does not return on its
    /// own; control goes on to the Min and Max checks, so the method can rewrite the code and still
    /// return false.
    /// </summary>
    public static bool ConvertListMember(ref string code, string variableName, ref int variableStart, ref int variableEnd, string variableType)
    {
        // If the shared collection rewrite handles the member, none of the list-specific forms
        // below are tried.
        if (ConvertCommonCollectionMember(ref code, variableName, ref variableStart, ref variableEnd))
            return true;

        if (variableEnd < code.Length)
        {
            // This is the first '(' at or after variableEnd. The ToArray branches run only when
            // ".ToArray(" starts at variableEnd, so there it is the call's own parenthesis, at
            // variableEnd + 8.
            var openParen = code.IndexOf('(', variableEnd);

            // A non-empty variableType means the element type can be read from it. An empty one
            // takes the untyped branch, which falls back to Object.
            if (variableType.Length > 0)
            {
                if (code.StartsWith(variableEnd, ".ToArray()"))
                {
                    var elementType = GenericTypes.GetTypeArgument(variableType);

                    // Java's generic toArray cannot fill an array of a primitive type, so a
                    // primitive element type needs a helper class that builds that array from the
                    // list.
                    if (TypeHelpers.IsJavaPrimitive(elementType))
                    {
                        var closeParen = code.IndexOfClosingParen(openParen);

                        if (closeParen > -1)
                        {
                            // A result of HelperClass.None means there is no helper for this
                            // element type. The code then falls through to the generic "new T[0]"
                            // form below.
                            var helperName = HelperClasses.GetArrayHelper(elementType, out var helperClass);

                            if (helperClass != HelperClass.None)
                            {
                                // Replaces everything from the variable through the call's ')'
                                // inclusive (length 1 + closeParen - variableStart). For example,
                                // "list.ToArray()" becomes "<helperName>.toArray(list)".
                                code = code.Remove(variableStart, 1 + closeParen - variableStart).Insert(variableStart, $"{helperName}.toArray({variableName})");

                                HelperClasses.MarkAsUsed(helperClass);

                                // The variable now sits inside the helper call, so its position is
                                // looked up again. Callers depend on variableStart and variableEnd
                                // still marking the variable.
                                variableStart = code.LastIndexOfVariableName(variableName, variableStart);
                                variableEnd = variableStart + variableName.Length;

                                return true;
                            }
                        }
                    }

                    // Inserts the typed array argument first. The insertion point is after
                    // variableEnd, so the rename below still finds ".ToArray" at variableEnd. Both
                    // names have the same length, so no position shifts. For example,
                    // "names.ToArray()" on "List<String>" becomes "names.toArray(new String[0])".
                    code = code.Insert(openParen + 1, $"new {elementType}[0]");
                    code = code.ReplaceRange(variableEnd, ".ToArray".Length, ".toArray");

                    return true;
                }
            }
            else
            {
                if (code.StartsWith(variableEnd, ".ToArray()"))
                {
                    // With no known element type, the array is typed as Object. For example,
                    // "items.ToArray()" becomes "items.toArray(new Object[0])".
                    code = code.Insert(openParen + 1, "new Object[0]");
                    code = code.ReplaceRange(variableEnd, ".ToArray".Length, ".toArray");

                    return true;
                }
                else if (code.StartsWith(variableEnd, ".ToArray("))
                {
                    var closeParen = code.IndexOfClosingParen(openParen);

                    if (closeParen > -1)
                    {
                        var argument = code.Substring(openParen + 1, closeParen - openParen - 1);

                        // This form is accepted only when there is exactly one argument and it
                        // ends in ".class". For example, "items.ToArray(Foo.class)" becomes
                        // "items.toArray(new Foo[0])". The type name is everything before the last
                        // dot.
                        if (argument.Length > 0 && argument.SplitAtCodeCharacter(',', false).Length == 1 && argument.EndsWith(".class"))
                        {
                            var lastDot = argument.LastIndexOf('.');
                            var typeName = argument.Substring(0, lastDot);

                            // The removal starts at variableEnd, so the variable itself and both
                            // of its positions are untouched.
                            code = code.Remove(variableEnd, 1 + closeParen - variableEnd).Insert(variableEnd, $".toArray(new {typeName}[0])");

                            return true;
                        }
                    }
                }
            }
        }

        // Handles any ToArray call the typed and untyped branches above did not rewrite.
        if (MemberReplacer.ReplaceMethod(ref code, variableEnd, "ToArray", "toArray", 0))
            return true;

        // "list.Count == 0" becomes "list.isEmpty()".
        if (MemberReplacer.ReplaceProperty(ref code, variableEnd, "Count == 0", "isEmpty()"))
            return true;

        // "list.Count != 0" and "list.Count > 0" become "! list.isEmpty()". The negation goes in
        // front of the variable, so both positions shift by the two inserted characters to keep
        // marking the variable.
        if (MemberReplacer.ReplaceProperty(ref code, variableEnd, "Count != 0", "isEmpty()") || MemberReplacer.ReplaceProperty(ref code, variableEnd, "Count > 0", "isEmpty()"))
        {
            code = code.Insert(variableStart, "! ");
            variableStart += "! ".Length;
            variableEnd += "! ".Length;
            return true;
        }

        if (MemberReplacer.ReplaceProperty(ref code, variableEnd, "Count", "size()"))
            return true;

        // Also maps a zero-argument getCount() call on the list to size().
        if (MemberReplacer.ReplaceMethod(ref code, variableEnd, "getCount", "size", 0))
            return true;

        // Java's add returns a boolean, not the new index. So when the call is the right side of a
        // plain assignment, the line is split into the add and a separate assignment of size() -
        // 1. For example, "    idx = list.Add(v);" becomes "    list.add(v);" plus a new line "
        // idx = list.size() - 1;".
        if (MemberReplacer.ReplaceProperty(ref code, variableEnd, "Add", "add"))
        {
            if (variableStart > 2 && code.LastCodeCharacterAt(variableStart - 1) == '=')
            {
                var equalsIndex = code.LastIndexOf('=', variableStart);

                // Skips "==" and "!=" comparisons, and any '=' inside round brackets. Only a
                // top-level assignment can be split into two statements.
                if (code[equalsIndex - 1] != '=' && code[equalsIndex - 1] != '!' && !code.IsWithinBrackets(equalsIndex, BracketType.Round))
                {
                    var indexStatement = code.Substring(0, variableStart) + variableName + ".size() - 1";

                    indexStatement += ";";

                    // Rebuilds the whole string as one statement line. Everything before the
                    // variable is dropped from the first statement and reused as the prefix of the
                    // second. The variable positions are not updated afterwards.
                    code = code.GetIndentation() + code.Substring(variableStart) + "\r\n" + indexStatement;
                }
            }

            return true;
        }

        if (MemberReplacer.ReplaceMethod(ref code, variableEnd, "Clear", "clear", 0))
            return true;

        if (MemberReplacer.ReplaceMethod(ref code, variableEnd, "Contains", "contains", 1))
            return true;

        // C# Remove removes by value. On a Java list of Integer, remove(int) removes by index. So
        // a lone argument on an int, short or long list (or an unsigned one) is cast to its boxed
        // type, which selects the by-value overload. For example, "ids.Remove(5)" on "List<int>"
        // becomes "ids.remove((Integer)5)".
        if (variableEnd < code.Length && code.StartsWith(variableEnd, ".Remove("))
        {
            var openParen = code.IndexOf('(', variableEnd);
            var closeParen = code.IndexOfClosingParen(openParen);

            if (closeParen > -1)
            {
                var argument = code.Substring(openParen + 1, closeParen - openParen - 1);

                if (argument.Length > 0 && argument.SplitAtCodeCharacter(',', false).Length == 1)
                {
                    // The type-argument text is compared literally, so only these exact spellings
                    // get a cast. Other element types keep their argument unchanged.
                    var typeArguments = variableType.GetTypeArgumentList();

                    if (typeArguments == "<int>" || typeArguments == "<uint>")
                        code = code.ReplaceRange(openParen + 1, closeParen - openParen - 1, $"(Integer){argument}");
                    else if (typeArguments == "<short>" || typeArguments == "<ushort>")
                        code = code.ReplaceRange(openParen + 1, closeParen - openParen - 1, $"(Short){argument}");
                    else if (typeArguments == "<long>" || typeArguments == "<ulong>")
                        code = code.ReplaceRange(openParen + 1, closeParen - openParen - 1, $"(Long){argument}");

                    // variableEnd + 1 skips the dot. The argument rewrite above lies after the
                    // name, so "Remove" is still at this position.
                    code = code.ReplaceRange(variableEnd + 1, "Remove".Length, "remove");
                }
            }
        }

        // The first ')' after the variable is the one closing ".Min()". The span from the variable
        // to it becomes "java.util.Collections.min(list)"; the Max branch below works the same
        // way.
        if (variableEnd < code.Length && code.StartsWith(variableEnd, ".Min()"))
        {
            var closeParen = code.IndexOf(')', variableEnd);

            code = code.Remove(variableStart, 1 + closeParen - variableStart).Insert(variableStart, "java.util.Collections.min(" + variableName + ")");

            return true;
        }

        if (variableEnd < code.Length && code.StartsWith(variableEnd, ".Max()"))
        {
            var closeParen = code.IndexOf(')', variableEnd);

            code = code.Remove(variableStart, 1 + closeParen - variableStart).Insert(variableStart, "java.util.Collections.max(" + variableName + ")");

            return true;
        }

        return false;
    }

    /// <summary>
    /// Returns true only for an exact, case-sensitive match against this fixed list. The list mixes
    /// Java names (BigDecimal, Date, LocalDateTime) with C# names, both short and
    /// "System."-qualified.
    /// </summary>
    public static bool IsNonPrimitiveValueType(string typeName)
    {
        switch (typeName)
        {
            case "java.math.BigDecimal":
            case "java.math.BigInteger":
            case "java.util.Date":
            case "System.UIntPtr":
            case "java.time.LocalDateTime":
            case "Guid":
            case "System.Guid":
            case "TimeSpan":
            case "System.TimeSpan":
            case "IntPtr":
            case "System.IntPtr":
            case "UIntPtr":
                return true;
            default:
                return false;
        }
    }

    /// <summary>
    /// True only for these seven member names, compared exactly.
    /// </summary>
    private static bool IsObjectMethod(string memberName)
    {
        switch (memberName)
        {
            case "CompareTo":
            case "Equals":
            case "GetHashCode":
            case "GetTypeCode":
            case "GetType":
            case "ToString":
            case "MemberwiseClone":
                return true;
            default:
                return false;
        }
    }

    /// <summary>
    /// typeName must be the "System."-qualified .NET name. Each type accepts only the static
    /// members listed under it. Any other type, such as System.String or System.Decimal, always
    /// gives false, because its case breaks out to the final return.
    /// </summary>
    private static bool IsStaticPrimitiveMember(string memberName, string typeName)
    {
        switch (typeName)
        {
            case "System.Boolean":
                if (memberName == "Parse" || memberName == "TryParse" || memberName == "TrueString" || memberName == "FalseString")
                    return true;
                break;
            case "System.Byte":
            case "System.SByte":
            case "System.Int16":
            case "System.Int32":
            case "System.Int64":
            case "System.UInt16":
            case "System.UInt32":
            case "System.UInt64":
                if (memberName == "Parse" || memberName == "TryParse" || memberName == "MaxValue" || memberName == "MinValue")
                    return true;
                break;
            case "System.Double":
            case "System.Single":
                switch (memberName)
                {
                    case "IsInfinity":
                    case "IsNaN":
                    case "Parse":
                    case "IsNegativeInfinity":
                    case "IsPositiveInfinity":
                    case "TryParse":
                    case "MaxValue":
                    case "MinValue":
                    case "Epsilon":
                    case "NaN":
                    case "NegativeInfinity":
                    case "PositiveInfinity":
                        return true;
                }
                break;
            case "System.Char":
                switch (memberName)
                {
                    case "GetNumericValue":
                    case "IsLetterOrDigit":
                    case "GetUnicodeCategory":
                    case "IsControl":
                    case "IsDigit":
                    case "IsLower":
                    case "ToLower":
                    case "IsUpper":
                    case "ToUpper":
                    case "IsLetter":
                    case "IsNumber":
                    case "IsSymbol":
                    case "MaxValue":
                    case "MinValue":
                    case "IsPunctuation":
                    case "IsSeparator":
                    case "IsSurrogate":
                    case "IsWhiteSpace":
                    case "Parse":
                        return true;
                }
                break;
        }

        return false;
    }

    /// <summary>
    /// Maps a type spelling to its .NET full name. Inputs include Java spellings (String, boolean,
    /// BigDecimal, Object) and C# keywords with no Java counterpart (sbyte, ushort, uint, ulong).
    /// For example, "boolean" gives "System.Boolean" and "float" gives "System.Single". Any other
    /// name, including "System.String" itself, gives an empty string.
    /// </summary>
    public static string GetSystemTypeName(string javaTypeName)
    {
        switch (javaTypeName)
        {
            case "String":
                return "System.String";
            case "float":
                return "System.Single";
            case "boolean":
                return "System.Boolean";
            case "double":
                return "System.Double";
            case "byte":
                return "System.Byte";
            case "sbyte":
                return "System.SByte";
            case "char":
                return "System.Char";
            case "java.math.BigDecimal":
                return "System.Decimal";
            case "java.math.BigInteger":
                return "System.Numerics.BigInteger";
            case "Object":
                return "System.Object";
            case "short":
                return "System.Int16";
            case "ushort":
                return "System.UInt16";
            case "int":
                return "System.Int32";
            case "uint":
                return "System.UInt32";
            case "long":
                return "System.Int64";
            case "ulong":
                return "System.UInt64";
            default:
                return "";
        }
    }

    /// <summary>
    /// Runs the member passes in this fixed order on the same string, so each pass sees the output
    /// of the passes before it.
    /// </summary>
    public static void ConvertMemberCalls(ref string code)
    {
        ConvertStringMembers(ref code);
        ConvertMathMembers(ref code);
        ConvertCharMembers(ref code);

        ConvertHexToString(ref code);
        ConvertConvertClassCalls(ref code);
        ConvertDateTimeMembers(ref code);
        ConvertConsoleMembers(ref code);
        ConvertEnvironmentMembers(ref code);
    }

    /// <summary>
    /// Turns ".ToString("x")" on an int or long expression into Integer.toHexString or
    /// Long.toHexString. The "X" variant adds ".toUpperCase()". For example, "n.ToString("X")" with
    /// an int n becomes "Integer.toHexString(n).toUpperCase()". Calls on any other kind of
    /// expression are left alone, and the search moves on past them.
    /// </summary>
    private static void ConvertHexToString(ref string code)
    {
        var index = -1;

        while ((index = code.IndexOfCode(".ToString(\"x\")", index + 1)) > -1)
        {
            if (App.CancelRequested)
                return;

            var expression = code.GetExpressionBefore(index, ExpressionOptions.None);
            var kind = TypeHelpers.GetPrimitiveKind(expression.Trim());
            var expressionStart = code.StartIndexOfExpression(expression, index);
            // The format literal contains no ')', so the first ')' after the match closes the
            // ToString call. The replaced span runs from the start of the expression through that
            // parenthesis.
            var closeParen = code.IndexOf(')', index);

            if (kind == PrimitiveKind.Int)
                code = code.ReplaceRange(expressionStart, 1 + closeParen - expressionStart, $"Integer.toHexString({expression})");
            else if (kind == PrimitiveKind.Long)
                code = code.ReplaceRange(expressionStart, 1 + closeParen - expressionStart, $"Long.toHexString({expression})");
        }

        index = -1;

        while ((index = code.IndexOfCode(".ToString(\"X\")", index + 1)) > -1)
        {
            if (App.CancelRequested)
                return;

            var expression = code.GetExpressionBefore(index, ExpressionOptions.None);
            var kind = TypeHelpers.GetPrimitiveKind(expression.Trim());
            var expressionStart = code.StartIndexOfExpression(expression, index);
            var closeParen = code.IndexOf(')', index);

            if (kind == PrimitiveKind.Int)
                code = code.ReplaceRange(expressionStart, 1 + closeParen - expressionStart, $"Integer.toHexString({expression}).toUpperCase()");
            else if (kind == PrimitiveKind.Long)
                code = code.ReplaceRange(expressionStart, 1 + closeParen - expressionStart, $"Long.toHexString({expression}).toUpperCase()");
        }
    }

    /// <summary>
    /// Converts an object creation at the variable only when something follows its closing
    /// parenthesis. A creation at the end of the code, or one followed by ';' or ')', is returned
    /// unchanged. A fresh converter is built from the class, method and scope looked up for
    /// variableName, with an empty symbol collection.
    /// </summary>
    private static void ConvertNewExpressionAt(ref string code, string variableName, ref int variableStart, ref int variableEnd)
    {
        var openParen = code.IndexOf('(', variableEnd);

        if (openParen > -1)
        {
            var closeParen = code.IndexOfClosingParen(openParen);

            if (closeParen > -1)
            {
                var afterParen = closeParen + 1;

                if (afterParen == code.Length || code[afterParen] == ';' || code[afterParen] == ')')
                    return;

                CodeParser.GetConverterContext(variableName, out var className, out var methodName, out var scope);

                var originalStart = variableStart;
                var converter = new CodeConverter(className, methodName, scope, new SymbolCollection(), false, ConversionMode.None);
                var nestingLevel = -1;
                CodeConverter.ConvertObjectCreation(converter, ref code, true, "", ref variableStart, ref afterParen, false, null, ref nestingLevel, null, out _, null);

                // Whatever distance the conversion moved variableStart, variableEnd moves by the
                // same amount, so the span keeps the variable's length.
                variableEnd += variableStart - originalStart;
            }
        }
    }

    /// <summary>
    /// Adds the interface categories implied by one interface name to the set. Since bases is a
    /// HashSet, categories repeated across several interfaces are stored once. In each test
    /// '&amp;&amp;' binds tighter than '||'. So a fully qualified name matches whatever
    /// typeArgumentCount is, while a short name is told apart by its count. For example, "IList"
    /// with one type argument adds GenericList, GenericCollection and GenericEnumerable. Names not
    /// listed add nothing.
    /// </summary>
    public static void AddInterfaceBases(string interfaceName, int typeArgumentCount, HashSet<InterfaceBase> bases)
    {
        if (interfaceName == "System.IComparable" || interfaceName == "IComparable")
        {
            bases.Add(InterfaceBase.Comparable);
            return;
        }

        if (interfaceName == "System.IDisposable" || interfaceName == "IDisposable")
        {
            bases.Add(InterfaceBase.Disposable);
            return;
        }

        if (interfaceName == "System.Collections.Generic.IEnumerable" || interfaceName == "IEnumerable" && typeArgumentCount > 0)
        {
            bases.Add(InterfaceBase.GenericEnumerable);
            return;
        }

        if (interfaceName == "System.Collections.IEnumerable" || interfaceName == "IEnumerable" && typeArgumentCount == 0)
        {
            bases.Add(InterfaceBase.NonGenericEnumerable);
            return;
        }

        if (interfaceName == "System.Collections.Generic.IComparer" || interfaceName == "IComparer" && typeArgumentCount > 0)
        {
            bases.Add(InterfaceBase.GenericComparer);
            return;
        }

        if (interfaceName == "System.Collections.IComparer" || interfaceName == "IComparer" && typeArgumentCount == 0)
        {
            bases.Add(InterfaceBase.NonGenericComparer);
            return;
        }

        if (interfaceName == "System.Collections.Generic.IDictionary" || interfaceName == "IDictionary" && typeArgumentCount > 0)
        {
            bases.Add(InterfaceBase.GenericDictionary);
            bases.Add(InterfaceBase.GenericCollection);
            bases.Add(InterfaceBase.GenericEnumerable);
            return;
        }

        if (interfaceName == "System.Collections.IDictionary" || interfaceName == "IDictionary" && typeArgumentCount == 0)
        {
            bases.Add(InterfaceBase.NonGenericDictionary);
            bases.Add(InterfaceBase.NonGenericCollection);
            bases.Add(InterfaceBase.NonGenericEnumerable);
            return;
        }

        if (interfaceName == "System.Collections.Generic.IList" || interfaceName == "IList" && typeArgumentCount > 0)
        {
            bases.Add(InterfaceBase.GenericList);
            bases.Add(InterfaceBase.GenericCollection);
            bases.Add(InterfaceBase.GenericEnumerable);
            return;
        }

        if (interfaceName == "System.Collections.IList" || interfaceName == "IList" && typeArgumentCount == 0)
        {
            bases.Add(InterfaceBase.NonGenericList);
            bases.Add(InterfaceBase.NonGenericCollection);
            bases.Add(InterfaceBase.NonGenericEnumerable);
            return;
        }

        if (interfaceName == "System.Collections.Generic.ICollection" || interfaceName == "ICollection" && typeArgumentCount > 0)
        {
            bases.Add(InterfaceBase.GenericCollection);
            bases.Add(InterfaceBase.GenericEnumerable);
            return;
        }

        if (interfaceName == "System.Collections.ICollection" || interfaceName == "ICollection" && typeArgumentCount == 0)
        {
            bases.Add(InterfaceBase.NonGenericCollection);
            bases.Add(InterfaceBase.NonGenericEnumerable);
            return;
        }

        // ISet has no category of its own; it adds only the generic collection and enumerable
        // categories.
        if (interfaceName == "System.Collections.Generic.ISet" || interfaceName == "ISet" && typeArgumentCount > 0)
        {
            bases.Add(InterfaceBase.GenericCollection);
            bases.Add(InterfaceBase.GenericEnumerable);
        }
    }

    /// <summary>
    /// When System is imported, or assumed to be, bare "Guid" words are qualified first, so one
    /// search pattern catches both spellings. Then "new System.Guid(s)" with a single string
    /// argument becomes "java.util.UUID.fromString(s)". Other constructor forms are left as they
    /// are.
    /// </summary>
    public static void ConvertGuidCreation(ref string code)
    {
        if (Imports.IsImported("System") || ConversionOptions.AssumeSystemImported)
            code = code.ReplaceWholeWordInCode("Guid", "System.Guid", true, true);

        var index = -1;

        while ((index = code.IndexOfWholeWordInCode("new System.Guid(", index + 1)) > -1)
        {
            if (App.CancelRequested)
                return;

            var openParen = code.IndexOf('(', index);
            var closeParen = code.IndexOfClosingParen(openParen);

            if (closeParen > -1)
            {
                var argument = code.Substring(openParen + 1, closeParen - openParen - 1);

                if (argument.Length > 0 && argument.SplitAtCodeCharacter(',', false).Length == 1 && TypeHelpers.IsStringExpression(argument))
                    code = code.ReplaceRange(index, 1 + closeParen - index, "java.util.UUID.fromString(" + argument + ")");
            }
        }
    }

    /// <summary>
    /// Removes the "new ThreadStart(...)" wrapper and keeps only its single argument. A short name
    /// is qualified first, but only when it resolves to the System.Threading type. When the
    /// wrapper's ')' is not on this line and the line ends with "=&gt;", the lambda body spans the
    /// following lines. In that case the ')' right after the body's closing brace is removed from
    /// lines, and the opening "new ...ThreadStart(" is removed from code.
    /// </summary>
    public static void ConvertThreadStart(ref string code, List<string> lines, int lineIndex)
    {
        if (TypeHelpers.ResolvesTo("ThreadStart", "System.Threading.ThreadStart"))
            code = code.ReplaceWholeWordInCode("new ThreadStart", "new System.Threading.ThreadStart", true, true);

        var index = -1;

        while ((index = code.IndexOfWholeWordInCode("new System.Threading.ThreadStart(", index + 1)) > -1)
        {
            if (App.CancelRequested)
                return;

            var openParen = code.IndexOf('(', index);
            var closeParen = code.IndexOfClosingParen(openParen);

            if (closeParen > -1)
            {
                var argument = code.Substring(openParen + 1, closeParen - openParen - 1);

                if (argument.Length > 0 && argument.SplitAtCodeCharacter(',', false).Length == 1)
                    code = code.ReplaceRange(index, 1 + closeParen - index, argument);
            }
            else if (code.EndsWith("=>"))
            {
                // For example, "var t = new Thread(new ThreadStart(() =>" followed by "{", a body,
                // and "}));" leaves "var t = new Thread(() =>" and "});".
                var braceLine = lines.IndexOfNextLineWithAnyCode(lineIndex + 1);

                if (braceLine > -1 && lines[braceLine].StartsWith(0, '{'))
                {
                    var closingBraceLine = lines.IndexOfAnyClosingBrace(braceLine);

                    if (closingBraceLine > -1)
                    {
                        int parenLine;
                        int parenIndex;

                        var braceIndex = lines[closingBraceLine].IndexOf('}');

                        if (lines[closingBraceLine].TryGetCharacter(braceIndex + 1) == ')')
                        {
                            parenLine = closingBraceLine;
                            parenIndex = lines[closingBraceLine].IndexOf(')', braceIndex + 1);
                        }
                        else
                        {
                            var nextLine = lines.IndexOfNextLineWithAnyCode(closingBraceLine + 1);

                            // If no matching ')' is found after the body, the method returns at
                            // once and leaves this and any later matches unchanged.
                            if (nextLine == -1)
                                return;

                            if (lines[nextLine].StartsWith(0, ')'))
                            {
                                parenLine = nextLine;
                                parenIndex = lines[nextLine].IndexOf(')');
                            }
                            else
                                return;
                        }

                        // The ')' and the opening "new ...ThreadStart(" are removed together, so
                        // the parentheses across the lines stay balanced.
                        lines[parenLine] = lines[parenLine].Remove(parenIndex, 1);
                        code = code.Remove(index, 1 + openParen - index);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Qualified names and the short names IntPtr, UIntPtr and Version count at once. The short
    /// names Cursor, HtmlDocument and SecurityIdentifier count only when they resolve to the listed
    /// framework type, since such a short name could stand for some other type.
    /// </summary>
    public static bool IsTypeWithoutJavaEquivalent(string typeName)
    {
        switch (typeName)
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
                return TypeHelpers.ResolvesTo(typeName, "System.Windows.Forms.Cursor");
            case "System.Windows.Forms.HtmlDocument":
                return true;
            case "HtmlDocument":
                return TypeHelpers.ResolvesTo(typeName, "System.Windows.Forms.HtmlDocument");
            case "System.Security.Principal.SecurityIdentifier":
                return true;
            case "SecurityIdentifier":
                return TypeHelpers.ResolvesTo(typeName, "System.Security.Principal.SecurityIdentifier");
            default:
                return false;
        }
    }

    /// <summary>
    /// Query syntax is reported as unsupported and is not rewritten. Method chains are converted
    /// only when one of the six calls checked by ContainsLinqMethodCall appears.
    /// </summary>
    public static void ConvertLinqCalls(ref string code)
    {
        if (ContainsQuerySyntax(code))
        {
            NotSupported.Report(NotSupportedFeature.NoEquivalentToLINQQuerySyntax);
        }
        else if (ContainsLinqMethodCall(code))
        {
            ConvertLinqMethodChains(ref code);
        }
    }

    /// <summary>
    /// For each starting name in _g1547, finds ".Name(" calls that are directly followed by a call
    /// to a name in _g1430, then walks the chain and renames each call to its Java stream form. For
    /// example, if Select and ToList are in _g1430, "xs.Where(p).Select(f).ToList()" becomes
    /// "xs.stream().filter(p).map(f).collect(Collectors.toList())". Lambda bodies are not changed.
    /// </summary>
    private static void ConvertLinqMethodChains(ref string code)
    {
        foreach (var methodName in _g1547)
        {
            var index = -1;

            while ((index = code.IndexOfCode("." + methodName + "(", index + 1)) > -1)
            {
                if (App.CancelRequested)
                    return;

                // Matches that are not an invoked member are skipped, and the search resumes one
                // character later.
                if (code.GetInvokedMember(index + 1).Length == 0)
                    continue;

                var openParen = code.IndexOf('(', index);
                var closeParen = code.IndexOfClosingParen(openParen);

                // An unbalanced parenthesis ends the whole pass, not just this match.
                if (closeParen == -1)
                    return;

                if (closeParen + 1 < code.Length && code.TryGetCharacter(closeParen + 1) == '.')
                {
                    var nextMethod = code.ReadIdentifier(closeParen + 2);

                    if (nextMethod.Length > 0 && _g1430.Contains(nextMethod))
                    {
                        var nextMethodStart = code.LastIndexOfVariableName(nextMethod, closeParen + 2);

                        if (code.TryGetCharacter(nextMethodStart + nextMethod.Length) == '(')
                        {
                            string currentMethod;
                            var continueChain = true;
                            int currentStart;

                            // Only Where and OrderBy starters get ".stream()" inserted. Any other
                            // starter keeps its text, and the walk continues from its original
                            // parenthesis.
                            if (methodName == "Where")
                            {
                                code = code.ReplaceRange(index, ".Where".Length, ".stream().filter");

                                // The rewrite made the text longer, so the starter's '(' is found
                                // again by searching back for the new name.
                                var filterIndex = code.LastIndexOfVariableName("filter", index);
                                openParen = code.IndexOf('(', filterIndex);
                            }
                            else if (methodName == "OrderBy")
                            {
                                code = code.ReplaceRange(index, ".OrderBy".Length, ".stream().sorted");
                                openParen = code.IndexOf('(', code.LastIndexOfVariableName("sorted", index));
                            }

                            closeParen = code.IndexOfClosingParen(openParen);
                            // The next method's position is recomputed because the text in front
                            // of it grew.
                            nextMethodStart = code.LastIndexOfVariableName(nextMethod, closeParen + 1);

                            currentMethod = nextMethod;
                            currentStart = nextMethodStart;

                            // Each pass renames the current call, finds its argument list, and
                            // continues only if a '.' followed by an identifier and '(' comes
                            // right after it. Names missing from the switch keep their text, but
                            // the walk still passes over them.
                            while (true)
                            {
                                switch (currentMethod)
                                {
                                    case "Aggregate":
                                        code = code.ReplaceRange(currentStart, currentMethod.Length, "reduce");
                                        break;
                                    case "All":
                                        code = code.ReplaceRange(currentStart, currentMethod.Length, "allMatch");
                                        break;
                                    case "Any":
                                        code = code.ReplaceRange(currentStart, currentMethod.Length, "anyMatch");
                                        break;
                                    case "AsParallel":
                                        code = code.ReplaceRange(currentStart, currentMethod.Length, "parallel");
                                        break;
                                    case "Average":
                                        code = code.ReplaceRange(currentStart, currentMethod.Length, "average");
                                        break;
                                    case "Concat":
                                        code = code.ReplaceRange(currentStart, currentMethod.Length, "concat");
                                        break;
                                    case "Count":
                                        code = code.ReplaceRange(currentStart, currentMethod.Length, "count");
                                        break;
                                    case "Distinct":
                                        code = code.ReplaceRange(currentStart, currentMethod.Length, "distinct");
                                        break;
                                    case "First":
                                        code = code.ReplaceRange(currentStart, currentMethod.Length, "findFirst");
                                        break;
                                    case "ForEach":
                                        code = code.ReplaceRange(currentStart, currentMethod.Length, "forEach");
                                        break;
                                    case "Max":
                                        code = code.ReplaceRange(currentStart, currentMethod.Length, "max");
                                        break;
                                    case "Min":
                                        code = code.ReplaceRange(currentStart, currentMethod.Length, "min");
                                        break;
                                    case "OrderBy":
                                        code = code.ReplaceRange(currentStart, currentMethod.Length, "sorted");
                                        break;
                                    case "Select":
                                        code = code.ReplaceRange(currentStart, currentMethod.Length, "map");
                                        break;
                                    case "Skip":
                                        code = code.ReplaceRange(currentStart, currentMethod.Length, "skip");
                                        break;
                                    case "Sum":
                                        code = code.ReplaceRange(currentStart, currentMethod.Length, "sum");
                                        break;
                                    case "Take":
                                        code = code.ReplaceRange(currentStart, currentMethod.Length, "limit");
                                        break;
                                    case "ToArray":
                                        code = code.ReplaceRange(currentStart, currentMethod.Length, "toArray");
                                        break;
                                    case "ToDictionary":
                                        // "ToDictionary(k, v)" becomes
                                        // "collect(Collectors.toMap(k, v))". Without a '(' right
                                        // after the name, the call is left unchanged.
                                        var afterToDictionary = currentStart + "ToDictionary".Length;

                                        if (code.TryGetCharacter(afterToDictionary) != '(')
                                            break;

                                        var argumentsOpen = code.IndexOf('(', afterToDictionary);
                                        var argumentsClose = code.IndexOfClosingParen(argumentsOpen);

                                        if (argumentsClose == -1)
                                            return;

                                        var arguments = code.Substring(argumentsOpen + 1, argumentsClose - argumentsOpen - 1);

                                        code = code.ReplaceRange(currentStart, 1 + argumentsClose - currentStart, "collect(Collectors.toMap(" + arguments + "))");

                                        break;
                                    case "ToList":
                                        var afterToList = currentStart + "ToList".Length;

                                        // Only the argument-free "ToList()" form is rewritten.
                                        if (!code.StartsWith(afterToList, "()"))
                                            break;

                                        code = code.ReplaceRange(currentStart, "ToList()".Length, "collect(Collectors.toList())");

                                        break;
                                    case "Where":
                                        code = code.ReplaceRange(currentStart, currentMethod.Length, "filter");
                                        break;
                                }

                                // After a rename, the first '(' after currentStart opens the
                                // renamed call. For a rewritten ToDictionary, that is the '(' of
                                // "collect", whose closing parenthesis covers the whole collect
                                // call.
                                openParen = code.IndexOf('(', currentStart);
                                closeParen = code.IndexOfClosingParen(openParen);

                                if (closeParen == -1)
                                    return;

                                if (closeParen + 1 < code.Length && code.TryGetCharacter(closeParen + 1) == '.')
                                {
                                    currentMethod = code.ReadIdentifier(closeParen + 2);

                                    if (currentMethod.Length == 0)
                                        continueChain = false;

                                    currentStart = code.LastIndexOfVariableName(currentMethod, closeParen + 2);

                                    var afterMethodName = currentStart + currentMethod.Length;

                                    if (afterMethodName == code.Length || code.TryGetCharacter(afterMethodName) != '(')
                                        continueChain = false;
                                }
                                else
                                    continueChain = false;

                                // Cancellation is checked once per step of the chain, and the walk
                                // stops once the chain has no further call.
                                if (App.CancelRequested)
                                    return;
                                else if (!continueChain)
                                    break;
                            }
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Only these six calls enable the chain pass, even though the pass itself starts from the
    /// names in _g1547.
    /// </summary>
    private static bool ContainsLinqMethodCall(string code)
    {
        return code.IndexOfCode(".Where(", 0) > -1
            || code.IndexOfCode(".Distinct(", 0) > -1
            || code.IndexOfCode(".OrderBy(", 0) > -1
            || code.IndexOfCode(".OrderByDescending(", 0) > -1
            || code.IndexOfCode(".ThenBy(", 0) > -1
            || code.IndexOfCode(".ThenByDescending(", 0) > -1;
    }

    /// <summary>
    /// Only the first whole-word "from" in the code is examined. If '(', '.' or '{' follows it, it
    /// is treated as an ordinary identifier. Otherwise it counts as query syntax unless a local,
    /// parameter, field or property named "from" exists. For example, "from x in xs select x" gives
    /// true. A "from" at the very end of the code gives false.
    /// </summary>
    private static bool ContainsQuerySyntax(string code)
    {
        var fromIndex = code.IndexOfWholeWordInCode("from", 0);

        if (fromIndex > -1)
        {
            var afterFrom = fromIndex + "from".Length;

            if (afterFrom < code.Length)
            {
                switch (code.TryGetCharacter(afterFrom))
                {
                    case '(':
                    case '.':
                    case '{':
                        break;
                    default:
                        if (!CurrentConversion.Symbols.IsLocalVariable("from") && !CurrentConversion.Symbols.IsParameter("from") && !CurrentConversion.Symbols.IsField("from") && !CurrentConversion.Symbols.IsProperty("from"))
                            return true;
                        break;
                }
            }
        }

        return false;
    }

    /// <summary>
    /// Replaces ".toString()" on a numeric or character literal, or on a primitive variable, with
    /// String.valueOf. Outer parentheses are stripped first. For example, "(count).toString()"
    /// becomes "String.valueOf(count)". The span replaced runs from the start of the expression to
    /// just past ".toString()". Any other receiver is left unchanged.
    /// </summary>
    public static void ConvertPrimitiveToString(ref string code)
    {
        var index = -1;

        while ((index = code.IndexOfCode(".toString()", index + 1)) > -1)
        {
            if (App.CancelRequested)
                return;

            var expression = code.GetExpressionBefore(index, ExpressionOptions.None);

            if (expression.Length > 0)
            {
                var value = expression.Trim().StripOuterParentheses();
                var expressionStart = code.StartIndexOfExpression(expression, index);

                if (value.IsNumericLiteral() || value.IsCharacterLiteral() || PrimitiveVariables.IsPrimitiveVariable(value))
                {
                    var afterCall = index + ".toString()".Length;

                    code = code.ReplaceRange(expressionStart, afterCall - expressionStart, "String.valueOf(" + value + ")");
                }
            }
        }
    }
}
