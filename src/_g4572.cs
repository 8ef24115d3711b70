using System;
using System.Collections.Generic;
using System.Text;
using com.lorrivik.javaconversions;

/// <summary>
/// Java names of .NET type names for the type model (_g4458).
/// </summary>
internal static class _g4572
{
	/// <summary>
	/// The Java name of a type name: a .NET type the type table maps (with the date option) gets
	/// its Java class, a built-in type its Java primitive or class; other names stay as they are.
	/// </summary>
	public static string _g4575(string typeName)
	{
		string javaName = FirstPassMethods.GetJavaTypeName(typeName.Trim());
		if (javaName.Length == 0)
		{
			// converted code names the Java class itself
			string dotNetName = DotNetNameOf(typeName.Trim());
			if (dotNetName.Length > 0)
				javaName = FirstPassMethods.GetJavaTypeName(dotNetName);
		}
		return javaName.Length > 0 ? javaName : _g4474._g4477(typeName);
	}

	private static Dictionary<string, string> dotNetNamesByJavaName;

	/// <summary>
	/// The qualified .NET name of the type the type table maps to a Java class of this name, simple
	/// ("HashMap") or qualified ("java.util.HashMap"), as the passes after the first read it in
	/// converted code; the first .NET type registered for the class wins. "" when none maps to it
	/// or the converted code declares a type of that name.
	/// </summary>
	public static string DotNetNameOf(string javaName)
	{
		if (dotNetNamesByJavaName == null)
		{
			var names = new Dictionary<string, string>();
			foreach (string qualifiedName in FirstPassMethods.TypeReplacementsByShortName.Values)
			{
				string java = FirstPassMethods.GetJavaTypeName(qualifiedName);
				int open = java.IndexOf('<');
				if (open > -1)
					java = java.Substring(0, open);
				if (java.Length == 0)
					continue;
				foreach (string key in new[] { java, java.Substring(java.LastIndexOf('.') + 1) })
				{
					if (!names.ContainsKey(key))
						names.Add(key, qualifiedName);
				}
			}
			dotNetNamesByJavaName = names;
		}
		if (_g4429._g4050._g3244(javaName))
			return "";
		return dotNetNamesByJavaName.TryGetValue(javaName, out string dotNetName) ? dotNetName : "";
	}
}

/// <summary>
/// Type arguments of the type model.
/// </summary>
internal static class _g4223
{
	/// <summary>
	/// Converts a type argument list ("&lt;int, List&lt;string&gt;&gt;") to Java: each argument
	/// gets its Java name, and a primitive argument its wrapper class, since Java generics take
	/// only classes ("&lt;Integer, java.util.ArrayList&lt;String&gt;&gt;").
	/// </summary>
	public static void _g4260(ref string typeArguments)
	{
		string text = typeArguments.Trim();
		if (text.Length < 2 || text[0] != '<' || text[text.Length - 1] != '>')
			return;
		string[] arguments = CodeText.SplitTopLevel(text.Substring(1, text.Length - 2), ',', false);
		StringBuilder converted = new StringBuilder("<");
		for (int i = 0; i < arguments.Length; i++)
		{
			if (i > 0)
				converted.Append(", ");
			converted.Append(ConvertArgument(arguments[i].Trim()));
		}
		typeArguments = converted.Append('>').ToString();
	}

	private static string ConvertArgument(string argument)
	{
		if (argument.Length == 0)
			return argument;
		Copyright_LorriVik_g3401._g3440(argument, out string name, out string nestedArguments, out string arrayPart);
		string javaName = _g4572._g4575(name);
		if (arrayPart.Length == 0)
		{
			string wrapper = _g2899._g2933(javaName);
			if (wrapper.Length > 0)
				javaName = wrapper;
		}
		if (nestedArguments.Length > 0)
			_g4260(ref nestedArguments);
		return javaName + nestedArguments + arrayPart;
	}
}

/// <summary>
/// Default type arguments of the non-generic .NET collections.
/// </summary>
internal static class _g1070
{
	/// <summary>
	/// A non-generic collection written without type arguments ("ArrayList", "Hashtable") becomes
	/// its Java class with Object type arguments, which Java's generic classes need: mappedName is
	/// the Java class, mappedTypeArguments the default arguments. False for any other type.
	/// </summary>
	public static bool Copyright_LorriVik_g1076(string typeName, string typeArguments, out string mappedName, out string mappedTypeArguments)
	{
		mappedName = "";
		mappedTypeArguments = "";
		if (typeArguments.Length > 0)
			return false;
		string qualifiedName = typeName;
		if (qualifiedName.IndexOf('.') < 0 && !FirstPassMethods.TypeReplacementsByShortName.TryGetValue(typeName, out qualifiedName))
			return false;
		switch (qualifiedName)
		{
			case "System.Collections.ArrayList":
			case "System.Collections.Queue":
			case "System.Collections.Stack":
				mappedTypeArguments = "<Object>";
				break;
			case "System.Collections.Hashtable":
			case "System.Collections.SortedList":
				mappedTypeArguments = "<Object, Object>";
				break;
			default:
				return false;
		}
		mappedName = _g4572._g4575(qualifiedName);
		return true;
	}
}

/// <summary>
/// Value types and indexers of the converted code's own types, and the parts of a composite format
/// item.
/// </summary>
internal static class _g1474
{
	/// <summary>True for an enum or struct the converted code declares (a value type of its own).</summary>
	public static bool _g133(string typeName) => _g1399._g128(typeName) || _g4527._g4183._g138(typeName);

	/// <summary>The indexers of a type the converted code declares, found by the name as written; null when none.</summary>
	public static List<_g767> _g129(string typeName, int typeArgumentCount)
	{
		return _g4527._g4183._g3330(typeName, typeArgumentCount, out _g4445 declaration) ? _g4527._g4183._g232(declaration._g297, typeArgumentCount) : null;
	}

	/// <summary>
	/// Splits the inside of a composite format item, "index[,alignment][:format]". For example,
	/// "0,-10:F2" gives index 0, leftAligned true, alignment "10", formatSpecifier 'F' and
	/// precision "2". A format of zeros only, such as "1:000", gives specifier 'd', alignment "0"
	/// and precision "3". Zeros mixed with other characters mark the item as not convertible. If no
	/// index is found, index stays -1.
	/// </summary>
	public static void _g1489(string formatItem, out bool notConvertible, out int index, out string alignment, out string precision, out bool leftAligned, out char formatSpecifier)
	{
		notConvertible = false;
		index = -1;
		alignment = "";
		precision = "";
		formatSpecifier = '\0';
		leftAligned = false;

		for (int i = 0; i < formatItem.Length; i++)
		{
			if (char.IsWhiteSpace(formatItem[i]))
				continue;
			else if (char.IsDigit(formatItem[i]))
			{
				if (i == formatItem.Length - 1)
				{
					index = ToIndex(formatItem.Substring(0, i + 1));
					formatItem = formatItem.Remove(0, i + 1);
					break;
				}
			}
			else if (formatItem[i] == ',')
			{
				index = ToIndex(formatItem.Substring(0, i));
				formatItem = formatItem.Remove(0, i + 1);
				break;
			}
			else if (formatItem[i] == ':')
			{
				index = ToIndex(formatItem.Substring(0, i));
				// The ':' is kept, unlike the ',' above, so the second loop sees it and starts
				// reading the format.
				formatItem = formatItem.Remove(0, i);
				break;
			}
			else
				break;
		}

		bool justLooking = true, foundColons = false, foundNumber = false;
		for (int i = 0; i < formatItem.Length; i++)
		{
			if (char.IsWhiteSpace(formatItem[i]))
				continue;

			if (justLooking)
			{
				if (formatItem[i] == '-')
				{
					leftAligned = true;
					continue;
				}
				else if (char.IsDigit(formatItem[i]))
				{
					alignment += formatItem[i];
					continue;
				}

				// Any other character ends the alignment part and falls through to the ':' check.
				justLooking = false;
			}
			else if (foundNumber)
			{
				if (char.IsDigit(formatItem[i]))
				{
					precision += formatItem[i];
					continue;
				}

				foundNumber = false;
			}
			else if (foundColons)
			{
				// A format starting with '0' is zero padding, and the rest must be zeros too.
				if (formatItem[i] == '0')
				{
					if (CodeText.ContainsOtherThan(formatItem.Substring(i), "0"))
					{
						notConvertible = true;
						return;
					}

					formatSpecifier = 'd';
					alignment = "0";
					precision = (formatItem.Length - i).ToString();
					return;
				}

				foundColons = false;
				foundNumber = true;
				formatSpecifier = formatItem[i];
				continue;
			}

			if (formatItem[i] == ':')
				foundColons = true;
		}
	}

	/// <summary>The item index written before ',' or ':' (-1 when it is not a number).</summary>
	private static int ToIndex(string text) => int.TryParse(text.Trim(), out int value) ? value : -1;
}

/// <summary>
/// Parenthesised sub-expressions of a reference.
/// </summary>
internal static class _g1363
{
	/// <summary>
	/// True when the reference at [start, end) begins with a parenthesised expression that more
	/// text follows ("(x as List).get(0)"); innerStart and innerEnd (inclusive) are the
	/// expression inside the parentheses, which is converted before the whole reference.
	/// </summary>
	public static bool _g1392(string line, int start, int end, out int innerStart, out int innerEnd)
	{
		innerStart = -1;
		innerEnd = -1;
		if (start < 0 || end > line.Length || start >= end || line[start] != '(')
			return false;
		int close = Brackets.FindClosing(line, start);
		if (close < 0 || close >= end - 1)
			return false;
		int first = start + 1;
		int last = close - 1;
		while (first <= last && line[first] == ' ')
			first++;
		while (last >= first && line[last] == ' ')
			last--;
		if (first > last)
			return false;
		innerStart = first;
		innerEnd = last;
		return true;
	}
}

/// <summary>
/// Rewrites of a typed value through the members its type declares.
/// </summary>
internal static class Copyright_LorriVik_g3086
{
	/// <summary>
	/// Turns subscriptions to an event the value's type declares into listener calls: "x.E += M;"
	/// gives "x.E.addListener("M", (args) -> M(args));", a lambda is passed on as it is ("x.E +=
	/// (s, e) => ..." gives "x.E.addListener((s, e) -> ..."; a lambda block that goes on over the
	/// next lines gets the closing ")" on the line that ends it), and "x.E -= M;" gives
	/// "x.E.removeListener("M");". A type with its own + or - operator (supportsAdd,
	/// supportsRemove false) keeps its operators. True when the line was rewritten.
	/// </summary>
	public static bool _g3098(ref string line, List<_g3058> members, string name, ref int start, ref int end, List<string> lines, ref int lineIndex, StringBuilder output, bool supportsAdd, bool supportsRemove, out _g3058 member, _g4192 context)
	{
		member = null;
		if (end >= line.Length || Copyright_LorriVik_g3686._g3755(line, end) != '.')
			return false;
		int dot = line.IndexOf('.', end);
		string memberName = Copyright_LorriVik_g2826.Copyright_LorriVik_g2836(line, dot + 1);
		if (memberName.Length == 0)
			return false;
		foreach (_g3058 candidate in members)
		{
			if (candidate.Event != null && candidate._g3059 == memberName)
			{
				member = candidate;
				break;
			}
		}
		if (member == null)
			return false;

		int operatorIndex = line.IndexOf(memberName, dot + 1, StringComparison.Ordinal) + memberName.Length;
		bool isAdd = Copyright_LorriVik_g3686.Copyright_LorriVik_g3716(line, operatorIndex, "+=", true, false, true);
		bool isRemove = !isAdd && Copyright_LorriVik_g3686.Copyright_LorriVik_g3716(line, operatorIndex, "-=", true, false, true);
		if (!(isAdd && supportsAdd) && !(isRemove && supportsRemove))
			return false;

		_g4479 eventInfo = member.Event;
		string target = line.Substring(start, operatorIndex - start).TrimEnd();
		int valueIndex = line.IndexOf('=', operatorIndex) + 1;
		string rest = line.Substring(valueIndex).Trim();
		bool endsStatement = rest.EndsWith(";", StringComparison.Ordinal);
		string value = rest.TrimEnd(';').Trim();
		string prefix = line.Substring(0, start);
		if (isRemove)
		{
			line = prefix + target + ".removeListener(\"" + value + "\");";
		}
		else if (_g2734._g2739(value))
		{
			line = prefix + target + ".addListener(\"" + value + "\", " + eventInfo._g4482 + " -> " + (eventInfo._g4484 ? "return " : "") + value + eventInfo._g4483 + ");";
		}
		else if (endsStatement)
		{
			line = prefix + target + ".addListener(" + value + ");";
		}
		else
		{
			// The lambda's block goes on over the next lines: the call is closed where the
			// statement ends.
			line = prefix + target + ".addListener(" + value;
			int closingLine = lineIndex + 1 < lines.Count ? _g477._g483(lines, lineIndex + 1) : -1;
			if (closingLine > -1)
			{
				int semicolon = lines[closingLine].LastIndexOf(';');
				lines[closingLine] = semicolon > -1 ? lines[closingLine].Insert(semicolon, ")") : lines[closingLine] + ");";
			}
		}
		end = line.Length;
		return true;
	}
}

/// <summary>
/// Delegate creations ("new Handler(...)").
/// </summary>
internal static class Copyright_LorriVik_g1286
{
	/// <summary>
	/// Reads the creation at the "new" at newIndex: methodName is the method a "new D(M)" wraps;
	/// hasArguments tells whether anything is passed; for an anonymous method or lambda
	/// ("new D(delegate ...)", "new D((a) => ...)") isAnonymous is true, parameterStart is where its
	/// parameters start and bodyStart where the body after "=>" or "{" starts on the line (-1 when
	/// it starts on a later line).
	/// </summary>
	public static void _g1288(string line, int newIndex, out string methodName, out bool hasArguments, out int parameterStart, out int bodyStart, out bool isAnonymous)
	{
		methodName = "";
		hasArguments = false;
		parameterStart = -1;
		bodyStart = -1;
		isAnonymous = false;
		int open = newIndex > -1 ? line.IndexOf('(', newIndex) : -1;
		if (open < 0)
			return;
		int close = Brackets.FindClosing(line, open);
		string inner = (close > -1 ? line.Substring(open + 1, close - open - 1) : line.Substring(open + 1)).Trim();
		hasArguments = inner.Length > 0;
		if (!hasArguments)
			return;

		int delegateIndex = CodeText.IndexOfWord(line, "delegate", open + 1, true);
		int arrow = CodeText.IndexOfCode(line, "=>", open + 1);
		if (CodeText.StartsWithWord(inner, 0, "delegate", false, true, true) && delegateIndex > -1)
		{
			isAnonymous = true;
			parameterStart = delegateIndex + "delegate".Length;
			int brace = line.IndexOf('{', parameterStart);
			bodyStart = brace > -1 && brace + 1 < line.Length && line.Substring(brace + 1).Trim().Length > 0 ? brace + 1 : -1;
		}
		else if (arrow > -1 && (close < 0 || arrow < close))
		{
			isAnonymous = true;
			parameterStart = open + 1;
			bodyStart = arrow + 2 < line.Length && line.Substring(arrow + 2).Trim().Length > 0 ? arrow + 2 : -1;
		}
		else if (IsMethodGroup(inner))
		{
			methodName = inner;
		}
	}

	private static bool IsMethodGroup(string text)
	{
		foreach (char c in text)
		{
			if (!CodeText.IsWordChar(c) && c != '.')
				return false;
		}
		return text.Length > 0 && text[0] != '.' && text[text.Length - 1] != '.';
	}
}

/// <summary>
/// Identifier renaming as the type model asks for it; forwards to the naming of the main pass (_g2747).
/// </summary>
internal static class _g2839
{
	/// <summary>How identifiers are renamed; None when no renaming style applies.</summary>
	public static _g2838 _g2853 => _g2747._g2782;

	/// <summary>The Java name of a method name when it has to change.</summary>
	public static bool _g2887(string methodName, bool isPrivate, out string javaName) => _g2747._g2795(methodName, isPrivate, out javaName);
}

/// <summary>
/// The namespaces the current file's using directives name.
/// </summary>
internal static class _g472
{
	private static readonly HashSet<string> namespaces = new HashSet<string>();

	/// <summary>Records a using directive of the current file ("using System;" records "System").</summary>
	public static void _g494(string namespaceName) => namespaces.Add(namespaceName.Trim());

	/// <summary>Forgets the using directives of the previous file.</summary>
	public static void _g493() => namespaces.Clear();

	/// <summary>True when the current file has a using directive for the namespace.</summary>
	public static bool _g495(string namespaceName) => namespaces.Contains(namespaceName);
}

/// <summary>
/// Block ends (forwards to the A block helper _g477).
/// </summary>
internal static class _g505
{
	/// <summary>Index of the line holding the brace that closes the first "{" on or after the start line, or -1.</summary>
	public static int Copyright_LorriVik_g511(List<string> lines, int start) => _g477._g483(lines, start);
}

/// <summary>
/// The kinds of collection initializer whose elements need their type written out.
/// </summary>
internal enum _g415
{
	ListType,
	DictionaryType,
}

/// <summary>
/// Elements of collection initializers.
/// </summary>
internal static class _g1247
{
	/// <summary>
	/// Java needs the type of an object it creates: each target-typed "new(...)" among the
	/// elements of the initializer between the braces at open and close becomes "new
	/// elementType(...)". For a dictionary (kind DictionaryType) elementType is the value type, and
	/// only the values are rewritten, for lists every element. close moves with the inserted text.
	/// </summary>
	public static void _g1282(ref string code, string elementType, _g415 kind, int open, ref int close)
	{
		int index = open;
		while ((index = CodeText.IndexOfWord(code, "new", index + 1, true)) > -1 && index < close)
		{
			int after = index + "new".Length;
			if (Copyright_LorriVik_g3686._g3755(code, after) != '(')
				continue;
			if (kind == _g415.DictionaryType && !IsDictionaryValue(code, open, index))
				continue;
			string insert = " " + elementType.Trim();
			code = code.Insert(after, insert);
			close += insert.Length;
		}
	}

	/// <summary>True when the position holds the value of a "{key, value}" or "[key] = value" entry.</summary>
	private static bool IsDictionaryValue(string code, int open, int index)
	{
		char before = CodeText.PreviousNonSpaceChar(code, index - 1);
		if (before == '=')
			return true;
		if (before != ',')
			return false;
		int entryOpen = Brackets.FindEnclosingOpening(code, index, BracketType.Curly);
		return entryOpen > open;
	}
}
