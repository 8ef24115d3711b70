using System;
using System.Collections.Generic;

/// <summary>
/// Type facts about names and expressions of converted code: the built-in kind of a type name, and
/// the type of an expression found from its literal form, an object creation, a cast, a variable of
/// the symbol table or a library call.
/// </summary>
internal static class TypeResolver
{
	/// <summary>
	/// The built-in kind a type name stands for, or None for any other type: _g3783's table, except
	/// that the simple Java date names "Date" and "LocalDateTime" are left to the converted code.
	/// </summary>
	public static PrimitiveKind PrimitiveKindOf(string typeName)
	{
		if (typeName == null)
			return PrimitiveKind.None;
		string name = typeName.Trim();
		return name == "Date" || name == "LocalDateTime" ? PrimitiveKind.None : _g3783._g3858(name);
	}

	/// <summary>MethodConversion's name for <see cref="PrimitiveKindOf"/>.</summary>
	public static PrimitiveKind GetKind(string typeName) => PrimitiveKindOf(typeName);

	/// <summary>True for the nullable wrapper type names (C# Nullable or Java Optional).</summary>
	public static bool IsNullableType(string typeName)
	{
		switch (typeName)
		{
			case "Nullable":
			case "System.Nullable":
			case "Optional":
			case "java.util.Optional":
				return true;
			default:
				return false;
		}
	}

	/// <summary>
	/// True when the expression can never be null: a literal (other than null) or an object or
	/// array creation.
	/// </summary>
	public static bool IsNonNullValue(string code)
	{
		string trimmed = ExpressionParser.StripParentheses(code);
		return NumberHelper.IsNumericLiteral(trimmed) || CodeText.IsStringLiteral(trimmed) || CodeText.IsCharLiteral(trimmed) || CodeText.IsBooleanLiteral(trimmed) || (CodeText.MatchesAt(trimmed, 0, "new", false, true, true) && !ExpressionParser.NeedsParentheses(trimmed));
	}

	/// <summary>
	/// Finds the type of an expression as a name, a type-argument part and an array part. With
	/// useLibraryCalls, a call is typed by the return type of the library catalogue entry; with
	/// useMemberChains, a dotted member is looked up in the symbol table as a whole.
	/// </summary>
	public static bool TryGetExpressionType(string code, out string typeName, out string typeArguments, out string arrayBrackets, bool useLibraryCalls, bool useMemberChains)
	{
		typeName = typeArguments = arrayBrackets = "";
		string expression = ExpressionParser.StripParentheses(code);
		if (expression.Length == 0)
			return false;

		if (CodeText.IsStringLiteral(expression))
			typeName = "String";
		else if (CodeText.IsCharLiteral(expression))
			typeName = "char";
		else if (CodeText.IsBooleanLiteral(expression))
			typeName = "boolean";
		else if (NumberHelper.IsNumericLiteral(expression))
			typeName = NumberHelper.LiteralTypeName(expression);
		else if (CodeText.MatchesAt(expression, 0, "new", false, true, true))
			SplitCreatedType(expression.Substring(3).Trim(), out typeName, out typeArguments, out arrayBrackets);
		else if (expression[0] == '(' && Brackets.FindClosing(expression, 0) is int close && close > 0 && close < expression.Length - 1 && IsCastType(expression.Substring(1, close - 1)))
			SplitTypeName(expression.Substring(1, close - 1).Trim(), out typeName, out typeArguments, out arrayBrackets);
		else if (IdentifierHelper.IsIdentifier(expression) && (useMemberChains || expression.IndexOf('.') == -1 || expression.StartsWith("this.")))
		{
			VariableInfo variable = SymbolTable.Instance.FindVariable(expression);
			if (variable != null && variable.IsResolved)
			{
				typeName = variable.DeclaredType.TypeName;
				typeArguments = variable.DeclaredType.TypeArguments;
				arrayBrackets = variable.DeclaredType.ArrayBrackets;
			}
		}
		else if (useLibraryCalls && expression[expression.Length - 1] == ')')
		{
			int open = Brackets.FindOpening(expression, expression.Length - 1);
			string name = open > 0 ? expression.Substring(0, open).Trim() : "";
			if (IdentifierHelper.IsIdentifier(name))
			{
				string arguments = Brackets.GetContents(expression, open, expression.Length - 1);
				int count = arguments.Trim().Length == 0 ? 0 : CodeText.SplitTopLevel(arguments, ',', false).Length;
				LibraryMethodData data = LibraryMethods.Instance.FindMethodData(name, count);
				if (data != null && !string.IsNullOrEmpty(data.ReturnType))
					SplitTypeName(data.ReturnType, out typeName, out typeArguments, out arrayBrackets);
			}
		}
		return typeName.Length > 0;
	}

	/// <summary>MethodConversion's form of <see cref="TryGetExpressionType"/> (array part before type arguments).</summary>
	public static bool TryResolve(string code, out string typeName, out string arrayBrackets, out string typeArguments, bool useLibraryCalls, bool useMemberChains)
	{
		return TryGetExpressionType(code, out typeName, out typeArguments, out arrayBrackets, useLibraryCalls, useMemberChains);
	}

	/// <summary>The built-in kind of an expression's type; None when not found, arrays and generics included.</summary>
	public static PrimitiveKind PrimitiveKindOfExpression(string code)
	{
		if (!TryGetExpressionType(code, out string typeName, out string typeArguments, out string arrayBrackets, true, false) || typeArguments.Length > 0 || arrayBrackets.Length > 0)
			return PrimitiveKind.None;
		return PrimitiveKindOf(typeName);
	}

	/// <summary>
	/// True when Java assigns a value of kind source to kind target without a cast (same kind or
	/// a widening primitive conversion). Unknown kinds are not assignable.
	/// </summary>
	public static bool IsAssignable(PrimitiveKind source, PrimitiveKind target)
	{
		if (source == PrimitiveKind.None || target == PrimitiveKind.None)
			return false;
		if (source == target)
			return true;
		int sourceRank = WideningRank(source), targetRank = WideningRank(target);
		if (sourceRank < 0 || targetRank < 0)
			return false;
		// char widens only to int and beyond; byte and short do not widen to char.
		if (target == PrimitiveKind.Char)
			return false;
		if (source == PrimitiveKind.Char)
			return targetRank >= WideningRank(PrimitiveKind.Int);
		return sourceRank < targetRank;
	}

	private static int WideningRank(PrimitiveKind kind)
	{
		switch (kind)
		{
			case PrimitiveKind.Byte:
			case PrimitiveKind.SByte:
				return 0;
			case PrimitiveKind.Short:
			case PrimitiveKind.UnsignedShort:
			case PrimitiveKind.Char:
				return 1;
			case PrimitiveKind.Int:
			case PrimitiveKind.UnsignedInt:
				return 2;
			case PrimitiveKind.Long:
			case PrimitiveKind.UnsignedLong:
				return 3;
			case PrimitiveKind.Float:
				return 4;
			case PrimitiveKind.Double:
				return 5;
			default:
				return -1;
		}
	}

	/// <summary>Splits "T&lt;A&gt;[n]..." or "T[] {..}" of an object creation into its parts.</summary>
	private static void SplitCreatedType(string created, out string typeName, out string typeArguments, out string arrayBrackets)
	{
		int end = 0;
		while (end < created.Length && (CodeText.IsWordChar(created[end]) || created[end] == '.'))
			end++;
		typeName = created.Substring(0, end);
		typeArguments = arrayBrackets = "";
		if (end < created.Length && created[end] == '<')
		{
			int close = CodeText.TypeArgumentsEnd(created, end);
			if (close > -1)
			{
				typeArguments = created.Substring(end, close + 1 - end);
				end = close + 1;
			}
		}
		while (end < created.Length && created[end] == '[')
		{
			int close = Brackets.FindClosing(created, end);
			if (close == -1)
				break;
			arrayBrackets += "[" + new string(',', CodeText.SplitTopLevel(created.Substring(end + 1, close - end - 1), ',', false).Length - 1) + "]";
			end = close + 1;
		}
	}

	/// <summary>Splits a type name such as "List&lt;int&gt;[]" into name, type arguments and array part.</summary>
	internal static void SplitTypeName(string type, out string typeName, out string typeArguments, out string arrayBrackets) => _g3309.Copyright_LorriVik_g3346(type.Trim(), out typeName, out typeArguments, out arrayBrackets);

	private static bool IsCastType(string text)
	{
		SplitTypeName(text, out string name, out _, out _);
		return name.Length > 0 && IdentifierHelper.IsIdentifier(name) && (PrimitiveKindOf(name) != PrimitiveKind.None || char.IsUpper(name[name.LastIndexOf('.') + 1]));
	}
}

/// <summary>DotNetMemberConverter's name for the type of an expression.</summary>
internal static class TypeInference
{
	public static ExpressionType TypeOf(string expression) => TypeResolver.PrimitiveKindOfExpression(expression);
}

/// <summary>Expression analysis used by the stream writer conversion.</summary>
internal static class TypeArgHelper
{
	/// <summary>
	/// Splits an argument into its value expression (stringArg), the same text when it is a
	/// numeric literal (numericArg) and the cast type when it starts with a cast (typeArg).
	/// </summary>
	public static void AnalyzeExpression(string expression, out string stringArg, out string numericArg, out string typeArg, bool useLibraryCalls, bool useMemberChains)
	{
		stringArg = expression.Trim();
		numericArg = NumberHelper.IsNumericLiteral(stringArg) ? stringArg : "";
		typeArg = "";
		if (stringArg.Length > 0 && stringArg[0] == '(')
		{
			int close = Brackets.FindClosing(stringArg, 0);
			if (close > 0 && close < stringArg.Length - 1 && TypeResolver.TryGetExpressionType(stringArg, out string castType, out _, out _, useLibraryCalls, useMemberChains) && stringArg.Substring(1, close - 1).Trim() == castType)
				typeArg = castType;
		}
	}

	/// <summary>
	/// The kind of an expression: a cast gives its type, a string literal or a concatenation with
	/// one gives String, anything else is typed by <see cref="TypeResolver"/>.
	/// </summary>
	public static ExpressionType GetExpressionType(string expression)
	{
		string trimmed = expression.Trim();
		PrimitiveKind kind = TypeResolver.PrimitiveKindOfExpression(trimmed);
		if (kind != PrimitiveKind.None)
			return kind;
		foreach (string part in CodeText.SplitTopLevel(trimmed, '+', false))
		{
			if (CodeText.IsStringLiteral(part.Trim()))
				return PrimitiveKind.String;
		}
		return PrimitiveKind.None;
	}

	/// <summary>
	/// True when the short type name stands for the given qualified name: the qualified name ends
	/// with it and no project type of that name hides it.
	/// </summary>
	public static bool ResolvesTo(string shortName, string qualifiedName)
	{
		return qualifiedName.EndsWith("." + shortName, StringComparison.Ordinal) && !SymbolTable.Instance.IsUserDefinedType(shortName);
	}
}

/// <summary>A conversion that wraps a value for a Java type with no literal form (decimal → BigDecimal).</summary>
internal sealed class WrapperConversion
{
	public WrapperConversion(string wrapperType)
	{
		WrapperType = wrapperType;
	}

	/// <summary>The Java class the value is wrapped in.</summary>
	public string WrapperType { get; }
}

/// <summary>Java defaults, wrappers and casts for built-in kinds.</summary>
internal static class PrimitiveMapper
{
	/// <summary>True for kinds whose nullable form has a plain Java wrapper class (Integer, Double, …).</summary>
	public static bool IsSpecialNullable(PrimitiveKind kind) => TypeConversions.GetWrapperTypeName(JavaName(kind)) != JavaName(kind) || kind == PrimitiveKind.Boolean;

	/// <summary>Gives the wrapper conversion a value of the kind needs when assigned; only decimal has one.</summary>
	public static bool TryGetWrapper(PrimitiveKind kind, out WrapperConversion conversion)
	{
		conversion = kind == PrimitiveKind.Decimal ? new WrapperConversion("java.math.BigDecimal") : null;
		return conversion != null;
	}

	/// <summary>
	/// Wraps a numeric literal or a numeric expression in the wrapper class. Returns false when
	/// the code is already wrapped or is not numeric.
	/// </summary>
	public static bool ApplyWrapper(ref string code, WrapperConversion conversion)
	{
		string trimmed = code.Trim();
		if (trimmed.Length == 0 || CodeText.StartsWith(trimmed, "new " + conversion.WrapperType) || CodeText.StartsWith(trimmed, conversion.WrapperType + "."))
			return false;
		if (NumberHelper.IsNumericLiteral(trimmed))
		{
			code = "new " + conversion.WrapperType + "(\"" + trimmed.TrimEnd('m', 'M', 'd', 'D', 'f', 'F') + "\")";
			return true;
		}
		PrimitiveKind kind = TypeResolver.PrimitiveKindOfExpression(trimmed);
		if (kind == PrimitiveKind.None || kind == PrimitiveKind.Decimal || kind == PrimitiveKind.String || kind == PrimitiveKind.Boolean || kind == PrimitiveKind.Object || kind == PrimitiveKind.Date)
			return false;
		code = conversion.WrapperType + ".valueOf(" + trimmed + ")";
		return true;
	}

	/// <summary>
	/// The Java value of C# default for the kind; "" when the type is not known. Unlike
	/// _g2899._g2938, pointer-sized integers give "0" and reference kinds "null".
	/// </summary>
	public static string DefaultValueOf(PrimitiveKind kind)
	{
		switch (kind)
		{
			case PrimitiveKind.IntPtr:
			case PrimitiveKind.UIntPtr:
				return "0";
			case PrimitiveKind.String:
			case PrimitiveKind.Object:
			case PrimitiveKind.Date:
				return "null";
			default:
				return _g2899._g2938(kind);
		}
	}

	/// <summary>The cast that unboxes an Object value for a target type name: its Java wrapper; "" when none.</summary>
	public static string CastTypeFor(string typeName)
	{
		string javaName = JavaName(TypeResolver.PrimitiveKindOf(typeName));
		string wrapper = TypeConversions.GetWrapperTypeName(javaName);
		return wrapper != javaName ? wrapper : "";
	}

	/// <summary>
	/// The Java primitive spelling of a kind (unsigned kinds use the signed type of the same size):
	/// _g3679's Java name of the kind when that is a primitive, else "".
	/// </summary>
	internal static string JavaName(PrimitiveKind kind)
	{
		string name = _g3679.ElvaLin_g3746(kind);
		return _g4249._g4050._g3180(name) ? name : "";
	}
}

/// <summary>Tests for numeric literals as they appear in converted code (C# suffixes allowed).</summary>
internal static class NumberHelper
{
	/// <summary>True for a decimal, hex or binary literal with an optional sign, exponent and type suffix.</summary>
	public static bool IsNumericLiteral(string text)
	{
		string literal = text.Trim();
		if (literal.StartsWith("-") || literal.StartsWith("+"))
			literal = literal.Substring(1).TrimStart();
		if (literal.Length == 0)
			return false;
		if (IsIntegerLiteral(literal))
			return true;
		string body = literal.TrimEnd('f', 'F', 'd', 'D', 'm', 'M');
		return NumericLiterals.IsNumericLiteral(body);
	}

	/// <summary>True for an integer literal (decimal, hex or binary) with optional u/l suffixes.</summary>
	public static bool IsIntegerLiteral(string text)
	{
		string literal = text.Trim().TrimEnd('u', 'U', 'l', 'L').Replace("_", "");
		if (literal.Length == 0)
			return false;
		if (literal.StartsWith("0x", StringComparison.OrdinalIgnoreCase))
			return literal.Length > 2 && literal.Substring(2).TrimStart().Length == literal.Length - 2 && IsAll(literal.Substring(2), "0123456789abcdefABCDEF");
		if (literal.StartsWith("0b", StringComparison.OrdinalIgnoreCase))
			return literal.Length > 2 && IsAll(literal.Substring(2), "01");
		return IsAll(literal, "0123456789");
	}

	/// <summary>The type of a numeric literal from its form and suffix.</summary>
	internal static string LiteralTypeName(string literal)
	{
		string text = literal.Trim().ToLowerInvariant();
		if (text.EndsWith("m"))
			return "decimal";
		if (text.EndsWith("f") && !text.StartsWith("0x"))
			return "float";
		if (text.EndsWith("d") && !text.StartsWith("0x"))
			return "double";
		if (text.EndsWith("ul") || text.EndsWith("lu"))
			return "ulong";
		if (text.EndsWith("l"))
			return "long";
		if (text.EndsWith("u"))
			return "uint";
		if (!text.StartsWith("0x") && (text.IndexOf('.') > -1 || text.IndexOf('e') > -1))
			return "double";
		return "int";
	}

	private static bool IsAll(string text, string allowed)
	{
		if (text.Length == 0)
			return false;
		foreach (char c in text)
		{
			if (allowed.IndexOf(c) < 0)
				return false;
		}
		return true;
	}
}

/// <summary>Numeric literals without suffix, their suffixes and values; and the final-pass literal fixes.</summary>
internal static class NumericLiterals
{
	/// <summary>True for an unsuffixed decimal literal such as 12, 1.5 or 1e-3, or a hex literal.</summary>
	public static bool IsNumericLiteral(string text)
	{
		string literal = text.Trim().Replace("_", "");
		if (literal.Length == 0)
			return false;
		if (literal.StartsWith("0x", StringComparison.OrdinalIgnoreCase))
			return NumberHelper.IsIntegerLiteral(literal) && !CodeText.EndsWith(literal.ToLowerInvariant(), "l") && !CodeText.EndsWith(literal.ToLowerInvariant(), "u");
		bool digits = false, dot = false, exponent = false;
		for (int i = 0; i < literal.Length; i++)
		{
			char c = literal[i];
			if (char.IsDigit(c))
				digits = true;
			else if (c == '.' && !dot && !exponent && i + 1 < literal.Length && char.IsDigit(literal[i + 1]))
				dot = true;
			else if ((c == 'e' || c == 'E') && digits && !exponent)
			{
				exponent = true;
				if (i + 1 < literal.Length && (literal[i + 1] == '+' || literal[i + 1] == '-'))
					i++;
				if (i + 1 >= literal.Length)
					return false;
			}
			else
				return false;
		}
		return digits;
	}

	/// <summary>True when the literal ends with a one-letter C# type suffix (m, d, f, l, u).</summary>
	public static bool HasTypeSuffix(string text)
	{
		string literal = text.Trim();
		return literal.Length > 1 && "mMdDfFlLuU".IndexOf(literal[literal.Length - 1]) > -1 && !literal.StartsWith("0x", StringComparison.OrdinalIgnoreCase);
	}

	/// <summary>The value of an unsuffixed literal; hex literals are read as integers. 0 when unreadable.</summary>
	public static double ParseNumericLiteral(string text)
	{
		string literal = text.Trim().Replace("_", "");
		if (literal.StartsWith("0x", StringComparison.OrdinalIgnoreCase))
			return ulong.TryParse(literal.Substring(2), System.Globalization.NumberStyles.HexNumber, System.Globalization.CultureInfo.InvariantCulture, out ulong hex) ? hex : 0;
		return double.TryParse(literal, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out double value) ? value : 0;
	}

	/// <summary>
	/// Final-pass fix of the numeric literals in a Java line: C# suffixes that Java lacks are
	/// removed (m, u; ul becomes L) and a lower-case l suffix becomes L. Literal text in strings
	/// and comments is left alone.
	/// </summary>
	public static void Fixer(ref string line)
	{
		if (line.IndexOfAny("0123456789".ToCharArray()) == -1)
			return;
		bool[] code = CodeText.CodeMask(line);
		for (int i = 0; i < line.Length; i++)
		{
			if (!code[i] || !char.IsDigit(line[i]) || (i > 0 && (CodeText.IsWordChar(line[i - 1]) || line[i - 1] == '.')))
				continue;
			int end = i;
			bool hex = end + 1 < line.Length && line[end] == '0' && (line[end + 1] == 'x' || line[end + 1] == 'X');
			if (hex)
				end += 2;
			while (end < line.Length && (char.IsDigit(line[end]) || line[end] == '_' || line[end] == '.' || (hex && "abcdefABCDEF".IndexOf(line[end]) > -1)))
				end++;
			int suffixEnd = end;
			while (suffixEnd < line.Length && "uUlLmM".IndexOf(line[suffixEnd]) > -1)
				suffixEnd++;
			if (suffixEnd < line.Length && CodeText.IsWordChar(line[suffixEnd]))
			{
				i = suffixEnd;
				continue;
			}
			string suffix = line.Substring(end, suffixEnd - end);
			string fixedSuffix = suffix.IndexOfAny(new[] { 'l', 'L' }) > -1 ? "L" : "";
			if (suffix != fixedSuffix)
				line = CodeText.ReplaceAt(line, end, suffix.Length, fixedSuffix);
			code = CodeText.CodeMask(line);
			i = end + fixedSuffix.Length;
		}
	}
}

/// <summary>Literal tests of CSharpToJava.</summary>
internal static class LiteralHelper
{
	public static bool IsStringLiteral(string text) => CodeText.IsStringLiteral(text.Trim());
}

/// <summary>Type-argument lists such as "&lt;int, string&gt;".</summary>
internal static class GenericArgumentHelper
{
	/// <summary>The single argument of a one-argument list, or the first argument of a longer one.</summary>
	public static string SingleArgument(string typeArguments)
	{
		string[] arguments = Split(typeArguments);
		return arguments.Length > 0 ? arguments[0] : "";
	}

	/// <summary>The number of top-level arguments in the list.</summary>
	public static int CountArguments(string typeArguments) => Split(typeArguments).Length;

	/// <summary>The text between the outer angle brackets.</summary>
	public static string StripBrackets(string typeArguments)
	{
		string trimmed = typeArguments.Trim();
		return trimmed.Length > 1 && trimmed[0] == '<' && trimmed[trimmed.Length - 1] == '>' ? trimmed.Substring(1, trimmed.Length - 2).Trim() : trimmed;
	}

	internal static string[] Split(string typeArguments)
	{
		string inner = StripBrackets(typeArguments);
		if (inner.Length == 0)
			return new string[0];
		string[] parts = CodeText.SplitTopLevel(inner, ',', true);
		for (int i = 0; i < parts.Length; i++)
			parts[i] = parts[i].Trim();
		return parts;
	}
}

/// <summary>Type arguments of a full type name.</summary>
internal static class GenericTypeHelper
{
	/// <summary>The type argument at position index of "Name&lt;A, B&gt;", or "" when there is none.</summary>
	public static string GetTypeArgument(string typeName, int index)
	{
		int angle = typeName.IndexOf('<');
		if (angle == -1)
			return "";
		string[] arguments = GenericArgumentHelper.Split(typeName.Substring(angle));
		return index < arguments.Length ? arguments[index] : "";
	}
}

/// <summary>Encodings of .NET code as Java charsets.</summary>
internal static class EncodingHelper
{
	/// <summary>The StandardCharsets field for a .NET Encoding expression, or "".</summary>
	public static string GetJavaCharset(string encodingExpression) => StringProcessor.ConvertEncoding(encodingExpression.Trim());
}

/// <summary>Namespace parts of type names.</summary>
internal static class NamespacesAndTypes
{
	/// <summary>The last segment of a qualified name.</summary>
	public static string RemoveQualifier(string name)
	{
		int lastDot = name.LastIndexOf('.');
		return lastDot > -1 ? name.Substring(lastDot + 1) : name;
	}
}

/// <summary>Block structure of the lines of a file.</summary>
internal static class CodeBlocks
{
	/// <summary>
	/// The index of the line that closes the block enclosing line startIndex (the first line where
	/// the brace depth counted from startIndex drops below zero), or -1 when there is none.
	/// </summary>
	public static int FindBlockEnd(List<string> lines, int startIndex) => BlockHelper.FindClosingBraceLine(lines, startIndex, 1);
}
