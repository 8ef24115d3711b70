using System.Collections.Generic;
using System.Linq;

/// <summary>
/// Types of expressions and built-in types for the main pass: the type an expression has when it
/// can be told from the text, the built-in kind of a type name, the Java name of a built-in kind,
/// and name lookups that accept qualified or simple names.
/// </summary>
internal static class _g3679
{
	/// <summary>
	/// Parameterless string methods whose result may be indexed ("s.Trim()[0]").
	/// </summary>
	public static readonly string[] _g3717 = { "ToString", "Trim", "TrimStart", "TrimEnd", "ToUpper", "ToLower", "ToUpperInvariant", "ToLowerInvariant", "Normalize" };

	/// <summary>
	/// String methods with arguments whose result may be indexed ("s.Substring(1)[0]").
	/// </summary>
	public static readonly string[] _g3718 = { "Substring", "Replace", "Remove", "Insert", "PadLeft", "PadRight", "Format", "Join", "Concat" };

	/// <summary>
	/// String properties of common library types whose value may be indexed ("e.Message[0]").
	/// </summary>
	public static readonly string[] Copyright_LorriVik_g3716 = { "Text", "Name", "FullName", "Message", "FileName", "NewLine", "StackTrace", "Source" };

	/// <summary>
	/// Names that _g3783's table takes as built-in types but the main pass does not: the Java
	/// spellings (besides those "java."-qualified), which in C# source are names of the converted code.
	/// </summary>
	private static readonly HashSet<string> JavaSpellings = new HashSet<string> { "Integer", "Long", "Short", "Float", "Character", "BigDecimal", "Date", "LocalDateTime" };

	// parts of a map or an entry: values (collection, one), then keys
	private static readonly string[] MapParts = { ".values()", ".Values", ".getValue()", ".Value", ".keySet()", ".Keys", ".getKey()", ".Key" };

	/// <summary>
	/// Finds the type of an expression: a literal, an object or array creation, a cast, a
	/// recorded local, an element of an indexed string, array or generic collection. The type
	/// comes back split into name, type arguments and array suffix; with javaNames the name is
	/// given in Java; with resolveVariables dotted member chains are looked up too, as plain
	/// names always are. False when the type cannot be told.
	/// </summary>
	public static bool _g143(string expression, out string typeName, out string typeArguments, out string arraySuffix, bool javaNames, bool resolveVariables)
	{
		typeName = "";
		typeArguments = "";
		arraySuffix = "";
		string text = expression.Trim().TrimEnd(';').Trim();
		if (text.Length == 0)
		{
			return false;
		}

		string type = "";
		if (text.EndsWith("]") && !CodeText.StartsWith(text, _g493._g522 + " "))
		{
			int open = Brackets.FindOpening(text, text.Length - 1);
			string target = open > 0 ? text.Substring(0, open) : "";
			if (target.Length > 0 && _g143(target, out string targetName, out string targetArguments, out string targetSuffix, false, resolveVariables))
			{
				if (targetSuffix.StartsWith("["))
				{
					type = targetName + targetArguments + targetSuffix.Substring(targetSuffix.IndexOf(']') + 1);
				}
				else if (Kind(targetName) == BuiltInType.String)
				{
					type = "char";
				}
				else if (targetArguments.Length > 2)
				{
					string[] arguments = CodeText.SplitTopLevel(targetArguments.Substring(1, targetArguments.Length - 2), ',', false);
					type = arguments[arguments.Length - 1].Trim();
				}
			}
		}
		else if (MapParts.FirstOrDefault(text.EndsWith) is string part && _g143(text.Substring(0, text.Length - part.Length), out string mapName, out string mapArguments, out _, false, resolveVariables) && mapArguments.Length > 2)
		{
			// the values or keys of a map are a collection of its value or key type; those of an
			// entry (KeyValuePair, Map.Entry) are one value or key
			string[] arguments = CodeText.SplitTopLevel(mapArguments.Substring(1, mapArguments.Length - 2), ',', false);
			int kind = System.Array.IndexOf(MapParts, part);
			string element = (kind < 4 ? arguments[arguments.Length - 1] : arguments[0]).Trim();
			type = kind % 4 < 2 ? "Collection<" + element + ">" : mapName.EndsWith("KeyValuePair") || mapName.EndsWith("Entry") ? element : "";
		}
		else if (text.EndsWith(")") && Brackets.FindOpening(text, text.Length - 1) is int call && call > 4 && text.Substring(call - 4, 4) == ".get" && text.Length - call > 2)
		{
			// Java's get of a list or map ("list.get(i)") gives an element, as the indexer does
			return _g143(text.Substring(0, call - 4) + "[" + text.Substring(call + 1, text.Length - call - 2) + "]", out typeName, out typeArguments, out arraySuffix, javaNames, resolveVariables);
		}
		else if (resolveVariables || !_g2734._g2739(text) || text.IndexOf('.') == -1)
		{
			type = _g1215._g1285(text);
			if (type.Length == 0 && (resolveVariables || text.IndexOf('.') == -1) && ExpressionHelper.IsIdentifierOrMemberAccess(text))
			{
				// a local, parameter or field of the symbol table
				_g4429._g4050._g3292(text, out string variableType, out string variableArguments, out string variableArray);
				type = variableType + variableArguments + variableArray;
			}
		}

		if (type.Length == 0 && text.StartsWith("(") && Brackets.FindClosing(text, 0) == text.Length - 1)
		{
			return _g143(text.Substring(1, text.Length - 2), out typeName, out typeArguments, out arraySuffix, javaNames, resolveVariables);
		}

		if (type.Length == 0)
		{
			return false;
		}

		_g3309.Copyright_LorriVik_g3346(type, out typeName, out typeArguments, out arraySuffix);
		if (javaNames)
		{
			typeName = _g4474._g4477(typeName);
		}

		return typeName.Length > 0;
	}

	private static BuiltInType Kind(string typeName)
	{
		string name = typeName.Trim();
		return name.StartsWith("java.", System.StringComparison.Ordinal) || JavaSpellings.Contains(name) ? BuiltInType.None : _g3783._g3858(name);
	}

	/// <summary>
	/// The built-in kind of a type name (keyword, .NET or Java spelling).
	/// </summary>
	public static BuiltInType _g3742(string typeName) => Kind(typeName);

	/// <summary>
	/// The built-in kind of a .NET full type name ("System.Int32").
	/// </summary>
	public static BuiltInType _g3743(string fullName) => Kind(fullName);

	/// <summary>
	/// True for a value type with a Java wrapper (numbers, char, bool), also nullable.
	/// </summary>
	public static bool _g3744(string typeName)
	{
		switch (Kind(typeName.TrimEnd('?')))
		{
			case BuiltInType.None:
			case BuiltInType.String:
			case BuiltInType.Object:
			case BuiltInType.Date:
				return false;
			default:
				return true;
		}
	}

	/// <summary>
	/// The Java name of a built-in kind.
	/// </summary>
	public static string ElvaLin_g3746(BuiltInType kind)
	{
		switch (kind)
		{
			case BuiltInType.Int:
			case BuiltInType.UnsignedInt:
				return "int";
			case BuiltInType.Long:
			case BuiltInType.UnsignedLong:
			case BuiltInType.IntPtr:
			case BuiltInType.UIntPtr:
				return "long";
			case BuiltInType.Short:
			case BuiltInType.UnsignedShort:
				return "short";
			case BuiltInType.Byte:
			case BuiltInType.SByte:
				return "byte";
			case BuiltInType.Double:
				return "double";
			case BuiltInType.Float:
				return "float";
			case BuiltInType.Decimal:
				return "java.math.BigDecimal";
			case BuiltInType.Char:
				return "char";
			case BuiltInType.String:
				return "String";
			case BuiltInType.Boolean:
				return "boolean";
			case BuiltInType.Date:
				return "java.time.LocalDateTime";
			default:
				return "Object";
		}
	}

	/// <summary>
	/// The built-in kind of an expression's type, None when unknown.
	/// </summary>
	public static BuiltInType _g3750(string expression) => _g143(expression, out string typeName, out string typeArguments, out string arraySuffix, false, true) && typeArguments.Length == 0 && arraySuffix.Length == 0 ? Kind(typeName) : BuiltInType.None;

	/// <summary>
	/// True for an expression of string type.
	/// </summary>
	public static bool _g3724(string expression) => CodeText.IsStringLiteral(expression.Trim()) || _g3750(expression) == BuiltInType.String;

	/// <summary>
	/// True for an expression of an integer type.
	/// </summary>
	public static bool _g3727(string expression)
	{
		switch (_g3750(expression))
		{
			case BuiltInType.Int:
			case BuiltInType.Long:
			case BuiltInType.Short:
			case BuiltInType.Byte:
			case BuiltInType.SByte:
			case BuiltInType.UnsignedInt:
			case BuiltInType.UnsignedLong:
			case BuiltInType.UnsignedShort:
				return true;
			default:
				return false;
		}
	}

	/// <summary>
	/// The type of a variable or expression as written, "" when unknown.
	/// </summary>
	public static string _g3255(string expression, bool javaNames)
	{
		return _g143(expression, out string typeName, out string typeArguments, out string arraySuffix, javaNames, true) ? typeName + typeArguments + arraySuffix : "";
	}

	/// <summary>
	/// The Java spelling of an operand type of an operator overload. A generic type keeps its
	/// converted type arguments; a non-generic one (genericCount 0) loses stray arguments.
	/// </summary>
	public static string _g3777(string type, int genericCount)
	{
		_g3309.Copyright_LorriVik_g3346(type, out string typeName, out string typeArguments, out string arraySuffix);
		string javaName = _g4474._g4477(typeName);
		if (genericCount == 0 || typeArguments.Length < 2)
		{
			return javaName + arraySuffix;
		}

		string[] arguments = CodeText.SplitTopLevel(typeArguments.Substring(1, typeArguments.Length - 2), ',', false);
		return javaName + "<" + string.Join(", ", arguments.Select(a => _g4474._g4477(a.Trim()))) + ">" + arraySuffix;
	}

	/// <summary>
	/// Looks a type up by its full name, then by a key whose simple name matches; the default
	/// value (null, or None) when there is none.
	/// </summary>
	public static T _g3778<T>(string name, Dictionary<string, T> table)
	{
		if (table.TryGetValue(name, out T value))
		{
			return value;
		}

		string simpleName = name.Substring(name.LastIndexOf('.') + 1);
		foreach (KeyValuePair<string, T> pair in table)
		{
			if (_g3782(name, pair.Key) || pair.Key == simpleName)
			{
				return pair.Value;
			}
		}

		return default(T);
	}

	/// <summary>
	/// Picks, among entries of the same simple name, the one of the given name and generic
	/// arity (a full-name match first); null when none has that arity.
	/// </summary>
	public static LibraryMethodData _g3778(string name, int genericCount, List<LibraryMethodData> candidates)
	{
		LibraryMethodData match = candidates.FirstOrDefault(c => c._g293 == genericCount && c._g294 == name);
		return match ?? candidates.FirstOrDefault(c => c._g293 == genericCount && _g3782(name, c._g294));
	}

	/// <summary>
	/// True when name and fullName name the same thing: equal, or one is the other with a
	/// namespace or type qualifier before it.
	/// </summary>
	public static bool _g3782(string name, string fullName)
	{
		if (name == null || fullName == null || name.Length == 0 || fullName.Length == 0)
		{
			return false;
		}

		return name == fullName || fullName.EndsWith("." + name) || name.EndsWith("." + fullName);
	}

	/// <summary>
	/// Reports arithmetic, bitwise and comparison operators applied to the nullable variable that
	/// occupies start to end of the line.
	/// </summary>
	public static void _g3787(string line, int start, int end)
	{
		char before = CodeText.PreviousNonSpaceChar(line, start - 1);
		char after = CodeText.NextNonSpaceChar(line, end + 1);
		foreach (char c in new[] { before, after })
		{
			if ("+-*/%".IndexOf(c) > -1)
			{
				_g3009._g3032(Conversion_Exception_Kind.ArithmeticOperationInvolvingNullableTypeInstances);
				return;
			}
			if ("&|^~".IndexOf(c) > -1)
			{
				_g3009._g3032(Conversion_Exception_Kind.BitwiseOperationInvolvingNullableTypeInstances);
				return;
			}
			if ((c == '<' || c == '>'))
			{
				_g3009._g3032(Conversion_Exception_Kind.ComparisonInvolvingNullableTypeInstances);
				return;
			}
		}
	}

	/// <summary>
	/// True for the Nullable wrapper, whose type argument is the type that matters.
	/// </summary>
	public static bool _g3788(string typeName) => typeName == "Nullable" || typeName == "System.Nullable";

	/// <summary>
	/// True when the expression has a nullable value type ("int?" or Nullable&lt;int&gt;), giving the
	/// underlying type.
	/// </summary>
	public static bool _g3789(string expression, out string underlyingType)
	{
		underlyingType = "";
		if (!_g143(expression, out string typeName, out string typeArguments, out string arraySuffix, false, true))
		{
			return false;
		}

		if (arraySuffix == "?")
		{
			underlyingType = typeName + typeArguments;
			return true;
		}

		if (_g3788(typeName) && typeArguments.Length > 2)
		{
			underlyingType = typeArguments.Substring(1, typeArguments.Length - 2).Trim();
			return true;
		}

		return false;
	}
}
