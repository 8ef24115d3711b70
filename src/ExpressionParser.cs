using System;

/// <summary>
/// Finds the operand or expression before or after a position in converted code, bounded by an
/// operator precedence: OperatorPrecedence.None takes every binary operator, UnaryOps takes a single
/// operand. Conditional and assignment operators, ',' ';' and unmatched closing brackets always end
/// an expression. String and char literals and bracketed groups are skipped whole.
/// </summary>
internal static class ExpressionParser
{
	private static readonly string[][] BinaryOperators =
	{
		new[] { "*", "/", "%" },
		new[] { "+", "-" },
		new[] { "<<", ">>>", ">>" },
		new[] { "<=", ">=", "<", ">", "is", "as" },
		new[] { "==", "!=" },
		new[] { "&", "^", "|" },
		new[] { "&&", "||", "??" },
	};

	private static readonly OperatorPrecedence[] OperatorLevels =
	{
		OperatorPrecedence.MultiplicativeOrHigher,
		OperatorPrecedence.AdditiveOrHigher,
		OperatorPrecedence.BitShiftsOrHigher,
		OperatorPrecedence.RelationalOrHigher,
		OperatorPrecedence.EqualityOrHigher,
		OperatorPrecedence.BitwiseOrHigher,
		OperatorPrecedence.LogicalOrHigher,
	};

	#region Forward

	/// <summary>
	/// The expression that starts after index (index itself is not part of it), leading spaces
	/// included, so callers trim it and find it again in the text.
	/// </summary>
	public static string GetExpressionAfter(string text, int index, OperatorPrecedence bound)
	{
		int start = Math.Max(index + 1, 0);
		int end = ExpressionEnd(text, start, bound);
		return end > start ? text.Substring(start, end - start) : "";
	}

	/// <summary>
	/// The binary operator that follows the operand ending at index (spaces skipped), or "" when
	/// none does. skipWrapping is set for operators whose result is not a value of the operand's
	/// type (comparisons and type tests), so the other operand is not wrapped.
	/// </summary>
	public static string GetOperatorAfter(string text, int index, out bool skipWrapping)
	{
		skipWrapping = false;
		int position = SkipSpaces(text, index);
		string op = BinaryOperatorAt(text, position, out int level);
		if (op.Length > 0)
			skipWrapping = OperatorLevels[level] >= OperatorPrecedence.RelationalOrHigher;
		return op;
	}

	/// <summary>The index just past the expression starting at start.</summary>
	private static int ExpressionEnd(string text, int start, OperatorPrecedence bound)
	{
		int end = OperandEnd(text, start);
		if (end == -1)
			return start;
		while (bound != OperatorPrecedence.UnaryOps)
		{
			int position = SkipSpaces(text, end);
			string op = BinaryOperatorAt(text, position, out int level);
			if (op.Length == 0 || OperatorLevels[level] > bound)
				break;
			int next = OperandEnd(text, position + op.Length);
			if (next == -1)
				break;
			end = next;
		}
		return end;
	}

	/// <summary>The index just past one operand (prefixes, casts and postfix chains included), or -1.</summary>
	private static int OperandEnd(string text, int start)
	{
		int i = SkipSpaces(text, start);
		if (i >= text.Length)
			return -1;

		// Prefix operators.
		while (i < text.Length && "!~-+".IndexOf(text[i]) > -1)
			i = SkipSpaces(text, text[i] == text[Math.Min(i + 1, text.Length - 1)] && (text[i] == '-' || text[i] == '+') ? i + 2 : i + 1);
		if (i >= text.Length)
			return -1;

		if (CodeText.MatchesAt(text, i, "new", false, true, true) || CodeText.MatchesAt(text, i, "throw", false, true, true))
		{
			int afterKeyword = text[i] == 'n' ? i + 3 : i + 5;
			int rest = OperandEnd(text, afterKeyword);
			if (rest == -1)
				return afterKeyword;
			// An initializer body follows an object creation.
			int brace = SkipSpaces(text, rest);
			if (brace < text.Length && text[brace] == '{' && text[i] == 'n')
			{
				int closeBrace = Brackets.FindClosing(text, brace);
				if (closeBrace > -1)
					return closeBrace + 1;
			}
			return rest;
		}

		int end;
		char c = text[i];
		if (c == '(')
		{
			int close = Brackets.FindClosing(text, i);
			if (close == -1)
				return -1;
			end = close + 1;
			// A parenthesized type followed by an operand is a cast.
			int next = SkipSpaces(text, end);
			if (next < text.Length && (CodeText.IsWordChar(text[next]) || text[next] == '(' || text[next] == '"' || text[next] == '\'') && IsTypeText(text.Substring(i + 1, close - i - 1)))
			{
				int operand = OperandEnd(text, next);
				if (operand > -1)
					return operand;
			}
		}
		else if (c == '"' || ((c == '@' || c == '$') && i + 1 < text.Length && (text[i + 1] == '"' || text[i + 1] == '@' || text[i + 1] == '$')))
		{
			int quote = text.IndexOf('"', i);
			int close = CodeText.StringLiteralEnd(text, quote);
			if (close == -1)
				return -1;
			end = close + 1;
		}
		else if (c == '\'')
		{
			int close = i + 1;
			while (close < text.Length && (text[close] != '\'' || text[close - 1] == '\\' && text[close - 2] != '\\'))
				close++;
			if (close >= text.Length)
				return -1;
			end = close + 1;
		}
		else if (c == '[' || c == '{')
		{
			int close = Brackets.FindClosing(text, i);
			if (close == -1)
				return -1;
			end = close + 1;
		}
		else if (CodeText.IsWordChar(c) || c == '@')
		{
			end = i + 1;
			while (end < text.Length && (CodeText.IsWordChar(text[end]) || (text[end] == '.' && end + 1 < text.Length && char.IsDigit(text[end + 1]) && char.IsDigit(text[end - 1]))))
				end++;
		}
		else
		{
			return -1;
		}

		return PostfixEnd(text, end);
	}

	/// <summary>Extends an operand over member accesses, calls, indexers, type arguments and ++/--.</summary>
	private static int PostfixEnd(string text, int end)
	{
		while (true)
		{
			int next = SkipSpaces(text, end);
			if (next >= text.Length)
				return end;
			char c = text[next];
			if (c == '.' || (c == '?' && next + 1 < text.Length && text[next + 1] == '.'))
			{
				int name = SkipSpaces(text, c == '.' ? next + 1 : next + 2);
				if (name >= text.Length || !CodeText.IsWordChar(text[name]))
					return end;
				end = name;
				while (end < text.Length && CodeText.IsWordChar(text[end]))
					end++;
			}
			else if (c == '(' || c == '[')
			{
				int close = Brackets.FindClosing(text, next);
				if (close == -1)
					return end;
				end = close + 1;
			}
			else if (c == '<')
			{
				int close = CodeText.TypeArgumentsEnd(text, next);
				int after = close > -1 ? SkipSpaces(text, close + 1) : -1;
				if (close == -1 || after >= text.Length || (text[after] != '(' && text[after] != '.'))
					return end;
				end = close + 1;
			}
			else if ((c == '+' || c == '-') && next + 1 < text.Length && text[next + 1] == c)
			{
				end = next + 2;
			}
			else
			{
				return end;
			}
		}
	}

	#endregion

	#region Backward

	/// <summary>
	/// The operand (a postfix chain such as a.b(c)[d]) that ends at index, inclusive; "" when none.
	/// </summary>
	public static string FindPreviousExpression(string text, int index, OperatorPrecedence bound)
	{
		if (bound != OperatorPrecedence.None && bound != OperatorPrecedence.UnaryOps)
			return GetExpressionBefore(text, index + 1, bound);
		int start = OperandStart(text, index);
		return start == -1 ? "" : text.Substring(start, index + 1 - start);
	}

	/// <summary>
	/// The expression that ends just before index (the index of an operator), spaces included.
	/// </summary>
	public static string GetExpressionBefore(string text, int index, OperatorPrecedence bound)
	{
		int last = Math.Min(index, text.Length) - 1;
		int start = OperandStart(text, last);
		if (start == -1)
			return "";
		while (bound != OperatorPrecedence.UnaryOps)
		{
			int opEnd = SkipSpacesBack(text, start - 1);
			if (opEnd < 0)
				break;
			string op = BinaryOperatorEndingAt(text, opEnd, out int level);
			if (op.Length == 0 || OperatorLevels[level] > bound)
				break;
			int previous = OperandStart(text, opEnd - op.Length);
			if (previous == -1)
				break;
			start = previous;
		}
		return text.Substring(start, last + 1 - start);
	}

	/// <summary>The binary operator that ends just before the operand starting at index, or "".</summary>
	public static string GetOperatorBefore(string text, int index)
	{
		int opEnd = SkipSpacesBack(text, index - 1);
		return opEnd < 0 ? "" : BinaryOperatorEndingAt(text, opEnd, out _);
	}

	/// <summary>The start of the operand whose last character is at or before index, or -1.</summary>
	private static int OperandStart(string text, int index)
	{
		int i = SkipSpacesBack(text, index);
		if (i < 0)
			return -1;

		int start;
		while (true)
		{
			char c = text[i];
			if (c == ')' || c == ']' || c == '}')
			{
				start = Brackets.FindOpening(text, c == '}' ? i : i);
				if (start == -1)
					return -1;
			}
			else if (c == '>')
			{
				start = Brackets.FindOpeningAngle(text, i);
				if (start == -1)
					return -1;
			}
			else if (c == '"')
			{
				start = CodeText.StringLiteralStart(text, i);
				if (start == -1)
					return -1;
				while (start > 0 && (text[start - 1] == '@' || text[start - 1] == '$'))
					start--;
			}
			else if (c == '\'')
			{
				start = text.LastIndexOf('\'', Math.Max(i - 1, 0));
				while (start > 0 && text[start - 1] == '\\' && start - 1 > 0 && text[start - 2] != '\\')
					start = text.LastIndexOf('\'', start - 1);
				if (start < 0)
					return -1;
			}
			else if (CodeText.IsWordChar(c))
			{
				start = i;
				while (start > 0 && (CodeText.IsWordChar(text[start - 1]) || text[start - 1] == '@'))
					start--;
			}
			else
			{
				return -1;
			}

			// Continue over "a.", "a?." and over the callee of a call or indexer.
			int before = SkipSpacesBack(text, start - 1);
			if (before >= 0 && text[before] == '.' && !(before > 0 && char.IsDigit(text[before - 1]) && char.IsDigit(text[start])))
			{
				int prior = SkipSpacesBack(text, before - 1);
				if (prior >= 0 && text[prior] == '?')
					prior = SkipSpacesBack(text, prior - 1);
				if (prior < 0)
					return start;
				i = prior;
				continue;
			}
			if ((text[start] == '(' || text[start] == '[' || text[start] == '<') && before >= 0 && (CodeText.IsWordChar(text[before]) || text[before] == ')' || text[before] == ']' || text[before] == '>') && !IsKeywordBefore(text, before))
			{
				i = before;
				continue;
			}
			// The "new" of an object creation belongs to the operand.
			if (before >= 2 && CodeText.MatchesBefore(text, before, "new", false, true, true))
				return before - 2;
			return start;
		}
	}

	#endregion

	#region Other queries

	/// <summary>Removes parentheses that enclose the whole expression, any number of times.</summary>
	public static string StripParentheses(string expression)
	{
		string result = expression.Trim();
		while (result.Length > 1 && result[0] == '(' && Brackets.FindClosing(result, 0) == result.Length - 1)
			result = result.Substring(1, result.Length - 2).Trim();
		return result;
	}

	/// <summary>
	/// True when a cast put in front of the expression would bind to part of it only, that is
	/// when it is more than one operand.
	/// </summary>
	public static bool NeedsParentheses(string expression)
	{
		string trimmed = expression.Trim();
		if (trimmed.Length == 0)
			return false;
		int start = SkipSpaces(trimmed, 0);
		if ("!~-+".IndexOf(trimmed[start]) > -1)
			return true;
		return OperandEnd(trimmed, 0) != trimmed.Length || CodeText.MatchesAt(trimmed, 0, "new", false, true, true);
	}

	/// <summary>
	/// Splits "c ? a : b" at its top-level '?' and ':'. trueIndex and falseIndex are the indexes of
	/// the branch texts (untrimmed of their trailing spaces, trimmed at the front) in expression.
	/// </summary>
	public static bool TrySplitConditional(string expression, out int trueIndex, out string trueText, out int falseIndex, out string falseText)
	{
		trueIndex = falseIndex = -1;
		trueText = falseText = "";
		bool[] code = CodeText.CodeMask(expression);
		int depth = 0, question = -1, nested = 0;
		for (int i = 0; i < expression.Length; i++)
		{
			if (!code[i])
				continue;
			char c = expression[i];
			if (c == '(' || c == '[' || c == '{')
				depth++;
			else if (c == ')' || c == ']' || c == '}')
				depth--;
			else if (depth == 0 && c == '?')
			{
				bool isNullOperator = i + 1 < expression.Length && (expression[i + 1] == '?' || expression[i + 1] == '.' || expression[i + 1] == '[') || (i > 0 && expression[i - 1] == '?');
				if (isNullOperator)
					continue;
				if (question == -1)
					question = i;
				else
					nested++;
			}
			else if (depth == 0 && c == ':' && question > -1)
			{
				if (nested > 0)
				{
					nested--;
					continue;
				}
				trueIndex = SkipSpaces(expression, question + 1);
				trueText = expression.Substring(trueIndex, i - trueIndex).TrimEnd();
				falseIndex = SkipSpaces(expression, i + 1);
				falseText = expression.Substring(falseIndex).TrimEnd();
				return trueText.Length > 0 && falseText.Length > 0;
			}
		}
		return false;
	}

	/// <summary>True for a C# throw expression such as "throw new X()".</summary>
	public static bool IsThrowExpression(string expression) => CodeText.MatchesAt(expression, 0, "throw", true, true, true);

	/// <summary>True when the expression has a '.' or '+' outside brackets and literals.</summary>
	public static bool ContainsTopLevelDotOrPlus(string expression)
	{
		bool[] code = CodeText.CodeMask(expression);
		int depth = 0;
		for (int i = 0; i < expression.Length; i++)
		{
			if (!code[i])
				continue;
			char c = expression[i];
			if (c == '(' || c == '[' || c == '{')
				depth++;
			else if (c == ')' || c == ']' || c == '}')
				depth--;
			else if (depth == 0 && (c == '+' || (c == '.' && !(i > 0 && char.IsDigit(expression[i - 1]) && i + 1 < expression.Length && char.IsDigit(expression[i + 1])))))
				return true;
		}
		return false;
	}

	#endregion

	#region Helpers

	private static string BinaryOperatorAt(string text, int index, out int level)
	{
		level = -1;
		if (index >= text.Length)
			return "";
		string best = "";
		for (int l = 0; l < BinaryOperators.Length; l++)
		{
			foreach (string op in BinaryOperators[l])
			{
				bool word = CodeText.IsWordChar(op[0]);
				if (op.Length > best.Length && CodeText.MatchesAt(text, index, op, false, word, true))
				{
					best = op;
					level = l;
				}
			}
		}
		// "a = b", "a += b", "a => b" and "a ? b : c" are not binary operators here.
		int after = index + best.Length;
		if (best.Length > 0 && after < text.Length && text[after] == '=' && best != "==" && best != "!=" && best != "<=" && best != ">=")
			return "";
		if (best == ">" && index > 0 && text[index - 1] == '=')
			return "";
		return best;
	}

	private static string BinaryOperatorEndingAt(string text, int index, out int level)
	{
		level = -1;
		string best = "";
		for (int l = 0; l < BinaryOperators.Length; l++)
		{
			foreach (string op in BinaryOperators[l])
			{
				int start = index - op.Length + 1;
				bool word = CodeText.IsWordChar(op[0]);
				if (start >= 0 && op.Length > best.Length && CodeText.MatchesAt(text, start, op, false, word, true))
				{
					best = op;
					level = l;
				}
			}
		}
		if (best.Length == 0)
			return "";
		int opStart = index - best.Length + 1;
		// Compound assignment or lambda arrows end the expression; so do unary uses of + and -.
		if (index + 1 < text.Length && text[index + 1] == '=' && best != "==" && best != "!=")
			return "";
		if ((best == "+" || best == "-") && SkipSpacesBack(text, opStart - 1) >= 0 && "=(,+-*/%&|^!~<>?:".IndexOf(text[SkipSpacesBack(text, opStart - 1)]) > -1)
			return "";
		return best;
	}

	private static bool IsTypeText(string text)
	{
		string trimmed = text.Trim();
		if (trimmed.Length == 0 || !(char.IsLetter(trimmed[0]) || trimmed[0] == '_'))
			return false;
		foreach (char c in trimmed)
		{
			if (!CodeText.IsWordChar(c) && ".<>[],? ".IndexOf(c) < 0)
				return false;
		}
		return true;
	}

	private static bool IsKeywordBefore(string text, int index)
	{
		foreach (string keyword in new[] { "return", "if", "while", "for", "foreach", "switch", "using", "lock", "catch", "in", "is", "as", "case", "yield", "await", "throw" })
		{
			if (CodeText.MatchesBefore(text, index, keyword, false, true, true))
				return true;
		}
		return false;
	}

	private static int SkipSpaces(string text, int index)
	{
		int i = Math.Max(index, 0);
		while (i < text.Length && char.IsWhiteSpace(text[i]))
			i++;
		return i;
	}

	private static int SkipSpacesBack(string text, int index)
	{
		int i = Math.Min(index, text.Length - 1);
		while (i >= 0 && char.IsWhiteSpace(text[i]))
			i--;
		return i;
	}

	#endregion
}

/// <summary>DotNetMemberConverter's name for the receiver scan; forwards to <see cref="ExpressionParser"/>.</summary>
internal static class ExpressionScanner
{
	public static string PrecedingExpression(string text, int index, OperatorPrecedence bound) => ExpressionParser.FindPreviousExpression(text, index, bound);
}

/// <summary>Tells whether a member name in code is qualified by a receiver.</summary>
internal static class QualifierScanner
{
	/// <summary>True when a '.' (after optional spaces) comes just before the name at index.</summary>
	public static bool HasQualifier(string text, int index)
	{
		char previous = index > 0 ? CodeText.PreviousNonSpaceChar(text, index - 1) : '\0';
		return previous == '.';
	}
}

/// <summary>Identifier scans used by JavaStreamConversion.</summary>
internal static class ObjectsHelper
{
	/// <summary>The identifier (possibly qualified, as in this.x) that ends at or before index.</summary>
	public static string GetIdentifierBefore(string text, int index) => IdentifierHelper.GetIdentifierEndingAt(text, index);
}

/// <summary>Identifier tests and scans.</summary>
internal static class IdentifierHelper
{
	/// <summary>True for a simple or dotted identifier such as a, _b or this.c (a leading @ allowed).</summary>
	public static bool IsIdentifier(string text)
	{
		string trimmed = text.Trim();
		if (trimmed.Length == 0)
			return false;
		foreach (string part in trimmed.Split('.'))
		{
			string name = part.StartsWith("@") ? part.Substring(1) : part;
			if (name.Length == 0 || char.IsDigit(name[0]))
				return false;
			foreach (char c in name)
			{
				if (!CodeText.IsWordChar(c))
					return false;
			}
		}
		return true;
	}

	/// <summary>The dotted identifier whose last character is at index, spaces before index skipped; "" when none.</summary>
	public static string GetIdentifierEndingAt(string text, int index)
	{
		int end = Math.Min(index, text.Length - 1);
		while (end >= 0 && char.IsWhiteSpace(text[end]))
			end--;
		int start = end;
		while (start >= 0 && (CodeText.IsWordChar(text[start]) || text[start] == '.' || text[start] == '@'))
			start--;
		start++;
		while (start <= end && text[start] == '.')
			start++;
		return start <= end ? text.Substring(start, end + 1 - start) : "";
	}

	/// <summary>The simple identifier that starts at index (a leading @ kept); "" when none.</summary>
	public static string GetVarIdentifier(string text, int index)
	{
		if (index < 0 || index >= text.Length)
			return "";
		int end = index;
		if (text[end] == '@')
			end++;
		while (end < text.Length && CodeText.IsWordChar(text[end]))
			end++;
		return end > index && !(end == index + 1 && text[index] == '@') ? text.Substring(index, end - index) : "";
	}
}
