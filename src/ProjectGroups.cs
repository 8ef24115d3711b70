using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;

/// <summary>
/// One project of a project group (solution) and the folder it is converted into.
/// </summary>
internal sealed class ProjectGroupData
{
	public readonly string projPath;
	public readonly string outputPath;

	public ProjectGroupData(string projPath, string outputPath)
	{
		this.projPath = projPath;
		this.outputPath = outputPath;
	}
}

/// <summary>
/// Reads a solution file as a group of projects.
/// </summary>
internal static class ProjectGroups
{
	private static readonly Regex ProjectLine = new Regex("^Project\\(\"[^\"]*\"\\)\\s*=\\s*\"([^\"]*)\"\\s*,\\s*\"([^\"]*)\"", RegexOptions.Multiline);

	public static bool isGroupFile(string file)
	{
		return File.Exists(file) && string.Equals(Path.GetExtension(file), ".sln", StringComparison.OrdinalIgnoreCase);
	}

	/// <summary>
	/// The solution's C# projects, each converted into its own folder under
	/// "SolutionName_Java" beside the solution. Null when the solution can't be read.
	/// </summary>
	public static IReadOnlyList<ProjectGroupData> getGroupProjects(string solutionFile)
	{
		string text;
		try
		{
			text = File.ReadAllText(solutionFile);
		}
		catch (Exception ex)
		{
			GeneralUtility.MessageBox_Error("The project group " + solutionFile + " could not be read: " + ex.Message);
			return null;
		}
		string folder = Path.GetDirectoryName(Path.GetFullPath(solutionFile));
		string outputRoot = Path.Combine(folder, Path.GetFileNameWithoutExtension(solutionFile) + "_Java");
		var projects = new List<ProjectGroupData>();
		foreach (Match match in ProjectLine.Matches(text))
		{
			string path = match.Groups[2].Value.Replace('\\', Path.DirectorySeparatorChar);
			if (string.Equals(Path.GetExtension(path), App.ProjectExt, StringComparison.OrdinalIgnoreCase))
				projects.Add(new ProjectGroupData(Path.GetFullPath(Path.Combine(folder, path)), Path.Combine(outputRoot, match.Groups[1].Value)));
		}
		return projects;
	}
}

/// <summary>
/// The kinds of project file that are not copied with the non-code files: .NET user-interface
/// and resource files, and binaries, which have no use beside Java code.
/// </summary>
internal static class ProjectExtractor
{
	private static readonly HashSet<string> UnsupportedExtensions = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
	{
		".resx", ".settings", ".xaml", ".cshtml", ".razor", ".aspx", ".ascx", ".asax", ".master", ".dll", ".exe",
	};

	public static bool isUnsupportedFileType(string file)
	{
		return UnsupportedExtensions.Contains(Path.GetExtension(file));
	}
}
