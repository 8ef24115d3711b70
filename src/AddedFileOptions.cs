/// <summary>
/// The files a group conversion generates once for all its projects: the helper classes they
/// use, written to the group's shared folder after the last project.
/// </summary>
internal static class AddedFileOptions
{
	public static void createLocalizationPath()
	{
		System.IO.Directory.CreateDirectory(Options.Localization.LastPath);
	}

	public static void overwriteGeneratedLanguageFile(string folder)
	{
		System.IO.Directory.CreateDirectory(folder);
		HelperClassManager.WriteAddedHelperClassFiles(folder);
	}
}

/// <summary>
/// The helper-class package of a conversion.
/// </summary>
internal static class HelperPackage
{
	public static string generatedPackageName => HelperClasses.DirectoryName;
}
