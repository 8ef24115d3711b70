using System.Collections.Generic;
using System.Text;

/// <summary>
/// Type-argument lists: counting and stripping them, inferring a generic call's type arguments
/// and putting the type argument in force in place of a generic parameter.
/// </summary>
internal static class Copyright_LorriVik_g2716
{
	/// <summary>
	/// Number of type arguments in the first list of the text ("&lt;int, string&gt;" or
	/// "Dictionary&lt;int, string&gt;" give 2); 0 when there is none.
	/// </summary>
	public static int _g2725(string typeArguments)
	{
		int open = typeArguments.IndexOf('<');
		if (open == -1)
		{
			return 0;
		}
		int close = Brackets.FindClosingAngle(typeArguments, open);
		string inner = close > -1 ? typeArguments.Substring(open + 1, close - open - 1) : typeArguments.Substring(open + 1);
		if (inner.Trim().Length == 0)
		{
			// "<>" and "<,>" are unbound lists: one more than the commas.
			return inner.Split(',').Length;
		}
		return CodeText.SplitTopLevel(inner, ',', false).Length;
	}

	/// <summary>
	/// The type parameter list "&lt;T, U&gt;" of the names; empty for none.
	/// </summary>
	public static string _g2717(List<string> typeParameters)
	{
		if (typeParameters == null || typeParameters.Count == 0)
		{
			return "";
		}
		return "<" + string.Join(", ", typeParameters) + ">";
	}

	/// <summary>
	/// The first type argument of a list ("&lt;string&gt;" gives "string").
	/// </summary>
	public static string Copyright_LorriVik_g2731(string typeArguments)
	{
		string inner = _g2732(typeArguments);
		string[] parts = CodeText.SplitTopLevel(inner, ',', false);
		return parts.Length > 0 ? parts[0].Trim() : "";
	}

	/// <summary>
	/// The text inside the outer angle brackets of a list ("&lt;K, V&gt;" gives "K, V"); text
	/// without brackets is returned trimmed.
	/// </summary>
	public static string _g2732(string typeArguments)
	{
		string text = typeArguments.Trim();
		if (text.Length >= 2 && text[0] == '<' && text[text.Length - 1] == '>')
		{
			return text.Substring(1, text.Length - 2).Trim();
		}
		return text;
	}

	/// <summary>
	/// Infers the type arguments of a call at [position, end) of a generic method: each parameter
	/// typed by a type parameter ("T", "TKey") takes the type of its argument. Empty when there are
	/// no such parameters or an argument's type cannot be found.
	/// </summary>
	public static string _g2719(string code, int position, int end, IReadOnlyList<_g4182> parameters)
	{
		if (parameters == null || parameters.Count == 0 || position < 0 || end > code.Length)
		{
			return "";
		}
		int open = code.IndexOf('(', position);
		if (open == -1 || open >= end)
		{
			return "";
		}
		int close = Brackets.FindClosing(code, open);
		if (close == -1)
		{
			return "";
		}
		string[] arguments = CodeText.SplitTopLevel(Brackets.GetContents(code, open, close), ',', false);
		var order = new List<string>();
		var inferred = new Dictionary<string, string>();
		for (int i = 0; i < parameters.Count && i < arguments.Length; i++)
		{
			string parameterType = parameters[i]._g432;
			if (!IsTypeParameterName(parameterType) || inferred.ContainsKey(parameterType))
			{
				continue;
			}
			if (!TypeResolver.TryGetExpressionType(arguments[i].Trim(), out string typeName, out string typeArguments, out string arrayPart, false, false) || typeName.Length == 0)
			{
				return "";
			}
			order.Add(parameterType);
			inferred.Add(parameterType, Boxed(typeName) + typeArguments + arrayPart);
		}
		if (order.Count == 0)
		{
			return "";
		}
		var result = new StringBuilder("<");
		for (int i = 0; i < order.Count; i++)
		{
			if (i > 0)
			{
				result.Append(", ");
			}
			result.Append(inferred[order[i]]);
		}
		return result.Append('>').ToString();
	}

	/// <summary>
	/// When the type stands for a generic parameter of its declaring type (binding._g734 &gt; -1),
	/// replaces it by the type argument in force: the one the qualifier's type was declared with,
	/// else the one of the call's explicit list, else the one the type context binds. The array
	/// part of the original type is kept. For a value type (isValue) a primitive argument is
	/// boxed, as Java type arguments are classes. False when nothing was replaced.
	/// </summary>
	public static bool _g2720(string typeArguments, _g852 binding, string qualifier, ref string typeName, ref string typeArgumentText, ref string arrayPart, bool isValue)
	{
		if (binding == null || binding._g734 < 0)
		{
			return false;
		}
		int index = binding._g734;
		string argument = "";
		if (qualifier.Length > 0)
		{
			_g4429._g4050._g3292(qualifier, out _, out string qualifierArguments, out _);
			argument = ArgumentAt(qualifierArguments, index);
		}
		if (argument.Length == 0)
		{
			argument = ArgumentAt(typeArguments, index);
		}
		if (argument.Length == 0 && qualifier.Length == 0)
		{
			argument = _g4249._g4050._g924(index);
		}
		if (argument.Length == 0)
		{
			return false;
		}
		_g3309.Copyright_LorriVik_g3346(argument, out string name, out string arguments, out string suffix);
		typeName = isValue ? Boxed(name) : name;
		typeArgumentText = arguments;
		arrayPart = suffix + arrayPart;
		return true;
	}

	/// <summary>
	/// Takes every type-argument list out of the text ("Foo&lt;int&gt;.Bar&lt;T&gt;()" leaves
	/// "Foo.Bar()") and returns the lists in their order.
	/// </summary>
	public static void RemoveTypeArgumentLists(ref string text, out List<string> typeArgumentLists)
	{
		typeArgumentLists = new List<string>();
		int open = -1;
		while ((open = CodeText.IndexOfCode(text, '<', open + 1)) > -1)
		{
			if (open == 0 || !(CodeText.IsWordChar(text[open - 1]) || text[open - 1] == ' ' && open > 1 && CodeText.IsWordChar(text[open - 2])))
			{
				continue;
			}
			int close = Brackets.FindClosingAngle(text, open);
			if (close == -1)
			{
				continue;
			}
			string list = text.Substring(open, close + 1 - open);
			if (!IsTypeArgumentList(list))
			{
				continue;
			}
			typeArgumentLists.Add(list);
			text = text.Remove(open, list.Length);
			open--;
		}
	}

	private static bool IsTypeArgumentList(string list)
	{
		foreach (char c in list)
		{
			if (!(CodeText.IsWordChar(c) || c == '<' || c == '>' || c == ',' || c == '.' || c == '[' || c == ']' || c == '?' || c == ' '))
			{
				return false;
			}
		}
		return true;
	}

	private static string ArgumentAt(string typeArguments, int index)
	{
		if (typeArguments == null || typeArguments.Length == 0)
		{
			return "";
		}
		string[] parts = CodeText.SplitTopLevel(_g2732(typeArguments), ',', false);
		return index < parts.Length ? parts[index].Trim() : "";
	}

	private static bool IsTypeParameterName(string name)
	{
		return name == "T" || (name.Length > 1 && name[0] == 'T' && char.IsUpper(name[1]) && _g2734._g2739(name));
	}

	private static string Boxed(string typeName)
	{
		switch (TypeResolver.PrimitiveKindOf(typeName))
		{
			case BuiltInType.Int: return "Integer";
			case BuiltInType.Long: return "Long";
			case BuiltInType.Short: return "Short";
			case BuiltInType.Byte: return "Byte";
			case BuiltInType.Double: return "Double";
			case BuiltInType.Float: return "Float";
			case BuiltInType.Char: return "Character";
			case BuiltInType.Boolean: return "Boolean";
			default: return typeName;
		}
	}
}

/// <summary>
/// PersistableInfo's and MainConversionMethods' name for the type-argument helpers; forwards to
/// Copyright_LorriVik_g2716.
/// </summary>
internal static class GenericsHelper
{
	/// <summary>
	/// Number of type arguments of the class a member is moved to.
	/// </summary>
	public static int GetPosition(string typeArguments) => Copyright_LorriVik_g2716._g2725(typeArguments);

	public static string GetTypeArguments(string code, int position, int end, IReadOnlyList<_g4182> parameters) => Copyright_LorriVik_g2716._g2719(code, position, end, parameters);

	public static bool SubstituteTypeArguments(string typeArguments, _g852 binding, string qualifier, ref string typeName, ref string typeArgumentText, ref string arrayPart, bool isValue) => Copyright_LorriVik_g2716._g2720(typeArguments, binding, qualifier, ref typeName, ref typeArgumentText, ref arrayPart, isValue);

	public static void RemoveTypeArgumentLists(ref string text, out List<string> typeArgumentLists) => Copyright_LorriVik_g2716.RemoveTypeArgumentLists(ref text, out typeArgumentLists);
}
