using System.Collections.Generic;

namespace ProgramConverter {

/// <summary>
/// The seventh pass: the layout of the Java text. Indentation is kept as written,
/// trailing white space goes, runs of blank lines become one and no blank line is left just
/// after an opening brace. Converted statements (topLevelStatements) are laid out the same way
/// and stay statements, as the built-in samples show them.
/// </summary>
internal static class CodeFormatter
{
	public static string Execute(string code, string fileName, bool topLevelStatements)
	{
		var lines = new List<string>(CodeText.SplitLines(code));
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

}
}
