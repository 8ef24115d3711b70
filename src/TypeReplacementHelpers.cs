// The helpers RenmeRio.TypeReplacement calls under its readable names: user types, the meaning
// of short names, and the imports of replaced types.

/// <summary>The types declared in the converted code (the user symbol table _g4429).</summary>
internal sealed class TypeRegistry
{
	public static TypeRegistry Current { get; } = new TypeRegistry();

	private TypeRegistry() {}

	/// <summary>True for a type declared by the converted code, which is never replaced.</summary>
	public bool IsUserType(string typeName) => _g4429._g4050._g3244(typeName);
}

/// <summary>What short type names in the current file refer to.</summary>
internal static class Usings
{
	/// <summary>
	/// True when shortName, as written in the file, means the .NET type qualifiedName (no type of
	/// the converted code hides it).
	/// </summary>
	public static bool ResolvesTo(string shortName, string qualifiedName) => _g3783._g3899(shortName, qualifiedName);

	/// <summary>
	/// True when the name at index is already qualified ("x.Name", "Other.Name"); with
	/// systemIsUnqualified a "System." qualifier does not count.
	/// </summary>
	public static bool IsQualifiedAt(string line, int index, string shortName, bool systemIsUnqualified)
	{
		if (CodeText.PreviousNonSpaceChar(line, index - 1) != '.')
		{
			return false;
		}
		return !(systemIsUnqualified && CodeText.MatchesBefore(line, index - 1, "System.", false, false, true));
	}
}

/// <summary>Imports the converted snippet needs for the Java types put in.</summary>
internal static class RequiredImports
{
	/// <summary>Records the import of a qualified Java type ("java.util.ArrayList").</summary>
	public static void Add(string qualifiedType)
	{
		string type = qualifiedType.Trim();
		int angle = type.IndexOf('<');
		if (angle > -1)
		{
			type = type.Substring(0, angle);
		}
		if (type.IndexOf('.') > -1)
		{
			ImportManager.AddImport(type);
		}
	}
}
