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
	/// Reports the conversion notes the last snippet conversion wrote into its result.
	/// </summary>
	public static void ShowMessage()
	{
		var notes = new System.Text.StringBuilder();
		foreach (string line in Converter.formResult.OutputText.Split('\n'))
		{
			string note = ConversionMessages.NoteOf(line);
			if (note != null)
				notes.Append("\r\n").Append(note);
		}
		if (notes.Length > 0)
			OutputString("The conversion left these notes:" + notes);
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
