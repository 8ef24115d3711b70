using System;
using System.Collections.Generic;
using System.IO;
using Mono.Cecil;

/// <summary>
/// Reads one referenced assembly with Mono.Cecil and keeps the lookup tables that the member
/// rewriting uses: public types by name and kind, constructors by type name, methods that take
/// arguments, value members (fields, properties, value-returning methods) by name, the members of
/// each type, and delegate signatures. The derived catalogue (_g4065) decides what goes into the
/// tables: _g192 is called once per public type and _g193 once per class, struct or interface.
/// </summary>
internal abstract class _g168
{
	/// <summary>
	/// Methods that take arguments, by name; each rewrites calls to itself.
	/// </summary>
	protected readonly Dictionary<string, List<_g4172>> _g187 = new Dictionary<string, List<_g4172>>();

	/// <summary>
	/// Public constructors with parameters, by simple type name.
	/// </summary>
	protected readonly Dictionary<string, List<_g4172>> _g188 = new Dictionary<string, List<_g4172>>();

	private readonly Dictionary<string, List<_g4172>> valueMembersByName = new Dictionary<string, List<_g4172>>();
	private readonly Dictionary<string, List<_g4172>> membersByType = new Dictionary<string, List<_g4172>>();
	private readonly Dictionary<string, List<_g4172>> methodsByName = new Dictionary<string, List<_g4172>>();
	private readonly HashSet<string> memberNames = new HashSet<string>();
	private readonly Dictionary<string, List<_g288>> typesByName = new Dictionary<string, List<_g288>>();
	private readonly Dictionary<string, _g404> recordedKinds = new Dictionary<string, _g404>();
	private readonly Dictionary<string, List<_g4043>> delegatesByName = new Dictionary<string, List<_g4043>>();

	/// <summary>
	/// Reads a referenced (non-framework) assembly; a file that cannot be read throws.
	/// </summary>
	protected _g168(string assemblyPath)
	{
		AssemblyPath = assemblyPath;
		Read(assemblyPath);
	}

	/// <summary>
	/// Reads an assembly; isFrameworkAssembly marks the .NET Framework assemblies (_g180). A file
	/// that cannot be read sets loadFailed and appends a line to errorText; the catalogue then
	/// stays empty.
	/// </summary>
	protected _g168(string assemblyPath, bool isFrameworkAssembly, out bool loadFailed, ref string errorText)
	{
		AssemblyPath = assemblyPath;
		_g180 = isFrameworkAssembly;
		loadFailed = false;
		try
		{
			Read(assemblyPath);
		}
		catch (Exception ex) when (ex is IOException || ex is ArgumentException || ex is BadImageFormatException || ex is UnauthorizedAccessException || ex is InvalidOperationException || ex is NotSupportedException)
		{
			loadFailed = true;
			errorText += Path.GetFileName(assemblyPath) + ": " + ex.Message + Environment.NewLine;
		}
	}

	/// <summary>
	/// Path of the assembly file.
	/// </summary>
	public string AssemblyPath { get; }

	/// <summary>
	/// True for a .NET Framework assembly. Framework members are catalogued as they are and keep
	/// their own rewriting rules (for example System.String and System.Convert).
	/// </summary>
	public bool _g180 { get; }

	/// <summary>
	/// Sorts one public type into the tables. typeName is namespace-qualified (nested types are
	/// qualified by their declaring type), without the generic arity suffix.
	/// </summary>
	protected abstract void _g192(TypeDefinition typeDef, string namespaceName, string typeName, int genericParameterCount);

	/// <summary>
	/// Reads the members of one class, struct or interface. typeName is the simple name and
	/// typeFullName the qualified one; isStaticClass is true for a static class.
	/// </summary>
	protected abstract void _g193(TypeDefinition typeDef, _g288 typeMembers, string typeName, string typeFullName, Mono.Collections.Generic.Collection<GenericParameter> genericParameters, int genericParameterCount, bool isStaticClass);

	private void Read(string assemblyPath)
	{
		var resolver = new DefaultAssemblyResolver();
		string folder = Path.GetDirectoryName(Path.GetFullPath(assemblyPath));
		if (!string.IsNullOrEmpty(folder))
			resolver.AddSearchDirectory(folder);

		using (resolver)
		using (AssemblyDefinition assembly = AssemblyDefinition.ReadAssembly(assemblyPath, new ReaderParameters { AssemblyResolver = resolver, ReadSymbols = false }))
		{
			foreach (ModuleDefinition module in assembly.Modules)
			{
				foreach (TypeDefinition typeDef in module.Types)
				{
					if (typeDef.IsPublic)
						ReadType(typeDef, typeDef.Namespace);
				}
			}
		}
	}

	private void ReadType(TypeDefinition typeDef, string namespaceName)
	{
		string simpleName = SimpleName(typeDef.Name, out int genericParameterCount);
		string fullName = namespaceName.Length > 0 ? namespaceName + "." + simpleName : simpleName;

		_g192(typeDef, namespaceName, fullName, genericParameterCount);

		if (typeDef.HasNestedTypes)
		{
			foreach (TypeDefinition nested in typeDef.NestedTypes)
			{
				if (nested.IsNestedPublic || nested.IsNestedFamily || nested.IsNestedFamilyOrAssembly)
					ReadType(nested, fullName);
			}
		}
	}

	/// <summary>
	/// "List`1" gives "List" with arity 1; a name without the suffix has arity 0.
	/// </summary>
	private static string SimpleName(string metadataName, out int genericParameterCount)
	{
		genericParameterCount = 0;
		int tick = metadataName.IndexOf('`');
		if (tick < 0)
			return metadataName;
		int.TryParse(metadataName.Substring(tick + 1), out genericParameterCount);
		return metadataName.Substring(0, tick);
	}

	/// <summary>
	/// Last segment of a possibly qualified name, without type arguments.
	/// </summary>
	/// <summary>
	/// The catalogued members of a type, given by short or qualified name; empty when unknown.
	/// </summary>
	public IReadOnlyList<_g4172> MembersOf(string typeName) =>
		membersByType.TryGetValue(LastSegment(typeName), out var members) ? members : new List<_g4172>();

	private static string LastSegment(string name)
	{
		int angle = name.IndexOf('<');
		if (angle > -1)
			name = name.Substring(0, angle);
		int dot = name.LastIndexOf('.');
		return dot > -1 ? name.Substring(dot + 1) : name;
	}

	/// <summary>
	/// True for a member name that C# code cannot write: compiler-generated and obfuscated names
	/// ("&lt;Foo&gt;k__BackingField", "a$b", "\u0001"). Such members of non-framework assemblies
	/// are not catalogued.
	/// </summary>
	public static bool Copyright_LorriVik_g221(string name)
	{
		if (string.IsNullOrEmpty(name))
			return true;
		if (!(char.IsLetter(name[0]) || name[0] == '_'))
			return true;
		foreach (char c in name)
		{
			if (!(char.IsLetterOrDigit(c) || c == '_'))
				return true;
		}
		return false;
	}

	#region Registration (called by the derived catalogue while reading)

	/// <summary>
	/// Adds a field, property or value-returning method to the value-member lookup (_g222).
	/// </summary>
	protected void Copyright_LorriVik_g201(_g4172 member)
	{
		AddTo(valueMembersByName, member._g149, member);
	}

	/// <summary>
	/// Registers a field with its declaring type.
	/// </summary>
	protected void _g202(string typeName, _g4172 field)
	{
		AddMember(typeName, field);
	}

	/// <summary>
	/// Registers a property with its declaring type; abstract properties are registered like the
	/// others, so a derived type sees them as members it has.
	/// </summary>
	protected void _g203(string typeName, _g4172 property, bool isAbstract)
	{
		AddMember(typeName, property);
	}

	/// <summary>
	/// Registers a method with its declaring type and in the method-name lookup (_g228).
	/// </summary>
	protected void _g204(string typeName, _g4172 method, bool isAbstract)
	{
		AddMember(typeName, method);
		AddTo(methodsByName, method._g149, method);
	}

	private void AddMember(string typeName, _g4172 member)
	{
		AddTo(membersByType, typeName, member);
		memberNames.Add(member._g149);
	}

	private static void AddTo<T>(Dictionary<string, List<T>> table, string key, T item)
	{
		if (!table.TryGetValue(key, out var list))
		{
			list = new List<T>();
			table.Add(key, list);
		}
		list.Add(item);
	}

	/// <summary>
	/// Creates the entry of a class, struct or interface (typeName qualified) and reads its
	/// members through _g193.
	/// </summary>
	protected void _g214(TypeDefinition typeDef, string namespaceName, string typeName)
	{
		string simpleName = SimpleName(typeDef.Name, out int genericParameterCount);
		_g404 kind;
		if (typeDef.IsInterface)
			kind = _g404.InterfaceType;
		else if (recordedKinds.TryGetValue(typeName, out var recorded))
			kind = recorded;
		else
			kind = typeDef.IsValueType ? _g404.DotNetStructType : _g404.ClassType;

		var entry = new _g288(simpleName, typeName, kind, genericParameterCount);
		AddTo(typesByName, typeName, entry);

		_g193(typeDef, entry, simpleName, typeName, typeDef.GenericParameters, genericParameterCount, typeDef.IsAbstract && typeDef.IsSealed);
	}

	/// <summary>
	/// Records a (non-primitive) struct; its entry is created next by _g214.
	/// </summary>
	protected void _g217(string typeName, string namespaceName)
	{
		recordedKinds[typeName] = _g404.DotNetStructType;
	}

	/// <summary>
	/// Records an enum type; enums have no members to read, only their name and kind.
	/// </summary>
	protected void _g219(string typeName, string namespaceName)
	{
		recordedKinds[typeName] = _g404.EnumType;
		AddTo(typesByName, typeName, new _g288(LastSegment(typeName), typeName, _g404.EnumType, 0));
	}

	/// <summary>
	/// Records a delegate type's Invoke signature.
	/// </summary>
	protected void _g224(string namespaceName, _g4043 delegateData)
	{
		AddTo(delegatesByName, LastSegment(delegateData._g294), delegateData);
	}

	#endregion

	#region Lookups

	/// <summary>
	/// The entry of a catalogued type with that (qualified or simple) name and arity, or null.
	/// </summary>
	public _g288 _g210(string typeName, int genericParameterCount)
	{
		if (typesByName.TryGetValue(typeName, out var exact))
		{
			foreach (_g288 entry in exact)
			{
				if (entry._g293 == genericParameterCount)
					return entry;
			}
		}
		if (typeName.IndexOf('.') < 0)
		{
			foreach (List<_g288> entries in typesByName.Values)
			{
				foreach (_g288 entry in entries)
				{
					if (entry._g294 == typeName && entry._g293 == genericParameterCount)
						return entry;
				}
			}
		}
		return null;
	}

	/// <summary>
	/// Finds the value member (field, property or value-returning method) named memberName of the
	/// given kind that a reference qualifier.memberName denotes. The qualifier's type is resolved
	/// once into typeName, namespaceName and typeFullName (null on the first call; the caller keeps
	/// them for the next catalogue): qualifierType, when not empty, is the qualifier's known type,
	/// otherwise the qualifier text itself is taken as a type name. staticOnly restricts the match
	/// to static members. When members of two different types match, the result is null and
	/// isAmbiguous is true.
	/// </summary>
	protected _g4172 _g222(string memberName, _g402 kind, string qualifier, ref string typeName, ref string namespaceName, ref string typeFullName, string qualifierType, bool staticOnly, out bool isAmbiguous)
	{
		isAmbiguous = false;
		if (!valueMembersByName.TryGetValue(memberName, out var candidates))
			return null;

		if (typeName == null)
		{
			string type = !string.IsNullOrEmpty(qualifierType) ? qualifierType : (qualifier ?? "");
			int angle = type.IndexOf('<');
			if (angle > -1)
				type = type.Substring(0, angle);
			type = type.Trim();
			int dot = type.LastIndexOf('.');
			typeName = dot > -1 ? type.Substring(dot + 1) : type;
			namespaceName = dot > -1 ? type.Substring(0, dot) : "";
			typeFullName = dot > -1 ? type : "";
		}

		_g4172 found = null;
		foreach (_g4172 candidate in candidates)
		{
			if (candidate._g147 != kind)
				continue;
			if (staticOnly && !candidate._g150)
				continue;
			if (typeName.Length > 0)
			{
				if (typeFullName.Length > 0 ? candidate._g153 != typeFullName : candidate._g152 != typeName)
					continue;
			}
			if (found == null)
			{
				found = candidate;
			}
			else if (found._g153 != candidate._g153)
			{
				isAmbiguous = true;
				return null;
			}
		}
		return found;
	}

	/// <summary>
	/// True when the type (simple or qualified name) has a property or field called memberName,
	/// as an object initializer "new Type { memberName = value }" needs.
	/// </summary>
	public bool _g223(string memberName, string typeName)
	{
		if (string.IsNullOrEmpty(typeName) || !membersByType.TryGetValue(LastSegment(typeName), out var members))
			return false;
		foreach (_g4172 member in members)
		{
			if (member._g149 == memberName && !member._g150 && (member._g147 == _g402.Fields || (member._g147 == _g402.Properties && member._g159)))
				return true;
		}
		return false;
	}

	/// <summary>
	/// The delegate with that (simple or qualified) name and generic arity, or null.
	/// </summary>
	public _g4043 Copyright_LorriVik_g226(string delegateName, int genericParameterCount)
	{
		if (!delegatesByName.TryGetValue(LastSegment(delegateName), out var list))
			return null;
		bool qualified = delegateName.IndexOf('.') > -1;
		foreach (_g4043 data in list)
		{
			if (data._g293 != genericParameterCount)
				continue;
			if (!qualified || data._g294 == delegateName || data._g294.EndsWith("." + delegateName, StringComparison.Ordinal))
				return data;
		}
		return null;
	}

	/// <summary>
	/// True when some type of the assembly has a member with that name.
	/// </summary>
	public bool _g227(string memberName)
	{
		return memberNames.Contains(memberName);
	}

	/// <summary>
	/// True when a method with that name accepts argumentCount arguments.
	/// </summary>
	public bool _g228(string methodName, int argumentCount)
	{
		if (!methodsByName.TryGetValue(methodName, out var methods))
			return false;
		foreach (_g4172 method in methods)
		{
			if (argumentCount >= method._g157._g425 && (argumentCount <= method._g157._g424 || method._g157.Copyright_LorriVik_g426))
				return true;
		}
		return false;
	}

	#endregion
}
