#pragma warning disable 1591, 0162, 0219, 0414

using System;
using System.Text;
using System.Collections.Generic;
using System.Linq;
using System.Collections;
using StringBuilder = System.Text.StringBuilder;
using IEnumerable = System.Collections.IEnumerable;
using IEnumerator = System.Collections.IEnumerator;

static partial class Copyright_LorriVik_g1501
{
/// <summary>
/// Tries a series of patterns at nameEnd, the character right after the collection name, and stops
/// at the first that matches. nameStart and nameEnd are ref so the caller's span still covers the
/// name after edits. The returned bool reports whether a pattern was applied, so the caller can
/// tell whether to look further.
/// </summary>
public static bool Copyright_LorriVik_g1611(ref string code, string collectionName, ref int nameStart, ref int nameEnd, string collectionType)
{
if (_g1545(ref code, collectionName, ref nameStart, ref nameEnd))
{
return true;
}
if (nameEnd < code.Length)
{
// openParen is the parenthesis of the call that follows the name, for example the one in
// ".ToArray(".
int openParen = code.IndexOf('(', nameEnd);
// A non-empty collectionType means the element type can be derived, so a typed array can be
// produced instead of an Object array.
if (collectionType.Length > 0)
{
if (Copyright_LorriVik_g3686.Copyright_LorriVik_g3716(code, nameEnd, ".ToArray()", false, true, true))
{
string elementType = _g2798._g2813(collectionType);
if (_g3783.Copyright_LorriVik_g3861(elementType))
{
int closeParen = _g382._g390(code, openParen);
if (closeParen > -1)
{
// When the helper lookup yields a non-default kind, the whole expression is replaced. For example,
// "list.ToArray()" becomes replacement + ".toArray(list)". The helper kind is then registered, and
// nameStart is searched for again because the name now sits later in the text.
var replacement = Copyright_LorriVik_g4306._g4320(elementType, out _g4305 helperKind);
if (helperKind != default(_g4305))
{
code = _g1003._g1005(code, nameStart, 1 + closeParen - nameStart, replacement + ".toArray(" + collectionName + ")");
Copyright_LorriVik_g4306._g4314(helperKind);
nameStart = _g1003._g1014(code, collectionName, nameStart);
nameEnd = nameStart + collectionName.Length;
return true;
}
}
}
// The insertion goes inside the parentheses, after nameEnd, and happens before the rename at
// nameEnd, so nameEnd stays valid. For element type String, "list.ToArray()" becomes
// "list.toArray(new String[0])".
code = code.Insert(openParen + 1, "new " + elementType + "[0]");
code = _g1003._g1005(code, nameEnd, ".ToArray".Length, ".toArray");
return true;
}
}
else
{
if (Copyright_LorriVik_g3686.Copyright_LorriVik_g3716(code, nameEnd, ".ToArray()", false, true, true))
{
// With no element type known, the zero-length array is of Object.
code = code.Insert(openParen + 1, "new Object[0]");
code = _g1003._g1005(code, nameEnd, ".ToArray".Length, ".toArray");
return true;
}
// Handles a single argument ending in ".class". "list.ToArray(Foo.class)" keeps the text before
// the last dot as the type and becomes "list.toArray(new Foo[0])".
if (Copyright_LorriVik_g3686.Copyright_LorriVik_g3716(code, nameEnd, ".ToArray(", false, true, true))
{
int argClose = _g382._g390(code, openParen);
if (argClose > -1)
{
string argument = _g382._g388(code, openParen, argClose);
if (argument.Length > 0 && Copyright_LorriVik_g3686.Copyright_LorriVik_g3736(argument, ',', false).Length == 1 && _g1003.Copyright_LorriVik_g1011(argument, ".class"))
{
int lastDot = argument.LastIndexOf('.');
string typeName = argument.Substring(0, lastDot);
code = _g1003._g1005(code, nameEnd, 1 + argClose - nameEnd, ".toArray(new " + typeName + "[0])");
return true;
}
}
}
}
}
if (Copyright_LorriVik_g3156._g3159(ref code, nameEnd, "ToArray", "toArray", 0))
{
return true;
}
// The comparisons with zero are tried before the bare "Count" rule further down.
if (Copyright_LorriVik_g3156._g3158(ref code, nameEnd, "Count == 0", "isEmpty()"))
{
return true;
}
// Both "!= 0" and "> 0" become a negated emptiness test, so "list.Count > 0" turns into "!
// list.isEmpty()". The span moves right by two, the length of "! ".
if (Copyright_LorriVik_g3156._g3158(ref code, nameEnd, "Count != 0", "isEmpty()") || Copyright_LorriVik_g3156._g3158(ref code, nameEnd, "Count > 0", "isEmpty()"))
{
code = code.Insert(nameStart, "! ");
nameStart = nameStart + "! ".Length;
nameEnd = nameEnd + "! ".Length;
return true;
}
if (Copyright_LorriVik_g3156._g3158(ref code, nameEnd, "Count", "size()"))
{
return true;
}
if (Copyright_LorriVik_g3156._g3159(ref code, nameEnd, "getCount", "size", 0))
{
return true;
}
if (Copyright_LorriVik_g3156._g3158(ref code, nameEnd, "Add", "add"))
{
// An '=' just before the name means Add's result is being assigned. C#'s Add returns the new
// element's index, while Java's List.add returns a boolean. An earlier '=' that is part of "==" or
// "!=" is excluded, as is one that the _g401 check finds with _g380.Round.
if (nameStart > 2 && Copyright_LorriVik_g3686._g3757(code, nameStart - 1) == '=')
{
int equalsPos = code.LastIndexOf('=', nameStart);
if (code[equalsPos - 1] != '=' && code[equalsPos - 1] != '!' && !_g382.Copyright_LorriVik_g401(code, equalsPos, _g380.Round))
{
// sizeLine repeats the text up to the name, such as "int i = ", followed by "list.size() - 1;",
// which is the index of the element just appended. It becomes a second line after the call.
string sizeLine = code.Substring(0, nameStart) + collectionName + ".size() - 1";
sizeLine += ";";
code = Copyright_LorriVik_g3686._g3708(code) + code.Substring(nameStart) + "\r\n" + sizeLine;
}
}
return true;
}
if (Copyright_LorriVik_g3156._g3159(ref code, nameEnd, "Clear", "clear", 0))
{
return true;
}
if (Copyright_LorriVik_g3156._g3159(ref code, nameEnd, "Contains", "contains", 1))
{
return true;
}
if (nameEnd < code.Length && Copyright_LorriVik_g3686.Copyright_LorriVik_g3716(code, nameEnd, ".Remove(", false, true, true))
{
int removeOpen = code.IndexOf('(', nameEnd);
int removeClose = _g382._g390(code, removeOpen);
if (removeClose > -1)
{
string removeArg = _g382._g388(code, removeOpen, removeClose);
// Only a single-argument Remove is rewritten. The three typed branches below cast an int, short or
// long argument to its boxed type.
if (removeArg.Length > 0 && Copyright_LorriVik_g3686.Copyright_LorriVik_g3736(removeArg, ',', false).Length == 1)
{
string typeArgs = _g1003._g1004(collectionType);
// The boxing cast makes Java pick remove(Object) over remove(int index). For example, with
// "<int>", "list.Remove(x)" becomes "list.remove((Integer)x)". The argument is changed first
// because it sits after nameEnd, so nameEnd + 1 still points at "Remove" for the rename below.
if (typeArgs == "<int>" || typeArgs == "<uint>")
{
code = _g1003._g1005(code, removeOpen + 1, removeClose - removeOpen - 1, "(Integer)" + removeArg);
}
else if (typeArgs == "<short>" || typeArgs == "<ushort>")
{
code = _g1003._g1005(code, removeOpen + 1, removeClose - removeOpen - 1, "(Short)" + removeArg);
}
else if (typeArgs == "<long>" || typeArgs == "<ulong>")
{
code = _g1003._g1005(code, removeOpen + 1, removeClose - removeOpen - 1, "(Long)" + removeArg);
}
code = _g1003._g1005(code, nameEnd + 1, "Remove".Length, "remove");
}
}
}
if (nameEnd < code.Length && Copyright_LorriVik_g3686.Copyright_LorriVik_g3716(code, nameEnd, ".Min()", false, true, true))
{
// The first ')' after nameEnd is the one closing the empty "()", so "list.Min()" becomes
// "java.util.Collections.min(list)".
int minClose = code.IndexOf(')', nameEnd);
code = _g1003._g1005(code, nameStart, 1 + minClose - nameStart, "java.util.Collections.min(" + collectionName + ")");
return true;
}
if (nameEnd < code.Length && Copyright_LorriVik_g3686.Copyright_LorriVik_g3716(code, nameEnd, ".Max()", false, true, true))
{
int maxClose = code.IndexOf(')', nameEnd);
code = _g1003._g1005(code, nameStart, 1 + maxClose - nameStart, "java.util.Collections.max(" + collectionName + ")");
return true;
}
return false;
}
/// <summary>
/// Membership test over a fixed set of twelve names. It mixes Java type names with .NET names, and
/// lists Guid, TimeSpan, IntPtr and UIntPtr in both short and System-qualified form.
/// </summary>
public static bool _g1612(string typeName)
{
switch (typeName)
{
case "java.math.BigDecimal":
case "java.math.BigInteger":
case "java.util.Date":
case "System.UIntPtr":
case "java.time.LocalDateTime":
case "Guid":
case "System.Guid":
case "TimeSpan":
case "System.TimeSpan":
case "IntPtr":
case "System.IntPtr":
case "UIntPtr":
return true;
default:
return false;
}
}
/// <summary>
/// Returns true for exactly seven member names and false for any other name.
/// </summary>
internal static bool _g1613(string memberName)
{
switch (memberName)
{
case "CompareTo":
case "Equals":
case "GetHashCode":
case "GetTypeCode":
case "GetType":
case "ToString":
case "MemberwiseClone":
return true;
default:
return false;
}
}
/// <summary>
/// typeName must be a System-qualified name such as those returned by _g1615. Short names, and
/// members not listed for a type, fall through to false.
/// </summary>
internal static bool _g1614(string memberName, string typeName)
{
switch (typeName)
{
case "System.Boolean":
if (memberName == "Parse" || memberName == "TryParse" || memberName == "TrueString" || memberName == "FalseString")
{
return true;
}
break;
case "System.Byte":
case "System.SByte":
case "System.Int16":
case "System.Int32":
case "System.Int64":
case "System.UInt16":
case "System.UInt32":
case "System.UInt64":
if (memberName == "Parse" || memberName == "TryParse" || memberName == "MaxValue" || memberName == "MinValue")
{
return true;
}
break;
case "System.Double":
case "System.Single":
switch (memberName)
{
case "IsInfinity":
case "IsNaN":
case "Parse":
case "IsNegativeInfinity":
case "IsPositiveInfinity":
case "TryParse":
case "MaxValue":
case "MinValue":
case "Epsilon":
case "NaN":
case "NegativeInfinity":
case "PositiveInfinity":
return true;
}
break;
case "System.Char":
switch (memberName)
{
case "GetNumericValue":
case "IsLetterOrDigit":
case "GetUnicodeCategory":
case "IsControl":
case "IsDigit":
case "IsLower":
case "ToLower":
case "IsUpper":
case "ToUpper":
case "IsLetter":
case "IsNumber":
case "IsSymbol":
case "MaxValue":
case "MinValue":
case "IsPunctuation":
case "IsSeparator":
case "IsSurrogate":
case "IsWhiteSpace":
case "Parse":
return true;
}
break;
}
return false;
}
/// <summary>
/// Maps a primitive or well-known type name to its System-qualified name. For example, "int" gives
/// "System.Int32" and "java.math.BigDecimal" gives "System.Decimal". Both Java spellings
/// ("boolean", "String") and C#-only ones ("sbyte", "ushort") are accepted. Unknown names give "",
/// so callers must test for an empty result.
/// </summary>
public static string _g1615(string typeName)
{
switch (typeName)
{
case "String":
return "System.String";
case "float":
return "System.Single";
case "boolean":
return "System.Boolean";
case "double":
return "System.Double";
case "byte":
return "System.Byte";
case "sbyte":
return "System.SByte";
case "char":
return "System.Char";
case "java.math.BigDecimal":
return "System.Decimal";
case "java.math.BigInteger":
return "System.Numerics.BigInteger";
case "Object":
return "System.Object";
case "short":
return "System.Int16";
case "ushort":
return "System.UInt16";
case "int":
return "System.Int32";
case "uint":
return "System.UInt32";
case "long":
return "System.Int64";
case "ulong":
return "System.UInt64";
default:
return "";
}
}
/// <summary>
/// The passes run in this fixed order, and each works on the text left by the one before.
/// </summary>
public static void Copyright_LorriVik_g1616(ref string code)
{
Copyright_LorriVik_g1601(ref code);
_g1582(ref code);
Copyright_LorriVik_g1556(ref code);
_g1617(ref code);
_g1589(ref code);
_g1580(ref code);
_g1547(ref code);
_g1579(ref code);
}
/// <summary>
/// Turns lowercase hex formatting into toHexString and uppercase hex formatting into the same call
/// with ".toUpperCase()" appended. For example, "n.ToString(\"x\")" on an int becomes
/// "Integer.toHexString(n)". Targets whose type is neither Int nor Long are left untouched, and the
/// search moves past them.
/// </summary>
static void _g1617(ref string code)
{
int pos = -1;
while ((pos = Copyright_LorriVik_g3686._g3739(code, ".ToString(\"x\")", pos + 1, false, true)) > -1)
{
if (App._g58)
{
return;
}
string target = Copyright_LorriVik_g3401._g3463(code, pos, _g3399.None);
_g418 targetType = _g3783._g3867(target.Trim());
int start = _g1003.Copyright_LorriVik_g1016(code, target, pos);
// The format string holds no parenthesis, so the first ')' after the match closes the ToString
// call.
int close = code.IndexOf(')', pos);
if (targetType == _g418.Int)
{
code = _g1003._g1005(code, start, 1 + close - start, "Integer.toHexString(" + target + ")");
}
else if (targetType == _g418.Long)
{
code = _g1003._g1005(code, start, 1 + close - start, "Long.toHexString(" + target + ")");
}
}
int upperPos = -1;
while ((upperPos = Copyright_LorriVik_g3686._g3739(code, ".ToString(\"X\")", upperPos + 1, false, true)) > -1)
{
if (App._g58)
{
return;
}
string upperTarget = Copyright_LorriVik_g3401._g3463(code, upperPos, _g3399.None);
_g418 upperType = _g3783._g3867(upperTarget.Trim());
int upperStart = _g1003.Copyright_LorriVik_g1016(code, upperTarget, upperPos);
int upperClose = code.IndexOf(')', upperPos);
if (upperType == _g418.Int)
{
code = _g1003._g1005(code, upperStart, 1 + upperClose - upperStart, "Integer.toHexString(" + upperTarget + ").toUpperCase()");
}
else if (upperType == _g418.Long)
{
code = _g1003._g1005(code, upperStart, 1 + upperClose - upperStart, "Long.toHexString(" + upperTarget + ").toUpperCase()");
}
}
}
/// <summary>
/// Leaves calls alone when they end the text or are followed by ';' or ')'. A call with something
/// after it is passed to a _g4458 converter built from the split typeName.
/// </summary>
internal static void _g1618(ref string code, string typeName, ref int start, ref int end)
{
int openParen = code.IndexOf('(', end);
if (openParen > -1)
{
int closeParen = _g382._g390(code, openParen);
if (closeParen > -1)
{
int next = closeParen + 1;
if (next == code.Length || code[next] == ';' || code[next] == ')')
{
return;
}
Copyright_LorriVik_g3401._g3440(typeName, out string typeBase, out string typeArgs, out string typeSuffix);
int oldStart = start;
var converter = new _g4458(typeBase, typeArgs, typeSuffix, new Copyright_LorriVik_g876(), false, _g1680.None);
int marker = -1;
_g4458._g4524(converter, ref code, true, "", ref start, ref next, false, null, ref marker, null, out bool flag, null);
// The converter may move start, so end is shifted by the same amount to keep the span's length.
end = end + (start - oldStart);
}
}
}
/// <summary>
/// Records which collection or contract features an implemented interface brings. Because
/// &amp;&amp; binds tighter than ||, a System-qualified name matches whatever typeArgCount is. A
/// short name is treated as generic when typeArgCount is above zero and non-generic when it is
/// zero. Derived interfaces also add their bases' features; for example, IList&lt;T&gt; adds list,
/// collection and enumerable. The HashSet ignores repeats.
/// </summary>
public static void _g1619(string interfaceName, int typeArgCount, HashSet<_g1500> features)
{
if (interfaceName == "System.IComparable" || interfaceName == "IComparable")
{
features.Add(_g1500.Comparable);
return;
}
if (interfaceName == "System.IDisposable" || interfaceName == "IDisposable")
{
features.Add(_g1500.Disposable);
return;
}
if (interfaceName == "System.Collections.Generic.IEnumerable" || interfaceName == "IEnumerable" && typeArgCount > 0)
{
features.Add(_g1500.GenericEnumerable);
return;
}
if (interfaceName == "System.Collections.IEnumerable" || interfaceName == "IEnumerable" && typeArgCount == 0)
{
features.Add(_g1500.NonGenericEnumerable);
return;
}
if (interfaceName == "System.Collections.Generic.IComparer" || interfaceName == "IComparer" && typeArgCount > 0)
{
features.Add(_g1500.GenericComparer);
return;
}
if (interfaceName == "System.Collections.IComparer" || interfaceName == "IComparer" && typeArgCount == 0)
{
features.Add(_g1500.NonGenericComparer);
return;
}
if (interfaceName == "System.Collections.Generic.IDictionary" || interfaceName == "IDictionary" && typeArgCount > 0)
{
features.Add(_g1500.GenericDictionary);
features.Add(_g1500.GenericCollection);
features.Add(_g1500.GenericEnumerable);
return;
}
if (interfaceName == "System.Collections.IDictionary" || interfaceName == "IDictionary" && typeArgCount == 0)
{
features.Add(_g1500.NonGenericDictionary);
features.Add(_g1500.NonGenericCollection);
features.Add(_g1500.NonGenericEnumerable);
return;
}
if (interfaceName == "System.Collections.Generic.IList" || interfaceName == "IList" && typeArgCount > 0)
{
features.Add(_g1500.GenericList);
features.Add(_g1500.GenericCollection);
features.Add(_g1500.GenericEnumerable);
return;
}
if (interfaceName == "System.Collections.IList" || interfaceName == "IList" && typeArgCount == 0)
{
features.Add(_g1500.NonGenericList);
features.Add(_g1500.NonGenericCollection);
features.Add(_g1500.NonGenericEnumerable);
return;
}
if (interfaceName == "System.Collections.Generic.ICollection" || interfaceName == "ICollection" && typeArgCount > 0)
{
features.Add(_g1500.GenericCollection);
features.Add(_g1500.GenericEnumerable);
return;
}
if (interfaceName == "System.Collections.ICollection" || interfaceName == "ICollection" && typeArgCount == 0)
{
features.Add(_g1500.NonGenericCollection);
features.Add(_g1500.NonGenericEnumerable);
return;
}
// ISet adds only collection and enumerable features, and no set-specific feature.
if (interfaceName == "System.Collections.Generic.ISet" || interfaceName == "ISet" && typeArgCount > 0)
{
features.Add(_g1500.GenericCollection);
features.Add(_g1500.GenericEnumerable);
}
}
public static void _g1620(ref string code)
{
// Bare "Guid" is qualified first so that the search below finds a single spelling.
if (_g472._g495("System") || App.Copyright_LorriVik_g6)
{
code = Copyright_LorriVik_g3686._g3734(code, "Guid", "System.Guid", true, true);
}
int pos = -1;
while ((pos = Copyright_LorriVik_g3686._g3740(code, "new System.Guid(", pos + 1, true)) > -1)
{
if (App._g58)
{
return;
}
int open = code.IndexOf('(', pos);
int close = _g382._g390(code, open);
if (close > -1)
{
string argument = _g382._g388(code, open, close);
// Only a single argument that passes the _g3835 check is turned into
// "java.util.UUID.fromString(arg)". Other constructor calls are left as they are.
if (argument.Length > 0 && Copyright_LorriVik_g3686.Copyright_LorriVik_g3736(argument, ',', false).Length == 1 && _g3783._g3835(argument))
{
code = _g1003._g1005(code, pos, 1 + close - pos, "java.util.UUID.fromString(" + argument + ")");
}
}
}
}
/// <summary>
/// Removes the ThreadStart wrapper so that only the delegate remains. On one line, "new
/// ThreadStart(Run)" becomes "Run". lines is the caller's list, so edits to later lines are seen by
/// the caller.
/// </summary>
public static void Copyright_LorriVik_g1621(ref string code, List<string> lines, int lineIndex)
{
if (_g3783._g3899("ThreadStart", "System.Threading.ThreadStart"))
{
code = Copyright_LorriVik_g3686._g3734(code, "new ThreadStart", "new System.Threading.ThreadStart", true, true);
}
int pos = -1;
while ((pos = Copyright_LorriVik_g3686._g3740(code, "new System.Threading.ThreadStart(", pos + 1, true)) > -1)
{
if (App._g58)
{
return;
}
int open = code.IndexOf('(', pos);
int close = _g382._g390(code, open);
if (close > -1)
{
string argument = _g382._g388(code, open, close);
if (argument.Length > 0 && Copyright_LorriVik_g3686.Copyright_LorriVik_g3736(argument, ',', false).Length == 1)
{
// The one-argument form is replaced from "new" through the closing parenthesis by the bare
// argument.
code = _g1003._g1005(code, pos, 1 + close - pos, argument);
}
}
else if (_g1003.Copyright_LorriVik_g1011(code, "=>"))
{
int nextLine = Copyright_LorriVik_g3401._g3454(lines, lineIndex + 1, true);
if (nextLine > -1 && Copyright_LorriVik_g3686.Copyright_LorriVik_g3716(lines[nextLine], 0, '{', true))
{
int closingLine = _g505.Copyright_LorriVik_g511(lines, nextLine);
if (closingLine > -1)
{
int parenLine;
int bracePos = lines[closingLine].IndexOf('}');
// The wrapper's ')' is either right after the body's closing '}' or at the start of the next line
// found by _g3454. Otherwise the method gives up without editing.
if (Copyright_LorriVik_g3686._g3755(lines[closingLine], bracePos + 1) == ')')
{
parenLine = closingLine;
close = lines[closingLine].IndexOf(')', bracePos + 1);
}
else
{
int followingLine = Copyright_LorriVik_g3401._g3454(lines, closingLine + 1, true);
if (followingLine == -1)
{
return ;
}
if (Copyright_LorriVik_g3686.Copyright_LorriVik_g3716(lines[followingLine], 0, ')', true))
{
parenLine = followingLine;
close = lines[followingLine].IndexOf(')');
}
else
{
return ;
}
}
// The ')' is removed from its line, and the "new System.Threading.ThreadStart(" prefix is removed
// from code, which leaves the lambda unwrapped.
lines[parenLine] = lines[parenLine].Remove(close, 1);
code = code.Remove(pos, 1 + open - pos);
}
}
}
}
}
/// <summary>
/// IntPtr, UIntPtr and Version match in either form. Cursor, HtmlDocument and SecurityIdentifier
/// match in short form only when _g3899 confirms the qualified name, because each `when` guard
/// applies only to its short label.
/// </summary>
public static bool _g1622(string typeName)
{
switch (typeName)
{
case "System.IntPtr":
case "IntPtr":
return true;
case "System.UIntPtr":
case "UIntPtr":
return true;
case "System.Version":
case "Version":
return true;
case "System.Windows.Forms.Cursor":
case "Cursor" when _g3783._g3899(typeName, "System.Windows.Forms.Cursor"):
return true;
case "System.Windows.Forms.HtmlDocument":
case "HtmlDocument" when _g3783._g3899(typeName, "System.Windows.Forms.HtmlDocument"):
return true;
case "System.Security.Principal.SecurityIdentifier":
case "SecurityIdentifier" when _g3783._g3899(typeName, "System.Security.Principal.SecurityIdentifier"):
return true;
default:
return false;
}
}
public static void _g1623(ref string code)
{
// Query syntax is reported through _g3102 and not rewritten. Method-syntax chains are rewritten
// only when no query syntax is found.
if (_g1627(code))
{
_g3102._g3125(_g453.NoEquivalentToLINQQuerySyntax);
}
else if (Copyright_LorriVik_g1626(code))
{
_g1625(ref code);
}
}
/// <summary>
/// Rewrites a LINQ call only when it is directly followed by another call whose name is in _g1507.
/// The chain is then walked link by link, and each known name is renamed. For example, if Select is
/// in _g1507, "items.Where(f).Select(g).ToList()" becomes
/// "items.stream().filter(f).map(g).collect(java.util.stream.Collectors.toList())". Names missing
/// from the switch keep their text, but the walk carries on past them.
/// </summary>
static void _g1625(ref string code)
{
foreach (string method in _g1624)
{
int pos = -1;
while ((pos = Copyright_LorriVik_g3686._g3739(code, "." + method + "(", pos + 1, false, true)) > -1)
{
if (App._g58)
{
return;
}
// Matches for which _g3037 returns an empty string at the dot's following character are skipped.
if (Copyright_LorriVik_g3026._g3037(code, pos + 1).Length == 0)
{
continue;
}
int open = code.IndexOf('(', pos);
int close;
close = _g382._g390(code, open);
if (close == -1)
{
return;
}
if (close + 1 < code.Length && Copyright_LorriVik_g3686._g3755(code, close + 1) == '.')
{
string nextMethod = Copyright_LorriVik_g2826.Copyright_LorriVik_g2836(code, close + 2);
if (nextMethod.Length > 0 && _g1507.Contains(nextMethod))
{
int nextPos = _g1003._g1014(code, nextMethod, close + 2);
if (Copyright_LorriVik_g3686._g3755(code, nextPos + nextMethod.Length) == '(')
{
// Where opens the stream as .stream().filter, OrderBy as .stream().sorted. Their parens are found
// again because the text before them changed length.
if (method == "Where")
{
code = _g1003._g1005(code, pos, ".Where".Length, ".stream().filter");
int filterPos = _g1003._g1014(code, "filter", pos);
open = code.IndexOf('(', filterPos);
}
else if (method == "OrderBy")
{
code = _g1003._g1005(code, pos, ".OrderBy".Length, ".stream().sorted");
open = code.IndexOf('(', _g1003._g1014(code, "sorted", pos));
}
// The opening call's parentheses are matched again because its text may have changed length, and
// the first chained name is searched for after them.
close = _g382._g390(code, open);
nextPos = _g1003._g1014(code, nextMethod, close + 1);
string current = nextMethod;
bool more = true;
int currentPos = nextPos;
do
{
switch (current)
{
case "Aggregate":
code = _g1003._g1005(code, currentPos, current.Length, "reduce");
break;
case "All":
code = _g1003._g1005(code, currentPos, current.Length, "allMatch");
break;
case "Any":
code = _g1003._g1005(code, currentPos, current.Length, "anyMatch");
break;
case "AsParallel":
code = _g1003._g1005(code, currentPos, current.Length, "parallel");
break;
case "Average":
code = _g1003._g1005(code, currentPos, current.Length, "average");
break;
case "Concat":
code = _g1003._g1005(code, currentPos, current.Length, "concat");
break;
case "Count":
code = _g1003._g1005(code, currentPos, current.Length, "count");
break;
case "Distinct":
code = _g1003._g1005(code, currentPos, current.Length, "distinct");
break;
case "First":
code = _g1003._g1005(code, currentPos, current.Length, "findFirst");
break;
case "ForEach":
code = _g1003._g1005(code, currentPos, current.Length, "forEach");
break;
case "Max":
code = _g1003._g1005(code, currentPos, current.Length, "max");
break;
case "Min":
code = _g1003._g1005(code, currentPos, current.Length, "min");
break;
case "OrderBy":
code = _g1003._g1005(code, currentPos, current.Length, "sorted");
break;
case "Select":
code = _g1003._g1005(code, currentPos, current.Length, "map");
break;
case "Skip":
code = _g1003._g1005(code, currentPos, current.Length, "skip");
break;
case "Sum":
code = _g1003._g1005(code, currentPos, current.Length, "sum");
break;
case "Take":
code = _g1003._g1005(code, currentPos, current.Length, "limit");
break;
case "ToArray":
code = _g1003._g1005(code, currentPos, current.Length, "toArray");
break;
case "ToDictionary":
// The call is only rewritten when '(' immediately follows the name. All of its arguments move
// inside Collectors.toMap, and an unbalanced parenthesis aborts the whole rewrite.
int afterName = currentPos + "ToDictionary".Length;
if (Copyright_LorriVik_g3686._g3755(code, afterName) != '(')
{
break;
}
int argOpen = code.IndexOf('(', afterName);
int argClose = _g382._g390(code, argOpen);
if (argClose == -1)
{
return ;
}
string args = _g382._g388(code, argOpen, argClose);
code = _g1003._g1005(code, currentPos, 1 + argClose - currentPos, "collect(java.util.stream.Collectors.toMap(" + args + "))");
break;
case "ToList":
int afterToList = currentPos + "ToList".Length;
if (!Copyright_LorriVik_g3686.Copyright_LorriVik_g3716(code, afterToList, "()", false, true, true))
{
break;
}
code = _g1003._g1005(code, currentPos, "ToList()".Length, "collect(java.util.stream.Collectors.toList())");
break;
case "Where":
code = _g1003._g1005(code, currentPos, current.Length, "filter");
break;
}
// After renaming, the link's own parentheses are found again. The walk continues only if '.'
// follows them and the next name is immediately followed by '('.
open = code.IndexOf('(', currentPos);
close = _g382._g390(code, open);
if (close == -1)
{
return ;
}
if (close + 1 < code.Length && Copyright_LorriVik_g3686._g3755(code, close + 1) == '.')
{
current = Copyright_LorriVik_g2826.Copyright_LorriVik_g2836(code, close + 2);
if (current.Length == 0)
{
more = false;
}
currentPos = _g1003._g1014(code, current, close + 2);
int afterNext = currentPos + current.Length;
if (afterNext == code.Length || Copyright_LorriVik_g3686._g3755(code, afterNext) != '(')
{
more = false;
}
}
else
{
more = false;
}
if (App._g58)
{
return;
}
}
while (more);
}
}
}
}
}
}
/// <summary>
/// Returns true if any of six method-syntax markers appears anywhere in the code.
/// </summary>
static bool Copyright_LorriVik_g1626(string code)
{
return Copyright_LorriVik_g3686._g3739(code, ".Where(", 0, false, true) > -1 || Copyright_LorriVik_g3686._g3739(code, ".Distinct(", 0, false, true) > -1 || Copyright_LorriVik_g3686._g3739(code, ".OrderBy(", 0, false, true) > -1 || Copyright_LorriVik_g3686._g3739(code, ".OrderByDescending(", 0, false, true) > -1 || Copyright_LorriVik_g3686._g3739(code, ".ThenBy(", 0, false, true) > -1 || Copyright_LorriVik_g3686._g3739(code, ".ThenByDescending(", 0, false, true) > -1;
}
/// <summary>
/// Only the first "from" found by _g3740 is examined. If '(', '.' or '{' follows it, it is read as
/// an ordinary identifier. "from" at the very end of the text gives false.
/// </summary>
static bool _g1627(string code)
{
int pos = Copyright_LorriVik_g3686._g3740(code, "from", 0, true);
if (pos > -1)
{
int after = pos + "from".Length;
if (after < code.Length)
{
switch (Copyright_LorriVik_g3686._g3755(code, after))
{
case '(':
case '.':
case '{':
break;
default:
// A "from" that any of the four _g4183 lookups knows is taken to be a declared name, not a query
// clause.
if (!_g4527._g4183._g3347("from") && !_g4527._g4183._g3353("from") && !_g4527._g4183._g750("from") && !_g4527._g4183._g3365("from"))
{
return true;
}
break;
}
}
}
return false;
}
public static void _g1628(ref string code)
{
int pos = -1;
while ((pos = Copyright_LorriVik_g3686._g3739(code, ".toString()", pos + 1, false, true)) > -1)
{
if (App._g58)
{
return;
}
string target = Copyright_LorriVik_g3401._g3463(code, pos, _g3399.None);
if (target.Length > 0)
{
string expression = Copyright_LorriVik_g3401._g3474(target.Trim());
// When the trimmed target passes any of the three checks, the replacement spans from the target's
// start to the end of ".toString()". For example, "x.toString()" becomes "String.valueOf(x)".
if (Copyright_LorriVik_g3686._g3718(expression) || Copyright_LorriVik_g3686._g3720(expression) || _g3177._g3179(expression))
{
int end = pos + ".toString()".Length;
int start = _g1003.Copyright_LorriVik_g1016(code, target, pos);
code = _g1003._g1005(code, start, end - start, "String.valueOf(" + expression + ")");
}
}
}
}
/// <summary>
/// Masks a plain unsigned name when it is widened, so that the value is not sign-extended. This
/// applies to a byte widened to short, int or long, an unsigned short to int or long, and an
/// unsigned int to long. It does nothing unless the option is on, and returns true only when
/// expression was rewritten.
/// </summary>
public static bool _g1629(_g418 targetType, ref string expression)
{
if (!Options._g2960.Copyright_LorriVik_g2966)
{
return false;
}
if (targetType == _g418.Short || targetType == _g418.Int || targetType == _g418.Long)
{
// The expression must contain no '&', must fail the _g3179 check, and must split into a single
// name with empty second and third parts.
if (expression.IndexOf('&') == -1 && !_g3177._g3179(expression) && _g3783._g148(expression, out string name, out string secondPart, out string thirdPart, false, false) && secondPart.Length == 0 && thirdPart.Length == 0)
{
_g418 sourceType = _g3783._g3858(name);
string mask = "";
if (sourceType == _g418.Byte)
{
mask = _g2899._g2929(_g2898.UnsignedByte);
}
else if (sourceType == _g418.UnsignedShort && (targetType == _g418.Int || targetType == _g418.Long))
{
mask = _g2899._g2929(_g2898.UnsignedShort);
}
else if (sourceType == _g418.UnsignedInt && targetType == _g418.Long)
{
mask = _g2899._g2929(_g2898.UnsignedInt);
}
if (mask.Length > 0)
{
// In Java, & widens its operands to int, so a short target needs an explicit (short) cast around
// the masked value.
if (targetType == _g418.Short)
{
expression = "(short)(" + expression + " & " + mask + ")";
}
else
{
expression = "(" + expression + " & " + mask + ")";
}
return true;
}
}
}
return false;
}
}
