using System.Collections.Generic;
using System.Text;

// The helpers LambdaConverter calls under its readable names. Its settings object is the main
// pass state (_g4192); the part below gives the state the lambda flags LambdaConverter reads.

/// <summary>The lambda state of a main-pass conversion (read and set by LambdaConverter).</summary>
internal sealed partial class _g4192
{
	/// <summary>Statement keywords with no Java form, removed from the start of lambda body lines.</summary>
	private static readonly string[] LambdaStatementKeywords = { "unsafe", "checked", "unchecked" };

	/// <summary>Expression keywords with no Java form, removed after the statement keywords.</summary>
	private static readonly string[] LambdaExpressionKeywords = { "await" };

	/// <summary>True while the lines of a lambda body are converted (nested lambdas included).</summary>
	public bool InLambda { get; set; }

	public IReadOnlyList<string> PrimaryKeywords => LambdaStatementKeywords;

	public IReadOnlyList<string> SecondaryKeywords => LambdaExpressionKeywords;

	/// <summary>
	/// A fresh state for a pass over whole converted files, outside the main pass.
	/// </summary>
	internal static _g4192 NewFileState() => new _g4192();
}

/// <summary>Clean-up of statement lines.</summary>
internal static class StatementCleaner
{
	/// <summary>Removes keywords that start a statement.</summary>
	internal static class KeywordRemover
	{
		/// <summary>
		/// Removes the keywords at the start of the line (after its indentation), as long as one
		/// of them is there: "unsafe { x(); }" gives "{ x(); }".
		/// </summary>
		public static void RemoveLeadingKeywords(ref string line, IReadOnlyList<string> keywords)
		{
			string indentation = CodeText.GetIndentation(line);
			string text = line.Substring(indentation.Length);
			bool removed = true;
			while (removed)
			{
				removed = false;
				foreach (string keyword in keywords)
				{
					if (CodeText.MatchesAt(text, 0, keyword, false, true, true))
					{
						text = text.Substring(keyword.Length).TrimStart();
						removed = true;
					}
				}
			}
			line = indentation + text;
		}
	}
}

/// <summary>String literals in code that is split into lines.</summary>
internal static class StringLiteralConverter
{
	/// <summary>
	/// Rewrites verbatim ("@\"a\\b\"") and interpolated ("$\"n = {n}\"") literals as ordinary
	/// literals and concatenations, so no literal holds a line break, a brace or a doubled quote
	/// when the text is split into statements. A format after ':' in a hole is dropped and
	/// noted.
	/// </summary>
	public static void ConvertStrings(ref string text)
	{
		StringBuilder result = new StringBuilder();
		int index = 0;
		while (index < text.Length)
		{
			int end = CommentHelper.EndOfLiteral(text, index);
			if (end == -1 || text[index] == '\'' || text[index] == '"')
			{
				if (end == -1)
				{
					result.Append(text[index]);
					index++;
				}
				else
				{
					result.Append(text, index, end - index);
					index = end;
				}
				continue;
			}
			int quote = text.IndexOf('"', index);
			string prefix = text.Substring(index, quote - index);
			string content = text.Substring(quote + 1, System.Math.Max(0, end - quote - 2));
			bool verbatim = prefix.IndexOf('@') > -1;
			bool interpolated = prefix.IndexOf('$') > -1;
			result.Append(interpolated ? Interpolate(content, verbatim) : "\"" + Escape(content, verbatim) + "\"");
			index = end;
		}
		text = result.ToString();
	}

	private static string Escape(string content, bool verbatim)
	{
		if (!verbatim)
		{
			return content;
		}
		return content.Replace("\\", "\\\\").Replace("\"\"", "\\\"").Replace("\r", "\\r").Replace("\n", "\\n").Replace("\t", "\\t");
	}

	private static string Interpolate(string content, bool verbatim)
	{
		List<string> parts = new List<string>();
		StringBuilder literal = new StringBuilder();
		for (int i = 0; i < content.Length; i++)
		{
			char c = content[i];
			if ((c == '{' || c == '}') && i + 1 < content.Length && content[i + 1] == c)
			{
				literal.Append(c);
				i++;
			}
			else if (c == '{')
			{
				int close = Brackets.FindClosing(content, i);
				if (close == -1)
				{
					literal.Append(content.Substring(i));
					break;
				}
				if (literal.Length > 0)
				{
					parts.Add("\"" + Escape(literal.ToString(), verbatim) + "\"");
					literal.Clear();
				}
				string hole = content.Substring(i + 1, close - i - 1);
				int colon = CodeText.IndexOfCode(hole, ':', 0);
				if (colon > -1 && !Brackets.IsWithin(hole, colon, BracketType.Round) && CodeText.IndexOfCode(hole, '?', 0) == -1)
				{
					ConversionNotes.Add(Conversion_Exception_Kind.FormatSpecifierIsNotConverted, hole.Substring(colon + 1).Trim());
					hole = hole.Substring(0, colon);
				}
				parts.Add("(" + hole.Trim() + ")");
				i = close;
			}
			else
			{
				literal.Append(c);
			}
		}
		if (literal.Length > 0 || parts.Count == 0)
		{
			parts.Add("\"" + Escape(literal.ToString(), verbatim) + "\"");
		}
		// A leading "" keeps the concatenation a string when the first part is a hole.
		if (!parts[0].StartsWith("\""))
		{
			parts.Insert(0, "\"\"");
		}
		return string.Join(" + ", parts);
	}
}

/// <summary>Lays out a block of statements one per line, with braces on lines of their own.</summary>
internal static class BraceInserter
{
	private static readonly string[] ControlKeywords = { "if", "for", "foreach", "while", "using", "lock", "fixed" };

	/// <summary>
	/// Splits the statements of text (at ';' outside parentheses, literals and comments) onto
	/// lines, with each '{' and '}' on its own line. With addEmbeddedBraces, the single
	/// statement of an if, else, loop, using or lock is put in braces. Lines are indented by
	/// one indent unit per open brace when indent is set; braceCount is the number of blocks.
	/// </summary>
	public static string AddBraces(string text, out int braceCount, bool addEmbeddedBraces, bool keepEmptyLines, string prefix, bool indent)
	{
		List<string> pieces = Split(text, keepEmptyLines);
		List<string> lines = new List<string>();
		foreach (string piece in pieces)
		{
			AddPiece(lines, piece, addEmbeddedBraces);
		}

		braceCount = 0;
		int depth = 0;
		StringBuilder result = new StringBuilder();
		foreach (string line in lines)
		{
			if (line == "}")
			{
				depth = System.Math.Max(0, depth - 1);
			}
			if (result.Length > 0)
			{
				result.Append("\r\n");
			}
			result.Append(prefix + (indent ? CodeText.Repeat(depth, Formatting.IndentUnit) : "") + line);
			if (line == "{")
			{
				depth++;
				braceCount++;
			}
		}
		return result.ToString();
	}

	private static List<string> Split(string text, bool keepEmptyLines)
	{
		List<string> pieces = new List<string>();
		bool[] code = CodeText.CodeMask(text);
		int parentheses = 0;
		int start = 0;
		for (int i = 0; i < text.Length; i++)
		{
			if (!code[i])
			{
				continue;
			}
			char c = text[i];
			if (c == '(')
			{
				parentheses++;
			}
			else if (c == ')')
			{
				parentheses--;
			}
			else if (parentheses == 0 && (c == ';' || c == '{' || c == '}'))
			{
				// An initializer ("new int[] { 1, 2 }", "= { … }") stays inside its statement.
				if (c == '{' && IsInitializerBrace(text, start, i))
				{
					int close = Brackets.FindClosing(text, i);
					if (close > -1)
					{
						i = close;
						continue;
					}
				}
				string before = text.Substring(start, (c == ';' ? i + 1 : i) - start).Trim();
				if (before.Length > 0 || keepEmptyLines)
				{
					pieces.Add(before);
				}
				if (c != ';')
				{
					pieces.Add(c.ToString());
				}
				start = i + 1;
			}
			else if (c == '\n' && parentheses == 0 && text.Substring(start, i - start).Trim().StartsWith(CommentHelper.CommentStart))
			{
				pieces.Add(text.Substring(start, i - start).Trim());
				start = i + 1;
			}
		}
		string rest = text.Substring(start).Trim();
		if (rest.Length > 0)
		{
			pieces.Add(rest);
		}
		return pieces;
	}

	/// <summary>
	/// True for the brace of an array or object initializer: after '=', ']', ',' or '(', or in
	/// a statement that creates an object ("new Point { X = 1 }").
	/// </summary>
	private static bool IsInitializerBrace(string text, int statementStart, int index)
	{
		char before = CodeText.PreviousNonSpaceChar(text, index - 1);
		if (before == '=' || before == ']' || before == ',' || before == '(')
		{
			return true;
		}
		string statement = text.Substring(statementStart, index - statementStart);
		return CodeText.IndexOfWord(statement, Keywords.New, 0, true) > -1 && CodeText.IndexOfCode(statement, "=>", 0, false, true) == -1;
	}

	/// <summary>Adds a piece, putting the embedded statement of a control header in braces.</summary>
	private static void AddPiece(List<string> lines, string piece, bool addEmbeddedBraces)
	{
		if (!addEmbeddedBraces || piece == "{" || piece == "}")
		{
			lines.Add(piece);
			return;
		}
		string prefix = "";
		string statement = piece;
		if (CodeText.MatchesAt(piece, 0, Keywords.Else, false, true, true))
		{
			prefix = Keywords.Else + " ";
			statement = piece.Substring(Keywords.Else.Length).Trim();
			if (statement.Length == 0)
			{
				lines.Add(piece);
				return;
			}
		}
		foreach (string keyword in ControlKeywords)
		{
			if (CodeText.MatchesAt(statement, 0, keyword, false, true, true) && CodeText.NextNonSpaceChar(statement, keyword.Length) == '(')
			{
				int open = statement.IndexOf('(');
				int close = Brackets.FindClosing(statement, open);
				if (close > -1 && statement.Substring(close + 1).Trim().Length > 0)
				{
					// "else if (…) x;" stays an else-if chain: the header keeps its else.
					lines.Add(prefix + statement.Substring(0, close + 1));
					AddEmbedded(lines, statement.Substring(close + 1).Trim());
					return;
				}
				lines.Add(piece);
				return;
			}
		}
		if (prefix.Length > 0)
		{
			lines.Add(Keywords.Else);
			AddEmbedded(lines, statement);
			return;
		}
		lines.Add(piece);
	}

	private static void AddEmbedded(List<string> lines, string statement)
	{
		lines.Add("{");
		AddPiece(lines, statement, true);
		lines.Add("}");
	}
}

/// <summary>The indent unit of generated lines.</summary>
internal static class IndentHelper
{
	public static string IndentUnit => Formatting.IndentUnit;
}

/// <summary>Statement boundaries.</summary>
internal static class StatementHelper
{
	/// <summary>True when the statement ends a block (its last code character is '}').</summary>
	public static bool IsBlockEnd(string statement) => CodeText.PreviousNonSpaceChar(statement, statement.Length - 1) == '}';

	/// <summary>True when the code ends by opening a block ('{' as its last code character).</summary>
	public static bool EndsWithOpenBlock(string code) => CodeText.PreviousNonSpaceChar(code, code.Length - 1) == '{';
}

/// <summary>Reading identifiers.</summary>
internal static class IdentifierReader
{
	/// <summary>The identifier that starts at index ("" when none starts there).</summary>
	public static string ReadIdentifier(string text, int index)
	{
		int end = index;
		while (end < text.Length && CodeText.IsWordChar(text[end]))
		{
			end++;
		}
		return text.Substring(index, end - index);
	}
}

/// <summary>Anonymous type conversion state (the main pass's _g229).</summary>
internal static class AnonymousTypeConverter
{
	/// <summary>Starts the generated anonymous class names again.</summary>
	public static void Reset() => _g229.Reset();
}
