using System;

/// <summary>
/// Reports to the user: a message box in the window, a line on the console from the command line.
/// </summary>
internal static class cMessageOutput
{
	public static void OutputString(string text)
	{
		if (Converter.InCommandLine)
			Console.WriteLine(text);
		else
			MsgBox.Show(Converter.formResult, text);
	}

	/// <summary>
	/// The banner a command-line run starts with; the window shows the product in its title.
	/// </summary>
	public static void OutputBanner(string text)
	{
		if (Converter.InCommandLine)
			Console.WriteLine(text);
	}
}

/// <summary>
/// The product's version line of a command-line run.
/// </summary>
internal static class cVersionInfo
{
	public static void WriteVersionAndOthers()
	{
		cMessageOutput.OutputBanner(App.ProductName + " " + typeof(App).Assembly.GetName().Version + " (built " + App.BuildDate.ToShortDateString() + ")");
	}
}

/// <summary>
/// Texts of the command-line reports.
/// </summary>
internal static class cMessageTexts
{
	public const string ResultsSaved = "The conversion results were saved.";
}

/// <summary>
/// The product's details, as the banner of a conversion shows them.
/// </summary>
internal sealed class AppInfo
{
	public static readonly AppInfo Current = new AppInfo();

	public AppInfo Details => this;

	public void GetCopyright(out string copyright)
	{
		copyright = "Copyright © " + CopyrightInfo.CopyrightYearRange(App.ProductName) + " " + App.CompanyName + ", Inc.";
	}
}

/// <summary>
/// Folders the file dialogs remember.
/// </summary>
internal static class MyGlobalVars
{
	/// <summary>
	/// Where the last conversion results were saved; the next save dialog opens there.
	/// </summary>
	public static string MyInitialFolder
	{
		get { return DevSettings.Last_Save_Snippet_Dir; }
		set { DevSettings.Last_Save_Snippet_Dir = value; }
	}
}
