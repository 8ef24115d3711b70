using System;
using System.IO;
using System.Windows.Forms;

/// <summary>
/// The state and checks the project, folder and command-line conversions share with the main
/// window.
/// </summary>
internal static class AppPreferences
{
	/// <summary>
	/// Set by a console host that only reads the settings: no conversion runs there.
	/// </summary>
	public static bool IsConsole;

	/// <summary>
	/// Set by the -c switch of the command line: reports go to standard output, and no dialog
	/// interrupts the run.
	/// </summary>
	public static bool stdOutMode;

	/// <summary>
	/// The main window, whose project fields the conversions read and set.
	/// </summary>
	public static MainForm ProjectBrowseDialog => Program.ProgressForm;

	/// <summary>
	/// The target folder must be given, must not lie inside the source folder (nor the source
	/// inside it), and is created when it does not exist.
	/// </summary>
	public static bool validateTargetPath(string targetPath, string sourcePath)
	{
		if (targetPath.Length == 0)
		{
			GeneralUtility.reportError("Select a target folder for the converted files.");
			return false;
		}
		if (sourcePath.Length > 0 && Folders.pathBeginsWith(Path.GetFullPath(sourcePath), Path.GetFullPath(targetPath)))
		{
			GeneralUtility.reportError("The target folder cannot be the source folder, inside it, or contain it.");
			return false;
		}
		try
		{
			Directory.CreateDirectory(targetPath);
		}
		catch (Exception ex)
		{
			GeneralUtility.reportError("The target folder could not be created: " + ex.Message);
			return false;
		}
		return true;
	}

	/// <summary>
	/// Reports how many files were converted and how long it took, in the window's progress area;
	/// the command line prints the same report.
	/// </summary>
	public static void timeStamp(int startTickCount, int filesConverted)
	{
		ConversionHelper.ElapsedTimeStatus = filesConverted + (filesConverted == 1 ? " file" : " files") + " converted in " + ((Environment.TickCount - startTickCount) / 1000.0).ToString("0.0") + " seconds.";
		if (!stdOutMode)
			ProjectBrowseDialog.AssemblyIndicatorUpdate(ConversionHelper.ElapsedTimeStatus);
	}

	/// <summary>
	/// Asks for an existing file; "" when the user cancels.
	/// </summary>
	public static string browseFile(string title, string filter, string defaultExtension, string initialFolder, string initialFile, IWin32Window owner)
	{
		using (OpenFileDialog dialog = new OpenFileDialog())
		{
			dialog.Title = title;
			dialog.Filter = filter;
			dialog.DefaultExt = defaultExtension;
			if (initialFile.Length > 0)
			{
				dialog.InitialDirectory = Path.GetDirectoryName(initialFile);
				dialog.FileName = Path.GetFileName(initialFile);
			}
			else if (initialFolder.Length > 0)
				dialog.InitialDirectory = initialFolder;
			return dialog.ShowDialog(owner) == DialogResult.OK ? dialog.FileName : "";
		}
	}

	/// <summary>
	/// Turns the main window's conversion controls off while a conversion runs, and on again.
	/// </summary>
	public static void disableButtons()
	{
		ProjectBrowseDialog.ConversionControlsEnabled = false;
	}

	public static void enableButtons()
	{
		ProjectBrowseDialog.ConversionControlsEnabled = true;
	}
}

/// <summary>
/// The folders the main window's file dialogs remember between runs.
/// </summary>
internal static class RecentPaths
{
	public static string projectFolder
	{
		get { return DevSettings.Last_Source_Project_Folder; }
		set { DevSettings.Last_Source_Project_Folder = value; }
	}

	public static string sourceFolder
	{
		get { return DevSettings.Last_Source_Folder; }
		set { DevSettings.Last_Source_Folder = value; }
	}

	public static string targetPath
	{
		get { return DevSettings.Last_Target_Folder; }
		set { DevSettings.Last_Target_Folder = value; }
	}

	/// <summary>
	/// The folder of the last source file loaded into the source pane.
	/// </summary>
	public static string fileFolder
	{
		get { return DevSettings.Last_Insert_File_Dir; }
		set { DevSettings.Last_Insert_File_Dir = value; }
	}
}
