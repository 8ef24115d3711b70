using System;

/// <summary>
/// Bracket matching on code text: ( ), [ ], { } and &lt; &gt;. Brackets inside string and char
/// literals and comments are not counted. When the bracket the search starts from is itself in a
/// comment (a tag in a doc comment, for example) only literals are skipped, and when it is in a
/// literal the text is matched as it stands. Indexes are -1 when there is no match.
/// </summary>
internal static class Brackets
{
	const string Openers = "([{<";
	const string Closers = ")]}>";

	static char Opener(BracketType kind) => kind == BracketType.None ? '\0' : Openers[(int)kind];

	static char Closer(BracketType kind) => kind == BracketType.None ? '\0' : Closers[(int)kind];

	/// <summary>
	/// True for the '&gt;' of "=&gt;" and "-&gt;", which never closes an angle bracket.
	/// </summary>
	static bool IsArrow(string text, int index) => text[index] == '>' && index > 0 && (text[index - 1] == '=' || text[index - 1] == '-');

	/// <summary>
	/// The code mask to match from index with: the normal one, the one that keeps comment text
	/// when index is in a comment, or null (match everything) when index is in a literal.
	/// </summary>
	static bool[] MaskFor(string text, int index)
	{
		bool[] code = CodeText.CodeMask(text);
		if (index < 0 || index >= text.Length || code[index])
			return code;
		code = CodeText.CodeMask(text, true);
		return code[index] ? code : null;
	}

	/// <summary>Index of the bracket that closes the one at open.</summary>
	public static int FindClosing(string text, int open)
	{
		if (text == null || open < 0 || open >= text.Length || Openers.IndexOf(text[open]) < 0)
			return -1;
		char opener = text[open], closer = Closers[Openers.IndexOf(opener)];
		bool[] code = MaskFor(text, open);
		int depth = 0;
		for (int i = open; i < text.Length; i++)
		{
			if (code != null && !code[i])
				continue;
			if (text[i] == opener)
				depth++;
			else if (text[i] == closer && !IsArrow(text, i) && --depth == 0)
				return i;
		}
		return -1;
	}

	/// <summary>Index of the bracket that opens the one closing at close.</summary>
	public static int FindOpening(string text, int close)
	{
		if (text == null || close < 0 || close >= text.Length || Closers.IndexOf(text[close]) < 0)
			return -1;
		char closer = text[close], opener = Openers[Closers.IndexOf(closer)];
		bool[] code = MaskFor(text, close);
		int depth = 0;
		for (int i = close; i >= 0; i--)
		{
			if (code != null && !code[i])
				continue;
			if (text[i] == closer && !IsArrow(text, i))
				depth++;
			else if (text[i] == opener && --depth == 0)
				return i;
		}
		return -1;
	}

	/// <summary><see cref="FindClosing"/> for a '&lt;' at open; -1 for any other character.</summary>
	public static int FindClosingAngle(string text, int open)
	{
		return open >= 0 && open < text.Length && text[open] == '<' ? FindClosing(text, open) : -1;
	}

	/// <summary><see cref="FindOpening"/> for a '&gt;' at close; -1 for any other character.</summary>
	public static int FindOpeningAngle(string text, int close)
	{
		return close >= 0 && close < text.Length && text[close] == '>' ? FindOpening(text, close) : -1;
	}

	/// <summary>
	/// Index of the close of the last of the consecutive bracket groups that starts at open, as
	/// in a[i][j] or int[][]; whitespace between groups is allowed.
	/// </summary>
	public static int FindClosingGroups(string text, int open)
	{
		return FindClosingGroups(text, open, int.MaxValue, out _);
	}

	/// <summary>
	/// As <see cref="FindClosingGroups(string, int)"/>, taking at most maxGroups groups; groups
	/// receives the number taken.
	/// </summary>
	public static int FindClosingGroups(string text, int open, int maxGroups, out int groups)
	{
		groups = 0;
		if (text == null || open < 0 || open >= text.Length)
			return -1;
		char opener = text[open];
		int end = -1;
		for (int i = open; groups < maxGroups && i < text.Length && text[i] == opener;)
		{
			int close = FindClosing(text, i);
			if (close == -1)
				break;
			end = close;
			groups++;
			i = close + 1;
			while (i < text.Length && char.IsWhiteSpace(text[i]))
				i++;
		}
		return end;
	}

	/// <summary>Number of top-level bracket groups of the kind in text: 2 for "[i][j]".</summary>
	public static int CountGroups(string text, BracketType kind)
	{
		char opener = Opener(kind), closer = Closer(kind);
		bool[] code = CodeText.CodeMask(text);
		int depth = 0, groups = 0;
		for (int i = 0; i < text.Length; i++)
		{
			if (!code[i])
				continue;
			if (text[i] == opener && depth++ == 0)
				groups++;
			else if (text[i] == closer && !IsArrow(text, i) && depth > 0)
				depth--;
		}
		return groups;
	}

	/// <summary>
	/// Index of the unclosed opening bracket of the kind that encloses index, searching back
	/// from just before index.
	/// </summary>
	public static int FindEnclosingOpening(string text, int index, BracketType kind)
	{
		if (text == null || kind == BracketType.None)
			return -1;
		char opener = Opener(kind), closer = Closer(kind);
		bool[] code = MaskFor(text, index);
		int depth = 0;
		for (int i = Math.Min(index, text.Length) - 1; i >= 0; i--)
		{
			if (code != null && !code[i])
				continue;
			if (text[i] == closer && !IsArrow(text, i))
				depth++;
			else if (text[i] == opener && depth-- == 0)
				return i;
		}
		return -1;
	}

	/// <summary>True when index lies inside a bracket pair of the kind.</summary>
	public static bool IsWithin(string text, int index, BracketType kind)
	{
		return FindEnclosingOpening(text, index, kind) > -1;
	}

	/// <summary>The trimmed text between the bracket at open and its closing bracket.</summary>
	public static string GetContents(string text, int open)
	{
		return GetContents(text, open, FindClosing(text, open));
	}

	/// <summary>The trimmed text between open and close; "" when they do not enclose any.</summary>
	public static string GetContents(string text, int open, int close)
	{
		return GetRawContents(text, open, close).Trim();
	}

	/// <summary>The untrimmed text between the bracket at open and its closing bracket.</summary>
	public static string GetRawContents(string text, int open)
	{
		return GetRawContents(text, open, FindClosing(text, open));
	}

	/// <summary>The untrimmed text between open and close; "" when they do not enclose any.</summary>
	public static string GetRawContents(string text, int open, int close)
	{
		if (text == null || open < 0 || close <= open || close > text.Length)
			return "";
		return text.Substring(open + 1, close - open - 1);
	}

	// Names that the callers of Brackets use.

	public static int MatchingCloseIndex(string text, int open) => FindClosing(text, open);

	public static int FindClosingBracket(string text, int open) => FindClosing(text, open);

	public static int FindClosingAngleBracket(string text, int open) => FindClosingAngle(text, open);

	public static int FindOpeningBracket(string text, int index, BracketType kind) => FindEnclosingOpening(text, index, kind);

	public static bool IsInsideBrackets(string text, int index, BracketType kind) => IsWithin(text, index, kind);

	public static string InnerText(string text, int open, int close) => GetContents(text, open, close);

	public static string Inner(string text, int open, int close) => GetContents(text, open, close);

	public static string GetInnerText(string text, int open, int close) => GetRawContents(text, open, close);
}

/// <summary>Bracket matching under its main-pass name; forwards to <see cref="Brackets"/>.</summary>
internal static class Copyright_LorriVik_g366
{
	public static string Copyright_LorriVik_g371(string text, int open) => Brackets.GetRawContents(text, open);

	public static string Copyright_LorriVik_g371(string text, int open, int close) => Brackets.GetRawContents(text, open, close);

	public static int Copyright_LorriVik_g396(string text, int open) => Brackets.FindClosingAngle(text, open);

	public static string _g372(string text, int open) => Brackets.GetContents(text, open);

	public static string _g372(string text, int open, int close) => Brackets.GetContents(text, open, close);

	public static int _g373(string text, int index, BracketType kind) => Brackets.FindEnclosingOpening(text, index, kind);

	public static int _g374(string text, int open) => Brackets.FindClosing(text, open);

	public static int _g379(string text, int close) => Brackets.FindOpening(text, close);

	public static bool _g385(string text, int index, BracketType kind) => Brackets.IsWithin(text, index, kind);

	public static int _g394(string text, int open) => Brackets.FindClosingGroups(text, open);

	public static int _g397(string text, int close) => Brackets.FindOpeningAngle(text, close);
}

/// <summary>Bracket matching as JavaConversionHelpers spells it; forwards to <see cref="Brackets"/>.</summary>
internal static class ElvaLin_g366
{
	public static string ElvaLin_g371(string text, int open, int close) => Brackets.GetRawContents(text, open, close);

	public static int ElvaLin_g396(string text, int open) => Brackets.FindClosingAngle(text, open);

	public static string _g372(string text, int open, int close) => Brackets.GetContents(text, open, close);

	public static int _g373(string text, int index, BracketType kind) => Brackets.FindEnclosingOpening(text, index, kind);

	public static int _g374(string text, int open) => Brackets.FindClosing(text, open);

	public static int _g379(string text, int close) => Brackets.FindOpening(text, close);

	public static bool _g385(string text, int index, BracketType kind) => Brackets.IsWithin(text, index, kind);
}

/// <summary>Bracket matching in the .NET-member rewriter; forwards to <see cref="Brackets"/>.</summary>
internal static class _g382
{
	public static bool Copyright_LorriVik_g401(string text, int index, BracketType kind) => Brackets.IsWithin(text, index, kind);

	public static string _g387(string text, int open, int close) => Brackets.GetRawContents(text, open, close);

	public static string _g388(string text, int open) => Brackets.GetContents(text, open);

	public static string _g388(string text, int open, int close) => Brackets.GetContents(text, open, close);

	public static int _g390(string text, int open) => Brackets.FindClosing(text, open);

	public static int _g395(string text, int close) => Brackets.FindOpening(text, close);

	public static int _g409(string text, int open, int maxGroups, out int groups) => Brackets.FindClosingGroups(text, open, maxGroups, out groups);

	public static int _g412(string text, int open) => Brackets.FindClosingAngle(text, open);
}

/// <summary>Bracket matching as Copyright_LorriVik_g1501.2 spells it; forwards to <see cref="Brackets"/>.</summary>
internal static class Copyright_LorriVik_g382
{
	public static string _g388(string text, int open) => Brackets.GetContents(text, open);

	public static string _g388(string text, int open, int close) => Brackets.GetContents(text, open, close);

	public static int _g390(string text, int open) => Brackets.FindClosing(text, open);

	public static int _g395(string text, int close) => Brackets.FindOpening(text, close);

	public static int _g402(string text, BracketType kind) => Brackets.CountGroups(text, kind);

	public static int _g410(string text, int open) => Brackets.FindClosingGroups(text, open);
}

/// <summary>Bracket matching in HelperFunctionsStringFormats; forwards to <see cref="Brackets"/>.</summary>
internal static class Copyright_LorriVik_g386
{
	public static string _g392(string text, int open, int close) => Brackets.GetContents(text, open, close);

	public static int _g394(string text, int open) => Brackets.FindClosing(text, open);
}

/// <summary>Bracket matching in the type model and string rewriter; forwards to <see cref="Brackets"/>.</summary>
internal static class ElvaLin_g386
{
	public static string _g392(string text, int open) => Brackets.GetContents(text, open);

	public static string _g392(string text, int open, int close) => Brackets.GetContents(text, open, close);

	public static int _g393(string text, int index, BracketType kind) => Brackets.FindEnclosingOpening(text, index, kind);

	public static int _g394(string text, int open) => Brackets.FindClosing(text, open);

	public static int _g399(string text, int close) => Brackets.FindOpening(text, close);

	public static bool _g405(string text, int index, BracketType kind) => Brackets.IsWithin(text, index, kind);

	public static int _g413(string text, int open, int maxGroups, out int groups) => Brackets.FindClosingGroups(text, open, maxGroups, out groups);
}

/// <summary>Bracket matching for StringProcessor, ImplicitCastTarget and MainConversionMethods.</summary>
internal static class BracketHelper
{
	public static int FindClosing(string text, int open) => Brackets.FindClosing(text, open);

	public static int FindClosingAngle(string text, int open) => Brackets.FindClosingAngle(text, open);

	public static int GetArgStart(string text, int close) => Brackets.FindOpening(text, close);

	public static string GetContentsInsideBrackets(string text, int open) => Brackets.GetContents(text, open);

	public static int GetEnclosingStart(string text, int index, BracketType kind) => Brackets.FindEnclosingOpening(text, index, kind);

	public static int GetMatchingCloseIndex(string text, int open) => Brackets.FindClosing(text, open);

	public static string GetParenArg(string text, int open) => Brackets.GetContents(text, open);

	public static string GetParenArg(string text, int open, int close) => Brackets.GetContents(text, open, close);

	public static string InnerText(string text, int open) => Brackets.GetContents(text, open);

	public static string InnerText(string text, int open, int close) => Brackets.GetContents(text, open, close);

	public static bool IsInside(string text, int index, BracketType kind) => Brackets.IsWithin(text, index, kind);

	public static bool IsWithinBrackets(string text, int index, BracketType kind) => Brackets.IsWithin(text, index, kind);

	public static int NextExternalPos(string text, int open) => Brackets.FindClosing(text, open);
}

/// <summary>Brace matching for LambdaConverter; forwards to <see cref="Brackets"/>.</summary>
internal static class BraceMatcher
{
	public static int FindClosingBrace(string text, int open) => Brackets.FindClosing(text, open);
}

/// <summary>Parenthesis matching for the collection-method rewriter; forwards to <see cref="Brackets"/>.</summary>
internal static class ParenthesesHelper
{
	public static int GetCloseFromOpenParenthesesIndex(string text, int open) => Brackets.FindClosing(text, open);

	public static int GetEnclosingOpenParenthesesIndex(string text, int index, BracketType kind) => Brackets.FindEnclosingOpening(text, index, kind);

	public static int GetOpenFromCloseParenthesesIndex(string text, int close) => Brackets.FindOpening(text, close);

	public static string GetTextBetweenParentheses(string text, int open, int close) => Brackets.GetContents(text, open, close);

	public static string GetTextWithinCSParentheses(string text, int open) => Brackets.GetContents(text, open);

	public static string GetTextWithinCSParentheses(string text, int open, int close) => Brackets.GetContents(text, open, close);

	public static bool IsWithinParentheses(string text, int index, BracketType kind) => Brackets.IsWithin(text, index, kind);
}

/// <summary>Parenthesis matching for OperatorOverloadCall; forwards to <see cref="Brackets"/>.</summary>
internal static class ParseConditions
{
	public static int FindEndingParenthesisIndex(string text, int open) => Brackets.FindClosing(text, open);
}
