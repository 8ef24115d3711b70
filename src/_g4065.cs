/*
 * Collects a searchable index of an assembly's public and protected types and members, read
 * through Mono.Cecil. The base class calls _g192 once per type and _g193 per type for its members;
 * together they fill per-namespace tables of type and interface names, enum underlying types, and
 * by-name lists of fields, properties and value-returning methods. Constructors and methods that
 * take parameters go into the inherited tables _g188 and _g187 instead. Each lookup method takes a
 * name, fetches its candidate list and lets every candidate try to match the code in turn,
 * stopping at the first success. Candidates are tried in the order they were registered, so
 * registration order decides which overload is tried first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Mono.Cecil;

/// <summary>
/// Overrides the base class's per-type hook (_g192) and per-member hook (_g193), and adds lookups
/// over the tables those hooks fill.
/// </summary>
internal sealed class _g4065 : _g168
{
    /// <summary>
    /// Holds the full names of types that have a special-name op_Equality method; _g193 adds each
    /// name once.
    /// </summary>
    public List<string> _g4070 { get; private set; } = new List<string>();

    /// <summary>
    /// Maps a namespace to one entry per interface, holding its name and generic parameter count;
    /// the whole map is handed to _g1215._g1219.
    /// </summary>
    private readonly Dictionary<string, List<_g4048>> _interfacesByNamespace = new Dictionary<string, List<_g4048>>();
    /// <summary>
    /// Maps a namespace to the interface and class names seen in it; filled by AddTypeName and read
    /// by _g1283.
    /// </summary>
    private readonly Dictionary<string, List<string>> _typeNamesByNamespace = new Dictionary<string, List<string>>();
    /// <summary>
    /// Keyed by member name after any "@" prefix is applied in _g193; each list keeps the order in
    /// which members were seen.
    /// </summary>
    private readonly Dictionary<string, List<_g4172>> _fieldsByName = new Dictionary<string, List<_g4172>>();
    private readonly Dictionary<string, List<_g4172>> _propertiesByName = new Dictionary<string, List<_g4172>>();
    /// <summary>
    /// Only methods with a non-void return type that are not protected land here.
    /// </summary>
    private readonly Dictionary<string, List<_g4172>> _valueMethodsByName = new Dictionary<string, List<_g4172>>();

    /// <summary>
    /// Maps a simple enum type name to its underlying type; when two enums share a name, the first
    /// one registered wins.
    /// </summary>
    private readonly Dictionary<string, _g403> _enumUnderlyingTypes = new Dictionary<string, _g403>();

    public _g4065(string assemblyPath) : base(assemblyPath)
    {

    }

    public _g4065(string assemblyPath, bool option, out bool loadFailed, ref string errorText) : base(assemblyPath, option, out loadFailed, ref errorText)
    {

    }

    /// <summary>
    /// True when the namespace lists typeName exactly, or when _g3679._g3782 accepts it against a
    /// listed name; an unknown namespace gives false.
    /// </summary>
    public bool _g1283(string typeName, string namespaceName)
    {
        if (_typeNamesByNamespace.TryGetValue(namespaceName, out var typeNames))
        {
            foreach (string knownName in typeNames)
            {
                if (typeName == knownName) { return true; }

                if (_g3679._g3782(typeName, knownName)) { return true; }
            }
        }

        return false;
    }

    /// <summary>
    /// Duplicates are not filtered, so a name registered twice appears twice in its namespace list.
    /// </summary>
    private void AddTypeName(string typeName, string namespaceName)
    {
        if (_typeNamesByNamespace.TryGetValue(namespaceName, out var typeNames))
        {
            typeNames.Add(typeName);
        }
        else
        {
            _typeNamesByNamespace.Add(namespaceName, new List<string> { typeName });
        }
    }

    /// <summary>
    /// Hands the interface table to _g1215._g1219, which does the matching by name and generic
    /// parameter count.
    /// </summary>
    public bool Copyright_LorriVik_g1281(string typeName, int genericParameterCount)
    {
        return _g1215._g1219(typeName, genericParameterCount, _interfacesByNamespace);
    }

    /// <summary>
    /// Sorts each type into enum, non-primitive value type, interface or class, then separately
    /// checks every type with _g567._g627 for an Invoke method to register.
    /// </summary>
    protected override void _g192(TypeDefinition typeDef, string namespaceName, string typeName, int genericParameterCount)
    {
        if (typeDef.IsEnum)
        {
            // The underlying type comes from Cecil's GetEnumUnderlyingType, whose full name
            // _g3679._g3743 turns into a _g403.
            _g403 underlyingType = _g3679._g3743(Mono.Cecil.Rocks.TypeDefinitionRocks.GetEnumUnderlyingType(typeDef).FullName);

            _g219(typeName, namespaceName);

            if (!_enumUnderlyingTypes.ContainsKey(typeName)) { _enumUnderlyingTypes.Add(typeName, underlyingType); }

            // When _g180 is false, each enum constant is registered with its value as text. The
            // value__ field is skipped because it holds the instance value and has no constant.
            if (!_g180)
            {
                foreach (FieldDefinition fieldDef in typeDef.Fields)
                {
                    if (!fieldDef.Name.Equals("value__"))
                    {
                        _g4429._g4050._g4450(fieldDef.Name, fieldDef.Constant.ToString(), namespaceName, typeName);
                    }
                }
            }
        }
        else if (typeDef.IsValueType)
        {
            // Primitive value types are skipped, so only user-style structs are registered and
            // have their members read.
            if (!typeDef.IsPrimitive)
            {
                _g217(typeName, namespaceName);
                _g214(typeDef, namespaceName, typeName);
            }
        }
        else if (typeDef.IsInterface)
        {
            AddTypeName(typeName, namespaceName);

            _g4048 interfaceEntry = new _g4048(typeName, genericParameterCount);
            if (!_interfacesByNamespace.ContainsKey(namespaceName))
            {
                _interfacesByNamespace.Add(namespaceName, new List<_g4048>());
            }
            _interfacesByNamespace[namespaceName].Add(interfaceEntry);

            _g214(typeDef, namespaceName, typeName);
        }
        else if (typeDef.IsClass)
        {
            // When _g180 is set, System.String is left out completely: its name, its members and
            // its nested types.
            if (!_g180 || typeName != "System.String")
            {
                AddTypeName(typeName, namespaceName);

                _g214(typeDef, namespaceName, typeName);

                Mono.Collections.Generic.Collection<TypeDefinition> nestedTypes = typeDef.NestedTypes;
                if (nestedTypes != null)
                {
                    _g288 typeMembers;
                    // A generic instance or generic definition looks up its members entry with its
                    // generic parameter count; any other class uses 0. For example, Foo<T> uses
                    // (Foo, 1) and a plain Foo uses (Foo, 0).
                    if (typeDef.IsGenericInstance)
                    {
                        typeMembers = _g210(typeName, genericParameterCount);
                    }
                    else if (typeDef.HasGenericParameters)
                    {
                        typeMembers = _g210(typeName, genericParameterCount);
                    }
                    else
                    {
                        typeMembers = _g210(typeName, 0);
                    }
                    // A null entry means nested types go unrecorded for this class.
                    if (typeMembers != null)
                    {
                        foreach (TypeDefinition nestedType in nestedTypes)
                        {
                            // Only nested types that pass both visibility checks are added, by
                            // their simple Cecil name.
                            if (nestedType.IsNotPublic || nestedType.IsNestedPrivate) { continue; }

                            typeMembers._g298(nestedType.Name);
                        }
                    }
                }
            }
        }

        if (_g567._g627(typeDef, namespaceName))
        {
            // The first method named Invoke is used; if there is none, nothing is registered for
            // this type.
            MethodDefinition invokeMethod = null;
            foreach (MethodDefinition methodDef in typeDef.Methods)
            {
                if (methodDef.Name == "Invoke")
                {
                    invokeMethod = methodDef;
                    break;
                }
            }

            if (invokeMethod != null)
            {
                List<_g4182> invokeParameters = new List<_g4182>();

                Mono.Collections.Generic.Collection<ParameterDefinition> parameters = invokeMethod.Parameters;

                // Compares the simple return type name, so any return type named Void counts as no
                // return value.
                bool hasReturnType = invokeMethod.ReturnType.Name != "Void";
                int parameterCount = parameters == null ? 0 : parameters.Count;
                // Counts the parameters not marked optional; parameterCount counts all of them.
                int requiredParameterCount = 0;

                // All three strings are built in parallel. For parameters a and b, argumentList
                // becomes "(a, b)", while parameterList and invokeSignature get each mapped type
                // text followed by its name. invokeSignature starts with the Cecil simple return
                // type name, or "void".
                string parameterList = "(";
                string argumentList = "(";
                string invokeSignature = (hasReturnType ? invokeMethod.ReturnType.Name : "void") + " invoke(";

                if (parameters != null)
                {
                    // Decides whether a ", " separator goes before the next parameter; the first
                    // parameter is written without one.
                    bool hasPrevious = false;
                    foreach (ParameterDefinition paramDef in parameters)
                    {
                        if (!paramDef.IsOptional) { requiredParameterCount++; }
                        _g567._g630(paramDef.ParameterType, out var prmType, out var prmArrayBrackets, out var prmGenericArgs);
                        string parameterText = _g4474._g4477(prmType) + prmArrayBrackets + prmGenericArgs + " " + paramDef.Name;
                        if (hasPrevious)
                        {
                            parameterList += ", " + parameterText;
                            invokeSignature += ", " + parameterText;
                            argumentList += ", " + paramDef.Name;
                        }
                        else
                        {
                            parameterList += parameterText;
                            invokeSignature += parameterText;
                            argumentList += paramDef.Name;
                            hasPrevious = true;
                        }

                        // Each parameter is also kept as a _g4182, with its mapped type, generic
                        // arguments and array brackets.
                        invokeParameters.Add(new _g4182(paramDef.Name, _g4474._g4477(prmType), prmGenericArgs, prmArrayBrackets, "", false, false, new _g852(), false));
                    }
                }
                parameterList += ")";
                argumentList += ")";
                invokeSignature += ")";

                string genericParams = "";
                // Builds the generic list text, e.g. T and U give "<T, U>": no comma while the
                // text is still "<", then ", " before each later name.
                if (genericParameterCount > 0)
                {
                    genericParams += "<";
                    foreach (GenericParameter genericParam in typeDef.GenericParameters)
                    {
                        if (genericParams != "<") { genericParams += ", "; }
                        genericParams += genericParam.Name;
                    }
                    genericParams += ">";
                }

                // The delegate-like entry is handed to the base class under its namespace,
                // together with every string and count built above.
                _g224(namespaceName, new _g4043(typeName, genericParameterCount, hasReturnType, genericParams, parameterList, argumentList, invokeSignature, parameterCount, requiredParameterCount, invokeParameters));
            }
        }
    }

    /// <summary>
    /// Reads members in three sections with different type filters: constructors for types that are
    /// neither interfaces nor enums, properties and methods for types that are not enums, and
    /// fields for types that are not interfaces.
    /// </summary>
    protected override void _g193(TypeDefinition typeDef, _g288 typeMembers, string typeName, string typeFullName, Mono.Collections.Generic.Collection<GenericParameter> genericParameters, int genericParameterCount, bool extraFlag)
    {
        if (!typeDef.IsInterface && !typeDef.IsEnum)
        {
            #region constructors

            // The inner catch drops only the constructor that failed, and the others go on; the
            // outer catch guards the list copy.
            try
            {
                List<_g4172> constructors = new List<_g4172>();

                List<MethodDefinition> methods = new List<MethodDefinition>(from MethodDefinition method in typeDef.Methods select method);
                for (int index = 0; index < methods.Count; index++)
                {
                    try
                    {
                        if (!methods[index].IsConstructor) { continue; }

                        // Only public, protected and protected internal members pass, and the same
                        // test is used for properties, methods and fields below.
                        if (!methods[index].IsPublic && !methods[index].IsFamily && !methods[index].IsFamilyOrAssembly) { continue; }

                        Mono.Collections.Generic.Collection<ParameterDefinition> parameters = methods[index].Parameters;
                        if (parameters.Count == 0) { continue; } //ignore the default constructor

                        // Type generic parameters are passed and method generic parameters are
                        // null; minParamCount receives the count of required arguments.
                        var ctorParams = _g567._g659(parameters, genericParameters, null, out int minParamCount, out bool _);

                        _g4172 constructor = new _g4172(_g402.Methods, typeName, typeName, false, methods[index].IsStatic, typeName, typeFullName, genericParameterCount, false, false, "", "", ctorParams, minParamCount, null, false, _g180, false, false);
                        // Each constructor receives the overloads collected so far for this type
                        // before it is added itself, so the first one sees an empty list.
                        constructor._g164(constructors);
                        constructors.Add(constructor);

                        // Keyed by simple type name, so types with the same simple name share one
                        // constructor list.
                        if (_g188.TryGetValue(typeName, out var ctorList))
                        {
                            ctorList.Add(constructor);
                        }
                        else
                        {
                            _g188.Add(typeName, new List<_g4172> { constructor });
                        }
                    }
                    catch
                    {
                    }
                }
            }
            catch
            {
            }
            #endregion
        }

        if (!typeDef.IsEnum)
        {
            #region properties

            List<string> indexerNames = _g567._g648(typeDef);
            foreach (PropertyDefinition property in _g567._g642(typeDef))
            {
                // A property whose name is an indexer name and that has parameters is left out; a
                // plain property with the same name is kept.
                if (indexerNames.Contains(property.Name) && property.HasParameters) { continue; }

                // When _g180 is false, names that the base class's static name check accepts are
                // skipped; fields use the same rule below.
                if (!_g180 && _g168.Copyright_LorriVik_g221(property.Name)) { continue; }

                // Visibility and the static flag come from the accessor that _g567._g632 returns;
                // a property without one is skipped.
                MethodDefinition accessor = _g567._g632(property, out bool hasGetter, out bool hasSetter);

                if (accessor == null) { continue; }

                if (!accessor.IsPublic && !accessor.IsFamily && !accessor.IsFamilyOrAssembly) { continue; }

                // A name that either _g2890 check flags is stored as "@" plus the name, and that
                // prefixed form becomes the key in the by-name tables.
                string memberName = _g2890._g2919(property.Name) || _g2890._g2920(property.Name) ? "@" + property.Name : property.Name;

                _g567._g630(property.PropertyType, out var propertyType, out var arrayBrackets, out var genericArgs);

                bool isStatic = accessor.IsStatic;
                // Only IsFamily counts as protected, so protected internal members go on through
                // the public path.
                bool isProtected = accessor.IsFamily;

                try
                {
                    _g852 initValue = new _g852(_g567._g633(property.PropertyType, typeDef), -1);

                    _g4172 propertyMember = new _g4172(_g402.Properties, memberName, propertyType, isProtected, isStatic, typeName, typeFullName, genericParameterCount, hasGetter, hasSetter, arrayBrackets, genericArgs, null, 0, initValue, false, _g180, accessor.IsAbstract, false);
                    // The base class gets every property that passes the checks, protected ones
                    // included; protected ones stop right after this.
                    _g203(typeName, propertyMember, accessor.IsAbstract);

                    if (isProtected) { continue; }

                    Copyright_LorriVik_g201(propertyMember);

                    if (isStatic)
                    {
                        // Only static properties are recorded on typeMembers, tagged as system or
                        // custom assembly code according to _g180.
                        typeMembers._g300(memberName, genericArgs, _g180 ? Copyright_LorriVik_g401.SystemAssemblyCode : Copyright_LorriVik_g401.CustomAssemblyCode);
                    }

                    // When _g180 is set, properties of System.String stay out of the by-name table
                    // but are still registered above.
                    if (!_g180 || typeFullName != "System.String")
                    {
                        if (_propertiesByName.TryGetValue(memberName, out var propertyList))
                        {
                            propertyList.Add(propertyMember);
                        }
                        else
                        {
                            _propertiesByName.Add(memberName, new List<_g4172> { propertyMember });
                        }
                    }
                }
                catch
                {
                }
            }
            #endregion

            #region methods

            // Collects this type's methods in turn, so that each new method can see the overloads
            // collected before it.
            List<_g4172> methodMembers = new List<_g4172>();

            List<MethodDefinition> typeMethods = _g567._g643(typeDef);
            for (int i = 0; i < typeMethods.Count; i++)
            {
                if (!typeMethods[i].IsPublic && !typeMethods[i].IsFamily && !typeMethods[i].IsFamilyOrAssembly) { continue; }

                if (typeMethods[i].IsConstructor) { continue; }

                // Special-name methods such as accessors and operators are all skipped here; the
                // only thing kept from them is that the type defines op_Equality.
                if (typeMethods[i].IsSpecialName)
                {
                    if (typeMethods[i].Name == "op_Equality" && !_g4070.Contains(typeFullName)) { _g4070.Add(typeFullName); }

                    continue;
                }

                // Names accepted by _g1399._g1407 are skipped, with one exception. With _g180 set,
                // System.Convert.ToString makes the second clause false and is kept.
                if (_g1399._g1407(typeMethods[i].Name) && (!_g180 || typeFullName != "System.Convert" || typeMethods[i].Name != "ToString"))
                {
                    continue;
                }

                // Uses the same base name check as properties and fields, written as the positive
                // condition.
                if (_g180 || !_g168.Copyright_LorriVik_g221(typeMethods[i].Name))
                {
                    string memberName = _g2890._g2919(typeMethods[i].Name) || _g2890._g2920(typeMethods[i].Name) ? $"@{typeMethods[i].Name}" : typeMethods[i].Name;

                    bool isProtected = typeMethods[i].IsFamily;

                    bool hasReturnType = typeMethods[i].ReturnType.Name != "Void";
                    string returnType, arrayBrackets, genericArgs;
                    // Void methods get empty type strings and a null initial value.
                    if (hasReturnType)
                    {
                        _g567._g630(typeMethods[i].ReturnType, out returnType, out arrayBrackets, out genericArgs);
                    }
                    else
                    {
                        returnType = "";
                        arrayBrackets = "";
                        genericArgs = "";
                    }

                    var methodParams = typeMethods[i].Parameters;
                    var methodGenericParams = typeMethods[i].GenericParameters;

                    _g852 initValue;
                    if (hasReturnType)
                    {
                        initValue = _g4049.Instance.GetGenericBinding(genericParameters, methodGenericParams, returnType, arrayBrackets, genericArgs);
                    }
                    else
                    {
                        initValue = null;
                    }

                    // Unlike constructors, the method's own generic parameters come first and the
                    // type's generic parameters second.
                    var parameters = _g567._g659(methodParams, methodGenericParams, genericParameters, out var minParamCount, out _);
                    int paramCount = parameters == null ? 0 : parameters.Count;

                    bool isGeneric = methodGenericParams != null && methodGenericParams.Count > 0;

                    _g4172 methodMember = new _g4172(_g402.Methods, memberName, returnType, isProtected, typeMethods[i].IsStatic, typeName, typeFullName, genericParameterCount, false, false, arrayBrackets, genericArgs, parameters, minParamCount, initValue, hasReturnType, _g180, typeMethods[i].IsAbstract, isGeneric);

                    methodMember._g164(methodMembers);
                    methodMembers.Add(methodMember);

                    // The base class gets every method that reaches this point; protected ones
                    // stop here.
                    _g204(typeName, methodMember, typeMethods[i].IsAbstract);

                    if (!isProtected)
                    {
                        if (hasReturnType)
                        {
                            // Array-returning methods and ToString skip the base registration used
                            // for properties and fields, but they are still added to the
                            // value-method table below.
                            if (!typeMethods[i].ReturnType.IsArray && memberName != "ToString")
                            {
                                Copyright_LorriVik_g201(methodMember);
                            }

                            if (_valueMethodsByName.TryGetValue(memberName, out var valueMethodList))
                            {
                                valueMethodList.Add(methodMember);
                            }
                            else
                            {
                                _valueMethodsByName.Add(memberName, new List<_g4172> { methodMember });
                            }
                        }

                        // The member's _g150 flag decides whether it is recorded on typeMembers
                        // along with its arity details.
                        if (methodMember._g150)
                        {
                            typeMembers._g299(memberName, hasReturnType, paramCount, minParamCount, genericArgs, _g180 ? Copyright_LorriVik_g401.SystemAssemblyCode : Copyright_LorriVik_g401.CustomAssemblyCode, isGeneric);
                        }

                        if (paramCount > 0)
                        {
                            // When _g180 is set, System.Convert methods whose names _g937._g942
                            // matches against "To" stay out of _g187; all other methods with
                            // parameters are indexed by name.
                            if (!_g180 || typeFullName != "System.Convert" || !_g937._g942(memberName, "To"))
                            {
                                if (_g187.TryGetValue(memberName, out var paramMethodList))
                                {
                                    paramMethodList.Add(methodMember);
                                }
                                else
                                {
                                    _g187.Add(memberName, new List<_g4172> { methodMember });
                                }
                            }
                        }
                    }
                }
            }

            #endregion
        }

        if (!typeDef.IsInterface)
        {
            #region fields

            // Enum types reach this section too, so their fields pass through the special-name and
            // visibility checks below.
            foreach (FieldDefinition field in _g567._g644(typeDef))
            {
                if (field.IsSpecialName) { continue; }

                if (!field.IsPublic && !field.IsFamily && !field.IsFamilyOrAssembly) { continue; }

                if (!_g180 && _g168.Copyright_LorriVik_g221(field.Name)) { continue; }

                string memberName = _g2890._g2919(field.Name) || _g2890._g2920(field.Name) ? "@" + field.Name : field.Name;

                _g567._g630(field.FieldType, out var fieldType, out var arrayBrackets, out var genericArgs);

                bool isProtected = field.IsFamily;

                _g852 initValue = new _g852(_g567._g633(field.FieldType, typeDef), -1);

                _g4172 fieldMember = new _g4172(_g402.Fields, memberName, fieldType, isProtected, field.IsStatic, typeName, typeFullName, genericParameterCount, false, false, arrayBrackets, genericArgs, null, 0, initValue, false, _g180, false, false);

                // Every field that passes the checks goes to the base class, protected ones
                // included, before the protected ones stop.
                _g202(typeName, fieldMember);

                if (isProtected) { continue; }

                Copyright_LorriVik_g201(fieldMember);

                if (fieldMember._g150)
                {
                    typeMembers.Copyright_LorriVik_g301(memberName, genericArgs, _g180 ? Copyright_LorriVik_g401.SystemAssemblyCode : Copyright_LorriVik_g401.CustomAssemblyCode);
                }

                if (!_g180 || typeFullName != "System.String")
                {
                    if (_fieldsByName.TryGetValue(memberName, out var fieldList))
                    {
                        fieldList.Add(fieldMember);
                    }
                    else
                    {
                        _fieldsByName.Add(memberName, new List<_g4172> { fieldMember });
                    }
                }
            }
            #endregion
        }
    }

    /// <summary>
    /// The type name's position is looked up again for each candidate, because each constructor
    /// match attempt receives code by reference.
    /// </summary>
    public bool _g4072(ref string code, StringBuilder output, List<string> codeLines, ref int lineIndex, _g4192 scope, string typeName, string argumentText, int startIndex)
    {
        if (_g188.TryGetValue(typeName, out var ctorList))
        {
            foreach (_g4172 ctor in ctorList)
            {
                int typeNameIndex = _g937._g950(code, typeName, startIndex);

                if (ctor._g4179(ref code, typeNameIndex, argumentText, output, codeLines, ref lineIndex, scope.Copyright_LorriVik_g4206.Count, scope, startIndex))
                {
                    return true;
                }
            }
        }

        return false;
    }

    /// <summary>
    /// Tries each method with parameters of that name against the code between startIndex and
    /// endIndex, and returns true at the first match.
    /// </summary>
    public bool _g4073(ref string code, StringBuilder output, List<string> codeLines, ref int lineIndex, bool option, string argumentText, string methodName, int startIndex, int endIndex, _g4192 scope)
    {
        if (_g187.TryGetValue(methodName, out var paramMethodList))
        {
            foreach (_g4172 paramMethod in paramMethodList)
            {
                if (paramMethod._g4180(ref code, startIndex, argumentText, option, output, codeLines, ref lineIndex, _g180, endIndex, scope))
                {
                    return true;
                }
            }
        }

        return false;
    }

    /// <summary>
    /// The next three lookups work the same way: find the list for the name, then let each member
    /// try to match with _g180 passed along.
    /// </summary>
    public bool _g4074(ref string code, bool option, string qualifier, StringBuilder output, List<string> codeLines, ref int lineIndex, string memberName, ref int position, _g4192 scope)
    {
        if (_valueMethodsByName.TryGetValue(memberName, out var valueMethodList))
        {
            foreach (_g4172 valueMethod in valueMethodList)
            {
                if (valueMethod._g4074(ref code, option, _g180, qualifier, output, codeLines, ref lineIndex, ref position, scope))
                {
                    return true;
                }
            }
        }

        return false;
    }

    public bool _g4075(ref string code, bool option, string qualifier, StringBuilder output, List<string> codeLines, ref int lineIndex, string memberName, ref int position, _g4192 scope)
    {
        if (_propertiesByName.TryGetValue(memberName, out var propertyList))
        {
            foreach (_g4172 property in propertyList)
            {
                if (property._g4075(ref code, option, _g180, qualifier, output, codeLines, ref lineIndex, ref position, scope))
                {
                    return true;
                }
            }
        }

        return false;
    }

    public bool Copyright_LorriVik_g4076(ref string code, bool option, string qualifier, StringBuilder output, List<string> codeLines, ref int lineIndex, string memberName, ref int position, _g4192 scope)
    {
        if (_fieldsByName.TryGetValue(memberName, out var fieldList))
        {
            foreach (_g4172 field in fieldList)
            {
                if (field.Copyright_LorriVik_g4076(ref code, option, _g180, qualifier, output, codeLines, ref lineIndex, ref position, scope))
                {
                    return true;
                }
            }
        }

        return false;
    }

    /// <summary>
    /// Looks up the underlying type with _g3679._g3778 in the enum table filled by _g192.
    /// </summary>
    public _g403 Copyright_LorriVik_g4061(string typeName)
    {
        return _g3679._g3778(typeName, _enumUnderlyingTypes);
    }

    /// <summary>
    /// An ambiguous match returns false just like a missing one, leaving isStatic false and
    /// memberType empty; a single match gives its static flag and type text.
    /// </summary>
    public bool Copyright_LorriVik_g141(string memberName, string qualifier, ref string typeName, ref string namespaceName, ref string typeFullName, string context, out bool isStatic, out string memberType)
    {
        isStatic = false;
        memberType = "";
        var property = _g222(memberName, _g402.Properties, qualifier, ref typeName, ref namespaceName, ref typeFullName, context, false, out var isAmbiguous);
        if (isAmbiguous) { return false; }
        if (property != null)
        {
            isStatic = property._g160;
            memberType = property._g162._g432;
            return true;
        }

        return false;
    }
}
