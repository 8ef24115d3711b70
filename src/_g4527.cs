using System.Collections.Generic;
using Java_Converter_Lib;

/// <summary>
/// The user symbol table under the rewriter's name (_g4527._g4183): the types, members, events,
/// delegates and operator overloads that the converted code declares. It reads the table the main
/// pass fills (_g4429._g4050).
/// </summary>
internal sealed class _g4527
{
	public static readonly _g4527 _g4183 = new _g4527();

	private _g4527()
	{
	}

	private static _g4429 Table => _g4429._g4050;

	/// <summary>True when the converted code declares a struct of that name.</summary>
	public bool _g138(string typeName)
	{
		if (_g4249._g4050._g3182(typeName))
			return true;
		_g4330 symbol = Table._g3243(typeName, 0);
		return symbol != null && symbol._g292 == _g404.DotNetStructType;
	}

	/// <summary>
	/// The indexers the declared type (by full name) has, or null when it has none. The user table
	/// keeps no value type for an indexer, so each indexer's value type is empty.
	/// </summary>
	public List<_g767> _g232(string typeFullName, int typeArgumentCount)
	{
		if (!Table._g3230.TryGetValue(typeFullName, out List<_g4295> records))
			return null;
		List<_g767> indexers = null;
		foreach (_g4295 record in records)
		{
			if (record.Declaration.IsProperty)
			{
				if (indexers == null)
					indexers = new List<_g767>();
				indexers.Add(new _g767(""));
			}
		}
		return indexers;
	}

	/// <summary>The delegate the converted code declares under that name and arity, or null.</summary>
	public _g4162 _g4568(string typeName, int typeArgumentCount)
	{
		LibraryMethodData data = Table._g4470(typeName, typeArgumentCount);
		return data != null ? new _g4162(data) : null;
	}

	/// <summary>Finds the declaration of a type of the converted code as code at the current position sees it.</summary>
	public bool _g3330(string typeName, int typeArgumentCount, out _g4445 declaration)
	{
		if (Table._g3244(typeName, typeArgumentCount, out _g4330 symbol))
		{
			declaration = new _g4445(symbol);
			return true;
		}
		declaration = null;
		return false;
	}

	/// <summary>Adds the base types and interfaces the type's declaration names.</summary>
	public void _g3334(string typeName, int typeArgumentCount, HashSet<Copyright_LorriVik_g446> types)
	{
		IReadOnlyList<_g435> bases = Table.Copyright_LorriVik_g3246(typeName, typeArgumentCount);
		if (bases == null)
			return;
		foreach (_g435 baseType in bases)
			types.Add(new Copyright_LorriVik_g446(baseType._g437, baseType._g439));
	}

	/// <summary>
	/// Adds every base type and interface of the type, those its declared bases inherit included.
	/// </summary>
	public void _g3335(string typeName, int typeArgumentCount, HashSet<Copyright_LorriVik_g446> types)
	{
		HashSet<Copyright_LorriVik_g446> direct = new HashSet<Copyright_LorriVik_g446>();
		_g3334(typeName, typeArgumentCount, direct);
		foreach (Copyright_LorriVik_g446 baseType in direct)
		{
			if (App._g58)
				return;
			if (!types.Add(baseType))
				continue;
			if (Table._g3244(baseType._g449, baseType.Copyright_LorriVik_g296, out _g4330 symbol))
				_g3335(symbol._g294, symbol._g293, types);
		}
	}

	/// <summary>True when a local or parameter of that name is in scope.</summary>
	public bool _g3347(string name) => Table._g3260(name);

	/// <summary>True when a local or a field of the current type has that name.</summary>
	public bool _g3353(string name) => Table._g3262(name);

	/// <summary>True when the converted code declares a type of that name.</summary>
	public bool _g750(string name) => Table._g3244(name);

	/// <summary>True when the converted code declares a method of that name.</summary>
	public bool _g3365(string name) => Table.Copyright_LorriVik_g3231.ContainsKey(name);

	/// <summary>True when the converted code declares a static method of that name.</summary>
	public bool _g3387(string name)
	{
		if (Table.Copyright_LorriVik_g3231.TryGetValue(name, out List<_g4295> records))
		{
			foreach (_g4295 record in records)
			{
				if (record.Declaration.IsStatic && !record.Declaration.IsConstructor)
					return true;
			}
		}
		return false;
	}

	/// <summary>
	/// The operator overloads the declared type has; complete is false when the type's kind takes
	/// no overloads (the list is null then).
	/// </summary>
	public List<_g700> _g4554(string typeName, int typeArgumentCount, out bool complete)
	{
		IReadOnlyList<_g700> overloads = Table.Copyright_LorriVik_g4456(typeName, typeArgumentCount, out complete);
		return overloads != null ? new List<_g700>(overloads) : null;
	}

	/// <summary>
	/// The members of the declared type (by full name) that rewrites of its values use: methods,
	/// constructors and indexers, then events.
	/// </summary>
	public List<_g3058> Members(string typeFullName)
	{
		List<_g3058> members = new List<_g3058>();
		if (Table._g3230.TryGetValue(typeFullName, out List<_g4295> records))
		{
			foreach (_g4295 record in records)
				members.Add(new _g3058(record));
		}
		if (Table.listenersByType.TryGetValue(typeFullName, out List<_g4479> events))
		{
			foreach (_g4479 eventInfo in events)
				members.Add(new _g3058(eventInfo));
		}
		return members;
	}
}

/// <summary>
/// The type context under the rewriter's name (_g4379._g4183): the current type and the
/// indentation the main pass strips from each line. It reads the type context _g4249._g4050.
/// </summary>
internal sealed class _g4379
{
	public static readonly _g4379 _g4183 = new _g4379();

	private _g4379()
	{
	}

	/// <summary>
	/// Indentation levels the main pass strips from each line; a line the rewriter inserts carries
	/// them so that it lines up after the strip.
	/// </summary>
	public int _g3278 => _g4249._g4050.Copyright_LorriVik_g3191;

	/// <summary>Full path of the type being converted ("Outer.Inner"), "" outside a type.</summary>
	public string _g3288 => _g4249._g4050._g3204;
}

/// <summary>
/// The types of the referenced assemblies, as the type model asks for them: the catalogue entry of
/// a type, its delegates, indexers and base types. It searches the catalogues of the library
/// registry (_g90): the framework assemblies first, then the other references.
/// </summary>
internal sealed class ReferencedTypes
{
	public static readonly ReferencedTypes Instance = new ReferencedTypes();

	private ReferencedTypes()
	{
	}

	private static IEnumerable<_g4065> Catalogues
	{
		get
		{
			foreach (_g4065 catalogue in _g90.Copyright_LorriVik_g91._g252)
				yield return catalogue;
			foreach (_g4065 catalogue in _g90._g92._g252)
				yield return catalogue;
		}
	}

	/// <summary>The catalogue entry of a type of that (qualified or simple) name and arity, or null.</summary>
	public _g290 FindType(string typeName, int typeArgumentCount)
	{
		foreach (_g4065 catalogue in Catalogues)
		{
			_g288 entry = catalogue._g210(typeName, typeArgumentCount);
			if (entry != null)
				return new _g290(entry);
		}
		return null;
	}

	/// <summary>The catalogue entry of a struct of that name and arity, or null.</summary>
	public _g290 FindStructType(string typeName, int typeArgumentCount)
	{
		_g290 entry = FindType(typeName, typeArgumentCount);
		return entry != null && entry._g294 == _g419.DotNetStructType ? entry : null;
	}

	/// <summary>The delegate a generic (System) type name stands for, or null.</summary>
	public _g4162 _g4187(string typeName, int typeArgumentCount) => FindDelegate(typeName, typeArgumentCount);

	/// <summary>The delegate a struct-resolved type name stands for, or null.</summary>
	public _g4162 _g4188(string typeName, int typeArgumentCount) => FindDelegate(typeName, typeArgumentCount);

	private static _g4162 FindDelegate(string typeName, int typeArgumentCount)
	{
		foreach (_g4065 catalogue in Catalogues)
		{
			LibraryMethodData data = catalogue.Copyright_LorriVik_g226(typeName, typeArgumentCount);
			if (data != null)
				return new _g4162(data);
		}
		return null;
	}

	/// <summary>
	/// The indexers of a library type, or null. The catalogues (_g168) do not record indexers; the
	/// indexed collections (lists and dictionaries, whose Java classes have get and set) report
	/// their one indexer, with the value type left to their item type.
	/// </summary>
	public List<_g767> _g130(string typeName, int typeArgumentCount)
	{
		if (Copyright_LorriVik_g3401.Copyright_LorriVik_g3421(typeName) || Copyright_LorriVik_g3401._g3422(_g4572._g4575(typeName)))
			return new List<_g767> { new _g767("") };
		return null;
	}

	/// <summary>The indexers of a struct-resolved library type, or null (see _g130).</summary>
	public List<_g767> Copyright_LorriVik_g131(string typeName, int typeArgumentCount) => null;

	/// <summary>
	/// The base types of a library type, or null. The catalogues (_g168) do not record base types,
	/// so none are reported.
	/// </summary>
	public HashSet<Copyright_LorriVik_g801> Copyright_LorriVik_g141(string typeName, int typeArgumentCount) => null;

	/// <summary>True when a referenced assembly declares a (non-generic) type of that name.</summary>
	public bool Copyright_LorriVik_g4186(string typeName) => FindType(typeName, 0) != null;
}
