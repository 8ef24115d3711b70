using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text;
using Java_Converter_Lib;

/// <summary>
/// The parts of a member's declared type: base type, type arguments and array suffix.
/// </summary>
internal sealed class Copyright_LorriVik_g431
{
	public string _g432 { get; }
	public string _g433 { get; }
	public string _g434 { get; }

	public Copyright_LorriVik_g431(string baseType, string typeArguments, string arraySuffix)
	{
		_g432 = baseType ?? "";
		_g433 = typeArguments ?? "";
		_g434 = arraySuffix ?? "";
	}
}

/// <summary>
/// One base type of a declared type: its name and type arguments. Equal entries are the same
/// base, so a set holds each once.
/// </summary>
internal sealed class _g435
{
	public string _g437 { get; }
	public string _g439 { get; }

	public _g435(string name, string typeArguments)
	{
		_g437 = name ?? "";
		_g439 = typeArguments ?? "";
	}

	public override bool Equals(object obj) => obj is _g435 other && other._g437 == _g437 && other._g439 == _g439;

	public override int GetHashCode() => (_g437 + "<" + _g439).GetHashCode();
}

/// <summary>
/// A whole-word replacement applied to every statement of a type.
/// </summary>
internal sealed class _g733
{
	private readonly string word;
	private readonly string replacement;

	public _g733(string word, string replacement)
	{
		this.word = word;
		this.replacement = replacement;
	}

	/// <summary>
	/// Replaces the word in the line; member accesses (".word") are replaced only with
	/// includeMemberAccess.
	/// </summary>
	public void Copyright_LorriVik_g741(ref string line, bool includeMemberAccess)
	{
		if (CodeText.IndexOfWord(line, word, 0, true) > -1)
		{
			line = CodeText.ReplaceWord(line, word, replacement, !includeMemberAccess, true);
		}
	}
}

/// <summary>
/// The line the main pass is converting and the kind of conversion running.
/// </summary>
internal static class _g83
{
	/// <summary>
	/// The original text of the line being converted, shown with its notes.
	/// </summary>
	public static string _g84
	{
		get => ConversionNotes.CurrentLine;
		set => ConversionNotes.CurrentLine = value ?? "";
	}

	/// <summary>
	/// Set when a line is read, so notes of lines that end early show their own text too.
	/// </summary>
	public static string _g85
	{
		get => ConversionNotes.CurrentLine;
		set => ConversionNotes.CurrentLine = value ?? "";
	}

	/// <summary>
	/// True while a whole project or folder is converted (not a snippet); the pass driver sets it.
	/// </summary>
	public static bool _g87 { get; set; }
}

/// <summary>
/// Resets of the tables the main pass keeps: per file, per type, per method and per line.
/// </summary>
internal static class _g1023
{
	/// <summary>
	/// A new file: temporary and anonymous-class names start again and renames are forgotten.
	/// </summary>
	public static void _g1024()
	{
		Formatting.Reset();
		_g229.Reset();
		_g2747.ClearRenames();
		_g447.ClearImports();
	}

	/// <summary>
	/// A type begins or ends: the locals recorded for the previous type are dropped.
	/// </summary>
	public static void _g105()
	{
		_g1215.ClearLocals();
	}

	/// <summary>
	/// A method ends: its locals are dropped.
	/// </summary>
	public static void Copyright_LorriVik_g1026()
	{
		_g1215.ClearLocals();
	}

	/// <summary>
	/// A line begins: the member replacements of the previous line are forgotten.
	/// </summary>
	public static void Copyright_LorriVik_g106()
	{
		_g2993.BeginLine();
	}
}

/// <summary>
/// Per-file preparation of the source lines.
/// </summary>
internal static class _g242
{
	/// <summary>
	/// Counts the block namespaces that enclose the file's code (namespace lines followed by a
	/// brace before any other code), whose indentation the Java file drops, and takes the
	/// file's indent unit.
	/// </summary>
	public static void _g247(List<string> lines)
	{
		SplitBraceLines(lines);
		JoinAttributeLines(lines);
		int levels = 0;
		int i = _g3309._g3359(lines, 0, true);
		while (i > -1)
		{
			string text = lines[i].Trim();
			if (CodeText.StartsWith(text, _g493._g544 + " ") && text.EndsWith(";"))
			{
				i = _g3309._g3359(lines, i + 1, true);
				continue;
			}

			if (!CodeText.StartsWith(text, _g493.Copyright_LorriVik_g521 + " ") || text.EndsWith(";"))
			{
				break;
			}

			int brace = text.EndsWith("{") ? i : _g3309._g3359(lines, i + 1, true);
			if (brace == -1 || !lines[brace].Trim().EndsWith("{"))
			{
				break;
			}

			levels++;
			i = _g3309._g3359(lines, brace + 1, true);
		}

		_g4249._g4050.Copyright_LorriVik_g3191 = levels;
		Formatting.DetectIndentUnit(lines);
		RegisterEnums(lines);
	}

	/// <summary>
	/// Registers the file's enums before its lines are converted, as the enum converter does on
	/// meeting a declaration, so that code above an enum knows it too (its case labels lose the
	/// enum prefix). Each goes under the path of the classes, structs and interfaces around it,
	/// the key the converter's own registration uses, which then adds nothing.
	/// </summary>
	private static void RegisterEnums(List<string> lines)
	{
		// One entry per open brace: the type name of a type body, "" for a namespace body, null
		// for any other block, whose lines declare no types.
		var blocks = new Stack<string>();
		string opening = null;
		foreach (string line in lines)
		{
			string text = line.Trim();
			switch (blocks.Count == 0 || blocks.Peek() != null ? _g1215._g1227(text, false, "", out _) : _g1213.Other)
			{
				case _g1213.ClassHeader:
				case _g1213.StructureHeader:
				case _g1213.InterfaceHeader:
					opening = DeclarationParser.GetTypeName(text);
					break;
				case _g1213.NamespaceStatement:
					opening = "";
					break;
				case _g1213.EnumHeader:
					EnumConversionHelper.RegisterEnumName(string.Join(".", blocks.Reverse().Where(b => !string.IsNullOrEmpty(b)).Concat(new[] { DeclarationParser.GetTypeName(text) })));
					break;
			}

			bool[] code = CodeText.CodeMask(line);
			for (int i = 0; i < line.Length; i++)
			{
				if (code[i] && line[i] == '{')
				{
					blocks.Push(opening);
					opening = null;
				}
				else if (code[i] && line[i] == '}' && blocks.Count > 0)
				{
					blocks.Pop();
				}
			}
		}
	}

	/// <summary>
	/// The main pass expects block braces on their own lines. A line that ends with the brace of
	/// a block ("if (x) {", "class A {", "get {") becomes the header and a "{" line at the
	/// header's indentation, and a line that starts with a closing brace followed by else, catch
	/// or finally ("} else {") becomes the brace and the rest. A brace after "=>" starts a lambda
	/// body, which goes on its own line too. Initializers ("= {", "new A {"), braces inside open
	/// brackets and "} while (x);" stay as they are. Literals and comments, also over several
	/// lines, are not looked into; a header whose brackets span lines is read from its first line.
	/// </summary>
	private static void SplitBraceLines(List<string> lines)
	{
		// The bodies taken from one-line blocks are indented by the file's unit, read here with
		// the blocks opened at line ends ("if (x) {") counted as brace lines.
		Formatting.DetectIndentUnit(lines.Select(line => line.Trim() != "{" && line.TrimEnd().EndsWith("{") ? CodeText.GetIndentation(line) + "{" : line).ToList());
		bool[] mask = CodeText.CodeMask(string.Join("\n", lines));
		var result = new List<string>(lines.Count);
		int offset = 0;
		string pending = "", pendingIndent = "";
		foreach (string line in lines)
		{
			bool[] code = new bool[line.Length];
			Array.Copy(mask, offset, code, 0, line.Length);
			offset += line.Length + 1;
			SplitBraceLine(line, code, result, ref pending, ref pendingIndent);
		}

		lines.Clear();
		lines.AddRange(result);
	}

	/// <summary>
	/// Splits one line into result. pending is the code of the lines above whose brackets are
	/// still open, pendingIndent the indentation of the first of them.
	/// </summary>
	private static void SplitBraceLine(string line, bool[] code, List<string> result, ref string pending, ref string pendingIndent)
	{
		string indent = CodeText.GetIndentation(line);
		int first = indent.Length;
		if (first < line.Length && code[first] && line[first] == '}')
		{
			string rest = line.Substring(first + 1).TrimStart();
			if (new[] { "else", "catch", "finally" }.Any(word => CodeText.StartsWithWord(rest, 0, word, false, true, true)))
			{
				result.Add(indent + "}");
				int restStart = line.Length - rest.Length;
				SplitBraceLine(indent + rest, code.Take(first).Concat(code.Skip(restStart)).ToArray(), result, ref pending, ref pendingIndent);
				return;
			}
		}

		// a constructor initializer on a line of its own (": base(x)") joins its header
		if (pending.Length == 0 && first < line.Length && line[first] == ':' && result.Count > 0 && result[result.Count - 1].TrimEnd().EndsWith(")")
			&& new[] { "base", "this" }.Any(word => CodeText.StartsWithWord(line, first + 1, word, true, true, true)))
		{
			result[result.Count - 1] = result[result.Count - 1].TrimEnd() + " " + line.Trim();
			return;
		}

		// an expression-bodied member ("int F() => x;", "int P => x;") becomes a block member
		string block = pending.Length == 0 ? ExpressionBodyAsBlock(line, code) : null;
		if (block != null)
		{
			SplitBraceLine(block, CodeText.CodeMask(block), result, ref pending, ref pendingIndent);
			return;
		}

		int split = pending.Length == 0 ? BlockEndWithinLine(line, code, first) : -1;
		if (split > -1)
		{
			// the brace that closes a block of the lines above goes on a line of its own, one
			// level out; code after a block closed on this line goes on the next line
			string before = line.Substring(0, split).TrimEnd();
			string rest = line.Substring(split).TrimStart();
			string restIndent = rest[0] == '}' && indent.EndsWith(Formatting.IndentUnit) ? indent.Substring(0, indent.Length - Formatting.IndentUnit.Length) : indent;
			SplitBraceLine(before, code.Take(before.Length).ToArray(), result, ref pending, ref pendingIndent);
			SplitBraceLine(restIndent + rest, Enumerable.Repeat(true, restIndent.Length).Concat(code.Skip(line.Length - rest.Length)).ToArray(), result, ref pending, ref pendingIndent);
			return;
		}

		int elseIndex = pending.Length == 0 ? ElseAfterStatement(line, code, first) : -1;
		if (elseIndex > -1)
		{
			string before = line.Substring(0, elseIndex).TrimEnd();
			SplitBraceLine(before, code.Take(before.Length).ToArray(), result, ref pending, ref pendingIndent);
			SplitBraceLine(indent + line.Substring(elseIndex), code.Take(first).Concat(code.Skip(elseIndex)).ToArray(), result, ref pending, ref pendingIndent);
			return;
		}

		int last = line.Length - 1;
		while (last >= 0 && (!code[last] || char.IsWhiteSpace(line[last])))
		{
			last--;
		}

		if (pending.Length == 0 && last > first && SplitOneLineBody(line, code, indent, last, result))
		{
			return;
		}

		if (last < 0 || line.TrimStart().StartsWith("#"))
		{
			result.Add(line);
			return;
		}

		string header = CodeOnly(line.Substring(0, last), code).Trim();
		if (pending.Length > 0)
		{
			// A lambda's body goes under the line of its arrow, a block under its statement.
			indent = header.EndsWith("=>") ? indent : pendingIndent;
			header = pending + " " + header;
		}

		pending = "";
		if (line[last] == '{' && last > first && OpensBlock(header))
		{
			result.Add(line.Substring(0, last).TrimEnd());
			result.Add(indent + line.Substring(last));
			return;
		}

		result.Add(line);
		header += line[last];
		if (line[last] != '{' && line[last] != '}' && line[last] != ';' && header.Count(c => c == '(' || c == '[') > header.Count(c => c == ')' || c == ']'))
		{
			pending = header;
			pendingIndent = indent;
		}
	}

	/// <summary>
	/// Where a line that mixes code with the end of a block is split, or -1: before a "}" that
	/// closes a block opened on a line above ("x = 1; }"), or after a block opened and closed on
	/// this line when a statement follows ("if (x) { a(); } b();").
	/// </summary>
	private static int BlockEndWithinLine(string line, bool[] code, int first)
	{
		var opens = new Stack<int>();
		for (int i = first; i < line.Length; i++)
		{
			if (!code[i])
			{
				continue;
			}
			if ("([{".IndexOf(line[i]) > -1)
			{
				opens.Push(i);
			}
			else if (")]".IndexOf(line[i]) > -1 && opens.Count > 0)
			{
				opens.Pop();
			}
			else if (line[i] == '}')
			{
				if (opens.Count == 0)
				{
					return i > first ? i : -1;
				}
				int open = opens.Pop();
				int next = i + 1;
				while (next < line.Length && (!code[next] || char.IsWhiteSpace(line[next])))
				{
					next++;
				}
				if (opens.Count == 0 && next < line.Length && (char.IsLetter(line[next]) || line[next] == '_') && OpensBlock(CodeOnly(line.Substring(first, open - first), code.Skip(first).ToArray()).Trim())
					&& !new[] { "else", "catch", "finally", "while" }.Any(word => CodeText.StartsWithWord(line, next, word, false, true, true)))
				{
					return i + 1;
				}
			}
		}
		return -1;
	}

	/// <summary>
	/// The index of an "else" that follows a statement or block on the same line ("if (x) a();
	/// else b();"), outside brackets, or -1; the else then goes on a line of its own.
	/// </summary>
	private static int ElseAfterStatement(string line, bool[] code, int first)
	{
		int depth = 0;
		for (int i = first; i < line.Length; i++)
		{
			if (!code[i])
			{
				continue;
			}
			if ("([{".IndexOf(line[i]) > -1)
			{
				depth++;
			}
			else if (")]}".IndexOf(line[i]) > -1)
			{
				depth--;
			}
			else if (depth == 0 && i > first && CodeText.StartsWithWord(line, i, "else", false, true, true) && ";}".IndexOf(CodeText.PreviousNonSpaceChar(line, i - 1)) > -1)
			{
				return i;
			}
		}
		return -1;
	}

	/// <summary>
	/// An accessor with its body on the same line ("get { return x; }", "protected set { x =
	/// value; }"), a method, constructor, operator or local function with one ("public int
	/// G() { return 1; }", "void H() { x++; }"), a type ("enum E { A, B }") or a statement
	/// block ("try { a(); }") with one becomes the header, its braces and the body on lines of
	/// their own, as the main pass reads them. last is the index of the line's last
	/// code character.
	/// </summary>
	private static bool SplitOneLineBody(string line, bool[] code, string indent, int last, List<string> result)
	{
		int open = 0;
		while (open < last && !(code[open] && line[open] == '{'))
		{
			open++;
		}

		if (open == last || line[last] != '}')
		{
			return false;
		}

		string[] words = line.Substring(0, open).Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
		string[] modifiers = { "public", "protected", "internal", "private" };
		bool accessor = words.Length > 0 && new[] { "get", "set", "init" }.Contains(words[words.Length - 1]) && words.Take(words.Length - 1).All(word => modifiers.Contains(word));
		string header = CodeOnly(line.Substring(0, open), code).Trim();
		string[] bodyWords = line.Substring(open + 1).Split(new[] { ' ', '\t', '{', ';' }, StringSplitOptions.RemoveEmptyEntries);
		// a property whose accessors have bodies; auto-properties ("{ get; set; }") stay whole
		bool property = IsPropertyHead(header) && bodyWords.Length > 0 && new[] { "get", "set", "init", "public", "protected", "internal", "private" }.Contains(bodyWords[0])
			&& Enumerable.Range(open + 1, last - open - 1).Any(i => code[i] && line[i] == '{');
		if (!accessor && !property && !IsMemberHeader(header) && !IsTypeHeader(header) && !IsStatementBlockHeader(header))
		{
			return false;
		}

		int depth = 0;
		for (int i = open; i < last; i++)
		{
			if (code[i] && line[i] == '{')
			{
				depth++;
			}
			else if (code[i] && line[i] == '}' && --depth == 0)
			{
				return false;
			}
		}

		string body = line.Substring(open + 1, last - open - 1).Trim();
		result.Add(line.Substring(0, open).TrimEnd());
		result.Add(indent + "{");
		if (body.Length > 0)
		{
			string bodyIndent = indent + Formatting.IndentUnit, pending = "", pendingIndent = "";
			int bodyStart = line.IndexOf(body, open + 1, StringComparison.Ordinal);
			SplitBraceLine(bodyIndent + body, Enumerable.Repeat(true, bodyIndent.Length).Concat(code.Skip(bodyStart).Take(body.Length)).ToArray(), result, ref pending, ref pendingIndent);
		}

		result.Add(indent + line.Substring(last));
		return true;
	}

	/// <summary>
	/// The block form of an expression-bodied member ("int F() => x;" gives "int F() { return x;
	/// }", a property "int P { get { return x; } }"), or null for any other line, such as a
	/// lambda in a statement.
	/// </summary>
	private static string ExpressionBodyAsBlock(string line, bool[] code)
	{
		string text = CodeOnly(line, code);
		int arrow = text.IndexOf("=>", StringComparison.Ordinal);
		if (arrow == -1 || !text.TrimEnd().EndsWith(";"))
		{
			return null;
		}
		string head = text.Substring(0, arrow).Trim();
		if (!(head.EndsWith(")") ? IsMemberHeader(head) : IsPropertyHead(head)))
		{
			return null;
		}
		string block = line;
		_g1294._g1314(ref block, out bool converted);
		return converted ? block : null;
	}

	/// <summary>
	/// True for the head of a property or indexer ("public int Count", "int this[int i]"): a type
	/// and a name, with no assignment, call or statement keyword.
	/// </summary>
	private static bool IsPropertyHead(string head)
	{
		string[] words = head.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
		string[] statements = { "return", "yield", "await", "throw", "case", "else", "using", "goto", "var", "new" };
		return words.Length >= 2 && head.IndexOf('=') == -1 && head.IndexOf('(') == -1 && !statements.Contains(words[0])
			&& (CodeText.IsWordChar(head[head.Length - 1]) || head.EndsWith("]") && head.IndexOf("this[", StringComparison.Ordinal) > -1);
	}

	/// <summary>
	/// True for the header of a statement block ("try", "catch (E e)", "else if (x)", "lock (o)").
	/// </summary>
	private static bool IsStatementBlockHeader(string header)
	{
		string[] bare = { "try", "finally", "else", "do", "checked", "unchecked", "catch" };
		string[] withCondition = { "if", "else if", "while", "for", "foreach", "lock", "using", "fixed", "catch" };
		return bare.Contains(header) || withCondition.Any(word => header.StartsWith(word + " (") || header.StartsWith(word + "(")) && header.EndsWith(")");
	}

	/// <summary>
	/// True for the header of a class, struct, interface or enum ("public enum E").
	/// </summary>
	private static bool IsTypeHeader(string header)
	{
		switch (_g1215._g1227(header, false, "", out _))
		{
			case _g1213.ClassHeader:
			case _g1213.StructureHeader:
			case _g1213.InterfaceHeader:
			case _g1213.EnumHeader:
				return true;
			default:
				return false;
		}
	}

	/// <summary>
	/// True for the code of a method, constructor, operator or local function header: a block
	/// opener that ends with its parameter list, a constructor initializer or a constraint, and
	/// declares a method (or, without modifiers or return type, a constructor "A(int x)") rather
	/// than starting a statement such as "if (x)" or "lock (o)".
	/// </summary>
	private static bool IsMemberHeader(string header)
	{
		if (!OpensBlock(header) || header.IndexOf('(') == -1 || !header.EndsWith(")") && CodeText.IndexOfWord(header, "where", 0, true) == -1)
		{
			return false;
		}

		if (_g1215._g1227(header, true, "", out _) == _g1213.MethodHeader)
		{
			return true;
		}

		string name = new string(header.TrimStart('~').TakeWhile(CodeText.IsWordChar).ToArray());
		string[] statements = { "if", "while", "for", "foreach", "switch", "catch", "lock", "using", "fixed", "checked", "unchecked", "when", "return", "base", "this", "new", "await", "throw", "default", "typeof", "sizeof", "nameof" };
		return name.Length > 0 && !char.IsDigit(name[0]) && !statements.Contains(name) && header.Substring(header.Length - header.TrimStart('~').Length + name.Length).TrimStart().StartsWith("(");
	}

	/// <summary>
	/// True when a "{" after the code header opens a block rather than an initializer.
	/// </summary>
	private static bool OpensBlock(string header)
	{
		if (header.Length == 0 || header.EndsWith("=>"))
		{
			return header.Length > 0;
		}

		int depth = 0;
		for (int i = 0; i < header.Length; i++)
		{
			char c = header[i];
			if (c == '(' || c == '[')
			{
				depth++;
			}
			else if (c == ')' || c == ']')
			{
				depth--;
			}
			else if (depth == 0 && (c == '{' || c == '}' || c == '=' && (i == 0 || "=!<>".IndexOf(header[i - 1]) == -1) && (i + 1 == header.Length || header[i + 1] != '=')))
			{
				return false;
			}

			if (depth < 0)
			{
				return false;
			}
		}

		if (depth != 0 || header.EndsWith(",") || header.EndsWith("?"))
		{
			return false;
		}

		string firstWord = new string(header.TakeWhile(CodeText.IsWordChar).ToArray());
		if (firstWord == "return" || firstWord == "yield" || firstWord == "throw")
		{
			return false;
		}

		// "new A(1) {", "new int[] {", "new() {": the object or array created is initialized,
		// unless the "new" is a constraint of a type or method header ("where T : new() {").
		string end = header;
		int open;
		while ((end.EndsWith(")") || end.EndsWith("]")) && (open = Brackets.FindOpening(end, end.Length - 1)) > -1)
		{
			end = end.Substring(0, open).TrimEnd();
		}

		end = end.TrimEnd('?').TrimEnd();
		if (end.EndsWith(">") && Brackets.FindOpeningAngle(end, end.Length - 1) > -1)
		{
			end = end.Substring(0, Brackets.FindOpeningAngle(end, end.Length - 1)).TrimEnd();
		}

		bool created = EndsWithCreation(end);
		if (!created)
		{
			end = new string(end.Reverse().SkipWhile(c => CodeText.IsWordChar(c) || c == '.' || c == ':').Reverse().ToArray());
			created = EndsWithCreation(end);
		}

		return !created || CodeText.IndexOfWord(header, "where", 0, true) > -1;
	}

	private static bool EndsWithCreation(string text)
	{
		string word = new string(text.TrimEnd().Reverse().TakeWhile(CodeText.IsWordChar).Reverse().ToArray());
		return word == "new" || word == "stackalloc";
	}

	/// <summary>
	/// The text with the quotes and interiors of literals and comments replaced by "_".
	/// </summary>
	private static string CodeOnly(string text, bool[] code)
	{
		var builder = new StringBuilder(text);
		for (int i = 0; i < text.Length; i++)
		{
			if (!code[i] || text[i] == '"' || text[i] == '\'')
			{
				builder[i] = '_';
			}
		}

		return builder.ToString();
	}

	/// <summary>
	/// A line of attribute sections only ("[Obsolete()]") is joined to the declaration on the next
	/// line, because the main pass takes a declaration's attributes from its own line; the
	/// attribute line becomes "ignore". Assembly and module attributes keep their lines.
	/// </summary>
	private static void JoinAttributeLines(List<string> lines)
	{
		for (int i = 0; i < lines.Count - 1; i++)
		{
			string text = lines[i].Trim();
			string next = lines[i + 1].Trim();
			if (!IsAttributeSectionsOnly(text) || next.Length == 0 || next.StartsWith("//") || next.StartsWith("/*") || next.StartsWith("#") || next.StartsWith("{") || next.StartsWith("}"))
			{
				continue;
			}

			lines[i + 1] = CodeText.GetIndentation(lines[i]) + text + " " + next;
			lines[i] = "ignore";
		}
	}

	private static bool IsAttributeSectionsOnly(string text)
	{
		int start = 0;
		while (start < text.Length)
		{
			if (text[start] != '[' || text.Substring(start + 1).TrimStart().StartsWith("]"))
			{
				return false;
			}

			string target = text.Substring(start + 1).TrimStart();
			if (target.StartsWith("assembly") || target.StartsWith("module"))
			{
				return false;
			}

			int close = Brackets.FindClosing(text, start);
			if (close == -1)
			{
				return false;
			}

			start = close + 1;
			while (start < text.Length && char.IsWhiteSpace(text[start]))
			{
				start++;
			}
		}

		return text.Length > 0;
	}
}

/// <summary>
/// Copies of collections whose elements can be copied too, for states that must not share them.
/// </summary>
internal static class _g1030
{
	public static List<T> Copyright_LorriVik_g856<T>(List<T> list, Func<T, T> copyElement = null)
	{
		return list == null ? null : list.Select(e => copyElement == null ? e : copyElement(e)).ToList();
	}

	public static HashSet<T> Copyright_LorriVik_g856<T>(HashSet<T> set, Func<T, T> copyElement = null)
	{
		return set == null ? null : new HashSet<T>(set.Select(e => copyElement == null ? e : copyElement(e)), set.Comparer);
	}

	/// <summary>
	/// The copy keeps the order: its top is the original's top.
	/// </summary>
	public static Stack<T> Copyright_LorriVik_g856<T>(Stack<T> stack, Func<T, T> copyElement = null)
	{
		return stack == null ? null : new Stack<T>(stack.Reverse().Select(e => copyElement == null ? e : copyElement(e)));
	}

	public static Dictionary<TKey, TValue> Copyright_LorriVik_g856<TKey, TValue>(Dictionary<TKey, TValue> dictionary)
	{
		return dictionary == null ? null : new Dictionary<TKey, TValue>(dictionary, dictionary.Comparer);
	}
}

/// <summary>
/// The Java functional interfaces generated for System.Action and System.Func: one interface per
/// number of type arguments, written to the helper package.
/// </summary>
internal static class _g867
{
	private static readonly SortedSet<int> actionArities = new SortedSet<int>();
	private static readonly SortedSet<int> funcArities = new SortedSet<int>();

	/// <summary>
	/// Records that an Action with the given number of type arguments is used.
	/// </summary>
	public static void _g870(int typeArgumentCount) => actionArities.Add(typeArgumentCount);

	/// <summary>
	/// Records that a Func with the given number of type arguments (result included) is used.
	/// </summary>
	public static void Copyright_LorriVik_g871(int typeArgumentCount) => funcArities.Add(typeArgumentCount);

	public static string _g873(int typeArgumentCount) => typeArgumentCount == 0 ? "Action" : "Action" + typeArgumentCount;

	public static string _g874(int typeArgumentCount) => "Func" + typeArgumentCount;

	/// <summary>
	/// File name and Java text of every interface recorded so far, for the helper writer.
	/// </summary>
	public static IEnumerable<KeyValuePair<string, string>> RequiredInterfaces
	{
		get
		{
			foreach (int count in actionArities)
			{
				IEnumerable<int> numbers = Enumerable.Range(1, count);
				string typeParameters = count == 0 ? "" : "<" + string.Join(", ", numbers.Select(n => "T" + n)) + ">";
				string parameters = string.Join(", ", numbers.Select(n => "T" + n + " t" + n));
				yield return new KeyValuePair<string, string>(_g873(count) + ".java", InterfaceText(_g873(count) + typeParameters, "void invoke(" + parameters + ");"));
			}

			foreach (int count in funcArities)
			{
				IEnumerable<int> numbers = Enumerable.Range(1, Math.Max(0, count - 1));
				string typeParameters = "<" + string.Join(", ", numbers.Select(n => "T" + n).Concat(new[] { "TResult" })) + ">";
				string parameters = string.Join(", ", numbers.Select(n => "T" + n + " t" + n));
				yield return new KeyValuePair<string, string>(_g874(count) + ".java", InterfaceText(_g874(count) + typeParameters, "TResult invoke(" + parameters + ");"));
			}
		}
	}

	private static string InterfaceText(string header, string method)
	{
		return "package " + App.HelperClassPackageName + ";\r\n\r\n@FunctionalInterface\r\npublic interface " + header + "\r\n{\r\n\t" + method + "\r\n}";
	}
}

/// <summary>
/// The packages of the converted types, for the parent-package imports of each file.
/// </summary>
internal static class _g447
{
	private static readonly Dictionary<string, HashSet<string>> typesByPackage = new Dictionary<string, HashSet<string>>();
	private static readonly HashSet<string> importedPackages = new HashSet<string>();

	private static readonly string[][] QualifiedBuiltInTypes =
	{
		new[] { "System.String", "String" }, new[] { "System.Object", "Object" }, new[] { "System.Boolean", "boolean" },
		new[] { "System.Int32", "int" }, new[] { "System.Int64", "long" }, new[] { "System.Int16", "short" },
		new[] { "System.Byte", "byte" }, new[] { "System.SByte", "byte" }, new[] { "System.Double", "double" },
		new[] { "System.Single", "float" }, new[] { "System.Char", "char" }, new[] { "System.Decimal", "java.math.BigDecimal" },
	};

	internal static void ClearImports()
	{
		importedPackages.Clear();
	}

	/// <summary>
	/// Records a type declared in a package.
	/// </summary>
	public static void _g468(string packageName, string typeName, string nestedIn)
	{
		if (!typesByPackage.TryGetValue(packageName, out HashSet<string> types))
		{
			types = new HashSet<string>();
			typesByPackage.Add(packageName, types);
		}

		types.Add(nestedIn.Length > 0 ? nestedIn + "." + typeName : typeName);
	}

	/// <summary>
	/// True for a package that holds converted types and is not imported in this file yet.
	/// </summary>
	public static bool _g467(string packageName) => typesByPackage.ContainsKey(packageName) && !importedPackages.Contains(packageName);

	/// <summary>
	/// Records that the file imports the package.
	/// </summary>
	public static void _g459(string packageName) => importedPackages.Add(packageName);

	/// <summary>
	/// Qualified names of built-in types become their Java names, and "global::" goes.
	/// </summary>
	public static void _g463(ref string line, bool isDeclaration)
	{
		if (line.IndexOf("global::", StringComparison.Ordinal) > -1)
		{
			line = CodeText.ReplaceCode(line, "global::", "", true, false, true);
		}

		if (line.IndexOf("System.", StringComparison.Ordinal) == -1)
		{
			return;
		}

		foreach (string[] type in QualifiedBuiltInTypes)
		{
			if (CodeText.IndexOfWord(line, type[0], 0, true) > -1)
			{
				line = CodeText.ReplaceWord(line, type[0], type[1], true, true);
			}
		}
	}

	/// <summary>
	/// Parameter lists of a header: "params T[] x" becomes "T... x", and the modifiers Java lacks
	/// ("this" of an extension method, "in", "scoped") go.
	/// </summary>
	public static void _g464(ref string line)
	{
		int open = CodeText.IndexOfCode(line, '(', 0);
		int close = open > -1 ? Brackets.FindClosing(line, open) : -1;
		if (close == -1)
		{
			return;
		}

		string[] parameters = CodeText.SplitTopLevel(line.Substring(open + 1, close - open - 1), ',', false);
		bool changed = false;
		for (int i = 0; i < parameters.Length; i++)
		{
			string parameter = parameters[i];
			string trimmed = parameter.TrimStart();
			foreach (string modifier in new[] { "params ", "this ", "in ", "scoped " })
			{
				if (CodeText.StartsWith(trimmed, modifier))
				{
					trimmed = trimmed.Substring(modifier.Length).TrimStart();
					if (modifier == "params ")
					{
						int brackets = trimmed.IndexOf("[]", StringComparison.Ordinal);
						if (brackets > -1)
						{
							trimmed = trimmed.Remove(brackets, 2).Insert(brackets, "...");
						}
					}
					changed = true;
				}
			}
			parameters[i] = (i > 0 ? " " : "") + trimmed;
		}

		if (changed)
		{
			line = line.Substring(0, open + 1) + string.Join(",", parameters) + line.Substring(close);
		}
	}

	/// <summary>
	/// Return types: an async method loses "async" (reported), and its Task result becomes the
	/// value it carries (void for a plain Task).
	/// </summary>
	public static void Copyright_LorriVik_g461(ref string line)
	{
		int open = CodeText.IndexOfCode(line, '(', 0);
		string head = open > -1 ? line.Substring(0, open) : line;
		if (CodeText.IndexOfWord(head, "async", 0, true) == -1)
		{
			return;
		}

		_g3009._g3032(Conversion_Exception_Kind.NoEquivalentToAsync);
		string newHead = CodeText.ReplaceWord(head, "async ", "", false, true);
		int task = CodeText.IndexOfWord(newHead, "Task", 0, true);
		if (task > -1)
		{
			if (CodeText.NextNonSpaceChar(newHead, task + 4) == '<')
			{
				int angle = newHead.IndexOf('<', task);
				int closeAngle = Brackets.FindClosingAngle(newHead, angle);
				if (closeAngle > -1)
				{
					newHead = newHead.Substring(0, task) + newHead.Substring(angle + 1, closeAngle - angle - 1).Trim() + newHead.Substring(closeAngle + 1);
				}
			}
			else
			{
				newHead = newHead.Substring(0, task) + _g493._g548 + newHead.Substring(task + 4);
			}
		}

		line = newHead + (open > -1 ? line.Substring(open) : "");
	}
}

/// <summary>
/// Usage counts of a project conversion: the types, members and statements met.
/// </summary>
internal static class Copyright_LorriVik_g311
{
	private static readonly Dictionary<string, int> typeUses = new Dictionary<string, int>();
	private static readonly Dictionary<string, int> memberUses = new Dictionary<string, int>();

	public static IReadOnlyDictionary<string, int> TypeUses => typeUses;

	public static IReadOnlyDictionary<string, int> MemberUses => memberUses;

	public static int StatementCount { get; private set; }

	private static void Count(Dictionary<string, int> table, string name)
	{
		table[name] = table.TryGetValue(name, out int count) ? count + 1 : 1;
	}

	/// <summary>
	/// Counts one use of a type.
	/// </summary>
	public static void _g314(string typeName)
	{
		if (typeName.Length > 0)
		{
			Count(typeUses, typeName);
		}
	}

	/// <summary>
	/// Counts the types created or cast to on the line.
	/// </summary>
	public static void Copyright_LorriVik_g316(string line)
	{
		int index = -1;
		while ((index = CodeText.IndexOfWord(line, _g493._g522, index + 1, true)) > -1)
		{
			string type = _g2734._g2744(line, index + _g493._g522.Length);
			_g314(type);
		}
	}

	/// <summary>
	/// Counts the members accessed on the line (".Name").
	/// </summary>
	public static void _g317(string line)
	{
		for (int i = 0; i < line.Length - 1; i++)
		{
			if (line[i] == '.' && !CodeText.IsWithinLiteral(line, i) && char.IsLetter(line[i + 1]))
			{
				Count(memberUses, _g2734._g2743(line, i + 1));
			}
		}
	}

	/// <summary>
	/// Counts a statement.
	/// </summary>
	public static void _g318(string line)
	{
		if (line.Trim().Length > 0)
		{
			StatementCount++;
		}
	}
}

/// <summary>
/// The Java import tracker of one file: fully qualified Java type names in the converted lines
/// are shortened and their imports collected.
/// </summary>
internal sealed class _g880
{
	private Dictionary<string, string> importsBySimpleName = new Dictionary<string, string>();

	public _g880 Copyright_LorriVik_g856
	{
		get
		{
			_g880 copy = (_g880)MemberwiseClone();
			copy.importsBySimpleName = new Dictionary<string, string>(importsBySimpleName);
			return copy;
		}
	}

	/// <summary>
	/// Shortens "java.util.ArrayList" to "ArrayList" and records its import; java.lang types need
	/// none. A simple name already imported from another package stays qualified.
	/// </summary>
	public void _g883(ref string line)
	{
		string trimmed = line.TrimStart();
		if (CodeText.StartsWith(trimmed, "import ") || CodeText.StartsWith(trimmed, "package "))
		{
			return;
		}

		int index = -1;
		while ((index = CodeText.IndexOfWord(line, "java", index + 1, true)) > -1)
		{
			if (index > 0 && line[index - 1] == '.' || index + 4 >= line.Length || line[index + 4] != '.')
			{
				continue;
			}

			int end = index;
			int typeStart = -1;
			while (end < line.Length && (CodeText.IsWordChar(line[end]) || line[end] == '.'))
			{
				if (line[end] == '.' && end + 1 < line.Length && char.IsUpper(line[end + 1]) && typeStart == -1)
				{
					typeStart = end + 1;
				}
				end++;
			}

			if (typeStart == -1)
			{
				continue;
			}

			int typeEnd = typeStart;
			while (typeEnd < line.Length && CodeText.IsWordChar(line[typeEnd]))
			{
				typeEnd++;
			}

			string packageName = line.Substring(index, typeStart - 1 - index);
			string simpleName = line.Substring(typeStart, typeEnd - typeStart);
			string fullName = packageName + "." + simpleName;
			if (packageName != "java.lang")
			{
				if (importsBySimpleName.TryGetValue(simpleName, out string imported) && imported != fullName)
				{
					continue;
				}
				importsBySimpleName[simpleName] = fullName;
			}

			line = line.Substring(0, index) + line.Substring(typeStart);
		}
	}

	/// <summary>
	/// The import lines for the packages of the types recorded ("import java.util.*;"), sorted
	/// ("" when none).
	/// </summary>
	public string _g885(StringBuilder output)
	{
		string text = output.ToString();
		return string.Join("\r\n", importsBySimpleName.Values.Select(i => i.Substring(0, i.LastIndexOf('.')) + ".*").Distinct().OrderBy(i => i, StringComparer.Ordinal)
			.Where(i => text.IndexOf("import " + i + ";", StringComparison.Ordinal) == -1)
			.Select(i => "import " + i + ";"));
	}
}

/// <summary>
/// Type tests of the main pass: enums, value types, dictionaries, methods read from assemblies.
/// </summary>
internal static class _g1399
{
	private static readonly HashSet<string> ObjectMethodNames = new HashSet<string> { "Equals", "GetHashCode", "GetType", "ToString", "Finalize", "MemberwiseClone", "ReferenceEquals" };

	/// <summary>
	/// True for an enum type of the converted code.
	/// </summary>
	public static bool _g128(string typeName) => typeName.Length > 0 && _g4429._g4050.Copyright_LorriVik_g4061(typeName.Trim()) != BuiltInType.None;

	/// <summary>
	/// True for an enum type, giving its Java name.
	/// </summary>
	public static bool _g128(string typeName, out string javaTypeName)
	{
		javaTypeName = _g128(typeName) ? _g4474._g4477(typeName.Trim()) : "";
		return javaTypeName.Length > 0;
	}

	/// <summary>
	/// True for a struct type of the converted code (a value type of its own): a declaration
	/// without an initializer gets a new instance, as a Java variable of it would be null.
	/// Primitives keep their Java default and get none.
	/// </summary>
	public static bool _g133(string javaTypeName)
	{
		_g3309._g3345(javaTypeName.Trim(), out string name, out _);
		return _g4249._g4050._g3182(name);
	}

	/// <summary>
	/// Methods of an assembly type that are not recorded: the object methods and the accessor,
	/// event and operator methods the compiler generates.
	/// </summary>
	public static bool _g1407(string methodName)
	{
		return ObjectMethodNames.Contains(methodName) || CodeText.StartsWith(methodName, "get_") || CodeText.StartsWith(methodName, "set_")
			|| CodeText.StartsWith(methodName, "add_") || CodeText.StartsWith(methodName, "remove_") || CodeText.StartsWith(methodName, "op_") || methodName.StartsWith(".");
	}

	/// <summary>
	/// True for a dictionary type, whose foreach goes over its entries; the Java map a converted
	/// declaration already names counts too.
	/// </summary>
	public static bool _g1408(string typeName)
	{
		string name = typeName.Substring(typeName.LastIndexOf('.') + 1);
		return name == "Dictionary" || name == "IDictionary" || name == "SortedDictionary" || name == "SortedList" || name == "ConcurrentDictionary" || name == "IReadOnlyDictionary" || name == "Hashtable"
			|| name == "HashMap" || name == "Map" || name == "TreeMap" || name == "ConcurrentHashMap";
	}

	/// <summary>
	/// True when the name at the position is read, not assigned or incremented.
	/// </summary>
	public static bool _g1402(string text, string name, int position)
	{
		int after = position + name.Length;
		if (after > text.Length)
		{
			return false;
		}

		char next = CodeText.NextNonSpaceChar(text, after);
		int nextIndex = after;
		while (nextIndex < text.Length && char.IsWhiteSpace(text[nextIndex]))
		{
			nextIndex++;
		}

		char following = nextIndex + 1 < text.Length ? text[nextIndex + 1] : '\0';
		bool assigned = next == '=' && following != '=' || "+-*/%&|^".IndexOf(next) > -1 && (following == '=' || following == next && (next == '+' || next == '-'));
		return !assigned;
	}
}

/// <summary>
/// Profiling of the main pass: time per line and per file, written to the trace output.
/// </summary>
internal static class Copyright_LorriVik_g1371
{
	private static int lastTick;
	private static int slowestLineTime;
	private static string slowestLine = "";

	/// <summary>
	/// True when profiling is on.
	/// </summary>
	public static bool _g1387 { get; set; }

	/// <summary>
	/// Records the start of a line of a pass; the time since the previous line is charged to it.
	/// </summary>
	public static void _g1389(string line, string passName, string fileName, bool isNested)
	{
		int now = Environment.TickCount;
		if (lastTick != 0 && !isNested && now - lastTick > slowestLineTime)
		{
			slowestLineTime = now - lastTick;
			slowestLine = passName + " " + fileName + ": " + line.Trim();
		}

		lastTick = now;
	}

	/// <summary>
	/// Writes the time a pass took for a file, with the slowest line seen, and starts again.
	/// </summary>
	public static void _g1388(string fileName, int elapsedMilliseconds, string passCode)
	{
		Trace.WriteLine(passCode + " " + fileName + ": " + elapsedMilliseconds + " ms" + (slowestLine.Length > 0 ? "; slowest line (" + slowestLineTime + " ms): " + slowestLine : ""));
		lastTick = 0;
		slowestLineTime = 0;
		slowestLine = "";
	}
}

/// <summary>
/// .NET members with a Java counterpart of another name, replaced before the statement rewrites.
/// </summary>
internal static class _g2993
{
	private static readonly string[][] StaticReplacements =
	{
		new[] { "string.Empty", "\"\"" }, new[] { "String.Empty", "\"\"" }, new[] { "Environment.NewLine", "System.lineSeparator()" },
		new[] { "int.MaxValue", "Integer.MAX_VALUE" }, new[] { "int.MinValue", "Integer.MIN_VALUE" }, new[] { "Int32.MaxValue", "Integer.MAX_VALUE" }, new[] { "Int32.MinValue", "Integer.MIN_VALUE" },
		new[] { "long.MaxValue", "Long.MAX_VALUE" }, new[] { "long.MinValue", "Long.MIN_VALUE" }, new[] { "Int64.MaxValue", "Long.MAX_VALUE" }, new[] { "Int64.MinValue", "Long.MIN_VALUE" },
		new[] { "short.MaxValue", "Short.MAX_VALUE" }, new[] { "short.MinValue", "Short.MIN_VALUE" }, new[] { "byte.MaxValue", "Byte.MAX_VALUE" },
		new[] { "double.MaxValue", "Double.MAX_VALUE" }, new[] { "double.MinValue", "-Double.MAX_VALUE" }, new[] { "double.NaN", "Double.NaN" },
		new[] { "double.PositiveInfinity", "Double.POSITIVE_INFINITY" }, new[] { "double.NegativeInfinity", "Double.NEGATIVE_INFINITY" }, new[] { "double.Epsilon", "Double.MIN_VALUE" },
		new[] { "float.MaxValue", "Float.MAX_VALUE" }, new[] { "float.MinValue", "-Float.MAX_VALUE" }, new[] { "float.NaN", "Float.NaN" },
		new[] { "char.MaxValue", "Character.MAX_VALUE" }, new[] { "char.MinValue", "Character.MIN_VALUE" },
	};

	// ToString, Equals and GetHashCode are left to the typed rewrites of the variables (a number's
	// ToString becomes String.valueOf) and to the object-method names of the later steps.
	private static readonly string[][] InstanceReplacements =
	{
		new[] { ".GetType()", ".getClass()" }, new[] { ".CompareTo(", ".compareTo(" },
	};

	private static readonly HashSet<string> replacedThisLine = new HashSet<string>();

	internal static void BeginLine()
	{
		replacedThisLine.Clear();
	}

	/// <summary>
	/// Object-method calls on instances: GetType and CompareTo. A
	/// call broken over the next line (".Equals" ending the line, "(" starting the next) is
	/// replaced too.
	/// </summary>
	public static void _g3003(ref string line, List<string> lines, int lineIndex)
	{
		foreach (string[] replacement in InstanceReplacements)
		{
			if (line.IndexOf(replacement[0], StringComparison.Ordinal) > -1)
			{
				line = CodeText.ReplaceCode(line, replacement[0], replacement[1], true, false, true);
				replacedThisLine.Add(replacement[0]);
			}
			else
			{
				string memberOnly = replacement[0].TrimEnd('(', ')');
				int next = _g3309._g3359(lines, lineIndex + 1, true);
				if (line.TrimEnd().EndsWith(memberOnly) && next > -1 && lines[next].TrimStart().StartsWith("(") && !replacedThisLine.Contains(replacement[0]))
				{
					line = line.TrimEnd().Substring(0, line.TrimEnd().Length - memberOnly.Length) + replacement[1].TrimEnd('(', ')');
					replacedThisLine.Add(replacement[0]);
				}
			}
		}
	}

	/// <summary>
	/// Static members and constants: string.Empty, Environment.NewLine, MaxValue and MinValue of
	/// the numeric types.
	/// </summary>
	public static void _g3002(ref string line)
	{
		foreach (string[] replacement in StaticReplacements)
		{
			if (line.IndexOf(replacement[0], StringComparison.Ordinal) > -1)
			{
				line = CodeText.ReplaceCode(line, replacement[0], replacement[1], true, true, true);
			}
		}
	}
}

/// <summary>
/// Classes made for anonymous types of the current file.
/// </summary>
internal static class _g229
{
	private static int count;
	private static string lastName = "";

	internal static void Reset()
	{
		count = 0;
		lastName = "";
	}

	/// <summary>
	/// A new class name on every read: AnonymousType, AnonymousType2 …
	/// </summary>
	public static string _g235
	{
		get
		{
			count++;
			lastName = count == 1 ? "AnonymousType" : "AnonymousType" + count;
			return lastName;
		}
	}

	/// <summary>
	/// Registers the variable an instance of the last anonymous class is assigned to, with that
	/// class as its type, so member accesses on it are resolved.
	/// </summary>
	public static void _g234(string variableName)
	{
		if (variableName.Length > 0 && lastName.Length > 0)
		{
			_g4429._g4050._g4448(variableName, "", "", false, lastName, false, -1, false, StreamType.None);
		}
	}
}

/// <summary>
/// Qualifies the references a nested type makes to the other types nested in its enclosing type.
/// </summary>
internal static class _g550
{
	/// <summary>
	/// Writes "Outer.Sibling" for an unqualified use of a sibling type nested in Outer.
	/// </summary>
	public static void Copyright_LorriVik_g551(ref string line, string qualifier)
	{
		foreach (string name in _g4249._g4050.NestedTypeNames(qualifier))
		{
			int index = -1;
			while ((index = CodeText.IndexOfWord(line, name, index + 1, true)) > -1)
			{
				if (index > 0 && line[index - 1] == '.')
				{
					continue;
				}

				line = line.Insert(index, qualifier + ".");
				index += qualifier.Length + 1;
			}
		}
	}
}

/// <summary>
/// Java type names for C# type names.
/// </summary>
internal static class _g4474
{
	private static readonly Dictionary<string, string> JavaNames = new Dictionary<string, string>
	{
		{ "string", "String" }, { "String", "String" }, { "System.String", "String" },
		{ "object", "Object" }, { "System.Object", "Object" }, { "dynamic", "Object" },
		{ "bool", "boolean" }, { "Boolean", "boolean" }, { "System.Boolean", "boolean" },
		{ "int", "int" }, { "Int32", "int" }, { "System.Int32", "int" }, { "uint", "int" }, { "UInt32", "int" },
		{ "long", "long" }, { "Int64", "long" }, { "System.Int64", "long" }, { "ulong", "long" }, { "UInt64", "long" }, { "nint", "long" }, { "nuint", "long" },
		{ "short", "short" }, { "Int16", "short" }, { "System.Int16", "short" }, { "ushort", "short" }, { "UInt16", "short" },
		{ "byte", "byte" }, { "Byte", "byte" }, { "System.Byte", "byte" }, { "sbyte", "byte" }, { "SByte", "byte" },
		{ "char", "char" }, { "Char", "char" }, { "System.Char", "char" },
		{ "float", "float" }, { "Single", "float" }, { "System.Single", "float" },
		{ "double", "double" }, { "Double", "double" }, { "System.Double", "double" },
		{ "decimal", "java.math.BigDecimal" }, { "Decimal", "java.math.BigDecimal" }, { "System.Decimal", "java.math.BigDecimal" },
		{ "void", "void" },
	};

	private static readonly Dictionary<string, string> Wrappers = new Dictionary<string, string>
	{
		{ "boolean", "Boolean" }, { "int", "Integer" }, { "long", "Long" }, { "short", "Short" }, { "byte", "Byte" }, { "char", "Character" }, { "float", "Float" }, { "double", "Double" },
	};

	/// <summary>
	/// The Java name of a type name: built-in types get their Java names, a nullable value type
	/// ("int?") its wrapper; other names are kept.
	/// </summary>
	public static string _g4477(string typeName)
	{
		string name = typeName.Trim();
		bool nullable = name.EndsWith("?");
		if (nullable)
		{
			name = name.TrimEnd('?').TrimEnd();
		}

		if (!JavaNames.TryGetValue(name, out string javaName))
		{
			return name;
		}

		return nullable && Wrappers.TryGetValue(javaName, out string wrapper) ? wrapper : javaName;
	}

	/// <summary>
	/// True for a delegate type events can use: a delegate of the converted code with that arity,
	/// or a standard handler, Action or Func type.
	/// </summary>
	public static bool _g228(string delegateTypeName, int typeArgumentCount)
	{
		string name = delegateTypeName.Substring(delegateTypeName.LastIndexOf('.') + 1);
		if (name == "EventHandler" || name == "Action" || name == "Func" || name == "Predicate" || name == "PropertyChangedEventHandler")
		{
			return true;
		}

		return _g4429._g4050._g4468(delegateTypeName, typeArgumentCount) != null;
	}
}

/// <summary>
/// The main pass's handler of conditional directives.
/// </summary>
internal static partial class _g3940
{
	/// <summary>
	/// Keeps the conversion state consistent across #if branches: #if saves a copy of the state
	/// and of the type context, each #elif and #else starts again from that copy (the branches
	/// are alternatives), and #endif drops it.
	/// </summary>
	public static void _g3954(string directive, List<string> lines, int lineIndex, Stack<_g4192> stateStack, ref _g4192 state, Stack<_g4249> contextStack)
	{
		if (CodeText.StartsWith(directive, "#if"))
		{
			stateStack.Push(state.Copyright_LorriVik_g856);
			contextStack.Push(_g4249._g4050.Copyright_LorriVik_g856);
		}
		else if (CodeText.StartsWith(directive, "#elif") || CodeText.StartsWith(directive, "#else"))
		{
			if (stateStack.Count > 0)
			{
				state = stateStack.Peek().Copyright_LorriVik_g856;
				_g4249._g4050.RestoreFrom(contextStack.Peek());
			}
		}
		else if (CodeText.StartsWith(directive, "#endif"))
		{
			if (stateStack.Count > 0)
			{
				stateStack.Pop();
				contextStack.Pop();
			}
		}
	}
}
