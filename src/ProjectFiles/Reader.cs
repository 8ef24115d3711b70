using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace ProjectFiles
{
	/// <summary>
	/// Reads the source files a C# project file names: the Compile items of an MSBuild project,
	/// or every source file under the folder of an SDK-style project.
	/// </summary>
	internal static class Reader
	{
		/// <summary>
		/// The project's source files, with the folder of each inside the project ("" at its root,
		/// "Models" for Models/a.cs; a linked file's Link folder, or "..\Shared" for a file
		/// included from outside), where its output goes. problem is set when the project file
		/// can't be read or names a file that does not exist. A legacy pre-MSBuild project has no
		/// files.
		/// </summary>
		public static void ReadSourceFiles(string directory, string projectFile, List<string> files, List<string> linkFiles, out bool problem, out bool isLegacyProject)
		{
			problem = false;
			isLegacyProject = false;
			XElement project;
			try
			{
				project = XDocument.Load(projectFile).Root;
			}
			catch (Exception)
			{
				problem = true;
				return;
			}
			if (project.Name.LocalName != "Project")
			{
				isLegacyProject = project.Name.LocalName == "VisualStudioProject";
				problem = !isLegacyProject;
				return;
			}
			var items = project.Descendants().Where(e => e.Name.LocalName == "Compile").ToList();
			var removed = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
			foreach (XElement item in items)
			{
				foreach (string path in ItemPaths(directory, (string)item.Attribute("Remove")))
					removed.Add(path);
			}
			if (project.Attribute("Sdk") != null)
			{
				foreach (string file in Directory.GetFiles(directory, "*" + App.InputExtension, SearchOption.AllDirectories))
				{
					string relative = file.Substring(directory.Length).TrimStart(Path.DirectorySeparatorChar);
					string firstFolder = relative.Split(Path.DirectorySeparatorChar)[0];
					if (relative.Contains(Path.DirectorySeparatorChar) && (firstFolder == "bin" || firstFolder == "obj"))
						continue;
					Add(file, Path.GetDirectoryName(relative), files, linkFiles, removed);
				}
			}
			foreach (XElement item in items)
			{
				string link = item.Elements().Where(e => e.Name.LocalName == "Link").Select(e => e.Value).FirstOrDefault();
				foreach (string path in ItemPaths(directory, (string)item.Attribute("Include")))
				{
					if (!File.Exists(path))
						problem = true;
					else if (!files.Contains(path, StringComparer.OrdinalIgnoreCase))
						Add(path, link != null ? Path.GetDirectoryName(link.Replace('\\', Path.DirectorySeparatorChar)) : FolderInProject(directory, path, (string)item.Attribute("Include")), files, linkFiles, removed);
				}
			}
		}

		/// <summary>
		/// The source files of a project, as the comparison of original and converted files
		/// needs them.
		/// </summary>
		public static void FindSourceFiles(string directory, string projectFile, out List<string> files, out bool problem)
		{
			files = new List<string>();
			ReadSourceFiles(directory, projectFile, files, new List<string>(), out problem, out _);
		}

		private static void Add(string file, string link, List<string> files, List<string> linkFiles, HashSet<string> removed)
		{
			if (removed.Contains(file))
				return;
			files.Add(file);
			linkFiles.Add(link);
		}

		/// <summary>
		/// The folder of a file relative to the project folder; for a file outside it, the folder
		/// the item names ("..\Shared").
		/// </summary>
		private static string FolderInProject(string directory, string path, string include)
		{
			string root = Path.GetFullPath(directory).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
			if (path.StartsWith(root, StringComparison.OrdinalIgnoreCase))
				return Path.GetDirectoryName(path.Substring(root.Length));
			return Path.GetDirectoryName(include.Replace('\\', Path.DirectorySeparatorChar));
		}

		/// <summary>
		/// The full paths an item names; a wildcard in the file name is expanded.
		/// </summary>
		private static IEnumerable<string> ItemPaths(string directory, string include)
		{
			if (string.IsNullOrEmpty(include))
				yield break;
			foreach (string part in include.Split(';'))
			{
				string path = Path.GetFullPath(Path.Combine(directory, part.Trim().Replace('\\', Path.DirectorySeparatorChar)));
				string name = Path.GetFileName(path);
				if (name.IndexOfAny(new[] { '*', '?' }) > -1)
				{
					string folder = Path.GetDirectoryName(path);
					bool recursive = folder.EndsWith(Path.DirectorySeparatorChar + "**");
					if (recursive)
						folder = folder.Substring(0, folder.Length - 3);
					if (Directory.Exists(folder))
					{
						foreach (string file in Directory.GetFiles(folder, name, recursive ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly))
							yield return file;
					}
				}
				else
					yield return path;
			}
		}
	}
}
