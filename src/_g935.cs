using System.Collections.Generic;

/// <summary>
/// Base state of the world-C type model (VariableTypeInfo): the state of TypeModel._g3780 plus the
/// indexers of the type. The C model spells the enum flag of _g3780 ElvaLin_g3781.
/// </summary>
internal abstract class _g935 : TypeModel._g3780
{
	/// <summary>True for an enum type (_g3780._g3781).</summary>
	protected bool ElvaLin_g3781
	{
		get { return _g3781; }
		set { _g3781 = value; }
	}

	/// <summary>The indexers of the type, or null.</summary>
	public List<ElvaLin_g771> _g805 { get; protected set; }

	/// <summary>
	/// The type that indexing this type yields (nested: one level further down; useSourceNames:
	/// the names as written), split into name, type arguments and array part; false when none.
	/// </summary>
	protected abstract bool ElvaLin_g936(bool nested, bool useSourceNames, out string typeName, out string typeArguments, out string arraySuffix);

	/// <summary>
	/// Looks the written type (_g3787) up in the converted code and in the referenced assemblies,
	/// as _g928._g932 does for the world-D model; _g3787 becomes the full name of a type the
	/// converted code declares.
	/// </summary>
	protected void _g939(bool isExternal, out _g4445 declaration, out _g294 libraryType, out string systemName, out string structName)
	{
		string writtenName = _g3787;
		_g928.Resolve(ref writtenName, _g300, isExternal, out declaration, out libraryType, out systemName, out structName);
		_g3787 = writtenName;
	}

	/// <summary>The members that rewrites of a value of the type use (as _g928._g933).</summary>
	protected List<_g3069> _g940(string typeName, string typeArguments, _g450 baseType) => _g928.CollectMembers(typeName, typeArguments, baseType);
}
