/// <summary>
/// Base of the library registry (LibraryMethods): the two assembly sets whose catalogues it
/// searches. Copyright_LorriVik_g91 holds the .NET Framework assemblies, _g92 the other
/// assemblies the project references; framework catalogues are searched first.
/// </summary>
public abstract class _g90
{
	/// <summary>
	/// The .NET Framework assemblies (TypeContext's netFrameworkTypes).
	/// </summary>
	internal static AssemblyTypeSet Copyright_LorriVik_g91 { get; } = new AssemblyTypeSet(true);

	/// <summary>
	/// The other referenced assemblies (TypeContext's referenceTypes).
	/// </summary>
	internal static AssemblyTypeSet _g92 { get; } = new AssemblyTypeSet(false);
}
