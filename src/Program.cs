using System;
using System.Windows.Forms;

/// <summary>
/// The program's start and the state of the conversion that is running.
/// </summary>
internal static class Program
{
	/// <summary>
	/// True while a project, folder or file-list conversion runs.
	/// </summary>
	public static bool Busy;

	/// <summary>
	/// True when a conversion runs synchronously on the calling thread, without the progress area.
	/// </summary>
	public static bool ConvertContent;

	/// <summary>
	/// The main window, which shows the progress of a conversion and owns the dialogs.
	/// </summary>
	public static MainForm ProgressForm;

	/// <summary>
	/// The preprocessed source text of the conversion that is running.
	/// </summary>
	public static string ConversionPreprocess = "";

	/// <summary>
	/// Without arguments the main window opens. With arguments the conversion they name runs
	/// from the command line: "source target", "list.txt target", "file.cs out.java",
	/// "group.sln", each optionally followed by -c for reports on standard output; a project
	/// file alone is loaded into the window.
	/// </summary>
	[STAThread]
	private static void Main(string[] args)
	{
		Application.EnableVisualStyles();
		Application.SetCompatibleTextRenderingDefault(false);
		ProgressForm = new MainForm();
		if (args.Length == 0)
		{
			Application.Run(ProgressForm);
			return;
		}
		bool isStdOut = args[args.Length - 1] == "-c";
		Converter.InCommandLine = true;
		AppPreferences.stdOutMode = isStdOut;
		ConvertContent = true;
		convert.convertCommandLine(args, isStdOut);
		if ((isStdOut ? args.Length - 1 : args.Length) == 1 && args[0].Trim().EndsWith(App.ProjectExt, StringComparison.OrdinalIgnoreCase))
		{
			Converter.InCommandLine = false;
			ConvertContent = false;
			Application.Run(ProgressForm);
		}
	}

	/// <summary>
	/// Shows that a long scan has started.
	/// </summary>
	public static void StartingProgress()
	{
		Cursor.Current = Cursors.WaitCursor;
		if (ProgressForm != null)
			ProgressForm.UseWaitCursor = true;
	}

	public static void FinishedProgress()
	{
		if (ProgressForm != null)
			ProgressForm.UseWaitCursor = false;
		Cursor.Current = Cursors.Default;
	}
}
