using System.Collections.Generic;
using System.Linq;
using Java_Converter_Lib;

/// <summary>
/// Control-statement helpers of the main pass: recognising if, else-if, for and while headers,
/// taking a for header and a cast apart, and turning expression-bodied members into blocks.
/// </summary>
internal static class _g1294
{
	private static bool StartsStatement(string line, string keyword)
	{
		string text = line.TrimStart();
		return CodeText.StartsWith(text, keyword) && (text.Length == keyword.Length || !CodeText.IsWordChar(text[keyword.Length])) && CodeText.NextNonSpaceChar(text, keyword.Length) == '(';
	}

	/// <summary>
	/// True for an if header.
	/// </summary>
	public static bool _g1309(string line) => StartsStatement(line, "if");

	/// <summary>
	/// True for an else-if header.
	/// </summary>
	public static bool _g1310(string line)
	{
		string text = line.TrimStart();
		return CodeText.StartsWith(text, _g493._g549 + " ") && StartsStatement(text.Substring(_g493._g549.Length), "if");
	}

	/// <summary>
	/// True for a for header (not foreach).
	/// </summary>
	public static bool _g1312(string line) => StartsStatement(line, _g493._g513);

	/// <summary>
	/// True for a while line: a loop header, or the "} while (…);" that ends a do-while loop.
	/// </summary>
	public static bool Copyright_LorriVik_g1311(string line, out bool isWhileHeader, out bool isDoWhileEnd)
	{
		string text = line.TrimStart();
		isDoWhileEnd = text.StartsWith("}") && StartsStatement(text.Substring(1), "while");
		isWhileHeader = !isDoWhileEnd && StartsStatement(text, "while");
		return isWhileHeader || isDoWhileEnd;
	}

	/// <summary>
	/// True for a loop header whose body is the empty statement: "while (a);".
	/// </summary>
	public static bool HasEmptyBody(string line) => _g477.SplitHeader(line, out _, out string body) && body == ";";

	/// <summary>
	/// Turns an expression-bodied member outside code blocks into a block: "int F() =&gt; x;"
	/// becomes "int F() { return x; }", a void method or constructor "{ x; }", and a property or
	/// indexer "{ get { return x; } }".
	/// </summary>
	public static void _g1314(ref string line, out bool converted)
	{
		converted = false;
		int arrow = CodeText.IndexOfCode(line, "=>", 0, false, true);
		string code = line.TrimEnd();
		if (arrow == -1 || !code.EndsWith(";"))
		{
			return;
		}

		string before = line.Substring(0, arrow).TrimEnd();
		// An initializer holding a lambda ("Func<int> f = () => 1;") is not a member body.
		string outsideParentheses = before;
		int paren = CodeText.IndexOfCode(before, '(', 0);
		if (paren > -1)
		{
			outsideParentheses = before.Substring(0, paren);
		}
		// A member head has a type and a name ("int X", "int F(…)"); a switch arm ("_ =&gt; 0")
		// or a lambda parameter does not.
		string[] headWords = outsideParentheses.Trim().Split(new[] { ' ', '\t' }, System.StringSplitOptions.RemoveEmptyEntries);
		if (CodeText.IndexOfCode(outsideParentheses, '=', 0) > -1 || headWords.Length < 2 || !CodeText.IsWordChar(headWords[headWords.Length - 1].Last()) && !headWords[headWords.Length - 1].EndsWith("]") && !(paren > -1 && headWords[headWords.Length - 1].EndsWith(">")))
		{
			return;
		}

		string expression = code.Substring(arrow + 2, code.Length - arrow - 3).Trim();
		string indentation = CodeText.GetIndentation(line);
		string body;
		if (before.EndsWith(")"))
		{
			// The header of a member must be whole on the line.
			if (paren == -1)
			{
				return;
			}

			string returnType = _g1215._g1267(before.Substring(0, paren));
			bool returnsValue = returnType.Length > 0 && returnType != _g493._g548 && !CodeText.StartsWith(expression, _g493._g540 + " ");
			body = returnsValue ? "{ " + _g493._g533 + " " + expression + "; }" : "{ " + expression + "; }";
		}
		else
		{
			body = "{ " + Keywords.Get + " { " + _g493._g533 + " " + expression + "; } }";
		}

		line = indentation + before.Trim() + " " + body;
		converted = true;
	}

	/// <summary>
	/// Splits a for header into its initializer, condition and iterator.
	/// </summary>
	public static void _g1304(string line, out string initializer, out string condition, out string iterator)
	{
		initializer = "";
		condition = "";
		iterator = "";
		int open = line.IndexOf('(');
		if (open == -1)
		{
			return;
		}

		string inner = Brackets.GetContents(line, open);
		string[] parts = CodeText.SplitTopLevel(inner, ';', false);
		initializer = parts.Length > 0 ? parts[0].Trim() : "";
		condition = parts.Length > 1 ? parts[1].Trim() : "";
		iterator = parts.Length > 2 ? parts[2].Trim() : "";
	}

	/// <summary>
	/// Takes a declaration "int i = 0" apart into its variable, type and initial value. With
	/// requireType, text without a type ("i = 0") gives no variable.
	/// </summary>
	public static void _g1305(string declaration, bool requireType, out string variableName, out string declaredType, out string initialValue)
	{
		variableName = "";
		declaredType = "";
		initialValue = "";
		string text = CodeText.SplitTopLevel(declaration, ',', false)[0].Trim();
		int equals = CodeText.IndexOfCode(text, "=", 0, false, true);
		if (equals > -1)
		{
			initialValue = text.Substring(equals + 1).Trim();
			text = text.Substring(0, equals).Trim();
		}

		int space = text.LastIndexOf(' ');
		if (space == -1)
		{
			if (!requireType)
			{
				variableName = text;
			}
			return;
		}

		variableName = text.Substring(space + 1).Trim();
		declaredType = text.Substring(0, space).Trim();
	}

	/// <summary>
	/// The last word of a parameter's type part, with its array brackets: "ref int []" gives
	/// "int[]".
	/// </summary>
	public static string _g1307(string text)
	{
		string trimmed = text.Trim();
		int end = trimmed.Length;
		int start = end;
		while (start > 0)
		{
			char c = trimmed[start - 1];
			if (c == ']')
			{
				int open = trimmed.LastIndexOf('[', start - 1);
				start = open > -1 ? open : 0;
				while (start > 0 && char.IsWhiteSpace(trimmed[start - 1]))
				{
					start--;
				}
				continue;
			}

			if (CodeText.IsWordChar(c) || c == '.' || c == '?' || c == '*')
			{
				start--;
				continue;
			}

			break;
		}

		return trimmed.Substring(start).Replace(" ", "");
	}

	/// <summary>
	/// Reads a cast that starts at index ("(T)x"): its closing parenthesis, type and operand.
	/// False when the parentheses do not hold a cast.
	/// </summary>
	public static bool Copyright_LorriVik_g1321(ref string line, int index, out int closingParenIndex, out string castType, out string operand)
	{
		castType = "";
		operand = "";
		closingParenIndex = index < line.Length && line[index] == '(' ? Brackets.FindClosing(line, index) : -1;
		if (closingParenIndex == -1)
		{
			return false;
		}

		string type = line.Substring(index + 1, closingParenIndex - index - 1).Trim();
		_g3309.Copyright_LorriVik_g3346(type, out string name, out _, out _);
		if (name.Length == 0 || !char.IsLetter(name[0]) && name[0] != '_' || !name.Replace(".", "").Replace("_", "").ToCharArray().All(char.IsLetterOrDigit))
		{
			return false;
		}

		operand = _g3309._g3368(line, closingParenIndex, OperatorPrecedence.UnaryOps);
		if (operand.Length == 0)
		{
			return false;
		}

		castType = type;
		return true;
	}

	/// <summary>
	/// Drops the earlier entries of a name from the variable list, before a new declaration of the
	/// same name hides them.
	/// </summary>
	public static void _g1320(string name, List<Copyright_LorriVik_g4336> variables)
	{
		variables.RemoveAll(v => v._g418 == name);
	}
}
