/// <summary>
/// Describes a member that carries a qualifier type (name, type arguments and array part) on top of
/// what the base class holds, and rewrites calls to that member inside source text passed by ref as
/// fileText. Each public entry method first locates the call at a given index and checks that it
/// matches through _g2933. It then rewrites the qualifier or the argument list in place and returns
/// true, or returns false and leaves the text for other handlers. The qualifier context is built
/// once and cached, and GetQualifierCallContext derives a rebound copy per call. The methods that
/// rewrite the qualifier move the caller's position by however much the call end grew or shrank.
/// </summary>
internal sealed class _g4172 : Copyright_LorriVik_g146
{
/// <summary>
/// Stays null until the getter of _g162 first builds it; it is never rebuilt afterwards.
/// </summary>
private _g4350 cachedCallContext;
private readonly string qualifierTypeName;
private readonly string qualifierTypeArguments;
private readonly string qualifierTypeSuffix;
private readonly bool qualifierIsShared;
/// <summary>
/// Set once the context is built, so later reads return the same object even if _g155 changes
/// afterwards.
/// </summary>
private bool callContextCreated;
/// <summary>
/// qualifierTypeName must not be null, because the _g162 getter reads its Length.
/// </summary>
public _g4172(_g402 memberKind, string methodName, string qualifierTypeName, bool isStatic, bool isExtension, string returnTypeName, string returnTypeSuffix, int genericParameterCount, bool isGeneric, bool isConstructor, string qualifierTypeArguments, string qualifierTypeSuffix, System.Collections.Generic.IReadOnlyList<_g4182> parameters, int declarationLine, _g852 typeContext, bool isShared, bool qualifierIsShared, bool isVirtual, bool isAbstract) : base(memberKind, methodName, isStatic, isExtension, returnTypeName, returnTypeSuffix, genericParameterCount, isGeneric, isConstructor, parameters, declarationLine, typeContext, isShared, isVirtual, isAbstract)
{
this.qualifierTypeName = qualifierTypeName;
this.qualifierIsShared = qualifierIsShared;
this.qualifierTypeArguments = qualifierTypeArguments;
this.qualifierTypeSuffix = qualifierTypeSuffix;
}
public override _g4350 _g162
{
get
{
// The context is built only when _g148 holds and the qualifier name is non-empty; otherwise the
// getter returns the cached value, which is null until a build happens.
if (_g148 && !callContextCreated && qualifierTypeName.Length > 0)
{
cachedCallContext = new _g4350(qualifierTypeName, qualifierTypeArguments, qualifierTypeSuffix, _g155, qualifierIsShared, _g1603.None);
callContextCreated = true;
}
return cachedCallContext;
}
}
/// <summary>
/// The member's type as written: name, type arguments and array part. isAmbiguous is true when the
/// type stands for a generic parameter of the declaring type, so its actual type depends on the type
/// arguments in force.
/// </summary>
public void _g165(out string typeName, out string typeArguments, out string arraySuffix, out bool isAmbiguous)
{
typeName = qualifierTypeName;
typeArguments = qualifierTypeArguments;
arraySuffix = qualifierTypeSuffix;
// A null _g155, or a _g734 of -1 or less, gives false.
isAmbiguous = _g155 != null && _g155._g734 > -1;
}
public void GetTypeParts(out string typeName, out string typeArguments, out string arraySuffix, out bool isAmbiguous) => _g165(out typeName, out typeArguments, out arraySuffix, out isAmbiguous);
/// <summary>
/// Starts from the shared cached context and returns a new context when _g2720 can rebind its parts
/// against the type argument and invoking reference; otherwise it returns the cached object itself.
/// </summary>
private _g4350 GetQualifierCallContext(string invokingReference, string typeArgument)
{
_g4350 result = _g162;
// The three values are copied into locals because _g2720 takes them by ref, so the cached context
// is never changed.
string tempClassName = result._g4407;
string tempAssignedValue = result._g4408;
string tempWhereClause = result._g434;
if (Copyright_LorriVik_g2716._g2720(typeArgument, result._g4187, invokingReference, ref tempClassName, ref tempAssignedValue, ref tempWhereClause, true))
{
// The rebound context gets a fresh _g852 and a false final flag instead of the cached context's
// values.
result = new _g4350(tempClassName, tempAssignedValue, tempWhereClause, new _g852(), false, _g1603.None);
}
return result;
}
/// <summary>
/// Matches the call at position, fills in a missing type argument from the surrounding text, then
/// rewrites the qualifier with the type argument flag set.
/// </summary>
public bool _g4074(ref string fileText, bool isStatement, bool isByRef, string currentLine, System.Text.StringBuilder output, System.Collections.Generic.List<string> lines, ref int lineIndex, ref int position, _g4192 converter)
{
string invokingReference;
int innerCallEnd;
int t;
string typeArgument;
if (_g2933.Copyright_LorriVik_g2941(fileText, _g149, position, _g157, out invokingReference, out innerCallEnd, out t, out typeArgument))
{
if (_g2933._g2945(fileText, _g149, position, Scope.Global, _g150, _g152, _g153, null, invokingReference, currentLine, _g157, isStatement, ((isByRef) ? Copyright_LorriVik_g401.SystemAssemblyCode : Copyright_LorriVik_g401.CustomAssemblyCode), _g158, Copyright_LorriVik_g161, false, false, false))
{
if (typeArgument.Length == 0 && _g157._g424 > 0)
{
typeArgument = Copyright_LorriVik_g2716._g2719(fileText, position, t, _g158);
}
_g4350 qualifierCallContext = GetQualifierCallContext(invokingReference, typeArgument);
int oldInnerCallEnd = innerCallEnd;
_g4350.Copyright_LorriVik_g4426(qualifierCallContext, ref fileText, true, typeArgument, ref innerCallEnd, ref t, _g150, lines, ref lineIndex, output, out var addParen, converter);
// For example, if innerCallEnd moves from 40 to 46, position moves forward by 6, so the caller
// resumes after the rewritten text.
position += innerCallEnd - oldInnerCallEnd;
return true;
}
}
return false;
}
public bool _g4075(ref string fileText, bool isStatement, bool isByRef, string currentLine, System.Text.StringBuilder output, System.Collections.Generic.List<string> lines, ref int lineIndex, ref int position, _g4192 converter)
{
string invokingReference;
int innerCallEnd;
int t;
string typeArgument;
if (_g2933.Copyright_LorriVik_g2941(fileText, _g149, position, _g157, out invokingReference, out innerCallEnd, out t, out typeArgument))
{
if (_g2933._g2945(fileText, _g149, position, Scope.Global, _g150, _g152, _g153, null, invokingReference, currentLine, _g157, isStatement, ((isByRef) ? Copyright_LorriVik_g401.SystemAssemblyCode : Copyright_LorriVik_g401.CustomAssemblyCode), null, false, false, false, false))
{
int oldInnerCallEnd = innerCallEnd;
_g4350 qualifierCallContext = GetQualifierCallContext(invokingReference, typeArgument);
// For a by-ref call with option _g1585 off, only the qualifier is rewritten, without the type
// argument flag, and position is adjusted.
if (isByRef && !Options._g1573._g1585)
{
_g4350.Copyright_LorriVik_g4426(qualifierCallContext, ref fileText, false, "", ref innerCallEnd, ref t, _g150, lines, ref lineIndex, output, out var _, converter);
position += innerCallEnd - oldInnerCallEnd;
}
else
{
string changedName;
if (_g160)
{
string qualifiedName = qualifierCallContext._g432 + qualifierCallContext._g752 + qualifierCallContext._g434;
_g4089.Copyright_LorriVik_g4106(ref fileText, _g149, ref innerCallEnd, ref position, ref t, invokingReference, qualifierCallContext._g4413, qualifierCallContext._g4414, lines, ref lineIndex, output, qualifiedName, converter);
}
// When _g160 is false, changedName is empty and bracketQualifier below is false, so the code goes
// straight to the plain qualifier rewrite.
if (_g160)
{
changedName = _g2747._g2769(_g149);
}
else
{
changedName = "";
}
if (Options._g1573._g1585)
{
// With the option on, _g3070 runs when the context lacks _g4398 or when _g1402 holds at position.
if (!qualifierCallContext._g4398 || _g1399._g1402(fileText, _g149, position))
{
string variableReference;
if (_g159)
{
variableReference = _g2747.Copyright_LorriVik_g2766(_g149);
}
else
{
variableReference = "";
}
_g3063._g3070(ref fileText, _g149, changedName, variableReference, position);
}
}
// The test runs once, so that adding the narrowing cast does not change which branch follows.
bool bracketQualifier = _g160 && Copyright_LorriVik_g3591._g3619(fileText, position, changedName, false, true);
if (bracketQualifier)
{
_g1557.AddNarrowingCast(ref fileText, qualifierCallContext._g4405, position, ref t);
}
if (bracketQualifier)
{
if (qualifierCallContext._g4400)
{
// The search for changedName followed by "(" starts at index 0 of the whole text, not at position.
int locationA = Copyright_LorriVik_g3591._g3640(fileText, changedName + "(", 0, true);
if (locationA > -1 && _g2734._g2742(fileText, locationA))
{
string precedingText = _g3309._g3367(fileText, locationA - 1, _g3307.None);
int methodNameOpenParen = fileText.IndexOf('(', locationA);
int methodNameCloseParen = Copyright_LorriVik_g366._g374(fileText, methodNameOpenParen);
// If no closing parenthesis is found, the text is left unchanged.
if (methodNameCloseParen > -1)
{
// temp is the index just past the closing parenthesis of the renamed call.
int temp = methodNameCloseParen + 1;
int modifiedCallEndTemp = _g937._g950(fileText, precedingText, locationA);
_g1422._g1460(ref fileText, changedName, true, ref modifiedCallEndTemp, ref temp);
}
}
}
else if (qualifierCallContext.Copyright_LorriVik_g4401)
{
int locationB = Copyright_LorriVik_g3591._g3640(fileText, changedName + "(", 0, true);
if (locationB > -1 && _g2734._g2742(fileText, locationB))
{
string precedingText = _g3309._g3367(fileText, locationB - 1, _g3307.None);
int methodNameOpenParen = fileText.IndexOf('(', locationB);
int methodNameCloseParen = Copyright_LorriVik_g366._g374(fileText, methodNameOpenParen);
if (methodNameCloseParen > -1)
{
int temp = methodNameCloseParen + 1;
int modifiedCallEndTemp = _g937._g950(fileText, precedingText, locationB);
_g1422.Copyright_LorriVik_g1461(ref fileText, changedName, true, ref modifiedCallEndTemp, ref temp);
}
}
}
else if (qualifierCallContext._g4398)
{
_g2807._g2859(ref fileText, changedName, qualifierCallContext._g4407);
}
}
else
{
// If no bracketed qualifier was found, the qualifier is rewritten normally with the type argument
// flag set, and position is moved by the change in call end.
_g4350.Copyright_LorriVik_g4426(qualifierCallContext, ref fileText, true, "", ref innerCallEnd, ref t, _g150, lines, ref lineIndex, output, out var _, converter);
position += innerCallEnd - oldInnerCallEnd;
}
}
// Returns true once the call has matched, even if no branch changed the text.
return true;
}
}
return false;
}
/// <summary>
/// Locates the call through _g2940, which gives no type argument, so the qualifier context is
/// rebound with an empty one.
/// </summary>
public bool Copyright_LorriVik_g4076(ref string fileText, bool isStatement, bool isByRef, string currentLine, System.Text.StringBuilder output, System.Collections.Generic.List<string> lines, ref int lineIndex, ref int position, _g4192 converter)
{
string invoker;
int invokerCallEnd;
int invokerCallStart;
if (_g2933._g2940(fileText, _g149, position, out invoker, out invokerCallEnd, out invokerCallStart))
{
if (_g2933.Copyright_LorriVik_g2946(fileText, _g149, position, Scope.Global, _g150, _g152, _g153, null, invoker, currentLine, isStatement, ((isByRef) ? Copyright_LorriVik_g401.SystemAssemblyCode : Copyright_LorriVik_g401.CustomAssemblyCode), false))
{
_g4350 qualifierCallContext = GetQualifierCallContext(invoker, "");
int oldInnerCallEnd = invokerCallEnd;
_g4350.Copyright_LorriVik_g4426(qualifierCallContext, ref fileText, false, "", ref invokerCallEnd, ref invokerCallStart, _g150, lines, ref lineIndex, output, out var _, converter);
position += invokerCallEnd - oldInnerCallEnd;
return true;
}
}
return false;
}
/// <summary>
/// Works only on lines that pass _g3782 and on calls whose argument text is non-empty.
/// </summary>
public bool _g4179(ref string fileText, int callIndex, string currentLine, System.Text.StringBuilder output, System.Collections.Generic.List<string> lines, ref int lineIndex, int lineNumber, _g4192 converter, int argStart)
{
if (_g3679._g3782(currentLine, _g152))
{
string argText = Copyright_LorriVik_g366._g372(fileText, argStart);
if (argText.Length > 0)
{
int argCount = Copyright_LorriVik_g3591._g3637(argText, ',', false).Length;
if (argCount <= _g157._g424 && argCount >= _g157._g425 && ConvertArguments(ref fileText, "", true, callIndex, output, lines, ref lineIndex, lineNumber, converter))
{
return true;
}
}
}
return false;
}
public bool _g4180(ref string fileText, int callIndex, string currentLine, bool isStatement, System.Text.StringBuilder output, System.Collections.Generic.List<string> lines, ref int lineIndex, bool isByRef, int lineNumber, _g4192 converter)
{
string invokingReference;
int innerCallEnd;
int invokingReferenceIndex;
string typeArgument;
if (_g2933.Copyright_LorriVik_g2941(fileText, _g149, callIndex, _g157, out invokingReference, out innerCallEnd, out invokingReferenceIndex, out typeArgument))
{
if (_g2933._g2945(fileText, _g149, callIndex, Scope.Global, _g150, _g152, _g153, null, invokingReference, currentLine, _g157, isStatement, ((isByRef) ? Copyright_LorriVik_g401.SystemAssemblyCode : Copyright_LorriVik_g401.CustomAssemblyCode), _g158, Copyright_LorriVik_g161, false, false, false))
{
// A call with no invoking reference is rejected here even though it matched.
if (invokingReference.Length == 0)
{
return false;
}
if (ConvertArguments(ref fileText, invokingReference, false, callIndex, output, lines, ref lineIndex, lineNumber, converter))
{
return true;
}
}
}
return false;
}
/// <summary>
/// Rewrites the argument list of the call found from callIndex. It adds default arguments, turns
/// inline out-style declarations into separate declarations, converts each argument to its
/// parameter's type, and handles by-ref and out arguments. Returns false without splicing when a
/// precondition fails.
/// </summary>
private bool ConvertArguments(ref string fileText, string invokingReference, bool qualifierIsFullyQualified, int callIndex, System.Text.StringBuilder output, System.Collections.Generic.List<string> lines, ref int lineIndex, int lineNumber, _g4192 converter)
{
string methodName = ((qualifierIsFullyQualified) ? Copyright_LorriVik_g151 : _g149);
if (_g158 == null)
{
return false;
}
int location = _g3309._g3344(fileText, callIndex, methodName, out var afterMethodName);
if (location == -1)
{
return false;
}
// Snapshot restored if the parameter-list check below rejects the call.
string unchangedFileText = fileText;
string argString = Copyright_LorriVik_g366._g372(fileText, location);
// The original length is kept because the final splice replaces exactly that many characters, even
// if argString changes meanwhile.
int argListOriginalLength = argString.Length;
System.Collections.Generic.List<int> occurrences;
bool variableTypesPreviouslyChanged;
// If _g1206 reports that the variable types were already changed, the call is left as it is.
_g1189.Copyright_LorriVik_g1206(ref argString, _g157._g424, _g158, out occurrences, out variableTypesPreviouslyChanged);
if (variableTypesPreviouslyChanged)
{
return false;
}
string[] argList;
// Whitespace-only argument text gives a null list, which AddDefaultArguments may fill; a list
// still null afterwards ends with false.
if (argString.Trim().Length > 0)
{
argList = Copyright_LorriVik_g3591._g3637(argString, ',', false);
for (int i = 0; i < argList.Length; i++)
{
argList[i] = argList[i].Trim();
}
}
else
{
argList = null;
}
if (qualifierIsFullyQualified && Copyright_LorriVik_g161 && _g157._g424 > 0 && argList != null && _g894.Copyright_LorriVik_g901(argList, _g157, _g158))
{
fileText = unchangedFileText;
return false;
}
bool argListChanged = false;
bool secondArgListChanged = false;
_g1557.AddDefaultArguments(_g157._g424, ref argList, _g158, ref argListChanged);
if (argListChanged)
{
secondArgListChanged = true;
}
if (argList == null)
{
return false;
}
bool collectionInitializerChanged = false;
bool secondCollectionInitializerChanged = false;
if (argString.Length > 0 || secondArgListChanged)
{
for (int i = 0; i < argList.Length; i++)
{
string arg = argList[i].Trim();
if (output != null && _g937._g942(arg, _g493.Copyright_LorriVik_g526 + " "))
{
string[] outSplitArg = Copyright_LorriVik_g3591._g3637(arg, ' ', false);
// Three space-separated pieces mean prefix, type and name. For example, "[prefix] int count"
// inserts the declaration "int count;" and leaves "[prefix] count" as the argument.
if (outSplitArg.Length == 3)
{
argListChanged = true;
string qualifiedType = outSplitArg[1].Trim();
string t3;
string t1;
string t2;
// "var" takes its type from the parameter at the same index, which requires argument i to line up
// with _g158[i].
if (qualifiedType == "var")
{
qualifiedType = _g158[i]._g432 + _g158[i]._g752 + _g158[i]._g434;
t3 = _g158[i]._g432;
t1 = _g158[i]._g752;
t2 = _g158[i]._g434;
}
else
{
_g3309.Copyright_LorriVik_g3346(qualifiedType, out t3, out t1, out t2);
}
string varName = outSplitArg[2].Trim();
arg = (argList[i] = _g493.Copyright_LorriVik_g526 + " " + varName);
_g3308 complexInfo = _g3309.Copyright_LorriVik_g3386(fileText);
string varDecl = qualifiedType + " " + varName + ";";
varDecl = _g4192.Copyright_LorriVik_g4216(varDecl, true, null, false);
_g3309._g3387(ref fileText, complexInfo, output, varDecl, lines, lineIndex, out var variableReferencesInserted, converter, "", "");
// Registers the new variable with its type parts and the current line number.
_g4429._g4050._g4448(varName, t1, t2, false, t3, false, lineNumber, false, _g1603.None);
// If inserting the declaration added text, the call is searched for again after its old index plus
// the name length, and location and argString are refreshed.
if (variableReferencesInserted)
{
collectionInitializerChanged = true;
callIndex = Copyright_LorriVik_g3591._g3644(fileText, methodName, callIndex + methodName.Length, true);
if (callIndex == -1)
{
return false;
}
location = _g3309._g3344(fileText, callIndex, methodName);
argString = Copyright_LorriVik_g366.Copyright_LorriVik_g371(fileText, location);
}
}
}
}
for (int i = 0; i < argList.Length; i++)
{
string identifier;
_g4268 lengthOfExpression2;
string t1;
string t2;
// When the flag is set, each argument from index _g425 on is converted with parameter _g425's name
// and type arguments, without its suffix, and no further handling follows. A single last argument
// at exactly that index that _g143 splits with a non-empty third part is left unconverted.
if (_g157.Copyright_LorriVik_g426)
{
bool isOutVar = false;
string t4;
string argIdentifier;
string t5;
if (i == _g157._g425 && i == argList.Length - 1 && _g3679._g143(argList[i], out t4, out argIdentifier, out t5, false, false) && t5.Length > 0)
{
isOutVar = true;
}
if (i >= _g157._g425)
{
if (!isOutVar && argList[i] != null && new _g4268(_g158[_g157._g425]._g432, _g158[_g157._g425]._g752, "").TryApply(ref argList[i], afterMethodName, true, false))
{
argListChanged = true;
}
continue;
}
}
identifier = _g158[i]._g432;
t1 = _g158[i]._g752;
t2 = _g158[i]._g434;
// The parameter's type parts are copied and may be rebound to the invoking reference; if not, the
// parameter's prebuilt converter _g4189 is used.
if (Copyright_LorriVik_g2716._g2720(afterMethodName, _g158[i]._g4187, invokingReference, ref identifier, ref t1, ref t2, false))
{
lengthOfExpression2 = new _g4268(identifier, t1, t2);
}
else
{
lengthOfExpression2 = _g158[i]._g4189;
}
// The type conversion runs only for arguments whose parameter is neither by-ref nor out.
if (lengthOfExpression2 != null && argList[i] != null && !_g158[i]._g4185 && !_g158[i].Copyright_LorriVik_g526 && lengthOfExpression2.TryApply(ref argList[i], afterMethodName, true, false))
{
argListChanged = true;
}
// Only by-ref and out parameters go on, and calls named TryGetValue never get this handling.
if ((!_g158[i]._g4185 && !_g158[i].Copyright_LorriVik_g526) || methodName == "TryGetValue")
{
continue;
}
// Arguments already named with the tempRef_ or tempOut_ prefix are left as they are.
if (_g937._g942(argList[i], "tempRef_") || _g937._g942(argList[i], "tempOut_"))
{
continue;
}
// The keyword and its trailing space are removed; an argument with neither keyword prefix is
// skipped.
if (_g937._g942(argList[i], _g493._g532 + " "))
{
argList[i] = argList[i].Substring(_g493._g532.Length + 1);
}
else
{
if (!_g937._g942(argList[i], _g493.Copyright_LorriVik_g526 + " "))
{
continue;
}
argList[i] = argList[i].Substring(_g493.Copyright_LorriVik_g526.Length + 1);
}
string argListItemTemp = argList[i];
// _g4105 receives the bare argument and the joined parameter type, may edit fileText, and reports
// through typeTransferred whether text was inserted.
_g4089._g4105(ref argListItemTemp, argList[i], identifier + t1 + t2, ref fileText, output, lines, ref lineIndex, _g158[i]._g4185, _g158[i].Copyright_LorriVik_g526, out var typeTransferred, ref secondCollectionInitializerChanged, converter);
if (typeTransferred)
{
collectionInitializerChanged = true;
}
argList[i] = argListItemTemp;
argListChanged = true;
}
}
if (argListChanged)
{
string newArgString = "";
// For example, the list ["a", "b"] becomes "a, b".
for (int l = 0; l < argList.Length; l++)
{
newArgString += argList[l];
if (l < argList.Length - 1)
{
newArgString += ", ";
}
}
// If text was inserted earlier, the first occurrence of methodName from the start of the file is
// taken as the call again.
if (collectionInitializerChanged || secondCollectionInitializerChanged)
{
callIndex = Copyright_LorriVik_g3591._g3640(fileText, methodName, 0, true);
if (callIndex == -1)
{
return false;
}
location = _g3309._g3344(fileText, callIndex, methodName);
}
// Replaces argListOriginalLength characters starting one past location with the rebuilt list.
fileText = _g937._g939(fileText, location + 1, argListOriginalLength, newArgString);
}
// Returns true when no step failed, whether or not anything changed.
return true;
}
}
/// <summary>
/// Describes one parameter: its name, by-ref, out and params flags, its default value, its type
/// parts and type context, and a converter built from those parts.
/// </summary>
internal sealed class _g4182
{
public string _g418 { get; }
public bool _g4183 { get; }
public string _g4184 { get; }
public bool _g4185 { get; }
public bool Copyright_LorriVik_g526 { get; }
public bool Copyright_LorriVik_g4186 { get; }
public _g852 _g4187 { get; private set; }
public string _g432 { get; private set; }
public string _g752 { get; private set; }
public string _g434 { get; private set; }
public _g4268 _g4189 { get; private set; }
/// <summary>
/// Starts empty, so a new parameter never has a null set.
/// </summary>
public System.Collections.Generic.HashSet<_g403> _g4188 { get; private set; } = new System.Collections.Generic.HashSet<_g403>();
public _g4182(string name, string typeName, string typeSuffix, string typeArguments, string defaultValue, bool isByRef, bool isOut, _g852 typeContext, bool isParams)
{
// Type arguments are counted only when present, and the count is used in the lookup; a found data
// type replaces typeName with its _g294.
int genericArgumentCount = ((typeArguments.Length > 0) ? Copyright_LorriVik_g2716._g2725(typeArguments) : 0);
if (_g4429._g4050._g3244(typeName, genericArgumentCount, out var tempDataType))
{
_g432 = tempDataType._g294;
}
else
{
_g432 = typeName;
}
_g434 = typeSuffix;
_g752 = typeArguments;
_g4187 = typeContext;
_g418 = name;
_g4185 = isByRef;
Copyright_LorriVik_g526 = isOut;
_g4184 = defaultValue;
// The has-default flag is derived from a non-empty default, so defaultValue must not be null.
_g4183 = defaultValue.Length > 0;
Copyright_LorriVik_g4186 = isParams;
// Runs last, after all three type parts are set, so the converter matches them.
UpdateExpressionType();
}
public _g4182 Copyright_LorriVik_g856
{
get
{
// MemberwiseClone copies fields one by one; the set and the context are then replaced with copies
// so that changes on the clone stay off the original. The converter _g4189 is not replaced, so
// both share it until one calls _g4190.
_g4182 result = (_g4182)MemberwiseClone();
if (_g4188 != null)
{
result._g4188 = _g1030.Copyright_LorriVik_g856<_g403>(_g4188, null);
}
if (_g4187 != null)
{
result._g4187 = _g4187.Copyright_LorriVik_g856;
}
return result;
}
}
public void _g4190()
{
// Changes nothing unless the context's _g734 is above -1 and the lookup returns a non-empty alias.
if (_g4187._g734 > -1)
{
string qualifiedGeneralizedAlias = _g4249._g4050._g924(_g4187._g734);
if (qualifiedGeneralizedAlias.Length > 0)
{
_g4187._g857();
string t3;
string t1;
string t2;
// The alias is split into name, type arguments and suffix, which replace the current parts, and
// the converter is then rebuilt.
_g3309.Copyright_LorriVik_g3346(qualifiedGeneralizedAlias, out t3, out t1, out t2);
_g432 = t3;
_g752 = t1;
_g434 = t2;
UpdateExpressionType();
}
}
}
private void UpdateExpressionType()
{
// Must run after any change to _g432, _g752 or _g434, or the converter would still convert to the
// old type.
_g4189 = new _g4268(_g432, _g752, _g434);
}
// Names PersistableInfo (as BaseTypeWithEmit) uses for the same values.
public string TypeName => _g432;
public string TypeArguments => _g752;
public string TypeSuffix => _g434;
public _g852 TypeInfo => _g4187;
public _g4268 ArgumentConverter => _g4189;
public bool IsRef => _g4185;
public bool IsOut => Copyright_LorriVik_g526;
public string DefaultValue => _g4184;
public _g4182 Clone => Copyright_LorriVik_g856;
/// <summary>
/// Binds a copied parameter's generic type to the type argument in force (_g4190).
/// </summary>
public void ResetConversion() => _g4190();
}
