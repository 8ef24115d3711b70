using System;
using System.IO;

/// <summary>
/// The program's global state: its identity, the languages it converts between, and the run
/// state that every part of the converter polls.
/// </summary>
internal static class App
{
	#region Identity

	public const string ProductName = "LorriVik Code Converter";
	public const string CompanyName = "LorriVik";

	/// <summary>
	/// The folder for settings and logs, under the user's application data.
	/// </summary>
	public static string DataFolder
	{
		get
		{
			string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), CompanyName, ProductName);
			Directory.CreateDirectory(folder);
			return folder;
		}
	}

	/// <summary>
	/// When the program's assembly was built.
	/// </summary>
	public static DateTime BuildDate
	{
		get { return File.GetLastWriteTime(typeof(App).Assembly.Location); }
	}

	#endregion Identity
}
