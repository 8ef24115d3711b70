/*
 * Records diagnostics of a conversion run: an indented in-memory process log, timing lines
 * appended to a file, and a rolling window of the last parsed lines written out on demand. Both
 * file paths are built lazily under App.DataFolder, and the two recording switches live in user
 * settings, read again on every call.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;

public static class ReportProcess
{
    private const int MaxLastLines = 100;
    private static readonly List<string> processLines = new List<string>();
    private static readonly List<string> lastLines = new List<string>();
    private static string lastLinesFilePath;
    private static string conversionProcessFilePath;
    private static string lastLinesSource = "";
    private static int indentLevel = 0;

    private const string RecordConversionProcessKey = "record_conversion_process";
    private const string RecordLastLinesParsedKey = "record_last_lines_parsed";

    public static void DeleteConversionProcessFile()
    {
        if (File.Exists(ConversionProcessFilePath))
            File.Delete(ConversionProcessFilePath);
    }

    public static string LastLinesFilePath
    {
        get
        {
            if (lastLinesFilePath == null)
                lastLinesFilePath = App.DataFolder + Path.DirectorySeparatorChar + "last_lines_converted.txt";

            return lastLinesFilePath;
        }
    }

    public static string ConversionProcessFilePath
    {
        get
        {
            if (conversionProcessFilePath == null)
                conversionProcessFilePath = App.DataFolder + Path.DirectorySeparatorChar + "conversion_process.txt";

            return conversionProcessFilePath;
        }
    }

    /// <summary>
    /// A '+' in the line raises the level before it is stored and a '-' lowers it afterwards, so
    /// open and close lines share an indent. Example from level 0: "+a" is stored at level 1
    /// unindented, "+b" at level 2 with 4 spaces, "-b" also with 4 spaces, then the level returns
    /// to 1.
    /// </summary>
    public static void AddProcessLine(string line)
    {
        if (StringFunctions.ContainsChar(line, '+'))
            indentLevel++;

        if (indentLevel > 1)
            processLines.Add(new string(' ', (indentLevel - 1) * 4) + line);
        else
            processLines.Add(line);

        if (StringFunctions.ContainsChar(line, '-'))
            indentLevel--;
    }

    /// <summary>
    /// The header ends with "\n" and each line is prefixed with "\n", so a blank line separates the
    /// build date from the log.
    /// </summary>
    public static string ProcessReport
    {
        get
        {
            string s = "build date: " + App.BuildDate.ToString() + "\n";

            foreach (string item in processLines)
                s += "\n" + item;

            return s;
        }
    }

    public static bool RecordConversionProcess
    {
        get
        {
            return UserSettings.GetBool(RecordConversionProcessKey, false);
        }
        set
        {
            UserSettings.SetBool(RecordConversionProcessKey, value);
        }
    }

    public static bool RecordLastLinesParsed
    {
        get
        {
            return UserSettings.GetBool(RecordLastLinesParsedKey, false);
        }
        set
        {
            UserSettings.SetBool(RecordLastLinesParsedKey, value);
        }
    }

    /// <summary>
    /// An empty fileName is reported as "snippet"; e.g. "a.cs - parse - 12 ms".
    /// </summary>
    public static void RecordConversionTime(string fileName, int milliseconds, string description)
    {
        if (RecordConversionProcess)
            FileFunctions.AppendText(ConversionProcessFilePath, (fileName.Length > 0 ? fileName : "snippet") + " - " + description + " - " + milliseconds + " ms\r\n", Encoding.UTF8);
    }

    /// <summary>
    /// Keeps at most MaxLastLines lines by dropping the oldest; the source label is overwritten
    /// each call, so only the latest caller is recorded.
    /// </summary>
    public static void AddLastLine(string line, string methodName, string fileName, bool recursive)
    {
        if (RecordLastLinesParsed)
        {
            if (fileName.Length > 0)
                lastLinesSource = fileName + " - " + methodName + (recursive ? "(recursive)" : "");
            else
                lastLinesSource = "snippet - " + methodName + (recursive ? "(recursive)" : "");

            lastLines.Add(line);

            if (lastLines.Count > MaxLastLines)
                lastLines.RemoveAt(0);
        }
    }

    /// <summary>
    /// Replaces the file's text with the buffered lines plus the source label, then clears the
    /// buffer; nothing is written when the buffer is empty.
    /// </summary>
    public static void WriteLastLines()
    {
        if (RecordLastLinesParsed)
        {
            if (lastLines.Count > 0)
            {
                string text = "";

                for (int i = 0; i < lastLines.Count; i++)
                    text += "\r\n" + lastLines[i];

                text += "\r\n" + ReportMarkers.LastLinesSourcePrefix + lastLinesSource;

                FileFunctions.WriteText(LastLinesFilePath, text, Encoding.UTF8);

                lastLines.Clear();
            }
        }
    }
}
