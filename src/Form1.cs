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
	/// isCompilationUnit is set for a sample's text and clear for the source pane's; both are
	/// converted by the same rules, which tell statements from declarations by the text.
	/// </summary>
	public Form1(string sourceText, bool isCompilationUnit, string fileName)
	{
		this.sourceText = sourceText;
		this.isCompilationUnit = isCompilationUnit;
		this.fileName = fileName;
	}

	/// <summary>
	/// Converts the text; text that declares no type and does not start with a member
	/// declaration is converted as statements.
	/// </summary>
	public void convertPartOfForm()
	{
		ConversionHelper.startConversion();
		_g83._g87 = false;
		ProjectConverter.BeginConversion(true);
		bool topLevelStatements = !IdentifierNames._RequiresCompilableCode(sourceText) && !StartsWithMemberDeclaration(sourceText);
		var processor = new ProgramConverter.SingleFileProcessor(sourceText, topLevelStatements, fileName);
		processor.Process();
		cMyTargetText = processor.Code;
	}

	private static readonly string[] MemberModifiers = { "public", "private", "protected", "internal", "static", "extern", "abstract", "virtual", "override", "const", "readonly", "event", "delegate", "unsafe", "sealed", "partial", "async" };

	/// <summary>
	/// True when the first code line is an attribute or starts with a member modifier.
	/// </summary>
	private static bool StartsWithMemberDeclaration(string text)
	{
		foreach (string line in CodeText.SplitLines(text))
		{
			string code = line.Trim();
			if (code.Length == 0 || code.StartsWith("//") || code.StartsWith("using "))
				continue;
			return code.StartsWith("[") || System.Array.IndexOf(MemberModifiers, code.Split(' ', '(')[0]) > -1;
		}
		return false;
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
