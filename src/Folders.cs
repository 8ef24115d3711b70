using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

/// <summary>
/// Folder operations of the folder and project conversions.
/// </summary>
internal static class Folders
{
	public static void getFiles(string path, string pattern, List<string> files)
	{
		FileUtilities.FindFilesInDirectory(path, pattern, files);
	}

	public static void readFromFile(string path, out string text)
	{
		FileUtilities.ReadTextFile(path, out text, out _);
	}

	public static void FileCopy(string source, string target)
	{
		File.Copy(source, target, true);
	}

	public static bool fileContainsPath(List<string> files, string file)
	{
		return files.Any(f => string.Equals(Path.GetFullPath(f), Path.GetFullPath(file), StringComparison.OrdinalIgnoreCase));
	}

	/// <summary>
	/// True when one of the two folders is the other or lies inside it.
	/// </summary>
	public static bool pathBeginsWith(string path, string otherPath)
	{
		string a = Path.GetFullPath(path).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
		string b = Path.GetFullPath(otherPath).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
		return a.StartsWith(b, StringComparison.OrdinalIgnoreCase) || b.StartsWith(a, StringComparison.OrdinalIgnoreCase);
	}

	/// <summary>
	/// A folder under sourceFolder may be a link to a folder elsewhere. Its files are copied to the
	/// same place under targetFolder, so the conversion finds them beside the converted files, and
	/// are listed in linkedFiles for cleanupLinkedFilesFolders to remove afterwards.
	/// </summary>
	public static void getLinkedFiles(string sourceRoot, string targetRoot, string sourceFolder, string targetFolder, List<string> linkedFiles)
	{
		foreach (string folder in Directory.GetDirectories(sourceFolder))
		{
			string target = Path.Combine(targetFolder, Path.GetFileName(folder));
			if ((new DirectoryInfo(folder).Attributes & FileAttributes.ReparsePoint) != 0)
			{
				foreach (string file in Directory.GetFiles(folder, "*" + App.InputExtension, SearchOption.AllDirectories))
				{
					string copy = Path.Combine(target, file.Substring(folder.Length + 1));
					if (!File.Exists(copy))
					{
						Directory.CreateDirectory(Path.GetDirectoryName(copy));
						File.Copy(file, copy);
						linkedFiles.Add(copy);
					}
				}
			}
			else
				getLinkedFiles(sourceRoot, targetRoot, folder, target, linkedFiles);
		}
	}

	/// <summary>
	/// Removes the copies getLinkedFiles made, and the folders left empty by that.
	/// </summary>
	public static void cleanupLinkedFilesFolders(string targetRoot, List<string> linkedFiles)
	{
		string root = Path.GetFullPath(targetRoot).TrimEnd(Path.DirectorySeparatorChar);
		foreach (string file in linkedFiles)
		{
			File.Delete(file);
			string folder = Path.GetDirectoryName(file);
			while (folder.Length > root.Length && Directory.Exists(folder) && !Directory.EnumerateFileSystemEntries(folder).Any())
			{
				Directory.Delete(folder);
				folder = Path.GetDirectoryName(folder);
			}
		}
	}
}
