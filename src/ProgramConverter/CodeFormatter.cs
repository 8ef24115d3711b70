using System.Collections.Generic;
using System.IO;

namespace ProgramConverter {

/// <summary>
/// The seventh pass: the layout of the Java text. Indentation is kept as written,
/// trailing white space goes, runs of blank lines become one and no blank line is left just
/// after an opening brace. Top-level statements are put in the main method of a class.
/// </summary>
internal static class CodeFormatter
{
	public static string Execute(string code, string fileName, bool topLevelStatements)
	{
		var lines = new List<string>(CodeText.SplitLines(code));
		if (topLevelStatements)
		{
			lines = WrapTopLevelStatements(lines, fileName);
		}

		var result = new List<string>();
		bool inTextBlock = false;
		foreach (string rawLine in lines)
		{
			if (App.Cancelled)
			{
				return "";
			}
			string line = rawLine;
			if (!inTextBlock)
			{
				line = line.TrimEnd();
				string text = line.Trim();
				bool blank = text.Length == 0;
				bool previousBlank = result.Count == 0 || result[result.Count - 1].Trim().Length == 0;
				if (blank && (previousBlank || result[result.Count - 1].TrimEnd().EndsWith("{")))
				{
					continue;
				}
			}
			// text block lines keep their spaces
			if (CodeText.Count(line, "\"\"\"") % 2 == 1)
			{
				inTextBlock = !inTextBlock;
			}
			result.Add(line);
		}
		while (result.Count > 0 && result[result.Count - 1].Length == 0)
		{
			result.RemoveAt(result.Count - 1);
		}
		return string.Join("\r\n", result) + (code.EndsWith("\n") ? "\r\n" : "");
	}

	/// <summary>
	/// Statements outside any type go, in order, into "public static void main(String[] args)"
	/// of a class named after the file ("Program" when the name is not an identifier). Package
	/// and import lines stay at the top; types declared at top level follow the class.
	/// </summary>
	private static List<string> WrapTopLevelStatements(List<string> lines, string fileName)
	{
		var header = new List<string>();
		var statements = new List<string>();
		var types = new List<string>();
		var walker = new TypeWalker(lines, fileName);
		bool inTopLevelType = false;
		for (int index = 0; index < lines.Count; index++)
		{
			walker.Classify(index);
			string text = lines[index].Trim();
			if (walker.Header != null && walker.CurrentType == null)
			{
				inTopLevelType = true;
			}
			if (inTopLevelType)
			{
				types.Add(lines[index]);
			}
			else if (statements.Count == 0 && (text.StartsWith("package ") || text.StartsWith("import ") || text.Length == 0))
			{
				header.Add(lines[index]);
			}
			else
			{
				statements.Add(lines[index]);
			}
			bool wasInType = walker.CurrentType != null;
			walker.Advance(index);
			if (wasInType && walker.CurrentType == null)
			{
				inTopLevelType = false;
			}
		}
		walker.Finish(fileName);

		string className = Path.GetFileNameWithoutExtension(fileName ?? "");
		if (!_g2734._g2739(className))
		{
			className = "Program";
		}
		string unit = Formatting.IndentUnit;
		var wrapped = new List<string>(header);
		if (header.Count > 0 && header[header.Count - 1].Trim().Length > 0)
		{
			wrapped.Add("");
		}
		wrapped.Add("public class " + className);
		wrapped.Add("{");
		wrapped.Add(unit + "public static void main(String[] args)");
		wrapped.Add(unit + "{");
		foreach (string statement in statements)
		{
			wrapped.Add(statement.Trim().Length > 0 ? unit + unit + statement : "");
		}
		wrapped.Add(unit + "}");
		wrapped.Add("}");
		if (types.Count > 0)
		{
			wrapped.Add("");
			wrapped.AddRange(types);
		}
		return wrapped;
	}
}
}
