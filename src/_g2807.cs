using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

/// <summary>
/// Type-related rewrites of the main pass: built-in, nullable, exception and collection types,
/// default values, wrappers and unsigned masks, string formats, sizeof, enums and console calls.
/// </summary>
internal static class _g2807
{
	private static readonly Dictionary<string, string> Wrappers = new Dictionary<string, string>
	{
		{ "boolean", "Boolean" }, { "bool", "Boolean" }, { "int", "Integer" }, { "uint", "Integer" }, { "long", "Long" }, { "ulong", "Long" },
		{ "short", "Short" }, { "ushort", "Short" }, { "byte", "Byte" }, { "sbyte", "Byte" }, { "char", "Character" }, { "float", "Float" }, { "double", "Double" },
	};

	private static readonly Dictionary<string, string> UnboxingMethods = new Dictionary<string, string>
	{
		{ "bool", "booleanValue" }, { "boolean", "booleanValue" }, { "int", "intValue" }, { "uint", "intValue" }, { "long", "longValue" }, { "ulong", "longValue" },
		{ "short", "shortValue" }, { "ushort", "shortValue" }, { "byte", "byteValue" }, { "sbyte", "byteValue" }, { "char", "charValue" }, { "float", "floatValue" }, { "double", "doubleValue" },
	};

	private static readonly string[][] BuiltInTypes =
	{
		new[] { "string", "String" }, new[] { "bool", "boolean" }, new[] { "object", "Object" }, new[] { "decimal", "java.math.BigDecimal" },
		new[] { "uint", "int" }, new[] { "ulong", "long" }, new[] { "ushort", "short" }, new[] { "sbyte", "byte" }, new[] { "dynamic", "Object" }, new[] { "nint", "long" }, new[] { "nuint", "long" },
	};

	private static readonly string[][] ExceptionTypes =
	{
		new[] { "ArgumentNullException", "NullPointerException" }, new[] { "ArgumentOutOfRangeException", "IndexOutOfBoundsException" },
		new[] { "ArgumentException", "IllegalArgumentException" }, new[] { "InvalidOperationException", "IllegalStateException" },
		new[] { "NotImplementedException", "UnsupportedOperationException" }, new[] { "NotSupportedException", "UnsupportedOperationException" },
		new[] { "IndexOutOfRangeException", "ArrayIndexOutOfBoundsException" }, new[] { "NullReferenceException", "NullPointerException" },
		new[] { "FormatException", "NumberFormatException" }, new[] { "InvalidCastException", "ClassCastException" },
		new[] { "DivideByZeroException", "ArithmeticException" }, new[] { "OverflowException", "ArithmeticException" },
		new[] { "IOException", "java.io.IOException" }, new[] { "FileNotFoundException", "java.io.FileNotFoundException" },
		new[] { "KeyNotFoundException", "RuntimeException" }, new[] { "ApplicationException", "RuntimeException" }, new[] { "SystemException", "RuntimeException" },
	};

	private static readonly string[][] CollectionMembers =
	{
		new[] { ".Count", ".size()" }, new[] { ".Add(", ".add(" }, new[] { ".Clear()", ".clear()" }, new[] { ".Contains(", ".contains(" },
		new[] { ".Remove(", ".remove(" }, new[] { ".Insert(", ".add(" }, new[] { ".IndexOf(", ".indexOf(" }, new[] { ".ContainsKey(", ".containsKey(" },
		new[] { ".Keys", ".keySet()" }, new[] { ".Values", ".values()" }, new[] { ".RemoveAt(", ".remove(" },
	};

	private static readonly HashSet<string> CollectionTypes = new HashSet<string> { "List", "IList", "ICollection", "Dictionary", "IDictionary", "HashSet", "ISet", "SortedDictionary", "SortedSet", "ArrayList", "HashMap", "TreeMap", "Collection" };

	/// <summary>
	/// Type names declared in the converted code, which the library-type rewrites leave alone.
	/// </summary>
	private static readonly HashSet<string> declaredTypes = new HashSet<string>();

	/// <summary>
	/// Records a type declared in the converted code.
	/// </summary>
	public static void _g2817(string typeName)
	{
		if (typeName.Length > 0)
		{
			declaredTypes.Add(typeName);
		}
	}

	/// <summary>
	/// Members of collections with a known collection type: Count, Add, Clear, Contains, Remove,
	/// Insert, IndexOf, ContainsKey, Keys, Values, RemoveAt.
	/// </summary>
	public static void _g2818(ref string line)
	{
		foreach (string[] member in CollectionMembers)
		{
			int index = -1;
			while ((index = CodeText.IndexOfCode(line, member[0], index + 1, false, true)) > -1)
			{
				int end = index + member[0].Length;
				if (!member[0].EndsWith("(") && !member[0].EndsWith(")") && end < line.Length && CodeText.IsWordChar(line[end]))
				{
					continue;
				}

				string target = _g3309._g3367(line, index, OperatorPrecedence.None).Trim();
				if (target.Length == 0 || !_g3679._g143(target, out string typeName, out _, out string arraySuffix, false, true) || arraySuffix.Length > 0)
				{
					continue;
				}

				string simpleName = typeName.Substring(typeName.LastIndexOf('.') + 1);
				if (!CollectionTypes.Contains(simpleName) || declaredTypes.Contains(simpleName))
				{
					continue;
				}

				// Count goes through the collection rewriter, which turns "Count == 0" into isEmpty().
				if (member[0] == ".Count")
				{
					int targetStart = line.LastIndexOf(target, index, StringComparison.Ordinal);
					if (Copyright_LorriVik_g1501.Copyright_LorriVik_g1611(ref line, target, ref targetStart, ref index, ""))
					{
						continue;
					}
				}

				line = line.Substring(0, index) + member[1] + line.Substring(end);
			}
		}
	}

	/// <summary>
	/// A case label with a pattern Java cannot test: a type or var pattern with a designation
	/// ("case string s:") or a relational pattern ("case &gt; 5:") is reported.
	/// </summary>
	public static void _g2820(ref string line)
	{
		string label = line.Trim();
		if (!CodeText.StartsWith(label, _g493._g498))
		{
			return;
		}

		label = label.Substring(_g493._g498.Length).Trim().TrimEnd(':').Trim();
		int guard = CodeText.IndexOfCode(label, "&&", 0, false, true);
		if (guard > -1)
		{
			label = label.Substring(0, guard).Trim();
		}

		string[] words = label.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		bool isTypePattern = words.Length == 2 && _g2734._g2739(words[0]) && _g2734._g2739(words[1]) && !char.IsDigit(words[1][0]);
		bool isRelational = label.StartsWith("<") || label.StartsWith(">") || CodeText.IndexOfWord(label, "and", 0, true) > -1 || CodeText.IndexOfWord(label, "or", 0, true) > -1;
		if (isTypePattern || isRelational || label.StartsWith("{"))
		{
			_g3009._g3032(Conversion_Exception_Kind.IsOperatorUnsupportedPattern);
		}
	}

	/// <summary>
	/// Console output: Console.WriteLine and Console.Write become System.out.println and print,
	/// Console.ReadLine reads a line from System.in, and Console.Error writes to System.err.
	/// </summary>
	public static void Copyright_LorriVik_g2821(ref string line)
	{
		if (line.IndexOf("Console.", StringComparison.Ordinal) == -1)
		{
			return;
		}

		line = CodeText.ReplaceCode(line, "Console.Error.WriteLine(", "System.err.println(", true, false, true);
		line = CodeText.ReplaceCode(line, "Console.Error.Write(", "System.err.print(", true, false, true);
		line = CodeText.ReplaceCode(line, "Console.WriteLine(", "System.out.println(", true, false, true);
		line = CodeText.ReplaceCode(line, "Console.Write(", "System.out.print(", true, false, true);
		line = CodeText.ReplaceCode(line, "Console.ReadLine()", "new java.util.Scanner(System.in).nextLine()", true, false, true);
		line = CodeText.ReplaceCode(line, "Console.Read()", "System.in.read()", true, false, true);
	}

	/// <summary>
	/// Replaces "sizeof(T)" between sizeofIndex and closingIndex by the size of a built-in type.
	/// </summary>
	public static void _g2822(ref string line, string argument, BuiltInType kind, int sizeofIndex, int closingIndex)
	{
		string size;
		switch (kind)
		{
			case BuiltInType.Byte: case BuiltInType.SByte: case BuiltInType.Boolean: size = "1"; break;
			case BuiltInType.Short: case BuiltInType.UnsignedShort: case BuiltInType.Char: size = "2"; break;
			case BuiltInType.Int: case BuiltInType.UnsignedInt: case BuiltInType.Float: size = "4"; break;
			case BuiltInType.Long: case BuiltInType.UnsignedLong: case BuiltInType.Double: size = "8"; break;
			case BuiltInType.Decimal: size = "16"; break;
			default: return;
		}

		if (closingIndex > sizeofIndex)
		{
			line = line.Substring(0, sizeofIndex) + size + line.Substring(closingIndex + 1);
		}
	}

	/// <summary>
	/// Looks at a method's whole body (header at lineIndex, closing brace at bodyEndIndex):
	/// iterators (yield) are reported, and so is a Main method returning an int.
	/// </summary>
	public static void _g2824(ref string line, List<string> lines, int lineIndex, int bodyEndIndex)
	{
		if (CodeText.IndexOfWord(line, "Main", 0, true) > -1 && CodeText.IndexOfWord(line, _g493._g422, 0, true) > -1 && _g1215._g1267(line.Substring(0, Math.Max(0, line.IndexOf('(')))) == "int")
		{
			_g3009._g3032(Conversion_Exception_Kind.MainMethodReturnsInteger);
		}

		for (int i = lineIndex + 1; i <= bodyEndIndex && i < lines.Count; i++)
		{
			if (CodeText.IndexOfCode(lines[i], "yield return", 0, true, true) > -1 || CodeText.IndexOfCode(lines[i], "yield break", 0, true, true) > -1)
			{
				_g3009._g3032(Conversion_Exception_Kind.YieldKeyword);
				return;
			}
		}
	}

	/// <summary>
	/// The exclusive end of a range given by start and count: their sum, worked out when both are
	/// integer literals.
	/// </summary>
	public static string _g2825(string start, string count, out bool isLiteral)
	{
		isLiteral = int.TryParse(start, out int startValue) & int.TryParse(count, out int countValue);
		if (isLiteral)
		{
			return (startValue + countValue).ToString();
		}

		if (start == "0")
		{
			return count;
		}

		return start + " + " + (_g3309._g3379(count) ? "(" + count + ")" : count);
	}

	/// <summary>
	/// String.Format calls become String.format with Java format specifiers: "{0}" becomes
	/// "%1$s", "{1:N2}" becomes "%2$,.2f", "{0:D}" becomes "%1$d", "{0:X}" becomes "%1$X".
	/// </summary>
	public static void Copyright_LorriVik_g2826(ref string line)
	{
		foreach (string call in new[] { "string.Format(", "String.Format(" })
		{
			int index = -1;
			while ((index = CodeText.IndexOfCode(line, call, index + 1, false, true)) > -1)
			{
				int open = index + call.Length - 1;
				int close = Brackets.FindClosing(line, open);
				if (close == -1)
				{
					break;
				}

				string[] arguments = CodeText.SplitTopLevel(line.Substring(open + 1, close - open - 1), ',', false);
				string format = arguments[0].Trim();
				if (!CodeText.IsStringLiteral(format))
				{
					line = line.Substring(0, index) + "String.format(" + line.Substring(open + 1);
					continue;
				}

				string converted = ConvertFormat(format);
				string rest = string.Join(",", arguments.Skip(1));
				line = line.Substring(0, index) + "String.format(" + converted + (rest.Length > 0 ? "," + rest : "") + line.Substring(close);
			}
		}
	}

	private static string ConvertFormat(string format)
	{
		StringBuilder result = new StringBuilder();
		for (int i = 0; i < format.Length; i++)
		{
			char c = format[i];
			if (c == '{' && i + 1 < format.Length && format[i + 1] == '{')
			{
				result.Append('{');
				i++;
				continue;
			}
			if (c == '}' && i + 1 < format.Length && format[i + 1] == '}')
			{
				result.Append('}');
				i++;
				continue;
			}
			if (c == '%')
			{
				result.Append("%%");
				continue;
			}
			if (c == '{')
			{
				int close = format.IndexOf('}', i);
				if (close == -1)
				{
					result.Append(c);
					continue;
				}

				string item = format.Substring(i + 1, close - i - 1);
				string specifier = "";
				int colon = item.IndexOf(':');
				if (colon > -1)
				{
					specifier = item.Substring(colon + 1);
					item = item.Substring(0, colon);
				}
				string width = "";
				int comma = item.IndexOf(',');
				if (comma > -1)
				{
					width = item.Substring(comma + 1).Trim();
					item = item.Substring(0, comma);
				}
				if (!int.TryParse(item.Trim(), out int number))
				{
					result.Append(format, i, close - i + 1);
					i = close;
					continue;
				}

				result.Append("%" + (number + 1) + "$" + width + JavaConversion(specifier));
				i = close;
				continue;
			}
			result.Append(c);
		}

		return result.ToString();
	}

	private static string JavaConversion(string specifier)
	{
		if (specifier.Length == 0)
		{
			return "s";
		}

		string digits = specifier.Substring(1);
		switch (char.ToUpperInvariant(specifier[0]))
		{
			case 'D': return (digits.Length > 0 ? "0" + digits : "") + "d";
			case 'N': return ",." + (digits.Length > 0 ? digits : "2") + "f";
			case 'F': return "." + (digits.Length > 0 ? digits : "2") + "f";
			case 'E': return "." + (digits.Length > 0 ? digits : "6") + "e";
			case 'X': return (digits.Length > 0 ? "0" + digits : "") + (specifier[0] == 'x' ? "x" : "X");
			default: return "s";
		}
	}

	/// <summary>
	/// True for the directives written behind the normal comment marker (regions, pragmas and the
	/// like); conditional compilation gets "///".
	/// </summary>
	public static bool _g2830(string directive)
	{
		foreach (string name in new[] { "#region", "#endregion", "#pragma", "#nullable", "#warning", "#error", "#line" })
		{
			if (CodeText.StartsWith(directive, name))
			{
				return true;
			}
		}

		return false;
	}

	/// <summary>
	/// Enum members: Enum.GetValues(typeof(T)) becomes T.values(), Enum.Parse(typeof(T), s)
	/// becomes T.valueOf(s), and a cast of an enum value to int its ordinal().
	/// </summary>
	public static void Copyright_LorriVik_g2831(ref string line)
	{
		foreach (string prefix in new[] { "Enum.GetValues(typeof(", "System.Enum.GetValues(typeof(" })
		{
			int index;
			while ((index = CodeText.IndexOfCode(line, prefix, 0, false, true)) > -1)
			{
				int typeStart = index + prefix.Length;
				int typeClose = line.IndexOf(')', typeStart);
				int callClose = typeClose > -1 ? Brackets.FindClosing(line, line.IndexOf('(', index)) : -1;
				if (callClose == -1)
				{
					break;
				}
				line = line.Substring(0, index) + line.Substring(typeStart, typeClose - typeStart).Trim() + ".values()" + line.Substring(callClose + 1);
			}
		}

		foreach (string prefix in new[] { "Enum.Parse(typeof(", "System.Enum.Parse(typeof(" })
		{
			int index;
			while ((index = CodeText.IndexOfCode(line, prefix, 0, false, true)) > -1)
			{
				int open = line.IndexOf('(', index);
				int close = Brackets.FindClosing(line, open);
				if (close == -1)
				{
					break;
				}
				string[] arguments = CodeText.SplitTopLevel(line.Substring(open + 1, close - open - 1), ',', false);
				string type = Brackets.GetContents(arguments[0].Trim(), arguments[0].Trim().IndexOf('('));
				if (arguments.Length > 2)
				{
					_g3009._g3032(Conversion_Exception_Kind.NoIgnoreCaseParameterForEnumValueOf);
				}
				line = line.Substring(0, index) + type + ".valueOf(" + (arguments.Length > 1 ? arguments[1].Trim() : "") + ")" + line.Substring(close + 1);
			}
		}

		int cast = -1;
		while ((cast = CodeText.IndexOfCode(line, "(int)", cast + 1, false, true)) > -1)
		{
			string operand = _g3309._g3368(line, cast + 4, OperatorPrecedence.UnaryOps);
			int dot = operand.LastIndexOf('.');
			if (dot > 0 && _g1399._g128(operand.Substring(0, dot).Trim()))
			{
				int operandStart = line.IndexOf(operand, cast + 5, StringComparison.Ordinal);
				line = line.Substring(0, cast) + operand + ".ordinal()" + line.Substring(operandStart + operand.Length);
			}
		}
	}

	/// <summary>
	/// Parameter types in a documentation reference ("(int, string)") become Java type names.
	/// </summary>
	public static void _g2833(ref string parameterTypes)
	{
		string text = parameterTypes.Trim();
		if (!text.StartsWith("(") || !text.EndsWith(")"))
		{
			return;
		}

		string[] types = CodeText.SplitTopLevel(text.Substring(1, text.Length - 2), ',', true);
		parameterTypes = "(" + string.Join(", ", types.Select(t => _g4474._g4477(t.Trim()))) + ")";
	}

	/// <summary>
	/// The mask that reads a signed Java value as the unsigned C# type of that size.
	/// </summary>
	public static string _g2837(UnsignedTypeKind kind)
	{
		switch (kind)
		{
			case UnsignedTypeKind.UnsignedByte: return "0xFF";
			case UnsignedTypeKind.UnsignedShort: return "0xFFFF";
			case UnsignedTypeKind.UnsignedInt: return "0xFFFFFFFFL";
			case UnsignedTypeKind.UnsignedLong: return "0xFFFFFFFFFFFFFFFFL";
			default: return "";
		}
	}

	/// <summary>
	/// Length members: an array's Length becomes length, a string's Length becomes length().
	/// </summary>
	public static void _g2839(ref string line)
	{
		int index = -1;
		while ((index = CodeText.IndexOfCode(line, ".Length", index + 1, false, true)) > -1)
		{
			int end = index + ".Length".Length;
			if (end < line.Length && CodeText.IsWordChar(line[end]))
			{
				continue;
			}

			string target = _g3309._g3367(line, index, OperatorPrecedence.None).Trim();
			if (!_g3679._g143(target, out string typeName, out _, out string arraySuffix, false, true))
			{
				continue;
			}

			if (arraySuffix.StartsWith("["))
			{
				line = line.Substring(0, index) + ".length" + line.Substring(end);
			}
			else if (_g3679._g3742(typeName) == BuiltInType.String)
			{
				line = line.Substring(0, index) + ".length()" + line.Substring(end);
			}
		}
	}

	/// <summary>
	/// Statement keywords: "base." becomes "super.", "typeof(T)" becomes "T.class" and
	/// "nameof(x)" the name as a string.
	/// </summary>
	public static void _g2840(ref string line)
	{
		if (CodeText.IndexOfCode(line, _g493._g537 + ".", 0, true, true) > -1)
		{
			line = CodeText.ReplaceCode(line, _g493._g537 + ".", "super.", true, true, true);
		}

		foreach (string keyword in new[] { "typeof", "nameof" })
		{
			line = CodeText.ReplaceKeywordCalls(line, keyword, argument =>
			{
				string inner = argument.Trim();
				return keyword == "typeof" ? _g4474._g4477(inner) + ".class" : "\"" + inner.Substring(inner.LastIndexOf('.') + 1) + "\"";
			});
		}
	}

	/// <summary>
	/// The Java wrapper class of a value type ("int" gives "Integer"), or "".
	/// </summary>
	public static string Copyright_LorriVik_g2841(string typeName) => Wrappers.TryGetValue(typeName.Trim().TrimEnd('?'), out string wrapper) ? wrapper : "";

	/// <summary>
	/// True for a value type that has a Java wrapper.
	/// </summary>
	public static bool _g2843(string typeName) => Copyright_LorriVik_g2841(typeName).Length > 0;

	/// <summary>
	/// True for a Java wrapper class name.
	/// </summary>
	public static bool _g2845(string typeName)
	{
		string name = typeName.Trim();
		return Wrappers.Values.Contains(name) || Wrappers.Values.Any(w => name == "java.lang." + w);
	}

	/// <summary>
	/// The method that unboxes a wrapper of the value type ("int" or "Integer" gives "intValue"),
	/// or "".
	/// </summary>
	public static string _g2847(string typeName)
	{
		string name = typeName.Trim().TrimEnd('?');
		string primitive = Wrappers.Where(wrapper => wrapper.Value == name).Select(wrapper => wrapper.Key).FirstOrDefault() ?? _g4474._g4477(name);
		return UnboxingMethods.TryGetValue(primitive, out string method) || UnboxingMethods.TryGetValue(name, out method) ? method : "";
	}

	/// <summary>
	/// Every use of a ref parameter goes through its RefObject wrapper: "x" becomes "x.refArgValue".
	/// </summary>
	public static void _g2850(ref string line, List<string> refParameters)
	{
		foreach (string parameter in refParameters)
		{
			if (CodeText.IndexOfWord(line, parameter, 0, true) > -1)
			{
				line = CodeText.ReplaceWord(line, parameter, parameter + "." + DotNetToJavaHelperClasses.RefArgValueFieldName, true, true);
			}
		}
	}

	/// <summary>
	/// Writes what a native (DllImport) method needs besides its header: the static block that
	/// loads its library, once per library and type. library is the attribute's string literal,
	/// quotes included.
	/// </summary>
	public static void _g2855(string line, string library, HashSet<string> loadedLibraries, StringBuilder output)
	{
		string name = library.Trim().Trim('"');
		if (name.EndsWith(".dll", StringComparison.OrdinalIgnoreCase))
		{
			name = name.Substring(0, name.Length - 4);
		}

		if (name.Length == 0 || !loadedLibraries.Add(name))
		{
			return;
		}

		string indentation = CodeText.GetIndentation(line);
		output.Append("\r\n" + indentation + _g493._g422);
		output.Append("\r\n" + indentation + "{");
		output.Append("\r\n" + indentation + _g3940._g3950 + "System.loadLibrary(\"" + name + "\");");
		output.Append("\r\n" + indentation + "}");
	}

	/// <summary>
	/// The default value of a type (C# or Java spelling) with an array suffix: null for arrays,
	/// reference types and nullables, 0, 0.0, false or '\0' for primitives, a new instance for a
	/// struct of the converted code and the first constant for its enums.
	/// </summary>
	public static string Copyright_LorriVik_g2856(string typeName, string arraySuffix, bool isNullable)
	{
		string type = typeName.Trim();
		if (arraySuffix.Length > 0 || isNullable || type.EndsWith("?"))
		{
			return _g493._g523;
		}

		string javaType = _g4474._g4477(type);
		if (_g4249._g4050._g3180(javaType) || javaType == "java.math.BigDecimal")
		{
			// a float's default is written "0f" here
			string value = _g2899._g2938(javaType);
			return value == "0.0f" ? "0f" : value;
		}

		_g3309._g3345(type, out string name, out string typeArguments);
		if (_g4249._g4050._g3182(name))
		{
			return _g493._g522 + " " + name + (typeArguments.Length > 0 ? "<>" : "") + "()";
		}

		if (_g1399._g128(name))
		{
			return name + ".values()[0]";
		}

		return _g493._g523;
	}

	/// <summary>
	/// Writes a parameterless constructor for the current type before the constructor on line, as
	/// Java classes standing for structs need one.
	/// </summary>
	public static void _g2857(StringBuilder output, string line)
	{
		string indentation = CodeText.GetIndentation(line);
		output.Append("\r\n" + indentation + _g493._g530 + " " + _g4249._g4050._g3195() + "()");
		output.Append("\r\n" + indentation + "{");
		output.Append("\r\n" + indentation + "}");
		output.Append("\r\n");
	}

	/// <summary>
	/// Qualifies unqualified calls of a static library member with its class.
	/// </summary>
	public static void _g2859(ref string text, string memberName, string className)
	{
		if (memberName.Length == 0 || className.Length == 0)
		{
			return;
		}

		int index = -1;
		while ((index = CodeText.IndexOfWord(text, memberName, index + 1, true)) > -1)
		{
			if (index > 0 && CodeText.PreviousNonSpaceChar(text, index - 1) == '.')
			{
				continue;
			}

			text = text.Insert(index, className + ".");
			index += className.Length + 1;
		}
	}

	/// <summary>
	/// Reports tuple types and tuple creation, which Java lacks.
	/// </summary>
	public static void Copyright_LorriVik_g2861(ref string line)
	{
		if (CodeText.IndexOfWord(line, "ValueTuple", 0, true) > -1 || CodeText.IndexOfCode(line, "Tuple.Create(", 0, true, true) > -1)
		{
			_g3009._g3032(Conversion_Exception_Kind.TupleVariable);
		}
	}

	/// <summary>
	/// Nullable value types become their wrapper classes: "int?" and "Nullable&lt;int&gt;" become
	/// "Integer".
	/// </summary>
	public static void _g2863(ref string line)
	{
		foreach (KeyValuePair<string, string> wrapper in Wrappers)
		{
			int index = -1;
			while ((index = CodeText.IndexOfWord(line, wrapper.Key, index + 1, true)) > -1)
			{
				int after = index + wrapper.Key.Length;
				if (after < line.Length && line[after] == '?' && !(after + 1 < line.Length && (line[after + 1] == '.' || line[after + 1] == '?' || line[after + 1] == '[')) && !CodeText.IsWithinLiteral(line, index))
				{
					line = line.Substring(0, index) + wrapper.Value + line.Substring(after + 1);
				}
			}

			foreach (string nullable in new[] { "Nullable<" + wrapper.Key + ">", "System.Nullable<" + wrapper.Key + ">" })
			{
				if (line.IndexOf(nullable, StringComparison.Ordinal) > -1)
				{
					line = CodeText.ReplaceCode(line, nullable, wrapper.Value, true, false, true);
				}
			}
		}
	}

	/// <summary>
	/// An object creation that repeats the declared type arguments uses the diamond instead:
	/// "new ArrayList&lt;Integer&gt;()" becomes "new ArrayList&lt;&gt;()".
	/// </summary>
	public static void _g2864(ref string line, string typeArguments)
	{
		if (typeArguments.Length < 2 || !Options._g2868._g2880)
		{
			return;
		}

		int equals = line.IndexOf('=');
		int index = equals > -1 ? CodeText.IndexOfWord(line, _g493._g522, equals, true) : -1;
		if (index == -1)
		{
			return;
		}

		int argumentsStart = line.IndexOf(typeArguments, index, StringComparison.Ordinal);
		if (argumentsStart > -1 && CodeText.NextNonSpaceChar(line, argumentsStart + typeArguments.Length) == '(')
		{
			line = line.Substring(0, argumentsStart) + "<>" + line.Substring(argumentsStart + typeArguments.Length);
		}
	}

	/// <summary>
	/// Built-in C# type keywords become Java types; inside type-argument lists value types become
	/// their wrappers ("List&lt;int&gt;" gives "List&lt;Integer&gt;").
	/// </summary>
	public static void _g2865(ref string line)
	{
		int open = -1;
		while ((open = CodeText.IndexOfCode(line, '<', open + 1)) > -1)
		{
			if (open == 0 || !CodeText.IsWordChar(CodeText.PreviousNonSpaceChar(line, open - 1)))
			{
				continue;
			}

			int close = Brackets.FindClosingAngle(line, open);
			if (close == -1)
			{
				continue;
			}

			string arguments = line.Substring(open + 1, close - open - 1);
			string converted = arguments;
			foreach (KeyValuePair<string, string> wrapper in Wrappers)
			{
				if (CodeText.IndexOfWord(converted, wrapper.Key, 0, true) > -1)
				{
					converted = CodeText.ReplaceWord(converted, wrapper.Key, wrapper.Value, true, true);
				}
			}

			// Arrays of value types stay arrays of the primitive.
			foreach (KeyValuePair<string, string> wrapper in Wrappers)
			{
				converted = converted.Replace(wrapper.Value + "[", _g4474._g4477(wrapper.Key) + "[");
			}

			if (converted != arguments)
			{
				line = line.Substring(0, open + 1) + converted + line.Substring(close);
			}
		}

		foreach (string[] type in BuiltInTypes)
		{
			if (CodeText.IndexOfWord(line, type[0], 0, true) > -1)
			{
				line = CodeText.ReplaceWord(line, type[0], type[1], true, true);
			}
		}
	}

	/// <summary>
	/// .NET exception types become the Java exceptions of the same meaning, unless the converted
	/// code declares a type of that name.
	/// </summary>
	public static void Copyright_LorriVik_g2866(ref string line)
	{
		if (line.IndexOf("Exception", StringComparison.Ordinal) == -1)
		{
			return;
		}

		foreach (string[] exception in ExceptionTypes)
		{
			if (!declaredTypes.Contains(exception[0]) && CodeText.IndexOfWord(line, exception[0], 0, true) > -1)
			{
				line = CodeText.ReplaceWord(line, exception[0], exception[1], true, true);
				line = CodeText.ReplaceCode(line, "System." + exception[1], exception[1], true, false, true);
			}
		}
	}

	/// <summary>
	/// Last touches of a converted line: the '@' of verbatim identifiers that are C# keywords
	/// goes and trailing spaces are removed.
	/// </summary>
	public static void _g2867(ref string line)
	{
		StringBuilder result = new StringBuilder(line.Length);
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

			if (c == '/' && i + 1 < line.Length && line[i + 1] == '/')
			{
				result.Append(line.Substring(i));
				break;
			}

			// "@class" names a C# keyword as an identifier; Java annotations ("@Override") stay.
			if (c == '@' && i + 1 < line.Length && (i == 0 || !CodeText.IsWordChar(line[i - 1])) && Keywords.IsCSharpKeyword(_g2734._g2743(line, i + 1)))
			{
				continue;
			}

			result.Append(c);
		}

		line = result.ToString().TrimEnd();
	}
}
