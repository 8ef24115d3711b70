using System.Collections.Generic;

/// <summary>
/// One type read from a referenced assembly: its name, kind and generic arity, the names of its
/// public nested types and the static members that code can reach through the type name
/// (Type.Member). Instance members are kept by the catalogue itself (_g168).
/// </summary>
internal sealed class _g288
{
	/// <summary>
	/// A static member reachable through the type name.
	/// </summary>
	private sealed class StaticMember
	{
		public _g402 Kind;
		public bool ReturnsValue;
		public int ParameterCount;
		public int RequiredParameterCount;
		public bool IsArray;
		public CodeOrigin Origin;
		public bool IsGeneric;
	}

	private readonly HashSet<string> nestedTypes = new HashSet<string>();
	private readonly Dictionary<string, List<StaticMember>> staticMembers = new Dictionary<string, List<StaticMember>>();

	public _g288(string name, string fullName, _g404 kind, int genericParameterCount)
	{
		_g294 = name;
		FullName = fullName;
		_g292 = kind;
		_g293 = genericParameterCount;
	}

	/// <summary>
	/// Kind of the type (class, struct, interface).
	/// </summary>
	public _g404 _g292 { get; }

	/// <summary>
	/// Number of generic parameters.
	/// </summary>
	public int _g293 { get; }

	/// <summary>
	/// Simple name, without the generic arity suffix.
	/// </summary>
	public string _g294 { get; }

	/// <summary>
	/// Namespace-qualified name (nested types joined with '.').
	/// </summary>
	public string FullName { get; }

	/// <summary>
	/// Records a public nested type.
	/// </summary>
	public void _g298(string nestedTypeName)
	{
		nestedTypes.Add(nestedTypeName);
	}

	/// <summary>
	/// Records a static method. arraySuffix is the "[]" part of the return type.
	/// </summary>
	public void _g299(string name, bool returnsValue, int parameterCount, int requiredParameterCount, string arraySuffix, CodeOrigin origin, bool isGeneric)
	{
		Add(name, new StaticMember { Kind = _g402.Methods, ReturnsValue = returnsValue, ParameterCount = parameterCount, RequiredParameterCount = requiredParameterCount, IsArray = arraySuffix.Length > 0, Origin = origin, IsGeneric = isGeneric });
	}

	/// <summary>
	/// Records a static property.
	/// </summary>
	public void _g300(string name, string arraySuffix, CodeOrigin origin)
	{
		Add(name, new StaticMember { Kind = _g402.Properties, ReturnsValue = true, IsArray = arraySuffix.Length > 0, Origin = origin });
	}

	/// <summary>
	/// Records a static field.
	/// </summary>
	public void Copyright_LorriVik_g301(string name, string arraySuffix, CodeOrigin origin)
	{
		Add(name, new StaticMember { Kind = _g402.Fields, ReturnsValue = true, IsArray = arraySuffix.Length > 0, Origin = origin });
	}

	private void Add(string name, StaticMember member)
	{
		if (!staticMembers.TryGetValue(name, out var list))
		{
			list = new List<StaticMember>();
			staticMembers.Add(name, list);
		}
		list.Add(member);
	}

	/// <summary>
	/// True when the type has a public nested type of that name.
	/// </summary>
	public bool HasNestedType(string name)
	{
		return nestedTypes.Contains(name);
	}

	/// <summary>
	/// True when Type.name is a static member of the given kind (_g402.None: any kind). For
	/// methods, argumentCount (-1: any) must lie between the required and the full parameter
	/// count.
	/// </summary>
	public bool HasStaticMember(string name, _g402 kind, int argumentCount)
	{
		if (!staticMembers.TryGetValue(name, out var list))
			return false;
		foreach (StaticMember member in list)
		{
			if (kind != _g402.None && member.Kind != kind)
				continue;
			if (member.Kind == _g402.Methods && argumentCount > -1 && (argumentCount < member.RequiredParameterCount || argumentCount > member.ParameterCount))
				continue;
			return true;
		}
		return false;
	}
}
