using System.Collections.Generic;
using System.Text;

/// <summary>
/// Java's reserved words, and the renaming of C# names that Java would read as keywords. _g2890
/// refers here for its keyword tests.
/// </summary>
internal static class JavaKeywords
{
	/// <summary>
	/// Java keywords, the literals true, false and null, and "_" (reserved since Java 9).
	/// </summary>
	private static readonly HashSet<string> ReservedWords = new HashSet<string>
	{
		"abstract", "assert", "boolean", "break", "byte", "case", "catch", "char", "class", "const",
		"continue", "default", "do", "double", "else", "enum", "extends", "final", "finally", "float",
		"for", "goto", "if", "implements", "import", "instanceof", "int", "interface", "long", "native",
		"new", "package", "private", "protected", "public", "return", "short", "static", "strictfp", "super",
		"switch", "synchronized", "this", "throw", "throws", "transient", "try", "void", "volatile", "while",
		"true", "false", "null", "_",
	};

	/// <summary>
	/// True when the word cannot be a Java identifier. The word is taken as written: pass a name
	/// without its '@'.
	/// </summary>
	public static bool IsKeyword(string word)
	{
		return ReservedWords.Contains(word);
	}

	/// <summary>
	/// Returns the text with every name Java would read as a keyword renamed through
	/// Options.KeywordRenaming: a Java keyword that is not a C# keyword, or any Java keyword written
	/// with '@' (the '@' goes). Words inside string and char literals and after a "//" comment
	/// start are kept; the text passed in is not changed.
	/// </summary>
	public static string RenameKeywords(string text)
	{
		StringBuilder result = new StringBuilder(text.Length);
		int index = 0;
		while (index < text.Length)
		{
			char c = text[index];
			int literalEnd = CommentHelper.EndOfLiteral(text, index);
			if (literalEnd > -1)
			{
				result.Append(text, index, literalEnd - index);
				index = literalEnd;
			}
			else if (c == '/' && index + 1 < text.Length && text[index + 1] == '/')
			{
				result.Append(text, index, text.Length - index);
				index = text.Length;
			}
			else if (c == '@' || c == '_' || char.IsLetterOrDigit(c))
			{
				int wordEnd = index + 1;
				while (wordEnd < text.Length && (text[wordEnd] == '_' || char.IsLetterOrDigit(text[wordEnd])))
				{
					wordEnd++;
				}
				string word = text.Substring(index, wordEnd - index);
				if (c == '@' && IsKeyword(word.Substring(1)))
				{
					word = Options.KeywordRenaming.Rename(word.Substring(1));
				}
				else if (!char.IsDigit(c) && IsKeyword(word) && !Keywords.IsCSharpKeyword(word))
				{
					word = Options.KeywordRenaming.Rename(word);
				}
				result.Append(word);
				index = wordEnd;
			}
			else
			{
				result.Append(c);
				index++;
			}
		}
		return result.ToString();
	}
}

/// <summary>
/// The main pass's name for the Java-side keywords (A numbering): the words it writes into Java
/// code and its keyword tests. Every member refers to Keywords or JavaKeywords.
/// </summary>
internal static class _g2890
{
	public const string Copyright_LorriVik_g2926 = Keywords.New;
	public const string _g2928 = Keywords.This;
	public const string _g2929 = Keywords.Super;

	/// <summary>
	/// True when the name is a Java reserved word.
	/// </summary>
	public static bool _g2919(string name)
	{
		return JavaKeywords.IsKeyword(name);
	}

	/// <summary>
	/// True when the name is a reserved C# keyword.
	/// </summary>
	public static bool _g2920(string name)
	{
		return Keywords.IsCSharpKeyword(name);
	}
}
