using CSharpToJavaTest;
using ProgramConverter;

/// <summary>
/// Runs the conversion of a project, folder or file list: one FileProcessor over its files,
/// with the main window's progress area.
/// </summary>
internal static class ProjectConverter
{
	public static void convert(ProjectFilesData data)
	{
		// A group whose helper classes go to one shared folder keeps them marked across its
		// projects, so they are written there once after the last project.
		BeginConversion(!(data.isGroup && data.localizationPath.Length > 0));
		FileProcessor processor = new FileProcessor(data.files, data.sourcePath, data.localPath, data.linkFiles, data.isFolder, App.IsHelperClassPackage, App.HelperClassPackageName, data.isFileList);
		ProjectConversion.PerformProjectConversion(processor);
		if (!App.Cancelled)
			data.filesConverted = processor.NumberOfFiles;
	}

	/// <summary>
	/// A conversion starts with no user symbols registered and, unless told otherwise, no helper
	/// classes marked as used.
	/// </summary>
	internal static void BeginConversion(bool clearHelperClasses)
	{
		_g4429._g4050._g53();
		if (clearHelperClasses)
		{
			HelperClassManager.ClearChecklist();
			PostActionAddedSyntax.Entries.Clear();
		}
	}
}
