using System.Collections.Generic;
using System.Linq;
using System.Text;

/// <summary>
/// Statement-level rewrites of the main pass that need no type information: aliases, literals,
/// verbatim strings, casts, modifiers without a Java form, null-conditional access, using
/// declarations and initializers of declarations.
/// </summary>
internal static class _g1189
{
	/// <summary>
	/// Strips the attribute sections that start a parameter ("[CallerMemberName] string name").
	/// </summary>
	public static void _g1190(ref string parameter)
	{
		string text = parameter.TrimStart();
		while (text.StartsWith("["))
		{
			int close = Brackets.FindClosing(text, 0);
			if (close == -1)
			{
				break;
			}
			text = text.Substring(close + 1).TrimStart();
		}

		parameter = text;
	}

	/// <summary>
	/// Rewrites null-conditional member access: "a?.b" becomes "(a == null ? null : a.b)" and
	/// "a?[i]" becomes "(a == null ? null : a[i])"; a statement "a?.B();" becomes "if (a != null)
	/// a.B();". converted tells whether the line changed.
	/// </summary>
	public static void Copyright_LorriVik_g1191(ref string line, out bool converted)
	{
		converted = false;
		int index;
		while ((index = CodeText.IndexOfCode(line, "?.", 0, false, true)) > -1 || (index = CodeText.IndexOfCode(line, "?[", 0, false, true)) > -1)
		{
			if (App.Copyright_LorriVik_g46)
			{
				return;
			}

			string target = _g3309._g3367(line, index, OperatorPrecedence.None).Trim();
			if (target.Length == 0)
			{
				return;
			}

			int targetStart = line.LastIndexOf(target, index, System.StringComparison.Ordinal);
			string member = _g3309._g3368(line, index, OperatorPrecedence.None);
			int accessEnd = line.IndexOf(member, index + 1, System.StringComparison.Ordinal) + member.Length;
			if (targetStart == -1 || member.Length == 0 || accessEnd < index + 1)
			{
				return;
			}

			// a statement that is only the access ("a?.B();") runs it when the target is set
			string indentation = CodeText.GetIndentation(line);
			if (targetStart == indentation.Length && line.Substring(accessEnd).Trim() == ";" && CodeText.IndexOfCode(member, "?.", 0, false, true) == -1 && CodeText.IndexOfCode(member, "?[", 0, false, true) == -1)
			{
				line = indentation + "if (" + target + " != null) " + target + member + ";";
				converted = true;
				continue;
			}

			string replacement = "(" + target + " == null ? null : " + target + member + ")";
			line = line.Substring(0, targetStart) + replacement + line.Substring(accessEnd);
			converted = true;
		}
	}

	/// <summary>
	/// Splits an event declaration of several events ("event EventHandler A, B;") into one line
	/// per event, inserted after the current line.
	/// </summary>
	public static void _g1192(ref string line, List<string> lines, int lineIndex)
	{
		string code = line.TrimEnd().TrimEnd(';');
		string[] parts = CodeText.SplitTopLevel(code, ',', true);
		if (parts.Length < 2 || parts.Skip(1).Any(p => !p.Trim().All(c => CodeText.IsWordChar(c) || c == '=' || c == ' ')))
		{
			return;
		}

		string first = parts[0].TrimEnd();
		int nameStart = first.Length;
		while (nameStart > 0 && CodeText.IsWordChar(first[nameStart - 1]))
		{
			nameStart--;
		}

		string declarationStart = first.Substring(0, nameStart);
		line = first + ";";
		for (int i = parts.Length - 1; i >= 1; i--)
		{
			lines.Insert(lineIndex + 1, declarationStart + parts[i].Trim() + ";");
		}
	}

	/// <summary>
	/// Handles the static abstract and static virtual members of an interface (C# 11), which Java
	/// interfaces cannot declare: they are reported and commented out.
	/// </summary>
	public static void _g1193(ref string line, out bool handled)
	{
		handled = false;
		if (CodeText.IndexOfWord(line, _g493._g422, 0, true) > -1 && (CodeText.IndexOfWord(line, _g493._g547, 0, true) > -1 || CodeText.IndexOfWord(line, _g493._g494, 0, true) > -1))
		{
			_g3009._g3032(Conversion_Exception_Kind.StaticInterfaceMethod);
			line = _g319._g330(line);
			handled = true;
		}
	}

	/// <summary>
	/// Rewrites casts and checked/unchecked expressions Java lacks: casts to unsigned and sbyte
	/// types become casts to the signed type of the same size; "checked(x)" and "unchecked(x)"
	/// keep only their operand.
	/// </summary>
	public static void _g1194(ref string line)
	{
		string[][] casts = { new[] { "(uint)", "(int)" }, new[] { "(ushort)", "(short)" }, new[] { "(ulong)", "(long)" }, new[] { "(sbyte)", "(byte)" }, new[] { "(nint)", "(long)" }, new[] { "(nuint)", "(long)" } };
		foreach (string[] cast in casts)
		{
			line = CodeText.ReplaceCode(line, cast[0], cast[1], true, false, true);
		}

		foreach (string keyword in new[] { "checked", "unchecked" })
		{
			line = CodeText.ReplaceKeywordCalls(line, keyword, inner =>
			{
				_g3009._g3032(keyword == "checked" ? Conversion_Exception_Kind.NoEquivalentToChecked : Conversion_Exception_Kind.NoEquivalentToUnchecked);
				return "(" + inner + ")";
			});
		}
	}

	/// <summary>
	/// Removes the field modifiers Java has no form of: "new" (hiding), "required" (reported) and
	/// "unsafe".
	/// </summary>
	public static void _g1195(ref string line)
	{
		string head = line.IndexOf('=') > -1 ? line.Substring(0, line.IndexOf('=')) : line;
		if (CodeText.IndexOfWord(head, "required", 0, true) > -1)
		{
			_g3009._g3032(Conversion_Exception_Kind.RequiredOperator);
			line = CodeText.ReplaceWord(line, "required ", "", false, true);
		}

		if (CodeText.IndexOfWord(head, "unsafe", 0, true) > -1)
		{
			line = CodeText.ReplaceWord(line, "unsafe ", "", false, true);
		}

		if (CodeText.IndexOfWord(head, _g493._g522, 0, true) > -1 && CodeText.IndexOfWord(head, _g493._g522, 0, true) < head.Length - 4)
		{
			_g4089._g4098(ref line);
		}
	}

	/// <summary>
	/// Rewrites numeric literals: the unsigned suffixes u, U, ul and UL are dropped (with "L"
	/// kept for long), the decimal suffix m becomes a double literal and digit separators stay
	/// (Java has them too).
	/// </summary>
	public static void Copyright_LorriVik_g1196(ref string line)
	{
		StringBuilder result = new StringBuilder();
		for (int i = 0; i < line.Length; i++)
		{
			char c = line[i];
			if (c == '"' || c == '\'')
			{
				if (!MainPassText.CopyLiteral(line, ref i, result))
				{
					break;
				}
				continue;
			}

			if (char.IsDigit(c) && (i == 0 || !CodeText.IsWordChar(line[i - 1]) && line[i - 1] != '.'))
			{
				int end = i;
				bool hex = c == '0' && i + 1 < line.Length && (line[i + 1] == 'x' || line[i + 1] == 'X');
				if (hex)
				{
					end += 2;
				}
				while (end < line.Length && (char.IsDigit(line[end]) || line[end] == '_' || line[end] == '.' && end + 1 < line.Length && char.IsDigit(line[end + 1]) || hex && "abcdefABCDEF".IndexOf(line[end]) > -1))
				{
					end++;
				}

				string number = line.Substring(i, end - i);
				string suffix = "";
				while (end < line.Length && "uUlLmMfFdD".IndexOf(line[end]) > -1 && !(hex && "dDfF".IndexOf(line[end]) > -1))
				{
					suffix += line[end];
					end++;
				}

				string lower = suffix.ToLowerInvariant();
				if (lower.Contains("m"))
				{
					suffix = number.Contains(".") ? "" : ".0";
				}
				else if (lower.Contains("u"))
				{
					suffix = lower.Contains("l") ? "L" : "";
				}
				else if (lower == "l")
				{
					suffix = "L";
				}

				result.Append(number + suffix);
				i = end - 1;
				continue;
			}

			result.Append(c);
		}

		line = result.ToString();
	}

	/// <summary>
	/// Prepares the conversion of a class-level "readonly" or local modifiers: readonly becomes
	/// final. readonlyFound tells whether there was one.
	/// </summary>
	public static void _g1204(ref string line, out bool readonlyFound)
	{
		string head = line.IndexOf('=') > -1 ? line.Substring(0, line.IndexOf('=')) : line;
		readonlyFound = CodeText.IndexOfWord(head, _g493.Copyright_LorriVik_g531, 0, true) > -1;
		if (readonlyFound)
		{
			line = line.Substring(0, head.Length).Replace(_g493.Copyright_LorriVik_g531 + " ", _g493.Copyright_LorriVik_g511 + " ") + line.Substring(head.Length);
		}
	}

	/// <summary>
	/// Local modifiers: "const" becomes "final", and "ref" locals ("ref int x = ref y;") lose the
	/// ref, with a note.
	/// </summary>
	public static void _g1207(ref string line)
	{
		string text = line.TrimStart();
		string indentation = CodeText.GetIndentation(line);
		if (CodeText.StartsWith(text, _g493.Copyright_LorriVik_g501 + " "))
		{
			line = indentation + _g493.Copyright_LorriVik_g511 + text.Substring(_g493.Copyright_LorriVik_g501.Length);
		}
		else if (CodeText.StartsWith(text, _g493._g532 + " ") && CodeText.IndexOfCode(text, "= " + _g493._g532 + " ", 0, false, true) > -1)
		{
			_g3009._g3032(Conversion_Exception_Kind.RefReturnLocalOrMethodCall);
			line = indentation + text.Substring(_g493._g532.Length + 1).Replace("= " + _g493._g532 + " ", "= ");
		}
	}

	/// <summary>
	/// Reports throw expressions ("x ?? throw …", "c ? a : throw …"), which Java lacks.
	/// </summary>
	public static void _g1208(ref string line)
	{
		int index = CodeText.IndexOfWord(line, _g493._g540, 0, true);
		if (index > 0 && line.Substring(0, index).Trim().Length > 0)
		{
			char before = CodeText.PreviousNonSpaceChar(line, index - 1);
			if (before == '?' || before == ':' || before == '>' || before == '(' || before == ',')
			{
				_g3009._g3032(Conversion_Exception_Kind.ThrowExpression);
			}
		}
	}

	/// <summary>
	/// Puts the target for each alias the file defines ("using Map = System.Collections.Generic.Dictionary"):
	/// the alias used as a type or as a qualifier is replaced by its target.
	/// </summary>
	public static void _g1210(ref string line, Dictionary<string, string> aliases)
	{
		foreach (KeyValuePair<string, string> alias in aliases)
		{
			if (CodeText.IndexOfWord(line, alias.Key, 0, true) > -1)
			{
				line = CodeText.ReplaceWord(line, alias.Key, alias.Value, true, true);
			}
		}
	}

	/// <summary>
	/// The second alias substitution, after the statement rewrites, for aliases the rewrites
	/// brought into the line.
	/// </summary>
	public static void Copyright_LorriVik_g1211(ref string line, Dictionary<string, string> aliases) => _g1210(ref line, aliases);

	/// <summary>
	/// Character literals with escapes Java lacks: "\x41" and "\U00000041" become "\u0041", "\0"
	/// and "\a", "\v" become unicode escapes.
	/// </summary>
	public static void _g1202(ref string line)
	{
		if (line.IndexOf('\\') == -1)
		{
			return;
		}

		StringBuilder result = new StringBuilder();
		for (int i = 0; i < line.Length; i++)
		{
			char c = line[i];
			if (c != '\'' && c != '"')
			{
				result.Append(c);
				continue;
			}

			int end = MainPassText.LiteralEnd(line, i);
			if (end == -1 || i > 0 && line[i - 1] == '@')
			{
				result.Append(end == -1 ? line.Substring(i) : line.Substring(i, end - i + 1));
				if (end == -1)
				{
					break;
				}
				i = end;
				continue;
			}

			result.Append(ConvertEscapes(line.Substring(i, end - i + 1)));
			i = end;
		}

		line = result.ToString();
	}

	private static string ConvertEscapes(string literal)
	{
		StringBuilder result = new StringBuilder();
		for (int i = 0; i < literal.Length; i++)
		{
			if (literal[i] != '\\' || i + 1 >= literal.Length)
			{
				result.Append(literal[i]);
				continue;
			}

			char next = literal[i + 1];
			if (next == 'x')
			{
				int end = i + 2;
				while (end < literal.Length && end < i + 6 && "0123456789abcdefABCDEF".IndexOf(literal[end]) > -1)
				{
					end++;
				}
				result.Append("\\u" + literal.Substring(i + 2, end - i - 2).PadLeft(4, '0'));
				i = end - 1;
			}
			else if (next == 'U' && i + 9 < literal.Length)
			{
				result.Append("\\u" + literal.Substring(i + 6, 4));
				i += 9;
			}
			else if (next == '0' || next == 'a' || next == 'v')
			{
				result.Append(next == '0' ? "\\u0000" : next == 'a' ? "\\u0007" : "\\u000B");
				i++;
			}
			else
			{
				result.Append(literal, i, 2);
				i++;
			}
		}

		return result.ToString();
	}

	/// <summary>
	/// Verbatim strings become Java strings: backslashes are escaped, doubled quotes become \",
	/// and a verbatim string going on over the next lines is joined with "\n" into this line (the
	/// lines used are marked "ignore" and their trailing comment is kept).
	/// </summary>
	public static void _g1203(ref string line, List<string> lines, int lineIndex, ref string trailingComment)
	{
		int start = -1;
		while ((start = line.IndexOf("@\"", start + 1, System.StringComparison.Ordinal)) > -1)
		{
			if (CodeText.IsWithinLiteral(line, start))
			{
				continue;
			}

			int i = start + 2;
			StringBuilder content = new StringBuilder();
			int nextLine = lineIndex;
			string text = line;
			while (true)
			{
				if (i >= text.Length)
				{
					// The literal goes on in the next line.
					nextLine++;
					if (nextLine >= lines.Count)
					{
						return;
					}
					content.Append("\\n");
					if (nextLine > lineIndex + 1 || text != line)
					{
						lines[nextLine - 1] = "ignore";
					}
					text = lines[nextLine].TrimEnd('\r');
					i = 0;
					continue;
				}

				char c = text[i];
				if (c == '"')
				{
					if (i + 1 < text.Length && text[i + 1] == '"')
					{
						content.Append("\\\"");
						i += 2;
						continue;
					}
					break;
				}

				content.Append(c == '\\' ? "\\\\" : c.ToString());
				i++;
			}

			string rest = text.Substring(i + 1);
			if (nextLine > lineIndex)
			{
				lines[nextLine] = "ignore";
				_g319._g328(ref rest, out string restComment);
				if (restComment.Length > 0)
				{
					trailingComment = restComment;
				}
			}

			line = line.Substring(0, start) + "\"" + content + "\"" + (nextLine > lineIndex ? rest : line.Substring(i + 1));
		}
	}

	/// <summary>
	/// A using declaration ("using var r = Open();") becomes a using statement over the rest of
	/// its block: the declaration gets parentheses, and braces are put around the following
	/// statements up to the end of the enclosing block.
	/// </summary>
	public static void Copyright_LorriVik_g1201(ref string line, List<string> lines, int lineIndex)
	{
		string text = line.Trim();
		if (!CodeText.StartsWith(text, _g493._g544 + " ") || CodeText.NextNonSpaceChar(text, _g493._g544.Length) == '(' || !text.EndsWith(";"))
		{
			return;
		}

		string indentation = CodeText.GetIndentation(line);
		string declaration = text.Substring(_g493._g544.Length).Trim().TrimEnd(';');
		int depth = 0;
		int end = -1;
		for (int i = lineIndex + 1; i < lines.Count && end == -1; i++)
		{
			foreach (char c in lines[i])
			{
				if (c == '{')
				{
					depth++;
				}
				else if (c == '}' && --depth < 0)
				{
					end = i;
					break;
				}
			}
		}

		if (end == -1)
		{
			return;
		}

		line = indentation + _g493._g544 + " (" + declaration + ")";
		lines.Insert(end, indentation + "}");
		lines.Insert(lineIndex + 1, indentation + "{");
	}

	/// <summary>
	/// Interface fields: Java interface fields are public, static and final without modifiers, so
	/// "public", "static", "const" and "readonly" are removed.
	/// </summary>
	public static void _g1198(ref string line)
	{
		foreach (string modifier in new[] { _g493._g530, _g493._g422, _g493.Copyright_LorriVik_g501, _g493.Copyright_LorriVik_g531 })
		{
			string head = line.IndexOf('=') > -1 ? line.Substring(0, line.IndexOf('=')) : line;
			if (CodeText.IndexOfWord(head, modifier, 0, true) > -1)
			{
				line = CodeText.ReplaceWord(line, modifier + " ", "", false, true);
			}
		}
	}

	/// <summary>
	/// Completes the initializer of a declaration of the converted type: target-typed "new()" and
	/// "new[]" get the type, and "default" gets the type's default value. True when it changed.
	/// </summary>
	public static bool _g1197(ref string initializer, string convertedType, string typeArguments, string arraySuffix)
	{
		string text = initializer.Trim();
		if (CodeText.StartsWith(text, _g493._g522) && CodeText.NextNonSpaceChar(text, _g493._g522.Length) == '(')
		{
			initializer = _g493._g522 + " " + convertedType + typeArguments + text.Substring(_g493._g522.Length).TrimStart();
			return true;
		}

		if (CodeText.StartsWith(text, _g493._g522) && CodeText.NextNonSpaceChar(text, _g493._g522.Length) == '[' && arraySuffix.Length > 0)
		{
			int close = text.IndexOf(']');
			initializer = _g493._g522 + " " + convertedType + typeArguments + arraySuffix + " " + text.Substring(close + 1).TrimStart();
			return true;
		}

		if (text == _g493._g503)
		{
			initializer = _g2807.Copyright_LorriVik_g2856(convertedType + typeArguments, arraySuffix, false);
			return true;
		}

		return false;
	}

	/// <summary>
	/// A brace initializer of an array declaration ("int[] a = {1, 2};") becomes an array
	/// creation of the converted type; nested initializers add dimensions.
	/// </summary>
	public static void _g1209(ref string line, string convertedType, _g400 kind, int openingIndex, ref int closingIndex)
	{
		if (openingIndex == -1 || closingIndex == -1 || kind != _g400.ArrayType)
		{
			return;
		}

		int dimensions = 1;
		int i = openingIndex + 1;
		while (i < closingIndex && (line[i] == '{' || char.IsWhiteSpace(line[i])))
		{
			if (line[i] == '{')
			{
				dimensions++;
			}
			i++;
		}

		string creation = _g493._g522 + " " + convertedType + string.Concat(Enumerable.Repeat("[]", dimensions)) + " ";
		line = line.Insert(openingIndex, creation);
		closingIndex += creation.Length;
	}

	/// <summary>
	/// Lines up the arguments of a call with the parameters: named arguments ("name: value") are
	/// put in parameter order and the indexes they moved from are returned in occurrences.
	/// previouslyChanged is set when an argument already has the cast an earlier pass adds.
	/// </summary>
	public static void Copyright_LorriVik_g1206(ref string arguments, int minimumArgumentCount, IReadOnlyList<_g4182> parameters, out List<int> occurrences, out bool previouslyChanged)
	{
		occurrences = new List<int>();
		previouslyChanged = false;
		if (parameters == null || arguments.Trim().Length == 0)
		{
			return;
		}

		string[] parts = CodeText.SplitTopLevel(arguments, ',', false);
		string[] ordered = new string[System.Math.Max(parts.Length, parameters.Count)];
		List<string> positional = new List<string>();
		bool named = false;
		for (int i = 0; i < parts.Length; i++)
		{
			string part = parts[i].Trim();
			int colon = CodeText.IndexOfCode(part, ':', 0);
			string name = colon > 0 ? part.Substring(0, colon).Trim() : "";
			int parameterIndex = name.Length > 0 && name.All(CodeText.IsWordChar) ? parameters.ToList().FindIndex(p => p._g418 == name) : -1;
			if (parameterIndex > -1)
			{
				ordered[parameterIndex] = part.Substring(colon + 1).Trim();
				occurrences.Add(i);
				named = true;
			}
			else
			{
				positional.Add(part);
				if (i < parameters.Count && part.StartsWith("(" + parameters[i]._g432 + ")"))
				{
					previouslyChanged = true;
				}
			}
		}

		if (!named)
		{
			return;
		}

		int next = 0;
		for (int i = 0; i < ordered.Length && next < positional.Count; i++)
		{
			if (ordered[i] == null)
			{
				ordered[i] = positional[next++];
			}
		}

		int last = ordered.Length - 1;
		while (last >= 0 && ordered[last] == null)
		{
			last--;
		}

		for (int i = 0; i <= last; i++)
		{
			if (ordered[i] == null)
			{
				ordered[i] = i < parameters.Count && parameters[i]._g4184.Length > 0 ? parameters[i]._g4184 : _g493._g523;
			}
		}

		arguments = string.Join(", ", ordered.Take(last + 1));
	}
}
