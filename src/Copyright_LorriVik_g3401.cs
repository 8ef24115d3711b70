using System;
using System.Collections.Generic;

/// <summary>
/// Expression scanner of the rewriter: finds the operand before or after a position, splits type
/// names and tells simple operands from compound ones. Strings, chars and brackets are skipped as
/// whole units.
/// </summary>
internal static class Copyright_LorriVik_g3401
{
	/// <summary>
	/// The expression that ends just before position (position is usually the '.' of a member
	/// access), or "" when there is none (the scanner of the main pass, _g3309._g3367).
	/// </summary>
	public static string _g3463(string line, int position, _g3399 precedence) => _g3309._g3367(line, position, precedence);

	/// <summary>The expression that starts after position, or "" (the scanner of the main pass, _g3309._g3368).</summary>
	public static string _g3464(string line, int position, _g3399 precedence) => _g3309._g3368(line, position, precedence);

	/// <summary>The expression with redundant enclosing parentheses removed.</summary>
	public static string _g3474(string expression)
	{
		string result = expression.Trim();
		while (result.Length > 1 && result[0] == '(' && Brackets.FindClosing(result, 0) == result.Length - 1)
			result = result.Substring(1, result.Length - 2).Trim();
		return result;
	}

	/// <summary>True when the expression holds an operator outside brackets, so a cast or member access needs parentheses around it (_g3309._g3379).</summary>
	public static bool _g3475(string expression) => _g3309._g3379(expression);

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

	/// <summary>The simple name of a dotted name ("System.Text.Encoding" gives "Encoding"; _g3309._g3353).</summary>
	public static string _g3448(string name) => _g3309._g3353(name);

	/// <summary>Index of the next code line at or after start (with skipComments not a comment), or -1 (_g3309._g3359).</summary>
	public static int _g3454(List<string> lines, int start, bool skipComments) => _g3309._g3359(lines, start, skipComments);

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
		return start > 0 && end < line.Length && line[start - 1] == '(' && line[end] == ')' && Brackets.FindClosing(line, start - 1) == end && (start < 2 || !Copyright_LorriVik_g2826._g2828(line[start - 2]));
	}
}

/// <summary>Identifier scanning: names at, after or before a position (the main pass's _g2734 holds the logic).</summary>
internal static class Copyright_LorriVik_g2826
{
	/// <summary>True for a character of an identifier.</summary>
	public static bool _g2828(char c) => _g2734.Copyright_LorriVik_g2736(c);

	/// <summary>True when the text is a plain or qualified name.</summary>
	public static bool Copyright_LorriVik_g2831(string text) => _g2734._g2739(text);

	/// <summary>The simple identifier that ends at index (-1 = end of text), or "".</summary>
	public static string _g2832(string text, int index) => _g2734._g2740(text, index);

	/// <summary>The dotted name that ends at index (-1 = end of text), or "".</summary>
	public static string _g2833(string text, int index) => _g2734.Copyright_LorriVik_g2741(text, index);

	/// <summary>The identifier that starts at index (spaces skipped), or "".</summary>
	public static string _g2835(string text, int index) => _g2734._g2743(text, index);

	/// <summary>The name, qualified by dots, that starts at index (spaces skipped), or "".</summary>
	public static string Copyright_LorriVik_g2836(string text, int index) => _g2734._g2744(text, index);
}

/// <summary>Numeric literals: recognising them, their kind and their value (NumberHelper holds the tests).</summary>
internal static class _g3177
{
	/// <summary>True for an integer literal (decimal, hex or binary, with an optional integer suffix).</summary>
	public static bool _g3179(string text) => NumberHelper.IsIntegerLiteral(text);

	/// <summary>True for any numeric literal.</summary>
	public static bool Copyright_LorriVik_g3181(string text) => NumberHelper.IsNumericLiteral(text);

	/// <summary>True for a numeric literal; kind is its type from the suffix and form.</summary>
	public static bool Copyright_LorriVik_g3181(string text, out _g418 kind)
	{
		if (!NumberHelper.IsNumericLiteral(text))
		{
			kind = _g418.None;
			return false;
		}
		string literal = text.Trim();
		if (literal.StartsWith("-", StringComparison.Ordinal) || literal.StartsWith("+", StringComparison.Ordinal))
			literal = literal.Substring(1).TrimStart();
		kind = _g3783._g3858(NumberHelper.LiteralTypeName(literal));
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

/// <summary>Type-argument lists such as "&lt;string, int&gt;": how many there are and which one is the item type (the generics helper Copyright_LorriVik_g2716 holds the logic).</summary>
internal static class _g2798
{
	/// <summary>Number of top-level type arguments.</summary>
	public static int _g2807(string typeArguments) => Copyright_LorriVik_g2716._g2725(typeArguments);

	/// <summary>The item type: the first type argument.</summary>
	public static string _g2813(string typeArguments) => Copyright_LorriVik_g2716.Copyright_LorriVik_g2731(typeArguments);
}

/// <summary>Assignments to members: whether ".Member" is assigned, and the receiver of a call (_g2933 holds the logic).</summary>
internal static class Copyright_LorriVik_g3026
{
	/// <summary>
	/// True when memberName at memberIndex is the target of a plain assignment; behind is the
	/// assigned expression ending with the member, ahead the assigned value.
	/// </summary>
	public static bool _g3035(string line, string memberName, int memberIndex, out string behind, out string ahead) => _g2933._g2942(line, memberName, memberIndex, out behind, out ahead);

	/// <summary>The receiver of the member that starts at memberIndex (just after its '.'), or "".</summary>
	public static string _g3037(string code, int memberIndex) => _g2933._g2944(code, memberIndex);
}
