using System.Collections.Generic;

/// <summary>
/// Overload bookkeeping: marking the overloads of a declared function, and telling whether the
/// arguments of a call can belong to a given overload.
/// </summary>
internal static class _g894
{
	/// <summary>
	/// Marks a function about to be filed under the type being declared (_g4249._g4050._g3204) and
	/// the functions of the same name already filed there as overloads, so a call is matched to
	/// one of them only when its arguments fit (PersistableInfo.MarkNegated). The caller files it.
	/// </summary>
	public static void _g895(PersistableInfo function, Dictionary<string, List<PersistableInfo>> functionsByType)
	{
		if (!functionsByType.TryGetValue(_g4249._g4050._g3204, out List<PersistableInfo> list))
		{
			return;
		}
		foreach (PersistableInfo other in list)
		{
			if (other.Declaration.Name == function.Declaration.Name && other.Declaration.IsConstructor == function.Declaration.IsConstructor)
			{
				other.MarkNegated();
				function.MarkNegated();
			}
		}
	}

	/// <summary>
	/// True when the call's arguments cannot belong to this overload, so another overload should
	/// take the call: the argument count is outside the signature's range, a ref/out modifier does
	/// not match the parameter, or a literal argument cannot convert to the parameter type.
	/// </summary>
	public static bool Copyright_LorriVik_g901(string[] arguments, _g417 signature, IReadOnlyList<_g4182> parameters)
	{
		if (arguments.Length < signature._g425 || (arguments.Length > signature._g424 && !signature.Copyright_LorriVik_g426))
			return true;
		if (parameters == null)
			return arguments.Length > 0;

		for (int i = 0; i < arguments.Length; i++)
		{
			int parameterIndex = i < parameters.Count ? i : parameters.Count - 1;
			if (parameterIndex < 0)
				return true;
			_g4182 parameter = parameters[parameterIndex];
			string argument = arguments[i].Trim();

			bool argumentIsRef = argument.StartsWith("ref ");
			bool argumentIsOut = argument.StartsWith("out ");
			if (argumentIsRef != parameter._g4185 || argumentIsOut != parameter.Copyright_LorriVik_g526)
				return true;

			// Arguments in the params position may be single elements of the array type.
			bool isElement = parameter.Copyright_LorriVik_g4186 && !(i == parameters.Count - 1 && arguments.Length == parameters.Count && argument.StartsWith("new "));
			string type = parameter._g432 + parameter._g752 + (isElement ? "" : parameter._g434);
			if (!LiteralFits(argument, type))
				return true;
		}
		return false;
	}

	/// <summary>
	/// False only when the argument is a literal that the type can never hold.
	/// </summary>
	private static bool LiteralFits(string argument, string type)
	{
		if (type == "object" || type == "Object" || type == "System.Object" || type == "dynamic" || type.Length == 0)
			return true;
		bool isString = type == "string" || type == "String" || type == "System.String";
		bool isBool = type == "bool" || type == "Boolean" || type == "System.Boolean";
		bool isValueKeyword = IsNumericType(type) || isBool || type == "char" || type == "Char" || type == "System.Char";

		if (argument == "null")
			return !isValueKeyword;
		if (argument.StartsWith("\"") || argument.StartsWith("@\"") || argument.StartsWith("$\"") || argument.StartsWith("$@\"") || argument.StartsWith("@$\""))
			return isString || (type.Length > 1 && type[0] == 'I' && char.IsUpper(type[1]));
		if (argument.StartsWith("'"))
			return !isString && !isBool;
		if (argument == "true" || argument == "false")
			return isBool;
		if (argument.Length > 0 && (char.IsDigit(argument[0]) || (argument[0] == '-' && argument.Length > 1 && char.IsDigit(argument[1]))))
			return IsNumericType(type) || (!isValueKeyword && !isString);
		return true;
	}

	private static bool IsNumericType(string type)
	{
		switch (type)
		{
			case "int": case "long": case "short": case "byte": case "sbyte": case "uint": case "ulong": case "ushort":
			case "float": case "double": case "decimal":
			case "Int32": case "Int64": case "Int16": case "Byte": case "SByte": case "UInt32": case "UInt64": case "UInt16":
			case "Single": case "Double": case "Decimal":
				return true;
			default:
				return false;
		}
	}
}
