using System.Collections.Generic;
using System.Linq;

/// <summary>
/// Naming of the main pass: Java names for C# names that Java would read as keywords, for
/// library members and accessors, and the renames (identifiers and lowercase packages) applied
/// to each converted line.
/// </summary>
internal static class _g2747
{
	/// <summary>
	/// The prefix of getter method names.
	/// </summary>
	public const string _g2764 = "get";

	/// <summary>
	/// Keywords the conversion itself writes; a rename of a C# name spelled like one of them is
	/// applied only at its declaration.
	/// </summary>
	private static readonly HashSet<string> GeneratedKeywords = new HashSet<string> { "final", "extends", "implements", "boolean", "super", "import", "package", "throws", "instanceof", "synchronized", "native", "transient" };

	/// <summary>
	/// Names renamed in the current file, applied to every later line by _g2805.
	/// </summary>
	private static readonly Dictionary<string, string> renames = new Dictionary<string, string>();

	/// <summary>
	/// Namespaces written as lowercase packages (kept across files, since other files import them).
	/// </summary>
	private static readonly Dictionary<string, string> packageRenames = new Dictionary<string, string>();

	/// <summary>
	/// How identifiers are currently renamed; None when no renaming style applies.
	/// </summary>
	public static Copyright_LorriVik_g2746 _g2782 { get; set; } = Copyright_LorriVik_g2746.None;

	/// <summary>
	/// Forgets the identifier renames of the previous file.
	/// </summary>
	internal static void ClearRenames()
	{
		renames.Clear();
	}

	private static string Converted(string name, NameKind kind) => Options.Naming.GetConvertedName(name, false, kind);

	/// <summary>
	/// Gives the Java name of a declared name that must change (a Java keyword, or written with
	/// '@') and records the rename for the rest of the file.
	/// </summary>
	private static bool TryRename(string name, NameKind kind, out string javaName)
	{
		javaName = Converted(name, kind);
		if (javaName == name)
		{
			return false;
		}

		renames[name] = javaName;
		return true;
	}

	/// <summary>
	/// The Java name of a type name that Java cannot use as it is.
	/// </summary>
	public static bool _g2788(string typeName, out string javaName) => TryRename(typeName, NameKind.None, out javaName);

	/// <summary>
	/// The Java name of an identifier when it has to change (or was renamed earlier in the file).
	/// </summary>
	public static bool _g2798(string name, out string javaName)
	{
		string bare = name.Trim();
		if (renames.TryGetValue(bare, out javaName))
		{
			return true;
		}

		return TryRename(bare, NameKind.None, out javaName);
	}

	/// <summary>
	/// The new name of a field or local ("" when it keeps its name).
	/// </summary>
	public static string _g2789(string name, bool isStatic)
	{
		string mapped = Options.Naming.MapName(name, "", false);
		if (mapped.Length > 0)
		{
			renames[name] = mapped;
		}

		return mapped;
	}

	/// <summary>
	/// The new name of a property or event ("" when it keeps its name).
	/// </summary>
	public static string _g2790(string name, bool isStatic, bool isEvent) => _g2789(name, isStatic);

	/// <summary>
	/// The new name of a method ("" when it keeps its name).
	/// </summary>
	public static string _g2792(string name, bool isExplicitImplementation) => _g2789(name, false);

	/// <summary>
	/// The Java name of a native (DllImport) method when it must change.
	/// </summary>
	public static bool _g2795(string methodName, bool isPrivate, out string javaName) => TryRename(methodName, NameKind.Method, out javaName);

	/// <summary>
	/// The getter name of a library property ("MainModule" gives "getMainModule"): the library
	/// property rewriting (_g4172) puts getter() in place of a read of the property and finds the
	/// rewritten reference by this name.
	/// </summary>
	public static string _g2769(string name)
	{
		return AccessorName(_g2764, name);
	}

	/// <summary>
	/// The setter name of a library property ("Capacity" gives "setCapacity"), which takes the
	/// place of an assignment to the property.
	/// </summary>
	public static string Copyright_LorriVik_g2766(string name)
	{
		return AccessorName("set", name);
	}

	private static string AccessorName(string prefix, string name)
	{
		string bare = name.TrimStart('@');
		return bare.Length == 0 ? bare : prefix + char.ToUpperInvariant(bare[0]) + bare.Substring(1);
	}

	/// <summary>
	/// Records a package name written in lowercase, so references to the namespace follow.
	/// </summary>
	public static void Copyright_LorriVik_g2756(string packageName)
	{
		if (packageName.Length > 0 && packageName != packageName.ToLowerInvariant())
		{
			packageRenames[packageName] = packageName.ToLowerInvariant();
		}
	}

	/// <summary>
	/// Applies the recorded renames to a converted line: qualified references to lowercase
	/// packages and renamed identifiers.
	/// </summary>
	public static void _g2805(ref string line)
	{
		foreach (KeyValuePair<string, string> package in packageRenames.OrderByDescending(p => p.Key.Length))
		{
			if (line.Contains(package.Key + ".") || line.TrimEnd(';').EndsWith(package.Key))
			{
				line = CodeText.ReplaceCode(line, package.Key, package.Value, true, true, true);
			}
		}

		foreach (KeyValuePair<string, string> rename in renames)
		{
			string name = rename.Key.TrimStart('@');
			if (!GeneratedKeywords.Contains(name) && CodeText.IndexOfWord(line, rename.Key, 0, true) > -1)
			{
				line = CodeText.ReplaceWord(line, rename.Key, rename.Value, false, true);
			}
		}
	}
}
