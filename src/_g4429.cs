/*
 * Keeps a single shared registry of what the scan of C# declarations finds, and later uses it to
 * rewrite source lines. It records delegates, event listeners, nested type entries, generic
 * overloads, properties and methods. Registration methods file each entry under the type name
 * current at that moment, read from _g4249._g4050._g3204, and often also under the member's own
 * name in the base class's collections _g3227 to _g3230. Rewriting methods look up the entries for
 * the current type, its enclosing type or a name found after a '.', and pass the line by ref to
 * each entry until one reports it handled. Event uses become Java listener calls, and _g53 empties
 * every map before a new run.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Java_Converter_Lib;

sealed class _g4429 : _g710
{
    /// <summary>
    /// Delegate declarations recorded by _g4443, keyed by the bare delegate name; one name can hold
    /// several entries, and _g4468 tells them apart by generic count.
    /// </summary>
    private readonly Dictionary<string, List<_g4043>> delegatesByName = new Dictionary<string, List<_g4043>>();
    /// <summary>
    /// Event listeners keyed by the type name current when they were registered; it is internal, so
    /// code elsewhere in the assembly can reach the map directly.
    /// </summary>
    internal readonly Dictionary<string, List<_g4479>> listenersByType = new Dictionary<string, List<_g4479>>();
    /// <summary>
    /// Alias delegates added by _g4447 under their alias name; the name and generic-count check in
    /// the using-delegate query reads only this map.
    /// </summary>
    private readonly Dictionary<string, List<_g4048>> usingDelegatesByName = new Dictionary<string, List<_g4048>>();
    /// <summary>
    /// Per type name, maps the key built by GetOverloadKey to every generic method registered with
    /// that key; _g4465 reports overloads when one key holds more than one method.
    /// </summary>
    private readonly Dictionary<string, Dictionary<string, List<_g820>>> genericOverloadsByType = new Dictionary<string, Dictionary<string, List<_g820>>>();
    /// <summary>
    /// Extra method entries made by the method registration for declarations whose parameter list
    /// opens with the keyword in _g493._g539; they lack the first parameter and are keyed by method
    /// name.
    /// </summary>
    private readonly Dictionary<string, List<_g4295>> extensionMethodsByName = new Dictionary<string, List<_g4295>>();
    /// <summary>
    /// Nested type entries keyed by the dotted name built in _g219; the first registration of a
    /// name keeps its kind and flag.
    /// </summary>
    private readonly Dictionary<string, TypeEntry> typeEntries = new Dictionary<string, TypeEntry>();
    /// <summary>
    /// Per type name, maps each group key to the property names registered with it, in the order of
    /// registration.
    /// </summary>
    private readonly Dictionary<string, Dictionary<string, List<string>>> propertiesByGroup = new Dictionary<string, Dictionary<string, List<string>>>();
    /// <summary>
    /// Per type name, maps a property to the other properties that share a group key with it;
    /// _g4450 adds every link in both directions.
    /// </summary>
    private readonly Dictionary<string, Dictionary<string, List<string>>> relatedPropertiesByType = new Dictionary<string, Dictionary<string, List<string>>>();

    /// <summary>
    /// The constructor is private, so the static _g4050 instance is the only one and all callers
    /// share its maps.
    /// </summary>
    private _g4429()
    {
    }

    /// <summary>
    /// Removes every entry of _g3227 whose _g4340 is -1. The index steps back after each removal so
    /// the element that moves into slot i is still checked. For example, with [a(-1), b(-1), c(2)],
    /// a is removed at i=0, i returns to 0 and b is removed, and then c is kept.
    /// </summary>
    public void _g4437()
    {
        for (int i = 0; i < _g3227.Count; i++)
        {
            if (_g3227[i]._g4340 == -1)
            {
                _g3227.RemoveAt(i);
                i--;
            }
        }
    }

    public void _g478(int level)
    {
        // Passes the level and the whole _g3227 list to _g477._g478.
        _g477._g478(level, _g3227);
    }

    public void _g233()
    {
        // Empties only the base list _g3227; the maps this class owns are left alone, and only
        // _g53 clears those.
        _g3227.Clear();
    }

    /// <summary>
    /// The shared instance that every caller uses; it is created once when the type is first used.
    /// </summary>
    public static _g4429 _g4050 { get; } = new _g4429();

    /// <summary>
    /// Empties all eight maps this class owns and then runs the inherited reset step, so entries
    /// from an earlier run cannot match lines in the next one.
    /// </summary>
    public void _g53()
    {
        delegatesByName.Clear();
        listenersByType.Clear();
        usingDelegatesByName.Clear();
        genericOverloadsByType.Clear();
        extensionMethodsByName.Clear();
        typeEntries.Clear();
        propertiesByGroup.Clear();
        relatedPropertiesByType.Clear();
        Copyright_LorriVik_g711();
    }

    /// <summary>
    /// Copies each listener registered under listenerType into the current type's list and gives it
    /// a field path made from the three names. For example, outer "A", inner "" and member "x" give
    /// "A.x". Listeners with _g529 set are skipped. Whether an entry already exists is decided by
    /// Contains, so it rests on how _g4479 defines equality.
    /// </summary>
    public void _g4438(string listenerType, string outerName, string innerName, string memberName)
    {
        if (listenersByType.TryGetValue(listenerType, out var listenerList))
        {
            string currentTypeName = _g4249._g4050._g3204;
            // The loop runs over an array copy because, when listenerType equals the current type
            // name, the loop adds to the very list it is reading, and a live foreach over that
            // list would throw.
            foreach (var item in listenerList.ToArray())
            {
                if (!item._g529)
                {
                    string fieldInFile = (outerName.Length > 0 ? outerName + '.' : "") + (innerName.Length > 0 ? innerName + '.' : "") + memberName;
                    var newEvent = _g4479._g4485(item, fieldInFile, listenerType);

                    if (!listenersByType.ContainsKey(currentTypeName))
                    {
                        listenersByType.Add(currentTypeName, new List<_g4479>());
                    }
                    if (!listenersByType[currentTypeName].Contains(newEvent))
                    {
                        listenersByType[currentTypeName].Add(newEvent);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Sorts an expression into three out flags, at most one of which ends up true. Type names are
    /// checked first and end the method at once. A variable name counts as an interface variable
    /// only when _g3285 accepts it and its type, taken by _g2740, is a flagged entry in _g3227 (see
    /// _g4462). The indexing flag is set only for strings that are not variable names and that pass
    /// the ']' character test in _g937._g944.
    /// </summary>
    public void _g4439(string expression, out bool isType, out bool isInterfaceVariable, out bool isIndexing)
    {
        isInterfaceVariable = false;
        isIndexing = false;

        isType = _g3309._g3333(expression) || _g3309._g3363(expression);
        if (isType)
        {
            return;
        }

        if (_g2734._g2739(expression)) // see if the string is a variable name
        {
            if (_g3285(expression))
            {
                string type = _g2734._g2740(expression, -1);
                if (_g4462(type))
                {
                    isInterfaceVariable = true;
                }
            }
        }
        else if (_g937._g944(expression, ']'))
        {
            isIndexing = true;
        }
    }

    /// <summary>
    /// Offers the line to each method registered under the current type whose _g157._g420 is false,
    /// in registration order, and stops at the first one that sets handled. It returns unhandled
    /// when the method map is empty or holds nothing for this type.
    /// </summary>
    public void _g4323(ref string line, StringBuilder output, string context, bool flag, List<string> lines, int lineIndex, ref int braceDepth, bool option, out bool handled, _g4192 state)
    {
        handled = false;

        if (_g3230.Count == 0)
        {
            return;
        }

        if (_g3230.TryGetValue(_g4249._g4050._g3204, out var list))
        {
            foreach (var item in list)
            {
                if (!item._g157._g420)
                {
                    item._g4323(ref line, output, context, flag, lines, lineIndex, ref braceDepth, option, out handled, state);
                    if (handled)
                    {
                        return;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Works only when both the current type name and the second name on _g4249._g4050 contain a
    /// dot. It then looks up the methods of the enclosing type, the part before the last dot (for
    /// "Outer.Inner" it looks under "Outer"), and offers the line to each one until one handles it.
    /// That enclosing name is passed as an extra argument.
    /// </summary>
    public void _g4324(ref string line, StringBuilder output, string context, bool flag, List<string> lines, int lineIndex, ref int braceDepth, bool option, out bool handled, _g4192 state)
    {
        handled = false;

        if (_g3230.Count == 0)
        {
            return;
        }

        string currentType = _g4249._g4050._g3204;

        if (currentType.IndexOf('.') > -1 && _g4249._g4050.Copyright_LorriVik_g3196.IndexOf('.') > -1)
        {
            int idx = currentType.LastIndexOf('.');
            string partialTypeWithoutLast = currentType.Substring(0, idx);

            if (_g3230.TryGetValue(partialTypeWithoutLast, out var list))
            {
                foreach (var item in list)
                {
                    item._g4324(ref line, output, partialTypeWithoutLast, context, flag, lines, lineIndex, ref braceDepth, option, out handled, state);
                    if (handled)
                    {
                        return;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Tries three passes in order. First come flagged methods of the current type, starting at the
    /// match of _g493._g539 + "(". Next come flagged name-map entries under _g920, starting at
    /// _g493._g537 + "(". Last comes a scan of every occurrence of the _g493._g522 keyword. A true
    /// result from the first pass returns whether or not the line was handled.
    /// </summary>
    public void _g4440(ref string line, StringBuilder output, string context, List<string> lines, ref int braceDepth, bool option, out bool handled, _g4192 state)
    {
        handled = false;

        int start;

        if (_g3230.Count > 0)
        {
            start = Copyright_LorriVik_g3591._g3642(line, _g493._g539 + "(", 0, true);
            if (start > -1 && _g3230.TryGetValue(_g4249._g4050._g3204, out var list))
            {
                foreach (var item in list)
                {
                    if (item._g157._g420)
                    {
                        if (item._g4325(ref line, start, output, context, lines, ref braceDepth, option, out handled, state))
                        {
                            return;
                        }
                    }
                }
            }
        }

        if (Copyright_LorriVik_g3231.Count > 0)
        {
            string partialType = _g4249._g4050._g920;
            if (partialType.Length > 0)
            {
                start = Copyright_LorriVik_g3591._g3642(line, _g493._g537 + "(", 0, true);
                if (start > -1 && Copyright_LorriVik_g3231.TryGetValue(partialType, out var list))
                {
                    foreach (var item in list)
                    {
                        if (item._g157._g420)
                        {
                            if (item.Copyright_LorriVik_g4326(ref line, ref start, output, _g4249._g4050.Copyright_LorriVik_g921, context, lines, ref braceDepth, option, out handled, state))
                            {
                                // When the candidate returns true but did not handle the line, the
                                // second pass stops here and control falls through to the keyword
                                // scan; when it did handle the line, the method ends.
                                if (!handled)
                                    break;
                                else
                                    return;
                            }
                        }
                    }
                }
            }
        }

        // This one has to be outside of any 'if' statements.
        start = -1;
        // The search restarts one past the previous match every time, because a delegatee may have
        // rewritten the line. Setting start to -1 above makes the first search begin at index 0.
        while ((start = Copyright_LorriVik_g3591._g3642(line, _g493._g522, start + 1, true)) > -1)
        {
            // Stops the scan at once whenever App's flag is set; the check runs on every match, so
            // a long line can be cut short.
            if (App.Copyright_LorriVik_g46)
            {
                return;
            }

            // This is the index just past the keyword; the name read from here is the one compared
            // with each delegatee's _g157._g418.
            int MakePrivateCount = start + _g493._g522.Length;
            string ClassOrVariableName = _g2734._g2744(line, MakePrivateCount);
            if (ClassOrVariableName.Length > 0)
            {
                string justName = null;

                // Each partial type resets insideGenericClass to null and found to false, so the
                // _g3782 check runs again for each type, while justName is computed only once per
                // keyword match.
                foreach (var partialType in _g3230.Keys)
                {
                    Nullable<bool> insideGenericClass = null;
                    bool found = false;

                    foreach (var delegatee in _g3230[partialType])
                    {
                        if (!delegatee._g157._g420)
                        {
                            continue;
                        }

                        // A delegatee with _g529 set is considered only inside its own type; all
                        // others are considered from any type.
                        if (!delegatee._g529 || partialType == _g4249._g4050._g3204)
                        {
                            if (justName == null)
                                justName = _g3309._g3353(ClassOrVariableName);
                            if (justName != delegatee._g157._g418)
                                continue;

                            if (insideGenericClass == null)
                                insideGenericClass = _g3679._g3782(ClassOrVariableName, partialType);

                            // The delegatee is tried only when _g3782 confirms that the name read
                            // after the keyword belongs to this partial type.
                            if (insideGenericClass.Value)
                            {
                                if (delegatee._g4327(ref line, justName, MakePrivateCount, output, context, lines, ref braceDepth, option, out handled, state))
                                {
                                    if (handled)
                                        return;
                                    // When a delegatee accepts the line but does not handle it,
                                    // both loops end and the while searches for the next keyword
                                    // occurrence.
                                    found = true;
                                    break;
                                }
                            }
                        }
                    }

                    if (found)
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Walks every '.' in the line and looks up the identifier that follows it in the name-keyed
    /// method map. Entries whose declaring type (_g152) is the current type are skipped. It returns
    /// at once when the map is empty, when App's flag is set, or when a candidate handles the line.
    /// </summary>
    public void Copyright_LorriVik_g4441(ref string line, StringBuilder output, string context, List<string> lines, ref int braceDepth, bool option, out bool handled, _g4192 state)
    {
        handled = false;

        if (Copyright_LorriVik_g3231.Count == 0)
        {
            return;
        }

        int index = -1;

        while ((index = Copyright_LorriVik_g3591._g3640(line, '.', index + 1)) > -1)
        {
            if (App.Copyright_LorriVik_g46)
            {
                return;
            }

            int start = index + 1;
            string partialType = _g2734._g2743(line, start);

            // A dot followed by no identifier, such as one before '(' or at the end of the line,
            // is skipped.
            if (partialType.Length == 0)
                continue;

            if (Copyright_LorriVik_g3231.TryGetValue(partialType, out var list))
            {
                foreach (var item in list)
                {
                    if (item._g152 == _g4249._g4050._g3204) // should not be the same type as the current type, because it's a call to a different type
                        continue;

                    if (item._g4322(ref line, ref start, output, context, lines, ref braceDepth, option, out handled, state))
                    {
                        if (handled)
                            return;
                        // The candidate moved start by ref past the text it rewrote, so the next
                        // '.' search resumes from there instead of re-reading the new text.
                        index = start;
                        break;
                    }
                }
            }
        }
    }

    public void _g717(ref string line, bool flag)
    {
        // Applies the inherited overload of _g717 with this class's extension-method map.
        _g717(ref line, flag, extensionMethodsByName);
    }

    /// <summary>
    /// Registers a nested type under the current type's name. For example, current type "Outer" and
    /// name "Inner" give "Outer.Inner", and a top-level call gives just "Inner". A name that is
    /// already present keeps its first kind and flag.
    /// </summary>
    public void _g219(string name, _g403 kind, bool flag)
    {
        string baseName = _g4249._g4050._g3204;

        string fullName;
        if (baseName.Length > 0)
            fullName = baseName + '.' + name;
        else
            fullName = name;

        if (!typeEntries.ContainsKey(fullName))
        {
            typeEntries.Add(fullName, new TypeEntry(kind, flag));
        }
    }

    public _g403 Copyright_LorriVik_g4061(string typeName)
    {
        // Resolves typeName against typeEntries with _g3778 and returns _g403.None when nothing
        // matches.
        var fileType = _g3679._g3778(typeName, typeEntries);
        if (fileType != null)
            return fileType.Kind;
        return _g403.None;
    }

    /// <summary>
    /// Parses the parameter list of a declaration into counts and _g4182 entries. An indexer's list
    /// is read after _g2890._g2928 + '['; anything else is read after the first '('. For example,
    /// "void F(int a, string b, int c = 3, params int[] d)" gives numParams 4 and minNumParams 2
    /// (only a and b are required), sets hasParamsParameter, and records "3" as the default of c.
    /// An empty list leaves every output at zero, false or null.
    /// </summary>
    public void _g4442(string declaration, bool isIndexer, out int numParams, out int minNumParams, out bool hasParamsParameter, out List<_g4182> parameterInfos)
    {
        numParams = 0;
        minNumParams = 0;
        hasParamsParameter = false;
        parameterInfos = null;

        string allParams = "";

        if (isIndexer)
        {
            int openerIndex = _g937._g947(declaration, _g2890._g2928 + '[');
            if (openerIndex > -1)
            {
                int startIndex = openerIndex + _g2890._g2928.Length;
                if (startIndex > -1)
                {
                    allParams = Copyright_LorriVik_g366._g372(declaration, startIndex);
                }
            }
        }
        else
        {
            int openerParenthesisIndex = declaration.IndexOf('(');
            if (openerParenthesisIndex > -1)
            {
                allParams = Copyright_LorriVik_g366._g372(declaration, openerParenthesisIndex);
            }
        }

        if (allParams.Length > 0)
        {
            // __arglist becomes a single pseudo-parameter that counts as required, so both counts
            // are 1.
            if (allParams == "__arglist")
            {
                numParams = 1;
                minNumParams = 1;
                parameterInfos = new List<_g4182>();
                parameterInfos.Add(new _g4182("__arglist", "__arglist", "", "", "", false, false, new _g852(), false));
                return;
            }

            string[] parameters = Copyright_LorriVik_g3591._g3637(allParams, ',', false);
            numParams = parameters.Length;

            parameterInfos = new List<_g4182>();

            for (int i = 0; i < parameters.Length; ++i)
            {
                // A parameter that starts with '[' is rewritten in place by _g1190 before
                // ParseParameter reads it.
                if (Copyright_LorriVik_g3591._g3619(parameters[i], 0, '[', true))
                    _g1189._g1190(ref parameters[i]);

                ParseParameter(parameters[i], out string modifier, out string variableName, out string type, out string arrayRank, out bool isParams, out string genericTypes, out bool isOptional);

                if (isParams)
                    hasParamsParameter = true; // has a 'params' parameter
                string defaultValue = "";
                if (isOptional)
                {
                    // isOptional is set only when ParseParameter found an '=', so this index is
                    // valid; the default is the trimmed text after it.
                    int assignmentIndex = parameters[i].IndexOf('=');
                    defaultValue = parameters[i].Substring(assignmentIndex + 1).Trim();
                }

                // Only parameters that are neither params nor optional raise the minimum count, so
                // minNumParams is never larger than numParams.
                if (!isParams && !isOptional) // Don't count the 'params' param or optional params.
                {
                    ++minNumParams;
                }

                bool isRef, isOut;
                isRef = false;
                isOut = false;
                // The ref and out flags are set from an exact match of the modifier returned by
                // ParseParameter with one of two _g493 keywords.
                if (modifier == _g493._g532)
                {
                    isRef = true;
                }
                else if (modifier == _g493.Copyright_LorriVik_g526)
                {
                    isOut = true;
                }

                // The stored type goes through _g4474._g4477, while the descriptor is built from
                // the type as parsed together with its generic arguments.
                var typeDescriptor = new _g852(type, genericTypes);
                parameterInfos.Add(new _g4182(variableName, _g4474._g4477(type), arrayRank, genericTypes, defaultValue, isRef, isOut, typeDescriptor, isParams));
            }
        }
    }

    /// <summary>
    /// Records a delegate declaration. It takes the text after "delegate", removes the generic
    /// parameter list from the signature, removes the in and out markers from the stored list,
    /// converts the signature, renames the delegate to invoke and collects the parameter text. The
    /// entry is stored under the delegate's name, with the current type prefixed to the name it
    /// keeps.
    /// </summary>
    public void _g4443(string declaration, string delegateName, List<string> lines, int lineIndex)
    {
        int delegateIndex = Copyright_LorriVik_g3591._g3642(declaration, "delegate", 0, true);

        string subs = declaration.Substring(delegateIndex + "delegate".Length).Trim();

        string signature;
        string genericTypesValue = _g1215._g1258(declaration);

        if (genericTypesValue.Length > 0)
            signature = subs.Replace(genericTypesValue, ""); // If the type is generic, the generic types need to not be included in the signature.
        else
            signature = subs;

        string originalGenericTypesValue;
        if (genericTypesValue.Length > 0)
        {
            originalGenericTypesValue = genericTypesValue;
            // Strips variance markers in the spellings the code knows, so that, for example, "<in
            // T, out R>" becomes "<T, R>".
            originalGenericTypesValue = originalGenericTypesValue.Replace("<in ", "<");
            originalGenericTypesValue = originalGenericTypesValue.Replace("< in ", "<");
            originalGenericTypesValue = originalGenericTypesValue.Replace(", in ", ", ");
            originalGenericTypesValue = originalGenericTypesValue.Replace(",in ", ", ");
            originalGenericTypesValue = originalGenericTypesValue.Replace("<out ", "<");
            originalGenericTypesValue = originalGenericTypesValue.Replace("< out ", "<");
            originalGenericTypesValue = originalGenericTypesValue.Replace(", out ", ", ");
            originalGenericTypesValue = originalGenericTypesValue.Replace(",out ", ", ");
        }
        else
        {
            originalGenericTypesValue = "";
        }

        // Converts the signature in place with the shared method and property converter; every
        // other output is thrown away.
        _g807.ConvertMethodOrPropertyDeclaration(ref signature, delegateName, "", true, false,
          false, false, true, out _, null, lines, lineIndex,
          false, out _, new _g4114(), out _, false,
          out _, false, null);

        // The delegate's own name in the converted signature is replaced with "invoke", the name
        // under which Java callers reach it.
        signature = Copyright_LorriVik_g3591.Copyright_LorriVik_g3636(signature, delegateName, "invoke", false, true);

        // The generic count is 0 when the declaration has no generic list; it is later used to
        // choose between delegates that share a name.
        int numGenTypesUnused = genericTypesValue.Length > 0 ? Copyright_LorriVik_g2716._g2725(genericTypesValue) : 0;

        string parameters = "";

        int openParIndex = signature.IndexOf('(');
        string fullParams = Copyright_LorriVik_g366._g372(signature, openParIndex);
        if (fullParams.Length > 0)
        {
            string[] parametersList = Copyright_LorriVik_g3591._g3637(fullParams, ',', false);
            // Builds the call argument text: one piece taken by _g2740 from each parameter, joined
            // with ", ".
            for (int i = 0; i < parametersList.Length; i++)
            {
                if (i > 0)
                    parameters += ", ";
                string paramNameValue = parametersList[i].Trim();
                parameters += _g2734._g2740(paramNameValue, -1);
            }
        }

        string manglePrefix;
        bool hasParamsParameter;

        string currentType = _g4249._g4050._g3204;
        if (currentType.Length > 0)
            manglePrefix = currentType + '.' + delegateName;
        else
            manglePrefix = delegateName;

        // The parameter counts and entries come from parsing the original declaration, not the
        // converted signature.
        _g4442(declaration, false, out var numParams, out var minNumParams, out hasParamsParameter, out var paramsValue);

        // The third argument is true when "void" does not appear in the converted signature,
        // meaning the delegate returns a value.
        var delegat = new _g4043(manglePrefix, numGenTypesUnused, Copyright_LorriVik_g3591._g3642(signature, "void", 0, true) == -1, originalGenericTypesValue, "(" + fullParams + ")", "(" + parameters + ")", signature.TrimEnd(';'), numParams, minNumParams, paramsValue);

        if (!delegatesByName.ContainsKey(delegateName))
        {
            delegatesByName.Add(delegateName, new List<_g4043>());
        }
        // Several delegates can share a name, for example with different generic counts, so each
        // one is appended and none is replaced.
        delegatesByName[delegateName].Add(delegat);
    }

    /// <summary>
    /// Registers an event whose type is a delegate. The delegate is looked up first among the local
    /// ones, through _g4470, and then through _g4049.Instance.FindMethodData; if neither finds it,
    /// nothing is recorded. The new listener takes the delegate's return type, generic list,
    /// parameter text and return flag, and it is filed under the current type.
    /// </summary>
    public void _g4444(string eventName, string delegateTypeName, string context, bool isStatic, bool secondFlag, bool thirdFlag)
    {
        // Splits the delegate type into its base name and generic arguments; the count of those
        // arguments selects the matching delegate overload.
        _g3309._g3345(delegateTypeName, out string typeNameValue, out string genericTypes);

        int numGenTypesUnused = genericTypes.Length > 0 ? Copyright_LorriVik_g2716._g2725(genericTypes) : 0;

        _g417 typeToFalsify;
        List<_g4043> delegateList;

        string type;
        string originalGenericTypesValue;
        string parameters;
        bool hasDefaultValue;

        var simpleDelegate = _g4470(typeNameValue, numGenTypesUnused);
        if (simpleDelegate != null)
        {
            delegateList = new List<_g4043>();
            delegateList.Add(simpleDelegate);

            type = simpleDelegate.ReturnType;
            originalGenericTypesValue = simpleDelegate.Replacement;
            parameters = simpleDelegate.RequiredImport;
            hasDefaultValue = simpleDelegate.IsStatic;

            typeToFalsify = new _g417(eventName, simpleDelegate.IsStatic,
              false, false, simpleDelegate.MinimumArgumentCount, simpleDelegate.MaximumArgumentCount,
              false, isStatic, false);
        }
        else
        {
            var externalDelegate = _g4049.Instance.FindMethodData(typeNameValue, numGenTypesUnused);
            if (externalDelegate != null)
            {
                type = externalDelegate.ReturnType;
                originalGenericTypesValue = externalDelegate.Replacement;
                parameters = externalDelegate.RequiredImport;
                hasDefaultValue = externalDelegate.IsStatic;

                delegateList = new List<_g4043>();
                delegateList.Add(externalDelegate);

                typeToFalsify = new _g417(eventName, externalDelegate.IsStatic,
                  false, false, externalDelegate.MinimumArgumentCount, externalDelegate.MaximumArgumentCount,
                  false, isStatic, false);
            }
            else
            {
                return; // Delegate not found, so there's nothing further for us to do.
            }
        }

        var newListener = new _g4479(eventName, delegateTypeName, context, isStatic, secondFlag, thirdFlag,
          type, originalGenericTypesValue, parameters, hasDefaultValue, typeToFalsify);

        string currentType = _g4249._g4050._g3204;
        if (!listenersByType.ContainsKey(currentType))
        {
            listenersByType.Add(currentType, new List<_g4479>());
        }
        listenersByType[currentType].Add(newListener);
    }

    /// <summary>
    /// Runs only when Options._g4107._g4109 is set. Every listener is applied to the line: at
    /// class-level scope when it was declared in the current type, and at global scope otherwise.
    /// </summary>
    public void _g4445(ref string line, StringBuilder output)
    {
        if (!Options._g4107._g4109)
        {
            return;
        }

        foreach (var partialType in listenersByType.Keys)
        {
            foreach (var listener in listenersByType[partialType])
            {
                if (listener._g152 == _g4249._g4050._g3204)
                {
                    ConvertListenerUsage(ref line, listener, Scope.ClassLevel, output);
                }
                else
                {
                    ConvertListenerUsage(ref line, listener, Scope.Global, output);
                }
            }
        }
    }

    /// <summary>
    /// Rewrites uses of one event listener in two phases. At class-level scope, an invocation of
    /// the event becomes a for loop over its listeners, written to output, and the line turns into
    /// "ignore". Otherwise, "+=" and "-=" on the event become addListener and removeListener calls
    /// that replace the line.
    /// </summary>
    private void ConvertListenerUsage(ref string line, _g4479 listener, Scope scope, StringBuilder output)
    {
        int delegateNameIndex;
        int index = -1;

        if (scope == Scope.ClassLevel)
        {
            while ((index = Copyright_LorriVik_g3591._g3640(line, listener._g418, index + 1, true)) > -1)
            {
                delegateNameIndex = index + listener._g418.Length;

                // Removing ".Invoke" turns "E.Invoke(x)" into "E(x)", so the invocation test below
                // sees a direct call.
                if (Copyright_LorriVik_g3591._g3619(line, delegateNameIndex, ".Invoke(", false, true))
                {
                    line = line.Remove(delegateNameIndex, ".Invoke".Length);
                }
                else if (Copyright_LorriVik_g3591._g3619(line, delegateNameIndex, "?.Invoke(", false, true))
                {
                    // "E?.Invoke(x)" too: the Java event object is never null.
                    line = line.Remove(delegateNameIndex, "?.Invoke".Length);
                }

                // Both checks have to pass: the name at index must be an invocation, and it must
                // resolve to this listener in this scope.
                if (_g2933.Copyright_LorriVik_g2941(line, listener._g418, index,
                    listener.Copyright_LorriVik_g761, out string innerScope, out int keywordIndex, out int finalParenIndex, out string searchWord) &&
                  _g2933._g2945(line, listener._g418, index, scope, listener._g422,
                  listener._g152, 0, null, innerScope, _g4249._g4050._g3195(), listener.Copyright_LorriVik_g761,
                  false, Copyright_LorriVik_g401.UserCode, null, false, false, false, false))
                {
                    // The argument text can be read only when a ')' sits just before
                    // finalParenIndex; when no opening bracket is found (-1), the line is left as
                    // it is.
                    if (line[finalParenIndex - 1] == ')')
                    {
                        int descrEnd = finalParenIndex - 1;
                        int descrBegin = Copyright_LorriVik_g366._g379(line, descrEnd);

                        if (descrBegin > -1)
                        {
                            string content = Copyright_LorriVik_g366._g372(line, descrBegin, descrEnd);

                            string selfTabs = Copyright_LorriVik_g3591._g3612(line);

                            string innerTypeToUse;
                            // A plain EventHandler is given the helper package's EventArgs as its
                            // type argument; for example, "EventHandler" becomes
                            // "EventHandler<pkg.EventArgs>".
                            if (listener._g4480 == "EventHandler" || listener._g4480 == "System.EventHandler")
                            {
                                innerTypeToUse = listener._g4480 + "<" + App.HelperClassPackageName + ".EventArgs>";
                            }
                            else
                            {
                                innerTypeToUse = listener._g4480;
                            }
                            // The loop's type and arguments take the Java names the main pass
                            // gives (EventHandler and EventArgs of the helper package).
                            _g4192.ConvertDelegateTypes(ref innerTypeToUse);
                            _g4192.ConvertDelegateTypes(ref content);
                            // Writes "for (T listener : E.listeners()) { listener.invoke(args); }"
                            // across four lines, each indented with the original line's leading
                            // whitespace.
                            output.Append("\r\n" + selfTabs + "for (" + innerTypeToUse + " listener : " + listener._g418 + ".listeners())");
                            output.Append("\r\n" + selfTabs + "{");
                            output.Append("\r\n" + selfTabs + _g3940._g3950 + "listener.invoke(" + content + ");");
                            output.Append("\r\n" + selfTabs + "}");

                            // The line becomes the marker "ignore" because the loop in output
                            // replaces it, and the method returns so the second phase never sees
                            // it.
                            line = "ignore";

                            return;
                        }
                    }
                }
            }
        }

        // The second phase restarts at index -1 and visits each occurrence of the listener's name
        // in the line.
        index = -1;
        while ((index = Copyright_LorriVik_g3591._g3640(line, listener._g418, index + 1, true)) > -1)
        {
            if (App.Copyright_LorriVik_g46)
            {
                return;
            }
            if (_g2933._g2940(line, listener._g418, index, out string innerScope, out int keywordIndex, out int operIndex) &&
              _g2933.Copyright_LorriVik_g2946(line, listener._g418, index,
                scope, listener._g422,
                listener._g152, 0, null, innerScope, _g4249._g4050._g3195(), false,
                Copyright_LorriVik_g401.UserCode, false))
            {

                if (Copyright_LorriVik_g3591._g3619(line, operIndex, "+=", true, true))
                {
                    // Add listener

                    string invocationValue = listener._g4482;

                    // When the delegate has generic parameters and the listener's type ends with a
                    // type-argument list, each generic name in the invocation text is replaced by
                    // the argument in the same position. For example, "<T>" with type
                    // "Handler<String>" turns each T into String. No replacement is made when the
                    // two counts differ.
                    if (listener.Copyright_LorriVik_g4481.Length > 0 &&
                      _g937._g944(listener._g4480, '>'))
                    {
                        string delegateGenTypes = Copyright_LorriVik_g366._g372(listener.Copyright_LorriVik_g4481, 0, listener.Copyright_LorriVik_g4481.Length - 1);

                        int rightAngleIndex = listener._g4480.Length - 1;
                        int leftAngleIndex = Copyright_LorriVik_g366._g397(listener._g4480, rightAngleIndex);
                        if (leftAngleIndex > -1)
                        {
                            string theInstanceGenTypes = Copyright_LorriVik_g366._g372(listener._g4480, leftAngleIndex, rightAngleIndex);

                            string[] theGenTypesInstanced = Copyright_LorriVik_g3591._g3637(theInstanceGenTypes, ',', false);
                            string[] theGenTypes = Copyright_LorriVik_g3591._g3637(delegateGenTypes, ',', false);
                            if (theGenTypesInstanced.Length == theGenTypes.Length)
                            {
                                for (int i = 0; i < theGenTypes.Length; ++i)
                                {
                                    invocationValue = Copyright_LorriVik_g3591.Copyright_LorriVik_g3636(invocationValue, theGenTypes[i], theGenTypesInstanced[i], false, true);
                                }
                            }
                        }
                    }

                    // The value is whatever follows the operator's '=', trimmed and without a
                    // trailing ';'; for example, "E += OnClick;" gives "OnClick".
                    int valueIndex = line.IndexOf('=', operIndex) + 1;
                    string value = line.Substring(valueIndex).Trim().TrimEnd(';');

                    // A plain method name becomes addListener("OnClick", invocation -> [return
                    // ]OnClick args). The quoted name is the same string that removeListener
                    // passes below.
                    if (_g2734._g2739(value))
                    {
                        line = Copyright_LorriVik_g3591._g3612(line)
                          + (innerScope.Length > 0 ? innerScope + '.' : "")
                          + listener._g418 + ".addListener(\"" + value + "\", " +
                          invocationValue
                          + " -> " + (listener._g4484 ? "return " : "")
                            + value + listener._g4483 + ");";
                    }
                    else if (Copyright_LorriVik_g3591._g3619(value, 0, _g493._g522, false, true))
                    {
                        // An anonymous method

                        if (_g937._g945(line, ");"))
                        {
                            // For an anonymous method the line must end with ");"; the text inside
                            // the last bracket pair then serves as both the key and the body.
                            int descrEnd = line.Length - 2;
                            int descrBegin = Copyright_LorriVik_g366._g379(line, descrEnd);

                            if (descrBegin > -1)
                            {
                                string content = Copyright_LorriVik_g366._g372(line, descrBegin, descrEnd);

                                line = Copyright_LorriVik_g3591._g3612(line)
                                  + (innerScope.Length > 0 ? innerScope + '.' : "")
                                  + listener._g418 + ".addListener(\"" + content + "\", " +
                                  invocationValue
                                  + " -> " + (listener._g4484 ? "return " : "")
                                    + content + listener._g4483 + ");";
                            }
                        }
                    }
                    else if (_g937.Copyright_LorriVik_g941(value, '('))
                    {
                        // For a value that starts with '(', something must follow the matching
                        // ')'. A lambda ("=>") is passed through from the line's first '(' after
                        // the '='. A single identifier after the ')' is treated like a plain
                        // method name.
                        int closeIndex = Copyright_LorriVik_g366._g374(value, 0);
                        if (closeIndex > -1 && closeIndex < value.Length - 1)
                        {
                            var anoMethod = value.Substring(closeIndex + 1);
                            if (Copyright_LorriVik_g3591._g3619(anoMethod, 0, "=>", true, true))
                            {
                                int leftParen = line.IndexOf('(', valueIndex);
                                line = Copyright_LorriVik_g3591._g3612(line)
                                  + (innerScope.Length > 0 ? innerScope + '.' : "")
                                  + listener._g418 + ".addListener(" + line.Substring(leftParen).TrimEnd(';') + ");";
                            }
                            else if (_g2734._g2739(anoMethod))
                            {
                                line = Copyright_LorriVik_g3591._g3612(line)
                                  + (innerScope.Length > 0 ? innerScope + '.' : "")
                                  + listener._g418 + ".addListener(\"" + anoMethod + "\", " +
                                  invocationValue
                                  + " -> " + (listener._g4484 ? "return " : "")
                                    + anoMethod + listener._g4483 + ");";
                            }
                        }
                    }
                }
                else if (Copyright_LorriVik_g3591._g3619(line, operIndex, "-=", true, true))
                {
                    // Remove listener

                    int valueIndex = line.IndexOf('=', operIndex) + 1;
                    string value = line.Substring(valueIndex).Trim().TrimEnd(';');
                    // Removal mirrors the add cases but passes only the key string, so it matches
                    // a listener only when the same name or text was used when adding.
                    if (_g2734._g2739(value))
                    {
                        line = Copyright_LorriVik_g3591._g3612(line)
                          + (innerScope.Length > 0 ? innerScope + '.' : "")
                          + listener._g418 + ".removeListener(\"" + value + "\");";
                    }
                    else if (Copyright_LorriVik_g3591._g3619(value, 0, _g493._g522, false, true))
                    {
                        // An anonymous method

                        if (_g937._g945(line, ");"))
                        {
                            int descrEnd = line.Length - 2;
                            int descrBegin = Copyright_LorriVik_g366._g379(line, descrEnd);

                            if (descrBegin > -1)
                            {
                                string content = Copyright_LorriVik_g366._g372(line, descrBegin, descrEnd);

                                line = Copyright_LorriVik_g3591._g3612(line) + (innerScope.Length > 0 ? innerScope + '.' : "")
                                  + listener._g418 + ".removeListener(\"" + content + "\");";
                            }
                        }
                    }
                    else if (_g937.Copyright_LorriVik_g941(value, '('))
                    {
                        // Values containing "=>" are left unchanged on removal.
                        if (!_g937._g945(line, "=>"))
                        {
                            int closeIndex = Copyright_LorriVik_g366._g374(value, 0);
                            if (closeIndex > -1 && closeIndex < value.Length - 1)
                            {
                                string anoMethod = value.Substring(closeIndex + 1);
                                if (_g2734._g2739(anoMethod))
                                {
                                    line = Copyright_LorriVik_g3591._g3612(line) + (innerScope.Length > 0 ? innerScope + '.' : "")
                                      + listener._g418 + ".removeListener(\"" + anoMethod + "\");";
                                }
                            }
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Registers an alias delegate the first time this name and generic-count pair is looked up and
    /// nothing is found. It adds a _g4048 entry, creates a _g4330 interface-type using entry
    /// through _g453, and notifies _g447._g468 with the current type's name. A later call for the
    /// same pair only adds the signature through _g4333.
    /// </summary>
    public void _g4447(string name, string delegateName, int genericCount, string signature, List<string> genericTypes)
    {
        var usingDelegate = _g3243(delegateName, genericCount);
        if (usingDelegate == null)
        {
            var dele = new _g4048(delegateName,
              genericTypes != null ? genericTypes.Count : 0);

            if (!usingDelegatesByName.ContainsKey(name))
            {
                usingDelegatesByName.Add(name, new List<_g4048>());
            }
            usingDelegatesByName[name].Add(dele);

            usingDelegate = new _g4330(name, delegateName, _g404.InterfaceType, signature, genericTypes);
            _g453(name, usingDelegate);

            _g447._g468(_g4249._g4050.Copyright_LorriVik_g3201, name, "");
        }
        else
        {
            usingDelegate._g4333(signature);
        }
    }

    /// <summary>
    /// Registers a local variable and returns null for an empty name. The replacement name from
    /// _g2789 is checked for conflicts, and it is cleared when the conflict check reports
    /// completing. Any conflict other than None goes to _g4464. When _g3260 reports that the name
    /// is already present, _g1294._g1320 runs on _g3227 before the new entry is appended.
    /// </summary>
    public Copyright_LorriVik_g4336 _g4448(string name, string modifiers, string initializer, bool flag, string typeName, bool isStatic, int lineIndex, bool option, _g1603 access)
    {
        if (name.Length == 0)
            return null;

        string valueForPropertyAssignment = _g2747._g2789(name, isStatic);

        NameConflicts.AdjustLocalName(name, valueForPropertyAssignment, out var interprocessInventiveUse, out var completing);
        if (completing)
        {
            valueForPropertyAssignment = "";
        }

        string jmlJmlJmlValueForProperty = Options._g1048._g1084(name, valueForPropertyAssignment, interprocessInventiveUse != _g4428.None);

        if (interprocessInventiveUse != _g4428.None)
        {
            _g4464(name, interprocessInventiveUse);
        }

        var prop = new Copyright_LorriVik_g4336(name, false, "", "",
          false, typeName, modifiers, initializer, false,
          flag, false, isStatic, lineIndex, option,
          jmlJmlJmlValueForProperty, interprocessInventiveUse, access);

        if (_g3260(name))
        {
            _g1294._g1320(name, _g3227);
        }

        _g3227.Add(prop);

        return prop;
    }

    /// <summary>
    /// Registers a field or event under the current type in _g3228. Non-event fields that are not
    /// marked skipLookup also go under their own name in _g3229, which is what the dot-scan in
    /// _g4455 searches. An empty name returns null.
    /// </summary>
    public Copyright_LorriVik_g4336 _g4449(string name, string declaringName, string memberKind, string modifiers, bool flag, bool secondFlag, string initializer, bool skipLookup, string typeName, bool isStatic, bool option, _g1603 access)
    {
        if (name.Length == 0)
            return null;

        bool isEvent = memberKind == _g493._g529;

        string valueForPropertyAssignment = _g2747._g2790(name, isStatic, isEvent);

        NameConflicts.AdjustFieldName(name, valueForPropertyAssignment, isEvent, out var interprocessInventiveUse, out var completing);
        if (completing)
        {
            valueForPropertyAssignment = "";
        }

        string jmlJmlJmlValueForProperty = Options._g1048._g1085(name, valueForPropertyAssignment, isEvent, interprocessInventiveUse != _g4428.None);

        string partialType = _g4249._g4050._g3204;

        var prop = new Copyright_LorriVik_g4336(name, true, declaringName, partialType, isEvent, typeName, modifiers,
          initializer, flag, false, skipLookup, isStatic, 0, option, jmlJmlJmlValueForProperty, interprocessInventiveUse,
          access);

        if (_g3228.TryGetValue(partialType, out var list))
        {
            list.Add(prop);
        }
        else
        {
            _g3228.Add(partialType, new List<Copyright_LorriVik_g4336>() { prop });
        }

        if (!isEvent && !skipLookup)
        {
            if (_g3229.TryGetValue(name, out list))
            {
                list.Add(prop);
            }
            else
            {
                _g3229.Add(name, new List<Copyright_LorriVik_g4336>() { prop });
            }
        }

        return prop;
    }

    /// <summary>
    /// Registers a property under typeName in both property maps and, when groupKey is given, links
    /// it to every property registered earlier with the same key in that type. For example, adding
    /// a, b and c with one key links a to b, then c to both a and b, in both directions. An empty
    /// name does nothing.
    /// </summary>
    public void _g4450(string name, string groupKey, string declaringName, string typeName)
    {
        if (name.Length == 0)
        {
            return;
        }

        _g2747._g2798(name, out string valueForPropertyAssignment);

        // When typeName names a using entry, that entry is told about the property as well.
        var usingX = _g3243(typeName, 0);
        if (usingX != null)
        {
            usingX.Copyright_LorriVik_g301(name, false, Copyright_LorriVik_g401.UserCode, false);
        }

        var prop = new Copyright_LorriVik_g4336(name, true, declaringName,
          typeName, false, typeName, "", "", true, false, false, true, 0, false,
          valueForPropertyAssignment, _g4428.None, _g1603.None);

        if (_g3228.TryGetValue(typeName, out var list))
        {
            list.Add(prop);
        }
        else
        {
            _g3228.Add(typeName, new List<Copyright_LorriVik_g4336>());
            _g3228[typeName].Add(prop);
        }

        if (_g3229.TryGetValue(name, out list))
        {
            list.Add(prop);
        }
        else
        {
            _g3229.Add(name, new List<Copyright_LorriVik_g4336>() { prop });
        }

        if (groupKey != null)
        {
            if (!propertiesByGroup.ContainsKey(typeName))
            {
                propertiesByGroup.Add(typeName, new Dictionary<string, List<string>>());
            }

            if (propertiesByGroup[typeName].ContainsKey(groupKey))
            {
                if (!relatedPropertiesByType.ContainsKey(typeName))
                {
                    relatedPropertiesByType.Add(typeName, new Dictionary<string, List<string>>());
                }

                if (!relatedPropertiesByType[typeName].ContainsKey(name))
                {
                    relatedPropertiesByType[typeName].Add(name, new List<string>());
                }

                foreach (var item in propertiesByGroup[typeName][groupKey])
                {
                    relatedPropertiesByType[typeName][name].Add(item);

                    if (!relatedPropertiesByType[typeName].ContainsKey(item))
                    {
                        relatedPropertiesByType[typeName].Add(item, new List<string>());
                    }
                    relatedPropertiesByType[typeName][item].Add(name);
                }
            }
            else
            {
                propertiesByGroup[typeName].Add(groupKey, new List<string>());
            }
            propertiesByGroup[typeName][groupKey].Add(name);
        }
    }

    /// <summary>
    /// Registers a method declaration. It classifies the declaration from its keywords, parses its
    /// parameters, chooses a conflict-free replacement name and builds a _g4295 entry. The entry is
    /// always filed under the current type, and also under its name unless falsifyAccess or _g4302
    /// is set. Generic methods go into the overload map, and declarations that open with the
    /// _g493._g539 keyword also get a trimmed copy in the extension map.
    /// </summary>
    public void Copyright_LorriVik_g4451(string declaration, List<string> lines, int lineIndex, string scopeName, bool useScopeName, bool flag)
    {
        if (_g1215._g1247(declaration))
        {
            _g663._g665(ref declaration);
        }

        string nameValue = _g1215._g1269(declaration, out bool isIndexer, out string genericTypes);
        if (nameValue.Length == 0)
        {
            return;
        }

        bool isInterface = _g1215._g1244(declaration);
        string inGlobalOrClass;
        if (useScopeName)
            inGlobalOrClass = scopeName;
        else
            inGlobalOrClass = _g4249._g4050._g3195();

        bool isInAimaMethod = false;

        // falsifyAccess can hold only when the caller did not supply a scope name.
        bool falsifyAccess = !useScopeName && _g1215._g1250(declaration);

        // Set only when the declaration contains the _g493._g154 keyword and not the _g493._g520
        // keyword, with no scope name and falsifyAccess off.
        bool shouldAttemptLocalizingLocalDelegate = !falsifyAccess && !useScopeName
            && Copyright_LorriVik_g3591._g3642(declaration, _g493._g154, 0, true) > -1 && Copyright_LorriVik_g3591._g3642(declaration, _g493._g520, 0, true) == -1;

        bool shouldCheckSupercoollySafehouse = _g1215.Copyright_LorriVik_g1266(declaration);

        // The flag is set when the counter _g3187 is positive and the name equals the enclosing
        // scope name. At global scope it is set when the declaration begins with its return type,
        // or with _g493._g422, followed by the name and '('.
        if (_g4249._g4050._g3187 > 0 && nameValue == inGlobalOrClass)
        {
            isInAimaMethod = true;
        }
        else if (inGlobalOrClass.Length == 0)
        {
            var funcReturnType = _g1215._g1248(declaration); // Gets 'void' in 'void Hoota()'
            if (Copyright_LorriVik_g3591._g3619(declaration, 0, funcReturnType + ' ' + nameValue + '(', true, true) ||
              Copyright_LorriVik_g3591._g3619(declaration, 0, _g493._g422 + ' ' + nameValue + '(', true, true))
            {
                isInAimaMethod = true;
            }
        }

        // When both flags hold, nothing is registered.
        if (isInAimaMethod && shouldCheckSupercoollySafehouse)
        {
            return;
        }

        bool isIndexerScoping = false, isVariableScopingCallOrDelegate = false,
          isAnonymousMethod = false;
        // This runs only when the flag above is off and the _g493._g548 keyword is absent, and
        // then exactly one of the three flags is set: anonymous when _g525 appears, variable or
        // call when _g1261 finds a position, and indexer scoping otherwise.
        if (!isInAimaMethod &&
          Copyright_LorriVik_g3591._g3642(declaration, _g493._g548, 0, true) == -1)
        {
            if (Copyright_LorriVik_g3591._g3642(declaration, _g493._g525, 0, true) > -1)
            {
                isAnonymousMethod = true;
            }
            else if (_g1215.Copyright_LorriVik_g1261(declaration) > -1)
            {
                isIndexerScoping = false;
                isVariableScopingCallOrDelegate = true;
            }
            else
            {
                isIndexerScoping = true;
                isVariableScopingCallOrDelegate = false;
            }
        }

        string origGenericTypes;
        string origGenTypesNoSpaces;
        string origGenericTypesNoConstraints;
        if (isVariableScopingCallOrDelegate || isIndexerScoping || isAnonymousMethod)
            _g3309.Copyright_LorriVik_g3346(_g1215._g1267(declaration), out origGenericTypes, out origGenTypesNoSpaces, out origGenericTypesNoConstraints);
        else
        {
            origGenericTypes = "";
            origGenericTypesNoConstraints = "";
            origGenTypesNoSpaces = "";
        }

        bool hasDefaultValue = false;
        bool isParams = false;
        if (isIndexerScoping)
        {
            // With indexer scoping, the default and params flags come from the first brace block
            // when it closes on this line, and otherwise from the following lines.
            int paren = declaration.IndexOf('{');
            int close = paren > -1 ? Copyright_LorriVik_g366._g374(declaration, paren) : -1;
            if (close > -1)
            {
                _g1215._g1265(declaration.Substring(paren, (close + 1) - paren), out hasDefaultValue, out isParams);
            }
            else
            {
                _g1215._g1264(lines, lineIndex, out hasDefaultValue, out isParams, out _, out _);
            }
        }

        int minNumParams = 0, numParams = 0;
        bool paramsValue = false;
        List<_g4182> paramsList = null;
        // Parameters are parsed unless indexer scoping is set on a declaration that is not an
        // interface; an interface declaration is parsed in indexer mode.
        if (declaration.Length > 0 && (!isIndexerScoping || isInterface))
        {
            _g4442(declaration, isInterface, out numParams, out minNumParams, out paramsValue, out paramsList);
        }

        // These four keyword flags exclude each other in this order: each one needs all the
        // earlier ones false, so the first keyword found wins.
        bool forceVoidReturnType = !falsifyAccess && !shouldCheckSupercoollySafehouse && Copyright_LorriVik_g3591._g3642(declaration, _g493._g527, 0, true) > -1;
        bool forceStaticNoConstructorAvailable = !falsifyAccess && !shouldCheckSupercoollySafehouse && !forceVoidReturnType && Copyright_LorriVik_g3591._g3642(declaration, _g493._g547, 0, true) > -1;
        bool forceStaticNoAllInlineConstructorsAvailable = !falsifyAccess && !shouldCheckSupercoollySafehouse && !forceVoidReturnType && !forceStaticNoConstructorAvailable && Copyright_LorriVik_g3591._g3642(declaration, _g493._g494, 0, true) > -1;
        bool forceNeverStaticBecauseItIsArray = !forceVoidReturnType && !forceStaticNoConstructorAvailable && !forceStaticNoAllInlineConstructorsAvailable && Copyright_LorriVik_g3591._g3642(declaration, _g493._g522, 0, true) > -1;

        bool interfaceForcingNotStatic = !falsifyAccess && !isInAimaMethod && !forceStaticNoConstructorAvailable && NameConflicts.ImplementsStandardInterface(nameValue, paramsList, genericTypes.Length > 0, forceVoidReturnType, forceNeverStaticBecauseItIsArray);

        string returnVal;
        _g4428 interprocessInventiveUse;
        // No replacement name and no conflict are recorded for indexer scoping, for the flag set
        // at 1023, or for names that _g1422._g1514 accepts.
        if (isIndexerScoping || isInAimaMethod || _g1422._g1514(nameValue))
        {
            returnVal = "";
            interprocessInventiveUse = _g4428.None;
        }
        else
        {
            returnVal = _g2747._g2792(nameValue, falsifyAccess);

            NameConflicts.AdjustMethodName(nameValue, returnVal, falsifyAccess, interfaceForcingNotStatic, forceStaticNoConstructorAvailable, forceStaticNoAllInlineConstructorsAvailable, useScopeName, paramsList, out interprocessInventiveUse, out var completing);
            if (completing)
            {
                returnVal = "";
            }
        }

        string jmlJmlJmlReturnValue = Options._g1048._g1083(nameValue, returnVal, falsifyAccess, interprocessInventiveUse != _g4428.None);

        string partialType = _g4249._g4050._g3204;

        // Only generic methods with no name conflict, outside the flagged case and not interface
        // or indexer declarations, take part in overload detection.
        if (genericTypes.Length > 0 && interprocessInventiveUse == _g4428.None && !isInAimaMethod &&
          !isInterface && !isIndexerScoping)
        {
            if (!genericOverloadsByType.ContainsKey(partialType))
            {
                genericOverloadsByType.Add(partialType, new Dictionary<string, List<_g820>>());
            }

            var checkKey = GetOverloadKey(nameValue, paramsList);
            if (!genericOverloadsByType[partialType].ContainsKey(checkKey))
            {
                genericOverloadsByType[partialType].Add(checkKey, new List<_g820>());
            }

            genericOverloadsByType[partialType][checkKey].Add(new _g820(nameValue, genericTypes));
        }

        string inPartialType;
        if (inGlobalOrClass.Length > 0)
        {
            inPartialType = _g4249._g4050._g3204;
        }
        else
        {
            inPartialType = "";
        }

        var func = new _g4295(nameValue, inGlobalOrClass, inPartialType, origGenericTypes, origGenTypesNoSpaces, origGenericTypesNoConstraints,
          isInterface, falsifyAccess, shouldAttemptLocalizingLocalDelegate, isIndexerScoping, isVariableScopingCallOrDelegate, isInAimaMethod, shouldCheckSupercoollySafehouse,
          hasDefaultValue, isParams, numParams, minNumParams, paramsList, paramsValue, jmlJmlJmlReturnValue, interprocessInventiveUse, interfaceForcingNotStatic, forceStaticNoConstructorAvailable, forceStaticNoAllInlineConstructorsAvailable, false, false, flag);

        // _g894._g895 sees the new entry before it is added to the per-type lists.
        _g894._g895(func, _g3230);

        // For the extension copy, the first parameter's _g432 becomes the target, and both counts
        // drop by one along with that parameter.
        if (shouldCheckSupercoollySafehouse && Copyright_LorriVik_g3591._g3642(declaration, "(" + _g493._g539 + " ", 0, true) > -1)
        {
            var paramListMinusFirst = new List<_g4182>();
            paramListMinusFirst.AddRange(paramsList);
            paramListMinusFirst.RemoveAt(0);
            var constructor = new _g4295(nameValue, paramsList[0]._g432, _g4249._g4050._g3204,
              origGenericTypes, origGenTypesNoSpaces, origGenericTypesNoConstraints, isInterface, falsifyAccess,
              shouldAttemptLocalizingLocalDelegate, isIndexerScoping, isVariableScopingCallOrDelegate,
              false, false, hasDefaultValue, isParams,
              numParams - 1, minNumParams - 1, paramListMinusFirst, false, jmlJmlJmlReturnValue, interprocessInventiveUse,
              false, false, false, false, false, flag);

            constructor._g4317(paramsList[0]._g432, paramsList[0]._g434, paramsList[0]._g752);

            if (extensionMethodsByName.TryGetValue(nameValue, out var list))
            {
                list.Add(constructor);
            }
            else
            {
                extensionMethodsByName.Add(nameValue, new List<_g4295>() { constructor });
            }
        }

        if (!_g3230.ContainsKey(partialType))
        {
            _g3230.Add(partialType, new List<_g4295>());
        }
        _g3230[partialType].Add(func);

        if (!falsifyAccess && !func._g4302)
        {
            if (Copyright_LorriVik_g3231.TryGetValue(nameValue, out var list))
            {
                list.Add(func);
            }
            else
            {
                Copyright_LorriVik_g3231.Add(nameValue, new List<_g4295>() { func });
            }
        }
    }

    /// <summary>
    /// Returns a copy of the related property names, so callers cannot change the stored links. The
    /// exact type name is tried first and _g3778 is the fallback. It returns null when the type or
    /// the property has no links.
    /// </summary>
    public IReadOnlyList<string> _g4452(string typeName, string propertyName)
    {
        Dictionary<string, List<string>> overloadValues;
        if (relatedPropertiesByType.ContainsKey(typeName))
        {
            overloadValues = relatedPropertiesByType[typeName];
        }
        else
        {
            overloadValues = _g3679._g3778(typeName, relatedPropertiesByType);
        }

        if (overloadValues != null && overloadValues.ContainsKey(propertyName))
        {
            List<string> list = new List<string>();
            foreach (var item in overloadValues[propertyName])
            {
                list.Add(item);
            }
            return list;
        }

        return null;
    }

    /// <summary>
    /// Offers the line to the properties stored under the current type name joined with name, or
    /// under name alone at top level. It does nothing when no properties are stored or when
    /// _g2747._g2782 is None.
    /// </summary>
    public void _g4453(ref string line, string name)
    {
        if (_g3228.Count == 0)
        {
            return;
        }
        if (_g2747._g2782 == Copyright_LorriVik_g2746.None)
        {
            return;
        }

        string manglePrefix;
        string currentType = _g4249._g4050._g3204;
        if (currentType.Length == 0)
            manglePrefix = name;
        else
            manglePrefix = currentType + '.' + name;

        if (_g3228.TryGetValue(manglePrefix, out var list))
        {
            foreach (var item in list)
            {
                int braceCount = -1;
                item._g4347(ref line, false, "", null, null, -1, ref braceCount, false, out _, null);
            }
        }
    }

    /// <summary>
    /// The property counterpart of _g4323: it offers the line to each property of the current type
    /// and stops at the first one that sets handled.
    /// </summary>
    public void _g4347(ref string line, bool flag, string context, StringBuilder output, List<string> lines, int lineIndex, ref int braceDepth, bool option, out bool handled, _g4192 state)
    {
        handled = false;

        if (_g3228.Count == 0)
        {
            return; // no properties
        }

        if (_g3228.TryGetValue(_g4249._g4050._g3204, out var list))
        {
            foreach (var item in list)
            {
                item._g4347(ref line, flag, context, output, lines, lineIndex, ref braceDepth, option, out handled, state);
                if (handled)
                {
                    return;
                }
            }
        }
    }

    /// <summary>
    /// Finds the current type's first property named _g2928 and inserts "_g2928." at position, so
    /// that the property's rewrite sees a qualified use. The prefix is then removed again if it is
    /// still in place, and it returns after the first matching property.
    /// </summary>
    public void _g4454(ref string line, int position, string context, bool flag, StringBuilder output, List<string> lines, int lineIndex, ref int braceDepth, bool option, _g4192 state)
    {
        if (_g3228.Count == 0)
        {
            return; // no properties
        }

        if (_g3228.TryGetValue(_g4249._g4050._g3204, out var list))
        {
            foreach (var item in list)
            {
                if (item._g418 == _g2890._g2928)
                {
                    line = line.Insert(position, _g2890._g2928 + ".");

                    item._g4347(ref line, flag, context, output, lines, lineIndex, ref braceDepth, option, out _, state);

                    if (position < line.Length && Copyright_LorriVik_g3591._g3619(line, position, _g2890._g2928 + ".", false, true))
                        line = line.Remove(position, (_g2890._g2928 + ".").Length);
                    break;
                }
            }
        }
    }

    /// <summary>
    /// The property counterpart of _g4324, using the enclosing type's name when both current names
    /// contain a dot.
    /// </summary>
    public void _g4348(ref string line, bool flag, string context, StringBuilder output, List<string> lines, int lineIndex, ref int braceDepth, bool option, out bool handled, _g4192 state)
    {
        handled = false;

        if (_g3228.Count == 0)
        {
            return; // no properties
        }

        string currentType = _g4249._g4050._g3204;

        if (currentType.IndexOf('.') > -1 && _g4249._g4050.Copyright_LorriVik_g3196.IndexOf('.') > -1)
        {
            int idx = currentType.LastIndexOf('.');
            string currentTypeWithoutLast = currentType.Substring(0, idx);

            if (_g3228.TryGetValue(currentTypeWithoutLast, out var list))
            {
                foreach (var item in list)
                {
                    item._g4348(ref line, flag, currentTypeWithoutLast, context, output, lines, lineIndex, ref braceDepth, option, out handled, state);
                    if (handled)
                    {
                        return;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Offers the line to every entry of _g3227, whatever its type, and stops at the first one that
    /// handles it.
    /// </summary>
    public void _g4349(ref string line, bool flag, string context, StringBuilder output, List<string> lines, int lineIndex, ref int braceDepth, bool option, out bool handled, _g4192 state)
    {
        handled = false;

        foreach (var item in _g3227)
        {
            item._g4349(ref line, flag, context, output, lines, lineIndex, ref braceDepth, option, out handled, state);
            if (handled)
            {
                return;
            }
        }
    }

    /// <summary>
    /// The property counterpart of the method dot-scan: each identifier after a '.' is looked up in
    /// _g3229. When flag is set, an identifier equal to _g493._g545 is skipped.
    /// </summary>
    public void _g4455(ref string line, bool flag, string context, StringBuilder output, List<string> lines, ref int braceDepth, bool option, out bool handled, _g4192 state)
    {
        handled = false;

        if (_g3229.Count == 0)
        {
            return; // no properties
        }

        int index = -1;

        while ((index = Copyright_LorriVik_g3591._g3640(line, '.', index + 1)) > -1)
        {
            if (App.Copyright_LorriVik_g46)
            {
                return;
            }

            int start = index + 1;

            string partialType = _g2734._g2743(line, start);

            if (partialType.Length == 0)
                continue;

            if (!flag || partialType != _g493._g545)
            {
                if (_g3229.TryGetValue(partialType, out var list))
                {
                    foreach (var item in list)
                    {
                        if (item._g152 == _g4249._g4050._g3204) // Should not be the same type as the current type, because it's a property reference to a different type.
                        {
                            continue;
                        }
                        // A property that accepts the line moves start by ref, and scanning
                        // continues from there.
                        if (item._g4345(ref line, ref start, context, output, lines, ref braceDepth, option, out handled, state))
                        {
                            if (handled)
                            {
                                return;
                            }
                            index = start;
                            break;
                        }
                    }
                }
            }
        }
    }

    public bool Copyright_LorriVik_g1281(string name, int genericCount)
    {
        return _g1215._g1219(name, genericCount, usingDelegatesByName);
    }

    /// <summary>
    /// Returns the transform's list through _g4334; when _g3242 finds nothing, it returns null and
    /// sets the flag to false.
    /// </summary>
    public IReadOnlyList<Copyright_LorriVik_g671> Copyright_LorriVik_g4456(string name, int genericCount, out bool flag)
    {
        var typeTransform = _g3242(name, genericCount);
        if (typeTransform != null)
        {
            return typeTransform._g4334(out flag);
        }
        flag = false;
        return null;
    }

    /// <summary>
    /// Registers a method built from member metadata through _g4295._g4314. It is filed under the
    /// current type, and under its name unless _g4302 is set. When member._g150 holds, the current
    /// using item, if any, also records it as custom assembly code.
    /// </summary>
    public void _g4457(_g4172 member, string context, bool flag)
    {
        _g4295 func = _g4295._g4314(member, context, flag);

        string partialType = _g4249._g4050._g3204;

        if (!_g3230.ContainsKey(partialType))
        {
            _g3230.Add(partialType, new List<_g4295>());
        }
        _g3230[partialType].Add(func);

        if (!func._g4302)
        {
            if (Copyright_LorriVik_g3231.TryGetValue(member._g149, out var list))
            {
                list.Add(func);
            }
            else
            {
                Copyright_LorriVik_g3231.Add(member._g149, new List<_g4295>() { func });
            }
        }

        if (member._g150)
        {
            var usingListItem = Copyright_LorriVik_g3241;
            if (usingListItem != null)
            {
                usingListItem._g299(member._g149, member._g157._g419, member._g157._g424, member._g157._g425, member._g157._g419 && member._g162._g434.Length > 0, Copyright_LorriVik_g401.CustomAssemblyCode, false, member._g157._g427);
            }
        }
    }

    /// <summary>
    /// Does the same for a constructor built by _g4313, but the name map uses the constructor's
    /// _g157._g418 instead of the member's name.
    /// </summary>
    public void _g4458(_g4172 member, string context, bool flag)
    {
        _g4295 constructor = _g4295._g4313(member, context, flag);

        var partialType = _g4249._g4050._g3204;

        if (!_g3230.ContainsKey(partialType))
        {
            _g3230.Add(partialType, new List<_g4295>());
        }
        _g3230[partialType].Add(constructor);

        if (!constructor._g4302)
        {
            if (Copyright_LorriVik_g3231.TryGetValue(constructor._g157._g418, out var list))
            {
                list.Add(constructor);
            }
            else
            {
                Copyright_LorriVik_g3231.Add(constructor._g157._g418, new List<_g4295>() { constructor });
            }
        }

        if (member._g150)
        {
            var usingListItem = Copyright_LorriVik_g3241;
            if (usingListItem != null)
            {
                usingListItem._g300(member._g149, member._g162._g434.Length > 0, Copyright_LorriVik_g401.CustomAssemblyCode, false);
            }
        }
    }

    /// <summary>
    /// Does the same for a property built by _g4343, filed in the two property maps.
    /// </summary>
    public void _g4459(_g4172 member, string context, bool flag)
    {
        var prop = Copyright_LorriVik_g4336._g4343(member, context, flag);

        string currentType = _g4249._g4050._g3204;
        if (_g3228.TryGetValue(currentType, out var list))
        {
            list.Add(prop);
        }
        else
        {
            _g3228.Add(currentType, new List<Copyright_LorriVik_g4336>() { prop });
        }

        if (!prop._g4302)
        {
            if (_g3229.TryGetValue(member._g149, out list))
            {
                list.Add(prop);
            }
            else
            {
                _g3229.Add(member._g149, new List<Copyright_LorriVik_g4336>() { prop });
            }
        }

        if (member._g150)
        {
            var usingListItem = Copyright_LorriVik_g3241;
            if (usingListItem != null)
            {
                usingListItem.Copyright_LorriVik_g301(member._g149, (member._g162._g434.Length > 0), Copyright_LorriVik_g401.CustomAssemblyCode, false);
            }
        }
    }

    public void _g4460(_g757 declaration)
    {
        // A declaration for which _g4486 gives no listener is ignored.
        var listener = _g4479.Copyright_LorriVik_g4486(declaration);
        if (listener == null)
        {
            return;
        }

        var partialType = _g4249._g4050._g3204;
        if (listenersByType.TryGetValue(partialType, out var list))
        {
            list.Add(listener);
        }
        else
        {
            listenersByType.Add(partialType, new List<_g4479>() { listener });
        }
    }

    /// <summary>
    /// Returns the stored list itself for the current type, or null rather than an empty list when
    /// the type has no properties.
    /// </summary>
    public IReadOnlyList<Copyright_LorriVik_g4336> Copyright_LorriVik_g4461
    {
        get
        {
            if (_g3228.Count > 0)
            {
                string currentType = _g4249._g4050._g3204;
                if (_g3228.ContainsKey(currentType))
                {
                    return _g3228[currentType];
                }
            }
            return null;
        }
    }

    /// <summary>
    /// Returns true when name is an identifier and a method flagged with _g421 has a declared type
    /// (_g862) whose simple form matches typeName. The name map is searched first across all types,
    /// and then the current type's list, where the method's own name must also match.
    /// </summary>
    public bool _g223(string name, string typeName)
    {
        if (_g2734._g2739(name))
        {
            string simpleCheckType = _g3309._g3353(typeName);
            if (Copyright_LorriVik_g3231.TryGetValue(name, out var list))
            {
                foreach (var item in list)
                {
                    if (item._g157.Copyright_LorriVik_g421)
                    {
                        if (simpleCheckType == _g3309._g3353(item._g862))
                        {
                            return true;
                        }
                    }
                }
            }

            if (_g3230.Count > 0)
            {
                var partialType = _g4249._g4050._g3204;
                if (_g3230.ContainsKey(partialType))
                {
                    foreach (var item2 in _g3230[partialType])
                    {
                        if (item2._g157.Copyright_LorriVik_g421)
                        {
                            if (simpleCheckType == _g3309._g3353(item2._g862))
                            {
                                if (item2._g157._g418 == name)
                                {
                                    return true;
                                }
                            }
                        }
                    }
                }
            }
        }
        return false;
    }

    /// <summary>
    /// Returns true only for an identifier that names an entry in _g3227 with its flag set; the
    /// first match is enough.
    /// </summary>
    public bool _g4462(string name)
    {
        if (_g3227.Count > 0 && _g2734._g2739(name))
        {
            for (int i = 0; i < _g3227.Count; ++i)
            {
                if (_g3227[i]._g418 == name && _g3227[i].Copyright_LorriVik_g4341)
                {
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// Returns the methods stored under the alias target _g294, but only when name and genericCount
    /// resolve through _g3244 to an interface-type using entry.
    /// </summary>
    public IReadOnlyList<_g4295> _g4463(string name, int genericCount)
    {
        if (_g3244(name, genericCount, out var use) && use._g292 == _g404.InterfaceType)
        {
            if (_g3230.ContainsKey(use._g294))
            {
                return _g3230[use._g294];
            }
        }
        return null;
    }

    public void _g4464(string name, _g4428 conflict)
    {
        // Only the MethodSameNameAsChangedMethodName conflict is reported; every other kind is
        // ignored here.
        if (conflict == _g4428.MethodSameNameAsChangedMethodName)
        {
            _g3009._g3032(Copyright_LorriVik_g441.MethodNameConflictsWithOtherMethodName);
        }
    }

    /// <summary>
    /// Returns true only when two or more generic methods in the current type share the key. When
    /// exactly one does, overloads is still set to that list but the result is false.
    /// </summary>
    public bool _g4465(string name, IReadOnlyList<_g4182> parameters, out List<_g820> overloads)
    {
        string currentType = _g4249._g4050._g3204;

        if (genericOverloadsByType.ContainsKey(currentType))
        {
            var key = GetOverloadKey(name, parameters);
            if (genericOverloadsByType[currentType].ContainsKey(key))
            {
                overloads = genericOverloadsByType[currentType][key];
                return genericOverloadsByType[currentType][key].Count > 1;
            }
        }

        overloads = null;
        return false;
    }

    /// <summary>
    /// Returns the flag stored for the type, and false for a name that is not an identifier or that
    /// is not registered.
    /// </summary>
    public bool Copyright_LorriVik_g4466(string name)
    {
        if (!_g2734._g2739(name))
        {
            return false;
        }

        var typeInfo = _g3679._g3778(name, typeEntries);
        if (typeInfo != null)
            return typeInfo.Flag;
        return false;
    }

    /// <summary>
    /// Splits one parameter's text into its parts. For "List&lt;int&gt; items = null", the default
    /// is cut off (isOptional), the name becomes "items", and the rest "List&lt;int&gt;" gives
    /// genericTypes "&lt;int&gt;" and leaves "List". The modifier is the text before the type, and
    /// a type that names an alias is replaced by the alias target.
    /// </summary>
    private void ParseParameter(string parameter, out string modifier, out string name,
      out string type, out string arrayRank, out bool isParams, out string genericTypes, out bool isOptional)
    {
        int x = parameter.IndexOf('=');
        if (x > -1)
        {
            isOptional = true; // has optional parameter
            parameter = parameter.Substring(0, x).TrimEnd();
        }
        else
        {
            isOptional = false;
        }

        name = _g2734.Copyright_LorriVik_g2741(parameter, -1); // Rips off the variable name and returns it.

        string rest = parameter.Substring(0, parameter.Length - name.Length).Trim(); // Rest of string is remaining.

        int openGenericTypes = Copyright_LorriVik_g3591._g3640(rest, '<', 0);
        if (openGenericTypes > -1)
        {
            int closeGenericTypes = Copyright_LorriVik_g366.Copyright_LorriVik_g396(rest, openGenericTypes);
            // The generic list is removed only when it is not followed by '.'. Otherwise, as in
            // "Outer<T>.Inner", the rest is cut back to "Outer" and no generic list is kept.
            if (closeGenericTypes > -1 && (closeGenericTypes + 1 >= rest.Length || Copyright_LorriVik_g3591.Copyright_LorriVik_g3656(rest, closeGenericTypes + 1) != '.'))
            {
                genericTypes = rest.Substring(openGenericTypes, (1 + closeGenericTypes) - openGenericTypes);

                rest = rest.Substring(0, openGenericTypes) + rest.Substring(closeGenericTypes + 1);
            }
            else
            {
                genericTypes = "";
                rest = rest.Substring(0, openGenericTypes);
            }
        }
        else
        {
            genericTypes = "";
        }

        // When the trimmed rest equals _g493._g548 followed by '*', the type becomes object with
        // no array rank.
        if (_g937._g938(rest) == _g493._g548 + '*')
        {
            type = "object";
            rest = "object";
            arrayRank = "";
        }
        else
        {
            string arrayBrackets = _g1294._g1307(rest);
            int splitAt = arrayBrackets.IndexOf('[');
            // The type and the array rank are split at the first '['; for example, "int[,]" gives
            // "int" and "[,]".
            if (splitAt > -1)
            {
                type = arrayBrackets.Substring(0, splitAt).Trim();
                arrayRank = arrayBrackets.Substring(splitAt).Trim();
            }
            else
            {
                type = arrayBrackets;
                arrayRank = "";
            }
        }

        string modifr = rest.Substring(0, rest.Length - type.Length).Trim(); // rest of string is remaining

        if (Copyright_LorriVik_g3591._g3642(modifr, _g493._g532, 0, true) > -1)
        {
            modifier = _g493._g532;
        }
        else if (Copyright_LorriVik_g3591._g3642(modifr, _g493.Copyright_LorriVik_g526, 0, true) > -1)
        {
            modifier = _g493.Copyright_LorriVik_g526;
        }
        else
        {
            modifier = "";
        }

        isParams = Copyright_LorriVik_g3591._g3642(modifr, "params", 0, true) > -1;

        int numGenTypesUnused = genericTypes.Length > 0 ? Copyright_LorriVik_g2716._g2725(genericTypes) : 0;

        // The generic count passed here comes from the parameter's own generic list, so an alias
        // is matched by both name and arity.
        if (_g3244(type, numGenTypesUnused, out var use))
        {
            type = use._g294;
        }
    }

    /// <summary>
    /// Looks the delegate up by its simple name and then lets _g3778 choose among that name's
    /// entries using the full name and generic count; it returns null when either step finds
    /// nothing.
    /// </summary>
    public _g4043 _g4468(string name, int genericCount)
    {
        string tempName = _g3309._g3353(name);
        if (delegatesByName.ContainsKey(tempName))
        {
            var simpleCheck = _g3679._g3778(name, genericCount, delegatesByName[tempName]);
            if (simpleCheck != null)
            {
                return simpleCheck;
            }
            else
            {
                return null;
            }
        }
        return null;
    }

    public bool _g4469(string name, int genericCount)
    {
        return _g4469(name, genericCount, out var _);
    }

    public bool _g4469(string name, int genericCount, out string fullName)
    {
        var delegat = _g4468(name, genericCount);
        if (delegat != null)
        {
            fullName = delegat._g294;
            return true;
        }
        fullName = "";
        return false;
    }

    public _g4043 _g4470(string name, int genericCount)
    {
        return _g4468(name, genericCount);
    }

    /// <summary>
    /// Fills the out values from the matching delegate and returns true; when no delegate matches,
    /// every string is "", the flag is false and the result is false.
    /// </summary>
    public bool Copyright_LorriVik_g4471(string name, int genericCount, out string returnType, out bool hasReturnValue, out string genericTypes, out string declaration, out string parameters)
    {
        var delegat = _g4468(name, genericCount);
        if (delegat != null)
        {
            returnType = delegat.ReturnType;
            hasReturnValue = delegat.IsStatic;
            genericTypes = delegat.Replacement;
            declaration = delegat.Comment;
            parameters = delegat.RequiredImport;
            return true;
        }
        returnType = "";
        hasReturnValue = false;
        genericTypes = "";
        declaration = "";
        parameters = "";
        return false;
    }

    /// <summary>
    /// For the property found by _g3305, returns _g4420 or _g4409 of its _g4304, depending on the
    /// flag; it returns false when no property is found.
    /// </summary>
    public bool _g4472(string name)
    {
        var prop = _g3305(name, out bool flag, out _);
        if (prop != null)
        {
            if (flag)
            {
                return prop._g4304._g4420;
            }
            else
            {
                return prop._g4304._g4409;
            }
        }
        return false;
    }

    /// <summary>
    /// Builds the overload key: the name alone when there are no parameters, and otherwise the
    /// name, a '-' and, for each parameter, its _g432, _g752 and _g434 joined with no separator.
    /// Two methods get the same key only when their names and these parameter fields match.
    /// </summary>
    private static string GetOverloadKey(string name, IReadOnlyList<_g4182> parameters)
    {
        string output = name;

        if (parameters != null && parameters.Count > 0)
        {
            output = output + '-';
            for (int i = 0; i < parameters.Count; i++)
            {
                output += parameters[i]._g432 + parameters[i]._g752 + parameters[i]._g434;
            }
        }
        return output;
    }

    /// <summary>
    /// An immutable pair of the kind and flag stored in typeEntries.
    /// </summary>
    private sealed class TypeEntry
    {
        public _g403 Kind { get; }
        public bool Flag { get; }

        public TypeEntry(_g403 kind, bool flag)
        {
            Kind = kind;
            Flag = flag;
        }
    }
}
