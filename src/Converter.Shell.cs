using System.IO;
using System.Windows.Forms;

/// <summary>
/// How the snippet and sample commands reach the program: the main window, whether the program
/// runs from the command line, and the re-entry guard of a running conversion.
/// </summary>
internal static class Converter
{
	/// <summary>
	/// Set while a snippet or sample conversion runs; the commands refuse to start another.
	/// </summary>
	public static bool IsTestMode;

	/// <summary>
	/// Set when the program was started with arguments: no window is shown and messages go to
	/// the console.
	/// </summary>
	public static bool InCommandLine;

	public static MainForm formResult => Program.ProgressForm;

	/// <summary>
	/// Asks for a file to save to; "" when the user cancels.
	/// </summary>
	public static string SelectFile(string title, string filter, string defaultExtension, string initialFolder, string initialFile, IWin32Window owner)
	{
		using (SaveFileDialog dialog = new SaveFileDialog())
		{
			dialog.Title = title;
			dialog.Filter = filter;
			dialog.DefaultExt = defaultExtension;
			dialog.FileName = initialFile;
			if (initialFolder.Length > 0 && Directory.Exists(initialFolder))
				dialog.InitialDirectory = initialFolder;
			return dialog.ShowDialog(owner) == DialogResult.OK ? dialog.FileName : "";
		}
	}
}
