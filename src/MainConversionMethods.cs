/*
 * Rewrites single lines of C# source text into Java text, one concern per method: predefined
 * types, access and final modifiers, using directives, base and super, the new modifier, generic
 * constraints, type argument lists, enum values in bitwise expressions, ref and out arguments,
 * increment and decrement on member accesses, and switch expressions. Results come back through
 * ref and out parameters, and most searching and replacing goes through TextReplacement.
 * Constructs Java can't express are recorded through ConversionNotes, sometimes with the original
 * line kept or commented out. Several methods add statements before or after the current line
 * through ConversionHelper, and DetectSwitchExpression also edits neighbouring entries of the
 * shared inputLines list, so callers must reread text and indices after these calls.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Diagnostics;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.ComponentModel;

/// <summary>
/// Holds no mutable state of its own; every public method hands back its result by rewriting a ref
/// or out argument, so callers must use the rewritten value afterwards.
/// </summary>
internal static class MainConversionMethods
{
    /// <summary>
    /// Prefix for temporaries that wrap ref arguments; GenerateTemporaryRefArgName appends a base
    /// name and an optional counter, giving names such as tempRef_count or tempRef_count2.
    /// </summary>
    public const string TempRefArgVariableName = "tempRef_";
    /// <summary>
    /// Prefix for temporaries that wrap out arguments, built the same way by
    /// GenerateTemporaryOutArgName, e.g. tempOut_result.
    /// </summary>
    public const string TempOutArgVariableName = "tempOut_";

    /// <summary>
    /// Pairs a C# identifier with its Java replacement. ReplaceIdentifiers maps each key to its
    /// value and ReplaceReadOnlyIdentifiers maps each value back to its key, so every pair has to
    /// work in both directions.
    /// </summary>
    private static readonly IReadOnlyDictionary<string, string> ReplacementIdentifiers = new Dictionary<string, string>
    {
        { "base", "super" }
    };

    /// <summary>
    /// Predefined-type conversion runs first and the '#undef' rewrite second; each step works on
    /// the string produced by the step before.
    /// </summary>
    public static void ReplaceTypesWithJavaEquivalents(ref string inputString)
    {
        inputString = ConversionHelper.ConvertPredefinedTypes(inputString);
        inputString = TextReplacement.ReplaceOutsideQuotations(inputString, "#undef", "#undefine", true, true);
    }

    /// <summary>
    /// Rewrites C# access modifiers into Java ones. At most one rewrite happens per call because
    /// each successful branch returns. A declaration with no modifier is changed only when isMember
    /// is true and isTopLevelType is false; any other declaration without a modifier is returned
    /// unchanged.
    /// </summary>
    public static void ConvertAccessModifiers(ref string inputString, bool isTopLevelType, bool isMember)
    {
        if (DeclarationHelper.GetAccessModifiers(inputString).Length == 0)
        {
            if (isMember && !isTopLevelType)
            //C# members without an access modifier are private
            {
                // Leading whitespace is kept so indentation survives, e.g. '    int count;'
                // becomes '    private int count;'.
                inputString = TextReplacement.GetLeadingWhitespace(inputString) + Keywords.Private + " " + inputString.TrimStart();
                return;
            }
        }
        else
        {
            // The two-word form is tested before plain 'internal'; otherwise the next check would
            // match its 'internal' and turn the text into 'protected public'.
            if (TextReplacement.IndexOfWordOutsideQuotations(inputString, Keywords.Protected + " " + Keywords.Internal, 0, true) > -1)
            {
                inputString = TextReplacement.ReplaceAllOutsideQuotations(inputString, Keywords.Protected + " " + Keywords.Internal, Keywords.Protected, false, true);
                return;
            }
            if (TextReplacement.IndexOfWordOutsideQuotations(inputString, Keywords.Internal, 0, true) > -1)
            {
                // Removing 'internal ' from a top-level type leaves no modifier, which in Java
                // means package-private visibility; nested declarations and members widen to
                // public instead.
                if (isTopLevelType)
                {
                    inputString = TextReplacement.ReplaceAllOutsideQuotations(inputString, Keywords.Internal + " ", "", false, true);
                    return;
                }
                inputString = TextReplacement.ReplaceAllOutsideQuotations(inputString, Keywords.Internal, Keywords.Public, false, true);
                return;
            }
            // 'private protected' has no exact Java counterpart, so it becomes protected and a
            // conversion note records the change.
            if (TextReplacement.IndexOfWordOutsideQuotations(inputString, Keywords.Private + " " + Keywords.Protected, 0, true) > -1)
            {
                ConversionNotes.Add(ConversionProblem.PrivateProtectedAccess);
                inputString = TextReplacement.ReplaceAllOutsideQuotations(inputString, Keywords.Private + " " + Keywords.Protected, Keywords.Protected, false, true);
            }
        }
    }

    //C# members are not virtual unless marked as such, so Java members get the 'final' modifier
    public static void AddFinalModifier(ref string inputString, bool inputIsField, bool isMethodInsideInterface, bool isDelegateDeclaration)
    {
        // Fields, methods inside interfaces and delegate declarations never receive the modifier;
        // they return with inputString unchanged.
        if (isMethodInsideInterface || isDelegateDeclaration || inputIsField)
        {
            return;
        }

        bool hasVirtual = TextReplacement.IndexOfWordOutsideQuotations(inputString, Keywords.Virtual, 0, true) > -1;
        bool hasOverride = TextReplacement.IndexOfWordOutsideQuotations(inputString, Keywords.Override, 0, true) > -1;
        int indexOfFinal = TextReplacement.IndexOfWordOutsideQuotations(inputString, Keywords.Final, 0, true);
        // An existing final keyword counts only when it appears before the declared identifier, so
        // the same word found after the name does not suppress the modifier.
        bool hasFinal = indexOfFinal > -1 && DeclarationHelper.GetIdentifierIndex(inputString) > indexOfFinal;
        if (!hasVirtual && !hasOverride && !hasFinal)
        {
            String modifiersAccessLevel = ModifierHelper.GetAccessModifier(inputString);
            // Declarations with no access modifier or with private access are left as they are, so
            // only non-private, non-virtual, non-override members gain the modifier.
            if (modifiersAccessLevel.Length > 0 && modifiersAccessLevel != "private")
            {
                // The final keyword is placed after the access word, e.g. 'public void Run()'
                // becomes 'public final void Run()'.
                inputString = TextReplacement.ReplaceAllOutsideQuotations(inputString, modifiersAccessLevel, modifiersAccessLevel + " " + Keywords.Final, false, true);
            }
        }
    }

    /// <summary>
    /// Converts a using directive into a Java import or hands it back to the caller. foundTypeAlias
    /// tells the caller the directive is an alias it must resolve itself, commentOutStatement asks
    /// it to comment out the produced import, and outNamespace and outAliasName carry the target
    /// and alias parsed from the line; both are assigned on every path.
    /// </summary>
    public static void ConvertUsingOrImport(ref string inputString, out bool foundTypeAlias, out string outNamespace, out string outAliasName, out bool commentOutStatement)
    {
        foundTypeAlias = false;
        commentOutStatement = false;

        // The terminator is removed before parsing so the namespace and alias substrings don't
        // include it; paths that reach the end of the method append ';' again.
        inputString = inputString.TrimEnd(';');
        bool hasStatic = TextReplacement.StartsWith(inputString, 0, "using static ", true, true);

        // From here the text starts with 'import ' or 'import static ', which the Substring calls
        // below rely on when they skip that prefix by its length.
        inputString = TextReplacement.ReplaceOutsideQuotations(inputString, "using ", "import ", false, true);

        // The first '=' marks an alias directive: for 'using Txt = System.Text;' the alias is
        // 'Txt' and outNamespace is 'System.Text'.
        int indexEq = inputString.IndexOf('=');
        bool hasAlias = indexEq > -1;

        if (hasAlias)
        {
            outNamespace = inputString.Substring(indexEq + 1).Trim();
            outAliasName = inputString.Substring(0, indexEq).Trim().Substring("import ".Length).Trim();

            // These aliases return early with inputString still holding the partly rewritten
            // import text and no terminator.
            if (StringHelper.EndsWith(outNamespace, ']') || StringHelper.StartsWith(outNamespace, '(')) //type alias for a tuple or array, in C#
            {
                foundTypeAlias = true;
                return;
            }
        }
        else
        {
            if (hasStatic)
            {
                // For 'using static System.Math;' this yields 'System.Math'; the static form is
                // rebuilt below.
                outNamespace = inputString.TrimStart().Substring("import static ".Length).TrimEnd();
            }
            else
            {
                outNamespace = inputString.TrimStart().Substring("import ".Length).TrimEnd();
            }
            outAliasName = "";
        }

        bool isType, isNamespace, isKnownNamespace;
        string possibleNamespacePrefix;
        // The flags produced here choose every branch below: known namespace, plain namespace,
        // type, or unconfirmed.
        CSharpHelperMethods.DetectIfNamespaceOrType(outNamespace, hasAlias, out isType, out isNamespace, out isKnownNamespace, out possibleNamespacePrefix);

        // Static imports are emitted directly as 'import static X;', skipping all alias and
        // namespace checks.
        if (hasStatic)
        {
            inputString = TextReplacement.GetLeadingWhitespace(inputString) + "import static " + outNamespace + ";";
            return;
        }
        // A known namespace without an alias falls through to the end, so 'using System.Text;'
        // becomes 'import System.Text;' without a wildcard.
        if (isKnownNamespace)
        {
            if (hasAlias)
            {
                string originalNamespace = outNamespace;
                // The original target is kept to tell afterwards whether this conversion changed
                // anything; changed and unchanged targets are handled differently below.
                IdentifierConversion.ConvertMethodInvocationOrTypeCastOrObjectCreationExpression(ref outNamespace, false); //partially qualified identifiers with inner types, etc
                // This sets foundTypeAlias but does not return; the checks below still decide the
                // output, and foundTypeAlias stays true whichever branch they take.
                if (StringHelper.StartsWith(outNamespace, "System.") || StringHelper.StartsWith(outNamespace, "Microsoft."))
                {
                    foundTypeAlias = true;
                }
                // When the alias repeats the final token of its target, an unchanged target yields
                // a plain import that the caller is asked to comment out, while a converted target
                // is left to the caller as a type alias.
                if (outAliasName == ExpressionHelper.GetLastTokenWithinExpression(outNamespace, -1))
                {
                    if (originalNamespace == outNamespace) //if nothing converted
                    {
                        inputString = TextReplacement.GetLeadingWhitespace(inputString) + "import " + outNamespace + ";";
                        commentOutStatement = true;
                        return;
                    }
                    foundTypeAlias = true;
                    return;
                }
                // Java has no import aliases, so an unconverted target under a different name has
                // its original line commented out with a note; a converted one goes to the caller
                // as a type alias.
                if (originalNamespace == outNamespace)
                {
                    inputString = CommentUtility.CommentOut(CurrentLineInfo.OriginalText);
                    ConversionNotes.Add(ConversionProblem.TypeAliases);
                    return;
                }
                foundTypeAlias = true;
                return;
            }
        }
        else
        {
            // Outside known namespaces, a target that is a type goes to the caller as a type
            // alias, an alias of anything else is commented out with a note saying whether it was
            // confirmed as a namespace, and a plain namespace becomes a wildcard import.
            if (isType)
            {
                foundTypeAlias = true;
                return;
            }
            if (hasAlias)
            {
                inputString = CommentUtility.CommentOut(CurrentLineInfo.OriginalText);
                if (isNamespace)
                {
                    ConversionNotes.Add(ConversionProblem.NamespaceAliases);
                    return;
                }
                ConversionNotes.Add(ConversionProblem.CouldNotConfirmAliasAsNamespaceOrType);
                return;
            }
            // Example: 'using MyLib.Utils;' ends as 'import MyLib.Utils.*;' once the terminator is
            // appended below.
            inputString = TextReplacement.GetLeadingWhitespace(inputString) + "import " + outNamespace + ".*";
        }

        inputString = inputString + ";";
    }

    /// <summary>
    /// Each key of the map is replaced by its value, so 'base.Run()' becomes 'super.Run()'.
    /// </summary>
    public static void ReplaceIdentifiers(ref string convertedLine)
    {
        foreach (string item in ReplacementIdentifiers.Keys)
        {
            convertedLine = TextReplacement.ReplaceAllOutsideQuotations(convertedLine, item, ReplacementIdentifiers[item], true, true);
        }
    }

    /// <summary>
    /// Applies the map in reverse, so 'super' in the text goes back to 'base'.
    /// </summary>
    public static void ReplaceReadOnlyIdentifiers(ref string convertedLine)
    {
        foreach (KeyValuePair<string, string> pair in ReplacementIdentifiers)
        {
            convertedLine = TextReplacement.ReplaceAllOutsideQuotations(convertedLine, pair.Value, pair.Key, true, true);
        }
    }

    /// <summary>
    /// Only the first 'new' word found is inspected. It is kept when preceded by ':' (as in 'where
    /// T : new()') or followed by '(' (as in 'new()'); otherwise every 'new ' is removed and a note
    /// is added, e.g. 'public new void Show()' becomes 'public void Show()'.
    /// </summary>
    public static void RemoveNewModifier(ref string inputString)
    {
        int indexOfNew = TextReplacement.IndexOfWordOutsideQuotations(inputString, Keywords.New, 0, true);
        if (indexOfNew > -1 && TextReplacement.PreviousNonWhitespaceChar(inputString, indexOfNew - 1) != ':' && TextReplacement.NextNonWhitespaceChar(inputString, indexOfNew + Keywords.New.Length) != '(')
        {
            ConversionNotes.Add(ConversionProblem.NoEquivalentToShadows);
            inputString = TextReplacement.ReplaceAllOutsideQuotations(inputString, Keywords.New + " ", "", false, true);
        }
    }

    /// <summary>
    /// Builds a Java type parameter list from a C# one and its where clause and writes it back into
    /// typeParameters; a clause not starting with 'where' leaves typeParameters unchanged. Example:
    /// '&lt;T, U&gt;' with 'where T : class, IComparable&lt;T&gt;, new() where U : Base' yields
    /// '&lt;T extends IComparable&lt;T&gt;, U extends Base&gt;', and new() adds a task note.
    /// </summary>
    public static void ConvertGenericConstraints(ref string typeParameters, string constraintClause)
    {
        if (!StringHelper.StartsWith(constraintClause, "where"))
        {
            return;
        }

        string result = "<";
        // The angle brackets are stripped and the parameter names split on commas; each name is
        // trimmed before use.
        string[] typeParameterNames = TextReplacement.SplitOutsideQuotations(BracketHelper.GetContentsInsideBrackets(typeParameters, 0), ',', false);
        for (int index = 0; index < typeParameterNames.Length; index++)
        {
            string typeParameter = typeParameterNames[index].Trim();
            if (index > 0)
            {
                result += ", ";
            }
            result += typeParameter;

            // A parameter's constraints run from the colon after 'where T' to the next 'where'
            // word or the end of the clause; a parameter with no where part is emitted bare.
            int indexOfWhere = TextReplacement.IndexOfWordOutsideQuotations(constraintClause, "where " + typeParameter, 0, true);
            if (indexOfWhere > -1)
            {
                int indexOfColon = StringHelper.IndexOf(constraintClause, ":", indexOfWhere);
                if (indexOfColon > -1)
                {
                    string constraints;
                    int indexOfNextWhere = TextReplacement.IndexOfWordOutsideQuotations(constraintClause, "where", indexOfColon, true);
                    if (indexOfNextWhere > -1)
                    {
                        constraints = constraintClause.Substring(indexOfColon + 1, indexOfNextWhere - indexOfColon - 1).Trim();
                    }
                    else
                    {
                        constraints = constraintClause.Substring(indexOfColon + 1).Trim();
                    }

                    if (constraints.Length > 0)
                    {
                        string bounds = "";
                        string[] constraintList = TextReplacement.SplitOutsideQuotations(constraints, ',', false);
                        int boundCount = 0;
                        for (int constraintIndex = 0; constraintIndex < constraintList.Length; constraintIndex++)
                        {
                            string constraint = constraintList[constraintIndex].Trim();
                            // 'class' needs no Java bound and is dropped silently; 'new()' and
                            // 'struct' produce a task note and keep the original line; every other
                            // constraint becomes a bound.
                            if (constraint != "class")
                            {
                                if (constraint == "new()" || constraint == "struct")
                                {
                                    ConversionNotes.Add(CommentKind.Task, "The C# '" + constraint + "' constraint has no equivalent in Java:");
                                    ConversionNotes.KeepOriginalLine();
                                }
                                else
                                {
                                    // Bounds after the first are joined with ' & ', Java's syntax
                                    // for several bounds, so 'where T : IA, IB' yields 'T extends
                                    // IA & IB'.
                                    boundCount++;
                                    if (boundCount > 1)
                                    {
                                        bounds += " & ";
                                    }
                                    bounds += constraint;
                                }
                            }
                        }
                        if (bounds.Length > 0)
                        {
                            result = result + " " + Keywords.Extends + " " + bounds;
                        }
                    }
                }
            }
        }
        result += ">";
        typeParameters = result;
    }

    /// <summary>
    /// Removes every type argument list from inputString and returns them in two forms:
    /// removedTypeArgumentLists concatenates the raw lists in order, and typeArguments receives one
    /// comma-separated entry per non-empty list.
    /// </summary>
    public static void ExtractTypeArguments(ref string inputString, out TypeArgumentList typeArguments, out string removedTypeArgumentLists)
    {
        typeArguments = new TypeArgumentList();
        removedTypeArgumentLists = "";
        List<string> typeArgumentLists;
        GenericsHelper.RemoveTypeArgumentLists(ref inputString, out typeArgumentLists);
        foreach (string typeArgumentList in typeArgumentLists)
        {
            removedTypeArgumentLists = removedTypeArgumentLists + typeArgumentList;
            // Each removed list includes its enclosing '<' and '>', which this Substring drops; an
            // empty '<>' adds nothing to typeArguments.
            string contents = typeArgumentList.Substring(1, typeArgumentList.Length - 2).Trim();
            if (contents.Length != 0)
            {
                string convertedList = "";
                foreach (string item in TextReplacement.SplitOutsideQuotations(contents, ',', false))
                {
                    string typeArgument = item.Trim();
                    if (typeArgument.Length != 0)
                    {
                        // With PreserveTypeArguments every argument is kept verbatim, duplicates
                        // included; otherwise an argument string already in typeArguments is
                        // skipped, and the rest are converted unless the
                        // SkipTypeArgumentConversion setting is on.
                        if (Options.Current.PreserveTypeArguments)
                        {
                            if (convertedList.Length > 0)
                            {
                                convertedList += ", ";
                            }
                            convertedList += typeArgument;
                        }
                        else if (!typeArguments.Contains(typeArgument))
                        {
                            if (!ConversionSettings.Instance.SkipTypeArgumentConversion)
                            {
                                ConvertTypeArgument(ref typeArgument);
                            }
                            if (convertedList.Length > 0)
                            {
                                convertedList += ", ";
                            }
                            convertedList += typeArgument;
                        }
                    }
                }
                // The entry is added even when every argument in the list was skipped, in which
                // case it is an empty string.
                typeArguments.Add(convertedList);
            }
        }
    }

    /// <summary>
    /// Builds a numbered temporary name for a ref argument. With useArgumentName the base is the
    /// text after the last dot (a dot in the final position does not split), otherwise it is
    /// 'Object'. usedNames counts uses per base, so the first use gets no suffix and later uses get
    /// the count.
    /// </summary>
    private static string GenerateTemporaryRefArgName(string argument, bool useArgumentName, Dictionary<string, int> usedNames)
    {
        string baseName;
        if (useArgumentName)
        {
            int indexOfLastDot = argument.LastIndexOf('.');
            if (indexOfLastDot > -1 && indexOfLastDot < argument.Length - 1)
            {
                baseName = argument.Substring(indexOfLastDot + 1);
            }
            else
            {
                baseName = argument;
            }
        }
        else
        {
            baseName = "Object";
        }

        // Example: wrapping 'this.count' twice stores 1 then 2, yielding 'tempRef_count' and then
        // 'tempRef_count2'.
        if (usedNames.ContainsKey(baseName))
        {
            usedNames[baseName] = usedNames[baseName] + 1;
        }
        else
        {
            usedNames.Add(baseName, 1);
        }

        string suffix;
        if (usedNames[baseName] != 1)
        {
            suffix = usedNames[baseName].ToString();
        }
        else
        {
            suffix = "";
        }
        return TempRefArgVariableName + baseName + suffix;
    }

    /// <summary>
    /// Same naming scheme with the out prefix; AdjustVariableOrArgumentForRefOrOut passes a
    /// different context field here than for ref names, so the two kinds are counted separately.
    /// </summary>
    private static string GenerateTemporaryOutArgName(string argument, bool useArgumentName, Dictionary<string, int> usedNames)
    {
        string baseName;
        if (useArgumentName)
        {
            int indexOfLastDot = argument.LastIndexOf('.');
            if (indexOfLastDot > -1 && indexOfLastDot < argument.Length - 1)
            {
                baseName = argument.Substring(indexOfLastDot + 1);
            }
            else
            {
                baseName = argument;
            }
        }
        else
        {
            baseName = "Object";
        }

        if (usedNames.ContainsKey(baseName))
        {
            usedNames[baseName] = usedNames[baseName] + 1;
        }
        else
        {
            usedNames.Add(baseName, 1);
        }

        string suffix;
        if (usedNames[baseName] != 1)
        {
            suffix = usedNames[baseName].ToString();
        }
        else
        {
            suffix = "";
        }
        return TempOutArgVariableName + baseName + suffix;
    }

    /// <summary>
    /// Rewrites a bitwise | or &amp; expression involving an enum identifier so Java works on
    /// integers: operands get '.getValue()' appended, and a combined result assigned at the end of
    /// the statement is wrapped in enumTypeName.forValue(...). identifierIndex and
    /// indexAfterIdentifier mark the identifier's start and end; expressionStart and expressionEnd
    /// track the rewritten span and are moved as text is inserted.
    /// </summary>
    public static void AddCallsToValue(ref string inputString, string identifierName, string enumTypeName, int identifierIndex, int indexAfterIdentifier)
    {
        bool valueAdded = false;

        int expressionStart = -1;
        int expressionEnd = -1;
        if (indexAfterIdentifier < inputString.Length)
        {
            char charAfterIdentifier = TextReplacement.NextNonWhitespaceChar(inputString, indexAfterIdentifier);
            if (charAfterIdentifier == '|')
            {
                // AtCompoundAssignment can rewrite inputString; when it reports a compound
                // assignment such as '|=', the operator is then handled like a plain '='.
                if (ConversionHelper.AtCompoundAssignment(ref inputString, identifierName, "|", indexAfterIdentifier))
                    charAfterIdentifier = '=';
            }
            else if (charAfterIdentifier == '&' && ConversionHelper.AtCompoundAssignment(ref inputString, identifierName, "&", indexAfterIdentifier))
            {
                charAfterIdentifier = '=';
            }

            int searchIndex = indexAfterIdentifier;
            bool valueAddedToOtherItem = false;

            // When the identifier is assigned or compared, the operand on the other side is
            // examined first, before any operator that follows the identifier itself.
            if (charAfterIdentifier == '=' || charAfterIdentifier == '!')
            {
                int indexOfOperator = inputString.IndexOf(charAfterIdentifier, searchIndex);
                int otherItemIndex = -1;
                if (charAfterIdentifier == '=')
                {
                    // For '=' the operand normally starts right after the first '=' character,
                    // while '==' followed by '(' starts at that parenthesis; '!=' is followed only
                    // when its operand starts with '('.
                    if (inputString[indexOfOperator + 1] == '=' && indexOfOperator + 2 < inputString.Length && TextReplacement.NextNonWhitespaceChar(inputString, indexOfOperator + 2) == '(')
                    {
                        otherItemIndex = inputString.IndexOf('(', indexOfOperator + 2);
                    }
                    else
                    {
                        otherItemIndex = indexOfOperator + 1;
                    }
                }
                else if (charAfterIdentifier == '!' && inputString[indexOfOperator + 1] == '=' && indexOfOperator + 2 < inputString.Length && TextReplacement.NextNonWhitespaceChar(inputString, indexOfOperator + 2) == '(') // '!' - not equality
                {
                    otherItemIndex = inputString.IndexOf('(', indexOfOperator + 2);
                }

                if (otherItemIndex > -1)
                {
                    string otherItemTokens = ConversionHelper.GetExpressionAfter(inputString, otherItemIndex, ExpressionBoundary.None).Trim();
                    // Operands that are member invocations get no suffix and end this step.
                    if (otherItemTokens.Length > 0 && !InvocationDetection.DetectMemberInvocation(otherItemTokens))
                    {
                        int indexOtherItem = StringHelper.IndexOf(inputString, otherItemTokens, otherItemIndex);
                        int indexOtherItemEnd = indexOtherItem + otherItemTokens.Length;
                        if (indexOtherItemEnd < inputString.Length)
                        {
                            char charAfterOtherItem = TextReplacement.NextNonWhitespaceChar(inputString, indexOtherItemEnd);
                            // Only a single '|' or '&' after the operand continues the rewrite;
                            // '||' and '&&' are logical operators and stop it.
                            if ((charAfterOtherItem == '|' && !TextReplacement.StartsWith(inputString, indexOtherItemEnd, "||", true, true)) ||
                                (charAfterOtherItem == '&' && !TextReplacement.StartsWith(inputString, indexOtherItemEnd, "&&", true, true)))
                            {
                                charAfterIdentifier = charAfterOtherItem;
                                valueAddedToOtherItem = true;
                                // Example: in 'flags = A | B;' with identifier 'flags', 'A'
                                // becomes 'A.getValue()' here, the loop below suffixes 'B', and
                                // the assignment step yields 'flags = E.forValue(A.getValue() |
                                // B.getValue());' with E being enumTypeName.
                                inputString = inputString.Insert(indexOtherItemEnd, ".getValue()");
                                expressionStart = indexOtherItem;
                                expressionEnd = indexOtherItemEnd - 1 + ".getValue()".Length;
                                searchIndex = expressionEnd + 1;
                            }
                        }
                    }
                }
            }

            //bitwise combinations of enum values
            while ((charAfterIdentifier == '|' && !TextReplacement.StartsWith(inputString, searchIndex, "||", true, true)) ||
                (charAfterIdentifier == '&' && !TextReplacement.StartsWith(inputString, searchIndex, "&&", true, true)))
            {
                // A stop request ends the method at once, leaving any suffixes already inserted in
                // place.
                if (App.StopRequested)
                {
                    return;
                }
                int indexOfOperator = inputString.IndexOf(charAfterIdentifier, searchIndex);
                // The next operand is read from the text after the operator, then located again in
                // the full string from the operator onwards to find where its suffix goes.
                string nextItemTokens = ConversionHelper.GetExpressionAfter(inputString.Substring(indexOfOperator + 1), -1, ExpressionBoundary.None).Trim();
                if (nextItemTokens.Length <= 0 || InvocationDetection.DetectMemberInvocation(nextItemTokens))
                {
                    break;
                }
                int indexNextItemEnd = StringHelper.IndexOf(inputString, nextItemTokens, indexOfOperator) + nextItemTokens.Length;
                inputString = inputString.Insert(indexNextItemEnd, ".getValue()");
                valueAdded = true;
                expressionEnd = indexNextItemEnd - 1 + ".getValue()".Length;
                searchIndex = expressionEnd + 1;
                // The loop ends once the search position reaches the last character, such as a
                // closing ';', or when the next character isn't a single '|' or '&'.
                if (searchIndex >= inputString.Length - 1)
                {
                    break;
                }
                charAfterIdentifier = TextReplacement.NextNonWhitespaceChar(inputString, searchIndex);
            }

            // When the identifier itself is the left operand, as in 'x = A | B;' with identifier
            // 'A', its suffix is inserted only after the loop, so positions the loop computed stay
            // valid; expressionEnd then shifts by the inserted length.
            if (valueAdded && !valueAddedToOtherItem)
            {
                inputString = inputString.Insert(indexAfterIdentifier, ".getValue()");
                expressionStart = identifierIndex;
                expressionEnd += ".getValue()".Length;
            }
        }

        // If nothing followed the identifier, it may be the right operand, as in 'x = B | A;' with
        // identifier 'A'; both 'A' and 'B' then get suffixes, unless the identifier is followed by
        // '.'. The identifier's suffix goes in first because it lies to the right, leaving the
        // left operand's position correct.
        if (!valueAdded && identifierIndex > 1)
        {
            if (indexAfterIdentifier >= inputString.Length || inputString[indexAfterIdentifier] != '.')
            {
                char charBeforeIdentifier = TextReplacement.PreviousNonWhitespaceChar(inputString, identifierIndex - 1);
                if ((charBeforeIdentifier == '|' && !TextReplacement.EndsWith(inputString, identifierIndex - 1, "||", true, true)) ||
                    (charBeforeIdentifier == '&' && !TextReplacement.EndsWith(inputString, identifierIndex - 1, "&&", true, true)))
                {
                    int indexOfOperator = inputString.LastIndexOf(charBeforeIdentifier, identifierIndex);
                    string otherItemTokens = ConversionHelper.GetExpressionBefore(inputString, indexOfOperator, ExpressionBoundary.None).Trim();
                    if (otherItemTokens.Length > 0 && !InvocationDetection.DetectMemberInvocation(otherItemTokens))
                    {
                        int indexOtherItem = StringHelper.LastIndexOf(inputString, otherItemTokens, indexOfOperator);
                        inputString = inputString.Insert(indexAfterIdentifier, ".getValue()");
                        int insertIndex = indexOtherItem + otherItemTokens.Length;
                        inputString = inputString.Insert(insertIndex, ".getValue()");
                        valueAdded = true;
                        expressionStart = indexOtherItem;
                        // expressionEnd counts both insertions because both lie at or before the
                        // identifier's end.
                        expressionEnd = indexAfterIdentifier - 1 + 2 * ".getValue()".Length;
                    }
                }
            }
        }

        if (valueAdded)
        {
            // A rewritten expression directly inside parentheses is widened to the whole
            // parenthesized group, so a comparison or assignment around it is handled on the
            // group.
            bool inParentheses = TextReplacement.PreviousNonWhitespaceChar(inputString, expressionStart - 1) == '(';
            if (inParentheses)
            {
                expressionStart = inputString.LastIndexOf('(', expressionStart - 1);
                expressionEnd = BracketHelper.GetMatchingCloseIndex(inputString, expressionStart);
                // If the group is the right side of '==' or '!=', as in 'C == (A | B)', the left
                // operand, found by searching back for its last character, gets '.getValue()'
                // unless it already ends with it, and the method returns without wrapping.
                if (TextReplacement.PreviousNonWhitespaceChar(inputString, expressionStart - 1) == '=')
                {
                    int indexOfEquals = inputString.LastIndexOf('=', expressionStart);
                    if (inputString[indexOfEquals - 1] == '=' || inputString[indexOfEquals - 1] == '!')
                    {
                        char charBeforeComparison = TextReplacement.PreviousNonWhitespaceChar(inputString, indexOfEquals - 2);
                        int indexOtherItemEnd = inputString.LastIndexOf(charBeforeComparison, indexOfEquals - 2);
                        if (!TextReplacement.EndsWith(inputString, indexOtherItemEnd, ".getValue()", false, true))
                        {
                            inputString = inputString.Insert(indexOtherItemEnd + 1, ".getValue()");
                        }
                        return;
                    }
                }
                // Likewise '(A | B) != C' suffixes 'C' and returns; an invocation on the right is
                // left as it is.
                if (expressionEnd < inputString.Length - 1)
                {
                    char charAfterParentheses = TextReplacement.NextNonWhitespaceChar(inputString, expressionEnd + 1);
                    if (charAfterParentheses == '=' || charAfterParentheses == '!')
                    {
                        int indexOfOperator = inputString.IndexOf(charAfterParentheses, expressionEnd + 1);
                        if (inputString[indexOfOperator + 1] == '=')
                        {
                            string otherItemTokens = ConversionHelper.GetExpressionAfter(inputString, indexOfOperator + 1, ExpressionBoundary.None).Trim();
                            if (otherItemTokens.Length > 0 && !InvocationDetection.DetectMemberInvocation(otherItemTokens))
                            {
                                int indexOtherItemEnd = StringHelper.IndexOf(inputString, otherItemTokens, indexOfOperator + 1) + otherItemTokens.Length;
                                if (!TextReplacement.EndsWith(inputString, indexOtherItemEnd - 1, ".getValue()", false, true))
                                {
                                    inputString = inputString.Insert(indexOtherItemEnd, ".getValue()");
                                }
                                return;
                            }
                        }
                    }
                }
            }

            //assignment of a combined value back to an enum
            if (TextReplacement.PreviousNonWhitespaceChar(inputString, expressionStart - 1) == '=' && expressionEnd == inputString.TrimEnd(';').Length - 1)
            {
                int indexOfAssignment = inputString.LastIndexOf('=', expressionStart);
                if (!BracketHelper.IsWithinBrackets(inputString, indexOfAssignment, BracketKind.Round))
                {
                    // A parenthesized group already supplies the call's parentheses, so only the
                    // enumTypeName.forValue prefix is inserted.
                    if (inParentheses)
                    {
                        inputString = inputString.Insert(expressionStart, enumTypeName + ".forValue");
                        return;
                    }
                    // The closing parenthesis is inserted first because it lies to the right;
                    // inserting the prefix first would shift the position held in expressionEnd.
                    inputString = inputString.Insert(expressionEnd, ")");
                    inputString = inputString.Insert(expressionStart, enumTypeName + ".forValue(");
                }
            }
        }
    }

    /// <summary>
    /// Java type arguments can't be primitive types, so the converted type is passed through
    /// BoxedTypes.ToBoxedType afterwards.
    /// </summary>
    public static void ConvertTypeArgument(ref string typeArgument)
    {
        TypeConverter.ConvertType(ref typeArgument);
        typeArgument = BoxedTypes.ToBoxedType(typeArgument);
    }

    /// <summary>
    /// Rewrites a ref or out argument for Java: a wrapper temporary is declared before the current
    /// statement, the temporary replaces the argument, and normally a statement copying the
    /// wrapper's value back to the original variable follows. Arguments already written as a
    /// wrapper's value field are reduced to the wrapper, and switch, do-while and other block
    /// statements get no temporary.
    /// </summary>
    public static void AdjustVariableOrArgumentForRefOrOut(ref string argument, string inputTrimmedUpper, string dataType, ref string inputString, StringBuilder outerMethodCallBuilder, List<string> arguments, ref int argIndex, bool isRefArg, bool isOutArg, out bool strippedArgument, ref bool onlyAssignToRefParam, ConversionContext conversionContext)
    {
        strippedArgument = false;

        CSharpStatementKind blockType = ConversionHelper.DetectCSharpStatementKind(inputString);

        // An argument ending in the ref wrapper's value field is reduced to the wrapper itself;
        // for a ref argument that wrapper is passed directly and nothing else is added.
        if (StringHelper.EndsWith(argument, "." + DotNetToJavaHelperClasses.RefArgValueFieldName))
        {
            argument = argument.Substring(0, argument.Length - (".".Length + DotNetToJavaHelperClasses.RefArgValueFieldName.Length));
            if (isRefArg)
            {
                return;
            }
        }
        // removedOutArgsFieldRef is remembered so a ref temporary can be initialized from, and
        // written back to, the out wrapper's value field.
        bool removedOutArgsFieldRef = StringHelper.EndsWith(argument, "." + HelperClasses.OutArgValueFieldName);
        if (removedOutArgsFieldRef)
        {
            argument = argument.Substring(0, argument.Length - (".".Length + HelperClasses.OutArgValueFieldName.Length));
            if (isOutArg)
            {
                return;
            }
        }

        // In these statement kinds the argument keeps any suffix removal done above but receives
        // no temporary.
        if (blockType != CSharpStatementKind.SwitchBlock && blockType != CSharpStatementKind.DoWhileBlock && blockType != CSharpStatementKind.OtherBlock)
        {
            if (StringHelper.EndsWith(argument, ".clone()"))
            {
                // A trailing '.clone()' is dropped so the temporary wraps, and the copy-back
                // assigns to, the variable itself rather than a copy.
                argument = argument.Substring(0, argument.Length - (".".Length + "clone".Length + "()".Length));
            }

            bool skipCallingMethodConversion, skipReferenceTypeArgsConversion, skipNonReferenceTypeArgsConversion;
            ArgumentConversionOptions.Instance.GetArgConvOptions(inputTrimmedUpper, out skipCallingMethodConversion, out skipReferenceTypeArgsConversion, out skipNonReferenceTypeArgsConversion);

            bool isIdentifier = ExpressionHelper.IsIdentifierOrMemberAccess(argument);
            // Non-identifier expressions are wrapped only when an argument-conversion option
            // applies, and their temporary then uses 'Object' as its base name because
            // isIdentifier is false.
            if (isIdentifier || skipCallingMethodConversion || skipReferenceTypeArgsConversion || skipNonReferenceTypeArgsConversion)
            {
                string newArgName = "";

                string tempArgValue = "";

                if (isRefArg)
                {
                    newArgName = GenerateTemporaryRefArgName(argument, isIdentifier, conversionContext._g4213);
                    HelperClasses.Require(HelperClass.RefObject);
                    if (removedOutArgsFieldRef)
                    {
                        tempArgValue = DotNetToJavaHelperClasses.RefObjectClassNamePackageQualified + "<" + dataType + "> " + newArgName + " = new " + DotNetToJavaHelperClasses.RefObjectClassNamePackageQualified + "<" + dataType + ">(" + argument + "." + HelperClasses.OutArgValueFieldName + ");";
                    }
                    else
                    {
                        // Example for a ref argument 'count' of type int: a ref wrapper named
                        // tempRef_count, constructed with count, is declared before the statement,
                        // and 'count = tempRef_count.' plus the value field name follows it.
                        tempArgValue = DotNetToJavaHelperClasses.RefObjectClassNamePackageQualified + "<" + dataType + "> " + newArgName + " = new " + DotNetToJavaHelperClasses.RefObjectClassNamePackageQualified + "<" + dataType + ">(" + argument + ");";
                    }
                }
                else if (isOutArg)
                {
                    newArgName = GenerateTemporaryOutArgName(argument, isIdentifier, conversionContext._g4214);
                    HelperClasses.Require(HelperClass.OutObject);
                    // Out temporaries are constructed without an initial value; the copy-back
                    // after the statement reads the out value field.
                    tempArgValue = HelperClasses.OutObjectClassNamePackageQualified + "<" + dataType + "> " + newArgName + " = new " + HelperClasses.OutObjectClassNamePackageQualified + "<" + dataType + ">();";
                }

                tempArgValue = CodeMarkers.GetCommentedCodeStringForConversionMethodCall(tempArgValue, true, null, false);

                ConversionHelper.AddStatementPrecedingCurrentLine(ref inputString, blockType, outerMethodCallBuilder, tempArgValue, arguments, argIndex, out strippedArgument, conversionContext, "", "");

                string newArgValue = newArgName;

                // With skipCallingMethodConversion set, the temporary is still created and passed,
                // but no copy back to the original variable is added.
                if (!skipCallingMethodConversion)
                {
                    string inputString2;
                    if (isRefArg)
                    {
                        inputString2 = (removedOutArgsFieldRef ? argument + "." + HelperClasses.OutArgValueFieldName : argument) + " = " + newArgName + "." + DotNetToJavaHelperClasses.RefArgValueFieldName + ";";
                    }
                    else
                    {
                        inputString2 = argument + " = " + newArgName + "." + HelperClasses.OutArgValueFieldName + ";";
                    }
                    ConversionHelper.AddStatementFollowingCurrentLine(ref inputString, blockType, arguments, argIndex, inputString2, ref onlyAssignToRefParam, true);
                }

                // From here the caller passes the temporary's name in place of the original
                // argument.
                argument = newArgValue;
            }
        }
    }

    /// <summary>
    /// Rewrites '++' or '--' on callingObjectName.componentName into an explicit assignment. A
    /// statement consisting only of the operation is replaced outright; an operation inside a
    /// larger statement is removed and re-added as a separate statement before or after the line;
    /// otherwise a note is added and the text stays as it is. The ref index arguments are kept
    /// pointing at the component after each edit.
    /// </summary>
    public static void AdjustIncrementOrDecrementOperators(ref string inputString, string componentName, ref int expressionIndex, ref int componentIndex, ref int indexAfterIdentifier, string callingObjectName, bool increment, bool decrement, List<string> arguments, ref int argIndex, StringBuilder outerMethodCallBuilder, string varType, ConversionContext conversionContext)
    {
        if (increment || decrement)
        {
            string callingObject;
            if (callingObjectName.Length > 0)
            {
                callingObject = callingObjectName + ".";
            }
            else
            {
                callingObject = "";
            }

            string leadingWhitespace = TextReplacement.GetLeadingWhitespace(inputString);
            if (increment)
            {
                // Whitespace is removed before comparing, so 'obj.Count ++ ;' still matches; the
                // statement becomes 'obj.Count = obj.Count + 1;' with its indentation kept.
                if (StringHelper.RemoveWhitespace(inputString) == callingObject + componentName + "++;" || StringHelper.RemoveWhitespace(inputString) == "++" + callingObject + componentName + ";")
                {
                    bool prefix = TextReplacement.StartsWith(inputString, 0, "++", true, true);
                    inputString = leadingWhitespace + callingObject + componentName + " = " + callingObject + componentName + " + 1;";
                    // Only the prefix form moves the component: '++obj.Count;' loses two leading
                    // characters, so the indices are searched for again, while in the postfix form
                    // the name keeps its position.
                    if (prefix)
                    {
                        if (callingObject.Length > 0)
                        {
                            expressionIndex = TextReplacement.IndexOfWordOutsideQuotations(inputString, callingObject, 0, true);
                            componentIndex = StringHelper.IndexOf(inputString, componentName, expressionIndex + callingObject.Length);
                        }
                        else
                        {
                            expressionIndex = TextReplacement.IndexOfWordOutsideQuotations(inputString, componentName, 0, true);
                            componentIndex = expressionIndex;
                        }
                        indexAfterIdentifier = componentIndex + componentName.Length;
                    }
                    return;
                }
            }
            if (decrement)
            {
                if (StringHelper.RemoveWhitespace(inputString) == callingObject + componentName + "--;" || StringHelper.RemoveWhitespace(inputString) == "--" + callingObject + componentName + ";")
                {
                    bool prefix = TextReplacement.StartsWith(inputString, 0, "--", true, true);
                    inputString = leadingWhitespace + callingObject + componentName + " = " + callingObject + componentName + " - 1;";
                    if (prefix)
                    {
                        if (callingObject.Length > 0)
                        {
                            expressionIndex = TextReplacement.IndexOfWordOutsideQuotations(inputString, callingObject, 0, true);
                            componentIndex = StringHelper.IndexOf(inputString, componentName, expressionIndex + callingObject.Length);
                        }
                        else
                        {
                            expressionIndex = TextReplacement.IndexOfWordOutsideQuotations(inputString, componentName, 0, true);
                            componentIndex = expressionIndex;
                        }
                        indexAfterIdentifier = componentIndex + componentName.Length;
                    }
                    return;
                }
            }

            bool incrementAfter = false, incrementBefore = false, decrementAfter = false, decrementBefore = false, isIncrement = false;
            int operatorIndex = -1;
            // Postfix is checked right after the component name and prefix right before the
            // expression start, increment before decrement; operatorIndex records where the two
            // operator characters begin.
            if (increment && TextReplacement.StartsWith(inputString, componentIndex + componentName.Length, "++", false, true))
            {
                operatorIndex = componentIndex + componentName.Length;
                incrementAfter = true;
                isIncrement = true;
            }
            else if (decrement && TextReplacement.StartsWith(inputString, componentIndex + componentName.Length, "--", false, true))
            {
                operatorIndex = componentIndex + componentName.Length;
                decrementAfter = true;
            }
            else if (increment && TextReplacement.EndsWith(inputString, expressionIndex - 1, "++", false, true))
            {
                operatorIndex = expressionIndex - "++".Length;
                incrementBefore = true;
                isIncrement = true;
            }
            else if (decrement && TextReplacement.EndsWith(inputString, expressionIndex - 1, "--", false, true))
            {
                operatorIndex = expressionIndex - "--".Length;
                decrementBefore = true;
            }
            if (incrementAfter || decrementAfter || incrementBefore || decrementBefore)
            {
                // All four forms are counted across the whole line, e.g. 'a.N++ + a.N++' counts
                // two; more than one use adds a note and leaves the line unchanged.
                int numberOfIncrementOrDecrementUses = TextReplacement.DetermineOccurrences(inputString, callingObject + componentName + "++")
                    + TextReplacement.DetermineOccurrences(inputString, "++" + callingObject + componentName)
                    + TextReplacement.DetermineOccurrences(inputString, callingObject + componentName + "--")
                    + TextReplacement.DetermineOccurrences(inputString, "--" + callingObject + componentName);
                if (numberOfIncrementOrDecrementUses > 1)
                {
                    ConversionNotes.Add(ConversionProblem.MultipleUsesOfIncrementOrDecrementOperatorsOnProperties);
                    return;
                }
                CSharpStatementKind blockType = ConversionHelper.DetectCSharpStatementKind(inputString);
                // Postfix forms in do-while or switch statements, and any form in other block
                // statements, get a note and are left unchanged.
                if ((blockType == CSharpStatementKind.DoWhileBlock && (incrementAfter || decrementAfter))
                    || (blockType == CSharpStatementKind.SwitchBlock && (incrementAfter || decrementAfter))
                    || blockType == CSharpStatementKind.OtherBlock)
                {
                    ConversionNotes.Add(ConversionProblem.IncrementOrDecrementOperatorsOnPropertiesWithinControlStatements);
                    return;
                }
                // The operator is removed before the update statement is built; for prefix forms
                // the component moves two characters left, which the index updates below follow.
                inputString = inputString.Remove(operatorIndex, 2);

                if (incrementBefore || decrementBefore)
                {
                    componentIndex = componentIndex - 2;
                    expressionIndex = expressionIndex - 2;
                    indexAfterIdentifier = componentIndex + componentName.Length;
                }

                string result;
                // Arithmetic on these small types produces an int in Java, so the assignment casts
                // back, e.g. 'b = (byte)(b + 1);'.
                if (varType == "sbyte" || varType == "byte" || varType == "short" || varType == "ushort")
                {
                    result = callingObject + componentName + " = (" + varType + ")(" + callingObject + componentName + " " + (isIncrement ? "+" : "-") + " 1);";
                }
                else
                {
                    result = callingObject + componentName + " = " + callingObject + componentName + " " + (isIncrement ? "+" : "-") + " 1;";
                }

                if (incrementBefore || decrementBefore)
                {
                    // Prefix example: 'Print(++obj.Count);' gets 'obj.Count = obj.Count + 1;'
                    // before it and becomes 'Print(obj.Count);'. The first '(' is located before
                    // and after the insertion; any difference is how far the current text moved,
                    // and the indices shift by it.
                    int indexOfOpenParen = inputString.IndexOf('(');
                    result = CodeMarkers.GetCommentedCodeStringForConversionMethodCall(result, true, null, false);
                    bool statementAdded;
                    ConversionHelper.AddStatementPrecedingCurrentLine(ref inputString, blockType, outerMethodCallBuilder, result, arguments, argIndex, out statementAdded, conversionContext, result, "");
                    if (statementAdded)
                    {
                        int indexOfOpenParenUpdate = inputString.IndexOf('(');
                        if (indexOfOpenParen != indexOfOpenParenUpdate)
                        {
                            componentIndex = componentIndex + (indexOfOpenParenUpdate - indexOfOpenParen);
                            expressionIndex = expressionIndex + (indexOfOpenParenUpdate - indexOfOpenParen);
                            indexAfterIdentifier = componentIndex + componentName.Length;
                            return;
                        }
                    }
                }
                else if (incrementAfter || decrementAfter)
                {
                    bool onlyAssignToRefParam = false;
                    // Postfix forms put the update after the line, so the old value is used first.
                    // When onlyAssignToRefParam comes back true, the component is searched for
                    // again from the start and the other indices move by the same distance; if it
                    // can't be found the method returns.
                    ConversionHelper.AddStatementFollowingCurrentLine(ref inputString, blockType, arguments, argIndex, result, ref onlyAssignToRefParam, true);
                    if (onlyAssignToRefParam)
                    {
                        int previousComponentIndex = componentIndex;
                        componentIndex = TextReplacement.IndexOfOutsideQuotations(inputString, componentName, 0, true);
                        if (componentIndex == -1)
                        {
                            return;
                        }
                        expressionIndex = expressionIndex + (componentIndex - previousComponentIndex);
                        indexAfterIdentifier = componentIndex + componentName.Length;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Detects a C# switch expression starting on convertedLine and rewrites it into Java switch
    /// syntax across the shared inputLines list; setLinesIndex receives the index of the closing
    /// line. Returns true whenever a switch expression was detected, whether converted or commented
    /// out, and false otherwise with nothing changed and setLinesIndex left at -1.
    /// </summary>
    public static bool DetectSwitchExpression(ref string convertedLine, List<string> inputLines, int inputIndex, out int setLinesIndex)
    {
        setLinesIndex = -1;
        int switchStartIndex;
        // Detection proceeds only when the line ends with the switch keyword, meaning the
        // governing expression comes before it, as in 'var r = value switch'.
        if (TextReplacement.EndsWith(convertedLine, convertedLine.Length - 1, Keywords.Switch, false, true) && SwitchExpressionHelper.IsSwitchExpressionStatement(convertedLine, inputLines, inputIndex, out switchStartIndex))
        {
            int governingExpressionIndex;
            string governingExpression;
            if (DeclarationHelper.GetSwitchExpressionBounds(convertedLine, inputLines, switchStartIndex, out setLinesIndex, out governingExpressionIndex, out governingExpression))
            {
                int indexOfGoverningExpression = StringHelper.LastIndexOf(convertedLine, governingExpression, governingExpressionIndex);
                // The governing expression moves behind the keyword in parentheses: 'var r = value
                // switch' becomes 'var r =  switch (value)'.
                convertedLine = convertedLine.Remove(indexOfGoverningExpression, governingExpression.Length) + " (" + governingExpression.Trim() + ")";
                // Arm lines run from switchStartIndex up to, but not including, the closing line;
                // blank lines and lines starting with a line comment are skipped, and a trailing
                // comment is detached first and reattached after the edits.
                for (int lineIndex = switchStartIndex; lineIndex < setLinesIndex; lineIndex++)
                {
                    string line = inputLines[lineIndex].TrimEnd();
                    if (!TextReplacement.StartsWith(line, 0, CommentUtility.LineCommentDelimiter, true, true) && line.TrimStart().Length != 0)
                    {
                        string trailingComment;
                        CommentUtility.RemoveTrailingComment(ref line, out trailingComment);
                        int indexOfArrow = TextReplacement.IndexOfOutsideQuotations(line, "=>", 0, true);
                        if (indexOfArrow > -1)
                        {
                            // Example: '    1 or 2 => Low,' becomes '    case 1, 2 -> Low;': the
                            // 'or' pattern turns into a comma list, 'case' is prefixed, the
                            // trailing comma becomes ';' and '=>' becomes '->'. An arm starting
                            // with '_' gets 'default' instead of 'case'.
                            line = TextReplacement.ReplaceOutsideQuotations(line.Substring(0, indexOfArrow).TrimEnd(), " or ", ", ", true, true) + " " + line.Substring(indexOfArrow);
                            if (TextReplacement.StartsWith(line, 0, '_', true))
                            {
                                line = TextReplacement.ReplaceOutsideQuotations(line, "_", "default", false, true);
                            }
                            else
                            {
                                line = TextReplacement.GetLeadingWhitespace(line) + "case " + line.TrimStart();
                            }
                            line = line.TrimEnd(',', ' ', '\t') + ";";
                        }
                        line = line.Replace("=>", "->");
                        // A 'when' guard becomes '&&', so 'case int n when n > 0' turns into 'case
                        // int n && n > 0'.
                        line = TextReplacement.ReplaceAllOutsideQuotations(line, "when", "&&", false, true);
                        if (trailingComment.Length > 0)
                        {
                            line = line + " " + CommentUtility.LineCommentDelimiter + trailingComment;
                        }
                        inputLines[lineIndex] = line;
                    }
                }
                // When the next code line after the closing line starts with ')', its text is
                // joined onto the closing line and that line's entry is replaced by the text
                // 'ignore'.
                if (setLinesIndex < inputLines.Count - 1)
                {
                    int nextLineIndex = ConversionHelper.GetNextCodeLineIndex(inputLines, setLinesIndex + 1);
                    if (nextLineIndex > -1)
                    {
                        string nextLine = inputLines[nextLineIndex].Trim();
                        if (StringHelper.StartsWith(nextLine, ')'))
                        {
                            inputLines[nextLineIndex] = "ignore";
                            inputLines[setLinesIndex] = inputLines[setLinesIndex].TrimEnd() + nextLine;
                        }
                    }
                }
            }
            else
            {
                // The header and every line through the closing one are commented out, plus the
                // following code line when it begins with ')', ',' or ';'; lastCommentedLineIndex
                // records the last line commented.
                convertedLine = CommentUtility.CommentOut(convertedLine);
                int lastCommentedLineIndex;
                for (int lineIndex = switchStartIndex; lineIndex <= setLinesIndex; lineIndex++)
                {
                    inputLines[lineIndex] = CommentUtility.CommentOutContinuation(inputLines[lineIndex]);
                }
                if (setLinesIndex + 1 < inputLines.Count)
                {
                    int nextLineIndex = ConversionHelper.GetNextCodeLineIndex(inputLines, setLinesIndex + 1);
                    if (nextLineIndex > -1)
                    {
                        string nextLine = inputLines[nextLineIndex].TrimStart();
                        if (StringHelper.StartsWith(nextLine, ')') || StringHelper.StartsWith(nextLine, ',') || StringHelper.StartsWith(nextLine, ';'))
                        {
                            lastCommentedLineIndex = nextLineIndex;
                            inputLines[nextLineIndex] = CommentUtility.CommentOutContinuation(inputLines[nextLineIndex]);
                        }
                        else
                        {
                            lastCommentedLineIndex = setLinesIndex;
                        }
                    }
                    else
                    {
                        lastCommentedLineIndex = setLinesIndex;
                    }
                }
                else
                {
                    lastCommentedLineIndex = setLinesIndex;
                }
                // If the statement still needs a terminator and the last commented line begins
                // with the comment delimiter, a line holding just ';', indented like the commented
                // text, is inserted after it.
                if (LineAnalysis.RequiresStatementTerminator(inputLines, inputIndex) && StringHelper.StartsWith(inputLines[lastCommentedLineIndex], CommentUtility.LineCommentDelimiter))
                {
                    inputLines.Insert(lastCommentedLineIndex + 1, TextReplacement.GetLeadingWhitespace(inputLines[lastCommentedLineIndex].Substring(CommentUtility.LineCommentDelimiter.Length)) + ";");
                }
                ConversionNotes.Add(ConversionProblem.SwitchExpressionNotConverted);
            }
            return true;
        }

        return false;
    }
}
