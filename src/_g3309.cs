using System.Collections.Generic;
using System.Linq;
using System.Text;

/// <summary>
/// Expression scanner of the main pass: finds the operand before or after an operator, splits
/// type names into their parts, finds the next code line and inserts the temporary declarations
/// that rewrites of "as", "is", "??" and out arguments need.
/// </summary>
internal static class _g3309
{
	private static readonly string[] StopWords = { "return", "case", "throw", "yield", "in", "out", "ref", "else", "await", "when", "where", "select", "from", "let", "on", "equals", "by", "group", "into", "orderby" };

	private static readonly string[] BuiltInTypeNames = { "bool", "byte", "sbyte", "char", "short", "ushort", "int", "uint", "long", "ulong", "float", "double", "decimal", "string", "object", "void", "nint", "nuint", "dynamic", "var" };

	/// <summary>
	/// Precedence level (as OperatorPrecedence ordinals) of the binary operator that starts at
	/// index, with its length; -1 when no binary operator starts there.
	/// </summary>
	private static int BinaryOperatorAt(string text, int index, out int length)
	{
		length = 0;
		char c = text[index];
		char next = index + 1 < text.Length ? text[index + 1] : '\0';
		char after = index + 2 < text.Length ? text[index + 2] : '\0';
		switch (c)
		{
			case '*':
			case '/':
			case '%':
				length = 1;
				return next == '=' ? -1 : (int)OperatorPrecedence.MultiplicativeOrHigher;
			case '+':
			case '-':
				length = 1;
				return next == '=' || next == c || next == '>' ? -1 : (int)OperatorPrecedence.AdditiveOrHigher;
			case '<':
			case '>':
				if (next == c)
				{
					length = 2;
					return after == '=' ? -1 : (int)OperatorPrecedence.BitShiftsOrHigher;
				}
				length = next == '=' ? 2 : 1;
				return (int)OperatorPrecedence.RelationalOrHigher;
			case '=':
			case '!':
				if (next == '=')
				{
					length = 2;
					return (int)OperatorPrecedence.EqualityOrHigher;
				}
				return -1;
			case '&':
			case '|':
				if (next == c)
				{
					length = 2;
					return (int)OperatorPrecedence.LogicalOrHigher;
				}
				length = 1;
				return next == '=' ? -1 : (int)OperatorPrecedence.BitwiseOrHigher;
			case '^':
				length = 1;
				return next == '=' ? -1 : (int)OperatorPrecedence.BitwiseOrHigher;
		}

		if (CodeText.MatchesAt(text, index, "is", false, true, true) || CodeText.MatchesAt(text, index, "as", false, true, true))
		{
			if (index == 0 || !CodeText.IsWordChar(text[index - 1]))
			{
				length = 2;
				return (int)OperatorPrecedence.RelationalOrHigher;
			}
		}

		return -1;
	}

	private static bool IsStopWord(string text, int wordStart, int wordEnd)
	{
		return StopWords.Contains(text.Substring(wordStart, wordEnd - wordStart));
	}

	/// <summary>
	/// The operand that ends just before position. A precedence level takes in the binary
	/// operators that bind tighter than it; None and UnaryOps take in none.
	/// </summary>
	public static string _g3367(string text, int position, OperatorPrecedence precedence)
	{
		int end = System.Math.Min(position, text.Length);
		int i = end - 1;
		int start = end;
		while (i >= 0)
		{
			char c = text[i];
			if (char.IsWhiteSpace(c))
			{
				i--;
				continue;
			}

			if (c == ')' || c == ']' || c == '}')
			{
				int open = Brackets.FindOpening(text, i);
				if (open == -1)
				{
					break;
				}
				i = open - 1;
				start = open;
				continue;
			}

			if (c == '>' && i > 0 && CodeText.IsWordChar(text[i - 1]))
			{
				int open = Brackets.FindOpeningAngle(text, i);
				if (open > 0 && CodeText.IsWordChar(text[open - 1]))
				{
					i = open - 1;
					start = open;
					continue;
				}
			}

			if (c == '"' || c == '\'')
			{
				int open = MainPassText.LiteralStart(text, i);
				if (open == -1)
				{
					break;
				}
				while (open > 0 && (text[open - 1] == '@' || text[open - 1] == '$'))
				{
					open--;
				}
				i = open - 1;
				start = open;
				continue;
			}

			if (CodeText.IsWordChar(c))
			{
				int wordEnd = i + 1;
				while (i >= 0 && CodeText.IsWordChar(text[i]))
				{
					i--;
				}
				if (IsStopWord(text, i + 1, wordEnd))
				{
					break;
				}
				// Two words in a row ("return x", "new T") end the operand unless the first is new.
				if (start < end && start > wordEnd && CodeText.IsWordChar(text[start]) && text.Substring(i + 1, wordEnd - i - 1) != _g493._g522 && text.Substring(wordEnd, start - wordEnd).Trim().Length == 0)
				{
					i = wordEnd - 1;
					break;
				}
				start = i + 1;
				continue;
			}

			if (c == '.' || c == '?' && i + 1 < text.Length && (text[i + 1] == '.' || text[i + 1] == '['))
			{
				start = i;
				i--;
				continue;
			}

			if ((c == '!' || c == '~' || c == '-' || c == '+') && precedence != OperatorPrecedence.None)
			{
				// A prefix operator belongs to the operand when no operand precedes it.
				char before = CodeText.PreviousNonSpaceChar(text, i - 1);
				if (i == 0 || "=(,?:&|!+-*/%<>^~[{;".IndexOf(before) > -1)
				{
					start = i;
					i--;
					continue;
				}
			}

			// A binary operator is taken in when it binds tighter than the bound.
			int operatorStart = i;
			if (i > 0 && BinaryOperatorAt(text, i - 1, out int twoLength) > -1 && twoLength == 2)
			{
				operatorStart = i - 1;
			}
			int level = BinaryOperatorAt(text, operatorStart, out int length);
			if (level > -1 && operatorStart + length - 1 == i && level < (int)precedence && precedence != OperatorPrecedence.UnaryOps && precedence != OperatorPrecedence.None)
			{
				i = operatorStart - 1;
				continue;
			}

			break;
		}

		return start < end ? text.Substring(start, end - start).TrimEnd() : "";
	}

	/// <summary>
	/// The operand that starts after position (position -1 starts at the beginning), with the
	/// binary operators that bind tighter than the precedence level.
	/// </summary>
	public static string _g3368(string text, int position, OperatorPrecedence precedence)
	{
		int i = position + 1;
		while (i < text.Length && char.IsWhiteSpace(text[i]))
		{
			i++;
		}

		int start = i;
		int end = i;
		bool expectOperand = true;
		while (i < text.Length)
		{
			char c = text[i];
			if (char.IsWhiteSpace(c))
			{
				i++;
				continue;
			}

			if (c == '(' || c == '[' || c == '{')
			{
				int close = Brackets.FindClosing(text, i);
				if (close == -1)
				{
					break;
				}
				i = close + 1;
				end = i;
				expectOperand = false;
				continue;
			}

			if (c == '<' && i > 0 && CodeText.IsWordChar(text[i - 1]))
			{
				int close = Brackets.FindClosingAngle(text, i);
				if (close > -1 && (close + 1 >= text.Length || "(.[)]?;, ".IndexOf(text[close + 1]) > -1))
				{
					i = close + 1;
					end = i;
					continue;
				}
			}

			if (c == '"' || c == '\'' || c == '@' && i + 1 < text.Length && text[i + 1] == '"' || c == '$' && i + 1 < text.Length && text[i + 1] == '"')
			{
				int quote = text.IndexOf(c == '\'' ? '\'' : '"', i);
				int close = MainPassText.LiteralEnd(text, quote);
				if (close == -1)
				{
					break;
				}
				i = close + 1;
				end = i;
				expectOperand = false;
				continue;
			}

			if (CodeText.IsWordChar(c))
			{
				int wordStart = i;
				while (i < text.Length && CodeText.IsWordChar(text[i]))
				{
					i++;
				}
				string word = text.Substring(wordStart, i - wordStart);
				if ((word == "is" || word == "as") && !expectOperand)
				{
					i = wordStart;
				}
				else
				{
					if (!expectOperand && word != _g493._g522 && CodeText.PreviousNonSpaceChar(text, wordStart - 1) != '.')
					{
						i = wordStart;
						break;
					}
					end = i;
					expectOperand = word == _g493._g522;
					continue;
				}
			}

			if (c == '.' || c == '?' && i + 1 < text.Length && (text[i + 1] == '.' || text[i + 1] == '['))
			{
				i += c == '?' ? 2 : 1;
				expectOperand = true;
				continue;
			}

			if (expectOperand && (c == '!' || c == '~' || c == '-' || c == '+'))
			{
				i += i + 1 < text.Length && text[i + 1] == c ? 2 : 1;
				continue;
			}

			if (!expectOperand && (c == '+' || c == '-') && i + 1 < text.Length && text[i + 1] == c)
			{
				i += 2;
				end = i;
				continue;
			}

			int level = BinaryOperatorAt(text, i, out int length);
			if (level > -1 && !expectOperand && level < (int)precedence && precedence != OperatorPrecedence.UnaryOps && precedence != OperatorPrecedence.None)
			{
				i += length;
				expectOperand = true;
				continue;
			}

			break;
		}

		return end > start ? text.Substring(start, end - start) : "";
	}

	/// <summary>
	/// True when an operand must be put in parentheses before a member access or an operator is
	/// added to it: it holds a binary, conditional or assignment operator at its top level.
	/// </summary>
	public static bool _g3379(string expression)
	{
		string text = expression.Trim();
		int depth = 0;
		for (int i = 0; i < text.Length; i++)
		{
			char c = text[i];
			if (c == '"' || c == '\'')
			{
				int close = MainPassText.LiteralEnd(text, i);
				if (close == -1)
				{
					return true;
				}
				i = close;
				continue;
			}

			if (c == '(' || c == '[' || c == '{')
			{
				depth++;
			}
			else if (c == ')' || c == ']' || c == '}')
			{
				depth--;
			}
			else if (depth == 0)
			{
				if (c == '?' && !(i + 1 < text.Length && (text[i + 1] == '.' || text[i + 1] == '[')) || c == ':' || c == '=' && !(i + 1 < text.Length && text[i + 1] == '='))
				{
					return true;
				}

				if (i > 0 && BinaryOperatorAt(text, i, out _) > -1)
				{
					// "List<int>" is a type argument list, not a comparison.
					if (c == '<' && Brackets.FindClosingAngle(text, i) > -1)
					{
						continue;
					}
					if (c == '>' && Brackets.FindOpeningAngle(text, i) > -1)
					{
						continue;
					}
					return true;
				}

				if ((c == '!' || c == '-' || c == '~') && i == 0 || c == '(' && i == 0)
				{
					return true;
				}
			}
		}

		return false;
	}

	/// <summary>
	/// Splits a type into its name, its type-argument list (with the angle brackets) and its
	/// array or nullable suffix: "List&lt;int&gt;[]" gives "List", "&lt;int&gt;", "[]".
	/// </summary>
	public static void Copyright_LorriVik_g3346(string type, out string typeName, out string typeArguments, out string arraySuffix)
	{
		string text = type.Trim();
		arraySuffix = "";
		while (text.EndsWith("]") || text.EndsWith("?") || text.EndsWith("*"))
		{
			if (text.EndsWith("]"))
			{
				int open = text.LastIndexOf('[');
				if (open == -1)
				{
					break;
				}
				arraySuffix = text.Substring(open) + arraySuffix;
				text = text.Substring(0, open).TrimEnd();
			}
			else
			{
				arraySuffix = text.Substring(text.Length - 1) + arraySuffix;
				text = text.Substring(0, text.Length - 1).TrimEnd();
			}
		}

		_g3345(text, out typeName, out typeArguments);
	}

	/// <summary>
	/// Splits a type into its name and its type-argument list with the angle brackets.
	/// </summary>
	public static void _g3345(string type, out string typeName, out string typeArguments)
	{
		string text = type.Trim();
		typeArguments = "";
		if (text.EndsWith(">"))
		{
			int open = Brackets.FindOpeningAngle(text, text.Length - 1);
			if (open > 0)
			{
				typeArguments = text.Substring(open);
				text = text.Substring(0, open).TrimEnd();
			}
		}

		typeName = text;
	}

	/// <summary>
	/// Index of a call of methodName at or after start (the name followed by an argument list,
	/// possibly with type arguments), or -1.
	/// </summary>
	public static int _g3344(string text, int start, string methodName) => _g3344(text, start, methodName, out _);

	/// <summary>
	/// As above; typeArguments is the type argument list written between the name and the
	/// argument list ("&lt;int&gt;" in "Get&lt;int&gt;()"), or "".
	/// </summary>
	public static int _g3344(string text, int start, string methodName, out string typeArguments)
	{
		typeArguments = "";
		int index = System.Math.Max(0, start) - 1;
		while ((index = CodeText.IndexOfWord(text, methodName, index + 1, true)) > -1)
		{
			int after = index + methodName.Length;
			if (CodeText.NextNonSpaceChar(text, after) == '<')
			{
				int close = Brackets.FindClosingAngle(text, text.IndexOf('<', after));
				if (close > -1)
				{
					typeArguments = text.Substring(text.IndexOf('<', after), close + 1 - text.IndexOf('<', after));
					after = close + 1;
				}
			}

			if (CodeText.NextNonSpaceChar(text, after) == '(')
			{
				return index;
			}

			typeArguments = "";
		}

		return -1;
	}

	/// <summary>
	/// Index of the opening brace of the object or collection initializer of the "new" at
	/// newIndex, or -1 when the creation has none.
	/// </summary>
	public static int _g3339(string line, int newIndex)
	{
		int i = newIndex + _g493._g522.Length;
		while (i < line.Length)
		{
			char c = line[i];
			if (c == '{')
			{
				return i;
			}
			if (c == '(' || c == '[')
			{
				int close = Brackets.FindClosing(line, i);
				if (close == -1)
				{
					return -1;
				}
				i = close + 1;
				continue;
			}
			if (c == '<')
			{
				int close = Brackets.FindClosingAngle(line, i);
				if (close == -1)
				{
					return -1;
				}
				i = close + 1;
				continue;
			}
			if (CodeText.IsWordChar(c) || c == '.' || c == '?' || char.IsWhiteSpace(c))
			{
				i++;
				continue;
			}
			return -1;
		}

		return -1;
	}

	/// <summary>
	/// For an object creation whose argument list opens at argumentsParenIndex, finds its closing
	/// parenthesis and the end of the whole creation (after an initializer). True when a member
	/// access follows the creation.
	/// </summary>
	public static bool _g3362(ref string line, ref int newIndex, ref int argumentsParenIndex, out int closingParenIndex, out int expressionEndIndex)
	{
		closingParenIndex = argumentsParenIndex > -1 ? Brackets.FindClosing(line, argumentsParenIndex) : -1;
		expressionEndIndex = closingParenIndex;
		if (closingParenIndex == -1)
		{
			return false;
		}

		int next = closingParenIndex + 1;
		while (next < line.Length && char.IsWhiteSpace(line[next]))
		{
			next++;
		}

		if (next < line.Length && line[next] == '{')
		{
			int close = Brackets.FindClosing(line, next);
			if (close == -1)
			{
				return false;
			}
			expressionEndIndex = close;
			next = close + 1;
			while (next < line.Length && char.IsWhiteSpace(line[next]))
			{
				next++;
			}
		}

		if (next < line.Length && line[next] == '.' && next > expressionEndIndex + 1)
		{
			// The member access is moved next to the creation, so the caller finds it right after
			// the end index.
			line = line.Remove(expressionEndIndex + 1, next - expressionEndIndex - 1);
		}

		return expressionEndIndex + 1 < line.Length && line[expressionEndIndex + 1] == '.';
	}

	/// <summary>
	/// Generic factory methods whose type argument is the type of the value they return.
	/// </summary>
	public static bool _g3329(string methodName)
	{
		string name = Simple(methodName);
		return name == "CreateInstance" || name == "GetService" || name == "GetRequiredService" || name == "Deserialize" || name == "Default" || name == "Empty";
	}

	/// <summary>
	/// Generic conversion methods whose type argument is the type of the value they return.
	/// </summary>
	public static bool _g3330(string methodName)
	{
		string name = Simple(methodName);
		return name == "ChangeType" || name == "Parse" || name == "GetValue" || name == "GetField" || name == "To" || name == "As";
	}

	private static string Simple(string name) => name.Substring(name.LastIndexOf('.') + 1).Trim();

	/// <summary>
	/// True for a built-in type keyword, also as an array or nullable type.
	/// </summary>
	public static bool _g3333(string expression)
	{
		Copyright_LorriVik_g3346(expression, out string name, out string typeArguments, out _);
		return typeArguments.Length == 0 && BuiltInTypeNames.Contains(name);
	}

	/// <summary>
	/// True for the name of a type known from the converted code or from a System namespace.
	/// </summary>
	public static bool _g3363(string expression)
	{
		Copyright_LorriVik_g3346(expression, out string name, out string typeArguments, out _);
		if (name.Length == 0 || !name.All(c => CodeText.IsWordChar(c) || c == '.'))
		{
			return false;
		}

		int count = typeArguments.Length > 0 ? CodeText.SplitTopLevel(typeArguments.Substring(1, typeArguments.Length - 2), ',', false).Length : 0;
		return CodeText.StartsWith(name, "System.") || _g4429._g4050._g3242(name, count) != null;
	}

	/// <summary>
	/// The simple name of a qualified name or call: "a.b.C&lt;T&gt;(x)" gives "C".
	/// </summary>
	public static string _g3353(string expression)
	{
		string text = expression.Trim();
		int paren = CodeText.IndexOfCode(text, '(', 0);
		if (paren > -1)
		{
			text = text.Substring(0, paren).TrimEnd();
		}

		_g3345(text, out string name, out _);
		int dot = name.LastIndexOf('.');
		return dot > -1 ? name.Substring(dot + 1).Trim() : name;
	}

	/// <summary>
	/// True for a binary or compound operator character.
	/// </summary>
	public static bool _g1247(char c) => "+-*/%&|^<>!?".IndexOf(c) > -1;

	/// <summary>
	/// True for a local variable declaration: "T x = …;", "T x;", "var x = …". A tuple-typed
	/// declaration or a deconstruction also counts and sets isTupleDeclaration.
	/// </summary>
	public static bool Copyright_LorriVik_g3376(string line, out bool isTupleDeclaration)
	{
		isTupleDeclaration = false;
		string text = line.Trim();
		foreach (string modifier in new[] { "const ", "using ", "await using ", "scoped " })
		{
			if (CodeText.StartsWith(text, modifier) && !text.Substring(modifier.Length).TrimStart().StartsWith("("))
			{
				text = text.Substring(modifier.Length).TrimStart();
			}
		}

		if (_g1215._g1225(text))
		{
			isTupleDeclaration = true;
			return true;
		}

		string type = TypeAtStart(text);
		if (type.Length == 0 || StopWords.Contains(type) || type == _g493._g522 || type == "throw" || type == "goto" || type == "break" || type == "continue")
		{
			return false;
		}

		string rest = text.Substring(type.Length).TrimStart();
		int nameEnd = 0;
		while (nameEnd < rest.Length && CodeText.IsWordChar(rest[nameEnd]))
		{
			nameEnd++;
		}

		if (nameEnd == 0 || char.IsDigit(rest[0]))
		{
			return false;
		}

		char next = CodeText.NextNonSpaceChar(rest, nameEnd);
		bool isDeclaration = next == ';' || next == ',' || next == '\0' || next == '=' && !CodeText.StartsWith(rest.Substring(nameEnd).TrimStart(), "==");
		isTupleDeclaration = isDeclaration && type.StartsWith("(");
		return isDeclaration;
	}

	/// <summary>
	/// The type at the start of a statement: a name with dots, type arguments, array and nullable
	/// suffixes, or a tuple type.
	/// </summary>
	private static string TypeAtStart(string text)
	{
		int i = 0;
		if (text.StartsWith("("))
		{
			int close = Brackets.FindClosing(text, 0);
			if (close == -1)
			{
				return "";
			}
			i = close + 1;
		}
		else
		{
			while (i < text.Length && (CodeText.IsWordChar(text[i]) || text[i] == '.'))
			{
				i++;
			}
			if (i == 0)
			{
				return "";
			}
			if (i < text.Length && text[i] == '<')
			{
				int close = Brackets.FindClosingAngle(text, i);
				if (close == -1)
				{
					return "";
				}
				i = close + 1;
			}
		}

		while (i < text.Length && (text[i] == '?' || text[i] == '[' || text[i] == '*'))
		{
			if (text[i] == '[')
			{
				int close = text.IndexOf(']', i);
				if (close == -1 || text.Substring(i + 1, close - i - 1).Trim(',', ' ').Length > 0)
				{
					break;
				}
				i = close + 1;
			}
			else
			{
				i++;
			}
		}

		return i < text.Length && char.IsWhiteSpace(text[i]) ? text.Substring(0, i) : "";
	}

	/// <summary>
	/// The kind of block statement a line is: if, else if, for/foreach, while, the while of a
	/// do-while, switch or case; other block statements (using, lock, catch …) give OtherBlock and
	/// plain statements NoBlock.
	/// </summary>
	public static BlockType Copyright_LorriVik_g3386(string line)
	{
		string text = line.Trim();
		if (text.StartsWith("}"))
		{
			text = text.Substring(1).TrimStart();
			if (StartsWithKeyword(text, "while"))
			{
				return BlockType.DoWhileBlock;
			}
		}

		if (StartsWithKeyword(text, "else"))
		{
			string rest = text.Substring(4).TrimStart();
			return StartsWithKeyword(rest, "if") ? BlockType.ElseIfBlock : BlockType.OtherBlock;
		}

		if (StartsWithKeyword(text, "if"))
		{
			return BlockType.IfBlock;
		}

		if (StartsWithKeyword(text, "for") || StartsWithKeyword(text, "foreach"))
		{
			return BlockType.ForBlock;
		}

		if (StartsWithKeyword(text, "while"))
		{
			return text.EndsWith(";") ? BlockType.DoWhileBlock : BlockType.WhileBlock;
		}

		if (StartsWithKeyword(text, "switch") || StartsWithKeyword(text, _g493._g498) || StartsWithKeyword(text, _g493._g503) && text.TrimEnd().EndsWith(":"))
		{
			return BlockType.SwitchBlock;
		}

		foreach (string keyword in new[] { "using", "lock", "fixed", "catch", "do", "try", "finally", "checked", "unchecked", "unsafe" })
		{
			if (StartsWithKeyword(text, keyword) && (keyword != "using" || CodeText.NextNonSpaceChar(text, keyword.Length) == '('))
			{
				return BlockType.OtherBlock;
			}
		}

		return BlockType.NoBlock;
	}

	private static bool StartsWithKeyword(string text, string keyword)
	{
		return CodeText.StartsWith(text, keyword) && (text.Length == keyword.Length || !CodeText.IsWordChar(text[keyword.Length]));
	}

	/// <summary>
	/// Index of the next code line at or after start (not blank and not consumed; with
	/// skipComments also not a comment or preprocessor line), or -1.
	/// </summary>
	public static int _g3359(List<string> lines, int start, bool skipComments)
	{
		for (int i = System.Math.Max(0, start); i < lines.Count; i++)
		{
			string text = lines[i].Trim();
			if (text.Length == 0 || text == "ignore")
			{
				continue;
			}

			if (skipComments && (text.StartsWith("//") || text.StartsWith("#") || text.StartsWith("/*") && text.EndsWith("*/")))
			{
				continue;
			}

			return i;
		}

		return -1;
	}

	/// <summary>
	/// Index of the next non-blank line at or after start, comments included, or -1.
	/// </summary>
	public static int _g3357(List<string> lines, int start) => _g3359(lines, start, false);

	/// <summary>
	/// Puts a declaration where it runs before the statement on the line. Before a plain statement
	/// or an if, for or while header it is written to output first. Before "else if" the else
	/// gets a block: "else {" with the declaration, then the if; the closing brace is added after
	/// the if chain and blockInserted is set. A while loop also gets the assignment (when given)
	/// at the end of its body, so the value is computed again for every test.
	/// </summary>
	public static void _g3387(ref string line, BlockType blockKind, StringBuilder output, string declaration, List<string> lines, int lineIndex, out bool blockInserted, _g4192 state, string assignment, string trailingText)
	{
		blockInserted = false;
		string indentation = CodeText.GetIndentation(line);
		string text = declaration.Trim();
		if (!text.EndsWith(";") && !text.EndsWith("}"))
		{
			text += ";";
		}

		text += trailingText;

		if (blockKind == BlockType.ElseIfBlock)
		{
			string trimmed = line.TrimStart();
			if (trimmed.StartsWith("}"))
			{
				output.Append("\r\n" + indentation + "}");
				trimmed = trimmed.Substring(1).TrimStart();
			}

			output.Append("\r\n" + indentation + _g493._g549);
			output.Append("\r\n" + indentation + "{");
			output.Append("\r\n" + indentation + _g3940._g3950 + text);
			line = indentation + _g3940._g3950 + trimmed.Substring(_g493._g549.Length).TrimStart();

			int chainEnd = _g477.FindIfChainEnd(lines, lineIndex);
			if (chainEnd > -1)
			{
				lines.Insert(chainEnd + 1, indentation + "}");
				blockInserted = true;
			}

			return;
		}

		output.Append("\r\n" + indentation + text);

		if (blockKind == BlockType.WhileBlock && assignment.Length > 0)
		{
			int openingBrace = _g3359(lines, lineIndex + 1, true);
			if (openingBrace > -1 && lines[openingBrace].Trim() == "{")
			{
				int closingBrace = _g477._g483(lines, openingBrace);
				if (closingBrace > -1)
				{
					string bodyIndentation = CodeText.GetIndentation(lines[closingBrace]) + _g3940._g3950;
					string value = assignment.Trim();
					lines.Insert(closingBrace, bodyIndentation + (value.EndsWith(";") ? value : value + ";"));
				}
			}
		}
	}

	/// <summary>
	/// Puts a declaration on the line itself, before the statement (or after it when after is
	/// set), so it is written out together with the line. After an if or while header it goes
	/// first into the guarded block and first into the else block (one is added after an if that
	/// has none), or else after the statement, so it runs whichever way the condition goes.
	/// </summary>
	public static void _g3388(ref string line, BlockType blockKind, List<string> lines, int lineIndex, string declaration, ref bool insertedAbove, bool after)
	{
		string indentation = CodeText.GetIndentation(line);
		string text = declaration.Trim();
		if (after && (blockKind == BlockType.IfBlock || blockKind == BlockType.ElseIfBlock || blockKind == BlockType.WhileBlock) && _g477._g482(line, lines, lineIndex, out int openingBrace))
		{
			int end = _g477.FindIfChainEnd(lines, lineIndex);
			int close = _g477._g483(lines, openingBrace);
			int next = end == -1 ? -1 : _g3359(lines, close + 1, true);
			string nextText = next > -1 ? lines[next].Trim() : "";
			if (nextText == _g493._g549 && _g477._g482(lines[next], lines, next, out int elseBrace))
			{
				lines.Insert(elseBrace + 1, indentation + _g3940._g3950 + text);
			}
			else if (blockKind != BlockType.WhileBlock && close > -1 && !nextText.StartsWith(_g493._g549 + " "))
			{
				lines.InsertRange(close + 1, new[] { indentation + _g493._g549, indentation + "{", indentation + _g3940._g3950 + text, indentation + "}" });
			}
			else if (end > -1)
			{
				lines.Insert(end + 1, indentation + text);
			}
			lines.Insert(openingBrace + 1, indentation + _g3940._g3950 + text);
		}
		else if (after)
		{
			line = line + "\r\n" + indentation + text;
		}
		else
		{
			line = indentation + text + "\r\n" + line;
			insertedAbove = true;
		}
	}
}
