using System.Collections.Generic;

/// <summary>
/// Layout of the generated Java code: the indent unit, and the names of the temporary variables
/// the conversion declares. This class holds them; _g3940 (A) and Copyright_LorriVik_g4061 (D)
/// are other names and refer here.
/// </summary>
internal static class Formatting
{
	/// <summary>
	/// One indentation level of generated lines, as the source is indented (see
	/// DetectIndentUnit): a tab until a source is read.
	/// </summary>
	public static string IndentUnit { get; private set; } = "\t";

	/// <summary>
	/// Takes the indent unit from a source: what the first line inside a brace block adds to the
	/// brace line's indentation ("\t", "    ", "  " …). A source with no such line gives a tab.
	/// </summary>
	public static void DetectIndentUnit(IList<string> lines)
	{
		IndentUnit = "\t";
		for (int i = 0; i < lines.Count - 1; i++)
		{
			if (lines[i].Trim() != "{" || lines[i + 1].Trim().Length == 0)
			{
				continue;
			}
			string outer = CodeText.GetIndentation(lines[i]);
			string inner = CodeText.GetIndentation(lines[i + 1]);
			if (inner.Length > outer.Length && inner.StartsWith(outer))
			{
				IndentUnit = inner.Substring(outer.Length);
				return;
			}
		}
	}

	private const string TempNamePrefix = "tempVar";

	private static int tempNameCount;

	/// <summary>
	/// A new temporary variable name on every read: tempVar1, tempVar2 … until Reset.
	/// </summary>
	public static string NextTempName
	{
		get
		{
			tempNameCount++;
			return TempNamePrefix + tempNameCount;
		}
	}

	/// <summary>
	/// Starts the temporary names again at tempVar1, for code that is generated separately (each
	/// overload written for optional parameters).
	/// </summary>
	public static void Reset()
	{
		tempNameCount = 0;
	}
}

/// <summary>
/// The main pass's name for the layout values (A numbering). Partial: the conditional-directive
/// handler _g3954 belongs to the main pass and is not written here.
/// </summary>
internal static partial class _g3940
{
	public static string _g3950 => Formatting.IndentUnit;

	/// <summary>
	/// A new temporary variable name on every read.
	/// </summary>
	public static string _g3963 => Formatting.NextTempName;
}

/// <summary>
/// The D rewriter's name for the indent unit.
/// </summary>
internal static class Copyright_LorriVik_g4061
{
	public static string _g4073 => Formatting.IndentUnit;
}
