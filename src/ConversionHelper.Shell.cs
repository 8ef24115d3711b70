using System;

/// <summary>
/// The run of a project, folder or file-list conversion: its start and the counters its reports
/// are made from.
/// </summary>
internal static partial class ConversionHelper
{
	/// <summary>
	/// The lines and characters the passes have converted since the program started.
	/// </summary>
	public static int LinesProcessed;
	public static int CharactersProcessed;

	/// <summary>
	/// The report of the last finished conversion ("3 files converted in 1.2 seconds.").
	/// </summary>
	public static string ElapsedTimeStatus = "";

	/// <summary>
	/// A new conversion starts: a stop asked for during the last one no longer holds.
	/// </summary>
	public static void startConversion()
	{
		App.Cancelled = false;
		ElapsedTimeStatus = "";
	}

	public static void saveTickCount(out int tickCount, out int linesProcessed, out int charactersProcessed)
	{
		tickCount = Environment.TickCount;
		linesProcessed = LinesProcessed;
		charactersProcessed = CharactersProcessed;
	}
}
