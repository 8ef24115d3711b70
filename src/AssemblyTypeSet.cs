using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;

/// <summary>
/// A set of assemblies read for type information: the .NET Framework assemblies a project uses,
/// or the other assemblies it references. Reading runs in the background; the conversion waits
/// for extractionComplete() before it starts. The catalogue list _g252 is replaced as a whole when
/// a reading ends, so a reader never sees it half filled. An assembly already read is not read
/// again (projects of a group share the framework assemblies).
/// </summary>
internal sealed class AssemblyTypeSet
{
	private readonly bool isFramework;
	private readonly Dictionary<string, _g4065> readCatalogues = new Dictionary<string, _g4065>(StringComparer.OrdinalIgnoreCase);
	private readonly List<string> unreadAssemblies = new List<string>();
	private Task extraction;

	public AssemblyTypeSet(bool isFramework)
	{
		this.isFramework = isFramework;
	}

	/// <summary>
	/// The catalogues of the assemblies read, one per assembly.
	/// </summary>
	public List<_g4065> _g252 { get; private set; } = new List<_g4065>();

	/// <summary>
	/// The assemblies to read: file paths, or, in the framework set, assembly names such as
	/// "System.Core" that are looked up in the framework folder. The project loader fills it.
	/// </summary>
	public List<string> assemblies { get; } = new List<string>();

	/// <summary>
	/// True while a reading runs.
	/// </summary>
	public bool isExtracting => extraction != null && !extraction.IsCompleted;

	/// <summary>
	/// True when no reading runs (finished or never started).
	/// </summary>
	public bool extractionComplete()
	{
		return extraction == null || extraction.IsCompleted;
	}

	/// <summary>
	/// Starts reading the assemblies listed in <see cref="assemblies"/> in the background.
	/// </summary>
	public void startExtraction()
	{
		if (isExtracting)
			return;
		var files = new List<string>();
		var missing = new List<string>();
		foreach (string assembly in assemblies)
		{
			string file = Locate(assembly);
			if (file == null)
				missing.Add(assembly);
			else if (!files.Contains(file))
				files.Add(file);
		}
		lock (unreadAssemblies)
		{
			unreadAssemblies.Clear();
			unreadAssemblies.AddRange(missing);
		}
		extraction = Task.Run(() => ReadAll(files));
	}

	/// <summary>
	/// Framework set: starts reading the framework assemblies (mscorlib, which every project uses,
	/// and those in <see cref="assemblies"/>). status lists the names that are not in the
	/// framework folder, or is empty.
	/// </summary>
	public void fetchStaticReferences(out string status)
	{
		if (!assemblies.Contains("mscorlib"))
			assemblies.Insert(0, "mscorlib");
		startExtraction();
		lock (unreadAssemblies)
		{
			status = unreadAssemblies.Count == 0 ? "" : "These framework assemblies were not found in " + FrameworkFolder + ": " + string.Join(", ", unreadAssemblies);
		}
	}

	/// <summary>
	/// Lists the assemblies that could not be found or read (the conversion goes on without their
	/// type information); message is empty when every assembly was read.
	/// </summary>
	public void reportUnsupportedFiles(out string message)
	{
		lock (unreadAssemblies)
		{
			message = unreadAssemblies.Count == 0 ? "" : "Type information could not be read from: " + string.Join(", ", unreadAssemblies) + ". Members of their types are converted without it.";
		}
	}

	/// <summary>
	/// Folder of the .NET Framework assemblies: the folder of the running framework's mscorlib.
	/// </summary>
	private static string FrameworkFolder => Path.GetDirectoryName(typeof(object).Assembly.Location);

	/// <summary>
	/// The file of an assembly given by path or (framework set) by name; null when absent.
	/// </summary>
	private string Locate(string assembly)
	{
		if (File.Exists(assembly))
			return Path.GetFullPath(assembly);
		if (!isFramework)
			return null;
		string name = assembly.EndsWith(".dll", StringComparison.OrdinalIgnoreCase) ? assembly : assembly + ".dll";
		foreach (string folder in new[] { FrameworkFolder, Path.Combine(FrameworkFolder, "Facades") })
		{
			string file = Path.Combine(folder, name);
			if (File.Exists(file))
				return file;
		}
		return null;
	}

	private void ReadAll(List<string> files)
	{
		var catalogues = new List<_g4065>();
		foreach (string file in files)
		{
			if (!readCatalogues.TryGetValue(file, out _g4065 catalogue))
			{
				string errorText = "";
				catalogue = new _g4065(file, isFramework, out bool loadFailed, ref errorText);
				if (loadFailed)
				{
					lock (unreadAssemblies)
						unreadAssemblies.Add(errorText.Trim());
					continue;
				}
				readCatalogues.Add(file, catalogue);
			}
			catalogues.Add(catalogue);
		}
		_g252 = catalogues;
		// The library registry caches answers drawn from these catalogues.
		LibraryMethods.Instance.ClearCache();
	}
}
