using System;
using System.Collections.Generic;
using System.Globalization;
using Mono.Cecil;

/// <summary>
/// Mono.Cecil helpers for the assembly catalogue (_g4065): type names as C# writes them, member
/// lists, property accessors, generic-parameter positions and parameter descriptions.
/// </summary>
internal static class _g567
{
	/// <summary>
	/// True for a delegate type (derived from System.MulticastDelegate or System.Delegate).
	/// </summary>
	public static bool _g627(TypeDefinition typeDef, string namespaceName)
	{
		if (typeDef.BaseType == null)
			return false;
		string baseName = typeDef.BaseType.FullName;
		return (baseName == "System.MulticastDelegate" || baseName == "System.Delegate") && typeDef.FullName != "System.MulticastDelegate";
	}

	/// <summary>
	/// Splits a type as C# writes it into name, type arguments and array suffix: System.Int32[]
	/// gives "int", "", "[]"; Dictionary`2&lt;String, List`1&lt;Int32&gt;&gt; gives "Dictionary",
	/// "&lt;string, List&lt;int&gt;&gt;", "". ref/out and custom modifiers are dropped; generic
	/// parameters keep their names.
	/// </summary>
	public static void _g630(TypeReference type, out string typeName, out string typeArguments, out string arraySuffix)
	{
		arraySuffix = "";
		while (true)
		{
			if (type is ByReferenceType byRef)
				type = byRef.ElementType;
			else if (type is IModifierType modifier)
				type = modifier.ElementType;
			else if (type is PinnedType pinned)
				type = pinned.ElementType;
			else if (type is ArrayType array)
			{
				arraySuffix += "[" + new string(',', Math.Max(0, array.Rank - 1)) + "]";
				type = array.ElementType;
			}
			else if (type is PointerType pointer)
			{
				arraySuffix = "*" + arraySuffix;
				type = pointer.ElementType;
			}
			else
				break;
		}

		typeArguments = "";
		if (type is GenericInstanceType instance)
		{
			typeName = DisplayName(instance.ElementType);
			var arguments = new List<string>();
			foreach (TypeReference argument in instance.GenericArguments)
			{
				_g630(argument, out string name, out string args, out string suffix);
				arguments.Add(name + args + suffix);
			}
			typeArguments = "<" + string.Join(", ", arguments) + ">";
		}
		else
		{
			typeName = DisplayName(type);
		}
	}

	private static string DisplayName(TypeReference type)
	{
		if (type is GenericParameter)
			return type.Name;
		string keyword = Keyword(type.FullName);
		if (keyword != null)
			return keyword;
		string name = type.Name;
		int tick = name.IndexOf('`');
		if (tick > -1)
			name = name.Substring(0, tick);
		return type.DeclaringType != null ? DisplayName(type.DeclaringType) + "." + name : name;
	}

	private static string Keyword(string fullName)
	{
		switch (fullName)
		{
			case "System.Int32": return "int";
			case "System.Int64": return "long";
			case "System.Int16": return "short";
			case "System.Byte": return "byte";
			case "System.SByte": return "sbyte";
			case "System.UInt32": return "uint";
			case "System.UInt64": return "ulong";
			case "System.UInt16": return "ushort";
			case "System.Single": return "float";
			case "System.Double": return "double";
			case "System.Decimal": return "decimal";
			case "System.Char": return "char";
			case "System.String": return "string";
			case "System.Boolean": return "bool";
			case "System.Object": return "object";
			case "System.Void": return "void";
			default: return null;
		}
	}

	/// <summary>
	/// The accessor that stands for a property: the visible getter, else the visible setter, else
	/// whichever exists. hasGetter and hasSetter tell which accessors code outside the library can
	/// use (public or protected).
	/// </summary>
	public static MethodDefinition _g632(PropertyDefinition property, out bool hasGetter, out bool hasSetter)
	{
		MethodDefinition getter = property.GetMethod;
		MethodDefinition setter = property.SetMethod;
		hasGetter = IsVisible(getter);
		hasSetter = IsVisible(setter);
		if (hasGetter)
			return getter;
		if (hasSetter)
			return setter;
		return getter ?? setter;
	}

	private static bool IsVisible(MethodDefinition method)
	{
		return method != null && (method.IsPublic || method.IsFamily || method.IsFamilyOrAssembly);
	}

	/// <summary>
	/// Position of the type among the generic parameters of declaringType when the type is one of
	/// them (T of List&lt;T&gt;), else -1.
	/// </summary>
	public static int _g633(TypeReference type, TypeDefinition declaringType)
	{
		if (type is GenericParameter parameter && parameter.Type == GenericParameterType.Type && declaringType.HasGenericParameters)
		{
			foreach (GenericParameter own in declaringType.GenericParameters)
			{
				if (own.Name == parameter.Name)
					return own.Position;
			}
		}
		return -1;
	}

	/// <summary>
	/// The properties the type declares.
	/// </summary>
	public static Mono.Collections.Generic.Collection<PropertyDefinition> _g642(TypeDefinition typeDef)
	{
		return typeDef.Properties;
	}

	/// <summary>
	/// The methods the type declares, constructors and accessors included.
	/// </summary>
	public static List<MethodDefinition> _g643(TypeDefinition typeDef)
	{
		return new List<MethodDefinition>(typeDef.Methods);
	}

	/// <summary>
	/// The fields the type declares.
	/// </summary>
	public static Mono.Collections.Generic.Collection<FieldDefinition> _g644(TypeDefinition typeDef)
	{
		return typeDef.Fields;
	}

	/// <summary>
	/// Names of the type's indexers: the name in its DefaultMemberAttribute, or "Item" when it has
	/// a property with parameters and no such attribute.
	/// </summary>
	public static List<string> _g648(TypeDefinition typeDef)
	{
		var names = new List<string>();
		foreach (CustomAttribute attribute in typeDef.CustomAttributes)
		{
			if (attribute.AttributeType.FullName == "System.Reflection.DefaultMemberAttribute" && attribute.HasConstructorArguments && attribute.ConstructorArguments[0].Value is string name)
				names.Add(name);
		}
		if (names.Count == 0)
		{
			foreach (PropertyDefinition property in typeDef.Properties)
			{
				if (property.HasParameters)
				{
					names.Add("Item");
					break;
				}
			}
		}
		return names;
	}

	/// <summary>
	/// Describes a parameter list: name, C# type, array suffix, type arguments, default value text
	/// (optional parameters), ref/out, generic binding and params. firstGenerics and
	/// secondGenerics are the generic parameters in scope (the method's and the type's, either may
	/// be null). requiredCount counts the parameters a call must supply. Returns null for an empty
	/// list.
	/// </summary>
	public static List<_g4182> _g659(Mono.Collections.Generic.Collection<ParameterDefinition> parameters, Mono.Collections.Generic.Collection<GenericParameter> firstGenerics, Mono.Collections.Generic.Collection<GenericParameter> secondGenerics, out int requiredCount, out bool hasParamsParameter)
	{
		requiredCount = 0;
		hasParamsParameter = false;
		if (parameters == null || parameters.Count == 0)
			return null;

		var result = new List<_g4182>();
		foreach (ParameterDefinition parameter in parameters)
		{
			_g630(parameter.ParameterType, out string typeName, out string typeArguments, out string arraySuffix);

			bool isByRef = parameter.ParameterType is ByReferenceType;
			bool isOut = isByRef && parameter.IsOut && !parameter.IsIn;
			bool isParams = false;
			foreach (CustomAttribute attribute in parameter.CustomAttributes)
			{
				if (attribute.AttributeType.FullName == "System.ParamArrayAttribute")
					isParams = true;
			}
			if (isParams)
				hasParamsParameter = true;

			string defaultValue = "";
			if (parameter.HasConstant)
				defaultValue = LiteralText(parameter.Constant);
			else if (parameter.IsOptional)
				defaultValue = "default";

			if (!isParams && defaultValue.Length == 0)
				requiredCount++;

			var binding = new _g852(-1, -1);
			if (parameter.ParameterType is GenericParameter generic && (InScope(generic, firstGenerics) || InScope(generic, secondGenerics)))
			{
				binding = generic.Type == GenericParameterType.Type ? new _g852(generic.Position, -1) : new _g852(-1, generic.Position);
			}

			result.Add(new _g4182(parameter.Name, _g4474._g4477(typeName), arraySuffix, typeArguments, defaultValue, isByRef && !isOut, isOut, binding, isParams));
		}
		return result;
	}

	private static bool InScope(GenericParameter parameter, Mono.Collections.Generic.Collection<GenericParameter> scope)
	{
		if (scope == null)
			return false;
		foreach (GenericParameter item in scope)
		{
			if (item.Name == parameter.Name && item.Type == parameter.Type)
				return true;
		}
		return false;
	}

	/// <summary>
	/// C# text of a constant default value.
	/// </summary>
	private static string LiteralText(object value)
	{
		switch (value)
		{
			case null:
				return "null";
			case string text:
				return "\"" + text.Replace("\\", "\\\\").Replace("\"", "\\\"").Replace("\r", "\\r").Replace("\n", "\\n").Replace("\t", "\\t").Replace("\0", "\\0") + "\"";
			case char c:
				return c == '\'' ? "'\\''" : c == '\\' ? "'\\\\'" : c == '\0' ? "'\\0'" : "'" + c + "'";
			case bool b:
				return b ? "true" : "false";
			case float f:
				return float.IsNaN(f) ? "float.NaN" : float.IsPositiveInfinity(f) ? "float.PositiveInfinity" : float.IsNegativeInfinity(f) ? "float.NegativeInfinity" : f.ToString("R", CultureInfo.InvariantCulture) + "f";
			case double d:
				if (double.IsNaN(d))
					return "double.NaN";
				if (double.IsInfinity(d))
					return d > 0 ? "double.PositiveInfinity" : "double.NegativeInfinity";
				string number = d.ToString("R", CultureInfo.InvariantCulture);
				return number.IndexOf('.') > -1 || number.IndexOf('E') > -1 ? number : number + ".0";
			case decimal m:
				return m.ToString(CultureInfo.InvariantCulture) + "m";
			case long l:
				return l.ToString(CultureInfo.InvariantCulture) + "L";
			case ulong ul:
				return ul.ToString(CultureInfo.InvariantCulture) + "UL";
			case uint ui:
				return ui.ToString(CultureInfo.InvariantCulture) + "U";
			default:
				return Convert.ToString(value, CultureInfo.InvariantCulture);
		}
	}
}
