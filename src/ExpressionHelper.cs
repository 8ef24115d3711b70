using System.Collections.Generic;
using System.Text;

/// <summary>
/// Expression questions of PersistableInfo, the collection and enum converters and the main
/// conversion methods. Reading operands and splitting types is the expression scanner's (_g3309)
/// work; this class adds the small rewrites built on it.
/// </summary>
internal static class ExpressionHelper
{
	private static readonly string[] CompoundOperators = { "<<=", ">>=", "+=", "-=", "*=", "/=", "%=", "&=", "|=", "^=" };

	/// <summary>
	/// The expression that ends just before index (the qualifier before a dot at index).
	/// </summary>
	public static string GetQualifierBefore(string text, int index, OperatorPrecedence boundary)
	{
		return _g3309._g3367(text, index, boundary);
	}

	/// <summary>
	/// The expression that starts after index (the right side of an operator ending at index).
	/// </summary>
	public static string GetRightSideExpression(string text, int index, OperatorPrecedence boundary)
	{
		return _g3309._g3368(text, index, boundary);
	}

	/// <summary>
	/// Splits "List&lt;int&gt;[]" into "List", "&lt;int&gt;" and "[]".
	/// </summary>
	public static void SplitType(string type, out string typeName, out string typeArguments, out string arrayPart)
	{
		_g3309.Copyright_LorriVik_g3346(type, out typeName, out typeArguments, out arrayPart);
	}

	/// <summary>
	/// Where a statement needed by the current one goes (before it, or inside the block it opens).
	/// </summary>
	public static _g3308 GetInsertionPoint(string code)
	{
		return _g3309.Copyright_LorriVik_g3386(code);
	}

	public static void InsertStatement(ref string code, _g3308 insertionPoint, StringBuilder output, string statement, List<string> lines, int lineIndex, out bool inserted, _g4192 context, string prefix, string suffix)
	{
		_g3309._g3387(ref code, insertionPoint, output, statement, lines, lineIndex, out inserted, context, prefix, suffix);
	}

	/// <summary>
	/// The last identifier of a dotted expression ("a.b.C" gives "C"), read backwards from index
	/// (-1 for the end).
	/// </summary>
	public static string GetLastTokenWithinExpression(string expression, int index)
	{
		return _g2734._g2740(expression, index);
	}

	/// <summary>
	/// Index of the '(' that opens the argument list of the name at position, after optional
	/// explicit type arguments; -1 when no argument list follows. matchedText is the text from
	/// the name up to that parenthesis.
	/// </summary>
	public static int FindArgumentListStart(string code, int position, string name, out string matchedText)
	{
		matchedText = "";
		int index = position + name.Length;
		if (position < 0 || index > code.Length)
		{
			return -1;
		}
		while (index < code.Length && char.IsWhiteSpace(code[index]))
		{
			index++;
		}
		if (index < code.Length && code[index] == '<')
		{
			int close = Brackets.FindClosingAngle(code, index);
			if (close == -1)
			{
				return -1;
			}
			index = close + 1;
			while (index < code.Length && char.IsWhiteSpace(code[index]))
			{
				index++;
			}
		}
		if (index >= code.Length || code[index] != '(')
		{
			return -1;
		}
		matchedText = code.Substring(position, index - position);
		return index;
	}

	/// <summary>
	/// True for an identifier or a chain of member accesses ("a", "this.a.b").
	/// </summary>
	public static bool IsIdentifierOrMemberAccess(string text)
	{
		string trimmed = text.Trim();
		if (trimmed.Length == 0)
		{
			return false;
		}
		foreach (string part in trimmed.Split('.'))
		{
			if (!_g2734._g2739(part.Trim()))
			{
				return false;
			}
		}
		return true;
	}

	/// <summary>
	/// The next value of an enum-like value: an integer literal is incremented ("2" gives "3",
	/// "0x0F" gives "0x10"), "X + n" gives "X + (n+1)", anything else gets " + 1".
	/// </summary>
	public static string AddOneToExpression(string expression)
	{
		string text = expression.Trim();
		if (long.TryParse(text, out long number))
		{
			return (number + 1).ToString();
		}
		if ((text.StartsWith("0x") || text.StartsWith("0X")) && long.TryParse(text.Substring(2), System.Globalization.NumberStyles.HexNumber, null, out long hex))
		{
			return "0x" + (hex + 1).ToString("X" + (text.Length - 2));
		}
		int plus = text.LastIndexOf('+');
		if (plus > 0 && long.TryParse(text.Substring(plus + 1).Trim(), out long addend) && text[plus - 1] != '+')
		{
			return text.Substring(0, plus).TrimEnd() + " + " + (addend + 1);
		}
		return text + " + 1";
	}

	/// <summary>
	/// Rewrites a compound assignment to target, "t += v;" as "t = t + v;" (the right side in
	/// parentheses unless it is a single operand). False when target is not followed by a
	/// compound assignment operator.
	/// </summary>
	public static bool ExpandCompoundAssignment(ref string line, string target)
	{
		int position = -1;
		while ((position = CodeText.IndexOfCode(line, target, position + 1, false, true)) > -1)
		{
			int index = position + target.Length;
			while (index < line.Length && char.IsWhiteSpace(line[index]))
			{
				index++;
			}
			foreach (string compound in CompoundOperators)
			{
				if (CodeText.MatchesAt(line, index, compound, false, true))
				{
					string symbol = compound.Substring(0, compound.Length - 1);
					int valueStart = index + compound.Length;
					int valueEnd = line.Length;
					int semicolon = CodeText.IndexOfCode(line, ';', valueStart);
					if (semicolon > -1)
					{
						valueEnd = semicolon;
					}
					string value = line.Substring(valueStart, valueEnd - valueStart).Trim();
					if (value.Length == 0)
					{
						return false;
					}
					if (!IsIdentifierOrMemberAccess(value) && !long.TryParse(value, out _))
					{
						value = "(" + value + ")";
					}
					line = line.Substring(0, position) + target + " = " + target + " " + symbol + " " + value + line.Substring(valueEnd);
					return true;
				}
			}
		}
		return false;
	}
}

/// <summary>
/// Syntax questions of PersistableInfo.
/// </summary>
internal static class SyntaxHelper
{
	/// <summary>
	/// True when the name at position is reached through a dot ("a.Name", "a?.Name").
	/// </summary>
	public static bool IsQualified(string code, int position)
	{
		return position > 0 && CodeText.PreviousNonSpaceChar(code, position - 1) == '.';
	}
}
