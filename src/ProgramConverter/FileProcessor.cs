/*
 * Converts a batch of source files in stages and writes the results to the output folder.
 * CatalogFiles maps each selected file to an output path and loads its text into a ConversionFile
 * keyed by that path. Process then runs every file through one stage before the next begins:
 * feature conversion, four identifier passes, a generics step that can swap files for generated
 * classes, post-conversion, formatting, and writing. SetProgressIndicators must be called before
 * Process, and App.Cancelled is checked after each file in most stages.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace ProgramConverter {

// Converts a set of files in several passes and writes out the converted files.
public sealed class FileProcessor
{
	/// <summary>
	/// Null until SetProgressIndicators is called; Process reports to all four without checking.
	/// </summary>
	private IProgress<string> SmallProgress, BigProgress;
	private IProgress<int> FileNumProgress,TotalFilesProgress;
	/// <summary>
	/// Read by the same index in CatalogFiles: ReferenceFiles[i] is the output subfolder for
	/// SelectedFiles[i], so it must be at least as long unless OutputToSingleFolder is set.
	/// </summary>
	private readonly System.Collections.Generic.IReadOnlyList<string> SelectedFiles, ReferenceFiles;
	private readonly string SourcePath;
	private readonly bool RetainFolderStructure, OutputToSingleFolder;
	private readonly string OutputPath;
	private readonly bool UseHelperClassPackage;
	private readonly string PackageName;
	/// <summary>
	/// Summed from the first pass only and never reset, so a second Process call adds to the
	/// earlier total.
	/// </summary>
	public int NumberOfConversionNotes {get; private set;} = 0;

	 public FileProcessor(System.Collections.Generic.IReadOnlyList<string> SelectedFiles, string SourcePath, string OutputPath, System.Collections.Generic.IReadOnlyList<string> ReferenceFiles, bool RetainFolderStructure, bool UseHelperClassPackage, string PackageName, bool OutputToSingleFolder)
	 {
		this.SelectedFiles = SelectedFiles;this.SourcePath = SourcePath;this.OutputPath = OutputPath;this.ReferenceFiles = ReferenceFiles;this.RetainFolderStructure = RetainFolderStructure;
		this.UseHelperClassPackage = UseHelperClassPackage;this.PackageName = PackageName;this.OutputToSingleFolder = OutputToSingleFolder;
	 }

	 public void SetProgressIndicators(IProgress<string> SmallProgress, IProgress<string> BigProgress, IProgress<int> FileNumProgress, IProgress<int> TotalFilesProgress)
	 {
		this.SmallProgress = SmallProgress;this.BigProgress = BigProgress;this.FileNumProgress = FileNumProgress;this.TotalFilesProgress = TotalFilesProgress;
	 }

	 /// <summary>
	 /// Count of selected files; the generics step in Process can remove files and add generated
	 /// classes, so the final count is sent to TotalFilesProgress.
	 /// </summary>
	 public int NumberOfFiles => SelectedFiles.Count;
	 /// <summary>
	 /// The helper-class folder under OutputPath when App.HelperClassPackageName is non-empty,
	 /// otherwise OutputPath itself.
	 /// </summary>
	 private string ActualSourcePath => App.HelperClassPackageName.Length == 0 ? OutputPath : OutputPath + Path.DirectorySeparatorChar + HelperClasses.DirectoryName;

	// Create the Dictionary entries with the correct paths for the output files and the original code of each file.
	private void CatalogFiles (Dictionary<string, ConversionFile> OriginalAndConvertedFiles, Dictionary<string, int> Collisions)
	{
		for (int i = 0; i < SelectedFiles.Count; i++)
		{
			// Determine the paths to use for the output file.
			var filename = Path.GetFileName(SelectedFiles[i]);
			// Swaps extensions by cutting App.InputExtension's length off the end, so the name
			// must end with it; with ".cs" and ".java", "Foo.cs" becomes "Foo.java".
			var Filename = filename.Substring(0, filename.Length - App.InputExtension.Length) + App.OutputExtension;
			// With OutputToSingleFolder set, no subfolder is used and ReferenceFiles is not read.
			string subFolderPath = OutputToSingleFolder ? null : ReferenceFiles[i];
			string outputFilePath = "";
			if (subFolderPath is null || subFolderPath.Length == 0)
			{
				if (RetainFolderStructure)
					{
						// The mapped path still carries the input extension, which is then
						// replaced on the full path.
						outputFilePath = Output._ConvertToOutputSolutionDirectoryStructure(SelectedFiles[i], SourcePath, OutputPath, false, true);
						outputFilePath = outputFilePath.Substring(0, outputFilePath.Length - App.InputExtension.Length);
						outputFilePath += App.OutputExtension;
					}
				else
				{
					// Counted by original file name: the first Foo.cs is stored with 0 and keeps
					// Foo.java, the second gets 0+1=1 and becomes Foo1.java, and the third becomes
					// Foo2.java.
					if (Collisions.ContainsKey(filename))
					{
						var NumCollisions = Collisions[filename]+1;
						Filename = Filename.Substring(0, Filename.Length - App.OutputExtension.Length) + NumCollisions.ToString() + App.OutputExtension;
						Collisions[filename] = NumCollisions;
					}
					else Collisions.Add(filename, 0);
					outputFilePath = OutputPath + Path.DirectorySeparatorChar + Filename;
				}
			}
			else
			{
				var dir = OutputPath + Path.DirectorySeparatorChar + subFolderPath;
				// Creates the subfolder and any missing parents, so later writes into it succeed.
				if (!Directory.Exists(dir)) Directory.CreateDirectory(dir);
				outputFilePath = dir + Path.DirectorySeparatorChar + Filename;
			}
			FileUtilities.ReadTextFile(SelectedFiles[i], out string Code, out System.Text.Encoding Encoding);
			// Keyed by output path; a later file that maps to the same path replaces the earlier
			// entry.
			OriginalAndConvertedFiles[outputFilePath] = new ConversionFile(Code, Encoding, SelectedFiles[i], outputFilePath);
		}
	}

	public void Process()
	{
		var OriginalAndConvertedFiles = new Dictionary<string, ConversionFile>();
		var Collisions = new Dictionary<string, int>();
		// The stages below only call SetCode on entries and never add or remove keys inside a
		// foreach, which would make the enumeration throw.
		CatalogFiles(OriginalAndConvertedFiles, Collisions);

		// Pass 1
		SmallProgress.Report("First pass");
		// Starts at -1 so the increment gives 0 for the first file and the reported FileIndex + 1
		// is 1-based.
		var FileIndex = -1;
		foreach (var outputFilePath in OriginalAndConvertedFiles.Keys)
		{
				FileIndex++;
				BigProgress.Report(OriginalAndConvertedFiles[outputFilePath].DisplayName);
				FileNumProgress.Report(FileIndex + 1);
				// Pass 1 rewrites each file's code; a cancel here or in a later stage returns
				// before any converted file is written.
				OriginalAndConvertedFiles[outputFilePath].SetCode(Speedup.ConvertSpecificFeatures(OriginalAndConvertedFiles[outputFilePath].Code, out int NumConversionNotes, false, false, OriginalAndConvertedFiles[outputFilePath].FileName, false));
				NumberOfConversionNotes += NumConversionNotes;
				if (App.Cancelled) return;
		}

		// Pass 2 - types, indexers, statics and assembly base class members.
		SmallProgress.Report("Second pass");
		FileIndex = -1;
		foreach (var outputFilePath in OriginalAndConvertedFiles.Keys)
		{
			FileIndex++;
			BigProgress.Report(OriginalAndConvertedFiles[outputFilePath].DisplayName);
			FileNumProgress.Report(FileIndex + 1);
			// Passes 2 to 5 run one identifier kind over all files before the next kind starts;
			// any return value is unused, and the entries' code is not replaced.
			IdentifierNames.ExecuteIdentifiersPass(OriginalAndConvertedFiles[outputFilePath].Code, IdentifierType.TypesIndexersStaticsAndAssemblyBaseClassMembers, false, OriginalAndConvertedFiles[outputFilePath].SourceFilePath, "");
			if (App.Cancelled) return;
		}

		// Pass 3 - base classes.
		SmallProgress.Report("Third pass");
		FileIndex = -1;
		foreach (var outputFilePath in OriginalAndConvertedFiles.Keys)
		{
			FileIndex++;
			BigProgress.Report(OriginalAndConvertedFiles[outputFilePath].DisplayName);
			FileNumProgress.Report(FileIndex + 1);
			IdentifierNames.ExecuteIdentifiersPass(OriginalAndConvertedFiles[outputFilePath].Code, IdentifierType.BaseClasses, false, OriginalAndConvertedFiles[outputFilePath].SourceFilePath, "");
			if (App.Cancelled) return;
		}

		// Pass 4 - members.
		SmallProgress.Report("Fourth pass");
		FileIndex = -1;
		foreach (var outputFilePath in OriginalAndConvertedFiles.Keys)
		{
			FileIndex++;
			BigProgress.Report(OriginalAndConvertedFiles[outputFilePath].DisplayName);
			FileNumProgress.Report(FileIndex + 1);
			IdentifierNames.ExecuteIdentifiersPass(OriginalAndConvertedFiles[outputFilePath].Code, IdentifierType.Members, false, OriginalAndConvertedFiles[outputFilePath].SourceFilePath, "");
			if (App.Cancelled) return;
		}

		// Pass 5 - user-defined base class members.
		SmallProgress.Report("Fifth pass");
		FileIndex = -1;
		foreach (var outputFilePath in OriginalAndConvertedFiles.Keys)
		{
			FileIndex++;
			BigProgress.Report(OriginalAndConvertedFiles[outputFilePath].DisplayName);
			FileNumProgress.Report(FileIndex + 1);
			IdentifierNames.ExecuteIdentifiersPass(OriginalAndConvertedFiles[outputFilePath].Code, IdentifierType.UserBaseClassMembers, false, OriginalAndConvertedFiles[outputFilePath].SourceFilePath, "");
			if (App.Cancelled) return;
		}

		// Generics.
		var CreatedClassInformation = new Dictionary<string, CreatedClass>();
		bool IdentifiersToBeValidated = false;
		var FileKeysRequiringChanges = new List<string>();
		foreach (var outputFilePath in OriginalAndConvertedFiles.Keys)
		{
			var Code = OriginalAndConvertedFiles[outputFilePath].Code;
			// Code is passed by ref and stored back with SetCode; this step reports no progress.
			Generics.ExecuteWithCastsGenerics(ref Code, OriginalAndConvertedFiles[outputFilePath].OutputFilePath, OriginalAndConvertedFiles[outputFilePath].Encoding, CreatedClassInformation, out bool AssemblyInformationConflict, out bool RequiresChange);
			if (App.Cancelled) return;

			OriginalAndConvertedFiles[outputFilePath].SetCode(Code);
			// A conflict in any file turns on the replacement below; RequiresChange only collects
			// the keys to remove.
			if (AssemblyInformationConflict)
				IdentifiersToBeValidated = true;
			if (RequiresChange)
				FileKeysRequiringChanges.Add(outputFilePath);
		}
		// Replaces the files that require changes by the created classes, giving each created class a file name that is not yet used.
		if (IdentifiersToBeValidated)
		{
			// Removal runs after the enumeration above has finished, so the dictionary is not
			// changed during a foreach; the collected files are dropped only when a conflict was
			// seen.
			foreach (var outputFilePath in FileKeysRequiringChanges)
				OriginalAndConvertedFiles.Remove(outputFilePath);
			foreach (var ClassName in CreatedClassInformation.Keys)
			{
				var ClassCode = CreatedClassInformation[ClassName].Generate(ClassName, out string ClassDirectory, out System.Text.Encoding Encoding);
				var NewOutputFilePath = ClassDirectory + Path.DirectorySeparatorChar + ClassName + App.OutputExtension;
				// Count starts at 1 and is raised before use, so the first alternative name is
				// "Name - 2", then "Name - 3".
				var Count = 1;
				while (OriginalAndConvertedFiles.ContainsKey(NewOutputFilePath))
				{
					Count++;
					NewOutputFilePath = ClassDirectory + Path.DirectorySeparatorChar + ClassName + " - " + Count + App.OutputExtension;
				}
				// A generated class has no source file, so its new output path also serves as its
				// source path.
				OriginalAndConvertedFiles[NewOutputFilePath] = new ConversionFile(ClassCode, Encoding, NewOutputFilePath, NewOutputFilePath);
			}
		}
		CreatedClassInformation.Clear();
		// Reports the count after the replacement, which can differ from NumberOfFiles.
		TotalFilesProgress.Report(OriginalAndConvertedFiles.Count);
		// Supporting classes are written here unless a helper-class package with a non-empty name
		// is used; the same condition guards CorrectReportingLocations at the end.
		if (!UseHelperClassPackage || PackageName.Length <= 0) SupportingClasses.WriteOut();

		// Pass 6
		SmallProgress.Report("Sixth pass");
		FileIndex = -1;
		foreach (var outputFilePath in OriginalAndConvertedFiles.Keys)
		{
			FileIndex++;
			BigProgress.Report(OriginalAndConvertedFiles[outputFilePath].DisplayName);
			FileNumProgress.Report(FileIndex + 1);
			// Post-conversion here and formatting in pass 7 each replace every file's code in
			// turn.
			OriginalAndConvertedFiles[outputFilePath].SetCode(PostConversion.Execute(OriginalAndConvertedFiles[outputFilePath].Code, false, false, false, OriginalAndConvertedFiles[outputFilePath].SourceFilePath));
			if (App.Cancelled) return;
		}

		// Pass 7
		SmallProgress.Report("Seventh pass");
		FileIndex = -1;
		foreach (var outputFilePath in OriginalAndConvertedFiles.Keys)
		{
			FileIndex++;
			BigProgress.Report(OriginalAndConvertedFiles[outputFilePath].DisplayName);
			FileNumProgress.Report(FileIndex + 1);
			OriginalAndConvertedFiles[outputFilePath].SetCode(CodeFormatter.Execute(OriginalAndConvertedFiles[outputFilePath].Code, OriginalAndConvertedFiles[outputFilePath].FileName, false));
			if (App.Cancelled) return;
		}

		// Pass 8 - remove duplicate helper classes, then write out the files.
		if (Options.Current.RemoveDuplicateClasses)
		{
			// Shared by all RemoveDuplicateClasses calls of this pass.
			var RestoredFiles = new List<string>();
			SmallProgress.Report("Eighth pass");
			FileIndex = -1;
			foreach (var outputFilePath in OriginalAndConvertedFiles.Keys)
			{
				FileIndex++;
				BigProgress.Report(OriginalAndConvertedFiles[outputFilePath].DisplayName);
				FileNumProgress.Report(FileIndex + 1);
				var OutputFileDirectoryPath = Path.GetDirectoryName(OriginalAndConvertedFiles[outputFilePath].OutputFilePath);
				HelperClasses.RemoveDuplicateClasses(OriginalAndConvertedFiles[outputFilePath].Code, OutputFileDirectoryPath, OutputPath, RestoredFiles, OriginalAndConvertedFiles[outputFilePath].Encoding, out bool Exception);
				if (App.Cancelled) return;
				// This loop writes a file itself only when RemoveDuplicateClasses comes back with
				// Exception set, and it writes the code untrimmed.
				if (Exception)
					FileUtilities.WriteTextFile(OriginalAndConvertedFiles[outputFilePath].OutputFilePath, OriginalAndConvertedFiles[outputFilePath].Code, OriginalAndConvertedFiles[outputFilePath].Encoding);
			}
			// Recovery runs once on OutputPath after every file has been handled.
			if (Options.Current.RecoverMovedFile)
				FileUtilities.PerformRecovery(OutputPath);
		}
		else
		{
			foreach (var outputFilePath in OriginalAndConvertedFiles.Keys)
			{
				// Leading CR and LF characters are trimmed before each file is written; this loop
				// does not check App.Cancelled.
				FileUtilities.WriteTextFile(OriginalAndConvertedFiles[outputFilePath].OutputFilePath, OriginalAndConvertedFiles[outputFilePath].Code.TrimStart(new char[] { '\n', '\r' }), OriginalAndConvertedFiles[outputFilePath].Encoding);
			}
		}
		// Runs after all files are written, using the helper-class folder when
		// App.HelperClassPackageName is set.
		if (!UseHelperClassPackage || PackageName.Length <= 0) SupportingClasses.CorrectReportingLocations(ActualSourcePath);
	}

}
}
