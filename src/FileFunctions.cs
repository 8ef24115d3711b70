using System.IO;
using System.Text;

/// <summary>
/// Writes the program's output and log files.
/// </summary>
internal static class FileFunctions
{
	/// <summary>
	/// Whether UTF-8 output files start with a byte order mark. Java compilers read files without
	/// one, so none is written.
	/// </summary>
	public static bool EmitByteOrderMark = false;

	public static void WriteAllText(string path, string text, Encoding encoding)
	{
		File.WriteAllText(path, text, encoding);
	}

	public static void WriteText(string path, string text, Encoding encoding)
	{
		WriteAllText(path, text, encoding);
	}

	public static void AppendText(string path, string text, Encoding encoding)
	{
		File.AppendAllText(path, text, encoding);
	}
}
