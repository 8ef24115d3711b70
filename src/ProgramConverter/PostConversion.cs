using System.Collections.Generic;
using System.Text;

namespace ProgramConverter {

/// <summary>
/// The sixth pass: the rewrites that need every file's declarations registered (passes 2 to 5).
/// The first pass met calls to members of other files before they were known; here, with the
/// type context following the file, each statement line goes again through the user symbol
/// table's reference rewrites (method, constructor and member calls and property accesses of user
/// types, events, extension methods), delegate declarations the first pass left become
/// functional interfaces, and namespace references follow the packages renamed in any file.
/// Changed lines are finished by the final pass in its namespace-fixer mode.
/// </summary>
internal static class PostConversion
{
	/// <summary>
	/// The main-pass state the reference rewrites of the file being passed over work in.
	/// </summary>
	private static _g4192 fileState;

	/// <summary>
	/// Returns the rewritten code. isNested: the code is part of a file being converted, so no
	/// notes are written for its lines; trackIndentation: the indentation of each line is made
	/// the base of lines the rewrites insert (always so for a whole file). requiresCompilableCode:
	/// the code is a compilation unit; otherwise statements outside any type (a snippet) are
	/// rewritten too. path names the file.
	/// </summary>
	public static string Execute(string code, bool isNested, bool trackIndentation, bool requiresCompilableCode, string path)
	{
		var lines = new List<string>(CodeText.SplitLines(code));
		var walker = new TypeWalker(lines, path);
		fileState = _g4192.NewFileState();
		// the locals the first pass left behind belong to no method of this file
		_g4429._g4050._g233();
		var output = new StringBuilder();
		for (int index = 0; index < lines.Count; index++)
		{
			if (App.Cancelled)
			{
				return "";
			}
			walker.Classify(index);
			string line = lines[index].TrimEnd('\r');
			if (line == "ignore")
			{
				walker.Advance(index);
				continue;
			}
			if (!isNested)
			{
				ConversionNotes.Clear();
				ConversionNotes.CurrentLine = line;
			}
			if (!isNested || trackIndentation)
			{
				Copyright_LorriVik_g3591._g3615 = Copyright_LorriVik_g3591._g3612(line);
			}
			RegisterVariables(walker, lines, index, requiresCompilableCode);

			var lineOutput = new StringBuilder();
			int lastIndex = index;
			bool changed = RewriteLine(ref line, walker, lines, ref lastIndex, lineOutput, requiresCompilableCode, out bool written);
			if (!written)
			{
				lineOutput.Append("\r\n" + line);
			}
			string text = lineOutput.ToString();
			if (changed && (text.Contains(".addListener(") || text.Contains(".removeListener(")))
			{
				// an event the main pass did not know yet is wired up now; the main pass, which left
				// the line at its note, converts it (handler types, the body of a lambda)
				ConversionNotes.Withdraw(output, Conversion_Exception_Kind.EventWireups);
				text = "\r\n" + _g4192.Copyright_LorriVik_g4216(text.TrimStart('\r', '\n'), true, fileState, true);
			}
			if (changed)
			{
				// the final pass finishes the Java of the rewritten lines, without progress
				text = "\r\n" + RenmeRio.JavaFinalPass.Execute(text.TrimStart('\r', '\n'), "", true).TrimEnd('\r', '\n');
				text = WithoutRepeatedNotes(text, output);
			}
			if (!isNested)
			{
				ConversionNotes.WriteTo(output);
			}
			output.Append(text);

			for (int consumed = index; consumed <= lastIndex && consumed < lines.Count; consumed++)
			{
				int depth = walker.Depth;
				walker.Advance(consumed);
				if (walker.LowestDepth < depth)
				{
					// the variables of the closed blocks go out of scope
					_g4429._g4050._g478(walker.LowestDepth + 1);
				}
			}
			index = lastIndex;
		}
		walker.Finish(path);
		return output.ToString().TrimStart('\r', '\n');
	}

	/// <summary>
	/// Applies the rewrites to one line; true when it changed. written: a rewrite wrote the line
	/// (with any statements it needs before it) to output itself. lastIndex is moved past lines a
	/// rewrite consumed.
	/// </summary>
	private static bool RewriteLine(ref string line, TypeWalker walker, List<string> lines, ref int lastIndex, StringBuilder output, bool requiresCompilableCode, out bool written)
	{
		written = false;
		string original = line;
		string text = line.Trim();
		if (text.Length == 0 || text.StartsWith("//") || text.StartsWith("/*") || text.StartsWith("*") || text.StartsWith("import "))
		{
			return false;
		}

		// references to namespaces written in lowercase in any file follow the package names
		_g2747._g2805(ref line);
		if (text.StartsWith("package "))
		{
			return line != original;
		}

		if (walker.Kind == _g1213.DelegateDeclaration)
		{
			written = ConvertDelegate(line, output);
			return written;
		}

		bool inType = walker.CurrentType != null;
		bool isField = walker.Kind == _g1213.FieldDeclaration && walker.AtMemberLevel;
		bool isStatement = inType ? !walker.AtMemberLevel : !requiresCompilableCode && walker.Kind == _g1213.Other;
		if (!isStatement && !isField)
		{
			return line != original;
		}

		string dataType = _g4249._g4050._g3195();
		int lineIndex = lastIndex;
		ForEachOverMapEntries(ref line);
		ConvertFunctionalInterfaceCalls(ref line);
		_g4429._g4050._g717(ref line, false);
		_g4429._g4050._g4445(ref line, output);
		_g4429._g4050._g4323(ref line, output, dataType, false, lines, lineIndex, ref lastIndex, isField, out written, fileState);
		if (!written)
		{
			_g4429._g4050._g4324(ref line, output, dataType, false, lines, lineIndex, ref lastIndex, isField, out written, fileState);
		}
		if (!written)
		{
			_g4429._g4050._g4440(ref line, output, dataType, lines, ref lastIndex, isField, out written, fileState);
		}
		if (!written)
		{
			_g4429._g4050.Copyright_LorriVik_g4441(ref line, output, dataType, lines, ref lastIndex, isField, out written, fileState);
		}
		if (!written)
		{
			// fields of the current type, then of the enclosing type
			_g4429._g4050._g4347(ref line, false, dataType, output, lines, lineIndex, ref lastIndex, isField, out written, fileState);
		}
		if (!written)
		{
			_g4429._g4050._g4348(ref line, false, dataType, output, lines, lineIndex, ref lastIndex, isField, out written, fileState);
		}
		if (!written)
		{
			_g4429._g4050._g4455(ref line, false, dataType, output, lines, ref lastIndex, isField, out written, fileState);
		}
		if (!written && isStatement)
		{
			// uses of locals and parameters (operator overloads of types of any file)
			_g4429._g4050._g4349(ref line, false, dataType, output, lines, lineIndex, ref lastIndex, isField, out written, fileState);
		}
		if (!written)
		{
			// members of collections typed by the declarations of every file (fields included)
			_g2807._g2818(ref line);
		}
		return written || line != original || output.Length > 0;
	}

	/// <summary>
	/// Registers the variables references are resolved through, at the brace depth of the block
	/// they live in: the parameters of a method header (the variables of the method before are
	/// dropped), and the variables a statement declares, including those of a for, catch or
	/// try-with-resources header.
	/// </summary>
	private static void RegisterVariables(TypeWalker walker, List<string> lines, int index, bool requiresCompilableCode)
	{
		if (walker.CurrentType == null && requiresCompilableCode)
		{
			return;
		}
		if (walker.Kind == _g1213.MethodHeader)
		{
			_g4429._g4050._g233();
			_g4429._g4050._g4442(walker.Declaration, false, out _, out _, out _, out List<_g4182> parameters);
			foreach (_g4182 parameter in parameters ?? new List<_g4182>())
			{
				_g4429._g4050._g4448(parameter._g418, parameter._g752, parameter._g434, false, parameter._g432, false, walker.Depth + 1, false, _g1603.None);
			}
			return;
		}
		if (walker.CurrentType != null && walker.AtMemberLevel)
		{
			return;
		}

		string declaration = lines[index].Trim();
		string collection = "";
		int level = walker.Depth;
		foreach (string keyword in new[] { "for", "catch", "try" })
		{
			if (CodeText.StartsWithWord(declaration, 0, keyword, false, true, true) && CodeText.NextNonSpaceChar(declaration, keyword.Length) == '(')
			{
				int open = declaration.IndexOf('(');
				int close = Brackets.FindClosing(declaration, open);
				string header = close > open ? declaration.Substring(open + 1, close - open - 1) : declaration.Substring(open + 1);
				int end = CodeText.IndexOfCode(header, keyword == "for" && CodeText.IndexOfCode(header, ';', 0) == -1 ? ':' : ';', 0);
				declaration = end > -1 ? header.Substring(0, end) : header;
				collection = keyword == "for" && end > -1 && header[end] == ':' ? header.Substring(end + 1).Trim() : "";
				level++;
				break;
			}
		}
		if (CodeText.StartsWithWord(declaration, 0, "final", false, true, true))
		{
			declaration = declaration.Substring("final".Length).TrimStart();
		}
		if (!_g3309.Copyright_LorriVik_g3376(declaration, out bool isTuple) || isTuple
			|| !VariableDeclarationConverter.ParseDeclaration(declaration, false, lines, index, out string type, out _, out string arraySuffix, out List<string> names, out string typeArguments, out _, out _g1603 streamKind))
		{
			return;
		}
		// "for (var x : list)" takes the element type of the list, over a map an entry of it
		if (type == "var" && IsMap(collection, out string mapArguments))
		{
			type = "java.util.Map.Entry";
			typeArguments = mapArguments;
		}
		else if (type == "var" && collection.Length > 0 && _g3679._g143(collection + "[0]", out string elementType, out string elementArguments, out string elementArray, false, true))
		{
			type = elementType;
			typeArguments = elementArguments;
			arraySuffix = elementArray;
		}
		foreach (string name in names)
		{
			_g4429._g4050._g4448(name, typeArguments, arraySuffix, false, type, false, level, false, streamKind);
		}
	}

	/// <summary>
	/// The final pass notes the constructs of a rewritten line again; a note comment that output
	/// already ends with for the line is dropped from text.
	/// </summary>
	private static string WithoutRepeatedNotes(string text, StringBuilder output)
	{
		var written = new HashSet<string>();
		string[] done = output.ToString().Split(new[] { "\r\n" }, System.StringSplitOptions.None);
		for (int i = done.Length - 1; i >= 0 && done[i].StartsWith("//"); i--)
		{
			written.Add(done[i]);
		}
		List<string> lines = new List<string>(text.Split(new[] { "\r\n" }, System.StringSplitOptions.None));
		int first = lines.Count > 0 && lines[0].Length == 0 ? 1 : 0;
		while (first < lines.Count && lines[first].StartsWith("//") && written.Contains(lines[first]))
		{
			lines.RemoveAt(first);
		}
		return string.Join("\r\n", lines);
	}

	/// <summary>
	/// True when the expression is a map by its declared type; typeArguments are the map's.
	/// </summary>
	private static bool IsMap(string expression, out string typeArguments)
	{
		typeArguments = "";
		return expression.Length > 0 && _g3679._g143(expression, out string typeName, out typeArguments, out string arraySuffix, false, true) && arraySuffix.Length == 0 && typeArguments.Length > 0 && _g1399._g1408(typeName);
	}

	/// <summary>
	/// "for (var e : map)" over a map whose type the first pass did not know yet (a field) goes
	/// over its entries, as the first pass writes it for a known map.
	/// </summary>
	private static void ForEachOverMapEntries(ref string line)
	{
		int open = line.IndexOf('(');
		int close = open > -1 ? Brackets.FindClosing(line, open) : -1;
		if (close == -1 || !CodeText.StartsWithWord(line.TrimStart(), 0, "for", false, true, true))
		{
			return;
		}
		string header = line.Substring(open + 1, close - open - 1);
		int colon = CodeText.IndexOfCode(header, ':', 0);
		string collection = colon > -1 ? header.Substring(colon + 1).Trim() : "";
		if (CodeText.StartsWithWord(header.TrimStart(), 0, "var", false, true, true) && IsMap(collection, out _))
		{
			line = line.Insert(close, ".entrySet()");
		}
	}

	/// <summary>
	/// A call through a value of a generated Action or Func interface ("f(x)") calls its invoke
	/// method, as calls through the code's own delegates do.
	/// </summary>
	private static void ConvertFunctionalInterfaceCalls(ref string line)
	{
		bool[] code = CodeText.CodeMask(line);
		for (int start = 0; start < line.Length; start++)
		{
			if (!code[start] || !CodeText.IsWordChar(line[start]) || char.IsDigit(line[start]) || start > 0 && CodeText.IsWordChar(line[start - 1]))
			{
				continue;
			}
			int end = start;
			while (end < line.Length && CodeText.IsWordChar(line[end]))
			{
				end++;
			}
			string name = line.Substring(start, end - start);
			if (CodeText.NextNonSpaceChar(line, end) == '(' && (start == 0 || CodeText.PreviousNonSpaceChar(line, start - 1) != '.'))
			{
				_g4429._g4050._g3292(name, out string typeName, out _, out string arrayPart);
				string simpleName = typeName.Substring(typeName.LastIndexOf('.') + 1);
				if (arrayPart.Length == 0 && System.Text.RegularExpressions.Regex.IsMatch(simpleName, "^(Action[0-9]*|Func[0-9]+)$") && !_g4429._g4050._g3244(simpleName))
				{
					line = line.Insert(end, ".invoke");
					code = CodeText.CodeMask(line);
					end += ".invoke".Length;
				}
			}
			start = end;
		}
	}

	/// <summary>
	/// A delegate declaration the first pass left, because the delegate was not registered yet,
	/// becomes the functional interface the first pass writes for registered ones.
	/// </summary>
	private static bool ConvertDelegate(string line, StringBuilder output)
	{
		string name = _g1215._g1257(line);
		string typeParameters = _g1215._g1258(line);
		_g4043 delegateData = name.Length > 0 ? _g4429._g4050._g4470(name, Copyright_LorriVik_g2716._g2725(typeParameters)) : null;
		if (delegateData == null)
		{
			return false;
		}
		if (delegateData._g424 > delegateData._g425)
		{
			ConversionNotes.Add(Conversion_Exception_Kind.DelegateDefaultParameterValue);
		}

		// the access of the interface, as the first pass gives it
		string access = _g1215._g1248(line);
		string modifier = access == _g493._g530 || access == _g493._g520 ? _g493._g530 : access.StartsWith(_g493._g154) ? _g493._g154 : _g493._g529;
		JavaConversionHelpers.AppendFunctionalInterface(name, output, Copyright_LorriVik_g3591._g3612(line), modifier, delegateData._g4047, delegateData._g4044);
		return true;
	}
}
}
