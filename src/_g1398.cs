#region Imports

using System;
using System.Collections.Generic;
using System.Linq;

#endregion

internal static partial class _g1398
{
    #region Private Methods

    /// <summary>
    /// Switches a reflection lookup to its Java declared-member form based on its BindingFlags
    /// argument, after the caller has already renamed the call. The argument must be one expression
    /// of '|'-joined flags. A flag outside the accepted set, or a repeated flag, leaves the line
    /// unchanged. Member lookups (isMemberLookup true) need all five of DeclaredOnly, Public,
    /// NonPublic, Instance and Static, and type lookups need exactly Public and NonPublic.
    /// javaMethodName is not read here.
    /// </summary>
    private static void ConvertBindingFlagsLookup(ref string line, int dotIndex, string javaMethodName, string javaDeclaredMethodName, bool isMemberLookup)
    {
        // The parentheses are searched from dotIndex, which lies before the renamed text, so it
        // still marks the same dot. _g330 gives the matching close parenthesis and _g328 gives the
        // text between the two.
        int openParenIndex = line.IndexOf('(', dotIndex);
        int closeParenIndex = _g322._g330(line, openParenIndex);
        string arguments = _g322._g328(line, openParenIndex, closeParenIndex);

        // An argument wrapped as BindingFlags.forValue(...) is narrowed to its inner text so the
        // '|' list inside can be read. If no matching inner parenthesis is found, the wrapped text
        // is kept and will fail the flag tests.
        if (_g930._g934(arguments, "System.Reflection.BindingFlags.forValue("))
        {
            int innerOpenIndex = arguments.IndexOf('(');
            int innerCloseIndex = _g322._g330(arguments, innerOpenIndex);
            if (innerCloseIndex > -1)
                arguments = _g322._g328(arguments, innerOpenIndex, innerCloseIndex);
        }

        // Without a '|' there is nothing combined, so a single flag or an empty argument never
        // changes the line.
        if (arguments.Length > 0 && arguments.IndexOf('|') > -1)
        {
            // Only a lone flag expression is handled; splitting on ',' rejects calls that pass
            // more than one argument.
            if (_g3527._g3572(arguments, ',', false).Length == 1)
            {
                string[] flags = _g3527._g3572(arguments, '|', false);

                // Each flag may be recorded once; a second occurrence fails its test because its
                // variable is already true, and it then falls to the return that abandons the
                // conversion.
                bool declaredOnly = false; // DeclaredOnly
                bool isPublic = false; // Public
                bool nonPublic = false; // NonPublic
                bool instance = false; // Instance
                bool isStatic = false; // Static

                for (int i = 0; i < flags.Length; i++)
                {
                    // Each piece is trimmed, then tested against both the short name and the
                    // System.Reflection-qualified name.
                    string flag = flags[i].Trim();

                    // Static, DeclaredOnly and Instance are accepted only for member lookups, so
                    // in a type lookup they reach the return below and the line is left as it is.
                    if (App._g17) // C#
                    {
                        if (isMemberLookup && !isStatic && (_g930._g934(flag, "BindingFlags.Static") || _g930._g934(flag, "System.Reflection.BindingFlags.Static")))
                        {
                            isStatic = true;
                            continue;
                        }
                        if (!isPublic && (_g930._g934(flag, "BindingFlags.Public") || _g930._g934(flag, "System.Reflection.BindingFlags.Public")))
                        {
                            isPublic = true;
                            continue;
                        }
                        if (isMemberLookup && !declaredOnly && (_g930._g934(flag, "BindingFlags.DeclaredOnly") || _g930._g934(flag, "System.Reflection.BindingFlags.DeclaredOnly")))
                        {
                            declaredOnly = true;
                            continue;
                        }
                        if (isMemberLookup && !instance && (_g930._g934(flag, "BindingFlags.Instance") || _g930._g934(flag, "System.Reflection.BindingFlags.Instance")))
                        {
                            instance = true;
                            continue;
                        }
                        if (!nonPublic && (_g930._g934(flag, "BindingFlags.NonPublic") || _g930._g934(flag, "System.Reflection.BindingFlags.NonPublic")))
                        {
                            nonPublic = true;
                            continue;
                        }
                        // Reaching here means the flag is unknown, not allowed for this kind of
                        // lookup, or a duplicate, so the method returns before any rewrite.
                        return;
                    }
                    // The VB tests are the same list, except that Static and Public are matched in
                    // their @-prefixed spellings. If neither language flag is set, the loop
                    // records nothing and no rewrite follows.
                    if (App._g20) // VB
                    {
                        if (isMemberLookup && !isStatic && (_g930._g934(flag, "BindingFlags.@Static") || _g930._g934(flag, "System.Reflection.BindingFlags.@Static")))
                        {
                            isStatic = true;
                            continue;
                        }
                        if (!isPublic && (_g930._g934(flag, "BindingFlags.@Public") || _g930._g934(flag, "System.Reflection.BindingFlags.@Public")))
                        {
                            isPublic = true;
                            continue;
                        }
                        if (isMemberLookup && !declaredOnly && (_g930._g934(flag, "BindingFlags.DeclaredOnly") || _g930._g934(flag, "System.Reflection.BindingFlags.DeclaredOnly")))
                        {
                            declaredOnly = true;
                            continue;
                        }
                        if (isMemberLookup && !instance && (_g930._g934(flag, "BindingFlags.Instance") || _g930._g934(flag, "System.Reflection.BindingFlags.Instance")))
                        {
                            instance = true;
                            continue;
                        }
                        if (!nonPublic && (_g930._g934(flag, "BindingFlags.NonPublic") || _g930._g934(flag, "System.Reflection.BindingFlags.NonPublic")))
                        {
                            nonPublic = true;
                            continue;
                        }
                        return;
                    }
                }

                // Take "t.getMethods(BindingFlags.DeclaredOnly | BindingFlags.Public |
                // BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static)" with
                // dotIndex 1. The span from index 2 through the close parenthesis is
                // closeParenIndex - dotIndex characters long, and it becomes
                // "getDeclaredMethods()", giving "t.getDeclaredMethods()".
                if (isMemberLookup)
                {
                    if (declaredOnly && isPublic && nonPublic && instance && isStatic)
                        line = _g3527._g3568(line, dotIndex + 1, closeParenIndex - dotIndex, javaDeclaredMethodName + "()");
                    // Any other combination of member flags returns with the line unchanged.
                    return;
                }
                else // Type
                {
                    // Nested-type lookups never reach this point with other flags, because those
                    // flags abort the loop first, so Public together with NonPublic is the only
                    // case rewritten.
                    if (isPublic && nonPublic)
                        line = _g3527._g3568(line, dotIndex + 1, closeParenIndex - dotIndex, javaDeclaredMethodName + "()");
                }
            }
        }
    }

    /// <summary>
    /// Converts Console reads and writes to System.out, System.err and System.in calls. A line
    /// without a '.' cannot hold a qualified Console call and is skipped. The System.Console,
    /// Console.Out and Console.In spellings are first reduced to the short Console forms, so every
    /// later step only has to look for those.
    /// </summary>
    private static void _g1438(ref string line)
    {
        if (line.IndexOf('.') == -1)
            return;

        line = _g3527._g3570(line, "System.Console", "Console", true, true);
        line = _g3527._g3570(line, "Console.Out.Write", "Console.Write", true, true);
        line = _g3527._g3570(line, "Console.Out.WriteLine", "Console.WriteLine", true, true);
        line = _g3527._g3570(line, "Console.In.Read", "Console.Read", true, true);
        line = _g3527._g3570(line, "Console.In.ReadLine", "Console.ReadLine", true, true);

        // ConvertConsoleWrite runs before the WriteLine handler. When its first match is the start
        // of Console.WriteLine(...), the character after "Console.Write" is 'L' rather than '(',
        // so it leaves that call alone.
        ConvertConsoleWrite(ref line, "Console.Write", "System.out");
        _g1440(ref line, "Console.WriteLine", "System.out");

        ConvertConsoleWrite(ref line, "Console.Error.Write", "System.err");
        _g1440(ref line, "Console.Error.WriteLine", "System.err");

        // The '(' in the pattern stops Console.ReadLine( from being matched as Console.Read(.
        line = _g3527._g3570(line, "Console.Read(", "System.in.read(", true, true);

        // ReadLine becomes nextLine on a fresh java.util.Scanner over System.in.
        if (_g3527._g3574(line, "Console.ReadLine", 0, true) > -1)
            line = _g3527._g3570(line, "Console.ReadLine(", "new java.util.Scanner(System.in).nextLine(", true, true);
    }

    private static bool ConvertConsoleWrite(ref string line, string dotNetMethod, string javaStream)
    {
        int methodIndex = _g3527._g3574(line, dotNetMethod, 0, !App.Copyright_LorriVik_g21);  // ignoreCase
        if (methodIndex > -1)
        {
            if (!_g3527.Copyright_LorriVik_g3551(line, 0, dotNetMethod, true, false, !App.Copyright_LorriVik_g21) &&    // ignoreCase
                !_g3527._g3552(line, methodIndex - 1, "->", true, true, true) &&
                !_g3527._g3552(line, methodIndex - 1, "=>", true, true, true))
            {
                return false;
            }
            // Requiring '(' directly after the name stops a longer name such as Console.WriteLine
            // from being taken as this method.
            if (_g3527._g3589(line, methodIndex + dotNetMethod.Length) == '(')
            {
                int openParenIndex = line.IndexOf('(', methodIndex);
                // An empty argument list returns false and leaves the call as written.
                string arguments = _g322._g328(line, openParenIndex);
                if (arguments.Length == 0)
                    return false;
                string[] argumentList = _g3527._g3572(arguments, ',', false);
                if (argumentList.Length == 1)
                {
                    line = _g3527._g3568(line, methodIndex, dotNetMethod.Length, javaStream + ".print");
                    return true;
                }
                // Two or more arguments mean a composite format. For example, in
                // Console.Write("{0} of {1}", a, b) the arguments a and b stay in place and only
                // the literal is rewritten.
                string formatString = argumentList[0].Trim();
                if (!_g930._g934(formatString, "\"") || !_g930.Copyright_LorriVik_g936(formatString, "\""))
                    return false;    // only convert simple strings, not arrays, etc.

                string javaFormatString = _g1444(formatString);
                // The close parenthesis serves only as a completeness check; on an unbalanced line
                // the method returns false with nothing changed.
                int closeParenIndex = _g322._g330(line, openParenIndex);
                if (closeParenIndex == -1)
                    return false;

                // The literal lies after methodIndex, so replacing it first leaves the method name
                // where it was and methodIndex stays valid for the rename.
                line = _g3527._g3569(line, formatString, javaFormatString, false, false, true);
                line = _g3527._g3568(line, methodIndex, dotNetMethod.Length, javaStream + ".printf");
                return true;
            }
        }
        return false;
    }

    #endregion

    #region Public Methods

    /// <summary>
    /// Converts the .NET Type member after the dot at dotIndex into its java.lang.Class
    /// counterpart. Candidates are tried in order, and the first one that _g3039._g3043 rewrites
    /// ends the method. The plural lookups then pass through ConvertBindingFlagsLookup, which may
    /// turn them into the getDeclared... form when their flags call for it.
    /// </summary>
    public static void _g1434(ref string line, int dotIndex)
    {
        // The trailing '(' in these patterns stops GetField( from matching GetFields(, and the
        // same holds for GetMethod( and GetConstructor(.
        if (_g3039._g3043(ref line, dotIndex, "GetField(", "getField("))
            return;

        if (_g3039._g3043(ref line, dotIndex, "GetFields(", "getFields("))
        {
            // The flag check reads the already-renamed line. dotIndex precedes the name, so it is
            // unaffected by the rename.
            ConvertBindingFlagsLookup(ref line, dotIndex, "getFields", "getDeclaredFields", true);
            return;
        }

        if (_g3039._g3043(ref line, dotIndex, "GetMethod(", "getMethod("))
            return;

        if (_g3039._g3043(ref line, dotIndex, "GetMethods(", "getMethods("))
        {
            ConvertBindingFlagsLookup(ref line, dotIndex, "getMethods", "getDeclaredMethods", true);
            return;
        }

        if (_g3039._g3043(ref line, dotIndex, "GetConstructor(", "getConstructor("))
            return;

        if (_g3039._g3043(ref line, dotIndex, "GetConstructors(", "getConstructors("))
        {
            ConvertBindingFlagsLookup(ref line, dotIndex, "getConstructors", "getDeclaredConstructors", true);
            return;
        }

        // Name, BaseType, DeclaringType and the Is... members are properties in .NET, so their
        // Java replacements add "()".
        if (_g3039._g3043(ref line, dotIndex, "Name", "getSimpleName()"))
            return;

        if (_g3039._g3043(ref line, dotIndex, "BaseType", "getSuperclass()"))
            return;

        if (_g3039._g3043(ref line, dotIndex, "DeclaringType", "getDeclaringClass()"))
            return;

        if (_g3039._g3043(ref line, dotIndex, "GetElementType()", "getComponentType()"))
            return;

        // GetNestedTypes maps to getClasses, and its flags are checked as a type lookup
        // (isMemberLookup false), so only Public | NonPublic switches it to getDeclaredClasses.
        if (_g3039._g3043(ref line, dotIndex, "GetNestedTypes(", "getClasses("))
        {
            ConvertBindingFlagsLookup(ref line, dotIndex, "getClasses", "getDeclaredClasses", false);
            return;
        }

        if (_g3039._g3043(ref line, dotIndex, "GetInterfaces()", "getInterfaces()"))
            return;

        if (_g3039._g3043(ref line, dotIndex, "IsArray", "isArray()"))
            return;

        if (_g3039._g3043(ref line, dotIndex, "IsAssignableFrom(", "isAssignableFrom("))
            return;

        if (_g3039._g3043(ref line, dotIndex, "IsEnum", "isEnum()"))
            return;

        if (_g3039._g3043(ref line, dotIndex, "IsInstanceOfType(", "isInstance("))
            return;

        if (_g3039._g3043(ref line, dotIndex, "IsInterface", "isInterface()"))
            return;

        if (_g3039._g3043(ref line, dotIndex, "IsPrimitive", "isPrimitive()"))
            return;
    }

    /// <summary>
    /// Rewrites .HasValue, .Value and .GetValueOrDefault( directly after the nullable variable
    /// between identifierStart and identifierEnd. With Options._g1525._g1550 and a nullable type,
    /// it produces null tests and unboxing calls named by _g2785._g2827. With _g1552 it produces
    /// isPresent(), get() and orElse calls, and otherwise null comparisons and getValue().
    /// treatAsPlainValue drops .Value instead. Any other access is handed to _g2785.
    /// </summary>
    public static void _g1435(ref string line, string variableName, string declaredType, bool isNullableType, bool treatAsPlainValue, string underlyingType, string defaultValue, ref int identifierStart, ref int identifierEnd)
    {
        // _g3722 is given the identifier bounds before any rewrite, while they still match the
        // unchanged line.
        if (isNullableType && !treatAsPlainValue)
            Copyright_LorriVik_g3616._g3722(line, identifierStart, identifierEnd);

        // .HasValue
        if (identifierEnd < line.Length && _g3527.Copyright_LorriVik_g3551(line, identifierEnd, ".HasValue", false, true, true))
        {
            // A redundant "== true" is removed first, so the result is a bare null test.
            line = _g3527._g3569(line, ".HasValue == true", ".HasValue", true, false, true);

            if (Options._g1525._g1550 && isNullableType)
            {
                // A negated test becomes one comparison. For "if (!x.HasValue)", identifierStart
                // is 5 and identifierEnd is 6, so notIndex is 4 and hasValueEnd is 6 + 9 - 1 = 14.
                // The 11 characters "!x.HasValue" become "x == null".
                if (identifierStart > 0 && _g3527.Copyright_LorriVik_g3591(line, identifierStart - 1) == '!')
                {
                    int notIndex = line.LastIndexOf('!', identifierStart);
                    int hasValueEnd = identifierEnd + ".HasValue".Length - 1;
                    line = _g3527._g3568(line, notIndex, 1 + hasValueEnd - notIndex, variableName + " == null");
                    // The identifier now starts where the '!' was (4 in the example) and ends
                    // variableName.Length later (5), so the caller's bounds still cover the
                    // variable.
                    identifierStart = notIndex;
                    identifierEnd = identifierStart + variableName.Length;
                }
                else
                    line = _g3527._g3568(line, identifierEnd, ".HasValue".Length, " != null");
            }
            else if (Options._g1525._g1552)
                line = _g3527._g3568(line, identifierEnd, ".HasValue".Length, ".isPresent()");
            else
                line = _g3527._g3568(line, identifierEnd, ".HasValue".Length, " != null");

            return;
        }

        // .Value
        if (identifierEnd < line.Length && _g3527.Copyright_LorriVik_g3551(line, identifierEnd, ".Value", false, true, true))
        {
            // With unboxing, .Value.CompareTo( becomes .<unbox>().compareTo and a bare .Value
            // becomes .<unbox>(). The method returns even when _g2827 yields no name, leaving
            // .Value in place.
            if (Options._g1525._g1550 && isNullableType)
            {
                string unboxMethod = _g2785._g2827(underlyingType);
                if (unboxMethod.Length > 0)
                {
                    if (_g3527.Copyright_LorriVik_g3551(line, identifierEnd, ".Value.CompareTo(", false, true, true))
                        line = _g3527._g3568(line, identifierEnd, ".Value.CompareTo".Length, "." + unboxMethod + "().compareTo");
                    else
                        line = _g3527._g3568(line, identifierEnd, ".Value".Length, "." + unboxMethod + "()");
                }
                return;
            }
            else if (treatAsPlainValue)
            {
                // The variable is used as a plain value, so ".Value" is cut out and identifierEnd
                // still points just past the variable.
                line = line.Remove(identifierEnd, ".Value".Length);
                return;
            }
            else if (Options._g1525._g1552)
            {
                // If this rename does not apply, control continues to the GetValueOrDefault test
                // below.
                if (_g3039._g3043(ref line, identifierEnd, "Value", "get()"))
                    return;
            }
            else if (_g3039._g3043(ref line, identifierEnd, "Value", "getValue()"))
                return;
        }

        // .GetValueOrDefault
        if (identifierEnd < line.Length && _g3527.Copyright_LorriVik_g3551(line, identifierEnd, ".GetValueOrDefault(", false, true, true))
        {
            // With _g1550 set but an empty underlyingType, the _g1552 branch below can still
            // apply.
            if (Options._g1525._g1550 && underlyingType.Length > 0)
            {
                string unboxMethod = _g2785._g2827(underlyingType);
                if (unboxMethod.Length > 0)
                {
                    int openParenIndex = line.IndexOf('(', identifierEnd);
                    int closeParenIndex = _g322._g330(line, openParenIndex);
                    // A call without a matching close parenthesis leaves the line unchanged.
                    if (closeParenIndex == -1)
                        return;
                    string argument = _g322._g328(line, openParenIndex, closeParenIndex);
                    if (App._g17) // C#
                    {
                        // C# gets a conditional expression, so "x.GetValueOrDefault()" becomes "(x
                        // == null ? <defaultValue> : x.<unbox>())", and "x.GetValueOrDefault(5)"
                        // puts 5 in the fallback slot. The replacement runs from identifierStart
                        // through the close parenthesis, so the variable itself is rewritten as
                        // part of the expression.
                        if (argument.Length == 0)
                        {
                            line = _g3527._g3568(line, identifierStart, 1 + closeParenIndex - identifierStart, "(" + variableName + " == null ? " + defaultValue + " : " + variableName + "." + unboxMethod + "())");
                            return;
                        }
                        if (_g3527._g3572(argument, ',', false).Length == 1)
                        {
                            line = _g3527._g3568(line, identifierStart, 1 + closeParenIndex - identifierStart, "(" + variableName + " == null ? " + argument + " : " + variableName + "." + unboxMethod + "())");
                            return;
                        }
                    }
                    else if (App._g20) // VB
                    {
                        // VB writes the same choice as If(cond, a, b). With more than one
                        // argument, in either language, the call stays unchanged.
                        if (argument.Length == 0)
                        {
                            line = _g3527._g3568(line, identifierStart, 1 + closeParenIndex - identifierStart, "If(" + variableName + " == null, " + defaultValue + ", " + variableName + "." + unboxMethod + "())");
                            return;
                        }
                        if (_g3527._g3572(argument, ',', false).Length == 1)
                        {
                            line = _g3527._g3568(line, identifierStart, 1 + closeParenIndex - identifierStart, "If(" + variableName + " == null, " + argument + ", " + variableName + "." + unboxMethod + "())");
                            return;
                        }
                    }
                }
            }
            else if (Options._g1525._g1552)
            {
                // A call with no argument becomes orElse(defaultValue). Otherwise only the name is
                // renamed, and the existing argument stays as the fallback.
                if (_g3039._g3043(ref line, identifierEnd, "GetValueOrDefault()", "orElse(" + defaultValue + ")"))
                    return;
                _g3039._g3043(ref line, identifierEnd, "GetValueOrDefault", "orElse");
                return;
            }
            // Every GetValueOrDefault case ends here, rewritten or not, so the general handling
            // below never sees it.
            return;
        }

        if (!treatAsPlainValue && _g2785.Copyright_LorriVik_g2846(ref line, variableName, _g359.None, true, ref identifierStart, ref identifierEnd))
            return;

        // Only variables that are neither nullable nor plain values reach the final _g2785._g2847
        // call.
        if (!isNullableType && !treatAsPlainValue)
            _g2785._g2847(ref line, variableName, _g359.None, identifierStart, identifierEnd);
    }

    /// <summary>
    /// Renames ForEach to forEach and Count to size after the collection identifier ending at
    /// identifierEnd. It returns true on the first rewrite so the caller can stop. variableName and
    /// identifierStart are not read.
    /// </summary>
    public static bool Copyright_LorriVik_g1436(ref string line, string variableName, ref int identifierStart, ref int identifierEnd)
    {
        if (_g3039._g3043(ref line, identifierEnd, "ForEach(", "forEach("))
            return true;

        if (_g3039._g3044(ref line, identifierEnd, "Count", "size", 0))
            return true;

        return false;
    }

    /// <summary>
    /// Converts List member calls after the identifier ending at identifierEnd into java.util code.
    /// Simple renames go through _g3039 and stop at the first match. Larger forms rebuild the text
    /// from identifierStart or identifierEnd through the matching close parenthesis. Some branches
    /// do not return after rewriting, so the later tests still run on the new text. typeArguments
    /// is used only for the GetRange copy.
    /// </summary>
    public static void _g1437(ref string line, string variableName, ref int identifierStart, ref int identifierEnd, string typeArguments)
    {
        // A trailing .ToList() is deleted first, so any member after it now starts at
        // identifierEnd.
        bool endsWithToList = identifierEnd < line.Length && _g3527.Copyright_LorriVik_g3551(line, identifierEnd, ".ToList()", false, true, true);
        if (endsWithToList)  // Not needed in Java
            line = line.Remove(identifierEnd, ".ToList()".Length);

        if (_g3039._g3044(ref line, identifierEnd, "SequenceEqual", "equals", 1))
        {
            _g2983.Copyright_LorriVik_g3006(_g388.ListEqualsNotIdenticalToSequenceEqual);
            return;
        }

        if (Copyright_LorriVik_g1491(ref line, variableName, ref identifierStart, ref identifierEnd, typeArguments))
            return;

        if (_g3039._g3044(ref line, identifierEnd, "CopyTo", "toArray", 1))
            return;

        if (_g3039._g3044(ref line, identifierEnd, "TrimExcess", "trimToSize", 0))
            return;

        // The line is rebuilt as an ensureCapacity call only when _g3050 splits it into two parts
        // around Capacity. The parts are passed to _g3049 in swapped order, and the method returns
        // either way.
        if (identifierEnd < line.Length && _g3527.Copyright_LorriVik_g3551(line, identifierEnd, ".Capacity", false, true, true))
        {
            string firstPart, secondPart;
            if (_g3039._g3050(line, "Capacity", identifierEnd + 1, out firstPart, out secondPart))
                _g3039._g3049(ref line, "Capacity", identifierEnd + 1, secondPart, firstPart, "ensureCapacity");
            return;
        }

        // Handles AddRange with a single argument. An array creation of a primitive element type
        // goes to a helper method, other arrays are wrapped in java.util.Arrays.asList, and any
        // other argument just renames the call to addAll.
        if (identifierEnd < line.Length && _g3527.Copyright_LorriVik_g3551(line, identifierEnd, ".AddRange(", false, true, true))
        {
            int openParenIndex = line.IndexOf('(', identifierEnd);
            int closeParenIndex = _g322._g330(line, openParenIndex);
            if (closeParenIndex > -1)
            {
                string arguments = _g322._g328(line, openParenIndex, closeParenIndex);
                if (arguments.Length > 0 && _g3527._g3572(arguments, ',', false).Length == 1)
                {
                    string elementType, otherPart, arrayPart;
                    if (Copyright_LorriVik_g3616.Copyright_LorriVik_g156(arguments, out elementType, out otherPart, out arrayPart, false, false) && arrayPart.Length > 0)
                    {
                        // Primitive arrays cannot go through Arrays.asList, which would wrap the
                        // whole array as one element. Instead, the helper call replaces everything
                        // from identifierStart and takes the variable as its last argument. _g4158
                        // registers the helper class, and identifierStart is found again with
                        // _g930._g939 searching from its old position.
                        if (Copyright_LorriVik_g3616._g3690(elementType))
                        {
                            _g4149 helperClass;
                            string helperClassName = _g4150._g4164(elementType, out helperClass);
                            // When no helper class exists for the element type, nothing changes
                            // here and the method goes on to the later checks.
                            if (helperClass != _g4149.None)
                            {
                                line = _g3527._g3568(line, identifierStart, 1 + closeParenIndex - identifierStart, helperClassName + "." + DotNetToJavaHelperClasses.AddPrimitiveArrayToListMethodName + "(" + arguments + ", " + variableName + ")");
                                _g4150._g4158(helperClass);
                                identifierStart = _g930._g939(line, variableName, identifierStart);
                                identifierEnd = identifierStart + variableName.Length;
                                return;
                            }
                        }
                        else
                            line = _g3527._g3568(line, identifierEnd, 1 + closeParenIndex - identifierEnd, ".addAll(java.util.Arrays.asList(" + arguments + "))");
                    }
                    else
                        line = _g3527._g3568(line, identifierEnd, ".AddRange".Length, ".addAll");
                }
            }
        }

        // InsertRange makes the same three-way choice, with the index as an extra leading
        // argument, and handles exactly two arguments. For a non-primitive array, ".InsertRange(i,
        // arr)" becomes ".addAll(i, java.util.Arrays.asList(arr))".
        if (identifierEnd < line.Length && _g3527.Copyright_LorriVik_g3551(line, identifierEnd, ".InsertRange(", false, true, true))
        {
            int openParenIndex = line.IndexOf('(', identifierEnd);
            int closeParenIndex = _g322._g330(line, openParenIndex);
            if (closeParenIndex > -1)
            {
                string arguments = _g322._g328(line, openParenIndex, closeParenIndex);
                if (arguments.Length > 0)
                {
                    string[] argumentList = _g3527._g3572(arguments, ',', false);
                    if (argumentList.Length == 2)
                    {
                        string insertIndex = argumentList[0].Trim();
                        string collection = argumentList[1].Trim();
                        string elementType, otherPart, arrayPart;
                        if (Copyright_LorriVik_g3616.Copyright_LorriVik_g156(collection, out elementType, out otherPart, out arrayPart, false, false) && arrayPart.Length > 0)
                        {
                            if (Copyright_LorriVik_g3616._g3690(elementType))
                            {
                                _g4149 helperClass;
                                string helperClassName = _g4150._g4164(elementType, out helperClass);

                                if (helperClass != _g4149.None)
                                {
                                    line = _g3527._g3568(line, identifierStart, 1 + closeParenIndex - identifierStart, helperClassName + "." + DotNetToJavaHelperClasses.AddPrimitiveArrayToListMethodName +  "(" + insertIndex + ", " + collection + ", " + variableName + ")");
                                    _g4150._g4158(helperClass);
                                    identifierStart = _g930._g939(line, variableName, identifierStart);
                                    identifierEnd = identifierStart + variableName.Length;
                                    return;
                                }
                            }
                            else
                                line = _g3527._g3568(line, identifierEnd, 1 + closeParenIndex - identifierEnd, ".addAll(" + insertIndex + ", java.util.Arrays.asList(" + collection + "))");
                        }
                        else
                            line = _g3527._g3568(line, identifierEnd, ".InsertRange".Length, ".addAll");
                    }
                }
            }
        }

        if (identifierEnd < line.Length && _g3527.Copyright_LorriVik_g3551(line, identifierEnd, ".Reverse()", false, true, true))
        {
            // The first ')' after the identifier closes the empty call, so "x.Reverse()" is
            // replaced whole by "java.util.Collections.reverse(x)".
            int closeParenIndex = line.IndexOf(')', identifierEnd);
            line = _g3527._g3568(line, identifierStart, 1 + closeParenIndex - identifierStart, "java.util.Collections.reverse(" + variableName + ")");
        }

        // Sort becomes java.util.Collections.sort. With no argument or an Ordinal StringComparer
        // it sorts by natural order, and Java's String natural order compares UTF-16 code units as
        // ordinal comparison does. Any other single argument without StringComparer is passed as
        // the comparator. Anything else stays and is flagged with ListSortNotConverted.
        if (identifierEnd < line.Length && _g3527.Copyright_LorriVik_g3551(line, identifierEnd, ".Sort(", false, true, true))
        {
            int openParenIndex = line.IndexOf('(', identifierEnd);
            int closeParenIndex = _g322._g330(line, openParenIndex);
            if (closeParenIndex > -1)
            {
                string arguments = _g322._g328(line, openParenIndex, closeParenIndex);
                if (arguments.Length > 0)
                {
                    if (arguments == "StringComparer.Ordinal" || arguments == "System.StringComparer.Ordinal")
                        line = _g3527._g3568(line, identifierStart, 1 + closeParenIndex - identifierStart, "java.util.Collections.sort(" + variableName + ")");
                    else if (!arguments.Contains("StringComparer") && _g3527._g3572(arguments, ',', false).Length == 1)
                        line = _g3527._g3568(line, identifierStart, 1 + closeParenIndex - identifierStart, "java.util.Collections.sort(" + variableName + ", " + arguments + ")");
                    else
                        _g2983.Copyright_LorriVik_g3006(_g388.ListSortNotConverted);
                }
                else
                    line = _g3527._g3568(line, identifierStart, 1 + closeParenIndex - identifierStart, "java.util.Collections.sort(" + variableName + ")");
            }
        }

        if (_g3039._g3044(ref line, identifierEnd, "RemoveAt", "remove", 1))
            return;

        if (_g3039._g3044(ref line, identifierEnd, "Insert", "add", 2))
            return;

        if (_g3039._g3043(ref line, identifierEnd, "IndexOf", "indexOf"))
            return;

        if (_g3039._g3043(ref line, identifierEnd, "LastIndexOf", "lastIndexOf"))
            return;

        if (_g3039._g3043(ref line, identifierEnd, "First()", "get(0)"))
            return;

        // Last reads the final index, so "x.Last()" becomes "x.get(x.size() - 1)".
        if (_g3039._g3043(ref line, identifierEnd, "Last()", "get(" + variableName + ".size() - 1)"))
            return;

        // .RemoveRange(, .GetRange(

        if (identifierEnd < line.Length && _g3527.Copyright_LorriVik_g3551(line, identifierEnd, ".RemoveRange(", false, true, true))
        {
            // RemoveRange(start, count) becomes subList(start, end).clear(). Java's subList takes
            // an exclusive end index rather than a count, so _g2805 derives end from start and
            // count.
            int openParenIndex = line.IndexOf('(', identifierEnd);
            int closeParenIndex = _g322._g330(line, openParenIndex);
            if (closeParenIndex > -1)
            {
                string arguments = _g322._g328(line, openParenIndex, closeParenIndex);
                if (arguments.Length > 0)
                {
                    string[] argumentList = _g3527._g3572(arguments, ',', false);
                    if (argumentList.Length == 2)
                    {
                        // ".clear()" goes in after the close parenthesis before the call is
                        // replaced, so closeParenIndex still marks the end of the original call
                        // for the replacement.
                        line = line.Insert(closeParenIndex + 1, ".clear()");
                        string startIndex = argumentList[0].Trim();
                        string count = argumentList[1].Trim();
                        string endIndex = _g2785._g2805(startIndex, count, out _);
                        if (endIndex != null)
                            line = _g3527._g3568(line, identifierEnd, 1 + closeParenIndex - identifierEnd, ".subList(" + startIndex + ", " + endIndex + ")");
                    }
                }
            }
            // RemoveRange ends the method whatever the outcome.
            return;
        }

        // GetRange yields a new list, so the subList view is copied. When Options._g2850._g2864 is
        // set, "x.GetRange(1, 2)" becomes "new ArrayList<>(x.subList(1, <end>))"; otherwise
        // typeArguments replaces the "<>".
        if (identifierEnd < line.Length && _g3527.Copyright_LorriVik_g3551(line, identifierEnd, ".GetRange(", false, true, true))
        {
            int openParenIndex = line.IndexOf('(', identifierEnd);
            int closeParenIndex = _g322._g330(line, openParenIndex);
            if (closeParenIndex > -1)
            {
                string arguments = _g322._g328(line, openParenIndex, closeParenIndex);
                if (arguments.Length > 0)
                {
                    string[] argumentList = _g3527._g3572(arguments, ',', false);
                    if (argumentList.Length == 2)
                    {
                        string startIndex = argumentList[0].Trim();
                        string count = argumentList[1].Trim();
                        string endIndex = _g2785._g2805(startIndex, count, out _);
                        if (endIndex != null)
                        {
                            // The extra ')' closes the constructor prefix inserted next. Replacing
                            // first, while identifierEnd and closeParenIndex still match the old
                            // text, and then inserting at identifierStart keeps both edits
                            // aligned.
                            line = _g3527._g3568(line, identifierEnd, 1 + closeParenIndex - identifierEnd, ".subList(" + startIndex + ", " + endIndex + "))");
                            string newListPrefix = Options._g2850._g2864 ? "new ArrayList<>(" : ("new ArrayList" + typeArguments + "(");
                            line = line.Insert(identifierStart, newListPrefix);
                            // Both bounds move by the prefix length, which is 16 for "new
                            // ArrayList<>(", so an identifierStart of 0 becomes 16 and still marks
                            // the variable.
                            identifierStart += newListPrefix.Length;
                            identifierEnd += newListPrefix.Length;
                        }
                    }
                }
            }
            return;
        }

        // These predicate methods are converted only when Options._g1525._g1527 is set. Each
        // becomes a static ListHelper call with the list first, so "x.Find(p)" becomes
        // "<ListHelperClassNamePackageQualified>.find(x, p)", and ListHelper is registered with
        // _g4158.
        if (identifierEnd < line.Length && Options._g1525._g1527)
        {
            if (_g3527.Copyright_LorriVik_g3551(line, identifierEnd, ".Exists(", false, true, true))
            {
                int openParenIndex = line.IndexOf('(', identifierEnd);
                int closeParenIndex = _g322._g330(line, openParenIndex);    // end of parens
                if (closeParenIndex > -1)
                {
                    string arguments = _g322._g328(line, openParenIndex, closeParenIndex);    // value inside parens
                    if (arguments.Length > 0 && _g3527._g3572(arguments, ',', false).Length == 1)
                    {
                        line = _g3527._g3568(line, identifierStart, 1 + closeParenIndex - identifierStart, DotNetToJavaHelperClasses.ListHelperClassNamePackageQualified + ".exists(" + variableName + ", " + arguments + ")");
                        _g4150._g4158(_g4149.ListHelper);
                    }
                }
                // Each branch in this block returns once its name matches, even when the arguments
                // don't fit, leaving the original call in place.
                return;
            }

            if (_g3527.Copyright_LorriVik_g3551(line, identifierEnd, ".Find(", false, true, true))
            {
                int openParenIndex = line.IndexOf('(', identifierEnd);
                int closeParenIndex = _g322._g330(line, openParenIndex);
                if (closeParenIndex > -1)
                {
                    string arguments = _g322._g328(line, openParenIndex, closeParenIndex);
                    if (arguments.Length > 0 && _g3527._g3572(arguments, ',', false).Length == 1)
                    {
                        line = _g3527._g3568(line, identifierStart, 1 + closeParenIndex - identifierStart, DotNetToJavaHelperClasses.ListHelperClassNamePackageQualified + ".find(" + variableName + ", " + arguments + ")");
                        _g4150._g4158(_g4149.ListHelper);
                    }
                }
                return;
            }

            if (_g3527.Copyright_LorriVik_g3551(line, identifierEnd, ".FindAll(", false, true, true))
            {
                int openParenIndex = line.IndexOf('(', identifierEnd);
                int closeParenIndex = _g322._g330(line, openParenIndex);
                if (closeParenIndex > -1)
                {
                    string arguments = _g322._g328(line, openParenIndex, closeParenIndex);
                    if (arguments.Length > 0 && _g3527._g3572(arguments, ',', false).Length == 1)
                    {
                        line = _g3527._g3568(line, identifierStart, 1 + closeParenIndex - identifierStart, DotNetToJavaHelperClasses.ListHelperClassNamePackageQualified + ".findAll(" + variableName + ", " + arguments + ")");
                        _g4150._g4158(_g4149.ListHelper);
                    }
                }
                return;
            }

            if (_g3527.Copyright_LorriVik_g3551(line, identifierEnd, ".FindIndex(", false, true, true))
            {
                int openParenIndex = line.IndexOf('(', identifierEnd);
                int closeParenIndex = _g322._g330(line, openParenIndex);
                if (closeParenIndex > -1)
                {
                    string arguments = _g322._g328(line, openParenIndex, closeParenIndex);
                    if (arguments.Length > 0)
                    {
                        string[] argumentList = _g3527._g3572(arguments, ',', false);
                        // FindIndex accepts one to three arguments and passes them after the list
                        // exactly as written.
                        if (argumentList.Length == 1 || argumentList.Length == 2 || argumentList.Length == 3)
                        {
                            line = _g3527._g3568(line, identifierStart, 1 + closeParenIndex - identifierStart, DotNetToJavaHelperClasses.ListHelperClassNamePackageQualified + ".findIndex(" + variableName + ", " + arguments + ")");
                            _g4150._g4158(_g4149.ListHelper);
                        }
                    }
                }
                return;
            }

            if (_g3527.Copyright_LorriVik_g3551(line, identifierEnd, ".FindLast(", false, true, true))
            {
                int openParenIndex = line.IndexOf('(', identifierEnd);
                int closeParenIndex = _g322._g330(line, openParenIndex);
                if (closeParenIndex > -1)
                {
                    string arguments = _g322._g328(line, openParenIndex, closeParenIndex);
                    if (arguments.Length > 0 && _g3527._g3572(arguments, ',', false).Length == 1)
                    {
                        line = _g3527._g3568(line, identifierStart, 1 + closeParenIndex - identifierStart, DotNetToJavaHelperClasses.ListHelperClassNamePackageQualified + ".findLast(" + variableName + ", " + arguments + ")");
                        _g4150._g4158(_g4149.ListHelper);
                    }
                }
                return;
            }

            if (_g3527.Copyright_LorriVik_g3551(line, identifierEnd, ".FindLastIndex(", false, true, true))
            {
                int openParenIndex = line.IndexOf('(', identifierEnd);
                int closeParenIndex = _g322._g330(line, openParenIndex);
                if (closeParenIndex > -1)
                {
                    string arguments = _g322._g328(line, openParenIndex, closeParenIndex);
                    if (arguments.Length > 0)
                    {
                        string[] argumentList = _g3527._g3572(arguments, ',', false);
                        // FindLastIndex likewise passes one to three arguments after the list
                        // exactly as written.
                        if (argumentList.Length == 1 || argumentList.Length == 2 || argumentList.Length == 3)
                        {
                            line = _g3527._g3568(line, identifierStart, 1 + closeParenIndex - identifierStart, DotNetToJavaHelperClasses.ListHelperClassNamePackageQualified + ".findLastIndex(" + variableName + ", " + arguments + ")");
                            _g4150._g4158(_g4149.ListHelper);
                        }
                    }
                }
                return;
            }

            if (_g3527.Copyright_LorriVik_g3551(line, identifierEnd, ".RemoveAll(", false, true, true))
            {
                int openParenIndex = line.IndexOf('(', identifierEnd);
                int closeParenIndex = _g322._g330(line, openParenIndex);
                if (closeParenIndex > -1)
                {
                    string arguments = _g322._g328(line, openParenIndex, closeParenIndex);
                    if (arguments.Length > 0 && _g3527._g3572(arguments, ',', false).Length == 1)
                    {
                        line = _g3527._g3568(line, identifierStart, 1 + closeParenIndex - identifierStart, DotNetToJavaHelperClasses.ListHelperClassNamePackageQualified + ".removeAll(" + variableName + ", " + arguments + ")");
                        _g4150._g4158(_g4149.ListHelper);
                    }
                }
                return;
            }

            if (_g3527.Copyright_LorriVik_g3551(line, identifierEnd, ".TrueForAll(", false, true, true))
            {
                int openParenIndex = line.IndexOf('(', identifierEnd);
                int closeParenIndex = _g322._g330(line, openParenIndex);
                if (closeParenIndex > -1)
                {
                    string arguments = _g322._g328(line, openParenIndex, closeParenIndex);
                    if (arguments.Length > 0 && _g3527._g3572(arguments, ',', false).Length == 1)
                    {
                        line = _g3527._g3568(line, identifierStart, 1 + closeParenIndex - identifierStart, DotNetToJavaHelperClasses.ListHelperClassNamePackageQualified + ".trueForAll(" + variableName + ", " + arguments + ")");
                        _g4150._g4158(_g4149.ListHelper);
                    }
                }
                return;
            }
        }
    }

    #endregion
}
