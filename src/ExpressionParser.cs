using System;

/// <summary>
/// The readable files' name for the expression scanner of the main pass (<see cref="_g3309"/>):
/// the operand before or after a position, bounded by an operator precedence (the operators that
/// bind tighter than the bound are taken in; None and UnaryOps take in none). The queries the
/// scanner lacks (conditional split, operator next to an operand, top-level '.' or '+') are here.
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

	/// <summary>True for the operators of BinaryOperators rows 3 on (comparisons and type tests).</summary>
	private const int FirstComparisonRow = 3;

	/// <summary>The operand that starts after index, leading spaces included.</summary>
	public static string GetExpressionAfter(string text, int index, OperatorPrecedence bound) => _g3309._g3368(text, index, bound);

	/// <summary>The operand whose last character is at index (inclusive).</summary>
	public static string FindPreviousExpression(string text, int index, OperatorPrecedence bound) => _g3309._g3367(text, index + 1, bound);

	/// <summary>The operand that ends just before index (the index of an operator).</summary>
	public static string GetExpressionBefore(string text, int index, OperatorPrecedence bound) => _g3309._g3367(text, index, bound);

	/// <summary>True when a cast or member access put on the expression would bind to part of it only.</summary>
	public static bool NeedsParentheses(string expression) => _g3309._g3379(expression.Trim());

	/// <summary>
	/// The binary operator that follows the operand ending at index (spaces skipped), or "" when
	/// none does. skipWrapping is set for comparisons and type tests, whose result is not a value
	/// of the operand's type, so the other operand is not wrapped.
	/// </summary>
	public static string GetOperatorAfter(string text, int index, out bool skipWrapping)
	{
		skipWrapping = false;
		int position = SkipSpaces(text, index);
		string op = BinaryOperatorAt(text, position, out int row);
		if (op.Length > 0)
			skipWrapping = row >= FirstComparisonRow;
		return op;
	}

	/// <summary>The binary operator that ends just before the operand starting at index, or "".</summary>
	public static string GetOperatorBefore(string text, int index)
	{
		int opEnd = SkipSpacesBack(text, index - 1);
		return opEnd < 0 ? "" : BinaryOperatorEndingAt(text, opEnd);
	}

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

	private static string BinaryOperatorAt(string text, int index, out int row)
	{
		row = -1;
		if (index >= text.Length)
			return "";
		string best = "";
		for (int r = 0; r < BinaryOperators.Length; r++)
		{
			foreach (string op in BinaryOperators[r])
			{
				if (op.Length > best.Length && CodeText.MatchesAt(text, index, op, false, CodeText.IsWordChar(op[0]), true))
				{
					best = op;
					row = r;
				}
			}
		}
		// "a = b", "a += b", "a => b" are not binary operators here.
		int after = index + best.Length;
		if (best.Length > 0 && after < text.Length && text[after] == '=' && best != "==" && best != "!=" && best != "<=" && best != ">=")
			return "";
		if (best == ">" && index > 0 && text[index - 1] == '=')
			return "";
		return best;
	}

	private static string BinaryOperatorEndingAt(string text, int index)
	{
		string best = "";
		foreach (string[] row in BinaryOperators)
		{
			foreach (string op in row)
			{
				int start = index - op.Length + 1;
				if (start >= 0 && op.Length > best.Length && CodeText.MatchesAt(text, start, op, false, CodeText.IsWordChar(op[0]), true))
					best = op;
			}
		}
		if (best.Length == 0)
			return "";
		int opStart = index - best.Length + 1;
		// A compound assignment, or a unary + or - (after another operator), is not a binary operator.
		if (index + 1 < text.Length && text[index + 1] == '=' && best != "==" && best != "!=")
			return "";
		int before = SkipSpacesBack(text, opStart - 1);
		if ((best == "+" || best == "-") && (before < 0 || "=(,+-*/%&|^!~<>?:".IndexOf(text[before]) > -1))
			return "";
		return best;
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

/// <summary>DotNetMemberConverter's name for the receiver scan; forwards to <see cref="_g3309"/>.</summary>
internal static class ExpressionScanner
{
	/// <summary>The operand that ends just before index (index is the '.' of a member access).</summary>
	public static string PrecedingExpression(string text, int index, OperatorPrecedence bound) => _g3309._g3367(text, index, bound);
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

/// <summary>Identifier tests and scans; forwards to the identifier reader of the main pass (<see cref="_g2734"/>).</summary>
internal static class IdentifierHelper
{
	/// <summary>True for a plain or dotted name such as a, this.b or @c.</summary>
	public static bool IsIdentifier(string text) => _g2734._g2739(text);

	/// <summary>The dotted name whose last character is at index (spaces before it skipped); "" when none.</summary>
	public static string GetIdentifierEndingAt(string text, int index) => _g2734.Copyright_LorriVik_g2741(text, index);

	/// <summary>The simple identifier that starts at index; "" when none.</summary>
	public static string GetVarIdentifier(string text, int index) => _g2734._g2743(text, index);
}
