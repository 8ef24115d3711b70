using System;
using System.Collections.Generic;
using CSharpToJavaConverter;
using com.lorrivik.javaconversions;

/// <summary>
/// The members of the world-A rewriter that the main pass, the symbol table and the library
/// members call but that the A copy lacks. Most are the same rewrites under the world-D numbers
/// (A + 77) in <see cref="Copyright_LorriVik_g1501"/> or in the readable parts it is spread over,
/// and forward there; the few whose D copy is private to Copyright_LorriVik_g1501 are ported with A names.
/// </summary>
internal static partial class _g1422
{
	#region Forwarders to the world-D rewriter and its readable parts

	/// <summary>Collection initializers and other multi-line member rewrites (g1501 _g1621).</summary>
	public static void _g1544(ref string line, List<string> lines, int lineIndex) => Copyright_LorriVik_g1501.Copyright_LorriVik_g1621(ref line, lines, lineIndex);

	public static void _g1543(ref string line) => Copyright_LorriVik_g1501._g1620(ref line);

	public static void Copyright_LorriVik_g1546(ref string line) => Copyright_LorriVik_g1501._g1623(ref line);

	public static void _g1539(ref string line) => Copyright_LorriVik_g1501.Copyright_LorriVik_g1616(ref line);

	public static void Copyright_LorriVik_g1481(ref string line) => Copyright_LorriVik_g1501._g1558(ref line);

	public static void _g1480(ref string line, List<string> lines, ref int lineIndex) => Copyright_LorriVik_g1501._g1557(ref line, lines, ref lineIndex);

	public static void _g1482(ref string line) => Copyright_LorriVik_g1501._g1559(ref line);

	public static void _g1477(ref string line) => Copyright_LorriVik_g1501._g1554(ref line);

	/// <summary>Reflection and type calls (Activator, GetType, typeof members); g1501 _g1575.</summary>
	public static void _g1498(ref string line, _g4192 state) => Copyright_LorriVik_g1501._g1575(ref line, state);

	/// <summary>One use of a collection name (ToArray and the like); g1501 Copyright_LorriVik_g1611.</summary>
	public static bool _g1534(ref string line, string collectionName, ref int nameStart, ref int nameEnd, string typeArguments) => Copyright_LorriVik_g1501.Copyright_LorriVik_g1611(ref line, collectionName, ref nameStart, ref nameEnd, typeArguments);

	/// <summary>Marshal.SizeOf and sizeof (g1501 _g1522).</summary>
	public static void _g1445(ref string line) => FirstPassMethods.ConvertSizeOf(ref line);

	/// <summary>String, System, BigInteger, DateTime, Thread, Environment and Array members.</summary>
	public static void _g1483(ref string line) => DotNetMemberConverter.ConvertMembers(ref line);

	/// <summary>String and char member names (g1501 _g1605).</summary>
	public static void _g1528(ref string line) => StringProcessor.FixCoreMemberNames(ref line);

	/// <summary>True for the object methods Equals, ToString and GetHashCode.</summary>
	public static bool _g1514(string name) => MethodConversion.IsObjectMethod(name);

	/// <summary>Renames the object methods; isDeclaration for member headers.</summary>
	public static void _g1515(ref string line, bool isDeclaration) => MethodConversion.ConvertObjectMethods(ref line, isDeclaration);

	/// <summary>BigDecimal members of a library call (g1501 _g1537).</summary>
	public static void _g1460(ref string line, string name, bool mayBeSetterCall, ref int qualifierStart, ref int memberStart) => CSharpToJava.ConvertBigDecimalMethodCalls(ref line, name, mayBeSetterCall, ref qualifierStart, ref memberStart);

	/// <summary>BigInteger members of a library call (g1501 _g1538).</summary>
	public static void Copyright_LorriVik_g1461(ref string line, string name, bool mayBeSetterCall, ref int qualifierStart, ref int memberStart) => CSharpToJava.ConvertBigIntegerMethodCalls(ref line, name, mayBeSetterCall, ref qualifierStart, ref memberStart);

	#endregion

	#region Tables

	/// <summary>
	/// String members and their Java names (FirstPassMethods.StringMethodNames). IndexOf,
	/// LastIndexOf, StartsWith and EndsWith may carry a StringComparison; the others are renamed
	/// where used on a string.
	/// </summary>
	private static Dictionary<string, string> Copyright_LorriVik_g1516 => FirstPassMethods.StringMethodNames;

	/// <summary>Operator characters that, just before a variable, stop an Optional null-comparison rewrite.</summary>
	private static List<char> _g1425 => FirstPassMethods.OperatorCharacters;

	/// <summary>Arithmetic and unary operator characters that, just before a variable, stop a compareTo rewrite.</summary>
	private static List<char> Copyright_LorriVik_g1426 => FirstPassMethods.ArithmeticOperatorCharacters;

	#endregion

	#region Members whose D copies are private to Copyright_LorriVik_g1501 (ported) or shared

	/// <summary>
	/// Switches an already renamed reflection lookup to its Java "declared" variant when the
	/// BindingFlags argument asks for it: member lookups need DeclaredOnly, Public, NonPublic,
	/// Instance and Static together; type lookups (isMemberLookup false) need Public and
	/// NonPublic. Any unknown or repeated flag leaves the line untouched.
	/// </summary>
	private static void _g1465(ref string line, int dotIndex, string javaMethodName, string javaDeclaredMethodName, bool isMemberLookup)
	{
		int openParen = line.IndexOf('(', dotIndex);
		int closeParen = Copyright_LorriVik_g366._g374(line, openParen);
		if (closeParen == -1)
			return;
		string arguments = Copyright_LorriVik_g366._g372(line, openParen, closeParen);

		// Flags wrapped in a BindingFlags.forValue call are read from inside the wrapper.
		if (_g937._g942(arguments, "System.Reflection.BindingFlags.forValue("))
		{
			int innerOpen = arguments.IndexOf('(');
			int innerClose = Copyright_LorriVik_g366._g374(arguments, innerOpen);
			if (innerClose > -1)
				arguments = Copyright_LorriVik_g366._g372(arguments, innerOpen, innerClose);
		}

		if (arguments.Length == 0 || arguments.IndexOf('|') == -1 || Copyright_LorriVik_g3591._g3637(arguments, ',', false).Length != 1)
			return;

		// VB spells Static and Public with an '@' escape after conversion of the keywords.
		string escape = App.IsVBSource ? "@" : "";
		bool declaredOnly = false, isPublic = false, nonPublic = false, instance = false, isStatic = false;
		foreach (string part in Copyright_LorriVik_g3591._g3637(arguments, '|', false))
		{
			string flag = part.Trim();
			if (isMemberLookup && !isStatic && IsBindingFlag(flag, escape + "Static"))
				isStatic = true;
			else if (!isPublic && IsBindingFlag(flag, escape + "Public"))
				isPublic = true;
			else if (isMemberLookup && !declaredOnly && IsBindingFlag(flag, "DeclaredOnly"))
				declaredOnly = true;
			else if (isMemberLookup && !instance && IsBindingFlag(flag, "Instance"))
				instance = true;
			else if (!nonPublic && IsBindingFlag(flag, "NonPublic"))
				nonPublic = true;
			else
				return;
		}

		bool declared = isMemberLookup ? declaredOnly && isPublic && nonPublic && instance && isStatic : isPublic && nonPublic;
		if (declared)
			line = _g937._g939(line, dotIndex + 1, closeParen - dotIndex, javaDeclaredMethodName + "()");
	}

	private static bool IsBindingFlag(string flag, string name)
	{
		return _g937._g942(flag, "BindingFlags." + name) || _g937._g942(flag, "System.Reflection.BindingFlags." + name);
	}

	/// <summary>
	/// Converts a Console.WriteLine-style call to println or printf (g1501 _g1549): an empty or
	/// one-argument call becomes println; a call whose first argument is a format literal becomes
	/// printf with the format converted and a line break appended.
	/// </summary>
	private static bool _g1472(ref string line, string writeMethod, string javaStream) => Copyright_LorriVik_g1501._g1549(ref line, writeMethod, javaStream);

	/// <summary>
	/// Turns a quoted .NET composite format literal into a Java format literal ("{1,-5}" becomes
	/// "%2$-5s"); the same conversion as g1501 _g1553.
	/// </summary>
	private static string Copyright_LorriVik_g1476(string quotedFormat) => Copyright_LorriVik_g1501._g1553(quotedFormat);

	/// <summary>True when the literal's first character is a numeric or general format letter (D, E, F, G, X in either case).</summary>
	private static bool Copyright_LorriVik_g1531(string format) => StringProcessor.IsStringFormatType(format);

	/// <summary>Members every .NET value type has and that need the Java wrapper type (g1501 _g1613).</summary>
	private static bool Copyright_LorriVik_g1536(string memberName) => Copyright_LorriVik_g1501._g1613(memberName);

	/// <summary>Static members of a .NET primitive type (Parse, MaxValue, Char.IsDigit …) that move to the Java wrapper type (g1501 _g1614).</summary>
	private static bool _g1537(string memberName, string dotNetType) => Copyright_LorriVik_g1501._g1614(memberName, dotNetType);

	/// <summary>
	/// After an AddX call on a value of typeName was renamed, converts the members that follow
	/// the call's closing parenthesis as members of typeName (as in "d.AddDays(1).Year"); the same
	/// rewrite as g1501 _g1618.
	/// </summary>
	private static void Copyright_LorriVik_g1541(ref string code, string typeName, ref int start, ref int end) => Copyright_LorriVik_g1501._g1618(ref code, typeName, ref start, ref end);

	#endregion
}
