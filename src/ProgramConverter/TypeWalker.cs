using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace ProgramConverter {

/// <summary>
/// A type declaration header as the later passes read it from converted code.
/// </summary>
internal sealed class TypeDeclaration
{
	public string Name = "";
	public _g404 Kind = _g404.ClassType;
	public List<string> TypeParameters = new List<string>();
	/// <summary>The bounds of each type parameter ("T extends A &amp; B").</summary>
	public Dictionary<string, List<string>> Constraints = new Dictionary<string, List<string>>();
	/// <summary>The base class ("" when none); its type arguments are left out.</summary>
	public string BaseType = "";
	public List<string> Interfaces = new List<string>();
	public string Modifiers = "";
	/// <summary>The type path of the enclosing type ("" at top level).</summary>
	public string OuterPath = "";
	/// <summary>The package or namespace the type is declared in.</summary>
	public string Package = "";

	public string Path => OuterPath.Length > 0 ? OuterPath + "." + Name : Name;
}

/// <summary>
/// Walks the lines of converted code (Java, with the C# lines the first pass left for the later
/// passes) and keeps the type context (_g4249._g4050) on the type whose body the current line is
/// in, so the symbol table files what the passes register under the right type. Lines are
/// classified only at type-member level and at top level; lines inside method bodies are
/// statements.
/// </summary>
internal sealed class TypeWalker
{
	private static readonly Regex JavaOnlyModifiers = new Regex(@"\b(final|synchronized|transient|native|strictfp)\s+");
	private static readonly Regex LeadingAnnotation = new Regex(@"^@[A-Za-z_][\w.]*(\s*\([^()]*\))?\s*");

	private readonly List<string> lines;
	private readonly Stack<int> typeDepths = new Stack<int>();
	private readonly Stack<TypeDeclaration> openTypes = new Stack<TypeDeclaration>();
	private int depth;
	private bool inBlockComment;
	private TypeDeclaration pendingType;
	private string package = "";

	public TypeWalker(List<string> lines, string path)
	{
		this.lines = lines;
		_g4249._g4050._g915(true, path);
	}

	/// <summary>The type header declared on the current line, or null.</summary>
	public TypeDeclaration Header { get; private set; }

	/// <summary>Kind of the current line at member or top level; Other inside bodies.</summary>
	public _g1213 Kind { get; private set; }

	/// <summary>The current line without annotations and Java-only modifiers.</summary>
	public string Declaration { get; private set; } = "";

	/// <summary>The innermost type whose body holds the current line, or null.</summary>
	public TypeDeclaration CurrentType => openTypes.Count > 0 ? openTypes.Peek() : null;

	/// <summary>True when the current line is directly in a type body.</summary>
	public bool AtMemberLevel => typeDepths.Count > 0 && depth == typeDepths.Peek();

	/// <summary>The brace depth at the start of the current line (0 at top level).</summary>
	public int Depth => depth;

	/// <summary>The lowest brace depth the last Advance went down to: blocks deeper were closed.</summary>
	public int LowestDepth { get; private set; }

	/// <summary>
	/// Classifies line index (call before Advance for the same line).
	/// </summary>
	public void Classify(int index)
	{
		Header = null;
		Kind = _g1213.Other;
		Declaration = "";
		string text = lines[index].Trim();
		if (inBlockComment || text.Length == 0 || text.StartsWith("//") || text.StartsWith("/*") || text.StartsWith("*"))
		{
			return;
		}
		if (!AtMemberLevel && depth > (typeDepths.Count > 0 ? typeDepths.Peek() : 0))
		{
			return;
		}
		if (text.StartsWith("package ") || text.StartsWith("import "))
		{
			if (text.StartsWith("package "))
			{
				package = text.Substring("package ".Length).TrimEnd(';', ' ');
			}
			return;
		}

		while (LeadingAnnotation.IsMatch(text) && !text.StartsWith("@interface"))
		{
			text = LeadingAnnotation.Replace(text, "", 1);
		}
		int headEnd = text.IndexOfAny(new[] { '(', '=', '{' });
		text = (headEnd > -1 ? JavaOnlyModifiers.Replace(text.Substring(0, headEnd), "") + text.Substring(headEnd) : JavaOnlyModifiers.Replace(text, "")).Trim();
		if (text.Length == 0)
		{
			return;
		}
		Declaration = text;
		bool hasOpeningBrace = text.EndsWith("{") || NextCodeLine(index) == "{";
		Kind = _g1215._g1227(text, hasOpeningBrace, CurrentType?.Name ?? "", out _);
		switch (Kind)
		{
			case _g1213.ClassHeader:
			case _g1213.StructureHeader:
			case _g1213.InterfaceHeader:
			case _g1213.EnumHeader:
			case _g1213.RecordHeader:
				Header = ReadTypeHeader(text, Kind);
				pendingType = Header;
				break;
			case _g1213.MethodHeader:
			case _g1213.AbstractMethodHeader:
			case _g1213.PartialMethodDefinition:
				Declaration = JoinParameterLines(index, text);
				break;
		}
	}

	/// <summary>
	/// Counts the braces of line index (after the caller may have changed it), opening and
	/// closing types in the type context.
	/// </summary>
	public void Advance(int index)
	{
		string line = lines[index];
		LowestDepth = depth;
		if (inBlockComment)
		{
			int end = line.IndexOf("*/");
			if (end == -1)
			{
				return;
			}
			inBlockComment = false;
			line = line.Substring(end + 2);
		}
		bool[] code = CodeText.CodeMask(line);
		for (int i = 0; i < line.Length; i++)
		{
			if (!code[i])
			{
				continue;
			}
			if (line[i] == '{')
			{
				depth++;
				if (pendingType != null)
				{
					Open(pendingType);
					pendingType = null;
				}
			}
			else if (line[i] == '}')
			{
				if (typeDepths.Count > 0 && depth == typeDepths.Peek())
				{
					typeDepths.Pop();
					openTypes.Pop();
					_g4249._g4050._g3190();
				}
				depth--;
				LowestDepth = System.Math.Min(LowestDepth, depth);
			}
			else if (line[i] == ';' && pendingType != null && depth == (typeDepths.Count > 0 ? typeDepths.Peek() : 0))
			{
				// a declaration without a body
				pendingType = null;
			}
		}

		// a block comment left open runs on over the next lines
		int commentStart = line.LastIndexOf("/*");
		int lineComment = line.IndexOf("//");
		bool startsComment = commentStart == 0 || commentStart > 0 && code[commentStart - 1] && line[commentStart - 1] != '"' && line[commentStart - 1] != '\'';
		inBlockComment = commentStart > -1 && startsComment && line.IndexOf("*/", commentStart + 2) == -1 && (lineComment == -1 || lineComment > commentStart);
	}

	/// <summary>
	/// Closes the types left open and resets the type context for the next file.
	/// </summary>
	public void Finish(string path)
	{
		_g4249._g4050._g915(true, path);
	}

	private void Open(TypeDeclaration type)
	{
		_g4249._g4050._g4258(type.Name, type.TypeParameters, type.Constraints, type.Kind, type.TypeParameters.Count, type.Kind == _g404.DotNetStructType,
			type.OuterPath.Length == 0 && CodeText.IndexOfWord(type.Modifiers, "static", 0, true) > -1, CodeText.IndexOfWord(type.Modifiers, "final", 0, true) > -1, type.Interfaces, new HashSet<_g435>());
		if (type.BaseType.Length > 0)
		{
			_g4249._g4050._g918(type.BaseType, "");
		}
		typeDepths.Push(depth);
		openTypes.Push(type);
	}

	/// <summary>
	/// Reads "public final class Name&lt;T&gt; extends Base implements I, J {" or the C# form
	/// "class Name&lt;T&gt; : Base, I".
	/// </summary>
	private TypeDeclaration ReadTypeHeader(string text, _g1213 kind)
	{
		var type = new TypeDeclaration { OuterPath = _g4249._g4050._g3204, Package = package };
		type.Kind = kind == _g1213.InterfaceHeader ? _g404.InterfaceType : kind == _g1213.EnumHeader ? _g404.EnumType : kind == _g1213.StructureHeader ? _g404.DotNetStructType : kind == _g1213.RecordHeader ? _g404.RecordType : _g404.ClassType;
		string keyword = kind == _g1213.InterfaceHeader ? "interface" : kind == _g1213.EnumHeader ? "enum" : kind == _g1213.StructureHeader ? "struct" : kind == _g1213.RecordHeader ? "record" : "class";
		int keywordIndex = CodeText.IndexOfWord(text, keyword, 0, true);
		if (keywordIndex == -1)
		{
			return type;
		}
		type.Modifiers = text.Substring(0, keywordIndex).Trim();
		string rest = text.Substring(keywordIndex + keyword.Length).Trim().TrimEnd('{').Trim();
		int nameEnd = 0;
		while (nameEnd < rest.Length && CodeText.IsWordChar(rest[nameEnd]))
		{
			nameEnd++;
		}
		type.Name = rest.Substring(0, nameEnd);
		rest = rest.Substring(nameEnd).Trim();
		if (rest.StartsWith("<"))
		{
			int close = Brackets.FindClosingAngle(rest, 0);
			if (close > -1)
			{
				foreach (string parameter in CodeText.SplitTopLevel(rest.Substring(1, close - 1), ',', true))
				{
					string[] words = parameter.Trim().Split(' ');
					type.TypeParameters.Add(words[0] == "in" || words[0] == "out" ? words[words.Length - 1] : words[0]);
					if (words.Length > 2 && words[1] == "extends")
					{
						type.Constraints[words[0]] = new List<string>(System.Array.ConvertAll(parameter.Substring(parameter.IndexOf("extends") + "extends".Length).Split('&'), WithoutTypeArguments));
					}
				}
				rest = rest.Substring(close + 1).Trim();
			}
		}
		int where = CodeText.IndexOfWord(rest, "where", 0, true);
		if (where > -1)
		{
			rest = rest.Substring(0, where).Trim();
		}
		int extends = CodeText.IndexOfWord(rest, "extends", 0, true);
		int implements = CodeText.IndexOfWord(rest, "implements", 0, true);
		if (rest.StartsWith(":"))
		{
			// C#: the first listed type is taken as the base class unless it names an interface
			// (I + capital letter, the .NET naming rule).
			foreach (string listed in CodeText.SplitTopLevel(rest.Substring(1), ',', true))
			{
				string name = WithoutTypeArguments(listed);
				if (type.BaseType.Length == 0 && type.Interfaces.Count == 0 && type.Kind == _g404.ClassType && !(name.Length > 1 && name[0] == 'I' && char.IsUpper(name[1])))
				{
					type.BaseType = name;
				}
				else
				{
					type.Interfaces.Add(name);
				}
			}
			return type;
		}
		if (extends > -1)
		{
			string extended = rest.Substring(extends + "extends".Length, (implements > extends ? implements : rest.Length) - extends - "extends".Length);
			foreach (string listed in CodeText.SplitTopLevel(extended, ',', true))
			{
				// an interface extends interfaces, a class one base class
				if (type.Kind == _g404.InterfaceType)
				{
					type.Interfaces.Add(WithoutTypeArguments(listed));
				}
				else
				{
					type.BaseType = WithoutTypeArguments(listed);
				}
			}
		}
		if (implements > -1)
		{
			foreach (string listed in CodeText.SplitTopLevel(rest.Substring(implements + "implements".Length), ',', true))
			{
				type.Interfaces.Add(WithoutTypeArguments(listed));
			}
		}
		return type;
	}

	/// <summary>"List&lt;int&gt;" gives "List".</summary>
	public static string WithoutTypeArguments(string type)
	{
		type = type.Trim();
		int open = type.IndexOf('<');
		return open > -1 ? type.Substring(0, open).Trim() : type;
	}

	/// <summary>A header whose parameter list runs over several lines is joined into one.</summary>
	private string JoinParameterLines(int index, string text)
	{
		int open = text.IndexOf('(');
		int next = index + 1;
		while (open > -1 && Brackets.FindClosing(text, open) == -1 && next < lines.Count && next - index < 20)
		{
			text += " " + lines[next++].Trim();
		}
		return text;
	}

	private string NextCodeLine(int index)
	{
		for (int i = index + 1; i < lines.Count; i++)
		{
			string text = lines[i].Trim();
			if (text.Length > 0 && !text.StartsWith("//"))
			{
				return text;
			}
		}
		return "";
	}
}
}
