/*
 * Builds a type profile for one variable and uses it to rewrite source lines that reference that
 * variable. The constructor maps the type to a target name (_g367), loads its methods and operator
 * overloads, sets a family flag such as primitive, string, list or map, and looks up either a type
 * converter or a property list. For arrays, generic containers and indexer types it also builds
 * nested VariableTypeInfo instances for the element, value or indexer result. ConvertReference
 * walks a chained reference such as a[i].get(0), moving to those nested instances through
 * GetNextReference and applying the rewrites the flags select at each step. It hands assignments
 * to ConvertAssignment when a converter exists, and that method can insert a new line into the
 * caller's line list.
 */
using System;
using System.Collections.Generic;
using System.Text;

// Represents a variable or value.
internal sealed class VariableTypeInfo : _g935
{
    /// <summary>
    /// Set from _g367 in the constructor and passed to _g1507._g1637 together with nativeClassName
    /// when a native-type reference is rewritten.
    /// </summary>
    private readonly string staticClassName = "";
    /// <summary>
    /// Non-empty only for primitive types and names accepted by ElvaLin_g3791._g3869. When it is
    /// non-empty, the _g1530 rewrite wins the else-if chain in ConvertReference over the decimal,
    /// BigInteger and collection branches.
    /// </summary>
    private readonly string nativeClassName = "";
    /// <summary>
    /// Filled only in the Nullable branch, from _g2910._g2949 on the wrapped type. It falls back to
    /// the literal text "null" when that lookup gives an empty string, so _g1550 always receives
    /// some default expression.
    /// </summary>
    private readonly string nullableDefaultValue = "";
    /// <summary>
    /// Built from the target name, converted type arguments and converted array suffix.
    /// ConvertReference calls it at every step of a chained reference, and the list add and set
    /// rewrites use the value variable's copy through TryApply.
    /// </summary>
    private readonly _g4413 referenceConverter;
    /// <summary>
    /// True only when the constructor stored a non-null converter in one of the two fields below.
    /// When it is true, the property list in _g805 is never loaded and _g3785 keeps its default.
    /// </summary>
    private readonly bool hasTypeConverter;
    /// <summary>
    /// At most one of typeConverter and specialTypeConverter is assigned, because the constructor's
    /// three lookups sit in exclusive branches. Specialized classes and struct namespaces fill
    /// specialTypeConverter; every other type fills this one.
    /// </summary>
    private readonly _g4173 typeConverter;
    private readonly _g4173 specialTypeConverter;
    private readonly bool isNativeType;
    private readonly bool isNullable;
    /// <summary>
    /// Set only for a Nullable wrapping a primitive, decimal, BigInteger or _g3869 type. The flag
    /// is passed on to _g1550.
    /// </summary>
    private readonly bool useNullable; // use nullable
    /// <summary>
    /// Set only when the wrapped type of a Nullable passes _g1480._g137 and none of the earlier
    /// wrapped-type tests matched.
    /// </summary>
    private readonly bool useToIntExact; // use Math.toIntExact()
    private readonly string nullableWrapperClass;
    private readonly bool isClass;
    private readonly bool isField; // for Field
    private readonly bool isConstructor; // for Constructor
    private readonly bool isObject;
    private readonly bool isString;
    private readonly bool isStringBuilder;
    private readonly bool isThread; // for the Thread class
    private readonly bool isDateTime; // for DateTime
    private readonly bool isPrimitive; // for Int16, Int64, etc.
    private readonly bool hasPrimitiveConversion;
    /// <summary>
    /// Filled by _g2910._g2937 for primitive types. ConvertReference applies it only when
    /// hasPrimitiveConversion reports that the lookup succeeded.
    /// </summary>
    private readonly _g2909 primitiveConversion;
    private readonly bool isUuid;
    private readonly bool isCountDownLatch; // CountDownLatch
    /// <summary>
    /// Not readonly, because AddTypeSupport can replace the list as well as extend it. It holds
    /// entries from the type's own operator methods first, then entries from inherited types, and
    /// the increment and decrement properties scan it.
    /// </summary>
    private System.Collections.Generic.List<_g700> operators = new System.Collections.Generic.List<_g700>();
    /// <summary>
    /// Loaded once in the constructor before AddOperatorSupport runs, since that method reads it.
    /// ConvertReference also passes it to ElvaLin_g3096._g3107 to rewrite method and lambda usages.
    /// </summary>
    private readonly System.Collections.Generic.List<_g3069> methods;
    /// <summary>
    /// This flag and the ones below are not readonly because AddTypeSupport assigns them outside
    /// the constructor. Base types can switch on several at once; ConvertReference's else-if chain
    /// acts only on the first one in its own order.
    /// </summary>
    private bool isHashtable; // Hashtable
    private bool isHashMap; // HashMap
    private bool isMap; // Dictionary
    private bool isConcurrentHashMap; // ConcurrentHashMap
    private bool isTreeMap; // TreeMap
    /// <summary>
    /// Stays null unless SetStreamArgument is called, and is read only by the ConvertReaderCalls
    /// branch at the end of ConvertReference.
    /// </summary>
    private string streamArgument;
    private bool isList; // ArrayList
    private bool isIterable; // for Iterable
    private bool isHashSet; // HashSet
    private bool isMapEntry; // Map.Entry
    private bool isLinkedList; // LinkedList
    private bool isRandom; // for Random
    private bool isStack;
    private bool isTreeSet; // for TreeSet
    private bool isCollection; // Collection
    private bool isSet; // Set
    private bool isAbstractList; // AbstractList
    private bool isException;
    private bool isBitSet; // for BitSet
    private bool isFile; // for File
    private bool isComparator; // for Comparator
    private bool isComparable;
    private bool isCloseable; // for Closeable
    /// <summary>
    /// Built for array types from the same type name and arguments with an empty suffix, so an
    /// int[][] variable gets an int element, not int[]. GetNextReference returns it only for
    /// single-bracket indexing.
    /// </summary>
    private VariableTypeInfo elementVariable; // for array object types
    /// <summary>
    /// Built by CheckProperties from the inner type of the type arguments when _g3410 reports the
    /// type as a container. It describes the item returned by [..] or .get(..) and converts list
    /// add and set arguments.
    /// </summary>
    private VariableTypeInfo propertyValueVariable;
    /// <summary>
    /// Built by CheckProperties from the type of the first entry in _g805 when the type has no type
    /// arguments. GetNextReference returns it for a non-empty .get(..) call, and ElvaLin_g936
    /// reports its names.
    /// </summary>
    private VariableTypeInfo indexerValueVariable;
    /// <summary>
    /// External variables skip the property rewrites in ConvertReference unless
    /// Options.ElvaLin_g1656._g1668 is set.
    /// </summary>
    public readonly bool IsExternal;
    public readonly bool IsDecimal;
    public readonly bool IsBigInteger;
    public readonly bool IsPredicate;
    public readonly bool IsIterator;
    /// <summary>
    /// True only for struct types with a namespace or names accepted by _g4540._g4194._g142. Value
    /// types get no converter lookup, and in ConvertReference they lead to AddCloneCall, which also
    /// receives copyValue.
    /// </summary>
    public readonly bool IsValueType;
    public readonly _g422 PrimitiveType;
    /// <summary>
    /// Static, so one flag is shared by every instance. CheckProperties sets it while it builds an
    /// indexer value variable whose type is this same class, so the nested constructor skips that
    /// step and the recursion stops after one level.
    /// </summary>
    private static bool creatingIndexerVariable;
    public readonly ElvaLin_g1686 StreamType = ElvaLin_g1686.None;

    public VariableTypeInfo(string typeName, string typeArguments, string arraySuffix, _g882 scope, bool isExternal, ElvaLin_g1686 streamType)
    {
        // The raw name, raw type arguments and scope go into base-class fields before anything
        // else, because the helper calls below read them.
        _g3787 = typeName;
        _g3789 = typeArguments;
        _g944 = scope;
        // With no type arguments, _g792 and _g300 keep the base-class defaults. Otherwise the
        // arguments are normalized by _g4234.ElvaLin_g4271 into _g792, and the int _g300 is
        // derived from that result.
        if (typeArguments.Length > 0)
        {
            string temp = _g3789;
            _g4234.ElvaLin_g4271(ref temp);
            _g792 = temp;
            _g300 = _g2808._g2817(_g792);
        }

        // An array suffix marks the variable as an array (_g3783). It stores the converted suffix
        // in _g368 and derives _g3782 from it. GetNextReference and the slicing code later compare
        // _g3782 with bracket-matching results to tell single from multi-dimensional indexing.
        if (arraySuffix.Length > 0)
        {
            _g3783 = true;
            string temp2 = arraySuffix;
            _g1640.ConvertMultiDimensionalIndexers(ref temp2);
            _g368 = temp2;
            _g3782 = _g3694.ElvaLin_g3761(_g368, '[');
        }

        _g4445 generic;
        _g294 dotNetStruct;
        string specializedClass, dotNetStructNamespace;
        // Gives the generic class entry, the struct entry, the specialized class name and the
        // struct namespace. The two strings are later tested with .Length, so the call must give
        // non-null strings.
        _g939(isExternal, out generic, out dotNetStruct, out specializedClass, out dotNetStructNamespace);
        _g450 genericBaseType;
        if (generic != null)
        {
            genericBaseType = generic._g295;
        }
        else
        {
            genericBaseType = null;
        }

        IsExternal = isExternal;
        StreamType = streamType;

        string variableNamespace, variableClassName;
        // There are three ways to get the target name _g367: a _g1075 lookup, which also
        // overwrites _g3789 with the class name it returns; the stream class name for stream
        // variables; or the general mapping _g4585._g4588. _g792 was computed earlier from the
        // original arguments, so it is not affected by the overwrite.
        if (_g1075.ElvaLin_g1081(_g3787, _g3789, out variableNamespace, out variableClassName))
        {
            _g367 = variableNamespace;
            _g3789 = variableClassName;
        }
        else if (streamType != ElvaLin_g1686.None)
        {
            _g367 = _g1687.GetJavaStreamClassName(streamType);
        }
        else
        {
            _g367 = _g4585._g4588(_g3787);
        }

        _g422 type = ElvaLin_g3791.ElvaLin_g3866(_g367);

        // The methods must be loaded before AddOperatorSupport, which turns operator methods from
        // this list into entries in operators.
        methods = _g940(_g3787, _g3789, genericBaseType);
        AddOperatorSupport();

        staticClassName = _g1507.ElvaLin_g1621(_g367);

        referenceConverter = new _g4413(_g367, _g792, _g368);

        // Stream variables skip the whole family classification, so all their family flags stay
        // false and ConvertReference reaches the stream reader or writer branches at its end.
        if (StreamType == ElvaLin_g1686.None)
        {
            // Only the first matching test sets flags. For example, a decimal type only sets
            // IsDecimal, and a plain class name that matches none of the tests reaches
            // AddTypeSupport in the final else.
            if (ElvaLin_g3791._g3852(type))
            {
                isPrimitive = true;
                PrimitiveType = type;
                hasPrimitiveConversion = _g2910._g2937(type, out primitiveConversion);
                isNativeType = true;
                nativeClassName = _g2910._g2944(_g367);
            }
            else if (ElvaLin_g3791._g3869(_g367))
            {
                isNativeType = true;
                nativeClassName = _g2910._g2944(_g367);
            }
            else if (type == _g422.Decimal)
            {
                IsDecimal = true;
            }
            else if ((dotNetStruct != null && dotNetStruct._g294 == _g423.EnumType) || (generic != null && generic._g294 == _g423.EnumType))
            {
                _g3784 = true;
            }
            else if (_g367 == "java.util.Iterator" || _g1008._g1014(_g367, "java.util.Iterator<"))
            {
                IsIterator = true;
            }
            else if (_g367 == "java.lang.Class")
            {
                isClass = true;
            }
            else if (_g367 == "java.lang.reflect.Field")
            {
                isField = true;
            }
            else if (_g367 == "java.lang.reflect.Constructor")
            {
                isConstructor = true;
            }
            else if (_g367 == "StringBuilder" || _g367 == "java.lang.StringBuilder")
            {
                isStringBuilder = true;
            }
            else if (_g367 == "java.math.BigInteger")
            {
                IsBigInteger = true;
            }
            else if (specializedClass.Length > 0 && specializedClass == "System.Nullable")
            {
                isNullable = true;

                if (_g792.Length > 0)
                {
                    string innerType = _g2808._g2823(_g792);
                    nullableWrapperClass = _g2910._g2944(innerType);

                    string nullableTypeArguments = _g792;
                    _g2910.ElvaLin_g2931(ref nullableTypeArguments);
                    _g792 = nullableTypeArguments;

                    string nullableBaseType = _g2808._g2823(_g792);
                    nullableDefaultValue = _g2910._g2949(nullableBaseType);
                    // An empty default from _g2949 would leave the rewrite with nothing to
                    // substitute, so the literal "null" is used instead.
                    if (nullableDefaultValue.Length == 0)
                    {
                        nullableDefaultValue = "null";
                    }

                    _g422 baseType = ElvaLin_g3791.ElvaLin_g3866(nullableBaseType);

                    // Like the outer chain, only the first matching wrapped-type test applies. A
                    // wrapped type that matches none of them leaves useNullable and useToIntExact
                    // false.
                    isPrimitive = ElvaLin_g3791._g3852(baseType);
                    if (isPrimitive)
                    {
                        PrimitiveType = baseType;
                        useNullable = true;
                    }
                    else if (baseType == _g422.Decimal)
                    {
                        IsDecimal = true;
                        useNullable = true;
                    }
                    else if (baseType == _g422.Date)
                    {
                        isDateTime = true;
                    }
                    else if (innerType == "java.math.BigInteger")
                    {
                        IsBigInteger = true;
                        useNullable = true;
                    }
                    else if (innerType == "java.util.UUID")
                    {
                        isUuid = true;
                    }
                    else if (ElvaLin_g3791._g3869(innerType))
                    {
                        useNullable = true;
                    }
                    else if (_g1480._g137(innerType))
                    {
                        useToIntExact = true;
                    }
                }
            }
            else if (type == _g422.Object)
            {
                isObject = true;
            }
            else if (type == _g422.String)
            {
                isString = true;
            }
            else if (type == _g422.Date)
            {
                isDateTime = true;
            }
            else if (_g367 == "Thread" || _g367 == "java.lang.Thread")
            {
                isThread = true;
            }
            else if (_g367 == "java.util.UUID")
            {
                isUuid = true;
            }
            else if (_g367 == "java.util.concurrent.CountDownLatch")
            {
                isCountDownLatch = true;
            }
            else if (_g367 == "java.util.function.Predicate")
            {
                IsPredicate = true;
            }
            else
            {
                // Unrecognized types are first registered under their own name. Inherited families
                // are added only when the name has no specialized class and does not start with
                // "java.", so library classes keep just their own flag.
                AddTypeSupport(_g367, _g300);

                if (specializedClass.Length == 0 && !_g1008._g1014(_g367, "java.")) // don't get the methods for java library classes
                {
                    AddInheritedTypeSupport(genericBaseType, _g367, _g300, generic != null);
                }
            }
        }

        // Primitives, native classes, _g3863 names and enums are never value types. A struct with
        // an empty namespace is also not a value type. When neither struct test nor _g142 matches,
        // IsValueType keeps its default false.
        if (isPrimitive || isNativeType || ElvaLin_g3791._g3863(_g367))
        {
            IsValueType = false;
        }
        else if (_g3784)
        {
            IsValueType = false;
        }
        else
        {
            if (dotNetStruct != null && dotNetStruct._g294 == _g423.DotNetStructType)
            {
                if (dotNetStructNamespace.Length > 0)
                {
                    IsValueType = true;
                }
                else
                {
                    IsValueType = false;
                }
            }
            else if (_g4540._g4194._g142(_g367))
            {
                IsValueType = true;
            }

            // Converters are looked up only for non-value types. The source is chosen in order:
            // specialized class, then struct namespace, then the raw type name _g3787.
            if (!IsValueType)
            {
                if (specializedClass.Length > 0)
                {
                    specialTypeConverter = _g4193._g4194._g4198(specializedClass, _g300);
                    hasTypeConverter = specialTypeConverter != null;
                }
                else if (dotNetStructNamespace.Length > 0)
                {
                    specialTypeConverter = _g4193._g4194._g4199(dotNetStructNamespace, _g300);
                    hasTypeConverter = specialTypeConverter != null;
                }
                else
                {
                    typeConverter = _g4540._g4194.ElvaLin_g4581(_g3787, _g300);
                    hasTypeConverter = typeConverter != null;
                }
            }

            // Without a converter, the property list _g805 comes from the same sources in the same
            // order, with the generic class entry as an extra fallback before _g1480._g133. _g3785
            // is true only for a non-null, non-empty list.
            if (!hasTypeConverter)
            {
                if (specializedClass.Length > 0)
                {
                    _g805 = _g4193._g4194._g134(specializedClass, _g300);
                }
                else if (dotNetStructNamespace.Length > 0)
                {
                    _g805 = _g4193._g4194._g135(dotNetStructNamespace, _g300);
                }
                else if (generic != null)
                {
                    _g805 = _g4540._g4194.ElvaLin_g236(generic._g297, _g300);
                }
                else
                {
                    _g805 = _g1480._g133(_g3787, _g300);
                }

                _g3785 = _g805 != null && _g805.Count > 0;
            }
        }

        // Array types build one element variable; because its suffix is empty, the nested
        // constructor does not go deeper. Non-arrays look for container or indexer properties
        // unless they are native, string, converted, enum or Nullable types.
        if (_g368.Length > 0)
        {
            elementVariable = new VariableTypeInfo(_g3787, _g3789, "", _g944, isExternal, StreamType);
        }
        else
        {
            if (!isNativeType && !isString && !hasTypeConverter && !_g3784 && !isNullable)
            {
                CheckProperties(isExternal);
            }
        }
    }

    public bool HasMemberConversions
    {
        // True for strings, arrays and types with properties. CheckProperties also sets _g3785 for
        // generic containers, so those count as well.
        get
        {
            return isString || _g3783 || _g3785;
        }
    }

    // used for Int32, Single, Char,... but not for Boolean or values with a user-defined type (which may support prefix increment).
    public bool SupportsDefaultIncrement
    {
        get
        {
            // One OpIncrement entry, whether from the type's own methods or from inherited types,
            // is enough to return false. An empty operator list returns true.
            if (operators != null)
            {
                foreach (_g700 op in operators)
                {
                    if (op.Operator == ElvaLin_g696.OpIncrement)
                    {
                        return false;
                    }
                }
            }

            return true;
        }
    }

    // used for Int32, Single, Char,... but not for Boolean or values with a user-defined type (which may support prefix decrement).
    public bool SupportsDefaultDecrement
    {
        get
        {
            // Mirrors SupportsDefaultIncrement: any OpDecrement entry gives false, and an empty
            // list gives true.
            if (operators != null)
            {
                foreach (_g700 op in operators)
                {
                    if (op.Operator == ElvaLin_g696.OpDecrement)
                    {
                        return false;
                    }
                }
            }

            return true;
        }
    }

    /// <summary>
    /// Takes effect only if it is called before ConvertReference reaches the ConvertReaderCalls
    /// branch, which is the only reader of the stored value.
    /// </summary>
    public void SetStreamArgument(string argument)
    {
        streamArgument = argument;
    }

    public bool TryGetTypeConverter(out _g4173 converter)
    {
        // The constructor sets at most one converter, so the order below only decides which field
        // is read. A false hasTypeConverter returns false even without checking the fields.
        if (hasTypeConverter)
        {
            if (typeConverter != null)
            {
                converter = typeConverter;
                return true;
            }
            else if (specialTypeConverter != null)
            {
                converter = specialTypeConverter;
                return true;
            }
            else
            {
                converter = null;
                return false;
            }
        }
        else
        {
            converter = null;
            return false;
        }
    }

    /// <summary>
    /// Adds family flags and operators for the types a class inherits from, recursing up the base
    /// chain of classes that _g4540._g4194._g3339 finds. With isGeneric set, it also scans the base
    /// types of typeName itself through _g3343.
    /// </summary>
    private void AddInheritedTypeSupport(_g450 baseType, string typeName, int typeArgumentCount, bool isGeneric)
    {
        if (baseType != null)
        {
            string type = _g4585._g4588(baseType._g449);
            AddTypeSupport(type, baseType.Copyright_LorriVik_g296);

            // Base types whose names start with "System." or "java." are registered only by name;
            // their own bases are not explored.
            if (!_g1008._g1014(type, "System.") && !_g1008._g1014(type, "java."))
            {
                _g4445 dotNetClass;
                if (_g4540._g4194._g3339(baseType._g449, baseType.Copyright_LorriVik_g296, out dotNetClass))
                {
                    // The HashSet removes duplicates within one call. The same name can still
                    // reach AddTypeSupport again from another level, which sets flags again and
                    // appends inherited operators again.
                    HashSet<_g450> usingStatics = new HashSet<_g450>();
                    _g4540._g4194._g3344(dotNetClass._g297, dotNetClass.Copyright_LorriVik_g296, usingStatics);

                    foreach (_g450 usingStatic in usingStatics)
                    {
                        string baseName = _g4585._g4588(usingStatic._g449);
                        AddTypeSupport(baseName, usingStatic.Copyright_LorriVik_g296);
                    }

                    // When App._g62 is set, the walk stops after the first base level. This skips
                    // both the recursive call and the isGeneric scan below for this call.
                    if (App._g62)
                    {
                        return;
                    }

                    // The recursion always passes true, so every deeper level also runs the
                    // isGeneric scan on that class's own name.
                    AddInheritedTypeSupport(dotNetClass._g295, dotNetClass._g297, dotNetClass.Copyright_LorriVik_g296, true);
                }
                else // Not a .NET class - Search Java Libraries
                {
                    HashSet<Copyright_LorriVik_g801> inheritedContents = _g4193._g4194._g145(baseType._g449, baseType.Copyright_LorriVik_g296);
                    if (inheritedContents != null)
                    {
                        foreach (Copyright_LorriVik_g801 c in inheritedContents)
                        {
                            string baseName = _g4585._g4588(c._g297);
                            AddTypeSupport(baseName, c.Copyright_LorriVik_g296);
                        }
                    }
                }
            }
        }

        if (isGeneric)
        {
            // Search base types of variable type (generic type)

            HashSet<_g450> inheritedFields = new HashSet<_g450>();
            _g4540._g4194._g3343(typeName, typeArgumentCount, inheritedFields);

            foreach (_g450 inheritedField in inheritedFields)
            {
                string baseName = _g4585._g4588(inheritedField._g449);
                AddTypeSupport(baseName, inheritedField.Copyright_LorriVik_g296);

                // For each generic base that does not start with "System." or "java.", the items
                // _g145 returns are registered as well, one level deep.
                if (!_g1008._g1014(baseName, "System.") && !_g1008._g1014(baseName, "java."))
                {
                    HashSet<Copyright_LorriVik_g801> inheritedContents = _g4193._g4194._g145(baseName, inheritedField.Copyright_LorriVik_g296);
                    if (inheritedContents != null)
                    {
                        foreach (Copyright_LorriVik_g801 c in inheritedContents)
                        {
                            string inheritedBaseName = _g4585._g4588(c._g297);
                            AddTypeSupport(inheritedBaseName, c.Copyright_LorriVik_g296);
                        }
                    }
                }
            }
        }
        else if (!_g1008._g1014(typeName, "System.") && !_g1008._g1014(typeName, "java."))
        {
            HashSet<Copyright_LorriVik_g801> inheritedContents = _g4193._g4194._g145(typeName, typeArgumentCount);
            if (inheritedContents != null)
            {
                foreach (Copyright_LorriVik_g801 c in inheritedContents)
                {
                    string baseName = _g4585._g4588(c._g297);
                    AddTypeSupport(baseName, c.Copyright_LorriVik_g296);
                }
            }
        }
    }

    private void AddTypeSupport(string typeName, int typeArgumentCount)
    {
        // Names must match exactly after mapping by _g4585._g4588. For example,
        // "java.util.ArrayList" and "java.util.List" both set isList, while a name with type
        // arguments attached matches no case.
        switch (typeName)
        {
            case "java.util.BitSet":
                isBitSet = true;
                break;
            case "java.util.ArrayList":
            case "java.util.List":
                isList = true;
                break;
            case "java.lang.Iterable":
                isIterable = true;
                break;
            case "java.util.HashSet":
                isHashSet = true;
                break;
            case "java.util.Hashtable":
                isHashtable = true;
                break;
            case "java.util.HashMap":
                isHashMap = true;
                break;
            case "java.util.Map":
                isMap = true;
                break;
            case "java.util.Map.Entry":
                isMapEntry = true;
                break;
            case "java.util.concurrent.ConcurrentHashMap":
                isConcurrentHashMap = true;
                break;
            case "java.util.LinkedList":
                isLinkedList = true;
                break;
            case "java.util.Random":
                isRandom = true;
                break;
            case "java.util.Stack":
                isStack = true;
                break;
            case "java.util.TreeSet":
                isTreeSet = true;
                break;
            case "java.util.TreeMap":
                isTreeMap = true;
                break;
            case "java.util.Collection":
                isCollection = true;
                break;
            case "java.util.Set":
                isSet = true;
                break;
            case "java.util.AbstractList":
                isAbstractList = true;
                break;
            case "java.io.File":
                isFile = true;
                break;
            case "java.util.Comparator":
                isComparator = true;
                break;
            case "java.lang.Comparable":
                isComparable = true;
                break;
            case "java.io.Closeable":
                isCloseable = true;
                break;
            default:
                // Names that pass _g1008.ElvaLin_g1016 with "Exception" only set isException;
                // their operators are not looked up.
                if (_g1008.ElvaLin_g1016(typeName, "Exception"))
                {
                    isException = true;
                }
                else
                {
                    // Find methods it inherits and add ops support if applicable.
                    bool operatorsFound;
                    // Operators found for the named type are appended to those already collected
                    // from this variable's own methods.
                    List<_g700> inheritedOperators = _g4540._g4194._g4567(typeName, typeArgumentCount, out operatorsFound);
                    if (inheritedOperators != null)
                    {
                        operators.AddRange(inheritedOperators);
                    }
                    // When no operators are found, the type gets a new list holding only equality
                    // and inequality, but only if _g1507._g1628 or _g4193._g4194._g4197 accepts
                    // the name.
                    if (!operatorsFound)
                    {
                        bool supportsEquality = _g1507._g1628(typeName);
                        if (!supportsEquality)
                        {
                            supportsEquality = _g4193._g4194._g4197(typeName);
                        }
                        if (supportsEquality)
                        {
                            operators = new List<_g700>();
                            operators.Add(new _g700(ElvaLin_g696.OpEquality));
                            operators.Add(new _g700(ElvaLin_g696.OpInequality));
                        }
                    }
                }
                break;
        }
    }

    private void AddOperatorSupport()
    {
        if (methods != null)
        {
            foreach (_g3069 m in methods)
            {
                // if there are multiple inheritance levels that override the method, only add support for the base method and not all the overrides.
                if (m._g3072 && _g3694._g3724(m._g3070, 0, "operator", false, false, true))
                {
                    // isLink is the inverse of ElvaLin_g3076 on the method entry and is stored on
                    // each operator entry it creates.
                    bool isLink = !m.ElvaLin_g3076;

                    switch (_g1008._g1009(m._g3070))
                    {
                        case "operator+":
                            // The count in _g3074 chooses the operator form. For "operator-", a
                            // count of 2 gives OpSubtraction and a count of 1 gives
                            // OpUnaryNegation. Any other count adds nothing, and the binary-only
                            // and unary-only cases below follow the same rule.
                            if (m._g3074 == 2)
                            {
                                operators.Add(new _g700(ElvaLin_g696.OpAddition, m._g3064, isLink));
                            }
                            else if (m._g3074 == 1)
                            {
                                operators.Add(new _g700(ElvaLin_g696.OpUnaryPlus, m._g3064, isLink));
                            }
                            break;
                        case "operator-":
                            if (m._g3074 == 2)
                            {
                                operators.Add(new _g700(ElvaLin_g696.OpSubtraction, m._g3064, isLink));
                            }
                            else if (m._g3074 == 1)
                            {
                                operators.Add(new _g700(ElvaLin_g696.OpUnaryNegation, m._g3064, isLink));
                            }
                            break;
                        case "operator*":
                            if (m._g3074 == 2)
                            {
                                operators.Add(new _g700(ElvaLin_g696.OpMultiply, m._g3064, isLink));
                            }
                            break;
                        case "operator/":
                            if (m._g3074 == 2)
                            {
                                operators.Add(new _g700(ElvaLin_g696.OpDivision, m._g3064, isLink));
                            }
                            break;
                        case "operator&":
                            if (m._g3074 == 2)
                            {
                                operators.Add(new _g700(ElvaLin_g696.OpBitwiseAnd, m._g3064, isLink));
                            }
                            break;
                        case "operator|":
                            if (m._g3074 == 2)
                            {
                                operators.Add(new _g700(ElvaLin_g696.OpBitwiseOr, m._g3064, isLink));
                            }
                            break;
                        case "operator^":
                            if (m._g3074 == 2)
                            {
                                operators.Add(new _g700(ElvaLin_g696.OpExclusiveOr, m._g3064, isLink));
                            }
                            break;
                        case "operator++":
                            if (m._g3074 == 1)
                            {
                                operators.Add(new _g700(ElvaLin_g696.OpIncrement, m._g3064, isLink));
                            }
                            break;
                        case "operator--":
                            if (m._g3074 == 1)
                            {
                                operators.Add(new _g700(ElvaLin_g696.OpDecrement, m._g3064, isLink));
                            }
                            break;
                        case "operator==":
                            if (m._g3074 == 2)
                            {
                                operators.Add(new _g700(ElvaLin_g696.OpEquality, m._g3064, isLink));
                            }
                            break;
                        case "operator!=":
                            if (m._g3074 == 2)
                            {
                                operators.Add(new _g700(ElvaLin_g696.OpInequality, m._g3064, isLink));
                            }
                            break;
                        case "operator>":
                            if (m._g3074 == 2)
                            {
                                operators.Add(new _g700(ElvaLin_g696.OpGreaterThan, m._g3064, isLink));
                            }
                            break;
                        case "operator>=":
                            if (m._g3074 == 2)
                            {
                                operators.Add(new _g700(ElvaLin_g696.OpGreaterThanOrEqual, m._g3064, isLink));
                            }
                            break;
                        case "operator<":
                            if (m._g3074 == 2)
                            {
                                operators.Add(new _g700(ElvaLin_g696.OpLessThan, m._g3064, isLink));
                            }
                            break;
                        case "operator<=":
                            if (m._g3074 == 2)
                            {
                                operators.Add(new _g700(ElvaLin_g696.OpLessThanOrEqual, m._g3064, isLink));
                            }
                            break;
                        case "operator<<":
                            if (m._g3074 == 2)
                            {
                                operators.Add(new _g700(ElvaLin_g696.OpLeftShift, m._g3064, isLink));
                            }
                            break;
                        case "operator>>":
                            if (m._g3074 == 2)
                            {
                                operators.Add(new _g700(ElvaLin_g696.OpRightShift, m._g3064, isLink));
                            }
                            break;
                        case "operator!":
                            if (m._g3074 == 1)
                            {
                                operators.Add(new _g700(ElvaLin_g696.OpLogicalNot, m._g3064, isLink));
                            }
                            break;
                        case "operator%":
                            if (m._g3074 == 2)
                            {
                                operators.Add(new _g700(ElvaLin_g696.OpModulus, m._g3064, isLink));
                            }
                            break;
                        case "operator~":
                            if (m._g3074 == 1)
                            {
                                operators.Add(new _g700(ElvaLin_g696.OpOnesComplement, m._g3064, isLink));
                            }
                            break;
                    }
                }
            }
        }
    }

    public bool PropertyValueHasProperties
    {
        get
        {
            // Returns false when there is no property value variable, so callers can test types
            // that are not containers without a null check.
            return propertyValueVariable != null && propertyValueVariable._g3785;
        }
    }

    public bool PropertyValueIsEnum
    {
        get
        {
            return propertyValueVariable != null && propertyValueVariable._g3784;
        }
    }

    protected override bool ElvaLin_g936(bool useNested, bool useOriginalNames, out string typeName, out string typeArguments, out string arraySuffix)
    {
        // Reports the type of an indexer's result. With App._g42 and useOriginalNames set it
        // returns the raw name and arguments; otherwise it returns the mapped _g367 and _g792.
        // useNested goes one level deeper when the indexer's result has an indexer too. The array
        // suffix is always empty.
        if (indexerValueVariable != null)
        {
            if (App._g42 && useOriginalNames)
            {
                if (useNested && indexerValueVariable.indexerValueVariable != null)
                {
                    typeName = indexerValueVariable.indexerValueVariable._g3787;
                    typeArguments = indexerValueVariable.indexerValueVariable._g3789;
                    arraySuffix = "";
                }
                else
                {
                    typeName = indexerValueVariable._g3787;
                    typeArguments = indexerValueVariable._g3789;
                    arraySuffix = "";
                }
            }
            else
            {
                if (useNested && indexerValueVariable.indexerValueVariable != null)
                {
                    typeName = indexerValueVariable.indexerValueVariable._g367;
                    typeArguments = indexerValueVariable.indexerValueVariable._g792;
                    arraySuffix = "";
                }
                else
                {
                    typeName = indexerValueVariable._g367;
                    typeArguments = indexerValueVariable._g792;
                    arraySuffix = "";
                }
            }

            return true;
        }
        else
        {
            // Types without an indexer variable return false with three empty strings, so the out
            // values are never null.
            typeName = "";
            typeArguments = "";
            arraySuffix = "";
            return false;
        }
    }

    private void CheckProperties(bool isExternal)
    {
        // Check for properties
        string typeName = _g3789;
        if (typeName.Length > 0)
        {
            // Only types that _g3410 recognizes by their raw or mapped name become containers. An
            // empty inner type, or one containing '(', turns the flag off again and builds no
            // value variable.
            ElvaLin_g3781 = _g3410._g3430(_g3787) || _g3410.ElvaLin_g3431(_g367);
            if (ElvaLin_g3781)
            {
                string innerType = _g2808._g2823(typeName);
                if (innerType.Length == 0)
                {
                    ElvaLin_g3781 = false;
                    return;
                }

                if (_g1008._g1012(innerType, '('))
                {
                    ElvaLin_g3781 = false;
                    return;
                }

                // Setting _g3785 makes HasMemberConversions true for containers. ConvertReference
                // still skips the property loop for them, because _g805 stays null unless a
                // property list was loaded.
                _g3785 = true;

                string valueTypeName, valueTypeArguments, valueArraySuffix;
                _g3410._g3449(innerType, out valueTypeName, out valueTypeArguments, out valueArraySuffix);
                propertyValueVariable = new VariableTypeInfo(valueTypeName, valueTypeArguments, valueArraySuffix, new _g882(), isExternal, ElvaLin_g1686.None);
            }
        }
        else if (_g3785)
        {
            // Check for inherited properties
            if (!creatingIndexerVariable && _g805 != null)
            {
                string indexerTypeName, indexerTypeArguments, indexerArraySuffix;
                Copyright_LorriVik_g3401._g3440(_g805[0].Copyright_LorriVik_g771, out indexerTypeName, out indexerTypeArguments, out indexerArraySuffix);
                string indexerClassName = _g3410._g3457(indexerTypeName);
                creatingIndexerVariable = _g367 == indexerClassName || _g1008.ElvaLin_g1016(_g367, "." + indexerClassName);
                try
                {
                    indexerValueVariable = new VariableTypeInfo(indexerTypeName, indexerTypeArguments, indexerArraySuffix, new _g882(), isExternal, ElvaLin_g1686.None);
                }
                finally
                {
                    creatingIndexerVariable = false;
                }
            }
        }
    }

    /// <summary>
    /// Consumes one index or get step after position and returns the variable type of its result.
    /// The consumed text is appended to reference and position moves past it. Null means the
    /// reference chain has ended and makes ConvertReference stop.
    /// </summary>
    private VariableTypeInfo GetNextReference(ref string line, ref string reference, ref int position, out _g3779 referenceKind)
    {
        referenceKind = _g3779.None;

        if (_g3783)
        {
            if (position < line.Length && _g3694._g3763(line, position) == '[')
            {
                int bracketPosition = line.IndexOf('[', position);
                char nextChar = _g3694._g3763(line, bracketPosition + 1);
                // Text like "[]", "[,]" or "[[" after the bracket denotes an array type, not
                // element access. For "a[i].x" with position 1, the bracket at 1 is followed by
                // 'i', so it is treated as an index.
                if (nextChar != ']' && nextChar != ',' && nextChar != '[') // not an array type: it's an item at a given array index
                {
                    int bracketEndPosition = ElvaLin_g386._g413(line, bracketPosition, _g3782, out int lastBracketPosition);
                    if (bracketEndPosition > -1)
                    {
                        // Position moves past the brackets even for multi-dimensional access.
                        // However, only access whose last bracket matches _g3782 returns the
                        // element variable; other cases return null below.
                        position = bracketEndPosition + 1;

                        if (lastBracketPosition == _g3782) // if next bracket position is the same as before then it is not a multi-dimensional array
                        {
                            // In "a[i].x", the bracket at 1 closes at 3, so "[i]" is appended to
                            // reference and position becomes 4.
                            reference += line.Substring(bracketPosition, 1 + bracketEndPosition - bracketPosition);
                            if (elementVariable != null)
                            {
                                referenceKind = _g3779.ArrayObjectType;
                                return elementVariable;
                            }
                        }
                    }
                }
            }
        }
        else if (ElvaLin_g3781)
        {
            // A container without a value variable cannot step further, so the chain ends here.
            if (propertyValueVariable == null)
            {
                return null;
            }

            if (position < line.Length)
            {
                if (_g3694._g3763(line, position) == '[')
                {
                    int bracketPosition = line.IndexOf('[', position);
                    int bracketEndPosition = ElvaLin_g386._g394(line, bracketPosition);
                    if (bracketEndPosition > -1)
                    {
                        // Unlike the array branch, the text is taken from position, so any
                        // characters between position and the bracket are kept in reference.
                        reference += line.Substring(position, 1 + bracketEndPosition - position);
                        position = bracketEndPosition + 1;
                        referenceKind = _g3779.GenericTypeWithIndexer;
                        return propertyValueVariable;
                    }
                }
                else if (_g3694._g3724(line, position, ".get(", false, true, true))
                {
                    // For "list.get(0).name" with position 4, the paren at 8 closes at 10, so
                    // ".get(0)" is appended to reference, position becomes 11, and the value
                    // variable describes the item.
                    int parenPosition = line.IndexOf('(', position);
                    int parenEndPosition = ElvaLin_g386._g394(line, parenPosition);
                    if (parenEndPosition > -1)
                    {
                        reference += line.Substring(position, 1 + parenEndPosition - position);
                        position = parenEndPosition + 1;
                        referenceKind = _g3779.GenericTypeWithIndexer;
                        return propertyValueVariable;
                    }
                }
            }
        }
        else if (indexerValueVariable != null && position < line.Length && _g3694._g3724(line, position, ".get(", false, true, true)) // if it's a method with a .get prefix instead of a property
        {
            int parenPosition = line.IndexOf('(', position);
            // An empty ".get()" is not treated as indexing, so only calls with an argument step
            // into the indexer result type.
            if (_g3694._g3763(line, parenPosition + 1) != ')')
            {
                int parenEndPosition = ElvaLin_g386._g394(line, parenPosition);
                if (parenEndPosition > -1)
                {
                    reference += line.Substring(position, 1 + parenEndPosition - position);
                    position = parenEndPosition + 1;
                    referenceKind = _g3779.NonGenericTypeWithIndexer;
                    return indexerValueVariable;
                }
            }
        }

        return null;
    }

    /// <summary>
    /// Rewrites the reference that spans start to end in line, moving start and end as the text
    /// changes. It may insert a converted line into lines after lineIndex and then set
    /// insertedLine. A null result from GetNextReference or a completed conversion returns early.
    /// </summary>
    public void ConvertReference(ref string line, bool inDeclaration, string context, ref int start, ref int end, bool copyValue, List<string> lines, ref int lineIndex, StringBuilder output, out bool insertedLine)
    {
        insertedLine = false;
        VariableTypeInfo currentVar = this;

        // A reference wrapped in parentheses is widened by one character on each side. The finally
        // block shrinks the span again on every exit path, including the early returns.
        bool hasParens = _g3410._g3444(line, start, end);
        if (hasParens)
        {
            end = end + 1;
            start = start - 1;
        }

        try
        {
            string varName = line.Substring(start, end - start);

            // handle nested variables - needed when searching for references
            int prevBracket, parenPosition;
            // When _g1369._g1398 reports that the reference is nested, the outer expression from
            // prevBracket to just past the paren is converted first, with copyValue false. If that
            // moves the variable name, start and end follow it and this call stops; if the name is
            // not found, the span is left as it was.
            if (_g1369._g1398(line, start, end, out prevBracket, out parenPosition))
            {
                if (App._g62)
                {
                    return;
                }

                int pos = parenPosition + 1;
                ConvertReference(ref line, false, context, ref prevBracket, ref pos, false, lines, ref lineIndex, output, out insertedLine);

                int newPosition = _g3694._g3748(line, varName, start, true);
                if (newPosition != start)
                {
                    if (newPosition > -1)
                    {
                        start = newPosition;
                        end = start + varName.Length;
                    }

                    return;
                }
            }

            // the variable may have multiple properties, e.g., item.prop1.prop2.prop3...
            bool firstTime = true;
            // Repeats once for the variable itself, then once per index or get step for as long as
            // the current type is an array, container or indexer type. For example, "m.get(k)[0]"
            // steps from the container to its value and then to that value's element.
            while (firstTime || currentVar.ElvaLin_g3781 || currentVar.indexerValueVariable != null || currentVar._g3783)
            {
                bool firstProp;
                if (firstTime)
                {
                    firstProp = true;
                    firstTime = false;
                }
                else // there are property references (but the first 'property' might be the name of the variable itself)
                {
                    firstProp = false;

                    _g3779 propType;
                    // varName and end grow with each consumed step, so later rewrites see the
                    // whole chain, such as "list.get(0)", as the reference text.
                    currentVar = currentVar.GetNextReference(ref line, ref varName, ref end, out propType);
                    if (currentVar == null)
                    {
                        return;
                    }

                    // Container item access can be fully handled by _g1507._g1638 or _g1639 from
                    // the item's mapped type. If either one reports success, nothing else runs for
                    // this reference.
                    if (propType == _g3779.GenericTypeWithIndexer)
                    {
                        _g422 nonGenericType = ElvaLin_g3791.ElvaLin_g3866(currentVar._g367);
                        if (_g1507._g1638(ref line, varName, nonGenericType, isNullable, ref start, ref end))
                        {
                            return;
                        }
                        else if (_g1507._g1639(ref line, varName, nonGenericType, start, end))
                        {
                            return;
                        }
                    }
                }

                currentVar.referenceConverter.ApplyAroundOperator(ref line, context, ref start, ref end);

                // array
                if (currentVar._g3783)
                {
                    // Array references go through _g1507._g1579, plus stream array creation for
                    // stream variables. They then check for a slice directly after the reference.
                    _g1507._g1579(ref line, varName, currentVar._g3782, ref start, ref end);

                    if (currentVar.StreamType != ElvaLin_g1686.None)
                    {
                        _g1687.ConvertStreamArrayCreation(ref line, currentVar, end);
                    }

                    // Search for array slicing
                    if (end < line.Length && _g3694._g3763(line, end) == '[')
                    {
                        int bracketPosition = line.IndexOf('[', end);
                        int bracketEndPosition = ElvaLin_g386._g413(line, bracketPosition, _g3782, out _);
                        if (bracketEndPosition > -1)
                        {
                            string range = line.Substring(bracketPosition + 1, bracketEndPosition - bracketPosition - 1).Trim();
                            int rangeOperatorPosition = _g3694._g3747(range, "..", 0, false, true);
                            // A ".." range without '^' becomes a copyOfRange call that replaces
                            // the text from the variable through the closing bracket. "a[2..]"
                            // becomes "java.util.Arrays.copyOfRange(a, 2, a.length)", and "a[..n]"
                            // uses 0 as the start.
                            if (rangeOperatorPosition > -1 && _g3694._g3747(range, '^', 0) == -1)
                            {
                                string rangeStart;
                                if (rangeOperatorPosition == 0)
                                {
                                    rangeStart = "0";
                                }
                                else
                                {
                                    rangeStart = range.Substring(0, rangeOperatorPosition).Trim();
                                }

                                string rangeEnd;
                                if (rangeOperatorPosition == range.Length - "..".Length)
                                {
                                    rangeEnd = varName + ".length";
                                }
                                else
                                {
                                    rangeEnd = range.Substring(rangeOperatorPosition + "..".Length);
                                }

                                line = _g1008._g1010(line, start, 1 + bracketEndPosition - start, "java.util.Arrays.copyOfRange(" + varName + ", " + rangeStart + ", " + rangeEnd + ")");
                                return;
                            }
                        }
                    }

                    // Arrays skip all the later rewrites and go straight to the next loop check,
                    // which steps into the element type if another index follows.
                    continue;
                }
                else if (currentVar.methods != null && lineIndex > -1 && ElvaLin_g3096._g3107(ref line, currentVar.methods, varName, ref start, ref end, lines, ref lineIndex, output, currentVar.SupportsDefaultIncrement, currentVar.SupportsDefaultDecrement, out _)) // Lambda expression
                {
                    return;
                }

                if (currentVar._g3785 && currentVar._g805 != null)
                {
                    // Each loaded property gets its own chance to rewrite the reference. External
                    // variables skip this unless the option flag is set.
                    if (!currentVar.IsExternal || Options.ElvaLin_g1656._g1668)
                    {
                        foreach (ElvaLin_g771 prop in currentVar._g805)
                        {
                            prop._g775(ref line, varName, ref start, ref end);
                        }
                    }
                }
                else
                {
                    if (currentVar.isNativeType)
                    {
                        // Native-type rewriting uses the static and native class names. If _g1637
                        // reports a conversion, the reference is done.
                        if (firstProp || !ElvaLin_g3781)
                        {
                            _g1507._g1637(ref line, varName, inDeclaration, ref start, ref end, currentVar.staticClassName, currentVar.nativeClassName, currentVar.isPrimitive, out bool converted);
                            if (converted)
                            {
                                return;
                            }
                        }
                    }

                    // Only for enum properties (fields actually) since there isn't a generic way to distinguish static methods from static fields
                    if (currentVar._g3784 && !inDeclaration)
                    {
                        _g2910._g2963(ref line, varName, currentVar._g367, start, end);
                    }
                }

                if (currentVar.hasTypeConverter)
                {
                    // A converter gets the first chance through ConvertAssignment. If no
                    // assignment was converted, the loop continues to the next reference step, and
                    // this step skips the rewrites below.
                    if (currentVar.typeConverter != null || currentVar.specialTypeConverter != null)
                    {
                        if (!ConvertAssignment(ref line, start, end, currentVar, currentVar._g3787, currentVar._g367, currentVar._g792, lines, lineIndex, output, ref insertedLine))
                        {
                            continue; // keep going if there are more property references
                        }

                        return;
                    }
                }

                // change Nullable object references to their underlying types
                if (currentVar.isNullable)
                {
                    // Nullable references are rewritten toward their wrapped type. A start of -1
                    // afterwards sends the loop straight to its next check without the later
                    // rewrites.
                    _g1507._g1550(ref line, varName, currentVar._g792, currentVar.useNullable, currentVar.useToIntExact, currentVar.nullableWrapperClass, currentVar.nullableDefaultValue, ref start, ref end);
                    if (start == -1)
                    {
                        continue;
                    }
                }

                // convert Operators
                if (currentVar.operators.Count > 0)
                {
                    // Runs only when operators has entries, from the type's own operator methods
                    // or from inherited types.
                    _g697._g703(ref line, varName, currentVar._g367, currentVar.operators, lines, ref lineIndex, ref start, ref end);
                }

                if (currentVar.hasPrimitiveConversion)
                {
                    _g2910._g2939(ref line, currentVar.primitiveConversion, varName, ref start, ref end);
                }

                if (currentVar.isString) // string
                {
                    _g1507._g1605(ref line, varName, ref start, ref end);
                }
                else if (currentVar.isObject) // object
                {
                    _g1507.ElvaLin_g1541(ref line, inDeclaration, ref start, ref end);
                }

                if (currentVar.isCloseable)
                {
                    _g1507.ElvaLin_g1606(ref line, end);
                }

                // Only the first matching family in this chain is rewritten. A type whose bases
                // include both java.util.List and java.util.Collection gets only the list rewrite,
                // because isList is tested first.
                if (!string.IsNullOrEmpty(currentVar.nativeClassName)) // .NET native class (e.g. Console, Object, Thread)
                {
                    _g1507._g1530(ref line, varName, currentVar.nativeClassName, ref start, ref end);
                }
                else if (currentVar.IsDecimal) // decimal
                {
                    _g1507._g1543(ref line, varName, inDeclaration, ref start, ref end);
                }
                else if (currentVar.IsBigInteger) // BigInteger
                {
                    _g1507._g1544(ref line, varName, inDeclaration, ref start, ref end);
                }
                else if (currentVar.isDateTime) // DateTime
                {
                    _g1507._g1602(ref line, varName, ref start, ref end);
                }
                else if (currentVar.isUuid) // UUID
                {
                    _g1507._g1603(ref line, varName, ref start, ref end);
                }
                else if (currentVar.isCountDownLatch) // CountDownLatch
                {
                    _g1507._g1604(ref line, varName, ref start, ref end);
                }
                else if (currentVar.isRandom) // for Random
                {
                    _g1507._g1542(ref line, end);
                }
                else if (currentVar.isList) // ArrayList
                {
                    _g1507._g1552(ref line, varName, ref start, ref end, currentVar._g792);

                    // A single-argument ".add(x)" on a list with a known item type converts x with
                    // the item's referenceConverter and puts the result back between the
                    // parentheses.
                    if (end < line.Length && _g3694._g3724(line, end, ".add(", false, true, true))
                    {
                        int openParenPosition = line.IndexOf('(', end);
                        int closeParenPosition = ElvaLin_g386._g394(line, openParenPosition);
                        if (closeParenPosition > -1)
                        {
                            string arguments = ElvaLin_g386._g392(line, openParenPosition, closeParenPosition);
                            if (arguments.Length > 0 && _g3694._g3744(arguments, ',', false).Length == 1 && currentVar.propertyValueVariable != null)
                            {
                                string argument = arguments;
                                if (argument.Length > 0)
                                {
                                    if (currentVar.propertyValueVariable.referenceConverter.TryApply(ref argument, context, inDeclaration, false))
                                    {
                                        line = _g1008._g1010(line, openParenPosition + 1, closeParenPosition - openParenPosition - 1, argument);
                                    }
                                }
                            }
                        }
                    }
                    else if (end < line.Length && _g3694._g3724(line, end, ".set(", false, true, true))
                    {
                        int openParenPosition = line.IndexOf('(', end);
                        int closeParenPosition = ElvaLin_g386._g394(line, openParenPosition);
                        if (closeParenPosition > -1)
                        {
                            string arguments = ElvaLin_g386._g392(line, openParenPosition, closeParenPosition);
                            if (arguments.Length > 0)
                            {
                                // ".set(i, v)" needs exactly two top-level arguments. Only v is
                                // converted, with the item type or else the indexer type. The call
                                // is rebuilt as the trimmed first argument plus ", " plus the
                                // converted value, so "set( i , v )" becomes "set(i, " followed by
                                // the converted v and ")".
                                string[] argumentParts = _g3694._g3744(arguments, ',', false);
                                if (argumentParts.Length == 2)
                                {
                                    if (currentVar.propertyValueVariable != null)
                                    {
                                        string value = argumentParts[1].Trim();
                                        if (value.Length > 0)
                                        {
                                            if (currentVar.propertyValueVariable.referenceConverter.TryApply(ref value, context, inDeclaration, false))
                                            {
                                                line = _g1008._g1010(line, openParenPosition + 1, closeParenPosition - openParenPosition - 1, argumentParts[0].Trim() + ", " + value);
                                            }
                                        }
                                    }
                                    else if (currentVar.indexerValueVariable != null)
                                    {
                                        string value = argumentParts[1].Trim();
                                        if (value.Length > 0)
                                        {
                                            if (currentVar.indexerValueVariable.referenceConverter.TryApply(ref value, context, inDeclaration, false))
                                            {
                                                line = _g1008._g1010(line, openParenPosition + 1, closeParenPosition - openParenPosition - 1, argumentParts[0].Trim() + ", " + value);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                else if (currentVar.isIterable) // Iterable
                {
                    _g1507.ElvaLin_g1551(ref line, varName, ref start, ref end);
                }
                else if (currentVar.isMap || currentVar.isHashtable || currentVar.isHashMap || currentVar.isTreeMap || currentVar.isConcurrentHashMap) // Map, Hashtable, HashMap, TreeMap, or ConcurrentHashMap
                {
                    _g1507._g1540(ref line, varName, ref start, ref end, currentVar.isConcurrentHashMap, currentVar.isHashtable, currentVar._g792);
                }
                else if (currentVar.isCollection) // Collection
                {
                    _g1507._g1617(ref line, varName, ref start, ref end, currentVar._g792);
                }
                else if (currentVar.isSet) // Set
                {
                    _g1507.ElvaLin_g1616(ref line, varName, ref start, ref end, currentVar._g792);
                }
                else if (currentVar.isAbstractList) // AbstractList
                {
                    _g1507.ElvaLin_g1536(ref line, varName, ref start, ref end, currentVar._g792);
                }
                else if (currentVar.isMapEntry)
                {
                    // Map entries receive the raw type-argument text _g3789, not the converted
                    // _g792 used by the other collection rewrites.
                    _g1507._g1539(ref line, start, end, currentVar._g3789);
                }
                else if (currentVar.IsIterator)
                {
                    _g1507._g1538(ref line, end);
                }
                else if (currentVar.isStack)
                {
                    _g1507._g1537(ref line, end);
                }
                else if (currentVar.isTreeSet)
                {
                    _g1507._g1535(ref line, varName, ref start, ref end, currentVar._g792);
                }
                else if (currentVar.isLinkedList)
                {
                    _g1507._g1534(ref line, varName, ref start, ref end, currentVar._g792);
                }
                else if (currentVar.isHashSet)
                {
                    _g1507._g1532(ref line, varName, ref start, ref end, currentVar._g792);
                }
                else if (currentVar.isStringBuilder)
                {
                    _g1507.ElvaLin_g1531(ref line, varName, start, end);
                }
                else if (currentVar.isThread)
                {
                    _g1507._g1529(ref line, end);
                }
                else if (currentVar.isException)
                {
                    _g1507._g1533(ref line, end);
                }
                else if (currentVar.isClass)
                {
                    _g1507._g1549(ref line, end);
                }
                else if (currentVar.isField)
                {
                    _g1507.ElvaLin_g1546(ref line, end);
                }
                else if (currentVar.isConstructor)
                {
                    _g1507._g1547(ref line, end);
                }
                else if (currentVar.IsValueType)
                {
                    // Value types are passed to AddCloneCall together with the caller's copyValue
                    // flag.
                    _g1640.AddCloneCall(ref line, copyValue, start, end);
                }
                else if (currentVar.isBitSet)
                {
                    _g1507._g1545(ref line, varName, ref start, ref end);
                }
                else if (currentVar.isFile)
                {
                    _g1507._g1584(ref line, varName, ref start, ref end);
                }
                else if (currentVar.isComparator)
                {
                    _g1507._g1612(ref line, start, end);
                }
                else if (currentVar.isComparable)
                {
                    _g1507._g1613(ref line, start, end);
                }
                else if (currentVar.StreamType == ElvaLin_g1686.None || currentVar.StreamType == ElvaLin_g1686.FileInputStream || currentVar.StreamType == ElvaLin_g1686.ByteArrayInputStream || currentVar.StreamType == ElvaLin_g1686.FileReader || currentVar.StreamType == ElvaLin_g1686.InputStreamReader)
                {
                    _g1687.ConvertReaderCalls(ref line, currentVar.StreamType, currentVar.streamArgument, varName, start, end);
                }
                else if (currentVar.StreamType == ElvaLin_g1686.OutputStream || currentVar.StreamType == ElvaLin_g1686.FileOutputStream || currentVar.StreamType == ElvaLin_g1686.ByteArrayOutputStream || currentVar.StreamType == ElvaLin_g1686.FileWriter || currentVar.StreamType == ElvaLin_g1686.OutputStreamWriter)
                {
                    _g1687.ConvertWriterCalls(ref line, currentVar.StreamType, start, end);
                }
            }
        }
        finally
        {
            if (hasParens)
            {
                start = start + 1;
                end = end - 1;
            }
        }
    }

    /// <summary>
    /// Handles "variable = expression" when the variable's type has a converter. It rewrites the
    /// right side into a lambda or a method reference. It returns true when the assignment was
    /// handled, and false when the text is not an assignment to this variable or has a form it does
    /// not handle.
    /// </summary>
    private static bool ConvertAssignment(ref string line, int start, int end, VariableTypeInfo variable, string typeName, string fullTypeName, string typeArguments, List<string> lines, int lineIndex, StringBuilder output, ref bool insertedLine)
    {
        if (end >= line.Length)
        {
            return false;
        }

        if (!variable.TryGetTypeConverter(out _g4173 converter))
        {
            return false;
        }

        if (_g3694._g3763(line, end) == '=')
        {
            int equalSignIndex = line.IndexOf('=', end);
            // "x == y" is a comparison, not an assignment, so a second '=' right after the first
            // one ends the check.
            if (equalSignIndex + 1 < line.Length && line[equalSignIndex + 1] == '=')
            {
                return false; // not an assignment
            }

            // Anything before the reference must be empty or exactly the type name plus its type
            // arguments, as in a declaration. With typeName "Foo" and typeArguments "<T>", "Foo<T>
            // x = y;" passes, while other prefixes return false.
            if (line.Substring(0, start).Trim().Length > 0 && line.Substring(0, start).Trim() != typeName + typeArguments)
            {
                return false; // not a reference to this variable, rather a different variable in another class
            }

            // A right side that already starts with "::" is left alone.
            if (_g3694._g3724(line, equalSignIndex + 1, "::", true, true, true))
            {
                return false;
            }

            string firstToken;
            if (_g3694._g3763(line, equalSignIndex + 1) == '(')
            {
                int openParenPosition = line.IndexOf('(', equalSignIndex + 1);
                int closeParenPosition = ElvaLin_g386._g394(line, openParenPosition);
                // A right side that is one parenthesized group followed only by ";" at the end of
                // the line loses its parentheses: "x = (Foo.Bar);" becomes "x = Foo.Bar;". The
                // closing paren is removed first so that openParenPosition still points at the
                // opening one.
                if (closeParenPosition > 0 && closeParenPosition + 2 == line.Length && line[closeParenPosition + 1] == ';')
                {
                    line = line.Remove(closeParenPosition, 1);
                    line = line.Remove(openParenPosition, 1);
                }
            }

            firstToken = ElvaLin_g2836.ElvaLin_g2846(line, equalSignIndex + 1);

            int methodPosition = -1;
            bool isNew = false; // find an expression such as: a = new
            string lambdaParameterText = "";
            bool foundLambda = false;
            string declarationType = "";
            bool convert = false;
            bool isKnownType = false;
            List<string> lambdaParams = null;
            // For a "new" expression, a declared type means plain conversion, and a delegate means
            // its "=>" is found after the parameters. A lambda counts as found only when _g1294
            // reported a body. Anything else returns false.
            if (firstToken == "new")
            {
                isNew = true;

                int newPosition = _g1008._g1019(line, "new", equalSignIndex + 1);

                _g1292._g1294(line, newPosition, out declarationType, out bool _, out int parameterPosition, out int bodyPosition, out bool isDelegate);

                if (declarationType.Length > 0)
                {
                    convert = true;
                }
                else if (isDelegate)
                {
                    methodPosition = _g1008._g1019(line, "=>", parameterPosition);
                    if (bodyPosition > -1)
                    {
                        foundLambda = true;
                    }
                }
                else
                {
                    return false;
                }
            }
            else if (declarationType.Length == 0)
            {
                // Without a first token, a parenthesized parameter list must be followed by "=>",
                // or the method returns false. The lambda counts as found only when at least two
                // characters follow the arrow, for example a body and the final semicolon.
                if (firstToken.Length == 0)
                {
                    if (_g3694._g3763(line, equalSignIndex + 1) == '(')
                    {
                        // find if a lambda with at least two parameters, such as:  x = (a, b) => a + b;
                        int openParenPosition = line.IndexOf('(', equalSignIndex + 1);
                        int closeParenPosition = ElvaLin_g386._g394(line, openParenPosition);
                        if (closeParenPosition > -1 && closeParenPosition < line.Length - 1)
                        {
                            if (_g3694._g3724(line, closeParenPosition + 1, "=>", true, true, true))
                            {
                                methodPosition = _g1008._g1019(line, "=>", closeParenPosition + 1);
                                foundLambda = methodPosition + 2 < line.Length - 1;
                                lambdaParameterText = line.Substring(openParenPosition, 1 + closeParenPosition - openParenPosition);
                            }
                            else
                            {
                                return false;
                            }
                        }
                    }
                }
                else
                {
                    // find if a lambda with a single parameter, such as the expression: a = b => b + c
                    int positionAfterVariable = _g1008._g1019(line, firstToken, equalSignIndex + 1) + firstToken.Length;
                    if (_g3694._g3724(line, positionAfterVariable, "=>", true, true, true))
                    {
                        methodPosition = _g1008._g1019(line, "=>", positionAfterVariable);
                        foundLambda = methodPosition + 2 < line.Length - 1;
                        lambdaParameterText = firstToken;
                    }
                }

                // When the whole right side, without the trailing semicolons and spaces, ends with
                // the first token and that token is not "null", the token is taken as a method
                // name to convert, and _g3396 records whether it is a known type.
                if (methodPosition == -1 && firstToken.Length > 0 && firstToken != "null" && _g1008.ElvaLin_g1016(line.Substring(equalSignIndex + 1).TrimEnd(';', ' '), firstToken))
                {
                    declarationType = firstToken;
                    convert = true;

                    isKnownType = _g4540._g4194.ElvaLin_g3396(declarationType);
                }
            }

            if (methodPosition > -1)
            {
                if (foundLambda)
                {
                    _g1640.GetLambdaBodyLines(line, methodPosition, out lambdaParams);
                    convert = true;
                }
            }

            if (convert)
            {
                // With this option set, a dotted name is emitted as a Java method reference. `x =
                // Util.Check;` becomes `x = Util::Check;`, and an undotted `Check` gets the
                // lambda below.
                if (declarationType.IndexOf('.') > -1 && Options.ElvaLin_g2971.ElvaLin_g2981)
                {
                    // This path changes line in place and returns true without inserting a line or
                    // setting insertedLine.
                    int periodIndex = declarationType.LastIndexOf('.');
                    if (periodIndex > -1)
                    {
                        line = line.Substring(0, equalSignIndex + 1) + " " + declarationType.Substring(0, periodIndex) + "::" + declarationType.Substring(periodIndex + 1) + ";";
                    }
                    else
                    {
                        line = line.Substring(0, equalSignIndex + 1) + " ::" + declarationType + ";";
                    }
                    return true;
                }

                // The replacement keeps the text up to and including '=' and adds a lambda built
                // from the type, its arguments, the line's indentation value and the converter's
                // settings.
                string replacement = line.Substring(0, equalSignIndex + 1) + " " + _g1640.BuildLambda(fullTypeName, typeArguments, _g3694.ElvaLin_g3716(line), converter._g4163, converter._g169, converter._g4164, converter.Copyright_LorriVik_g4166, converter._g4165, declarationType, isKnownType, isNew, lambdaParams, lambdaParameterText);
                // When a type mapping is active, the last dotted part of the declaration type is
                // replaced by its mapped name inside the replacement, if _g2849._g2898 knows one.
                if (declarationType.Length > 0 && _g2849.ElvaLin_g2861 != _g2838.None)
                {
                    string lastDeclarationPart = ElvaLin_g2836._g2842(declarationType, -1);
                    string mappedType;
                    if (_g2849._g2898(lastDeclarationPart, out mappedType))
                    {
                        replacement = _g3694.ElvaLin_g3741(replacement, lastDeclarationPart, mappedType, false, false, true);
                    }
                }

                // The new line goes right after the current one, indented with _g4084 when the
                // _g3287 count is above zero. The current line itself is not changed here, and
                // lines must be non-null whenever a conversion reaches this point.
                if (_g4390._g4194._g3287 > 0)
                {
                    lines.Insert(lineIndex + 1, _g3694.ElvaLin_g3771(_g4390._g4194._g3287, _g4072._g4084) + replacement);
                }
                else
                {
                    lines.Insert(lineIndex + 1, replacement);
                }

                if (output != null)
                {
                    ElvaLin_g3111._g3127(output);
                }

                // insertedLine tells ConvertReference's caller that lines grew by one entry after
                // lineIndex.
                insertedLine = true;
                return true;
            }
        }

        return false;
    }
}
