using System;
using System.Collections.Generic;
using System.Linq;

/// <summary>
/// Statement classifier of the main pass: decides what a source line declares or starts, and
/// takes declarations apart (names, access modifier, type parameters, parameters, headers).
/// </summary>
internal static class _g1215
{
	private static readonly string[] AccessModifiers = { "protected internal", "internal protected", "private protected", "public", "private", "protected", "internal" };

	private static readonly string[] DeclarationModifiers = { "public", "private", "protected", "internal", "static", "readonly", "const", "volatile", "new", "abstract", "virtual", "override", "sealed", "extern", "unsafe", "partial", "async", "file", "required", "fixed", "implicit", "explicit" };

	/// <summary>
	/// Local variables declared in the statements seen so far (name to declared type), filled by
	/// _g1243 and read by _g1285.
	/// </summary>
	private static readonly Dictionary<string, string> localTypes = new Dictionary<string, string>();

	/// <summary>
	/// The part of a declaration before its parameter list, body, initializer or terminator, with
	/// generic argument lists kept whole.
	/// </summary>
	private static string Head(string line)
	{
		string text = line.Trim();
		int depth = 0;
		for (int i = 0; i < text.Length; i++)
		{
			char c = text[i];
			if (c == '"' || c == '\'')
			{
				int end = MainPassText.LiteralEnd(text, i);
				if (end > i)
				{
					i = end;
				}
				continue;
			}

			if (c == '<')
			{
				depth++;
			}
			else if (c == '>' && depth > 0)
			{
				depth--;
			}
			else if (depth == 0 && (c == '(' || c == '{' || c == ';' || c == '[' || (c == '=' && !(i + 1 < text.Length && text[i + 1] == '='))))
			{
				// A leading tuple type "(int, int) Name" is part of the head.
				if (c == '(' && text.Substring(0, i).Trim().Length == 0)
				{
					int close = Brackets.FindClosing(text, i);
					if (close > -1)
					{
						i = close;
						continue;
					}
				}
				// "operator ==" and similar ("!=", "<=", ">=") keep their symbol in the head.
				if (c == '=' && CodeText.EndsWith(text.Substring(0, i).TrimEnd().TrimEnd('=', '!', '<', '>').TrimEnd(), "operator"))
				{
					continue;
				}
				// An array type "int[] x" or an indexer "this[" ends the head only at "this".
				if (c == '[' && !CodeText.EndsWith(text.Substring(0, i).TrimEnd(), "this"))
				{
					int close = text.IndexOf(']', i);
					if (close > -1)
					{
						i = close;
						continue;
					}
				}
				return text.Substring(0, i).TrimEnd();
			}
		}

		return text;
	}

	/// <summary>
	/// Splits a head into its words, keeping generic argument lists and tuple types whole.
	/// </summary>
	private static List<string> Words(string head)
	{
		List<string> words = new List<string>();
		int depth = 0;
		int start = -1;
		for (int i = 0; i < head.Length; i++)
		{
			char c = head[i];
			if (c == '<' || c == '(')
			{
				depth++;
			}
			else if ((c == '>' || c == ')') && depth > 0)
			{
				depth--;
			}

			if (char.IsWhiteSpace(c) && depth == 0)
			{
				if (start > -1)
				{
					words.Add(head.Substring(start, i - start));
					start = -1;
				}
			}
			else if (start == -1)
			{
				start = i;
			}
		}

		if (start > -1)
		{
			words.Add(head.Substring(start));
		}

		// "List <int>" written with a space is joined again.
		for (int i = words.Count - 1; i > 0; i--)
		{
			if (words[i].StartsWith("<") || words[i].StartsWith("["))
			{
				words[i - 1] += words[i];
				words.RemoveAt(i);
			}
		}

		return words;
	}

	/// <summary>
	/// The words of a head after the modifiers.
	/// </summary>
	private static List<string> WordsWithoutModifiers(string line)
	{
		List<string> words = Words(Head(StripAttributes(line)));
		int first = 0;
		while (first < words.Count && DeclarationModifiers.Contains(words[first]))
		{
			first++;
		}

		return words.Skip(first).ToList();
	}

	private static string StripAttributes(string line)
	{
		string text = line.TrimStart();
		while (text.StartsWith("["))
		{
			int close = Brackets.FindClosing(text, 0);
			if (close == -1)
			{
				break;
			}
			text = text.Substring(close + 1).TrimStart();
		}

		return text;
	}

	private static string WithoutTypeArguments(string name)
	{
		int angle = name.IndexOf('<');
		return angle > -1 ? name.Substring(0, angle).Trim() : name.Trim();
	}

	/// <summary>
	/// Name following the given keyword in a type or delegate header, without type parameters.
	/// </summary>
	private static string NameAfterKeyword(string line, string keyword)
	{
		int index = CodeText.IndexOfWord(line, keyword, 0, true);
		if (index == -1)
		{
			return "";
		}

		string rest = line.Substring(index + keyword.Length).TrimStart();
		int end = 0;
		while (end < rest.Length && (CodeText.IsWordChar(rest[end]) || rest[end] == '.'))
		{
			end++;
		}

		return rest.Substring(0, end);
	}

	/// <summary>
	/// Index of the first character after the head that is not a space, or -1 at the end.
	/// </summary>
	private static int AfterHead(string text, string head)
	{
		int i = head.Length;
		while (i < text.Length && char.IsWhiteSpace(text[i]))
		{
			i++;
		}

		return i < text.Length ? i : -1;
	}

	private static char CharAfterHead(string text, string head)
	{
		int i = AfterHead(text, head);
		return i > -1 ? text[i] : '\0';
	}

	private static bool HasWord(string text, string word) => CodeText.IndexOfWord(text, word, 0, true) > -1;

	/// <summary>
	/// Parses one parameter, such as "ref System.Collections.Generic.List&lt;int&gt;[] items = null":
	/// name "items", type "List", qualifier "System.Collections.Generic.", suffix "&lt;int&gt;[]".
	/// </summary>
	public static void Copyright_LorriVik_g1216(string parameter, out string name, out string typeName, out string typeQualifier, out string typeSuffix, out string defaultValue,
		out bool isRef, out bool isOut, out bool isParams, out bool isThis)
	{
		string text = StripAttributes(parameter).Trim();
		defaultValue = "";
		int equals = CodeText.IndexOfCode(text, "=", 0, false, true);
		if (equals > -1)
		{
			defaultValue = text.Substring(equals + 1).Trim();
			text = text.Substring(0, equals).Trim();
		}

		List<string> words = Words(text);
		isRef = words.Remove("ref") | words.Remove("in");
		isOut = words.Remove("out");
		isParams = words.Remove("params");
		isThis = words.Remove("this");
		words.Remove("readonly");
		words.Remove("scoped");

		name = words.Count > 1 ? words[words.Count - 1] : "";
		string type = words.Count > 1 ? string.Join(" ", words.Take(words.Count - 1)) : (words.Count == 1 ? words[0] : "");
		_g3309.Copyright_LorriVik_g3346(type, out string bareType, out string typeArguments, out string arraySuffix);
		typeSuffix = typeArguments + arraySuffix;
		int dot = bareType.LastIndexOf('.');
		typeQualifier = dot > -1 ? bareType.Substring(0, dot + 1) : "";
		typeName = dot > -1 ? bareType.Substring(dot + 1) : bareType;
	}

	/// <summary>
	/// Reports type-header features that Java lacks: the file modifier and a primary constructor
	/// after the type name.
	/// </summary>
	public static void _g1217(string line, string typeName)
	{
		if (Words(Head(StripAttributes(line))).Contains("file"))
		{
			_g3009._g3032(Conversion_Exception_Kind.FileModifierOnType);
		}

		int nameIndex = CodeText.IndexOfWord(line, typeName, 0, true);
		if (nameIndex > -1)
		{
			int after = nameIndex + typeName.Length;
			if (CodeText.NextNonSpaceChar(line, after) == '<')
			{
				int close = Brackets.FindClosingAngle(line, line.IndexOf('<', after));
				after = close > -1 ? close + 1 : after;
			}

			if (CodeText.NextNonSpaceChar(line, after) == '(')
			{
				_g3009._g3032(Conversion_Exception_Kind.PrimaryConstructors);
			}
		}
	}

	/// <summary>
	/// Reads the argument of a delegate creation "new D(target)" whose "new" is at newIndex: the
	/// target text, whether it is a method group (a plain or qualified name), the positions of the
	/// parentheses, and whether it is a lambda.
	/// </summary>
	public static void _g1218(string line, int newIndex, out string targetMethod, out bool isMethodGroup, out int argumentStart, out int argumentEnd, out bool isLambda)
	{
		targetMethod = "";
		isMethodGroup = false;
		isLambda = false;
		argumentStart = line.IndexOf('(', newIndex);
		argumentEnd = argumentStart > -1 ? Brackets.FindClosing(line, argumentStart) : -1;
		if (argumentEnd == -1)
		{
			return;
		}

		targetMethod = line.Substring(argumentStart + 1, argumentEnd - argumentStart - 1).Trim();
		isLambda = CodeText.IndexOfCode(targetMethod, "=>", 0, false, true) > -1 || CodeText.IndexOfWord(targetMethod, "delegate", 0, true) == 0;
		isMethodGroup = !isLambda && targetMethod.Length > 0 && targetMethod.All(c => CodeText.IsWordChar(c) || c == '.');
	}

	/// <summary>
	/// True when the table holds an entry of the given name and generic arity, filed under the
	/// name itself or under a namespace.
	/// </summary>
	public static bool _g1219(string name, int genericCount, Dictionary<string, List<_g4048>> table)
	{
		if (table.TryGetValue(name, out List<_g4048> entries) && entries.Any(e => e._g293 == genericCount))
		{
			return true;
		}

		string simpleName = name.Substring(name.LastIndexOf('.') + 1);
		foreach (KeyValuePair<string, List<_g4048>> pair in table)
		{
			foreach (_g4048 entry in pair.Value)
			{
				if (entry._g293 == genericCount && (entry._g294 == name || entry._g294 == simpleName && (name == simpleName || name == pair.Key + "." + simpleName)))
				{
					return true;
				}
			}
		}

		return false;
	}

	/// <summary>
	/// True for an "is" pattern that Java can keep as it is only after "not" handling: relational,
	/// logical and property patterns.
	/// </summary>
	public static bool _g1222(string pattern)
	{
		string text = pattern.Trim();
		return text.StartsWith("<") || text.StartsWith(">") || text.StartsWith("{") || text.StartsWith("[")
			|| HasWord(text, "and") || HasWord(text, "or") || HasWord(text, "not");
	}

	/// <summary>
	/// Examines a case label: whether it is a positional pattern "case (a, b):" and whether its
	/// when clause compares with a constant pattern.
	/// </summary>
	public static void _g1223(string line, out bool isPositionalPattern, out bool whenClauseContainsConstantPatternMatch)
	{
		string text = line.Trim();
		if (text.StartsWith(_g493._g498))
		{
			text = text.Substring(_g493._g498.Length).Trim();
		}

		isPositionalPattern = text.StartsWith("(");
		whenClauseContainsConstantPatternMatch = false;
		int guard = CodeText.IndexOfCode(text, "&&", 0, false, true);
		if (guard > -1)
		{
			string condition = text.Substring(guard + 2).TrimEnd(':', ' ');
			int isIndex = CodeText.IndexOfWord(condition, "is", 0, true);
			if (isIndex > -1)
			{
				string constant = condition.Substring(isIndex + 2).Trim();
				whenClauseContainsConstantPatternMatch = constant == _g493._g523 || CodeText.IsStringLiteral(constant) || constant.Length > 0 && (char.IsDigit(constant[0]) || constant[0] == '-');
			}
		}
	}

	/// <summary>
	/// True for an event subscription ("x.E += h") or removal ("x.E -= h"). Inside
	/// InitializeComponent every such statement counts; elsewhere the handler must be a method
	/// group, a lambda or a delegate creation.
	/// </summary>
	public static bool _g1224(string line, _g1212 kind, bool insideInitializeComponent)
	{
		string op = kind == _g1212.AddHandlerStatement ? "+=" : "-=";
		int index = CodeText.IndexOfCode(line, op, 0, false, true);
		if (index == -1)
		{
			return false;
		}

		string target = line.Substring(0, index).Trim();
		string handler = line.Substring(index + 2).Trim().TrimEnd(';').Trim();
		if (target.Length == 0 || handler.Length == 0)
		{
			return false;
		}

		if (insideInitializeComponent)
		{
			return true;
		}

		// A built-in target other than object ("s += p.Name;", a number) is no event.
		if (_g4429._g4050.Copyright_LorriVik_g141(target, out _, out string targetType) && _g3783._g3858(targetType) is _g418 targetKind && targetKind != _g418.None && targetKind != _g418.Object)
		{
			return false;
		}

		return CodeText.StartsWith(handler, "new ") && handler.Contains("EventHandler") || CodeText.IndexOfCode(handler, "=>", 0, false, true) > -1
			|| CodeText.StartsWith(handler, "delegate") || (!char.IsDigit(handler[0]) && handler.All(c => CodeText.IsWordChar(c) || c == '.') && !_g4429._g4050._g714(handler) && char.IsUpper(handler[handler.LastIndexOf('.') + 1]));
	}

	/// <summary>
	/// True for a deconstruction: "(a, b) = t;", "var (a, b) = t;" or "(int a, int b) = t;".
	/// </summary>
	public static bool _g1225(string line)
	{
		string text = line.Trim();
		if (CodeText.StartsWith(text, "var "))
		{
			text = text.Substring(4).TrimStart();
		}

		if (!text.StartsWith("("))
		{
			return false;
		}

		int close = Brackets.FindClosing(text, 0);
		return close > -1 && CodeText.SplitTopLevel(text.Substring(1, close - 1), ',', false).Length > 1 && text.Substring(close + 1).TrimStart().StartsWith("=") && !text.Substring(close + 1).TrimStart().StartsWith("==");
	}

	/// <summary>
	/// Recognises the lines that only open, close or continue a block: "try", "catch", "finally",
	/// "else", "do", "checked", "unchecked", "unsafe", "{", "}" and the bare accessors "get" and
	/// "set". Inside an enum only the braces count ("};" closes it).
	/// </summary>
	public static void Copyright_LorriVik_g1226(string line, bool insideEnum, out bool isBlockLine, out bool isTry, out bool isCatch, out bool isFinally, out bool isElse, out bool isDo,
		out bool isChecked, out bool isUnchecked, out bool isUnsafe, out bool isOpeningBrace, out bool isClosingBrace, out bool isGetAccessor, out bool isSetAccessor)
	{
		string text = line.Trim();
		isOpeningBrace = text == "{";
		isClosingBrace = text == "}" || insideEnum && text == "};";
		bool keywords = !insideEnum;
		isTry = keywords && text == "try";
		isCatch = keywords && text == _g493._g499;
		isFinally = keywords && text == "finally";
		isElse = keywords && text == _g493._g549;
		isDo = keywords && text == "do";
		isChecked = keywords && text == "checked";
		isUnchecked = keywords && text == "unchecked";
		isUnsafe = keywords && text == "unsafe";
		isGetAccessor = keywords && text == Keywords.Get;
		isSetAccessor = keywords && text == _g493._g535;
		isBlockLine = isOpeningBrace || isClosingBrace || isTry || isCatch || isFinally || isElse || isDo || isChecked || isUnchecked || isUnsafe || isGetAccessor || isSetAccessor;
	}

	/// <summary>
	/// Classifies a line outside executable code. hasOpeningBrace tells whether a block follows
	/// the line; className is the type being declared in, used to tell a constructor.
	/// </summary>
	public static _g1213 _g1227(string line, bool hasOpeningBrace, string className, out bool isTupleField)
	{
		isTupleField = false;
		string text = StripAttributes(line).Trim();
		if (text.Length == 0 || text.StartsWith("#") || text == "{" || text == "}")
		{
			return _g1213.Other;
		}

		if (CodeText.StartsWith(text, "global using ") || CodeText.StartsWith(text, _g493._g544 + " ") && text.EndsWith(";") && !CodeText.StartsWith(text, "using (") && !CodeText.StartsWith(text, "using var "))
		{
			return _g1213.UsingDirective;
		}

		if (CodeText.StartsWith(text, _g493.Copyright_LorriVik_g521 + " "))
		{
			return _g1213.NamespaceStatement;
		}

		string head = Head(text);
		List<string> words = Words(head);
		List<string> rest = WordsWithoutModifiers(text);
		if (rest.Count == 0)
		{
			return _g1213.Other;
		}

		switch (rest[0])
		{
			case "class":
				return _g1213.ClassHeader;
			case "struct":
				return _g1213.StructureHeader;
			case "interface":
				return _g1213.InterfaceHeader;
			case "enum":
				return _g1213.EnumHeader;
			case "record":
				return _g1213.RecordHeader;
			case "delegate":
				return _g1213.DelegateDeclaration;
			case "event":
				return hasOpeningBrace || text.IndexOf('{') > -1 ? _g1213.ExplicitEventHeader : _g1213.EventDeclaration;
		}

		// Statements are not declarations.
		string[] statementWords = { "else", "return", "new", "throw", "await", "yield", "case", "goto", "if", "while", "for", "foreach", "switch", "catch", "lock", "do", "base", "this" };
		if (statementWords.Contains(rest[0]) || rest.Count == 1 && !words.Any(w => DeclarationModifiers.Contains(w)) && !(WithoutTypeArguments(rest[0]) == className || rest[0].StartsWith("~")))
		{
			return _g1213.Other;
		}

		char next = CharAfterHead(text, head);
		bool isMethod = next == '(' || next == '[' && CodeText.EndsWith(head, "this");
		if (isMethod)
		{
			if (words.Contains("extern"))
			{
				return _g1213.APIDeclaration;
			}

			bool hasBody = hasOpeningBrace || CodeText.IndexOfCode(text, "=>", 0, false, true) > -1 || text.IndexOf('{') > -1;
			if (words.Contains("partial") && !hasBody)
			{
				return _g1213.PartialMethodDefinition;
			}

			return hasBody ? _g1213.MethodHeader : _g1213.AbstractMethodHeader;
		}

		if (next == '{' || hasOpeningBrace && next == '\0')
		{
			string body = text.Substring(head.Length);
			if (CodeText.IndexOfCode(body, "get;", 0, false, true) > -1 || CodeText.IndexOfCode(body, "set;", 0, false, true) > -1 || CodeText.IndexOfCode(body, "init;", 0, false, true) > -1)
			{
				// An abstract or extern property has accessors without bodies, not an automatic one.
				return words.Contains("abstract") || words.Contains("extern") ? _g1213.AbstractMethodHeader : _g1213.AutomaticProperty;
			}

			return _g1213.MethodHeader;
		}

		if (next == '=' && CodeText.IndexOfCode(text, "=>", head.Length, false, true) == AfterHead(text, head))
		{
			return _g1213.MethodHeader;
		}

		if ((next == '=' || next == ';' || next == ',' || next == '\0') && rest.Count >= 2)
		{
			isTupleField = rest[0].StartsWith("(");
			return _g1213.FieldDeclaration;
		}

		return _g1213.Other;
	}

	/// <summary>
	/// True for the kinds that declare no return type: type headers, namespaces, using directives
	/// and fields.
	/// </summary>
	public static bool _g1228(_g1213 kind)
	{
		switch (kind)
		{
			case _g1213.ClassHeader:
			case _g1213.StructureHeader:
			case _g1213.InterfaceHeader:
			case _g1213.EnumHeader:
			case _g1213.RecordHeader:
			case _g1213.NamespaceStatement:
			case _g1213.UsingDirective:
			case _g1213.FieldDeclaration:
			case _g1213.EventDeclaration:
				return true;
			default:
				return false;
		}
	}

	/// <summary>
	/// True for an event declaration.
	/// </summary>
	public static bool _g1235(string line) => WordsWithoutModifiers(line).FirstOrDefault() == "event";

	/// <summary>
	/// True for a local function header inside a block: a return type and a name followed by a
	/// parameter list, not a statement keyword or a call.
	/// </summary>
	public static bool _g1240(string line, string className)
	{
		string text = line.Trim();
		string head = Head(text);
		if (CharAfterHead(text, head) != '(')
		{
			return false;
		}

		List<string> rest = WordsWithoutModifiers(text);
		if (rest.Count != 2 || WithoutTypeArguments(rest[1]) == className)
		{
			return false;
		}

		string[] statementWords = { "return", "new", "await", "throw", "else", "case", "yield", "goto", "using", "lock", "if", "while", "for", "foreach", "switch", "catch", "var" };
		return !statementWords.Contains(rest[0]) && !statementWords.Contains(rest[1]) && CodeText.IsWordChar(rest[1][0]) && !text.EndsWith(";");
	}

	/// <summary>
	/// True for a method whose return type is a tuple: "(int, string) Get()".
	/// </summary>
	public static bool Copyright_LorriVik_g1241(string line)
	{
		List<string> rest = WordsWithoutModifiers(line);
		return rest.Count >= 2 && rest[0].StartsWith("(") && CodeText.SplitTopLevel(rest[0].Substring(1, Math.Max(0, rest[0].Length - 2)), ',', false).Length > 1;
	}

	/// <summary>
	/// True for a method or property returning by reference: "ref int Get()".
	/// </summary>
	public static bool _g1242(string line)
	{
		List<string> rest = WordsWithoutModifiers(line);
		return rest.Count >= 3 && rest[0] == _g493._g532;
	}

	/// <summary>
	/// Forgets the recorded local variables (at the start of a file and of each type).
	/// </summary>
	internal static void ClearLocals()
	{
		localTypes.Clear();
	}

	/// <summary>
	/// Records the local variables declared by the statement, so _g1285 can give their types.
	/// </summary>
	public static void _g1243(string line)
	{
		string text = line.Trim().TrimEnd(';');
		string head = Head(text);
		List<string> words = Words(head);
		words.RemoveAll(w => w == "const" || w == "readonly" || w == "static" || w == "using" || w == "await" || w == "scoped");
		if (words.Count != 2 || !CodeText.IsWordChar(words[1][0]) || char.IsDigit(words[1][0]))
		{
			return;
		}

		string[] notTypes = { "return", "new", "throw", "else", "case", "yield", "goto", "await", "is", "as", "in", "out", "ref" };
		if (notTypes.Contains(words[0]) || !words[1].All(CodeText.IsWordChar))
		{
			return;
		}

		string type = words[0];
		if (type == "var")
		{
			int equals = text.IndexOf('=', head.Length);
			type = equals > -1 ? _g1285(text.Substring(equals + 1).Trim()) : "";
		}

		if (type.Length > 0)
		{
			localTypes[words[1]] = type;
		}

		// A comma list declares more names of the same type.
		foreach (string part in CodeText.SplitTopLevel(text.Substring(head.Length), ',', true).Skip(1))
		{
			string name = part.Trim();
			int equals = name.IndexOf('=');
			name = equals > -1 ? name.Substring(0, equals).Trim() : name;
			if (name.Length > 0 && name.All(CodeText.IsWordChar) && type.Length > 0)
			{
				localTypes[name] = type;
			}
		}
	}

	/// <summary>
	/// True for an interface member declaration: a header with no body and no access modifier
	/// inside an interface, or one whose name is qualified by an interface.
	/// </summary>
	public static bool _g1244(string declaration)
	{
		if (_g4249._g4050._g3188 == _g404.InterfaceType)
		{
			return true;
		}

		_g1269(declaration, out bool isQualified, out string qualifier);
		return isQualified && qualifier.Length > 1 && qualifier[0] == 'I' && char.IsUpper(qualifier[1]);
	}

	/// <summary>
	/// True for an operator declaration ("operator" in the header).
	/// </summary>
	public static bool _g1247(string declaration) => Words(Head(StripAttributes(declaration))).Contains(_g493._g525);

	/// <summary>
	/// The access modifier of a declaration ("public", "protected internal" …), or "".
	/// </summary>
	public static string _g1248(string line)
	{
		string head = " " + string.Join(" ", Words(Head(StripAttributes(line)))) + " ";
		foreach (string modifier in AccessModifiers)
		{
			if (head.Contains(" " + modifier + " "))
			{
				return modifier;
			}
		}

		return "";
	}

	/// <summary>
	/// True for an explicit interface member implementation ("void IFoo.Bar()"), which has no
	/// access of its own.
	/// </summary>
	public static bool _g1250(string declaration)
	{
		_g1269(declaration, out bool isQualified, out _);
		return isQualified && _g1248(declaration).Length == 0;
	}

	public static string _g1253(string line) => NameAfterKeyword(line, _g493._g500);

	public static string _g1254(string line) => NameAfterKeyword(line, _g493.Copyright_LorriVik_g536);

	public static string _g1255(string line) => NameAfterKeyword(line, "interface");

	/// <summary>
	/// The name of a delegate declaration.
	/// </summary>
	public static string _g1257(string line)
	{
		List<string> rest = WordsWithoutModifiers(line);
		return rest.Count >= 3 && rest[0] == "delegate" ? WithoutTypeArguments(rest[rest.Count - 1]) : "";
	}

	/// <summary>
	/// The type parameter list of a generic declaration's name, such as "&lt;T, U&gt;", or "".
	/// </summary>
	public static string _g1258(string line)
	{
		List<string> rest = WordsWithoutModifiers(line);
		if (rest.Count == 0)
		{
			return "";
		}

		string name = rest[rest.Count - 1];
		int angle = name.IndexOf('<');
		return angle > -1 ? name.Substring(angle) : "";
	}

	/// <summary>
	/// True for a statement that opens a block of its own (if, while, for, foreach, switch,
	/// using, lock), so a variable declared in its header belongs to the enclosing block.
	/// </summary>
	public static bool _g1259(string line)
	{
		string text = line.TrimStart();
		foreach (string keyword in new[] { "if", "else if", "while", "for", "foreach", "switch", "using", "lock" })
		{
			if (CodeText.StartsWith(text, keyword) && CodeText.NextNonSpaceChar(text, keyword.Length) == '(')
			{
				return true;
			}
		}

		return false;
	}

	/// <summary>
	/// Index of the opening parenthesis of a declaration's parameter list, or -1 for a
	/// declaration without one (property, indexer).
	/// </summary>
	public static int Copyright_LorriVik_g1261(string declaration)
	{
		string head = Head(declaration);
		string text = declaration.Trim();
		if (CharAfterHead(text, head) == '(')
		{
			return declaration.IndexOf(text, StringComparison.Ordinal) + AfterHead(text, head);
		}

		return -1;
	}

	/// <summary>
	/// The text between the parentheses of a declaration's parameter list.
	/// </summary>
	public static string _g1262(string declaration)
	{
		int open = Copyright_LorriVik_g1261(declaration);
		return open > -1 ? Brackets.GetContents(declaration, open) : "";
	}

	/// <summary>
	/// Reads the accessor block that follows an indexer or property header on the next lines:
	/// which accessors it has and the lines of its braces.
	/// </summary>
	public static void _g1264(List<string> lines, int lineIndex, out bool hasGetter, out bool hasSetter, out int openingBraceIndex, out int closingBraceIndex)
	{
		hasGetter = false;
		hasSetter = false;
		openingBraceIndex = _g3309._g3359(lines, lineIndex + 1, true);
		closingBraceIndex = -1;
		if (openingBraceIndex == -1 || !lines[openingBraceIndex].TrimStart().StartsWith("{"))
		{
			openingBraceIndex = -1;
			return;
		}

		closingBraceIndex = _g477._g483(lines, openingBraceIndex);
		int last = closingBraceIndex > -1 ? closingBraceIndex : lines.Count - 1;
		string body = string.Join("\n", lines.Skip(openingBraceIndex).Take(last - openingBraceIndex + 1));
		_g1265(body, out hasGetter, out hasSetter);
	}

	/// <summary>
	/// Which accessors an accessor block ("{ get { … } set { … } }") declares, at its top level.
	/// </summary>
	public static void _g1265(string accessorBlock, out bool hasGetter, out bool hasSetter)
	{
		string text = accessorBlock.Trim();
		if (text.StartsWith("{"))
		{
			int close = Brackets.FindClosing(text, 0);
			text = close > -1 ? text.Substring(1, close - 1) : text.Substring(1);
		}

		// Only the top level counts: nested accessor bodies are removed.
		string topLevel = "";
		int depth = 0;
		foreach (char c in text)
		{
			if (c == '{')
			{
				depth++;
			}
			else if (c == '}')
			{
				depth--;
			}
			else if (depth == 0)
			{
				topLevel += c;
			}
		}

		hasGetter = HasWord(topLevel, Keywords.Get);
		hasSetter = HasWord(topLevel, _g493._g535) || HasWord(topLevel, "init");
	}

	/// <summary>
	/// True for a static declaration, the only kind that can be an extension method.
	/// </summary>
	public static bool Copyright_LorriVik_g1266(string declaration) => Words(Head(StripAttributes(declaration))).Contains(_g493._g422);

	/// <summary>
	/// The declared type of a member (its return type), without modifiers and name.
	/// </summary>
	public static string _g1267(string declaration)
	{
		List<string> rest = WordsWithoutModifiers(declaration);
		if (rest.Count >= 2 && rest[0] == _g493._g532)
		{
			rest.RemoveAt(0);
		}

		// An operator returns the type before "operator"; a conversion operator its target type.
		int operatorIndex = rest.IndexOf(_g493._g525);
		if (operatorIndex == 0)
		{
			return rest.Count > 1 ? rest[1] : "";
		}
		if (operatorIndex > 0)
		{
			return string.Join(" ", rest.Take(operatorIndex));
		}

		return rest.Count >= 2 ? string.Join(" ", rest.Take(rest.Count - 1)) : "";
	}

	/// <summary>
	/// The name of a namespace declaration, without a file-scoped ";" or a "{".
	/// </summary>
	public static string _g1268(string line)
	{
		string text = line.Trim();
		if (CodeText.StartsWith(text, _g493.Copyright_LorriVik_g521))
		{
			text = text.Substring(_g493.Copyright_LorriVik_g521.Length);
		}

		return text.TrimEnd('{', ';', ' ').Trim();
	}

	/// <summary>
	/// The name a member declaration declares: the method, property or constructor name, "this"
	/// for an indexer, the target type of a conversion operator and "operator" plus the symbol for
	/// other operators.
	/// </summary>
	public static string _g1269(string declaration) => _g1269(declaration, out _, out _);

	/// <summary>
	/// As _g1269(declaration); an explicit interface implementation also gives its qualifier, for
	/// example "IComparable" for "int IComparable.CompareTo(object o)".
	/// </summary>
	public static string _g1269(string declaration, out bool isQualifiedName, out string qualifier)
	{
		isQualifiedName = false;
		qualifier = "";
		List<string> rest = WordsWithoutModifiers(declaration);
		if (rest.Count == 0)
		{
			return "";
		}

		int operatorIndex = rest.IndexOf(_g493._g525);
		if (operatorIndex > -1)
		{
			if (operatorIndex == 0)
			{
				return operatorIndex + 1 < rest.Count ? rest[operatorIndex + 1] : "";
			}

			return _g493._g525 + (operatorIndex + 1 < rest.Count ? rest[operatorIndex + 1] : "");
		}

		string name = WithoutTypeArguments(rest[rest.Count - 1]);
		int dot = name.LastIndexOf('.');
		if (dot > -1 && rest.Count > 1)
		{
			isQualifiedName = true;
			qualifier = name.Substring(0, dot);
			name = name.Substring(dot + 1);
		}

		return name;
	}

	/// <summary>
	/// Splits a type header into the declaration up to the name, the type parameter list, the
	/// inheritance list and the where clauses.
	/// </summary>
	public static void _g1270(string line, out string typeDeclaration, out string typeParameters, out string inheritanceList, out string constraints)
	{
		string text = line.TrimEnd();
		string trailing = "";
		if (text.EndsWith("{"))
		{
			trailing = "{";
			text = text.Substring(0, text.Length - 1).TrimEnd();
		}

		constraints = "";
		int where = CodeText.IndexOfWord(text, "where", 0, true);
		if (where > -1)
		{
			constraints = text.Substring(where).Trim();
			text = text.Substring(0, where).TrimEnd();
		}

		inheritanceList = "";
		int colon = CodeText.IndexOfCode(text, ':', 0);
		if (colon > -1)
		{
			inheritanceList = text.Substring(colon + 1).Trim();
			text = text.Substring(0, colon).TrimEnd();
		}

		typeParameters = "";
		if (text.EndsWith(">"))
		{
			int open = Brackets.FindOpeningAngle(text, text.Length - 1);
			if (open > -1)
			{
				typeParameters = text.Substring(open);
				// A space written before the type parameter list stays ("Pair <T>") unless where
				// clauses are folded into the list.
				text = constraints.Length > 0 ? text.Substring(0, open).TrimEnd() : text.Substring(0, open);
			}
		}

		typeDeclaration = text + (trailing.Length > 0 ? " " + trailing : "");
	}

	/// <summary>
	/// True when the await keyword at the index awaits an expression ("await foreach" and "await
	/// using" are statements of their own).
	/// </summary>
	public static bool Copyright_LorriVik_g1276(string line, int awaitIndex)
	{
		string after = line.Substring(awaitIndex + "await".Length).TrimStart();
		return after.Length > 0 && !CodeText.StartsWith(after, "foreach") && !CodeText.StartsWith(after, _g493._g544) && after[0] != ';';
	}

	/// <summary>
	/// The loop variable declaration of a foreach header, between "(" and " in ", and the index of
	/// the "in" keyword.
	/// </summary>
	public static string _g1277(string line, int openingParenIndex, out int inKeywordIndex)
	{
		inKeywordIndex = openingParenIndex > -1 ? CodeText.IndexOfWord(line, "in", openingParenIndex + 1, true) : -1;
		if (inKeywordIndex == -1)
		{
			return "";
		}

		return line.Substring(openingParenIndex + 1, inKeywordIndex - openingParenIndex - 1).Trim();
	}

	/// <summary>
	/// True for a declaration that uses unsafe code (the unsafe modifier or a pointer type), which
	/// is commented out with its whole block.
	/// </summary>
	public static bool _g1278(string line)
	{
		string head = Head(StripAttributes(line));
		if (Words(head).Contains("unsafe"))
		{
			return true;
		}

		string text = line.Trim();
		string parameters = CharAfterHead(text, head) == '(' ? Brackets.GetContents(text, AfterHead(text, head)) : "";
		// The symbol of "operator *" is not a pointer type.
		List<string> words = Words(head);
		return words.Where((w, i) => w != _g493._g525 + "*" && (i == 0 || words[i - 1] != _g493._g525)).Any(w => w.EndsWith("*") || w.Contains("*>")) || CodeText.SplitTopLevel(parameters, ',', true).Any(p => Words(p.Trim()).Any(w => w.EndsWith("*")));
	}

	/// <summary>
	/// True for a foreach statement, with or without "await".
	/// </summary>
	public static bool _g1279(string line, out bool containsAwait)
	{
		string text = line.TrimStart();
		containsAwait = CodeText.StartsWith(text, "await ");
		if (containsAwait)
		{
			text = text.Substring(6).TrimStart();
		}

		return CodeText.StartsWith(text, _g493._g514) && CodeText.NextNonSpaceChar(text, _g493._g514.Length) == '(';
	}

	/// <summary>
	/// The name and delegate type of an event declaration "public event EventHandler&lt;T&gt; Changed;".
	/// </summary>
	public static void _g1280(string line, out string eventName, out string delegateType)
	{
		List<string> rest = WordsWithoutModifiers(line);
		eventName = rest.Count >= 3 && rest[0] == "event" ? rest[rest.Count - 1] : "";
		delegateType = rest.Count >= 3 && rest[0] == "event" ? string.Join(" ", rest.Skip(1).Take(rest.Count - 2)) : "";
	}

	/// <summary>
	/// True when a base-list entry is an interface: a user delegate interface of that arity or a
	/// name following the I-prefix convention.
	/// </summary>
	public static bool Copyright_LorriVik_g1281(string typeName, int typeParameterCount)
	{
		if (_g4429._g4050.Copyright_LorriVik_g1281(typeName, typeParameterCount))
		{
			return true;
		}

		string simpleName = typeName.Substring(typeName.LastIndexOf('.') + 1);
		return simpleName.Length > 1 && simpleName[0] == 'I' && char.IsUpper(simpleName[1]);
	}

	/// <summary>
	/// The type of an expression when it can be told from the text: a recorded local variable, a
	/// literal, a cast or an object creation; otherwise "".
	/// </summary>
	public static string _g1285(string expression)
	{
		string text = expression.Trim();
		if (text.Length == 0)
		{
			return "";
		}

		if (localTypes.TryGetValue(text, out string type))
		{
			return type;
		}

		if (CodeText.IsStringLiteral(text) || text.StartsWith("$\"") || text.StartsWith("@\""))
		{
			return "string";
		}

		if (CodeText.IsCharLiteral(text))
		{
			return "char";
		}

		if (CodeText.IsBooleanLiteral(text))
		{
			return "bool";
		}

		if (char.IsDigit(text[0]) || text[0] == '-' && text.Length > 1 && char.IsDigit(text[1]))
		{
			string lower = text.ToLowerInvariant();
			if (lower.EndsWith("m"))
			{
				return "decimal";
			}
			if (lower.EndsWith("f"))
			{
				return "float";
			}
			if (lower.EndsWith("d") || text.Contains(".") || lower.Contains("e") && !lower.StartsWith("0x"))
			{
				return "double";
			}
			if (lower.EndsWith("l"))
			{
				return "long";
			}
			return "int";
		}

		if (CodeText.StartsWith(text, _g493._g522 + " "))
		{
			string created = text.Substring(_g493._g522.Length).Trim();
			int paren = CodeText.IndexOfCode(created, '(', 0);
			int brace = CodeText.IndexOfCode(created, '{', 0);
			int end = paren > -1 && (brace == -1 || paren < brace) ? paren : brace;
			return end > -1 ? created.Substring(0, end).Trim() : created;
		}

		if (text.StartsWith("("))
		{
			int close = Brackets.FindClosing(text, 0);
			string inner = close > -1 ? text.Substring(1, close - 1).Trim() : "";
			if (close > -1 && close < text.Length - 1 && inner.Length > 0 && inner.All(c => CodeText.IsWordChar(c) || c == '.' || c == '<' || c == '>' || c == '[' || c == ']' || c == ',' || c == ' ' || c == '?'))
			{
				return inner;
			}
		}

		return "";
	}

	/// <summary>
	/// The type parameters of a type or method header and their where constraints. The list is
	/// null when the header has no type parameters.
	/// </summary>
	public static void _g1287(string line, out List<string> typeParameters, out Dictionary<string, List<string>> constraints)
	{
		typeParameters = null;
		constraints = new Dictionary<string, List<string>>();
		_g1270(Head(line) == line.Trim() ? line : line.Trim(), out _, out string parameterList, out _, out string whereClauses);
		if (parameterList.Length == 0)
		{
			// A method header keeps its type parameters before the parameter list.
			string head = Head(line);
			if (head.EndsWith(">"))
			{
				int open = Brackets.FindOpeningAngle(head, head.Length - 1);
				parameterList = open > -1 ? head.Substring(open) : "";
			}
		}

		if (parameterList.Length > 2)
		{
			typeParameters = CodeText.SplitTopLevel(parameterList.Substring(1, parameterList.Length - 2), ',', true)
				.Select(p => Words(p.Trim()).LastOrDefault() ?? "").Where(p => p.Length > 0).ToList();
		}

		int where = CodeText.IndexOfWord(whereClauses, "where", 0, true);
		while (where > -1)
		{
			int nextWhere = CodeText.IndexOfWord(whereClauses, "where", where + 5, true);
			string clause = (nextWhere > -1 ? whereClauses.Substring(where + 5, nextWhere - where - 5) : whereClauses.Substring(where + 5)).Trim().TrimEnd('{').Trim();
			int colon = clause.IndexOf(':');
			if (colon > -1)
			{
				string parameter = clause.Substring(0, colon).Trim();
				constraints[parameter] = CodeText.SplitTopLevel(clause.Substring(colon + 1), ',', true).Select(c => c.Trim()).ToList();
			}

			where = nextWhere;
		}
	}
}
