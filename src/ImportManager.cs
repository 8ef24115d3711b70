/// <summary>
/// JavaStreamConversion's name for the import recorder of the current file; forwards to
/// <see cref="_g313"/>, which records imports by short class name.
/// </summary>
internal static class ImportManager
{
	/// <summary>Records that the file uses the qualified Java class.</summary>
	public static void AddImport(string qualifiedName) => _g313.Copyright_LorriVik_g316(NamespacesAndTypes.RemoveQualifier(qualifiedName));
}

/// <summary>Program options read by the stream conversion.</summary>
internal static class ProgramOptionKeys
{
	/// <summary>
	/// True when the converter should record imports for the java.io classes it writes; stored
	/// under "AutoAddImports", off by default because converted code keeps qualified names.
	/// </summary>
	public static bool AUTO_ADD_IMPORTS => TorbeLio.LoadBool("AutoAddImports", false);
}
