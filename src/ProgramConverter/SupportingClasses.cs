using System.IO;

namespace ProgramConverter {

/// <summary>
/// The Java helper classes the converted code uses. A snippet gets them appended to its text;
/// a project conversion writes them as files. WriteOut runs before the output folder is settled
/// (before passes 6 to 8), so the files are written to a staging folder first and moved to their
/// folder by CorrectReportingLocations at the end of the run.
/// </summary>
internal static class SupportingClasses
{
	private static string StagingDirectory => Path.Combine(Path.GetTempPath(), App.ProductName + " helper classes");

	/// <summary>
	/// Writes a file for each helper class marked as used to the staging folder, which is emptied
	/// first.
	/// </summary>
	public static void WriteOut()
	{
		if (Directory.Exists(StagingDirectory))
		{
			Directory.Delete(StagingDirectory, true);
		}
		Directory.CreateDirectory(StagingDirectory);
		HelperClassManager.WriteAddedHelperClassFiles(StagingDirectory);
	}

	/// <summary>
	/// Appends the helper classes the snippet uses to its text.
	/// </summary>
	public static void InsertReferences(ref string code)
	{
		HelperClassManager.SearchTextForAddedHelperClasses(ref code);
	}

	/// <summary>
	/// Writes the helper classes marked since WriteOut (by the later passes) too, and moves the
	/// helper files into path, the folder the converted files refer to them in (made only when
	/// there are any).
	/// </summary>
	public static void CorrectReportingLocations(string path)
	{
		Directory.CreateDirectory(StagingDirectory);
		HelperClassManager.WriteAddedHelperClassFiles(StagingDirectory);
		foreach (string file in Directory.GetFiles(StagingDirectory))
		{
			Directory.CreateDirectory(path);
			File.Copy(file, Path.Combine(path, Path.GetFileName(file)), true);
		}
		Directory.Delete(StagingDirectory, true);
	}
}
}
