using System.Collections.Generic;
using System.Linq;
using Java_Converter_Lib;

/// <summary>
/// Block helpers of the main pass, working on the list of source lines: finding a block's
/// opening and closing brace lines, adding the braces a one-statement body lacks, commenting out
/// a declaration together with its block, and dropping the locals of a closed block.
/// </summary>
internal static class _g477
{
	/// <summary>
	/// Adds the brace count of one line's code (strings, characters and comments skipped) to
	/// depth. Returns the index in the line where depth went back to zero after being positive,
	/// or -1.
	/// </summary>
	private static int CountBraces(string text, ref int depth, ref bool opened)
	{
		for (int i = 0; i < text.Length; i++)
		{
			char c = text[i];
			if (c == '/' && i + 1 < text.Length && text[i + 1] == '/')
			{
				break;
			}

			if (c == '"' || c == '\'')
			{
				int end = MainPassText.LiteralEnd(text, i);
				if (end == -1)
				{
					break;
				}
				i = end;
				continue;
			}

			if (c == '{')
			{
				depth++;
				opened = true;
			}
			else if (c == '}')
			{
				depth--;
				if (opened && depth == 0)
				{
					return i;
				}
			}
		}

		return -1;
	}

	/// <summary>
	/// Index of the line holding the brace that closes the first "{" found on or after the line
	/// start, or -1.
	/// </summary>
	public static int _g483(List<string> lines, int start) => start < 0 ? -1 : BlockHelper.FindClosingBraceLine(lines, start);

	/// <summary>
	/// True when a block follows the line: the line ends with an unclosed "{" or the next code
	/// line starts with "{".
	/// </summary>
	public static bool _g482(string line, List<string> lines, int lineIndex) => _g482(line, lines, lineIndex, out _);

	public static bool _g482(string line, List<string> lines, int lineIndex, out int openingBraceIndex)
	{
		openingBraceIndex = -1;
		int depth = 0;
		bool opened = false;
		CountBraces(line, ref depth, ref opened);
		if (depth > 0)
		{
			openingBraceIndex = lineIndex;
			return true;
		}

		string code = CodeWithoutComment(line).TrimEnd();
		if (code.EndsWith(";") || code.EndsWith("}"))
		{
			return false;
		}

		int next = _g3309._g3359(lines, lineIndex + 1, true);
		if (next > -1 && lines[next].TrimStart().StartsWith("{"))
		{
			openingBraceIndex = next;
			return true;
		}

		return false;
	}

	/// <summary>
	/// Moves a constructor initializer (": base(...)" or ": this(...)" after the parameter list of
	/// the header at lineIndex) into the body as its first statement, "super(...);" or
	/// "this(...);". A body brace line with more after the "{" (as "{}") is split so the call has a
	/// line of its own.
	/// </summary>
	public static void MoveConstructorInitializer(ref string line, List<string> lines, int lineIndex)
	{
		int open = CodeText.IndexOfCode(line, '(', 0);
		int close = open > -1 ? Brackets.FindClosing(line, open) : -1;
		if (close == -1)
		{
			return;
		}

		string rest = line.Substring(close + 1).Trim();
		if (!rest.StartsWith(":"))
		{
			return;
		}

		string initializer = rest.Substring(1).TrimStart();
		string keyword = initializer.StartsWith(Keywords.Base) ? Keywords.Base : initializer.StartsWith(Keywords.This) ? Keywords.This : null;
		if (keyword == null)
		{
			return;
		}

		string arguments = initializer.Substring(keyword.Length).TrimStart();
		int argumentsClose = arguments.StartsWith("(") ? Brackets.FindClosing(arguments, 0) : -1;
		if (argumentsClose == -1)
		{
			return;
		}

		string call = (keyword == Keywords.Base ? Keywords.Super : keyword) + arguments.Substring(0, argumentsClose + 1) + ";";
		string afterCall = arguments.Substring(argumentsClose + 1).Trim();
		string indentation = CodeText.GetIndentation(line);
		line = line.Substring(0, close + 1);

		// The body brace ends the header ("B(int x) : base(x) {"): the call goes on the next line.
		if (afterCall.StartsWith("{"))
		{
			line = line + " " + afterCall;
			if (afterCall == "{")
			{
				lines.Insert(lineIndex + 1, indentation + _g3940._g3950 + call);
			}

			return;
		}

		int braceLine;
		if (!_g482(line, lines, lineIndex, out braceLine) || braceLine == lineIndex)
		{
			return;
		}

		string braceIndentation = CodeText.GetIndentation(lines[braceLine]);
		string afterBrace = lines[braceLine].Trim().Substring(1).Trim();
		lines[braceLine] = braceIndentation + "{";
		lines.Insert(braceLine + 1, braceIndentation + _g3940._g3950 + call);
		if (afterBrace.Length > 0)
		{
			lines.Insert(braceLine + 2, braceIndentation + (afterBrace.StartsWith("}") ? "" : _g3940._g3950) + afterBrace);
		}
	}

	/// <summary>
	/// Finds the line starting with token from start on. With nextCodeLineOnly only the next code
	/// line is looked at; with exactMatch the whole line must be the token.
	/// </summary>
	public static bool _g484(List<string> lines, string token, int start, bool nextCodeLineOnly, bool exactMatch, out int lineFound)
	{
		lineFound = -1;
		for (int i = _g3309._g3359(lines, start, true); i > -1 && i < lines.Count; i = _g3309._g3359(lines, i + 1, true))
		{
			string text = lines[i].Trim();
			if (exactMatch ? text == token : CodeText.StartsWith(text, token))
			{
				lineFound = i;
				return true;
			}

			if (nextCodeLineOnly)
			{
				break;
			}
		}

		return false;
	}

	/// <summary>
	/// Comments out the line and, when a block follows it, every line through the block's closing
	/// brace.
	/// </summary>
	public static void _g480(ref string line, List<string> lines, int lineIndex)
	{
		bool hasBlock = _g482(line, lines, lineIndex, out int openingBraceIndex);
		line = _g319._g330(line);
		if (!hasBlock)
		{
			return;
		}

		int closingBraceIndex = _g483(lines, openingBraceIndex);
		if (closingBraceIndex == -1)
		{
			return;
		}

		for (int i = openingBraceIndex == lineIndex ? lineIndex + 1 : openingBraceIndex; i <= closingBraceIndex; i++)
		{
			if (lines[i] != "ignore")
			{
				lines[i] = _g319._g330(lines[i]);
			}
		}
	}

	/// <summary>
	/// Comments out the block that follows the line at lineIndex (the line itself was already
	/// commented out by the caller).
	/// </summary>
	public static void Copyright_LorriVik_g481(List<string> lines, int lineIndex)
	{
		string line = lines[lineIndex];
		_g480(ref line, lines, lineIndex);
	}

	/// <summary>
	/// Gives the statement header in line, the line at lineIndex (if, for, foreach, while, lock,
	/// using, do), braces around a body that is a single statement, so the block the main pass
	/// pushes for it always meets its braces; an if's else-if and else parts get theirs too. A body
	/// on the header's own line moves to lines of its own, and line keeps only the header.
	/// </summary>
	public static void _g492(ref string line, List<string> lines, int lineIndex)
	{
		AddBraces(ref line, lines, lineIndex);
		if (StartsWithWord(line.TrimStart(), "if") && _g482(line, lines, lineIndex, out int braceIndex))
		{
			int end = _g483(lines, braceIndex);
			int next = end == -1 ? -1 : _g3309._g3359(lines, end + 1, true);
			if (next > -1 && StartsWithWord(lines[next].Trim(), _g493._g549))
			{
				StatementEnd(lines, next);
			}
		}
		else if (line.Trim() == "do" && _g482(line, lines, lineIndex, out int doBraceIndex))
		{
			// A "while (…);" on the line after the closing brace joins it, giving the
			// "} while (…);" line that ends the loop.
			int end = _g483(lines, doBraceIndex);
			int next = end == -1 ? -1 : _g3309._g3359(lines, end + 1, true);
			if (next > -1 && lines[end].Trim() == "}" && StartsWithWord(lines[next].Trim(), "while"))
			{
				lines[end] = lines[end].TrimEnd() + " " + lines[next].Trim();
				lines[next] = "ignore";
			}
		}
	}

	private static void AddBraces(ref string line, List<string> lines, int lineIndex)
	{
		string indentation = CodeText.GetIndentation(lines[lineIndex]);
		string source = CodeWithoutComment(lines[lineIndex]);
		if (SplitHeader(CodeWithoutComment(line), out string header, out _) && SplitHeader(source, out string sourceHeader, out string body))
		{
			line = header;
			lines[lineIndex] = sourceHeader + lines[lineIndex].Substring(source.Length);
			int close = body.StartsWith("{") ? Brackets.FindClosing(body, 0) : -1;
			List<string> bodyLines = new List<string>();
			if (body.StartsWith("{"))
			{
				// "{ a(); }" or "{ a();" (the block goes on): the braces get lines of their own.
				string inner = (close == -1 ? body.Substring(1) : body.Substring(1, close - 1)).Trim();
				bodyLines.Add(indentation + "{");
				if (inner.Length > 0)
				{
					bodyLines.Add(indentation + _g3940._g3950 + inner);
				}
				if (close > -1)
				{
					bodyLines.Add(indentation + "}");
					if (body.Substring(close + 1).Trim().Length > 0)
					{
						bodyLines.Add(indentation + body.Substring(close + 1).Trim());
					}
				}
			}
			else
			{
				bodyLines.Add(indentation + _g3940._g3950 + body);
			}
			lines.InsertRange(lineIndex + 1, bodyLines);
		}

		string code = CodeWithoutComment(line).TrimEnd();
		if (code.EndsWith("{") || code.EndsWith(";") || code.EndsWith("}"))
		{
			return;
		}

		int bodyStart = _g3309._g3359(lines, lineIndex + 1, true);
		if (bodyStart == -1 || lines[bodyStart].TrimStart().StartsWith("{"))
		{
			return;
		}

		// A header continued on the next line ("if (a &&") is left alone.
		if (code.Count(c => c == '(') > code.Count(c => c == ')'))
		{
			return;
		}

		int bodyEnd = StatementEnd(lines, bodyStart);
		if (bodyEnd == -1)
		{
			return;
		}

		lines.Insert(bodyEnd + 1, indentation + "}");
		lines.Insert(bodyStart, indentation + "{");
	}

	/// <summary>
	/// Splits a control statement line into its header and the body that follows on the same
	/// line: "if (a) b();" gives "if (a)" and "b();". False when no body follows the header.
	/// </summary>
	internal static bool SplitHeader(string text, out string header, out string body)
	{
		header = text;
		body = "";
		string code = text.TrimStart();
		int end;
		if (StartsWithWord(code, _g493._g549) && !StartsWithWord(code.Substring(_g493._g549.Length).TrimStart(), "if"))
		{
			end = text.Length - code.Length + _g493._g549.Length;
			body = text.Substring(end).Trim();
		}
		else
		{
			if (StartsWithWord(code, _g493._g549))
			{
				code = code.Substring(_g493._g549.Length).TrimStart();
			}

			string keyword = new[] { "if", "for", "foreach", "while", "lock", "using", "fixed" }.FirstOrDefault(k => StartsWithWord(code, k));
			int open = text.Length - code.Length + (keyword ?? "").Length;
			while (open < text.Length && char.IsWhiteSpace(text[open]))
			{
				open++;
			}

			int close = keyword == null ? -1 : Brackets.FindClosing(text, open);
			if (close == -1)
			{
				return false;
			}

			end = close + 1;
			body = text.Substring(end).Trim();
		}

		header = text.Substring(0, end).TrimEnd();
		return body.Length > 0;
	}

	private static bool StartsWithWord(string text, string word) => CodeText.StartsWith(text, word) && (text.Length == word.Length || !CodeText.IsWordChar(text[word.Length]));

	/// <summary>
	/// Index of the last line of the statement starting at line start: through the closing brace
	/// of a block statement (and its else chain), or through the line ending with ";".
	/// </summary>
	private static int StatementEnd(List<string> lines, int start)
	{
		string text = CodeWithoutComment(lines[start]).Trim();
		if (IsBlockHeader(text))
		{
			string header = lines[start];
			AddBraces(ref header, lines, start);
			int end = _g482(lines[start], lines, start, out int braceIndex) ? _g483(lines, braceIndex) : start;
			if (end == -1)
			{
				return -1;
			}

			if (CodeText.StartsWith(text, "if") || CodeText.StartsWith(text, "else"))
			{
				int next = _g3309._g3359(lines, end + 1, true);
				if (next > -1 && CodeText.StartsWith(lines[next].Trim(), _g493._g549))
				{
					return StatementEnd(lines, next);
				}
			}
			else if (text == "do")
			{
				int next = _g3309._g3359(lines, end + 1, true);
				return next;
			}

			return end;
		}

		int parenDepth = 0;
		int braceDepth = 0;
		for (int i = start; i < lines.Count; i++)
		{
			string code = CodeWithoutComment(lines[i]);
			foreach (char c in code)
			{
				switch (c)
				{
					case '(': parenDepth++; break;
					case ')': parenDepth--; break;
					case '{': braceDepth++; break;
					case '}': braceDepth--; break;
				}
			}

			if (parenDepth <= 0 && braceDepth <= 0 && code.TrimEnd().EndsWith(";"))
			{
				return i;
			}
		}

		return -1;
	}

	private static bool IsBlockHeader(string text)
	{
		foreach (string keyword in new[] { "if", "else", "for", "foreach", "while", "lock", "using", "fixed", "do", "try" })
		{
			if (CodeText.StartsWith(text, keyword) && (text.Length == keyword.Length || !CodeText.IsWordChar(text[keyword.Length])))
			{
				return !text.EndsWith(";") || keyword == "else" || SplitHeader(text, out _, out _);
			}
		}

		return false;
	}

	/// <summary>
	/// Index of the last line of the if statement at lineIndex with all its else-if and else
	/// parts, or -1.
	/// </summary>
	internal static int FindIfChainEnd(List<string> lines, int lineIndex)
	{
		return StatementEnd(lines, lineIndex);
	}

	/// <summary>
	/// Drops the variables declared in blocks at the given depth or deeper, after such a block
	/// closed.
	/// </summary>
	public static void _g478(int level, List<Copyright_LorriVik_g4336> variables)
	{
		variables.RemoveAll(v => v._g4340 >= level);
	}

	private static string CodeWithoutComment(string line)
	{
		string text = line;
		for (int i = 0; i < text.Length; i++)
		{
			char c = text[i];
			if (c == '"' || c == '\'')
			{
				int end = MainPassText.LiteralEnd(text, i);
				if (end == -1)
				{
					return text;
				}
				i = end;
				continue;
			}

			if (c == '/' && i + 1 < text.Length && text[i + 1] == '/')
			{
				return text.Substring(0, i);
			}
		}

		return text;
	}
}

/// <summary>
/// Automatic-property helpers of the main pass.
/// </summary>
internal static class _g474
{
	/// <summary>
	/// Turns an automatic property ("public int X { get; set; } = 5;") into a field ("public int
	/// X = 5;"), changes the statement kind to a field declaration and records the name, so
	/// accesses to it stay field accesses.
	/// </summary>
	public static void _g475(ref string line, ref _g1213 statementKind, HashSet<string> propertyFields)
	{
		int open = CodeText.IndexOfCode(line, '{', 0);
		if (open == -1)
		{
			return;
		}

		int close = Brackets.FindClosing(line, open);
		if (close == -1)
		{
			return;
		}

		string declaration = line.Substring(0, open).TrimEnd();
		string initializer = line.Substring(close + 1).Trim();
		string name = _g1215._g1269(declaration);
		if (name.Length == 0)
		{
			return;
		}

		line = declaration + (initializer.StartsWith("=") ? " " + initializer.TrimEnd(';').Trim() : "") + ";";
		statementKind = _g1213.FieldDeclaration;
		propertyFields.Add(name);
	}

	/// <summary>
	/// Joins a statement that goes on over the next lines (its parentheses do not close on this
	/// line) into one line; the consumed lines are marked "ignore" and currentLineNumber moves to
	/// the last of them. True when lines were joined.
	/// </summary>
	public static bool Copyright_LorriVik_g476(ref string line, List<string> lines, int lineIndex, ref int currentLineNumber, bool isFieldDeclaration)
	{
		int balance = Balance(line);
		if (balance <= 0)
		{
			return false;
		}

		int i = lineIndex + 1;
		string joined = line.TrimEnd();
		while (balance > 0 && i < lines.Count)
		{
			if (lines[i] != "ignore")
			{
				joined += " " + lines[i].Trim();
				balance += Balance(lines[i]);
			}
			i++;
		}

		if (balance != 0)
		{
			return false;
		}

		for (int j = lineIndex + 1; j < i; j++)
		{
			lines[j] = "ignore";
		}

		line = joined;
		currentLineNumber = i - 1;
		return true;
	}

	private static int Balance(string text)
	{
		int balance = 0;
		for (int i = 0; i < text.Length; i++)
		{
			char c = text[i];
			if (c == '"' || c == '\'')
			{
				int end = MainPassText.LiteralEnd(text, i);
				if (end == -1)
				{
					break;
				}
				i = end;
			}
			else if (c == '/' && i + 1 < text.Length && text[i + 1] == '/')
			{
				break;
			}
			else if (c == '(')
			{
				balance++;
			}
			else if (c == ')')
			{
				balance--;
			}
		}

		return balance;
	}
}
