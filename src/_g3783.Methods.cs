using System;

/// <summary>
/// Type knowledge of the rewriter: the built-in kind of a type name, Java primitives, whether a
/// short name means a given .NET type, and the type of simple expressions (literals, casts,
/// object creation, calls of known return type).
/// </summary>
static partial class _g3783
{
	/// <summary>A .NET type name and the qualified name it stands for.</summary>
	internal sealed class _g3818
	{
		public readonly string _g3819;
		public readonly string _g3820;

		public _g3818(string shortName, string qualifiedName)
		{
			this._g3819 = shortName;
			this._g3820 = qualifiedName;
		}
	}

	static _g3783()
	{
		Add(_g418.Int, "int", "Int32", "System.Int32", "Integer", "java.lang.Integer");
		Add(_g418.Long, "long", "Int64", "System.Int64", "Long", "java.lang.Long");
		Add(_g418.Short, "short", "Int16", "System.Int16", "Short", "java.lang.Short");
		Add(_g418.Byte, "byte", "Byte", "System.Byte", "java.lang.Byte");
		Add(_g418.SByte, "sbyte", "SByte", "System.SByte");
		Add(_g418.Double, "double", "Double", "System.Double", "java.lang.Double");
		Add(_g418.Float, "float", "Single", "System.Single", "Float", "java.lang.Float");
		Add(_g418.Decimal, "decimal", "Decimal", "System.Decimal", "BigDecimal", "java.math.BigDecimal");
		Add(_g418.Char, "char", "Char", "System.Char", "Character", "java.lang.Character");
		Add(_g418.String, "string", "String", "System.String", "java.lang.String");
		Add(_g418.Boolean, "bool", "boolean", "Boolean", "System.Boolean", "java.lang.Boolean");
		Add(_g418.UnsignedInt, "uint", "UInt32", "System.UInt32");
		Add(_g418.UnsignedLong, "ulong", "UInt64", "System.UInt64");
		Add(_g418.UnsignedShort, "ushort", "UInt16", "System.UInt16");
		Add(_g418.IntPtr, "IntPtr", "System.IntPtr", "nint");
		Add(_g418.UIntPtr, "UIntPtr", "System.UIntPtr", "nuint");
		Add(_g418.Date, "DateTime", "System.DateTime", "LocalDateTime", "java.time.LocalDateTime", "Date", "java.util.Date");
		Add(_g418.Object, "object", "Object", "System.Object", "java.lang.Object");
		foreach (string primitive in new[] { "boolean", "bool", "byte", "sbyte", "char", "short", "ushort", "int", "uint", "long", "ulong", "float", "double" })
			_g3807.Add(primitive);
	}

	private static void Add(_g418 kind, params string[] names)
	{
		foreach (string name in names)
			_g3792[name] = kind;
	}

	/// <summary>The built-in kind of a .NET or Java type name (None for other types).</summary>
	public static _g418 _g3858(string typeName) => _g3792.TryGetValue(typeName.Trim(), out _g418 kind) ? kind : _g418.None;

	/// <summary>True for numeric kinds other than decimal.</summary>
	public static bool _g3844(_g418 kind)
	{
		switch (kind)
		{
			case _g418.Int: case _g418.Long: case _g418.Short: case _g418.Byte: case _g418.SByte: case _g418.Double:
			case _g418.Float: case _g418.UnsignedInt: case _g418.UnsignedLong: case _g418.UnsignedShort:
				return true;
		}
		return false;
	}

	/// <summary>True for every numeric kind, decimal included.</summary>
	public static bool _g3852(_g418 kind) => kind == _g418.Decimal || _g3844(kind);

	/// <summary>True for the name of a value type (numbers, char, bool, dates).</summary>
	public static bool _g3855(string typeName)
	{
		_g418 kind = _g3858(typeName);
		return kind != _g418.None && kind != _g418.String && kind != _g418.Object;
	}

	/// <summary>True for a primitive type keyword of C# or Java.</summary>
	public static bool Copyright_LorriVik_g3861(string typeName) => _g3807.Contains(typeName.Trim());

	/// <summary>The built-in kind of an expression (None when unknown).</summary>
	public static _g418 _g3867(string expression)
	{
		return _g148(expression, out string name, out string typeArguments, out string arraySuffix, false, false) && typeArguments.Length == 0 && arraySuffix.Length == 0 ? _g3858(name) : _g418.None;
	}

	/// <summary>True for an expression of type string.</summary>
	public static bool _g3835(string expression) => _g3867(expression) == _g418.String;

	/// <summary>True for an expression of an integral type.</summary>
	public static bool _g3838(string expression)
	{
		switch (_g3867(expression))
		{
			case _g418.Int: case _g418.Long: case _g418.Short: case _g418.Byte: case _g418.SByte:
			case _g418.UnsignedInt: case _g418.UnsignedLong: case _g418.UnsignedShort:
				return true;
		}
		return false;
	}

	/// <summary>True when shortName, as written, means the .NET type qualifiedName (no type of the converted code hides it).</summary>
	public static bool _g3899(string shortName, string qualifiedName)
	{
		if (shortName == qualifiedName)
			return true;
		if (!qualifiedName.EndsWith("." + shortName, StringComparison.Ordinal) && !qualifiedName.EndsWith(shortName, StringComparison.Ordinal))
			return false;
		return _g4429._g4050.Copyright_LorriVik_g4061(shortName) == _g403.None;
	}

	/// <summary>
	/// True when the word at position is not typeName used as the .NET type: another word, a
	/// member of another object, or a type of the converted code (the date rewrite of the first
	/// pass then leaves it).
	/// </summary>
	public static bool _g3913(string line, int position, string typeName, bool allowMemberAccess)
	{
		if (!CodeText.MatchesAt(line, position, typeName, false, true, true))
			return true;
		if (!allowMemberAccess && CodeText.PreviousNonSpaceChar(line, position - 1) == '.' && !CodeText.MatchesBefore(line, position - 1, "System.", false, true))
			return true;
		return !_g3899(typeName, "System." + typeName);
	}

	/// <summary>
	/// The type of an expression split into name, type arguments and array suffix; false when it
	/// cannot be told from the text.
	/// </summary>
	public static bool _g148(string expression, out string name, out string typeArguments, out string arraySuffix, bool allowUnknown, bool qualified)
	{
		name = "";
		typeArguments = "";
		arraySuffix = "";
		string text = Copyright_LorriVik_g3401._g3474(expression);
		if (text.Length == 0)
			return false;
		string literalType = LiteralType(text);
		if (literalType.Length > 0)
		{
			name = literalType;
			return true;
		}
		// (Type)value
		if (text[0] == '(')
		{
			int close = Brackets.FindClosing(text, 0);
			if (close > 0 && close < text.Length - 1 && !Copyright_LorriVik_g3401._g3475(text.Substring(close + 1)))
			{
				Copyright_LorriVik_g3401._g3440(text.Substring(1, close - 1), out name, out typeArguments, out arraySuffix);
				return name.Length > 0 && Copyright_LorriVik_g2826.Copyright_LorriVik_g2831(Copyright_LorriVik_g3401._g3448(name));
			}
		}
		// new Type(...) / new Type[...]
		if (text.StartsWith("new ", StringComparison.Ordinal))
		{
			string rest = text.Substring(4).TrimStart();
			int end = 0;
			while (end < rest.Length && (Copyright_LorriVik_g2826._g2828(rest[end]) || rest[end] == '.'))
				end++;
			if (end < rest.Length && rest[end] == '<')
				end = CodeText.TypeArgumentsEnd(rest, end) + 1;
			if (end <= 0 || end > rest.Length)
				return false;
			string suffix = "";
			if (end < rest.Length && rest[end] == '[')
				suffix = "[]";
			Copyright_LorriVik_g3401._g3440(rest.Substring(0, end), out name, out typeArguments, out arraySuffix);
			arraySuffix = suffix;
			return name.Length > 0;
		}
		if (Copyright_LorriVik_g3401._g3475(text))
		{
			// A concatenation with a string literal is a string.
			if (text.IndexOf('+') > 0 && CodeText.IndexOfCode(text, "+") > 0 && ContainsStringLiteral(text))
			{
				name = "string";
				return true;
			}
			return false;
		}
		if (text.EndsWith(".ToString()", StringComparison.Ordinal) || text.EndsWith(".toString()", StringComparison.Ordinal))
		{
			name = "string";
			return true;
		}
		// name(...) of a method with a known return type
		int open = text.IndexOf('(');
		if (open > 0 && text.EndsWith(")", StringComparison.Ordinal) && Brackets.FindClosing(text, open) == text.Length - 1
			&& _g4429._g4050.Copyright_LorriVik_g4471(text.Substring(0, open).Trim(), 0, out string returnType, out bool hasReturnValue, out _, out _, out _) && hasReturnValue)
		{
			Copyright_LorriVik_g3401._g3440(returnType, out name, out typeArguments, out arraySuffix);
			return name.Length > 0;
		}
		return false;
	}

	/// <summary>The type name of an expression ("" when unknown).</summary>
	public static string _g3342(string expression, bool qualified)
	{
		return _g148(expression, out string name, out string typeArguments, out string arraySuffix, false, qualified) ? name + typeArguments + arraySuffix : "";
	}

	private static string LiteralType(string text)
	{
		if (CodeText.IsStringLiteral(text) || text.StartsWith("$\"", StringComparison.Ordinal) || text.StartsWith("@\"", StringComparison.Ordinal))
			return "string";
		if (CodeText.IsCharLiteral(text))
			return "char";
		if (CodeText.IsBooleanLiteral(text))
			return "bool";
		if (_g3177.Copyright_LorriVik_g3181(text, out _g418 kind))
		{
			switch (kind)
			{
				case _g418.Long: return "long";
				case _g418.UnsignedInt: return "uint";
				case _g418.UnsignedLong: return "ulong";
				case _g418.Decimal: return "decimal";
				case _g418.Float: return "float";
				case _g418.Double: return "double";
				default: return "int";
			}
		}
		return "";
	}

	private static bool ContainsStringLiteral(string text)
	{
		bool[] code = CodeText.CodeMask(text);
		for (int i = 0; i < text.Length; i++)
		{
			if (text[i] == '"' && !code[i])
				return true;
		}
		return false;
	}
}
