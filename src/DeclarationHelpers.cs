using System;
using System.Collections.Generic;
using System.Linq;
using CalnoTia.ConverterCsToJava;

// The helpers StatementConverter (member headers and parameter lists) and MainConversionMethods
// call under their readable names. Parsing of declarations is done by the statement classifier
// _g1215; modifier, constraint and attribute work by MainConversionMethods and _g4089; symbols by
// the user symbol table _g4429.

/// <summary>
/// Declaration parsing as StatementConverter names it; the statement classifier _g1215 holds the
/// logic.
/// </summary>
internal static class HelperFunctions
{
	public static bool IsStatic(string line) => _g1215.Copyright_LorriVik_g1266(line);

	/// <summary>The declared (return) type of a member header, without modifiers and name.</summary>
	public static string GetReturnType(string line) => _g1215._g1267(line);

	/// <summary>The access modifier of a declaration ("public", "protected internal" …), or "".</summary>
	public static string GetAccessModifier(string line) => _g1215._g1248(line);

	/// <summary>Index of the '(' of the parameter list, or -1 (property, indexer).</summary>
	public static int IndexOfParameterListStart(string line) => _g1215.Copyright_LorriVik_g1261(line);

	/// <summary>Which accessors an accessor block "{ get; set; }" declares.</summary>
	public static void GetAccessors(string accessorBlock, out bool hasGetter, out bool hasSetter) => _g1215._g1265(accessorBlock, out hasGetter, out hasSetter);

	/// <summary>The method name an operator header was given by OperatorConversions.</summary>
	public static string GetOperatorMethodName(string line) => _g1215._g1269(line);

	/// <summary>
	/// Splits one C# parameter, such as "[In] ref List&lt;int&gt;[] items = null", into name
	/// ("items"), type arguments ("&lt;int&gt;"), type ("List"), array part ("[]"), modifiers
	/// ("[In] ref": attribute sections and ref, out, params) and default value ("null").
	/// isExtensionTarget is set for "this"; isReadOnly for an "in" (or readonly) parameter, which
	/// becomes a final Java parameter. "__arglist" sets isArgList. A parameter of one word (an
	/// untyped lambda parameter) gives an empty name.
	/// </summary>
	public static void ParseParameter(string parameter, out string name, out string genericPart, out string typeName, out string arrayPart, out string modifiers,
		out bool isExtensionTarget, out string defaultValue, out bool isArgList, out bool isReadOnly)
	{
		string text = parameter.Trim();
		name = "";
		genericPart = "";
		typeName = "";
		arrayPart = "";
		modifiers = "";
		isExtensionTarget = false;
		defaultValue = "";
		isArgList = text == "__arglist";
		isReadOnly = false;
		if (isArgList)
		{
			return;
		}

		int equalsIndex = CodeText.IndexOfCode(text, "=", 0, false, true);
		if (equalsIndex > -1)
		{
			defaultValue = text.Substring(equalsIndex + 1).Trim();
			text = text.Substring(0, equalsIndex).Trim();
		}

		// Attribute sections are kept in the modifiers text, where the caller looks for them.
		List<string> modifierParts = new List<string>();
		while (text.StartsWith("["))
		{
			int close = Brackets.FindClosing(text, 0);
			if (close == -1)
			{
				break;
			}
			modifierParts.Add(text.Substring(0, close + 1));
			text = text.Substring(close + 1).TrimStart();
		}

		List<string> words = TypeParser.SplitWords(text);
		while (words.Count > 1)
		{
			string word = words[0];
			if (word == "this")
			{
				isExtensionTarget = true;
			}
			else if (word == "in" || word == "readonly")
			{
				isReadOnly = true;
			}
			else if (word == "ref" || word == "out" || word == "params")
			{
				modifierParts.Add(word);
			}
			else if (word != "scoped")
			{
				break;
			}
			words.RemoveAt(0);
		}
		modifiers = string.Join(" ", modifierParts);

		if (words.Count < 2)
		{
			return;
		}
		name = words[words.Count - 1];
		TypeSplitter.SplitType(string.Join(" ", words.Take(words.Count - 1)), out typeName, out genericPart, out arrayPart);
	}
}

/// <summary>
/// First, character-level clean-up of a member header before StatementConverter parses it.
/// </summary>
internal static class CharHelperClass
{
	/// <summary>
	/// Normalises the spacing of the header (runs of spaces outside literals become one) and
	/// removes "unsafe", which Java has no use for.
	/// </summary>
	public static void CSharpToJava(ref string line)
	{
		string indentation = CodeText.GetIndentation(line);
		string text = line.Substring(indentation.Length);
		CodeText.CollapseSpaces(ref text);
		text = CodeText.ReplaceWord(text, "unsafe ", "", false, true);
		line = indentation + text;
	}

	/// <summary>
	/// Removes the readonly modifier of a member header (readonly struct members); true when one
	/// was removed.
	/// </summary>
	public static bool RemoveReadOnlyModifier(ref string line)
	{
		int parameterListStart = HelperFunctions.IndexOfParameterListStart(line);
		int index = CodeText.IndexOfWord(line, Keywords.ReadOnly, 0, true);
		if (index == -1 || (parameterListStart > -1 && index > parameterListStart))
		{
			return false;
		}
		line = CodeText.ReplaceAt(line, index, Keywords.ReadOnly.Length, "");
		CodeText.CollapseSpaces(ref line);
		return true;
	}

	/// <summary>
	/// Normalises a one-line property header so its accessors read "{ get; private set; }":
	/// one space around braces and none before ';'.
	/// </summary>
	public static void NormalizePropertyLine(ref string line)
	{
		int openBraceIndex = CodeText.IndexOfCode(line, '{', 0);
		if (openBraceIndex == -1)
		{
			return;
		}
		int closeBraceIndex = Brackets.FindClosing(line, openBraceIndex);
		if (closeBraceIndex == -1)
		{
			return;
		}
		string accessors = line.Substring(openBraceIndex + 1, closeBraceIndex - openBraceIndex - 1);
		CodeText.CollapseSpaces(ref accessors);
		accessors = accessors.Replace(" ;", ";").Trim();
		line = line.Substring(0, openBraceIndex).TrimEnd() + " { " + accessors + " }" + line.Substring(closeBraceIndex + 1);
	}
}

/// <summary>
/// Modifier, constraint and attribute conversions of member headers and of the overloads
/// StatementConverter writes for optional parameters.
/// </summary>
internal static class CommonInitialConversions
{
	/// <summary>C# access modifiers to Java (MainConversionMethods.ConvertAccessModifiers).</summary>
	public static void ConvertModifiers(ref string line, bool isTopLevelType, bool isMember) => MainConversionMethods.ConvertAccessModifiers(ref line, isTopLevelType, isMember);

	/// <summary>Folds a where clause into the type parameter list.</summary>
	public static void AddGenericConstraints(ref string typeParameters, string constraintClause) => MainConversionMethods.ConvertGenericConstraints(ref typeParameters, constraintClause);

	/// <summary>Splits the leading attribute sections off (see _g4089._g4100).</summary>
	public static void RemoveAttributes(ref string line, out AttributeInfo attributes, out string remainder) => _g4089._g4100(ref line, out attributes, out remainder);

	/// <summary>
	/// Method-only modifiers: "extern" becomes "native"; "async" and "unsafe" have no Java
	/// counterpart and are removed.
	/// </summary>
	public static void ConvertMethodModifiers(ref string line)
	{
		int parameterListStart = HelperFunctions.IndexOfParameterListStart(line);
		string header = parameterListStart > -1 ? line.Substring(0, parameterListStart) : line;
		string rest = line.Substring(header.Length);
		header = CodeText.ReplaceWord(header, "extern", "native", false, true);
		header = CodeText.ReplaceWord(header, "async ", "", false, true);
		header = CodeText.ReplaceWord(header, "unsafe ", "", false, true);
		line = header + rest;
	}

	/// <summary>
	/// Modifiers of an overload written for optional parameters: in a static class every method
	/// must be static in Java; override and virtual do not carry over to the new overload.
	/// </summary>
	public static void ConvertOverloadModifiers(ref string line, bool isStatic, bool isConstructor, bool isStaticClass)
	{
		line = CodeText.ReplaceWord(line, Keywords.Override + " ", "", false, true);
		line = CodeText.ReplaceWord(line, Keywords.Virtual + " ", "", false, true);
		if (isStaticClass && !isStatic && !isConstructor)
		{
			string access = HelperFunctions.GetAccessModifier(line);
			int index = access.Length > 0 ? CodeText.IndexOfWord(line, access, 0, true) : -1;
			line = index > -1 ? line.Insert(index + access.Length, " " + Keywords.Static) : CodeText.GetIndentation(line) + Keywords.Static + " " + line.TrimStart();
		}
	}

	/// <summary>Single spaces outside literals and no trailing white space.</summary>
	public static void FinalizeLine(ref string line)
	{
		string indentation = CodeText.GetIndentation(line);
		string text = line.Substring(indentation.Length).TrimEnd();
		CodeText.CollapseSpaces(ref text);
		line = indentation + text;
	}
}

/// <summary>Type names and array declarators of generated declarations and calls.</summary>
internal static class DeclarationConversions
{
	/// <summary>
	/// Replaces C# type keywords and System type names by their Java names (see TypeMapper); in a
	/// declaration a nullable value type ("int?") also becomes its wrapper ("Integer").
	/// </summary>
	public static void ConvertTypeNames(ref string text, bool isDeclaration)
	{
		if (isDeclaration)
		{
			foreach (string valueType in TypeMapper.ValueTypeNames)
			{
				text = CodeText.ReplaceCode(text, valueType + "?", BoxedTypes.ToBoxedType(valueType), true, true, true);
			}
		}
		foreach (string csName in TypeMapper.CSharpNames)
		{
			text = CodeText.ReplaceWord(text, csName, TypeMapper.ToJavaType(csName), true, true);
		}
	}

	/// <summary>Rectangular array declarators "[,]" become Java's nested "[][]".</summary>
	public static void ConvertArrayDeclarations(ref string text)
	{
		int index = CodeText.IndexOfCode(text, "[,", 0, false, true);
		while (index > -1)
		{
			int close = Brackets.FindClosing(text, index);
			if (close == -1)
			{
				break;
			}
			string inner = text.Substring(index + 1, close - index - 1);
			if (inner.Trim(',', ' ').Length == 0)
			{
				int rank = inner.Count(c => c == ',') + 1;
				text = CodeText.ReplaceAt(text, index, close - index + 1, CodeText.Repeat(rank, "[]"));
			}
			index = CodeText.IndexOfCode(text, "[,", index + 1, false, true);
		}
	}
}

/// <summary>Operator declarations become named static methods.</summary>
internal static class OperatorConversions
{
	/// <summary>
	/// "public static Money operator +(Money a, Money b)" becomes "public static Money
	/// opAdd(Money a, Money b)", with the method names the operator-call rewriter
	/// (OperatorOverloadCall) calls; a conversion operator "explicit operator int(Money m)"
	/// becomes "int opExplicitInt(Money m)" ("opImplicit…" for implicit ones).
	/// </summary>
	public static void ConvertOperatorDeclaration(ref string line)
	{
		int operatorIndex = CodeText.IndexOfWord(line, Keywords.Operator, 0, true);
		int open = operatorIndex > -1 ? CodeText.IndexOfCode(line, '(', operatorIndex) : -1;
		if (open == -1)
		{
			return;
		}
		string parameters = Brackets.GetContents(line, open);
		int parameterCount = parameters.Trim().Length == 0 ? 0 : CodeText.SplitTopLevel(parameters, ',', true).Length;
		string beforeOperator = line.Substring(0, operatorIndex).TrimEnd();
		string symbol = line.Substring(operatorIndex + Keywords.Operator.Length, open - operatorIndex - Keywords.Operator.Length).Trim();

		bool isExplicit = CodeText.MatchesBefore(beforeOperator, -1, "explicit", false, true, true);
		bool isImplicit = CodeText.MatchesBefore(beforeOperator, -1, "implicit", false, true, true);
		if (isExplicit || isImplicit)
		{
			// The target type follows "operator"; it becomes the return type.
			string modifiers = beforeOperator.Substring(0, beforeOperator.Length - (isExplicit ? "explicit" : "implicit").Length).TrimEnd();
			string castName = OperatorMethods.ReplacementExplicitCastMethodName(symbol);
			if (isImplicit)
			{
				castName = "opImplicit" + castName.Substring("opExplicit".Length);
			}
			line = modifiers + " " + symbol + " " + castName + line.Substring(open);
			return;
		}

		string methodName = "";
		foreach (OperatorKind kind in Enum.GetValues(typeof(OperatorKind)))
		{
			if (OperatorMethods.OperatorSymbol(kind) != symbol)
			{
				continue;
			}
			// "+" and "-" are binary with two parameters and unary with one.
			if ((symbol == "+" || symbol == "-") && OperatorMethods.IsBinaryOperator(kind) != (parameterCount == 2))
			{
				continue;
			}
			methodName = OperatorMethods.MethodNameForOperator(kind);
			break;
		}
		if (methodName.Length == 0)
		{
			ConversionNotes.Add(Conversion_Exception_Kind.OperatorOverloadNotConverted);
			return;
		}
		line = beforeOperator + " " + methodName + line.Substring(open);
	}
}

/// <summary>Getter and setter names of converted properties and their backing fields.</summary>
internal static class PropertyNaming
{
	/// <summary>Backing field names handed out, per type and property.</summary>
	private static readonly Dictionary<string, string> BackingFields = new Dictionary<string, string>();

	/// <summary>
	/// Accessors written for properties, per type, property and "get" or "set": the later passes
	/// read the converted text, where a property is left only as its accessor methods.
	/// </summary>
	private static readonly HashSet<string> Accessors = new HashSet<string>();

	/// <summary>The getter name of a property; the getter is recorded for the current type.</summary>
	public static string GetterName(string propertyName) => Record(propertyName, "get");

	/// <summary>The setter name of a property; the setter is recorded for the current type.</summary>
	public static string SetterName(string propertyName) => Record(propertyName, "set");

	/// <summary>
	/// True when the first pass wrote this accessor ("get" or "set") for a property of the type.
	/// </summary>
	public static bool IsAccessor(string typeName, string propertyName, string accessor) => Accessors.Contains(typeName + "." + propertyName + ":" + accessor);

	private static string Record(string propertyName, string accessor)
	{
		string name = propertyName.TrimStart('@');
		Accessors.Add(_g4249._g4050._g3195() + "." + name + ":" + accessor);
		return accessor + name;
	}

	/// <summary>
	/// The backing field name already given to this property of the current type, so a property
	/// converted again (a nested pass or a partial type) keeps one field; with register set a new
	/// property is recorded under the standard name ("tempConverterPrivatePrefix" and the
	/// property name) and false is returned for it this first time.
	/// </summary>
	public static bool TryGetBackingFieldName(string propertyName, bool register, out string fieldName)
	{
		string key = _g4249._g4050._g3195() + "." + propertyName;
		if (BackingFields.TryGetValue(key, out fieldName))
		{
			return true;
		}
		if (register)
		{
			BackingFields[key] = "tempConverterPrivatePrefix" + propertyName.TrimStart('@');
		}
		fieldName = "";
		return false;
	}
}

/// <summary>Splitting of declarations into words and the type at their end.</summary>
internal static class TypeParser
{
	/// <summary>
	/// The type that ends the text, with its type arguments, array part and nullable mark:
	/// "public static Dictionary&lt;string, int&gt;[]" gives "Dictionary&lt;string, int&gt;[]".
	/// </summary>
	public static string GetTrailingType(string text)
	{
		List<string> words = SplitWords(text);
		return words.Count > 0 ? words[words.Count - 1] : "";
	}

	/// <summary>
	/// Splits at spaces that are outside brackets (so "Dictionary&lt;string, int&gt;" and a tuple
	/// type stay one word); each word is the text as written, so the last one is a suffix of the
	/// trimmed text.
	/// </summary>
	public static List<string> SplitWords(string text)
	{
		List<string> words = new List<string>();
		int depth = 0;
		int start = 0;
		string trimmed = text.Trim();
		for (int i = 0; i < trimmed.Length; i++)
		{
			char c = trimmed[i];
			if (c == '<' || c == '(' || c == '[')
			{
				depth++;
			}
			else if ((c == '>' || c == ')' || c == ']') && depth > 0)
			{
				depth--;
			}
			else if (c == ' ' && depth == 0)
			{
				// "List <int>" and "int []" belong together.
				char next = CodeText.NextNonSpaceChar(trimmed, i);
				if (next == '<' || next == '[' || next == '?')
				{
					continue;
				}
				if (i > start)
				{
					words.Add(trimmed.Substring(start, i - start));
				}
				start = i + 1;
			}
		}
		if (start < trimmed.Length)
		{
			words.Add(trimmed.Substring(start));
		}
		return words;
	}
}

/// <summary>Splits a type into its name, type argument list and array part.</summary>
internal static class TypeSplitter
{
	/// <summary>"List&lt;int&gt;[]" gives "List", "&lt;int&gt;" and "[]"; a nullable mark stays on the name.</summary>
	public static void SplitType(string type, out string baseType, out string typeArguments, out string arraySuffix)
	{
		string text = type.Trim();
		typeArguments = "";
		arraySuffix = "";
		int angle = text.IndexOf('<');
		int bracket = text.IndexOf('[');
		if (angle > -1 && (bracket == -1 || angle < bracket))
		{
			int close = Brackets.FindClosingAngle(text, angle);
			if (close > -1)
			{
				typeArguments = text.Substring(angle, close - angle + 1);
				arraySuffix = text.Substring(close + 1).Trim();
				baseType = text.Substring(0, angle).Trim();
				return;
			}
		}
		if (bracket > -1)
		{
			arraySuffix = text.Substring(bracket);
			baseType = text.Substring(0, bracket).Trim();
			return;
		}
		baseType = text;
	}
}

/// <summary>C# type names and their Java names.</summary>
internal static class TypeMapper
{
	private static readonly Dictionary<string, string> JavaNames = new Dictionary<string, string>
	{
		{ "string", "String" }, { "System.String", "String" },
		{ "object", "Object" }, { "System.Object", "Object" }, { "dynamic", "Object" },
		{ "bool", "boolean" }, { "System.Boolean", "boolean" },
		{ "sbyte", "byte" }, { "System.SByte", "byte" }, { "System.Byte", "byte" },
		{ "ushort", "short" }, { "System.Int16", "short" }, { "System.UInt16", "short" },
		{ "uint", "int" }, { "System.Int32", "int" }, { "System.UInt32", "int" },
		{ "ulong", "long" }, { "System.Int64", "long" }, { "System.UInt64", "long" },
		{ "System.Single", "float" }, { "System.Double", "double" }, { "System.Char", "char" },
		{ "decimal", "java.math.BigDecimal" }, { "System.Decimal", "java.math.BigDecimal" },
	};

	/// <summary>The C# names TypeMapper converts.</summary>
	public static IEnumerable<string> CSharpNames => JavaNames.Keys;

	/// <summary>The C# value type keywords (those with a nullable form).</summary>
	public static readonly string[] ValueTypeNames = { "bool", "byte", "sbyte", "char", "short", "ushort", "int", "uint", "long", "ulong", "float", "double", "decimal" };

	/// <summary>
	/// The Java name of a C# type name (a nullable value type gets its wrapper); other names are
	/// returned unchanged. The main pass's type names (_g4474) hold the table.
	/// </summary>
	public static string ToJavaType(string typeName) => _g4474._g4477(typeName);
}

/// <summary>Java wrapper classes of primitive types, for type arguments and nullable values.</summary>
internal static class BoxedTypes
{
	private static readonly Dictionary<string, string> Wrappers = new Dictionary<string, string>
	{
		{ "bool", "Boolean" }, { "boolean", "Boolean" }, { "byte", "Byte" }, { "sbyte", "Byte" }, { "char", "Character" },
		{ "short", "Short" }, { "ushort", "Short" }, { "int", "Integer" }, { "uint", "Integer" }, { "long", "Long" },
		{ "ulong", "Long" }, { "float", "Float" }, { "double", "Double" }, { "decimal", "java.math.BigDecimal" },
	};

	/// <summary>"int" gives "Integer", "bool" "Boolean"; other types are returned unchanged.</summary>
	public static string ToBoxedType(string typeName) => Wrappers.TryGetValue(typeName.Trim(), out string wrapper) ? wrapper : typeName;
}

/// <summary>
/// The method scope of the header being converted: its parameters and the Java name the method
/// gets; the user symbol table _g4429 holds them.
/// </summary>
internal sealed class MethodScope
{
	public static MethodScope Instance { get; } = new MethodScope();

	private MethodScope() {}

	/// <summary>The Java name the symbol table gave the method whose header is being converted.</summary>
	public bool TryGetRenamedMethod(out string javaName, out RenamedMethodInfo reason) => _g4429._g4050._g3273(out javaName, out reason);

	/// <summary>Registers a parameter (or the value access of a ref/out holder) as a local variable.</summary>
	public VariableInfo AddVariable(string name, string typeArguments, string arraySuffix, bool flag, string typeName, bool isStatic, int scopeLevel, bool option,
		ParameterTypeKind streamKind) => VariableInfo.From(_g4429._g4050._g4448(name, typeArguments, arraySuffix, flag, typeName, isStatic, scopeLevel, option, streamKind));
}

/// <summary>Stream parameters: which java.io class a System.IO stream parameter becomes.</summary>
internal static class ParameterTypeAnalyzer
{
	/// <summary>The stream kind of a parameter, from its type and its uses in the following lines.</summary>
	public static ParameterTypeKind Analyze(string typeName, string name, List<string> lines, int lineIndex) => JavaStreamConversion.DetermineStreamType(typeName, name, lines, lineIndex);

	public static string GetReplacementType(ParameterTypeKind kind) => JavaStreamConversion.GetJavaStreamClassName(kind);
}

/// <summary>Converts a default parameter value to Java for the parameter's Java type.</summary>
internal sealed class ExpressionConverter
{
	private readonly string javaType;
	private readonly string typeArguments;
	private readonly string arraySuffix;

	public ExpressionConverter(string javaType, string typeArguments, string arraySuffix)
	{
		this.javaType = javaType;
		this.typeArguments = typeArguments;
		this.arraySuffix = arraySuffix;
	}

	/// <summary>
	/// "default" and "default(T)" become the type's default value, "string.Empty" becomes "",
	/// numeric literal suffixes follow the Java type (m and u suffixes removed, L for long, f
	/// for float) and a decimal literal becomes a BigDecimal.
	/// </summary>
	public void ConvertExpression(ref string expression, string qualifier, bool isStatement, bool keepCasts)
	{
		string text = expression.Trim();
		if (text == "default" || CodeText.StartsWith(text, "default("))
		{
			text = arraySuffix.Length > 0 || typeArguments.Length > 0 ? "null" : DefaultValue(javaType);
		}
		else if (text == "string.Empty" || text == "String.Empty")
		{
			text = "\"\"";
		}
		else if (NumberHelper.IsNumericLiteral(text) && arraySuffix.Length == 0)
		{
			string digits = text.TrimEnd('m', 'M', 'u', 'U', 'l', 'L', 'f', 'F', 'd', 'D');
			if (CodeText.StartsWith(text, "0x") || CodeText.StartsWith(text, "0X"))
			{
				digits = text.TrimEnd('u', 'U', 'l', 'L');
			}
			switch (javaType)
			{
				case "long":
					text = digits + "L";
					break;
				case "float":
					text = digits + "f";
					break;
				case "java.math.BigDecimal":
					text = "new java.math.BigDecimal(\"" + digits + "\")";
					break;
				default:
					text = digits;
					break;
			}
		}
		expression = qualifier + text;
	}

	/// <summary>The default value of a Java primitive type; null for any other type (BigDecimal included).</summary>
	private static string DefaultValue(string javaType) => _g4249._g4050._g3180(javaType) ? _g2807.Copyright_LorriVik_g2856(javaType, "", false) : "null";
}

/// <summary>Brace matching over lines.</summary>
internal static class BlockHelper
{
	/// <summary>
	/// The index of the line holding the '}' that closes the first block opened at or after line
	/// startIndex (braces in literals and comments do not count), or -1.
	/// </summary>
	public static int FindClosingBraceLine(List<string> lines, int startIndex) => FindClosingBraceLine(lines, startIndex, 0);

	/// <summary>
	/// The index of the line holding the '}' that brings the brace depth, counted from line
	/// startIndex on from the given depth, back to zero, or -1. From depth 0, '}' before the first
	/// '{' do not count; from depth 1 the result is the end of the block enclosing startIndex.
	/// </summary>
	internal static int FindClosingBraceLine(List<string> lines, int startIndex, int depth)
	{
		bool opened = depth > 0;
		for (int index = Math.Max(startIndex, 0); index < lines.Count; index++)
		{
			string line = lines[index];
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
					opened = true;
				}
				else if (line[i] == '}' && opened && --depth == 0)
				{
					return index;
				}
			}
		}
		return -1;
	}
}

/// <summary>Modifier tests on declaration lines.</summary>
internal static class ModifierHelper
{
	private static readonly HashSet<string> ModifierWords = new HashSet<string>
	{
		"public", "private", "protected", "internal", "static", "abstract", "virtual", "override", "sealed", "extern", "unsafe", "async", "new", "readonly", "partial",
	};

	/// <summary>True when the first word of the line is a modifier.</summary>
	public static bool BeginsWithModifier(string line)
	{
		List<string> words = TypeParser.SplitWords(line);
		return words.Count > 0 && ModifierWords.Contains(words[0]);
	}

	/// <summary>The access modifier of a declaration, or "".</summary>
	public static string GetAccessModifier(string line) => _g1215._g1248(line);
}

/// <summary>
/// Converts a C# type as written in a type argument or declaration to Java. Global, so it is
/// found before System.ComponentModel.TypeConverter in MainConversionMethods.
/// </summary>
internal static class TypeConverter
{
	/// <summary>
	/// "Dictionary&lt;string, int&gt;" gives "java.util.HashMap&lt;String, Integer&gt;" (with the
	/// .NET to Java type replacements): the type name is mapped, its type arguments are converted
	/// and boxed, a nullable value type becomes its wrapper and "[,]" becomes "[][]".
	/// </summary>
	public static void ConvertType(ref string type)
	{
		string text = type.Trim();
		if (text.Length == 0)
		{
			return;
		}
		bool isNullable = text.EndsWith("?");
		TypeSplitter.SplitType(text.TrimEnd('?'), out string baseType, out string typeArguments, out string arraySuffix);
		if (typeArguments.Length > 0)
		{
			string[] arguments = CodeText.SplitTopLevel(typeArguments.Substring(1, typeArguments.Length - 2), ',', false);
			for (int i = 0; i < arguments.Length; i++)
			{
				string argument = arguments[i];
				ConvertType(ref argument);
				arguments[i] = BoxedTypes.ToBoxedType(argument);
			}
			typeArguments = "<" + string.Join(", ", arguments) + ">";
		}
		string javaBase = isNullable ? BoxedTypes.ToBoxedType(baseType) : baseType;
		javaBase = TypeMapper.ToJavaType(javaBase);
		string converted = javaBase + typeArguments;
		if (javaBase == baseType)
		{
			IdentifierConversion.ConvertMethodInvocationOrTypeCastOrObjectCreationExpression(ref converted, false);
		}
		DeclarationConversions.ConvertArrayDeclarations(ref arraySuffix);
		type = converted + arraySuffix;
	}
}
