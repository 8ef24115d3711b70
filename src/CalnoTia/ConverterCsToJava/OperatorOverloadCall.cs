/*
 * Rewrites one line of C# source text so that a use of an overloaded operator on a known operand
 * becomes an explicit method call. Each instance describes one operator: its kind, the method name
 * to emit, the call form, and optional operand type filters. The call form is static (Type.M(a,
 * b)) or instance (a.M(b)). ConvertCall receives the line and the operand's position by reference.
 * It recognises a cast, binary, prefix or postfix form around that position and splices the call
 * into the text. It then moves operandStart and operandEnd to where the operand now sits, so the
 * caller can keep scanning. Binary rewrites are fed back through
 * OperatorMethods.ConvertCallsToOperator so that operators inside the new call are converted as
 * well, and some postfix statements add a line to the shared lines list.
 */
using System.Collections.Generic;

namespace CalnoTia.ConverterCsToJava
{
    /// <summary>
    /// Immutable description of one overloadable operator and of the method that replaces it;
    /// ConvertCall applies it to a single occurrence in a line of text.
    /// </summary>
    internal sealed class OperatorOverloadCall
    {
        /// <summary>
        /// C# type name as written in a source cast "(T)"; only the explicit-cast constructor sets
        /// it, and the cast branch of ConvertCall uses it to build the text it looks for before the
        /// operand.
        /// </summary>
        private readonly string castTypeName;

        public OperatorKind Operator { get; }

        /// <summary>
        /// True produces Type.M(operand, other) or Type.M(operand); false produces operand.M(other)
        /// or operand.M(). Every constructor except the last sets it to true.
        /// </summary>
        public bool IsStatic { get; }

        /// <summary>
        /// Set only by the explicit-cast constructor; it stays null for the other constructors.
        /// </summary>
        public ResolvedType CastType { get; }

        /// <summary>
        /// Name placed in the generated call; it is derived from the operator kind, derived from
        /// the cast type, or passed in directly, depending on the constructor.
        /// </summary>
        public string MethodName { get; }

        /// <summary>
        /// When non-null, a conversion with the operand on the right is skipped if the left
        /// expression's type resolves and does not match; an unresolvable type does not block it,
        /// and null turns the check off.
        /// </summary>
        public string LeftOperandType { get; }

        /// <summary>
        /// Same filter for the expression to the right of the operator when the operand is on the
        /// left; null means no check.
        /// </summary>
        public string RightOperandType { get; }

        // Converts an expression with an overloaded operator to a call to the corresponding method.
        public OperatorOverloadCall(OperatorKind op)
        {
            this.Operator = op;
            this.MethodName = OperatorMethods.MethodNameForOperator(this.Operator);
            this.IsStatic = true;
        }

        // Only converts when the other operand has the given type.
        public OperatorOverloadCall(OperatorKind op, string leftOperandType, string rightOperandType)
        {
            this.Operator = op;
            this.MethodName = OperatorMethods.MethodNameForOperator(this.Operator);
            this.IsStatic = true;
            // Either filter may be null, which leaves that side unchecked.
            this.LeftOperandType = leftOperandType;
            this.RightOperandType = rightOperandType;
        }

        // This constructor is used for explicit cast method names.
        public OperatorOverloadCall(string nameOfExplicitCastType)
        {
            // Fixing the kind to OpExplicitCast sends ConvertCall into its cast branch.
            this.Operator = OperatorKind.OpExplicitCast;
            this.MethodName = OperatorMethods.ReplacementExplicitCastMethodName(nameOfExplicitCastType);
            this.castTypeName = nameOfExplicitCastType;
            this.CastType = TypeResolution.ReplacementTypeFromXml(nameOfExplicitCastType);
            this.IsStatic = true;
        }

        /// <summary>
        /// Lets the caller choose the method name and call form directly; no operand type filters,
        /// cast type or cast name are set, so they stay null.
        /// </summary>
        public OperatorOverloadCall(OperatorKind op, string methodName, bool isStatic)
        {
            this.Operator = op;
            this.MethodName = methodName;
            this.IsStatic = isStatic;
        }

        /// <summary>
        /// Converts the occurrence of operand that starts at operandStart in original; operandEnd
        /// is one past its last character, as the recomputations of operandStart + operand.Length
        /// show. After a rewrite the positions are moved to where operand now appears. typeName is
        /// the class written in front of static calls. operatorCalls and lines are passed on to
        /// nested conversions, lines also receives postfix follow-up statements, and lineIndex may
        /// be advanced by one.
        /// </summary>
        public void ConvertCall(ref string original, string typeName, string operand, List<OperatorOverloadCall> operatorCalls,
            List<string> lines, ref int lineIndex, ref int operandStart, ref int operandEnd)
        {
            // An explicit cast directly in front of the operand is replaced by the cast method.
            if (this.Operator == OperatorKind.OpExplicitCast)
            {
                // A cast needs at least one character before the operand, so an operand at index 0
                // is never treated as cast.
                if (operandStart > 0)
                {
                    // Example: castTypeName "Foo" gives "(Foo)"; in "x = (Foo)v;" with operand v,
                    // typeName Vec and MethodName M, the span from "(" through v becomes
                    // "Vec.M(v)", giving "x = Vec.M(v);".
                    string castToCheckFor = "(" + castTypeName + ")";

                    if (CommentsAndQuotes.PotentialCallEndsAt(original, operandStart - 1, castToCheckFor, true, true))
                    {
                        // Searching backwards from just before the operand finds the cast that
                        // ends at it, not an earlier one on the line.
                        int startOfCast = StringFunctions.LastIndexOf(original, castToCheckFor, operandStart - 1);

                        original = StringFunctions.ReplaceRange(original, startOfCast, operandEnd - startOfCast,
                            typeName + "." + MethodName + "(" + operand + ")");
                    }
                }

                // The cast branch never falls through to the operator handling below, whether or
                // not a cast was replaced.
                return;
            }

            // Textual symbol such as "+" or "==" that every search below looks for.
            string operatorString = OperatorMethods.OperatorSymbol(this.Operator);

            if (OperatorMethods.IsBinaryOperator(this.Operator))
            {
                // The operand is on the left side of the operator.
                if (StringFunctions.StartsWith(original.Substring(operandEnd).TrimStart(), operatorString))
                {
                    bool foundAnOperator = true;

                    switch (this.Operator)
                    {
                        case OperatorKind.OpAddition:
                        case OperatorKind.OpBitwiseAnd:
                        case OperatorKind.OpBitwiseOr:
                        case OperatorKind.OpDivision:
                        case OperatorKind.OpExclusiveOr:
                        case OperatorKind.OpLeftShift:
                        case OperatorKind.OpModulus:
                        case OperatorKind.OpMultiply:
                        case OperatorKind.OpRightShift:
                        case OperatorKind.OpSubtraction:
                            // Compound forms such as "a += b" go to ExpressionParsing first; if it
                            // rewrites them, this occurrence is finished.
                            if (ExpressionParsing.ConvertCompoundAssignment(ref original, operand, operatorString, operandEnd))
                            {
                                return;
                            }

                            break;
                    }

                    // A longer operator that merely begins with this symbol is a different
                    // operator, so it is not converted as this one; for example, "a >> 2" must not
                    // become a greater-than call and "a <= b" must not become a less-than call.
                    if (foundAnOperator && this.Operator == OperatorKind.OpGreaterThan)
                    {
                        if (CommentsAndQuotes.PotentialCallStartsAt(original, operandEnd, ">>", true, true) ||
                            CommentsAndQuotes.PotentialCallStartsAt(original, operandEnd, ">=", true, true))
                        {
                            foundAnOperator = false;
                        }
                    }
                    else if (foundAnOperator && this.Operator == OperatorKind.OpLessThan)
                    {
                        if (CommentsAndQuotes.PotentialCallStartsAt(original, operandEnd, "<<", true, true) ||
                            CommentsAndQuotes.PotentialCallStartsAt(original, operandEnd, "<=", true, true) ||
                            CommentsAndQuotes.PotentialCallStartsAt(original, operandEnd, "<>", true, true))
                        {
                            foundAnOperator = false;
                        }
                    }
                    else if (foundAnOperator && this.Operator == OperatorKind.OpAddition)
                    {
                        // "a++" is the increment operator, which has its own instance, so it is
                        // not treated as addition; the same holds for "--" and subtraction below.
                        if (CommentsAndQuotes.PotentialCallStartsAt(original, operandEnd, "++", true, true))
                        {
                            foundAnOperator = false;
                        }
                    }
                    else if (foundAnOperator && this.Operator == OperatorKind.OpSubtraction &&
                             CommentsAndQuotes.PotentialCallStartsAt(original, operandEnd, "--", true, true))
                    {
                        foundAnOperator = false;
                    }

                    if (foundAnOperator)
                    {
                        // Position just past the first occurrence of the symbol after the operand;
                        // for "a + b" with operand a at 0 and operandEnd 1, the '+' is at 2 and
                        // afterOperator is 3.
                        int afterOperator = StringFunctions.IndexOf(original, operatorString, operandEnd) + operatorString.Length;
                        bool dereferenced;

                        // Check for *p
                        if (afterOperator < original.Length && CommentsAndQuotes.NextNonWhitespaceChar(original, afterOperator) == '*')
                        {
                            // A '*' right after the operator is removed from original itself, so
                            // "a + *p" is handled as "a + p"; dereferenced remembers this for
                            // stripping parentheses later.
                            int indexOfStar = original.IndexOf('*', afterOperator);

                            original = original.Remove(indexOfStar, 1);

                            dereferenced = true;
                        }
                        else
                        {
                            dereferenced = false;
                        }

                        // Parses the expression that follows the operator, starting from the
                        // operator's last character.
                        string rightOperand = ExpressionParsing.ExpressionAfter(original, afterOperator - 1, ExpressionParseOptions.None);

                        // Only a resolved type that differs from the filter stops the conversion;
                        // failing to resolve the type lets it go ahead.
                        if (RightOperandType != null &&
                            TypeResolution.TryGetExpressionType(rightOperand, out string typePrefix, out string typeCore, out string typeSuffix, false, false) &&
                            !TypeResolution.IsTypeMatch(typePrefix + typeCore + typeSuffix, RightOperandType))
                        {
                            return;
                        }

                        // Leaves string concatenation such as a + "x" untouched.
                        if (this.Operator == OperatorKind.OpAddition && TypeResolution.IsStringExpression(rightOperand.Trim()))
                        {
                            return;
                        }

                        // An empty right operand means nothing parsable follows the operator, so
                        // nothing is replaced.
                        if (rightOperand.Length > 0)
                        {
                            // Drop the parentheses around a dereferenced operand.
                            if (dereferenced && CommentsAndQuotes.PotentialCallStartsAt(rightOperand, 0, '(', true) &&
                                CommentsAndQuotes.PotentialCallEndsAt(rightOperand, rightOperand.Length - 1, ')', true))
                            {
                                // Both parentheses are removed only when the ')' matching the
                                // first '(' after the operator closes exactly the trimmed operand,
                                // that is, when the whole operand is one parenthesised group. For
                                // "a + *(p)" the result is "a + p" with rightOperand "p".
                                int openParen = original.IndexOf('(', afterOperator - 1);
                                int closeParen = ParseConditions.FindEndingParenthesisIndex(original, openParen);

                                if (1 + closeParen - openParen == rightOperand.Trim().Length)
                                {
                                    int innerOpenParen = rightOperand.IndexOf('(');
                                    int innerCloseParen = rightOperand.LastIndexOf(')');
                                    // Each string loses its later character first, so the index of
                                    // the earlier one is still valid when it is removed.
                                    rightOperand = rightOperand.Remove(innerCloseParen, 1);
                                    rightOperand = rightOperand.Remove(innerOpenParen, 1);
                                    original = original.Remove(closeParen, 1);
                                    original = original.Remove(openParen, 1);
                                }
                            }

                            // Comparisons against null are left as written instead of becoming
                            // calls.
                            if (this.Operator == OperatorKind.OpEquality || this.Operator == OperatorKind.OpInequality)
                            {
                                // x == null
                                if (rightOperand.Trim() == "null")
                                {
                                    return;
                                }
                            }

                            // Index of the last character of the right operand, found by searching
                            // from just after the operator; the replaced span runs from
                            // operandStart through this index inclusive, hence the 1 + in its
                            // length.
                            int end = StringFunctions.IndexOf(original, rightOperand, afterOperator) + rightOperand.Length - 1;

                            string concoction;

                            if (this.IsStatic)
                            {
                                // For "c = a + b;" with typeName Vec and MethodName M, the static
                                // form gives "c = Vec.M(a, b);" and the instance form gives "c =
                                // a.M(b);".
                                concoction = typeName + "." + MethodName + "(" + operand + ", " + rightOperand.Trim() + ")";
                            }
                            else
                            {
                                concoction = operand + "." + MethodName + "(" + rightOperand.Trim() + ")";
                            }

                            original = StringFunctions.ReplaceRange(original, operandStart, 1 + end - operandStart, concoction);

                            // ConversionAborted is a global flag; once it is set, no further
                            // rewriting is done here.
                            if (App.ConversionAborted)
                            {
                                return;
                            }

                            var begin = operandStart;
                            var concoctionEnd = operandStart + concoction.Length;
                            var initialBegin = begin;

                            // Runs the operator conversions over the new call so that operators
                            // left inside its arguments are converted too; begin and concoctionEnd
                            // come back by reference.
                            OperatorMethods.ConvertCallsToOperator(ref original, concoction, typeName, operatorCalls, lines, ref lineIndex, ref begin, ref concoctionEnd);

                            // Conversions inside the concocted call may have shifted the text.
                            if (initialBegin != begin)
                            {
                                operandStart = operandStart + (begin - initialBegin);
                            }

                            int previousOperandStart = operandStart;
                            // A call could have been removed by ConvertCallsToOperator, so search again instead of skipping.
                            operandStart = CommentsAndQuotes.IndexOfPotentialCall(original, operand, operandStart, true);

                            // If the operand no longer appears at or after the adjusted start, the
                            // search falls back to its last occurrence before the previous start.
                            if (operandStart == -1)
                            {
                                operandStart = CommentsAndQuotes.LastIndexOfPotentialCall(original, operand, previousOperandStart, true);
                            }

                            operandEnd = operandStart + operand.Length;
                        }
                    }
                }

                // The operand is on the right side of the operator.
                if (operandStart > 0 && CommentsAndQuotes.PotentialCallEndsAt(original, operandStart - 1, operatorString, true, true) && IsStatic)
                {
                    // Only the static form is produced in this direction, and only when the
                    // operator symbol ends right before the operand.
                    bool convertLeftOperand = true;

                    // But make sure there's no call, member access or indexer after this one.
                    if (operandEnd < original.Length)
                    {
                        // A following '(', '.' or '[' means the operand only begins a longer
                        // expression, such as b.x or b[0], so the operator does not apply to b
                        // alone.
                        char nextChar = CommentsAndQuotes.NextNonWhitespaceChar(original, operandEnd);

                        if (nextChar == '(' ||
                            nextChar == '.' ||
                            nextChar == '[')
                        {
                            convertLeftOperand = false;
                        }
                    }

                    // Mirrors the left-side checks by looking behind: a longer operator ending
                    // before the operand, such as ">=" in "a >= b", rules out the shorter symbol.
                    if (convertLeftOperand && this.Operator == OperatorKind.OpGreaterThan)
                    {
                        if (CommentsAndQuotes.PotentialCallEndsAt(original, operandStart - 1, ">>", true, true) ||
                            CommentsAndQuotes.PotentialCallEndsAt(original, operandStart - 1, ">=", true, true))
                        {
                            convertLeftOperand = false;
                        }
                    }
                    else if (convertLeftOperand && this.Operator == OperatorKind.OpLessThan)
                    {
                        if (CommentsAndQuotes.PotentialCallEndsAt(original, operandStart - 1, "<<", true, true) ||
                            CommentsAndQuotes.PotentialCallEndsAt(original, operandStart - 1, "<=", true, true) ||
                            CommentsAndQuotes.PotentialCallEndsAt(original, operandStart - 1, "<>", true, true))
                        {
                            convertLeftOperand = false;
                        }
                    }
                    else if (convertLeftOperand && this.Operator == OperatorKind.OpAddition)
                    {
                        if (CommentsAndQuotes.PotentialCallEndsAt(original, operandStart - 1, "++", true, true))
                        {
                            convertLeftOperand = false;
                        }
                    }
                    else if (convertLeftOperand && this.Operator == OperatorKind.OpSubtraction &&
                             CommentsAndQuotes.PotentialCallEndsAt(original, operandStart - 1, "--", true, true))
                    {
                        convertLeftOperand = false;
                    }

                    if (convertLeftOperand)
                    {
                        // Nearest operator before the operand; the left expression is parsed
                        // backwards from its position.
                        int startOfOperator = StringFunctions.LastIndexOf(original, operatorString, operandStart - 1);
                        string leftOperand = ExpressionParsing.ExpressionBefore(original, startOfOperator, ExpressionParseOptions.None);

                        // As on the other side, only a resolved, non-matching left type stops the
                        // conversion.
                        if (LeftOperandType != null &&
                            TypeResolution.TryGetExpressionType(leftOperand, out string typePrefix, out string typeCore, out string typeSuffix, false, false) &&
                            !TypeResolution.IsTypeMatch(typePrefix + typeCore + typeSuffix, LeftOperandType))
                        {
                            return;
                        }

                        if (this.Operator == OperatorKind.OpAddition && TypeResolution.IsStringExpression(leftOperand.Trim()))
                        {
                            return;
                        }

                        if (leftOperand.Length > 0)
                        {
                            if (this.Operator == OperatorKind.OpEquality || this.Operator == OperatorKind.OpInequality)
                            {
                                // null == x
                                if (leftOperand.Trim() == "null")
                                {
                                    return;
                                }
                            }

                            // Start of the left expression's text, found by searching backwards
                            // from the operand. The span from there to the operand's end is
                            // replaced, so with operand b, "c = x * b;" becomes "c = Vec.M(x, b);"
                            // and the operand order is kept.
                            int start = StringFunctions.LastIndexOf(original, leftOperand, operandStart);
                            int end = operandStart + operand.Length;

                            string concoction;

                            if (this.IsStatic)
                            {
                                concoction = typeName + "." + MethodName + "(" + leftOperand.Trim() + ", " + operand + ")";
                            }
                            else
                            {
                                concoction = operand + "." + MethodName + "(" + leftOperand.Trim() + ")";
                            }

                            original = StringFunctions.ReplaceRange(original, start, end - start, concoction);

                            if (App.ConversionAborted)
                            {
                                return;
                            }

                            var begin = start;
                            var concoctionEnd = start + concoction.Length;

                            // As on the left side, operators nested in the new call are converted
                            // before the operand is located again.
                            OperatorMethods.ConvertCallsToOperator(ref original, concoction, typeName, operatorCalls, lines, ref lineIndex, ref begin, ref concoctionEnd);

                            // A call could have been removed by ConvertCallsToOperator, so search again instead of skipping.
                            operandStart = CommentsAndQuotes.IndexOfPotentialCall(original, operand, start, true);

                            if (operandStart == -1)
                            {
                                // Falls back to searching backwards from the call start when no
                                // occurrence remains at or after it.
                                operandStart = CommentsAndQuotes.LastIndexOfPotentialCall(original, operand, start, true);
                            }

                            operandEnd = operandStart + operand.Length;
                            // This path returns at once after a rewrite and does not continue to
                            // any further form.
                            return;
                        }
                    }
                }
            }
            else
            {
                // Among non-binary kinds, only these six unary operators are handled; any other
                // kind returns without change.
                if (this.Operator != OperatorKind.OpDecrement && this.Operator != OperatorKind.OpIncrement &&
                    this.Operator != OperatorKind.OpLogicalNot && this.Operator != OperatorKind.OpOnesComplement &&
                    this.Operator != OperatorKind.OpUnaryNegation && this.Operator != OperatorKind.OpUnaryPlus)
                {
                    return;
                }

                // Prefix operator.
                if (CommentsAndQuotes.PotentialCallEndsAt(original, operandStart - 1, operatorString, true, true))
                {
                    // Looks at what follows the operand, as the binary branch does, to see whether
                    // the prefix operator applies to a longer expression.
                    char nextChar = CommentsAndQuotes.NextNonWhitespaceChar(original, operandEnd);

                    // If the operand is followed by member access or an indexer, the operator doesn't apply to it.
                    if (nextChar == '.' || nextChar == '[')
                    {
                        return;
                    }

                    if (this.Operator == OperatorKind.OpUnaryPlus)
                    {
                        // A '+' directly preceded by another '+' is the prefix increment ++b,
                        // which belongs to the increment instance; likewise "--" for negation.
                        if (CommentsAndQuotes.PotentialCallEndsAt(original, operandStart - 1, "++", true, true))
                        {
                            return;
                        }
                    }
                    else if (this.Operator == OperatorKind.OpUnaryNegation &&
                             CommentsAndQuotes.PotentialCallEndsAt(original, operandStart - 1, "--", true, true))
                    {
                        return;
                    }

                    // Searches backwards from the operand start, which finds the operator symbol
                    // just before the operand.
                    int startOfOperator = StringFunctions.LastIndexOf(original, operatorString, operandStart);

                    // Skip binary uses like "x - y" or "1 + y".
                    if (this.Operator == OperatorKind.OpUnaryNegation || this.Operator == OperatorKind.OpUnaryPlus)
                    {
                        if (startOfOperator > 0)
                        {
                            // Example: in "x - b" the character before '-' is 'x', so this is
                            // subtraction and is skipped; in "x = -b" it is '=', so -b becomes
                            // Vec.M(b).
                            char characterBeforeOperator = CommentsAndQuotes.PreviousNonWhitespaceChar(original, startOfOperator - 1);

                            if (WordParsing.IsLetter(characterBeforeOperator) || char.IsDigit(characterBeforeOperator) || characterBeforeOperator == '_' ||
                                characterBeforeOperator == ')' || characterBeforeOperator == ']')
                            {
                                return;
                            }
                        }
                    }

                    if (IsStatic)
                    {
                        // Replaces the span from the operator through the operand end, so any
                        // whitespace between them disappears.
                        original = StringFunctions.ReplaceRange(original, startOfOperator, operandEnd - startOfOperator,
                            typeName + "." + MethodName + "(" + operand + ")");
                    }
                    else
                    {
                        original = StringFunctions.ReplaceRange(original, startOfOperator, operandEnd - startOfOperator,
                            operand + "." + MethodName + "()");
                    }

                    // Relocates the operand inside the new call, searching from where the operator
                    // started.
                    operandStart = CommentsAndQuotes.IndexOfPotentialCall(original, operand, startOfOperator, true);
                    operandEnd = operandStart + operand.Length;
                    return;
                }
                // Postfix ++ and --.
                else if (this.Operator == OperatorKind.OpDecrement || this.Operator == OperatorKind.OpIncrement)
                {
                    // Postfix forms need lines, because the general case inserts a follow-up
                    // statement into it; with a null list no postfix conversion happens.
                    if (CommentsAndQuotes.PotentialCallStartsAt(original, operandEnd, operatorString, true, true) && lines != null)
                    {
                        int startOfOperator = StringFunctions.IndexOf(original, operatorString, operandEnd);

                        // The whole statement is just the operand with the operator.
                        if (original.Remove(startOfOperator, operatorString.Length).Trim().TrimEnd(';') == operand)
                        {
                            // Example: "    a++;" becomes "    Vec.M(a);", keeping the line's own
                            // indentation; trimming ';' lets the check match lines with or without
                            // it.
                            if (IsStatic)
                            {
                                original = CommentsAndQuotes.GetTheIndentationInAString(original) +
                                           typeName + "." + MethodName + "(" + operand + ");";

                                operandStart = CommentsAndQuotes.IndexOfPotentialCall(original, operand, operandStart, true);
                                operandEnd = operandStart + operand.Length;
                                return;
                            }

                            original = CommentsAndQuotes.GetTheIndentationInAString(original) +
                                       operand + "." + MethodName + "();";
                            return;
                        }

                        // The operator is in the update part of a for loop.
                        if (CommentsAndQuotes.PotentialCallStartsAt(original, 0, "for", true, true) &&
                            CommentsAndQuotes.PreviousNonWhitespaceChar(original, operandStart - 1) == ';')
                        {
                            // Only the operand and its operator are replaced, so the loop's update
                            // i++ becomes Vec.M(i) and the rest of the header, including the
                            // closing parenthesis, is kept.
                            int endOfOperator = startOfOperator + operatorString.Length;

                            if (IsStatic)
                            {
                                // The replacement adds no trailing ";" here, matching the instance
                                // form below, so the header text stays valid.
                                original = StringFunctions.ReplaceRange(original, operandStart, endOfOperator - operandStart,
                                    typeName + "." + MethodName + "(" + operand + ")");

                                operandStart = CommentsAndQuotes.IndexOfPotentialCall(original, operand, operandStart, true);
                                operandEnd = operandStart + operand.Length;
                                return;
                            }

                            original = StringFunctions.ReplaceRange(original, operandStart, endOfOperator - operandStart,
                                operand + "." + MethodName + "()");
                            return;
                        }

                        // A post-increment or post-decrement in an if, else if, while or for line
                        // is not rewritten; only a conversion note is recorded. "else if" needs
                        // its own test because the "if" test looks at the start of the trimmed
                        // line.
                        var trimmedOriginal = original.TrimStart();

                        if (CommentsAndQuotes.PotentialCallStartsAt(trimmedOriginal, 0, "if", false, true) ||
                            CommentsAndQuotes.PotentialCallStartsAt(trimmedOriginal, 0, "else if", false, true) ||
                            CommentsAndQuotes.PotentialCallStartsAt(trimmedOriginal, 0, "while", false, true) ||
                            CommentsAndQuotes.PotentialCallStartsAt(trimmedOriginal, 0, "for", false, true))
                        {
                            ConversionNotes.Add(Conversion_Exception_Kind.CallsToPostIncrementAndPostIncrementInControlStatements);
                            return;
                        }

                        // Remove the operator and call the method in a statement after the current one.
                        lineIndex = lineIndex + 1;
                        int insertIndex = lineIndex;
                        original = original.Remove(startOfOperator, operatorString.Length);

                        string endConcoction;

                        if (this.IsStatic)
                        {
                            // The indentation comes from CommentsAndQuotes.CurrentIndentation,
                            // which is shared state, rather than being taken from original as in
                            // the whole-statement case.
                            endConcoction = CommentsAndQuotes.CurrentIndentation + typeName + "." +
                                            MethodName + "(" + operand + ");";
                        }
                        else
                        {
                            endConcoction = CommentsAndQuotes.CurrentIndentation + operand + "." +
                                            MethodName + "();";
                        }

                        lines.Insert(insertIndex, endConcoction);
                    }
                }
            }
        }
    }
}
