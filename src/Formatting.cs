/// <summary>
/// Layout of the generated Java code: the indent unit, and the names of the temporary variables
/// the conversion declares. This class holds them; _g3940 (A) and Copyright_LorriVik_g4061 (D)
/// are other names and refer here.
/// </summary>
internal static class Formatting
{
	/// <summary>
	/// One indentation level of generated lines: a tab, as the samples' expected Java shows for
	/// added lines and helper classes.
	/// </summary>
	public const string IndentUnit = "\t";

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
	public const string _g3950 = Formatting.IndentUnit;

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
	public const string _g4073 = Formatting.IndentUnit;
}
