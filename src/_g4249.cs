using System.Collections.Generic;
using System.Linq;

/// <summary>
/// Type context of the main pass: the file being converted, the namespaces and (nested) types
/// that are open at the current line, and the facts about the current type that member
/// conversions need (static, struct, base type, interfaces, type parameters). One instance,
/// _g4050, is reset at the start of every top-level pass.
/// </summary>
internal sealed class _g4249
{
	public static _g4249 _g4050 { get; } = new _g4249();

	/// <summary>
	/// One open type declaration.
	/// </summary>
	private sealed class OpenType
	{
		public string Name = "";
		public string Path = "";
		public List<string> TypeParameters;
		public Dictionary<string, List<string>> Constraints;
		public _g404 Kind;
		public int TypeParameterCount;
		public bool IsStruct;
		public bool IsStatic;
		public bool IsFinal;
		public List<string> Interfaces;
		public HashSet<_g435> InheritedMembers;
		public string BaseName = "";
		public List<string> BaseTypeArguments = new List<string>();
		public int BaseTypeArgumentCount;
		public bool DefaultConstructorAdded;
		public HashSet<StandardInterface> ImplementedInterfaces = new HashSet<StandardInterface>();
		public HashSet<string> PropertyFields = new HashSet<string>();

		public OpenType Clone()
		{
			OpenType copy = (OpenType)MemberwiseClone();
			copy.BaseTypeArguments = new List<string>(BaseTypeArguments);
			copy.ImplementedInterfaces = new HashSet<StandardInterface>(ImplementedInterfaces);
			copy.PropertyFields = new HashSet<string>(PropertyFields);
			return copy;
		}
	}

	private readonly Stack<OpenType> types = new Stack<OpenType>();
	private readonly List<string> namespaces = new List<string>();
	private readonly HashSet<string> structTypes = new HashSet<string>();
	private readonly HashSet<string> typePaths = new HashSet<string>();
	private readonly HashSet<string> emptyFields = new HashSet<string>();
	private string memberHeader = "";

	private _g4249() {}

	/// <summary>
	/// A copy of the open namespaces and types, to go back to at a conditional directive.
	/// </summary>
	public _g4249 Copyright_LorriVik_g856
	{
		get
		{
			_g4249 copy = new _g4249();
			copy.RestoreFrom(this);
			return copy;
		}
	}

	/// <summary>
	/// Takes over the open namespaces and types of a copy.
	/// </summary>
	internal void RestoreFrom(_g4249 snapshot)
	{
		types.Clear();
		foreach (OpenType type in snapshot.types.Reverse())
		{
			types.Push(type.Clone());
		}

		namespaces.Clear();
		namespaces.AddRange(snapshot.namespaces);
		memberHeader = snapshot.memberHeader;
		Copyright_LorriVik_g3191 = snapshot.Copyright_LorriVik_g3191;
		_g4264 = snapshot._g4264;
	}

	/// <summary>
	/// Simple names of the types of this file nested directly in the type at outerPath, except
	/// the current type.
	/// </summary>
	internal IEnumerable<string> NestedTypeNames(string outerPath)
	{
		string current = _g3204;
		return typePaths.Where(p => p != current && p.StartsWith(outerPath + ".") && p.IndexOf('.', outerPath.Length + 1) == -1)
			.Select(p => p.Substring(outerPath.Length + 1)).ToList();
	}

	/// <summary>
	/// Starts a new file: closes every type and namespace and forgets the member. With
	/// keepTypeNames the struct names seen in earlier files are kept.
	/// </summary>
	public void _g915(bool keepTypeNames, string fileName)
	{
		types.Clear();
		namespaces.Clear();
		typePaths.Clear();
		memberHeader = "";
		Copyright_LorriVik_g3191 = 0;
		_g4264 = null;
		if (!keepTypeNames)
		{
			structTypes.Clear();
		}

	}

	/// <summary>
	/// Indentation levels the main pass strips from each line: the block namespaces that enclose
	/// the file's types, whose bodies are not indented in Java.
	/// </summary>
	public int Copyright_LorriVik_g3191 { get; set; }

	/// <summary>
	/// Java line replacements applied to every statement; null when there are none.
	/// </summary>
	public List<_g733> _g4264 { get; set; }

	/// <summary>
	/// The member whose header is being converted; set before and cleared after the header.
	/// </summary>
	public void _g3208(string header)
	{
		memberHeader = header ?? "";
	}

	public void _g3172()
	{
		memberHeader = "";
	}

	/// <summary>
	/// True while a static member header is converted: the type parameters of a generic type are
	/// not in scope there in Java.
	/// </summary>
	public bool SkipStaticTypeParameters => memberHeader.Length > 0 && CodeText.IndexOfWord(memberHeader, _g493._g422, 0, true) > -1;

	/// <summary>
	/// Simple name of the innermost open type ("" outside any type).
	/// </summary>
	public string _g3195() => types.Count > 0 ? types.Peek().Name : "";

	/// <summary>
	/// Dotted path of the open types without the namespace, for example "Outer.Inner".
	/// </summary>
	public string _g3204 => types.Count > 0 ? types.Peek().Path : "";

	/// <summary>
	/// Path of the current type when it is nested in another type; "" for a top-level type.
	/// </summary>
	public string Copyright_LorriVik_g3196 => types.Count > 1 ? types.Peek().Path : "";

	/// <summary>
	/// Name of the outermost open type of the file, which holds the partial-type data.
	/// </summary>
	public string _g920 => types.Count > 0 ? types.Last().Path : "";

	/// <summary>
	/// Qualifier for references to the types nested in the enclosing type: the path of the
	/// enclosing type while a nested type is open, otherwise "".
	/// </summary>
	public string Copyright_LorriVik_g921
	{
		get
		{
			if (types.Count < 2)
			{
				return "";
			}

			string path = types.Peek().Path;
			return path.Substring(0, path.LastIndexOf('.'));
		}
	}

	/// <summary>
	/// The Java package: the open namespaces joined with dots.
	/// </summary>
	public string Copyright_LorriVik_g3201 => string.Join(".", namespaces);

	public void _g3192(string namespaceName)
	{
		namespaces.Add(namespaceName.Trim());
	}

	public void _g3193()
	{
		if (namespaces.Count > 0)
		{
			namespaces.RemoveAt(namespaces.Count - 1);
		}
	}

	/// <summary>
	/// Number of open types.
	/// </summary>
	public int _g3187 => types.Count;

	/// <summary>
	/// True when no type is open, so a header being converted declares a top-level type.
	/// </summary>
	public bool _g3207 => types.Count == 0;

	public _g404 _g3188 => types.Count > 0 ? types.Peek().Kind : _g404.None;

	public int Copyright_LorriVik_g3186 => types.Count > 0 ? types.Peek().TypeParameterCount : 0;

	/// <summary>
	/// Type parameter names of the innermost open type.
	/// </summary>
	public IReadOnlyList<string> CurrentTypeParameters => types.Count > 0 && types.Peek().TypeParameters != null ? types.Peek().TypeParameters : new List<string>();

	public bool _g4259 => types.Count > 0 && types.Peek().IsStatic;

	/// <summary>
	/// True inside a struct: a Java class that stands for a struct needs a parameterless
	/// constructor and a clone method.
	/// </summary>
	public bool _g4260 => types.Count > 0 && types.Peek().IsStruct;

	public bool _g4262 => types.Count > 0 && types.Peek().DefaultConstructorAdded;

	public void _g4263()
	{
		if (types.Count > 0)
		{
			types.Peek().DefaultConstructorAdded = true;
		}
	}

	/// <summary>
	/// Read by StatementConverter through its TypeContext name.
	/// </summary>
	public bool IsGenericType => types.Any(t => t.TypeParameterCount > 0);

	public bool IsTypeParameter(string name) => types.Any(t => t.TypeParameters != null && t.TypeParameters.Contains(name));

	/// <summary>
	/// The first bound of an open type's type parameter ("Account" for "T extends Account"), or
	/// the name itself when it is no type parameter with a bound.
	/// </summary>
	public string BoundOf(string name) => types.Select(t => t.Constraints != null && t.Constraints.TryGetValue(name, out List<string> bounds) && bounds.Count > 0 ? bounds[0] : "").FirstOrDefault(bound => bound.Length > 0) ?? name;

	/// <summary>
	/// Names of the automatic properties of the current type that were turned into fields.
	/// </summary>
	public HashSet<string> _g914 => types.Count > 0 ? types.Peek().PropertyFields : emptyFields;

	public HashSet<StandardInterface> Copyright_LorriVik_g4261 => types.Count > 0 ? types.Peek().ImplementedInterfaces : new HashSet<StandardInterface>();

	/// <summary>
	/// Opens a type declaration.
	/// </summary>
	public void _g4258(string name, List<string> typeParameters, Dictionary<string, List<string>> constraints, _g404 kind, int typeParameterCount, bool isStruct, bool isStatic,
		bool isFinal, List<string> interfaces, HashSet<_g435> inheritedMembers)
	{
		string path = types.Count > 0 ? types.Peek().Path + "." + name : name;
		types.Push(new OpenType
		{
			Name = name,
			Path = path,
			TypeParameters = typeParameters,
			Constraints = constraints,
			Kind = kind,
			TypeParameterCount = typeParameterCount,
			IsStruct = isStruct,
			IsStatic = isStatic,
			IsFinal = isFinal,
			Interfaces = interfaces,
			InheritedMembers = inheritedMembers
		});

		typePaths.Add(path);
		if (isStruct)
		{
			structTypes.Add(name);
			structTypes.Add(path);
		}
	}

	/// <summary>
	/// Closes the innermost type.
	/// </summary>
	public void _g3190()
	{
		if (types.Count > 0)
		{
			types.Pop();
		}
	}

	/// <summary>
	/// Records the base class and its type-argument text ("<int, string>" or "").
	/// </summary>
	public void _g918(string baseName, string typeArguments)
	{
		if (types.Count == 0)
		{
			return;
		}

		OpenType type = types.Peek();
		type.BaseName = baseName ?? "";
		type.BaseTypeArguments.Clear();
		string inner = typeArguments ?? "";
		if (inner.StartsWith("<") && inner.EndsWith(">"))
		{
			inner = inner.Substring(1, inner.Length - 2);
		}

		if (inner.Trim().Length > 0)
		{
			type.BaseTypeArguments.AddRange(CodeText.SplitTopLevel(inner, ',', false).Select(a => a.Trim()));
		}
	}

	public void _g927(string baseName, int typeArgumentCount)
	{
		if (types.Count > 0 && types.Peek().BaseName == baseName)
		{
			types.Peek().BaseTypeArgumentCount = typeArgumentCount;
		}
	}

	/// <summary>
	/// The base-class type argument at the given index ("" when there is none), the actual type
	/// that stands for an inherited member's generic parameter.
	/// </summary>
	public string _g924(int index)
	{
		if (types.Count == 0 || index < 0 || index >= types.Peek().BaseTypeArguments.Count)
		{
			return "";
		}

		return types.Peek().BaseTypeArguments[index];
	}

	/// <summary>
	/// Records the interfaces of the current type and the standard .NET interfaces among them.
	/// </summary>
	public void _g925(List<string> interfaces)
	{
		if (types.Count == 0 || interfaces == null)
		{
			return;
		}

		OpenType type = types.Peek();
		type.Interfaces = interfaces;
		foreach (string item in interfaces)
		{
			string name = item.Trim();
			if (name.StartsWith("System.Collections.Generic."))
			{
				name = name.Substring("System.Collections.Generic.".Length);
			}
			else if (name.StartsWith("System.Collections."))
			{
				name = name.Substring("System.Collections.".Length);
			}
			else if (name.StartsWith("System."))
			{
				name = name.Substring("System.".Length);
			}

			bool generic = name.IndexOf('<') > -1;
			string bare = generic ? name.Substring(0, name.IndexOf('<')).Trim() : name;
			switch (bare)
			{
				case "IComparable": type.ImplementedInterfaces.Add(StandardInterface.Comparable); break;
				case "IDisposable": type.ImplementedInterfaces.Add(StandardInterface.Disposable); break;
				case "IEnumerable": type.ImplementedInterfaces.Add(generic ? StandardInterface.GenericEnumerable : StandardInterface.NonGenericEnumerable); break;
				case "IComparer": type.ImplementedInterfaces.Add(generic ? StandardInterface.GenericComparer : StandardInterface.NonGenericComparer); break;
				case "IDictionary": type.ImplementedInterfaces.Add(generic ? StandardInterface.GenericDictionary : StandardInterface.NonGenericDictionary); break;
				case "IList": type.ImplementedInterfaces.Add(generic ? StandardInterface.GenericList : StandardInterface.NonGenericList); break;
				case "ICollection": type.ImplementedInterfaces.Add(generic ? StandardInterface.GenericCollection : StandardInterface.NonGenericCollection); break;
			}
		}
	}

	/// <summary>
	/// True for a struct declared in the converted code (by simple or dotted name).
	/// </summary>
	public bool _g3182(string typeName) => structTypes.Contains(typeName);

	/// <summary>
	/// True for a Java primitive type name, the other kind of value type.
	/// </summary>
	public bool _g3180(string typeName)
	{
		switch (typeName)
		{
			case "boolean": case "byte": case "char": case "short": case "int": case "long": case "float": case "double":
				return true;
			default:
				return false;
		}
	}

}
