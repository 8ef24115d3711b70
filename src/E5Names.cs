// Names the declaration converters and the main pass call for classes that stand under another
// name: each forwards to the class that holds the logic.

/// <summary>
/// The main pass's name for JavaStreamConversion (A numbering): the java.io class of a stream
/// kind, the kind of a declared stream, the note for ambiguous streams and the constructor
/// rewrite.
/// </summary>
internal static class _g1604
{
	public static string _g1605(StreamType streamType) => JavaStreamConversion.GetJavaStreamClassName(streamType);

	public static StreamType Copyright_LorriVik_g1606(string baseType, string name, System.Collections.Generic.List<string> lines, int declarationLineIndex) =>
		JavaStreamConversion.DetermineStreamType(baseType, name, lines, declarationLineIndex);

	public static void _g1610(string text) => JavaStreamConversion.ReportAmbiguousStreams(text);

	public static void _g1612(ref string text) => JavaStreamConversion.ConvertStreamConstructors(ref text);
}

/// <summary>The kind of an initializer the main pass converts: here only array initializers.</summary>
internal enum _g400
{
	ArrayType,
}

/// <summary>Numeric literal tests of the main pass (A numbering); NumberHelper holds the logic.</summary>
internal static class _g3084
{
	/// <summary>True for a numeric literal of any kind (no cast or mask is needed on it).</summary>
	public static bool _g3087(string text) => NumberHelper.IsNumericLiteral(text);

	/// <summary>True for an integer literal.</summary>
	public static bool _g3089(string text) => NumberHelper.IsIntegerLiteral(text);

	/// <summary>True for a floating-point literal (numeric, not integer).</summary>
	public static bool ElvaLin_g3096(string text) => NumberHelper.IsNumericLiteral(text) && !NumberHelper.IsIntegerLiteral(text);
}

/// <summary>The names StatementConverter reads the attribute flags under.</summary>
internal sealed partial class CommentAnnotationModifiers
{
	public bool HasObsoleteAttribute => IsObsolete;

	public bool HasWebMethodAttribute => IsWebMethod;
}

/// <summary>The main pass's name for the enum converter's copy (see _g4192.Copyright_LorriVik_g856).</summary>
internal sealed partial class CommentEnum
{
	public CommentEnum Copyright_LorriVik_g856 => Clone;
}
