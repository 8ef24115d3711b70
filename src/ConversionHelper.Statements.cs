using System.Collections.Generic;
using System.Text;

/// <summary>
/// The statement and expression helpers of MainConversionMethods: the main pass's scanners
/// under the names it uses.
/// </summary>
internal static partial class ConversionHelper
{
	/// <summary>The C# predefined type names of the text written as Java types.</summary>
	public static string ConvertPredefinedTypes(string text)
	{
		_g2807._g2865(ref text);
		return text;
	}

	/// <summary>
	/// True when the operator at index (after spaces) is the compound assignment op + "=";
	/// it is then written out: "x |= y" becomes "x = x | y".
	/// </summary>
	public static bool AtCompoundAssignment(ref string text, string identifier, string op, int index)
	{
		int operatorIndex = index;
		while (operatorIndex < text.Length && char.IsWhiteSpace(text[operatorIndex]))
			operatorIndex++;
		if (!CodeText.MatchesAt(text, operatorIndex, op + "=", false, true))
			return false;
		text = CodeText.ReplaceAt(text, operatorIndex, op.Length + 1, "= " + identifier + " " + op);
		return true;
	}

	public static string GetExpressionAfter(string text, int position, OperatorPrecedence boundary) => _g3309._g3368(text, position, boundary);

	public static string GetExpressionBefore(string text, int position, OperatorPrecedence boundary) => _g3309._g3367(text, position, boundary);

	public static BlockType DetectCSharpStatementKind(string line) => _g3309.Copyright_LorriVik_g3386(line);

	public static void AddStatementPrecedingCurrentLine(ref string line, BlockType kind, StringBuilder output, string declaration, List<string> lines, int lineIndex, out bool blockInserted, _g4192 state, string assignment, string trailingText)
		=> _g3309._g3387(ref line, kind, output, declaration, lines, lineIndex, out blockInserted, state, assignment, trailingText);

	public static void AddStatementFollowingCurrentLine(ref string line, BlockType kind, List<string> lines, int lineIndex, string declaration, ref bool insertedAbove, bool after)
		=> _g3309._g3388(ref line, kind, lines, lineIndex, declaration, ref insertedAbove, after);

	/// <summary>Index of the next line with code at or after start, or -1.</summary>
	public static int GetNextCodeLineIndex(List<string> lines, int start) => _g3309._g3359(lines, start, true);
}
