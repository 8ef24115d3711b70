/*
 * Translates .NET library type and member names into Java equivalents for a source converter. The
 * static constructor fills two lookup dictionaries before any member runs. GetJavaLibraryElement
 * answers single-name queries from them. AdjustLibraryElements rewrites whole code text with them.
 * The other public methods rewrite member usages for specific types (Thread, StringBuilder,
 * exceptions, Marshal.SizeOf, extension methods), editing the code string in place through ref
 * parameters and stopping early when App.CancelRequested is set. Behaviour is steered by
 * Options.JavaConversion flags and by whether App reports VB or C# source.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

/// <summary>
/// This class contains information about various elements from the Java libraries.
/// </summary>
static partial class JavaLibrary
{
    public const string CloneMethodName = "clone";

    #region Getting Java library elements

    /// <summary>
    /// Returns the Java library element that corresponds to the specified CSharp library element name,
    /// or returns an empty string if there is not a corresponding Java library element.
    /// </summary>
    public static string GetJavaLibraryElement(string name)
    {
        // Date types are checked first because LibraryElements has no DateTime or DayOfWeek entry;
        // their target depends on the options. With Java 8 features on, "DateTime" gives
        // java.time.LocalDateTime. With only the user-defined time option on, it gives
        // java.util.Date. DayOfWeek is mapped only in the Java 8 case. With neither option, both
        // names fall through to the dictionaries and end up as "".
        if (Options.JavaConversion.IncludeJava8Features)
        {
            switch (name)
            {
                case "System.DateTime":
                case "DateTime":
                    return "java.time.LocalDateTime";
                case "System.DayOfWeek":
                case "DayOfWeek":
                    return "java.time.DayOfWeek";
            }
        }
        else if (Options.JavaConversion.IncludeUserDefinedTimePackageClasses)
        {
            if (name == "System.DateTime" || name == "DateTime")
                return "java.util.Date";
        }

        // An exact full .NET name is tried first, then a bare short name. For example,
        // "Dictionary" resolves through ShortNameLookup to
        // "System.Collections.Generic.Dictionary". In both cases the name as given is what gets
        // passed to GetJavaName.
        if (LibraryElements.ContainsKey(name))
            return LibraryElements[name].GetJavaName(name);

        if (ShortNameLookup.ContainsKey(name))
        {
            string fullName = ShortNameLookup[name];
            return LibraryElements[fullName].GetJavaName(name);
        }

        // An empty string, not null, means no Java counterpart.
        return "";
    }
    /// <summary>
    /// Java names of collection types, kept separate from the element map.
    /// </summary>
    static readonly List<string> CollectionTypeNames = new List<string>()
    { 
        "java.util.ArrayList",
        "java.util.List",
        "java.util.Collection",
        "java.util.Map",
        "java.util.HashMap",
        "java.util.Hashtable",
        "java.util.TreeMap"
    };

    /// <summary>
    /// Keyed by the full .NET name, such as "System.Collections.Generic.List". Each value carries
    /// the short name, the Java name and the generic flags.
    /// </summary>
    static readonly Dictionary<string, LibraryElement> LibraryElements = new Dictionary<string, LibraryElement>();
    /// <summary>
    /// Maps a short .NET name to the full name that first registered it. A later type with the same
    /// short name is never reachable through this lookup.
    /// </summary>
    static readonly Dictionary<string, string> ShortNameLookup = new Dictionary<string, string>();

    /// <summary>
    /// A live view of the dictionary's values, so it reflects the elements as registered by the
    /// static constructor.
    /// </summary>
    public static Dictionary<string, LibraryElement>.ValueCollection AllLibraryElements { get { return LibraryElements.Values; } }

    /// <summary>
    /// Registers one mapping. Every call here passes a dotted name: text before the last dot is the
    /// namespace, text after it is the short name. A full name that is already registered is
    /// ignored, so the first registration wins.
    /// </summary>
    static void AddLibraryElement(string dotNetName, string javaName, bool isGeneric, bool sharesNameWithNonGeneric = false)
    {
        // dotNetName is the full name of the item in the CSharp library
        // javaName is the name of the item in the Java library

        int lastDot = dotNetName.LastIndexOf('.');

        string namespaceName = dotNetName.Substring(0, lastDot);
        string shortName = dotNetName.Substring(lastDot + 1);

        // Entries with an empty namespace or short name are skipped. For
        // "System.Collections.Generic.List", the namespace is "System.Collections.Generic" and the
        // short name is "List".
        if (namespaceName.Length > 0 && shortName.Length > 0 && !LibraryElements.ContainsKey(dotNetName))
        {
            LibraryElements.Add(dotNetName, new LibraryElement(dotNetName, shortName, javaName, isGeneric, sharesNameWithNonGeneric));

            // Call order decides short-name ownership. "Queue" is first added by
            // System.Collections.Generic.Queue, so the non-generic System.Collections.Queue
            // registered right after it gets no short-name entry. Stack, ICollection, IComparer,
            // IEnumerable, IDictionary, IEnumerator and IList work the same way.
            if (!ShortNameLookup.ContainsKey(shortName))
            {
                // For VB source, short names that VbLibrary.IsVbType accepts are kept out, and so
                // is "Collection". Those bare words then do not resolve through ShortNameLookup;
                // only their full names do.
                if (App.IsVbSource)
                {
                    if (!VbLibrary.IsVbType(shortName) && shortName != "Collection")
                    {
                        ShortNameLookup.Add(shortName, dotNetName);
                    }
                }
                else
                {
                    ShortNameLookup.Add(shortName, dotNetName);
                }
            }
        }
    }

    #region Library Elements Map

    /// <summary>
    /// This library elements map is arranged so that the CSharp items appear on the left-hand side,
    /// and the Java items arranged in columnar format on the right-hand side in the ADD methods below.
    /// </summary>
    static void AddLibraryElements()
    {
        #region add elements to the LibraryElements dictionary and ShortNameLookup dictionary

        #region classes

        AddLibraryElement("System.Collections.ObjectModel.Collection", "java.util.AbstractList", true);
        AddLibraryElement("System.Collections.ArrayList", "java.util.ArrayList", false);
        AddLibraryElement("System.Collections.Generic.Dictionary", "java.util.HashMap", true);
        AddLibraryElement("System.Collections.Concurrent.ConcurrentDictionary", "java.util.concurrent.ConcurrentHashMap", true);
        AddLibraryElement("System.Collections.Generic.SortedDictionary", "java.util.TreeMap", true);
        AddLibraryElement("System.Collections.Generic.HashSet", "java.util.HashSet", true);
        AddLibraryElement("System.Collections.Hashtable", "java.util.Hashtable", false);
        AddLibraryElement("System.Collections.Generic.KeyValuePair", "java.util.Map.Entry", true);
        AddLibraryElement("System.Collections.DictionaryEntry", "java.util.Map.Entry", false);
        AddLibraryElement("System.Collections.Generic.LinkedList", "java.util.LinkedList", true);
        AddLibraryElement("System.Collections.Generic.List", "java.util.ArrayList", true);
        // Passing true for sharesNameWithNonGeneric marks generic types whose short name is also
        // used by a non-generic type registered on the next line.
        AddLibraryElement("System.Collections.Generic.Queue", "java.util.LinkedList", true, true);
        AddLibraryElement("System.Collections.Queue", "java.util.LinkedList", false);
        AddLibraryElement("System.Collections.Generic.Stack", "java.util.Stack", true, true);
        AddLibraryElement("System.Collections.Stack", "java.util.Stack", false);
        AddLibraryElement("System.Collections.Generic.SortedSet", "java.util.TreeSet", true);
        AddLibraryElement("System.IDisposable", "java.io.Closeable", false);

        #endregion

        #region interfaces

        AddLibraryElement("System.ICloneable", "Cloneable", false);
        AddLibraryElement("System.Collections.Generic.ISet", "java.util.Set", true);
        AddLibraryElement("System.IComparable", "java.lang.Comparable", false);
        AddLibraryElement("System.Collections.Generic.ICollection", "java.util.Collection", true, true);
        AddLibraryElement("System.Collections.ICollection", "java.util.Collection", false);
        AddLibraryElement("System.Collections.Generic.IComparer", "java.util.Comparator", true, true);
        AddLibraryElement("System.Collections.IComparer", "java.util.Comparator", false);
        AddLibraryElement("System.Collections.Generic.IEnumerable", "java.lang.Iterable", true, true);
        AddLibraryElement("System.Collections.IEnumerable", "java.lang.Iterable", false);
        AddLibraryElement("System.Collections.Generic.IDictionary", "java.util.Map", true, true);
        AddLibraryElement("System.Collections.IDictionary", "java.util.Map", false);
        AddLibraryElement("System.Collections.Generic.IEnumerator", "java.util.Iterator", true, true);
        AddLibraryElement("System.Collections.IEnumerator", "java.util.Iterator", false);
        AddLibraryElement("System.Collections.Generic.IList", "java.util.List", true, true);
        AddLibraryElement("System.Collections.IList", "java.util.List", false);

        #endregion

        #region structs

        AddLibraryElement("System.Globalization.UnicodeCategory", "sbyte", false);

        #endregion

        #region delegates

        AddLibraryElement("System.Predicate", "java.util.function.Predicate", false);
        AddLibraryElement("System.Threading.ThreadStart", "java.lang.Runnable", false);

        #endregion

        #region other types

        AddLibraryElement("System.Guid", "java.util.UUID", false);
        AddLibraryElement("System.Threading.CountdownEvent", "java.util.concurrent.CountDownLatch", false);
        AddLibraryElement("System.Numerics.BigInteger", "java.math.BigInteger", false);
        AddLibraryElement("System.Collections.BitArray", "java.util.BitSet", false);

        AddLibraryElement("System.Random", "java.util.Random", false);

        AddLibraryElement("System.Text.StringBuilder", "StringBuilder", false);

        AddLibraryElement("System.Threading.Thread", "Thread", false);

        #region exceptions

        // Several .NET exceptions map to the same Java class. For example, NotSupportedException
        // and NotImplementedException both become UnsupportedOperationException, and
        // ArgumentOutOfRangeException and IndexOutOfRangeException both become
        // IndexOutOfBoundsException.
        AddLibraryElement("System.Exception", "RuntimeException", false);

        AddLibraryElement("System.ApplicationException", "RuntimeException", false);
        AddLibraryElement("System.FormatException", "NumberFormatException", false);
        AddLibraryElement("System.InvalidOperationException", "IllegalStateException", false);
        AddLibraryElement("System.InvalidCastException", "ClassCastException", false);
        AddLibraryElement("System.NullReferenceException", "NullPointerException", false);
        AddLibraryElement("System.NotSupportedException", "UnsupportedOperationException", false);
        AddLibraryElement("System.NotImplementedException", "UnsupportedOperationException", false);
        AddLibraryElement("System.ArgumentException", "IllegalArgumentException", false);
        AddLibraryElement("System.ArgumentNullException", "NullPointerException", false);
        AddLibraryElement("System.ArgumentOutOfRangeException", "IndexOutOfBoundsException", false);
        AddLibraryElement("System.OutOfMemoryException", "OutOfMemoryError", false);
        AddLibraryElement("System.IndexOutOfRangeException", "IndexOutOfBoundsException", false);
        AddLibraryElement("System.MissingMethodException", "NoSuchMethodError", false);

        #endregion

        #region file system

        AddLibraryElement("System.IO.FileInfo", "java.io.File", false);
        AddLibraryElement("System.IO.DirectoryInfo", "java.io.File", false);

        #endregion

        #region reflection

        AddLibraryElement("System.Type", "java.lang.Class", false);
        AddLibraryElement("System.Reflection.FieldInfo", "java.lang.reflect.Field", false);
        AddLibraryElement("System.Reflection.MethodInfo", "java.lang.reflect.Method", false);
        AddLibraryElement("System.Reflection.ConstructorInfo", "java.lang.reflect.Constructor", false);

        #endregion

        #endregion

        #endregion
    }

    #endregion

    #endregion

    /// <summary>
    /// Each entry pairs a .NET Convert method with a type keyword and a Java parse call. The
    /// unsigned entries name parse classes that are not part of the Java standard library.
    /// </summary>
    static readonly List<ConversionMethodInfo> ConvertMethods = new List<ConversionMethodInfo>()
    {
        new ConversionMethodInfo("Convert.ToBoolean", "boolean", "Boolean.parseBoolean"),
        new ConversionMethodInfo("Convert.ToByte", "byte", "Byte.parseByte"),
        new ConversionMethodInfo("Convert.ToSByte", "sbyte", "SByte.parseSByte"),
        new ConversionMethodInfo("Convert.ToDouble", "double", "Double.parseDouble"),
        new ConversionMethodInfo("Convert.ToInt32", "int", "Integer.parseInt"),
        new ConversionMethodInfo("Convert.ToInt64", "long", "Long.parseLong"),
        new ConversionMethodInfo("Convert.ToInt16", "short", "Short.parseShort"),
        new ConversionMethodInfo("Convert.ToUInt32", "uint", "UInteger.parseUInt"),
        new ConversionMethodInfo("Convert.ToUInt64", "ulong", "ULong.parseULong"),
        new ConversionMethodInfo("Convert.ToUInt16", "ushort", "UShort.parseUShort"),
        new ConversionMethodInfo("Convert.ToSingle", "float", "Float.parseFloat")
    };

    /// <summary>
    /// Translates UnicodeCategory member names to Java Character category constants. Most pairs
    /// differ only in case style. ClosePunctuation, OpenPunctuation, OtherNotAssigned and
    /// SpacingCombiningMark take differently worded Java names.
    /// </summary>
    static readonly Dictionary<string, string> UnicodeCategoryMap = new Dictionary<string, string>()
    {
        // key: All taken from the C# enumeration UnicodeCategory.
        // value: All taken from the CHARACTER.getType function.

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
    /// Mostly Java parse call names, plus the .NET "DateTime.Parse".
    /// </summary>
    static readonly string[] ParseMethodNames = new string[] { "Byte.parseByte", "Double.parseDouble", "Integer.parseInt", "Long.parseLong", "Short.parseShort", "Float.parseFloat", "DateTime.Parse" };

    /// <summary>
    /// Member names of object that every type inherits, mapped to their Java spelling.
    /// </summary>
    static readonly Dictionary<string, string> ObjectMethodMap = new Dictionary<string, string>()
    {
        // key: C# value
        // value: corresponding Java value

        { "ToString", "toString" },
        { "Equals", "equals" },
        { "GetHashCode", "hashCode" }
    };

    /// <summary>
    /// .NET string members whose Java counterpart differs only in name, such as ToLower becoming
    /// toLowerCase.
    /// </summary>
    static readonly Dictionary<string, string> StringMethodMap = new Dictionary<string, string>()
    {
        // key: C# value
        // value: corresponding Java value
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
    /// The lookup runs from Java charset to the .NET texts that produce it. Each spelling of a
    /// GetBytes call is listed literally, because matching is on text: a form not in its list is
    /// not recognised. UTF_16BE has only the two Encoding.BigEndianUnicode spellings.
    /// </summary>
    static readonly Dictionary<string, List<string>> CharsetEncodings = new Dictionary<string, List<string>>()
    {
        // key: represents the Java Charset usage for some character encodings
        // value: the equivalent C# GetBytes usages

        { "java.nio.charset.StandardCharsets.US_ASCII", new List<string> { "System.Text.Encoding.ASCII.GetBytes", "Encoding.ASCII.GetBytes", "System.Text.ASCIIEncoding.ASCII.GetBytes", "ASCIIEncoding.ASCII.GetBytes", "(new ASCIIEncoding()).GetBytes", "(new System.Text.ASCIIEncoding()).GetBytes" } },
        { "java.nio.charset.StandardCharsets.UTF_8", new List<string> { "System.Text.Encoding.UTF8.GetBytes", "Encoding.UTF8.GetBytes", "System.Text.UTF8Encoding.UTF8.GetBytes", "UTF8Encoding.UTF8.GetBytes", "(new UTF8Encoding()).GetBytes", "(new System.Text.UTF8Encoding()).GetBytes" } },
        { "java.nio.charset.StandardCharsets.UTF_16BE", new List<string> { "System.Text.Encoding.BigEndianUnicode.GetBytes", "Encoding.BigEndianUnicode.GetBytes" } },
        { "java.nio.charset.StandardCharsets.UTF_16LE", new List<string> { "System.Text.Encoding.Unicode.GetBytes", "Encoding.Unicode.GetBytes", "System.Text.UnicodeEncoding.Unicode.GetBytes", "UnicodeEncoding.Unicode.GetBytes", "(new UnicodeEncoding()).GetBytes", "(new System.Text.UnicodeEncoding()).GetBytes" } }
    };

    /// <summary>
    /// Method names treated as query operators.
    /// </summary>
    static readonly List<string> QueryMethodNames = new List<string>() { "Where", "OrderBy" };

    /// <summary>
    /// Assigned only in the static constructor, with a set that depends on the source language.
    /// </summary>
    static readonly HashSet<string> LinqMethodNames;

    /// <summary>
    /// Maps operators to Java BigDecimal method names, so that for example a + b can become
    /// a.add(b). There is no modulus or bitwise entry here.
    /// </summary>
    static readonly List<OperatorMethod> BigDecimalOperatorMethods = new List<OperatorMethod>()
    {
        new OperatorMethod(OperatorKind.OpAddition, "add", false),
        new OperatorMethod(OperatorKind.OpMultiply, "multiply", false),
        new OperatorMethod(OperatorKind.OpDivision, "divide", false),
        new OperatorMethod(OperatorKind.OpSubtraction, "subtract", false),
        new OperatorMethod(OperatorKind.OpUnaryNegation, "negate", false)
    };
    /// <summary>
    /// The BigInteger set adds bitwise, shift and modulus operators on top of the arithmetic ones.
    /// For example, ~ becomes not and % becomes remainder.
    /// </summary>
    static readonly List<OperatorMethod> BigIntegerOperatorMethods = new List<OperatorMethod>()
    {
        new OperatorMethod(OperatorKind.OpAddition, "add", false),
        new OperatorMethod(OperatorKind.OpMultiply, "multiply", false),
        new OperatorMethod(OperatorKind.OpDivision, "divide", false),
        new OperatorMethod(OperatorKind.OpSubtraction, "subtract", false),
        new OperatorMethod(OperatorKind.OpUnaryNegation, "negate", false),
        new OperatorMethod(OperatorKind.OpOnesComplement, "not", false),
        new OperatorMethod(OperatorKind.OpBitwiseAnd, "and", false),
        new OperatorMethod(OperatorKind.OpBitwiseOr, "or", false),
        new OperatorMethod(OperatorKind.OpExclusiveOr, "xor", false),
        new OperatorMethod(OperatorKind.OpLeftShift, "shiftLeft", false),
        new OperatorMethod(OperatorKind.OpRightShift, "shiftRight", false),
        new OperatorMethod(OperatorKind.OpModulus, "remainder", false)
    };

    /// <summary>
    /// Runs once before any static member is used, so both lookup dictionaries are filled before
    /// GetJavaLibraryElement or AdjustLibraryElements read them.
    /// </summary>
    static JavaLibrary()
    {
        AddLibraryElements();

        // The VB set uses "@Select", the other set "Select". If App reports neither VB nor C#
        // source, LinqMethodNames stays null.
        if (App.IsVbSource)
        {
            LinqMethodNames = new HashSet<string>() { "Aggregate", "All", "Any", "AsParallel", "Average", "Concat", "Count", "Distinct", "First", "ForEach", "Max", "Min", "OrderBy", "@Select", "Sum", "Take", "ToArray", "ToDictionary", "ToList", "Where" };
        }
        else if (App.IsCSharpSource)
        {
            LinqMethodNames = new HashSet<string>() { "Aggregate", "All", "Any", "AsParallel", "Average", "Concat", "Count", "Distinct", "First", "ForEach", "Max", "Min", "OrderBy", "Select", "Sum", "Take", "ToArray", "ToDictionary", "ToList", "Where" };
        }
    }

    #region AdjustLibraryElements

    /// <summary>
    /// Replaces library elements in the code with their Java counterparts.
    /// </summary>
    public static void AdjustLibraryElements(ref string code)
    {
        // VB's Date keyword is first rewritten to DateTime so that the DateTime handling below
        // covers it too.
        if (App.IsVbSource)
        {
            code = StringHelper.ReplaceAll(code, "Date", "DateTime", true, false);
        }

        // The qualified form is collapsed to "DateTime" first, so a single word search finds every
        // occurrence. Only positions that MemberConverter.IsTypeUsage accepts as a type usage are
        // replaced.
        if (Options.JavaConversion.IncludeJava8Features)
        {
            code = StringHelper.ReplaceAll(code, "System.DateTime", "DateTime", true, !App.IgnoresCase);

            int position = -1;

            // Each search starts one character after the last hit. A cancel request returns with
            // the code only partly converted.
            while ((position = StringHelper.IndexOfWord(code, "DateTime", position + 1, !App.IgnoresCase)) > -1)
            {
                if (App.CancelRequested)
                    return;

                if (MemberConverter.IsTypeUsage(code, position, "DateTime", false))
                {
                    code = StringHelper.ReplaceAt(code, position, "DateTime".Length, "java.time.LocalDateTime");

                    if (App.TrackUsedClasses)
                        UsedClasses.Add("LocalDateTime");
                }
            }

            // DayOfWeek goes through the same two steps as DateTime: collapse the qualified name,
            // then replace the type usages.
            code = StringHelper.ReplaceAll(code, "System.DayOfWeek", "DayOfWeek", true, !App.IgnoresCase);

            position = -1;

            while ((position = StringHelper.IndexOfWord(code, "DayOfWeek", position + 1, !App.IgnoresCase)) > -1)
            {
                if (App.CancelRequested)
                    return;

                if (MemberConverter.IsTypeUsage(code, position, "DayOfWeek", false))
                {
                    code = StringHelper.ReplaceAt(code, position, "DayOfWeek".Length, "java.time.DayOfWeek");
                    // Moves past the inserted name, whose last word is itself "DayOfWeek". The
                    // inserted text is 19 characters and position grows by 18, so with the +1 in
                    // the loop the next search starts at the first character after the insert.
                    position += "java.time.DayOfWeek".Length - 1;

                    if (App.TrackUsedClasses)
                        UsedClasses.Add("DayOfWeek");
                }
            }
        }
        else if (Options.JavaConversion.IncludeUserDefinedTimePackageClasses)
        {
            // Without Java 8 features, the user-defined time option maps DateTime to
            // java.util.Date in the same way. DayOfWeek is left for the generic pass below.
            code = StringHelper.ReplaceAll(code, "System.DateTime", "DateTime", true, !App.IgnoresCase);

            int position = -1;

            while ((position = StringHelper.IndexOfWord(code, "DateTime", position + 1, !App.IgnoresCase)) > -1)
            {
                if (App.CancelRequested)
                    return;

                if (MemberConverter.IsTypeUsage(code, position, "DateTime", false))
                {
                    code = StringHelper.ReplaceAt(code, position, "DateTime".Length, "java.util.Date");

                    if (App.TrackUsedClasses)
                        UsedClasses.Add("Date");
                }
            }
        }

        // Every registered element then rewrites its own occurrences through
        // LibraryElement.ReplaceInCode, whatever the date options were.
        foreach (string elementName in LibraryElements.Keys)
        {
            if (App.CancelRequested)
                return;

            LibraryElements[elementName].ReplaceInCode(ref code);
        }
    }

    #endregion

    #region ConvertExtensionMethodCalls

    /// <summary>
    /// Converts calls of extension methods into static calls on the class that declares them.
    /// </summary>
    public static void ConvertExtensionMethodCalls(ref string code, bool strict,
        Dictionary<string, List<ExtensionMethodInfo>> extensionMethods)
    {
        // With no known extension methods there is nothing to match, so the code is not scanned.
        if (extensionMethods.Count == 0)
            return;

        int dotIndex = -1;

        // Each dot is a possible member access. The identifier right after it is looked up by name
        // among the extension methods.
        while ((dotIndex = StringHelper.IndexOfCodeChar(code, '.', dotIndex + 1)) > -1) // Find the dot.
        {
            if (App.CancelRequested)
                return;

            int nameStart = dotIndex + 1;

            string methodName = IdentifierHelper.GetIdentifierAt(code, nameStart);

            // Candidates share the method name, so each one is tried in turn. The matcher for the
            // current source language decides whether the call's target, arguments and types fit,
            // and reports the target text and its span.
            if (methodName.Length != 0 && extensionMethods.TryGetValue(methodName, out List<ExtensionMethodInfo> candidates))
            {

                // Only the first candidate that matches is applied; the loop breaks right after
                // it.
                foreach (ExtensionMethodInfo method in candidates)
                {
                    bool converted = false;
                    int targetStart, targetEnd;
                    string target, targetType;

                    if ((App.IsVbSource && MethodCallMatcher.MatchesVbCall(code, method.Name,
                        nameStart, SearchScope.Global, false,
                        method.ParameterTypes, method.ParameterModifiers,
                        method.GenericParameters, out target,
                        out targetType, ConversionContext.Current.GetTypeNames(),
                        out targetStart, out targetEnd,
                        method.HasParamArray, false, strict, CodeOrigin.UserCode,
                        method.OptionalParameters, method.ReturnType, false))
                        ||
                       (App.IsCSharpSource && MethodCallMatcher.MatchesCSharpCall(code, method.Name,
                        nameStart, SearchScope.Global, false,
                        method.ParameterTypes, method.ParameterModifiers,
                        method.GenericParameters, out target,
                        out targetType, ConversionContext.Current.GetTypeNames(),
                        out targetStart, out targetEnd,
                        method.HasParamArray, strict, CodeOrigin.UserCode,
                        method.OptionalParameters, method.ReturnType, method.DeclaringType)))
                    {
                        converted = true;

                        // The call target becomes the first argument of the static call.

                        int openParen = code.IndexOf('(', nameStart);

                        // The call is rewritten in two steps. First the target is inserted as the
                        // first argument. Then the target text is replaced by the declaring class.
                        // For example, with class Ext, list.Sum(x) becomes list.Sum(list, x) and
                        // then Ext.Sum(list, x). Inserting first keeps targetStart valid, because
                        // the parenthesis lies after the target.
                        if (openParen > -1)
                        {
                            // An empty argument list takes the target alone, avoiding a trailing
                            // ", ".
                            if (Brackets.GetContents(code, openParen).Length > 0)
                            {
                                code = code.Insert(openParen + 1, target + ", ");
                            }
                            else
                            {
                                code = code.Insert(openParen + 1, target);
                            }
                            code = StringHelper.ReplaceAt(code, targetStart, target.Length,
                                method.QualifiedClassName);

                            dotIndex++;
                        }
                    }

                    // A match with no "(" after the name leaves the code as it was but still ends
                    // the candidate loop.
                    if (converted)
                        break;
                }
            }
        }
    }

    #endregion

    #region ConvertMarshalSizeOf

    /// <summary>
    /// Adjusts SIZE field usage as needed.
    /// </summary>
    public static void ConvertMarshalSizeOf(ref string code)
    {
        // Code without both a dot and a parenthesis cannot contain the call, so the scan is
        // skipped.
        if (code.IndexOf('.') == -1 || code.IndexOf('(') == -1)
            return;

        // When Marshal is imported, the short form is expanded so that the one fully qualified
        // pattern below finds every call.
        if (code.Contains("Marshal.SizeOf") && TypeHelper.IsImported("Marshal", "System.Runtime.InteropServices.Marshal"))
        {
            code = StringHelper.ReplaceAll(code, "Marshal.SizeOf", "System.Runtime.InteropServices.Marshal.SizeOf", true, true);
        }

        int position = -1;

        // The whole call, including its parentheses, is replaced only when the argument resolves
        // to a suitable built-in type. Otherwise the text stays and the search moves on.
        while ((position = StringHelper.IndexOfWord(code, "System.Runtime.InteropServices.Marshal.SizeOf(", position + 1, true)) > -1)
        {
            if (App.CancelRequested)
                return;

            int openParen = code.IndexOf('(', position);

            int closeParen = Brackets.FindClosing(code, openParen);

            if (closeParen > -1)
            {
                string argument = Brackets.GetContents(code, openParen, closeParen);

                BuiltInType argumentType = BuiltInType.None;

                {
                    // The argument is first read as a type name, such as "int". If that fails, the
                    // type of the argument as an expression is used, so a variable of a built-in
                    // type also works.
                    BuiltInType directType = TypeHelper.GetBuiltInType(argument);
                    if (directType != BuiltInType.None)
                    {
                        argumentType = directType;
                    }
                    else
                    {
                        string expressionType = TypeHelper.GetTypeOfExpression(argument, false);

                        if (expressionType.Length > 0)
                        {
                            BuiltInType resolvedType = TypeHelper.GetBuiltInType(expressionType);
                            if (resolvedType != BuiltInType.None)
                            {
                                argumentType = resolvedType;
                            }
                        }
                    }
                }

                if (argumentType != BuiltInType.None)
                {
                    // Because && binds tighter than ||, this reads as: numeric and not decimal, or
                    // else char. For example, an int argument becomes the wrapper name from
                    // JavaWrapperClasses followed by ".BYTES".
                    if (TypeHelper.IsNumeric(argumentType) && argumentType != BuiltInType.Decimal || argumentType == BuiltInType.Char)
                    {
                        string wrapperName = JavaWrapperClasses.GetWrapperName(argumentType);
                        if (wrapperName.Length > 0)
                            code = StringHelper.ReplaceAt(code, position, 1 + closeParen - position, wrapperName + ".BYTES");
                    }
                }
            }
        }
    }

    #endregion

    #region AppendAssemblyInfoClass

    /// <summary>
    /// Writes an AssemblyInfo class holding the given lines.
    /// </summary>
    public static void AppendAssemblyInfoClass(List<string> assemblyInfoLines, StringBuilder output)
    {
        // Nothing is written unless the option is set and there is at least one line.
        if (Options.General.IncludeAssemblyInfoClass && assemblyInfoLines.Count > 0)
        {
            output.Append("\r\n\r\npublic final class AssemblyInfo");
            output.Append("\r\n{");
            foreach (string line in assemblyInfoLines)
            {
                // Lines are written with CRLF breaks and one Formatting.Indent, inside a final
                // class named AssemblyInfo.
                output.Append("\r\n" + Formatting.Indent + line);
            }
            output.Append("\r\n}");
            output.Append("\r\n");
        }
    }

    #endregion

    #region ConvertThreadMember

    /// <summary>
    /// Replaces CSharp-specific Thread items with their Java equivalents.
    /// </summary>
    public static void ConvertThreadMember(ref string code, int position)
    {
        // The attempts are tried in order and the first successful replacement returns. Abort()
        // has no same-named counterpart and becomes stop(). "Join(" matches whatever arguments
        // follow.
        if (MemberConverter.ReplaceMember(ref code, position, "IsAlive", "isAlive()"))
            return;

        if (MemberConverter.ReplaceMember(ref code, position, "Join(", "join("))
            return;

        if (MemberConverter.ReplaceMember(ref code, position, "Interrupt()", "interrupt()"))
            return;

        if (MemberConverter.ReplaceMember(ref code, position, "Suspend()", "suspend()"))
            return;

        if (MemberConverter.ReplaceMember(ref code, position, "Resume()", "resume()"))
            return;

        // In VB source the escaped form "@Resume()" is also recognised.
        if (App.IsVbSource && MemberConverter.ReplaceMember(ref code, position, "@Resume()", "resume()"))
            return;

        // Start() is the last attempt. Its result is not needed because nothing follows it.
        if (MemberConverter.ReplaceMember(ref code, position, "Abort()", "stop()"))
            return;

        MemberConverter.ReplaceMember(ref code, position, "Start()", "start()");
    }

    #endregion

    #region InsertCastAfterObjectCast

    /// <summary>
    /// When the identifier is preceded by "(Object)", a cast to typeName is inserted right before
    /// it. For example, (Object)x with typeName Foo becomes (Object)(Foo)x.
    /// </summary>
    public static void InsertCastAfterObjectCast(ref string code, string identifier,
        string typeName, ref int start, ref int end)
    {
        if (StringHelper.IsPrecededBy(code, start - 1, "(Object)", true, true, true))
        {
            code = StringHelper.ReplaceAt(code, start, identifier.Length, "(" + typeName + ")" + identifier);

            // start and end are shifted to span the identifier again. With typeName Foo, start
            // grows by 5 and end is start plus the identifier's length.
            start = start + ("(".Length + typeName.Length + ")".Length);
            end = start + identifier.Length;
        }
    }

    #endregion

    #region StringBuilder

    /// <summary>
    /// Replaces CSharp-specific StringBuilder items with their Java equivalents.
    /// </summary>
    public static void ConvertStringBuilderMember(ref string code, string variableName, int variableStart, int dotPosition)
    {
        // Clear() maps to setLength(0), which empties a Java StringBuilder. The checks run in
        // order and each branch returns after its own pattern.
        if (MemberConverter.ReplaceMember(ref code, dotPosition, "Clear()", "setLength(0)"))
            return;

        if (MemberConverter.ReplaceMember(ref code, dotPosition, "Insert", "insert"))
            return;

        // The empty AppendLine() form is tried before the form with an argument, so the argument
        // branch only sees calls that have one.
        if (MemberConverter.ReplaceMember(ref code, dotPosition, "AppendLine()", "append(\"\\r\\n\")"))
            return;

        if (dotPosition < code.Length && StringHelper.IsAt(code, dotPosition, ".AppendLine(", false, true, true))
        {
            int openParen = code.IndexOf('(', dotPosition);

            int closeParen = Brackets.FindClosing(code, openParen);

            if (closeParen > -1)
            {
                string argument = Brackets.GetContents(code, openParen, closeParen);
                // The line break is concatenated onto the argument: sb.AppendLine(name) becomes
                // sb.append(name + "\r\n").
                code = StringHelper.ReplaceAt(code, dotPosition, 1 + closeParen - dotPosition, ".append(" + argument + " + \"\\r\\n\")");
            }

            return;
        }

        if (MemberConverter.ReplaceMember(ref code, dotPosition, "Append", "append"))
            return;


        // AppendFormat becomes append(String.format(...)). A call without arguments, or whose
        // first argument is not a quoted literal, is left unchanged.
        if (dotPosition < code.Length && StringHelper.IsAt(code, dotPosition, ".AppendFormat(", false, true, true))
        {
            int openParen = code.IndexOf('(', dotPosition);

            int closeParen = Brackets.FindClosing(code, openParen);

            if (closeParen > -1)
            {
                string argumentList = Brackets.GetArgumentList(code, openParen, closeParen);

                if (argumentList.Length == 0)
                    return;

                string[] arguments = StringHelper.SplitOutsideBrackets(argumentList, ',', false);
                // For example, sb.AppendFormat(x) becomes sb.append(x).
                if (arguments.Length == 1)
                { // In C#, the method AppendFormat allows for an object value without a format specification, yet this is not true in Java.
                    // Since there is no format specification, convert it to the C# Append method.
                    code = StringHelper.ReplaceAt(code, dotPosition, ".AppendFormat".Length, ".append");
                    return;
                }

                string formatString = arguments[0].Trim();

                if (!TextHelper.StartsWith(formatString, "\"") || !TextHelper.EndsWith(formatString, "\""))
                    return;

                // insert an end parenthesis before the closing parenthesis
                code = code.Insert(closeParen, ")");

                // The ")" inserted at closeParen closes the String.format( opened below. It comes
                // after openParen and the format string, so their offsets stay valid for the next
                // two replacements. The literal itself is rewritten by ConvertFormatString.
                string javaFormatString = ConvertFormatString(formatString);

                code = StringHelper.ReplaceFirst(code, formatString, javaFormatString, false, false, true);

                // Everything from the variable through "(" is replaced. For example,
                // sb.AppendFormat("{0}", x) becomes sb.append(String.format(<converted literal>,
                // x)).
                code = StringHelper.ReplaceAt(code, variableStart, 1 + openParen - variableStart,
                   variableName + ".append(String.format(");
            }

            return;
        }

        // Indexer reads and writes already in get( and set( form become charAt( and setCharAt(.
        if (MemberConverter.ReplaceMember(ref code, dotPosition, "get(", "charAt("))
            return;

        if (MemberConverter.ReplaceMember(ref code, dotPosition, "set(", "setCharAt("))
            return;

        // Assigning Capacity becomes an ensureCapacity call. Reading it becomes capacity().
        if (dotPosition < code.Length && StringHelper.IsAt(code, dotPosition, ".Capacity", false, true, true))
        {
            if (MemberConverter.IsPropertyAssignment(code, "Capacity", dotPosition + 1, out string leftPart, out string rightPart))
            {
                MemberConverter.ConvertPropertyAssignment(ref code, "Capacity", dotPosition + 1, rightPart, leftPart, "ensureCapacity");
                return;
            }
            MemberConverter.ReplaceMember(ref code, dotPosition, "Capacity", "capacity()");
            return;
        }

        if (dotPosition < code.Length && StringHelper.IsAt(code, dotPosition, ".EnsureCapacity(", false, true, true))
        {
            // Java's ensureCapacity returns void, while the .NET method returns an int. So the
            // call is renamed only when it stands at the very start of the code; other uses stay
            // as they are.
            if (StringHelper.IsAt(code, 0, variableName + ".EnsureCapacity(", true, true, true))
            {
                MemberConverter.ReplaceMember(ref code, dotPosition, "EnsureCapacity", "ensureCapacity");
            }
            return;
        }

        // Java StringBuilder has its own indexOf, so the ToString() step is dropped.
        if (MemberConverter.ReplaceMember(ref code, dotPosition, "ToString().IndexOf", "indexOf"))
            return;

        // Assigning Length becomes setLength. Reading it becomes length().
        if (dotPosition < code.Length && StringHelper.IsAt(code, dotPosition, ".Length", false, true, true))
        {
            if (MemberConverter.IsPropertyAssignment(code, "Length", dotPosition + 1, out string leftPart, out string rightPart))
            {
                MemberConverter.ConvertPropertyAssignment(ref code, "Length", dotPosition + 1, rightPart, leftPart, "setLength");
                return;
            }
            MemberConverter.ReplaceMember(ref code, dotPosition, "Length", "length()");
            return;
        }

        // .NET Remove takes a start and a length, while Java delete takes a start and an exclusive
        // end. Only the two-argument form is rewritten.
        if (dotPosition < code.Length && StringHelper.IsAt(code, dotPosition, ".Remove(", false, true, true))
        {
            int openParen = code.IndexOf('(', dotPosition);

            int closeParen = Brackets.FindClosing(code, openParen);

            if (closeParen > -1)
            {
                string argumentList = Brackets.GetArgumentList(code, openParen, closeParen);
                if (argumentList.Length > 0)
                {
                    string[] arguments = StringHelper.SplitOutsideBrackets(argumentList, ',', false);
                    // A length of literal 1 removes one character, so it becomes deleteCharAt. For
                    // example, Remove(i, 1) becomes deleteCharAt(i).
                    if (arguments.Length == 2 && arguments[1].Trim() == "1")
                    {
                        string index = arguments[0].Trim();
                        code = StringHelper.ReplaceAt(code, dotPosition, 1 + closeParen - dotPosition, ".deleteCharAt(" + index + ")");
                    }
                    else if (arguments.Length == 2)
                    {
                        string endIndex;
                        BuiltInType startType, lengthType;
                        // Two int literals are added up at conversion time. For example, Remove(2,
                        // 3) becomes delete(2, 5).
                        if (LiteralHelper.TryGetLiteralType(arguments[0].Trim(), out startType) &&
                                startType == BuiltInType.Int
                            && LiteralHelper.TryGetLiteralType(arguments[1].Trim(), out lengthType) &&
                                lengthType == BuiltInType.Int)
                        {
                            endIndex = (LiteralHelper.ParseIntLiteral(arguments[0].Trim()) +
                                LiteralHelper.ParseIntLiteral(arguments[1].Trim())).ToString();
                        }
                        else if (arguments[0].Trim() == "0")
                        {
                            // A start of 0 makes the end equal to the length: Remove(0, n) becomes
                            // delete(0, n).
                            endIndex = arguments[1].Trim();
                        }
                        else if (arguments[1].Trim() == "0")
                        {
                            // A length of 0 makes the end equal to the start: Remove(i, 0) becomes
                            // delete(i, i), which removes nothing.
                            endIndex = arguments[0].Trim();
                        }
                        else
                        {
                            // Otherwise the end is written as a sum: Remove(i, n) becomes
                            // delete(i, i + n).
                            endIndex = arguments[0].Trim() + " + " + arguments[1].Trim();
                        }

                        code = StringHelper.ReplaceAt(code, dotPosition, 1 + closeParen - dotPosition, ".delete(" + arguments[0].Trim() + ", " + endIndex + ")");
                    }
                }
            }

            return;
        }
    }

    #endregion

    #region Stack & Queue

    /// <summary>
    /// Forwards every argument unchanged to ConvertStackOrQueueItem. start and end are passed by
    /// ref, so that method's adjustments reach the caller.
    /// </summary>
    public static void ConvertStackQueueMember(ref string code, string variableName, ref int start,
        ref int end, string typeName)
    {
        ConvertStackOrQueueItem(ref code, variableName, ref start, ref end, typeName);
    }

    #endregion

    #region ConvertExceptionMember

    /// <summary>
    /// Converts C# exception items to their Java equivalents.
    /// </summary>
    public static void ConvertExceptionMember(ref string code, int position)
    {
        // If the member is Message, replacing it ends the work. Otherwise InnerException is
        // replaced, and the checks below then handle one member chained after the resulting
        // getCause().
        if (MemberConverter.ReplaceMember(ref code, position, "Message", "getMessage()"))
            return;

        MemberConverter.ReplaceMember(ref code, position, "InnerException", "getCause()");

        // For example, ex.InnerException.Message first becomes ex.getCause().Message and then
        // ex.getCause().getMessage(). Likewise, ex.InnerException.InnerException becomes
        // ex.getCause().getCause().
        if (MemberConverter.ReplaceMember(ref code, position, "getCause().Message", "getCause().getMessage()"))
            return;

        MemberConverter.ReplaceMember(ref code, position, "getCause().InnerException", "getCause().getCause()");
    }

    #endregion
}
