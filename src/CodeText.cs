using System;
using System.Collections.Generic;
using System.Text;

/// <summary>
/// Text utilities for lines of C# and Java code. Searches and replacements skip string and char
/// literals (regular, verbatim @"...", interpolated $"..." with their holes, raw """...""") and
/// comments; a match may start on a literal's opening quote, so a whole literal can be found.
/// "Whole word" means an identifier character at either end of the token is not continued by
/// another identifier character in the text. This is the one implementation behind every
/// string-helper name the converter calls (see CodeTextNames.cs and CodeTextReadableNames.cs).
/// </summary>
internal static class CodeText
{
	/// <summary>
	/// Indentation of the line the main pass is converting; helpers that insert lines use it.
	/// </summary>
	public static string BaseIndent { get; set; } = "";

	#region Literal and comment scanning

	/// <summary>
	/// One flag per character: true where the character is code. Literal interiors and comments
	/// are false (comments are code when commentsAreCode is set, for text inside a comment); the
	/// prefix and opening quote of a literal count as code.
	/// </summary>
	internal static bool[] CodeMask(string text, bool commentsAreCode = false)
	{
		bool[] code = new bool[text.Length];
		for (int i = 0; i < text.Length;)
		{
			int end = commentsAreCode && text[i] == '/' ? i : SkipLiteralOrComment(text, i, out _);
			if (end > i)
			{
				if (text[i] != '/')
				{
					// the prefix characters and the opening quote of a literal
					int k = i;
					while (text[k] == '@' || text[k] == '$')
						code[k++] = true;
					code[k] = true;
				}
				i = end;
			}
			else
			{
				code[i] = true;
				i++;
			}
		}
		return code;
	}

	/// <summary>
	/// When a literal or comment starts at index, returns the index just past it (closed tells
	/// whether its end delimiter was found); otherwise returns index.
	/// </summary>
	internal static int SkipLiteralOrComment(string text, int index, out bool closed)
	{
		closed = true;
		char c = text[index];
		if (c == '/' && index + 1 < text.Length)
		{
			if (text[index + 1] == '/')
			{
				int lineEnd = text.IndexOf('\n', index);
				return lineEnd < 0 ? text.Length : lineEnd;
			}
			if (text[index + 1] == '*')
			{
				int commentEnd = text.IndexOf("*/", index + 2, StringComparison.Ordinal);
				closed = commentEnd > -1;
				return closed ? commentEnd + 2 : text.Length;
			}
			return index;
		}
		if (c == '\'')
			return SkipCharLiteral(text, index);

		// string prefixes: @, $, $@, @$, and $$ for raw interpolated literals
		int quote = index;
		bool verbatim = false, interpolated = false;
		while (quote < text.Length && quote - index < 3 && (text[quote] == '@' || text[quote] == '$'))
		{
			verbatim |= text[quote] == '@';
			interpolated |= text[quote] == '$';
			quote++;
		}
		if (quote >= text.Length || text[quote] != '"')
			return index;

		int quotes = 0;
		while (quote + quotes < text.Length && text[quote + quotes] == '"')
			quotes++;
		if (quotes >= 3 && !verbatim)
		{
			// raw literal: ends at the next run of as many quotes
			string delimiter = new string('"', quotes);
			int rawEnd = text.IndexOf(delimiter, quote + quotes, StringComparison.Ordinal);
			closed = rawEnd > -1;
			return closed ? rawEnd + quotes : text.Length;
		}

		for (int i = quote + 1; i < text.Length; i++)
		{
			char ch = text[i];
			if (ch == '"')
			{
				if (verbatim && i + 1 < text.Length && text[i + 1] == '"')
				{
					i++;
					continue;
				}
				return i + 1;
			}
			if (ch == '\\' && !verbatim)
			{
				i++;
				continue;
			}
			if (ch == '\n' && !verbatim)
			{
				closed = false;
				return i;
			}
			if (ch == '{' && interpolated)
			{
				if (i + 1 < text.Length && text[i + 1] == '{')
					i++;
				else
					i = SkipInterpolationHole(text, i) - 1;
			}
		}
		closed = false;
		return text.Length;
	}

	/// <summary>
	/// Returns the index just past the interpolation hole that opens at index; nested literals
	/// and braces inside the hole are skipped.
	/// </summary>
	static int SkipInterpolationHole(string text, int index)
	{
		int depth = 0;
		for (int i = index; i < text.Length; i++)
		{
			int end = SkipLiteralOrComment(text, i, out _);
			if (end > i)
			{
				i = end - 1;
				continue;
			}
			if (text[i] == '{')
				depth++;
			else if (text[i] == '}' && --depth == 0)
				return i + 1;
		}
		return text.Length;
	}

	/// <summary>
	/// A char literal is 'x', '\x' or a longer escape such as '\u0041'. An apostrophe without a
	/// near closing one is left as code.
	/// </summary>
	static int SkipCharLiteral(string text, int index)
	{
		int limit = Math.Min(text.Length, index + 12);
		for (int i = index + 1; i < limit; i++)
		{
			if (text[i] == '\\')
				i++;
			else if (text[i] == '\'')
				return i > index + 1 ? i + 1 : index;
			else if (i > index + 1 && text[index + 1] != '\\')
				return index;
		}
		return index;
	}

	/// <summary>
	/// True when the character at index lies inside a string or char literal or a comment.
	/// </summary>
	public static bool IsWithinLiteral(string text, int index)
	{
		return text != null && index >= 0 && index < text.Length && !CodeMask(text)[index];
	}

	/// <summary>
	/// Index of the closing quote of the string literal whose opening quote is at quoteIndex
	/// (a @ or $ prefix just before it is taken into account), or -1 when it is not closed.
	/// </summary>
	public static int StringLiteralEnd(string text, int quoteIndex)
	{
		if (text == null || quoteIndex < 0 || quoteIndex >= text.Length || text[quoteIndex] != '"')
			return -1;
		int start = quoteIndex;
		while (start > 0 && quoteIndex - start < 3 && (text[start - 1] == '@' || text[start - 1] == '$'))
			start--;
		int end = SkipLiteralOrComment(text, start, out bool closed);
		return closed && end > quoteIndex + 1 ? end - 1 : -1;
	}

	/// <summary>
	/// Index of the opening quote that belongs to the closing quote at closingQuoteIndex: the
	/// nearest earlier quote not escaped by a backslash, or -1.
	/// </summary>
	public static int StringLiteralStart(string text, int closingQuoteIndex)
	{
		for (int i = Math.Min(closingQuoteIndex, text.Length) - 1; i >= 0; i--)
		{
			if (text[i] == '"' && (i == 0 || text[i - 1] != '\\'))
				return i;
		}
		return -1;
	}

	/// <summary>
	/// True when the whole text is one string literal (regular, verbatim, interpolated or raw).
	/// </summary>
	public static bool IsStringLiteral(string text)
	{
		if (string.IsNullOrEmpty(text) || text[text.Length - 1] != '"' || text[0] == '\'' || text[0] == '/')
			return false;
		int end = SkipLiteralOrComment(text, 0, out bool closed);
		return closed && end == text.Length;
	}

	/// <summary>True when the whole text is one char literal such as 'a' or '\n'.</summary>
	public static bool IsCharLiteral(string text)
	{
		return !string.IsNullOrEmpty(text) && text[0] == '\'' && SkipCharLiteral(text, 0) == text.Length;
	}

	/// <summary>True for the literals true and false.</summary>
	public static bool IsBooleanLiteral(string text)
	{
		return text == "true" || text == "false";
	}

	/// <summary>
	/// The string literal, quotes included, at the start of text; "" when text does not start
	/// with a closed literal.
	/// </summary>
	public static string GetStringLiteral(string text)
	{
		if (string.IsNullOrEmpty(text) || text[0] == '\'' || text[0] == '/')
			return "";
		int end = SkipLiteralOrComment(text, 0, out bool closed);
		return end > 0 && closed ? text.Substring(0, end) : "";
	}

	#endregion

	#region Layout

	/// <summary>The leading spaces and tabs of a line.</summary>
	public static string GetIndentation(string line)
	{
		int i = 0;
		while (i < line.Length && (line[i] == ' ' || line[i] == '\t'))
			i++;
		return line.Substring(0, i);
	}

	/// <summary>Removes up to count leading whitespace characters.</summary>
	public static string RemoveIndentation(string line, int count)
	{
		int i = 0;
		while (i < count && i < line.Length && char.IsWhiteSpace(line[i]))
			i++;
		return line.Substring(i);
	}

	/// <summary>
	/// A finished output line: the indentation is kept as written (tabs stay tabs) and trailing
	/// whitespace is removed.
	/// </summary>
	public static string NormalizeIndentation(string line)
	{
		return line.TrimEnd();
	}

	/// <summary>The text repeated count times.</summary>
	public static string Repeat(int count, string text)
	{
		StringBuilder result = new StringBuilder();
		for (int i = 0; i < count; i++)
			result.Append(text);
		return result.ToString();
	}

	/// <summary>Splits text at "\r\n", "\n" or bare "\r" line breaks (the samples use bare "\r").</summary>
	public static string[] SplitLines(string text)
	{
		return text.Split(new[] { "\r\n", "\n", "\r" }, StringSplitOptions.None);
	}

	/// <summary>The number of lines in text (line breaks plus one).</summary>
	public static int LineCount(string text)
	{
		return Count(text, '\n') + 1;
	}

	/// <summary>
	/// Collapses runs of spaces outside literals into one space, keeping the indentation, and
	/// trims the end.
	/// </summary>
	public static void CollapseSpaces(ref string text)
	{
		string indentation = GetIndentation(text);
		bool[] code = CodeMask(text);
		StringBuilder result = new StringBuilder(indentation);
		for (int i = indentation.Length; i < text.Length; i++)
		{
			if (text[i] == ' ' && code[i] && i > 0 && text[i - 1] == ' ' && code[i - 1])
				continue;
			result.Append(text[i]);
		}
		text = result.ToString().TrimEnd();
	}

	/// <summary>The text with every whitespace character removed.</summary>
	public static string RemoveWhitespace(string text)
	{
		StringBuilder result = new StringBuilder(text.Length);
		foreach (char c in text)
		{
			if (!char.IsWhiteSpace(c))
				result.Append(c);
		}
		return result.ToString();
	}

	#endregion

	#region Characters around a position

	/// <summary>The first non-whitespace character at or after index, or '\0'.</summary>
	public static char NextNonSpaceChar(string text, int index)
	{
		for (int i = Math.Max(index, 0); i < text.Length; i++)
		{
			if (!char.IsWhiteSpace(text[i]))
				return text[i];
		}
		return '\0';
	}

	/// <summary>The first non-whitespace character at or before index, or '\0'.</summary>
	public static char PreviousNonSpaceChar(string text, int index)
	{
		for (int i = Math.Min(index, text.Length - 1); i >= 0; i--)
		{
			if (!char.IsWhiteSpace(text[i]))
				return text[i];
		}
		return '\0';
	}

	/// <summary>Letters, digits and '_' make up identifiers.</summary>
	public static bool IsWordChar(char c)
	{
		return char.IsLetterOrDigit(c) || c == '_';
	}

	static bool IsWholeWord(string text, int index, int length)
	{
		bool startOk = index == 0 || !IsWordChar(text[index]) || !IsWordChar(text[index - 1]);
		int end = index + length;
		bool endOk = end >= text.Length || !IsWordChar(text[end - 1]) || !IsWordChar(text[end]);
		return startOk && endOk;
	}

	static bool IsAt(string text, int index, string token, bool caseSensitive)
	{
		return index >= 0 && index + token.Length <= text.Length &&
			string.Compare(text, index, token, 0, token.Length, caseSensitive ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase) == 0;
	}

	#endregion

	#region Matching at a position

	/// <summary>
	/// True when token starts at index, after skipping whitespace when skipSpaces is set.
	/// </summary>
	public static bool MatchesAt(string text, int index, string token, bool skipSpaces, bool wholeWord, bool caseSensitive)
	{
		if (text == null || string.IsNullOrEmpty(token) || index < 0)
			return false;
		if (skipSpaces)
		{
			while (index < text.Length && char.IsWhiteSpace(text[index]))
				index++;
		}
		return IsAt(text, index, token, caseSensitive) && (!wholeWord || IsWholeWord(text, index, token.Length));
	}

	/// <summary>Whole-word form of <see cref="MatchesAt(string, int, string, bool, bool, bool)"/>.</summary>
	public static bool MatchesAt(string text, int index, string token, bool skipSpaces, bool caseSensitive)
	{
		return MatchesAt(text, index, token, skipSpaces, true, caseSensitive);
	}

	/// <summary>True when the character c is at index, after optional whitespace.</summary>
	public static bool MatchesAt(string text, int index, char c, bool skipSpaces)
	{
		return MatchesAt(text, index, c.ToString(), skipSpaces, false, true);
	}

	/// <summary>Same as <see cref="MatchesAt(string, int, string, bool, bool, bool)"/>.</summary>
	public static bool StartsWithWord(string text, int index, string token, bool skipSpaces, bool wholeWord, bool caseSensitive)
	{
		return MatchesAt(text, index, token, skipSpaces, wholeWord, caseSensitive);
	}

	/// <summary>
	/// True when token ends at index (its last character is at index), after skipping whitespace
	/// backwards when skipSpaces is set. An index of -1 means the end of the text.
	/// </summary>
	public static bool MatchesBefore(string text, int index, string token, bool skipSpaces, bool wholeWord, bool caseSensitive)
	{
		if (text == null || string.IsNullOrEmpty(token) || index < -1)
			return false;
		if (index == -1 || index >= text.Length)
			index = text.Length - 1;
		if (skipSpaces)
		{
			while (index >= 0 && char.IsWhiteSpace(text[index]))
				index--;
		}
		int start = index - token.Length + 1;
		return IsAt(text, start, token, caseSensitive) && (!wholeWord || IsWholeWord(text, start, token.Length));
	}

	/// <summary>Whole-word form of <see cref="MatchesBefore(string, int, string, bool, bool, bool)"/>.</summary>
	public static bool MatchesBefore(string text, int index, string token, bool skipSpaces, bool caseSensitive)
	{
		return MatchesBefore(text, index, token, skipSpaces, true, caseSensitive);
	}

	/// <summary>True when the character c is at index (-1: the end), after optional whitespace.</summary>
	public static bool MatchesBefore(string text, int index, char c, bool skipSpaces)
	{
		return MatchesBefore(text, index, c.ToString(), skipSpaces, false, true);
	}

	#endregion

	#region Searching outside literals and comments

	/// <summary>First index at or after start where token occurs in code, or -1.</summary>
	public static int IndexOfCode(string text, string token, int start, bool wholeWord, bool caseSensitive)
	{
		if (text == null || string.IsNullOrEmpty(token))
			return -1;
		StringComparison comparison = caseSensitive ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;
		bool[] code = null;
		for (int i = Math.Max(start, 0); i < text.Length; i++)
		{
			i = text.IndexOf(token, i, comparison);
			if (i < 0)
				break;
			code = code ?? CodeMask(text);
			if (code[i] && (!wholeWord || IsWholeWord(text, i, token.Length)))
				return i;
		}
		return -1;
	}

	/// <summary>First index at or after start where token occurs in code, or -1.</summary>
	public static int IndexOfCode(string text, string token, int start = 0, bool caseSensitive = true)
	{
		return IndexOfCode(text, token, start, false, caseSensitive);
	}

	/// <summary>First index at or after start where c occurs in code, or -1.</summary>
	public static int IndexOfCode(string text, char c, int start)
	{
		return IndexOfCode(text, c.ToString(), start, false, true);
	}

	/// <summary>First index at or after start where word occurs as a whole word in code, or -1.</summary>
	public static int IndexOfWord(string text, string word, int start, bool caseSensitive)
	{
		return IndexOfCode(text, word, start, true, caseSensitive);
	}

	/// <summary>Same as <see cref="IndexOfCode(string, string, int, bool, bool)"/>.</summary>
	public static int IndexOfWord(string text, string token, int start, bool wholeWord, bool caseSensitive)
	{
		return IndexOfCode(text, token, start, wholeWord, caseSensitive);
	}

	/// <summary>
	/// Replaces each call of keyword in code ("typeof(x)") with what replace gives for the text
	/// inside its parentheses; a call whose parentheses do not close ends the search.
	/// </summary>
	public static string ReplaceKeywordCalls(string line, string keyword, Func<string, string> replace)
	{
		int index = -1;
		while ((index = IndexOfWord(line, keyword, index + 1, true)) > -1)
		{
			int open = index + keyword.Length;
			if (NextNonSpaceChar(line, open) != '(')
			{
				continue;
			}
			open = line.IndexOf('(', open);
			int close = Brackets.FindClosing(line, open);
			if (close == -1)
			{
				break;
			}
			line = line.Substring(0, index) + replace(line.Substring(open + 1, close - open - 1)) + line.Substring(close + 1);
		}
		return line;
	}

	/// <summary>Same as <see cref="IndexOfCode(string, string, int, bool)"/>.</summary>
	public static int FindText(string text, string token, int start, bool caseSensitive)
	{
		return IndexOfCode(text, token, start, false, caseSensitive);
	}

	/// <summary>Same as <see cref="IndexOfWord(string, string, int, bool)"/>.</summary>
	public static int FindWord(string text, string word, int start, bool caseSensitive)
	{
		return IndexOfCode(text, word, start, true, caseSensitive);
	}

	/// <summary>
	/// Last index at or before start where token begins in code, or -1. A start of -1 means the
	/// end of the text.
	/// </summary>
	public static int LastIndexOfCode(string text, string token, int start, bool wholeWord, bool caseSensitive)
	{
		if (text == null || string.IsNullOrEmpty(token) || text.Length == 0 || start < -1)
			return -1;
		if (start == -1 || start >= text.Length)
			start = text.Length - 1;
		StringComparison comparison = caseSensitive ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;
		bool[] code = null;
		for (int from = Math.Min(start + token.Length - 1, text.Length - 1); from >= 0;)
		{
			int i = text.LastIndexOf(token, from, comparison);
			if (i < 0)
				break;
			code = code ?? CodeMask(text);
			if (code[i] && (!wholeWord || IsWholeWord(text, i, token.Length)))
				return i;
			from = i + token.Length - 2;
		}
		return -1;
	}

	/// <summary>Last index at or before start (-1: the end) where c occurs in code, or -1.</summary>
	public static int LastIndexOfCode(string text, char c, int start)
	{
		return LastIndexOfCode(text, c.ToString(), start, false, true);
	}

	/// <summary>Number of non-overlapping occurrences of value in text.</summary>
	public static int Count(string text, string value)
	{
		int count = 0;
		for (int i = text.IndexOf(value, StringComparison.Ordinal); i > -1 && value.Length > 0; i = text.IndexOf(value, i + value.Length, StringComparison.Ordinal))
			count++;
		return count;
	}

	/// <summary>Number of occurrences of c in text.</summary>
	public static int Count(string text, char c)
	{
		int count = 0;
		foreach (char ch in text)
		{
			if (ch == c)
				count++;
		}
		return count;
	}

	#endregion

	#region Editing

	/// <summary>Replaces the span [start, start + length) with replacement.</summary>
	public static string ReplaceAt(string text, int start, int length, string replacement)
	{
		return text.Substring(0, start) + replacement + text.Substring(start + length);
	}

	/// <summary>Replaces the single character at index with replacement.</summary>
	public static string ReplaceCharAt(string text, int index, string replacement)
	{
		return ReplaceAt(text, index, 1, replacement);
	}

	/// <summary>
	/// Replaces oldText where it occurs in code: the first occurrence, or all when replaceAll is
	/// set.
	/// </summary>
	public static string ReplaceCode(string text, string oldText, string newText, bool replaceAll, bool wholeWord, bool caseSensitive)
	{
		for (int i = IndexOfCode(text, oldText, 0, wholeWord, caseSensitive); i > -1; i = IndexOfCode(text, oldText, i + newText.Length, wholeWord, caseSensitive))
		{
			text = ReplaceAt(text, i, oldText.Length, newText);
			if (!replaceAll)
				break;
		}
		return text;
	}

	/// <summary>
	/// Replaces every whole-word occurrence of word in code. With skipMemberAccess an occurrence
	/// right after '.' (a member of something else) is left alone.
	/// </summary>
	public static string ReplaceWord(string text, string word, string replacement, bool skipMemberAccess, bool caseSensitive)
	{
		int i = IndexOfCode(text, word, 0, true, caseSensitive);
		while (i > -1)
		{
			if (skipMemberAccess && i > 0 && text[i - 1] == '.')
			{
				i = IndexOfCode(text, word, i + 1, true, caseSensitive);
				continue;
			}
			text = ReplaceAt(text, i, word.Length, replacement);
			i = IndexOfCode(text, word, i + replacement.Length, true, caseSensitive);
		}
		return text;
	}

	/// <summary>
	/// Plain replacement with no regard to literals: the first occurrence, or all when replaceAll
	/// is set.
	/// </summary>
	public static string ReplaceOrdinal(string text, string oldText, string newText, bool replaceAll, bool caseSensitive)
	{
		StringComparison comparison = caseSensitive ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;
		for (int i = text.IndexOf(oldText, comparison); i > -1 && oldText.Length > 0; i = i + newText.Length < text.Length ? text.IndexOf(oldText, i + newText.Length, comparison) : -1)
		{
			text = ReplaceAt(text, i, oldText.Length, newText);
			if (!replaceAll)
				break;
		}
		return text;
	}

	#endregion

	#region Splitting

	/// <summary>
	/// Splits text at separator where it is in code and outside (), [], {} and type-argument
	/// &lt;&gt; pairs. removeEmpty drops blank parts.
	/// </summary>
	public static string[] SplitTopLevel(string text, char separator, bool removeEmpty)
	{
		List<string> parts = new List<string>();
		bool[] code = CodeMask(text);
		int depth = 0, partStart = 0;
		for (int i = 0; i < text.Length; i++)
		{
			if (!code[i])
				continue;
			char c = text[i];
			if (c == separator && depth == 0)
			{
				parts.Add(text.Substring(partStart, i - partStart));
				partStart = i + 1;
			}
			else if (c == '(' || c == '[' || c == '{')
				depth++;
			else if ((c == ')' || c == ']' || c == '}') && depth > 0)
				depth--;
			else if (c == '<')
			{
				int close = TypeArgumentsEnd(text, i);
				if (close > -1)
					i = close;
			}
		}
		parts.Add(text.Substring(partStart));
		if (removeEmpty)
			parts.RemoveAll(part => part.Trim().Length == 0);
		return parts.ToArray();
	}

	/// <summary>Same as <see cref="SplitTopLevel"/>.</summary>
	public static string[] SplitArguments(string text, char separator, bool removeEmpty)
	{
		return SplitTopLevel(text, separator, removeEmpty);
	}

	/// <summary>
	/// When the '&lt;' at open starts a type-argument list (only names, '.', ',', '[', ']', '?',
	/// ':', '*', spaces and nested lists up to its '&gt;'), returns the index of that '&gt;';
	/// otherwise -1, as for a comparison or shift.
	/// </summary>
	internal static int TypeArgumentsEnd(string text, int open)
	{
		if ((open + 1 < text.Length && (text[open + 1] == '<' || text[open + 1] == '=')) || (open > 0 && text[open - 1] == '<'))
			return -1;
		int depth = 0;
		for (int i = open; i < text.Length; i++)
		{
			char c = text[i];
			if (c == '<')
				depth++;
			else if (c == '>')
			{
				if (--depth == 0)
					return i;
			}
			else if (!IsWordChar(c) && ".,[]?:* \t".IndexOf(c) < 0)
				return -1;
		}
		return -1;
	}

	#endregion

	#region Plain (ordinal) text tests

	/// <summary>Ordinal (or case-insensitive) starts-with.</summary>
	public static bool StartsWith(string text, string value, bool caseSensitive = true)
	{
		return text.StartsWith(value, caseSensitive ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase);
	}

	/// <summary>True when text starts with c.</summary>
	public static bool StartsWith(string text, char c)
	{
		return text.Length > 0 && text[0] == c;
	}

	/// <summary>Ordinal (or case-insensitive) ends-with.</summary>
	public static bool EndsWith(string text, string value, bool caseSensitive = true)
	{
		return text.EndsWith(value, caseSensitive ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase);
	}

	/// <summary>True when text ends with c.</summary>
	public static bool EndsWith(string text, char c)
	{
		return text.Length > 0 && text[text.Length - 1] == c;
	}

	/// <summary>Ordinal (or case-insensitive) index of value at or after start, or -1.</summary>
	public static int IndexOfOrdinal(string text, string value, int start = 0, bool caseSensitive = true)
	{
		if (start < 0 || start > text.Length)
			return -1;
		return text.IndexOf(value, start, caseSensitive ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase);
	}

	/// <summary>
	/// Ordinal index of the last occurrence of value that begins at or before start (-1: the
	/// end of the text), or -1.
	/// </summary>
	public static int LastIndexOfOrdinal(string text, string value, int start = -1)
	{
		if (text.Length == 0 || start < -1)
			return -1;
		if (start == -1 || start >= text.Length)
			start = text.Length - 1;
		if (value.Length == 0)
			return start;
		return text.LastIndexOf(value, Math.Min(start + value.Length - 1, text.Length - 1), StringComparison.Ordinal);
	}

	/// <summary>True when text starts with value once all whitespace is removed from both.</summary>
	public static bool StartsWithIgnoringWhitespace(string text, string value)
	{
		return RemoveWhitespace(text).StartsWith(RemoveWhitespace(value), StringComparison.Ordinal);
	}

	/// <summary>True when text holds a character that is not among allowed.</summary>
	public static bool ContainsOtherThan(string text, string allowed)
	{
		foreach (char c in text)
		{
			if (allowed.IndexOf(c) < 0)
				return true;
		}
		return false;
	}

	/// <summary>
	/// True when the trimmed text is the qualified name, with or without a leading "System.".
	/// </summary>
	public static bool NamesMatch(string text, string name)
	{
		string trimmed = text.Trim();
		return trimmed == name || trimmed == "System." + name;
	}

	/// <summary>True when the trimmed text is exactly word.</summary>
	public static bool IsWord(string text, string word)
	{
		return text.Trim() == word;
	}

	#endregion
}
