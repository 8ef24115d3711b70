/*
 * Describes one target type by its symbol name, type-parameter string and type-argument string,
 * and rewrites value expressions so they fit that type in Java. The constructor classifies the
 * type once, as special type, numeric conversion, nullable, list or enum-like match, into
 * read-only state that ProcessValueType reads. ProcessValueType tries rewrites in a fixed order:
 * assignments, a bare App.MethodKeyword call, default, enum wrapping, Optional, list literals,
 * then casts and literal suffixes. ProcessAssignment and ProcessComparisonOperands find operands
 * around assignment or comparison operators inside a larger expression and splice each rewritten
 * operand back in place.
 */
using System;

namespace CSharpToJavaConverter;

internal class TypeConversion
{
    /// <summary>
    /// True for a type with a type-parameter string, no type arguments and no special-type match,
    /// whose name CommonUtility.IsNullableType accepts; it enables the Optional rewrite in
    /// ProcessValueType.
    /// </summary>
    private readonly bool isNullableType;
    /// <summary>
    /// Set only for the exact names java.util.ArrayList and java.util.List with no type arguments;
    /// such types skip the enum-like lookup and get the list-literal rewrites instead.
    /// </summary>
    private readonly bool isListType;
    /// <summary>
    /// True only when a numeric special type also has an entry from TryGetNumericConversion;
    /// ProcessValueType applies NumericConversion only when this is set.
    /// </summary>
    private readonly bool hasNumericConversion;

    public string SymbolName { get; private set; }
    public SpecialType SpecialType { get; private set; }
    public SpecialType PostfixSpecialType { get; private set; }
    /// <summary>
    /// A special type is matched from the bare name only when both strings are empty. So "int" gets
    /// its special type, while "List" with "&lt;int&gt;" gets SpecialType.None, and the components
    /// of its type-parameter string go to PostfixSpecialType instead.
    /// </summary>
    public TypeConversion(string symbolName, string typeParametersString, string typeArgumentsString)
    {
        SymbolName = symbolName;
        TypeParametersString = typeParametersString;
        TypeArgumentsString = typeArgumentsString;
        if (!(TypeArgumentsString.Length > 0 || TypeParametersString.Length > 0))
            SpecialType = CommonUtility.GetSpecialTypeMatch(SymbolName);
        else
            SpecialType = SpecialType.None;

        if (TypeParametersString.Length > 0)
        {
            string postfixComponents = TypeNameParsing.GetPostfixComponents(TypeParametersString);
            PostfixSpecialType = CommonUtility.GetSpecialTypeMatch(postfixComponents);
        }
        // A non-empty type-argument string ends classification here, leaving the numeric,
        // nullable, list and enum-like flags false.
        if (TypeArgumentsString.Length == 0)
        {
            if (SpecialType != SpecialType.None)
            {
                if (CommonUtility.IsNumericType(SpecialType))
                {
                    IsNumericType = true;
                    hasNumericConversion = DataTypeConversion.TryGetNumericConversion(symbolName, out NumericConversionInfo numericConversion);
                    NumericConversion = numericConversion;
                }
            }
            else
            {
                isNullableType = TypeParametersString.Length > 0 && CommonUtility.IsNullableType(SymbolName);
                if (SymbolName == "java.util.ArrayList" || SymbolName == "java.util.List")
                {
                    isListType = true;
                }
                else
                {
                    // The enum-like lookup uses the name plus the array dimension count. The C#
                    // rule set is tried first and the foreign rule set only when that finds
                    // nothing, so at most one of the two match properties is non-null.
                    int arrayDimensions = TypeNameParsing.GetArrayDimensions(TypeParametersString);
                    OtherTypeMatch = CSharpTypeConversionRuleSet.Instance.GetOtherTypeMatch(SymbolName, arrayDimensions);
                    IsEnumType = OtherTypeMatch != null;
                    if (!IsEnumType)
                    {
                        OtherForeignTypeMatch = JavaForeignTypeConversionRuleSet.Instance.GetOtherForeignTypeMatch(SymbolName, arrayDimensions);
                        IsEnumType = OtherForeignTypeMatch != null;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Returns true when valueExpression was rewritten for this type. The early rewrites return at
    /// once, while the later cast, implicit-cast, numeric and suffix steps accumulate in
    /// substituted, so one expression can pass through several of them. allowNarrowingCast gates
    /// the byte/short casts and the ConvertVarToExplicitType step; isComparison blocks Optional
    /// wrapping, numeric conversion and the constant cast.
    /// </summary>
    public bool ProcessValueType(ref string valueExpression, string argumentListPostfix, bool allowNarrowingCast, bool isComparison)
    {
        if (ProcessAssignment(ref valueExpression, argumentListPostfix, allowNarrowingCast))
            return true;

        // Example: with SymbolName "java.util.ArrayList" and TypeParametersString "<Integer>",
        // App.MethodKeyword + "()" becomes App.MethodKeyword + " java.util.ArrayList<Integer>()".
        if (valueExpression == App.MethodKeyword + "()")
        {
            valueExpression = App.MethodKeyword + " " + SymbolName + TypeParametersString + TypeArgumentsString + "()";
            return true;
        }

        // When GetDefaultValue yields "" for this SpecialType, the default keyword is kept and
        // falls through to the later steps.
        if (valueExpression == AllConversions.DefaultKeyword)
        {
            string defaultValue = DataTypeConversion.GetDefaultValue(SpecialType);
            if (defaultValue.Length > 0)
            {
                valueExpression = defaultValue;
                return true;
            }
        }

        // Enum-like types stop here either way. Only a numeric expression that also has a token
        // match in the C# rule set is wrapped; every other value returns false without reaching
        // the Optional, list or cast steps.
        if (IsEnumType)
        {
            if (ExpressionUtility.IsNumericExpression(valueExpression) && CSharpTypeConversionRuleSet.Instance.ExistsTokenMatch(valueExpression))
            {
                // A non-empty argument list postfix from the caller takes precedence over the
                // type's own parameter string.
                string allArgsList;
                if (argumentListPostfix.Length > 0)
                    allArgsList = argumentListPostfix;
                else
                    allArgsList = TypeParametersString;

                if (OtherTypeMatch != null)
                {
                    // Example: for value "2" with empty postfixes, a match whose namespace is
                    // outside the enum namespace gives "new " + that namespace + "(2)", while a
                    // match inside it gives "new " + SymbolName + "(2)".
                    if (SymbolProcessing.SymbolNamesMatch(OtherTypeMatch.Namespace, JavaToJavaTypeConversionRuleSet.Instance.EnumNameSpace + "."))
                        valueExpression = "new " + SymbolName + allArgsList + "(" + valueExpression + ")";
                    else
                        valueExpression = "new " + OtherTypeMatch.Namespace + allArgsList + "(" + valueExpression + ")";
                }
                else if (OtherForeignTypeMatch != null)
                {
                    if (OtherForeignTypeMatch.Namespace.Length > 0)
                        valueExpression = "new " + OtherForeignTypeMatch.Namespace + allArgsList + "(" + valueExpression + ")";
                    else
                        valueExpression = "new " + SymbolName + allArgsList + "(" + valueExpression + ")";
                }
                else
                    valueExpression = "new " + SymbolName + allArgsList + "(" + valueExpression + ")";

                return true;
            }
            else
                return false;
        }

        bool substituted = false;
        bool skipListConversion = false;

        // With ExcludePrimitiveTypes on, a nullable whose PostfixSpecialType is primitive bypasses
        // the Optional rewrite and keeps the list step available. Inside comparisons neither wrap
        // applies, so null stays null.
        if (isNullableType && Options.ConversionOptions.ConvertNullableTypesToOptional)
        {
            if (!Options.ConversionOptions.ExcludePrimitiveTypes || !DataTypeConversion.IsPrimitiveType(PostfixSpecialType))
            {
                if (!isComparison)
                {
                    if (valueExpression == AllConversions.NullKeyword)
                    {
                        valueExpression = "java.util.Optional.empty()";
                        return true;
                    }
                    if (CommonUtility.IsOptionalCandidate(valueExpression))
                    {
                        valueExpression = "java.util.Optional.of(" + valueExpression + ")";
                        return true;
                    }
                }
                // Reached for comparisons and for values that are neither null nor Optional
                // candidates; the list rewrites are then skipped.
                skipListConversion = true;
            }
        }

        if (isListType && !skipListConversion)
        {
            // Example: "new[]{1,2}" becomes "java.util.Arrays.asList(1,2)" when the brace group
            // opens right after ']' and closes at the last character. "new[] {1,2}" with a space
            // fails the next check and is left alone.
            if (SymbolProcessing.SymbolNamesMatch(valueExpression, "new[]"))
            {
                int bracketPos = valueExpression.IndexOf(']');
                if (bracketPos + 1 < valueExpression.Length && StringUtility.GetCharAtIndex(valueExpression, bracketPos + 1) == '{')
                {
                    int leftBracketPos = valueExpression.IndexOf('{', bracketPos + 1);
                    if (TokenUtility.ObtainSingleTokenPosition(valueExpression, leftBracketPos) == valueExpression.Length - 1 && TokenUtility.ExcerptToken(valueExpression, 0, valueExpression.Length - 1).Length > 0)
                    {
                        string listItems = TokenUtility.ExcerptToken(valueExpression, leftBracketPos, valueExpression.Length - 1);
                        valueExpression = "java.util.Arrays.asList(" + listItems + ")";
                        return true;
                    }
                }
            }
            else if (SymbolProcessing.SymbolNamesMatch(valueExpression, "new java.util.ArrayList<"))
            {
                // The angle-bracket group is skipped to find the constructor's parentheses, and
                // only the text between them is replaced. "new java.util.ArrayList<Integer>(a)"
                // becomes "new java.util.ArrayList<Integer>(java.util.Arrays.asList(a))" when
                // IsArgumentList reports a non-empty postfix and an empty prefix.
                int parameterTypeStartPos = valueExpression.IndexOf('<');
                int parameterTypeEndPos = TokenUtility.ClosingAngleBracketPos(valueExpression, parameterTypeStartPos);
                if (parameterTypeEndPos > -1 && parameterTypeEndPos < valueExpression.Length - 1)
                {
                    if (StringUtility.GetCharAtIndex(valueExpression, parameterTypeEndPos + 1) == '(')
                    {
                        int argumentsStart = valueExpression.IndexOf('(', parameterTypeEndPos + 1);
                        int argumentsEnd = TokenUtility.ObtainSingleTokenPosition(valueExpression, argumentsStart);
                        if (argumentsEnd > -1)
                        {
                            string args = TokenUtility.ExcerptToken(valueExpression, argumentsStart, argumentsEnd);

                            if (args.Length > 0 && CommonUtility.IsArgumentList(args, out _, out string prefix, out string postfix, false, false) && postfix.Length > 0 && prefix.Length == 0)
                            {
                                valueExpression = StringUtility.ReplaceStringSection(valueExpression, argumentsStart + 1, argumentsEnd - argumentsStart - 1, "java.util.Arrays.asList(" + args + ")");
                                return true;
                            }
                        }
                    }
                }
            }
        }

        if (allowNarrowingCast)
        {
            // Java has no unsigned byte or short type. Byte-like targets are therefore cast to
            // "byte", and short-like targets to "short".
            if (SpecialType == SpecialType.Byte || SpecialType == SpecialType.SByte || SpecialType == SpecialType.Short || SpecialType == SpecialType.UnsignedShort)
            {
                // Integer literals are detected after trimming and removing outer enclosing
                // components, but the cast goes in front of the untrimmed expression, so "5" for a
                // short target becomes "(short)5".
                string trimmedArgument = OperatorConversion.TrimOuterEnclosingComponent(valueExpression.Trim());
                string typeToCast;

                if (SpecialType == SpecialType.Byte || SpecialType == SpecialType.SByte)
                    typeToCast = "byte";
                else
                    typeToCast = "short";

                if (JavaConversion.IsIntegerLiteral(trimmedArgument))
                {
                    valueExpression = "(" + typeToCast + ")" + valueExpression;
                    substituted = true;
                }
                else
                {
                    // An Object-typed argument gets the foreign cast name for SymbolName, or no
                    // cast when none exists. Any other mismatched type gets the primitive cast,
                    // grouped when RequiresGrouping says so; for example, an int "a + b" for a
                    // byte target becomes "(byte)(a + b)" if grouping is required.
                    SpecialType specialType = CommonUtility.GetArgumentSpecialType(valueExpression);

                    if (specialType == SpecialType.Object)
                    {
                        string cast = DataTypeConversion.GetForeignCastName(SymbolName);

                        if (cast.Length > 0)
                        {
                            if (OperatorConversion.RequiresGrouping(valueExpression))
                                valueExpression = "(" + cast + ")(" + valueExpression + ")";
                            else
                                valueExpression = "(" + cast + ")" + valueExpression;

                            substituted = true;
                        }
                    }
                    else if (!CommonUtility.TypesMatch(specialType, SpecialType))
                    {
                        if (OperatorConversion.RequiresGrouping(valueExpression))
                            valueExpression = "(" + typeToCast + ")(" + valueExpression + ")";
                        else
                            valueExpression = "(" + typeToCast + ")" + valueExpression;

                        substituted = true;
                    }
                }
            }
        }

        // Only short, int and long targets without type parameters go through
        // ImplicitCastConversion, and only when narrowing casts are allowed.
        if (allowNarrowingCast && Options.OptionsDictionary.ConvertVarToExplicitType && TypeParametersString.Length == 0)
        {
            if (SpecialType == SpecialType.Short || SpecialType == SpecialType.Int || SpecialType == SpecialType.Long)
            {
                if (ImplicitCastConversion.ProcessImplicitCast(SpecialType, ref valueExpression))
                    substituted = true;
            }
        }

        // Numeric conversion is skipped for comparison operands; it runs before the L suffix
        // check, which then sees its output.
        if (hasNumericConversion && !isComparison && DataTypeConversion.ApplyNumericConversion(ref valueExpression, NumericConversion))
            substituted = true;

        // Applies in comparisons too: a long operand "5" becomes "5L", while "5L" or "5l" is left
        // unchanged.
        if (SpecialType == SpecialType.Long || SpecialType == SpecialType.UnsignedLong)
        {
            if (JavaConversion.IsNumericLiteral(valueExpression) && !SymbolProcessing.EndsWithChar(valueExpression, 'L') && !SymbolProcessing.EndsWithChar(valueExpression, 'l'))
            {
                valueExpression = valueExpression + "L";
                substituted = true;
            }
        }

        // The '(' test skips expressions already cast by the narrowing step above, such as
        // "(byte)MAX", so this step does not add a second cast.
        if ((SpecialType == SpecialType.Byte || SpecialType == SpecialType.SByte || SpecialType == SpecialType.Short || SpecialType == SpecialType.UnsignedShort) && !isComparison && !SymbolProcessing.ContainsChar(valueExpression, '('))
        {
            // Only a constant member whose declared type is int or uint gets a cast; constants of
            // other types and non-constant members are left as is.
            Member member = CSharpTypeConversionRuleSet.Instance.GetMemberMatch(valueExpression);
            if (member != null && member.IsConstant)
            {
                SpecialType constantType = CommonUtility.GetSpecialTypeMatch(member.MemberType.SymbolName);

                if (SpecialType == SpecialType.Byte || SpecialType == SpecialType.SByte)
                {
                    if (constantType == SpecialType.Int || constantType == SpecialType.UnsignedInt)
                    {
                        valueExpression = "(byte)" + valueExpression;
                        substituted = true;
                    }
                }
                else if (SpecialType == SpecialType.Short || SpecialType == SpecialType.UnsignedShort)
                {
                    if (constantType == SpecialType.Int || constantType == SpecialType.UnsignedInt)
                    {
                        valueExpression = "(short)" + valueExpression;
                        substituted = true;
                    }
                }
            }
        }

        return substituted;
    }

    /// <summary>
    /// Splits valueExpression at an assignment and runs ProcessValueType on each side that is not a
    /// named argument, always with isComparison false. The right side, which follows the left, is
    /// spliced first, so its length change leaves lhsPos valid for the second splice. Each side's
    /// original length is saved first because the ref call replaces the text whose old span must be
    /// overwritten.
    /// </summary>
    private bool ProcessAssignment(ref string valueExpression, string argumentListPostfix, bool allowNarrowingCast)
    {
        if (OperatorConversion.ObtainTokenAssignment(valueExpression, out int lhsPos, out string lhsSide, out int rhsPos, out string rhsSide))
        {
            bool substitutedRight = false;
            if (!OperatorConversion.IsNamedArgument(rhsSide))
            {
                int rhsLength = rhsSide.Length;
                if (ProcessValueType(ref rhsSide, argumentListPostfix, allowNarrowingCast, false))
                {
                    substitutedRight = true;
                    valueExpression = StringUtility.ReplaceStringSection(valueExpression, rhsPos, rhsLength, rhsSide);
                }
            }

            bool substitutedLeft = false;
            if (!OperatorConversion.IsNamedArgument(lhsSide))
            {
                int lhsLength = lhsSide.Length;
                if (ProcessValueType(ref lhsSide, argumentListPostfix, allowNarrowingCast, false))
                {
                    substitutedLeft = true;
                    valueExpression = StringUtility.ReplaceStringSection(valueExpression, lhsPos, lhsLength, lhsSide);
                }
            }

            if (substitutedRight || substitutedLeft)
                return true;
        }

        return false;
    }

    /// <summary>
    /// Rewrites the operands on either side of the span from left_parenthesisPos to right_pos when
    /// an operator touches it, with narrowing casts disabled. The operand after right_pos is
    /// handled first because splicing there cannot move either mark. The operand before
    /// left_parenthesisPos then shifts both marks by its length change.
    /// </summary>
    public void ProcessComparisonOperands(ref string content, string argumentListPostfix, ref int left_parenthesisPos, ref int right_pos)
    {
        // A span whose preceding character is ')' is skipped entirely.
        if (left_parenthesisPos > 0 && StringUtility.GetTrimmedCharAtIndex(content, left_parenthesisPos - 1) == ')')
            return;

        // stringDirective ends up holding the first non-blank character after right_pos; the
        // left-side pass uses it to leave a span followed by '.' alone.
        char stringDirective = StringUtility.GetCharAtIndex(content, right_pos);
        if (right_pos < content.Length)
        {
            // TrimStart with an empty array strips leading whitespace, so "  == x" yields the
            // operator text "== x".
            string operatorPart = content.Substring(right_pos).TrimStart(Array.Empty<char>());
            stringDirective = StringUtility.GetCharAtIndex(operatorPart, 0);
            string comparisonOperator = "";

            if (stringDirective == '=')
            {
                // The second character is read just past the first '=' at or after right_pos,
                // which tells "==" apart from a plain "=" assignment.
                int relationDirectivePos = content.IndexOf('=', right_pos) + 1;
                if (StringUtility.GetCharAtIndex(content, relationDirectivePos) == '=')
                    comparisonOperator = "==";
                else
                    comparisonOperator = "=";
            }
            else if (stringDirective == '!' && SymbolProcessing.SymbolNamesMatch(operatorPart, "!="))
                comparisonOperator = "!=";
            else if (stringDirective == '<')
            {
                // A doubled '<' is a shift, so comparisonOperator stays empty and the right
                // operand is not touched; ">>" below is treated the same way.
                int directivePos = content.IndexOf('<', right_pos) + 1;
                char directiveMatch = StringUtility.GetCharAtIndex(content, directivePos);
                if (directiveMatch == '=')
                    comparisonOperator = "<=";
                else if (directiveMatch != '<')
                    comparisonOperator = "<";
            }
            else if (stringDirective == '>')
            {
                int directivePos = content.IndexOf('>', right_pos) + 1;
                char directiveMatch = StringUtility.GetCharAtIndex(content, directivePos);
                if (directiveMatch == '=')
                    comparisonOperator = ">=";
                else if (directiveMatch != '>')
                    comparisonOperator = ">";
            }

            if (comparisonOperator.Length > 0)
            {
                int index = SymbolProcessing.IndexOfSymbol(content, comparisonOperator, right_pos) + comparisonOperator.Length;
                string argument = OperatorConversion.ObtainForwardOperandInfix(content, index - 1, TokenType.None).Trim();
                int argumentLength = argument.Length;
                // An empty operand returns from the whole method, so the left-side pass is skipped
                // as well.
                if (argumentLength == 0)
                    return;

                int foundPos = SymbolProcessing.IndexOfSymbol(content, argument, index);
                // Only a plain "=" counts as non-comparison, so an assigned operand can still get
                // Optional wrapping or numeric conversion.
                bool isComparison = comparisonOperator != "=";

                if (ProcessValueType(ref argument, argumentListPostfix, false, isComparison))
                    content = StringUtility.ReplaceStringSection(content, foundPos, argumentLength, argument);
            }
        }

        if (left_parenthesisPos > 0)
        {
            if (right_pos < content.Length && stringDirective == '.')
                return;

            string operand = content.Substring(0, left_parenthesisPos).TrimEnd(Array.Empty<char>());
            if (operand.Length > 0)
            {
                string comparisonPostfix = "";
                // Picks the operator that ends the text before the span. A '>' counts only when
                // OpeningAngleBracketPos finds no matching '<', so the '>' closing "List<int>" is
                // not read as greater-than.
                if (SymbolProcessing.HasSuffix(operand, "=="))
                    comparisonPostfix = "==";
                else if (SymbolProcessing.HasSuffix(operand, "<="))
                    comparisonPostfix = "<=";
                else if (SymbolProcessing.EndsWithChar(operand, '<'))
                    comparisonPostfix = "<";
                else if (SymbolProcessing.HasSuffix(operand, ">="))
                    comparisonPostfix = ">=";
                else if (SymbolProcessing.EndsWithChar(operand, '>'))
                {
                    if (TokenUtility.OpeningAngleBracketPos(content, content.LastIndexOf('>', left_parenthesisPos - 1)) == -1)
                        comparisonPostfix = ">";
                }
                else if (SymbolProcessing.HasSuffix(operand, "!="))
                    comparisonPostfix = "!=";

                if (comparisonPostfix.Length > 0)
                {
                    int directivePos = SymbolProcessing.LastIndexOfSymbol(content, comparisonPostfix, left_parenthesisPos - 1);
                    string argument = OperatorConversion.ObtainReverseOperandInfix(content, directivePos, TokenType.None).Trim();
                    int argLength = argument.Length;
                    if (argLength == 0)
                        return;

                    int foundPos = SymbolProcessing.LastIndexOfSymbol(content, argument, directivePos);

                    // Left operands are always treated as comparison operands. Example: a long
                    // operand "5" rewritten to "5L" grows by one, so left_parenthesisPos and
                    // right_pos each move right by one and keep marking the same span.
                    if (ProcessValueType(ref argument, argumentListPostfix, false, true))
                    {
                        content = StringUtility.ReplaceStringSection(content, foundPos, argLength, argument);
                        left_parenthesisPos += (argument.Length - argLength);
                        right_pos += (argument.Length - argLength);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Postfix text from which array dimensions and PostfixSpecialType are read; when non-empty, no
    /// SpecialType is matched from the name.
    /// </summary>
    public string TypeParametersString { get; }
    public string TypeArgumentsString { get; }
    /// <summary>
    /// Match from the C# rule set; when it is non-null, OtherForeignTypeMatch stays null.
    /// </summary>
    public TypeMatch OtherTypeMatch { get; }
    public TypeMatch OtherForeignTypeMatch { get; }
    /// <summary>
    /// Set only when the name alone matched a numeric special type with both postfix strings empty.
    /// </summary>
    public bool IsNumericType { get; }
    public NumericConversionInfo NumericConversion { get; }
    /// <summary>
    /// True when either rule set matched; ProcessValueType then handles values as enum-like and
    /// skips every later step.
    /// </summary>
    public bool IsEnumType { get; }
}
