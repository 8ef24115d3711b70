using System.Collections.Generic;

/// <summary>
/// The main pass's name for <see cref="JavaStreamConversion"/> (world A); forwards to it.
/// </summary>
internal static class _g1604
{
	public static string _g1605(StreamType streamType) => JavaStreamConversion.GetJavaStreamClassName(streamType);

	public static StreamType Copyright_LorriVik_g1606(string baseType, string name, List<string> lines, int declarationLineIndex) => JavaStreamConversion.DetermineStreamType(baseType, name, lines, declarationLineIndex);

	public static void _g1610(string text) => JavaStreamConversion.ReportAmbiguousStreams(text);

	public static void _g1612(ref string outText) => JavaStreamConversion.ConvertStreamConstructors(ref outText);
}
