using System.Collections.Generic;
using Java_Converter_Lib;

/// <summary>
/// Readable view of the user symbol table (<c>_g4429._g4050</c>, filled by the identifier passes
/// and the main pass): project types, variables and members by name.
/// </summary>
internal sealed class SymbolTable
{
	private SymbolTable()
	{
	}

	/// <summary>The table of the current conversion.</summary>
	public static SymbolTable Instance { get; } = new SymbolTable();

	/// <summary>Same as <see cref="Instance"/>.</summary>
	public static SymbolTable Current => Instance;

	/// <summary>The project type of that name and generic arity, with its full name, or null.</summary>
	public TypeSymbol FindType(string name, int arity)
	{
		return _g4429._g4050._g3244(name, arity, out _g4330 symbol) ? new TypeSymbol(symbol != null && !string.IsNullOrEmpty(symbol._g294) ? symbol._g294 : name) : null;
	}

	/// <summary>True when a project type of that name exists, with any arity.</summary>
	public bool IsUserDefinedType(string name) => _g4429._g4050._g3244(name);

	/// <summary>The variable, field or property of that (possibly dotted) name, or null.</summary>
	public VariableInfo FindVariable(string name) => VariableInfo.From(_g4429._g4050._g3305(name));

	/// <summary>The symbol recorded for a dotted member name such as "x.Equals", or null.</summary>
	public Copyright_LorriVik_g4336 FindMember(string qualifiedName) => _g4429._g4050._g3305(qualifiedName);

	/// <summary>
	/// True when the expression names a variable or member the table knows whose type is not
	/// targetType, so that a value of it must be converted to targetType.
	/// </summary>
	public bool IsKnownExpression(string expression, string targetType)
	{
		Copyright_LorriVik_g4336 variable = FindMember(expression.Trim());
		if (variable == null)
		{
			return false;
		}
		string type = variable._g4304._g4407;
		return type != targetType && !targetType.EndsWith("." + type) && !type.EndsWith("." + targetType);
	}

	/// <summary>
	/// The methods recorded for a project type (typeName) under its declared name and arity, as
	/// signatures; an empty list when none are known.
	/// </summary>
	public IReadOnlyList<Conversion.MemberSignature> GetMembers(string typeName, string declaredName, int arity)
	{
		List<Conversion.MemberSignature> members = new List<Conversion.MemberSignature>();
		IReadOnlyList<_g4295> methods = _g4429._g4050._g4463(declaredName, arity);
		if (methods != null)
		{
			foreach (_g4295 method in methods)
				members.Add(new Conversion.MemberSignature(typeName, method));
		}
		return members;
	}
}

/// <summary>
/// The symbol table of the current conversion as the stream conversion names it; the shell adds
/// its option setup to this class.
/// </summary>
internal static partial class ConversionOptions
{
	public static SymbolTable Current => SymbolTable.Instance;
}

/// <summary>
/// Library types: the types of the referenced and framework assemblies read into the library
/// catalogues (<see cref="LibraryMethods"/>).
/// </summary>
internal sealed class LibraryTypes
{
	private LibraryTypes()
	{
	}

	public static LibraryTypes Instance { get; } = new LibraryTypes();

	/// <summary>
	/// The catalogued type of that name and generic arity, or null. The catalogues are keyed by
	/// short name, so the symbol's full name is empty.
	/// </summary>
	public TypeSymbol FindType(string name, int arity)
	{
		return LibraryMethods.Instance.HasLibraryMethod(name, arity) || LibraryMethods.Instance.HasCustomMethod(name, arity) ? new TypeSymbol("") : null;
	}

	/// <summary>
	/// The types a catalogued type inherits. The catalogues record no base types, so this is null
	/// (callers treat null as "none known").
	/// </summary>
	public HashSet<Conversion.TypeReference> GetInheritedTypes(string name, int arity)
	{
		return FindType(name, arity) != null ? new HashSet<Conversion.TypeReference>() : null;
	}
}

/// <summary>A type found in the symbol table or the library catalogues.</summary>
internal sealed class TypeSymbol
{
	public TypeSymbol(string fullName)
	{
		FullName = fullName;
	}

	/// <summary>The qualified name, or "" when the source does not record it.</summary>
	public string FullName { get; }
}

/// <summary>The declared type of a variable as the readable files use it.</summary>
internal sealed class ObjectType
{
	public ObjectType(string typeName, string typeArguments, string arrayBrackets, StreamType streamKind)
	{
		TypeName = typeName;
		TypeArguments = typeArguments;
		ArrayBrackets = arrayBrackets;
		StreamKind = streamKind;
	}

	/// <summary>The type name as written in the source, without type arguments or array part.</summary>
	public string TypeName { get; }

	public string TypeArguments { get; }

	public string ArrayBrackets { get; }

	/// <summary>The java.io kind decided for a stream variable, or None.</summary>
	public StreamType StreamKind { get; }

	/// <summary>The declared type of a world-D type model value.</summary>
	public static implicit operator ObjectType(_g4458 model) => model == null ? null : new ObjectType(model._g3779, model.Copyright_LorriVik_g3781, model._g364, model._g4510);

	/// <summary>The declared type of a world-C type model value.</summary>
	public static implicit operator ObjectType(VariableTypeInfo variable) => variable == null ? null : new ObjectType(variable._g3787, variable._g3789, variable._g368, variable.StreamType);

	/// <summary>
	/// The stream kind whose Java class name (as JavaStreamConversion.GetJavaStreamClassName gives
	/// it, the converted name of a stream variable) is javaName; None for any other name.
	/// </summary>
	public static StreamType StreamKindOf(string javaName)
	{
		if (javaName == null || !javaName.StartsWith("java.io."))
			return StreamType.None;
		return System.Enum.TryParse(javaName.Substring("java.io.".Length), out StreamType kind) ? kind : StreamType.None;
	}
}

/// <summary>A variable of the symbol table (a <see cref="Copyright_LorriVik_g4336"/> record) with readable members.</summary>
internal sealed class VariableInfo
{
	public VariableInfo(Copyright_LorriVik_g4336 symbol)
	{
		Symbol = symbol;
		if (symbol._g4304 != null)
			DeclaredType = new ObjectType(symbol._g4304._g4407, symbol._g4304._g4408, symbol._g4304._g434, ObjectType.StreamKindOf(symbol._g4304._g432));
	}

	/// <summary>Wraps a record; null stays null.</summary>
	public static VariableInfo From(Copyright_LorriVik_g4336 symbol) => symbol == null ? null : new VariableInfo(symbol);

	public Copyright_LorriVik_g4336 Symbol { get; }

	public string Name => Symbol._g418;

	/// <summary>The name the variable gets in Java when its own name clashes, or "".</summary>
	public string ReplacementName => Symbol._g4307 ?? "";

	/// <summary>True when the declared type is known.</summary>
	public bool IsResolved => DeclaredType != null && DeclaredType.TypeName.Length > 0;

	public ObjectType DeclaredType { get; }
}
