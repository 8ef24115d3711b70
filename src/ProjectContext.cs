using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;

/// <summary>
/// The project being converted: its files and the assemblies it references.
/// </summary>
internal sealed class ProjectContext
{
	public static readonly ProjectContext Instance = new ProjectContext();

	/// <summary>
	/// When set, the project's details are reported before it is converted.
	/// </summary>
	public bool verbose;

	/// <summary>
	/// Set for a project on a framework older than 3.5, which has no System.Core.
	/// </summary>
	public bool disableNetCore;

	/// <summary>
	/// The .NET Framework assemblies the project uses, by name: the framework set of the
	/// library catalogue reads them.
	/// </summary>
	public List<string> runtimeAssemblies => LibraryMethods.Copyright_LorriVik_g91.assemblies;

	/// <summary>
	/// A project's referenced assemblies are its own: the reference set starts empty.
	/// </summary>
	public void beginProject()
	{
		LibraryMethods._g92.assemblies.Clear();
		disableNetCore = false;
	}

	public void endProject()
	{
		LibraryMethods._g92.assemblies.Clear();
	}

	/// <summary>
	/// Reads the project file: its text and encoding, its source files with their folders in the
	/// project (linked ones also in addedLinkFiles), its other items, and the assemblies it
	/// references (files in binaryReferences, framework names in runtimeFiles).
	/// </summary>
	public void extractProject(string sourcePath, string projectFile, out string projectInfo, out string projectContent, out Encoding encoding, List<string> projFiles, List<string> linkFiles, List<string> addedLinkFiles, List<string> extraFiles, List<string> binaryReferences, List<string> runtimeFiles, out bool isLegacyProject)
	{
		FileUtilities.ReadTextFile(projectFile, out projectContent, out encoding);
		ProjectFiles.Reader.ReadSourceFiles(sourcePath, projectFile, projFiles, linkFiles, out bool problem, out isLegacyProject);
		for (int i = 0; i < projFiles.Count; i++)
		{
			if (linkFiles[i] != null && linkFiles[i].StartsWith(".."))
				addedLinkFiles.Add(projFiles[i]);
		}
		XElement project = null;
		try
		{
			project = XDocument.Parse(projectContent).Root;
		}
		catch (System.Xml.XmlException)
		{
		}
		if (project != null && !isLegacyProject)
		{
			foreach (XElement item in project.Descendants())
			{
				string include = (string)item.Attribute("Include");
				if (include == null)
					continue;
				switch (item.Name.LocalName)
				{
					case "Content":
					case "None":
					case "EmbeddedResource":
						extraFiles.Add(Path.GetFullPath(Path.Combine(sourcePath, include.Replace('\\', Path.DirectorySeparatorChar))));
						break;
					case "Reference":
						string hintPath = item.Elements().Where(e => e.Name.LocalName == "HintPath").Select(e => e.Value).FirstOrDefault();
						if (hintPath == null)
							runtimeFiles.Add(include.Split(',')[0].Trim());
						else
							binaryReferences.Add(Path.GetFullPath(Path.Combine(sourcePath, hintPath.Replace('\\', Path.DirectorySeparatorChar))));
						break;
				}
			}
			string version = project.Descendants().Where(e => e.Name.LocalName == "TargetFrameworkVersion").Select(e => e.Value).FirstOrDefault() ?? "";
			disableNetCore = version.StartsWith("v2") || version.StartsWith("v3.0");
		}
		projectInfo = "Project " + projectFile + ": " + projFiles.Count + " source files (" + addedLinkFiles.Count + " linked), "
			+ extraFiles.Count + " other files, references: " + string.Join(", ", runtimeFiles.Concat(binaryReferences.Select(Path.GetFileName)))
			+ (problem ? ". The project names files that were not found." : ".");
	}

	/// <summary>
	/// The project's user file (Project.csproj.user) may name more libraries to read: its
	/// ReferencePath folders are added to includeList.
	/// </summary>
	public void extractLibraryToInclude(string userFile, List<string> includeList)
	{
		try
		{
			foreach (XElement path in XDocument.Load(userFile).Descendants().Where(e => e.Name.LocalName == "ReferencePath"))
			{
				foreach (string folder in path.Value.Split(';'))
				{
					if (folder.Trim().Length > 0)
						includeList.Add(folder.Trim().Replace('\\', Path.DirectorySeparatorChar));
				}
			}
		}
		catch (System.Xml.XmlException)
		{
		}
	}

	public void listSharedAssemblies(string title, out string status)
	{
		status = "";
		VerboseOutput.report(title + ": " + string.Join(", ", runtimeAssemblies));
	}
}

/// <summary>
/// Reads a project's assembly references into the library catalogue.
/// </summary>
internal static class ProgramScanner
{
	/// <summary>
	/// Framework references go to the project's runtime assemblies; a referenced assembly file is
	/// looked for at its hint path, then by name in the include folders; the ones found go to the
	/// reference set, the others to unresolved. result tells why the project could not be read.
	/// </summary>
	public static void extractProjectReferences(string sourcePath, string projectContent, List<ReferenceData> unresolved, List<string> includeList, out string result)
	{
		result = "";
		XElement project;
		try
		{
			project = XDocument.Parse(projectContent).Root;
		}
		catch (System.Xml.XmlException ex)
		{
			result = "The project's references could not be read: " + ex.Message;
			return;
		}
		foreach (XElement reference in project.Descendants().Where(e => e.Name.LocalName == "Reference"))
		{
			string include = (string)reference.Attribute("Include");
			if (include == null)
				continue;
			string name = include.Split(',')[0].Trim();
			string hintPath = reference.Elements().Where(e => e.Name.LocalName == "HintPath").Select(e => e.Value).FirstOrDefault();
			if (hintPath == null)
			{
				if (!ProjectContext.Instance.runtimeAssemblies.Contains(name))
					ProjectContext.Instance.runtimeAssemblies.Add(name);
				continue;
			}
			string file = Path.GetFullPath(Path.Combine(sourcePath, hintPath.Replace('\\', Path.DirectorySeparatorChar)));
			if (!File.Exists(file))
				file = includeList.Select(folder => Path.Combine(Path.Combine(sourcePath, folder), name + ".dll")).FirstOrDefault(File.Exists);
			if (file != null)
				LibraryMethods._g92.assemblies.Add(file);
			else
				unresolved.Add(new ReferenceData(name, hintPath));
		}
	}
}

/// <summary>
/// An assembly reference of the project whose file was not found.
/// </summary>
internal sealed class ReferenceData
{
	public readonly string name;
	public readonly string hintPath;

	public ReferenceData(string name, string hintPath)
	{
		this.name = name;
		this.hintPath = hintPath;
	}

	public void OutputToWindow()
	{
		Console.WriteLine("The referenced assembly " + name + " was not found at " + hintPath + "; its types are converted without type information.");
	}
}

/// <summary>
/// The type context as the shell and the member-header converter name it: the two assembly sets
/// of the library catalogue, and the types the main pass is in (_g4249._g4050).
/// </summary>
internal sealed class TypeContext
{
	public static readonly TypeContext Instance = new TypeContext();

	public AssemblyTypeSet netFrameworkTypes => LibraryMethods.Copyright_LorriVik_g91;
	public AssemblyTypeSet referenceTypes => LibraryMethods._g92;

	public bool IsGenericType => _g4249._g4050.IsGenericType;
	public bool SkipStaticTypeParameters => _g4249._g4050.SkipStaticTypeParameters;
	public bool IsTypeParameter(string name) => _g4249._g4050.IsTypeParameter(name);
}

/// <summary>
/// The details a verbose project conversion reports.
/// </summary>
internal static class VerboseOutput
{
	public static void report(string text)
	{
		if (AppPreferences.stdOutMode || Converter.InCommandLine)
			Console.WriteLine(text);
		else
			ReportProcess.AddProcessLine(text);
	}
}
