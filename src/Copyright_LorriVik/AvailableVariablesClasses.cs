/*
 * Rewrites C# source text held in a string, one declaration or call site at a time, by matching it
 * against a method or parameter description. ConvertibleMethod adds return-type data to its _g162
 * base and builds the return info once, on first read of _g182. Each public Convert method first
 * matches text at a caller-supplied position and touches the code only on a match. It then
 * rewrites the code through a ref string, may add lines through the prepended-code buffers, and
 * moves the position by however far the match start shifted. ConvertibleParameter keeps a
 * TypeToken built from its own type parts for use during argument rewriting.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Dynamic;
using csharp_to_java;
using Copyright_LorriVik;

namespace Copyright_LorriVik
{
    /// <summary>
    /// Method description whose Convert methods rewrite a matched declaration or call in place and
    /// report success, returning false with the code unchanged when matching fails.
    /// </summary>
    internal sealed class ConvertibleMethod : _g162
    {

        /// <summary>
        /// Cached return info, null until the _g182 getter first builds it and then reused for
        /// every later read.
        /// </summary>
        private Copyright_LorriVik_g4471 returnInfo;
        /// <summary>
        /// Raw return-type parts, held until _g182 first needs them and combined there into one
        /// return-info object.
        /// </summary>
        private readonly string returnTypeName, returnPointers, returnArrayDim;

        private readonly bool returnTypeFlag;
        /// <summary>
        /// Set once the return info has been built, so the getter never builds it a second time.
        /// </summary>
        private bool returnInfoCreated;

        /// <summary>
        /// All arguments except the return-type parts go to the base; those parts are only stored
        /// here so the return info can be built later.
        /// </summary>
        public ConvertibleMethod(Copyright_LorriVik_g421 kind, string name, string returnTypeName, bool isStatic, bool isAbstract, string className, string namespaceName, int lineNumber, bool isGeneric, bool isExtension, string returnPointers, string returnArrayDim, List<ConvertibleParameter> parameters, int requiredParameterCount, _g882 typeInfo, bool hasParamsArray, bool returnTypeFlag, bool isOperator, bool isConstructor) : base(kind, name, isStatic, isAbstract, className, namespaceName, lineNumber, isGeneric, isExtension, parameters, requiredParameterCount, typeInfo, hasParamsArray, isOperator, isConstructor)
        {
            this.returnTypeName = returnTypeName;
            this.returnTypeFlag = returnTypeFlag;
            this.returnPointers = returnPointers;
            this.returnArrayDim = returnArrayDim;
        }

        public override Copyright_LorriVik_g4471 _g182
        {
            get
            {
                // Builds the info only when _g164 is true and a return type name exists. Otherwise
                // the current returnInfo comes back, which is null if it was never built; a later
                // read can still build it once _g164 turns true.
                if (_g164 && !returnInfoCreated && returnTypeName.Length > 0)
                {
                    returnInfo = new Copyright_LorriVik_g4471(returnTypeName, returnPointers, returnArrayDim, Copyright_LorriVik_g171, returnTypeFlag, Copyright_LorriVik_g1686.None);
                    returnInfoCreated = true;
                }

                return returnInfo;
            }
        }

        /// <summary>
        /// Starts from the cached _g182 and hands its three type strings to _g2812, which may
        /// adjust them using the initializer and type name. It reads _g182's members directly, so
        /// it needs the return info to be built already.
        /// </summary>
        private Copyright_LorriVik_g4471 GetReturnInfo(string typeName, string initializer)
        {
            Copyright_LorriVik_g4471 obj = _g182;
            string outerClass = obj._g3787;
            string instance = obj._g3789;
            string arrayDim = obj._g368;

            // When _g2812 reports a change, a fresh object is built from the adjusted parts with a
            // new _g882. Otherwise the cached object itself is returned.
            if (_g2808._g2812(initializer, obj._g944, typeName, ref outerClass, ref instance, ref arrayDim, true))
            {
                obj = new Copyright_LorriVik_g4471(outerClass, instance, arrayDim, new _g882(), false, Copyright_LorriVik_g1686.None);
            }

            return obj;
        }

        /// <summary>
        /// Matches an initialized declaration at position in two stages: _g3045 finds the type
        /// name, span and initializer, and _g3049 checks them against this method. The code is
        /// rewritten only if both succeed.
        /// </summary>
        public bool ConvertInitializedDeclaration(ref string code, bool exactMatch, bool multiDimensional, string line, StringBuilder prependedCode, List<string> prependedLines, ref int prependedCount, ref int position)
        {
            string typeName;
            int start, end;
            string initializer;
            if (_g3037._g3045(code, _g165, position, _g174, out typeName, out start, out end, out initializer))
            {
                // multiDimensional widens the accepted pointer form from Pointer to
                // SingleOrMultiDimensionalPointer.
                if (_g3037._g3049(code, _g165, position, Scope.Global, Copyright_LorriVik_g166, _g168, _g169, null, typeName, line, _g174, exactMatch, multiDimensional ? _g420.SingleOrMultiDimensionalPointer : _g420.Pointer, _g177, Copyright_LorriVik_g181, false, false, false))
                {
                    // With no initializer text and a positive _g175, an initializer is read from
                    // the code between position and end.
                    if (initializer.Length == 0 && _g175 > 0)
                    {
                        initializer = _g2808.Copyright_LorriVik_g2811(code, position, end, _g177);
                    }

                    Copyright_LorriVik_g4471 passedParameter = GetReturnInfo(typeName, initializer);
                    // _g4537 may move start when it inserts or removes text. Adding that same
                    // shift to position keeps the caller's cursor on the same text; for example,
                    // start 10 becoming 25 moves position forward by 15.
                    int originalStart = start;
                    passedParameter._g4537(ref code, true, initializer, ref start, ref end, Copyright_LorriVik_g166, prependedLines, ref prependedCount, prependedCode, out bool dummy);
                    position = position + (start - originalStart);
                    return true;
                }
            }

            return false;
        }

        public bool ConvertAddressedDeclaration(ref string code, bool exactMatch, bool multiDimensional, string line, StringBuilder prependedCode, List<string> prependedLines, ref int prependedCount, ref int position)
        {
            string typeName;
            int start, end;
            string initializer;

            if (_g3037._g3045(code, _g165, position, _g174, out typeName, out start, out end, out initializer))
            {
                if (_g3037._g3049(code, _g165, position, Scope.Global, Copyright_LorriVik_g166, _g168, _g169, null, typeName, line, _g174, exactMatch, multiDimensional ? _g420.SingleOrMultiDimensionalPointer : _g420.Pointer, null, false, false, false, false))
                {
                    int originalStart = start;
                    Copyright_LorriVik_g4471 passedParameter = GetReturnInfo(typeName, initializer);

                    // With multiDimensional set and the _g1668 option off, the whole span is
                    // rewritten by _g4537 with no initializer. The call-specific steps below are
                    // skipped.
                    if (multiDimensional && !Options.Copyright_LorriVik_g1656._g1668)
                    {
                        passedParameter._g4537(ref code, false, "", ref start, ref end, Copyright_LorriVik_g166, prependedLines, ref prependedCount, prependedCode, out bool dummy);
                        position = position + (start - originalStart);
                    }
                    else
                    {
                        string methodName;

                        // The variable name passed on is built from the return info's _g367, _g792
                        // and _g368 joined together.
                        if (_g180)
                        {
                            string varName = passedParameter._g367 + passedParameter._g792 + passedParameter._g368;
                            _g4234._g4275(ref code, _g165, ref start, ref position, ref end, typeName, passedParameter._g4525, passedParameter.Copyright_LorriVik_g4526, prependedLines, ref prependedCount, prependedCode, varName);
                        }

                        // methodName stays empty when _g180 is false. That makes isMethodCall
                        // false below, so the code falls through to the plain rewrite at the end.
                        if (_g180)
                        {
                            methodName = _g2849._g2869(_g165);
                        }
                        else
                        {
                            methodName = "";
                        }

                        if (Options.Copyright_LorriVik_g1656._g1668)
                        {
                            // The qualifier step is skipped only when _g3784 is true and _g1487
                            // reports false at this position.
                            if (!(passedParameter._g3784 && !_g1480._g1487(code, _g165, position)))
                            {
                                string qualifier;

                                if (_g179)
                                {
                                    qualifier = _g2849.Copyright_LorriVik_g2866(_g165);
                                }
                                else
                                {
                                    qualifier = "";
                                }

                                _g3165._g3172(ref code, _g165, methodName, qualifier, position);
                            }
                        }

                        // Only a match that _g3724 confirms as a call of methodName gets the
                        // call-specific rewrites. Any other match is rewritten as a declaration.
                        bool isMethodCall = _g180 && _g3694._g3724(code, position, methodName, false, true, true);

                        if (isMethodCall)
                        {
                            // This runs before the branches below because it can change the code
                            // and end. Those branches search the code again from index 0 rather
                            // than trusting earlier offsets.
                            _g1640._g1654(ref code, passedParameter._g4522, position, ref end);
                        }

                        if (isMethodCall)
                        {
                            // The _g4517 and _g4518 branches differ only in calling _g1543 or
                            // _g1544. Each finds the first "methodName(" in the code and reads the
                            // name just before it. It then finds the matching close parenthesis
                            // and passes the position right after it.
                            if (passedParameter._g4517)
                            {
                                int startIndex = _g3694._g3747(code, methodName + "(", 0, false, true);
                                if (startIndex > -1 && Copyright_LorriVik_g2836._g2844(code, startIndex))
                                {
                                    string sFuncName = _g3410._g3472(code, startIndex - 1, _g3408.None);
                                    int pos = code.IndexOf('(', startIndex);
                                    int closeParenPos = Copyright_LorriVik_g386._g394(code, pos);
                                    // A result of -1 means no matching close parenthesis was
                                    // found, so nothing is changed.
                                    if (closeParenPos > -1)
                                    {
                                        int sClassPos = closeParenPos + 1;

                                        int iClassEnd = _g1008.Copyright_LorriVik_g1021(code, sFuncName, startIndex);

                                        _g1507._g1543(ref code, methodName, true, ref iClassEnd, ref sClassPos);
                                    }
                                }
                            }
                            else if (passedParameter._g4518)
                            {
                                int startIndex = _g3694._g3747(code, methodName + "(", 0, false, true);
                                if (startIndex > -1 && Copyright_LorriVik_g2836._g2844(code, startIndex))
                                {
                                    string sFuncName = _g3410._g3472(code, startIndex - 1, _g3408.None);
                                    int pos = code.IndexOf('(', startIndex);
                                    int closeParenPos = Copyright_LorriVik_g386._g394(code, pos);
                                    if (closeParenPos > -1)
                                    {
                                        int sClassPos = closeParenPos + 1;

                                        int iClassEnd = _g1008.Copyright_LorriVik_g1021(code, sFuncName, startIndex);

                                        _g1507._g1544(ref code, methodName, true, ref iClassEnd, ref sClassPos);
                                    }
                                }
                            }
                            else if (passedParameter._g3784)
                            {
                                _g2910._g2962(ref code, methodName, passedParameter._g3787);
                            }
                        }
                        else
                        {
                            // Not a call: the span is rewritten with the initializer flag on but
                            // empty initializer text, and position is shifted as in the other
                            // converters.
                            passedParameter._g4537(ref code, true, "", ref start, ref end, Copyright_LorriVik_g166, prependedLines, ref prependedCount, prependedCode, out bool dummy);
                            position = position + (start - originalStart);
                        }
                    }

                    // Returns true once both matches succeed, whichever rewrite branch ran.
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Uses _g3044 and _g3050, which yield the parameter text instead of a type and
        /// initializer. The span is rewritten by _g4537 with no initializer.
        /// </summary>
        public bool ConvertUninitializedDeclaration(ref string code, bool exactMatch, bool multiDimensional, string line, StringBuilder prependedCode, List<string> prependedLines, ref int prependedCount, ref int position)
        {
            string sFunctionParameters;
            int start, end;

            if (_g3037._g3044(code, _g165, position, out sFunctionParameters, out start, out end))
            {
                if (_g3037._g3050(code, _g165, position, Scope.Global, Copyright_LorriVik_g166, _g168, _g169, null, sFunctionParameters, line, exactMatch, multiDimensional ? _g420.SingleOrMultiDimensionalPointer : _g420.Pointer, false))
                {
                    Copyright_LorriVik_g4471 passedParameter = GetReturnInfo(sFunctionParameters, "");
                    int originalStart = start;
                    passedParameter._g4537(ref code, false, "", ref start, ref end, Copyright_LorriVik_g166, prependedLines, ref prependedCount, prependedCode, out bool dummy);
                    position = position + (start - originalStart);
                    return true;
                }
            }

            return false;
        }

        public bool ConvertBracedCall(ref string code, int position, string line, StringBuilder prependedCode, List<string> prependedLines, ref int prependedCount, int level, _g4354.Copyright_LorriVik_g4356 state, int braceStart)
        {
            // Requires _g3907 to accept the line for _g168 before looking at the braces.
            if (Copyright_LorriVik_g3791._g3907(line, _g168))
            {
                string strValuesInBraces = Copyright_LorriVik_g386._g392(code, braceStart);
                if (strValuesInBraces.Length > 0)
                {
                    int valuesInBracesCount = _g3694._g3744(strValuesInBraces, ',', false).Length;
                    if (valuesInBracesCount <= _g175 && !(valuesInBracesCount < Copyright_LorriVik_g176))
                    {
                        // Braced matching searches for _g167 instead of _g165, and no type name is
                        // given.
                        if (ConvertCallArguments(ref code, "", true, position, prependedCode, prependedLines, ref prependedCount, state._g4372, state.Copyright_LorriVik_g4371, level, out bool match))
                        {
                            // When arguments were rewritten, _g4224 and _g4223 run on the current
                            // top of the _g4357 stack first. A new IfBlock entry is then pushed,
                            // so the two calls affect the previous block, not the new one.
                            if (match)
                            {
                                state._g4357.Peek()._g4224();
                                state._g4357.Peek()._g4223();
                                state._g4357.Push(new _g4217(Copyright_LorriVik_g4216.IfBlock, _g3694.Copyright_LorriVik_g3716(code)));
                            }

                            // Returns true even when match is false; match only controls the stack
                            // update.
                            return true;
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Applies the same two-stage declaration match as the initialized case, then requires a
        /// non-empty type name. Only after that does it rewrite the call's arguments.
        /// </summary>
        public bool ConvertAssignedCall(ref string code, int position, string line, bool exactMatch, StringBuilder prependedCode, List<string> prependedLines, ref int prependedCount, bool multiDimensional, int level, _g4354.Copyright_LorriVik_g4356 state)
        {
            if (_g3037._g3045(code, _g165, position, _g174, out string typeName, out int start, out int end, out string initializer))
            {
                if (_g3037._g3049(code, _g165, position, Scope.Global, Copyright_LorriVik_g166, _g168, _g169, null, typeName, line, _g174, exactMatch, multiDimensional ? _g420.SingleOrMultiDimensionalPointer : _g420.Pointer, _g177, Copyright_LorriVik_g181, false, false, false))
                {
                    if (typeName.Length == 0)
                    {
                        return false;
                    }

                    if (ConvertCallArguments(ref code, typeName, false, position, prependedCode, prependedLines, ref prependedCount, state._g4372, state.Copyright_LorriVik_g4371, level, out bool match))
                    {
                        if (match)
                        {
                            state._g4357.Peek()._g4224();
                            state._g4357.Peek()._g4223();
                            state._g4357.Push(new _g4217(Copyright_LorriVik_g4216.IfBlock, _g3694.Copyright_LorriVik_g3716(code)));
                        }

                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Locates the call of _g165 or _g167 after position and splits its arguments. It rewrites
        /// them against the declared parameters in _g177 and splices the joined result back over
        /// the original argument text. found reports whether a temporary declaration was inserted
        /// before the call.
        /// </summary>
        private bool ConvertCallArguments(ref string code, string typeName, bool matchBraced, int position, StringBuilder prependedCode, List<string> prependedLines, ref int prependedCount, Dictionary<string, int> outVariables, Dictionary<string, int> refVariables, int level, out bool found)
        {
            found = false;
            string str;
            if (matchBraced)
            {
                str = _g167;
            }
            else
            {
                str = _g165;
            }

            if (_g177 == null)
            {
                return false;
            }

            int iCallFunctionParenStart;
            string sCallFunctionName;
            // Returns the index of the call's opening parenthesis; the final splice starts one
            // character after it.
            iCallFunctionParenStart = _g3410._g3447(code, position, str, out sCallFunctionName);
            if (iCallFunctionParenStart == -1)
            {
                return false;
            }

            string strippedCode = code;

            string sCallParameters = Copyright_LorriVik_g386._g392(code, iCallFunctionParenStart);
            // The original length is saved before _g1284 may alter sCallParameters, so the final
            // splice replaces exactly the text that was there.
            int callParametersLength = sCallParameters.Length;

            List<int> indexPassedParamsStart;
            _g1253._g1284(ref sCallParameters, _g175, _g177, out indexPassedParamsStart, out bool bInvalidMethod);
            if (bInvalidMethod)
            {
                return false;
            }

            string[] arrPassedParams;
            // Blank argument text becomes a null array, which returns false below unless _g1653
            // fills it in.
            if (sCallParameters.Trim().Length > 0)
            {
                arrPassedParams = _g3694._g3744(sCallParameters, ',', false);

                for (int i = 0; i < arrPassedParams.Length; i++)
                {
                    arrPassedParams[i] = arrPassedParams[i].Trim();
                }
            }
            else
            {
                arrPassedParams = null;
            }

            if (matchBraced && Copyright_LorriVik_g181 && _g175 > 0 && arrPassedParams != null && _g927._g934(arrPassedParams, _g175, _g174, _g177))
            {
                code = strippedCode;
                return false;
            }

            bool replace = false;
            bool tempRefArgsDone = false;
            // _g1653 may rebuild the argument array and set replace. tempRefArgsDone records this
            // so the loops run even when the original argument text was empty.
            _g1640._g1653(_g175, ref arrPassedParams, _g177, ref replace);
            if (replace)
            {
                tempRefArgsDone = true;
            }

            if (arrPassedParams == null)
            {
                return false;
            }

            bool nestedTempAdded = false;
            if (sCallParameters.Length > 0 | tempRefArgsDone)
            {
                for (int i = 0; i < arrPassedParams.Length; i++)
                {
                    string arg = arrPassedParams[i].Trim();

                    // An argument of exactly three space-separated tokens, such as the _g557 text,
                    // "int", "count", is cut down to the _g557 text plus the name. A declaration
                    // like "int count;" is inserted through _g3492 and registered at this level.
                    // This runs only when prependedCode is given.
                    if (prependedCode != null && _g1008._g1014(arg, _g524._g557 + " "))
                    {
                        string[] temps = _g3694._g3744(arg, ' ', false);
                        if (temps.Length == 3)
                        {
                            replace = true;

                            string type = temps[1].Trim();
                            string sStrippedTypeWithoutPointerOrArray, sPointers, sArrayDim;
                            // A "var" type is replaced by the declared parameter's own type parts
                            // at the same index.
                            if (type == "var")
                            {
                                type = _g177[i]._g367 + _g177[i]._g369 + _g177[i]._g368;
                                sStrippedTypeWithoutPointerOrArray = _g177[i]._g367;
                                sPointers = _g177[i]._g369;
                                sArrayDim = _g177[i]._g368;
                            }
                            else
                            {
                                _g3410._g3449(type, out sStrippedTypeWithoutPointerOrArray, out sPointers, out sArrayDim);
                            }

                            string varName = temps[2].Trim();

                            arg = _g524._g557 + " " + varName;
                            arrPassedParams[i] = arg;

                            _g3409 lo = _g3410.Copyright_LorriVik_g3491(code);
                            // Cleared so that found reflects only whether this _g3492 call
                            // inserted the declaration.
                            found = false;
                            string strAddToAvailableVariables = type + " " + varName + ";";
                            strAddToAvailableVariables = _g4354._g4380(strAddToAvailableVariables, true, null, false);
                            _g3410._g3492(ref code, lo, prependedCode, strAddToAvailableVariables, prependedLines, prependedCount, ref found, "", "");

                            _g4540._g4194._g4559(varName, sPointers, sArrayDim, false, sStrippedTypeWithoutPointerOrArray, false, level, false, Copyright_LorriVik_g1686.None);

                            // The insertion moved the call, so the name, opening parenthesis and
                            // argument text are located again after the old position. A failed
                            // search returns false.
                            if (found)
                            {
                                position = _g3694.Copyright_LorriVik_g3751(code, str, position + str.Length, true);
                                if (position == -1)
                                {
                                    return false;
                                }

                                iCallFunctionParenStart = _g3410._g3447(code, position, str);
                                sCallParameters = Copyright_LorriVik_g386.Copyright_LorriVik_g391(code, iCallFunctionParenStart);
                            }
                        }
                    }
                }

                // Second pass: each argument is converted against its declared parameter, using
                // the index as the link between them.
                for (int i = 0; i < arrPassedParams.Length; i++)
                {
                    _g4413 variableToken = null;
                    string matchInfoOuterClass, matchInfoInstance, matchInfoArrayDim;

                    if (_g178)
                    {
                        bool isArrayArgument = false;
                        string outerClass, instance, arrayDim;
                        if (i == Copyright_LorriVik_g176 && i == arrPassedParams.Length - 1 && Copyright_LorriVik_g3791._g152(arrPassedParams[i], out outerClass, out instance, out arrayDim, false, false) && arrayDim.Length > 0)
                        {
                            isArrayArgument = true;
                        }

                        if (i >= Copyright_LorriVik_g176)
                        {
                            if (isArrayArgument || arrPassedParams[i] == null)
                            {
                                continue;
                            }

                            _g4413 varToken = new _g4413(_g177[Copyright_LorriVik_g176]._g367, _g177[Copyright_LorriVik_g176]._g369, "");
                            if (!varToken._g4423(ref arrPassedParams[i], sCallFunctionName, true, false))
                            {
                                continue;
                            }

                            replace = true;
                            continue;
                        }
                    }

                    matchInfoOuterClass = _g177[i]._g367;
                    matchInfoInstance = _g177[i]._g369;
                    matchInfoArrayDim = _g177[i]._g368;
                    // _g2812 may adjust the parameter's type parts for this call. The adjusted
                    // parts make a new token; otherwise the parameter's own TypeToken is used.
                    if (_g2808._g2812(sCallFunctionName, _g177[i]._g944, typeName, ref matchInfoOuterClass, ref matchInfoInstance, ref matchInfoArrayDim, false))
                    {
                        variableToken = new _g4413(matchInfoOuterClass, matchInfoInstance, matchInfoArrayDim);
                    }
                    else
                    {
                        variableToken = _g177[i].TypeToken;
                    }

                    if (variableToken != null && arrPassedParams[i] != null && !_g177[i]._g950 && !_g177[i].Copyright_LorriVik_g951 && variableToken._g4423(ref arrPassedParams[i], sCallFunctionName, true, false))
                    {
                        replace = true;
                    }

                    // These parameters are skipped when the searched name is "TryGetValue" or the
                    // argument already starts with "tempRef_" or "tempOut_". An argument without
                    // the _g564 or _g557 prefix is left as it is.
                    if (_g177[i]._g950 || _g177[i].Copyright_LorriVik_g951)
                    {
                        if (str != "TryGetValue" && !_g1008._g1014(arrPassedParams[i], "tempRef_") && !_g1008._g1014(arrPassedParams[i], "tempOut_"))
                        {
                            if (_g1008._g1014(arrPassedParams[i], _g524._g564 + " "))
                            {
                                arrPassedParams[i] = arrPassedParams[i].Substring(_g524._g564.Length + 1);
                            }
                            else if (_g1008._g1014(arrPassedParams[i], _g524._g557 + " "))
                            {
                                arrPassedParams[i] = arrPassedParams[i].Substring(_g524._g557.Length + 1);
                            }
                            else
                            {
                                continue;
                            }

                            string passed_arg = arrPassedParams[i];
                            // _g4272 produces the replacement argument and may add prepended code,
                            // setting found or nestedTempAdded when it does.
                            _g4234._g4272(ref passed_arg, arrPassedParams[i], matchInfoOuterClass + matchInfoInstance + matchInfoArrayDim, ref code, prependedCode, prependedLines, ref prependedCount, _g177[i]._g950, _g177[i].Copyright_LorriVik_g951, outVariables, refVariables, ref found, ref nestedTempAdded);
                            arrPassedParams[i] = passed_arg;

                            replace = true;
                        }
                    }
                }
            }

            // Arguments are joined with ", ", whatever separators the original text used.
            if (replace)
            {
                string sPassedParams = "";
                for (int i = 0; i < arrPassedParams.Length; i++)
                {
                    sPassedParams = sPassedParams + arrPassedParams[i];
                    if (i < arrPassedParams.Length - 1)
                    {
                        sPassedParams = sPassedParams + ", ";
                    }
                }

                // When code was inserted above the call, the stored parenthesis index is stale.
                // The first occurrence of the name in the whole code is found again before
                // splicing.
                if (found | nestedTempAdded)
                {
                    position = _g3694._g3747(code, str, 0, false, true);
                    if (position == -1)
                    {
                        return false;
                    }

                    iCallFunctionParenStart = _g3410._g3447(code, position, str);
                }

                // Overwrites the original argument text with the rebuilt list. For "f(a,b)" the
                // parenthesis is at 1 and the length is 3, so "a,b" is what gets replaced.
                code = _g1008._g1010(code, iCallFunctionParenStart + 1, callParametersLength, sPassedParams);
            }

            // Returns true whether or not anything was replaced.
            return true;
        }
    }

    /// <summary>
    /// Parameter description that also carries a TypeToken built from its type parts.
    /// </summary>
    internal sealed class ConvertibleParameter : _g947
    {
        public _g4413 TypeToken { get; private set; }

        /// <summary>
        /// The base receives the arguments in a different order from this constructor's own list,
        /// so the mapping must be kept when either signature changes.
        /// </summary>
        public ConvertibleParameter(string name, string typeName, string pointers, string arrayDim, string defaultValue, bool isRef, bool isOut, _g882 typeInfo, bool isParams) : base(name, defaultValue, isRef, isOut, isParams, typeName, pointers, arrayDim, typeInfo)
        {
            // Called here so that TypeToken is set as soon as construction finishes.
            Copyright_LorriVik_g946();
        }

        /// <summary>
        /// Hides the base member with a cast. A null value passes through as null, but a non-null
        /// value of another type throws InvalidCastException.
        /// </summary>
        public new ConvertibleParameter Copyright_LorriVik_g886 => (ConvertibleParameter)base.Copyright_LorriVik_g886;

        /// <summary>
        /// Rebuilds TypeToken from the current type parts, replacing the previous token.
        /// </summary>
        protected
        override void Copyright_LorriVik_g946()
        {
            TypeToken = new _g4413(_g367, _g369, _g368);
        }
    }

}
