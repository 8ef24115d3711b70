/*
 * Rewrites C# member accesses on one recognised object into their Java equivalents, working on a
 * single line of source text held in csLine. Callers pass the object's text as finalPart, its
 * start as startIndexOfCollectionObject, and the position right after it as startIndexOfFinalPart;
 * some methods instead take the end of the object. Most methods try text replacements in a fixed
 * order and stop at the first that reports a match. Methods that grow or move text update the ref
 * indexes so that the caller's positions still point at the object. Calls with no direct Java
 * counterpart are left as they are and counted through StatisticsTracker.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using sc = System.Collections;
using scg = System.Collections.Generic;

namespace CSharpToJavaConverter
{
    internal static partial class CSharpToJava
    {
        /// <summary>
        /// Handles linked-list and queue-style members. The shared mappings in
        /// ConvertAnythingMappedMethodCalls run first, and a true result from them ends the method.
        /// After that, each MethodCallReplacer attempt that succeeds returns at once, so at most
        /// one of the specific patterns below changes the line in a single call.
        /// </summary>
        public static void ConvertLinkedListNodeFirstAndLastMethodCalls(ref string csLine, string finalPart, ref int startIndexOfCollectionObject, ref int startIndexOfFinalPart, string typeName)
        {
            if (ConvertAnythingMappedMethodCalls(ref csLine, finalPart, ref startIndexOfCollectionObject, ref startIndexOfFinalPart, typeName))
                return;
            // A SequenceEqual call with exactly one argument becomes equals, and the conversion is
            // recorded in the statistics.
            if (MethodCallReplacer.ReplaceWithArgumentCount(ref csLine, startIndexOfFinalPart, "SequenceEqual", "equals", 1))
            {
                StatisticsTracker.Increment(StatisticsItem.ListEqualsNotIdenticalToSequenceEqual);
                return;
            }
            if (MethodCallReplacer.Replace(ref csLine, startIndexOfFinalPart, "AddFirst(", "addFirst("))
                return;
            if (MethodCallReplacer.Replace(ref csLine, startIndexOfFinalPart, "AddLast(", "addLast("))
                return;
            // The node access and its Value collapse into one Java call, so "list.First.Value"
            // becomes "list.getFirst()". The same happens for Last.
            if (MethodCallReplacer.Replace(ref csLine, startIndexOfFinalPart, "First.Value", "getFirst()"))
                return;
            if (MethodCallReplacer.Replace(ref csLine, startIndexOfFinalPart, "Last.Value", "getLast()"))
                return;
            if (MethodCallReplacer.Replace(ref csLine, startIndexOfFinalPart, "RemoveFirst(", "removeFirst("))
                return;
            if (MethodCallReplacer.Replace(ref csLine, startIndexOfFinalPart, "RemoveLast(", "removeLast("))
                return;
            // Peek, Enqueue and Dequeue are handled here too, so queue-like types sent to this
            // method map to peek, offer and poll.
            if (MethodCallReplacer.Replace(ref csLine, startIndexOfFinalPart, "Peek", "peek"))
                return;
            if (MethodCallReplacer.Replace(ref csLine, startIndexOfFinalPart, "Enqueue", "offer"))
                return;
            if (MethodCallReplacer.Replace(ref csLine, startIndexOfFinalPart, "Dequeue", "poll"))
                return;
        }

        /// <summary>
        /// Min and Max are properties in C#, so they become the calls first() and last() in Java.
        /// Reverse() is handled separately, by replacing a whole range of the line.
        /// </summary>
        public static void ConvertSortedSetMethodCalls(ref string csLine, string finalPart, ref int startIndexOfCollectionObject, ref int startIndexOfFinalPart, string typeName)
        {
            if (ConvertAnythingMappedMethodCalls(ref csLine, finalPart, ref startIndexOfCollectionObject, ref startIndexOfFinalPart, typeName))
                return;
            if (MethodCallReplacer.Replace(ref csLine, startIndexOfFinalPart, "Min", "first()"))
                return;
            if (MethodCallReplacer.Replace(ref csLine, startIndexOfFinalPart, "Max", "last()"))
                return;

            // "set.Reverse()" becomes "set.descendingSet()", spanning from the object to the
            // first ")" after it.
            if (startIndexOfFinalPart < csLine.Length && CSharpHelperFunctions.FixedStringEquals(csLine, startIndexOfFinalPart, ".Reverse()", false, true, true))
            {
                // This finds the first ')' after the object, which is the close of "Reverse()".
                // For "s.Reverse()" with the object at 0, endIndex is 10, so 11 characters are
                // replaced with "s.descendingSet()".
                int endIndex = csLine.IndexOf(')', startIndexOfFinalPart);
                csLine = CSharpHelperFunctions.ReplaceRangeOfCode(csLine, startIndexOfCollectionObject, endIndex + 1 - startIndexOfCollectionObject, finalPart + ".descendingSet()");
            }
        }

        /// <summary>
        /// Converts list members after the shared mappings have been tried. Insert and InsertItem
        /// map to add, because Java's add(index, element) takes the index first, as Insert does.
        /// RemoveAt maps to remove, which in Java's List removes by index when given an int.
        /// </summary>
        public static void ConvertListMethodCalls(ref string csLine, string finalPart, ref int startIndexOfCollectionObject, ref int startIndexOfFinalPart, string typeName)
        {
            if (ConvertAnythingMappedMethodCalls(ref csLine, finalPart, ref startIndexOfCollectionObject, ref startIndexOfFinalPart, typeName))
                return;
            if (MethodCallReplacer.ReplaceWithArgumentCount(ref csLine, startIndexOfFinalPart, "SequenceEqual", "equals", 1))
            {
                StatisticsTracker.Increment(StatisticsItem.ListEqualsNotIdenticalToSequenceEqual);
                return;
            }
            if (MethodCallReplacer.Replace(ref csLine, startIndexOfFinalPart, "ClearItems", "clear"))
                return;
            if (MethodCallReplacer.Replace(ref csLine, startIndexOfFinalPart, "IndexOf", "indexOf"))
                return;
            if (MethodCallReplacer.Replace(ref csLine, startIndexOfFinalPart, "Insert", "add") || MethodCallReplacer.Replace(ref csLine, startIndexOfFinalPart, "InsertItem", "add"))
                return;
            if (MethodCallReplacer.Replace(ref csLine, startIndexOfFinalPart, "RemoveAt", "remove"))
                return;
            MethodCallReplacer.Replace(ref csLine, startIndexOfFinalPart, "RemoveItem", "remove");
        }

        /// <summary>
        /// Works from the end of the object rather than from the final-part indexes. The listed
        /// calls depend on enumeration order, and that order differs: a C# Stack enumerates from
        /// the top, while a Java Stack enumerates from the bottom. These calls are left unconverted
        /// and counted, and the method returns before any rename is tried.
        /// </summary>
        public static void ConvertStackMethodCalls(ref string csLine, int endIndexOfCollectionObject)
        {
            if (endIndexOfCollectionObject < csLine.Length)
            {
                if (CSharpHelperFunctions.FixedStringEquals(csLine, endIndexOfCollectionObject, ".ToArray(", false, true, true) ||
                    CSharpHelperFunctions.FixedStringEquals(csLine, endIndexOfCollectionObject, ".GetEnumerator(", false, true, true) ||
                    CSharpHelperFunctions.FixedStringEquals(csLine, endIndexOfCollectionObject, ".Reverse(", false, true, true) ||
                    CSharpHelperFunctions.FixedStringEquals(csLine, endIndexOfCollectionObject, ".ElementAt(", false, true, true) ||
                    CSharpHelperFunctions.FixedStringEquals(csLine, endIndexOfCollectionObject, ".ElementAtOrDefault(", false, true, true) ||
                    CSharpHelperFunctions.FixedStringEquals(csLine, endIndexOfCollectionObject, ".First(", false, true, true) ||
                    CSharpHelperFunctions.FixedStringEquals(csLine, endIndexOfCollectionObject, ".FirstOrDefault(", false, true, true) ||
                    CSharpHelperFunctions.FixedStringEquals(csLine, endIndexOfCollectionObject, ".Last(", false, true, true) ||
                    CSharpHelperFunctions.FixedStringEquals(csLine, endIndexOfCollectionObject, ".LastOrDefault(", false, true, true) ||
                    CSharpHelperFunctions.FixedStringEquals(csLine, endIndexOfCollectionObject, ".ToList(", false, true, true))
                {
                    StatisticsTracker.Increment(StatisticsItem.StackIndexing);
                    return;
                }
            }

            if (MethodCallReplacer.ReplaceWithArgumentCount(ref csLine, endIndexOfCollectionObject, "SequenceEqual", "equals", 1))
            {
                StatisticsTracker.Increment(StatisticsItem.ListEqualsNotIdenticalToSequenceEqual);
                return;
            }
            if (MethodCallReplacer.Replace(ref csLine, endIndexOfCollectionObject, "Peek", "peek"))
                return;
            if (MethodCallReplacer.Replace(ref csLine, endIndexOfCollectionObject, "Pop", "pop"))
                return;
            if (MethodCallReplacer.Replace(ref csLine, endIndexOfCollectionObject, "Push", "push"))
                return;
            // "Count == 0" is tried before plain Count, so the longer pattern gets the first
            // chance to match. For example, "s.Count == 0" becomes "s.empty()".
            if (MethodCallReplacer.Replace(ref csLine, endIndexOfCollectionObject, "Count == 0", "empty()"))
                return;
            if (MethodCallReplacer.Replace(ref csLine, endIndexOfCollectionObject, "Count", "size()"))
                return;
            if (MethodCallReplacer.Replace(ref csLine, endIndexOfCollectionObject, "Clear", "clear"))
                return;
            MethodCallReplacer.Replace(ref csLine, endIndexOfCollectionObject, "Contains", "contains");
        }

        /// <summary>
        /// Never changes csLine. It only counts MoveNext and Current accesses found directly after
        /// the object, and leaves them for conversion elsewhere.
        /// </summary>
        public static void ConvertIteratorMethodCalls(ref string csLine, int endIndexOfCollectionObject)
        {
            if (endIndexOfCollectionObject < csLine.Length)
            {
                if (CSharpHelperFunctions.FixedStringEquals(csLine, endIndexOfCollectionObject, ".MoveNext()", false, true, true) ||
                    CSharpHelperFunctions.FixedStringEquals(csLine, endIndexOfCollectionObject, ".Current", false, true, true))
                {
                    StatisticsTracker.Increment(StatisticsItem.IteratorsOnlyConvertedWithinLoopContexts);
                    return;
                }
            }
        }

        /// <summary>
        /// Key and Value become getKey() and getValue(). The generic argument matching the accessed
        /// member is then taken from typeName (index 0 for the key, index 1 for the value) and
        /// passed to ConvertAnythingMappedArguments. This lets any further member access be mapped
        /// for that element type.
        /// </summary>
        public static void ConvertKeyValuePairMethodCalls(ref string csLine, int startIndexOfCollectionObject, int startIndexOfFinalPart, string typeName)
        {
            if (MethodCallReplacer.Replace(ref csLine, startIndexOfFinalPart, "Key", "getKey()"))
            {
                string keyType = GenericTypeHelper.GetTypeArgument(typeName, 0);
                ConvertAnythingMappedArguments(ref csLine, keyType, ref startIndexOfCollectionObject, startIndexOfFinalPart);
                return;
            }
            if (MethodCallReplacer.Replace(ref csLine, startIndexOfFinalPart, "Value", "getValue()"))
            {
                string valueType = GenericTypeHelper.GetTypeArgument(typeName, 1);
                ConvertAnythingMappedArguments(ref csLine, valueType, ref startIndexOfCollectionObject, startIndexOfFinalPart);
                return;
            }
        }

        /// <summary>
        /// Dictionary conversion. Add( becomes put( before the shared mappings are tried. For keyed
        /// collections, Contains becomes containsKey before the shared mappings as well. The
        /// remaining patterns run only if no shared mapping applied, and the first that matches
        /// ends the method.
        /// </summary>
        public static void ConvertDictionaryMethodCalls(ref string csLine, string finalPart, ref int startIndexOfCollectionObject, ref int startIndexOfFinalPart, bool isConcurrentDictionary, bool dictionaryIsKeyedCollection, string typeName)
        {
            if (MethodCallReplacer.Replace(ref csLine, startIndexOfFinalPart, "Add(", "put("))
                return;

            if (dictionaryIsKeyedCollection && MethodCallReplacer.Replace(ref csLine, startIndexOfFinalPart, "Contains", "containsKey"))
                return;

            if (ConvertAnythingMappedMethodCalls(ref csLine, finalPart, ref startIndexOfCollectionObject, ref startIndexOfFinalPart, typeName))
                return;

            if (MethodCallReplacer.Replace(ref csLine, startIndexOfFinalPart, "ContainsKey", "containsKey"))
                return;
            if (MethodCallReplacer.Replace(ref csLine, startIndexOfFinalPart, "ContainsValue", "containsValue"))
                return;

            // Enumerating a dictionary yields pairs, so "d.GetEnumerator()" becomes
            // "d.entrySet().iterator()".
            if (MethodCallReplacer.Replace(ref csLine, startIndexOfFinalPart, "GetEnumerator()", "entrySet().iterator()"))
                return;

            // Matches either the C# property or an already converted getValues(). The follow-up
            // replacements then act on the new text, so "d.Values.Count" ends up as
            // "d.values().size()". Keys is handled the same way below.
            if (MethodCallReplacer.Replace(ref csLine, startIndexOfFinalPart, "Values", "values()") || MethodCallReplacer.Replace(ref csLine, startIndexOfFinalPart, "getValues()", "values()"))
            {
                MethodCallReplacer.Replace(ref csLine, startIndexOfFinalPart, "values().GetEnumerator()", "values().iterator()");
                MethodCallReplacer.Replace(ref csLine, startIndexOfFinalPart, "values().Count", "values().size()");
                return;
            }
            if (MethodCallReplacer.Replace(ref csLine, startIndexOfFinalPart, "Keys", "keySet()") || MethodCallReplacer.Replace(ref csLine, startIndexOfFinalPart, "getKeys()", "keySet()"))
            {
                MethodCallReplacer.Replace(ref csLine, startIndexOfFinalPart, "keySet().GetEnumerator()", "keySet().iterator()");
                MethodCallReplacer.Replace(ref csLine, startIndexOfFinalPart, "keySet().Count", "keySet().size()");
                return;
            }

            if (MethodCallReplacer.Replace(ref csLine, startIndexOfFinalPart, "set(", "put("))
                return;

            // The ConcurrentDictionary-only members are checked only when a '.' directly follows
            // the object.
            if (isConcurrentDictionary && startIndexOfFinalPart < csLine.Length && csLine[startIndexOfFinalPart] == '.')
            {
                if (MethodCallReplacer.Replace(ref csLine, startIndexOfFinalPart, "IsEmpty", "isEmpty()"))
                    return;
                // GetOrAdd is mapped to putIfAbsent only when it has exactly two arguments.
                if (MethodCallReplacer.ReplaceWithArgumentCount(ref csLine, startIndexOfFinalPart, "GetOrAdd", "putIfAbsent", 2))
                    return;

                // These members have no single matching ConcurrentHashMap call. They stay
                // unchanged, are counted, and the method returns before the general TryGetValue
                // rewrite below can touch them.
                if (CSharpHelperFunctions.FixedStringEquals(csLine, startIndexOfFinalPart, ".AddOrUpdate(", false, true, true) ||
                    CSharpHelperFunctions.FixedStringEquals(csLine, startIndexOfFinalPart, ".TryAdd(", false, true, true) ||
                    CSharpHelperFunctions.FixedStringEquals(csLine, startIndexOfFinalPart, ".TryGetValue(", false, true, true) ||
                    CSharpHelperFunctions.FixedStringEquals(csLine, startIndexOfFinalPart, ".TryRemove(", false, true, true) ||
                    CSharpHelperFunctions.FixedStringEquals(csLine, startIndexOfFinalPart, ".TryUpdate(", false, true, true))
                {
                    StatisticsTracker.Increment(StatisticsItem.NoJavaConcurrentHashMapMethodEquivalent);
                    return;
                }
            }
            // Rewrites TryGetValue(key, out v) when it has exactly two arguments and the second
            // names a variable. In every other case the line is left alone, but the method still
            // returns.
            if (startIndexOfFinalPart < csLine.Length && CSharpHelperFunctions.FixedStringEquals(csLine, startIndexOfFinalPart, ".TryGetValue(", false, true, true))
            {
                int openParenIndex = csLine.IndexOf('(', startIndexOfFinalPart);
                int closeParenIndex = ParenthesesHelper.GetCloseFromOpenParenthesesIndex(csLine, openParenIndex);
                if (closeParenIndex > -1)
                {
                    string argText = ParenthesesHelper.GetTextWithinCSParentheses(csLine, openParenIndex, closeParenIndex);
                    if (argText.Length > 0)
                    {
                        string[] args = CSharpHelperFunctions.SplitArguments(argText, ',', false);
                        if (args.Length == 2)
                        {
                            string arg1 = args[0].Trim();
                            string arg2 = args[1].Trim();
                            string arg2VarName;
                            // VB source has no out keyword, so the argument is used as is. C#
                            // source needs the "out " prefix, which is stripped off. Anything else
                            // yields an empty name, and no rewrite happens.
                            if (App.IsVBSource)
                                arg2VarName = arg2;
                            else if (CodeStringFunctions.StartsWithText(arg2, "out "))
                                arg2VarName = arg2.Substring("out".Length + 1);
                            else
                                arg2VarName = "";
                            if (arg2VarName.Length > 0)
                            {
                                string conditionText;
                                // When the line begins with the call, its boolean result is
                                // unused. "d.TryGetValue(k, out v);" then becomes "v = d.get(k);",
                                // and both indexes shift right by the length of "v = ", which is
                                // 4.
                                if (CSharpHelperFunctions.FixedStringEquals(csLine, 0, finalPart + ".TryGetValue(", true, true, true))
                                {
                                    conditionText = arg2VarName + " = " + finalPart + ".get(" + arg1 + ")";
                                    csLine = CSharpHelperFunctions.ReplaceRangeOfCode(csLine, startIndexOfCollectionObject, closeParenIndex + 1 - startIndexOfCollectionObject, conditionText);
                                    startIndexOfCollectionObject += (arg2VarName + " = ").Length;
                                    startIndexOfFinalPart += (arg2VarName + " = ").Length;
                                }
                                else
                                {
                                    // Inside a larger expression, the assignment is embedded so
                                    // that v is filled as a side effect while the whole expression
                                    // stays boolean. For example, "if (d.TryGetValue(k, out v))"
                                    // becomes "if (d.containsKey(k) && (v = d.get(k)) == v)".
                                    conditionText = finalPart + ".containsKey(" + arg1 + ") && (" + arg2VarName + " = " + finalPart + ".get(" + arg1 + ")) == " + arg2VarName;
                                    // Extra parentheses are added unless the call is already
                                    // directly enclosed by '(' and ')'. This keeps the && from
                                    // binding with neighbouring operators. When they are added,
                                    // both indexes move right by 1 for the new '('.
                                    if (startIndexOfCollectionObject <= 0 || csLine[startIndexOfCollectionObject - 1] != '(' || closeParenIndex + 1 >= csLine.Length || csLine[closeParenIndex + 1] != ')')
                                    {
                                        conditionText = "(" + conditionText + ")";
                                        csLine = CSharpHelperFunctions.ReplaceRangeOfCode(csLine, startIndexOfCollectionObject, closeParenIndex + 1 - startIndexOfCollectionObject, conditionText);
                                        startIndexOfCollectionObject++;
                                        startIndexOfFinalPart++;
                                    }
                                    else
                                    {
                                        csLine = CSharpHelperFunctions.ReplaceRangeOfCode(csLine, startIndexOfCollectionObject, closeParenIndex + 1 - startIndexOfCollectionObject, conditionText);
                                    }
                                }
                            }
                        }
                    }
                }
                return;
            }
        }

        /// <summary>
        /// Does two separate jobs. First, if a primitive cast sits immediately before the object or
        /// opens the object's text, the primitive type name is swapped for the name from
        /// TypeConversions.GetWrapperTypeName. Second, a line that is only a Monitor Wait, Pulse or
        /// PulseAll call becomes a method call on the lock object.
        /// </summary>
        public static void ConvertCastAndMonitorMethodCalls(ref string csLine, bool isWithinExpression, ref int startIndexOfCollectionObject, ref int startIndexOfFinalPart)
        {
            // Trailing whitespace is trimmed, so a cast written as "(int) x" is still detected.
            string textBeforeObject = csLine.Substring(0, startIndexOfCollectionObject).TrimEnd(System.Array.Empty<char>());
            bool castPrecedesObject;
            if (CodeStringFunctions.EndsWithChar(textBeforeObject, ')'))
            {
                castPrecedesObject = CodeStringFunctions.EndsWithText(textBeforeObject, "(boolean)")
                    || CodeStringFunctions.EndsWithText(textBeforeObject, "(byte)")
                    || CodeStringFunctions.EndsWithText(textBeforeObject, "(char)")
                    || CodeStringFunctions.EndsWithText(textBeforeObject, "(double)")
                    || CodeStringFunctions.EndsWithText(textBeforeObject, "(float)")
                    || CodeStringFunctions.EndsWithText(textBeforeObject, "(int)")
                    || CodeStringFunctions.EndsWithText(textBeforeObject, "(long)")
                    || CodeStringFunctions.EndsWithText(textBeforeObject, "(short)");
            }
            else
                castPrecedesObject = false;

            bool castStartsObject;
            if (castPrecedesObject)
                castStartsObject = false;
            else
            {
                string textFromObject = csLine.Substring(startIndexOfCollectionObject);
                if (CodeStringFunctions.StartsWithChar(textFromObject, '('))
                {
                    castStartsObject = CodeStringFunctions.StartsWithText(textFromObject, "(boolean)")
                        || CodeStringFunctions.StartsWithText(textFromObject, "(byte)")
                        || CodeStringFunctions.StartsWithText(textFromObject, "(char)")
                        || CodeStringFunctions.StartsWithText(textFromObject, "(double)")
                        || CodeStringFunctions.StartsWithText(textFromObject, "(float)")
                        || CodeStringFunctions.StartsWithText(textFromObject, "(int)")
                        || CodeStringFunctions.StartsWithText(textFromObject, "(long)")
                        || CodeStringFunctions.StartsWithText(textFromObject, "(short)");
                }
                else
                    castStartsObject = false;
            }

            if (castStartsObject | castPrecedesObject)
            {
                int openParenIndex;
                int closeParenIndex;
                if (castStartsObject)
                {
                    openParenIndex = csLine.IndexOf('(', startIndexOfCollectionObject);
                    closeParenIndex = ParenthesesHelper.GetCloseFromOpenParenthesesIndex(csLine, openParenIndex);
                }
                else
                {
                    // For a cast before the object, the last ')' at or before the object's start
                    // closes the cast, and its matching '(' is then looked up.
                    closeParenIndex = csLine.LastIndexOf(')', startIndexOfCollectionObject);
                    openParenIndex = ParenthesesHelper.GetOpenFromCloseParenthesesIndex(csLine, closeParenIndex);
                }
                // Takes the type name between the cast's parentheses, for example "int" from
                // "(int)". For VB source, the wrapper name gets the fixed prefix shown.
                string primitiveType = csLine.Substring(openParenIndex + 1, closeParenIndex - openParenIndex - 1).Trim();
                string wrapperType;
                if (App.IsVBSource)
                    wrapperType = "TangibleTempFlag_" + TypeConversions.GetWrapperTypeName(primitiveType);
                else
                    wrapperType = TypeConversions.GetWrapperTypeName(primitiveType);
                csLine = CSharpHelperFunctions.ReplaceRangeOfCode(csLine, openParenIndex, 1 + closeParenIndex - openParenIndex, "(" + wrapperType + ")");
                int previousStartIndex = startIndexOfCollectionObject;
                // Both indexes move by the change in length of the type name. If the wrapper name
                // is 4 characters longer than the primitive name, both shift right by 4.
                startIndexOfCollectionObject += wrapperType.Length - primitiveType.Length;
                startIndexOfFinalPart += startIndexOfCollectionObject - previousStartIndex;
                return;
            }

            // The Monitor rewrite runs only for a standalone statement whose object lies inside
            // round parentheses, and only when the closing parenthesis ends the line, optionally
            // followed by ';'.
            if (csLine.Contains("Monitor.") && !isWithinExpression && ParenthesesHelper.IsWithinParentheses(csLine, startIndexOfCollectionObject, ParenthesesType.Round))
            {
                int openParenIndex = ParenthesesHelper.GetEnclosingOpenParenthesesIndex(csLine, startIndexOfCollectionObject, ParenthesesType.Round);
                if (openParenIndex > -1)
                {
                    int closeParenIndex = ParenthesesHelper.GetCloseFromOpenParenthesesIndex(csLine, openParenIndex);
                    if (closeParenIndex == csLine.Length - 1 || (closeParenIndex == csLine.Length - 2 && csLine[csLine.Length - 1] == ';'))
                    {
                        string argText = ParenthesesHelper.GetTextWithinCSParentheses(csLine, openParenIndex, closeParenIndex);
                        if (argText.Length > 0)
                        {
                            string compactLine = CodeStringFunctions.RemoveWhiteSpace(csLine.Trim().TrimEnd(new char[] {';'}));
                            string compactArgs = CodeStringFunctions.RemoveWhiteSpace(argText);
                            // The whitespace-free line must equal the whole call, with or without
                            // the namespace, so a Monitor call inside other code is never
                            // rewritten. "Monitor.Wait(o)" becomes "o.wait()", and
                            // "Monitor.Wait(o, t)" becomes "o.wait(t)".
                            if (compactLine == "System.Threading.Monitor.Wait(" + compactArgs + ")" || compactLine == "Monitor.Wait(" + compactArgs + ")")
                            {
                                string[] args = CSharpHelperFunctions.SplitArguments(argText, ',', false);
                                if (args.Length == 1)
                                    csLine = CSharpHelperFunctions.GetLeadingWhiteSpace(csLine) + argText + ".wait()";
                                else
                                    csLine = CSharpHelperFunctions.GetLeadingWhiteSpace(csLine) + args[0].Trim() + ".wait(" + args[1].Trim() + ")";
                            }
                            else if (IdentifierHelper.IsIdentifier(argText))
                            {
                                // Pulse and PulseAll are rewritten only when the argument is a
                                // plain identifier. They become notify() and notifyAll() on that
                                // object.
                                if (compactLine == "System.Threading.Monitor.Pulse(" + compactArgs + ")" || compactLine == "Monitor.Pulse(" + compactArgs + ")")
                                    csLine = CSharpHelperFunctions.GetLeadingWhiteSpace(csLine) + argText + ".notify()";
                                else if (compactLine == "System.Threading.Monitor.PulseAll(" + compactArgs + ")" || compactLine == "Monitor.PulseAll(" + compactArgs + ")")
                                    csLine = CSharpHelperFunctions.GetLeadingWhiteSpace(csLine) + argText + ".notifyAll()";
                            }
                            // C# output needs a terminating semicolon, which the rebuilt line
                            // lacks. VB source gets none.
                            if (!App.IsVBSource && !CodeStringFunctions.EndsWithChar(csLine, ';'))
                                csLine += ";";
                        }
                    }
                }
            }
        }

        public static void ConvertAnyRandomNumberMethodCalls(ref string csLine, int startIndexOfFinalPart)
        {
            string csArgText;
            if (MethodCallReplacer.Replace(ref csLine, startIndexOfFinalPart, "Next", "nextInt") || (App.IsCSharpSource && MethodCallReplacer.Replace(ref csLine, startIndexOfFinalPart, "@Next", "nextInt")))
            {
                int openParenIndex = csLine.IndexOf('(', startIndexOfFinalPart);
                int closeParenIndex = ParenthesesHelper.GetCloseFromOpenParenthesesIndex(csLine, openParenIndex);
                if (closeParenIndex > -1)
                {
                    csArgText = ParenthesesHelper.GetTextWithinCSParentheses(csLine, openParenIndex, closeParenIndex);
                    if (csArgText.Length > 0)
                    {
                        string[] csArgs = CSharpHelperFunctions.SplitArguments(csArgText, ',', false);
                        if (csArgs.Length == 2)
                        {
                            if (csArgs[0].Trim().Equals("0"))
                            {
                                string csSecondArg = csArgs[1].Trim();
                                // Only the text inside the parentheses is replaced, so
                                // "r.nextInt(0, 10)" becomes "r.nextInt(10)". A nonzero lower
                                // bound is only counted and the arguments stay as they are.
                                csLine = CSharpHelperFunctions.ReplaceRangeOfCode(csLine, openParenIndex + 1, closeParenIndex - openParenIndex - 1, csSecondArg);
                                return;
                            }
                            else
                            {
                                StatisticsTracker.Increment(StatisticsItem.NoJavaTwoArgumentVersionOfRandomNextInt);
                            }
                        }
                    }
                }
                // This return runs whenever the Next replacement matched, whether or not its
                // arguments were rewritten, so the NextDouble and NextBytes checks are skipped.
                return;
            }
            if (MethodCallReplacer.Replace(ref csLine, startIndexOfFinalPart, "NextDouble", "nextDouble"))
                return;
            if (MethodCallReplacer.Replace(ref csLine, startIndexOfFinalPart, "NextBytes", "nextBytes"))
                return;
        }

        /// <summary>
        /// Works in three stages. First, a Floor, Ceiling or Truncate call whose sole argument is
        /// the object becomes setScale. Second, if a value is being assigned to the object, a
        /// literal value is wrapped in a BigDecimal constructor. Third, when nothing was assigned
        /// and no setter is involved, the mapped methods, operators and comparisons are converted.
        /// </summary>
        public static void ConvertBigDecimalMethodCalls(ref string csLine, string finalPart, bool mayBeSetterCall, ref int startIndexOfCollectionObject, ref int startIndexOfFinalPart)
        {
            // Tests that the object is the only argument of a call: the next non-space character
            // after it is ')' and the previous one before it is '('.
            if (startIndexOfFinalPart < csLine.Length
                && CSharpHelperFunctions.GetNextNonSpaceChar(csLine, startIndexOfFinalPart) == ')'
                && startIndexOfCollectionObject > 0
                && CSharpHelperFunctions.GetPreviousNonSpaceChar(csLine, startIndexOfCollectionObject - 1) == '(')
            {
                int openParenIndex = csLine.LastIndexOf('(', startIndexOfCollectionObject);
                int closeParenIndex = csLine.IndexOf(')', startIndexOfFinalPart);
                // Reads the identifier ending just before '('. "java.math.BigDecimal.Floor(d)"
                // becomes "d.setScale(0, RoundingMode.FLOOR)". Truncate maps to DOWN, which rounds
                // toward zero.
                string methodName = IdentifierHelper.GetIdentifierEndingAt(csLine, openParenIndex - 1);
                string roundingMode;
                if (methodName == "java.math.BigDecimal.Floor")
                    roundingMode = "FLOOR";
                else if (methodName == "java.math.BigDecimal.Ceiling")
                    roundingMode = "CEILING";
                else if (methodName == "java.math.BigDecimal.Truncate")
                    roundingMode = "DOWN";
                else
                    roundingMode = "";
                if (roundingMode.Length > 0)
                {
                    int startIndexOfMethodName = CodeStringFunctions.LastIndexOfText(csLine, methodName, openParenIndex);
                    csLine = CSharpHelperFunctions.ReplaceRangeOfCode(csLine, startIndexOfMethodName, 1 + closeParenIndex - startIndexOfMethodName, finalPart + ".setScale(0, RoundingMode." + roundingMode + ")");
                    // The object now begins where the method name began, so both indexes are reset
                    // from that point.
                    startIndexOfCollectionObject = startIndexOfMethodName;
                    startIndexOfFinalPart = startIndexOfCollectionObject + finalPart.Length;
                    return;
                }
            }

            // A setter is assumed when mayBeSetterCall holds and finalPart starts with "set", or
            // whenever finalPart contains ".set". The assigned value is then the text inside the
            // line's last pair of parentheses.
            bool isSetterCall = (mayBeSetterCall && CodeStringFunctions.StartsWithText(finalPart, "set")) || finalPart.Contains(".set");
            string assignedText = "";
            int assignedTextIndex = -1;
            if (isSetterCall)
            {
                int closeParenIndex = csLine.LastIndexOf(')');
                int openParenIndex = ParenthesesHelper.GetOpenFromCloseParenthesesIndex(csLine, closeParenIndex);
                if (openParenIndex > -1)
                {
                    assignedText = ParenthesesHelper.GetTextBetweenParentheses(csLine, openParenIndex, closeParenIndex);
                    assignedTextIndex = CodeStringFunctions.IndexOfText(csLine, assignedText, openParenIndex);
                }
            }
            else
            {
                // Compound assignment is expanded first. The right-hand side is then taken only
                // when " = " directly follows the object.
                ExpressionHelper.ExpandCompoundAssignment(ref csLine, finalPart);
                if (CSharpHelperFunctions.FixedStringEquals(csLine, startIndexOfFinalPart, " = ", false, true, true))
                {
                    int equalsIndex = csLine.IndexOf('=', startIndexOfFinalPart);
                    assignedText = ExpressionHelper.GetRightSideExpression(csLine, equalsIndex, ExpressionBoundary.None).Trim();
                    assignedTextIndex = CodeStringFunctions.IndexOfText(csLine, assignedText, equalsIndex);
                }
            }

            if (assignedTextIndex > -1)
            {
                bool isLiteral = false;
                bool isNumber = false;
                string bigText = assignedText;
                // A value counts as a literal if it is a string literal, a numeric literal, or a
                // numeric literal with a type suffix. The suffix is the last character, and it is
                // dropped, so "0.1m" gives "0.1".
                if (LiteralHelper.IsStringLiteral(assignedText))
                {
                    isLiteral = true;
                }
                else if (NumericLiterals.IsNumericLiteral(assignedText))
                {
                    isNumber = true;
                    isLiteral = true;
                }
                else if (NumericLiterals.HasTypeSuffix(assignedText) && NumericLiterals.IsNumericLiteral(assignedText.Substring(0, assignedText.Length - 1)))
                {
                    isNumber = true;
                    isLiteral = true;
                    bigText = assignedText.Substring(0, assignedText.Length - 1);
                }
                if (isLiteral)
                {
                    // A number is passed as a string so the BigDecimal constructor gets its exact
                    // value, as decimal values are wrapped elsewhere: 0.1m becomes "0.1".
                    if (isNumber)
                        bigText = "\"" + bigText + "\"";
                    // "x = 5" becomes "x = new java.math.BigDecimal(\"5\")". A string literal is
                    // passed through unchanged, without added quotes.
                    csLine = CSharpHelperFunctions.ReplaceRangeOfCode(csLine, assignedTextIndex, assignedText.Length, "new java.math.BigDecimal(" + bigText + ")");
                }
                // Returns whenever an assigned value was found, even one that is not a literal, so
                // the operator and comparison conversions never run on assignments.
                return;
            }

            if (!isSetterCall)
            {
                int mappingIndex = 0;
                // _g1404 is passed as the mapping table, and the mapping index starts at 0.
                // Comparisons are converted only if ConvertBigNumberOperators reports no change.
                MethodMappings.ConvertMappedMethodCalls(ref csLine, finalPart, "", _g1404, null, ref mappingIndex, ref startIndexOfCollectionObject, ref startIndexOfFinalPart);
                if (TypeConversions.ConvertBigNumberOperators(ref csLine, finalPart, BigNumberKind.Decimal, false, ref startIndexOfCollectionObject, ref startIndexOfFinalPart))
                    return;
                TypeConversions.ConvertBigNumberComparisons(ref csLine, finalPart, BigNumberKind.Decimal, startIndexOfCollectionObject, startIndexOfFinalPart);
                return;
            }
        }

        /// <summary>
        /// Mirrors the BigDecimal method without the rounding step. Zero-argument ToByteArray and
        /// ToString are renamed first. After that, only string literals are wrapped, using the
        /// BigInteger constructor, and _g1405 is passed as the mapping table.
        /// </summary>
        public static void ConvertBigIntegerMethodCalls(ref string csLine, string finalPart, bool mayBeSetterCall, ref int startIndexOfCollectionObject, ref int startIndexOfFinalPart)
        {
            string assignedText = "";
            int assignedTextIndex = -1;
            if (MethodCallReplacer.ReplaceWithArgumentCount(ref csLine, startIndexOfFinalPart, "ToByteArray", "toByteArray", 0))
                return;

            if (MethodCallReplacer.ReplaceWithArgumentCount(ref csLine, startIndexOfFinalPart, "ToString", "toString", 0))
                return;

            bool isSetterCall = (mayBeSetterCall && CodeStringFunctions.StartsWithText(finalPart, "set")) || finalPart.Contains(".set");
            if (isSetterCall)
            {
                int closeParenIndex = csLine.LastIndexOf(')');
                int openParenIndex = ParenthesesHelper.GetOpenFromCloseParenthesesIndex(csLine, closeParenIndex);
                if (openParenIndex > -1)
                {
                    assignedText = ParenthesesHelper.GetTextBetweenParentheses(csLine, openParenIndex, closeParenIndex);
                    assignedTextIndex = CodeStringFunctions.IndexOfText(csLine, assignedText, openParenIndex);
                }
            }
            else
            {
                ExpressionHelper.ExpandCompoundAssignment(ref csLine, finalPart);
                if (CSharpHelperFunctions.FixedStringEquals(csLine, startIndexOfFinalPart, " = ", false, true, true))
                {
                    int equalsIndex = csLine.IndexOf('=', startIndexOfFinalPart);
                    assignedText = ExpressionHelper.GetRightSideExpression(csLine, equalsIndex, ExpressionBoundary.None).Trim();
                    assignedTextIndex = CodeStringFunctions.IndexOfText(csLine, assignedText, equalsIndex);
                }
            }

            if (assignedTextIndex > -1)
            {
                if (LiteralHelper.IsStringLiteral(assignedText))
                {
                    // For VB source, an '@' directly after the string literal is removed before
                    // the literal is wrapped.
                    if (App.IsVBSource
                        && assignedTextIndex + assignedText.Length < csLine.Length
                        && csLine[assignedTextIndex + assignedText.Length] == '@')
                    {
                        csLine = csLine.Remove(assignedTextIndex + assignedText.Length, 1);
                    }
                    csLine = CSharpHelperFunctions.ReplaceRangeOfCode(csLine, assignedTextIndex, assignedText.Length, "new java.math.BigInteger(" + assignedText + ")");
                }
                return;
            }

            if (!isSetterCall)
            {
                int mappingIndex = 0;
                MethodMappings.ConvertMappedMethodCalls(ref csLine, finalPart, "", _g1405, null, ref mappingIndex, ref startIndexOfCollectionObject, ref startIndexOfFinalPart);
                if (TypeConversions.ConvertBigNumberOperators(ref csLine, finalPart, BigNumberKind.None, false, ref startIndexOfCollectionObject, ref startIndexOfFinalPart))
                    return;
                TypeConversions.ConvertBigNumberComparisons(ref csLine, finalPart, BigNumberKind.None, startIndexOfCollectionObject, startIndexOfFinalPart);
                return;
            }
        }

        /// <summary>
        /// Requires a '.' right after the object and at least one more character after that, so
        /// that a method name can be read.
        /// </summary>
        public static void ConvertBitArrayMethodCalls(ref string csLine, string finalPart, ref int startIndexOfCollectionObject, ref int startIndexOfFinalPart)
        {
            if (startIndexOfFinalPart >= csLine.Length - 1)
                return;
            if (csLine[startIndexOfFinalPart] != '.')
                return;

            int startIndexOfMethod = startIndexOfFinalPart + 1;
            string methodName = IdentifierHelper.GetVarIdentifier(csLine, startIndexOfMethod);
            if (methodName.Length == 0)
                return;

            // Java's BitSet and, or and xor change the set in place and return void. The rewrite
            // therefore applies only when the line is the call itself or assigns the result back
            // to the same object. "b = b.And(c)" becomes "b.and(c);". The '@' is trimmed and the
            // name is lowercased.
            if (methodName == "And" || methodName == "Or" || methodName == "Xor" || (App.IsCSharpSource && (methodName == "@And" || methodName == "@Or" || methodName == "@Xor")))
            {
                if (CodeStringFunctions.StartsWithText(CodeStringFunctions.RemoveWhiteSpace(csLine), finalPart + "." + methodName + "(")
                    || CodeStringFunctions.StartsWithText(CodeStringFunctions.RemoveWhiteSpace(csLine), finalPart + "=" + finalPart + "." + methodName + "("))
                {
                    int openParenIndex = csLine.IndexOf('(', startIndexOfFinalPart);
                    string argText = ParenthesesHelper.GetTextWithinCSParentheses(csLine, openParenIndex);
                    if (argText.Length > 0)
                    {
                        string[] args = CSharpHelperFunctions.SplitArguments(argText, ',', false);
                        if (args.Length == 1)
                        {
                            csLine = CSharpHelperFunctions.GetLeadingWhiteSpace(csLine) + finalPart + "." + methodName.TrimStart(new char[] {'@'}).ToLower() + "(" + argText + ");";
                            // The line was rebuilt, so both indexes are recomputed by finding the
                            // object identifier in the new text.
                            startIndexOfCollectionObject = CSharpHelperFunctions.IndexOfIdentifier(csLine, finalPart, 0, true);
                            startIndexOfFinalPart = startIndexOfCollectionObject + finalPart.Length;
                        }
                    }
                }
                return;
            }
            if (methodName == "Get" || (App.IsCSharpSource && methodName == "@Get"))
            {
                MethodCallReplacer.ReplaceWithArgumentCount(ref csLine, startIndexOfFinalPart, methodName, "get", 1);
                return;
            }
            if (methodName == "Not" || (App.IsCSharpSource && methodName == "@Not"))
            {
                // Not becomes flip over the whole range, for example "b.flip(0, b.size());". As
                // with And, this applies only when the line is the bare call or assigns it back to
                // the object.
                if (CodeStringFunctions.RemoveWhiteSpace(csLine.TrimStart(System.Array.Empty<char>()).TrimEnd(new char[] {';'})) == finalPart + "." + methodName + "()"
                    || CodeStringFunctions.RemoveWhiteSpace(csLine.TrimStart(System.Array.Empty<char>()).TrimEnd(new char[] {';'})) == finalPart + "=" + finalPart + "." + methodName + "()")
                {
                    csLine = CSharpHelperFunctions.GetLeadingWhiteSpace(csLine) + finalPart + ".flip(0, " + finalPart + ".size());";
                    startIndexOfCollectionObject = CSharpHelperFunctions.IndexOfIdentifier(csLine, finalPart, 0, true);
                    startIndexOfFinalPart = startIndexOfCollectionObject + finalPart.Length;
                }
                return;
            }
            // Set is renamed to set only when it has exactly two arguments.
            if (methodName == "Set" || (App.IsCSharpSource && methodName == "@Set"))
            {
                int openParenIndex = csLine.IndexOf('(', startIndexOfFinalPart);
                string argText = ParenthesesHelper.GetTextWithinCSParentheses(csLine, openParenIndex);
                if (argText.Length > 0)
                {
                    string[] args = CSharpHelperFunctions.SplitArguments(argText, ',', false);
                    if (args.Length == 2)
                    {
                        MethodCallReplacer.ReplaceWithArgumentCount(ref csLine, startIndexOfFinalPart, methodName, "set", 2);
                    }
                }
                return;
            }
            // The replaced range starts at the method name, after the dot. "b.SetAll(false)"
            // becomes "b.clear()", and "b.SetAll(v)" becomes "b.set(0, b.size(), v)". The false
            // test is an exact text match on the untrimmed argument.
            if (methodName == "SetAll")
            {
                int openParenIndex = csLine.IndexOf('(', startIndexOfFinalPart);
                int closeParenIndex = ParenthesesHelper.GetCloseFromOpenParenthesesIndex(csLine, openParenIndex);
                if (closeParenIndex > -1)
                {
                    string argText = ParenthesesHelper.GetTextWithinCSParentheses(csLine, openParenIndex, closeParenIndex);
                    if (argText.Length > 0)
                    {
                        string[] args = CSharpHelperFunctions.SplitArguments(argText, ',', false);
                        if (args.Length == 1)
                        {
                            if (argText.Equals("false"))
                                csLine = CSharpHelperFunctions.ReplaceRangeOfCode(csLine, startIndexOfMethod, 1 + closeParenIndex - startIndexOfMethod, "clear()");
                            else
                                csLine = CSharpHelperFunctions.ReplaceRangeOfCode(csLine, startIndexOfMethod, 1 + closeParenIndex - startIndexOfMethod, "set(0, " + finalPart + ".size(), " + argText + ")");
                        }
                    }
                }
                return;
            }
            // Count is a property in C#, so it becomes the call size().
            if (methodName == "Count")
            {
                MethodCallReplacer.Replace(ref csLine, startIndexOfFinalPart, "Count", "size()");
                return;
            }
        }

        public static void ConvertPickPropertyMethodCalls(ref string csLine, int startIndexOfFinalPart)
        {
            // A SetValue( call after the object is renamed to set(.
            if (MethodCallReplacer.Replace(ref csLine, startIndexOfFinalPart, "SetValue(", "set("))
                return;
        }

        public static void ConvertCOMPropertyMethodCalls(ref string csLine, int startIndexOfFinalPart)
        {
            // An Invoke( call after the object is renamed to newInstance(.
            if (MethodCallReplacer.Replace(ref csLine, startIndexOfFinalPart, "Invoke(", "newInstance("))
                return;
        }
    }
}
