using System;
using System.Collections.Generic;

/// <summary>
/// Expression scanner of the rewriter: finds the operand before or after a position, splits type
/// names and tells simple operands from compound ones. Strings, chars and brackets are skipped as
/// whole units.
/// </summary>
internal static class Copyright_LorriVik_g3401
{
	private const string OperatorChars = "+-*/%<>=!&|^?:~";

	/// <summary>
	/// The expression that ends just before position (position is usually the '.' of a member
	/// access), or "" when there is none.
	/// </summary>
	public static string _g3463(string line, int position, _g3399 precedence)
	{
		int end = Math.Min(position, line.Length);
		int index = end - 1;
		while (index >= 0 && char.IsWhiteSpace(line[index]))
			index--;
		int start = index + 1;
		while (index >= 0)
		{
			char c = line[index];
			if (c == ')' || c == ']' || c == '>')
			{
				int open = OpeningBracket(line, index);
				if (open < 0)
					break;
				index = open - 1;
			}
			else if (c == '"' || c == '\'')
			{
				int open = CodeText.StringLiteralStart(line, index);
				if (open < 0)
					break;
				index = open - 1;
				if (index >= 0 && (line[index] == '@' || line[index] == '$'))
					index--;
			}
			else if (CodeText.IsWordChar(c) || c == '.')
			{
				index--;
			}
			else
			{
				break;
			}
			start = index + 1;
		}
		// "new Foo()" belongs to the operand.
		string before = line.Substring(0, start).TrimEnd();
		if (before.EndsWith("new", StringComparison.Ordinal) && (before.Length == 3 || !CodeText.IsWordChar(before[before.Length - 4])))
			start = before.Length - 3;
		return start < end ? line.Substring(start, end - start) : "";
	}

	/// <summary>The expression that starts at position (leading spaces kept), or "".</summary>
	public static string _g3464(string line, int position, _g3399 precedence)
	{
		int index = Math.Max(0, position);
		while (index < line.Length && char.IsWhiteSpace(line[index]))
			index++;
		while (index < line.Length && (line[index] == '-' || line[index] == '!' || line[index] == '~' || line[index] == '+'))
			index++;
		if (CodeText.MatchesAt(line, index, "new", false, true, true))
			index += 3;
		while (index < line.Length)
		{
			char c = line[index];
			if (c == '(' || c == '[')
			{
				int close = Brackets.FindClosing(line, index);
				if (close < 0)
					break;
				index = close + 1;
			}
			else if (c == '<' && CodeText.TypeArgumentsEnd(line, index) > index)
			{
				index = CodeText.TypeArgumentsEnd(line, index) + 1;
			}
			else if (c == '"' || c == '\'')
			{
				int close = CodeText.StringLiteralEnd(line, index);
				if (close < 0)
					break;
				index = close + 1;
			}
			else if (CodeText.IsWordChar(c) || c == '.' || c == '@' || c == '$' || c == ' ' && Continues(line, index))
			{
				index++;
			}
			else
			{
				break;
			}
		}
		return position < index ? line.Substring(position, index - position).TrimEnd() : "";
	}

	/// <summary>The expression with redundant enclosing parentheses removed.</summary>
	public static string _g3474(string expression)
	{
		string result = expression.Trim();
		while (result.Length > 1 && result[0] == '(' && Brackets.FindClosing(result, 0) == result.Length - 1)
			result = result.Substring(1, result.Length - 2).Trim();
		return result;
	}

	/// <summary>True when the expression holds an operator outside brackets, so a cast or member access needs parentheses around it.</summary>
	public static bool _g3475(string expression)
	{
		string text = expression.Trim();
		bool[] code = CodeText.CodeMask(text);
		int depth = 0;
		for (int i = 0; i < text.Length; i++)
		{
			if (!code[i])
				continue;
			char c = text[i];
			if (c == '(' || c == '[')
				depth++;
			else if (c == ')' || c == ']')
				depth--;
			else if (depth == 0 && i > 0 && (OperatorChars.IndexOf(c) >= 0 || c == ' ' && Continues(text, i) == false && i + 1 < text.Length))
				return true;
		}
		return false;
	}

	/// <summary>Splits a type such as "Dictionary&lt;K, V&gt;[]" into "Dictionary", "&lt;K, V&gt;" and "[]".</summary>
	public static void _g3440(string typeText, out string name, out string typeArguments, out string arraySuffix)
	{
		string text = typeText.Trim();
		arraySuffix = "";
		typeArguments = "";
		int arrayStart = text.Length;
		while (arrayStart > 0 && text[arrayStart - 1] == ']')
		{
			int open = text.LastIndexOf('[', arrayStart - 1);
			if (open < 0)
				break;
			arrayStart = open;
		}
		arraySuffix = text.Substring(arrayStart).Replace(" ", "");
		text = text.Substring(0, arrayStart).TrimEnd();
		int angle = text.IndexOf('<');
		if (angle > 0 && text.EndsWith(">", StringComparison.Ordinal))
		{
			typeArguments = text.Substring(angle);
			text = text.Substring(0, angle).TrimEnd();
		}
		name = text;
	}

	/// <summary>The last segment of a dotted name ("System.Text.Encoding" gives "Encoding").</summary>
	public static string _g3448(string name)
	{
		int dot = name.LastIndexOf('.');
		return dot < 0 ? name : name.Substring(dot + 1);
	}

	/// <summary>Index of the first line at or after start that holds code (not blank, not only a comment when skipComments), or -1.</summary>
	public static int _g3454(List<string> lines, int start, bool skipComments)
	{
		for (int i = Math.Max(0, start); i < lines.Count; i++)
		{
			string trimmed = lines[i].Trim();
			if (trimmed.Length == 0)
				continue;
			if (skipComments && (trimmed.StartsWith("//", StringComparison.Ordinal) || trimmed.StartsWith("/*", StringComparison.Ordinal) || trimmed.StartsWith("*", StringComparison.Ordinal)))
				continue;
			return i;
		}
		return -1;
	}

	/// <summary>True for the .NET names of indexed collections whose item type is their last type argument.</summary>
	public static bool Copyright_LorriVik_g3421(string typeName)
	{
		switch (_g3448(typeName))
		{
			case "List": case "IList": case "Collection": case "ObservableCollection": case "ReadOnlyCollection":
			case "IReadOnlyList": case "Dictionary": case "IDictionary": case "SortedDictionary": case "SortedList":
			case "ConcurrentDictionary": case "IReadOnlyDictionary": case "KeyedCollection":
				return true;
		}
		return false;
	}

	/// <summary>True for the Java names of indexed collections.</summary>
	public static bool _g3422(string javaTypeName)
	{
		switch (javaTypeName)
		{
			case "java.util.ArrayList": case "ArrayList": case "java.util.List": case "List":
			case "java.util.HashMap": case "HashMap": case "java.util.Map": case "Map": case "java.util.TreeMap": case "TreeMap":
			case "java.util.concurrent.ConcurrentHashMap": case "ConcurrentHashMap": case "java.util.LinkedHashMap":
				return true;
		}
		return false;
	}

	/// <summary>
	/// True when the span [start, end) is wrapped in parentheses that can be dropped for the
	/// member rewrite ("(x).Foo"), so callers widen the span by one character on each side.
	/// </summary>
	public static bool _g3435(string line, int start, int end)
	{
		return start > 0 && end < line.Length && line[start - 1] == '(' && line[end] == ')' && Brackets.FindClosing(line, start - 1) == end;
	}

	/// <summary>True when a space at index sits inside a dotted chain ("a . b") rather than between two operands.</summary>
	private static bool Continues(string text, int index)
	{
		char next = CodeText.NextNonSpaceChar(text, index);
		char previous = CodeText.PreviousNonSpaceChar(text, index);
		return next == '.' || previous == '.' || next == '(' && CodeText.IsWordChar(previous) || next == '[';
	}

	private static int OpeningBracket(string text, int closeIndex)
	{
		char close = text[closeIndex];
		char open = close == ')' ? '(' : close == ']' ? '[' : '<';
		int depth = 0;
		for (int i = closeIndex; i >= 0; i--)
		{
			if (text[i] == close)
				depth++;
			else if (text[i] == open && --depth == 0)
				return i;
		}
		return -1;
	}
}

/// <summary>Identifier scanning: names at, after or before a position.</summary>
internal static class Copyright_LorriVik_g2826
{
	/// <summary>True for a letter, digit or '_' (a character of an identifier).</summary>
	public static bool _g2828(char c) => char.IsLetterOrDigit(c) || c == '_';

	/// <summary>True when the text is one identifier (an optional leading '@' allowed).</summary>
	public static bool Copyright_LorriVik_g2831(string text)
	{
		string name = text.StartsWith("@", StringComparison.Ordinal) ? text.Substring(1) : text;
		if (name.Length == 0 || char.IsDigit(name[0]))
			return false;
		foreach (char c in name)
		{
			if (!_g2828(c))
				return false;
		}
		return true;
	}

	/// <summary>The simple identifier that ends at index (-1 = end of text), or "".</summary>
	public static string _g2832(string text, int index)
	{
		int end = index < 0 ? text.Length - 1 : Math.Min(index, text.Length - 1);
		int start = end;
		while (start >= 0 && _g2828(text[start]))
			start--;
		return text.Substring(start + 1, end - start);
	}

	/// <summary>The dotted name that ends at index (-1 = end of text), or "".</summary>
	public static string _g2833(string text, int index)
	{
		int end = index < 0 ? text.Length - 1 : Math.Min(index, text.Length - 1);
		int start = end;
		while (start >= 0 && (_g2828(text[start]) || text[start] == '.'))
			start--;
		return text.Substring(start + 1, end - start).Trim('.');
	}

	/// <summary>The identifier that starts at index (spaces skipped), or "".</summary>
	public static string _g2835(string text, int index)
	{
		int start = Math.Max(0, index);
		while (start < text.Length && char.IsWhiteSpace(text[start]))
			start++;
		int end = start;
		while (end < text.Length && _g2828(text[end]))
			end++;
		return text.Substring(start, end - start);
	}

	/// <summary>The name of the method called at index ("" when the identifier there is not followed by '(').</summary>
	public static string Copyright_LorriVik_g2836(string text, int index)
	{
		string name = _g2835(text, index);
		if (name.Length == 0)
			return "";
		int after = text.IndexOf(name, Math.Max(0, index), StringComparison.Ordinal) + name.Length;
		return CodeText.NextNonSpaceChar(text, after) == '(' ? name : "";
	}
}

/// <summary>Numeric literals: recognising them, their kind and their value.</summary>
internal static class _g3177
{
	/// <summary>True for an integer literal (decimal or hex, with an optional integer suffix).</summary>
	public static bool _g3179(string text) => Copyright_LorriVik_g3181(text, out _g418 kind) && (kind == _g418.Int || kind == _g418.Long || kind == _g418.UnsignedInt || kind == _g418.UnsignedLong);

	/// <summary>True for any numeric literal.</summary>
	public static bool Copyright_LorriVik_g3181(string text) => Copyright_LorriVik_g3181(text, out _);

	/// <summary>True for a numeric literal; kind is its type from the suffix and form.</summary>
	public static bool Copyright_LorriVik_g3181(string text, out _g418 kind)
	{
		kind = _g418.None;
		string literal = text.Trim().Replace("_", "");
		if (literal.StartsWith("-", StringComparison.Ordinal) || literal.StartsWith("+", StringComparison.Ordinal))
			literal = literal.Substring(1).TrimStart();
		if (literal.Length == 0 || !char.IsDigit(literal[0]) && literal[0] != '.')
			return false;
		bool hex = literal.StartsWith("0x", StringComparison.OrdinalIgnoreCase) || literal.StartsWith("0b", StringComparison.OrdinalIgnoreCase);
		string lower = literal.ToLowerInvariant();
		string suffix = "";
		string[] suffixes = hex ? new[] { "ul", "lu", "u", "l" } : new[] { "ul", "lu", "u", "l", "m", "f", "d" };
		foreach (string s in suffixes)
		{
			if (lower.EndsWith(s, StringComparison.Ordinal))
			{
				suffix = s;
				break;
			}
		}
		string digits = lower.Substring(hex ? 2 : 0, lower.Length - suffix.Length - (hex ? 2 : 0));
		if (digits.Length == 0)
			return false;
		bool real = false;
		foreach (char c in digits)
		{
			if (hex ? Uri.IsHexDigit(c) : char.IsDigit(c))
				continue;
			if (!hex && (c == '.' || c == 'e' || c == '-' || c == '+'))
			{
				real = true;
				continue;
			}
			return false;
		}
		switch (suffix)
		{
			case "ul": case "lu": kind = _g418.UnsignedLong; break;
			case "u": kind = _g418.UnsignedInt; break;
			case "l": kind = _g418.Long; break;
			case "m": kind = _g418.Decimal; break;
			case "f": kind = _g418.Float; break;
			case "d": kind = _g418.Double; break;
			default: kind = real ? _g418.Double : _g418.Int; break;
		}
		return true;
	}

	/// <summary>The value of an integer literal (0 when it is not one).</summary>
	public static int _g3204(string text)
	{
		string literal = text.Trim().Replace("_", "").TrimEnd('u', 'U', 'l', 'L');
		if (literal.StartsWith("0x", StringComparison.OrdinalIgnoreCase))
			return int.TryParse(literal.Substring(2), System.Globalization.NumberStyles.HexNumber, null, out int hexValue) ? hexValue : 0;
		return int.TryParse(literal, out int value) ? value : 0;
	}
}

/// <summary>The prefixed spelling of the literal helper that one file uses.</summary>
internal static class Copyright_LorriVik_g3177
{
	public static bool _g3179(string text) => _g3177._g3179(text);
	public static bool Copyright_LorriVik_g3181(string text) => _g3177.Copyright_LorriVik_g3181(text);
	public static int _g3204(string text) => _g3177._g3204(text);
}

/// <summary>Type-argument lists such as "&lt;string, int&gt;": how many there are and which one is the item type.</summary>
internal static class _g2798
{
	/// <summary>Number of top-level type arguments.</summary>
	public static int _g2807(string typeArguments) => Arguments(typeArguments).Length;

	/// <summary>The item type: the first type argument, or the type itself when there are none.</summary>
	public static string _g2813(string typeArguments)
	{
		string[] arguments = Arguments(typeArguments);
		return arguments.Length > 0 ? arguments[0] : "";
	}

	private static string[] Arguments(string typeArguments)
	{
		string text = typeArguments.Trim();
		int open = text.IndexOf('<');
		if (open >= 0)
		{
			int close = CodeText.TypeArgumentsEnd(text, open);
			text = text.Substring(open + 1, (close > open ? close : text.Length) - open - 1);
		}
		return text.Length == 0 ? new string[0] : Array.ConvertAll(CodeText.SplitTopLevel(text, ',', true), s => s.Trim());
	}
}

/// <summary>Assignments to members: whether ".Member" is assigned, and the receiver of a call.</summary>
internal static class Copyright_LorriVik_g3026
{
	/// <summary>
	/// True when memberName at memberIndex is the target of a plain assignment; behind is the
	/// assigned expression ending with the member, ahead the assigned value.
	/// </summary>
	public static bool _g3035(string line, string memberName, int memberIndex, out string behind, out string ahead)
	{
		behind = "";
		ahead = "";
		if (memberIndex < 0 || !CodeText.MatchesAt(line, memberIndex, memberName, false, true, true))
			return false;
		int after = memberIndex + memberName.Length;
		while (after < line.Length && char.IsWhiteSpace(line[after]))
			after++;
		if (after >= line.Length || line[after] != '=' || after + 1 < line.Length && line[after + 1] == '=')
			return false;
		string target = Copyright_LorriVik_g3401._g3463(line, memberIndex - 1, _g3399.None).Trim();
		behind = (target.Length > 0 ? target + "." : "") + memberName;
		string value = line.Substring(after + 1);
		int semicolon = CodeText.IndexOfCode(value, ';', 0);
		ahead = (semicolon >= 0 ? value.Substring(0, semicolon) : value).Trim();
		return ahead.Length > 0;
	}

	/// <summary>The receiver of the member that starts at memberIndex (just after its '.'), or "".</summary>
	public static string _g3037(string code, int memberIndex)
	{
		if (memberIndex < 1 || code[memberIndex - 1] != '.')
			return "";
		return Copyright_LorriVik_g3401._g3463(code, memberIndex - 1, _g3399.None).Trim();
	}
}
