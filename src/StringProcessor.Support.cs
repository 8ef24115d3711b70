using System.Collections.Generic;

/// <summary>
/// The tables and shared steps that the string rewrites of StringProcessor use: the charset table,
/// the subscript check after a rewritten call, the general string and collection member renames.
/// </summary>
internal static partial class StringProcessor
{
	/// <summary>
	/// The GetBytes spellings per Java charset (the D world's table of that number).
	/// </summary>
	private static Dictionary<string, List<string>> _g1603 => com.lorrivik.javaconversions.FirstPassMethods.CharsetGetBytesCalls;

	private static readonly string[,] GeneralStringMembers =
	{
		{ "StartsWith(", "startsWith(" },
		{ "EndsWith(", "endsWith(" },
		{ "IndexOf(", "indexOf(" },
		{ "ToUpper()", "toUpperCase()" },
		{ "ToLower()", "toLowerCase()" },
		{ "ToCharArray()", "toCharArray()" },
		{ "GetHashCode()", "hashCode()" },
		{ "ToString()", "toString()" },
	};

	/// <summary>
	/// Names of the member lists that ConvertChars scans for.
	/// </summary>
	internal static class Conversion
	{
		/// <summary>
		/// String members with arguments that return a string, so a member or subscript chained
		/// after them applies to a string.
		/// </summary>
		public static readonly string[] CharMethods = { ".Substring", ".Replace", ".Insert", ".Remove", ".PadLeft", ".PadRight", ".TrimStart", ".TrimEnd", ".Trim" };

		/// <summary>
		/// String members that also exist as static members of char (char.ToUpper(c)); on a char
		/// receiver they are left alone.
		/// </summary>
		public static readonly string[] MethodsWithCharTarget = { ".ToUpper", ".ToLower", ".ToUpperInvariant", ".ToLowerInvariant" };

		/// <summary>
		/// True when "x.getBytes(charset)" can replace GetBytes(x): x is a string-valued
		/// expression, not a char array or an array creation.
		/// </summary>
		public static bool PassesAsCallableStringExpression(string expression)
		{
			string trimmed = expression.Trim();
			if (trimmed.Length == 0 || CodeText.MatchesAt(trimmed, 0, "new", false, true, true) || CodeText.IsCharLiteral(trimmed))
				return false;
			if (TypeResolver.TryGetExpressionType(trimmed, out string typeName, out _, out string arrayBrackets, true, false))
				return arrayBrackets.Length == 0 && TypeResolver.PrimitiveKindOf(typeName) == PrimitiveKind.String;
			return true;
		}
	}

	/// <summary>
	/// After a member of type typeName was rewritten at sourceStart (the '.' of the call, or the
	/// start of its name), moves sourceStart past the member and its argument list, and for a
	/// string result turns a following subscript into charAt.
	/// </summary>
	private static void CheckSubscript(ref string text, string typeName, ref int expressionStart, ref int sourceStart)
	{
		int end = MemberEnd(text, sourceStart);
		if (end == -1)
			return;
		sourceStart = end;
		if (typeName == "System.String")
			CommonProcessor.CheckSubscript(ref text, end);
	}

	/// <summary>
	/// Renames the .NET string member at sourceStart to its Java name, with Substring(start,
	/// length) becoming substring(start, start + length). Only a String receiver is handled, and a
	/// static receiver (the String type itself) has no instance members. Returns true when renamed.
	/// </summary>
	private static bool ProcessGeneralStringMethodInvocation(ref string text, string sourceExpression, DataType receiverType, bool isStaticReceiver, ref int expressionStart, ref int sourceStart)
	{
		if (receiverType != DataType.String || isStaticReceiver || sourceStart >= text.Length)
			return false;

		// == and != on strings compare references in Java; the D rewriter makes them equals calls.
		if (Copyright_LorriVik_g1501._g1632(ref text, sourceExpression, receiverType, false, ref expressionStart, ref sourceStart))
			return true;

		if (CodeText.MatchesAt(text, sourceStart, ".Substring(", false, false, true))
		{
			int open = text.IndexOf('(', sourceStart);
			int close = Brackets.FindClosing(text, open);
			if (close == -1)
				return false;
			string[] arguments = CodeText.SplitTopLevel(Brackets.GetContents(text, open, close), ',', false);
			string replacement = arguments.Length == 2
				? ".substring(" + arguments[0].Trim() + ", " + SumText(arguments[0].Trim(), arguments[1].Trim()) + ")"
				: ".substring(" + arguments[0].Trim() + ")";
			text = CodeText.ReplaceAt(text, sourceStart, 1 + close - sourceStart, replacement);
			CheckSubscript(ref text, "System.String", ref expressionStart, ref sourceStart);
			return true;
		}

		for (int row = 0; row < GeneralStringMembers.GetLength(0); row++)
		{
			if (_g3063._g3065(ref text, sourceStart, GeneralStringMembers[row, 0], GeneralStringMembers[row, 1]))
			{
				CheckSubscript(ref text, "System.String", ref expressionStart, ref sourceStart);
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Renames the .NET collection member at sourceStart (Count, Add, Clear, Contains, Remove,
	/// ToArray, Min, Max) on the collection sourceExpression, whose type arguments are
	/// sourceType (as "&lt;int&gt;"). The first rule that applies wins; returns true when one did.
	/// </summary>
	private static bool ProcessCollectionMethodInvocation(ref string text, string sourceExpression, ref int expressionStart, ref int sourceStart, string sourceType)
	{
		if (ConvertToArrayCall(ref text, sourceType, sourceStart))
			return true;

		if (_g3063._g3065(ref text, sourceStart, "Count == 0", "isEmpty()"))
			return true;
		// The non-zero and positive count tests become a negated isEmpty(); the "! " goes before
		// the receiver, so both indexes move past it.
		if (_g3063._g3065(ref text, sourceStart, "Count != 0", "isEmpty()") || _g3063._g3065(ref text, sourceStart, "Count > 0", "isEmpty()"))
		{
			text = text.Insert(expressionStart, "! ");
			expressionStart += "! ".Length;
			sourceStart += "! ".Length;
			return true;
		}
		if (_g3063._g3065(ref text, sourceStart, "Count", "size()") || _g3063._g3065(ref text, sourceStart, "getCount()", "size()"))
			return true;

		if (_g3063._g3065(ref text, sourceStart, "Add", "add"))
		{
			// Java's add returns a boolean, not the new index, so an assigned Add is split: the
			// call runs alone and the assignment gets size() - 1.
			if (expressionStart > 2 && CodeText.PreviousNonSpaceChar(text, expressionStart - 1) == '=')
			{
				int equals = text.LastIndexOf('=', expressionStart);
				if (equals > 0 && text[equals - 1] != '=' && text[equals - 1] != '!' && !Brackets.IsWithin(text, equals, BracketType.Round))
				{
					string assignment = text.Substring(0, expressionStart) + sourceExpression + ".size() - 1;";
					text = CodeText.GetIndentation(text) + text.Substring(expressionStart) + "\r\n" + assignment;
				}
			}
			return true;
		}

		if (_g3063._g3065(ref text, sourceStart, "Clear", "clear") || _g3063._g3065(ref text, sourceStart, "Contains", "contains"))
			return true;

		if (sourceStart < text.Length && CodeText.MatchesAt(text, sourceStart, ".Remove(", false, false, true))
		{
			int open = text.IndexOf('(', sourceStart);
			int close = Brackets.FindClosing(text, open);
			if (close > -1)
			{
				string arguments = Brackets.GetContents(text, open, close);
				if (arguments.Length > 0 && _g3063.CountArguments(arguments) == 1)
				{
					// Java's List.remove(int) removes by index; boxing the argument of an integral
					// element type calls remove(Object), which removes by value as C# Remove does.
					string element = CodeText.RemoveWhitespace(sourceType);
					string box = element == "<int>" || element == "<uint>" ? "(Integer)" : element == "<short>" || element == "<ushort>" ? "(Short)" : element == "<long>" || element == "<ulong>" ? "(Long)" : "";
					if (box.Length > 0)
						text = CodeText.ReplaceAt(text, open + 1, close - open - 1, box + arguments);
					text = CodeText.ReplaceAt(text, sourceStart + 1, "Remove".Length, "remove");
				}
			}
		}

		if (sourceStart < text.Length && (CodeText.MatchesAt(text, sourceStart, ".Min()", false, false, true) || CodeText.MatchesAt(text, sourceStart, ".Max()", false, false, true)))
		{
			bool isMin = text[sourceStart + 2] == 'i';
			int close = text.IndexOf(')', sourceStart);
			text = CodeText.ReplaceAt(text, expressionStart, 1 + close - expressionStart, "java.util.Collections." + (isMin ? "min" : "max") + "(" + sourceExpression + ")");
			return true;
		}

		return false;
	}

	/// <summary>
	/// ToArray() gets the typed empty array Java's toArray needs (Object[] without type arguments);
	/// ToArray(T.class) becomes toArray(new T[0]).
	/// </summary>
	private static bool ConvertToArrayCall(ref string text, string typeArguments, int sourceStart)
	{
		if (sourceStart >= text.Length)
			return false;
		int open = text.IndexOf('(', sourceStart);
		if (CodeText.MatchesAt(text, sourceStart, ".ToArray()", false, false, true))
		{
			string element = typeArguments.Length > 0 ? GenericArgumentHelper.SingleArgument(typeArguments) : "Object";
			// A type parameter cannot be created, so its array is an Object array.
			if (element.Length == 0 || (element.Length == 1 && char.IsUpper(element[0])))
				element = "Object";
			text = text.Insert(open + 1, "new " + element + "[0]");
			text = CodeText.ReplaceAt(text, sourceStart, ".ToArray".Length, ".toArray");
			return true;
		}
		if (CodeText.MatchesAt(text, sourceStart, ".ToArray(", false, false, true))
		{
			int close = Brackets.FindClosing(text, open);
			if (close > -1)
			{
				string argument = Brackets.GetContents(text, open, close).Trim();
				if (_g3063.CountArguments(argument) == 1 && argument.EndsWith(".class"))
				{
					text = CodeText.ReplaceAt(text, sourceStart, 1 + close - sourceStart, ".toArray(new " + argument.Substring(0, argument.LastIndexOf('.')) + "[0])");
					return true;
				}
			}
		}
		return false;
	}

	/// <summary>"start + length" of two arguments, folded into one number when both are int literals.</summary>
	private static string SumText(string start, string length)
	{
		if (Capabilities.IsLiteral(start, out DataType startType) && startType == DataType.Int && Capabilities.IsLiteral(length, out DataType lengthType) && lengthType == DataType.Int)
			return (Capabilities.ConvertToInt(start) + Capabilities.ConvertToInt(length)).ToString();
		return start + " + " + length;
	}

	/// <summary>The index just past ".Name(…)" or "Name(…)" at index, or -1 when no member is there.</summary>
	private static int MemberEnd(string text, int index)
	{
		int position = index;
		if (position < text.Length && text[position] == '.')
			position++;
		while (position < text.Length && (CodeText.IsWordChar(text[position]) || text[position] == '.'))
			position++;
		if (position == index)
			return -1;
		if (CodeText.NextNonSpaceChar(text, position) == '(')
		{
			int close = Brackets.FindClosing(text, text.IndexOf('(', position));
			if (close == -1)
				return -1;
			position = close + 1;
		}
		return position;
	}
}

/// <summary>Steps shared by the member rewriters of several types.</summary>
internal static class CommonProcessor
{
	/// <summary>
	/// Turns a subscript "[i]" that follows a string-valued expression at index into ".charAt(i)",
	/// since Java strings have no indexer. An empty "[]" is left alone.
	/// </summary>
	public static void CheckSubscript(ref string text, int index)
	{
		if (index < 0 || index >= text.Length || CodeText.NextNonSpaceChar(text, index) != '[')
			return;
		int open = text.IndexOf('[', index);
		int close = Brackets.FindClosing(text, open);
		if (close == -1)
			return;
		string subscript = Brackets.GetContents(text, open, close).Trim();
		if (subscript.Length == 0 || _g3063.CountArguments(subscript) != 1)
			return;
		text = CodeText.ReplaceAt(text, index, 1 + close - index, ".charAt(" + subscript + ")");
	}
}

/// <summary>Literal facts used by the string rewrites.</summary>
internal static class Capabilities
{
	/// <summary>True when text is a literal; type is its built-in kind (Int for an unsuffixed integer).</summary>
	public static bool IsLiteral(string text, out DataType type)
	{
		string trimmed = text.Trim();
		type = DataType.None;
		if (CodeText.IsStringLiteral(trimmed))
			type = DataType.String;
		else if (CodeText.IsCharLiteral(trimmed))
			type = DataType.Char;
		else if (CodeText.IsBooleanLiteral(trimmed))
			type = DataType.Boolean;
		else if (NumberHelper.IsNumericLiteral(trimmed))
			type = TypeResolver.PrimitiveKindOf(NumberHelper.LiteralTypeName(trimmed));
		return type != DataType.None;
	}

	/// <summary>The value of an int literal (decimal or hex); 0 when it does not fit.</summary>
	public static int ConvertToInt(string literal)
	{
		double value = NumericLiterals.ParseNumericLiteral(literal.Trim().TrimEnd('u', 'U', 'l', 'L'));
		return value >= int.MinValue && value <= int.MaxValue ? (int)value : 0;
	}
}
