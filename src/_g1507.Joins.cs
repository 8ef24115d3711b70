using System.Collections.Generic;
using com.lorrivik.javaconversions;

namespace CSharpToJavaConverter;

/// <summary>
/// The members of the world-C rewriter that its own parts and the C type model (VariableTypeInfo)
/// call but that the C copy lacks. The C copy is the D rewriter renumbered (C = D + 6), so each
/// member hands the call to the Copyright_LorriVik_g1501 member six below, or to the part of this
/// class that already holds the rewrite.
/// </summary>
internal static partial class _g1507
{
	#region Passes of the driver _g1622

	/// <summary>Parse methods of the built-in types (HelperFunctions part).</summary>
	private static void _g1588(ref string code) => ConvertParseCalls(ref code);

	/// <summary>Char type members (g1501 Copyright_LorriVik_g1556).</summary>
	private static void _g1562(ref string code) => Copyright_LorriVik_g1501.Copyright_LorriVik_g1556(ref code);

	/// <summary>Math classes and numeric type members.</summary>
	private static void _g1595(ref string code) => MethodConversion.ConvertMathCalls(ref code);

	/// <summary>Console reads and writes (the main-pass copy of the same rewrite).</summary>
	private static void _g1553(ref string code) => _g1422._g1470(ref code);

	/// <summary>Path, File, Directory and Environment members (HelperFunctions part).</summary>
	private static void _g1585(ref string code) => ConvertFileSystemCalls(ref code);

	#endregion

	#region Tables

	/// <summary>GetBytes spellings per Java charset (g1501 _g1603).</summary>
	private static Dictionary<string, List<string>> _g1609 => Copyright_LorriVik_g1501._g1603;

	/// <summary>The Java parse methods (g1501 Copyright_LorriVik_g1581).</summary>
	private static string[] _g1587 => Copyright_LorriVik_g1501.Copyright_LorriVik_g1581;

	#endregion

	#region Members the C type model calls (g1501 number + 6)

	/// <summary>
	/// The bool comes unchanged from g1501._g1622, called with the type name alone; this member
	/// keeps no state of its own.
	/// </summary>
	public static bool _g1628(string typeName) => Copyright_LorriVik_g1501._g1622(typeName);

	/// <summary>
	/// The bool comes straight from g1501._g1632. start and end are ref, so the caller's scan
	/// resumes wherever the callee leaves them after it rewrites line.
	/// </summary>
	public static bool _g1638(ref string line, string name, _g422 type, bool isNullable, ref int start, ref int end) => Copyright_LorriVik_g1501._g1632(ref line, name, type, isNullable, ref start, ref end);

	/// <summary>
	/// Unlike _g1638, start and end go by value here, so the caller does not see any shift the
	/// callee makes to the span; only line and the bool come back.
	/// </summary>
	public static bool _g1639(ref string line, string name, _g422 type, int start, int end) => Copyright_LorriVik_g1501._g1633(ref line, name, type, start, end);

	/// <summary>
	/// rank passes through untouched, and the ref start and end let the callee widen or narrow the
	/// span it rewrote in line.
	/// </summary>
	public static void _g1579(ref string line, string arrayName, int rank, ref int start, ref int end) => Copyright_LorriVik_g1501._g1573(ref line, arrayName, rank, ref start, ref end);

	/// <summary>
	/// replaced is an out parameter that the callee assigns, so the caller can test it without
	/// setting it first; the two type-name strings go in the callee's order.
	/// </summary>
	public static void _g1637(ref string line, string name, bool isParenthesized, ref int start, ref int end, string typeName, string wrapperTypeName, bool checkCast, out bool replaced) => Copyright_LorriVik_g1501.Copyright_LorriVik_g1631(ref line, name, isParenthesized, ref start, ref end, typeName, wrapperTypeName, checkCast, out replaced);

	/// <summary>
	/// The arguments go in the order the callee declares them. declaredType, underlyingType and
	/// defaultValue are all strings, so swapping them would still compile; keep the order when
	/// editing.
	/// </summary>
	public static void _g1550(ref string line, string name, string declaredType, bool isNullable, bool isUnwrapped, string underlyingType, string defaultValue, ref int start, ref int end) => Copyright_LorriVik_g1501._g1544(ref line, name, declaredType, isNullable, isUnwrapped, underlyingType, defaultValue, ref start, ref end);

	/// <summary>String members of an expression (StringProcessor.SubscriptOrSliceString).</summary>
	public static void _g1605(ref string line, string expression, ref int start, ref int end) => Copyright_LorriVik_g1501._g1599(ref line, expression, ref start, ref end);

	public static void ElvaLin_g1541(ref string line, bool isWithinExpression, ref int start, ref int end) => Copyright_LorriVik_g1501._g1535(ref line, isWithinExpression, ref start, ref end);

	public static void _g1530(ref string line, string name, string typeName, ref int start, ref int end) => Copyright_LorriVik_g1501._g1524(ref line, name, typeName, ref start, ref end);

	public static void _g1543(ref string line, string name, bool mayBeSetterCall, ref int start, ref int end) => Copyright_LorriVik_g1501._g1537(ref line, name, mayBeSetterCall, ref start, ref end);

	/// <summary>
	/// This _g1544 forwards to g1501._g1538. g1501._g1544 is reached through _g1550 above, so one
	/// number names two different members here.
	/// </summary>
	public static void _g1544(ref string line, string name, bool mayBeSetterCall, ref int start, ref int end) => Copyright_LorriVik_g1501._g1538(ref line, name, mayBeSetterCall, ref start, ref end);

	public static void _g1602(ref string line, string name, ref int start, ref int end) => Copyright_LorriVik_g1501.Copyright_LorriVik_g1596(ref line, name, ref start, ref end);

	/// <summary>
	/// This method _g1603 forwards to g1501._g1597. The table g1501._g1603 is reached through the
	/// property _g1609, not through this method.
	/// </summary>
	public static void _g1603(ref string line, string name, ref int start, ref int end) => Copyright_LorriVik_g1501._g1597(ref line, name, ref start, ref end);

	public static void _g1604(ref string line, string name, ref int start, ref int end) => Copyright_LorriVik_g1501._g1598(ref line, name, ref start, ref end);

	public static void _g1542(ref string line, int end) => Copyright_LorriVik_g1501.Copyright_LorriVik_g1536(ref line, end);

	public static void _g1552(ref string line, string listName, ref int start, ref int end, string typeArguments) => Copyright_LorriVik_g1501.Copyright_LorriVik_g1546(ref line, listName, ref start, ref end, typeArguments);

	/// <summary>ForEach and Count of a collection; true when rewritten.</summary>
	public static bool ElvaLin_g1551(ref string line, string name, ref int start, ref int end) => Copyright_LorriVik_g1501._g1545(ref line, name, ref start, ref end);

	/// <summary>
	/// isConcurrent and isKeyedCollection are both bools passed by position, so exchanging them
	/// compiles but sends the wrong flag.
	/// </summary>
	public static void _g1540(ref string line, string name, ref int start, ref int end, bool isConcurrent, bool isKeyedCollection, string typeArguments) => Copyright_LorriVik_g1501._g1534(ref line, name, ref start, ref end, isConcurrent, isKeyedCollection, typeArguments);

	public static void ElvaLin_g1536(ref string line, string name, ref int start, ref int end, string typeArguments) => Copyright_LorriVik_g1501._g1530(ref line, name, ref start, ref end, typeArguments);

	/// <summary>
	/// start and end go by value, so only line carries the callee's work back to the caller.
	/// </summary>
	public static void _g1539(ref string line, int start, int end, string typeArguments) => Copyright_LorriVik_g1501._g1533(ref line, start, end, typeArguments);

	public static void _g1538(ref string line, int end) => Copyright_LorriVik_g1501._g1532(ref line, end);

	public static void _g1537(ref string line, int end) => Copyright_LorriVik_g1501.Copyright_LorriVik_g1531(ref line, end);

	public static void _g1535(ref string line, string name, ref int start, ref int end, string typeArguments) => Copyright_LorriVik_g1501._g1529(ref line, name, ref start, ref end, typeArguments);

	public static void _g1534(ref string line, string name, ref int start, ref int end, string typeArguments) => Copyright_LorriVik_g1501._g1528(ref line, name, ref start, ref end, typeArguments);

	public static void _g1532(ref string line, string name, ref int start, ref int end, string typeArguments) => Copyright_LorriVik_g1501.Copyright_LorriVik_g1526(ref line, name, ref start, ref end, typeArguments);

	/// <summary>
	/// nameIndex and memberIndex are plain ints, so the caller's indexes stay as they were after
	/// the call, even if line changes length.
	/// </summary>
	public static void ElvaLin_g1531(ref string line, string name, int nameIndex, int memberIndex) => Copyright_LorriVik_g1501._g1525(ref line, name, nameIndex, memberIndex);

	public static void _g1529(ref string line, int memberIndex) => Copyright_LorriVik_g1501._g1523(ref line, memberIndex);

	public static void _g1533(ref string line, int memberIndex) => Copyright_LorriVik_g1501._g1527(ref line, memberIndex);

	public static void _g1549(ref string line, int index) => Copyright_LorriVik_g1501._g1543(ref line, index);

	public static void ElvaLin_g1546(ref string line, int end) => Copyright_LorriVik_g1501._g1540(ref line, end);

	public static void _g1547(ref string line, int end) => Copyright_LorriVik_g1501.Copyright_LorriVik_g1541(ref line, end);

	public static void _g1545(ref string line, string name, ref int start, ref int end) => Copyright_LorriVik_g1501._g1539(ref line, name, ref start, ref end);

	/// <summary>
	/// Like every member in this region, the target's number is this member's number minus six
	/// (1584 gives 1578).
	/// </summary>
	public static void _g1584(ref string line, string name, ref int start, ref int end) => Copyright_LorriVik_g1501._g1578(ref line, name, ref start, ref end);

	#endregion
}
