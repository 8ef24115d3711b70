/*
 * Rewrites C# source text toward Java: it masks unsigned casts that are widened into signed types,
 * reports use of unsigned type names, and turns member access, ==/!= and </> on a variable into
 * wrapper objects, equals, compareTo or Objects.equals calls. The variable-level methods share one
 * contract: line is passed by ref, start and end bound one occurrence of variable with end just
 * past it, and every edit splices text in through _g937._g939 by start and length. When an edit
 * moves the variable, start and end are shifted or found again by searching from the old start, so
 * a caller scanning the line can go on after the variable. The nested _g1433 holds one .NET
 * conversion method mapping; _g1437 drops a "System." qualifier and _g1438 rewrites each call into
 * a Java method call, a helper-class call or a cast.
 */
using System;
using System.Linq;
using System.Windows.Forms;

internal static partial class _g1422
{
    /// <summary>
    /// Masks a bare cast from an unsigned type that is widened into a signed one, so Java keeps the
    /// unsigned value. For example, with target Int and a cast whose type maps to UnsignedShort,
    /// expression becomes "(expr &amp; mask)"; with target Short and a Byte cast it becomes
    /// "(short)(expr &amp; mask)". In every other case it returns false and leaves expression
    /// unchanged.
    /// </summary>
    public static bool _g1552(_g403 targetType, ref string expression)
    {
        if (!Options._g2868._g2874)
            return false;
        if (targetType == _g403.Short || targetType == _g403.Int || targetType == _g403.Long)
        {
            // An expression that already holds '&' is skipped, so running the method again on its
            // own output returns false instead of masking twice. _g143 splits out the cast type
            // and any text before or after the cast.
            if (expression.IndexOf('&') == -1 && !_g3084._g3087(expression) && _g3679._g143(expression, out string castType, out string prefix, out string suffix, false, false))
            {
                // Only a cast with nothing before or after it is masked.
                if (prefix.Length == 0 && suffix.Length == 0)
                {
                    _g403 sourceType = _g3679._g3742(castType);
                    // mask stays empty for pairs that need no masking, such as UnsignedShort into
                    // Short or UnsignedInt into Int; an empty mask leads to the return of false
                    // below.
                    string mask = "";
                    if (sourceType == _g403.Byte)
                    {
                        mask = _g2807._g2837(Copyright_LorriVik_g2806.UnsignedByte);
                    }
                    else if (sourceType == _g403.UnsignedShort)
                    {
                        if (targetType == _g403.Int || targetType == _g403.Long)
                        {
                            mask = _g2807._g2837(Copyright_LorriVik_g2806.UnsignedShort);
                        }
                    }
                    else if (sourceType == _g403.UnsignedInt)
                    {
                        if (targetType == _g403.Long)
                        {
                            mask = _g2807._g2837(Copyright_LorriVik_g2806.UnsignedInt);
                        }
                    }
                    if (mask.Length > 0)
                    {
                        // Java's & promotes its operands to at least int, so the Short result
                        // needs an outer cast back to short.
                        if (targetType == _g403.Short)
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
        }
        return false;
    }
    /// <summary>
    /// Reports UnsignedIntegerTypesUsed through _g3009._g3032 at most once per call when code names
    /// an unsigned type in either keyword or framework spelling.
    /// </summary>
    public static void _g1553(string code)
    {
        if (Copyright_LorriVik_g3591._g3642(code, "byte", 0, true) > -1 || Copyright_LorriVik_g3591._g3642(code, "ushort", 0, true) > -1 || Copyright_LorriVik_g3591._g3642(code, "uint", 0, true) > -1 || Copyright_LorriVik_g3591._g3642(code, "ulong", 0, true) > -1 || Copyright_LorriVik_g3591._g3642(code, "Byte", 0, true) > -1 || Copyright_LorriVik_g3591._g3642(code, "UShort", 0, true) > -1 || Copyright_LorriVik_g3591._g3642(code, "UInteger", 0, true) > -1 || Copyright_LorriVik_g3591._g3642(code, "ULong", 0, true) > -1)
        {
            // When "Byte.SIZE" occurs, a match from the first group is not reported here; control
            // falls through to the second group, which can still report it.
            if (!code.Contains("Byte.SIZE"))
            {
                _g3009._g3032(Copyright_LorriVik_g441.UnsignedIntegerTypesUsed);
                return;
            }
        }
        if (Copyright_LorriVik_g3591._g3642(code, "System.Byte", 0, true) > -1 || Copyright_LorriVik_g3591._g3642(code, "System.UInt16", 0, true) > -1 || Copyright_LorriVik_g3591._g3642(code, "System.UInt32", 0, true) > -1 || Copyright_LorriVik_g3591._g3642(code, "System.UInt64", 0, true) > -1 || Copyright_LorriVik_g3591._g3642(code, "UInt16", 0, true) > -1 || Copyright_LorriVik_g3591._g3642(code, "UInt32", 0, true) > -1 || Copyright_LorriVik_g3591._g3642(code, "UInt64", 0, true) > -1)
        {
            _g3009._g3032(Copyright_LorriVik_g441.UnsignedIntegerTypesUsed);
            return;
        }
    }
    public static void _g1554(ref string line, string variable, bool afterCall, ref int start, ref int end, string dotNetType, string wrapperType, bool checkCasts, out bool replaced)
    {
        replaced = false;
        string memberName = "";
        int memberStart = -1;
        // replaceStart, replaceLength and target describe the text that is replaced or wrapped:
        // either the variable itself or, in the cast form, the whole parenthesised group.
        int replaceStart = -1;
        int replaceLength = -1;
        string target = "";
        bool isCast = false;
        if (end < line.Length)
        {
            if (line[end] == '.')
            {
                if (afterCall)
                {
                    // With afterCall the span ends in ')' and line[end] is the '.', so the member
                    // name starts at closeIndex + 2.
                    if (line[end - 1] == ')')
                    {
                        int closeIndex = end - 1;
                        if (Copyright_LorriVik_g366._g379(line, closeIndex) > -1)
                        {
                            memberName = _g2734._g2743(line, closeIndex + 2);
                        }
                    }
                }
                else
                {
                    memberName = _g2734._g2743(line, start + variable.Length + 1);
                }
                memberStart = end + 1;
                replaceStart = start;
                replaceLength = variable.Length;
                target = variable;
            }
            else if (checkCasts && start > 0 && Copyright_LorriVik_g3591._g3658(line, start - 1) == '(')
            {
                // Example: in "(x + 1).CompareTo(y)" with x at start, openIndex is the '(' before
                // x and closeIndex is its match, which must be followed by '.'. The operator after
                // x must be &, |, + or -, and the text strictly between that operator and the ')'
                // must pass _g3089.
                int openIndex = line.LastIndexOf('(', start - 1);
                if (openIndex <= 0 || !_g2734.Copyright_LorriVik_g2736(Copyright_LorriVik_g3591._g3658(line, openIndex - 1)))
                {
                    int closeIndex = Copyright_LorriVik_g366._g374(line, openIndex);
                    if (closeIndex > -1 && closeIndex < line.Length - 1 && line[closeIndex + 1] == '.')
                    {
                        char nextChar = Copyright_LorriVik_g3591.Copyright_LorriVik_g3656(line, end);
                        switch (nextChar)
                        {
                            case '&':
                            case '|':
                            case '+':
                            case '-':
                                int operatorIndex = line.IndexOf(nextChar, end);
                                if (_g3084._g3089(line.Substring(operatorIndex + 1, closeIndex - operatorIndex - 1).Trim()))
                                {
                                    memberName = _g2734._g2743(line, closeIndex + 2);
                                    memberStart = closeIndex + 2;
                                    replaceStart = openIndex;
                                    // The span runs from '(' through ')' inclusive, so the whole
                                    // group becomes target.
                                    replaceLength = 1 + closeIndex - openIndex;
                                    target = line.Substring(openIndex, replaceLength);
                                    isCast = true;
                                }
                                break;
                        }
                    }
                }
            }
        }
        // With no member found (no '.', an unmatched call, or failed cast tests), the line is left
        // unchanged.
        if (memberName.Length == 0)
        {
            return;
        }
        bool isWrapperMember = Copyright_LorriVik_g1536(memberName);
        bool isTypeMember = (!isWrapperMember && _g1537(memberName, dotNetType));
        if (isWrapperMember && memberName == "ToString")
        {
            int argumentsOpen = line.IndexOf('(', memberStart);
            if (argumentsOpen > -1)
            {
                string arguments = Copyright_LorriVik_g366._g372(line, argumentsOpen);
                if (arguments.Length > 0)
                {
                    string[] argumentParts = Copyright_LorriVik_g3591._g3637(arguments, ',', false);
                    if (argumentParts.Length < 3 && Copyright_LorriVik_g1531(argumentParts[0].Trim()))
                    {
                        return;
                    }
                }
                else
                {
                    // Empty argument text is rewritten only when "()" directly follows the name.
                    // For example, "x.ToString()" becomes "String.valueOf(x)", replacing
                    // everything from replaceStart through the ')'.
                    int afterMember = memberStart + memberName.Length;
                    if (Copyright_LorriVik_g3591._g3619(line, afterMember, "()", false, true))
                    {
                        int closingParen = line.IndexOf(')', afterMember);
                        line = _g937._g939(line, replaceStart, 1 + closingParen - replaceStart, "String.valueOf(" + target + ")");
                        // The variable moved right by the length of "String.valueOf(", so it is
                        // found again by searching from the old start.
                        start = Copyright_LorriVik_g3591._g3642(line, variable, start, true);
                        end = start + variable.Length;
                        return;
                    }
                }
            }
        }
        // Wrapper members need an object receiver in Java. With wrapperType "Integer",
        // "x.CompareTo(y)" becomes "(new Integer(x)).compareTo(y)".
        if (isWrapperMember)
        {
            if (memberName == "CompareTo")
            {
                // The Java wrapper method is lowercase. memberStart - 1 points at the '.', so the span
                // length is that of ".CompareTo".
                line = _g937._g939(line, memberStart - 1, ".CompareTo".Length, ".compareTo");
            }
            // The CompareTo edit keeps the same length and sits after target, so replaceStart and
            // replaceLength still point at target.
            int offset;
            // A target that is one parenthesised group already supplies the constructor's
            // parentheses: "(x + 1)" becomes "(new Integer(x + 1))".
            if (_g937.Copyright_LorriVik_g941(target, '(') && Copyright_LorriVik_g366._g374(target, 0) == target.Length - 1)
            {
                line = _g937._g939(line, replaceStart, replaceLength, "(new " + wrapperType + target + ")");
                offset = "(new ".Length + wrapperType.Length;
            }
            else
            {
                line = _g937._g939(line, replaceStart, replaceLength, "(new " + wrapperType + "(" + target + "))");
                // offset is the length inserted before the variable, e.g. 5 + 7 + 1 = 13 for
                // "Integer", so start and end still bound the variable afterwards. In the group
                // case above, target's own '(' already precedes the variable, so no extra 1 is
                // added.
                offset = "(new ".Length + wrapperType.Length + "(".Length;
            }
            start = start + offset;
            end = end + offset;
            return;
        }
        // Members found on dotNetType are reached through the Java type name, so the variable text
        // becomes wrapperType. This is skipped in the cast form, where target is a whole
        // expression.
        if (isTypeMember && !isCast)
        {
            line = _g937._g939(line, replaceStart, replaceLength, wrapperType);
            replaced = true;
        }
    }
    /// <summary>
    /// Rewrites == or != that involves variable, first with the variable as the left operand and
    /// then as the right one. It returns true when the line was rewritten, and false when nothing
    /// changed.
    /// </summary>
    public static bool _g1555(ref string line, string variable, _g403 variableType, bool isOptional, ref int start, ref int end)
    {
        bool isEqual;
        bool isNotEqual;
        if (end < line.Length)
        {
            // When _g944 holds for the text before the variable and ')', the whole method returns
            // false, including the right-operand check below.
            if (_g937._g944(line.Substring(0, start), ')'))
            {
                return false;
            }
            isEqual = Copyright_LorriVik_g3591._g3619(line, end, "==", true, true);
            if (isEqual)
            {
                isNotEqual = false;
            }
            else
            {
                isNotEqual = Copyright_LorriVik_g3591._g3619(line, end, "!=", true, true);
            }
            if (isEqual || isNotEqual)
            {
                int operatorIndex;
                if (start > 0)
                {
                    char previousChar = Copyright_LorriVik_g3591._g3658(line, start - 1);
                    // A preceding character in the _g1425 set blocks the rewrite.
                    if (_g1425.Contains(previousChar))
                    {
                        return false;
                    }
                }
                if (isEqual)
                {
                    operatorIndex = _g937._g947(line, "==", end);
                }
                else
                {
                    operatorIndex = _g937._g947(line, "!=", end);
                }
                // operatorIndex + 1 is the operator's second character; _g3368 reads the operand
                // from there, and rightEnd marks where that operand ends in line.
                string rightOperand = _g3309._g3368(line, operatorIndex + 1, _g3307.None).Trim();
                int rightEnd = _g937._g947(line, rightOperand, operatorIndex) + rightOperand.Length;
                if (rightOperand == "null")
                {
                    if (isOptional)
                    {
                        if (Options._g1573._g1597)
                        {
                            if (!Options._g1573._g1595 || !_g2899._g2935(variableType))
                            {
                                if (isEqual)
                                {
                                    // "x == null" becomes " ! x.isPresent()", replacing from
                                    // start, while "x != null" keeps x and becomes
                                    // "x.isPresent()". start and end are not moved here.
                                    line = _g937._g939(line, start, rightEnd - start, " ! " + variable + ".isPresent()");
                                }
                                else
                                {
                                    line = _g937._g939(line, end, rightEnd - end, ".isPresent()");
                                }
                                return true;
                            }
                        }
                        return false;
                    }
                    // A null comparison on a non-optional variable is left as written.
                    return false;
                }
                else if (variableType == _g403.Decimal)
                {
                    // "d != e" becomes "d.compareTo(e) != 0". Only text after end changes, so
                    // start and end stay valid.
                    if (isNotEqual)
                    {
                        line = _g937._g939(line, end, rightEnd - end, ".compareTo(" + rightOperand + ") != 0");
                    }
                    else
                    {
                        line = _g937._g939(line, end, rightEnd - end, ".compareTo(" + rightOperand + ") == 0");
                    }
                }
                else if (variableType == _g403.String)
                {
                    // "s != t" becomes "! java.util.Objects.equals(s, t)", which gives the same
                    // result when either side is null; the variable is then found again.
                    string objectsEquals = "java.util.Objects.equals(" + variable + ", " + rightOperand + ")";
                    line = _g937._g939(line, start, rightEnd - start, objectsEquals);
                    if (isNotEqual)
                    {
                        line = line.Insert(start, "! ");
                    }
                    start = Copyright_LorriVik_g3591._g3642(line, variable, start, true);
                    end = start + variable.Length;
                }
                else
                {
                    // Trace: "if(a != b)" becomes "if(a.equals(b))", then "if(! a.equals(b))" with
                    // start moved from 3 to 5. Since line[2] is '(', a space goes in at 3, giving
                    // "if( ! a.equals(b))" with start 6.
                    string equalsCall = ".equals(" + rightOperand + ")";
                    line = _g937._g939(line, end, rightEnd - end, equalsCall);
                    if (isNotEqual)
                    {
                        line = line.Insert(start, "! ");
                        start = start + "! ".Length;
                        end = end + "! ".Length;
                        if (start > 2 && line[start - 3] != ' ')
                        {
                            line = line.Insert(start - 2, " ");
                            start = start + 1;
                            end = end + 1;
                        }
                    }
                }
                return true;
            }
        }
        // Right-operand form. The variable must not be followed by '.', '(', '[' or '+', and the
        // operator must end just before start, which _g3620 checks.
        char nextChar;
        if (end == line.Length)
        {
            nextChar = '\0';
        }
        else
        {
            nextChar = Copyright_LorriVik_g3591.Copyright_LorriVik_g3656(line, end);
        }
        if (nextChar == '.' || nextChar == '(' || nextChar == '[' || nextChar == '+')
        {
            return false;
        }
        isEqual = false;
        isNotEqual = false;
        if (Copyright_LorriVik_g3591._g3620(line, start - 1, "==", true, true))
        {
            isEqual = true;
        }
        else if (Copyright_LorriVik_g3591._g3620(line, start - 1, "!=", true, true))
        {
            isNotEqual = true;
        }
        if (isEqual || isNotEqual)
        {
            int operatorIndex;
            if (isEqual)
            {
                operatorIndex = _g937._g950(line, "==", start);
            }
            else
            {
                operatorIndex = _g937._g950(line, "!=", start);
            }
            // leftOperand is read backward from the operator, and leftStart is where it begins in
            // line.
            string leftOperand = _g3309._g3367(line, operatorIndex, _g3307.None).Trim();
            if (leftOperand.Length > 0)
            {
                int leftStart = _g937._g950(line, leftOperand, operatorIndex);
                if (variableType == _g403.String)
                {
                    // "a == s" becomes "java.util.Objects.equals(a, s)", replacing from leftStart
                    // through end.
                    string objectsEquals = "java.util.Objects.equals(" + leftOperand + ", " + variable + ")";
                    line = _g937._g939(line, leftStart, end - leftStart, objectsEquals);
                    start = Copyright_LorriVik_g3591._g3642(line, variable, leftStart, true);
                    end = start + variable.Length;
                }
                else
                {
                    // Otherwise the variable becomes the receiver: "a == x" becomes "x.equals(a)".
                    string equalsCall = variable + ".equals(" + leftOperand + ")";
                    line = _g937._g939(line, leftStart, end - leftStart, equalsCall);
                    start = Copyright_LorriVik_g3591._g3642(line, variable, leftStart, true);
                    end = start + variable.Length;
                }
                if (isNotEqual)
                {
                    // Trace: "(a != x)" becomes "(x.equals(a))", then "(! x.equals(a))". Since '('
                    // precedes, a space is inserted, giving "( ! x.equals(a))", and start and end
                    // move by 3 in all.
                    line = line.Insert(leftStart, "! ");
                    start = start + "! ".Length;
                    end = end + "! ".Length;
                    if (leftStart > 0 && line[leftStart - 1] != ' ')
                    {
                        line = line.Insert(leftStart, " ");
                        start = start + 1;
                        end = end + 1;
                    }
                }
                return true;
            }
        }
        return false;
    }
    /// <summary>
    /// Rewrites &lt; , &lt;=, &gt; or &gt;= right after the variable into a compareTo test for
    /// non-String types, spacing the operator on both sides. Shifts return false. start and end are
    /// passed by value, so the caller's indices are not updated after the line changes.
    /// </summary>
    public static bool Copyright_LorriVik_g1556(ref string line, string variable, _g403 variableType, int start, int end)
    {
        if (end < line.Length)
        {
            if (_g937._g944(line.Substring(0, start), ')'))
            {
                return false;
            }
            string comparison = "";
            char nextChar = Copyright_LorriVik_g3591.Copyright_LorriVik_g3656(line, end);
            if (nextChar == '<')
            {
                if (Copyright_LorriVik_g3591._g3619(line, end, "<<", true, true))
                {
                    return false;
                }
                // Putting a space after the variable makes the operator start at end + 1, which
                // the afterOperator index below relies on.
                line = Copyright_LorriVik_g3591._g3634(line, variable + "<", variable + " <", false, true);
                if (end < line.Length && Copyright_LorriVik_g3591._g3619(line, end, "<=", true, true))
                {
                    comparison = "<=";
                }
                else
                {
                    comparison = "<";
                }
            }
            else if (nextChar == '>')
            {
                if (Copyright_LorriVik_g3591._g3619(line, end, ">>", true, true))
                {
                    return false;
                }
                char previousChar;
                if (start > 0)
                {
                    previousChar = Copyright_LorriVik_g3591._g3658(line, start - 1);
                }
                else
                {
                    previousChar = '\0';
                }
                // A '>' after a variable that follows '<' or ',' is left alone and no comparison
                // is set.
                if (previousChar != '<' && previousChar != ',')
                {
                    line = Copyright_LorriVik_g3591._g3634(line, variable + ">", variable + " >", false, true);
                    if (end < line.Length && Copyright_LorriVik_g3591._g3619(line, end, ">=", true, true))
                    {
                        comparison = ">=";
                    }
                    else
                    {
                        comparison = ">";
                    }
                }
            }
            if (comparison.Length > 0)
            {
                if (start > 0)
                {
                    char previousChar = Copyright_LorriVik_g3591._g3658(line, start - 1);
                    if (Copyright_LorriVik_g1426.Contains(previousChar))
                    {
                        return false;
                    }
                }
                int afterOperator = end + 1 + comparison.Length;
                if (line[afterOperator] != ' ')
                {
                    line = line.Insert(afterOperator, " ");
                }
                // For non-String types and a right operand other than null, "x <= y" becomes
                // "x.compareTo(y) <= 0". The spacing inside the parentheses follows what _g3368
                // returns.
                if (variableType != _g403.String)
                {
                    string rightOperand = _g3309._g3368(line, end + comparison.Length + 1, _g3307.None);
                    if (rightOperand.Trim() != "null")
                    {
                        line = _g937._g939(line, end, comparison.Length + 2 + rightOperand.Length, ".compareTo(" + rightOperand + ") " + comparison + " 0");
                    }
                }
                // For String variables, only the spacing is changed before true is returned.
                return true;
            }
        }
        return false;
    }
    /// <summary>
    /// One mapping from a .NET conversion method name, such as "Convert.ToInt32", to the Java type
    /// used in casts and the Java method used when the argument qualifies.
    /// </summary>
    private sealed class _g1433
    {
        private readonly string _dotNetMethod;
        private readonly string _javaType;
        private readonly string _javaMethod;
        public _g1433(string dotNetMethod, string javaType, string javaMethod)
        {
            _dotNetMethod = dotNetMethod;
            _javaType = javaType;
            _javaMethod = javaMethod;
        }
        public void _g1437(ref string line)
        {
            // Removes a "System." qualifier before the method name wherever it occurs in line.
            line = Copyright_LorriVik_g3591.Copyright_LorriVik_g3636(line, "System." + _dotNetMethod, _dotNetMethod, true, true);
        }
        /// <summary>
        /// Rewrites every call to the mapped method in line. It renames the method when _g3724
        /// accepts the argument, routes floating-point arguments to integer Convert methods through
        /// a helper class, and otherwise turns the call into a cast to the Java type.
        /// </summary>
        public void _g1438(ref string line)
        {
            int callStart = -1;
            // Each search restarts one past the last call start; a replacement also begins at
            // callStart, so the next search moves past it.
            while ((callStart = Copyright_LorriVik_g3591._g3642(line, _dotNetMethod + "(", callStart + 1, true)) > -1)
            {
                if (App.Copyright_LorriVik_g46)
                {
                    return;
                }
                int openIndex = line.IndexOf('(', callStart);
                int closeIndex = Copyright_LorriVik_g366._g374(line, openIndex);
                // A call without a matching ')' or with an empty argument is skipped.
                if (closeIndex > -1)
                {
                    string argument = Copyright_LorriVik_g366._g372(line, openIndex, closeIndex);
                    if (argument.Length != 0)
                    {
                        if (_g3679._g3724(argument))
                        {
                            line = _g937._g939(line, callStart, _dotNetMethod.Length, _javaMethod);
                        }
                        else
                        {
                            string replacement = "";
                            switch (_dotNetMethod)
                            {
                                case "Convert.ToByte":
                                case "Convert.ToSByte":
                                case "Convert.ToInt16":
                                case "Convert.ToInt32":
                                case "Convert.ToInt64":
                                case "Convert.ToUInt16":
                                case "Convert.ToUInt32":
                                case "Convert.ToUInt64":
                                    string[] arguments = Copyright_LorriVik_g3591._g3637(argument, ',', false);
                                    // With two arguments, the method is only renamed when _g3727
                                    // accepts the second; otherwise the call stays as it is. In
                                    // C#, continue inside this switch moves on to the next while
                                    // iteration.
                                    if (arguments.Length == 2)
                                    {
                                        if (_g3679._g3727(arguments[1]))
                                        {
                                            line = _g937._g939(line, callStart, _dotNetMethod.Length, _javaMethod);
                                        }
                                        continue;
                                    }
                                    _g403 argumentType = _g3679._g3750(argument);
                                    // "Convert.ToInt32(d)" with d a double becomes the helper
                                    // class name followed by ".toInt32(d)"; Decimal arguments get
                                    // ".doubleValue()" appended. The unsigned variants share the
                                    // signed helpers. _g4158 registers the helper class before its
                                    // use.
                                    if (argumentType == _g403.Float || argumentType == _g403.Double || argumentType == _g403.Decimal)
                                    {
                                        string helperMethod = "";
                                        switch (_dotNetMethod)
                                        {
                                            case "Convert.ToByte":
                                            case "Convert.ToSByte":
                                                helperMethod = "toSByte";
                                                break;
                                            case "Convert.ToInt16":
                                            case "Convert.ToUInt16":
                                                helperMethod = "toInt16";
                                                break;
                                            case "Convert.ToInt32":
                                            case "Convert.ToUInt32":
                                                helperMethod = "toInt32";
                                                break;
                                            case "Convert.ToInt64":
                                            case "Convert.ToUInt64":
                                                helperMethod = "toInt64";
                                                break;
                                        }
                                        if (helperMethod.Length <= 0)
                                        {
                                            continue;
                                        }
                                        Copyright_LorriVik_g4151._g4158(_g4150.FloatingPointToIntegerHelper);
                                        if (argumentType == _g403.Decimal)
                                        {
                                            line = _g937._g939(line, callStart, 1 + closeIndex - callStart, DotNetToJavaHelperClasses.FloatingPointToIntegerHelperClassName + "." + helperMethod + "(" + argument + ".doubleValue())");
                                        }
                                        else
                                        {
                                            line = _g937._g939(line, callStart, 1 + closeIndex - callStart, DotNetToJavaHelperClasses.FloatingPointToIntegerHelperClassName + "." + helperMethod + "(" + argument + ")");
                                        }
                                        continue;
                                    }
                                    // Other argument types leave the switch and fall through to
                                    // the cast.
                                    break;
                            }
                            // _g3379 decides whether the argument needs parentheses: "(int)(a +
                            // b)" versus "(int)a", taking "int" as the Java type.
                            if (replacement.Length == 0)
                            {
                                if (_g3309._g3379(argument))
                                {
                                    replacement = "(" + _javaType + ")(" + argument + ")";
                                }
                                else
                                {
                                    replacement = "(" + _javaType + ")" + argument;
                                }
                            }
                            // A member access after the call must apply to the cast result, so
                            // "Convert.ToInt32(x).ToString()" becomes "((int)x).ToString()".
                            if (closeIndex > -1 && line.Length > closeIndex + 1 && line[closeIndex + 1] == '.')
                            {
                                replacement = "(" + replacement + ")";
                            }
                            line = _g937._g939(line, callStart, 1 + closeIndex - callStart, replacement);
                        }
                    }
                }
            }
        }
    }
}
