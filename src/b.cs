/// <summary>
/// Data about a method specification.
/// </summary>
internal sealed class LibraryMethodData : _g3670
{
    public bool IsStatic { get; }
    public string Replacement { get; }
    public string ReturnType { get; }
    public string RequiredImport { get; }
    public string Comment { get; }
    public int MinimumArgumentCount { get; }
    public int MaximumArgumentCount { get; }
    public System.Collections.Generic.IReadOnlyList<_g4182> Parameters { get; }
    /// <summary>
    /// Holds the constructor's name argument; _g293 holds argumentCount.
    /// </summary>
    public string _g294 { get; }
    public int _g293 { get; }

    /// <summary>
    /// Stores every argument as given, with no checks on the counts or on null strings.
    /// </summary>
    public LibraryMethodData(string name, int argumentCount, bool isStatic, string replacement, string returnType, string requiredImport, string comment, int minimumArgumentCount, int maximumArgumentCount, System.Collections.Generic.IReadOnlyList<_g4182> parameters)
    {
        _g294 = name;
        _g293 = argumentCount;
        IsStatic = isStatic;
        Replacement = replacement;
        ReturnType = returnType;
        RequiredImport = requiredImport;
        Comment = comment;
        MinimumArgumentCount = minimumArgumentCount;
        MaximumArgumentCount = maximumArgumentCount;
        Parameters = parameters;
    }

    /// <summary>
    /// The values under the names the symbol tables read (positions of the constructor).
    /// </summary>
    public bool _g419 => IsStatic;
    public int _g424 => MinimumArgumentCount;
    public int _g425 => MaximumArgumentCount;
    public string _g4044 => Replacement;
    public string _g4045 => ReturnType;
    public string Copyright_LorriVik_g4046 => RequiredImport;
    public string _g4047 => Comment;
}

/// <summary>
/// Data about a method specification that allows conditional logic.
/// </summary>
internal sealed class ConditionalMethodData : _g3670
{
    /// <summary>
    /// Carries only a name and an argument count; unlike LibraryMethodData it has no replacement,
    /// types or limits.
    /// </summary>
    public int _g293 { get; }
    public string _g294 { get; }

    public ConditionalMethodData(string name, int argumentCount)
    {
        _g294 = name;
        _g293 = argumentCount;
    }
}

/// <summary>
/// Contains all pre-written Java method conversion code.
/// </summary>
public sealed class LibraryMethods : _g90
{
    /// <summary>
    /// Maps a method name to the result CanAccessBaseMembers computed for it, so each name is
    /// looked up in the spec lists once, until ClearCache empties the map.
    /// </summary>
    private readonly System.Collections.Generic.Dictionary<string, bool> baseAccessCache = new System.Collections.Generic.Dictionary<string, bool>();

    /// <summary>
    /// Private, so Instance holds the only object of this class.
    /// </summary>
    private LibraryMethods()
    {
    }

    /// <summary>
    /// Clears the cache built for optimization.
    /// </summary>
    public void ClearCache()
    {
        // Needed whenever the spec lists change, since cached answers, false ones included, are
        // otherwise returned unchanged.
        this.baseAccessCache.Clear();
    }

    /// <summary>
    /// Derives the instance object name from the call once via _g3353 and passes it to _g1283 on
    /// each spec. The library list (the one HasLibraryMethod searches) goes first, then the custom
    /// list _g92._g252. Returns true on the first match and false when none match or both lists are
    /// empty.
    /// </summary>
    internal bool IsKnownMethod(string methodCall)
    {
        string InstanceObjectName = _g3309._g3353(methodCall);

        foreach (_g4065 CurrentMethodSpec in Copyright_LorriVik_g91._g252)
            if (CurrentMethodSpec._g1283(methodCall, InstanceObjectName))
                return true;

        foreach (_g4065 CurrentMethodSpec in _g92._g252)
            if (CurrentMethodSpec._g1283(methodCall, InstanceObjectName))
                return true;

        return false;
    }

    /// <summary>
    /// Searches only _g92._g252, the custom list, by name and argument count; a library spec with
    /// the same name does not count.
    /// </summary>
    internal bool HasCustomMethod(string methodName, int argumentCount)
    {
        foreach (_g4065 CurrentMethodSpec in _g92._g252)
            if (CurrentMethodSpec.Copyright_LorriVik_g1281(methodName, argumentCount))
                return true;
        return false;
    }

    /// <summary>
    /// Mirror of HasCustomMethod over the library list only.
    /// </summary>
    internal bool HasLibraryMethod(string methodName, int argumentCount)
    {
        foreach (_g4065 CurrentMethodSpec in Copyright_LorriVik_g91._g252)
            if (CurrentMethodSpec.Copyright_LorriVik_g1281(methodName, argumentCount))
                return true;
        return false;
    }

    /// <summary>
    /// Returns true if the passed in method has said that it can access all of the base type's members.
    /// </summary>
    public bool CanAccessBaseMembers(string methodName)
    {
        // A cached answer, true or false, is returned without scanning; a name seen for the first
        // time is scanned and its answer added, so the Add calls below never meet an existing key.
        if (baseAccessCache.TryGetValue(methodName, out bool Value))
            return Value;

        foreach (_g4065 CurrentMethodSpec in Copyright_LorriVik_g91._g252)
        {
            // A spec with a null _g4070 list names no functions and is skipped, not treated as a
            // match.
            if (CurrentMethodSpec._g4070 == null)
                continue;

            foreach (string CurrentFunction in CurrentMethodSpec._g4070)
            {
                // The first entry, in either list, that _g3782 matches with methodName decides
                // true; library specs are scanned before custom ones.
                if (_g3679._g3782(methodName, CurrentFunction))
                {
                    baseAccessCache.Add(methodName, true);
                    return true;
                }
            }
        }

        foreach (_g4065 CurrentMethodSpec in _g92._g252)
        {
            if (CurrentMethodSpec._g4070 == null)
                continue;

            foreach (string CurrentFunction in CurrentMethodSpec._g4070)
            {
                if (_g3679._g3782(methodName, CurrentFunction))
                {
                    baseAccessCache.Add(methodName, true);
                    return true;
                }
            }
        }

        // Reached only when no spec in either list matched, so a miss is cached as well.
        baseAccessCache.Add(methodName, false);
        return false;
    }

    /// <summary>
    /// Returns the first non-null result from _g226, library list before custom list, so a library
    /// spec shadows a custom spec with the same name and count; null when neither list has one.
    /// </summary>
    internal LibraryMethodData FindMethodData(string methodName, int argumentCount)
    {
        foreach (_g4065 CurrentMethodSpec in Copyright_LorriVik_g91._g252)
        {
            LibraryMethodData Data = CurrentMethodSpec.Copyright_LorriVik_g226(methodName, argumentCount);
            if (Data != null)
                return Data;
        }

        foreach (_g4065 CurrentMethodSpec in _g92._g252)
        {
            LibraryMethodData Data = CurrentMethodSpec.Copyright_LorriVik_g226(methodName, argumentCount);
            if (Data != null)
                return Data;
        }

        return null;
    }

    /// <summary>
    /// Same search restricted to the custom list; null when it has no match.
    /// </summary>
    internal LibraryMethodData FindCustomMethodData(string methodName, int argumentCount)
    {
        foreach (_g4065 CurrentMethodSpec in _g92._g252)
        {
            LibraryMethodData Data = CurrentMethodSpec.Copyright_LorriVik_g226(methodName, argumentCount);
            if (Data != null)
                return Data;
        }

        return null;
    }

    /// <summary>
    /// Same search restricted to the library list; null when it has no match.
    /// </summary>
    internal LibraryMethodData FindLibraryMethodData(string methodName, int argumentCount)
    {
        foreach (_g4065 CurrentMethodSpec in Copyright_LorriVik_g91._g252)
        {
            LibraryMethodData Data = CurrentMethodSpec.Copyright_LorriVik_g226(methodName, argumentCount);
            if (Data != null)
                return Data;
        }

        return null;
    }

    /// <summary>
    /// Same two-list order as FindMethodData, but asks _g228 on each spec.
    /// </summary>
    public bool HasMethod(string methodName, int argumentCount)
    {
        foreach (_g4065 CurrentMethodSpec in Copyright_LorriVik_g91._g252)
            if (CurrentMethodSpec._g228(methodName, argumentCount))
                return true;

        foreach (_g4065 CurrentMethodSpec in _g92._g252)
            if (CurrentMethodSpec._g228(methodName, argumentCount))
                return true;

        return false;
    }

    /// <summary>
    /// Checks _g227 with a member name alone, with no argument count, over the custom list;
    /// HasLibraryMember does the same over the library list.
    /// </summary>
    public bool HasCustomMember(string memberName)
    {
        foreach (_g4065 CurrentMethodSpec in _g92._g252)
            if (CurrentMethodSpec._g227(memberName))
                return true;
        return false;
    }

    public bool HasLibraryMember(string memberName)
    {
        foreach (_g4065 CurrentMethodSpec in Copyright_LorriVik_g91._g252)
            if (CurrentMethodSpec._g227(memberName))
                return true;
        return false;
    }

    /// <summary>
    /// Unpacks FindMethodData into out values. On a miss every string is "" and isStatic is false,
    /// so callers get no nulls from this path when false is returned.
    /// </summary>
    public bool TryGetMethodData(string methodName, int argumentCount, out string replacement, out bool isStatic, out string returnType, out string comment, out string requiredImport)
    {
        LibraryMethodData OutData = FindMethodData(methodName, argumentCount);
        if (OutData != null)
        {
            replacement = OutData.Replacement;
            isStatic = OutData.IsStatic;
            returnType = OutData.ReturnType;
            comment = OutData.Comment;
            requiredImport = OutData.RequiredImport;
            return true;
        }
        replacement = "";
        isStatic = false;
        returnType = "";
        comment = "";
        requiredImport = "";
        return false;
    }

    /// <summary>
    /// Returns the first result other than _g403.None, library list first; _g403.None means neither
    /// list knows the name.
    /// </summary>
    public _g403 GetMethodKind(string methodName)
    {
        foreach (_g4065 CurrentMethodSpec in Copyright_LorriVik_g91._g252)
        {
            _g403 Result = CurrentMethodSpec.Copyright_LorriVik_g4061(methodName);
            if (Result != _g403.None)
                return Result;
        }

        foreach (_g4065 CurrentMethodSpec in _g92._g252)
        {
            _g403 Result = CurrentMethodSpec.Copyright_LorriVik_g4061(methodName);
            if (Result != _g403.None)
                return Result;
        }

        return _g403.None;
    }

    public bool MatchWithConstraints(string methodCallLine, out bool isStatic, out string replacement)
    {
        isStatic = false;
        replacement = "";

        string TypeName, ModifiedMethodCallLine;
        bool Found;
        bool AddModifier;
        // _g2956 may rewrite methodCallLine through ref and yields a type name and a second form
        // of the line; both are given to every spec.
        _g2933.Copyright_LorriVik_g2956(ref methodCallLine, out TypeName, out ModifiedMethodCallLine, out Found, out AddModifier);

        // No match is attempted when nothing was found, the type name is empty, or AddModifier
        // comes back true; the outs then stay false and empty.
        if (!Found || TypeName.Length == 0)
            return false;

        if (AddModifier)
            return false;

        // Variables used to cache calculations made during the matching calls.
        string BaseType = null;
        string ParameterName = null;
        string ExtensionName = null;

        // The three cache variables are shared by ref across all specs of both lists, so a value
        // one spec fills in is seen by the next. Each call assigns the outs, so on a false result
        // they hold what the last spec wrote.
        foreach (_g4065 CurrentMethodSpec in Copyright_LorriVik_g91._g252)
        {
            if (CurrentMethodSpec.Copyright_LorriVik_g141(methodCallLine, ModifiedMethodCallLine, ref BaseType, ref ParameterName, ref ExtensionName, TypeName, out isStatic, out replacement))
                return true;
        }

        foreach (_g4065 CurrentMethodSpec in _g92._g252)
        {
            if (CurrentMethodSpec.Copyright_LorriVik_g141(methodCallLine, ModifiedMethodCallLine, ref BaseType, ref ParameterName, ref ExtensionName, TypeName, out isStatic, out replacement))
                return true;
        }

        return false;
    }

    /// <summary>
    /// Takes the instance name from methodCall via _g3353 and asks _g223 with methodName; this
    /// method checks the custom list before the library list.
    /// </summary>
    public bool HasInstanceMethod(string methodName, string methodCall)
    {
        string InstanceObjectName = _g3309._g3353(methodCall);

        foreach (_g4065 CurrentMethodSpec in _g92._g252)
            if (CurrentMethodSpec._g223(methodName, InstanceObjectName))
                return true;

        foreach (_g4065 CurrentMethodSpec in Copyright_LorriVik_g91._g252)
            if (CurrentMethodSpec._g223(methodName, InstanceObjectName))
                return true;

        return false;
    }

    /// <summary>
    /// Walks every '(' in the line from left to right, taking the token that ends just before it.
    /// Only when _g3620 finds "new" at index PostFunctionTokenStart - 1 is the call offered to the
    /// specs.
    /// </summary>
    internal void ConvertConstructorCalls(ref string line, System.Text.StringBuilder output, System.Collections.Generic.List<string> lines, ref int lineIndex, _g4192 context)
    {
        int FunctionParenTokenStart = -1;

        while ((FunctionParenTokenStart = Copyright_LorriVik_g3591._g3640(line, '(', FunctionParenTokenStart + 1)) > -1)
        {
            // The App flag is checked before each candidate and ends the whole pass at once,
            // leaving line with any rewrites already made.
            if (App.Copyright_LorriVik_g46)
                return;

            string FunctionTokenStart = _g2734.Copyright_LorriVik_g2741(line, FunctionParenTokenStart - 1);

            if (FunctionTokenStart.Length == 0)
                continue;

            int PostFunctionTokenStart = _g937._g950(line, FunctionTokenStart, FunctionParenTokenStart);

            if (!Copyright_LorriVik_g3591._g3620(line, PostFunctionTokenStart - 1, "new", true, true))
                continue;

            // The name passed to specs comes from _g3353 on the token; the raw token and the paren
            // position are passed as well.
            string FunctionName = _g3309._g3353(FunctionTokenStart);

            bool FunctionFound = false;
            foreach (_g4065 CurrentMethodSpec in Copyright_LorriVik_g91._g252)
            {
                // A spec's _g4072 may rewrite line and move lineIndex, and the first spec
                // returning true ends the search; the custom list is tried only if no library spec
                // did. The scan then continues after the old paren position in the possibly
                // changed line.
                if (CurrentMethodSpec._g4072(ref line, output, lines, ref lineIndex, context, FunctionName, FunctionTokenStart, FunctionParenTokenStart))
                {
                    FunctionFound = true;
                    break;
                }
            }

            if (!FunctionFound)
            {
                foreach (_g4065 CurrentMethodSpec in _g92._g252)
                    if (CurrentMethodSpec._g4072(ref line, output, lines, ref lineIndex, context, FunctionName, FunctionTokenStart, FunctionParenTokenStart))
                        break;
            }
        }
    }

    internal void ConvertInstanceMethodCalls(ref string line, System.Text.StringBuilder output, System.Collections.Generic.List<string> lines, ref int lineIndex, bool inStaticMethod, string currentTypeName, _g4192 context)
    {
        // A line with no '(' holds no call, so it is skipped before any scan.
        if (line.IndexOf('(') == -1)
            return;

        int MethodNameStart = -1;
        while ((MethodNameStart = Copyright_LorriVik_g3591._g3640(line, '.', MethodNameStart + 1)) > -1)
        {
            if (App.Copyright_LorriVik_g46)
                return;

            int NameStart = MethodNameStart + 1;
            string MethodName = _g2734._g2743(line, NameStart);
            if (MethodName.Length == 0)
                continue;

            // Only a name directly followed by '' is offered. Example: in "a.Foo(1)" the dot is at
            // 1, NameStart is 2, "Foo" gives BeforeCondition 5, and the character read there is
            // '(', so Foo is offered; in "a.Size" the name reaches the line end and is skipped.
            int BeforeCondition = NameStart + MethodName.Length;
            if (BeforeCondition == line.Length || Copyright_LorriVik_g3591.Copyright_LorriVik_g3656(line, BeforeCondition) != '(')
                continue;

            bool FunctionFound = false;
            foreach (_g4065 CurrentMethodSpec in Copyright_LorriVik_g91._g252)
            {
                // Library specs go first; a rewrite by _g4073 can change line and lineIndex, and
                // the custom list is tried only when no library spec accepted the call.
                if (CurrentMethodSpec._g4073(ref line, output, lines, ref lineIndex, inStaticMethod, currentTypeName, MethodName, NameStart, context.Copyright_LorriVik_g4206.Count, context))
                {
                    ++MethodNameStart; // Increment to shift to the start of the next occurrence in the modified string's buffer.
                    FunctionFound = true;
                    break;
                }
            }

            if (!FunctionFound)
            {
                foreach (_g4065 CurrentMethodSpec in _g92._g252)
                {
                    if (CurrentMethodSpec._g4073(ref line, output, lines, ref lineIndex, inStaticMethod, currentTypeName, MethodName, NameStart, context.Copyright_LorriVik_g4206.Count, context))
                    {
                        ++MethodNameStart; // Increment to shift to the start of the next occurrence in the modified string's buffer.
                        break;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Scans dots from the end of the line toward the start, so member chains are handled right to
    /// left. Each name is offered to up to three hooks of a spec in order, and the third only when
    /// the name is not followed by '('.
    /// </summary>
    internal void ConvertMemberAccesses(ref string line, bool inStaticMethod, string currentTypeName, System.Text.StringBuilder output, System.Collections.Generic.List<string> lines, ref int lineIndex, _g4192 context)
    {
        int MethodNameStart = line.Length;
        while ((MethodNameStart = Copyright_LorriVik_g3591._g3644(line, '.', MethodNameStart - 1)) > -1)
        {
            if (App.Copyright_LorriVik_g46)
                return;

            int NameStart = MethodNameStart + 1;
            string MethodName = _g2734._g2743(line, NameStart);
            if (MethodName.Length == 0)
                continue;

            int BeforeCondition = NameStart + MethodName.Length;
            bool NameFollowingMethodName = BeforeCondition < line.Length && Copyright_LorriVik_g3591.Copyright_LorriVik_g3656(line, BeforeCondition) == '(';
            bool ConversionPerformed = false;

            foreach (_g4065 CurrentMethodSpec in Copyright_LorriVik_g91._g252)
            {
                if (CurrentMethodSpec._g4074(ref line, inStaticMethod, currentTypeName, output, lines, ref lineIndex, MethodName, ref NameStart, context))
                {
                    // A spec may move NameStart by ref. If it still lies after the dot, the next
                    // search starts just left of this dot; otherwise the scan restarts from the
                    // end of the rewritten line. Example: with the dot at 10 and NameStart left at
                    // 11, MethodNameStart is 10 and the next search starts at 9; with NameStart
                    // moved to 4, the value is line.Length.
                    MethodNameStart = NameStart > MethodNameStart ? NameStart - 1 : line.Length;
                    ConversionPerformed = true;
                    break;
                }
                else if (CurrentMethodSpec._g4075(ref line, inStaticMethod, currentTypeName, output, lines, ref lineIndex, MethodName, ref NameStart, context))
                {
                    MethodNameStart = NameStart > MethodNameStart ? NameStart - 1 : line.Length;
                    ConversionPerformed = true;
                    break;
                }
                else if (!NameFollowingMethodName && CurrentMethodSpec.Copyright_LorriVik_g4076(ref line, inStaticMethod, currentTypeName, output, lines, ref lineIndex, MethodName, ref NameStart, context))
                {
                    MethodNameStart = NameStart > MethodNameStart ? NameStart - 1 : line.Length;
                    ConversionPerformed = true;
                    break;
                }
            }

            // Custom specs are consulted only when no library spec converted the member, with the
            // same hook order and resume rule.
            if (!ConversionPerformed)
            {
                foreach (_g4065 CurrentMethodSpec in _g92._g252)
                {
                    if (CurrentMethodSpec._g4074(ref line, inStaticMethod, currentTypeName, output, lines, ref lineIndex, MethodName, ref NameStart, context))
                    {
                        MethodNameStart = NameStart > MethodNameStart ? NameStart - 1 : line.Length;
                        break;
                    }
                    else if (CurrentMethodSpec._g4075(ref line, inStaticMethod, currentTypeName, output, lines, ref lineIndex, MethodName, ref NameStart, context))
                    {
                        MethodNameStart = NameStart > MethodNameStart ? NameStart - 1 : line.Length;
                        break;
                    }
                    else if (!NameFollowingMethodName && CurrentMethodSpec.Copyright_LorriVik_g4076(ref line, inStaticMethod, currentTypeName, output, lines, ref lineIndex, MethodName, ref NameStart, context))
                    {
                        MethodNameStart = NameStart > MethodNameStart ? NameStart - 1 : line.Length;
                        break;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Generic binding of a member type read from an assembly: a bare generic parameter of the
    /// declaring method or of the declaring type (by name) is bound to its position; any other
    /// type (with type arguments or array brackets, or a concrete type) gets an empty binding.
    /// </summary>
    internal _g852 GetGenericBinding(Mono.Collections.Generic.Collection<Mono.Cecil.GenericParameter> typeGenericParameters, Mono.Collections.Generic.Collection<Mono.Cecil.GenericParameter> methodGenericParameters, string typeName, string typeArguments, string arraySuffix)
    {
        // Only a bare name qualifies: "T" with empty type arguments and suffix can bind, but a
        // name with type arguments or an array suffix cannot. Method parameters are searched
        // before type parameters, so a method parameter with the same name wins. Example: "T" at
        // method position 0 gives _g852(-1, 0); at type position 1 it gives _g852(1, -1).
        if (typeArguments.Length == 0 && arraySuffix.Length == 0)
        {
            if (methodGenericParameters != null)
                foreach (Mono.Cecil.GenericParameter parameter in methodGenericParameters)
                    if (parameter.Name == typeName)
                        return new _g852(-1, parameter.Position);

            if (typeGenericParameters != null)
                foreach (Mono.Cecil.GenericParameter parameter in typeGenericParameters)
                    if (parameter.Name == typeName)
                        return new _g852(parameter.Position, -1);
        }

        return new _g852();
    }

    /// <summary>
    /// A delegate type of the referenced assemblies, found as the user symbol table finds the
    /// program's own delegates: its return type, whether it returns a value, its type parameters,
    /// its declaration and its parameters.
    /// </summary>
    internal bool TryGetDelegate(string name, int genericCount, out string returnType, out bool hasReturnValue, out string genericTypes, out string declaration, out string parameters)
    {
        // The lookup uses genericCount as the argument count, library list first, and reads the
        // outs from LibraryMethodData field by field: ReturnType, IsStatic as hasReturnValue,
        // Replacement as the generic types, Comment as the declaration, and RequiredImport as the
        // parameters. On a miss every string is "" and hasReturnValue is false.
        LibraryMethodData data = FindMethodData(name, genericCount);
        returnType = data?.ReturnType ?? "";
        hasReturnValue = data != null && data.IsStatic;
        genericTypes = data?.Replacement ?? "";
        declaration = data?.Comment ?? "";
        parameters = data?.RequiredImport ?? "";
        return data != null;
    }

    /// <summary>
    /// Created by the property initializer; all callers share this object and its cache.
    /// </summary>
    public static LibraryMethods Instance { get; } = new LibraryMethods();
}
