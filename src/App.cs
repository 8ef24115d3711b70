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

	#region Languages

	// This program converts C# source to Java; the other products of the family that share this
	// code switch on these.
	public const bool IsCSharpSource = true;
	public const bool IsVBSource = false;
	public const bool TargetsJava = true;
	public const bool TargetsCSharp = false;
	public const bool IsCPP = false;
	public const bool IsFlutterDart = false;
	public const bool IsTestFiles = false;
	public const bool IsCSName = IsCSharpSource;
	public const bool IsVBName = IsVBSource;
	public const bool IsJavaName = false;
	public const bool IsPHPName = false;
	public const bool IsPythonName = false;
	public const bool IsVBProject = IsVBSource;
	/// <summary>C# source: a member call always has its parentheses (not so in VB).</summary>
	public const bool _g23 = IsCSharpSource;
	/// <summary>VB source, where a member may be called without parentheses.</summary>
	public const bool _g28 = IsVBSource;
	/// <summary>
	/// Source type names are kept in the output only when the target is the source language.
	/// </summary>
	public const bool _g38 = TargetsCSharp;
	public const bool _g42 = _g38;

	public const string Language = "C#";
	public const string SourceLanguageName = Language;
	public const string ProductNameForTargetLanguage = "Java";
	public const string Ext = ".cs";
	public const string InputExtension = Ext;
	public const string ProjectExt = ".csproj";
	public const string JavaFileExtension = ".java";
	public const string OutputExtension = JavaFileExtension;
	public const string TargetFileExtension = JavaFileExtension;

	#endregion Languages

	#region Helper classes

	/// <summary>
	/// The Java package of the helper classes: converted code names them through it, and a
	/// project's helper classes are written to its folder under the output folder. Named after the
	/// maker, as the built-in samples' expected Java names theirs.
	/// </summary>
	public static string HelperClassPackageName = CompanyName.ToLowerInvariant();

	/// <summary>
	/// Set when the helper classes come from a package of the user's own, so conversions do not
	/// write them.
	/// </summary>
	public static bool IsHelperClassPackage;

	/// <summary>
	/// The converter records which .NET features and helper classes its conversions use, for the
	/// usage statistics.
	/// </summary>
	public static bool TrackUsage = true;
	public static bool Copyright_LorriVik_g6 { get { return TrackUsage; } }
	public static bool ElvaLin_g6 { get { return TrackUsage; } }

	#endregion Helper classes

	#region Run state

	/// <summary>
	/// Set when the user stops a conversion; every scan loop polls it and returns with the text
	/// converted so far.
	/// </summary>
	public static bool Cancelled;
	public static bool CancelRequested { get { return Cancelled; } }
	public static bool Cancel { get { return Cancelled; } }
	public static bool ConversionAborted { get { return Cancelled; } }
	public static bool HaltConversion { get { return Cancelled; } }
	public static bool StopRequested { get { return Cancelled; } }
	public static bool Copyright_LorriVik_g46 { get { return Cancelled; } }
	public static bool ElvaLin_g46 { get { return Cancelled; } }
	public static bool _g58 { get { return Cancelled; } }
	public static bool _g62 { get { return Cancelled; } }

	/// <summary>
	/// Called for each converted line; true tells the loop to stop.
	/// </summary>
	public static bool UpdateProgress(int linesDone, System.Text.StringBuilder output)
	{
		return Cancelled;
	}

	/// <summary>
	/// Source text can be a web page: ASP.NET pages hold C#, classic ASP pages VBScript.
	/// </summary>
	public const bool CanBeWebPage = IsCSharpSource;
	public const bool CanBeActiveServerPage = IsVBSource;

	/// <summary>
	/// Set while the target pane shows the program's information instead of a conversion; the
	/// main window clears it when the source text changes.
	/// </summary>
	public static bool IsDisplayingInformation;

	/// <summary>
	/// The usage statistics, as checkStatistics last gathered them.
	/// </summary>
	public static string Statistics = "";

	/// <summary>
	/// Gathers the usage statistics of the conversions run so far.
	/// </summary>
	public static void checkStatistics()
	{
		var text = new System.Text.StringBuilder();
		text.Append(ConversionHelper.LinesProcessed).Append(" lines converted, ").Append(ConversionNotes.NotesWritten).Append(" conversion notes written.");
		foreach (var used in UsageLog.Counts)
			text.Append("\r\n").Append(used.Key).Append(": used ").Append(used.Value).Append(used.Value == 1 ? " time" : " times");
		Statistics = text.ToString();
	}

	#endregion Run state
}
