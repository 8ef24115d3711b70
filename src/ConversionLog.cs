/*
 * Keeps two optional diagnostic records of a conversion run: per-step timings go to one file, and
 * a sliding window of the most recently parsed lines goes to another. Both paths are built once in
 * the static constructor under TorbeLio._g3459. RecordLine only buffers in memory. Nothing reaches
 * the last-lines file until WriteLastLines runs, and that call also empties the buffer. Each
 * recording method checks its flag first, so a flag read as false makes it do nothing.
 */
using System.Collections.Generic;
using System.IO;

static class ConversionLog
{
	private const int MaxLastLines = 100;
	private static readonly string lastLinesFile;
	private static readonly string conversionProcessFile;
	private static readonly List<string> lastLines = new List<string>();
	/// <summary>
	/// Holds only the context of the most recent recorded line, since each RecordLine overwrites
	/// it, so the written file names the location of the last line alone.
	/// </summary>
	private static string lastLineContext = "";
	private const string RecordConversionProcessSetting = "Record conversion process";
	private const string RecordLastLinesSetting = "Record last lines parsed";

	static ConversionLog()
	{
		lastLinesFile = TorbeLio._g3459 + Path.DirectorySeparatorChar + "last_lines_converted.txt";
		conversionProcessFile = TorbeLio._g3459 + Path.DirectorySeparatorChar + "conversion_process.txt";
	}

	public static void DeleteConversionProcessFile()
	{
		if (File.Exists(conversionProcessFile))
		{
			File.Delete(conversionProcessFile);
		}
	}

	public static string LastLinesFilePath => lastLinesFile;

	public static string ConversionProcessFilePath => conversionProcessFile;

	public static bool RecordConversionProcess { get => TorbeLio._g3380(RecordConversionProcessSetting, false); set => TorbeLio.ElvaLin_g3386(RecordConversionProcessSetting, value); }

	public static bool RecordLastLines { get => TorbeLio._g3380(RecordLastLinesSetting, false); set => TorbeLio.ElvaLin_g3386(RecordLastLinesSetting, value); }

	public static void RecordConversionStep(string fileName, int milliseconds, string step)
	{
		if (RecordConversionProcess)
		{
			// An empty fileName is labelled "snippet". For example, fileName "", step "parse" and
			// 12 ms give "snippet - parse - 12 ms" followed by CRLF.
			_g1499.ElvaLin_g1511(conversionProcessFile, (fileName.Length > 0 ? fileName : "snippet") + " - " + step + " - " + milliseconds.ToString() + " ms\r\n", System.Text.Encoding.UTF8);
		}
	}

	public static void RecordLine(string line, string position, string fileName, bool recursive)
	{
		if (RecordLastLines)
		{
			if (fileName.Length > 0)
			{
				lastLineContext = fileName + " - " + position + (recursive ? "(recursive)" : "");
			}
			else
			{
				lastLineContext = "snippet - " + position + (recursive ? "(recursive)" : "");
			}

            lastLines.Add(line);
			// Caps the window at 100. Adding the 101st line drops the oldest, so the list keeps
			// the latest 100 lines in arrival order.
			if (lastLines.Count > MaxLastLines)
			{
				lastLines.RemoveAt(0);
			}
		}
	}

	public static void WriteLastLines()
	{
		if (RecordLastLines && lastLines.Count > 0)
		{
			string text = "";
			for (int i = 0; i < lastLines.Count; i++)
			{
				// Each line is prefixed with CRLF, so the text starts with a line break.
				text += "\r\n" + lastLines[i];
			}

            text += "\r\n" + App._g9 + lastLineContext;
			_g1499._g1510(lastLinesFile, text, System.Text.Encoding.UTF8);
			// Clearing after the write means the next call writes only lines recorded since this
			// one.
			lastLines.Clear();
		}
	}
}
