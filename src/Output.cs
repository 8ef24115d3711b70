using System.IO;

/// <summary>
/// Output paths of a folder or project conversion.
/// </summary>
internal static class Output
{
	/// <summary>
	/// Maps a source file under sourceRoot to the same relative path under outputRoot, e.g.
	/// src/a/b.cs under src to out/a/b.cs. With keepSourceRootName the source root's own folder
	/// name is kept as the first level (out/src/a/b.cs); with createFolder the output folder is
	/// created.
	/// </summary>
	public static string _ConvertToOutputSolutionDirectoryStructure(string file, string sourceRoot, string outputRoot, bool keepSourceRootName, bool createFolder)
	{
		string root = Path.GetFullPath(sourceRoot).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
		string fullFile = Path.GetFullPath(file);
		string relative = fullFile.StartsWith(root + Path.DirectorySeparatorChar) ? fullFile.Substring(root.Length + 1) : Path.GetFileName(fullFile);
		if (keepSourceRootName)
			relative = Path.Combine(Path.GetFileName(root), relative);
		string outputFile = Path.Combine(outputRoot, relative);
		if (createFolder)
			Directory.CreateDirectory(Path.GetDirectoryName(outputFile));
		return outputFile;
	}
}
