/*
 * Rewrites C# member accesses in one line of source text into Java equivalents. Each method edits
 * the string passed by reference, using character indices that mark either the member-access dot
 * or the variable name's span. ConvertTypeMembers maps reflection Type members to Java Class
 * members. For plural getters it hands the renamed call to ConvertBindingFlagsCall, which can
 * collapse a complete BindingFlags mask into a no-argument declared-member call.
 * ConvertNullableMembers handles HasValue, Value and GetValueOrDefault according to the boxing or
 * Optional options, and otherwise falls through to the shared object converters.
 * ConvertListMembers and ConvertListForEachAndCount turn List members into java.util.List calls,
 * java.util.Collections calls or list helper-class calls, and some of these rewrites also update
 * the ref name indices.
 */
using System;
using System.Collections.Generic;
using System.Linq;

internal static partial class MemberAccessConversion
{

    /// <summary>
    /// Runs after the caller has already renamed the member, and keeps the character at
    /// MemberAccessIndex, so that index is expected to be the dot before the Java name. The call is
    /// rewritten only when its single argument is an '|'-joined mask in which every part is an
    /// accepted flag; anything else leaves Line untouched. On success, everything from just after
    /// the dot through the closing paren becomes NewMethodName plus empty parens, e.g.
    /// t.getMethods(BindingFlags.Public | ...) becomes t.getDeclaredMethods().
    /// </summary>
    private static void ConvertBindingFlagsCall(ref string Line, int MemberAccessIndex, string MethodName, string NewMethodName, bool HandleInstanceFlags)
    {
        // Updates calls to System.Reflection methods getMethods or getFields.

        bool StaticFlagSpecified = false;
        // One latch per accepted flag, each set on the flag's first appearance. A repeated flag
        // then fails its own test and reaches the final return, which cancels the rewrite.
        bool PublicFlagSpecified = false;
        bool NonPublicFlagSpecified = false;
        bool DeclaredOnlyFlagSpecified = false;
        bool InstanceFlagSpecified = false;

        // The search starts at MemberAccessIndex, so it finds the paren of the just-renamed call
        // rather than any earlier one on the line.
        int ArgsStartIndex = Line.IndexOf('(', MemberAccessIndex);

        int ArgsEndIndex = ParenthesisHelper.FindMatchingCloseParen(Line, ArgsStartIndex);
        string Args = ParenthesisHelper.GetTextBetween(Line, ArgsStartIndex, ArgsEndIndex);
        // A mask wrapped as System.Reflection.BindingFlags.forValue(...) is unwrapped to its inner
        // text. If the inner paren has no match, Args keeps the wrapped form, which splits into
        // one unrecognised part and aborts.
        if (Args.StartsWith("System.Reflection.BindingFlags.forValue("))
        {
            int ForValueArgsStartIndex = Args.IndexOf('(');
            int ForValueArgsEndIndex = ParenthesisHelper.FindMatchingCloseParen(Args, ForValueArgsStartIndex);
            if (ForValueArgsEndIndex > -1)
                Args = ParenthesisHelper.GetTextBetween(Args, ForValueArgsStartIndex, ForValueArgsEndIndex);
        }

        // Conversion is attempted only for a non-empty, single top-level argument that contains
        // '|'. A lone flag, an empty list or several comma-separated arguments leave the call as
        // renamed.
        bool ConvertToGetParameterlessMethodNames = Args.Length > 0 && Args.Contains('|') && TextParser.SplitOutsideBrackets(Args, ',', false).Length == 1;
        if (ConvertToGetParameterlessMethodNames)
        {
            // Each part is trimmed and matched by prefix against both the short and the fully
            // qualified BindingFlags spelling.
            string[] FlagParts = TextParser.SplitOutsideBrackets(Args, '|', false);
            for (int FlagIndex = 0; FlagIndex < FlagParts.Length; FlagIndex++)
            {
                string flag = FlagParts[FlagIndex].Trim();
                // Static, DeclaredOnly and Instance are accepted only when HandleInstanceFlags is
                // true. When it is false they fall through to the return below and cancel the
                // rewrite.
                if (HandleInstanceFlags && !StaticFlagSpecified && (flag.StartsWith("BindingFlags.Static") || flag.StartsWith("System.Reflection.BindingFlags.Static")))
                {
                    StaticFlagSpecified = true;
                    continue;
                }
                if (!PublicFlagSpecified && (flag.StartsWith("BindingFlags.Public") || flag.StartsWith("System.Reflection.BindingFlags.Public")))
                {
                    PublicFlagSpecified = true;
                    continue;
                }
                if (HandleInstanceFlags && !DeclaredOnlyFlagSpecified && (flag.StartsWith("BindingFlags.DeclaredOnly") || flag.StartsWith("System.Reflection.BindingFlags.DeclaredOnly")))
                {
                    DeclaredOnlyFlagSpecified = true;
                    continue;
                }
                if (HandleInstanceFlags && !InstanceFlagSpecified && (flag.StartsWith("BindingFlags.Instance") || flag.StartsWith("System.Reflection.BindingFlags.Instance")))
                {
                    InstanceFlagSpecified = true;
                    continue;
                }
                if (!NonPublicFlagSpecified && (flag.StartsWith("BindingFlags.NonPublic") || flag.StartsWith("System.Reflection.BindingFlags.NonPublic")))
                {
                    NonPublicFlagSpecified = true;
                    continue;
                }
                // Any part that is unknown, repeated or not allowed for this call stops the method
                // here, leaving the call exactly as the caller renamed it.
                return;
            }

            // With HandleInstanceFlags, all five flags must be present in any order. Public |
            // NonPublic | Instance | Static | DeclaredOnly qualifies, while a mask missing Static
            // keeps the original call.
            if (HandleInstanceFlags && PublicFlagSpecified && NonPublicFlagSpecified && DeclaredOnlyFlagSpecified && InstanceFlagSpecified && StaticFlagSpecified)
            {
                // Remove deletes ArgsEndIndex - MemberAccessIndex characters starting one past
                // MemberAccessIndex, i.e. the member name through its closing paren inclusive.
                // With the dot at 1 and ')' at 30, indices 2 to 30 (29 characters) are replaced.
                Line = Line.Remove(MemberAccessIndex + 1, ArgsEndIndex - MemberAccessIndex).Insert(MemberAccessIndex + 1, NewMethodName + "()");
            }
            else if (!HandleInstanceFlags && PublicFlagSpecified && NonPublicFlagSpecified)
            {
                // Without HandleInstanceFlags only Public and NonPublic can have been accepted, so
                // a mask of exactly those two, in either order, triggers the same replacement.
                Line = Line.Remove(MemberAccessIndex + 1, ArgsEndIndex - MemberAccessIndex).Insert(MemberAccessIndex + 1, NewMethodName + "()");
            }
        }
    }
    /// <summary>
    /// Tries each Type member in turn at MemberAccessIndex and stops at the first ReplaceMember
    /// that reports a change, so at most one member is converted per call. Patterns ending in '('
    /// keep the caller's argument list, and GetField( cannot match GetFields( because the paren
    /// must follow the name directly. Properties such as Name or IsArray become Java getter calls
    /// with empty parens.
    /// </summary>
    public static void ConvertTypeMembers(ref string Line, int MemberAccessIndex) // Type methods.
    {
        if (MemberReplacement.ReplaceMember(ref Line, MemberAccessIndex, "GetField(", "getField("))
            return;

        // Plural getters are renamed first and then passed to ConvertBindingFlagsCall with the new
        // Java name, which may further collapse a full flag mask into a declared-member call.
        if (MemberReplacement.ReplaceMember(ref Line, MemberAccessIndex, "GetFields(", "getFields("))
        {
            ConvertBindingFlagsCall(ref Line, MemberAccessIndex, "getFields", "getDeclaredFields", true);
            return;
        }

        if (MemberReplacement.ReplaceMember(ref Line, MemberAccessIndex, "GetMethod(", "getMethod("))
            return;

        if (MemberReplacement.ReplaceMember(ref Line, MemberAccessIndex, "GetMethods(", "getMethods("))
        {
            ConvertBindingFlagsCall(ref Line, MemberAccessIndex, "getMethods", "getDeclaredMethods", true);
            return;
        }

        if (MemberReplacement.ReplaceMember(ref Line, MemberAccessIndex, "GetConstructor(", "getConstructor("))
            return;

        if (MemberReplacement.ReplaceMember(ref Line, MemberAccessIndex, "GetConstructors(", "getConstructors("))
        {
            ConvertBindingFlagsCall(ref Line, MemberAccessIndex, "getConstructors", "getDeclaredConstructors", true);
            return;
        }

        if (MemberReplacement.ReplaceMember(ref Line, MemberAccessIndex, "Name", "getSimpleName()"))
            return;

        if (MemberReplacement.ReplaceMember(ref Line, MemberAccessIndex, "BaseType", "getSuperclass()"))
            return;

        if (MemberReplacement.ReplaceMember(ref Line, MemberAccessIndex, "DeclaringType", "getDeclaringClass()"))
            return;

        if (MemberReplacement.ReplaceMember(ref Line, MemberAccessIndex, "GetElementType()", "getComponentType()"))
            return;

        // Nested types pass HandleInstanceFlags false, so only a Public | NonPublic mask turns
        // getClasses(...) into getDeclaredClasses().
        if (MemberReplacement.ReplaceMember(ref Line, MemberAccessIndex, "GetNestedTypes(", "getClasses("))
        {
            ConvertBindingFlagsCall(ref Line, MemberAccessIndex, "getClasses", "getDeclaredClasses", false);
            return;
        }

        if (MemberReplacement.ReplaceMember(ref Line, MemberAccessIndex, "GetInterfaces()", "getInterfaces()"))
            return;

        if (MemberReplacement.ReplaceMember(ref Line, MemberAccessIndex, "IsArray", "isArray()"))
            return;

        if (MemberReplacement.ReplaceMember(ref Line, MemberAccessIndex, "IsAssignableFrom(", "isAssignableFrom("))
            return;

        if (MemberReplacement.ReplaceMember(ref Line, MemberAccessIndex, "IsEnum", "isEnum()"))
            return;

        if (MemberReplacement.ReplaceMember(ref Line, MemberAccessIndex, "IsInstanceOfType(", "isInstance("))
            return;

        if (MemberReplacement.ReplaceMember(ref Line, MemberAccessIndex, "IsInterface", "isInterface()"))
            return;

        // Last candidate, so its result is not checked.
        MemberReplacement.ReplaceMember(ref Line, MemberAccessIndex, "IsPrimitive", "isPrimitive()");
    }

    /// <summary>
    /// Converts a member access that follows a variable whose name spans VariableNameStartIndex to
    /// VariableNameEndIndex, so the end index is expected at the dot after the name. HasValue,
    /// Value and GetValueOrDefault are tried in that order, and each matching branch returns. The
    /// exception is a Value access that the final ReplaceMember could not convert, which falls
    /// through. Anything else goes to ConvertObjectMethods and then, for plain non-nullable,
    /// non-pattern variables, ConvertObjectMembers.
    /// </summary>
    public static void ConvertNullableMembers(ref string Line, string VariableName, string VariableType, bool VariableIsNullableType, bool VariableIsPatternVariable, string UnderlyingType, string DefaultValue, ref int VariableNameStartIndex, ref int VariableNameEndIndex)
    {
        // The comparison check runs before any rewrite, so it sees the line and indices exactly as
        // passed in.
        if (VariableIsNullableType && !VariableIsPatternVariable)
            ConversionHelper.CheckNullableComparison(Line, VariableNameStartIndex, VariableNameEndIndex);

        // Each member test first checks that the end index is inside the line, since a name at the
        // very end has nothing after it.
        if (VariableNameEndIndex < Line.Length
            && TextParser.IsMatchAt(Line, VariableNameEndIndex, ".HasValue", false, true, true))
        {
            // A redundant '.HasValue == true' is reduced to '.HasValue' first, so the later
            // rewrite yields 'x != null' rather than 'x != null == true'.
            Line = TextParser.Replace(Line, ".HasValue == true", ".HasValue", true, false, true);

            if (Options.Conversion.BoxNullableValueTypes && VariableIsNullableType)
            {
                // A negated test is rewritten as a whole. For '!x.HasValue' with the name at 5 and
                // '!' at 4, ExclamationEndIndex is 6 + 9 - 1 = 14, the last character of HasValue.
                // Indices 4 to 14 become 'x == null', and the name span moves to 4..5.
                if (VariableNameStartIndex > 0
                    && Line[VariableNameStartIndex - 1] == '!')
                {
                    int ExclamationStartIndex = Line.LastIndexOf('!', VariableNameStartIndex);
                    int ExclamationEndIndex = VariableNameEndIndex + ".HasValue".Length - 1;
                    Line = Line.Remove(ExclamationStartIndex, 1 + (ExclamationEndIndex - ExclamationStartIndex)).Insert(ExclamationStartIndex, VariableName + " == null");
                    VariableNameStartIndex = ExclamationStartIndex;
                    VariableNameEndIndex = VariableNameStartIndex + VariableName.Length;
                }
                else
                {
                    // Without a negation only the member is swapped, so x.HasValue becomes x !=
                    // null and the name indices stay valid.
                    Line = Line.Remove(VariableNameEndIndex, ".HasValue".Length).Insert(VariableNameEndIndex, " != null");
                }
            }
            else
            {
                // When boxing is off or the variable is not itself nullable, the result depends on
                // UseOptionalForNullable: Optional's isPresent() or a null test.
                if (Options.Conversion.UseOptionalForNullable)
                    Line = Line.Remove(VariableNameEndIndex, ".HasValue".Length).Insert(VariableNameEndIndex, ".isPresent()");
                else // Nullable types are boxed as objects in Java.
                    Line = Line.Remove(VariableNameEndIndex, ".HasValue".Length).Insert(VariableNameEndIndex, " != null");
            }
            return;
        }
        else if (VariableNameEndIndex < Line.Length
            && TextParser.IsMatchAt(Line, VariableNameEndIndex, ".Value", false, true, true))
        {
            // With boxing, the value is read through the unboxing method named for UnderlyingType.
            // A chained CompareTo is folded in, so x.Value.CompareTo(y) becomes
            // x.<method>().compareTo(y).
            if (Options.Conversion.BoxNullableValueTypes && VariableIsNullableType)
            {
                string ConversionMethod = TypeHelper.GetUnboxingMethodName(UnderlyingType);
                if (ConversionMethod.Length > 0)
                {
                    if (TextParser.IsMatchAt(Line, VariableNameEndIndex, ".Value.CompareTo(", false, true, true))
                        Line = Line.Remove(VariableNameEndIndex, ".Value.CompareTo".Length).Insert(VariableNameEndIndex, "." + ConversionMethod + "().compareTo");
                    else
                        Line = Line.Remove(VariableNameEndIndex, ".Value".Length).Insert(VariableNameEndIndex, "." + ConversionMethod + "()"); // Nullable types are boxed as objects in Java.
                }
                // Returns even when no unboxing method was found, leaving .Value unchanged rather
                // than falling through to the object converters.
                return;
            }
            else if (VariableIsPatternVariable)
            {
                // For a pattern variable the .Value suffix is simply deleted, leaving the bare
                // name.
                Line = Line.Remove(VariableNameEndIndex, ".Value".Length);
                return;
            }
            else
            {
                // Optional uses get(), otherwise getValue(). If ReplaceMember finds nothing to
                // change, control falls through to the object converters below.
                if (Options.Conversion.UseOptionalForNullable)
                {
                    if (MemberReplacement.ReplaceMember(ref Line, VariableNameEndIndex, "Value", "get()"))
                        return;
                }
                else
                {
                    if (MemberReplacement.ReplaceMember(ref Line, VariableNameEndIndex, "Value", "getValue()"))
                        return;
                }
            }
        }
        else if (VariableNameEndIndex < Line.Length
            && TextParser.IsMatchAt(Line, VariableNameEndIndex, ".GetValueOrDefault(", false, true, true))
        {
            // The boxing path here needs only a known UnderlyingType, not VariableIsNullableType.
            // An empty argument list substitutes DefaultValue and one argument substitutes that
            // argument, e.g. n.GetValueOrDefault(5) becomes (n == null ? 5 : n.<method>()). Two or
            // more arguments, or a missing close paren, leave the call unchanged.
            if (Options.Conversion.BoxNullableValueTypes && UnderlyingType.Length > 0)
            {
                string ConversionMethod = TypeHelper.GetUnboxingMethodName(UnderlyingType);
                if (ConversionMethod.Length > 0)
                {
                    int OpenParenIndex = Line.IndexOf('(', VariableNameEndIndex);
                    int CloseParenIndex = ParenthesisHelper.FindMatchingCloseParen(Line, OpenParenIndex);
                    if (CloseParenIndex == -1)
                        return;

                    string Args = ParenthesisHelper.GetTextBetween(Line, OpenParenIndex, CloseParenIndex);
                    if (Args.Length == 0)
                    {
                        // The whole span from the name through the closing paren is replaced. The
                        // outer parentheses keep the conditional intact inside a larger
                        // expression.
                        Line = Line.Remove(VariableNameStartIndex, 1 + (CloseParenIndex - VariableNameStartIndex)).Insert(VariableNameStartIndex, "(" + VariableName + " == null ? " + DefaultValue + " : " + VariableName + "." + ConversionMethod + "())"); // Nullable types are boxed as objects in Java.
                    }
                    else if (TextParser.SplitOutsideBrackets(Args, ',', false).Length == 1)
                    {
                        Line = Line.Remove(VariableNameStartIndex, 1 + (CloseParenIndex - VariableNameStartIndex)).Insert(VariableNameStartIndex, "(" + VariableName + " == null ? " + Args + " : " + VariableName + "." + ConversionMethod + "())"); // Nullable types are boxed as objects in Java.
                    }
                }
            }
            else if (Options.Conversion.UseOptionalForNullable)
            {
                // Under Optional, an empty call becomes orElse(DefaultValue). Otherwise only the
                // name is swapped, so the caller's argument becomes orElse's argument.
                if (MemberReplacement.ReplaceMember(ref Line, VariableNameEndIndex, "GetValueOrDefault()", "orElse(" + DefaultValue + ")"))
                    return;
                MemberReplacement.ReplaceMember(ref Line, VariableNameEndIndex, "GetValueOrDefault", "orElse");
            }
            // Every GetValueOrDefault match returns here, converted or not, so it never reaches
            // the object converters.
            return;
        }

        // Pattern variables skip both object converters.
        if (!VariableIsPatternVariable)
        {
            // ConvertObjectMethods may rewrite the line and move the name, hence the ref indices;
            // a true result ends processing.
            if (ConvertObjectMethods(ref Line, VariableName, NullCheckKind.None, true, ref VariableNameStartIndex, ref VariableNameEndIndex))
                return;
        }

        // Nullable variables skip ConvertObjectMembers. Non-nullable ones still get it once object
        // methods made no change.
        if (!VariableIsNullableType && !VariableIsPatternVariable)
            ConvertObjectMembers(ref Line, VariableName, NullCheckKind.None, VariableNameStartIndex, VariableNameEndIndex);
    }

    /// <summary>
    /// Returns true after the first successful rewrite. ForEach( becomes forEach( with its argument
    /// kept, and Count becomes size via ReplaceMethod, which is given 0 here to match Count's empty
    /// argument list.
    /// </summary>
    public static bool ConvertListForEachAndCount(ref string Line, string VariableName, ref int VariableNameStartIndex, ref int VariableNameEndIndex)
    {
        if (MemberReplacement.ReplaceMember(ref Line, VariableNameEndIndex, "ForEach(", "forEach(")) return true;

        if (MemberReplacement.ReplaceMethod(ref Line, VariableNameEndIndex, "Count", "size", 0)) return true;

        return false;
    }

    /// <summary>
    /// Tries List members at VariableNameEndIndex in a fixed order. Most matches return, but a
    /// stripped .ToList(), and the AddRange, InsertRange, Reverse and Sort rewrites other than the
    /// helper-class ones, let control continue to later checks at the same index.
    /// GenericTypeArguments is passed to ConvertCommonCollectionMembers and used for the
    /// non-diamond ArrayList in GetRange. Helper-class rewrites run only when UseListHelperClass is
    /// set.
    /// </summary>
    public static void ConvertListMembers(ref string Line, string VariableName, ref int VariableNameStartIndex, ref int VariableNameEndIndex, string GenericTypeArguments)
    {
        // An x.ToList() on a list is dropped, so a member after it, e.g. x.ToList().Count, is
        // matched as if applied to x directly.
        if (VariableNameEndIndex < Line.Length && TextParser.IsMatchAt(Line, VariableNameEndIndex, ".ToList()", false, true, true))
        {
            Line = Line.Remove(VariableNameEndIndex, ".ToList()".Length);
        }

        // SequenceEqual becomes equals, and a note is recorded that the Java equality is not
        // identical to it.
        if (MemberReplacement.ReplaceMethod(ref Line, VariableNameEndIndex, "SequenceEqual", "equals", 1))
        {
            Notes.Add(NoteKind.ListEqualsNotIdenticalToSequenceEqual);
            return;
        }

        // Members shared with other collections are tried here. The helper receives the name
        // indices by ref and a true result ends processing.
        if (ConvertCommonCollectionMembers(ref Line, VariableName, ref VariableNameStartIndex, ref VariableNameEndIndex, GenericTypeArguments))
            return;

        if (MemberReplacement.ReplaceMethod(ref Line, VariableNameEndIndex, "CopyTo", "toArray", 1))
            return;

        if (MemberReplacement.ReplaceMethod(ref Line, VariableNameEndIndex, "TrimExcess", "trimToSize", 0))
            return;

        // Only an assignment to Capacity is converted, into an ensureCapacity call built from the
        // assignment's operands. Reading Capacity is left as is, and both cases return.
        if (VariableNameEndIndex < Line.Length && TextParser.IsMatchAt(Line, VariableNameEndIndex, ".Capacity", false, true, true))
        {
            if (AssignmentParser.TryGetOperands(Line, "Capacity", VariableNameEndIndex + 1, out string LeftOperand, out string RightOperand))
            {
                MemberReplacement.ReplaceAssignmentWithMethodCall(ref Line, "Capacity", VariableNameEndIndex + 1, RightOperand, LeftOperand, "ensureCapacity");
            }
            return;
        }

        // AddRange with one argument: if TryParseCollectionExpression yields a target variable, a
        // primitive array goes through the helper method and anything else through Arrays.asList.
        // Otherwise the member is only renamed to addAll.
        if (VariableNameEndIndex < Line.Length && TextParser.IsMatchAt(Line, VariableNameEndIndex, ".AddRange(", false, true, true))
        {
            int AddRangeOpenParenIndex = Line.IndexOf('(', VariableNameEndIndex);
            int AddRangeCloseParenIndex = ParenthesisHelper.FindMatchingCloseParen(Line, AddRangeOpenParenIndex);
            if (AddRangeCloseParenIndex > -1)
            {
                string AddRangeArgs = ParenthesisHelper.GetTextBetween(Line, AddRangeOpenParenIndex, AddRangeCloseParenIndex);
                // Only a single top-level argument is converted; commas nested inside brackets do
                // not count.
                if (AddRangeArgs.Length > 0 && TextParser.SplitOutsideBrackets(AddRangeArgs, ',', false).Length == 1)
                {
                    if (ConversionHelper.TryParseCollectionExpression(AddRangeArgs, out string FirstParam, out string SecondParam, out string VariableToAddTo, false, false)
                        && VariableToAddTo.Length > 0)
                    {
                        if (ConversionHelper.IsPrimitiveArray(FirstParam))
                        {
                            string HelperMethodCall = HelperClassUsage.GetPrimitiveArrayHelperCall(FirstParam, out HelperClassKind PrimitiveArrayHelperKind);
                            // If no helper fits the primitive array, nothing is rewritten and
                            // control continues past the AddRange block.
                            if (PrimitiveArrayHelperKind != HelperClassKind.None)
                            {
                                // The helper call replaces the whole expression from the list name
                                // through the closing paren, taking the array first and the list
                                // second. The name is therefore found again to update both indices
                                // before returning.
                                Line = Line.Remove(VariableNameStartIndex, 1 + (AddRangeCloseParenIndex - VariableNameStartIndex)).Insert(VariableNameStartIndex, HelperMethodCall + "." + DotNetToJavaHelperClasses.AddPrimitiveArrayToListMethodName + "(" + AddRangeArgs + ", " + VariableName + ")");
                                HelperClassUsage.MarkUsed(PrimitiveArrayHelperKind);

                                VariableNameStartIndex = StringHelper.IndexOf(Line, VariableName, VariableNameStartIndex);
                                VariableNameEndIndex = VariableNameStartIndex + VariableName.Length;
                                return;
                            }
                        }
                        else
                        {
                            // Only the text after the name changes, so the indices stay valid;
                            // x.AddRange(arr) becomes x.addAll(java.util.Arrays.asList(arr)).
                            Line = Line.Remove(VariableNameEndIndex, 1 + (AddRangeCloseParenIndex - VariableNameEndIndex)).Insert(VariableNameEndIndex, ".addAll(java.util.Arrays.asList(" + AddRangeArgs + "))");
                        }
                    }
                    else
                    {
                        Line = Line.Remove(VariableNameEndIndex, ".AddRange".Length).Insert(VariableNameEndIndex, ".addAll");
                    }
                }
            }
        }

        // InsertRange follows the AddRange scheme with an extra index. Exactly two arguments are
        // required, and the index goes first both in the helper call and in addAll(index,
        // Arrays.asList(...)).
        if (VariableNameEndIndex < Line.Length && TextParser.IsMatchAt(Line, VariableNameEndIndex, ".InsertRange(", false, true, true))
        {
            int InsertRangeOpenParenIndex = Line.IndexOf('(', VariableNameEndIndex);
            int InsertRangeCloseParenIndex = ParenthesisHelper.FindMatchingCloseParen(Line, InsertRangeOpenParenIndex);
            if (InsertRangeCloseParenIndex > -1)
            {
                string InsertRangeArgs = ParenthesisHelper.GetTextBetween(Line, InsertRangeOpenParenIndex, InsertRangeCloseParenIndex);
                if (InsertRangeArgs.Length > 0)
                {
                    string[] EachArg = TextParser.SplitOutsideBrackets(InsertRangeArgs, ',', false);
                    if (EachArg.Length == 2)
                    {
                        string Index = EachArg[0].Trim();
                        string Collection = EachArg[1].Trim();

                        if (ConversionHelper.TryParseCollectionExpression(Collection, out string FirstParam, out string SecondParam, out string VariableToInsertInto, false, false)
                            && VariableToInsertInto.Length > 0)
                        {
                            if (ConversionHelper.IsPrimitiveArray(FirstParam))
                            {
                                string HelperMethodCall = HelperClassUsage.GetPrimitiveArrayHelperCall(FirstParam, out HelperClassKind PrimitiveArrayHelperKind);
                                if (PrimitiveArrayHelperKind != HelperClassKind.None)
                                {
                                    // The name moves into the third helper argument, so it is
                                    // located again from its old start.
                                    Line = Line.Remove(VariableNameStartIndex, 1 + (InsertRangeCloseParenIndex - VariableNameStartIndex)).Insert(VariableNameStartIndex, HelperMethodCall + "." + DotNetToJavaHelperClasses.AddPrimitiveArrayToListMethodName + "(" + Index + ", " + Collection + ", " + VariableName + ")");
                                    HelperClassUsage.MarkUsed(PrimitiveArrayHelperKind);

                                    VariableNameStartIndex = StringHelper.IndexOf(Line, VariableName, VariableNameStartIndex);
                                    VariableNameEndIndex = VariableNameStartIndex + VariableName.Length;
                                    return;
                                }
                            }
                            else
                            {
                                Line = Line.Remove(VariableNameEndIndex, 1 + (InsertRangeCloseParenIndex - VariableNameEndIndex)).Insert(VariableNameEndIndex, ".addAll(" + Index + ", java.util.Arrays.asList(" + Collection + "))");
                            }
                        }
                        else
                        {
                            // When the collection is not parsed, renaming to addAll keeps both
                            // arguments, matching Java's List.addAll(int, Collection) form.
                            Line = Line.Remove(VariableNameEndIndex, ".InsertRange".Length).Insert(VariableNameEndIndex, ".addAll");
                        }
                    }
                }
            }
        }

        // Reverse() becomes Collections.reverse(x). The first ')' after the name is the one
        // closing Reverse(), since that exact text was matched.
        if (VariableNameEndIndex < Line.Length && TextParser.IsMatchAt(Line, VariableNameEndIndex, ".Reverse()", false, true, true))
        {
            int ReverseParenIndex = Line.IndexOf(')', VariableNameEndIndex);
            Line = Line.Remove(VariableNameStartIndex, 1 + (ReverseParenIndex - VariableNameStartIndex)).Insert(VariableNameStartIndex, "java.util.Collections.reverse(" + VariableName + ")");
        }

        // With no arguments or an ordinal StringComparer, Sort gives the natural-order
        // Collections.sort(x). Any other single argument without StringComparer in its text is
        // passed as the comparator, and the remaining cases only add a note.
        if (VariableNameEndIndex < Line.Length && TextParser.IsMatchAt(Line, VariableNameEndIndex, ".Sort(", false, true, true))
        {
            int SortOpenParenIndex = Line.IndexOf('(', VariableNameEndIndex);
            int SortCloseParenIndex = ParenthesisHelper.FindMatchingCloseParen(Line, SortOpenParenIndex);
            if (SortCloseParenIndex > -1)
            {
                string SortArgs = ParenthesisHelper.GetTextBetween(Line, SortOpenParenIndex, SortCloseParenIndex);
                if (SortArgs.Length > 0)
                {
                    // An ordinal comparer is recognised only by exact text, with or without the
                    // System prefix.
                    if (SortArgs == "StringComparer.Ordinal" || SortArgs == "System.StringComparer.Ordinal")
                    {
                        Line = Line.Remove(VariableNameStartIndex, 1 + (SortCloseParenIndex - VariableNameStartIndex)).Insert(VariableNameStartIndex, "java.util.Collections.sort(" + VariableName + ")");
                    }
                    else if (!SortArgs.Contains("StringComparer") && TextParser.SplitOutsideBrackets(SortArgs, ',', false).Length == 1)
                    {
                        Line = Line.Remove(VariableNameStartIndex, 1 + (SortCloseParenIndex - VariableNameStartIndex)).Insert(VariableNameStartIndex, "java.util.Collections.sort(" + VariableName + ", " + SortArgs + ")");
                    }
                    else
                    {
                        Notes.Add(NoteKind.ListSortNotConverted);
                    }
                }
                else // No parameters.
                {
                    Line = Line.Remove(VariableNameStartIndex, 1 + (SortCloseParenIndex - VariableNameStartIndex)).Insert(VariableNameStartIndex, "java.util.Collections.sort(" + VariableName + ")");
                }
            }
        }

        // RemoveAt, Insert, IndexOf and LastIndexOf are renamed with their arguments kept.
        if (MemberReplacement.ReplaceMethod(ref Line, VariableNameEndIndex, "RemoveAt", "remove", 1))
            return;

        if (MemberReplacement.ReplaceMethod(ref Line, VariableNameEndIndex, "Insert", "add", 2))
            return;

        if (MemberReplacement.ReplaceMember(ref Line, VariableNameEndIndex, "IndexOf", "indexOf"))
            return;

        if (MemberReplacement.ReplaceMember(ref Line, VariableNameEndIndex, "LastIndexOf", "lastIndexOf"))
            return;

        // First() and Last() become index reads, and Last() repeats the name: x.Last() becomes
        // x.get(x.size() - 1).
        if (MemberReplacement.ReplaceMember(ref Line, VariableNameEndIndex, "First()", "get(0)"))
            return;

        if (MemberReplacement.ReplaceMember(ref Line, VariableNameEndIndex, "Last()", "get(" + VariableName + ".size() - 1)"))
            return;

        // x.RemoveRange(i, n) becomes x.subList(i, end).clear(), where end is built by
        // GetLastIndexExpression from the index and count.
        if (VariableNameEndIndex < Line.Length && TextParser.IsMatchAt(Line, VariableNameEndIndex, ".RemoveRange(", false, true, true))
        {
            int RemoveRangeOpenParenIndex = Line.IndexOf('(', VariableNameEndIndex);
            int RemoveRangeCloseParenIndex = ParenthesisHelper.FindMatchingCloseParen(Line, RemoveRangeOpenParenIndex);
            if (RemoveRangeCloseParenIndex > -1)
            {
                string RemoveRangeArgs = ParenthesisHelper.GetTextBetween(Line, RemoveRangeOpenParenIndex, RemoveRangeCloseParenIndex);
                if (RemoveRangeArgs.Length > 0)
                {
                    string[] RemoveRangeParts = TextParser.SplitOutsideBrackets(RemoveRangeArgs, ',', false);
                    if (RemoveRangeParts.Length == 2)
                    {
                        // .clear() is inserted after the closing paren first because that
                        // insertion leaves every earlier index unchanged, so the Remove below can
                        // still use RemoveRangeCloseParenIndex.
                        Line = Line.Insert(RemoveRangeCloseParenIndex + 1, ".clear()");

                        string IndexArg = RemoveRangeParts[0].Trim();
                        string CountArg = RemoveRangeParts[1].Trim();
                        string LastIndexString = TypeHelper.GetLastIndexExpression(IndexArg, CountArg, out bool LastSumValueIsInt);
                        if (LastIndexString != null)
                        {
                            Line = Line.Remove(VariableNameEndIndex, 1 + (RemoveRangeCloseParenIndex - VariableNameEndIndex)).Insert(VariableNameEndIndex, ".subList(" + IndexArg + ", " + LastIndexString + ")");
                        }
                    }
                }
            }
            // Returns whether or not the call was converted.
            return;
        }

        // x.GetRange(i, n) becomes new ArrayList<>(x.subList(i, end)), so the result is a copy
        // rather than a view.
        if (VariableNameEndIndex < Line.Length && TextParser.IsMatchAt(Line, VariableNameEndIndex, ".GetRange(", false, true, true))
        {
            int GetRangeOpenParenIndex = Line.IndexOf('(', VariableNameEndIndex);
            int GetRangeCloseParenIndex = ParenthesisHelper.FindMatchingCloseParen(Line, GetRangeOpenParenIndex);
            if (GetRangeCloseParenIndex > -1)
            {
                string GetRangeArgs = ParenthesisHelper.GetTextBetween(Line, GetRangeOpenParenIndex, GetRangeCloseParenIndex);
                if (GetRangeArgs.Length > 0)
                {
                    string[] GetRangeParts = TextParser.SplitOutsideBrackets(GetRangeArgs, ',', false);
                    if (GetRangeParts.Length == 2)
                    {
                        string FirstArg = GetRangeParts[0].Trim();
                        string SecondArg = GetRangeParts[1].Trim();

                        string LastIndexString = TypeHelper.GetLastIndexExpression(FirstArg, SecondArg, out bool LastSumValueIsInt);
                        if (LastIndexString != null)
                        {
                            // The replacement ends with an extra ')' that closes the ArrayList
                            // constructor. The constructor is inserted before the name only
                            // afterwards, so this edit's indices are not shifted.
                            Line = Line.Remove(VariableNameEndIndex, 1 + (GetRangeCloseParenIndex - VariableNameEndIndex)).Insert(VariableNameEndIndex, ".subList(" + FirstArg + ", " + LastIndexString + "))");
                            string NewArrayOpenParen;
                            // UseDiamondOperator chooses between ArrayList<> and ArrayList with
                            // GenericTypeArguments spelled out.
                            if (Options.Java.UseDiamondOperator)
                                NewArrayOpenParen = "new ArrayList<>(";
                            else
                                NewArrayOpenParen = "new ArrayList" + GenericTypeArguments + "(";
                            // Both name indices move right by the inserted text length, so they
                            // still frame the variable name.
                            Line = Line.Insert(VariableNameStartIndex, NewArrayOpenParen);
                            VariableNameStartIndex += NewArrayOpenParen.Length;
                            VariableNameEndIndex += NewArrayOpenParen.Length;
                        }
                    }
                }
            }
            return;
        }

        // Predicate-based members go to the list helper class only when UseListHelperClass is on.
        // Each call takes the list as its first argument followed by the original arguments and
        // marks the helper as used.
        if (VariableNameEndIndex < Line.Length && Options.Conversion.UseListHelperClass)
        {
            if (VariableNameEndIndex < Line.Length && TextParser.IsMatchAt(Line, VariableNameEndIndex, ".Exists(", false, true, true))
            {
                int ExistsOpenParenIndex = Line.IndexOf('(', VariableNameEndIndex);
                int ExistsCloseParenIndex = ParenthesisHelper.FindMatchingCloseParen(Line, ExistsOpenParenIndex);
                if (ExistsCloseParenIndex > -1)
                {
                    string ExistsArgs = ParenthesisHelper.GetTextBetween(Line, ExistsOpenParenIndex, ExistsCloseParenIndex);
                    // Exists needs exactly one top-level argument; any other shape is left as
                    // written but still returns.
                    if (ExistsArgs.Length > 0 && TextParser.SplitOutsideBrackets(ExistsArgs, ',', false).Length == 1)
                    {
                        Line = Line.Remove(VariableNameStartIndex, 1 + (ExistsCloseParenIndex - VariableNameStartIndex)).Insert(VariableNameStartIndex, DotNetToJavaHelperClasses.ListHelperClassNamePackageQualified + ".exists(" + VariableName + ", " + ExistsArgs + ")");
                        HelperClassUsage.MarkUsed(HelperClassKind.ListHelper);
                    }
                }
                return;
            }

            // The '(' in '.Find(' keeps this test from matching FindAll, FindIndex, FindLast or
            // FindLastIndex, which have their own branches.
            if (VariableNameEndIndex < Line.Length && TextParser.IsMatchAt(Line, VariableNameEndIndex, ".Find(", false, true, true))
            {
                int FindOpenParenIndex = Line.IndexOf('(', VariableNameEndIndex);
                int FindCloseParenIndex = ParenthesisHelper.FindMatchingCloseParen(Line, FindOpenParenIndex);
                if (FindCloseParenIndex > -1)
                {
                    string FindArgs = ParenthesisHelper.GetTextBetween(Line, FindOpenParenIndex, FindCloseParenIndex);
                    if (FindArgs.Length > 0 && TextParser.SplitOutsideBrackets(FindArgs, ',', false).Length == 1)
                    {
                        Line = Line.Remove(VariableNameStartIndex, 1 + (FindCloseParenIndex - VariableNameStartIndex)).Insert(VariableNameStartIndex, DotNetToJavaHelperClasses.ListHelperClassNamePackageQualified + ".find(" + VariableName + ", " + FindArgs + ")");
                        HelperClassUsage.MarkUsed(HelperClassKind.ListHelper);
                    }
                }
                return;
            }

            if (VariableNameEndIndex < Line.Length && TextParser.IsMatchAt(Line, VariableNameEndIndex, ".FindAll(", false, true, true))
            {
                int FindAllOpenParenIndex = Line.IndexOf('(', VariableNameEndIndex);
                int FindAllCloseParenIndex = ParenthesisHelper.FindMatchingCloseParen(Line, FindAllOpenParenIndex);
                if (FindAllCloseParenIndex > -1)
                {
                    string FindAllArgs = ParenthesisHelper.GetTextBetween(Line, FindAllOpenParenIndex, FindAllCloseParenIndex);
                    if (FindAllArgs.Length > 0 && TextParser.SplitOutsideBrackets(FindAllArgs, ',', false).Length == 1)
                    {
                        Line = Line.Remove(VariableNameStartIndex, 1 + (FindAllCloseParenIndex - VariableNameStartIndex)).Insert(VariableNameStartIndex, DotNetToJavaHelperClasses.ListHelperClassNamePackageQualified + ".findAll(" + VariableName + ", " + FindAllArgs + ")");
                        HelperClassUsage.MarkUsed(HelperClassKind.ListHelper);
                    }
                }
                return;
            }

            // FindIndex accepts one to three arguments and passes them all through unchanged after
            // the list.
            if (VariableNameEndIndex < Line.Length && TextParser.IsMatchAt(Line, VariableNameEndIndex, ".FindIndex(", false, true, true))
            {
                int FindIndexOpenParenIndex = Line.IndexOf('(', VariableNameEndIndex);
                int FindIndexCloseParenIndex = ParenthesisHelper.FindMatchingCloseParen(Line, FindIndexOpenParenIndex);
                if (FindIndexCloseParenIndex > -1)
                {
                    string FindIndexArgs = ParenthesisHelper.GetTextBetween(Line, FindIndexOpenParenIndex, FindIndexCloseParenIndex);
                    if (FindIndexArgs.Length > 0)
                    {
                        string[] EachArg = TextParser.SplitOutsideBrackets(FindIndexArgs, ',', false);
                        if (EachArg.Length == 1 || EachArg.Length == 2 || EachArg.Length == 3)
                        {
                            Line = Line.Remove(VariableNameStartIndex, 1 + (FindIndexCloseParenIndex - VariableNameStartIndex)).Insert(VariableNameStartIndex, DotNetToJavaHelperClasses.ListHelperClassNamePackageQualified + ".findIndex(" + VariableName + ", " + FindIndexArgs + ")");
                            HelperClassUsage.MarkUsed(HelperClassKind.ListHelper);
                        }
                    }
                }
                return;
            }

            if (VariableNameEndIndex < Line.Length && TextParser.IsMatchAt(Line, VariableNameEndIndex, ".FindLast(", false, true, true))
            {
                int FindLastOpenParenIndex = Line.IndexOf('(', VariableNameEndIndex);
                int FindLastCloseParenIndex = ParenthesisHelper.FindMatchingCloseParen(Line, FindLastOpenParenIndex);
                if (FindLastCloseParenIndex > -1)
                {
                    string FindLastArgs = ParenthesisHelper.GetTextBetween(Line, FindLastOpenParenIndex, FindLastCloseParenIndex);
                    if (FindLastArgs.Length > 0 && TextParser.SplitOutsideBrackets(FindLastArgs, ',', false).Length == 1)
                    {
                        Line = Line.Remove(VariableNameStartIndex, 1 + (FindLastCloseParenIndex - VariableNameStartIndex)).Insert(VariableNameStartIndex, DotNetToJavaHelperClasses.ListHelperClassNamePackageQualified + ".findLast(" + VariableName + ", " + FindLastArgs + ")");
                        HelperClassUsage.MarkUsed(HelperClassKind.ListHelper);
                    }
                }
                return;
            }

            // Like FindIndex, one to three arguments are forwarded after the list.
            if (VariableNameEndIndex < Line.Length && TextParser.IsMatchAt(Line, VariableNameEndIndex, ".FindLastIndex(", false, true, true))
            {
                int FindLastIndexOpenParenIndex = Line.IndexOf('(', VariableNameEndIndex);
                int FindLastIndexCloseParenIndex = ParenthesisHelper.FindMatchingCloseParen(Line, FindLastIndexOpenParenIndex);
                if (FindLastIndexCloseParenIndex > -1)
                {
                    string FindLastIndexArgs = ParenthesisHelper.GetTextBetween(Line, FindLastIndexOpenParenIndex, FindLastIndexCloseParenIndex);
                    if (FindLastIndexArgs.Length > 0)
                    {
                        string[] EachArg = TextParser.SplitOutsideBrackets(FindLastIndexArgs, ',', false);
                        if (EachArg.Length == 1 || EachArg.Length == 2 || EachArg.Length == 3)
                        {
                            Line = Line.Remove(VariableNameStartIndex, 1 + (FindLastIndexCloseParenIndex - VariableNameStartIndex)).Insert(VariableNameStartIndex, DotNetToJavaHelperClasses.ListHelperClassNamePackageQualified + ".findLastIndex(" + VariableName + ", " + FindLastIndexArgs + ")");
                            HelperClassUsage.MarkUsed(HelperClassKind.ListHelper);
                        }
                    }
                }
                return;
            }

            // RemoveAll and TrueForAll each take exactly one predicate. Other shapes are left as
            // written but still return.
            if (VariableNameEndIndex < Line.Length && TextParser.IsMatchAt(Line, VariableNameEndIndex, ".RemoveAll(", false, true, true))
            {
                int RemoveAllOpenParenIndex = Line.IndexOf('(', VariableNameEndIndex);
                int RemoveAllCloseParenIndex = ParenthesisHelper.FindMatchingCloseParen(Line, RemoveAllOpenParenIndex);
                if (RemoveAllCloseParenIndex > -1)
                {
                    string RemoveAllArgs = ParenthesisHelper.GetTextBetween(Line, RemoveAllOpenParenIndex, RemoveAllCloseParenIndex);
                    if (RemoveAllArgs.Length > 0 && TextParser.SplitOutsideBrackets(RemoveAllArgs, ',', false).Length == 1)
                    {
                        Line = Line.Remove(VariableNameStartIndex, 1 + (RemoveAllCloseParenIndex - VariableNameStartIndex)).Insert(VariableNameStartIndex, DotNetToJavaHelperClasses.ListHelperClassNamePackageQualified + ".removeAll(" + VariableName + ", " + RemoveAllArgs + ")");
                        HelperClassUsage.MarkUsed(HelperClassKind.ListHelper);
                    }
                }
                return;
            }

            if (VariableNameEndIndex < Line.Length && TextParser.IsMatchAt(Line, VariableNameEndIndex, ".TrueForAll(", false, true, true))
            {
                int TrueForAllOpenParenIndex = Line.IndexOf('(', VariableNameEndIndex);
                int TrueForAllCloseParenIndex = ParenthesisHelper.FindMatchingCloseParen(Line, TrueForAllOpenParenIndex);
                if (TrueForAllCloseParenIndex > -1)
                {
                    string TrueForAllArgs = ParenthesisHelper.GetTextBetween(Line, TrueForAllOpenParenIndex, TrueForAllCloseParenIndex);
                    if (TrueForAllArgs.Length > 0 && TextParser.SplitOutsideBrackets(TrueForAllArgs, ',', false).Length == 1)
                    {
                        Line = Line.Remove(VariableNameStartIndex, 1 + (TrueForAllCloseParenIndex - VariableNameStartIndex)).Insert(VariableNameStartIndex, DotNetToJavaHelperClasses.ListHelperClassNamePackageQualified + ".trueForAll(" + VariableName + ", " + TrueForAllArgs + ")");
                        HelperClassUsage.MarkUsed(HelperClassKind.ListHelper);
                    }
                }
                return;
            }
        }
    }
}
