// The names under which the converter's parts call the note recorder ConversionNotes.
using System;
using System.Text;

/// <summary>Note recorder as the main pass (and its helpers) calls it.</summary>
internal static class _g3009
{
	/// <summary>Drops the notes pending from the previous line.</summary>
	public static void _g3023() => ConversionNotes.Clear();
	/// <summary>Writes the pending notes above the line about to be written.</summary>
	public static void _g3024(StringBuilder output) => ConversionNotes.WriteTo(output);
	public static void _g3032(Conversion_Exception_Kind kind) => ConversionNotes.Add(kind);
	public static void _g3032(ToastKind severity, string text) => ConversionNotes.Add(severity, text);
	/// <summary>Writes one note at once, not through the queue.</summary>
	public static void _g3033(StringBuilder output, Conversion_Exception_Kind kind) => ConversionNotes.Write(output, kind);
	public static void Copyright_LorriVik_g3041(StringBuilder output, bool isNested, Exception ex) => ConversionNotes.ReportError(output, isNested, ex);
}

/// <summary>Note recorder as the type model and its member rewriter call it.</summary>
internal static class _g3102
{
	public static void _g3125(Conversion_Exception_Kind kind) => ConversionNotes.Add(kind);
	/// <summary>detail replaces the "..." of the note text.</summary>
	public static void _g3125(Conversion_Exception_Kind kind, string detail) => ConversionNotes.Add(kind, detail);
	public static void _g3118(StringBuilder output) => ConversionNotes.WriteTo(output);
}

/// <summary>Note recorder as the member rewriter's second part calls it.</summary>
internal static class Copyright_LorriVik_g3102
{
	public static void _g3125(Conversion_Exception_Kind kind) => ConversionNotes.Add(kind);
	/// <summary>detail replaces the "..." of the note text.</summary>
	public static void _g3125(Conversion_Exception_Kind kind, string detail) => ConversionNotes.Add(kind, detail);
}

/// <summary>Note recorder as the typed-value model calls it.</summary>
internal static class ElvaLin_g3111
{
	public static void _g3127(StringBuilder output) => ConversionNotes.WriteTo(output);
}

/// <summary>Note recorder as the member-header converter calls it.</summary>
internal static class program
{
	public static void NotConvertedCS2JCodeComments(Conversion_Exception_Kind kind) => ConversionNotes.Add(kind);
	/// <summary>Writes the pending notes to output.</summary>
	public static void AddInitialFirstIfItIsNotFirstLinesComment(StringBuilder output) => ConversionNotes.WriteTo(output);
	/// <summary>Drops the pending notes.</summary>
	public static void DidNotConvertLocalFunctionExplanation() => ConversionNotes.Clear();
}

/// <summary>Note recorder as the final pass calls it; its lines have no C# original to show.</summary>
internal static class LineErrorManager
{
	public static void ResetLine() => ConversionNotes.Clear();
	public static void CreateLineError(Conversion_Exception_Kind kind) => ConversionNotes.Add(kind);
	public static void ErrorDetection(StringBuilder output) => ConversionNotes.WriteTo(output, null);
	public static void ExceptionDetection(StringBuilder output) => ConversionNotes.ReportFinalPassError(output);
}

/// <summary>Note recorder as the enum converter calls it.</summary>
internal static class CodeComment
{
	public static void AddPending(Conversion_Exception_Kind kind) => ConversionNotes.Add(kind);
	public static void AppendPending(StringBuilder output) => ConversionNotes.WriteTo(output);
	public static void ClearPending() => ConversionNotes.Clear();
}

/// <summary>Note recorder as the string rewriter calls it.</summary>
internal static class UnconvertedConcepts
{
	public static void Add(Conversion_Exception_Kind kind) => ConversionNotes.Add(kind);
}

/// <summary>Note recorder as the stream converter calls it.</summary>
internal static class MessageReporter
{
	public static void AddNote(Conversion_Exception_Kind kind) => ConversionNotes.Add(kind);
}

/// <summary>Note recorder as the collection-member converter calls it.</summary>
internal static class StatisticsTracker
{
	public static void Increment(Conversion_Exception_Kind kind) => ConversionNotes.Add(kind);
}
