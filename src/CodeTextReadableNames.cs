/// <summary>String helpers of StringProcessor, LambdaConverter, MainConversionMethods and PersistableInfo; forwards to <see cref="CodeText"/>.</summary>
internal static class StringHelper
{
	/// <summary>
	/// Gives each group of callers its own static class of helper names, and almost every member is
	/// a one-line forward to a CodeText or Brackets method with the caller's arguments in the same
	/// order. No state is kept here, so calls can come in any order, and results, edge cases and
	/// null handling all belong to the target. Many names within and across classes reach one
	/// target, so changing a target method changes every alias of it at once. Where an alias passes
	/// a fixed true or false in place of a parameter, that value is the only thing the alias adds.
	/// The exceptions are the char tests built on string.IndexOf(char), TrimTrailing, and
	/// splitLines, which trims trailing line breaks before forwarding.
	/// </summary>
	public static bool BeginsWith(string text, string value) => CodeText.StartsWith(text, value);

	/// <summary>
	/// Makes the same two-argument CodeText.EndsWith call as EndsWithOrdinal below; the char
	/// overload after it is chosen when the second argument is a char.
	/// </summary>
	public static bool EndsWith(string text, string value) => CodeText.EndsWith(text, value);

	/// <summary>
	/// The compiler binds this overload when a caller passes a character such as ';' rather than
	/// the string ";", so both spellings compile.
	/// </summary>
	public static bool EndsWith(string text, char c) => CodeText.EndsWith(text, c);

	/// <summary>
	/// Identical call to EndsWith(string, string): no comparison mode is passed, so both names
	/// behave as CodeText.EndsWith does by default.
	/// </summary>
	public static bool EndsWithOrdinal(string text, string value) => CodeText.EndsWith(text, value);

	/// <summary>
	/// Returns the target's result unchanged; StringHelpers.LeadingWhitespace,
	/// StringHelperClass.GetIndent and CodeConverter.GetIndentation reach the same method.
	/// </summary>
	public static string GetIndentation(string line) => CodeText.GetIndentation(line);

	/// <summary>
	/// IndexOf, IndexOfFrom and IndexOfOrdinal all make this same three-argument call, so swapping
	/// one for another never changes a result.
	/// </summary>
	public static int IndexOf(string text, string value, int start) => CodeText.IndexOfOrdinal(text, value, start);

	public static int IndexOfFrom(string text, string value, int start) => CodeText.IndexOfOrdinal(text, value, start);

	/// <summary>
	/// Passes start 0 and false as the fourth argument, the place where cStringUtility.indexOf
	/// passes its caseSensitive flag, so the whole text is searched without case sensitivity by
	/// that flag.
	/// </summary>
	public static int IndexOfIgnoreCase(string text, string value) => CodeText.IndexOfOrdinal(text, value, 0, false);

	public static int IndexOfOrdinal(string text, string value, int start) => CodeText.IndexOfOrdinal(text, value, start);

	/// <summary>
	/// All five arguments go through in order, so wholeWord and caseSensitive stay the caller's
	/// choice, unlike the shorter IndexOfCode overloads TextHelper uses.
	/// </summary>
	public static int IndexOfToken(string text, string token, int start, bool wholeWord, bool caseSensitive) => CodeText.IndexOfCode(text, token, start, wholeWord, caseSensitive);

	/// <summary>
	/// LastIndexOf, LastIndexOfBefore, LastIndexOfQualifier and LocateBackwards are four names for
	/// this one call; start is handed on as given.
	/// </summary>
	public static int LastIndexOf(string text, string value, int start) => CodeText.LastIndexOfOrdinal(text, value, start);

	public static int LastIndexOfBefore(string text, string value, int start) => CodeText.LastIndexOfOrdinal(text, value, start);

	public static int LastIndexOfQualifier(string text, string value, int start) => CodeText.LastIndexOfOrdinal(text, value, start);

	public static int LocateBackwards(string text, string value, int start) => CodeText.LastIndexOfOrdinal(text, value, start);

	/// <summary>
	/// Returns whatever CodeText.NamesMatch decides for the pair; nothing is trimmed or case-folded
	/// here first.
	/// </summary>
	public static bool NamesMatch(string text, string name) => CodeText.NamesMatch(text, name);

	/// <summary>
	/// Returns the character itself rather than its index, so a caller that needs the position must
	/// search again.
	/// </summary>
	public static char NextNonSpaceChar(string text, int index) => CodeText.NextNonSpaceChar(text, index);

	/// <summary>
	/// Overwrite, ReplaceAt and ReplaceRange here, and the span-replace names in other classes, all
	/// reach CodeText.ReplaceAt with start, length and replacement in that order; strings are
	/// immutable, so callers must keep the returned text.
	/// </summary>
	public static string Overwrite(string text, int start, int length, string replacement) => CodeText.ReplaceAt(text, start, length, replacement);

	public static string RemoveWhitespace(string text) => CodeText.RemoveWhitespace(text);

	public static string ReplaceAt(string text, int start, int length, string replacement) => CodeText.ReplaceAt(text, start, length, replacement);

	public static string ReplaceRange(string text, int start, int length, string replacement) => CodeText.ReplaceAt(text, start, length, replacement);

	/// <summary>
	/// The text goes through untouched; StringFunctions.splitLines is the variant that strips
	/// trailing line breaks first.
	/// </summary>
	public static string[] SplitLines(string text) => CodeText.SplitLines(text);

	public static bool StartsWith(string text, string value) => CodeText.StartsWith(text, value);

	/// <summary>
	/// Char overload of StartsWith, picked at compile time when the caller passes a char.
	/// </summary>
	public static bool StartsWith(string text, char c) => CodeText.StartsWith(text, c);

	/// <summary>
	/// Maps to the four-argument CodeText.MatchesAt: a single char tested at index, with skipSpaces
	/// passed on.
	/// </summary>
	public static bool StartsWithAt(string text, int index, char c, bool skipSpaces) => CodeText.MatchesAt(text, index, c, skipSpaces);

	/// <summary>
	/// Six-argument form that also passes wholeWord; StringHelpers.StartsWithAt has no wholeWord
	/// and reaches the five-argument MatchesAt instead.
	/// </summary>
	public static bool StartsWithAt(string text, int index, string token, bool skipSpaces, bool wholeWord, bool caseSensitive) => CodeText.MatchesAt(text, index, token, skipSpaces, wholeWord, caseSensitive);

	/// <summary>
	/// Same call as StartsWith(string, string) above.
	/// </summary>
	public static bool StartsWithOrdinal(string text, string value) => CodeText.StartsWith(text, value);
}

/// <summary>String helpers of JavaFinalPass and TypeReplacement; forwards to <see cref="CodeText"/>.</summary>
internal static class StringHelpers
{
	/// <summary>
	/// Forwards to CodeText.NormalizeIndentation, so what changes in the line comes entirely from
	/// that method.
	/// </summary>
	public static string FinishLine(string line) => CodeText.NormalizeIndentation(line);

	/// <summary>
	/// Passes the caller's caseSensitive flag; StringUtility.IndexOfName reaches the same method
	/// with the flag fixed at true.
	/// </summary>
	public static int IndexOfWord(string text, string word, int start, bool caseSensitive) => CodeText.IndexOfWord(text, word, start, caseSensitive);

	public static string LeadingWhitespace(string line) => CodeText.GetIndentation(line);

	public static char NextNonWhitespaceChar(string text, int index) => CodeText.NextNonSpaceChar(text, index);

	/// <summary>
	/// Count comes first and text second, matching CodeText.Repeat; the two have different types,
	/// so swapping them does not compile.
	/// </summary>
	public static string Repeat(int count, string text) => CodeText.Repeat(count, text);

	/// <summary>
	/// Passes false as the fifth argument of CodeText.ReplaceCode, the position where
	/// Utilities.ReplaceText passes its wholeWord flag, so this alias never limits matches to whole
	/// words.
	/// </summary>
	public static string ReplaceOperator(string text, string oldText, string newText, bool replaceAll, bool caseSensitive) => CodeText.ReplaceCode(text, oldText, newText, replaceAll, false, caseSensitive);

	/// <summary>
	/// skipMemberAccess and caseSensitive pass straight through to CodeText.ReplaceWord in the same
	/// order.
	/// </summary>
	public static string ReplaceWord(string text, string word, string replacement, bool skipMemberAccess, bool caseSensitive) => CodeText.ReplaceWord(text, word, replacement, skipMemberAccess, caseSensitive);

	public static string[] SplitLines(string text) => CodeText.SplitLines(text);

	public static bool StartsWithAt(string text, int index, char c, bool skipSpaces) => CodeText.MatchesAt(text, index, c, skipSpaces);

	/// <summary>
	/// Five-argument MatchesAt with no wholeWord flag, unlike the six-argument
	/// StringHelper.StartsWithAt.
	/// </summary>
	public static bool StartsWithAt(string text, int index, string token, bool skipSpaces, bool caseSensitive) => CodeText.MatchesAt(text, index, token, skipSpaces, caseSensitive);
}

/// <summary>String helpers of CommentEnum and CommentAnnotationModifiers; forwards to <see cref="CodeText"/>.</summary>
internal static class StringHelperClass
{
	public static string GetIndent(string line) => CodeText.GetIndentation(line);

	/// <summary>
	/// Hands the whole text to CodeText.GetStringLiteral; no start index is taken here.
	/// </summary>
	public static string GetStringLiteral(string text) => CodeText.GetStringLiteral(text);

	public static char NextNonWhiteSpaceCharacter(string text, int index) => CodeText.NextNonSpaceChar(text, index);

	public static bool StartsWithCharacter(string text, int index, char c, bool skipSpaces) => CodeText.MatchesAt(text, index, c, skipSpaces);

	public static string StringReplace(string text, string word, string replacement, bool skipMemberAccess, bool caseSensitive) => CodeText.ReplaceWord(text, word, replacement, skipMemberAccess, caseSensitive);

	/// <summary>
	/// Forwards to CodeText.SplitTopLevel; CodeConverter.Split, TextSearch.SplitOutsideBrackets,
	/// CSharpHelperFunctions.SplitArguments and Utilities.ParseArguments make the same call, so all
	/// give the same pieces for the same input.
	/// </summary>
	public static string[] TokenizeTokenMatching(string text, char separator, bool removeEmpty) => CodeText.SplitTopLevel(text, separator, removeEmpty);
}

/// <summary>Bracket helpers of StatementConverter; forwards to <see cref="Brackets"/>.</summary>
internal static class StringHelperMethods
{
	/// <summary>
	/// open is an index into text, handed on as is to Brackets.GetContents; the overload below also
	/// passes the close index.
	/// </summary>
	public static string GetEnclosedText(string text, int open) => Brackets.GetContents(text, open);

	public static string GetEnclosedText(string text, int open, int close) => Brackets.GetContents(text, open, close);

	/// <summary>
	/// GetInnerText reaches Brackets.GetRawContents, not GetContents, so it and GetEnclosedText can
	/// return different text for the same brackets.
	/// </summary>
	public static string GetInnerText(string text, int open) => Brackets.GetRawContents(text, open);

	public static string GetInnerText(string text, int open, int close) => Brackets.GetRawContents(text, open, close);

	/// <summary>
	/// Angle brackets go to their own Brackets method, FindClosingAngle, separate from FindClosing
	/// used by the next method.
	/// </summary>
	public static int IndexOfClosingAngleBracket(string text, int open) => Brackets.FindClosingAngle(text, open);

	public static int IndexOfClosingCharacter(string text, int open) => Brackets.FindClosing(text, open);

	/// <summary>
	/// Takes a closing index and reaches Brackets.FindOpening, the reverse direction of
	/// IndexOfClosingCharacter.
	/// </summary>
	public static int IndexOfOpeningCharacter(string text, int close) => Brackets.FindOpening(text, close);
}

/// <summary>String helpers of ImplicitCastTarget; forwards to <see cref="CodeText"/>.</summary>
internal static class StringUtil
{
	public static bool EndsWithChar(string text, char c) => CodeText.EndsWith(text, c);

	public static bool EndsWithText(string text, string value) => CodeText.EndsWith(text, value);

	public static int IndexOfText(string text, string value, int start) => CodeText.IndexOfOrdinal(text, value, start);

	public static int LastIndexOfText(string text, string value, int start) => CodeText.LastIndexOfOrdinal(text, value, start);

	public static string ReplaceAt(string text, int start, int length, string replacement) => CodeText.ReplaceAt(text, start, length, replacement);

	/// <summary>
	/// Takes an index and a replacement but no length, and forwards to CodeText.ReplaceCharAt
	/// rather than ReplaceAt.
	/// </summary>
	public static string ReplaceCharAt(string text, int index, string replacement) => CodeText.ReplaceCharAt(text, index, replacement);

	public static bool StartsWithChar(string text, char c) => CodeText.StartsWith(text, c);

	public static bool StartsWithText(string text, string value) => CodeText.StartsWith(text, value);
}

/// <summary>String helpers of MethodConversion; forwards to <see cref="CodeText"/>.</summary>
internal static class StringUtilities
{
	public static int IndexOfToken(string text, string token, int start, bool wholeWord, bool caseSensitive) => CodeText.IndexOfCode(text, token, start, wholeWord, caseSensitive);

	public static int IndexOfWord(string text, string word, int start, bool caseSensitive) => CodeText.IndexOfWord(text, word, start, caseSensitive);

	public static char NextNonSpaceChar(string text, int index) => CodeText.NextNonSpaceChar(text, index);

	public static string ReplaceWord(string text, string word, string replacement, bool skipMemberAccess, bool caseSensitive) => CodeText.ReplaceWord(text, word, replacement, skipMemberAccess, caseSensitive);

	public static string[] SplitOutsideBrackets(string text, char separator, bool removeEmpty) => CodeText.SplitTopLevel(text, separator, removeEmpty);

	/// <summary>
	/// Takes an index and skipSpaces and reaches the four-argument CodeText.MatchesAt;
	/// StringUtil.StartsWithChar, with two arguments, reaches CodeText.StartsWith instead.
	/// </summary>
	public static bool StartsWithChar(string text, int index, char c, bool skipSpaces) => CodeText.MatchesAt(text, index, c, skipSpaces);
}

/// <summary>String helpers of JavaStreamConversion; forwards to <see cref="CodeText"/>.</summary>
internal static class StringUtility
{
	public static bool EndsWithOrdinal(string text, string value) => CodeText.EndsWith(text, value);

	/// <summary>
	/// Passes true as the caseSensitive argument of CodeText.IndexOfWord, so callers cannot ask for
	/// a case-insensitive search; IndexOfTypeName below makes the identical call.
	/// </summary>
	public static int IndexOfName(string text, string name, int start) => CodeText.IndexOfWord(text, name, start, true);

	public static int IndexOfTypeName(string text, string typeName, int start) => CodeText.IndexOfWord(text, typeName, start, true);

	public static string ReplaceAt(string text, int start, int length, string replacement) => CodeText.ReplaceAt(text, start, length, replacement);

	/// <summary>
	/// What counts as whitespace to skip is decided by CodeText.StartsWithIgnoringWhitespace.
	/// </summary>
	public static bool StartsWithIgnoringWhitespace(string text, string value) => CodeText.StartsWithIgnoringWhitespace(text, value);

	public static bool StartsWithOrdinal(string text, string value) => CodeText.StartsWith(text, value);
}

/// <summary>String helpers of OperatorOverloadCall, ReportProcess, convert and two island files; forwards to <see cref="CodeText"/>.</summary>
internal static class StringFunctions
{
	/// <summary>
	/// Calls string.IndexOf(char), an ordinal search, without going through CodeText; a null text
	/// throws NullReferenceException because IndexOf is an instance call.
	/// </summary>
	public static bool ContainsChar(string text, char c) => text.IndexOf(c) > -1;

	public static bool EndsWith(string text, string value) => CodeText.EndsWith(text, value);

	/// <summary>
	/// Reaches the two-argument CodeText.IndexOfOrdinal rather than passing a start of 0 to the
	/// three-argument one.
	/// </summary>
	public static int IndexOf(string text, string value) => CodeText.IndexOfOrdinal(text, value);

	public static int IndexOf(string text, string value, int start) => CodeText.IndexOfOrdinal(text, value, start);

	public static int LastIndexOf(string text, string value, int start) => CodeText.LastIndexOfOrdinal(text, value, start);

	public static string ReplaceRange(string text, int start, int length, string replacement) => CodeText.ReplaceAt(text, start, length, replacement);

	public static bool StartsWith(string text, string value) => CodeText.StartsWith(text, value);

	/// <summary>
	/// string.TrimEnd() with no arguments removes every trailing white-space character, line breaks
	/// included, so "x; \r\n" becomes "x;".
	/// </summary>
	public static string TrimTrailing(string text) => text.TrimEnd();

	/// <summary>
	/// Forwards to CodeText.Count with a string value; TextHelper.CountChar calls the char
	/// overload.
	/// </summary>
	public static int countOccurrences(string text, string value) => CodeText.Count(text, value);

	/// <summary>
	/// Reaches CodeText.MatchesBefore, not MatchesAt as the StartsWithAt names do.
	/// </summary>
	public static bool endsWithAt(string text, int index, string token, bool skipSpaces, bool caseSensitive) => CodeText.MatchesBefore(text, index, token, skipSpaces, caseSensitive);

	public static int indexOfWholeWord(string text, string word, int start, bool caseSensitive) => CodeText.IndexOfWord(text, word, start, caseSensitive);

	/// <summary>
	/// The bool parameter replaceAll shares the method's name; inside the body it means the bool,
	/// and false goes in the wholeWord position as in the other ReplaceCode aliases.
	/// </summary>
	public static string replaceAll(string text, string oldText, string newText, bool replaceAll, bool caseSensitive) => CodeText.ReplaceCode(text, oldText, newText, replaceAll, false, caseSensitive);

	/// <summary>
	/// Uses CodeText.ReplaceOrdinal rather than ReplaceCode, and passes no wholeWord flag.
	/// </summary>
	public static string replacePath(string path, string oldPath, string newPath, bool replaceAll, bool caseSensitive) => CodeText.ReplaceOrdinal(path, oldPath, newPath, replaceAll, caseSensitive);

	public static string replaceWholeWord(string text, string word, string replacement, bool skipMemberAccess, bool caseSensitive) => CodeText.ReplaceWord(text, word, replacement, skipMemberAccess, caseSensitive);

	/// <summary>The lines of a file's text; a final line break ends the last line.</summary>
	public static string[] splitLines(string text) => CodeText.SplitLines(text.EndsWith("\n") || text.EndsWith("\r") ? text.TrimEnd('\r', '\n') : text);
}

/// <summary>String tests of CommentEnum, CommentAnnotationModifiers and Helpers; forwards to <see cref="CodeText"/>.</summary>
internal static class StringSearch
{
	/// <summary>
	/// Contains and HasCharacter have identical bodies, both calling string.IndexOf(char) directly
	/// rather than CodeText.
	/// </summary>
	public static bool Contains(string text, char c) => text.IndexOf(c) > -1;

	/// <summary>
	/// Forwards to CodeText.ContainsOtherThan with allowed as the second argument.
	/// </summary>
	public static bool ContainsOtherThan(string text, string allowed) => CodeText.ContainsOtherThan(text, allowed);

	public static bool HasCharacter(string text, char c) => text.IndexOf(c) > -1;

	public static int IndexOf(string text, string value) => CodeText.IndexOfOrdinal(text, value);

	public static int IndexOf(string text, string value, int start) => CodeText.IndexOfOrdinal(text, value, start);

	/// <summary>
	/// Same target, CodeText.MatchesBefore, as StringFunctions.endsWithAt, with the same five
	/// arguments.
	/// </summary>
	public static bool IsMatchAt(string text, int index, string token, bool skipSpaces, bool caseSensitive) => CodeText.MatchesBefore(text, index, token, skipSpaces, caseSensitive);
}

/// <summary>String tests of convert and memberSettingInformation; forwards to <see cref="CodeText"/>.</summary>
internal static class StringExtension
{
	public static bool EndsWithCharacter(string text, char c) => CodeText.EndsWith(text, c);

	/// <summary>
	/// Passes false as the third argument of CodeText.EndsWith; the two-argument call in
	/// EndsWithStdComp leaves that choice to CodeText.
	/// </summary>
	public static bool EndsWithIgnoreCase(string text, string value) => CodeText.EndsWith(text, value, false);

	public static bool EndsWithStdComp(string text, string value) => CodeText.EndsWith(text, value);

	public static int IndexOfStdComp(string text, string value) => CodeText.IndexOfOrdinal(text, value);
}

/// <summary>String helpers of StatementConverter and ImplicitCastTarget; forwards to <see cref="CodeText"/>.</summary>
internal static class TextHelper
{
	/// <summary>
	/// Char overload of CodeText.Count, chosen because c is a char.
	/// </summary>
	public static int CountChar(string text, char c) => CodeText.Count(text, c);

	/// <summary>
	/// Same call as TextSearch.FindText.
	/// </summary>
	public static int FindText(string text, string token, int start, bool caseSensitive) => CodeText.FindText(text, token, start, caseSensitive);

	/// <summary>
	/// Two-argument CodeText.IndexOfCode; the next overload adds start, and neither passes a
	/// wholeWord or caseSensitive flag.
	/// </summary>
	public static int IndexOfOutsideStrings(string text, string token) => CodeText.IndexOfCode(text, token);

	public static int IndexOfOutsideStrings(string text, string token, int start) => CodeText.IndexOfCode(text, token, start);

	/// <summary>
	/// Returns CodeText.IsWord for the pair; the text is not trimmed here.
	/// </summary>
	public static bool IsWord(string text, string word) => CodeText.IsWord(text, word);

	public static int LastIndexOfBefore(string text, string value, int start) => CodeText.LastIndexOfOrdinal(text, value, start);

	public static char NextNonSpaceChar(string text, int index) => CodeText.NextNonSpaceChar(text, index);

	/// <summary>
	/// Handed the same kind of index as NextNonSpaceChar; the search direction is set by the
	/// CodeText method called.
	/// </summary>
	public static char PreviousNonSpaceChar(string text, int index) => CodeText.PreviousNonSpaceChar(text, index);

	public static string Repeat(int count, string text) => CodeText.Repeat(count, text);

	public static string ReplaceAt(string text, int start, int length, string replacement) => CodeText.ReplaceAt(text, start, length, replacement);

	/// <summary>
	/// Same ReplaceCode call as CodeConverter.ReplaceCode and StringHelpers.ReplaceOperator, with
	/// false in the wholeWord position.
	/// </summary>
	public static string ReplaceText(string text, string oldText, string newText, bool replaceAll, bool caseSensitive) => CodeText.ReplaceCode(text, oldText, newText, replaceAll, false, caseSensitive);

	public static bool StartsWithChar(string text, char c) => CodeText.StartsWith(text, c);

	public static bool StartsWithText(string text, string value) => CodeText.StartsWith(text, value);
}

/// <summary>String helpers of ClassObject, LambdaConverter and PersistableInfo; forwards to <see cref="CodeText"/>.</summary>
internal static class TextSearch
{
	public static bool EndsWithChar(string text, char c) => CodeText.EndsWith(text, c);

	public static int FindIdentifier(string text, string token, int start, bool wholeWord, bool caseSensitive) => CodeText.IndexOfCode(text, token, start, wholeWord, caseSensitive);

	public static int FindText(string text, string token, int start, bool caseSensitive) => CodeText.FindText(text, token, start, caseSensitive);

	/// <summary>
	/// Returns CodeText.LineCount for the whole text.
	/// </summary>
	public static int GetLineCount(string text) => CodeText.LineCount(text);

	/// <summary>
	/// Forwards to the six-argument CodeText.MatchesAt with every argument in order, the same call
	/// as StringHelper.StartsWithAt and CSharpHelperFunctions.FixedStringEquals.
	/// </summary>
	public static bool HasTypeArgumentsAt(string text, int index, string token, bool skipSpaces, bool wholeWord, bool caseSensitive) => CodeText.MatchesAt(text, index, token, skipSpaces, wholeWord, caseSensitive);

	public static int IndexOfWord(string text, string word, int start, bool caseSensitive) => CodeText.IndexOfWord(text, word, start, caseSensitive);

	/// <summary>
	/// Five-argument MatchesAt, so no wholeWord flag reaches it.
	/// </summary>
	public static bool IsWordAt(string text, int index, string token, bool skipSpaces, bool caseSensitive) => CodeText.MatchesAt(text, index, token, skipSpaces, caseSensitive);

	/// <summary>
	/// Passes false and true in the positions where CommentsAndQuotes.LastIndexOfPotentialCall
	/// passes true for whole-word and its caseSensitive argument, so this search is case-sensitive
	/// and not whole-word.
	/// </summary>
	public static int LastIndexOfToken(string text, string token, int start) => CodeText.LastIndexOfCode(text, token, start, false, true);

	public static string ReplaceRange(string text, int start, int length, string replacement) => CodeText.ReplaceAt(text, start, length, replacement);

	public static string[] SplitOutsideBrackets(string text, char separator, bool removeEmpty) => CodeText.SplitTopLevel(text, separator, removeEmpty);

	/// <summary>
	/// Identical body to SplitOutsideBrackets just above.
	/// </summary>
	public static string[] SplitTopLevel(string text, char separator, bool removeEmpty) => CodeText.SplitTopLevel(text, separator, removeEmpty);
}

/// <summary>String helpers of JavaFinalPass and TypeReplacement; forwards to <see cref="CodeText"/>.</summary>
internal static class TextUtil
{
	/// <summary>
	/// The char and string overloads are resolved by argument type, as in StringHelper.EndsWith.
	/// </summary>
	public static bool EndsWith(string text, char c) => CodeText.EndsWith(text, c);

	public static bool EndsWith(string text, string value) => CodeText.EndsWith(text, value);

	public static int IndexOfOrdinal(string text, string value, int start) => CodeText.IndexOfOrdinal(text, value, start);

	public static string ReplaceAt(string text, int start, int length, string replacement) => CodeText.ReplaceAt(text, start, length, replacement);

	public static bool StartsWith(string text, string value) => CodeText.StartsWith(text, value);
}

/// <summary>Span edits of DotNetMemberConverter; forwards to <see cref="CodeText"/>.</summary>
internal static class CodeEdit
{
	/// <summary>
	/// Searches for qualifier backwards from start by way of CodeText.LastIndexOfOrdinal.
	/// </summary>
	public static int QualifiedStart(string text, string qualifier, int start) => CodeText.LastIndexOfOrdinal(text, qualifier, start);

	public static string Replace(string text, int start, int length, string replacement) => CodeText.ReplaceAt(text, start, length, replacement);
}

/// <summary>Code-text helpers of StatementConverter; forwards to <see cref="CodeText"/>.</summary>
internal static class CodeConverter
{
	/// <summary>
	/// Expression-bodied, so each read fetches CodeText.BaseIndent anew and a later change to it
	/// shows up on the next read.
	/// </summary>
	public static string CurrentIndentation => CodeText.BaseIndent;

	/// <summary>
	/// text is passed by ref, so the caller's variable receives whatever CodeText.CollapseSpaces
	/// assigns to it.
	/// </summary>
	public static void CollapseSpaces(ref string text) => CodeText.CollapseSpaces(ref text);

	public static string GetIndentation(string line) => CodeText.GetIndentation(line);

	/// <summary>
	/// Four-argument CodeText.IndexOfCode: start and caseSensitive, with no whole-word flag.
	/// </summary>
	public static int IndexOfCode(string text, string token, int start, bool caseSensitive) => CodeText.IndexOfCode(text, token, start, caseSensitive);

	/// <summary>
	/// Char overload of CodeText.LastIndexOfCode with only a start; CommentsAndQuotes uses the
	/// string overload with whole-word and case flags.
	/// </summary>
	public static int LastIndexOfCode(string text, char c, int start) => CodeText.LastIndexOfCode(text, c, start);

	public static bool MatchesAt(string text, int index, string token, bool skipSpaces, bool caseSensitive) => CodeText.MatchesAt(text, index, token, skipSpaces, caseSensitive);

	/// <summary>
	/// Returns an index, not a bool, from CodeText.IndexOfWord.
	/// </summary>
	public static int NameDefinedInCode(string text, string name, int start, bool caseSensitive) => CodeText.IndexOfWord(text, name, start, caseSensitive);

	public static char NextNonSpaceChar(string text, int index) => CodeText.NextNonSpaceChar(text, index);

	public static char PreviousNonSpaceChar(string text, int index) => CodeText.PreviousNonSpaceChar(text, index);

	public static string ReplaceCode(string text, string oldText, string newText, bool replaceAll, bool caseSensitive) => CodeText.ReplaceCode(text, oldText, newText, replaceAll, false, caseSensitive);

	public static string ReplaceWholeWord(string text, string word, string replacement, bool skipMemberAccess, bool caseSensitive) => CodeText.ReplaceWord(text, word, replacement, skipMemberAccess, caseSensitive);

	/// <summary>
	/// Split here means CodeText.SplitTopLevel, not string.Split.
	/// </summary>
	public static string[] Split(string text, char separator, bool removeEmpty) => CodeText.SplitTopLevel(text, separator, removeEmpty);
}

/// <summary>Plain text tests of the collection-method rewriter; forwards to <see cref="CodeText"/>.</summary>
internal static class CodeStringFunctions
{
	public static bool EndsWithChar(string text, char c) => CodeText.EndsWith(text, c);

	public static bool EndsWithText(string text, string value) => CodeText.EndsWith(text, value);

	/// <summary>
	/// Same call as StringHelper.IndexOf and StringUtil.IndexOfText.
	/// </summary>
	public static int IndexOfText(string text, string value, int start) => CodeText.IndexOfOrdinal(text, value, start);

	public static int LastIndexOfText(string text, string value, int start) => CodeText.LastIndexOfOrdinal(text, value, start);

	public static string RemoveWhiteSpace(string text) => CodeText.RemoveWhitespace(text);

	public static bool StartsWithChar(string text, char c) => CodeText.StartsWith(text, c);

	public static bool StartsWithText(string text, string value) => CodeText.StartsWith(text, value);
}

/// <summary>Code-text helpers of the collection-method rewriter; forwards to <see cref="CodeText"/>.</summary>
internal static class CSharpHelperFunctions
{
	/// <summary>
	/// Forwards all six arguments in order to CodeText.MatchesAt.
	/// </summary>
	public static bool FixedStringEquals(string text, int index, string token, bool skipSpaces, bool wholeWord, bool caseSensitive) => CodeText.MatchesAt(text, index, token, skipSpaces, wholeWord, caseSensitive);

	public static string GetLeadingWhiteSpace(string line) => CodeText.GetIndentation(line);

	public static char GetNextNonSpaceChar(string text, int index) => CodeText.NextNonSpaceChar(text, index);

	public static char GetPreviousNonSpaceChar(string text, int index) => CodeText.PreviousNonSpaceChar(text, index);

	/// <summary>
	/// Passes the caller's caseSensitive flag to CodeText.IndexOfWord.
	/// </summary>
	public static int IndexOfIdentifier(string text, string word, int start, bool caseSensitive) => CodeText.IndexOfWord(text, word, start, caseSensitive);

	public static string ReplaceRangeOfCode(string text, int start, int length, string replacement) => CodeText.ReplaceAt(text, start, length, replacement);

	public static string[] SplitArguments(string text, char separator, bool removeEmpty) => CodeText.SplitTopLevel(text, separator, removeEmpty);
}

/// <summary>
/// Code-text helpers of OperatorOverloadCall (searches skip comments and quotes); forwards to
/// <see cref="CodeText"/>. Operand searches are whole-word.
/// </summary>
internal static class CommentsAndQuotes
{
	/// <summary>
	/// Same expression as CodeConverter.CurrentIndentation: both read CodeText.BaseIndent on every
	/// access.
	/// </summary>
	public static string CurrentIndentation => CodeText.BaseIndent;

	public static string GetTheIndentationInAString(string line) => CodeText.GetIndentation(line);

	/// <summary>
	/// The forward search goes through CodeText.IndexOfWord, while the backward one below passes
	/// true as the whole-word flag to CodeText.LastIndexOfCode.
	/// </summary>
	public static int IndexOfPotentialCall(string text, string operand, int start, bool caseSensitive) => CodeText.IndexOfWord(text, operand, start, caseSensitive);

	public static int LastIndexOfPotentialCall(string text, string operand, int start, bool caseSensitive) => CodeText.LastIndexOfCode(text, operand, start, true, caseSensitive);

	public static char NextNonWhitespaceChar(string text, int index) => CodeText.NextNonSpaceChar(text, index);

	/// <summary>
	/// The EndsAt names reach CodeText.MatchesBefore and the StartsAt names reach
	/// CodeText.MatchesAt, each with a char and a string overload.
	/// </summary>
	public static bool PotentialCallEndsAt(string text, int index, char c, bool skipSpaces) => CodeText.MatchesBefore(text, index, c, skipSpaces);

	public static bool PotentialCallEndsAt(string text, int index, string token, bool skipSpaces, bool caseSensitive) => CodeText.MatchesBefore(text, index, token, skipSpaces, caseSensitive);

	public static bool PotentialCallStartsAt(string text, int index, char c, bool skipSpaces) => CodeText.MatchesAt(text, index, c, skipSpaces);

	public static bool PotentialCallStartsAt(string text, int index, string token, bool skipSpaces, bool caseSensitive) => CodeText.MatchesAt(text, index, token, skipSpaces, caseSensitive);

	public static char PreviousNonWhitespaceChar(string text, int index) => CodeText.PreviousNonSpaceChar(text, index);
}

/// <summary>Code-text helpers of StringProcessor; forwards to <see cref="CodeText"/>.</summary>
internal static class Utilities
{
	/// <summary>
	/// Forwards to CodeText.NextNonSpaceChar, the same call as the NextNonSpaceChar aliases
	/// elsewhere.
	/// </summary>
	public static char GetChar(string text, int index) => CodeText.NextNonSpaceChar(text, index);

	public static int GetExpressionPos(string text, string token, int start, bool wholeWord, bool caseSensitive) => CodeText.IndexOfCode(text, token, start, wholeWord, caseSensitive);

	public static char GetPreviousChar(string text, int index) => CodeText.PreviousNonSpaceChar(text, index);

	/// <summary>
	/// quoteIndex goes to CodeText.StringLiteralEnd as its starting index.
	/// </summary>
	public static int GetStringEnd(string text, int quoteIndex) => CodeText.StringLiteralEnd(text, quoteIndex);

	/// <summary>
	/// Forwards to CodeText.IndexOfWord with the caller's caseSensitive flag.
	/// </summary>
	public static int IndexOfAnySkipStringsAndComments(string text, string word, int start, bool caseSensitive) => CodeText.IndexOfWord(text, word, start, caseSensitive);

	public static bool IsAnInvocationStart(string text, int index, string token, bool skipSpaces, bool wholeWord, bool caseSensitive) => CodeText.MatchesAt(text, index, token, skipSpaces, wholeWord, caseSensitive);

	/// <summary>
	/// Returns CodeText.IsStringLiteral for the text.
	/// </summary>
	public static bool IsExpression(string text) => CodeText.IsStringLiteral(text);

	public static string[] ParseArguments(string text, char separator, bool removeEmpty) => CodeText.SplitTopLevel(text, separator, removeEmpty);

	public static string ReplaceExpression(string text, string word, string replacement, bool skipMemberAccess, bool caseSensitive) => CodeText.ReplaceWord(text, word, replacement, skipMemberAccess, caseSensitive);

	/// <summary>
	/// The only ReplaceCode alias that lets the caller choose wholeWord; the others fix it at
	/// false.
	/// </summary>
	public static string ReplaceText(string text, string oldText, string newText, bool replaceAll, bool wholeWord, bool caseSensitive) => CodeText.ReplaceCode(text, oldText, newText, replaceAll, wholeWord, caseSensitive);
}

/// <summary>Case-insensitive text tests of the snippet form; forwards to <see cref="CodeText"/>.</summary>
internal static class cStrings
{
	/// <summary>
	/// Passes 0 and false exactly as StringHelper.IndexOfIgnoreCase does, so the two give the same
	/// result.
	/// </summary>
	public static int indexOfInStr(string text, string value) => CodeText.IndexOfOrdinal(text, value, 0, false);

	/// <summary>
	/// Two-argument CodeText.StartsWith; no case flag is passed.
	/// </summary>
	public static bool startsWith(string text, string value) => CodeText.StartsWith(text, value);
}

/// <summary>Line and search helpers of the snippet form; forwards to <see cref="CodeText"/>.</summary>
internal static class cStringUtility
{
	public static string[] GetTextLines(string text) => CodeText.SplitLines(text);

	/// <summary>
	/// Passes all four arguments, caseSensitive included, so the caller sets both start and case
	/// handling.
	/// </summary>
	public static int indexOf(string text, string value, int start, bool caseSensitive) => CodeText.IndexOfOrdinal(text, value, start, caseSensitive);
}
