using System;
using System.IO;

/// <summary>
/// The reports of the project and folder conversions: a message box in the window, a line on
/// the console in standard-output mode.
/// </summary>
internal static class GeneralUtility
{
	public static void reportError(string text)
	{
		if (AppPreferences.stdOutMode || Converter.InCommandLine)
			Console.Error.WriteLine(text);
		else
			MsgBox.ShowWarning(AppPreferences.ProjectBrowseDialog, text);
	}

	public static void reportWarning(string text)
	{
		if (AppPreferences.stdOutMode || Converter.InCommandLine)
			Console.WriteLine(text);
		else
			MsgBox.Show(AppPreferences.ProjectBrowseDialog, text);
	}

	public static void MessageBox_Error(string text)
	{
		reportError(text);
	}

	/// <summary>
	/// After a conversion whose helper classes went to their own package: says where they are.
	/// </summary>
	public static void MessageBox_Show()
	{
		reportWarning("The helper classes were written to the package '" + App.HelperClassPackageName + "' in the folder " + HelperClasses.DirectoryName + ".");
	}

	/// <summary>
	/// Saves the settings the conversion ran with beside its output, in the last target folder.
	/// </summary>
	public static void saveToSameDirectory()
	{
		if (RecentPaths.targetPath.Length > 0 && File.Exists(TorbeLio.SettingsFile))
			File.Copy(TorbeLio.SettingsFile, Path.Combine(RecentPaths.targetPath, Path.GetFileName(TorbeLio.SettingsFile)), true);
	}
}

/// <summary>
/// The conversion-time log of project and folder conversions, kept by the diagnostics when
/// their settings ask for it.
/// </summary>
internal static class StatusLog
{
	public static void reset()
	{
		ReportProcess.DeleteConversionProcessFile();
	}

	public static void updateTimeStatus(string source, string target, int milliseconds, int linesProcessed, int charactersProcessed)
	{
		ReportProcess.RecordConversionTime(source, milliseconds, linesProcessed + " lines, " + charactersProcessed + " characters to " + target);
	}
}
