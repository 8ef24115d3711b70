/*
 * Declares the shared, string-keyed lookup state of a static conversion table class: dictionaries
 * from names to TypeMapping or MemberMapping, ordered name lists, and hash sets for membership
 * checks. Every field is static readonly, so each can be assigned only by an initializer or the
 * static constructor, and it keeps the same reference afterward while the collection's contents
 * stay mutable.
 */
using System.Collections.Generic;

internal static partial class ConversionTables
{
    /// <summary>
    /// Holds false, the bool default, unless assigned during type initialization; because it is
    /// readonly it cannot change after that.
    /// </summary>
    private static readonly bool Initialized;
    private static readonly Dictionary<string, TypeMapping> SystemTypeMappings;
    private static readonly Dictionary<string, TypeMapping> CollectionTypeMappings;
    private static readonly Dictionary<string, TypeMapping> GenericTypeMappings;
    private static readonly Dictionary<string, TypeMapping> InterfaceTypeMappings;
    private static readonly Dictionary<string, TypeMapping> ExceptionTypeMappings;
    private static readonly Dictionary<string, TypeMapping> AttributeTypeMappings;
    private static readonly Dictionary<string, TypeMapping> DelegateTypeMappings;
    private static readonly Dictionary<string, TypeMapping> StreamTypeMappings;
    private static readonly List<string> NamespaceNames;
    private static readonly List<ImportEntry> ImportEntries;
    private static readonly List<string> ImportNames;
    private static readonly List<string> StaticImportNames;
    private static readonly List<string> WrapperTypeNames;
    private static readonly List<string> PrimitiveTypeNames;
    private static readonly List<string> ValueTypeNames;
    /// <summary>
    /// Hash sets give constant-time membership tests and store each name once, unlike the lists
    /// above, which keep insertion order and allow duplicates.
    /// </summary>
    private static readonly HashSet<string> JavaKeywords;
    private static readonly HashSet<string> CSharpKeywords;
    private static readonly HashSet<string> ReservedTypeNames;
    private static readonly HashSet<string> ReservedMemberNames;
    private static readonly HashSet<string> UnsignedTypeNames;
    private static readonly HashSet<string> NumericTypeNames;
    private static readonly Dictionary<string, TypeMapping> AliasTypeMappings;
    private static readonly Dictionary<string, MemberMapping> MethodMappings;
    private static readonly Dictionary<string, MemberMapping> PropertyMappings;
    private static readonly Dictionary<string, MemberMapping> FieldMappings;
    private static readonly Dictionary<string, MemberMapping> OperatorMappings;
    private static readonly Dictionary<string, TypeMapping> QualifiedTypeMappings;
    /// <summary>
    /// The IReadOnlyList type exposes only indexing, Count and enumeration, so code using these
    /// fields cannot add or remove names through them.
    /// </summary>
    private static readonly IReadOnlyList<string> StringMethodNames;
    private static readonly IReadOnlyList<string> MathMethodNames;
    private static readonly IReadOnlyList<string> ConvertMethodNames;
    private static readonly IReadOnlyList<string> ConsoleMethodNames;
    private static readonly IReadOnlyList<string> CollectionMethodNames;
    private static readonly IReadOnlyList<string> DictionaryMethodNames;
    private static readonly IReadOnlyList<string> ListMethodNames;
    private static readonly IReadOnlyList<string> ObjectMethodNames;
    private static readonly IReadOnlyList<string> EnumerableMethodNames;
    private static readonly IReadOnlyList<string> ThreadingMethodNames;
    private static readonly IReadOnlyList<string> FileMethodNames;
    private static readonly IReadOnlyList<char> SeparatorChars;

    /// <summary>
    /// This get-only auto-property can be set only during type initialization, and callers get a
    /// read-only view with no way to replace the list.
    /// </summary>
    public static IReadOnlyList<string> KnownNamespaces
    {
        get;
    }
}
