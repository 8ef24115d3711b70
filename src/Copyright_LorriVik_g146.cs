using System.Collections.Generic;

/// <summary>
/// A member of a referenced assembly (constructor, method, property or field) as the catalogue
/// records it: name, kind, declaring type, static and accessor flags, parameters and signature.
/// The derived class (_g4172) adds the member's type and rewrites references to the member.
/// </summary>
internal abstract class Copyright_LorriVik_g146
{
	protected Copyright_LorriVik_g146(_g402 memberKind, string name, bool isProtected, bool isStatic, string typeName, string typeFullName, int genericParameterCount, bool hasGetter, bool hasSetter, IReadOnlyList<_g4182> parameters, int requiredParameterCount, _g852 typeBinding, bool returnsValue, bool isAbstract, bool isGeneric)
	{
		_g147 = memberKind;
		_g149 = name;
		_g154 = isProtected;
		_g150 = isStatic;
		_g152 = typeName;
		_g153 = typeFullName;
		_g160 = hasGetter;
		_g159 = hasSetter;
		_g158 = parameters;
		_g155 = typeBinding;

		int parameterCount = parameters == null ? 0 : parameters.Count;
		bool hasParamsParameter = parameterCount > 0 && parameters[parameterCount - 1].Copyright_LorriVik_g4186;
		bool isConstructor = memberKind == _g402.Methods && !returnsValue && name == typeName;
		_g157 = new _g417(name, returnsValue, isConstructor, memberKind == _g402.Properties, parameterCount, requiredParameterCount, hasParamsParameter, isStatic, isGeneric);
	}

	/// <summary>
	/// Kind of member (fields, properties, methods; constructors are methods).
	/// </summary>
	public _g402 _g147 { get; }

	/// <summary>
	/// True for a member that has a kind, and so a type that can be described (_g162).
	/// </summary>
	public bool _g148 => _g147 != _g402.None;

	/// <summary>
	/// Name as code writes it ("@" before a name that is a keyword).
	/// </summary>
	public string _g149 { get; }

	/// <summary>
	/// True for a static member.
	/// </summary>
	public bool _g150 { get; }

	/// <summary>
	/// Simple name of the declaring type: the name a constructor call ("new Name(...)") writes.
	/// </summary>
	public string Copyright_LorriVik_g151 => _g152;

	/// <summary>
	/// Simple name of the declaring type.
	/// </summary>
	public string _g152 { get; }

	/// <summary>
	/// Namespace-qualified name of the declaring type.
	/// </summary>
	public string _g153 { get; }

	/// <summary>
	/// True for a protected member: it belongs to its type (derived classes see it) but is kept out
	/// of the lookups by name.
	/// </summary>
	public bool _g154 { get; }

	/// <summary>
	/// Generic binding of the member's type (which generic parameter of the declaring type it is).
	/// </summary>
	public _g852 _g155 { get; }

	/// <summary>
	/// Signature: name, value return, constructor/property flags, parameter counts, params, static,
	/// generic.
	/// </summary>
	public _g417 _g157 { get; }

	/// <summary>
	/// Parameters (null for fields, properties and members without parameters).
	/// </summary>
	public IReadOnlyList<_g4182> _g158 { get; }

	/// <summary>
	/// True for a property with a setter that code outside the library can use.
	/// </summary>
	public bool _g159 { get; }

	/// <summary>
	/// True for a property with a getter that code outside the library can use.
	/// </summary>
	public bool _g160 { get; }

	/// <summary>
	/// True when the same type (or the same constructor list) has another member of this name, so
	/// a call must be matched by its arguments.
	/// </summary>
	public bool Copyright_LorriVik_g161 { get; private set; }

	/// <summary>
	/// Type of the member (the return type for methods, the constructed type for constructors),
	/// built on demand.
	/// </summary>
	public abstract _g4350 _g162 { get; }

	// Names PersistableInfo (as SourceMember) uses for the same values.
	public string Name => _g149;
	public bool IsStatic => _g150;
	public bool HasGetter => _g160;
	public bool HasSetter => _g159;
	public string ParentClassName => _g152;
	public bool IsInstanceMember => _g154;
	public _g417 Declaration => _g157;
	public IReadOnlyList<_g4182> Parameters => _g158;

	/// <summary>
	/// Marks overloads: every member of earlierMembers with this member's name, and this member,
	/// are flagged as overloaded (Copyright_LorriVik_g161). Called before this member is added to
	/// the list.
	/// </summary>
	public void _g164(IEnumerable<Copyright_LorriVik_g146> earlierMembers)
	{
		foreach (Copyright_LorriVik_g146 earlier in earlierMembers)
		{
			if (earlier._g149 == _g149)
			{
				earlier.Copyright_LorriVik_g161 = true;
				Copyright_LorriVik_g161 = true;
			}
		}
	}
}
