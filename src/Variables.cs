/*
 * Models the declared type of one variable and rewrites each reference to that variable inside a
 * line of source text. The constructor resolves the original type through project types, library
 * types and using aliases, maps it to a target type name, and records boolean kind flags plus
 * helper data such as indexers, operator overloads, class members and delegate info. For arrays,
 * generic collections and types with an indexer it builds nested Variables instances that describe
 * the element type. ConvertVariableReferences walks those nested instances one access level at a
 * time. On each level it applies member, operator, indexer, delegate and collection rewrites
 * chosen by the flags, updating the line and the nStart/nEnd span by reference.
 */
using System;
using System.Collections.Generic;
using System.Text;

/// <summary>
/// Describes the type of a declared variable and converts references to it.
/// </summary>
internal sealed class Variables
{
    /// <summary>
    /// Built at the end of the constructor from the converted names and the array part, for every
    /// instance. ConvertVariableReferences uses it to rewrite type references, and the add/set
    /// handling uses the element's instance of it to convert argument values.
    /// </summary>
    private readonly VariableTypeReplacement _typeReplacement;
    /// <summary>
    /// True only when the final else branch of the constructor's classification chain finds a
    /// DelegateInfo, either in the project or in the library lookups.
    /// </summary>
    private readonly bool _bIsDelegate;
    /// <summary>
    /// Set only from ProjectTypes when the type has neither a system name nor a struct name.
    /// TryGetDelegate checks this field before the library one.
    /// </summary>
    private readonly DelegateInfo _delegateFromProject;
    /// <summary>
    /// Set from the library lookup when a system or struct type name was resolved. The three
    /// lookups are exclusive branches, so only one of these two delegate fields is assigned per
    /// instance.
    /// </summary>
    private readonly DelegateInfo _delegateFromLibrary;
    /// <summary>
    /// Set for primitives and for other value types recognised by DotNetTypes.IsValueType. It keeps
    /// the variable out of indexer lookup and marks it as not a struct.
    /// </summary>
    private readonly bool _bIsValueType;
    private readonly bool _bIsNullable;
    /// <summary>
    /// True for a Nullable whose converted inner type is primitive, decimal or another value type,
    /// or whose unconverted inner name is BigInteger. It is passed to ReplaceNullableMembers.
    /// </summary>
    private readonly bool _bIsNullableOfValueType;
    private readonly bool _bIsNullableOfSpecialType;
    /// <summary>
    /// Wrapper type name of the unconverted Nullable inner type, as returned by
    /// ValueTypeConversions.GetJavaWrapperType.
    /// </summary>
    private readonly string _strNullableWrapperType;
    private readonly bool _bIsClass;
    private readonly bool _bIsField;
    private readonly bool _bIsConstructor;
    private readonly bool _bIsObject;
    private readonly bool _bIsString;
    private readonly bool _bIsStringBuilder;
    private readonly bool _bIsThread;
    private readonly bool _bIsDate;
    private readonly bool _bIsPrimitive;
    /// <summary>
    /// Filled together with _staticMemberReplacement, and only for primitive types.
    /// ConvertVariableReferences calls ReplaceStaticMembers when this is true.
    /// </summary>
    private readonly bool _bHasStaticMemberReplacement;
    private readonly StaticMemberReplacement _staticMemberReplacement;
    private readonly bool _bIsUuid;
    private readonly bool _bIsCountDownLatch;
    /// <summary>
    /// Member list from ClassMembers.GetMembers, assigned only for non-array variables. Both
    /// AddOperatorOverloads and the MemberReplacement call skip their work when it is null.
    /// </summary>
    private readonly IReadOnlyList<ClassMember> _classMembers;
    /// <summary>
    /// Counts the '[' characters in the converted array part, so a converted part of "[][]" gives
    /// 2. GetIndexedVariable requires that many bracket groups before it treats an access as an
    /// element access.
    /// </summary>
    private readonly int _nArrayRank;
    /// <summary>
    /// Counted from the converted generic part and left at 0 when there is none. It is the arity
    /// key passed to every project and library lookup.
    /// </summary>
    private readonly int _nTypeArgumentCount;
    /// <summary>
    /// For arrays, describes the same type built with an empty array part. It has no array part
    /// itself, so its construction recurses no further than one level.
    /// </summary>
    private readonly Variables _arrayElementVariable;
    /// <summary>
    /// Set only in InitializeElementVariables. Together with _indexerVariable and the array part,
    /// it keeps ConvertVariableReferences looping over element accesses.
    /// </summary>
    private bool _bIsGenericCollection;
    private bool _bIsHashtable;
    private bool _bIsHashMap;
    private bool _bIsHashMap_readonly;
    private bool _bIsMap;
    private bool _bIsConcurrentHashMap;
    private bool _bIsTreeMap;
    /// <summary>
    /// Stays null until AddBufferedReader inserts a reader declaration. It is passed on to
    /// ReplaceInputStreamMembers.
    /// </summary>
    private string _strBufferedReaderName;
    private bool _bIsArrayList;
    private bool _bIsArrayList_readonly;
    private bool _bIsIterable;
    private bool _bIsHashSet;
    private bool _bIsMapEntry;
    private bool _bIsLinkedList;
    private bool _bIsRandom;
    private bool _bIsStack;
    private bool _bIsTreeSet;
    private bool _bIsCollection;
    private bool _bIsSet;
    private bool _bIsAbstractList;
    private bool _bIsException;
    private bool _bIsBitSet;
    private bool _bIsFile;
    private bool _bIsComparator;
    private bool _bIsComparable;
    private bool _bIsCloseable;
    /// <summary>
    /// Variable for the first type argument of a generic collection; used for element access and
    /// for converting add/set arguments.
    /// </summary>
    private Variables _elementVariable;
    /// <summary>
    /// Variable for the return type of the first indexer of a non-generic type; GetIndexedVariable
    /// returns it for ".get(" accesses.
    /// </summary>
    private Variables _indexerVariable;
    /// <summary>
    /// Static, so it is shared by every instance under construction. It stops
    /// InitializeElementVariables from building another indexer variable while one is being built
    /// for a type whose indexer returns that same type.
    /// </summary>
    private static bool _bCreatingIndexerVariable;

    public bool _bIsEnum { get; }
    public bool _bIsConstructorVariable { get; }
    public bool _bIsDecimal { get; }
    public bool _bIsBigInteger { get; }
    public bool _bIsPredicate { get; }
    public bool _bIsIterator { get; }
    public bool _bIsStruct { get; }
    /// <summary>
    /// Set for primitive types and for a Nullable whose inner type is primitive; otherwise it keeps
    /// its default value.
    /// </summary>
    public DotNetType _primitiveType { get; }
    public IReadOnlyList<IndexerInfo> _indexers { get; }
    public Classes _containingClass { get; }
    /// <summary>
    /// Set from the indexer lookup in the constructor. InitializeElementVariables also forces it
    /// true for generic collections, even when no indexers were found.
    /// </summary>
    public bool _bHasIndexer { get; private set; }

    private readonly string _strValueTypeHelper = "";
    private readonly string _strJavaWrapperType = "";
    /// <summary>
    /// Filled only for Nullable types. It falls back to the literal "null" when the converted inner
    /// type has no default value.
    /// </summary>
    private readonly string _strNullableDefaultValue = "";
    /// <summary>
    /// Starts empty. AddOperatorOverloads and SetJavaTypeFlags append to it, but SetJavaTypeFlags
    /// can also replace it with a new list holding only equality and inequality.
    /// </summary>
    private List<OverloadedOperator> _overloadedOperators = new List<OverloadedOperator>();

    /// <summary>
    /// Forced to None by the constructor when constructor default types apply. When it is not None,
    /// the constructor's flag chain is skipped and the stream branches of the dispatch are used
    /// instead.
    /// </summary>
    public JavaFile.SpecialScannerStreamReaderType _scannerStreamReaderType { get; } = JavaFile.SpecialScannerStreamReaderType.None;
    /// <summary>
    /// Converted array bracket text; empty means the variable is not an array. A non-empty value
    /// makes the constructor skip classification and build _arrayElementVariable instead.
    /// </summary>
    public string _strArrayPart { get; } = "";
    /// <summary>
    /// The "Original" properties keep the source type names, possibly rewritten to a project full
    /// name or an alias target. The others hold the converted target names.
    /// </summary>
    public string _strVariableTypeNonGeneric { get; private set; } = "";
    public string _strOriginalTypeNonGeneric { get; private set; } = "";
    public string _strVariableTypeGeneric { get; private set; } = "";
    public string _strOriginalVariableTypeGeneric { get; private set; } = "";

    /// <summary>
    /// Variable Constructor.
    /// </summary>
    /// <param name="strOriginalTypeNonGeneric"></param>
    /// <param name="strOriginalTypeGeneric"></param>
    /// <param name="strArrayBrackets"></param>
    /// <param name="newClass"> This is the Class object that contains this Variable object. </param>
    /// <param name="bIsConstructorVariable"></param>
    /// <param name="scannerStreamReaderType"></param>
    public Variables(string strOriginalTypeNonGeneric, string strOriginalTypeGeneric, string strArrayBrackets, Classes newClass, bool bIsConstructorVariable,
        JavaFile.SpecialScannerStreamReaderType scannerStreamReaderType)
    {
        // The constructor runs in a fixed order. It picks default types, converts the generic and
        // array parts, resolves the type, sets the non-generic name, and classifies non-array
        // types. Only after that does it build the type replacement and the array element
        // variable.
        _bIsConstructorVariable = bIsConstructorVariable;
        string strChangedTypeNonGeneric;
        string strChangedTypeGeneric;
        // When default types are supplied, they replace both names directly. Type resolution and
        // the ToJavaType conversion are then skipped, so the resolution locals stay empty.
        bool bHasDefaultTypes = ConstructorArrayDeclarations.GetConstructorDefaultTypes(strOriginalTypeNonGeneric, strOriginalTypeGeneric, out strChangedTypeNonGeneric, out strChangedTypeGeneric);
        if (bHasDefaultTypes)
        {
            _strVariableTypeNonGeneric = strChangedTypeNonGeneric;
            _strVariableTypeGeneric = strChangedTypeGeneric;
            // Clears the parameter, not a field, so the later assignment to
            // _scannerStreamReaderType stores None for default-typed variables.
            scannerStreamReaderType = JavaFile.SpecialScannerStreamReaderType.None;
        }

        _strOriginalTypeNonGeneric = strOriginalTypeNonGeneric;
        _strOriginalVariableTypeGeneric = strOriginalTypeGeneric;
        _containingClass = newClass;

        // The generic part is converted only when no default was given. The arity is always
        // counted from _strVariableTypeGeneric, which may come from either source.
        if (strOriginalTypeGeneric.Length > 0)
        {
            if (!bHasDefaultTypes)
            {
                string strTypeGeneric = _strOriginalVariableTypeGeneric;
                GenericTypeConversion.ConvertTypeArguments(ref strTypeGeneric);
                _strVariableTypeGeneric = strTypeGeneric;
            }
            _nTypeArgumentCount = TypeArguments.Count(_strVariableTypeGeneric);
        }

        // Converting the brackets here fixes _nArrayRank before the classification block tests
        // _strArrayPart.
        if (strArrayBrackets.Length > 0)
        {
            string strArray = strArrayBrackets;
            TypeConversion.ConvertArrayBrackets(ref strArray);
            _strArrayPart = strArray;
            _nArrayRank = StringFunctions.CountChar(_strArrayPart, '[');
        }

        // These stay null or empty when default types apply, so every later test that depends on
        // them takes its "not found" branch.
        ProjectTypeInfo projectType = null;
        LibraryTypeInfo libraryType = null;
        string strSystemTypeName = "";
        string strStructTypeName = "";
        if (!bHasDefaultTypes)
        {
            ResolveOriginalType(bIsConstructorVariable, out projectType, out libraryType, out strSystemTypeName, out strStructTypeName);
            // ResolveOriginalType may load a generic part from a using alias into the original
            // generic name after the conversion above saw it empty. This block converts that part
            // and recomputes the arity.
            if (_strVariableTypeGeneric.Length == 0 && _strOriginalVariableTypeGeneric.Length > 0)
            {
                string strAliasTypeGeneric = _strOriginalVariableTypeGeneric;
                GenericTypeConversion.ConvertTypeArguments(ref strAliasTypeGeneric);
                _strVariableTypeGeneric = strAliasTypeGeneric;
                _nTypeArgumentCount = TypeArguments.Count(_strVariableTypeGeneric);
            }
        }

        // Only project types supply a base type here. Library bases are reached through
        // LibraryTypes.GetBaseTypes inside AddBaseTypeFlags.
        TypeReference baseType;
        if (projectType != null)
            baseType = projectType.BaseType;
        else
            baseType = null;

        _scannerStreamReaderType = scannerStreamReaderType;
        // This must follow ResolveOriginalType, which may replace _strOriginalTypeNonGeneric with
        // a project full name or an alias target before ToJavaType converts it.
        if (!bHasDefaultTypes)
        {
            if (scannerStreamReaderType != JavaFile.SpecialScannerStreamReaderType.None)
                _strVariableTypeNonGeneric = StreamConversion.GetJavaType(scannerStreamReaderType);
            else
                _strVariableTypeNonGeneric = TypeNameConversion.ToJavaType(_strOriginalTypeNonGeneric);
        }

        // Arrays skip all classification and keep every kind flag false. Their behaviour comes
        // from the array part and the element variable created at the end.
        if (_strArrayPart.Length == 0)
        {
            // DotNetType is None for project types, generic types, and names ending in '>' or ']'.
            // Otherwise it is parsed from the resolved system name when there is one, and from the
            // converted name if not.
            DotNetType dotNetType;
            if (projectType != null)
                dotNetType = DotNetType.None;
            else if (_strArrayPart.Length > 0 || _strVariableTypeGeneric.Length > 0)
                dotNetType = DotNetType.None;
            else if (StringHelper.EndsWith(_strVariableTypeNonGeneric, '>') || StringHelper.EndsWith(_strVariableTypeNonGeneric, ']'))
                dotNetType = DotNetType.None;
            else if (strSystemTypeName.Length > 0)
                dotNetType = DotNetTypes.ParseSystemName(strSystemTypeName);
            else
                dotNetType = DotNetTypes.Parse(_strVariableTypeNonGeneric);

            // Members are looked up by the original names plus the project base type.
            // AddOperatorOverloads must run after this because it reads _classMembers.
            _classMembers = ClassMembers.GetMembers(_strOriginalTypeNonGeneric, _strOriginalVariableTypeGeneric, baseType);
            AddOperatorOverloads();
            _strValueTypeHelper = MemberConversion.GetValueTypeHelper(_strVariableTypeNonGeneric);

            // Stream variables skip the chain. For the rest, the first matching branch wins, so
            // primitives never reach the value-type test and Nullable is tested before Object,
            // String and Date.
            if (_scannerStreamReaderType == JavaFile.SpecialScannerStreamReaderType.None)
            {
                if (DotNetTypes.IsPrimitive(dotNetType))
                {
                    _bIsPrimitive = true;
                    _primitiveType = dotNetType;
                    // The out argument writes straight into the readonly field, which the language
                    // allows inside a constructor.
                    _bHasStaticMemberReplacement = ValueTypeConversions.HasStaticMemberReplacement(dotNetType, out _staticMemberReplacement);
                    _bIsValueType = true;
                    _strJavaWrapperType = ValueTypeConversions.GetJavaWrapperType(_strVariableTypeNonGeneric);
                }
                else if (DotNetTypes.IsValueType(_strVariableTypeNonGeneric))
                {
                    _bIsValueType = true;
                    _strJavaWrapperType = ValueTypeConversions.GetJavaWrapperType(_strVariableTypeNonGeneric);
                }
                else if (dotNetType == DotNetType.Decimal)
                    _bIsDecimal = true;
                else if (libraryType != null && libraryType.Kind == TypeKind.EnumType)
                    _bIsEnum = true;
                else if (projectType != null && projectType.Kind == TypeKind.EnumType)
                    _bIsEnum = true;
                else if (_strVariableTypeNonGeneric == "java.util.Iterator" || StringHelper.StartsWith(_strVariableTypeNonGeneric, "java.util.Iterator<"))
                    _bIsIterator = true;
                else if (_strVariableTypeNonGeneric == "java.lang.Class")
                    _bIsClass = true;
                else if (_strVariableTypeNonGeneric == "java.lang.reflect.Field")
                    _bIsField = true;
                else if (_strVariableTypeNonGeneric == "java.lang.reflect.Constructor")
                    _bIsConstructor = true;
                else if (_strVariableTypeNonGeneric == "StringBuilder" || _strVariableTypeNonGeneric == "java.lang.StringBuilder")
                    _bIsStringBuilder = true;
                else if (_strVariableTypeNonGeneric == "java.math.BigInteger")
                    _bIsBigInteger = true;
                else if (strSystemTypeName.Length > 0 && strSystemTypeName == "System.Nullable")
                {
                    // The wrapper type uses the unconverted inner type. The default value and
                    // DotNetType use the inner type after ConvertNullableTypeArguments. The
                    // BigInteger and UUID tests compare the unconverted inner name.
                    _bIsNullable = true;
                    if (_strVariableTypeGeneric.Length > 0)
                    {
                        string strInnerType = TypeArguments.GetInnerType(_strVariableTypeGeneric);
                        _strNullableWrapperType = ValueTypeConversions.GetJavaWrapperType(strInnerType);
                        string strTypeGeneric = _strVariableTypeGeneric;
                        ValueTypeConversions.ConvertNullableTypeArguments(ref strTypeGeneric);
                        _strVariableTypeGeneric = strTypeGeneric;
                        string strConvertedInnerType = TypeArguments.GetInnerType(_strVariableTypeGeneric);
                        _strNullableDefaultValue = ValueTypeConversions.GetDefaultValue(strConvertedInnerType);
                        if (_strNullableDefaultValue.Length == 0)
                            _strNullableDefaultValue = "null";

                        DotNetType innerType = DotNetTypes.Parse(strConvertedInnerType);
                        // This overwrites _bIsPrimitive from the inner type, so a Nullable of a
                        // primitive counts as primitive as well as nullable.
                        _bIsPrimitive = DotNetTypes.IsPrimitive(innerType);
                        if (_bIsPrimitive)
                        {
                            _primitiveType = innerType;
                            _bIsNullableOfValueType = true;
                        }
                        else if (innerType == DotNetType.Decimal)
                        {
                            _bIsDecimal = true;
                            _bIsNullableOfValueType = true;
                        }
                        else if (innerType == DotNetType.Date)
                            _bIsDate = true;
                        else if (strInnerType == "java.math.BigInteger")
                        {
                            _bIsBigInteger = true;
                            _bIsNullableOfValueType = true;
                        }
                        else if (strInnerType == "java.util.UUID")
                            _bIsUuid = true;
                        else if (DotNetTypes.IsValueType(strInnerType))
                            _bIsNullableOfValueType = true;
                        else if (SpecialValueTypes.IsSpecialValueType(strInnerType))
                            _bIsNullableOfSpecialType = true;
                    }
                }
                else if (dotNetType == DotNetType.Object)
                    _bIsObject = true;
                else if (dotNetType == DotNetType.String)
                    _bIsString = true;
                else if (dotNetType == DotNetType.Date)
                    _bIsDate = true;
                else if (_strVariableTypeNonGeneric == "Thread" || _strVariableTypeNonGeneric == "java.lang.Thread")
                    _bIsThread = true;
                else if (_strVariableTypeNonGeneric == "java.util.UUID")
                    _bIsUuid = true;
                else if (_strVariableTypeNonGeneric == "java.util.concurrent.CountDownLatch")
                    _bIsCountDownLatch = true;
                else if (_strVariableTypeNonGeneric == "java.util.function.Predicate")
                    _bIsPredicate = true;
                else
                {
                    // Delegate lookup source follows the resolution result: the system name first,
                    // then the library struct name, then the project by original name.
                    if (strSystemTypeName.Length > 0)
                    {
                        _delegateFromLibrary = LibraryTypes.Instance.GetDelegateForSystemType(strSystemTypeName, _nTypeArgumentCount);
                        _bIsDelegate = _delegateFromLibrary != null;
                    }
                    else if (strStructTypeName.Length > 0)
                    {
                        _delegateFromLibrary = LibraryTypes.Instance.GetDelegateForStructType(strStructTypeName, _nTypeArgumentCount);
                        _bIsDelegate = _delegateFromLibrary != null;
                    }
                    else
                    {
                        _delegateFromProject = ProjectTypes.Instance.GetDelegate(_strOriginalTypeNonGeneric, _nTypeArgumentCount);
                        _bIsDelegate = _delegateFromProject != null;
                    }

                    // For non-delegates, flags come first from the converted name. Base types and
                    // interfaces are added only when there is no system name and the converted
                    // name does not start with "java.".
                    if (!_bIsDelegate)
                    {
                        SetJavaTypeFlags(_strVariableTypeNonGeneric, _nTypeArgumentCount);
                        if (strSystemTypeName.Length == 0 && !StringHelper.StartsWith(_strVariableTypeNonGeneric, "java."))
                            AddBaseTypeFlags(baseType, _strVariableTypeNonGeneric, _nTypeArgumentCount, projectType != null);
                    }
                }
            }

            // Only reference-like kinds get indexers and element variables. For value types,
            // strings, delegates, enums and nullables, _indexers stays null and
            // InitializeElementVariables is not called.
            if (!_bIsValueType && !_bIsString && !_bIsDelegate && !_bIsEnum && !_bIsNullable)
            {
                if (strSystemTypeName.Length > 0)
                    _indexers = LibraryTypes.Instance.GetIndexers(strSystemTypeName, _nTypeArgumentCount);
                else if (strStructTypeName.Length > 0)
                    _indexers = LibraryTypes.Instance.GetStructIndexers(strStructTypeName, _nTypeArgumentCount);
                else if (projectType != null)
                    _indexers = ProjectTypes.Instance.GetIndexers(projectType.FullName, _nTypeArgumentCount);

                // This is the only place the constructor sets _bHasIndexer from indexer data. A
                // null or empty list gives false.
                _bHasIndexer = _indexers != null && _indexers.Count > 0;
                InitializeElementVariables(bIsConstructorVariable);
            }

            // The chain leaves _bIsStruct false unless a library struct was found via
            // FindStructType, or the project reports a struct for the converted name.
            if (_bIsPrimitive || _bIsValueType || _bIsEnum || _bIsDelegate || DotNetTypes.IsSpecialType(_strVariableTypeNonGeneric))
                _bIsStruct = false;
            else if (libraryType != null && libraryType.Kind == TypeKind.DotNetStructType)
            {
                if (strStructTypeName.Length > 0)
                    _bIsStruct = true;
                else
                    _bIsStruct = false;
            }
            else if (ProjectTypes.Instance.IsStructType(_strVariableTypeNonGeneric))
                _bIsStruct = true;
        }

        // Built for every variable, including default-typed and array variables, so
        // ConvertVariableReferences can always call ReplaceTypeReferences.
        _typeReplacement = new VariableTypeReplacement(_strVariableTypeNonGeneric, _strVariableTypeGeneric, _strArrayPart);
        // The element variable reuses the original names with an empty array part, so an int[][]
        // variable yields an int element after one full access covering both brackets.
        if (_strArrayPart.Length > 0)
            _arrayElementVariable = new Variables(_strOriginalTypeNonGeneric, _strOriginalVariableTypeGeneric, "", _containingClass, bIsConstructorVariable, _scannerStreamReaderType);
    }

    /// <summary>
    /// True if the variable can be indexed: a string, an array or a type with an indexer.
    /// </summary>
    public bool _bIsIndexable
    {
        // Strings and arrays count as indexable even without an indexer list.
        get
        {
            return _bIsString || _strArrayPart.Length > 0 || _bHasIndexer;
        }
    }

    /// <summary>
    /// Looks the original type up in the project and in the libraries.
    /// </summary>
    private void ResolveOriginalType(bool bIsConstructorVariable, out ProjectTypeInfo projectType, out LibraryTypeInfo libraryType, out string strSystemTypeName, out string strStructTypeName)
    {
        // Lookup order: constructor variables and names starting with "System." go to the system
        // lookup. Other names try a mapped system name, then project types, then a library struct,
        // then any library type. The arity used is the one computed before alias resolution.
        projectType = null;
        libraryType = null;
        strSystemTypeName = "";
        strStructTypeName = "";
        string strOriginalType = _strOriginalTypeNonGeneric;
        if (bIsConstructorVariable || StringHelper.StartsWith(strOriginalType, "System."))
        {
            strSystemTypeName = strOriginalType;
            libraryType = LibraryTypes.Instance.GetSystemType(strSystemTypeName, _nTypeArgumentCount);
        }
        else
        {
            string strSystemName = DotNetTypes.GetSystemTypeName(strOriginalType);
            if (strSystemName.Length > 0)
            {
                strSystemTypeName = strSystemName;
                libraryType = LibraryTypes.Instance.GetSystemType(strSystemTypeName, _nTypeArgumentCount);
            }
            else if (!ProjectTypes.Instance.TryGetType(strOriginalType, _nTypeArgumentCount, out projectType))
            {
                libraryType = LibraryTypes.Instance.FindStructType(strOriginalType, _nTypeArgumentCount);
                if (libraryType != null)
                    strStructTypeName = libraryType.FullName;
                else
                {
                    libraryType = LibraryTypes.Instance.FindType(strOriginalType, _nTypeArgumentCount);
                    if (libraryType != null)
                        strSystemTypeName = libraryType.FullName;
                }
            }
        }

        // Constructor variables keep their original name. For other variables, a project match
        // replaces the name with its full name and returns before alias lookup; the alias is tried
        // only when nothing at all was resolved.
        if (!bIsConstructorVariable)
        {
            if (projectType != null)
            {
                _strOriginalTypeNonGeneric = projectType.FullName;
                return;
            }
            if (strSystemTypeName.Length == 0 && strStructTypeName.Length == 0)
                ResolveUsingAlias();
        }
    }

    /// <summary>
    /// Replaces the original type by the target of a using alias, if there is one.
    /// </summary>
    private bool ResolveUsingAlias()
    {
        // An empty alias target means no alias applies.
        string strAliasTarget = FileState.Instance.GetUsingAlias(_strOriginalTypeNonGeneric);
        if (strAliasTarget.Length > 0)
        {
            string strNonGeneric, strGeneric, strArray;
            TypeParsing.SplitType(strAliasTarget, out strNonGeneric, out strGeneric, out strArray);
            // An alias whose generic inner type equals the alias name itself is not applied. The
            // array part of the alias target is discarded.
            if (strGeneric.Length <= 0 || _strOriginalTypeNonGeneric != TypeArguments.GetInnerType(strGeneric))
            {
                _strOriginalTypeNonGeneric = strNonGeneric;
                if (strGeneric.Length > 0)
                    _strOriginalVariableTypeGeneric = strGeneric;
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// True unless the collected operator list holds an OpIncrement entry. The value is passed to
    /// MemberReplacement.ReplaceMembers.
    /// </summary>
    public bool _bHasNoIncrementOperator
    {
        get
        {
            if (_overloadedOperators != null)
            {
                foreach (OverloadedOperator overloadedOperator in _overloadedOperators)
                {
                    if (overloadedOperator.Operator == OperatorKind.OpIncrement)
                        return false;
                }
            }
            return true;
        }
    }

    /// <summary>
    /// Mirrors the increment check above, but looks for an OpDecrement entry.
    /// </summary>
    public bool _bHasNoDecrementOperator
    {
        get
        {
            if (_overloadedOperators != null)
            {
                foreach (OverloadedOperator overloadedOperator in _overloadedOperators)
                {
                    if (overloadedOperator.Operator == OperatorKind.OpDecrement)
                        return false;
                }
            }
            return true;
        }
    }

    /// <summary>
    /// Inserts a BufferedReader declaration after the line if a FileReader variable is read line by line.
    /// </summary>
    public void AddBufferedReader(string strLine, string strVariableName, List<string> lines, int nLineIndex)
    {
        // Acts only for FileReader stream variables that have a "name.ReadLine()" call on a later
        // line. It inserts "java.io.BufferedReader nameBufferedReader = ..." right after the
        // current line, which shifts every later line index by one.
        int nFoundLineIndex;
        if (_scannerStreamReaderType == JavaFile.SpecialScannerStreamReaderType.FileReader &&
            CodeSearch.ContainsFrom(lines, strVariableName + ".ReadLine()", nLineIndex + 1, false, false, out nFoundLineIndex, "", false))
        {
            _strBufferedReaderName = strVariableName + "BufferedReader";
            lines.Insert(nLineIndex + 1, StringFunctions.GetIndentation(strLine) + "java.io.BufferedReader " + _strBufferedReaderName + " = new java.io.BufferedReader(" + strVariableName + ");");
        }
    }

    /// <summary>
    /// The project delegate takes priority over the library delegate. When _bIsDelegate is false,
    /// it returns false without looking at either field.
    /// </summary>
    public bool TryGetDelegate(out DelegateInfo delegateInfo)
    {
        if (_bIsDelegate)
        {
            if (_delegateFromProject != null)
            {
                delegateInfo = _delegateFromProject;
                return true;
            }
            if (_delegateFromLibrary != null)
            {
                delegateInfo = _delegateFromLibrary;
                return true;
            }
            delegateInfo = null;
            return false;
        }
        delegateInfo = null;
        return false;
    }

    /// <summary>
    /// Sets the type flags for the base types and interfaces of the variable's type.
    /// </summary>
    private void AddBaseTypeFlags(TypeReference baseType, string strTypeName, int nTypeArgumentCount, bool bIsProjectType)
    {
        // Walks the project base-type chain. Each base's converted name sets flags; a project base
        // adds all of its interfaces and then recurses into its own base, while a non-project base
        // adds its library base types.
        if (baseType != null)
        {
            string strBaseType = TypeNameConversion.ToJavaType(baseType.Name);
            SetJavaTypeFlags(strBaseType, baseType.TypeArgumentCount);
            if (!StringHelper.StartsWith(strBaseType, "System.") && !StringHelper.StartsWith(strBaseType, "java."))
            {
                ProjectTypeInfo baseProjectType;
                if (ProjectTypes.Instance.TryGetType(baseType.Name, baseType.TypeArgumentCount, out baseProjectType))
                {
                    HashSet<TypeReference> interfaces = new HashSet<TypeReference>();
                    ProjectTypes.Instance.AddAllInterfaces(baseProjectType.FullName, baseProjectType.TypeArgumentCount, interfaces);
                    foreach (TypeReference interfaceType in interfaces)
                    {
                        string strInterface = TypeNameConversion.ToJavaType(interfaceType.Name);
                        SetJavaTypeFlags(strInterface, interfaceType.TypeArgumentCount);
                    }
                    // Checked before each recursive step, so a cancelled conversion stops walking
                    // further base types.
                    if (App.ConversionCancelled)
                        return;
                    // Recursion passes true for bIsProjectType, so the next level also adds that
                    // base's own interfaces through the bIsProjectType branch.
                    AddBaseTypeFlags(baseProjectType.BaseType, baseProjectType.FullName, baseProjectType.TypeArgumentCount, true);
                }
                else
                {
                    HashSet<LibraryTypeReference> libraryBaseTypes = LibraryTypes.Instance.GetBaseTypes(baseType.Name, baseType.TypeArgumentCount);
                    if (libraryBaseTypes != null)
                    {
                        foreach (LibraryTypeReference libraryBaseType in libraryBaseTypes)
                        {
                            string strLibraryBaseType = TypeNameConversion.ToJavaType(libraryBaseType.FullName);
                            SetJavaTypeFlags(strLibraryBaseType, libraryBaseType.TypeArgumentCount);
                        }
                    }
                }
            }
        }

        // After the base chain, a project type adds its directly declared interfaces and their
        // library bases. A non-project type that is neither a system nor a java name adds its
        // library base types instead.
        if (bIsProjectType)
        {
            HashSet<TypeReference> interfaces = new HashSet<TypeReference>();
            ProjectTypes.Instance.AddInterfaces(strTypeName, nTypeArgumentCount, interfaces);
            foreach (TypeReference interfaceType in interfaces)
            {
                string strInterface = TypeNameConversion.ToJavaType(interfaceType.Name);
                SetJavaTypeFlags(strInterface, interfaceType.TypeArgumentCount);
                if (!StringHelper.StartsWith(strInterface, "System.") && !StringHelper.StartsWith(strInterface, "java."))
                {
                    HashSet<LibraryTypeReference> libraryBaseTypes = LibraryTypes.Instance.GetBaseTypes(strInterface, interfaceType.TypeArgumentCount);
                    if (libraryBaseTypes != null)
                    {
                        foreach (LibraryTypeReference libraryBaseType in libraryBaseTypes)
                        {
                            string strLibraryBaseType = TypeNameConversion.ToJavaType(libraryBaseType.FullName);
                            SetJavaTypeFlags(strLibraryBaseType, libraryBaseType.TypeArgumentCount);
                        }
                    }
                }
            }
        }
        else if (!StringHelper.StartsWith(strTypeName, "System.") && !StringHelper.StartsWith(strTypeName, "java."))
        {
            HashSet<LibraryTypeReference> libraryBaseTypes = LibraryTypes.Instance.GetBaseTypes(strTypeName, nTypeArgumentCount);
            if (libraryBaseTypes != null)
            {
                foreach (LibraryTypeReference libraryBaseType in libraryBaseTypes)
                {
                    string strLibraryBaseType = TypeNameConversion.ToJavaType(libraryBaseType.FullName);
                    SetJavaTypeFlags(strLibraryBaseType, libraryBaseType.TypeArgumentCount);
                }
            }
        }
    }

    /// <summary>
    /// Sets the flag that belongs to the given Java type.
    /// </summary>
    private void SetJavaTypeFlags(string strJavaType, int nTypeArgumentCount)
    {
        // Exact string matches each set one flag and return. Several calls can set several flags
        // on one variable, for example a class listing both a list and an iterable among its
        // bases.
        switch (strJavaType)
        {
            case "java.util.BitSet":
                _bIsBitSet = true;
                return;
            case "java.util.ArrayList":
            // The List interface name shares the ArrayList flag, so both get the same list member
            // replacement.
            case "java.util.List":
                _bIsArrayList = true;
                return;
            case "java.util.ArrayList_readonly":
                _bIsArrayList_readonly = true;
                return;
            case "java.lang.Iterable":
                _bIsIterable = true;
                return;
            case "java.util.HashSet":
                _bIsHashSet = true;
                return;
            case "java.util.Hashtable":
                _bIsHashtable = true;
                return;
            case "java.util.HashMap":
                _bIsHashMap = true;
                return;
            case "java.util.HashMap_readonly":
                _bIsHashMap_readonly = true;
                return;
            case "java.util.Map":
                _bIsMap = true;
                return;
            case "java.util.Map.Entry":
                _bIsMapEntry = true;
                return;
            case "java.util.concurrent.ConcurrentHashMap":
                _bIsConcurrentHashMap = true;
                return;
            case "java.util.LinkedList":
                _bIsLinkedList = true;
                return;
            case "java.util.Random":
                _bIsRandom = true;
                return;
            case "java.util.Stack":
                _bIsStack = true;
                return;
            case "java.util.TreeSet":
                _bIsTreeSet = true;
                return;
            case "java.util.TreeMap":
                _bIsTreeMap = true;
                return;
            case "java.util.Collection":
                _bIsCollection = true;
                return;
            case "java.util.Set":
                _bIsSet = true;
                return;
            case "java.util.AbstractList":
                _bIsAbstractList = true;
                return;
            case "java.io.File":
                _bIsFile = true;
                return;
            case "java.util.Comparator":
                _bIsComparator = true;
                return;
            case "java.lang.Comparable":
                _bIsComparable = true;
                return;
            case "java.io.Closeable":
                _bIsCloseable = true;
                return;
            // Unmatched names ending in "Exception" get the exception flag. Others contribute any
            // project operator overloads. When the project does not know the type at all, value
            // equality replaces the operator list with equality and inequality entries.
            default:
                if (StringHelper.EndsWith(strJavaType, "Exception"))
                {
                    _bIsException = true;
                    return;
                }
                bool bFound;
                IReadOnlyList<OverloadedOperator> operators = ProjectTypes.Instance.GetOverloadedOperators(strJavaType, nTypeArgumentCount, out bFound);
                if (operators != null)
                    _overloadedOperators.AddRange(operators);
                if (!bFound)
                {
                    bool bHasValueEquality = MemberConversion.HasValueEquality(strJavaType);
                    if (!bHasValueEquality)
                        bHasValueEquality = LibraryTypes.Instance.HasValueEquality(strJavaType);
                    if (bHasValueEquality)
                    {
                        // This builds a new list, so operators collected earlier for this variable
                        // are no longer in _overloadedOperators after this point.
                        _overloadedOperators = new List<OverloadedOperator>();
                        _overloadedOperators.Add(new OverloadedOperator(OperatorKind.OpEquality));
                        _overloadedOperators.Add(new OverloadedOperator(OperatorKind.OpInequality));
                    }
                }
                return;
        }
    }

    /// <summary>
    /// Collects the operator overloads declared by the variable's type.
    /// </summary>
    private void AddOperatorOverloads()
    {
        // Only methods whose name starts with "operator" are considered. Whitespace is removed
        // before matching, so "operator +" and "operator+" map to the same kind.
        if (_classMembers == null)
            return;

        foreach (ClassMember member in _classMembers)
        {
            if (!member.IsMethod || !StringFunctions.StartsWithAt(member.Name, 0, "operator", false, true))
                continue;

            OperatorKind kind;
            if (TryGetOperatorKind(StringHelper.RemoveWhitespace(member.Name), member.ParameterCount, out kind))
                _overloadedOperators.Add(new OverloadedOperator(kind, member.ReplacementName, !member.IsFromLibrary));
        }
    }

    /// <summary>
    /// The parameter count tells binary from unary forms. "operator-" with two parameters gives
    /// OpSubtraction, and with one gives OpUnaryNegation. Any other count or name returns false
    /// with the default kind.
    /// </summary>
    private static bool TryGetOperatorKind(string strOperator, int nParameterCount, out OperatorKind kind)
    {
        kind = default(OperatorKind);
        if (nParameterCount == 2)
        {
            switch (strOperator)
            {
                case "operator+": kind = OperatorKind.OpAddition; return true;
                case "operator-": kind = OperatorKind.OpSubtraction; return true;
                case "operator*": kind = OperatorKind.OpMultiply; return true;
                case "operator/": kind = OperatorKind.OpDivision; return true;
                case "operator&": kind = OperatorKind.OpBitwiseAnd; return true;
                case "operator|": kind = OperatorKind.OpBitwiseOr; return true;
                case "operator^": kind = OperatorKind.OpExclusiveOr; return true;
                case "operator==": kind = OperatorKind.OpEquality; return true;
                case "operator!=": kind = OperatorKind.OpInequality; return true;
                case "operator>": kind = OperatorKind.OpGreaterThan; return true;
                case "operator>=": kind = OperatorKind.OpGreaterThanOrEqual; return true;
                case "operator<": kind = OperatorKind.OpLessThan; return true;
                case "operator<=": kind = OperatorKind.OpLessThanOrEqual; return true;
                case "operator<<": kind = OperatorKind.OpLeftShift; return true;
                case "operator>>": kind = OperatorKind.OpRightShift; return true;
                case "operator%": kind = OperatorKind.OpModulus; return true;
            }
        }
        else if (nParameterCount == 1)
        {
            switch (strOperator)
            {
                case "operator+": kind = OperatorKind.OpUnaryPlus; return true;
                case "operator-": kind = OperatorKind.OpUnaryNegation; return true;
                case "operator++": kind = OperatorKind.OpIncrement; return true;
                case "operator--": kind = OperatorKind.OpDecrement; return true;
                case "operator!": kind = OperatorKind.OpLogicalNot; return true;
                case "operator~": kind = OperatorKind.OpOnesComplement; return true;
            }
        }
        return false;
    }

    public bool _bElementHasIndexer
    {
        get
        {
            // False when there is no element variable, as for arrays, non-generic types and
            // generic types that are not collections.
            return _elementVariable != null && _elementVariable._bHasIndexer;
        }
    }

    public bool _bElementIsEnum
    {
        get
        {
            return _elementVariable != null && _elementVariable._bIsEnum;
        }
    }

    /// <summary>
    /// Returns the type of the value returned by the indexer of this variable's type.
    /// </summary>
    public bool GetIndexerType(bool bNested, bool bOriginalType, out string strTypeNonGeneric, out string strTypeGeneric, out string strArrayBrackets)
    {
        // With bNested true, it looks one indexer level deeper when that level exists, and falls
        // back to the first level otherwise. The array brackets are always empty. Generic
        // collections have no indexer variable, so they return false.
        if (_indexerVariable != null)
        {
            Variables indexerVariable = bNested && _indexerVariable._indexerVariable != null ? _indexerVariable._indexerVariable : _indexerVariable;
            if (bOriginalType)
            {
                strTypeNonGeneric = indexerVariable._strOriginalTypeNonGeneric;
                strTypeGeneric = indexerVariable._strOriginalVariableTypeGeneric;
            }
            else
            {
                strTypeNonGeneric = indexerVariable._strVariableTypeNonGeneric;
                strTypeGeneric = indexerVariable._strVariableTypeGeneric;
            }
            strArrayBrackets = "";
            return true;
        }
        strTypeNonGeneric = "";
        strTypeGeneric = "";
        strArrayBrackets = "";
        return false;
    }

    /// <summary>
    /// Creates the variables that describe the elements of a collection or the values returned by an indexer.
    /// </summary>
    private void InitializeElementVariables(bool bIsConstructorVariable)
    {
        // Generic types count as collections when either the original name is a .NET collection or
        // the converted name is a Java collection. The element type is the inner type of the
        // original generic part.
        string strOriginalGeneric = _strOriginalVariableTypeGeneric;
        if (strOriginalGeneric.Length > 0)
        {
            _bIsGenericCollection = TypeParsing.IsDotNetCollection(_strOriginalTypeNonGeneric) || TypeParsing.IsJavaCollection(_strVariableTypeNonGeneric);
            if (_bIsGenericCollection)
            {
                string strElementType = TypeArguments.GetInnerType(strOriginalGeneric);
                // An empty element type, or one containing '(', cancels collection handling, so no
                // element variable exists for such types.
                if (strElementType.Length == 0)
                {
                    _bIsGenericCollection = false;
                    return;
                }
                if (StringHelper.Contains(strElementType, '('))
                {
                    _bIsGenericCollection = false;
                    return;
                }
                // Marks generic collections as indexed even when the indexer lookup found nothing.
                // The element variable gets a new Classes instance rather than the containing
                // class.
                _bHasIndexer = true;
                string strNonGeneric, strGeneric, strArray;
                TypeParsing.SplitType(strElementType, out strNonGeneric, out strGeneric, out strArray);
                _elementVariable = new Variables(strNonGeneric, strGeneric, strArray, new Classes(), bIsConstructorVariable, JavaFile.SpecialScannerStreamReaderType.None);
            }
        }
        else if (_bHasIndexer && !_bCreatingIndexerVariable && _indexers != null)
        {
            string strNonGeneric, strGeneric, strArray;
            TypeParsing.SplitType(_indexers[0].ReturnType, out strNonGeneric, out strGeneric, out strArray);
            string strShortName = TypeParsing.GetShortName(strNonGeneric);
            // Sets the guard when the return type's short name matches this type's name, or is its
            // dotted suffix. A type Node whose indexer returns Node then builds exactly one nested
            // Node variable, which sees the guard and stops.
            _bCreatingIndexerVariable = _strVariableTypeNonGeneric == strShortName || StringHelper.EndsWith(_strVariableTypeNonGeneric, "." + strShortName);
            try
            {
                _indexerVariable = new Variables(strNonGeneric, strGeneric, strArray, new Classes(), bIsConstructorVariable, JavaFile.SpecialScannerStreamReaderType.None);
            }
            finally
            {
                // Reset in finally so a throwing nested constructor cannot leave the static guard
                // set for later instances.
                _bCreatingIndexerVariable = false;
            }
        }
    }

    /// <summary>
    /// If the expression is followed by an element access, extends the expression and returns the variable describing the element.
    /// </summary>
    private Variables GetIndexedVariable(ref string strLine, ref string strExpression, ref int nEnd, out IndexedAccessKind accessKind)
    {
        // Returns the variable for the accessed element and extends strExpression and nEnd past
        // the access. It returns null when no access follows or the brackets do not match.
        accessKind = IndexedAccessKind.None;
        if (_strArrayPart.Length > 0)
        {
            if (nEnd < strLine.Length && StringFunctions.NextNonWhitespaceChar(strLine, nEnd) == '[')
            {
                int nOpen = strLine.IndexOf('[', nEnd);
                char cNext = StringFunctions.NextNonWhitespaceChar(strLine, nOpen + 1);
                // An opening bracket followed by ']', ',' or '[' is not taken as an element
                // access.
                if (cNext != ']' && cNext != ',' && cNext != '[')
                {
                    int nBracketCount;
                    int nClose = Brackets.FindClosingBrackets(strLine, nOpen, _nArrayRank, out nBracketCount);
                    if (nClose > -1)
                    {
                        nEnd = nClose + 1;
                        // nEnd has already moved past the brackets. The expression is extended
                        // only when the number of bracket groups equals the array rank, so
                        // "a[i][j]" on a rank-2 array becomes a single access.
                        if (nBracketCount == _nArrayRank)
                        {
                            // For arrays the appended text starts at the '[' itself, while the
                            // collection branches below append from nEnd, including any whitespace
                            // in between.
                            strExpression = strExpression + strLine.Substring(nOpen, 1 + nClose - nOpen);
                            if (_arrayElementVariable != null)
                            {
                                accessKind = IndexedAccessKind.ArrayObjectType;
                                return _arrayElementVariable;
                            }
                            return null;
                        }
                    }
                }
            }
        }
        else if (_bIsGenericCollection)
        {
            if (_elementVariable == null)
                return null;
            // Generic collections accept both a bracket index and a ".get(" call as element
            // access.
            if (nEnd < strLine.Length)
            {
                if (StringFunctions.NextNonWhitespaceChar(strLine, nEnd) == '[')
                {
                    int nOpen = strLine.IndexOf('[', nEnd);
                    int nClose = Brackets.FindMatchingBracket(strLine, nOpen);
                    if (nClose > -1)
                    {
                        strExpression = strExpression + strLine.Substring(nEnd, 1 + nClose - nEnd);
                        nEnd = nClose + 1;
                        accessKind = IndexedAccessKind.CollectionElement;
                        return _elementVariable;
                    }
                }
                else if (StringFunctions.StartsWithAt(strLine, nEnd, ".get(", false, true))
                {
                    int nOpen = strLine.IndexOf('(', nEnd);
                    int nClose = Brackets.FindMatchingBracket(strLine, nOpen);
                    if (nClose > -1)
                    {
                        strExpression = strExpression + strLine.Substring(nEnd, 1 + nClose - nEnd);
                        nEnd = nClose + 1;
                        accessKind = IndexedAccessKind.CollectionElement;
                        return _elementVariable;
                    }
                }
            }
        }
        else if (_indexerVariable != null && nEnd < strLine.Length && StringFunctions.StartsWithAt(strLine, nEnd, ".get(", false, true))
        {
            int nOpen = strLine.IndexOf('(', nEnd);
            if (StringFunctions.NextNonWhitespaceChar(strLine, nOpen + 1) != ')')
            {
                int nClose = Brackets.FindMatchingBracket(strLine, nOpen);
                if (nClose > -1)
                {
                    strExpression = strExpression + strLine.Substring(nEnd, 1 + nClose - nEnd);
                    nEnd = nClose + 1;
                    accessKind = IndexedAccessKind.NonGenericTypeWithIndexer;
                    return _indexerVariable;
                }
            }
        }
        return null;
    }

    /// <summary>
    /// Converts the reference to the variable found between nStart and nEnd in the line, and the element accesses that follow it.
    /// </summary>
    public static void ConvertVariableReferences(Variables variable, ref string strLine, bool bIsTarget, string strScope, ref int nStart, ref int nEnd, bool bIsArgument,
        List<string> lines, ref int nLineIndex, StringBuilder sbImports, out bool bInsertedLine, ConversionContext context)
    {
        // Rewrites the reference spanning nStart to nEnd and then any chain of element accesses
        // after it. It updates the line, the span and possibly the line list, and sets
        // bInsertedLine when a line was added after nLineIndex.
        bInsertedLine = false;
        bool bIsParenthesized = TypeParsing.IsEnclosedInParentheses(strLine, nStart, nEnd);
        // A parenthesized reference is widened by one character on each side for the rewrite. The
        // finally block narrows it back, so the caller's span excludes the parentheses again.
        if (bIsParenthesized)
        {
            nEnd = nEnd + 1;
            nStart = nStart - 1;
        }
        try
        {
            string strExpression = strLine.Substring(nStart, nEnd - nStart);
            int nInnerStart, nInnerEnd;
            // The inner expression is converted first. If the outer text is no longer found at
            // nStart afterwards, the span is moved to its new position (or left alone when it is
            // gone) and the method stops.
            if (ExpressionParsing.TryGetInnerExpression(strLine, nStart, nEnd, out nInnerStart, out nInnerEnd))
            {
                if (App.ConversionCancelled)
                    return;
                int nInnerEndExclusive = nInnerEnd + 1;
                ConvertVariableReferences(variable, ref strLine, false, strScope, ref nInnerStart, ref nInnerEndExclusive, false, lines, ref nLineIndex, sbImports, out bInsertedLine, context);
                int nNewStart = StringFunctions.IndexOfWord(strLine, strExpression, nStart, true);
                if (nNewStart != nStart)
                {
                    if (nNewStart > -1)
                    {
                        nStart = nNewStart;
                        nEnd = nStart + strExpression.Length;
                    }
                    return;
                }
            }

            // The first pass handles the variable itself. Each later pass follows one element
            // access through GetIndexedVariable, so for "list[0].Foo" on List<Bar> the second pass
            // works on the Bar element with expression "list[0]". The loop ends on a null result
            // or a return.
            bool bFirstPass = true;
            while (bFirstPass || variable._bIsGenericCollection || variable._indexerVariable != null || variable._strArrayPart.Length > 0)
            {
                bool bIsOuterVariable;
                if (bFirstPass)
                {
                    bIsOuterVariable = true;
                    bFirstPass = false;
                }
                else
                {
                    bIsOuterVariable = false;
                    IndexedAccessKind accessKind;
                    variable = variable.GetIndexedVariable(ref strLine, ref strExpression, ref nEnd, out accessKind);
                    if (variable == null)
                        return;
                    // Element reads of a collection can be rewritten as a whole by the nullable or
                    // value-access replacements. When either one succeeds, nothing else applies.
                    if (accessKind == IndexedAccessKind.CollectionElement)
                    {
                        if (MemberConversion.ReplaceNullableIndexerAccess(ref strLine, strExpression, DotNetTypes.Parse(variable._strVariableTypeNonGeneric), variable._bIsNullable, ref nStart, ref nEnd))
                            return;
                        if (MemberConversion.ReplaceIndexerValueAccess(ref strLine, strExpression, DotNetTypes.Parse(variable._strVariableTypeNonGeneric), nStart, nEnd))
                            return;
                    }
                }

                // Type references are rewritten on every pass, for the outer variable and for each
                // element variable.
                variable._typeReplacement.ReplaceTypeReferences(ref strLine, strScope, ref nStart, ref nEnd);

                // Arrays return only through the range case; otherwise "continue" moves on to the
                // next element access.
                if (variable._strArrayPart.Length > 0)
                {
                    MemberConversion.ReplaceArrayMembers(ref strLine, strExpression, variable._nArrayRank, ref nStart, ref nEnd);
                    if (variable._scannerStreamReaderType != JavaFile.SpecialScannerStreamReaderType.None)
                        StreamConversion.ReplaceArrayStreamMembers(ref strLine, variable, nEnd);
                    if (nEnd >= strLine.Length || StringFunctions.NextNonWhitespaceChar(strLine, nEnd) != '[')
                        continue;
                    int nOpen = strLine.IndexOf('[', nEnd);
                    int nBracketCount;
                    int nClose = Brackets.FindClosingBrackets(strLine, nOpen, variable._nArrayRank, out nBracketCount);
                    if (nClose <= -1)
                        continue;
                    // A range index becomes Arrays.copyOfRange. "a[1..3]" gives copyOfRange(a, 1,
                    // 3), "a[2..]" gives copyOfRange(a, 2, a.length), and "a[..]" gives
                    // copyOfRange(a, 0, a.length). An index with no ".." or containing '^' is left
                    // unchanged.
                    string strIndex = strLine.Substring(nOpen + 1, nClose - nOpen - 1).Trim();
                    int nRange = StringFunctions.IndexOfOutsideQuotes(strIndex, "..", 0, true);
                    if (nRange <= -1 || StringFunctions.IndexOfOutsideQuotes(strIndex, '^', 0) != -1)
                        continue;
                    string strFrom;
                    if (nRange == 0)
                        strFrom = "0";
                    else
                        strFrom = strIndex.Substring(0, nRange).Trim();
                    string strTo;
                    if (nRange == strIndex.Length - "..".Length)
                        strTo = strExpression + ".length";
                    else
                        strTo = strIndex.Substring(nRange + "..".Length);
                    // The replacement covers the text from nStart through the closing bracket, and
                    // the method returns because the span no longer matches the old text.
                    strLine = StringHelper.ReplaceAt(strLine, nStart, 1 + nClose - nStart, "java.util.Arrays.copyOfRange(" + strExpression + ", " + strFrom + ", " + strTo + ")");
                    return;
                }

                ClassMember replacedMember;
                // Needs a member list and a real line index (nLineIndex > -1). A successful member
                // replacement ends the conversion of this reference.
                if (variable._classMembers != null && nLineIndex > -1 && MemberReplacement.ReplaceMembers(ref strLine, variable._classMembers, strExpression, ref nStart, ref nEnd, lines, ref nLineIndex, sbImports,
                        variable._bHasNoIncrementOperator, variable._bHasNoDecrementOperator, out replacedMember, context))
                    return;

                if (variable._bHasIndexer && variable._indexers != null)
                {
                    // Constructor variables have their indexer accesses converted only when the
                    // ConvertParameterIndexers option is on. Every indexer in the list gets a
                    // chance to rewrite the access.
                    if (!variable._bIsConstructorVariable || Options.Conversion.ConvertParameterIndexers)
                    {
                        foreach (IndexerInfo indexer in variable._indexers)
                            indexer.ReplaceIndexerAccess(ref strLine, strExpression, ref nStart, ref nEnd);
                    }
                }
                else
                {
                    if (variable._bIsValueType)
                    {
                        // Value-type member replacement runs on the outer variable or on a
                        // non-collection element, and returns as soon as it replaced something.
                        if (bIsOuterVariable || !variable._bIsGenericCollection)
                        {
                            bool bReplaced;
                            MemberConversion.ReplaceValueTypeMembers(ref strLine, strExpression, bIsTarget, ref nStart, ref nEnd, variable._strValueTypeHelper, variable._strJavaWrapperType, variable._bIsPrimitive, out bReplaced);
                            if (bReplaced)
                                return;
                        }
                    }
                    if (variable._bIsEnum && !bIsTarget)
                        ValueTypeConversions.ReplaceEnumMembers(ref strLine, strExpression, variable._strVariableTypeNonGeneric, nStart, nEnd);
                }

                // A delegate assignment that is not converted falls through to the next loop pass.
                // A converted assignment ends the method.
                if (variable._bIsDelegate)
                {
                    if (variable._delegateFromProject != null || variable._delegateFromLibrary != null)
                    {
                        if (!ConvertDelegateAssignment(ref strLine, nStart, nEnd, variable, variable._strOriginalTypeNonGeneric, variable._strVariableTypeNonGeneric, variable._strVariableTypeGeneric, lines, nLineIndex, sbImports, ref bInsertedLine))
                            continue;
                        return;
                    }
                }

                if (variable._bIsNullable)
                {
                    MemberConversion.ReplaceNullableMembers(ref strLine, strExpression, variable._strVariableTypeGeneric, variable._bIsNullableOfValueType, variable._bIsNullableOfSpecialType,
                        variable._strNullableWrapperType, variable._strNullableDefaultValue, ref nStart, ref nEnd);
                    // When the nullable rewrite reports nStart as -1, the rest of this pass is
                    // skipped and the loop tries the next element access.
                    if (nStart == -1)
                        continue;
                }

                if (variable._overloadedOperators.Count > 0)
                    OperatorConversion.ReplaceOperators(ref strLine, strExpression, variable._strVariableTypeNonGeneric, variable._overloadedOperators, lines, ref nLineIndex, ref nStart, ref nEnd);

                if (variable._bHasStaticMemberReplacement)
                    ValueTypeConversions.ReplaceStaticMembers(ref strLine, variable._staticMemberReplacement, strExpression, ref nStart, ref nEnd);

                if (variable._bIsString)
                    MemberConversion.ReplaceStringMembers(ref strLine, strExpression, ref nStart, ref nEnd);
                else if (variable._bIsObject)
                    MemberConversion.ReplaceObjectMembers(ref strLine, bIsTarget, ref nStart, ref nEnd);

                if (variable._bIsCloseable)
                    MemberConversion.ReplaceCloseableMembers(ref strLine, nEnd);

                // This else-if chain runs at most one kind-specific replacement per pass, chosen
                // by the first flag that matches. The order therefore decides the result for
                // variables that carry several collection flags.
                if (!string.IsNullOrEmpty(variable._strJavaWrapperType))
                    MemberConversion.ReplaceWrapperMembers(ref strLine, strExpression, variable._strJavaWrapperType, ref nStart, ref nEnd);
                else if (variable._bIsDecimal)
                    MemberConversion.ReplaceDecimalMembers(ref strLine, strExpression, bIsTarget, ref nStart, ref nEnd);
                else if (variable._bIsBigInteger)
                    MemberConversion.ReplaceBigIntegerMembers(ref strLine, strExpression, bIsTarget, ref nStart, ref nEnd);
                else if (variable._bIsDate)
                    MemberConversion.ReplaceDateMembers(ref strLine, strExpression, ref nStart, ref nEnd);
                else if (variable._bIsUuid)
                    MemberConversion.ReplaceUuidMembers(ref strLine, strExpression, ref nStart, ref nEnd);
                else if (variable._bIsCountDownLatch)
                    MemberConversion.ReplaceCountDownLatchMembers(ref strLine, strExpression, ref nStart, ref nEnd);
                else if (variable._bIsRandom)
                    MemberConversion.ReplaceRandomMembers(ref strLine, nEnd);
                else if (variable._bIsArrayList || variable._bIsArrayList_readonly)
                {
                    MemberConversion.ReplaceListMembers(ref strLine, strExpression, ref nStart, ref nEnd, variable._strVariableTypeGeneric);
                    // After list member replacement, a one-argument ".add(x)" has its value
                    // converted with the element type's replacement. A two-argument ".set(i, x)"
                    // has its second argument converted with the element or indexer variable.
                    if (nEnd < strLine.Length && StringFunctions.StartsWithAt(strLine, nEnd, ".add(", false, true))
                    {
                        int nOpen = strLine.IndexOf('(', nEnd);
                        int nClose = Brackets.FindMatchingBracket(strLine, nOpen);
                        if (nClose > -1)
                        {
                            string strArguments = Brackets.GetTextBetween(strLine, nOpen, nClose);
                            if (strArguments.Length > 0 && StringFunctions.SplitOutsideBrackets(strArguments, ',', false).Length == 1 && variable._elementVariable != null)
                            {
                                string strValue = strArguments;
                                if (strValue.Length > 0 && variable._elementVariable._typeReplacement.TryConvertValue(ref strValue, strScope, bIsTarget, false))
                                    strLine = StringHelper.ReplaceAt(strLine, nOpen + 1, nClose - nOpen - 1, strValue);
                            }
                        }
                    }
                    else if (nEnd < strLine.Length && StringFunctions.StartsWithAt(strLine, nEnd, ".set(", false, true))
                    {
                        int nOpen = strLine.IndexOf('(', nEnd);
                        int nClose = Brackets.FindMatchingBracket(strLine, nOpen);
                        if (nClose > -1)
                        {
                            string strArguments = Brackets.GetTextBetween(strLine, nOpen, nClose);
                            if (strArguments.Length > 0)
                            {
                                string[] arguments = StringFunctions.SplitOutsideBrackets(strArguments, ',', false);
                                if (arguments.Length == 2)
                                {
                                    if (variable._elementVariable != null)
                                    {
                                        string strValue = arguments[1].Trim();
                                        if (strValue.Length > 0 && variable._elementVariable._typeReplacement.TryConvertValue(ref strValue, strScope, bIsTarget, false))
                                            strLine = StringHelper.ReplaceAt(strLine, nOpen + 1, nClose - nOpen - 1, arguments[0].Trim() + ", " + strValue);
                                    }
                                    else if (variable._indexerVariable != null)
                                    {
                                        string strValue = arguments[1].Trim();
                                        if (strValue.Length > 0 && variable._indexerVariable._typeReplacement.TryConvertValue(ref strValue, strScope, bIsTarget, false))
                                            strLine = StringHelper.ReplaceAt(strLine, nOpen + 1, nClose - nOpen - 1, arguments[0].Trim() + ", " + strValue);
                                    }
                                }
                            }
                        }
                    }
                }
                else if (variable._bIsIterable)
                    MemberConversion.ReplaceIterableMembers(ref strLine, strExpression, ref nStart, ref nEnd);
                else if (variable._bIsMap || variable._bIsHashtable || variable._bIsHashMap || variable._bIsHashMap_readonly || variable._bIsTreeMap || variable._bIsConcurrentHashMap)
                    MemberConversion.ReplaceMapMembers(ref strLine, strExpression, ref nStart, ref nEnd, variable._bIsConcurrentHashMap, variable._bIsHashtable, variable._strVariableTypeGeneric);
                else if (variable._bIsCollection)
                    MemberConversion.ReplaceCollectionMembers(ref strLine, strExpression, ref nStart, ref nEnd, variable._strVariableTypeGeneric);
                else if (variable._bIsSet)
                    MemberConversion.ReplaceSetMembers(ref strLine, strExpression, ref nStart, ref nEnd, variable._strVariableTypeGeneric);
                else if (variable._bIsAbstractList)
                    MemberConversion.ReplaceAbstractListMembers(ref strLine, strExpression, ref nStart, ref nEnd, variable._strVariableTypeGeneric);
                else if (variable._bIsMapEntry)
                    MemberConversion.ReplaceMapEntryMembers(ref strLine, nStart, nEnd, variable._strOriginalVariableTypeGeneric);
                else if (variable._bIsIterator)
                    MemberConversion.ReplaceIteratorMembers(ref strLine, nEnd);
                else if (variable._bIsStack)
                    MemberConversion.ReplaceStackMembers(ref strLine, nEnd);
                else if (variable._bIsTreeSet)
                    MemberConversion.ReplaceTreeSetMembers(ref strLine, strExpression, ref nStart, ref nEnd, variable._strVariableTypeGeneric);
                else if (variable._bIsLinkedList)
                    MemberConversion.ReplaceLinkedListMembers(ref strLine, strExpression, ref nStart, ref nEnd, variable._strVariableTypeGeneric);
                else if (variable._bIsHashSet)
                    MemberConversion.ReplaceHashSetMembers(ref strLine, strExpression, ref nStart, ref nEnd, variable._strVariableTypeGeneric);
                else if (variable._bIsStringBuilder)
                    MemberConversion.ReplaceStringBuilderMembers(ref strLine, strExpression, nStart, nEnd);
                else if (variable._bIsThread)
                    MemberConversion.ReplaceThreadMembers(ref strLine, nEnd);
                else if (variable._bIsException)
                    MemberConversion.ReplaceExceptionMembers(ref strLine, nEnd);
                else if (variable._bIsClass)
                    MemberConversion.ReplaceClassMembers(ref strLine, nEnd);
                else if (variable._bIsField)
                    MemberConversion.ReplaceFieldMembers(ref strLine, nEnd);
                else if (variable._bIsConstructor)
                    MemberConversion.ReplaceConstructorMembers(ref strLine, nEnd);
                else if (variable._bIsStruct)
                    TypeConversion.ReplaceStructCopy(ref strLine, bIsArgument, nStart, nEnd);
                else if (variable._bIsBitSet)
                    MemberConversion.ReplaceBitSetMembers(ref strLine, strExpression, ref nStart, ref nEnd);
                else if (variable._bIsFile)
                    MemberConversion.ReplaceFileMembers(ref strLine, strExpression, ref nStart, ref nEnd);
                else if (variable._bIsComparator)
                    MemberConversion.ReplaceComparatorMembers(ref strLine, nStart, nEnd);
                else if (variable._bIsComparable)
                    MemberConversion.ReplaceComparableMembers(ref strLine, nStart, nEnd);
                else if (variable._scannerStreamReaderType == JavaFile.SpecialScannerStreamReaderType.InputStream ||
                         variable._scannerStreamReaderType == JavaFile.SpecialScannerStreamReaderType.FileInputStream ||
                         variable._scannerStreamReaderType == JavaFile.SpecialScannerStreamReaderType.ByteArrayInputStream ||
                         variable._scannerStreamReaderType == JavaFile.SpecialScannerStreamReaderType.FileReader ||
                         variable._scannerStreamReaderType == JavaFile.SpecialScannerStreamReaderType.InputStreamReader)
                    StreamConversion.ReplaceInputStreamMembers(ref strLine, variable._scannerStreamReaderType, variable._strBufferedReaderName, strExpression, nStart, nEnd);
                else if (variable._scannerStreamReaderType == JavaFile.SpecialScannerStreamReaderType.OutputStream ||
                         variable._scannerStreamReaderType == JavaFile.SpecialScannerStreamReaderType.FileOutputStream ||
                         variable._scannerStreamReaderType == JavaFile.SpecialScannerStreamReaderType.ByteArrayOutputStream ||
                         variable._scannerStreamReaderType == JavaFile.SpecialScannerStreamReaderType.FileWriter ||
                         variable._scannerStreamReaderType == JavaFile.SpecialScannerStreamReaderType.OutputStreamWriter)
                    StreamConversion.ReplaceOutputStreamMembers(ref strLine, variable._scannerStreamReaderType, nStart, nEnd);
            }
        }
        finally
        {
            if (bIsParenthesized)
            {
                nStart = nStart + 1;
                nEnd = nEnd - 1;
            }
        }
    }

    /// <summary>
    /// Converts the assignment of a method, lambda or delegate creation to a delegate variable into a Java functional interface instance.
    /// </summary>
    private static bool ConvertDelegateAssignment(ref string strLine, int nStart, int nEnd, Variables variable, string strOriginalType, string strJavaType, string strJavaTypeGeneric,
        List<string> lines, int nLineIndex, StringBuilder sbImports, ref bool bInsertedLine)
    {
        // Declines to convert unless text follows the variable, delegate info exists, and the next
        // character is '=' but not "==". The text before the variable must be empty or exactly the
        // declared type plus generic part. A right side beginning with "::" is also declined.
        if (nEnd >= strLine.Length)
            return false;
        DelegateInfo delegateInfo;
        if (!variable.TryGetDelegate(out delegateInfo))
            return false;

        if (StringFunctions.NextNonWhitespaceChar(strLine, nEnd) == '=')
        {
            int nEquals = strLine.IndexOf('=', nEnd);
            if (nEquals + 1 < strLine.Length && strLine[nEquals + 1] == '=')
                return false;
            if (strLine.Substring(0, nStart).Trim().Length > 0 && strLine.Substring(0, nStart).Trim() != strOriginalType + strJavaTypeGeneric)
                return false;
            if (StringFunctions.StartsWithAt(strLine, nEquals + 1, "::", true, true))
                return false;

            // Strips parentheses that wrap the whole right side when the line ends after them,
            // optionally after one ';', so "f = (x => x);" becomes "f = x => x;". The closing
            // parenthesis is removed first so that nOpen stays valid.
            if (StringFunctions.NextNonWhitespaceChar(strLine, nEquals + 1) == '(')
            {
                int nOpen = strLine.IndexOf('(', nEquals + 1);
                int nClose = Brackets.FindMatchingBracket(strLine, nOpen);
                if (nClose > 0)
                {
                    if (nClose + 1 == strLine.Length || strLine[nClose + 1] == ';' && nClose + 2 == strLine.Length)
                    {
                        strLine = strLine.Remove(nClose, 1);
                        strLine = strLine.Remove(nOpen, 1);
                    }
                }
            }

            string strNextWord = Words.GetNextWord(strLine, nEquals + 1);
            int nLambdaArrow = -1;
            bool bIsNewExpression = false;
            string strParameters = "";
            bool bHasLambdaBody = false;
            bool bConvert = false;
            string strMethodName = "";
            bool bIsStaticMethod = false;
            List<string> lambdaBodyLines = null;

            // For a "new" expression, a named method target converts directly. An anonymous method
            // searches for "=>" from its parameter start and counts as having a body when a body
            // start was found. Anything else is declined.
            if (strNextWord == "new")
            {
                bIsNewExpression = true;
                int nNew = StringHelper.IndexOf(strLine, "new", nEquals + 1);
                bool bHasArguments;
                int nParameterStart, nBodyStart;
                bool bIsAnonymousMethod;
                ObjectCreation.ParseDelegateCreation(strLine, nNew, out strMethodName, out bHasArguments, out nParameterStart, out nBodyStart, out bIsAnonymousMethod);
                if (strMethodName.Length > 0)
                    bConvert = true;
                else if (bIsAnonymousMethod)
                {
                    nLambdaArrow = StringHelper.IndexOf(strLine, "=>", nParameterStart);
                    if (nBodyStart > -1)
                        bHasLambdaBody = true;
                }
                else
                    return false;
            }
            else
            {
                // With no word after '=', a parenthesized parameter list followed by "=>" is a
                // multi-parameter lambda, for example "(a, b) => a + b" with parameters "(a, b)".
                // A body exists when the arrow is not at the end of the line.
                if (strNextWord.Length == 0)
                {
                    if (StringFunctions.NextNonWhitespaceChar(strLine, nEquals + 1) == '(')
                    {
                        int nOpen = strLine.IndexOf('(', nEquals + 1);
                        int nClose = Brackets.FindMatchingBracket(strLine, nOpen);
                        if (nClose > -1 && nClose < strLine.Length - 1)
                        {
                            if (StringFunctions.StartsWithAt(strLine, nClose + 1, "=>", true, true))
                            {
                                nLambdaArrow = StringHelper.IndexOf(strLine, "=>", nClose + 1);
                                bHasLambdaBody = nLambdaArrow + 2 < strLine.Length - 1;
                                strParameters = strLine.Substring(nOpen, 1 + nClose - nOpen);
                            }
                            else
                                return false;
                        }
                    }
                }
                else
                {
                    // A single word directly followed by "=>" is a one-parameter lambda, and that
                    // word becomes the parameter text.
                    int nAfterWord = StringHelper.IndexOf(strLine, strNextWord, nEquals + 1) + strNextWord.Length;
                    if (StringFunctions.StartsWithAt(strLine, nAfterWord, "=>", true, true))
                    {
                        nLambdaArrow = StringHelper.IndexOf(strLine, "=>", nAfterWord);
                        bHasLambdaBody = nLambdaArrow + 2 < strLine.Length - 1;
                        strParameters = strNextWord;
                    }
                }

                // Without an arrow, a right side that ends with a single non-null word is a method
                // group, and that word becomes the method name.
                if (nLambdaArrow == -1 && strNextWord.Length > 0 && strNextWord != "null" && StringHelper.EndsWith(strLine.Substring(nEquals + 1).TrimEnd(';', ' '), strNextWord))
                {
                    strMethodName = strNextWord;
                    bConvert = true;
                    bIsStaticMethod = ProjectTypes.Instance.IsStaticMethod(strMethodName);
                }
            }

            // Lambdas convert only when a body was found, in which case their body lines are
            // collected.
            if (nLambdaArrow > -1)
            {
                if (bHasLambdaBody)
                {
                    TypeConversion.GetLambdaBodyLines(strLine, nLambdaArrow, out lambdaBodyLines);
                    bConvert = true;
                }
            }

            if (bConvert)
            {
                // With method references enabled, a dotted name such as "Util.Run" turns the whole
                // right side into "Util::Run;". The current line is rewritten in place and no line
                // is inserted.
                if (Options.Java.UseMethodReferences && strMethodName.IndexOf('.') > -1)
                {
                    int nLastDot = strMethodName.LastIndexOf('.');
                    if (nLastDot > -1)
                        strLine = strLine.Substring(0, nEquals + 1) + " " + strMethodName.Substring(0, nLastDot) + "::" + strMethodName.Substring(nLastDot + 1) + ";";
                    else
                        strLine = strLine.Substring(0, nEquals + 1) + " ::" + strMethodName + ";";
                    return true;
                }

                // Otherwise the functional interface instance is built as a full new line, made of
                // the left side up to '=' plus the generated instance text, and inserted after the
                // current line. The current line itself is left unchanged here.
                string strNewLine = strLine.Substring(0, nEquals + 1) + " " + TypeConversion.BuildFunctionalInterfaceInstance(strJavaType, strJavaTypeGeneric, StringFunctions.GetIndentation(strLine),
                    delegateInfo.InterfaceName, delegateInfo.MethodName, delegateInfo.ReturnType, delegateInfo.ParameterTypes, delegateInfo.ParameterNames,
                    strMethodName, bIsStaticMethod, bIsNewExpression, lambdaBodyLines, strParameters);

                // When renaming is active, the last word of the method name is replaced by its new
                // name inside the generated line.
                if (strMethodName.Length > 0 && Renaming.Mode != RenameMode.None)
                {
                    string strWord = Words.GetWord(strMethodName, -1);
                    string strNewName;
                    if (Renaming.TryGetNewName(strWord, false, out strNewName))
                        strNewLine = StringFunctions.ReplaceWord(strNewLine, strWord, strNewName, false, true);
                }

                // Extra indentation set on the file state is prefixed as that many indentation
                // units.
                if (FileState.Instance.ExtraIndentation > 0)
                    lines.Insert(nLineIndex + 1, StringFunctions.Repeat(FileState.Instance.ExtraIndentation, Indentation.Unit) + strNewLine);
                else
                    lines.Insert(nLineIndex + 1, strNewLine);

                // bInsertedLine tells the caller that the line list grew by one after nLineIndex.
                if (sbImports != null)
                    Imports.AddFunctionalInterfaceImport(sbImports);
                bInsertedLine = true;
                return true;
            }
        }
        return false;
    }
}
