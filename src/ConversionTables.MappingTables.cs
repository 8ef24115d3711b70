internal static partial class ConversionTables {
    /// <summary>
    /// Each of these string-keyed tables yields a JavaName. Because the fields are static readonly,
    /// only the reference is fixed once the type is initialized, so entries can still be added or
    /// removed later.
    /// </summary>
    private static readonly System.Collections.Generic.Dictionary<string, JavaName> TypeMappings;

    private static readonly System.Collections.Generic.Dictionary<string, JavaName> StaticClassMappings;

    private static readonly System.Collections.Generic.Dictionary<string, JavaName> InstanceMemberMappings;

    private static readonly System.Collections.Generic.Dictionary<string, JavaName> StaticMemberMappings;

    private static readonly System.Collections.Generic.Dictionary<string, JavaName> NamespaceMappings;

    private static readonly System.Collections.Generic.Dictionary<string, JavaName> StringMethodMappings;

    private static readonly System.Collections.Generic.Dictionary<string, JavaName> StringBuilderMethodMappings;

    private static readonly System.Collections.Generic.Dictionary<string, JavaName> ReservedWordMappings;

    private static readonly System.Collections.Generic.Dictionary<string, JavaName> ExceptionMappings;

    /// <summary>
    /// This field and the other List&lt;string&gt; fields keep insertion order and allow
    /// duplicates, and a Contains check on them scans every element.
    /// </summary>
    private static readonly System.Collections.Generic.List<string> IgnoredDiagnostics;

    /// <summary>
    /// Entries here are ConversionRule values held in list order, so any code that walks the list
    /// sees them in the order they were added.
    /// </summary>
    private static readonly System.Collections.Generic.List<ConversionTables.ConversionRule> Rules;

    private static readonly System.Collections.Generic.List<string> ReservedNames;

    private static readonly System.Collections.Generic.List<string> OperatorNames;

    private static readonly System.Collections.Generic.List<string> ValueTypeNames;

    private static readonly System.Collections.Generic.List<string> ContextualNames;

    private static readonly System.Collections.Generic.List<string> ModifierNames;

    /// <summary>
    /// As a HashSet, this field and the next one drop duplicate strings and answer membership
    /// checks without scanning.
    /// </summary>
    private static readonly System.Collections.Generic.HashSet<string> ArrayTypeNames;

    private static readonly System.Collections.Generic.HashSet<string> SpecialNames;

    private static readonly System.Collections.Generic.Dictionary<string, JavaName> CollectionMethodMappings;

    /// <summary>
    /// Unlike the tables above, this one and the three after it map strings to a JavaTypeKind
    /// rather than a JavaName.
    /// </summary>
    private static readonly System.Collections.Generic.Dictionary<string, JavaTypeKind> PrimitiveKinds;

    private static readonly System.Collections.Generic.Dictionary<string, JavaTypeKind> ArrayKinds;

    private static readonly System.Collections.Generic.Dictionary<string, JavaTypeKind> NullablePrimitiveKinds;

    private static readonly System.Collections.Generic.Dictionary<string, JavaTypeKind> BoxedKinds;

    private static readonly System.Collections.Generic.Dictionary<string, JavaName> ExtraMappings;

    /// <summary>
    /// Only a character array, so nothing prevents its elements from being overwritten despite
    /// readonly.
    /// </summary>
    private static readonly char[] SeparatorChars;
}
