using System;

internal static partial class Copyright_LorriVik_g1501
{
    /// <summary>
    /// Reports `_g453.UnsignedIntegerTypesUsed` through `_g3102._g3125` if code mentions an
    /// unsigned or byte type name. Each path that reports returns at once, so one call reports at
    /// most once.
    /// </summary>
    public static void _g1630(string code)
    {
        // First group: the lowercase keywords and the capitalized names `Byte`, `UShort`,
        // `UInteger` and `ULong`.
        if (Copyright_LorriVik_g3686._g3740(code, "byte", 0, true) > -1 || Copyright_LorriVik_g3686._g3740(code, "ushort", 0, true) > -1 || Copyright_LorriVik_g3686._g3740(code, "uint", 0, true) > -1 || Copyright_LorriVik_g3686._g3740(code, "ulong", 0, true) > -1 || Copyright_LorriVik_g3686._g3740(code, "Byte", 0, true) > -1 || Copyright_LorriVik_g3686._g3740(code, "UShort", 0, true) > -1 || Copyright_LorriVik_g3686._g3740(code, "UInteger", 0, true) > -1 || Copyright_LorriVik_g3686._g3740(code, "ULong", 0, true) > -1)
        {
            // A code string containing `Byte.SIZE` skips this group's report but still falls
            // through to the `System.UIntNN` check below.
            if (!code.Contains("Byte.SIZE"))
            {
                // Returns right after reporting, so the second group is not examined.
                _g3102._g3125(_g453.UnsignedIntegerTypesUsed);
                return;
            }
        }
        // Second group, checked even when the first group matched but was suppressed by
        // `Byte.SIZE`.
        if (Copyright_LorriVik_g3686._g3740(code, "System.Byte", 0, true) > -1 || Copyright_LorriVik_g3686._g3740(code, "System.UInt16", 0, true) > -1 || Copyright_LorriVik_g3686._g3740(code, "System.UInt32", 0, true) > -1 || Copyright_LorriVik_g3686._g3740(code, "System.UInt64", 0, true) > -1 || Copyright_LorriVik_g3686._g3740(code, "UInt16", 0, true) > -1 || Copyright_LorriVik_g3686._g3740(code, "UInt32", 0, true) > -1 || Copyright_LorriVik_g3686._g3740(code, "UInt64", 0, true) > -1)
        {
            _g3102._g3125(_g453.UnsignedIntegerTypesUsed);
            return;
        }
    }

    /// <summary>
    /// Rewrites a method call on the value at `startIndex`..`endIndex`, where the value is either
    /// the identifier itself, or a parenthesized expression that begins with the identifier.
    /// `replaced` is true only when the identifier text was swapped for `wrapperTypeName`. The
    /// wrapper and `String.valueOf` paths move `startIndex`/`endIndex` to the identifier's new
    /// position; the type-swap path leaves them untouched.
    /// </summary>
    public static void Copyright_LorriVik_g1631(ref string line, string identifier, bool isParenthesized, ref int startIndex, ref int endIndex, string typeName, string wrapperTypeName, bool checkCast, out bool replaced)
    {
        // Set before any early return so every exit leaves `replaced` defined.
        replaced = false;

        // An empty `methodName` after the detection below means no call was recognized and the
        // line is left unchanged.
        string methodName = "";
        int methodNameIndex = -1; // starting index of methodName
        int replaceIndex = -1; // location where the method call will be replaced with the function call
        int replaceLength = -1; // number of character in original method call
        string instance = "";  // object instance on which function will be called
        bool fromCast = false;

        // `endIndex` equal to `line.Length` means the identifier ends the line, so no call can
        // follow.
        if (endIndex < line.Length)
        {
            if (line[endIndex] == '.')
            {
                if (isParenthesized)
                {
                    // In the parenthesized form `endIndex` sits just past the closing paren, so
                    // the char before it must be `)`.
                    if (line[endIndex - 1] == ')')
                    {
                        int parenIndex = endIndex - 1;
                        if (_g382._g395(line, parenIndex) > -1)
                        {
                            // `parenIndex + 2` skips the `)` and the dot to land on the method
                            // name.
                            methodName = Copyright_LorriVik_g2826._g2835(line, parenIndex + 2); // get the function name
                        }
                    }
                }
                else
                {
                    // Skips the identifier and the dot that follows it to reach the method name.
                    methodName = Copyright_LorriVik_g2826._g2835(line, startIndex + identifier.Length + 1); // get the function name
                }

                // These values are set even if `methodName` stayed empty; they are unused in that
                // case because of the early return below.
                methodNameIndex = endIndex + 1;
                replaceIndex = startIndex;
                // Only the identifier's characters are replaced, even in the parenthesized form.
                replaceLength = identifier.Length;
                instance = identifier;
            }
            else if (checkCast && startIndex > 0 && Copyright_LorriVik_g3686._g3757(line, startIndex - 1) == '(') // check for parenthesis from a cast
            {
                // The paren right before the identifier opens the candidate expression; it is used
                // only if it starts the line or the char before it fails `_g2828`.
                int castOpenIndex = line.LastIndexOf('(', startIndex - 1);
                if (castOpenIndex <= 0 || !Copyright_LorriVik_g2826._g2828(Copyright_LorriVik_g3686._g3757(line, castOpenIndex - 1)))
                {
                    int castCloseIndex = _g382._g390(line, castOpenIndex);
                    // The closing paren must be directly followed by a dot, as in `(x &
                    // mask).Equals(y)`.
                    if (castCloseIndex > -1 && castCloseIndex < line.Length - 1 && line[castCloseIndex + 1] == '.')
                    {
                        char nextChar = Copyright_LorriVik_g3686._g3755(line, endIndex);
                        // Only `&`, `+`, `-` and `|` directly after the identifier qualify.
                        if (nextChar == '&'  || nextChar == '+' || nextChar == '-' || nextChar == '|')
                        {
                            int operatorIndex = line.IndexOf(nextChar, endIndex);
                            // Takes the text between the operator and the closing paren. For `(x &
                            // mask).Equals(y)` this gives `mask`.
                            string castedText = line.Substring(operatorIndex + 1, castCloseIndex - operatorIndex - 1).Trim();
                            if (_g3177.Copyright_LorriVik_g3181(castedText))
                            {
                                // The whole parenthesized expression becomes the instance.
                                // `replaceLength` covers it from the open paren through the close
                                // paren, and `methodNameIndex` points past `).`.
                                methodName = Copyright_LorriVik_g2826._g2835(line, castCloseIndex + 2); // get the function name
                                methodNameIndex = castCloseIndex + 2;
                                replaceIndex = castOpenIndex;
                                replaceLength = castCloseIndex + 1 - castOpenIndex;
                                instance = line.Substring(castOpenIndex, replaceLength);
                                fromCast = true;
                            }
                        }
                    }
                }
            }
        }

        if (methodName.Length == 0) { return; }

        // `replaceWithType` can be true only when no wrapper is required, so at most one of the
        // two edit paths below runs.
        bool requiresWrapper = _g1613(methodName);
        bool replaceWithType = requiresWrapper == false && _g1614(methodName, typeName);

        // `ToString` with arguments is left as is when there are fewer than three arguments and
        // the first passes `_g1608`. With no arguments it becomes `String.valueOf`. Every other
        // case falls through to the wrapper.
        if (requiresWrapper && methodName == "ToString")
        {
            int openIndex = line.IndexOf('(', methodNameIndex);
            if (openIndex > -1)
            {
                string arguments = _g382._g388(line, openIndex);
                if (arguments.Length > 0)
                {
                    string[] argumentList = Copyright_LorriVik_g3686.Copyright_LorriVik_g3736(arguments, ',', false);
                    // `arguments` is non-empty here, so the split yields at least one element.
                    if (argumentList.Length < 3 && _g1608(argumentList[0].Trim()))
                    {
                        return;
                    }
                }
                else
                {
                    int afterNameIndex = methodNameIndex + methodName.Length;
                    // Example: `x.ToString()` becomes `String.valueOf(x)`, replacing from the
                    // instance start through the closing paren.
                    if (Copyright_LorriVik_g3686.Copyright_LorriVik_g3716(line, afterNameIndex, "()", false, true, true))
                    {
                        int closingIndex = line.IndexOf(')', afterNameIndex);
                        line = _g1003._g1005(line, replaceIndex, 1 + closingIndex - replaceIndex, "String.valueOf(" + instance + ")");
                        // The identifier now sits after the inserted `String.valueOf(`, so it is
                        // found again by searching forward from the old `startIndex`.
                        startIndex = Copyright_LorriVik_g3686._g3740(line, identifier, startIndex, true);
                        endIndex = startIndex + identifier.Length;
                        return;
                    }
                }
            }
        }

        // Example with `wrapperTypeName` `Short`: `a.CompareTo(b)` first becomes `a.compareTo(b)`
        // and then `(new Short(a)).compareTo(b)`.
        if (requiresWrapper)
        {
            // Renamed before wrapping because the replacement has the same length and
            // methodNameIndex - 1 still points at the dot here, whereas the wrap below inserts
            // text ahead of it.
            if (methodName == "CompareTo") { line = _g1003._g1005(line, methodNameIndex - 1, ".CompareTo".Length, ".compareTo"); }
            int offset;
            // An instance that is already one balanced parenthesized group is not given a second
            // pair of parens, so `(x & m)` becomes `(new Short(x & m))`.
            if (_g1003._g1007(instance, '(') && _g382._g390(instance, 0) == instance.Length - 1)
            {
                // wrapperTypeName is the data type such as "Short", "Double", etc.
                line = _g1003._g1005(line, replaceIndex, replaceLength, "(new " + wrapperTypeName + instance + ")");
                // The instance's own open paren stays in place, so the identifier shifts only by
                // `(new ` plus the wrapper name.
                offset = "(new ".Length + wrapperTypeName.Length;
            }
            else
            {
                line = _g1003._g1005(line, replaceIndex, replaceLength, "(new " + wrapperTypeName + "(" + instance + "))");
                // Here the added `(` also precedes the identifier. For `Short` the offset is 5 + 5
                // + 1 = 11, which moves `a` from 0 to 11 in `(new Short(a))`.
                offset = "(new ".Length + wrapperTypeName.Length + "(".Length;
            }

            startIndex = startIndex + offset;
            endIndex = endIndex + offset;
            return;
        }
        else if (replaceWithType && fromCast == false)
        {
            // Only the identifier is swapped, so `.Method(...)` after it is kept. Indexes are not
            // adjusted, and `replaced` is the only sign of the edit.
            line = _g1003._g1005(line, replaceIndex, replaceLength, wrapperTypeName);
            replaced = true;
        }
    }

    /// <summary>
    /// Rewrites an equality test that has the identifier on either side and returns true if the
    /// line was changed. The identifier on the left is tried first, then the identifier on the
    /// right. `isNullable` and the options decide whether a null comparison becomes `isPresent()`.
    /// </summary>
    public static bool _g1632(ref string line, string identifier, _g418 identifierType, bool isNullable, ref int startIndex, ref int endIndex)
    {
        if (endIndex < line.Length)
        {
            // The text before the identifier is tested against `)`; when that test holds, nothing
            // is rewritten.
            if (_g1003._g1008(line.Substring(0, startIndex), ')'))
            {
                return false;
            }
            bool isEquals = Copyright_LorriVik_g3686.Copyright_LorriVik_g3716(line, endIndex, "==", true, true, true);
            bool isNotEquals = isEquals == false && Copyright_LorriVik_g3686.Copyright_LorriVik_g3716(line, endIndex, "!=", true, true, true);
            if (isEquals || isNotEquals)
            {
                if (startIndex > 0)
                {
                    char previousChar = Copyright_LorriVik_g3686._g3757(line, startIndex - 1);
                    // A preceding char listed in `_g1502` means the identifier belongs to a larger
                    // expression, so nothing is rewritten.
                    if (_g1502.Contains(previousChar)) { return false; }
                }
                int operatorIndex;
                if (isEquals)
                {
                    operatorIndex = _g1003._g1014(line, "==", endIndex);
                }
                else
                {
                    operatorIndex = _g1003._g1014(line, "!=", endIndex);
                }
                // Reads the right operand forward from the second char of the operator.
                // `operandEnd` then marks where the replaced span stops.
                string operand = Copyright_LorriVik_g3401._g3464(line, operatorIndex + 1, _g3399.None).Trim();
                int operandEnd = _g1003._g1014(line, operand, operatorIndex) + operand.Length;

                // A null comparison is rewritten only for nullable identifiers when `_g1674` is
                // on, and `_g1672` is off or `_g2935` rejects the type. In all other null cases it
                // returns false with the line unchanged.
                if (operand == "null")
                {
                    if (isNullable)
                    {
                        if (Options._g1650._g1674)
                        {
                            if (Options._g1650._g1672 == false || _g2899._g2935(identifierType) == false)
                            {
                                if (isEquals)
                                {
                                    // `x == null` becomes ` ! x.isPresent()`, replacing from the
                                    // identifier through `null`.
                                    line = _g1003._g1005(line, startIndex, operandEnd - startIndex, " ! " + identifier + ".isPresent()");
                                }
                                else // != case
                                {
                                    // `x != null` keeps the identifier and only replaces the
                                    // operator and `null`, giving `x.isPresent()`.
                                    line = _g1003._g1005(line, endIndex, operandEnd - endIndex, ".isPresent()");
                                }
                                return true;
                            }
                        }
                        return false;
                    }
                    return false;
                }
                // Decimal: `d == e` becomes `d.compareTo(e) == 0`, and `!=` gives `!= 0`; the
                // identifier stays in front, so indexes need no change.
                if (identifierType == _g418.Decimal)
                {
                    string replacement;
                    if (isNotEquals)
                    {
                        replacement = ".compareTo(" + operand + ") != 0";
                    }
                    else
                    {
                        replacement = ".compareTo(" + operand + ") == 0";
                    }

                    line = _g1003._g1005(line, endIndex, operandEnd - endIndex, replacement);
                }
                else if (identifierType == _g418.String)
                {
                    // String: `s != t` becomes `! java.util.Objects.equals(s, t)`, which also
                    // handles a null identifier.
                    string replacement = "java.util.Objects.equals(" + identifier + ", " + operand + ")";
                    line = _g1003._g1005(line, startIndex, operandEnd - startIndex, replacement);
                    if (isNotEquals)
                    {
                        line = line.Insert(startIndex, "! ");
                    }
                    // The identifier moved inside the call, so its position is found by searching
                    // forward from the old `startIndex`.
                    startIndex = Copyright_LorriVik_g3686._g3740(line, identifier, startIndex, true);
                    endIndex = startIndex + identifier.Length;
                }
                else
                {
                    // All other types: `a == b` becomes `a.equals(b)`.
                    string replacement = ".equals(" + operand + ")";
                    line = _g1003._g1005(line, endIndex, operandEnd - endIndex, replacement);
                    if (isNotEquals)
                    {
                        line = line.Insert(startIndex, "! ");
                        startIndex = startIndex + "! ".Length;
                        endIndex = endIndex + "! ".Length;
                        // Keeps a space before the inserted `!`. For `(a != b)`, with the
                        // identifier at 1, the result is `( ! a.equals(b))` and both indexes move
                        // by 3.
                        if (startIndex > 2 && line[startIndex - 3] != ' ')
                        {
                            line = line.Insert(startIndex - 2, " ");
                            startIndex = startIndex + 1;
                            endIndex = endIndex + 1;
                        }
                    }
                }
                return true;
            }
        }

        char followingChar;
        // At end of line `\0` stands in for the next char, so the following-char test below does
        // not block the right-side check.
        if (endIndex == line.Length) { followingChar = '\0'; }
        else { followingChar = Copyright_LorriVik_g3686._g3755(line, endIndex); }
        // An identifier followed by `.`, `(`, `[` or `+` is part of a longer operand and is not
        // rewritten as a right operand.
        if (followingChar == '.' || followingChar == '(' || followingChar == '[' || followingChar == '+')
        {
            return false;
        }
        bool isEqualsBefore = false;
        bool isNotEqualsBefore = false;
        // Looks backward from just before the identifier for `==` or `!=`, where the identifier is
        // the right operand.
        if (Copyright_LorriVik_g3686._g3717(line, startIndex - 1, "==", true, true, true))
        {
            isEqualsBefore = true;
        }
        else if (Copyright_LorriVik_g3686._g3717(line, startIndex - 1, "!=", true, true, true))
        {
            isNotEqualsBefore = true;
        }
        if (isEqualsBefore || isNotEqualsBefore)
        {
            int leftOperatorIndex;
            if (isEqualsBefore)
            {
                leftOperatorIndex = _g1003.Copyright_LorriVik_g1016(line, "==", startIndex);
            }
            else
            {
                leftOperatorIndex = _g1003.Copyright_LorriVik_g1016(line, "!=", startIndex);
            }

            // Reads the left operand backward from the operator; an empty result leaves the line
            // unchanged.
            string leftOperand = Copyright_LorriVik_g3401._g3463(line, leftOperatorIndex, _g3399.None).Trim();
            if (leftOperand.Length > 0)
            {
                int leftOperandIndex = _g1003.Copyright_LorriVik_g1016(line, leftOperand, leftOperatorIndex);
                if (identifierType == _g418.String)
                {
                    // String: `t == s` becomes `java.util.Objects.equals(t, s)`, keeping the
                    // original operand order.
                    string replacement = "java.util.Objects.equals(" + leftOperand + ", " + identifier + ")";
                    line = _g1003._g1005(line, leftOperandIndex, endIndex - leftOperandIndex, replacement);
                    startIndex = Copyright_LorriVik_g3686._g3740(line, identifier, leftOperandIndex, true);
                    endIndex = startIndex + identifier.Length;
                }
                else
                {
                    // Other types make the identifier the receiver: `t == s` becomes
                    // `s.equals(t)`.
                    string replacement = identifier + ".equals(" + leftOperand + ")";
                    line = _g1003._g1005(line, leftOperandIndex, endIndex - leftOperandIndex, replacement);
                    startIndex = Copyright_LorriVik_g3686._g3740(line, identifier, leftOperandIndex, true);
                    endIndex = startIndex + identifier.Length;
                }
                if (isNotEqualsBefore)
                {
                    // Negation goes in front of the whole rewritten expression. For `(t != s)` the
                    // result is `( ! s.equals(t))`, and both indexes move by 2, or by 3 when a
                    // space is added.
                    line = line.Insert(leftOperandIndex, "! ");
                    startIndex = startIndex + "! ".Length;
                    endIndex = endIndex + "! ".Length;
                    if (leftOperandIndex > 0 && line[leftOperandIndex - 1] != ' ')
                    {
                        line = line.Insert(leftOperandIndex, " ");
                        startIndex = startIndex + 1;
                        endIndex = endIndex + 1;
                    }
                }
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Rewrites `&lt;`, `&lt;=`, `&gt;` or `&gt;=` after the identifier into `compareTo`, and
    /// returns true once such an operator is accepted. It also returns true for String identifiers
    /// and null operands, which keep their operator. `startIndex` and `endIndex` are used as given
    /// and are not updated.
    /// </summary>
    public static bool _g1633(ref string line, string identifier, _g418 identifierType, int startIndex, int endIndex)
    {
        if (endIndex < line.Length)
        {
            if (_g1003._g1008(line.Substring(0, startIndex), ')'))
            {
                return false;
            }
            string comparisonOperator = "";
            // Taken at `endIndex`, the char that decides which branch applies.
            char operatorChar = Copyright_LorriVik_g3686._g3755(line, endIndex);
            if (operatorChar == '<')
            {
                // Shift operators are not comparisons, so `<<` and `>>` return false.
                if (Copyright_LorriVik_g3686.Copyright_LorriVik_g3716(line, endIndex, "<<", true, true, true)) { return false; }
                // Puts a space between the identifier and the operator, so the operator starts at
                // `endIndex + 1`.
                line = Copyright_LorriVik_g3686._g3733(line, identifier + "<", identifier + " <", false, false, true);
                if (endIndex < line.Length && Copyright_LorriVik_g3686.Copyright_LorriVik_g3716(line, endIndex, "<=", true, true, true)) { comparisonOperator = "<="; }
                else { comparisonOperator = "<"; }
            }
            else if (operatorChar == '>')
            {
                if (Copyright_LorriVik_g3686.Copyright_LorriVik_g3716(line, endIndex, ">>", true, true, true)) { return false; }
                char previousChar;
                if (startIndex > 0) { previousChar = Copyright_LorriVik_g3686._g3757(line, startIndex - 1); }
                else { previousChar = '\0'; }
                // A `>` after an identifier preceded by `<` or `,` is left alone, as in `List<x>`
                // or `Pair<y, x>`.
                if (previousChar != '<' && previousChar != ',')
                {
                    line = Copyright_LorriVik_g3686._g3733(line, identifier + ">", identifier + " >", false, false, true);
                    if (endIndex < line.Length && Copyright_LorriVik_g3686.Copyright_LorriVik_g3716(line, endIndex, ">=", true, true, true)) { comparisonOperator = ">="; }
                    else { comparisonOperator = ">"; }
                }
            }
            if (comparisonOperator.Length > 0)
            {
                if (startIndex > 0) // If 0, this method is being invoked with no preceding chars on the line.
                {
                    char precedingChar = Copyright_LorriVik_g3686._g3757(line, startIndex - 1);
                    // A preceding char listed in `_g1503` makes the method return false with the
                    // spacing edits already made.
                    if (_g1503.Contains(precedingChar)) { return false; }
                }
                // Index just past the operator, counting the space inserted before it.
                int afterOperatorIndex = endIndex + 1 + comparisonOperator.Length;
                // Guarantees a space after the operator as well. This is why the replaced span
                // below is the operator length plus 2 plus the operand.
                if (line[afterOperatorIndex] != ' ') { line = line.Insert(afterOperatorIndex, " "); }
                if (identifierType != _g418.String)
                {
                    string rightOperand = Copyright_LorriVik_g3401._g3464(line, endIndex + comparisonOperator.Length + 1, _g3399.None);
                    // Example: `a<b` becomes `a < b` and then `a.compareTo(b) < 0`. The span from
                    // `endIndex` = 1 covers 1 + 2 + 1 = 4 chars. A null right operand is left as a
                    // plain comparison.
                    if (rightOperand.Trim() != "null") { line = _g1003._g1005(line, endIndex, comparisonOperator.Length + 2 + rightOperand.Length, ".compareTo(" + rightOperand + ") " + comparisonOperator + " 0"); }
                }
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Holds one `Convert` method name, the cast type used when a call becomes a cast, and the name
    /// that replaces just the method name when the argument needs no conversion.
    /// </summary>
    internal sealed class _g1510
    {
        private readonly string convertMethodName;
        private readonly string castTypeName;
        private readonly string replacementName;

        public _g1510(string convertMethodName, string castTypeName, string replacementName)
        {
            this.convertMethodName = convertMethodName;
            this.castTypeName = castTypeName;
            this.replacementName = replacementName;
        }

        public void _g1514(ref string line)
        {
            // Drops the `System.` prefix from this `Convert` method so that `_g1515` finds the
            // call in its shorter form.
            line = Copyright_LorriVik_g3686._g3734(line, "System." + convertMethodName, convertMethodName, true, true);
        }

        public void _g1515(ref string line)
        {
            int callIndex = -1;
            // Each pass resumes one char after the previous match, in the line as already edited.
            while ((callIndex = Copyright_LorriVik_g3686._g3740(line, convertMethodName + "(", callIndex + 1, true)) > -1)
            {
                // When `App._g58` is set, the loop stops and the rest of the line is left as is.
                if (App._g58) { return; }
                int openIndex = line.IndexOf('(', callIndex);
                // A call without a matching close paren is skipped.
                int closeIndex = _g382._g390(line, openIndex);
                if (closeIndex > -1)
                {
                    string argument = _g382._g388(line, openIndex, closeIndex);
                    if (argument.Length > 0)
                    {
                        // When `_g3835` accepts the argument, only the method name is renamed and
                        // the argument parentheses stay.
                        if (_g3783._g3835(argument))
                        {
                            // Ok to Remove Convert.ToByte if the argument is already a byte
                            line = _g1003._g1005(line, callIndex, convertMethodName.Length, replacementName);
                        }
                        else
                        {
                            string conversion = "";

                            // Only the integer `Convert` methods get the base-argument and
                            // floating-point handling; any other name goes straight to the cast
                            // below.
                            switch (convertMethodName)
                            {
                                case "Convert.ToByte":
                                case "Convert.ToSByte":
                                case "Convert.ToInt16":
                                case "Convert.ToInt32":
                                case "Convert.ToInt64":
                                case "Convert.ToUInt16":
                                case "Convert.ToUInt32":
                                case "Convert.ToUInt64":
                                    string[] arguments = Copyright_LorriVik_g3686.Copyright_LorriVik_g3736(argument, ',', false);
                                    // Two arguments, value and base: the call is renamed only when
                                    // `_g3838` accepts the second argument, and otherwise left
                                    // unchanged.
                                    if (arguments.Length == 2)
                                    {
                                        if (_g3783._g3838(arguments[1]) == false)
                                        {
                                            continue;
                                        }
                                        // ok to remove Convert.ToInt16(s, 16) when s is already a short in hexadecimal
                                        line = _g1003._g1005(line, callIndex, convertMethodName.Length, replacementName);
                                        continue;
                                    }
                                    // Floating-point, float and decimal arguments go to the helper
                                    // class; any other type breaks out to the plain cast.
                                    _g418 argumentType = _g3783._g3867(argument);
                                    switch (argumentType)
                                    {
                                        case _g418.Double:
                                        case _g418.Float:
                                        case _g418.Decimal:
                                            // Registers that the floating-point-to-integer helper
                                            // is used before emitting a call to it.
                                            Copyright_LorriVik_g4306._g4314(_g4305.FloatingPointToIntegerHelper);
                                            string helperMethod = "";
                                            // Unsigned targets map to the signed helper of the
                                            // same width, and both byte forms map to `ToSByte`.
                                            // For example, `Convert.ToUInt32(d)` becomes
                                            // `<helper>.ToInt32(d)`.
                                            switch (convertMethodName)
                                            {
                                                case "Convert.ToByte":
                                                case "Convert.ToSByte":
                                                    helperMethod = "ToSByte";
                                                    break;
                                                case "Convert.ToInt16":
                                                case "Convert.ToUInt16":
                                                    helperMethod = "ToInt16";
                                                    break;
                                                case "Convert.ToInt32":
                                                case "Convert.ToUInt32":
                                                    helperMethod = "ToInt32";
                                                    break;
                                                case "Convert.ToInt64":
                                                case "Convert.ToUInt64":
                                                    helperMethod = "ToInt64";
                                                    break;
                                            }
                                            // relace Convert.ToSomething with helper class method
                                            if (argumentType == _g418.Decimal)
                                                line = _g1003._g1005(line, callIndex, 1 + closeIndex - callIndex, DotNetToJavaHelperClasses.FloatingPointToIntegerHelperClassName + "." + helperMethod + "(" + argument + ".doubleValue())");
                                            else
                                                line = _g1003._g1005(line, callIndex, 1 + closeIndex - callIndex, DotNetToJavaHelperClasses.FloatingPointToIntegerHelperClassName + "." + helperMethod + "(" + argument + ")");
                                            // The whole call, through `closeIndex`, was replaced,
                                            // and decimal arguments get `.doubleValue()` first.
                                            continue;
                                    }
                                    // Ends the outer case, so non-floating arguments reach the
                                    // cast below.
                                    break;
                            }

                            if (conversion.Length == 0)
                            {
                                // When `_g3475` accepts the argument it is parenthesized inside
                                // the cast; otherwise it follows the cast directly.
                                if (Copyright_LorriVik_g3401._g3475(argument))
                                {
                                    conversion = "(" + castTypeName + ")(" + argument + ")";
                                }
                                else
                                {
                                    conversion = "(" + castTypeName + ")" + argument;
                                }
                            }

                            //check for method calls on conversion - requires additional parentheses.
                            if (closeIndex > -1 && line.Length > closeIndex + 1)
                            {
                                // A call followed by a dot needs the whole cast wrapped. With cast
                                // type `int`, `Convert.ToInt32(x).ToString()` becomes
                                // `((int)x).ToString()`.
                                if (line[closeIndex + 1] == '.')
                                {
                                    conversion = "(" + conversion + ")";
                                }
                            }

                            // Replaces the whole call, from the method name through its close
                            // paren, with the cast text.
                            line = _g1003._g1005(line, callIndex, 1 + closeIndex - callIndex, conversion);

                        }
                    }
                }
            }
        }
    }
}
