using System;
using System.Text;
using System.Collections.Generic;

namespace Java_Converter_Lib
{
    internal sealed class Copyright_LorriVik_g4336
    {
        private _g4295 overriddenMethodDetails;
        
        /// <summary>
        /// ChangeMethodPointerCalls returns void, so it reports its abort here, and
        /// ChangeMethodCalls reads the value immediately after calling it.
        /// </summary>
        private bool pointerCallsAborted;
        
        public bool _g4338 { get; }
        
        public string _g418 { get; }
        
        public bool _g422 { get; }
        
        public bool _g4339 { get; }
        
        public int _g4340 { get; }
        
        public bool Copyright_LorriVik_g4341 { get; }
        
        public bool _g529 { get; }
        
        public bool _g4302 { get; }
        
        public _g4350 _g4304 { get; private set; }
        
        public string _g862 { get; private set; }
        
        public string _g152 { get; private set; }
        
        /// <summary>
        /// Set from the shared _g4249._g4050 instance in the constructor, not from the position
        /// argument, and later overwritten by _g4342.
        /// </summary>
        public int _g153 { get; private set; }
        
        public _g4428 Copyright_LorriVik_g4306 { get; private set; }
        
        public string _g4307 { get; private set; }
        
        /// <summary>
        /// A list of signatures handed to every _g2933 match check. It starts empty, _g4342 appends
        /// to it, and _g4343 seeds it with the method's _g152.
        /// </summary>
        public List<string> _g4305 { get; private set; } = new List<string>();

        public Copyright_LorriVik_g4336(string name, bool isDual, string className, string containerName, bool isFinalClass, string typeName, string typeQualifier, string arraySuffix, bool isStatic, bool isPartial, bool isVisibleGlobally, bool isInterface, int position, bool allowAmbiguous, string newName, _g4428 renameKind, _g1603 conversionKind)
        {
            _g418 = name;
            _g422 = isStatic;
            _g4339 = isInterface;
            _g4340 = position;
            _g4338 = isDual;
            _g529 = isFinalClass;
            _g4302 = isVisibleGlobally;
            // The constructor's position argument goes into _g4340, while _g153 takes this shared
            // value.
            _g153 = _g4249._g4050.Copyright_LorriVik_g3186;
            _g862 = className;
            _g152 = containerName;
            Copyright_LorriVik_g4341 = isPartial;
            Copyright_LorriVik_g4306 = renameKind;
            _g4307 = newName;
            _g4304 = new _g4350(typeName, typeQualifier, arraySuffix, new _g852(typeName, typeQualifier), allowAmbiguous, conversionKind);
            // If the type reports details, a second descriptor is built with the same name and
            // type parts. It takes _g419, _g424, _g425 and _g158 from those details, and its last
            // flag is whether _g293 is greater than zero. Its rename kind is None even though
            // newName is passed.
            if (_g4304.Copyright_LorriVik_g4416(out var overriddenMethod))
            {
                overriddenMethodDetails = new _g4295(_g418, className, containerName, typeName, typeQualifier, arraySuffix, false, isFinalClass, isVisibleGlobally, false, overriddenMethod._g419, false, false, false, false, overriddenMethod._g424, overriddenMethod._g425, overriddenMethod._g158, false, newName, _g4428.None, false, false, false, false, allowAmbiguous, overriddenMethod._g293 > 0);
            }
        }
        
        /// <summary>
        /// MemberwiseClone shares reference fields, so the nested descriptor and the signature list
        /// are replaced on the copy. Without this, _g4342's Add on the copy would also reach the
        /// source.
        /// </summary>
        public Copyright_LorriVik_g4336 Copyright_LorriVik_g856
        {
            get
            {
                Copyright_LorriVik_g4336 copy = (Copyright_LorriVik_g4336)MemberwiseClone();
                if (overriddenMethodDetails != null)
                {
                    copy.overriddenMethodDetails = overriddenMethodDetails.Copyright_LorriVik_g856;
                }
                copy._g4305 = _g1030.Copyright_LorriVik_g856(_g4305);
                return copy;
            }
        }
        
        /// <summary>
        /// Returns a copy with one more signature and a new class, container and position. Because
        /// every change goes to the copy, the source object keeps its own values.
        /// </summary>
        public static Copyright_LorriVik_g4336 _g4342(Copyright_LorriVik_g4336 source, string className, int position, string containerName, string signature)
        {
            Copyright_LorriVik_g4336 copy = source.Copyright_LorriVik_g856;
            copy._g4305.Add(signature);
            copy._g862 = className;
            copy._g152 = containerName;
            copy._g153 = position;
            return copy;
        }
        
        /// <summary>
        /// Builds an instance from a _g4172. If the method reports an ambiguous type,
        /// allowAmbiguous is forced to false. isDual is true, the position is 0, there is no new
        /// name and the container comes from _g4249._g4050._g3204.
        /// </summary>
        public static Copyright_LorriVik_g4336 _g4343(_g4172 method, string className, bool allowAmbiguous)
        {
            method._g165(out var typeName, out var typeQualifier, out var arraySuffix, out var isAmbiguous);
            if (isAmbiguous)
            {
                allowAmbiguous = false;
            }
            return new Copyright_LorriVik_g4336(method._g149, isDual: true, className, _g4249._g4050._g3204, isFinalClass: false, typeName, typeQualifier, arraySuffix, method._g150, isPartial: false, method._g154, isInterface: false, 0, allowAmbiguous, "", _g4428.None, _g1603.None) {
                _g4305 = { method._g152 }
            };
        }
        
        /// <summary>
        /// Clears the new name, so ChangeMethodCall skips replacement because _g4307.Length is 0.
        /// </summary>
        public void _g4315()
        {
            Copyright_LorriVik_g4306 = _g4428.None;
            _g4307 = "";
        }
        
        public void Copyright_LorriVik_g4316(_g4428 renameKind, bool isStatic)
        {
            Copyright_LorriVik_g4306 = renameKind;
            // The new name is derived from _g418 and the passed isStatic, not from the stored
            // _g422.
            _g4307 = Options._g1048._g1077(_g418, isStatic, _g405.None);
        }
        
        private void ChangeMethodCalls(ref string code, Scope scope, StringBuilder log, List<string> addedLines, int lineIndex, ref int offset, string context, bool isStaticContext, out bool abort, _g4192 overrideModifierStatus, bool inConstructor)
        {
            abort = false;
            int position = -1;
            if (scope == Scope.Local)
            {
                // position starts at -1, so the first search begins at 0. Each later search starts
                // one character after the position left by ChangeMethodCall, which has already
                // been shifted past any edits made before the name.
                while ((position = Copyright_LorriVik_g3591._g3642(code, _g418, 1 + position, start: true)) > -1)
                {
                    // Checked on every match. Returning here leaves abort false, and any edits
                    // already made stay in code.
                    if (App.Copyright_LorriVik_g46)
                    {
                        return;
                    }
                    int start = position;
                    int end = position + _g418.Length;
                    if (_g2933._g2947(code, _g418, position, isStaticContext, isStatic: false))
                    {
                        ChangeMethodCall(ref code, "", log, addedLines, ref offset, ref start, ref position, ref end, out abort, overrideModifierStatus);
                        if (abort)
                        {
                            return;
                        }
                    }
                }
            }
            else
            {
                while ((position = Copyright_LorriVik_g3591._g3640(code, _g418, 1 + position, start: true)) > -1)
                {
                    if (App.Copyright_LorriVik_g46)
                    {
                        return;
                    }
                    if (_g2933._g2940(code, _g418, position, out string qualifier, out int start, out int end) && _g2933.Copyright_LorriVik_g2946(code, _g418, position, scope, _g422, _g152, _g153, _g4305, qualifier, context, isStaticContext, Copyright_LorriVik_g401.UserCode, false))
                    {
                        ChangeMethodCall(ref code, qualifier, log, addedLines, ref offset, ref start, ref position, ref end, out abort, overrideModifierStatus);
                        if (abort)
                        {
                            return;
                        }
                        // After an unqualified class-level rewrite, where the name differs from
                        // _g2890._g2928 and _g2890._g2929 and still matches at position, code
                        // handling passes on to _g4429._g4050._g4454.
                        if (qualifier.Length == 0 && scope == Scope.ClassLevel && _g418 != _g2890._g2928 && _g418 != _g2890._g2929 && position < code.Length && Copyright_LorriVik_g3591._g3619(code, position, _g418, isMemberAccess: false, arrayAccess: true))
                        {
                            _g4429._g4050._g4454(ref code, position, context, inConstructor, log, addedLines, lineIndex, ref offset, isStaticContext, overrideModifierStatus);
                        }
                    }
                }
            }
            // Pointer calls are processed only after all direct matches. Any earlier abort has
            // already returned, so abort here reflects only the pointer pass.
            if (overriddenMethodDetails != null)
            {
                ChangeMethodPointerCalls(ref code, scope, context, isStaticContext, log, addedLines, lineIndex, ref offset, overrideModifierStatus);
                abort = pointerCallsAborted;
            }
        }
        
        /// <summary>
        /// When the type has an array suffix in _g434, only the first "name[" expression, searched
        /// from 0, is swapped for the name plus "IndexedTemp" while _g4318 runs. For example, with
        /// name handler, "handler[i].Invoke(x)" is processed as "handlerIndexedTemp.Invoke(x)", and
        /// "handler[i]" is put back afterwards.
        /// </summary>
        private void ChangeMethodPointerCalls(ref string code, Scope scope, string context, bool isStaticContext, StringBuilder log, List<string> addedLines, int lineIndex, ref int offset, _g4192 overrideModifierStatus)
        {
            if (overriddenMethodDetails != null)
            {
                pointerCallsAborted = false;
                string tempName = "";
                string indexedExpression = "";
                try
                {
                    string targetName = _g418;
                    if (_g4304._g434.Length > 0)
                    {
                        int expressionStart = Copyright_LorriVik_g3591._g3640(code, _g418 + "[", 0, start: true);
                        if (expressionStart > -1)
                        {
                            int bracketStart = code.IndexOf('[', expressionStart);
                            // bracketEnd is the bracket match found by _g394 from the '['. A value
                            // of -1 leaves code and targetName unchanged.
                            int bracketEnd = Copyright_LorriVik_g366._g394(code, bracketStart);
                            if (bracketEnd > -1)
                            {
                                tempName = _g418 + "IndexedTemp";
                                indexedExpression = code.Substring(expressionStart, 1 + bracketEnd - expressionStart);
                                targetName = tempName;
                                code = _g937._g939(code, expressionStart, indexedExpression.Length, tempName);
                            }
                        }
                    }
                    // The ".Invoke" form is processed before the bare name. If the first pass
                    // aborts, the second pass is skipped.
                    overriddenMethodDetails._g4318(ref code, targetName + ".Invoke", scope, context, isConstr: false, isStaticContext, log, addedLines, lineIndex, ref offset, out var aborted, isDelegate: true, overrideModifierStatus);
                    pointerCallsAborted = aborted;
                    if (aborted)
                    {
                        return;
                    }
                    overriddenMethodDetails._g4318(ref code, targetName, scope, context, isConstr: false, isStaticContext, log, addedLines, lineIndex, ref offset, out aborted, isDelegate: true, overrideModifierStatus);
                    pointerCallsAborted = aborted;
                }
                finally
                {
                    // This runs even on an abort return or an exception, so the temporary name
                    // never stays in code.
                    if (tempName.Length > 0)
                    {
                        code = Copyright_LorriVik_g3591._g3634(code, tempName, indexedExpression, preserveIfSingleUpperCase: false, arrayAccess: true);
                    }
                }
            }
        }
        
        private void ChangeMethodCall(ref string code, string qualifier, StringBuilder log, List<string> addedLines, ref int offset, ref int start, ref int position, ref int end, out bool abort, _g4192 overrideModifierStatus)
        {
            string typeName = _g4304._g4407;
            string typeQualifier = _g4304._g4408;
            string arraySuffix = _g4304._g434;
            
            _g4350 changedType;
            
            if (Copyright_LorriVik_g2716._g2720("", _g4304._g4187, qualifier, ref typeName, ref typeQualifier, ref arraySuffix, true))
            {
                changedType = new _g4350(typeName, typeQualifier, arraySuffix, new _g852(), isAmbiguous: false, _g1603.None);
            }
            else
            {
                changedType = _g4304;
            }
            
            int originalStart = start;
            
            _g4350.Copyright_LorriVik_g4426(changedType, ref code, false, "", ref start, ref end, _g422, addedLines, ref offset, log, out abort, overrideModifierStatus);
            
            if (abort)
            {
                return;
            }
            
            // The type rewrite may change text before the name, so position moves by the same
            // amount start did. For example, if start goes from 10 to 13, a position of 15 becomes
            // 18.
            position = position + (start - originalStart);
            
            // Prefixes apply only to unqualified calls when _g4338 is set. With a new name, _g3262
            // or _g3264 decide; without one, _g3263 decides. The prefix is _g862 for static
            // members and _g493._g539 otherwise.
            if (position < code.Length && Copyright_LorriVik_g3591._g3619(code, position, _g418, isMemberAccess: false, arrayAccess: true))
            {
                string prefix = "";
                
                if (_g4307.Length > 0)
                {
                    if (_g4338 && qualifier.Length == 0 && (_g4429._g4050._g3262(_g4307) || _g4429._g4050._g3264(_g418, _g4307)))
                    {
                        prefix = _g422 ? _g862 : _g493._g539;
                    }
                    
                    code = _g937._g939(code, position, _g418.Length, _g4307);
                }
                else if (_g4338 && qualifier.Length == 0 && _g4429._g4050._g3263(_g418))
                {
                    prefix = _g422 ? _g862 : _g493._g539;
                }
                
                if (prefix.Length > 0)
                {
                    code = code.Insert(position, prefix + ".");
                    // Moves position past the inserted prefix and dot so it points at the name
                    // again, which the caller's next search relies on.
                    position += (prefix + ".").Length;
                }
            }
        }
        
        /// <summary>
        /// Handles one occurrence at the caller's position in Global scope and returns true if it
        /// rewrote something. An empty _g862 means nothing is tried. A direct call is tried first,
        /// then a pointer call.
        /// </summary>
        public bool _g4345(ref string code, ref int position, string context, StringBuilder log, List<string> addedLines, ref int offset, bool isStaticContext, out bool abort, _g4192 overrideModifierStatus)
        {
            abort = false;
            if (_g862.Length > 0)
            {
                if (_g2933._g2940(code, _g418, position, out var qualifier, out var start, out var end) && _g2933.Copyright_LorriVik_g2946(code, _g418, position, Scope.Global, _g422, _g152, _g153, _g4305, qualifier, context, isStaticContext, Copyright_LorriVik_g401.UserCode, false))
                {
                    ChangeMethodCall(ref code, qualifier, log, addedLines, ref offset, ref start, ref position, ref end, out abort, overrideModifierStatus);
                    return true;
                }
                if (overriddenMethodDetails != null && ChangeMethodPointerCall(ref code, Scope.Global, context, isStaticContext, log, addedLines, ref offset, overrideModifierStatus, ref position, out abort))
                {
                    return true;
                }
            }
            return false;
        }
        
        private bool ChangeMethodPointerCall(ref string code, Scope scope, string context, bool isStaticContext, StringBuilder log, List<string> addedLines, ref int offset, _g4192 overrideModifierStatus, ref int position, out bool abort)
        {
            abort = false;
            if (overriddenMethodDetails != null)
            {
                if (_g2933.Copyright_LorriVik_g2941(code, _g418 + ".Invoke", position, overriddenMethodDetails._g157, out var qualifier, out var start, out var end, out var arguments) && _g2933._g2945(code, _g418 + ".Invoke", position, scope, _g422, _g152, _g153, _g4305, qualifier, context, overriddenMethodDetails._g157, isStaticContext, Copyright_LorriVik_g401.UserCode, null, false, false, false, false))
                {
                    if (overriddenMethodDetails.Copyright_LorriVik_g4321(ref code, _g418 + ".Invoke", qualifier, arguments, scope, log, addedLines, ref offset, ref start, ref position, ref end, isDelegate: true, out abort, overrideModifierStatus))
                    {
                        return true;
                    }
                }
                else if (_g2933.Copyright_LorriVik_g2941(code, _g418, position, overriddenMethodDetails._g157, out qualifier, out start, out end, out arguments) && _g2933._g2945(code, _g418, position, scope, _g422, _g152, _g153, _g4305, qualifier, context, overriddenMethodDetails._g157, isStaticContext, Copyright_LorriVik_g401.UserCode, null, false, false, false, false) && overriddenMethodDetails.Copyright_LorriVik_g4321(ref code, _g418, qualifier, arguments, scope, log, addedLines, ref offset, ref start, ref position, ref end, isDelegate: true, out abort, overrideModifierStatus))
                {
                    return true;
                }
            }
            return false;
        }
        
        public void _g4347(ref string code, bool inConstructor, string context, StringBuilder log, List<string> addedLines, int lineIndex, ref int offset, bool isStaticContext, out bool abort, _g4192 overrideModifierStatus)
        {
            abort = false;
            // Inside a constructor, a member whose name equals _g493._g545 is skipped.
            if (Copyright_LorriVik_g3591._g3640(code, _g418, 0, start: true) > -1 && (!inConstructor || !(_g418 == _g493._g545)))
            {
                ChangeMethodCalls(ref code, Scope.ClassLevel, log, addedLines, lineIndex, ref offset, context, isStaticContext, out abort, overrideModifierStatus, inConstructor);
            }
        }
        
        /// <summary>
        /// Static members are rewritten at class level with classContext. Non-static members are
        /// rewritten in Global scope with globalContext, but only when _g529 or _g4302 is set;
        /// otherwise nothing happens.
        /// </summary>
        public void _g4348(ref string code, bool inConstructor, string classContext, string globalContext, StringBuilder log, List<string> addedLines, int lineIndex, ref int offset, bool isStaticContext, out bool abort, _g4192 overrideModifierStatus)
        {
            abort = false;
            if (_g422)
            {
                if (Copyright_LorriVik_g3591._g3640(code, _g418, 0, start: true) > -1 && (!inConstructor || !(_g418 == _g493._g545)))
                {
                    ChangeMethodCalls(ref code, Scope.ClassLevel, log, addedLines, lineIndex, ref offset, classContext, isStaticContext, out abort, overrideModifierStatus, inConstructor);
                }
            }
            else if ((_g529 || _g4302) && Copyright_LorriVik_g3591._g3640(code, _g418, 0, start: true) > -1 && (!inConstructor || !(_g418 == _g493._g545)))
            {
                ChangeMethodCalls(ref code, Scope.Global, log, addedLines, lineIndex, ref offset, globalContext, isStaticContext, out abort, overrideModifierStatus, inConstructor);
            }
        }
        
        /// <summary>
        /// Local scope, without the constructor exclusion used by the other entry points.
        /// </summary>
        public void _g4349(ref string code, bool inConstructor, string context, StringBuilder log, List<string> addedLines, int lineIndex, ref int offset, bool isStaticContext, out bool abort, _g4192 overrideModifierStatus)
        {
            abort = false;
            if (Copyright_LorriVik_g3591._g3640(code, _g418, 0, start: true) > -1)
            {
                ChangeMethodCalls(ref code, Scope.Local, log, addedLines, lineIndex, ref offset, context, isStaticContext, out abort, overrideModifierStatus, inConstructor);
            }
        }
        
        /// <summary>
        /// If the type carries a non-negative _g734, the declaration returned by _g924 is parsed
        /// and _g4304 is rebuilt from it. An empty declaration leaves _g4304 as it was.
        /// </summary>
        public void _g4329()
        {
            if (_g4304._g4187._g734 > -1)
            {
                string interfaceDeclaration = _g4249._g4050._g924(_g4304._g4187._g734);
                if (interfaceDeclaration.Length > 0)
                {
                    _g3309.Copyright_LorriVik_g3346(interfaceDeclaration, out string typeName, out string typeQualifier, out string arraySuffix);
                    _g4304 = new _g4350(typeName, typeQualifier, arraySuffix, new _g852(), isAmbiguous: false, _g1603.None);
                }
            }
        }
    }
}
