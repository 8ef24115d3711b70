/*
 * Rewrites C# source text toward Java one line at a time. Static lookup tables pair .NET names
 * with their Java counterparts, and the methods here edit a line passed by ref. The static
 * constructor fills TypeReplacements and TypeReplacementsByShortName through AddTypeReplacement
 * before any member runs. GetJavaTypeName reads both maps to resolve a single name, while
 * ReplaceTypeNames hands a whole line to every table entry. The member converters receive the
 * index of a member access, try a fixed series of patterns in order and mostly stop at the first
 * that applies; their loops return early once App._g58 is true, which can leave a line partly
 * rewritten.
 */
namespace com.lorrivik.javaconversions
{
	using System;
	using System.Collections.Generic;
	using static Copyright_LorriVik_g1501;
	using App = global::App;
	// using FileOperations = com.lorrivik.sharpentjaya.FileOperations; (that namespace is not part of this program and the alias is unused)
	using Match = System.Text.RegularExpressions.Match;
	using Regex = System.Text.RegularExpressions.Regex;
	using RegexOptions = System.Text.RegularExpressions.RegexOptions;
	using System.Linq;
	using System.Text;

internal static partial class FirstPassMethods
{
				/// <summary>
				/// ArithmeticOperatorCharacters below holds the same characters except '&lt;' and
				/// '&gt;', so a test against it separates arithmetic and unary operators from
				/// comparison and shift characters.
				/// </summary>
				internal static readonly List<char> OperatorCharacters = new List<char>(new char[] {'+', '-', '!', '~', '*', '/', '%', '<', '>'});
	internal static readonly List<char> ArithmeticOperatorCharacters = new List<char>(new char[] {'+', '-', '!', '~', '*', '/', '%'});
				/// <summary>
				/// Java collection names are stored fully qualified, so a lookup must use the
				/// qualified spelling; "ArrayList" alone is not in the list.
				/// </summary>
				internal static readonly List<string> JavaCollectionTypes = new List<string>(new string[] {"java.util.ArrayList", "java.util.List", "java.util.Collection", "java.util.Map", "java.util.HashMap", "java.util.Hashtable", "java.util.TreeMap"});
	/// <summary>
	/// Keyed by the fully qualified .NET name and written only by AddTypeReplacement, so each key
	/// appears once; a second registration of the same qualified name is ignored rather than
	/// overwriting.
	/// </summary>
	private static readonly Dictionary<string, _g818> TypeReplacements = new Dictionary<string, _g818>();

	/// <summary>
	/// The first registration of a short name wins, so "Queue" resolves to
	/// System.Collections.Generic.Queue because the generic type is registered before
	/// System.Collections.Queue.
	/// </summary>
	internal static readonly Dictionary<string, string> TypeReplacementsByShortName = new Dictionary<string, string>(); // Unqualified type names mapped to their qualified keys in TypeReplacements.

	/// <summary>
	/// A HashSet gives constant-time membership tests when checking whether a called method name is
	/// one of these query operators.
	/// </summary>
	internal static readonly HashSet<string> LinqMethodNames = new HashSet<string>(new[] { "Aggregate", "All", "Any", "AsParallel", "Average", "Concat", "Count", "Distinct", "First", "ForEach", "Max", "Min", "OrderBy", "Select", "Sum", "Take", "ToArray", "ToDictionary", "ToList", "Where"});

				/// <summary>
				/// Each entry pairs an operator kind with the Java method name used in its place;
				/// the five entries cover the arithmetic operators and negation, with no modulus or
				/// bitwise entries.
				/// </summary>
				private static readonly List<_g700> DecimalOperatorMethods = new List<_g700>(new _g700[] {new _g700(_g692.OpAddition, "add", false), new _g700(_g692.OpMultiply, "multiply", false), new _g700(_g692.OpDivision, "divide", false), new _g700(_g692.OpSubtraction, "subtract", false), new _g700(_g692.OpUnaryNegation, "negate", false)});

				/// <summary>
				/// Extends the decimal set with ones' complement, bitwise and, or, xor, both shifts
				/// and modulus, twelve entries in all; modulus maps to "remainder".
				/// </summary>
				private static readonly List<_g700> BigIntegerOperatorMethods = new List<_g700>(new _g700[] {new _g700(_g692.OpAddition, "add", false), new _g700(_g692.OpMultiply, "multiply", false), new _g700(_g692.OpDivision, "divide", false), new _g700(_g692.OpSubtraction, "subtract", false), new _g700(_g692.OpUnaryNegation, "negate", false), new _g700(_g692.OpOnesComplement, "not", false), new _g700(_g692.OpBitwiseAnd, "and", false), new _g700(_g692.OpBitwiseOr, "or", false), new _g700(_g692.OpExclusiveOr, "xor", false), new _g700(_g692.OpLeftShift, "shiftLeft", false), new _g700(_g692.OpRightShift, "shiftRight", false), new _g700(_g692.OpModulus, "remainder", false)});

				/// <summary>
				/// Each entry holds a Convert call, the matching primitive type keyword and the
				/// parse call for that type, for example Convert.ToInt32 with int and
				/// Integer.parseInt.
				/// </summary>
				internal static readonly List<_g1510> ConvertMethods = new List<_g1510>(new _g1510[] {new _g1510("Convert.ToBoolean", "boolean", "Boolean.parseBoolean"), new _g1510("Convert.ToByte", "byte", "Byte.parseByte"), new _g1510("Convert.ToSByte", "sbyte", "SByte.parseSByte"), new _g1510("Convert.ToDouble", "double", "Double.parseDouble"), new _g1510("Convert.ToInt32", "int", "Integer.parseInt"), new _g1510("Convert.ToInt64", "long", "Long.parseLong"), new _g1510("Convert.ToInt16", "short", "Short.parseShort"), new _g1510("Convert.ToUInt32", "uint", "UInteger.parseUInt"), new _g1510("Convert.ToUInt64", "ulong", "ULong.parseULong"), new _g1510("Convert.ToUInt16", "ushort", "UShort.parseUShort"), new _g1510("Convert.ToSingle", "float", "Float.parseFloat")});

	/// <summary>
	/// C# runs the static field initializers before this body, so both dictionaries already exist
	/// when RegisterTypeReplacements fills them, and the tables are complete before any caller
	/// reads them.
	/// </summary>
	static FirstPassMethods()
	{
		RegisterTypeReplacements();
	}

	/// <summary>
	/// Resolution order is date options first, then the exact key, then the short name; for example
	/// "List" is not a key, so TypeReplacementsByShortName yields "System.Collections.Generic.List"
	/// and that entry's GetReplacement receives "List". An empty string, never null, is returned
	/// when nothing matches.
	/// </summary>
	public static string GetJavaTypeName(string typeName)
	{
		// _g1668 takes precedence, so when both options are set only the java.time mappings apply.
		// A non-date name falls through to the table lookups in either branch. DateTime has no
		// table entry, so with neither option set it resolves to "".
		if (Options._g1650._g1668)
		{
			switch (typeName)
			{
				case "System.DateTime":
				case "DateTime":
					return "java.time.LocalDateTime";
				case "System.DayOfWeek":
				case "DayOfWeek":
					return "java.time.DayOfWeek";
				default:
					break;
			}
		}
		else if (Options._g1650._g1670)
		{
			if (typeName == "System.DateTime" || typeName == "DateTime")
			{
				return "java.util.Date";
			}
		}

		// The exact key is tried before the short name, so a qualified name always uses its own
		// entry even when its short name was claimed by another type.
		if (TypeReplacements.ContainsKey(typeName))
		{
			return TypeReplacements[typeName].GetReplacement(typeName);
		}

		if (TypeReplacementsByShortName.ContainsKey(typeName))
		{
			string key = TypeReplacementsByShortName[typeName];
			return TypeReplacements[key].GetReplacement(typeName);
		}

		return "";
	}

	/// <summary>
	/// Returns the dictionary's live value collection, so callers see the registered entries
	/// without a copy being made.
	/// </summary>
	public static Dictionary<string, _g818>.ValueCollection TypeReplacementValues
	{
		get
		{
			return TypeReplacements.Values;
		}
	}

	/// <summary>
	/// Splits at the last dot, for example "System.Collections.Generic.List" into
	/// "System.Collections.Generic" and "List". The name must contain a dot, since LastIndexOf
	/// returns -1 otherwise and Substring(0, -1) throws; each name registered below has one.
	/// </summary>
	private static void AddTypeReplacement(string qualifiedName, string javaName, bool isGeneric, bool hasNonGenericNamesake = false)
	{
		int lastIndex = qualifiedName.LastIndexOf('.');
		string namespaceName = qualifiedName.Substring(0, lastIndex);
		string shortName = qualifiedName.Substring(lastIndex + 1);
		// A trailing dot leaves an empty short name and a leading dot an empty namespace; both
		// cases, and repeated qualified names, are skipped without error.
		if (namespaceName.Length > 0 && shortName.Length > 0 && !TypeReplacements.ContainsKey(qualifiedName))
		{
			TypeReplacements.Add(qualifiedName, new _g818(qualifiedName, shortName, javaName, isGeneric, hasNonGenericNamesake));
			// Generic and non-generic namesakes share a short name, so this check keeps whichever
			// was registered first.
			if (!TypeReplacementsByShortName.ContainsKey(shortName))
			{
				TypeReplacementsByShortName.Add(shortName, qualifiedName);
			}
		}
	}

	/// <summary>
	/// Keys are .NET UnicodeCategory member names and values are the matching Java Character
	/// constant names. Some differ in wording, such as OpenPunctuation to START_PUNCTUATION,
	/// ClosePunctuation to END_PUNCTUATION and OtherNotAssigned to UNASSIGNED. This matches
	/// UnicodeCategory itself being registered as sbyte.
	/// </summary>
	internal static readonly Dictionary<string, string> UnicodeCategoryNames = new Dictionary<string, string>{
		{ "SpacingCombiningMark", "COMBINING_SPACING_MARK" },
		{ "ConnectorPunctuation", "CONNECTOR_PUNCTUATION" },
		{ "Control", "CONTROL" },
		{ "CurrencySymbol", "CURRENCY_SYMBOL" },
		{ "DashPunctuation", "DASH_PUNCTUATION" },
		{ "DecimalDigitNumber", "DECIMAL_DIGIT_NUMBER" },
		{ "EnclosingMark", "ENCLOSING_MARK" },
		{ "ClosePunctuation", "END_PUNCTUATION" },
		{ "FinalQuotePunctuation", "FINAL_QUOTE_PUNCTUATION" },
		{ "Format", "FORMAT" },
		{ "InitialQuotePunctuation", "INITIAL_QUOTE_PUNCTUATION" },
		{ "LetterNumber", "LETTER_NUMBER" },
		{ "LineSeparator", "LINE_SEPARATOR" },
		{ "LowercaseLetter", "LOWERCASE_LETTER" },
		{ "MathSymbol", "MATH_SYMBOL" },
		{ "ModifierLetter", "MODIFIER_LETTER" },
		{ "ModifierSymbol", "MODIFIER_SYMBOL" },
		{ "NonSpacingMark", "NON_SPACING_MARK" },
		{ "OtherLetter", "OTHER_LETTER" },
		{ "OtherNumber", "OTHER_NUMBER" },
		{ "OtherPunctuation", "OTHER_PUNCTUATION" },
		{ "OtherSymbol", "OTHER_SYMBOL" },
		{ "ParagraphSeparator", "PARAGRAPH_SEPARATOR" },
		{ "PrivateUse", "PRIVATE_USE" },
		{ "SpaceSeparator", "SPACE_SEPARATOR" },
		{ "OpenPunctuation", "START_PUNCTUATION" },
		{ "Surrogate", "SURROGATE" },
		{ "TitlecaseLetter", "TITLECASE_LETTER" },
		{ "OtherNotAssigned", "UNASSIGNED" },
		{ "UppercaseLetter", "UPPERCASE_LETTER" }
	};

	/// <summary>
	/// Mixes Java parse calls with the C# "DateTime.Parse", so a match here can come from either
	/// language's spelling.
	/// </summary>
	internal static readonly string[] ParseMethods = new string[] {"Byte.parseByte", "Double.parseDouble", "Integer.parseInt", "Long.parseLong", "Short.parseShort", "Float.parseFloat", "DateTime.Parse"};

	/// <summary>
	/// Each type list holds the keyword, the System-qualified name and the short name, so a match
	/// does not depend on how the source spelled the type.
	/// </summary>
	internal static readonly List<string> DoubleTypeNames = new List<string>(new string[] {"double", "System.Double", "Double"});
	internal static readonly List<string> FloatTypeNames = new List<string>(new string[] {"float", "System.Single", "Single"});
	internal static readonly List<string> DecimalTypeNames = new List<string>(new string[] {"decimal", "System.Decimal", "Decimal"});
	/// <summary>
	/// sbyte counts as signed and byte as unsigned, following C# rather than Java, where byte is
	/// signed.
	/// </summary>
	internal static readonly List<string> SignedIntegerTypeNames = new List<string>(new string[] {"sbyte", "System.SByte", "SByte", "short", "System.Int16", "Int16", "int", "System.Int32", "Int32", "long", "System.Int64", "Int64"});
	internal static readonly List<string> UnsignedIntegerTypeNames = new List<string>(new string[] {"byte", "System.Byte", "Byte", "ushort", "System.UInt16", "UInt16", "uint", "System.UInt32", "UInt32", "ulong", "System.UInt64", "UInt64"});
	/// <summary>
	/// Covers Math.Round, MathF.Round and the static Round on double, float and decimal, each type
	/// in its keyword, qualified and short spelling.
	/// </summary>
	internal static readonly List<string> RoundMethods = new List<string>(new string[] {"Math.Round", "MathF.Round", "double.Round", "System.Double.Round", "Double.Round", "float.Round", "System.Single.Round", "Single.Round", "decimal.Round", "System.Decimal.Round", "Decimal.Round"});

	/// <summary>
	/// Only these three object members are mapped; other members are left for the type-specific
	/// converters.
	/// </summary>
	internal static readonly Dictionary<string, string> ObjectMethodNames = new Dictionary<string, string>{
		{ "ToString", "toString" },
		{ "Equals", "equals" },
		{ "GetHashCode", "hashCode" }
	};

	/// <summary>
	/// Most entries only lower the first letter, but ToLower and ToUpper become toLowerCase and
	/// toUpperCase.
	/// </summary>
	internal static readonly Dictionary<string, string> StringMethodNames = new Dictionary<string, string>{
		{ "EndsWith", "endsWith" },
		{ "IndexOf", "indexOf" },
		{ "LastIndexOf", "lastIndexOf" },
		{ "Split", "split" },
		{ "StartsWith", "startsWith" },
		{ "Substring", "substring" },
		{ "ToCharArray", "toCharArray" },
		{ "ToLower", "toLowerCase" },
		{ "ToUpper", "toUpperCase" },
		{ "Trim", "trim" }
	};

	/// <summary>
	/// Each Java StandardCharsets constant is keyed to the C# spellings that encode with that
	/// charset. Encoding.Unicode maps to UTF_16LE because .NET's Unicode encoding is little-endian
	/// UTF-16. BigEndianUnicode has only its two Encoding spellings.
	/// </summary>
	internal static readonly Dictionary<string, List<string>> CharsetGetBytesCalls = new Dictionary<string, List<string>>{
		{ "java.nio.charset.StandardCharsets.US_ASCII", new List<string>(new string[] {"System.Text.Encoding.ASCII.GetBytes", "Encoding.ASCII.GetBytes", "System.Text.ASCIIEncoding.ASCII.GetBytes", "ASCIIEncoding.ASCII.GetBytes", "(new ASCIIEncoding()).GetBytes", "(new System.Text.ASCIIEncoding()).GetBytes"}) },
		{ "java.nio.charset.StandardCharsets.UTF_8", new List<string>(new string[] {"System.Text.Encoding.UTF8.GetBytes", "Encoding.UTF8.GetBytes", "System.Text.UTF8Encoding.UTF8.GetBytes", "UTF8Encoding.UTF8.GetBytes", "(new UTF8Encoding()).GetBytes", "(new System.Text.UTF8Encoding()).GetBytes"}) },
		{ "java.nio.charset.StandardCharsets.UTF_16BE", new List<string>(new string[] {"System.Text.Encoding.BigEndianUnicode.GetBytes", "Encoding.BigEndianUnicode.GetBytes"}) },
		{ "java.nio.charset.StandardCharsets.UTF_16LE", new List<string>(new string[] {"System.Text.Encoding.Unicode.GetBytes", "Encoding.Unicode.GetBytes", "System.Text.UnicodeEncoding.Unicode.GetBytes", "UnicodeEncoding.Unicode.GetBytes", "(new UnicodeEncoding()).GetBytes", "(new System.Text.UnicodeEncoding()).GetBytes"}) }
	};

	/// <summary>
	/// A subset of LinqMethodNames holding the two calls that filter or order a sequence.
	/// </summary>
	internal static readonly List<string> FilterAndOrderMethods = new List<string>(new string[] {"Where", "OrderBy"});

	/// <summary>
	/// Registration order matters because the short-name map keeps the first entry. Each generic
	/// type flagged with hasNonGenericNamesake is registered directly before its non-generic twin,
	/// so the bare short name resolves to the generic form. Several .NET types share one Java
	/// target, for example ArgumentOutOfRangeException and IndexOutOfRangeException both becoming
	/// IndexOutOfBoundsException.
	/// </summary>
	private static void RegisterTypeReplacements()
	{
		// Registered first, this entry claims the short name "Collection" ahead of any later type
		// with that name.
		AddTypeReplacement("System.Collections.ObjectModel.Collection", "java.util.AbstractList", true);
		AddTypeReplacement("System.Collections.ArrayList", "java.util.ArrayList", false);
		AddTypeReplacement("System.Collections.Generic.Dictionary", "java.util.HashMap", true);
		AddTypeReplacement("System.Collections.Concurrent.ConcurrentDictionary", "java.util.concurrent.ConcurrentHashMap", true);
		AddTypeReplacement("System.Collections.Generic.SortedDictionary", "java.util.TreeMap", true);
		AddTypeReplacement("System.Collections.Generic.HashSet", "java.util.HashSet", true);
		AddTypeReplacement("System.Collections.Hashtable", "java.util.Hashtable", false);
		AddTypeReplacement("System.Collections.Generic.KeyValuePair", "java.util.Map.Entry", true);
		AddTypeReplacement("System.Collections.DictionaryEntry", "java.util.Map.Entry", false);
		AddTypeReplacement("System.Collections.Generic.LinkedList", "java.util.LinkedList", true);
		AddTypeReplacement("System.Collections.Generic.List", "java.util.ArrayList", true);
		// This and the following flagged generic entries precede their non-generic namesakes, so
		// "Queue", "Stack", "IList" and the like resolve to the generic registration.
		AddTypeReplacement("System.Collections.Generic.Queue", "java.util.LinkedList", true, true);
		AddTypeReplacement("System.Collections.Queue", "java.util.LinkedList", false);
		AddTypeReplacement("System.Collections.Generic.Stack", "java.util.Stack", true, true);
		AddTypeReplacement("System.Collections.Stack", "java.util.Stack", false);
		AddTypeReplacement("System.Collections.Generic.SortedSet", "java.util.TreeSet", true);
		AddTypeReplacement("System.IDisposable", "java.io.Closeable", false);
		AddTypeReplacement("System.ICloneable", "Cloneable", false);
		AddTypeReplacement("System.Collections.Generic.ISet", "java.util.Set", true);
		AddTypeReplacement("System.IComparable", "java.lang.Comparable", false);
		AddTypeReplacement("System.Collections.Generic.ICollection", "java.util.Collection", true, true);
		AddTypeReplacement("System.Collections.ICollection", "java.util.Collection", false);
		AddTypeReplacement("System.Collections.Generic.IComparer", "java.util.Comparator", true, true);
		AddTypeReplacement("System.Collections.IComparer", "java.util.Comparator", false);
		AddTypeReplacement("System.Collections.Generic.IEnumerable", "java.lang.Iterable", true, true);
		AddTypeReplacement("System.Collections.IEnumerable", "java.lang.Iterable", false);
		AddTypeReplacement("System.Collections.Generic.IDictionary", "java.util.Map", true, true);
		AddTypeReplacement("System.Collections.IDictionary", "java.util.Map", false);
		AddTypeReplacement("System.Collections.Generic.IEnumerator", "java.util.Iterator", true, true);
		AddTypeReplacement("System.Collections.IEnumerator", "java.util.Iterator", false);
		AddTypeReplacement("System.Collections.Generic.IList", "java.util.List", true, true);
		AddTypeReplacement("System.Collections.IList", "java.util.List", false);
		// Maps to sbyte because the Java category constants named in UnicodeCategoryNames are byte
		// values.
		AddTypeReplacement("System.Globalization.UnicodeCategory", "sbyte", false);
		AddTypeReplacement("System.Predicate", "java.util.function.Predicate", false);
		AddTypeReplacement("System.Threading.ThreadStart", "java.lang.Runnable", false);
		AddTypeReplacement("System.Guid", "java.util.UUID", false);
		AddTypeReplacement("System.Threading.CountdownEvent", "java.util.concurrent.CountDownLatch", false);
		AddTypeReplacement("System.Numerics.BigInteger", "java.math.BigInteger", false);
		AddTypeReplacement("System.Collections.BitArray", "java.util.BitSet", false);
		AddTypeReplacement("System.Random", "java.util.Random", false);
		AddTypeReplacement("System.Text.StringBuilder", "StringBuilder", false);
		AddTypeReplacement("System.Threading.Thread", "Thread", false);
		AddTypeReplacement("System.Exception", "RuntimeException", false);
		AddTypeReplacement("System.ApplicationException", "RuntimeException", false);
		AddTypeReplacement("System.FormatException", "NumberFormatException", false);
		AddTypeReplacement("System.InvalidOperationException", "IllegalStateException", false);
		AddTypeReplacement("System.InvalidCastException", "ClassCastException", false);
		AddTypeReplacement("System.NullReferenceException", "NullPointerException", false);
		AddTypeReplacement("System.NotSupportedException", "UnsupportedOperationException", false);
		AddTypeReplacement("System.NotImplementedException", "UnsupportedOperationException", false);
		AddTypeReplacement("System.ArgumentException", "IllegalArgumentException", false);
		AddTypeReplacement("System.ArgumentNullException", "NullPointerException", false);
		AddTypeReplacement("System.ArgumentOutOfRangeException", "IndexOutOfBoundsException", false);
		AddTypeReplacement("System.OutOfMemoryException", "OutOfMemoryError", false);
		AddTypeReplacement("System.IndexOutOfRangeException", "IndexOutOfBoundsException", false);
		AddTypeReplacement("System.MissingMethodException", "NoSuchMethodError", false);
		AddTypeReplacement("System.IO.FileInfo", "java.io.File", false);
		AddTypeReplacement("System.IO.DirectoryInfo", "java.io.File", false);
		AddTypeReplacement("System.Type", "java.lang.Class", false);
		AddTypeReplacement("System.Reflection.FieldInfo", "java.lang.reflect.Field", false);
		AddTypeReplacement("System.Reflection.MethodInfo", "java.lang.reflect.Method", false);
		AddTypeReplacement("System.Reflection.ConstructorInfo", "java.lang.reflect.Constructor", false);
	}

	/// <summary>
	/// Date types are rewritten first according to the options, then every table entry edits the
	/// same line in turn.
	/// </summary>
	public static void ReplaceTypeNames(ref string line)
	{
		if (Options._g1650._g1668)
		{
			line = Copyright_LorriVik_g3686._g3734(line, "System.DateTime", "DateTime", true, true);

			// Starting at -1 makes the first search begin at index 0; each later search begins one
			// past the previous hit.
			int position = -1;

			while ((position = Copyright_LorriVik_g3686._g3740(line, "DateTime", position + 1, true)) > -1)
			{
if (App._g58) return;

				// Where _g3913 reports true for the hit, that occurrence is left as written and
				// the search moves on.
				if (!_g3783._g3913(line, position, "DateTime", false))
				{
					line = _g1003._g1005(line, position, "DateTime".Length, "java.time.LocalDateTime");

if (App.Copyright_LorriVik_g6) _g313.Copyright_LorriVik_g316("LocalDateTime");
				}
			}

			line = Copyright_LorriVik_g3686._g3734(line, "System.DayOfWeek", "DayOfWeek", true, true);

			position = -1;

			while ((position = Copyright_LorriVik_g3686._g3740(line, "DayOfWeek", position + 1, true)) > -1)
			{
if (App._g58) return;

				if (!_g3783._g3913(line, position, "DayOfWeek", false))
				{
					line = _g1003._g1005(line, position, "DayOfWeek".Length, "java.time.DayOfWeek");

if (App.Copyright_LorriVik_g6) _g313.Copyright_LorriVik_g316("DayOfWeek");
				}
			}
		}
		else if (Options._g1650._g1670)
		{
			line = Copyright_LorriVik_g3686._g3734(line, "System.DateTime", "DateTime", true, true);

			int position =  -1;

			while ((position = Copyright_LorriVik_g3686._g3740(line, "DateTime", position + 1, true)) > -1)
			{
if (App._g58) return;

				if (!_g3783._g3913(line, position, "DateTime", false))
				{
					line = _g1003._g1005(line, position, "DateTime".Length, "java.util.Date");

if (App.Copyright_LorriVik_g6) _g313.Copyright_LorriVik_g316("Date");
				}
			}
		}

		// Every entry's ReplaceInLine sees the line as the previous entries left it. A return here
		// leaves the remaining entries unapplied.
		foreach (string key in TypeReplacements.Keys)
		{
if (App._g58) return;

			TypeReplacements[key].ReplaceInLine(ref line);
		}
	}

	/// <summary>
	/// Replaces Marshal.SizeOf calls whose argument resolves to a numeric type other than decimal,
	/// or to char, with a BYTES constant of the class returned by _g2899._g2934. Lines without both
	/// a dot and an opening parenthesis cannot contain such a call and are skipped at once.
	/// </summary>
	public static void ConvertSizeOf(ref string line)
	{
		if (line.IndexOf('.') == -1 || line.IndexOf('(') == -1)
		{
			return;
		}

		if (line.Contains("Marshal.SizeOf") && _g3783._g3899("Marshal", "System.Runtime.InteropServices.Marshal"))
		{
			line = Copyright_LorriVik_g3686._g3734(line, "Marshal.SizeOf", "System.Runtime.InteropServices.Marshal.SizeOf", true, true);
		}

		int position = -1;

		while ((position = Copyright_LorriVik_g3686._g3740(line, "System.Runtime.InteropServices.Marshal.SizeOf(", position + 1, true)) > -1)
		{
if (App._g58) return;

			int open = line.IndexOf('(', position);
			// A close of -1 means no matching parenthesis was found; that occurrence is left
			// unchanged and the search continues past it.
			int close = _g382._g390(line, open);

			if (close > -1)
			{
				string argument = _g382._g388(line, open, close);
				_g418 type = _g418.None;
				// The argument is first tried directly with _g3858; if that gives None, _g3342's
				// result, when not empty, is resolved by _g3858 instead. If both fail, type stays
				// None and the call is kept.
				_g418 argumentType = _g3783._g3858(argument);
				if (argumentType != _g418.None)
				{
					type = argumentType;
				}
				else
				{
					string variableType = _g3783._g3342(argument, false);
					if (variableType.Length > 0)
					{
						_g418 resolvedType = _g3783._g3858(variableType);
						if (resolvedType != _g418.None)
						{
							type = resolvedType;
						}
					}
				}

				if (type != _g418.None)
				{
					// Only numeric types other than decimal, plus char, have a wrapper BYTES
					// constant; for any other type the call is left unchanged.
					if ((_g3783._g3852(type) && type != _g418.Decimal) || (type == _g418.Char))
					{
						string wrapperClass = _g2899._g2934(type);

						// An empty wrapper name means there is nothing to substitute, so the call
						// stays as it was.
						if (wrapperClass.Length > 0)
						{
							// The whole call, from the "System" prefix through the closing
							// parenthesis, is replaced, for example "…SizeOf(int)" becomes the
							// wrapper's ".BYTES".
							line = _g1003._g1005(line, position, 1 + close - position, wrapperClass + ".BYTES");
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Each _g3158 call reports whether it rewrote the member, and the method stops at the first
	/// that did. Abort has no same-named Java target and becomes stop(); IsAlive changes from a
	/// property to the call isAlive().
	/// </summary>
	public static void ConvertThreadMember(ref string line, int memberIndex)
	{
		if (Copyright_LorriVik_g3156._g3158(ref line, memberIndex, "IsAlive", "isAlive()"))
		{
			return;
		}

		if (Copyright_LorriVik_g3156._g3158(ref line, memberIndex, "Join(", "join("))
		{
			return;
		}

		if (Copyright_LorriVik_g3156._g3158(ref line, memberIndex, "Interrupt()", "interrupt()"))
		{
			return;
		}

		if (Copyright_LorriVik_g3156._g3158(ref line, memberIndex, "Suspend()", "suspend()"))
		{
			return;
		}

		if (Copyright_LorriVik_g3156._g3158(ref line, memberIndex, "Resume()", "resume()"))
		{
			return;
		}

		if (Copyright_LorriVik_g3156._g3158(ref line, memberIndex, "Abort()", "stop()"))
		{
			return;
		}

		Copyright_LorriVik_g3156._g3158(ref line, memberIndex, "Start()", "start()");
	}

	/// <summary>
	/// When "(Object)" is found at start - 1, the name is prefixed with a cast to typeName, and
	/// start and end are moved so they again bracket the name. For typeName "Foo" and name "x",
	/// start grows by 5 (one for each parenthesis plus three) and end becomes start + 1.
	/// </summary>
	public static void InsertCastAfterObject(ref string line, string name, string typeName, ref int start, ref int end)
	{
		if (Copyright_LorriVik_g3686._g3717(line, start - 1, "(Object)", true, true, true))
		{
			line = _g1003._g1005(line, start, name.Length, "(" + typeName + ")" + name);
			start = start + ("(".Length + typeName.Length + ")".Length);
			end = start + name.Length;
		}
	}

	/// <summary>
	/// The checks run in a fixed order and the method returns after the first that applies. The
	/// empty-argument AppendLine() form is tried before the general .AppendLine( form. Several
	/// rewritten calls are followed by _g1618, which receives the type name and both indexes by
	/// ref.
	/// </summary>
	public static void ConvertStringBuilderMember(ref string line, string variableName, int variableIndex, int memberIndex)
	{
		if (Copyright_LorriVik_g3156._g3158(ref line, memberIndex, "Clear()", "setLength(0)"))
		{
			return;
		}

		if (Copyright_LorriVik_g3156._g3158(ref line, memberIndex, "Insert", "insert"))
		{
			_g1618(ref line, "System.Text.StringBuilder", ref variableIndex, ref memberIndex);

			return;
		}

		// A parameterless AppendLine becomes an append of the two-character CRLF literal, spelled
		// with Java escapes.
		if (Copyright_LorriVik_g3156._g3158(ref line, memberIndex, "AppendLine()", "append(\"\\r\\n\")"))
		{
			_g1618(ref line, "System.Text.StringBuilder", ref variableIndex, ref memberIndex);

			return;
		}
		// memberIndex points at the dot, so the replaced span runs from the dot through the
		// closing parenthesis. For example sb.AppendLine(name) becomes sb.append(name + "\r\n").
		if (memberIndex < line.Length && Copyright_LorriVik_g3686.Copyright_LorriVik_g3716(line, memberIndex, ".AppendLine(", false, true, true))
		{
			int open = line.IndexOf('(', memberIndex);
			int close = _g382._g390(line, open);

			if (close > -1)
			{
				string arg = _g382._g388(line, open, close);

				line = _g1003._g1005(line, memberIndex, 1 + close - memberIndex, ".append(" + arg + " + \"\\r\\n\")");

				_g1618(ref line, "System.Text.StringBuilder", ref variableIndex, ref memberIndex);
			}

			return;
		}

		if (Copyright_LorriVik_g3156._g3158(ref line, memberIndex, "Append", "append"))
		{
			_g1618(ref line, "System.Text.StringBuilder", ref variableIndex, ref memberIndex);

			return;
		}
		// A single argument is just renamed to append. With more, the first argument must pass
		// both quote checks, or the line is left alone; then the call becomes
		// append(String.format(...)) with the format text converted by _g1553.
		if (memberIndex < line.Length && Copyright_LorriVik_g3686.Copyright_LorriVik_g3716(line, memberIndex, ".AppendFormat(", false, true, true))
		{
			int open = line.IndexOf('(', memberIndex);
			int close = _g382._g390(line, open);

			if ( close > -1)
			{
				string callArguments = _g382._g387(line, open, close);
				if (callArguments.Length == 0)
				{
					return;
				}

				string[] argList = Copyright_LorriVik_g3686.Copyright_LorriVik_g3736(callArguments, ',', false);

				if (argList.Length == 1)
				{
					line = _g1003._g1005(line, memberIndex, ".AppendFormat".Length, ".append");
				}
				else
				{
					string formatString = argList[0].Trim();

					if (!_g1003._g1009(formatString, "\"") || !_g1003.Copyright_LorriVik_g1011(formatString, "\""))
					{
						return;
					}

					// Edits go from right to left: the extra ")" goes in at close first, then the
					// format text after open is replaced, and last the span from variableIndex
					// through open. Each step uses an index that the earlier edits, all lying
					// further right, have not shifted.
					line = line.Insert(close, ")");

					string convertedFormatString = _g1553(formatString);

					line = Copyright_LorriVik_g3686._g3733(line, formatString, convertedFormatString, false, false, true);

					line = _g1003._g1005(line, variableIndex, 1 + open - variableIndex, variableName + ".append(String.format(");
				}
			}

			return;
		}

		// Indexer-style get( and set( become the Java character accessors charAt( and setCharAt(.
		if (Copyright_LorriVik_g3156._g3158(ref line, memberIndex, "get(", "charAt("))
		{
			return;
		}

		if (Copyright_LorriVik_g3156._g3158(ref line, memberIndex, "set(", "setCharAt("))
		{
			return;
		}

		if (memberIndex < line.Length && Copyright_LorriVik_g3686.Copyright_LorriVik_g3716(line, memberIndex, ".Capacity", false, true, true))
		{
			// The index passed is memberIndex + 1, just past the dot. When _g3035 succeeds, _g3164
			// rewrites the member around ensureCapacity using the two strings it returned;
			// otherwise the member becomes the read call capacity().
			if (Copyright_LorriVik_g3026._g3035(line, "Capacity", memberIndex + 1, out string behindString, out string aheadString))
			{
				Copyright_LorriVik_g3156._g3164(ref line, "Capacity", memberIndex + 1, aheadString, behindString, "ensureCapacity");
			}
			else
			{
				Copyright_LorriVik_g3156._g3158(ref line, memberIndex, "Capacity", "capacity()");
			}

			return;
		}

		if (memberIndex < line.Length && Copyright_LorriVik_g3686.Copyright_LorriVik_g3716(line, memberIndex, ".EnsureCapacity(", false, true, true))
		{
			// Converted only when variableName + ".EnsureCapacity(" matches at index 0 of the
			// line; in any other position the call is returned unchanged.
			if (Copyright_LorriVik_g3686.Copyright_LorriVik_g3716(line, 0, variableName + ".EnsureCapacity(", true, true, true))
			{
				Copyright_LorriVik_g3156._g3158(ref line, memberIndex, "EnsureCapacity", "ensureCapacity");
			}

			return;
		}

		// The ToString() hop is dropped, since the rewritten indexOf is called on the builder
		// directly.
		if (Copyright_LorriVik_g3156._g3158(ref line, memberIndex, "ToString().IndexOf", "indexOf"))
		{
			return;
		}

		if (memberIndex < line.Length && Copyright_LorriVik_g3686.Copyright_LorriVik_g3716(line, memberIndex, ".Length", false, true, true))
		{
			// Same split as Capacity: _g3164 with setLength when _g3035 succeeds, otherwise a
			// plain length() call.
			if (Copyright_LorriVik_g3026._g3035(line, "Length", memberIndex + 1, out string behindString, out string aheadString))
			{
				Copyright_LorriVik_g3156._g3164(ref line, "Length", memberIndex + 1, aheadString, behindString, "setLength");
			}
			else
			{
				Copyright_LorriVik_g3156._g3158(ref line, memberIndex, "Length", "length()");
			}

			return;
		}

		// C# Remove takes a start and a count, while Java delete takes a start and an exclusive
		// end, so the second argument is turned into start + count. Calls with other than two
		// arguments are not rewritten, but _g1618 still runs.
		if (memberIndex < line.Length && Copyright_LorriVik_g3686.Copyright_LorriVik_g3716(line, memberIndex, ".Remove(", false, true, true))
		{
			int open = line.IndexOf('(', memberIndex);
			int close = _g382._g390(line, open);

			if (close > -1)
			{
				string callArguments = _g382._g387(line, open, close);
				if (callArguments.Length > 0)
				{
					string[] argList = Copyright_LorriVik_g3686.Copyright_LorriVik_g3736(callArguments, ',', false);

					// A literal count of 1 is tested first, so Remove(2, 1) becomes
					// deleteCharAt(2) rather than delete(2, 3).
					if (argList.Length == 2 && argList[1].Trim() == "1")
					{
						string arg = argList[0].Trim();
						line = _g1003._g1005(line, memberIndex, 1 + close - memberIndex, ".deleteCharAt(" + arg + ")");
					}
					else if (argList.Length == 2)
					{
						string arg2;
						_g418 literalType;

						// Two int literals are summed here, so Remove(2, 3) becomes delete(2, 5).
						// A start of "0" makes the end equal the count, a count of "0" makes it
						// equal the start, and any other pair is written as the text "start +
						// count".
						if (_g3177.Copyright_LorriVik_g3181(argList[0].Trim(), out literalType) && literalType == _g418.Int && _g3177.Copyright_LorriVik_g3181(argList[1].Trim(), out literalType) && literalType == _g418.Int)
						{
							arg2 = (_g3177._g3204(argList[0].Trim()) + _g3177._g3204(argList[1].Trim())).ToString();
						}
						else if (argList[0].Trim() == "0")
						{
							arg2 = argList[1].Trim();
						}
						else if (argList[1].Trim() == "0")
						{
							arg2 = argList[0].Trim();
						}
						else
						{
							arg2 = argList[0].Trim() + " + " + argList[1].Trim();
						}

						line = _g1003._g1005(line, memberIndex, 1 + close - memberIndex, ".delete(" + argList[0].Trim() + ", " + arg2 + ")");
					}

					_g1618(ref line, "System.Text.StringBuilder", ref variableIndex, ref memberIndex);
				}
			}

			return;
		}
	}

	public static void ConvertMemberAccess(ref string line, string variableName, ref int start, ref int end, string typeName)
	{
		Copyright_LorriVik_g1611(ref line, variableName, ref start, ref end, typeName);
	}

	/// <summary>
	/// Message returns at once. The InnerException rewrite does not return, so the checks after it
	/// read the line as that call left it and can finish a chained access such as
	/// InnerException.Message, or InnerException.InnerException, in the same call.
	/// </summary>
	public static void ConvertExceptionMember(ref string line, int memberIndex)
	{
		if (Copyright_LorriVik_g3156._g3158(ref line, memberIndex, "Message", "getMessage()"))
		{
			return;
		}

		Copyright_LorriVik_g3156._g3158(ref line, memberIndex, "InnerException", "getCause()");

		if (Copyright_LorriVik_g3156._g3158(ref line, memberIndex, "getCause().Message", "getCause().getMessage()"))
		{
			return;
		}

		Copyright_LorriVik_g3156._g3158(ref line, memberIndex, "getCause().InnerException", "getCause().getCause()");
	}
}
}
