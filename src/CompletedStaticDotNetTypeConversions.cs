/*
 * Rewrites .NET API usages in a fragment of source text into Java equivalents, working purely on
 * the string passed by ref. Most conversions follow one pattern: collapse the fully qualified
 * spelling to a short one with ReplaceInCodeText, scan for the call token with IndexOfTokenInCode,
 * pair its parentheses, split the arguments with SplitArgumentsWithGrouping and splice a Java
 * expression over the call with ReplaceRange. Calls whose shape does not match are left as
 * written. Each scanning loop checks Globals.cancelling and returns at once, so a cancelled run
 * leaves the text partly converted. The assert converters instead expect the whole text to be one
 * statement.
 */
using System;

internal static partial class CompletedStaticDotNetTypeConversions
{
    /// <summary>
    /// Handles Enum.GetValues, Enum.GetNames, Enum.GetName and Enum.Parse in that order. The
    /// GetValues and GetName rewrites apply only when the enum type is passed as a Java class
    /// literal (Name.class). Parse also accepts a type named by a cast right before the call.
    /// </summary>
    private static void ConvertEnumMembersToJava(ref string text)
    {
        // Folding the System-qualified spelling into the short one lets the single search below
        // find both.
        text = StringHelperClass.ReplaceInCodeText(text, "System.Enum.GetValues", "Enum.GetValues", true, true);
        // Starting at -1 makes the first search begin at position 0. Each later search starts one
        // past the last hit, so a call left unconverted is not found again and the loop ends.
        int index = -1;
        while ((index = text.IndexOfTokenInCode("Enum.GetValues(", index + 1, true)) > -1)
        {
            // Cancellation returns immediately, keeping whatever replacements were already made.
            if (Globals.cancelling)
                return;

            // The token ends with '(' so this finds the call's own opening parenthesis.
            // ClosingParenthesisIndex gives -1 when no partner exists, and then the call is
            // skipped.
            int parenStart = text.IndexOf('(', index);
            int parenEnd = text.ClosingParenthesisIndex(parenStart);
            if (parenEnd > -1)
            {
                string arguments = text.ParenthesesContents(parenStart, parenEnd);
                // Only a single argument ending in .class qualifies. For example,
                // Enum.GetValues(Color.class) becomes Color.values() once Color is confirmed as a
                // converted enum. Extra arguments or any other argument form leave the call
                // untouched.
                if (arguments.Length > 0 && arguments.SplitArgumentsWithGrouping(',').Length == 1 && arguments.EndsWith(".class"))
                {
                    int endIndex = arguments.LastIndexOf(".class");
                    // Drops the .class suffix and any leading whitespace to get the enum's type
                    // name.
                    string enumTypeName = arguments.Substring(0, endIndex).TrimStart();
                    // Types not reported by ConvertedEnums.IsEnum keep the original call, since
                    // values() exists only on Java enums.
                    if (ConvertedEnums.IsEnum(enumTypeName))
                        text = StringHelperClass.ReplaceRange(text, index, parenEnd + 1 - index, enumTypeName + ".values()");
                }
            }
        }

        // GetNames has no per-type rewrite. Every call is redirected to the package-qualified
        // getNames of the enum helper class, and the helper is registered in NeededHelperClasses.
        if (text.IndexOfTokenInCode("Enum.GetNames", 0, false, true) > -1)
        {
            // The qualified spelling is folded first so that the rename on the next line covers it
            // too.
            text = StringHelperClass.ReplaceInCodeText(text, "System.Enum.GetNames", "Enum.GetNames", true, true);
            text = StringHelperClass.ReplaceInCodeText(text, "Enum.GetNames", DotNetToJavaHelperClasses.EnumHelperClassNamePackageQualified + ".getNames", true, true);
            NeededHelperClasses.Add(StaticHelperClasses.EnumHelper);
        }

        // GetName needs exactly two arguments, the first being a .class literal of a converted
        // enum.
        text = StringHelperClass.ReplaceInCodeText(text, "System.Enum.GetName", "Enum.GetName", true, true);
        index = -1;
        while ((index = text.IndexOfTokenInCode("Enum.GetName(", index + 1, true)) > -1)
        {
            if (Globals.cancelling)
                return;

            int parenStart = text.IndexOf('(', index);
            int parenEnd = text.ClosingParenthesisIndex(parenStart);
            if (parenEnd > -1)
            {
                string arguments = text.ParenthesesContents(parenStart, parenEnd);
                if (arguments.Length > 0)
                {
                    string[] argsArray = arguments.SplitArgumentsWithGrouping(',');
                    if (argsArray.Length == 2 && argsArray[0].TrimEnd().EndsWith(".class"))
                    {
                        int endIndex = argsArray[0].LastIndexOf(".class");
                        string className = argsArray[0].Substring(0, endIndex).TrimStart();
                        if (ConvertedEnums.IsEnum(className))
                        {
                            string replacement;
                            // Comparing the qualifier of the value argument with the enum name
                            // decides whether the value is already an enum constant. If the
                            // qualifier of Color.Red is Color, Enum.GetName(Color.class,
                            // Color.Red) becomes Color.Red.name(). Enum.GetName(Color.class, code)
                            // does not match and becomes Color.forValue(code).name(). A qualifier
                            // prefixed with the project root namespace also counts as a match.
                            string argTypeName = QualifiedNameHelper.Qualifier(argsArray[1].Trim(), false);
                            if (argTypeName == className || argTypeName == ProjectSettings.Current.RootNamespace + "." + className)
                                replacement = argsArray[1].Trim() + ".name()";
                            else
                                replacement = className + ".forValue(" + argsArray[1].Trim() + ").name()";

                            // Replaces from the start of the token through the closing
                            // parenthesis, which is parenEnd + 1 - index characters.
                            text = StringHelperClass.ReplaceRange(text, index, parenEnd + 1 - index, replacement);
                        }
                    }
                }
            }
        }

        // Enum.Parse accepts two or three arguments. The enum type comes from a .class first
        // argument or, failing that, from a cast directly in front of the call.
        text = StringHelperClass.ReplaceInCodeText(text, "System.Enum.Parse", "Enum.Parse", true, true);
        index = -1;
        while ((index = text.IndexOfTokenInCode("Enum.Parse(", index + 1, true)) > -1)
        {
            if (Globals.cancelling)
                return;

            int parenStart = text.IndexOf('(', index);
            // This overload takes only the opening parenthesis; the closing one is located later,
            // just before the replacement.
            string arguments = text.ParenthesesContents(parenStart);
            if (arguments.Length > 0)
            {
                string[] argsArray = arguments.SplitArgumentsWithGrouping(',');
                if (argsArray.Length == 2 || argsArray.Length == 3)
                {
                    string firstArg = argsArray[0].Trim();
                    string enumTypeName;
                    if (firstArg.EndsWith(".class"))
                        enumTypeName = firstArg.Substring(0, firstArg.Length - ".class".Length);
                    else
                    {
                        // The code character before the call must be ')', the end of a cast such
                        // as (Color)Enum.Parse(...). Otherwise no type can be found and the call
                        // is skipped.
                        char followingCharacter = text.CodeCharacterAt(index - 1);
                        if (followingCharacter != ')')
                            continue;

                        // The cast's parentheses are located backwards from the call so their
                        // contents can be read as the type name.
                        int closingParenIndex = text.LastIndexOf(')', index);
                        int openParenIndex = text.OpeningParenthesisIndex(closingParenIndex);
                        if (openParenIndex <= -1)
                            continue;
                        string preceedingName = text.ParenthesesContents(openParenIndex, closingParenIndex);
                        // A cast to Enum itself names no concrete type, and names that
                        // Utilities.IsEnumName rejects are not enums. Both cases leave the call as
                        // written.
                        if (preceedingName == "Enum" || preceedingName == "System.Enum" || !Utilities.IsEnumName(preceedingName))
                            continue;
                        enumTypeName = preceedingName;
                    }

                    string secondArg = argsArray[1].Trim();
                    int parenEnd = text.ClosingParenthesisIndex(parenStart);
                    // A string literal whose contents Utilities.IsEnumType accepts is unquoted and
                    // passed to forValue. Anything else becomes a valueOf call on the enum, so
                    // first argument Color.class with second argument s yields Color.valueOf(s).
                    if (secondArg.IsStringLiteral() && Utilities.IsEnumType(secondArg.Substring(1, secondArg.Length - 2)))
                    {
                        text = StringHelperClass.ReplaceRange(text, index, parenEnd + 1 - index, enumTypeName + ".forValue(" + secondArg.Substring(1, secondArg.Length - 2) + ")");
                    }
                    else
                    {
                        text = StringHelperClass.ReplaceRange(text, index, parenEnd + 1 - index, enumTypeName + ".valueOf(" + secondArg + ")");
                    }

                    // The replacement already names the enum type, so a cast written as (Color) or
                    // (Color)( right before it is redundant and is removed. For example,
                    // (Color)Enum.Parse(Color.class, s) ends as Color.valueOf(s).
                    if (text.Substring(0, index).TrimEnd().EndsWith("(" + enumTypeName + ")") || text.Substring(0, index).TrimEnd().EndsWith("(" + enumTypeName + ")("))
                    {
                        // Searching backwards from just before the replacement finds the cast's
                        // closing parenthesis, and OpeningParenthesisIndex pairs it. The whole
                        // cast, including both parentheses, is removed.
                        int castCloseParenIndex = text.LastIndexOf(')', index - 1);
                        int castOpenParenIndex = text.OpeningParenthesisIndex(castCloseParenIndex);
                        if (castOpenParenIndex > -1)
                            text = text.Remove(castOpenParenIndex, castCloseParenIndex - castOpenParenIndex + 1);
                    }

                    // The extra argument of the three-argument form has no counterpart in the
                    // generated call, so a to-do comment is appended.
                    if (argsArray.Length == 3)
                        Utilities.AddAppendedTodoComment(ToDoConstants.NoIgnoreCaseParameterForEnumValueOf);
                }
            }
        }
    }

    /// <summary>
    /// Converts System.Type and reflection members: object creation, GetType, assembly and package
    /// names, BaseType, Type.GetType, IsAssignableFrom and GetCustomAttributes. Several steps match
    /// text produced by an earlier step, so their order matters.
    /// </summary>
    public static void ConvertTypeMembersToJava(ref string text)
    {
        // This normalization goes the other way, to the fully qualified spelling, and the loop
        // then searches only for that spelling. A single-argument call such as
        // Activator.CreateInstance(Foo.class) becomes Foo.class.newInstance(). Calls with
        // constructor arguments are left alone.
        text = StringHelperClass.ReplaceInCodeText(text, "Activator.CreateInstance", "System.Activator.CreateInstance", true, true);
        int index = -1;
        while ((index = text.IndexOfTokenInCode("System.Activator.CreateInstance(", index + 1, true)) > -1)
        {
            if (Globals.cancelling)
                return;

            int parenStart = text.IndexOf('(', index);
            int parenEnd = text.ClosingParenthesisIndex(parenStart);
            if (parenEnd > -1)
            {
                string arguments = text.ParenthesesContents(parenStart, parenEnd);
                if (arguments.Length > 0 && arguments.SplitArgumentsWithGrouping(',').Length == 1)
                {
                    text = StringHelperClass.ReplaceRange(text, index, parenEnd + 1 - index, arguments + ".newInstance()");
                }
            }
        }

        // A bare GetType() is a call on the current instance and gets an explicit this receiver,
        // while a member-access .GetType() keeps its receiver. The FullName rewrite that follows
        // only matches text already turned into .getClass().
        text = StringHelperClass.ReplaceInCodeText(text, "GetType()", "this.getClass()", true, true);
        text = StringHelperClass.ReplaceInCodeText(text, ".GetType()", ".getClass()", true, false, true);
        text = StringHelperClass.ReplaceInCodeText(text, ".getClass().FullName", ".getClass().getName()", true, false, true);

        index = -1;
        // Each getClass() call, together with the expression in front of it, is handed to
        // ConvertMemberAccess of a handler built for System.Type.
        while ((index = text.IndexOfTokenInCode(".getClass()", index + 1, false, true)) > -1)
        {
            if (Globals.cancelling)
                return;

            int parenStart = text.IndexOf('(', index);
            int parenEnd = text.ClosingParenthesisIndex(parenStart);
            if (parenEnd > -1)
            {
                NetTypeHandler typeHandler = new NetTypeHandler("System.Type", "", "", new TypeArgumentCollection(), false, TypeHandlerOptions.None);
                // An empty preceding expression means there is no receiver to pass along, so the
                // call is passed over.
                string preceedingCode = ExpressionFinder.GetPrecedingExpression(text, index, ExpressionSearchOptions.None);
                if (preceedingCode.Length > 0)
                {
                    // The preceding expression is found again by a backward search from the call
                    // to get its start offset. expressionEnd is just past the closing parenthesis
                    // of getClass().
                    int expressionStart = text.LastIndexOf(preceedingCode, index);
                    int expressionEnd = parenEnd + 1;
                    int tokenCount = 0;
                    bool converted;
                    typeHandler.ConvertMemberAccess(ref text, "", true, ref expressionStart, ref expressionEnd, "", false, null, ref tokenCount, null, out converted);
                }
            }
        }

        // Both .class.Assembly spellings map to getPackage(); the @-prefixed verbatim identifier
        // is only possible in C# source. The package-name chain on the later rewrite only matches
        // after this one has run.
        text = StringHelperClass.ReplaceInCodeText(text, ".class.Assembly", ".class.getPackage()", true, false, true);
        if (Globals.csharpSource)
            text = StringHelperClass.ReplaceInCodeText(text, ".class.@Assembly", ".class.getPackage()", true, false, true);
        text = StringHelperClass.ReplaceInCodeText(text, ".class.getPackage().GetName().Name", ".class.getPackage().getName()", true, false, true);

        // BaseType on any receiver becomes a getSuperclass call.
        NonGenericTypeHandler.ConvertTypeMemberMethodCalls(ref text, "<any>", "BaseType", "", "getSuperclass", true);

        // Type lookup by name maps to Class.forName for both the short and the System-qualified
        // spelling.
        text = StringHelperClass.ReplaceInCodeText(text, "Type.GetType(", "java.lang.Class.forName(", true, true);
        text = StringHelperClass.ReplaceInCodeText(text, "System.Type.GetType(", "java.lang.Class.forName(", true, true);

        index = -1;
        // IsAssignableFrom is rebuilt from the start of its receiver expression through the
        // closing parenthesis. For example, Foo.class.IsAssignableFrom(bar) becomes
        // Foo.class.isAssignableFrom(bar), and the lowercase name keeps the loop from matching it
        // again.
        while ((index = text.IndexOfTokenInCode(".IsAssignableFrom(", index + 1, false, true)) > -1)
        {
            if (Globals.cancelling)
                return;

            int parenStart = text.IndexOf('(', index);
            int parenEnd = text.ClosingParenthesisIndex(parenStart);
            if (parenEnd > -1)
            {
                string arguments = text.ParenthesesContents(parenStart, parenEnd);
                string classType = ExpressionFinder.GetPrecedingExpression(text, index, ExpressionSearchOptions.None).Trim();
                // LastIndexOf from the call position finds the receiver's offset. The replaced
                // span runs from there to just past the closing parenthesis.
                int classTypeIndex = text.LastIndexOf(classType, index);
                text = StringHelperClass.ReplaceRange(text, classTypeIndex, parenEnd + 1 - classTypeIndex, classType + ".isAssignableFrom(" + arguments + ")");
            }
        }

        index = -1;
        // Only the one-argument GetCustomAttributes form is converted; its argument picks between
        // inherited and declared annotations.
        while ((index = text.IndexOfTokenInCode(".GetCustomAttributes(", index + 1, false, true)) > -1)
        {
            if (Globals.cancelling)
                return;

            int parenStart = text.IndexOf('(', index);
            int parenEnd = text.ClosingParenthesisIndex(parenStart);
            if (parenEnd > -1)
            {
                string arguments = text.ParenthesesContents(parenStart, parenEnd);
                if (arguments.Length > 0 && arguments.SplitArgumentsWithGrouping(',').Length == 1)
                {
                    // Literal true and false choose the method directly. index sits on the leading
                    // dot, so the receiver stays in place.
                    if (arguments == "true")
                        text = StringHelperClass.ReplaceRange(text, index, parenEnd + 1 - index, ".getAnnotations()");
                    else if (arguments == "false")
                        text = StringHelperClass.ReplaceRange(text, index, parenEnd + 1 - index, ".getDeclaredAnnotations()");
                    else
                    {
                        // Any other argument is evaluated at run time through a conditional, so
                        // t.GetCustomAttributes(flag) becomes (flag ? t.getAnnotations() :
                        // t.getDeclaredAnnotations()), with the receiver repeated in both
                        // branches. Without a receiver the call is left as is.
                        string preceedingCode = ExpressionFinder.GetPrecedingExpression(text, index, ExpressionSearchOptions.None).Trim();
                        if (preceedingCode.Length > 0)
                        {
                            int preceedingCodeIndex = text.LastIndexOf(preceedingCode, index);
                            string replacement = "(" + arguments + " ? " + preceedingCode + ".getAnnotations() : " + preceedingCode + ".getDeclaredAnnotations())";
                            text = StringHelperClass.ReplaceRange(text, preceedingCodeIndex, parenEnd + 1 - preceedingCodeIndex, replacement);
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Turns a statement made of one Debug.Assert call with a single condition into a Java assert
    /// statement, keeping the line's leading whitespace. For example, Debug.Assert(x &gt; 0);
    /// becomes assert x &gt; 0;.
    /// </summary>
    private static void ConvertDebugAssertToJava(ref string text)
    {
        text = StringHelperClass.ReplaceInCodeText(text, "System.Diagnostics.Debug.Assert", "Debug.Assert", false, true);
        // The call must open the text, and its closing parenthesis must be the second-to-last
        // character, so exactly one character may follow it. Calls inside larger statements, or
        // with a message argument, are not touched.
        if (text.HasMatchingTextAt(0, "Debug.Assert(", true, true, true))
        {
            // The first '(' in the text belongs to the call, since the text starts with the call
            // name.
            int index = text.IndexOf('(');
            int parenEnd = text.ClosingParenthesisIndex(index);
            if (parenEnd > -1 && parenEnd == text.Length - 2)
            {
                string arguments = text.ParenthesesContents(index, parenEnd);
                if (arguments.Length > 0 && arguments.SplitArgumentsWithGrouping(',').Length == 1)
                {
                    text = text.WhiteSpaceLinePrefix() + "assert " + arguments + ";";
                }
            }
        }
    }

    /// <summary>
    /// Maps six assertion calls onto Java assert statements, one block per call, each with the same
    /// whole-statement shape check as ConvertDebugAssertToJava. The blocks run in sequence on the
    /// same text, but once one has rewritten it the text starts with assert and no later block
    /// matches. Calls with a message argument have the wrong argument count and are kept.
    /// </summary>
    private static void ConvertTestNetAssertAPI(ref string text)
    {
        if (text.HasMatchingTextAt(0, "Assert.AreEqual(", true, true, true))
        {
            int index = text.IndexOf('(');
            int parenEnd = text.ClosingParenthesisIndex(index);
            if (parenEnd > -1 && parenEnd == text.Length - 2)
            {
                string arguments = text.ParenthesesContents(index, parenEnd);
                if (arguments.Length > 0)
                {
                    string[] argsArray = arguments.SplitArgumentsWithGrouping(',');
                    // AreEqual(a, b); becomes assert a == b; with both arguments trimmed.
                    if (argsArray.Length == 2)
                    {
                        text = text.WhiteSpaceLinePrefix() + "assert " + argsArray[0].Trim() + " == " + argsArray[1].Trim() + ";";
                    }
                }
            }
        }

        if (text.HasMatchingTextAt(0, "Assert.AreNotEqual(", true, true, true))
        {
            int index = text.IndexOf('(');
            int parenEnd = text.ClosingParenthesisIndex(index);
            if (parenEnd > -1 && parenEnd == text.Length - 2)
            {
                string arguments = text.ParenthesesContents(index, parenEnd);
                if (arguments.Length > 0)
                {
                    string[] argsArray = arguments.SplitArgumentsWithGrouping(',');
                    // AreNotEqual is handled the same way but with !=.
                    if (argsArray.Length == 2)
                    {
                        text = text.WhiteSpaceLinePrefix() + "assert " + argsArray[0].Trim() + " != " + argsArray[1].Trim() + ";";
                    }
                }
            }
        }

        if (text.HasMatchingTextAt(0, "Assert.IsTrue(", true, true, true))
        {
            int index = text.IndexOf('(');
            int parenEnd = text.ClosingParenthesisIndex(index);
            if (parenEnd > -1 && parenEnd == text.Length - 2)
            {
                string arguments = text.ParenthesesContents(index, parenEnd);
                if (arguments.Length > 0)
                {
                    string[] argsArray = arguments.SplitArgumentsWithGrouping(',');
                    // IsTrue passes its condition through unchanged.
                    if (argsArray.Length == 1)
                    {
                        text = text.WhiteSpaceLinePrefix() + "assert " + argsArray[0].Trim() + ";";
                    }
                }
            }
        }

        if (text.HasMatchingTextAt(0, "Assert.IsFalse(", true, true, true))
        {
            int index = text.IndexOf('(');
            int parenEnd = text.ClosingParenthesisIndex(index);
            if (parenEnd > -1 && parenEnd == text.Length - 2)
            {
                string arguments = text.ParenthesesContents(index, parenEnd);
                if (arguments.Length > 0)
                {
                    string[] argsArray = arguments.SplitArgumentsWithGrouping(',');
                    // IsFalse negates the condition with a leading '! ', giving for example assert
                    // ! done;.
                    if (argsArray.Length == 1)
                    {
                        text = text.WhiteSpaceLinePrefix() + "assert ! " + argsArray[0].Trim() + ";";
                    }
                }
            }
        }

        if (text.HasMatchingTextAt(0, "Assert.IsNull(", true, true, true))
        {
            int index = text.IndexOf('(');
            int parenEnd = text.ClosingParenthesisIndex(index);
            if (parenEnd > -1 && parenEnd == text.Length - 2)
            {
                string arguments = text.ParenthesesContents(index, parenEnd);
                if (arguments.Length > 0)
                {
                    string[] argsArray = arguments.SplitArgumentsWithGrouping(',');
                    // IsNull(x); becomes assert x == null;.
                    if (argsArray.Length == 1)
                    {
                        text = text.WhiteSpaceLinePrefix() + "assert " + argsArray[0].Trim() + " == null;";
                    }
                }
            }
        }

        if (text.HasMatchingTextAt(0, "Assert.IsNotNull(", true, true, true))
        {
            int index = text.IndexOf('(');
            int parenEnd = text.ClosingParenthesisIndex(index);
            if (parenEnd > -1 && parenEnd == text.Length - 2)
            {
                string arguments = text.ParenthesesContents(index, parenEnd);
                if (arguments.Length > 0)
                {
                    string[] argsArray = arguments.SplitArgumentsWithGrouping(',');
                    // IsNotNull compares with != null in the same way.
                    if (argsArray.Length == 1)
                    {
                        text = text.WhiteSpaceLinePrefix() + "assert " + argsArray[0].Trim() + " != null;";
                    }
                }
            }
        }
    }

    /// <summary>
    /// Maps members of a file or directory object onto java.io.File, working at endIndex, where the
    /// member access after the instance expression starts. The first successful ConvertMember
    /// returns, so entries are tried in order. Parent.FullName comes before Parent so the combined
    /// access becomes one getParent() call instead of getParentFile() followed by FullName.
    /// subexpressionMaxEndIndex and endIndex are shifted by any text inserted or removed so the
    /// caller's positions stay aligned.
    /// </summary>
    public static void ConvertFileBaseAPIToJava(ref string text, string fileBaseInstanceType, ref int subexpressionMaxEndIndex, ref int endIndex)
    {
        // MoveTo maps to renameTo without added parentheses, unlike the property mappings below,
        // which gain ().
        if (NonGenericTypeHandler.ConvertMember(ref text, endIndex, "MoveTo", "renameTo"))
            return;

        if (NonGenericTypeHandler.ConvertMember(ref text, endIndex, "Name", "getName()"))
            return;

        if (NonGenericTypeHandler.ConvertMember(ref text, endIndex, "FullName", "getPath()"))
            return;

        if (NonGenericTypeHandler.ConvertMember(ref text, endIndex, "DirectoryName", "getParent()"))
            return;

        // DirectoryName yields a path string and maps to getParent(), while Directory yields a
        // directory object and maps to getParentFile().
        if (NonGenericTypeHandler.ConvertMember(ref text, endIndex, "Directory", "getParentFile()"))
            return;

        if (NonGenericTypeHandler.ConvertMember(ref text, endIndex, "Parent.FullName", "getParent()"))
            return;

        if (NonGenericTypeHandler.ConvertMember(ref text, endIndex, "Parent", "getParentFile()"))
            return;

        if (NonGenericTypeHandler.ConvertMember(ref text, endIndex, "Exists", "exists()"))
            return;

        if (NonGenericTypeHandler.ConvertMember(ref text, endIndex, "Delete()", "delete()"))
            return;

        if (NonGenericTypeHandler.ConvertMember(ref text, endIndex, "Length", "length()"))
            return;

        // IsReadOnly needs its own handling because java.io.File has no matching getter. An
        // assignment of true becomes setReadOnly(), and a read becomes the negation of canWrite().
        if (endIndex < text.Length && text.HasMatchingTextAt(endIndex, ".IsReadOnly", false, true, true))
        {
            if (NonGenericTypeHandler.ConvertMember(ref text, endIndex, "IsReadOnly = true", "setReadOnly()"))
                return;

            string subexpression, supexpression;

            // The canWrite() conversion happens only when GetQualifiedNameExpressions returns
            // false. When it returns true, nothing is converted here.
            if (!NonGenericTypeHandler.GetQualifiedNameExpressions(text, "IsReadOnly", subexpressionMaxEndIndex, out subexpression, out supexpression))
            {
                NonGenericTypeHandler.ConvertMember(ref text, endIndex, "IsReadOnly", "canWrite()");
                // When the code character before subexpressionMaxEndIndex is already '!', the two
                // negations cancel. The '!' is removed instead of adding another, so !f.IsReadOnly
                // becomes f.canWrite().
                if (subexpressionMaxEndIndex > 0 && text.CodeCharacterAt(subexpressionMaxEndIndex - 1) == '!')
                {
                    int preceedingExclamationCharacter = text.LastIndexOf('!', subexpressionMaxEndIndex - 1);
                    text = text.Remove(preceedingExclamationCharacter, 1);
                    // If the '!' lies two positions back, the character between it and the
                    // subexpression is removed too, and both indexes move back by 2; otherwise
                    // they move back by 1.
                    if (preceedingExclamationCharacter == subexpressionMaxEndIndex - 2)
                    {
                        text = text.Remove(preceedingExclamationCharacter, 1);
                        subexpressionMaxEndIndex = subexpressionMaxEndIndex - 2;
                        endIndex = endIndex - 2;
                    }
                    else
                    {
                        subexpressionMaxEndIndex = subexpressionMaxEndIndex - 1;
                        endIndex = endIndex - 1;
                    }
                }
                else
                {
                    // With no negation present, '! ' is inserted at subexpressionMaxEndIndex, so
                    // f.IsReadOnly becomes ! f.canWrite(). Both indexes move forward by the two
                    // inserted characters.
                    text = text.Insert(subexpressionMaxEndIndex, "! ");
                    subexpressionMaxEndIndex = subexpressionMaxEndIndex + 2;
                    endIndex = endIndex + 2;
                }
                return;
            }
        }
    }

    /// <summary>
    /// Converts Path, File, Directory and Environment.CurrentDirectory usages to java.io.File and
    /// java.nio.file forms, one API per section, then records imports for the Java types the result
    /// mentions. A section meeting an unmatched parenthesis ends with break, which stops only that
    /// section; the ones after it still run.
    /// </summary>
    private static void ConvertPathAndFileAPIs(ref string text)
    {
        // The qualified form is replaced first so the whole qualified name is consumed before the
        // short form is matched.
        text = StringHelperClass.ReplaceInCodeText(text, "System.IO.Path.DirectorySeparatorChar", "java.io.File.separatorChar", true, true);
        text = StringHelperClass.ReplaceInCodeText(text, "Path.DirectorySeparatorChar", "java.io.File.separatorChar", true, true);

        // PathSeparator is the separator between entries of a path list, hence pathSeparatorChar
        // rather than separatorChar.
        text = StringHelperClass.ReplaceInCodeText(text, "System.IO.Path.PathSeparator", "java.io.File.pathSeparatorChar", true, true);
        text = StringHelperClass.ReplaceInCodeText(text, "Path.PathSeparator", "java.io.File.pathSeparatorChar", true, true);

        text = StringHelperClass.ReplaceInCodeText(text, "System.IO.Path.IsPathRooted", "Path.IsPathRooted", true, true);
        int index = -1;
        while ((index = text.IndexOfTokenInCode("Path.IsPathRooted(", index + 1, true)) > -1)
        {
            if (Globals.cancelling)
                return;

            int parenStart = text.IndexOf('(', index);
            int parenEnd = text.ClosingParenthesisIndex(parenStart);
            if (parenEnd == -1)
                break;

            string arguments = text.ParenthesesContents(parenStart, parenEnd);
            if (arguments.Length > 0 && arguments.SplitArgumentsWithGrouping(',').Length == 1)
            {
                // A '!' right before the call is folded into the test. !Path.IsPathRooted(p)
                // becomes java.nio.file.Paths.get(p).getRoot() == null, while an unnegated call
                // compares with != null.
                if (index > 0 && text.CodeCharacterAt(index - 1) == '!')
                {
                    text = StringHelperClass.ReplaceRange(text, index, parenEnd + 1 - index, "java.nio.file.Paths.get(" + arguments + ").getRoot() == null");
                    // The '!' sits before index, so removing it after the replacement does not
                    // shift the replaced span. A single space directly after it is removed too.
                    int exclamationIndex = text.LastIndexOf('!', index - 1);
                    if (text[exclamationIndex + 1] == ' ')
                        text = text.Remove(exclamationIndex, 2);
                    else
                        text = text.Remove(exclamationIndex, 1);
                }
                else
                    text = StringHelperClass.ReplaceRange(text, index, parenEnd + 1 - index, "java.nio.file.Paths.get(" + arguments + ").getRoot() != null");
            }
        }

        text = StringHelperClass.ReplaceInCodeText(text, "System.IO.Path.Combine", "Path.Combine", true, true);
        index = -1;
        while ((index = text.IndexOfTokenInCode("Path.Combine(", index + 1, true)) > -1)
        {
            if (Globals.cancelling)
                return;

            int parenStart = text.IndexOf('(', index);
            int parenEnd = text.ClosingParenthesisIndex(parenStart);
            if (parenEnd == -1)
                break;

            string arguments = text.ParenthesesContents(parenStart, parenEnd);
            if (arguments.Length > 0)
            {
                string[] argsArray = arguments.SplitArgumentsWithGrouping(',');
                // Only two-argument Combine is converted: resolve joins the second path onto the
                // first, and toString restores a string result.
                if (argsArray.Length == 2)
                {
                    string arg1 = argsArray[0].Trim();
                    // This check must run before Environment.CurrentDirectory is rewritten at the
                    // end of the method, or the first argument would no longer read as that name.
                    // The current directory becomes Paths.get("").toAbsolutePath().
                    if (arg1 == "Environment.CurrentDirectory" || arg1 == "System.Environment.CurrentDirectory")
                        text = StringHelperClass.ReplaceRange(text, index, parenEnd + 1 - index, "java.nio.file.Paths.get(\"\").toAbsolutePath().resolve(" + argsArray[1].Trim() + ").toString()");
                    else
                        text = StringHelperClass.ReplaceRange(text, index, parenEnd + 1 - index, "java.nio.file.Paths.get(" + argsArray[0].Trim() + ").resolve(" + argsArray[1].Trim() + ").toString()");
                }
            }
        }

        text = StringHelperClass.ReplaceInCodeText(text, "System.IO.Path.GetFullPath", "Path.GetFullPath", true, true);
        index = -1;
        while ((index = text.IndexOfTokenInCode("Path.GetFullPath(", index + 1, true)) > -1)
        {
            if (Globals.cancelling)
                return;

            int parenStart = text.IndexOf('(', index);
            int parenEnd = text.ClosingParenthesisIndex(parenStart);
            if (parenEnd == -1)
                break;

            // GetFullPath, GetFileName and GetDirectoryName each wrap their whole argument text in
            // a new java.io.File and call getAbsolutePath(), getName() or getParent()
            // respectively.
            string arguments = text.ParenthesesContents(parenStart, parenEnd);
            if (arguments.Length > 0)
            {
                text = StringHelperClass.ReplaceRange(text, index, parenEnd + 1 - index, "(new java.io.File(" + arguments + ")).getAbsolutePath()");
            }
        }

        text = StringHelperClass.ReplaceInCodeText(text, "System.IO.Path.GetFileName", "Path.GetFileName", true, true);
        index = -1;
        while ((index = text.IndexOfTokenInCode("Path.GetFileName(", index + 1, true)) > -1)
        {
            if (Globals.cancelling)
                return;

            int parenStart = text.IndexOf('(', index);
            int parenEnd = text.ClosingParenthesisIndex(parenStart);
            if (parenEnd == -1)
                break;

            string arguments = text.ParenthesesContents(parenStart, parenEnd);
            if (arguments.Length > 0)
            {
                text = StringHelperClass.ReplaceRange(text, index, parenEnd + 1 - index, "(new java.io.File(" + arguments + ")).getName()");
            }
        }

        text = StringHelperClass.ReplaceInCodeText(text, "System.IO.Path.GetDirectoryName", "Path.GetDirectoryName", true, true);
        index = -1;
        while ((index = text.IndexOfTokenInCode("Path.GetDirectoryName(", index + 1, true)) > -1)
        {
            if (Globals.cancelling)
                return;

            int parenStart = text.IndexOf('(', index);
            int parenEnd = text.ClosingParenthesisIndex(parenStart);
            if (parenEnd == -1)
                break;

            string arguments = text.ParenthesesContents(parenStart, parenEnd);
            if (arguments.Length > 0)
            {
                text = StringHelperClass.ReplaceRange(text, index, parenEnd + 1 - index, "(new java.io.File(" + arguments + ")).getParent()");
            }
        }

        text = StringHelperClass.ReplaceInCodeText(text, "System.IO.File.Copy", "File.Copy", true, true);
        index = -1;
        while ((index = text.IndexOfTokenInCode("File.Copy(", index + 1, true)) > -1)
        {
            if (Globals.cancelling)
                return;

            int parenStart = text.IndexOf('(', index);
            int parenEnd = text.ClosingParenthesisIndex(parenStart);
            if (parenEnd == -1)
                break;

            string arguments = text.ParenthesesContents(parenStart, parenEnd);
            // An empty argument list moves on to the next match instead of stopping the section.
            if (arguments.Length == 0)
                continue;

            string[] argsArray = arguments.SplitArgumentsWithGrouping(',');
            // Two arguments, or an explicit false overwrite flag, copy with COPY_ATTRIBUTES only;
            // true adds REPLACE_EXISTING. A third argument that is neither literal leaves the call
            // unconverted.
            if (argsArray.Length == 2 || (argsArray.Length == 3 && argsArray[2].Trim() == "false"))
            {
                text = StringHelperClass.ReplaceRange(text, index, parenEnd + 1 - index, "java.nio.file.Files.copy(java.nio.file.Paths.get(" + argsArray[0].Trim() + "), java.nio.file.Paths.get(" + argsArray[1].Trim() + "), java.nio.file.StandardCopyOption.COPY_ATTRIBUTES)");
            }
            else if (argsArray.Length == 3 && argsArray[2].Trim() == "true")
            {
                text = StringHelperClass.ReplaceRange(text, index, parenEnd + 1 - index, "java.nio.file.Files.copy(java.nio.file.Paths.get(" + argsArray[0].Trim() + "), java.nio.file.Paths.get(" + argsArray[1].Trim() + "), java.nio.file.StandardCopyOption.COPY_ATTRIBUTES, java.nio.file.StandardCopyOption.REPLACE_EXISTING)");
            }
        }

        text = StringHelperClass.ReplaceInCodeText(text, "System.IO.File.Move", "File.Move", true, true);
        index = -1;
        while ((index = text.IndexOfTokenInCode("File.Move(", index + 1, true)) > -1)
        {
            if (Globals.cancelling)
                return;

            int parenStart = text.IndexOf('(', index);
            int parenEnd = text.ClosingParenthesisIndex(parenStart);
            if (parenEnd == -1)
                break;

            string arguments = text.ParenthesesContents(parenStart, parenEnd);
            if (arguments.Length == 0)
                continue;

            string[] argsArray = arguments.SplitArgumentsWithGrouping(',');
            // Only two-argument Move is converted to Files.move.
            if (argsArray.Length == 2)
                text = StringHelperClass.ReplaceRange(text, index, parenEnd + 1 - index, "java.nio.file.Files.move(Paths.get(" + argsArray[0].Trim() + "), java.nio.file.Paths.get(" + argsArray[1].Trim() + "))");
        }

        text = StringHelperClass.ReplaceInCodeText(text, "System.IO.File.ReadAllText", "File.ReadAllText", true, true);
        index = -1;
        while ((index = text.IndexOfTokenInCode("File.ReadAllText(", index + 1, true)) > -1)
        {
            if (Globals.cancelling)
                return;

            int parenStart = text.IndexOf('(', index);
            int parenEnd = text.ClosingParenthesisIndex(parenStart);
            if (parenEnd > -1)
            {
                string arguments = text.ParenthesesContents(parenStart, parenEnd);
                if (arguments.Length > 0)
                {
                    string[] argsArray = arguments.SplitArgumentsWithGrouping(',');
                    // With one argument only the method name is swapped, leaving the parenthesized
                    // path as written. With an encoding argument the call is rebuilt, with the
                    // charset passed through UpdateCharsetArgument.
                    if (argsArray.Length == 1)
                    {
                        text = StringHelperClass.ReplaceRange(text, index, "File.ReadAllText".Length, "java.nio.file.Files.readString");
                    }
                    else if (argsArray.Length == 2)
                    {
                        string path = argsArray[0].Trim();
                        string charset = UpdateCharsetArgument(argsArray[1].Trim());
                        text = StringHelperClass.ReplaceRange(text, index, parenEnd + 1 - index, "java.nio.file.Files.readString(" + path + ", " + charset + ")");
                    }
                }
            }
        }

        text = StringHelperClass.ReplaceInCodeText(text, "System.IO.File.WriteAllText", "File.WriteAllText", true, true);
        index = -1;
        while ((index = text.IndexOfTokenInCode("File.WriteAllText(", index + 1, true)) > -1)
        {
            if (Globals.cancelling)
                return;

            int parenStart = text.IndexOf('(', index);
            int parenEnd = text.ClosingParenthesisIndex(parenStart);
            if (parenEnd > -1)
            {
                string arguments = text.ParenthesesContents(parenStart, parenEnd);
                if (arguments.Length > 0)
                {
                    string[] argsArray = arguments.SplitArgumentsWithGrouping(',');
                    // WriteAllText mirrors ReadAllText: two arguments rename only, while three
                    // rebuild the call with a converted charset.
                    if (argsArray.Length == 2)
                    {
                        text = StringHelperClass.ReplaceRange(text, index, "File.WriteAllText".Length, "java.nio.file.Files.writeString");
                    }
                    else if (argsArray.Length == 3)
                    {
                        string path = argsArray[0].Trim();
                        string contents = argsArray[1].Trim();
                        string charset = UpdateCharsetArgument(argsArray[2].Trim());
                        text = StringHelperClass.ReplaceRange(text, index, parenEnd + 1 - index, "java.nio.file.Files.writeString(" + path + ", " + contents + ", " + charset + ")");
                    }
                }
            }
        }

        text = StringHelperClass.ReplaceInCodeText(text, "System.IO.File.Exists", "File.Exists", true, true);
        // These static queries are handed to ConvertMembersOfUnqualifiedType with java.io.File as
        // the target type and the Java member each maps to: isFile(), delete(), isDirectory() and
        // mkdirs().
        NonGenericTypeHandler.ConvertMembersOfUnqualifiedType(ref text, "File.Exists", "isFile()", "java.io.File", 1);

        text = StringHelperClass.ReplaceInCodeText(text, "System.IO.File.Delete", "File.Delete", true, true);
        NonGenericTypeHandler.ConvertMembersOfUnqualifiedType(ref text, "File.Delete", "delete()", "java.io.File", 1);

        text = StringHelperClass.ReplaceInCodeText(text, "System.IO.Directory.Exists", "Directory.Exists", true, true);
        NonGenericTypeHandler.ConvertMembersOfUnqualifiedType(ref text, "Directory.Exists", "isDirectory()", "java.io.File", 1);

        text = StringHelperClass.ReplaceInCodeText(text, "System.IO.Directory.CreateDirectory", "Directory.CreateDirectory", true, true);
        NonGenericTypeHandler.ConvertMembersOfUnqualifiedType(ref text, "Directory.CreateDirectory", "mkdirs()", "java.io.File", 1);

        text = StringHelperClass.ReplaceInCodeText(text, "System.IO.Directory.Move", "Directory.Move", true, true);
        index = -1;
        while ((index = text.IndexOfTokenInCode("Directory.Move(", index + 1, true)) > -1)
        {
            if (Globals.cancelling)
                return;

            int parenStart = text.IndexOf('(', index);
            int parenEnd = text.ClosingParenthesisIndex(parenStart);
            if (parenEnd == -1)
                break;

            string arguments = text.ParenthesesContents(parenStart, parenEnd);
            if (arguments.Length > 0)
            {
                string[] argsArray = arguments.SplitArgumentsWithGrouping(',');
                // Directory.Move(a, b) becomes (new java.io.File(a)).renameTo(new
                // java.io.File(b)).
                if (argsArray.Length == 2)
                    text = StringHelperClass.ReplaceRange(text, index, parenEnd + 1 - index, "(new java.io.File(" + argsArray[0].Trim() + ")).renameTo(new java.io.File(" + argsArray[1].Trim() + "))");
            }
        }

        text = StringHelperClass.ReplaceInCodeText(text, "System.IO.Directory.GetParent", "Directory.GetParent", true, true);
        index = -1;
        while ((index = text.IndexOfTokenInCode("Directory.GetParent(", index + 1, true)) > -1)
        {
            if (Globals.cancelling)
                return;

            int parenStart = text.IndexOf('(', index);
            int parenEnd = text.ClosingParenthesisIndex(parenStart);
            if (parenEnd == -1)
                break;

            // GetParent is converted only when .FullName follows; a bare GetParent result is left
            // as is.
            if (parenEnd + 1 < text.Length)
            {
                if (text.HasMatchingTextAt(parenEnd + 1, ".FullName", false, true, true))
                {
                    // The later span is replaced first so parenEnd stays valid for it, and then
                    // the call name at index becomes (new java.io.File.
                    // Directory.GetParent(p).FullName thus becomes (new
                    // java.io.File(p)).getParent().
                    text = StringHelperClass.ReplaceRange(text, parenEnd + 1, ".FullName".Length, ").getParent()");
                    text = StringHelperClass.ReplaceRange(text, index, "Directory.GetParent".Length, "(new java.io.File");
                }
            }
        }

        text = StringHelperClass.ReplaceInCodeText(text, "System.IO.Directory.Delete", "Directory.Delete", true, true);
        index = -1;
        while ((index = text.IndexOfTokenInCode("Directory.Delete(", index + 1, true)) > -1)
        {
            if (Globals.cancelling)
                return;

            int parenStart = text.IndexOf('(', index);
            int parenEnd = text.ClosingParenthesisIndex(parenStart);
            if (parenEnd == -1)
                break;

            string arguments = text.ParenthesesContents(parenStart, parenEnd);
            if (arguments.Length > 0)
            {
                string[] argsArray = arguments.SplitArgumentsWithGrouping(',');
                // Only the one-argument Delete form is converted; a recursive flag leaves the call
                // unchanged.
                if (argsArray.Length == 1)
                    text = StringHelperClass.ReplaceRange(text, index, parenEnd + 1 - index, "(new java.io.File(" + argsArray[0].Trim() + ")).delete()");
            }
        }

        text = StringHelperClass.ReplaceInCodeText(text, "System.IO.Directory.GetFiles", "Directory.GetFiles", true, true);
        index = -1;
        while ((index = text.IndexOfTokenInCode("Directory.GetFiles(", index + 1, true)) > -1)
        {
            if (Globals.cancelling)
                return;

            int parenStart = text.IndexOf('(', index);
            int parenEnd = text.ClosingParenthesisIndex(parenStart);
            if (parenEnd == -1)
                break;

            string arguments = text.ParenthesesContents(parenStart, parenEnd);
            if (arguments.Length == 0)
                continue;

            // Single-argument GetFiles becomes a list call on a new java.io.File given
            // java.io.File::isFile. A search pattern or option keeps the original call.
            if (arguments.SplitArgumentsWithGrouping(',').Length == 1)
                text = StringHelperClass.ReplaceRange(text, index, parenEnd + 1 - index, "(new java.io.File(" + arguments + ")).list(java.io.File::isFile)");
        }

        text = StringHelperClass.ReplaceInCodeText(text, "System.IO.Directory.GetDirectories", "Directory.GetDirectories", true, true);
        index = -1;
        while ((index = text.IndexOfTokenInCode("Directory.GetDirectories(", index + 1, true)) > -1)
        {
            if (Globals.cancelling)
                return;

            int parenStart = text.IndexOf('(', index);
            int parenEnd = text.ClosingParenthesisIndex(parenStart);
            if (parenEnd == -1)
                break;

            string arguments = text.ParenthesesContents(parenStart, parenEnd);
            if (arguments.Length == 0)
                continue;

            // Same shape as GetFiles, with java.io.File::isDirectory as the method reference.
            if (arguments.SplitArgumentsWithGrouping(',').Length == 1)
                text = StringHelperClass.ReplaceRange(text, index, parenEnd + 1 - index, "(new java.io.File(" + arguments + ")).list(java.io.File::isDirectory)");
        }

        // Runs after the Path.Combine section so that the special case there could still recognise
        // Environment.CurrentDirectory.
        text = StringHelperClass.ReplaceInCodeText(text, "System.Environment.CurrentDirectory", "java.nio.file.Paths.get(\"\").toAbsolutePath().toString()", true, true);
        text = StringHelperClass.ReplaceInCodeText(text, "Environment.CurrentDirectory", "java.nio.file.Paths.get(\"\").toAbsolutePath().toString()", true, true);

        // Import tracking is a plain ordinal substring scan of the finished text. Any occurrence
        // counts, so java.io.File.separatorChar alone registers File.
        if (Globals.addImports)
        {
            if (text.IndexOf("java.io.File", StringComparison.Ordinal) > -1)
                CommonConversions.AddUsedImport("File");
            if (text.IndexOf("java.nio.file.Files", StringComparison.Ordinal) > -1)
                CommonConversions.AddUsedImport("Files");
            if (text.IndexOf("java.nio.file.Paths", StringComparison.Ordinal) > -1)
                CommonConversions.AddUsedImport("Paths");
        }
    }
}
