using System;

/// <summary>
/// Member-rename helpers of the main pass (world A): rename a ".Member" that follows a receiver,
/// optionally only for a given argument count, and turn property reads and writes into accessor
/// calls. The world-C names in <see cref="_g3165"/> forward here.
/// </summary>
internal static class _g3063
{
	/// <summary>
	/// When the text at index is "." followed by oldMember, replaces oldMember with newMember and
	/// returns true. A member name ending in a letter or digit must end a word there, so "Count"
	/// does not match "Counter".
	/// </summary>
	public static bool _g3065(ref string line, int index, string oldMember, string newMember)
	{
		int nameStart = MemberStart(line, index, oldMember);
		if (nameStart == -1)
			return false;

		line = CodeText.ReplaceAt(line, nameStart, oldMember.Length, newMember);
		return true;
	}

	/// <summary>
	/// Renames the method call ".oldName(...)" at index to newName only when it has argumentCount
	/// arguments. A member written without parentheses is a property, not a call, and is left to
	/// the property renames (so "list.Count == 0" can still become "list.isEmpty()").
	/// </summary>
	public static bool Copyright_LorriVik_g3066(ref string line, int index, string oldName, string newName, int argumentCount)
	{
		int nameStart = MemberStart(line, index, oldName);
		if (nameStart == -1)
			return false;

		int afterName = nameStart + oldName.Length;
		int openParen = NextNonSpaceIndex(line, afterName);
		if (openParen < line.Length && line[openParen] == '(')
		{
			int closeParen = Brackets.FindClosing(line, openParen);
			if (closeParen == -1)
				return false;

			if (CountArguments(Brackets.GetContents(line, openParen, closeParen)) != argumentCount)
				return false;

			line = CodeText.ReplaceAt(line, nameStart, oldName.Length, newName);
			return true;
		}

		return false;
	}

	/// <summary>
	/// Turns a reference to a property at position into an accessor call: an assignment becomes
	/// setterName(value), a compound assignment or ++/-- becomes setterName(getterName() op value),
	/// and a read becomes getterName(). An empty accessor name leaves that form unchanged.
	/// </summary>
	public static void _g3070(ref string text, string propertyName, string getterName, string setterName, int position)
	{
		if (position < 0 || !CodeText.MatchesAt(text, position, propertyName, false, true, true))
			return;

		int afterName = position + propertyName.Length;
		// A name already followed by an argument list is a method call, not a property reference.
		int next = NextNonSpaceIndex(text, afterName);
		if (next < text.Length && text[next] == '(')
			return;

		string getterCall = getterName.Length > 0 ? getterName + "()" : propertyName;
		// the getter read inside a compound update goes through the same object ("q.setX(q.getX() + 1)")
		string qualifier = _g2933._g2944(text, position);
		string qualifiedGetterCall = qualifier.Length > 0 ? qualifier + "." + getterCall : getterCall;
		string assignmentOperator = AssignmentOperatorAt(text, next);
		if (assignmentOperator.Length > 0)
		{
			if (setterName.Length == 0)
				return;

			int valueStart = next + assignmentOperator.Length;
			int valueEnd = ExpressionEnd(text, valueStart);
			string value = text.Substring(valueStart, valueEnd - valueStart).Trim();
			if (value.Length == 0)
				return;

			string argument = assignmentOperator == "=" ? value : qualifiedGetterCall + " " + assignmentOperator.Substring(0, assignmentOperator.Length - 1) + " " + value;
			text = CodeText.ReplaceAt(text, position, valueEnd - position, setterName + "(" + argument + ")");
			return;
		}

		if (next + 1 < text.Length && (text[next] == '+' || text[next] == '-') && text[next + 1] == text[next])
		{
			if (setterName.Length > 0 && getterName.Length > 0)
				text = CodeText.ReplaceAt(text, position, next + 2 - position, setterName + "(" + qualifiedGetterCall + " " + text[next] + " 1)");
			return;
		}

		if (getterName.Length > 0)
			text = CodeText.ReplaceAt(text, position, propertyName.Length, getterCall);
	}

	/// <summary>
	/// Replaces the assignment "memberName = value" that starts at memberIndex with the call
	/// methodName(value), as in "list.Capacity = 10" to "list.ensureCapacity(10)". target is the
	/// assigned expression; it must end with memberName. Returns true when the line changed.
	/// </summary>
	public static bool Copyright_LorriVik_g3071(ref string line, string memberName, int memberIndex, string value, string target, string methodName)
	{
		if (memberIndex < 0 || !CodeText.MatchesAt(line, memberIndex, memberName, false, true, true))
			return false;
		if (target.Length > 0 && !target.TrimEnd().EndsWith(memberName, StringComparison.Ordinal))
			return false;

		int assignIndex = NextNonSpaceIndex(line, memberIndex + memberName.Length);
		if (AssignmentOperatorAt(line, assignIndex) != "=")
			return false;

		int valueIndex = line.IndexOf(value, assignIndex + 1, StringComparison.Ordinal);
		if (value.Length == 0 || valueIndex == -1)
			return false;

		line = CodeText.ReplaceAt(line, memberIndex, valueIndex + value.Length - memberIndex, methodName + "(" + value + ")");
		return true;
	}

	/// <summary>
	/// Index where memberName starts when line holds "." + memberName at index (as a whole word),
	/// otherwise -1.
	/// </summary>
	internal static int MemberStart(string line, int index, string memberName)
	{
		if (index < 0 || index >= line.Length || line[index] != '.' || memberName.Length == 0)
			return -1;

		int nameStart = index + 1;
		if (nameStart + memberName.Length > line.Length || string.CompareOrdinal(line, nameStart, memberName, 0, memberName.Length) != 0)
			return -1;

		int afterName = nameStart + memberName.Length;
		if (CodeText.IsWordChar(memberName[memberName.Length - 1]) && afterName < line.Length && CodeText.IsWordChar(line[afterName]))
			return -1;

		return nameStart;
	}

	/// <summary>
	/// Number of top-level arguments in an argument list (0 for an empty list).
	/// </summary>
	internal static int CountArguments(string arguments)
	{
		if (arguments.Trim().Length == 0)
			return 0;
		return CodeText.SplitTopLevel(arguments, ',', false).Length;
	}

	/// <summary>
	/// Index of the first character at or after index that is not a space or tab (the text length
	/// if there is none).
	/// </summary>
	internal static int NextNonSpaceIndex(string text, int index)
	{
		while (index < text.Length && (text[index] == ' ' || text[index] == '\t'))
			index++;
		return index;
	}

	/// <summary>
	/// The assignment operator ("=", "+=", "??=" …) at index, or "" when there is none (so "==" is
	/// not an assignment).
	/// </summary>
	private static string AssignmentOperatorAt(string text, int index)
	{
		if (index >= text.Length)
			return "";
		foreach (string compound in new[] { "<<=", ">>=", "??=", "+=", "-=", "*=", "/=", "%=", "&=", "|=", "^=" })
		{
			if (string.CompareOrdinal(text, index, compound, 0, compound.Length) == 0)
				return compound;
		}
		if (text[index] == '=' && (index + 1 >= text.Length || (text[index + 1] != '=' && text[index + 1] != '>')))
			return "=";
		return "";
	}

	/// <summary>
	/// End of the expression that starts at start: the first ';' or ',' outside brackets, a
	/// closing bracket that was not opened inside it, or the end of the text. String and char
	/// literals are skipped.
	/// </summary>
	private static int ExpressionEnd(string text, int start)
	{
		int depth = 0;
		for (int i = start; i < text.Length; i++)
		{
			char c = text[i];
			if (CodeText.IsWithinLiteral(text, i))
				continue;
			if (c == '(' || c == '[' || c == '{')
				depth++;
			else if (c == ')' || c == ']' || c == '}')
			{
				if (depth == 0)
					return i;
				depth--;
			}
			else if ((c == ';' || c == ',') && depth == 0)
				return i;
		}
		return text.Length;
	}
}

/// <summary>
/// World-C names of the member-rename helpers. The renames forward to <see cref="_g3063"/>; the
/// static-call rewrites used only by world C live here.
/// </summary>
internal static class _g3165
{
	public static bool _g3167(ref string code, int index, string oldMember, string newMember) => _g3063._g3065(ref code, index, oldMember, newMember);

	public static bool _g3168(ref string code, int index, string oldName, string newName, int argumentCount) => _g3063.Copyright_LorriVik_g3066(ref code, index, oldName, newName, argumentCount);

	/// <summary>
	/// Renames every ".memberName" whose receiver is typeName ("&lt;any&gt;" accepts every
	/// receiver, qualifiedTypeName is the namespace-qualified spelling of typeName) to javaName;
	/// a property gets "()" appended because Java exposes it as a method, as in ".Keys" to
	/// ".keySet()".
	/// </summary>
	public static void ElvaLin_g3171(ref string code, string typeName, string memberName, string qualifiedTypeName, string javaName, bool isProperty)
	{
		string replacement = javaName + (isProperty ? "()" : "");
		int index = -1;
		while ((index = CodeText.IndexOfCode(code, "." + memberName, index + 1, true, true)) > -1)
		{
			if (App._g62)
				return;

			if (typeName != "<any>")
			{
				string receiver = ReceiverBefore(code, index);
				if (receiver != typeName && (qualifiedTypeName.Length == 0 || receiver != qualifiedTypeName))
					continue;
			}
			int nameStart = _g3063.MemberStart(code, index, memberName);
			if (nameStart == -1)
				continue;
			// A property that is already called keeps its own parentheses.
			int next = _g3063.NextNonSpaceIndex(code, nameStart + memberName.Length);
			string newText = isProperty && next < code.Length && code[next] == '(' ? javaName : replacement;
			code = CodeText.ReplaceAt(code, nameStart, memberName.Length, newText);
		}
	}

	/// <summary>
	/// Turns each one-argument call of the static conversion method (as "Convert.ToChar(x)") into
	/// a cast to castType; a compound argument is put in parentheses.
	/// </summary>
	public static void _g3183(ref string line, string methodName, string castType, bool caseSensitive)
	{
		int index = -1;
		while ((index = CodeText.IndexOfWord(line, methodName + "(", index + 1, caseSensitive)) > -1)
		{
			if (App._g62)
				return;

			int openParen = line.IndexOf('(', index + methodName.Length);
			int closeParen = Brackets.FindClosing(line, openParen);
			if (closeParen == -1)
				continue;
			string argument = Brackets.GetContents(line, openParen, closeParen).Trim();
			if (_g3063.CountArguments(argument) != 1)
				continue;

			string cast = "(" + castType + ")" + (IsSimpleOperand(argument) ? argument : "(" + argument + ")");
			// A member access right after the call must apply to the cast value.
			if (closeParen + 1 < line.Length && line[closeParen + 1] == '.')
				cast = "(" + cast + ")";
			line = CodeText.ReplaceAt(line, index, 1 + closeParen - index, cast);
		}
	}

	/// <summary>
	/// Turns a static call with argumentCount arguments, as "File.Exists(path)", into a member of
	/// a new Java object built from the arguments: "new java.io.File(path).isFile()".
	/// </summary>
	public static void _g3184(ref string line, string staticMethod, string javaMember, string javaType, int argumentCount)
	{
		int index = -1;
		while ((index = CodeText.IndexOfWord(line, staticMethod + "(", index + 1, true)) > -1)
		{
			if (App._g62)
				return;

			// "System.IO.File.Exists" is matched through its short form; the qualifier goes too.
			int start = index;
			if (CodeText.MatchesBefore(line, index - 1, "System.IO.", false, false, true))
				start = line.LastIndexOf("System.IO.", index, StringComparison.Ordinal);

			int openParen = line.IndexOf('(', index + staticMethod.Length);
			int closeParen = Brackets.FindClosing(line, openParen);
			if (closeParen == -1)
				continue;
			string arguments = Brackets.GetContents(line, openParen, closeParen);
			if (_g3063.CountArguments(arguments) != argumentCount)
				continue;

			line = CodeText.ReplaceAt(line, start, 1 + closeParen - start, "new " + javaType + "(" + arguments.Trim() + ")." + javaMember);
			index = start;
		}
	}

	/// <summary>
	/// The identifier chain that ends just before the dot at dotIndex (as "a.b" for "a.b.Keys").
	/// </summary>
	private static string ReceiverBefore(string code, int dotIndex)
	{
		int start = dotIndex;
		while (start > 0 && (CodeText.IsWordChar(code[start - 1]) || code[start - 1] == '.'))
			start--;
		return code.Substring(start, dotIndex - start);
	}

	/// <summary>
	/// True for an operand a cast can take without parentheses: an identifier chain, a literal or
	/// a call on one.
	/// </summary>
	private static bool IsSimpleOperand(string argument)
	{
		int depth = 0;
		for (int i = 0; i < argument.Length; i++)
		{
			char c = argument[i];
			if (CodeText.IsWithinLiteral(argument, i))
				continue;
			if (c == '(' || c == '[')
				depth++;
			else if (c == ')' || c == ']')
				depth--;
			else if (depth == 0 && !CodeText.IsWordChar(c) && c != '.')
				return false;
		}
		return true;
	}
}
