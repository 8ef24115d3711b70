/*
 * Hands each call made under a numbered name in this partial class to the class that holds its
 * code. The table members are expression-bodied properties, so every read calls the
 * FirstPassMethods getter again rather than keeping a value here. The rewrite methods take the
 * line by ref, so the rewritten text the callee leaves in it reaches the caller; where start and
 * end are also by ref, bounds the callee moves come back as well.
 */
using System.Collections.Generic;
using CSharpToJavaConverter;
using com.lorrivik.javaconversions;

/// <summary>
/// The members of the rewriter that live in its sibling classes under readable names: the
/// string rewrites of StringProcessor, the collection rewrites of CSharpToJava, the tables and
/// Thread/StringBuilder/Exception rewrites of FirstPassMethods, the math rewrite of
/// MethodConversion and the nullable/list rewrites of the main-pass copy _g1422. Each member here
/// only hands the call on, so the logic stays written once.
/// </summary>
static partial class Copyright_LorriVik_g1501
{
	// Tables held by FirstPassMethods.
	internal static List<char> _g1502 => FirstPassMethods.OperatorCharacters;
	/// <summary>
	/// Each table property's declared type has to match its FirstPassMethods target exactly, since
	/// the expression body returns the target with no conversion; changing a table's type there
	/// means changing it here too.
	/// </summary>
	internal static List<char> _g1503 => FirstPassMethods.ArithmeticOperatorCharacters;
	internal static List<string> _g1504 => FirstPassMethods.JavaCollectionTypes;
	/// <summary>LINQ method names; inside this class it hides the class of the same number.</summary>
	internal static HashSet<string> _g1507 => FirstPassMethods.LinqMethodNames;
	internal static List<_g1510> Copyright_LorriVik_g1516 => FirstPassMethods.ConvertMethods;
	internal static Dictionary<string, string> _g1555 => FirstPassMethods.UnicodeCategoryNames;
	internal static string[] Copyright_LorriVik_g1581 => FirstPassMethods.ParseMethods;
	internal static Dictionary<string, List<string>> _g1603 => FirstPassMethods.CharsetGetBytesCalls;
	internal static List<string> _g1624 => FirstPassMethods.FilterAndOrderMethods;

	// Thread, wrapper, StringBuilder and Exception members (FirstPassMethods).
	public static void _g1523(ref string line, int memberIndex) => FirstPassMethods.ConvertThreadMember(ref line, memberIndex);
	/// <summary>
	/// start and end go by ref, so any bounds the callee changes reach the caller; name and
	/// typeName go in by value only.
	/// </summary>
	public static void _g1524(ref string line, string name, string typeName, ref int start, ref int end) => FirstPassMethods.InsertCastAfterObject(ref line, name, typeName, ref start, ref end);
	public static void _g1525(ref string line, string variableName, int variableIndex, int memberIndex) => FirstPassMethods.ConvertStringBuilderMember(ref line, variableName, variableIndex, memberIndex);
	/// <summary>
	/// typeName follows the ref span here, while in _g1524 it comes before it; each forward keeps
	/// its target's parameter order, so a change to the target's signature has to be mirrored here.
	/// </summary>
	public static void Copyright_LorriVik_g1526(ref string line, string variableName, ref int start, ref int end, string typeName) => FirstPassMethods.ConvertMemberAccess(ref line, variableName, ref start, ref end, typeName);
	public static void _g1527(ref string line, int memberIndex) => FirstPassMethods.ConvertExceptionMember(ref line, memberIndex);

	// Collection members (CSharpToJava), in its file order.
	public static void _g1528(ref string line, string finalPart, ref int start, ref int end, string typeName) => CSharpToJava.ConvertLinkedListNodeFirstAndLastMethodCalls(ref line, finalPart, ref start, ref end, typeName);
	/// <summary>
	/// This method and _g1530 take the same parameter list as _g1528 (line, finalPart, ref span,
	/// typeName) but forward to different CSharpToJava methods, so only the name decides which
	/// rewrite runs.
	/// </summary>
	public static void _g1529(ref string line, string finalPart, ref int start, ref int end, string typeName) => CSharpToJava.ConvertSortedSetMethodCalls(ref line, finalPart, ref start, ref end, typeName);
	public static void _g1530(ref string line, string finalPart, ref int start, ref int end, string typeName) => CSharpToJava.ConvertListMethodCalls(ref line, finalPart, ref start, ref end, typeName);
	/// <summary>
	/// end is passed by value, so unlike the members above, any change the callee makes to it does
	/// not reach the caller; only line comes back.
	/// </summary>
	public static void Copyright_LorriVik_g1531(ref string line, int end) => CSharpToJava.ConvertStackMethodCalls(ref line, end);
	public static void _g1532(ref string line, int end) => CSharpToJava.ConvertIteratorMethodCalls(ref line, end);
	/// <summary>
	/// Both start and end are by value here, so the rewritten line is the only result the caller
	/// gets.
	/// </summary>
	public static void _g1533(ref string line, int start, int end, string typeName) => CSharpToJava.ConvertKeyValuePairMethodCalls(ref line, start, end, typeName);
	/// <summary>
	/// isConcurrent and isKeyedCollection are passed straight through; this member picks no case
	/// itself.
	/// </summary>
	public static void _g1534(ref string line, string finalPart, ref int start, ref int end, bool isConcurrent, bool isKeyedCollection, string typeName) => CSharpToJava.ConvertDictionaryMethodCalls(ref line, finalPart, ref start, ref end, isConcurrent, isKeyedCollection, typeName);
	public static void _g1535(ref string line, bool isWithinExpression, ref int start, ref int end) => CSharpToJava.ConvertCastAndMonitorMethodCalls(ref line, isWithinExpression, ref start, ref end);
	public static void Copyright_LorriVik_g1536(ref string line, int end) => CSharpToJava.ConvertAnyRandomNumberMethodCalls(ref line, end);
	/// <summary>
	/// mayBeSetterCall is forwarded unchanged, as in _g1538 below; both targets take the same
	/// argument list.
	/// </summary>
	public static void _g1537(ref string line, string finalPart, bool mayBeSetterCall, ref int start, ref int end) => CSharpToJava.ConvertBigDecimalMethodCalls(ref line, finalPart, mayBeSetterCall, ref start, ref end);
	public static void _g1538(ref string line, string finalPart, bool mayBeSetterCall, ref int start, ref int end) => CSharpToJava.ConvertBigIntegerMethodCalls(ref line, finalPart, mayBeSetterCall, ref start, ref end);
	public static void _g1539(ref string line, string finalPart, ref int start, ref int end) => CSharpToJava.ConvertBitArrayMethodCalls(ref line, finalPart, ref start, ref end);
	public static void _g1540(ref string line, int end) => CSharpToJava.ConvertPickPropertyMethodCalls(ref line, end);
	public static void Copyright_LorriVik_g1541(ref string line, int end) => CSharpToJava.ConvertCOMPropertyMethodCalls(ref line, end);

	// Members of the main-pass copy (_g1422), 77 below.
	public static void _g1543(ref string line, int index) => _g1422.Copyright_LorriVik_g1466(ref line, index);
	/// <summary>
	/// All nine arguments go to _g1467 in declared order; several are strings next to one another,
	/// so a reordering in the target would still compile, and the two signatures have to be kept in
	/// step by hand.
	/// </summary>
	public static void _g1544(ref string line, string variableName, string declaredType, bool isNullable, bool isUnwrapped, string underlyingType, string defaultValue, ref int start, ref int end) => _g1422._g1467(ref line, variableName, declaredType, isNullable, isUnwrapped, underlyingType, defaultValue, ref start, ref end);
	/// <summary>
	/// Returns _g1468's result unchanged.
	/// </summary>
	public static bool _g1545(ref string line, string variableName, ref int start, ref int end) => _g1422._g1468(ref line, variableName, ref start, ref end);
	public static void Copyright_LorriVik_g1546(ref string line, string listName, ref int start, ref int end, string typeArguments) => _g1422._g1469(ref line, listName, ref start, ref end, typeArguments);

	/// <summary>Math classes and numeric type members (MethodConversion).</summary>
	static void _g1589(ref string code) => MethodConversion.ConvertMathCalls(ref code);

	// String, char and encoding members (StringProcessor), in its file order.
	public static void _g1599(ref string line, string expression, ref int start, ref int end) => StringProcessor.SubscriptOrSliceString(ref line, expression, ref start, ref end);
	public static void _g1600(ref string line, int end) => StringProcessor.ProcessVariableAssignment(ref line, end);
	/// <summary>
	/// Declared without an access modifier, so it is private and can be called only from within
	/// this partial class; the same holds for _g1602 and _g1608.
	/// </summary>
	static void Copyright_LorriVik_g1601(ref string code) => StringProcessor.ConvertChars(ref code);
	/// <summary>
	/// Returns the name that StringProcessor.ConvertEncoding gives, with no fallback added here.
	/// </summary>
	static string _g1602(string dotNetEncoding) => StringProcessor.ConvertEncoding(dotNetEncoding);
	public static void Copyright_LorriVik_g1606(ref string line, int start, int end) => StringProcessor.CompareTo(ref line, start, end);
	public static void _g1607(ref string line, int start, int end) => StringProcessor.ProcessObjectExpressions(ref line, start, end);
	static bool _g1608(string format) => StringProcessor.IsStringFormatType(format);
	/// <summary>
	/// Returns FixSetExpressions' result as is; start and end may come back moved.
	/// </summary>
	public static bool _g1610(ref string line, string expression, ref int start, ref int end, string typeName) => StringProcessor.FixSetExpressions(ref line, expression, ref start, ref end, typeName);
}
