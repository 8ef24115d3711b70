/// <summary>
/// Labels in the diagnostics files.
/// </summary>
internal static class ReportMarkers
{
	/// <summary>
	/// Introduces the file and method the last converted lines came from.
	/// </summary>
	public const string LastLinesSourcePrefix = "Source of the lines above: ";
}
