using System.Collections.Generic;

/// <summary>
/// Base state of the rewriter's type model (_g4458): the type as written and as converted, its
/// type arguments and array part, and its indexer traits. The derived constructor fills it.
/// </summary>
internal abstract class _g928
{
	/// <summary>The type name as written in the source.</summary>
	public string _g3779 { get; protected set; } = "";
	/// <summary>The type arguments as written, with their angle brackets ("" when none).</summary>
	public string Copyright_LorriVik_g3781 { get; protected set; } = "";
	/// <summary>The scope the variable of this type was declared in.</summary>
	public Copyright_LorriVik_g876 _g937 { get; protected set; }
	/// <summary>The converted (Java) type name.</summary>
	public string _g363 { get; protected set; } = "";
	/// <summary>The converted type arguments.</summary>
	public string _g787 { get; protected set; } = "";
	/// <summary>Number of type arguments.</summary>
	public int Copyright_LorriVik_g296 { get; protected set; }
	/// <summary>The converted array part ("[]", "[][]" …; "" when not an array).</summary>
	public string _g364 { get; protected set; } = "";
	/// <summary>Array rank (count of '[').</summary>
	public int _g3774 { get; protected set; }
	/// <summary>True for an array type.</summary>
	public bool _g3775 { get; protected set; }
	/// <summary>True for an enum type.</summary>
	public bool Copyright_LorriVik_g3776 { get; protected set; }
	/// <summary>True for a generic collection indexed by its type arguments (list, dictionary).</summary>
	public bool _g3773 { get; protected set; }
	/// <summary>True when the type has indexers (_g799 filled).</summary>
	public bool _g3777 { get; protected set; }
	/// <summary>The indexers of the type, or null.</summary>
	public List<_g767> _g799 { get; protected set; }

	/// <summary>
	/// The type that indexing this type yields (nested: follow one more level; useSourceNames:
	/// the names as written), split into name, type arguments and array part; false when none.
	/// </summary>
	protected abstract bool _g929(bool nested, bool useSourceNames, out string name, out string genericPart, out string arrayPart);

	/// <summary>
	/// Looks the written type (_g3779) up in the converted code and in the referenced assemblies.
	/// A type the converted code declares gives its declaration, and _g3779 becomes its full name.
	/// A .NET type gives its catalogue entry: systemName is the qualified name of a System (or
	/// other library) type, structName that of a library struct. Names already written with
	/// "System." and types the caller knows to be external (isExternal: a library value) are
	/// always taken as system types.
	/// </summary>
	protected void _g932(bool isExternal, out _g4445 declaration, out _g290 libraryType, out string systemName, out string structName)
	{
		string writtenName = this._g3779;
		Resolve(ref writtenName, this.Copyright_LorriVik_g296, isExternal, out declaration, out libraryType, out systemName, out structName);
		this._g3779 = writtenName;
	}

	/// <summary>
	/// The lookup of _g932 for a written type name with the given number of type arguments; the
	/// world-C model (_g935) shares it. writtenName becomes the full name of a type the converted
	/// code declares (unless isExternal).
	/// </summary>
	internal static void Resolve(ref string writtenName, int typeArgumentCount, bool isExternal, out _g4445 declaration, out _g290 libraryType, out string systemName, out string structName)
	{
		declaration = null;
		libraryType = null;
		systemName = "";
		structName = "";
		if (isExternal || _g1003._g1009(writtenName, "System."))
		{
			systemName = writtenName;
			libraryType = ReferencedTypes.Instance.FindType(systemName, typeArgumentCount);
		}
		else
		{
			string qualifiedName = QualifiedSystemName(writtenName);
			if (qualifiedName.Length > 0)
			{
				systemName = qualifiedName;
				libraryType = ReferencedTypes.Instance.FindType(systemName, typeArgumentCount);
			}
			else if (!_g4527._g4183._g3330(writtenName, typeArgumentCount, out declaration))
			{
				libraryType = ReferencedTypes.Instance.FindStructType(writtenName, typeArgumentCount);
				if (libraryType != null)
				{
					structName = libraryType._g297;
				}
				else
				{
					libraryType = ReferencedTypes.Instance.FindType(writtenName, typeArgumentCount);
					if (libraryType != null)
						systemName = libraryType._g297;
				}
			}
		}

		// A type of the converted code is known by its full name from here on.
		if (!isExternal && declaration != null)
			writtenName = declaration._g297;
	}

	/// <summary>
	/// The qualified .NET name of a short type name the type table knows ("List" gives
	/// "System.Collections.Generic.List"; "Nullable" gives "System.Nullable"), or of the Java class
	/// it maps to ("HashMap" gives "System.Collections.Generic.Dictionary"), or "".
	/// </summary>
	private static string QualifiedSystemName(string typeName)
	{
		if (typeName == "Nullable")
			return "System.Nullable";
		return com.lorrivik.javaconversions.FirstPassMethods.TypeReplacementsByShortName.TryGetValue(typeName, out string qualifiedName) ? qualifiedName : _g4572.DotNetNameOf(typeName);
	}

	/// <summary>
	/// The members that rewrites of a value of the type use: those the converted code declares for
	/// the type (written name and type arguments) and for the base types above it.
	/// </summary>
	protected List<_g3058> _g933(string typeName, string typeArguments, Copyright_LorriVik_g446 baseType) => CollectMembers(typeName, typeArguments, baseType);

	/// <summary>The member collection of _g933, shared with the world-C model (_g935).</summary>
	internal static List<_g3058> CollectMembers(string typeName, string typeArguments, Copyright_LorriVik_g446 baseType)
	{
		List<_g3058> members = new List<_g3058>();
		HashSet<string> visited = new HashSet<string>();
		int typeArgumentCount = typeArguments.Length > 0 ? _g2798._g2807(typeArguments) : 0;
		if (_g4527._g4183._g3330(typeName, typeArgumentCount, out _g4445 declaration))
		{
			AddMembers(declaration, members, visited);
		}
		else if (visited.Add(typeName))
		{
			members.AddRange(_g4527._g4183.Members(typeName));
		}

		while (baseType != null && !App._g58)
		{
			if (!_g4527._g4183._g3330(baseType._g449, baseType.Copyright_LorriVik_g296, out _g4445 baseDeclaration) || !AddMembers(baseDeclaration, members, visited))
				break;
			baseType = baseDeclaration._g295;
		}
		return members;
	}

	private static bool AddMembers(_g4445 declaration, List<_g3058> members, HashSet<string> visited)
	{
		if (!visited.Add(declaration._g297))
			return false;
		members.AddRange(_g4527._g4183.Members(declaration._g297));
		return true;
	}
}

/// <summary>
/// Where a typed value comes from: the declared type text and its type arguments or the line it
/// was declared on. An empty key stands for a value of no particular declaration.
/// </summary>
internal sealed class Copyright_LorriVik_g876
{
	public readonly string TypeName = "";
	public readonly string TypeArguments = "";
	public readonly int LineIndex = -1;

	public Copyright_LorriVik_g876()
	{
	}

	public Copyright_LorriVik_g876(string typeName, string typeArguments)
	{
		this.TypeName = typeName ?? "";
		this.TypeArguments = typeArguments ?? "";
	}

	public Copyright_LorriVik_g876(string typeName, int lineIndex)
	{
		this.TypeName = typeName ?? "";
		this.LineIndex = lineIndex;
	}
}

/// <summary>Operator overloads of a type applied to one operand of a line.</summary>
internal static class _g693
{
	/// <summary>
	/// Lets each overload of the operand's type rewrite the operator next to the operand at
	/// [start, end) into a method call; stops when the operand was consumed (start = -1).
	/// </summary>
	public static void _g699(ref string line, string operand, string typeName, List<_g700> operators, List<string> lines, ref int lineIndex, ref int start, ref int end)
	{
		foreach (_g700 op in operators)
		{
			if (App._g58 || start < 0)
				return;
			op.ConvertCall(ref line, typeName, operand, operators, lines, ref lineIndex, ref start, ref end);
		}
	}
}
