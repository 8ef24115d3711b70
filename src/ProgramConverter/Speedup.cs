namespace ProgramConverter {

/// <summary>
/// The first pass over one file or snippet: the main pass converts the C# text line by line,
/// and the final pass fixes the Java syntax of its output.
/// </summary>
internal static class Speedup
{
	/// <summary>
	/// Converts code and returns the Java text. notes is the number of conversion notes written
	/// into it. isSnippet is true for text from the source pane or a sample (no per-line progress);
	/// topLevelStatements converts the text as executable statements. suppressFinalPassProgress is
	/// handed to the final pass, whose third parameter stops its progress reports.
	/// </summary>
	public static string ConvertSpecificFeatures(string code, out int notes, bool isSnippet, bool topLevelStatements, string fileName, bool suppressFinalPassProgress)
	{
		int notesBefore = ConversionNotes.NotesWritten;
		ConversionState.IsSnippet = isSnippet;
		ConversionState.ReportProgress = !isSnippet;
		// The main pass times its lines when the developer setting for profiling is on.
		Copyright_LorriVik_g1371._g1387 = Profiling.Enabled;
		ConversionHelper.LinesProcessed += CodeText.LineCount(code);
		ConversionHelper.CharactersProcessed += code.Length;

		string converted = _g4192._g805(code, false, false, topLevelStatements, fileName);
		if (App.Cancelled)
		{
			notes = ConversionNotes.NotesWritten - notesBefore;
			return "";
		}

		converted = RenmeRio.JavaFinalPass.Execute(converted, fileName, suppressFinalPassProgress);
		notes = ConversionNotes.NotesWritten - notesBefore;
		return converted;
	}
}
}
