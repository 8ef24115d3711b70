/// <summary>
/// Signature of a declared or library member: its name, whether it returns a value, whether it is
/// a constructor or a property, its parameter counts, params and static flags, and the parent
/// class it is seen through. PersistableInfo reads it as DeclarationInfo.
/// </summary>
internal sealed class _g417
{
	/// <summary>
	/// Name of the member.
	/// </summary>
	public string _g418 { get; }

	/// <summary>
	/// True when the member returns a value (a non-void method, a property or a field).
	/// </summary>
	public bool _g419 { get; }

	/// <summary>
	/// True for a constructor.
	/// </summary>
	public bool _g420 { get; }

	/// <summary>
	/// True for a property or indexer.
	/// </summary>
	public bool Copyright_LorriVik_g421 { get; }

	/// <summary>
	/// Class through which the member is seen; empty until _g4317 moves the record to another
	/// class (an extension method moves to the type it extends).
	/// </summary>
	public string _g422 { get; private set; } = "";

	/// <summary>
	/// Array part of that class ("[]" for an extension of an array), empty otherwise.
	/// </summary>
	public string _g423 { get; private set; } = "";

	/// <summary>
	/// Number of declared parameters, params included.
	/// </summary>
	public int _g424 { get; }

	/// <summary>
	/// Number of required parameters; this is also the index of a params parameter.
	/// </summary>
	public int _g425 { get; }

	/// <summary>
	/// True when the last parameter is a params array.
	/// </summary>
	public bool Copyright_LorriVik_g426 { get; }

	public bool _g427 { get; }

	/// <summary>
	/// True for an extension method (PersistableInfo) or a generic library member (the catalogue).
	/// </summary>
	public bool _g428 { get; }

	public _g417(string name, bool returnsValue, bool isConstructor, bool isProperty, int parameterCount, int requiredParameterCount, bool hasParamsParameter, bool isStatic, bool isExtension)
	{
		_g418 = name;
		_g419 = returnsValue;
		_g420 = isConstructor;
		Copyright_LorriVik_g421 = isProperty;
		_g424 = parameterCount;
		_g425 = requiredParameterCount;
		Copyright_LorriVik_g426 = hasParamsParameter;
		_g427 = isStatic;
		_g428 = isExtension;
	}

	/// <summary>
	/// Records the class the member is now seen through and that class's array part.
	/// </summary>
	public void _g429(string parentClass, string arrayPart)
	{
		_g422 = parentClass;
		_g423 = arrayPart;
	}

	// Names PersistableInfo uses for the same signature.
	public string Name => _g418;
	public bool IsGeneric => _g419;
	public bool IsConstructor => _g420;
	public bool IsProperty => Copyright_LorriVik_g421;
	public int ParameterCount => _g424;
	public int ParamsIndex => _g425;
	public bool HasParamsParameter => Copyright_LorriVik_g426;
	public bool IsStatic => _g427;
	public bool IsExtension => _g428;
	public void SetParentClass(string parentClass, string arrayPart) => _g429(parentClass, arrayPart);
}
