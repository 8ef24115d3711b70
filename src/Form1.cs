using System.Windows.Forms;

/// <summary>
/// The hidden worker window of a snippet or sample conversion: it holds the text to convert,
/// runs the single-file passes, and hands back the Java text. It is never shown.
/// </summary>
internal class Form1 : Form
{
	private readonly string sourceText;
	private readonly bool isCompilationUnit;
	private readonly string fileName;

	/// <summary>
	/// The Java result of convertPartOfForm.
	/// </summary>
	public string cMyTargetText = "";

	/// <summary>
	/// isCompilationUnit: the text is whole source code (a sample), not a snippet that may be
	/// bare statements.
	/// </summary>
	public Form1(string sourceText, bool isCompilationUnit, string fileName)
	{
		this.sourceText = sourceText;
		this.isCompilationUnit = isCompilationUnit;
		this.fileName = fileName;
	}

	/// <summary>
	/// Converts the text; a snippet with no type declaration is converted as top-level
	/// statements.
	/// </summary>
	public void convertPartOfForm()
	{
		ConversionHelper.startConversion();
		_g83._g87 = false;
		ProjectConverter.BeginConversion(true);
		bool topLevelStatements = !isCompilationUnit && !IdentifierNames._RequiresCompilableCode(sourceText);
		var processor = new ProgramConverter.SingleFileProcessor(sourceText, topLevelStatements, fileName);
		processor.Process();
		cMyTargetText = processor.Code;
	}
}

/// <summary>
/// Converts one source file through the panes of the main window, as the command line does for
/// a single file.
/// </summary>
internal static class FileConversion
{
	/// <summary>
	/// Converts the text in the source pane, read from fileName in folder, into the target pane.
	/// </summary>
	public static void convertFile(string fileName, string folder, bool isCompilationUnit)
	{
		Form1 worker = new Form1(Converter.formResult.InputText, isCompilationUnit, System.IO.Path.Combine(folder, fileName));
		ucFitnessTestForm.prepareFormSimulatedToRunConversion(worker);
		Converter.formResult.setTarget(worker.cMyTargetText);
		Converter.formResult.SourceFileName = fileName;
	}

	/// <summary>
	/// Saves the result by the rules of the Save command.
	/// </summary>
	public static void saveOutput(string path, string text)
	{
		ucFitnessTestForm.saveResults(path, text);
	}
}
