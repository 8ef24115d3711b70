/*
 * Drives conversion of a whole project file, a folder of source files, a project group or a
 * command-line request, and reports results through dialogs or the console depending on
 * AppPreferences.stdOutMode. convertProject checks its inputs, then convertVSProject extracts the
 * project's file lists, resolves assembly references and waits for type information before handing
 * the files to ProjectConverter.convert. convertGroup calls convertProject once per project, and
 * convertCommandLine dispatches on how many arguments it gets. The methods share App.Cancelled,
 * the browse dialog's fields and RecentPaths, and each checks App.Cancelled after converting so a
 * cancel stops all later steps.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;

static class convert
{
	/// <summary>
	/// An existing project file becomes the dialog's initial selection and the folder is cleared.
	/// Otherwise the folder falls back in order: the given directory, the recent project folder,
	/// the recent source folder, then empty.
	/// </summary>
	public static string browseProject(string projectPath)
	{
		string initialPath;
		if (projectPath.Length > 0 && File.Exists(projectPath))
		{
			initialPath = projectPath;
			projectPath = "";
		}
		else
		{
			initialPath = "";
			if (projectPath.Length > 0 && Directory.Exists(projectPath))
				projectPath = projectPath;
			else if (RecentPaths.projectFolder.Length > 0 && Directory.Exists(RecentPaths.projectFolder))
				projectPath = RecentPaths.projectFolder;
			else if (RecentPaths.sourceFolder.Length > 0 && Directory.Exists(RecentPaths.sourceFolder))
				projectPath = RecentPaths.sourceFolder;
			else
				projectPath = "";
		}

		string browseTitle = "";
		string browseFilter = "";

		// The language flags pick the filter, and Java, PHP and Python names offer only project
		// files, not solutions. When no flag is set, an empty string is returned without showing a
		// dialog.
		if (App.IsVBName)
		{
			browseFilter = "VB Project or Solution Files (*.vbproj;*.sln)|*.vb*proj;*.sln";
			browseTitle = "Select the VB Project or Solution File";
		}
		else if (App.IsCSName)
		{
			browseFilter = "C# Project or Solution Files (*.csproj;*.sln)|*.cs*proj;*.sln";
			browseTitle = "Select the C# Project or Solution File";
		}
		else if (App.IsJavaName || App.IsPHPName || App.IsPythonName)
		{
			browseFilter = "C# Project Files (*.csproj)|*.cs*proj";
			browseTitle = "Select the C# Project File";
		}
		else
			return "";

		return AppPreferences.browseFile(browseTitle, browseFilter, App.ProjectExt, projectPath, initialPath,
			AppPreferences.ProjectBrowseDialog);
	}

	/// <summary>
	/// Returns false in console mode, for an empty or missing project file, an invalid target, a
	/// legacy project or a cancel. Otherwise it returns true, even when no file was converted.
	/// </summary>
	public static bool convertProject(string filename, string localPath,
		bool isSilent, bool isGroup, string localizationPath)
	{
		if (AppPreferences.IsConsole)
			return false;

		if (filename.Length == 0)
		{
			// stdOutMode is switched off before the error is reported and stays off after this
			// method returns.
			if (AppPreferences.stdOutMode)
				AppPreferences.stdOutMode = false;
			GeneralUtility.reportError("Select a " + App.Language + " project to convert.");

			AppPreferences.ProjectBrowseDialog.focusProject();
			return false;
		}
		if (!File.Exists(filename))
		{
			if (AppPreferences.stdOutMode)
				AppPreferences.stdOutMode = false;
			GeneralUtility.reportError("The " + App.Language + " project specified does not exist.");

			AppPreferences.ProjectBrowseDialog.focusProject();
			return false;
		}

		FileInfo sourceFile = new FileInfo(filename);
		string sourcePath = sourceFile.DirectoryName;

		if (!AppPreferences.validateTargetPath(localPath, sourcePath))
		{
			AppPreferences.ProjectBrowseDialog.focusTargetPath();
			return false;
		}

		// The project button stays disabled for the whole run, and the finally block turns it back
		// on.
		if (!AppPreferences.stdOutMode)
			AppPreferences.ProjectBrowseDialog.projectButtonEnabled = false;

		try
		{
			// TargetFolderExists starts false and becomes true only when at least one file is
			// converted and the run is not in stdout mode.
			AppPreferences.ProjectBrowseDialog.TargetFolderExists = false;
			int startTickCount = Environment.TickCount;

			ConversionHelper.startConversion();
			int filesConverted;
			bool isLegacyProject;
			// Stdout mode is passed on as silent, so no reference-resolution dialog appears in
			// console runs.
			convertVSProject(sourcePath, filename, localPath, out filesConverted,
				isSilent || AppPreferences.stdOutMode, isGroup, localizationPath, out isLegacyProject);
			if (isLegacyProject)
			{
				GeneralUtility.MessageBox_Error(legacyProjectMessage);
				return false;
			}

			if (App.Cancelled)
			{
				if (AppPreferences.stdOutMode)
					Console.WriteLine("The project conversion was cancelled.");
				else
					GeneralUtility.reportWarning("The project conversion was cancelled.");

				return false;
			}
			if (App.IsHelperClassPackage)
				GeneralUtility.MessageBox_Show();

			if (!isSilent)
				AppPreferences.timeStamp(startTickCount, filesConverted);

			// A stdout run that is not silent prints the elapsed time and returns before the
			// dialog state is touched.
			if (filesConverted > 0)
			{
				if (AppSettings.enableAutoSave)
					GeneralUtility.saveToSameDirectory();

				if (AppPreferences.stdOutMode && !isSilent)
				{
					Console.WriteLine(ConversionHelper.ElapsedTimeStatus);
					return true;
				}

				AppPreferences.ProjectBrowseDialog.TargetFolderExists = true;

				if (!isSilent && !AppPreferences.stdOutMode)
					AppPreferences.ProjectBrowseDialog.focusConvert();
			}
			return true;
		}
		finally
		{
			if (!AppPreferences.stdOutMode)
				AppPreferences.ProjectBrowseDialog.projectButtonEnabled = true;
		}
	}

	/// <summary>
	/// The order matters: options are set up, the project is extracted into six lists, and
	/// references are resolved, which also waits for type extraction. The target depth is checked,
	/// and only then are files converted. A legacy project, a cancelled reference dialog or an
	/// invalid target returns early with filesConverted left at 0.
	/// </summary>
	private static void convertVSProject(string sourcePath, string projectFile, string localPath,
		out int filesConverted, bool isSilent, bool isGroup, string localizationPath, out bool isLegacyProject)
	{
		filesConverted = 0;

		if (!AppPreferences.stdOutMode)
		{
			RecentPaths.targetPath = localPath;
			RecentPaths.projectFolder = sourcePath;
			StatusLog.reset();
		}

		ConversionOptions.setupConversionOptions();
		ProjectContext.Instance.beginProject();

		List<string> projFiles = new List<string>();
		List<string> linkFiles = new List<string>();
		List<string> addedLinkFiles = new List<string>();
		List<string> extraFiles = new List<string>();
		List<string> binaryReferences = new List<string>();
		List<string> runtimeFiles = new List<string>();

		string projectInfo;
		string projectContent;
		Encoding encoding;
		ProjectContext.Instance.extractProject(sourcePath, projectFile, out projectInfo, out projectContent, out encoding,
			projFiles, linkFiles, addedLinkFiles, extraFiles, binaryReferences, runtimeFiles, out isLegacyProject);
		if (isLegacyProject)
			return;

		// For example, "App.csproj" gives "App.csproj.user", which may hold extra libraries to
		// include.
		string targetUserPath = projectFile + ".user";

		bool cancelled;
		convertVSProject_ExtractProjectReferences(sourcePath, projectContent, targetUserPath, isSilent, projectFile,
			out cancelled);
		if (cancelled)
			return;

		if (!isTargetPathValid(localPath, projFiles, sourcePath, linkFiles))
			return;

		try
		{
			if (!AppPreferences.stdOutMode)
			{
				AppPreferences.disableButtons();
			}

			if (ProjectContext.Instance.verbose)
				VerboseOutput.report(projectInfo);

			// Counters are sampled before and after, and only the differences go to the status
			// log. For example, ticks of 1000 and 4500 give 3500.
			int preConversionTickCount, preConversionProcessingLinesCount, preConversionSizeCount;
			ConversionHelper.saveTickCount(out preConversionTickCount, out preConversionProcessingLinesCount, out preConversionSizeCount);

			if (projFiles.Count > 0)
			{
				ProjectFilesData projFilesData = new ProjectFilesData(projFiles, sourcePath, localPath, linkFiles,
					false, isGroup, localizationPath, false);
				ProjectConverter.convert(projFilesData);
				filesConverted = projFilesData.filesConverted;
				// A cancel returns from inside the try block, so endProject and the button
				// re-enable still run, but non-code files are not copied and no status is logged.
				if (App.Cancelled)
					return;
			}
			else
			{
				// An empty code list is reported, but non-code copying and status logging still go
				// ahead with filesConverted at 0.
				GeneralUtility.MessageBox_Error("No " + App.Ext + " code files were found for the project (" + Path.GetFileName(projectFile) + ").");
			}
			if (Options.Files.copyNonCodeFiles)
			{
				convertVSProject_CopyUnknownFiles(sourcePath, localPath, projFiles);
			}

			int postConversionTickCount, postConversionProcessingLinesCount, postConversionSizeCount;
			ConversionHelper.saveTickCount(out postConversionTickCount, out postConversionProcessingLinesCount, out postConversionSizeCount);
			StatusLog.updateTimeStatus(projectFile, localPath,
				postConversionTickCount - preConversionTickCount,
				postConversionProcessingLinesCount - preConversionProcessingLinesCount,
				postConversionSizeCount - preConversionSizeCount);
		}
		finally
		{
			ProjectContext.Instance.endProject();

			if (!AppPreferences.stdOutMode)
			{
				AppPreferences.enableButtons();
			}
		}
	}
	/// <summary>
	/// Converts every file matching "*" plus App.Ext under a folder. Returns false for an invalid
	/// folder or target, when no source files are found, on a cancel, or when nothing is converted.
	/// </summary>
	public static bool convertSourceFilesDirectory(string sourcePath, string localPath,
		bool isSilent, bool isGroup = false)
	{
		if (AppPreferences.IsConsole)
			return false;

		if (sourcePath.Length == 0)
		{
			if (AppPreferences.stdOutMode)
				AppPreferences.stdOutMode = false;
			GeneralUtility.reportError("Select a folder for the " + App.Language + " source files.");

			AppPreferences.ProjectBrowseDialog.focusSourceFolder();
			return false;
		}
		if (!Directory.Exists(sourcePath))
		{
			if (AppPreferences.stdOutMode)
				AppPreferences.stdOutMode = false;
			GeneralUtility.reportError("The " + App.Language + " source folder specified was not found.");

			AppPreferences.ProjectBrowseDialog.focusSourceFolder();
			return false;
		}

		if (!AppPreferences.validateTargetPath(localPath, sourcePath))
		{
			AppPreferences.ProjectBrowseDialog.focusTargetPath();
			return false;
		}

		try
		{
			if (!AppPreferences.stdOutMode)
				AppPreferences.ProjectBrowseDialog.folderButtonEnabled = false;
			if (!AppPreferences.stdOutMode)
				AppPreferences.disableButtons();

			AppPreferences.ProjectBrowseDialog.TargetFolderExists = false;
			int startTickCount = Environment.TickCount;

			ConversionHelper.startConversion();
			ConversionOptions.setupConversionOptions();

			if (!AppPreferences.stdOutMode)
			{
				RecentPaths.targetPath = localPath;
				RecentPaths.sourceFolder = sourcePath;
			}

			List<string> convertedFiles = new List<string>();
			Folders.getFiles(sourcePath, "*" + App.Ext, convertedFiles);
			if (convertedFiles.Count == 0)
			{
				if (AppPreferences.stdOutMode)
					AppPreferences.stdOutMode = false;
				GeneralUtility.reportError("No " + App.Language + " source files were found in the folder specified.");

				AppPreferences.ProjectBrowseDialog.focusSourceFolder();
				return false;
			}

			string unsupportedFilesMessage;
			// The status from fetching static references is discarded here, and only the
			// unsupported-files message is reported before waiting for .NET type extraction.
			TypeContext.Instance.netFrameworkTypes.fetchStaticReferences(out _);
			TypeContext.Instance.netFrameworkTypes.reportUnsupportedFiles(out unsupportedFilesMessage);
			if (unsupportedFilesMessage.Length > 0)
			{
				GeneralUtility.reportError(unsupportedFilesMessage);
			}
			fetchNetTypeInformation();

			List<string> linkedFiles = new List<string>();
			// Linked files found here are collected so that their folders can be cleaned up in the
			// target after conversion.
			Folders.getLinkedFiles(sourcePath, localPath, sourcePath, localPath, linkedFiles);

			List<string> linkFiles = new List<string>();
			// Fills linkFiles with one null entry per source file, so both lists have the same
			// count.
			linkFiles.AddRange(new string[convertedFiles.Count]);
			ProjectFilesData prjFilesData = new ProjectFilesData(convertedFiles, sourcePath, localPath, linkFiles,
				true, false, "", false);
			ProjectConverter.convert(prjFilesData);
			int filesConverted = prjFilesData.filesConverted;
			if (App.Cancelled)
			{
				if (AppPreferences.stdOutMode)
					Console.WriteLine("The folder conversion was cancelled.");
				else
					GeneralUtility.reportWarning("The folder conversion was cancelled.");

				return false;
			}
			if (App.IsHelperClassPackage)
			{
				GeneralUtility.MessageBox_Show();
			}

			int postConversionTickCount, postConversionProcessingLinesCount, postConversionSizeCount;
			ConversionHelper.saveTickCount(
				out postConversionTickCount,
				out postConversionProcessingLinesCount,
				out postConversionSizeCount);
			StatusLog.updateTimeStatus(sourcePath, localPath, postConversionTickCount,
				postConversionProcessingLinesCount,
				postConversionSizeCount);
			if (Options.Files.copyNonCodeFiles)
			{
				convertVSProject_CopyUnknownFiles(sourcePath, localPath, convertedFiles);
			}

			Folders.cleanupLinkedFilesFolders(localPath, linkedFiles);

			// Group and silent runs skip the timestamp, and group runs also leave the dialog's
			// focus and TargetFolderExists to the caller.
			if (!isGroup && !isSilent)
				AppPreferences.timeStamp(startTickCount, filesConverted);


			if (filesConverted > 0)
			{
				if (AppSettings.enableAutoSave)
					GeneralUtility.saveToSameDirectory();

				if (AppPreferences.stdOutMode && !isSilent)
				{
					Console.WriteLine(ConversionHelper.ElapsedTimeStatus);
					return true;
				}

				if (!isGroup)
				{
					if (!isSilent)
						AppPreferences.ProjectBrowseDialog.focusConvert();

					AppPreferences.ProjectBrowseDialog.TargetFolderExists = true;
				}
				return true;
			}
			return false;
		}
		finally
		{
			if (!AppPreferences.stdOutMode)
			{
				AppPreferences.enableButtons();
			}
			if (!AppPreferences.stdOutMode)
				AppPreferences.ProjectBrowseDialog.folderButtonEnabled = true;
		}
	}
	/// <summary>
	/// Copies every file under sourcePath that is neither in the converted list nor excluded,
	/// recreating its folder under the target. The target path comes from replacePath using the two
	/// roots. If it equals the original path, ignoring case, the copy is skipped so a file is never
	/// copied onto itself.
	/// </summary>
	private static void convertVSProject_CopyUnknownFiles(string sourcePath, string localPath, List<string> convertedFiles)
	{
		List<string> allFiles = new List<string>();
		Folders.getFiles(sourcePath, "*.*", allFiles);
		for (int i = 0; i < allFiles.Count; i++)
		{
			string file = allFiles[i];
			if (!Folders.fileContainsPath(convertedFiles, file) && !isUnknownVSFileExcludedForCopy(file))
			{
				string targetFile = StringFunctions.replacePath(file, sourcePath, localPath, false, true);
				if (!StringComparer.OrdinalIgnoreCase.Equals(targetFile, allFiles[i]))
				{
					FileInfo targetInfo = new FileInfo(targetFile);
					targetInfo.Directory.Create();
					Folders.FileCopy(file, targetFile);
				}
			}
		}
	}
	/// <summary>
	/// Excludes any path with a \bin\, \obj\ or \.vs\ segment, though only backslash separators
	/// match. It also excludes project, solution, user-option, shared-project and symbol files by
	/// extension, unsupported types, and Application.myapp in VB projects. For example,
	/// "C:\p\bin\Debug\x.dll" is excluded.
	/// </summary>
	public static bool isUnknownVSFileExcludedForCopy(string file)
	{
		if (StringExtension.IndexOfStdComp(file, "\\bin\\") > -1 ||
			StringExtension.IndexOfStdComp(file, "\\obj\\") > -1 ||
			StringExtension.IndexOfStdComp(file, "\\.vs\\") > -1)
			return true;

		FileInfo fileInfo = new FileInfo(file);
		// FileInfo.Extension includes the leading dot, and the comparison ignores case, so "A.SLN"
		// is excluded.
		if (StringComparer.OrdinalIgnoreCase.Equals(fileInfo.Extension, App.ProjectExt) ||
			StringComparer.OrdinalIgnoreCase.Equals(fileInfo.Extension, ".sln") ||
			StringComparer.OrdinalIgnoreCase.Equals(fileInfo.Extension, ".suo") ||
			StringComparer.OrdinalIgnoreCase.Equals(fileInfo.Extension, ".projitems") ||
			StringComparer.OrdinalIgnoreCase.Equals(fileInfo.Extension, ".pdb") ||
			StringComparer.OrdinalIgnoreCase.Equals(fileInfo.Extension, ".shproj") ||
			StringComparer.OrdinalIgnoreCase.Equals(fileInfo.Extension, ".user"))
		{
			return true;
		}
		if (ProjectExtractor.isUnsupportedFileType(file))
			return true;
		if (App.IsVBProject)
		{
			if (StringExtension.EndsWithStdComp(file, "Application.myapp"))
				return true;
		}

		return false;
	}

	/// <summary>
	/// Blocks only while .NET type extraction is in progress. In console mode it polls every 200
	/// ms, and in the GUI it shows a modal progress form that closes on the completion predicate.
	/// </summary>
	public static void fetchNetTypeInformation()
	{
		if (TypeContext.Instance.netFrameworkTypes.isExtracting)
		{
			if (AppPreferences.stdOutMode)
			{
				while (!TypeContext.Instance.netFrameworkTypes.extractionComplete())
					Thread.Sleep(200);
			}
			else
			{
				string title = "Extracting .NET Type Information...";
				string message = "Please wait for the extraction of .NET type information";
				using (ProgressForm waitOkform = new ProgressForm(title, message,
					TypeContext.Instance.netFrameworkTypes.extractionComplete))
				{
					waitOkform.ShowDialog(AppPreferences.ProjectBrowseDialog);
				}
			}
		}
	}
	/// <summary>
	/// Unlike the .NET wait, there is no in-progress check, so this relies on
	/// referenceTypes.startExtraction having been called first, as the reference step does just
	/// before.
	/// </summary>
	public static void fetchJavaTypeInformation()
	{
		if (AppPreferences.stdOutMode)
		{
			while (!TypeContext.Instance.referenceTypes.extractionComplete())
				Thread.Sleep(200);
		}
		else
		{
			string title = "Extracting .NET Type Information...";
			string message = "Please wait for the extraction of .NET type information";
			using (ProgressForm waitOkform = new ProgressForm(title, message,
				TypeContext.Instance.referenceTypes.extractionComplete))
			{
				waitOkform.ShowDialog(AppPreferences.ProjectBrowseDialog);
			}
		}
	}

	/// <summary>
	/// A null project list returns silently, and an empty one is reported. Each project is put into
	/// the dialog and converted silently in group mode. Its return value is ignored, so a failed
	/// project does not stop the loop; only a cancel does.
	/// </summary>
	public static void convertGroup(string solutionFile)
	{
		IReadOnlyList<ProjectGroupData> projects = ProjectGroups.getGroupProjects(solutionFile);
		if (projects == null)
			return;
		int length = projects.Count;
		if (length == 0)
		{
			GeneralUtility.MessageBox_Error("The project group " + solutionFile + " has no projects.");
			return;
		}
		string localizationPath = Options.Localization.getLocalizationPath(solutionFile);
		if (localizationPath.Length > 0)
		{
			AddedFileOptions.createLocalizationPath();
		}
		for (int i = 0; i < length; i++)
		{
			string inputProject = projects[i].projPath;
			string outputPath = projects[i].outputPath;
			AppPreferences.ProjectBrowseDialog.ProjectFile = inputProject;
			AppPreferences.ProjectBrowseDialog.TargetPath = outputPath;
			convertProject(inputProject, outputPath, true, true, localizationPath);
			if (App.Cancelled)
			{
				if (AppPreferences.stdOutMode)
					Console.WriteLine("The group conversion was cancelled.");
				else
					GeneralUtility.reportWarning("The group conversion was cancelled.");
				return;
			}
			if (App.IsHelperClassPackage)
				GeneralUtility.MessageBox_Show();
		}
		if (localizationPath.Length > 0)
		{
			string finalPath;
			// When a helper package name is set, the language file is written into a subfolder
			// named after the generated package; otherwise it goes straight into the localization
			// path.
			if (App.HelperClassPackageName.Length > 0)
				finalPath = localizationPath + Path.DirectorySeparatorChar + HelperPackage.generatedPackageName;
			else
				finalPath = localizationPath;
			AddedFileOptions.overwriteGeneratedLanguageFile(finalPath);
		}
		if (AppSettings.enableAutoSave)
			GeneralUtility.saveToSameDirectory();

		if (AppPreferences.stdOutMode)
		{
			Console.WriteLine(ConversionHelper.ElapsedTimeStatus);
			return;
		}
		GeneralUtility.reportWarning("The conversion of the project group " + solutionFile +
			" is complete.");
	}
	/// <summary>
	/// Depth is the count of separators in the target path, using '/' if any are present, otherwise
	/// '\'. For example, "C:\out\proj" has depth 2. linkFiles must have at least as many entries as
	/// projFiles.
	/// </summary>
	public static bool isTargetPathValid(string targetPath, List<string> projFiles, string sourcePath, List<string> linkFiles)
	{
		int filesDepth;
		if (targetPath.IndexOf('/') > -1)
			filesDepth = targetPath.Split(new char[] { '/' }).Length - 1;
		else
			filesDepth = targetPath.Split(new char[] { '\\' }).Length - 1;

		for (int i = 0; i < projFiles.Count; i++)
		{
			// A link such as "..\..\..\shared\a.cs" has 3 parent steps, which is more than a depth
			// of 2, so the target is rejected. Any linked file also forbids a target that begins
			// with the source path.
			int indexOfUp = StringFunctions.countOccurrences(linkFiles[i], "..");
			if (indexOfUp > 0)
			{
				if (indexOfUp > filesDepth)
				{
					GeneralUtility.MessageBox_Error("The target path must be deep enough to contain the relative paths of the converted files (original file: " +
						projFiles[i] + ").");
					return false;
				}
				if (Folders.pathBeginsWith(sourcePath, targetPath))
				{
					GeneralUtility.MessageBox_Error("The target folder cannot have any path in common with the source project folder when the source project has linked files.");
					return false;
				}
			}
		}
		return true;
	}

	/// <summary>
	/// Built on each read so that it always carries the current product name.
	/// </summary>
	public static string legacyProjectMessage
	{
		get
		{
			return "Legacy pre-MSBuild projects are not converted by " + App.ProductName + ". Upgrade this project before converting.";
		}
	}

	/// <summary>
	/// Reads extra libraries from the .user file if it exists, rebuilds runtimeAssemblies from the
	/// project content and adds System.Core unless .NET Core is disabled or it is already present.
	/// Unresolved references are printed in console mode. Otherwise they are shown in a dialog,
	/// unless the run is silent, binary references are already set, or the dialog reports itself
	/// silent. Declining that dialog sets cancelled.
	/// </summary>
	public static void convertVSProject_ExtractProjectReferences(string sourcePath, string projectContent,
		string userFile, bool isSilent, string projectFile, out bool cancelled)
	{
		cancelled = false;
		bool projectUserExists = File.Exists(userFile);
		List<ReferenceData> assemblyReferenceDataList = new List<ReferenceData>();
		List<string> includeList = new List<string>();
		if (projectUserExists)
		{
			ProjectContext.Instance.extractLibraryToInclude(userFile, includeList);
		}
		try
		{
			ProjectContext.Instance.runtimeAssemblies.Clear();
			string result;
			ProgramScanner.extractProjectReferences(sourcePath, projectContent, assemblyReferenceDataList, includeList, out result);
			if (result.Length > 0)
				GeneralUtility.MessageBox_Error(result);
			if (!ProjectContext.Instance.disableNetCore && !ProjectContext.Instance.runtimeAssemblies.Contains("System.Core"))
				ProjectContext.Instance.runtimeAssemblies.Add("System.Core");

			if (assemblyReferenceDataList.Count > 0)
			{
				if (AppPreferences.stdOutMode)
				{
					outputAssemblyResolutionFailures(assemblyReferenceDataList);
				}
				else if (!isSilent && !Options.References.binaryReferencesSet)
				{
					string fileName = Path.GetFileName(projectFile);
					bool resolutionIsSilent;
					using (AssemblyResolution assemblyResDialog = new AssemblyResolution(sourcePath, fileName, assemblyReferenceDataList, out resolutionIsSilent))
					{
						if (!resolutionIsSilent)
						{
							assemblyResDialog.ShowDialog(AppPreferences.ProjectBrowseDialog);
							cancelled = !assemblyResDialog.conversionToContinue;
							if (cancelled)
								return;
						}
					}
				}
			}

			if (ProjectContext.Instance.verbose)
			{
				string status;
				ProjectContext.Instance.listSharedAssemblies("Default Shared Assemblies", out status);
				if (status.Length > 0)
					GeneralUtility.MessageBox_Error(status);
			}
		}
		finally
		{
			// The finally block also runs after the cancel return, so type loading is skipped only
			// when cancelled; otherwise it waits for .NET types, then starts and waits for
			// reference-type extraction.
			if (!cancelled)
			{
				string status;
				TypeContext.Instance.netFrameworkTypes.fetchStaticReferences(out status);
				if (status.Length > 0)
					GeneralUtility.MessageBox_Error(status);
				fetchNetTypeInformation();
				TypeContext.Instance.referenceTypes.startExtraction();
				fetchJavaTypeInformation();
			}
		}
	}

	/// <summary>
	/// Because the loop is inside the try block, the first reference that fails to print ends the
	/// output with one generic console line, and later references are not printed.
	/// </summary>
	private static void outputAssemblyResolutionFailures(List<ReferenceData> assemblyReferenceDataList)
	{
		if (AppPreferences.stdOutMode)
		{
			try
			{
				foreach (ReferenceData reference in assemblyReferenceDataList)
				{
					reference.OutputToWindow();
				}
			}
			catch
			{
				Console.WriteLine("Error displaying assembly resolution failure messages to console.");
			}
		}
	}

	// command-line support:
	public static void convertCommandLine(string[] args, bool isStdOut)
	{
		// In stdout mode one argument is not counted. Two counted arguments mean a source and a
		// target, and one means a project or group file; any other count does nothing.
		int dashCswitch = isStdOut ? args.Length - 1 : args.Length;
		if (dashCswitch == 2)
		{
			if (StringFunctions.endsWithAt(args[0], args[0].Length - 1, App.ProjectExt, true, false))
			{
				string sourcePath = Path.GetFullPath(args[0].Trim());
				string targetPath = Path.GetFullPath(args[1].Trim());
				AppPreferences.ProjectBrowseDialog.ProjectFile = sourcePath;
				AppPreferences.ProjectBrowseDialog.TargetPath = targetPath;
				convertProject(sourcePath, targetPath, false, false, "");
			}
			else if (Directory.Exists(args[0].Trim()))
			{
				string sourcePath = Path.GetFullPath(args[0].Trim());
				string targetPath = Path.GetFullPath(args[1].Trim());
				AppPreferences.ProjectBrowseDialog.SourceFolder = sourcePath;
				AppPreferences.ProjectBrowseDialog.TargetPath = targetPath;
				convertSourceFilesDirectory(sourcePath, targetPath, false, false);
			}
			else if (File.Exists(args[0].Trim()))
			{
				string sourcePath = Path.GetFullPath(args[0].Trim());

				// A single source file is converted and its output text is saved to the second
				// argument, bypassing the project pipeline.
				if (StringFunctions.endsWithAt(sourcePath, sourcePath.Length - 1, App.Ext, false, false))
				{
					string sourceFile = Path.GetFullPath(args[0].Trim());
					string textFilename = Path.GetFullPath(args[1].Trim());

					RecentPaths.fileFolder = Path.GetDirectoryName(sourceFile);
					Folders.readFromFile(sourceFile, out string input);
					AppPreferences.ProjectBrowseDialog.InputText = input;
					FileConversion.convertFile(Path.GetFileName(sourceFile), Path.GetDirectoryName(sourceFile),
						false);
					FileConversion.saveOutput(textFilename, AppPreferences.ProjectBrowseDialog.OutputText);
					return;
				}
				// Any other file is read as a list of paths, one per line. Trailing carriage
				// returns and blank lines are dropped, and missing files are reported and left
				// out.
				string contents;
				Folders.readFromFile(sourcePath, out contents);
				List<string> allFiles = new List<string>(StringFunctions.splitLines(contents));
				List<string> allFilesSelected = new List<string>();
				for (int i = 0; i < allFiles.Count; i++)
				{
					string file = allFiles[i].TrimEnd(new char[] { '\r' });
					if (file.Trim().Length == 0)
						continue;
					if (!allFilesSelected.Contains(file))
					{
						file = Path.GetFullPath(file);
						if (File.Exists(file))
							allFilesSelected.Add(file);
						else
							Console.WriteLine("The file " + file + " does not exist - omitting from conversion.");
					}
				}

				string tgtPath = Path.GetFullPath(args[1].Trim());
				if (!AppPreferences.validateTargetPath(tgtPath, ""))
					return;

				int startTickCount = Environment.TickCount;

				ConversionHelper.startConversion();
				ConversionOptions.setupConversionOptions();
				// This run passes an empty source root and no link list, so no target-depth check
				// is made here.
				ProjectFilesData projFilesData = new ProjectFilesData(allFilesSelected, "", tgtPath, null, false, false, "", true);
				ProjectConverter.convert(projFilesData);
				int filesConverted = projFilesData.filesConverted;
				if (App.Cancelled)
				{
					Console.WriteLine("The command line conversion was cancelled.");
					return;
				}

				AppPreferences.timeStamp(startTickCount, filesConverted);
				if (filesConverted > 0)
				{
					if (AppSettings.enableAutoSave)
						GeneralUtility.saveToSameDirectory();

					Console.WriteLine(ConversionHelper.ElapsedTimeStatus);
					return;
				}
			}
		}
		else if (dashCswitch == 1)
		{
			string file = args[0].Trim();
			// A single project argument only fills the dialog and turns stdout mode off without
			// converting; any other single argument must name a project group.
			if (StringExtension.EndsWithIgnoreCase(file, App.ProjectExt))
			{
				AppPreferences.ProjectBrowseDialog.ProjectFile = Path.GetFullPath(file);
				AppPreferences.stdOutMode = false;
				return;
			}
			string groupFile = file;
			if (ProjectGroups.isGroupFile(groupFile))
			{
				convertGroup(groupFile);
			}
			else
				GeneralUtility.MessageBox_Error("The project group specified does not exist.");
		}
	}
}
