using System;

// World-C names of the helpers that the C copy of the rewriter (_g1507) and of the type model
// (VariableTypeInfo) call. The C copy is the D copy renumbered, so each member forwards to the
// world-D helper with the same job: C number = D number + the offset named on each class.

/// <summary>Java type names and built-in types (D: _g3783, C = D + 8).</summary>
internal static class ElvaLin_g3791
{
	/// <summary>
	/// String members whose arguments may be chars; ConvertChars (_g1607) rewrites each call of
	/// them through the string-member converter.
	/// </summary>
	public static readonly string[] ElvaLin_g3836 = { ".IndexOf", ".LastIndexOf", ".IndexOfAny", ".LastIndexOfAny", ".Contains", ".Replace", ".PadLeft", ".PadRight", ".Trim", ".TrimStart", ".TrimEnd" };

	/// <summary>
	/// Members called on a char value (not on the char type); ConvertChars rewrites them for
	/// instance receivers only.
	/// </summary>
	public static readonly string[] _g3835 = { ".CompareTo", ".Equals", ".ToString" };

	/// <summary>True when the argument is a string value (literal or string-typed expression).</summary>
	public static bool _g3843(string expression) => _g3783._g3835(expression);

	/// <summary>True when the expression is an integer value (a radix or count argument).</summary>
	public static bool Copyright_LorriVik_g3846(string expression) => _g3783._g3838(expression);

	/// <summary>True for the numeric built-in types.</summary>
	public static bool _g3852(_g422 type) => _g3783._g3844(type);

	public static bool _g3863(string typeName) => _g3783._g3855(typeName);

	/// <summary>The built-in type a (Java or .NET) type name stands for.</summary>
	public static _g422 ElvaLin_g3866(string typeName) => _g3783._g3858(typeName);

	/// <summary>True for the names of primitive (non-numeric) built-in types.</summary>
	public static bool _g3869(string typeName) => _g3783.Copyright_LorriVik_g3861(typeName);

	/// <summary>The built-in type of an expression.</summary>
	public static _g422 _g3875(string expression) => _g3783._g3867(expression);
}

/// <summary>Expression scanner (D: Copyright_LorriVik_g3401, C = D + 9).</summary>
internal static class _g3410
{
	/// <summary>The expression that ends at position, bounded by the given precedence.</summary>
	public static string _g3472(string line, int position, _g3408 precedence) => Copyright_LorriVik_g3401._g3463(line, position, precedence);

	/// <summary>Splits a type into its name, type arguments and array suffix.</summary>
	public static void _g3449(string typeText, out string name, out string typeArguments, out string arraySuffix) => Copyright_LorriVik_g3401._g3440(typeText, out name, out typeArguments, out arraySuffix);

	/// <summary>True when a cast applied to the expression needs parentheses around it.</summary>
	public static bool _g3484(string expression) => Copyright_LorriVik_g3401._g3475(expression);

	public static bool _g3430(string typeName) => Copyright_LorriVik_g3401.Copyright_LorriVik_g3421(typeName);

	public static bool ElvaLin_g3431(string javaTypeName) => Copyright_LorriVik_g3401._g3422(javaTypeName);

	public static bool _g3444(string line, int start, int end) => Copyright_LorriVik_g3401._g3435(line, start, end);

	public static string _g3457(string name) => Copyright_LorriVik_g3401._g3448(name);

	/// <summary>
	/// Lookup key of a qualified type name: the name without type arguments, array suffix and
	/// spaces, as "System.Collections.Generic.List" for "System.Collections.Generic.List&lt;int&gt;".
	/// </summary>
	public static string _g3495(string name)
	{
		Copyright_LorriVik_g3401._g3440(name, out string typeName, out _, out _);
		return CodeText.RemoveWhitespace(typeName);
	}
}

/// <summary>Identifier and token scanning (D: Copyright_LorriVik_g2826, C = D + 10).</summary>
internal static class ElvaLin_g2836
{
	public static bool _g2838(char c) => Copyright_LorriVik_g2826._g2828(c);

	public static string _g2842(string text, int index) => Copyright_LorriVik_g2826._g2832(text, index);

	public static string ElvaLin_g2846(string text, int index) => Copyright_LorriVik_g2826.Copyright_LorriVik_g2836(text, index);

	/// <summary>
	/// True when the text found at index is code that starts a token there: not inside a literal
	/// or comment, and not the tail of a longer identifier.
	/// </summary>
	public static bool _g2844(string text, int index)
	{
		if (index < 0 || index >= text.Length || CodeText.IsWithinLiteral(text, index))
			return false;
		return index == 0 || !CodeText.IsWordChar(text[index]) || !CodeText.IsWordChar(text[index - 1]);
	}
}

/// <summary>Type-argument helpers (D: _g2798, C = D + 10).</summary>
internal static class _g2808
{
	/// <summary>Number of type arguments.</summary>
	public static int _g2817(string typeArguments) => _g2798._g2807(typeArguments);

	/// <summary>The (element) type named by the type arguments.</summary>
	public static string _g2823(string typeArguments) => _g2798._g2813(typeArguments);

	/// <summary>
	/// Lookup key of a type name in the custom type mappings: the name without type arguments
	/// and spaces.
	/// </summary>
	public static string _g2813(string name)
	{
		int open = name.IndexOf('<');
		return CodeText.RemoveWhitespace(open > -1 ? name.Substring(0, open) : name);
	}

	/// <summary>
	/// Applies a custom type mapping for the key (simpleKey or, when given, qualifiedKey) that the
	/// scope allows. This program defines no custom type mappings, so no mapping applies: the
	/// values stay as they are and false is returned.
	/// </summary>
	public static bool _g2812(string simpleKey, _g882 scope, string qualifiedKey, ref string typeName, ref string importName, ref string detail, bool useAlternate)
	{
		return false;
	}
}

/// <summary>Numeric and unsigned helpers (D: _g2899, C = D + 11).</summary>
internal static class _g2910
{
	/// <summary>True when values of the type need a conversion (an unsigned kind) in Java.</summary>
	public static bool _g2937(_g422 type, out _g2909 conversion) => _g2899.Copyright_LorriVik_g2926(type, out conversion);

	/// <summary>The Java wrapper class of a primitive type name.</summary>
	public static string _g2944(string typeName) => _g2899._g2933(typeName);

	public static void ElvaLin_g2931(ref string typeArguments) => _g2899._g2920(ref typeArguments);

	/// <summary>The Java default value of a type name.</summary>
	public static string _g2949(string typeName) => _g2899._g2938(typeName);

	public static void _g2963(ref string line, string name, string typeName, int start, int end) => _g2899._g2952(ref line, name, typeName, start, end);

	public static void _g2939(ref string line, _g2909 conversion, string name, ref int start, ref int end) => _g2899._g2928(ref line, conversion, name, ref start, ref end);
}

/// <summary>Java name of a .NET type (D: _g4572, C = D + 13).</summary>
internal static class _g4585
{
	public static string _g4588(string typeName) => _g4572._g4575(typeName);
}

/// <summary>Mapped namespace and class of a type (D: _g1070, C = D + 5).</summary>
internal static class _g1075
{
	public static bool ElvaLin_g1081(string typeName, string typeArguments, out string mappedName, out string mappedTypeArguments) => _g1070.Copyright_LorriVik_g1076(typeName, typeArguments, out mappedName, out mappedTypeArguments);
}

/// <summary>Type-argument normalisation of the type context (D: _g4223, C = D + 11).</summary>
internal static class _g4234
{
	public static void ElvaLin_g4271(ref string typeArguments) => _g4223._g4260(ref typeArguments);
}

/// <summary>Helper-class registry of library types (D: _g1474, C = D + 6, members + 4).</summary>
internal static class _g1480
{
	/// <summary>True for an enum or struct the converted code declares (a nullable of it is used without ".Value").</summary>
	public static bool _g137(string typeName) => _g1474._g133(typeName);

	/// <summary>The indexers a library type of that name and arity has, or null.</summary>
	public static System.Collections.Generic.List<ElvaLin_g771> _g133(string typeName, int typeArgumentCount) => _g1474._g129(typeName, typeArgumentCount);
}

/// <summary>Operator overloads of a type applied to one operand (D: _g693, C = D + 4).</summary>
internal static class _g697
{
	public static void _g703(ref string line, string operand, string typeName, System.Collections.Generic.List<_g700> operators, System.Collections.Generic.List<string> lines, ref int lineIndex, ref int start, ref int end) => _g693._g699(ref line, operand, typeName, operators, lines, ref lineIndex, ref start, ref end);
}

/// <summary>Java imports of the current file (D: _g313, C = D + 4).</summary>
internal static class _g317
{
	/// <summary>Records that the file needs the import of the (java.io / java.nio.file) class.</summary>
	public static void _g320(string className) => _g313.Copyright_LorriVik_g316(className);
}

/// <summary>Using directives of the current file (D: _g472, C = D + 4).</summary>
internal static class ElvaLin_g476
{
	/// <summary>True when the file has a using directive for the namespace.</summary>
	public static bool _g499(string namespaceName) => _g472._g495(namespaceName);
}

/// <summary>Layout constants (D: Copyright_LorriVik_g4061, C = D + 11).</summary>
internal static class _g4072
{
	/// <summary>One level of indentation.</summary>
	public static string _g4084 => Copyright_LorriVik_g4061._g4073;
}

/// <summary>Bracket scanning around an expression (D: _g1363, C = D + 6).</summary>
internal static class _g1369
{
	public static bool _g1398(string line, int start, int end, out int innerStart, out int innerEnd) => _g1363._g1392(line, start, end, out innerStart, out innerEnd);
}

/// <summary>Method-member rewrites of a typed value (D: Copyright_LorriVik_g3086, C = D + 10).</summary>
internal static class ElvaLin_g3096
{
	public static bool _g3107(ref string line, System.Collections.Generic.List<_g3069> members, string name, ref int start, ref int end, System.Collections.Generic.List<string> lines, ref int lineIndex, System.Text.StringBuilder output, bool supportsIncrement, bool supportsDecrement, out _g3069 member) => Copyright_LorriVik_g3086._g3098(ref line, members, name, ref start, ref end, lines, ref lineIndex, output, supportsIncrement, supportsDecrement, out member, null);
}

/// <summary>Declaration scanning of a delegate or lambda assignment (D: Copyright_LorriVik_g1286, C = D + 6).</summary>
internal static class _g1292
{
	public static void _g1294(string line, int position, out string declarationType, out bool isArray, out int parameterPosition, out int bodyPosition, out bool hasArrow) => Copyright_LorriVik_g1286._g1288(line, position, out declarationType, out isArray, out parameterPosition, out bodyPosition, out hasArrow);
}

/// <summary>Identifier renaming (D: _g2839, C = D + 10).</summary>
internal static class _g2849
{
	/// <summary>How identifiers are renamed (None: not at all).</summary>
	public static _g2838 ElvaLin_g2861 => _g2839._g2853;

	/// <summary>The Java name of a method name when it has to change; false when it keeps its name.</summary>
	public static bool _g2898(string methodName, out string javaName) => _g2839._g2887(methodName, false, out javaName);
}

/// <summary>
/// User symbol table under its world-C name (D: _g4527._g4183, the A table _g4429._g4050); the
/// members are the D ones renumbered (C = D + 9 for the 3000s, + 13 for the 4000s, + 4 below 1000).
/// </summary>
internal sealed class _g4540
{
	public static readonly _g4540 _g4194 = new _g4540();

	private _g4540()
	{
	}

	public bool _g142(string typeName) => _g4527._g4183._g138(typeName);

	public System.Collections.Generic.List<ElvaLin_g771> ElvaLin_g236(string typeName, int typeArgumentCount) => _g4527._g4183._g232(typeName, typeArgumentCount);

	public _g4173 ElvaLin_g4581(string typeName, int typeArgumentCount) => _g4527._g4183._g4568(typeName, typeArgumentCount);

	public bool _g3339(string typeName, int typeArgumentCount, out _g4445 declaration) => _g4527._g4183._g3330(typeName, typeArgumentCount, out declaration);

	public void _g3343(string typeName, int typeArgumentCount, System.Collections.Generic.HashSet<_g450> members) => _g4527._g4183._g3334(typeName, typeArgumentCount, members);

	public void _g3344(string typeName, int typeArgumentCount, System.Collections.Generic.HashSet<_g450> members) => _g4527._g4183._g3335(typeName, typeArgumentCount, members);

	public bool _g3374(string name) => _g4527._g4183._g3365(name);

	public System.Collections.Generic.List<_g700> _g4567(string typeName, int typeArgumentCount, out bool complete) => _g4527._g4183._g4554(typeName, typeArgumentCount, out complete);

	public bool ElvaLin_g3396(string typeName) => _g4527._g4183._g3387(typeName);
}

/// <summary>Library-type registry under its world-C name (D: _g4182._g4183, C = D + 11 / + 4).</summary>
internal sealed class _g4193
{
	public static readonly _g4193 _g4194 = new _g4193();

	private _g4193()
	{
	}

	public _g4173 _g4198(string genericName, int typeArgumentCount) => ReferencedTypes.Instance._g4187(genericName, typeArgumentCount);

	public _g4173 _g4199(string aliasName, int typeArgumentCount) => ReferencedTypes.Instance._g4188(aliasName, typeArgumentCount);

	public System.Collections.Generic.List<ElvaLin_g771> _g134(string genericName, int typeArgumentCount) => ReferencedTypes.Instance._g130(genericName, typeArgumentCount);

	public System.Collections.Generic.List<ElvaLin_g771> _g135(string aliasName, int typeArgumentCount) => ReferencedTypes.Instance.Copyright_LorriVik_g131(aliasName, typeArgumentCount);

	public System.Collections.Generic.HashSet<Copyright_LorriVik_g801> _g145(string typeName, int typeArgumentCount) => ReferencedTypes.Instance.Copyright_LorriVik_g141(typeName, typeArgumentCount);

	public bool _g4197(string typeName) => ReferencedTypes.Instance.Copyright_LorriVik_g4186(typeName);
}

/// <summary>Current-file layout state under its world-C name (D: _g4379._g4183, C = D + 11 / + 9).</summary>
internal sealed class _g4390
{
	public static readonly _g4390 _g4194 = new _g4390();

	private _g4390()
	{
	}

	/// <summary>Indentation level of the line being converted.</summary>
	public int _g3287 => _g4379._g4183._g3278;
}

/// <summary>
/// Scope key of a typed value in world C: where the value was declared and which custom type
/// mappings apply to it (_g888 by simple name, _g889 by qualified name). The program defines no
/// custom type mappings, so a key applies none.
/// </summary>
internal sealed class _g882
{
	public bool _g888 { get; }

	public bool _g889 { get; }
}

/// <summary>The string rewriter's name for the token tests.</summary>
internal static class Characters
{
	public static bool MatchAt(string text, int index) => ElvaLin_g2836._g2844(text, index);

	public static bool IsExternalText(char c) => ElvaLin_g2836._g2838(c);
}
