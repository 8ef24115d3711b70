using System;
using System.Collections.Generic;

/// <summary>
/// Value types of the rewriter: Java wrapper classes and default values of primitive types,
/// unsigned masks, and the member rewrites that unsigned and enum values need.
/// </summary>
internal static class _g2899
{
	private static readonly Dictionary<string, string> WrapperNames = new Dictionary<string, string>
	{
		{"int", "Integer"}, {"long", "Long"}, {"short", "Short"}, {"byte", "Byte"}, {"sbyte", "Byte"},
		{"double", "Double"}, {"float", "Float"}, {"char", "Character"}, {"boolean", "Boolean"}, {"bool", "Boolean"},
		{"uint", "Integer"}, {"ulong", "Long"}, {"ushort", "Short"}, {"decimal", "java.math.BigDecimal"},
		{"System.Int32", "Integer"}, {"System.Int64", "Long"}, {"System.Int16", "Short"}, {"System.Byte", "Byte"}, {"System.SByte", "Byte"},
		{"System.Double", "Double"}, {"System.Single", "Float"}, {"System.Char", "Character"}, {"System.Boolean", "Boolean"},
		{"System.UInt32", "Integer"}, {"System.UInt64", "Long"}, {"System.UInt16", "Short"}, {"System.Decimal", "java.math.BigDecimal"},
	};

	/// <summary>
	/// The Java wrapper class of a primitive type name (a wrapper name gives itself), or "" when
	/// it has none.
	/// </summary>
	public static string _g2933(string typeName) => WrapperNames.TryGetValue(typeName.Trim(), out string wrapper) ? wrapper : WrapperNames.ContainsValue(typeName.Trim()) ? typeName.Trim() : "";

	/// <summary>The Java wrapper class of a built-in kind, or "" when it has none.</summary>
	public static string _g2934(_g418 kind)
	{
		switch (kind)
		{
			case _g418.Int: case _g418.UnsignedInt: return "Integer";
			case _g418.Long: case _g418.UnsignedLong: return "Long";
			case _g418.Short: case _g418.UnsignedShort: return "Short";
			case _g418.Byte: case _g418.SByte: return "Byte";
			case _g418.Double: return "Double";
			case _g418.Float: return "Float";
			case _g418.Char: return "Character";
			case _g418.Boolean: return "Boolean";
			case _g418.Decimal: return "java.math.BigDecimal";
		}
		return "";
	}

	/// <summary>True when the type has a Java wrapper class.</summary>
	public static bool _g2935(_g418 kind) => _g2934(kind).Length > 0;

	/// <summary>The default value of a type in Java ("" for reference types).</summary>
	public static string _g2938(string typeName) => _g2938(_g3783._g3858(typeName));

	/// <summary>
	/// The default value of a built-in kind in Java: "0", "0L", "0.0", "0.0f", '\0', "false" or
	/// java.math.BigDecimal.ZERO; "" for strings, objects, dates and pointer-sized integers.
	/// </summary>
	public static string _g2938(_g418 kind)
	{
		switch (kind)
		{
			case _g418.Int: case _g418.Short: case _g418.Byte: case _g418.SByte:
			case _g418.UnsignedInt: case _g418.UnsignedShort: return "0";
			case _g418.Long: case _g418.UnsignedLong: return "0L";
			case _g418.Double: return "0.0";
			case _g418.Float: return "0.0f";
			case _g418.Char: return "'\\0'";
			case _g418.Boolean: return "false";
			case _g418.Decimal: return "java.math.BigDecimal.ZERO";
		}
		return "";
	}

	/// <summary>Replaces primitive type arguments by their wrappers, as Java generics need ("&lt;int&gt;" gives "&lt;Integer&gt;").</summary>
	public static void _g2920(ref string typeArguments)
	{
		foreach (KeyValuePair<string, string> pair in WrapperNames)
			typeArguments = CodeText.ReplaceWord(typeArguments, pair.Key, pair.Value, true, true);
	}

	/// <summary>True when a numeric kind is unsigned in .NET; kind is the unsigned form Java must emulate.</summary>
	public static bool Copyright_LorriVik_g2926(_g418 type, out _g2898 kind)
	{
		switch (type)
		{
			case _g418.Byte: kind = _g2898.UnsignedByte; return true;
			case _g418.UnsignedShort: kind = _g2898.UnsignedShort; return true;
			case _g418.UnsignedInt: kind = _g2898.UnsignedInt; return true;
			case _g418.UnsignedLong: kind = _g2898.UnsignedLong; return true;
		}
		kind = _g2898.NotApplicable;
		return false;
	}

	/// <summary>The bit mask that reads a signed Java value as the unsigned .NET value.</summary>
	public static string _g2929(_g2898 kind)
	{
		switch (kind)
		{
			case _g2898.UnsignedByte: return "0xFF";
			case _g2898.UnsignedShort: return "0xFFFF";
			case _g2898.UnsignedInt: return "0xFFFFFFFFL";
		}
		return "";
	}

	/// <summary>Rewrites ToString/CompareTo/Equals on an unsigned value at [start, end) into their unsigned Java forms.</summary>
	public static void _g2928(ref string line, _g2898 kind, string name, ref int start, ref int end)
	{
		if (start < 0 || end >= line.Length || line[end] != '.')
			return;
		string wrapper = kind == _g2898.UnsignedLong ? "Long" : "Integer";
		string value = kind == _g2898.UnsignedByte || kind == _g2898.UnsignedShort ? "(" + name + " & " + _g2929(kind) + ")" : name;
		if (CodeText.MatchesAt(line, end + 1, "ToString()", false, true))
		{
			string replacement = kind == _g2898.UnsignedByte || kind == _g2898.UnsignedShort ? "String.valueOf" + value : wrapper + ".toUnsignedString(" + name + ")";
			line = CodeText.ReplaceAt(line, start, end + 1 + "ToString()".Length - start, replacement);
			end = start + replacement.Length;
		}
		else if (CodeText.MatchesAt(line, end + 1, "CompareTo(", false, true))
		{
			int open = line.IndexOf('(', end);
			int close = Brackets.FindClosing(line, open);
			if (close < 0)
				return;
			string replacement = wrapper + ".compareUnsigned(" + value + ", " + line.Substring(open + 1, close - open - 1).Trim() + ")";
			line = CodeText.ReplaceAt(line, start, close + 1 - start, replacement);
			end = start + replacement.Length;
		}
	}

	/// <summary>Renames the .NET members that Java enums have under other names on an enum value at [start, end).</summary>
	public static void _g2952(ref string line, string name, string typeName, int start, int end)
	{
		if (end >= line.Length || line[end] != '.')
			return;
		if (!_g3063._g3065(ref line, end, "ToString", "toString"))
		{
			if (!_g3063._g3065(ref line, end, "CompareTo", "compareTo"))
			{
				if (!_g3063._g3065(ref line, end, "Equals", "equals"))
					_g3063._g3065(ref line, end, "GetHashCode", "hashCode");
			}
		}
	}
}

/// <summary>
/// Java classes the rewritten code of the current file uses, recorded by short class name while
/// usage tracking is on (the callers test App.Copyright_LorriVik_g6); the usage counter of the
/// main pass (Copyright_LorriVik_g311) holds the counts. The code itself keeps qualified names,
/// whose imports the per-file import tracker (_g880) collects.
/// </summary>
internal static class _g313
{
	/// <summary>Counts one use of the Java class className.</summary>
	public static void Copyright_LorriVik_g316(string className) => Copyright_LorriVik_g311._g314(className);
}
