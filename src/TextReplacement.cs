/// <summary>
/// MainConversionMethods' names for the code-text operations: finding, matching and replacing
/// outside string and char literals and comments. Every member refers to CodeText.
/// </summary>
internal static class TextReplacement
{
	/// <summary>The leading spaces and tabs of the line.</summary>
	public static string GetLeadingWhitespace(string line) => CodeText.GetIndentation(line);

	/// <summary>Index of word as a whole word in code at or after start, or -1.</summary>
	public static int IndexOfWordOutsideQuotations(string text, string word, int start, bool caseSensitive) => CodeText.IndexOfWord(text, word, start, caseSensitive);

	/// <summary>Index of token in code at or after start (also inside words), or -1.</summary>
	public static int IndexOfOutsideQuotations(string text, string token, int start, bool caseSensitive) => CodeText.IndexOfCode(text, token, start, false, caseSensitive);

	/// <summary>
	/// Replaces token in code, the first occurrence or all when replaceAll is set; also inside
	/// words.
	/// </summary>
	public static string ReplaceOutsideQuotations(string text, string oldText, string newText, bool replaceAll, bool caseSensitive) => CodeText.ReplaceCode(text, oldText, newText, replaceAll, false, caseSensitive);

	/// <summary>
	/// Replaces every whole-word occurrence in code; with skipMemberAccess an occurrence right
	/// after '.' is left alone.
	/// </summary>
	public static string ReplaceAllOutsideQuotations(string text, string word, string replacement, bool skipMemberAccess, bool caseSensitive) => CodeText.ReplaceWord(text, word, replacement, skipMemberAccess, caseSensitive);

	/// <summary>True when token starts at index, after whitespace when skipSpaces is set.</summary>
	public static bool StartsWith(string text, int index, string token, bool skipSpaces, bool caseSensitive) => CodeText.MatchesAt(text, index, token, skipSpaces, false, caseSensitive);

	/// <summary>True when c is at index, after whitespace when skipSpaces is set.</summary>
	public static bool StartsWith(string text, int index, char c, bool skipSpaces) => CodeText.MatchesAt(text, index, c, skipSpaces);

	/// <summary>True when token ends at index, before trailing whitespace when skipSpaces is set.</summary>
	public static bool EndsWith(string text, int index, string token, bool skipSpaces, bool caseSensitive) => CodeText.MatchesBefore(text, index, token, skipSpaces, false, caseSensitive);

	/// <summary>The first non-whitespace character at or after index, or '\0'.</summary>
	public static char NextNonWhitespaceChar(string text, int index) => CodeText.NextNonSpaceChar(text, index);

	/// <summary>The first non-whitespace character at or before index, or '\0'.</summary>
	public static char PreviousNonWhitespaceChar(string text, int index) => CodeText.PreviousNonSpaceChar(text, index);

	/// <summary>Splits at separator outside literals and brackets.</summary>
	public static string[] SplitOutsideQuotations(string text, char separator, bool removeEmpty) => CodeText.SplitTopLevel(text, separator, removeEmpty);

	/// <summary>How many times value occurs in code (outside literals and comments).</summary>
	public static int DetermineOccurrences(string text, string value)
	{
		int count = 0;
		for (int i = CodeText.IndexOfCode(text, value, 0, false, true); i > -1; i = CodeText.IndexOfCode(text, value, i + value.Length, false, true))
		{
			count++;
		}
		return count;
	}
}
