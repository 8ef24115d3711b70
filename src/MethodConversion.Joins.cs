using System.Collections.Generic;
using com.lorrivik.javaconversions;

/// <summary>
/// The rewriter tables MethodConversion reads under the rewriter's numbers (held by
/// FirstPassMethods), and the string-method preparation it shares with the rewriter.
/// </summary>
internal static partial class MethodConversion
{
	private static List<string> _g1583 => FirstPassMethods.DoubleTypeNames;
	private static List<string> _g1584 => FirstPassMethods.FloatTypeNames;
	private static List<string> _g1585 => FirstPassMethods.DecimalTypeNames;
	private static List<string> Copyright_LorriVik_g1586 => FirstPassMethods.SignedIntegerTypeNames;
	private static List<string> _g1587 => FirstPassMethods.UnsignedIntegerTypeNames;
	private static List<string> _g1588 => FirstPassMethods.RoundMethods;
	private static Dictionary<string, string> _g1590 => FirstPassMethods.ObjectMethodNames;
	private static Dictionary<string, string> _g1593 => FirstPassMethods.StringMethodNames;

	/// <summary>Split calls are rewritten before the other string methods are renamed.</summary>
	private static void PrepareStringMethodCalls(ref string line) => Copyright_LorriVik_g1501._g1595(ref line);
}

/// <summary>Receivers of member accesses.</summary>
internal static class Expressions
{
	/// <summary>The expression before the '.' that precedes the member starting at memberStart, or "".</summary>
	public static string GetQualifier(string line, int memberStart) => Copyright_LorriVik_g3026._g3037(line, memberStart);
}

/// <summary>The types declared in the converted code, as the user symbol table knows them.</summary>
internal sealed class CodeModel
{
	public static CodeModel Current { get; } = new CodeModel();

	/// <summary>True when name is a type declared in the converted code.</summary>
	public bool IsDeclaredType(string name) => name.Length > 0 && _g4429._g4050.Copyright_LorriVik_g4061(name.Trim()) != _g403.None;
}

/// <summary>Decimal (BigDecimal) expressions.</summary>
internal static class DecimalTypes
{
	/// <summary>True when the expression has type decimal.</summary>
	public static bool IsDecimalExpression(string expression) => _g3783._g3867(expression) == _g418.Decimal;
}
