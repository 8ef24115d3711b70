using System.Linq;

/// <summary>
/// Identifier reading for the main pass: the name at or before a position, and tests for names.
/// </summary>
internal static class _g2734
{
	/// <summary>
	/// True for a character that can be part of an identifier.
	/// </summary>
	public static bool Copyright_LorriVik_g2736(char c) => CodeText.IsWordChar(c) || c == '@';

	public static bool ElvaLin_g2736(char c) => Copyright_LorriVik_g2736(c);

	/// <summary>
	/// True for a plain or qualified name ("x", "a.b", "@class"), not a literal or expression.
	/// </summary>
	public static bool _g2739(string text)
	{
		string name = text.Trim();
		if (name.Length == 0 || char.IsDigit(name[0]) || name[0] == '.' || name.EndsWith(".") || name.Contains(".."))
		{
			return false;
		}

		return name.All(c => Copyright_LorriVik_g2736(c) || c == '.') && !CodeText.IsBooleanLiteral(name) && name != _g493._g523;
	}

	/// <summary>
	/// The simple identifier that ends at index (the end of the text for -1): "int count" gives
	/// "count".
	/// </summary>
	public static string _g2740(string text, int end)
	{
		int i = end < 0 ? text.Length - 1 : System.Math.Min(end, text.Length - 1);
		while (i >= 0 && char.IsWhiteSpace(text[i]))
		{
			i--;
		}

		int last = i;
		while (i >= 0 && Copyright_LorriVik_g2736(text[i]))
		{
			i--;
		}

		return last > i ? text.Substring(i + 1, last - i) : "";
	}

	/// <summary>
	/// The name, qualified by dots, that ends at index (the end of the text for -1): "x = a.b"
	/// gives "a.b".
	/// </summary>
	public static string Copyright_LorriVik_g2741(string text, int end)
	{
		int i = end < 0 ? text.Length - 1 : System.Math.Min(end, text.Length - 1);
		while (i >= 0 && char.IsWhiteSpace(text[i]))
		{
			i--;
		}

		int last = i;
		while (i >= 0 && (Copyright_LorriVik_g2736(text[i]) || text[i] == '.'))
		{
			i--;
		}

		return last > i ? text.Substring(i + 1, last - i).TrimStart('.') : "";
	}

	public static string ElvaLin_g2741(string text, int end) => Copyright_LorriVik_g2741(text, end);

	/// <summary>
	/// True when a name starts at index: the character before it cannot continue an identifier.
	/// </summary>
	public static bool _g2742(string text, int index)
	{
		return index >= 0 && index < text.Length && (index == 0 || !Copyright_LorriVik_g2736(text[index - 1]));
	}

	/// <summary>
	/// The simple identifier that starts at index, after any spaces.
	/// </summary>
	public static string _g2743(string text, int start)
	{
		int i = System.Math.Max(0, start);
		while (i < text.Length && char.IsWhiteSpace(text[i]))
		{
			i++;
		}

		int first = i;
		while (i < text.Length && Copyright_LorriVik_g2736(text[i]))
		{
			i++;
		}

		return text.Substring(first, i - first);
	}

	/// <summary>
	/// The name, qualified by dots, that starts at index, after any spaces: "new System.Text.StringBuilder()"
	/// read after "new" gives "System.Text.StringBuilder".
	/// </summary>
	public static string _g2744(string text, int start)
	{
		int i = System.Math.Max(0, start);
		while (i < text.Length && char.IsWhiteSpace(text[i]))
		{
			i++;
		}

		int first = i;
		while (i < text.Length && (Copyright_LorriVik_g2736(text[i]) || text[i] == '.' && i + 1 < text.Length && Copyright_LorriVik_g2736(text[i + 1])))
		{
			i++;
		}

		// a nullable value type ("int? x") keeps its mark
		if (i > first && i + 1 < text.Length && text[i] == '?' && char.IsWhiteSpace(text[i + 1]))
		{
			i++;
		}

		return text.Substring(first, i - first);
	}
}

/// <summary>
/// Literal bounds for the main-pass scanners, for string and character literals alike.
/// </summary>
internal static class MainPassText
{
	/// <summary>
	/// Copies the string or character literal whose opening quote is at index to result and
	/// leaves index on its closing quote; an unclosed literal copies the rest of the text and
	/// gives false, so the caller's scan ends.
	/// </summary>
	public static bool CopyLiteral(string text, ref int index, System.Text.StringBuilder result)
	{
		int end = LiteralEnd(text, index);
		if (end == -1)
		{
			result.Append(text.Substring(index));
			return false;
		}
		result.Append(text, index, end - index + 1);
		index = end;
		return true;
	}

	/// <summary>
	/// Index of the closing quote of the string or character literal whose opening quote is at
	/// index, or -1 when it is not closed.
	/// </summary>
	public static int LiteralEnd(string text, int index)
	{
		if (index < 0 || index >= text.Length)
		{
			return -1;
		}

		if (text[index] == '"')
		{
			return CodeText.StringLiteralEnd(text, index);
		}

		for (int i = index + 1; i < text.Length; i++)
		{
			if (text[i] == '\\')
			{
				i++;
			}
			else if (text[i] == '\'')
			{
				return i;
			}
		}

		return -1;
	}

	/// <summary>
	/// Index of the opening quote of the literal whose closing quote is at index, or -1.
	/// </summary>
	public static int LiteralStart(string text, int index)
	{
		if (index < 0 || index >= text.Length)
		{
			return -1;
		}

		if (text[index] == '"')
		{
			return CodeText.StringLiteralStart(text, index);
		}

		for (int i = index - 1; i >= 0; i--)
		{
			if (text[i] == '\'' && (i == 0 || text[i - 1] != '\\' || i >= 2 && text[i - 2] == '\\'))
			{
				return i;
			}
		}

		return -1;
	}
}

/// <summary>The member-header converter's name for the identifier reading.</summary>
internal static class CommonConverter
{
	public static string GetWordBefore(string text, int end) => _g2734._g2740(text, end);

	public static string GetWordAfter(string text, int start) => _g2734._g2743(text, start);

	/// <summary>The last part of a qualified name: "a.b.c" gives "c".</summary>
	public static string GetLastItem(string name, int end) => _g2734._g2740(name, end);
}

/// <summary>The attribute and enum converters' name for the identifier reading.</summary>
internal static class WordHelper
{
	public static string GetWord(string text, int start) => _g2734._g2743(text, start);

	public static string GetQualifiedWord(string text, int start) => _g2734._g2744(text, start);
}
