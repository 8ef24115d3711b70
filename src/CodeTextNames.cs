/// <summary>
/// Code-text helpers under the main pass's name; forwards to <see cref="CodeText"/>. The
/// parameter names isMemberAccess, arrayAccess, preserveIfSingleUpperCase and start are the
/// ones Copyright_LorriVik_g4336 passes by name; they mean skipSpaces, caseSensitive,
/// replaceAll and caseSensitive.
/// </summary>
internal static class Copyright_LorriVik_g3591
{
	public static string _g3615 { get => CodeText.BaseIndent; set => CodeText.BaseIndent = value; }

	/// <summary>
	/// Returns what CodeText.SplitLines produces for text; this wrapper does no trimming or
	/// filtering of its own.
	/// </summary>
	public static string[] Copyright_LorriVik_g3616(string text) => CodeText.SplitLines(text);

	public static string Copyright_LorriVik_g3636(string text, string word, string replacement, bool skipMemberAccess, bool caseSensitive) => CodeText.ReplaceWord(text, word, replacement, skipMemberAccess, caseSensitive);

	public static int Copyright_LorriVik_g3641(string text, string token, int start, bool caseSensitive) => CodeText.IndexOfCode(text, token, start, false, caseSensitive);

	/// <summary>
	/// Returns CodeText.NextNonSpaceChar's character for index as is; this wrapper checks no bounds
	/// on index.
	/// </summary>
	public static char Copyright_LorriVik_g3656(string text, int index) => CodeText.NextNonSpaceChar(text, index);

	public static string _g3612(string line) => CodeText.GetIndentation(line);

	/// <summary>
	/// The char overload forwards all four arguments unchanged, while the string overload below
	/// fixes one flag itself.
	/// </summary>
	public static bool _g3619(string text, int index, char c, bool skipSpaces) => CodeText.MatchesAt(text, index, c, skipSpaces);

	public static bool _g3619(string text, int index, string token, bool isMemberAccess, bool arrayAccess) => CodeText.MatchesAt(text, index, token, isMemberAccess, true, arrayAccess);

	public static bool _g3620(string text, int index, char c, bool skipSpaces) => CodeText.MatchesBefore(text, index, c, skipSpaces);

	/// <summary>
	/// Uses the same argument layout as the string overload of _g3619 but calls MatchesBefore,
	/// again with the middle flag fixed to true.
	/// </summary>
	public static bool _g3620(string text, int index, string token, bool skipSpaces, bool caseSensitive) => CodeText.MatchesBefore(text, index, token, skipSpaces, true, caseSensitive);

	public static string _g3634(string text, string oldText, string newText, bool preserveIfSingleUpperCase, bool arrayAccess) => CodeText.ReplaceCode(text, oldText, newText, preserveIfSingleUpperCase, false, arrayAccess);

	public static string[] _g3637(string text, char separator, bool removeEmpty) => CodeText.SplitTopLevel(text, separator, removeEmpty);

	public static int _g3640(string text, char c, int startIndex) => CodeText.IndexOfCode(text, c, startIndex);

	public static int _g3640(string text, string token, int startIndex, bool start) => CodeText.IndexOfCode(text, token, startIndex, false, start);

	/// <summary>
	/// start is handed to IndexOfWord as its last argument, the one ElvaLin_g3591._g3642 names
	/// caseSensitive.
	/// </summary>
	public static int _g3642(string text, string word, int startIndex, bool start) => CodeText.IndexOfWord(text, word, startIndex, start);

	/// <summary>
	/// text is passed by ref, so whatever CodeText.CollapseSpaces assigns replaces the caller's
	/// variable. The method returns nothing.
	/// </summary>
	public static void _g3643(ref string text) => CodeText.CollapseSpaces(ref text);

	public static int _g3644(string text, char c, int start) => CodeText.LastIndexOfCode(text, c, start);

	/// <summary>
	/// The fourth argument of LastIndexOfCode is fixed to true, so callers of this overload cannot
	/// change it. The char overload above takes no flags at all.
	/// </summary>
	public static int _g3644(string text, string word, int start, bool caseSensitive) => CodeText.LastIndexOfCode(text, word, start, true, caseSensitive);

	/// <summary>
	/// Hands an index into text to IsWithinLiteral and returns its answer for that position
	/// unchanged.
	/// </summary>
	public static bool _g3647(string text, int index) => CodeText.IsWithinLiteral(text, index);

	public static char _g3658(string text, int index) => CodeText.PreviousNonSpaceChar(text, index);

	/// <summary>
	/// count goes to RemoveIndentation as is; this wrapper does no range check on it.
	/// </summary>
	public static string _g3668(string line, int count) => CodeText.RemoveIndentation(line, count);
}

/// <summary>Code-text helpers as JavaConversionHelpers spells them; forwards to <see cref="CodeText"/>.</summary>
internal static class ElvaLin_g3591
{
	public static string ElvaLin_g3636(string text, string word, string replacement, bool skipMemberAccess, bool caseSensitive) => CodeText.ReplaceWord(text, word, replacement, skipMemberAccess, caseSensitive);

	public static char ElvaLin_g3656(string text, int index) => CodeText.NextNonSpaceChar(text, index);

	public static string _g3612(string line) => CodeText.GetIndentation(line);

	public static bool _g3619(string text, int index, string token, bool skipSpaces, bool caseSensitive) => CodeText.MatchesAt(text, index, token, skipSpaces, true, caseSensitive);

	public static bool _g3620(string text, int index, string token, bool skipSpaces, bool caseSensitive) => CodeText.MatchesBefore(text, index, token, skipSpaces, true, caseSensitive);

	public static bool _g3623(string text) => CodeText.IsBooleanLiteral(text);

	public static bool _g3625(string text) => CodeText.IsStringLiteral(text);

	/// <summary>
	/// Passes the closing-quote index straight to StringLiteralStart, with no bounds check here.
	/// </summary>
	public static int _g3633(string text, int closingQuote) => CodeText.StringLiteralStart(text, closingQuote);

	public static string _g3634(string text, string oldText, string newText, bool replaceAll, bool caseSensitive) => CodeText.ReplaceCode(text, oldText, newText, replaceAll, false, caseSensitive);

	public static string[] _g3637(string text, char separator, bool removeEmpty) => CodeText.SplitTopLevel(text, separator, removeEmpty);

	public static int _g3640(string text, char c, int start) => CodeText.IndexOfCode(text, c, start);

	public static int _g3640(string text, string token, int start, bool caseSensitive) => CodeText.IndexOfCode(text, token, start, false, caseSensitive);

	public static int _g3642(string text, string word, int start, bool caseSensitive) => CodeText.IndexOfWord(text, word, start, caseSensitive);

	public static int _g3653(string text, string value) => CodeText.Count(text, value);

	public static char _g3658(string text, int index) => CodeText.PreviousNonSpaceChar(text, index);
}

/// <summary>Plain text tests and span edits of the main pass; forwards to <see cref="CodeText"/>.</summary>
internal static class _g937
{
	public static bool Copyright_LorriVik_g941(string text, char c) => CodeText.StartsWith(text, c);

	public static bool ElvaLin_g941(string text, char c) => CodeText.StartsWith(text, c);

	public static string _g938(string text) => CodeText.RemoveWhitespace(text);

	/// <summary>
	/// start and length select the span given to ReplaceAt; this wrapper passes them unchanged.
	/// </summary>
	public static string _g939(string text, int start, int length, string replacement) => CodeText.ReplaceAt(text, start, length, replacement);

	/// <summary>
	/// The char is turned into a one-character string with ToString, so 'x' becomes "x". Both _g940
	/// overloads therefore end in the same ReplaceCharAt call.
	/// </summary>
	public static string _g940(string text, int index, char replacement) => CodeText.ReplaceCharAt(text, index, replacement.ToString());

	public static string _g940(string text, int index, string replacement) => CodeText.ReplaceCharAt(text, index, replacement);

	public static bool _g942(string text, string value) => CodeText.StartsWith(text, value);

	public static bool _g944(string text, char c) => CodeText.EndsWith(text, c);

	public static bool _g945(string text, string value) => CodeText.EndsWith(text, value);

	/// <summary>
	/// The two-argument form calls IndexOfOrdinal without a start index and leaves the starting
	/// point to CodeText.
	/// </summary>
	public static int _g947(string text, string value) => CodeText.IndexOfOrdinal(text, value);

	public static int _g947(string text, string value, int start) => CodeText.IndexOfOrdinal(text, value, start);

	/// <summary>
	/// Like the IndexOfOrdinal pair above, the two-argument form gives LastIndexOfOrdinal no start
	/// index.
	/// </summary>
	public static int _g950(string text, string value) => CodeText.LastIndexOfOrdinal(text, value);

	public static int _g950(string text, string value, int start) => CodeText.LastIndexOfOrdinal(text, value, start);
}

/// <summary>
/// Code-text helpers of the .NET-member rewriter and type model; forwards to
/// <see cref="CodeText"/>. The optional parameters are the values the short forms stand for.
/// </summary>
internal static class Copyright_LorriVik_g3686
{
	public static string Copyright_LorriVik_g3711 => CodeText.BaseIndent;

	/// <summary>
	/// skipSpaces defaults to true, so a three-argument call is the same as passing true.
	/// </summary>
	public static bool Copyright_LorriVik_g3716(string text, int index, char c, bool skipSpaces = true) => CodeText.MatchesAt(text, index, c, skipSpaces);

	/// <summary>
	/// When only text, index and token are given, all three flags are true.
	/// </summary>
	public static bool Copyright_LorriVik_g3716(string text, int index, string token, bool skipSpaces = true, bool wholeWord = true, bool caseSensitive = true) => CodeText.MatchesAt(text, index, token, skipSpaces, wholeWord, caseSensitive);

	public static bool Copyright_LorriVik_g3721(string text) => CodeText.IsStringLiteral(text);

	/// <summary>
	/// removeEmpty defaults to false, so a two-argument call hands false to SplitTopLevel.
	/// </summary>
	public static string[] Copyright_LorriVik_g3736(string text, char separator, bool removeEmpty = false) => CodeText.SplitTopLevel(text, separator, removeEmpty);

	public static string _g3708(string line) => CodeText.GetIndentation(line);

	public static bool _g3717(string text, int index, char c, bool skipSpaces = true) => CodeText.MatchesBefore(text, index, c, skipSpaces);

	/// <summary>
	/// Unlike the char overload above, this overload has no defaults, so every flag must be passed.
	/// </summary>
	public static bool _g3717(string text, int index, string token, bool skipSpaces, bool wholeWord, bool caseSensitive) => CodeText.MatchesBefore(text, index, token, skipSpaces, wholeWord, caseSensitive);

	public static bool _g3718(string text) => CodeText.IsCharLiteral(text);

	public static bool _g3720(string text) => CodeText.IsBooleanLiteral(text);

	/// <summary>
	/// A call with only the three strings passes false, false and true.
	/// </summary>
	public static string _g3733(string text, string oldText, string newText, bool replaceAll = false, bool wholeWord = false, bool caseSensitive = true) => CodeText.ReplaceCode(text, oldText, newText, replaceAll, wholeWord, caseSensitive);

	public static string _g3734(string text, string word, string replacement, bool skipMemberAccess, bool caseSensitive) => CodeText.ReplaceWord(text, word, replacement, skipMemberAccess, caseSensitive);

	public static int _g3739(string text, char c, int start) => CodeText.IndexOfCode(text, c, start);

	/// <summary>
	/// Both flags pass through here, whereas several other wrappers fix the fourth slot to false.
	/// </summary>
	public static int _g3739(string text, string token, int start, bool wholeWord, bool caseSensitive) => CodeText.IndexOfCode(text, token, start, wholeWord, caseSensitive);

	public static int _g3740(string text, string word, int start, bool caseSensitive) => CodeText.IndexOfWord(text, word, start, caseSensitive);

	public static int _g3753(string text, char c) => CodeText.Count(text, c);

	public static char _g3755(string text, int index) => CodeText.NextNonSpaceChar(text, index);

	public static char _g3757(string text, int index) => CodeText.PreviousNonSpaceChar(text, index);

	/// <summary>
	/// count comes first, the reverse of the wrappers here that take text first.
	/// </summary>
	public static string _g3763(int count, string text) => CodeText.Repeat(count, text);
}

/// <summary>Plain text tests and span edits of the .NET-member rewriter; forwards to <see cref="CodeText"/>.</summary>
internal static class _g1003
{
	public static bool Copyright_LorriVik_g1011(string text, string value) => CodeText.EndsWith(text, value);

	/// <summary>
	/// start passes through unchanged; this class has no LastIndexOfOrdinal form without start.
	/// </summary>
	public static int Copyright_LorriVik_g1016(string text, string value, int start) => CodeText.LastIndexOfOrdinal(text, value, start);

	public static string _g1004(string text) => CodeText.RemoveWhitespace(text);

	public static string _g1005(string text, int start, int length, string replacement) => CodeText.ReplaceAt(text, start, length, replacement);

	public static bool _g1007(string text, char c) => CodeText.StartsWith(text, c);

	public static bool _g1008(string text, char c) => CodeText.EndsWith(text, c);

	public static bool _g1009(string text, string value) => CodeText.StartsWith(text, value);

	public static int _g1014(string text, string value) => CodeText.IndexOfOrdinal(text, value);

	public static int _g1014(string text, string value, int start) => CodeText.IndexOfOrdinal(text, value, start);
}

/// <summary>_g1003 as Copyright_LorriVik_g1501.2 spells it; forwards to <see cref="CodeText"/>.</summary>
internal static class Copyright_LorriVik_g1003
{
	public static bool Copyright_LorriVik_g1011(string text, string value) => CodeText.EndsWith(text, value);

	/// <summary>
	/// Omits start and leaves the search origin to CodeText, unlike the overload below.
	/// </summary>
	public static int Copyright_LorriVik_g1016(string text, string value) => CodeText.LastIndexOfOrdinal(text, value);

	public static int Copyright_LorriVik_g1016(string text, string value, int start) => CodeText.LastIndexOfOrdinal(text, value, start);

	public static string _g1004(string text) => CodeText.RemoveWhitespace(text);

	public static string _g1005(string text, int start, int length, string replacement) => CodeText.ReplaceAt(text, start, length, replacement);

	public static int _g1014(string text, string value, int start) => CodeText.IndexOfOrdinal(text, value, start);
}

/// <summary>Code-text helpers of the C-numbered rewriter and type model; forwards to <see cref="CodeText"/>.</summary>
internal static class _g3694
{
	public static string ElvaLin_g3716(string line) => CodeText.GetIndentation(line);

	public static string ElvaLin_g3741(string text, string oldText, string newText, bool replaceAll, bool wholeWord, bool caseSensitive) => CodeText.ReplaceCode(text, oldText, newText, replaceAll, wholeWord, caseSensitive);

	public static int ElvaLin_g3761(string text, char c) => CodeText.Count(text, c);

	public static string ElvaLin_g3771(int count, string text) => CodeText.Repeat(count, text);

	public static bool _g3724(string text, int index, string token, bool skipSpaces, bool wholeWord, bool caseSensitive) => CodeText.MatchesAt(text, index, token, skipSpaces, wholeWord, caseSensitive);

	public static bool _g3729(string text) => CodeText.IsStringLiteral(text);

	public static string _g3742(string text, string word, string replacement, bool skipMemberAccess, bool caseSensitive) => CodeText.ReplaceWord(text, word, replacement, skipMemberAccess, caseSensitive);

	public static string[] _g3744(string text, char separator, bool removeEmpty) => CodeText.SplitTopLevel(text, separator, removeEmpty);

	public static int _g3747(string text, char c, int start) => CodeText.IndexOfCode(text, c, start);

	public static int _g3747(string text, string token, int start, bool wholeWord, bool caseSensitive) => CodeText.IndexOfCode(text, token, start, wholeWord, caseSensitive);

	public static int _g3748(string text, string word, int start, bool caseSensitive) => CodeText.IndexOfWord(text, word, start, caseSensitive);

	/// <summary>
	/// Passes quoteIndex straight to StringLiteralEnd, with no check here that a quote is at that
	/// index.
	/// </summary>
	public static int _g3759(string text, int quoteIndex) => CodeText.StringLiteralEnd(text, quoteIndex);

	public static char _g3763(string text, int index) => CodeText.NextNonSpaceChar(text, index);

	public static char _g3765(string text, int index) => CodeText.PreviousNonSpaceChar(text, index);
}

/// <summary>Plain text tests and span edits of the C-numbered rewriter; forwards to <see cref="CodeText"/>.</summary>
internal static class _g1008
{
	public static bool ElvaLin_g1016(string text, string value) => CodeText.EndsWith(text, value);

	/// <summary>
	/// start passes through unchanged; this class has no LastIndexOfOrdinal form without start.
	/// </summary>
	public static int ElvaLin_g1021(string text, string value, int start) => CodeText.LastIndexOfOrdinal(text, value, start);

	public static string _g1009(string text) => CodeText.RemoveWhitespace(text);

	public static string _g1010(string text, int start, int length, string replacement) => CodeText.ReplaceAt(text, start, length, replacement);

	public static bool _g1012(string text, char c) => CodeText.StartsWith(text, c);

	public static bool _g1014(string text, string value) => CodeText.StartsWith(text, value);

	/// <summary>
	/// The two-argument form gives IndexOfOrdinal no start index, and the three-argument form below
	/// passes start unchanged.
	/// </summary>
	public static int _g1019(string text, string value) => CodeText.IndexOfOrdinal(text, value);

	public static int _g1019(string text, string value, int start) => CodeText.IndexOfOrdinal(text, value, start);
}
