using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

/// <summary>The generics pass of a project conversion, after the identifier passes.</summary>
internal static partial class Generics
{
	private const string AssemblyInfoClassName = "AssemblyInfo";

	private static readonly Regex GenericArrayCreation = new Regex(@"\bnew\s+([A-Za-z_]\w*)\s*\[");
	private static readonly Regex MethodTypeParameters = new Regex(@"^(?:(?:public|private|protected|static|final|abstract|synchronized|native|default)\s+)*<([^()]*)>");

	/// <summary>
	/// Adds the casts generic code needs in Java and gathers the classes that must go to files of
	/// their own into created (keyed by class name, shared by all files):
	/// - "new T[n]" for a type parameter T becomes "(T[])new Object[n]" (Java cannot create an
	///   array of a type parameter);
	/// - a file that holds only the AssemblyInfo class (written by the first pass from the
	///   assembly attributes) gives its constants; when a second file of the same folder gives
	///   them too, that is a conflict: the constants are merged into one class;
	/// - with OptionSetForJavaOutput.FilePerType, each top-level type of a file with several
	///   becomes a class of its own, which also asks for the created classes to be written.
	/// requiresChange: everything in the file is held by created classes, so the file is replaced
	/// by them when some file reports a conflict.
	/// </summary>
	public static void ExecuteWithCastsGenerics(ref string code, string outputPath, Encoding encoding, Dictionary<string, CreatedClass> created, out bool conflict, out bool requiresChange)
	{
		conflict = false;
		requiresChange = false;
		var lines = new List<string>(CodeText.SplitLines(code));
		var topLevelTypes = new List<(string Name, int Start, int End)>();
		var walker = new ProgramConverter.TypeWalker(lines, outputPath);
		var methodTypeParameters = new List<string>();
		int typeStart = -1;
		string typeName = "";
		for (int index = 0; index < lines.Count; index++)
		{
			if (App.Cancelled)
			{
				return;
			}
			walker.Classify(index);
			if (walker.Header != null && walker.CurrentType == null && typeStart == -1)
			{
				typeName = walker.Header.Name;
				typeStart = index;
				while (typeStart > 0 && IsLeadingLine(lines[typeStart - 1]))
				{
					typeStart--;
				}
			}
			if (walker.AtMemberLevel && walker.Kind != _g1213.Other)
			{
				methodTypeParameters.Clear();
				Match match = MethodTypeParameters.Match(lines[index].Trim());
				if (match.Success)
				{
					foreach (string parameter in CodeText.SplitTopLevel(match.Groups[1].Value, ',', true))
					{
						methodTypeParameters.Add(parameter.Trim().Split(' ')[0]);
					}
				}
			}
			if (walker.CurrentType != null)
			{
				string line = lines[index];
				AddGenericArrayCasts(ref line, methodTypeParameters);
				lines[index] = line;
			}
			bool wasInType = walker.CurrentType != null;
			walker.Advance(index);
			if (wasInType && walker.CurrentType == null && typeStart > -1)
			{
				topLevelTypes.Add((typeName, typeStart, index));
				typeStart = -1;
			}
		}
		walker.Finish(outputPath);
		code = string.Join("\r\n", lines);

		if (topLevelTypes.Count == 0)
		{
			return;
		}
		string directory = Path.GetDirectoryName(outputPath);
		string header = string.Join("\r\n", lines.GetRange(0, topLevelTypes[0].Start)).Trim();
		// code outside the types (other than the package and imports) keeps the file as it is
		int typeIndex = 0;
		for (int index = 0; index < lines.Count; index++)
		{
			if (typeIndex < topLevelTypes.Count && index == topLevelTypes[typeIndex].Start)
			{
				index = topLevelTypes[typeIndex++].End;
				continue;
			}
			string text = lines[index].Trim();
			if (text.Length > 0 && !IsLeadingLine(text) && !text.StartsWith("package ") && !text.StartsWith("import "))
			{
				return;
			}
		}
		foreach (var type in topLevelTypes)
		{
			// another file's class of the same name in another folder is left alone
			if (created.TryGetValue(type.Name, out CreatedClass existing) && (existing.Directory != directory || type.Name != AssemblyInfoClassName))
			{
				return;
			}
		}

		if (topLevelTypes.Count == 1 && topLevelTypes[0].Name == AssemblyInfoClassName)
		{
			var constants = new List<string>();
			for (int index = topLevelTypes[0].Start; index <= topLevelTypes[0].End; index++)
			{
				string text = lines[index].Trim();
				if (text.EndsWith(";") && CodeText.IndexOfWord(text, "final", 0, true) > -1)
				{
					constants.Add(text);
				}
			}
			if (created.TryGetValue(AssemblyInfoClassName, out CreatedClass assemblyInfo))
			{
				assemblyInfo.AddConstants(constants);
				conflict = true;
			}
			else
			{
				created.Add(AssemblyInfoClassName, new CreatedClass(header, constants, directory, encoding));
			}
			requiresChange = true;
		}
		else if (topLevelTypes.Count > 1 && Options.OptionSetForJavaOutput.FilePerType)
		{
			var names = new HashSet<string>();
			foreach (var type in topLevelTypes)
			{
				if (!names.Add(type.Name) || created.ContainsKey(type.Name))
				{
					return;
				}
			}
			foreach (var type in topLevelTypes)
			{
				created.Add(type.Name, new CreatedClass(header, string.Join("\r\n", lines.GetRange(type.Start, type.End - type.Start + 1)), directory, encoding));
			}
			requiresChange = true;
			conflict = true;
		}
	}

	/// <summary>Comment and annotation lines that belong to the declaration below them.</summary>
	private static bool IsLeadingLine(string line)
	{
		string text = line.Trim();
		return text.StartsWith("//") || text.StartsWith("/*") || text.StartsWith("*") || text.StartsWith("@") && !text.StartsWith("@interface");
	}

	/// <summary>
	/// "new T[n]" (T a type parameter of an open type or of the method) becomes
	/// "(T[])new Object[n]"; "new T[n][m]" becomes "(T[][])new Object[n][m]".
	/// </summary>
	private static void AddGenericArrayCasts(ref string line, List<string> methodTypeParameters)
	{
		Match match = GenericArrayCreation.Match(line);
		while (match.Success)
		{
			string type = match.Groups[1].Value;
			int open = match.Index + match.Length - 1;
			if ((methodTypeParameters.Contains(type) || _g4249._g4050.IsTypeParameter(type)) && !CodeText.IsWithinLiteral(line, match.Index))
			{
				string ranks = "";
				int end = open;
				while (end < line.Length && line[end] == '[')
				{
					int close = Brackets.FindClosing(line, end);
					if (close == -1 || close == end + 1)
					{
						// "new T[] { ... }" is left as it is
						ranks = "";
						break;
					}
					ranks += "[]";
					end = close + 1;
				}
				if (ranks.Length > 0)
				{
					string replacement = "(" + type + ranks + ")new Object" + line.Substring(open, end - open);
					line = line.Substring(0, match.Index) + replacement + line.Substring(end);
					match = GenericArrayCreation.Match(line, match.Index + replacement.Length);
					continue;
				}
			}
			match = GenericArrayCreation.Match(line, match.Index + match.Length);
		}
	}
}

/// <summary>
/// A class the generics pass takes out of the file it was converted in, to be written to a file
/// of its own: a top-level type, or the AssemblyInfo constants merged from several files.
/// </summary>
internal sealed class CreatedClass
{
	private readonly string header;
	private readonly string typeText;
	private readonly List<string> constants;
	private readonly Encoding encoding;

	/// <summary>A top-level type with the package and import lines of its file.</summary>
	public CreatedClass(string header, string typeText, string directory, Encoding encoding)
	{
		this.header = header;
		this.typeText = typeText;
		Directory = directory;
		this.encoding = encoding;
	}

	/// <summary>The AssemblyInfo constants of one file; others may be added.</summary>
	public CreatedClass(string header, List<string> constants, string directory, Encoding encoding)
	{
		this.header = header;
		this.constants = new List<string>();
		AddConstants(constants);
		Directory = directory;
		this.encoding = encoding;
	}

	/// <summary>The folder of the file the class was taken from.</summary>
	public string Directory { get; }

	/// <summary>Adds constants; one whose name is already there is left out.</summary>
	public void AddConstants(List<string> more)
	{
		foreach (string constant in more)
		{
			int equals = constant.IndexOf('=');
			string declared = equals > -1 ? constant.Substring(0, equals).Trim() : constant;
			if (!constants.Exists(c => c.StartsWith(declared)))
			{
				constants.Add(constant);
			}
		}
	}

	/// <summary>
	/// The text of the file for the class gathered under name (its class name), with the folder
	/// and encoding it is written with.
	/// </summary>
	public string Generate(string name, out string directory, out Encoding encoding)
	{
		directory = Directory;
		encoding = this.encoding;
		var text = new StringBuilder(header);
		if (constants != null)
		{
			JavaConversionHelpers.AppendAssemblyInfoClass(constants, text);
		}
		else
		{
			text.Append((header.Length > 0 ? "\r\n\r\n" : "") + typeText + "\r\n");
		}
		return text.ToString().TrimStart('\r', '\n');
	}
}
