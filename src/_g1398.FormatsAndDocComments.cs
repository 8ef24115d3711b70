/*
 * Rewrites C# source text into Java text and answers name lookups used during that rewriting. Most
 * methods take the code as a ref string and replace it with the edited version, so callers see
 * each change. The collection-member rewriter tries candidate rewrites in a fixed order against a
 * member access at tokenIndex and stops at the first that applies, updating the ref indexes when
 * text is inserted ahead of them. The doc-comment converter strips or maps XML tags, then loops
 * over three attribute tags to turn them into Javadoc symbols. A sequencing method runs several
 * conversion passes in a set order, including the hex ToString pass defined here, and the
 * remaining helpers classify type and member names or parse the text after an operator or a "new"
 * keyword.
 */
using System;
using System.Collections.Generic;
using System.Linq;

internal static partial class _g1398
{
    /// <summary>
    /// Checks whether the string is like "f"
    /// </summary>
    /// <param name="format">String to check</param>
    /// <returns>True if it's a format specifier</returns>
    public static bool _g1488(string format)
    {
        // The second character is read only when the _g3527 check accepts the string; without that
        // guard a string shorter than two characters would throw on format[1].
        if (_g3527.Copyright_LorriVik_g3556(format))
        {
            // The second character decides the result: D, E, F, G or X in either case gives true,
            // any other character false.
            switch (format[1])
            {
                case 'D':
                case 'd':
                case 'E':
                case 'e':
                case 'F':
                case 'f':
                case 'G':
                case 'g':
                case 'X':
                case 'x':
                    return true;
                default:
                    return false;
            }
        }

        return false;
    }

    /// <summary>
    /// The Entry class doesn't have a constructor in Java
    /// </summary>
    /// <param name="code"></param>
    public static void _g1489(ref string code)
    {
        // The text "new java.util.Map.Entry" is handed to _g3570 to be replaced by "new
        // KeyValuePair", and the result is written back through ref so the caller sees it.
        code =
            _g3527._g3570(code, "new java.util.Map.Entry", "new KeyValuePair", true, true);
    }

    /// <summary>
    /// Tries the SetEquals-to-equals rewrite at tokenIndex first and falls through to the general
    /// collection rewrites only when it does not apply; true means some rewrite claimed the token.
    /// </summary>
    public static bool _g1490(ref string code, string variableName, ref int variableIndex, ref int tokenIndex, string variableType)
    {
        if (_g3039._g3044(ref code, tokenIndex, "SetEquals", "equals", 1))
        {
            return true;
        }

        return Copyright_LorriVik_g1491(ref code, variableName, ref variableIndex, ref tokenIndex, variableType);
    }

    /// <summary>
    /// Runs candidate rewrites for the member access at tokenIndex on the variable at
    /// variableIndex, and the first that matches edits code and returns true. The indexes are ref
    /// so a rewrite that inserts text before them can keep them on the variable and the token after
    /// it. A non-empty variableType selects the typed ToArray branch, an empty one the untyped
    /// branch.
    /// </summary>
    public static bool Copyright_LorriVik_g1491(ref string code, string variableName, ref int variableIndex, ref int tokenIndex, string variableType)
    {
        // An earlier rewrite in this class gets the first chance; if it handles the token nothing
        // else here runs.
        if (Copyright_LorriVik_g1436(ref code, variableName, ref variableIndex, ref tokenIndex))
        {
            return true;
        }

        // With tokenIndex at or past the end there is no member access to inspect, so the ToArray
        // handling is skipped.
        if (tokenIndex < code.Length)
        {
            // parenIndex is taken before knowing whether ToArray is present; it is only used
            // inside branches that matched a call with parentheses.
            int parenIndex = code.IndexOf('(', tokenIndex);
            if (variableType.Length > 0)
            {
                if (_g3527.Copyright_LorriVik_g3551(code, tokenIndex, ".ToArray()", false, true, true))
                {
                    // The element type derived from variableType serves both the primitive test
                    // and, in the fallback, the array element type.
                    var type = _g2683._g2698(variableType);

                    if (Copyright_LorriVik_g3616._g3690(type)) //if it's a primitive; Java can't create an array of primitive type as the Object[] array to be returned
                    {
                        // The primitive case replaces from the variable through the closing
                        // parenthesis, so that position is needed; if none is found control drops
                        // to the generic new T[0] form below.
                        int closeParenIndex = _g322._g330(code, parenIndex);

                        if (closeParenIndex > -1)
                        {
                            _g4149 primitivePlaceholder;
                            // The out value reports which placeholder kind was picked; None means
                            // no placeholder exists for this type, and control falls to the
                            // generic form.
                            string placeholder = _g4150._g4164(type, out primitivePlaceholder);

                            if (primitivePlaceholder != _g4149.None)
                            {
                                // For a variable named list, the span "list.ToArray()" becomes the
                                // placeholder text followed by ".toArray(list)", so the variable
                                // moves into the argument position.
                                code = _g3527._g3568(code, variableIndex, closeParenIndex + 1 - variableIndex,
                                    placeholder + ".toArray(" + variableName + ")");
                                // _g4158 receives the placeholder kind right after its text has
                                // been written into code.
                                _g4150._g4158(primitivePlaceholder);
                                variableIndex = _g930._g939(code, variableName, variableIndex); //update the HashSet variable name's index because a placeholder was put in in place of the primitive type
                                // tokenIndex is re-derived from the new variableIndex so it again
                                // points just past the variable name.
                                tokenIndex = variableIndex + variableName.Length;
                                return true;
                            }
                        }
                    }


                    // Insert first, then rename: the insert lands after parenIndex, which lies
                    // beyond tokenIndex, so tokenIndex is still valid for the rename. With an
                    // element type that prints as String, "s.ToArray()" becomes "s.toArray(new
                    // String[0])".
                    code = code.Insert(parenIndex + 1, "new " + type + "[0]");
                    code = _g3527._g3568(code, tokenIndex, ".ToArray".Length, ".toArray");

                    return true;
                }
            } else
            {
                if (_g3527.Copyright_LorriVik_g3551(code, tokenIndex, ".ToArray()", false, true, true)) //if .ToArray() is being called with no argument, it means the result should just be an Object[] array
                {
                    // For example "items.ToArray()" becomes "items.toArray(new Object[0])".
                    code = code.Insert(parenIndex + 1, "new Object[0]");
                    code = _g3527._g3568(code, tokenIndex, ".ToArray".Length, ".toArray");
                    return true;
                } else if (_g3527.Copyright_LorriVik_g3551(code, tokenIndex, ".ToArray(", false, true, true))
                {
                    // A ToArray call with an argument: only a single argument ending in ".class"
                    // is rewritten, other forms fall through to the later checks.
                    int closeParenIndex = _g322._g330(code, parenIndex);

                    if (closeParenIndex > -1)
                    {
                        var typeArgument = _g322._g328(code, parenIndex, closeParenIndex);

                        // _g3572 splits on commas, so a length of 1 means exactly one argument;
                        // the last condition tests that argument against ".class".
                        if (typeArgument.Length > 0 && _g3527._g3572(typeArgument, ',', false).Length == 1 &&
                            _g930.Copyright_LorriVik_g936(typeArgument, ".class"))
                        {
                            // Everything before the last dot is the type, so "String.class" gives
                            // "String" and the call becomes ".toArray(new String[0])";
                            // "java.lang.String.class" keeps "java.lang.String".
                            int dotIndex = typeArgument.LastIndexOf('.');
                            string type = typeArgument.Substring(0, dotIndex);
                            code = _g3527._g3568(code, tokenIndex, closeParenIndex + 1 - tokenIndex, ".toArray(new " + type + "[0])");
                            return true;
                        }
                    }
                }
            }
        }

        //.ToArray
        if (_g3039._g3044(ref code, tokenIndex, "ToArray", "toArray", 0))
        {
            return true;
        }

        //.Count == 0
        if (_g3039._g3043(ref code, tokenIndex, "Count == 0", "isEmpty()"))
        {
            return true;
        }

        //.Count != 0
        if (_g3039._g3043(ref code, tokenIndex, "Count != 0", "isEmpty()") || _g3039._g3043(ref code, tokenIndex, "Count > 0", "isEmpty()"))
        {
            // Count != 0 and Count > 0 both become isEmpty() and are then negated by inserting "!
            // " before the variable, so "list.Count > 0" becomes "! list.isEmpty()".
            code = code.Insert(variableIndex, "! ");
            // Both indexes move by the two inserted characters so they still point at the variable
            // and the token after it.
            variableIndex += "! ".Length;
            tokenIndex += "! ".Length;
            return true;
        }

        //.Count
        if (_g3039._g3043(ref code, tokenIndex, "Count", "size()"))
        {
            // A bare Count reaches this rewrite only when none of the comparison forms above
            // matched, which is why it must stay after them.
            return true;
        }

        //.getCount - Microsoft DataColumns use this
        if (_g3039._g3044(ref code, tokenIndex, "getCount", "size", 0))
        {
            return true;
        }

        //.Add
        if (_g3039._g3043(ref code, tokenIndex, "Add", "add"))
        {
            //Java's ArrayList.add method returns a boolean, whereas C#'s returns an int. 
            //So an added index would need to be added whenever a return value is assigned to a variable or is part of a comparison.
            if (variableIndex > 2 && _g3527.Copyright_LorriVik_g3591(code, variableIndex - 1) == '=')
            {
                // An '=' just before the variable, with variableIndex above 2, marks a candidate
                // assignment such as "x = list.Add(item)"; equalsIndex is the last '=' at or
                // before the variable.
                int equalsIndex = code.LastIndexOf('=', variableIndex);
                // A preceding '=' or '!' means == or != rather than assignment, and an '=' inside
                // round parentheses is excluded, so only a plain assignment statement is split in
                // two.
                if (code[equalsIndex - 1] != '=' && code[equalsIndex - 1] != '!' &&
                    !_g322.Copyright_LorriVik_g341(code, equalsIndex, _g320.Round))
                {
                    // The second statement reuses the text before the variable and assigns the new
                    // last index, so "x = list.Add(item)" gets a following statement "x =
                    // list.size() - 1".
                    var secondStatement = code.Substring(0, variableIndex) + variableName + ".size() - 1";
                    // When this App flag is clear the semicolon goes on the second statement; when
                    // it is set the semicolon is added after the first statement instead.
                    if (!App.Copyright_LorriVik_g21)
                    {
                        secondStatement += ";";
                    }

                    // The rebuilt code is the result of _g3545 on code, then the text from the
                    // variable onward, then \r\n and the second statement, so the index assignment
                    // lands on the line after the add call.
                    code = _g3527._g3545(code) + code.Substring(variableIndex) +
                        (App.Copyright_LorriVik_g21 ? ";" : "") + "\r\n" + secondStatement;
                }
            }

            // Add returns true whether or not the assignment was split, since the rename to add
            // has already been applied.
            return true;
        }

        //.Clear
        if (_g3039._g3044(ref code, tokenIndex, "Clear", "clear", 0))
        {
            return true;
        }

        //.Contains  
        if (_g3039._g3044(ref code, tokenIndex, "Contains", "contains", 1))
        {
            return true;
        }

        //.Remove - used by OrderedDictionary
        if (tokenIndex < code.Length && _g3527.Copyright_LorriVik_g3551(code, tokenIndex, ".Remove(", false, true, true))
        {
            // This branch does not return; once code is edited, control continues to the Min and
            // Max checks and the method returns false unless one of them matches.
            int parenIndex = code.IndexOf('(', tokenIndex);
            // With no closing parenthesis found nothing is changed, not even the Remove name.
            int closeParenIndex = _g322._g330(code, parenIndex);
            if (closeParenIndex > -1)
            {
                var typeArgument = _g322._g328(code, parenIndex, closeParenIndex);

                if (typeArgument.Length > 0 && _g3527._g3572(typeArgument, ',', false).Length == 1)
                {
                    // The type argument of variableType comes back in angle-bracket form and is
                    // compared with strings such as "<int>".
                    var setTypeArgument = _g930.Copyright_LorriVik_g931(variableType);
                    //Java's Map wants integer removed by object, so integers need to change to Integer. Same with short, and long.
                    if (setTypeArgument == "<int>" || setTypeArgument == "<uint>")
                    {
                        // The argument gets a boxing cast, so "map.Remove(key)" on an <int> type
                        // becomes "map.remove((Integer)key)"; unsigned C# types share the signed
                        // wrapper.
                        code = _g3527._g3568(code, parenIndex + 1, closeParenIndex - parenIndex - 1, "(Integer)" + typeArgument);
                    }
                    else if (setTypeArgument == "<short>" || setTypeArgument == "<ushort>")
                    {
                        code = _g3527._g3568(code, parenIndex + 1, closeParenIndex - parenIndex - 1, "(Short)" + typeArgument);
                    }
                    else if (setTypeArgument == "<long>" || setTypeArgument == "<ulong>")
                    {
                        code = _g3527._g3568(code, parenIndex + 1, closeParenIndex - parenIndex - 1, "(Long)" + typeArgument);
                    }
                    else if (App._g20)
                    {
                        // With App._g20 set the names UInteger, UShort and ULong are matched as
                        // well and map to the same wrappers.
                        if (setTypeArgument == "<UInteger>")
                        {
                            code = _g3527._g3568(code, parenIndex + 1, closeParenIndex - parenIndex - 1, "(Integer)" + typeArgument);
                        }
                        else if (setTypeArgument == "<UShort>")
                        {
                            code = _g3527._g3568(code, parenIndex + 1, closeParenIndex - parenIndex - 1, "(Short)" + typeArgument);
                        }
                        else if (setTypeArgument == "<ULong>")
                        {
                            code = _g3527._g3568(code, parenIndex + 1, closeParenIndex - parenIndex - 1, "(Long)" + typeArgument);
                        }
                    }

                    // The rename is done last at tokenIndex + 1, past the dot; the argument edits
                    // above lie after that point, so the offset is still valid.
                    code = _g3527._g3568(code, tokenIndex + 1, "Remove".Length, "remove");
                }
            }
        }

        //.Min()
        if (tokenIndex < code.Length && _g3527.Copyright_LorriVik_g3551(code, tokenIndex, ".Min()", false, true, true))
        {
            // The search is for ')' rather than '(' because ".Min()" has no argument; the span
            // from the variable to it is replaced, so "values.Min()" becomes
            // "java.util.Collections.min(values)".
            int parenIndex = code.IndexOf(')', tokenIndex);
            code = _g3527._g3568(code, variableIndex, parenIndex + 1 - variableIndex,
                "java.util.Collections.min(" + variableName + ")");
            return true;
        }

        //.Max()
        if (tokenIndex < code.Length && _g3527.Copyright_LorriVik_g3551(code, tokenIndex, ".Max()", false, true, true))
        {
            // Same shape as Min: "values.Max()" becomes "java.util.Collections.max(values)".
            int parenIndex = code.IndexOf(')', tokenIndex);
            code = _g3527._g3568(code, variableIndex, parenIndex + 1 - variableIndex,
                "java.util.Collections.max(" + variableName + ")");
            return true;
        }

        // Reached when no rewrite matched, or when only the Remove rewrite was applied.
        return false;
    }

    /// <summary>
    /// Convert XML comments to Javadoc
    /// </summary>
    /// <param name="code"></param>
    public static void _g1492(ref string code)
    {
        // When this App flag is set, ''' comment markers become /// before any tag handling.
        if (App.Copyright_LorriVik_g21)
        {
            code =
                _g3527._g3569(code, "'''", "///", false, false, true);
        }

        //Remove summary and remarks tags since Javadoc doesn't have them
        code =
            _g3527._g3569(code, "<summary>", "", false, false, true);
        code =
            _g3527._g3569(code, "<remarks>", "", false, false, true);

        // <para> maps to <p> and </para> to </p>, while the other closing tags listed here are
        // removed.
        code =
            _g3527._g3569(code, "<para>", "<p>", false, false, true);

        // "@return " carries a trailing space so the returns text stays a separate word.
        code =
            _g3527._g3569(code, "<returns>", "@return ", false, false, true);
        code =
            _g3527._g3569(code, "</summary>", "", false, false, true);
        code =
            _g3527._g3569(code, "</remarks>", "", false, false, true);
        code =
            _g3527._g3569(code, "</exception>", "", false, false, true);
        code =
            _g3527._g3569(code, "</param>", "", false, false, true);
        code =
            _g3527._g3569(code, "</returns>", "", false, false, true);
        code =
            _g3527._g3569(code, "</seealso>", "", false, false, true);
        code =
            _g3527._g3569(code, "</para>", "</p>", false, false, true);

        // tags and convert are parallel arrays: the tag at index i is replaced by the symbol at
        // the same index, so "param name" becomes "@param".
        string[] tags = new string[] { "exception cref", "param name", "seealso cref" };
        string[] convert = new string[] { "@exception", "@param", "@see" };
        for (int tagIndex = 0; tagIndex < tags.Length; tagIndex++)
        {
            var tag = tags[tagIndex];

            int xmlIndex = -1;
            // Each search starts one past the previous match; starting from -1 makes the first
            // search begin at 0.
            while ((xmlIndex = _g3527._g3573(code, "<" + tag, xmlIndex + 1, false, true)) >
                   -1)
            {
                // When App._g69 is set the conversion stops at once and code keeps the edits made
                // so far.
                if (App._g69)
                {
                    return;
                }

                // The position from _g330 is treated as the tag's closing character: the '/'
                // before it marks a self-closing tag, and the character itself is removed below.
                int newLineIndex = _g322._g330(code, xmlIndex);
                if (newLineIndex > -1)
                {
                    // The quoted attribute value found here is unwrapped by removing its quotes
                    // below.
                    int firstQuoteIndex = _g930
                        .Copyright_LorriVik_g941(code, "\"",
                            newLineIndex);
                    if (firstQuoteIndex > -1)
                    {
                        string javadocSymbol;
                        // A self-closing seealso tag becomes an inline {@link ...}: the '/' is
                        // overwritten with '}', so "/>" turns into "}>", and the '>' is removed
                        // further down.
                        if (code[newLineIndex - 1] == '/' &&
                            tags[tagIndex] == "seealso cref")
                        {
                            _g930
                                ._g939(code, "/>", firstQuoteIndex);
                            javadocSymbol = "{@link";
                            //Remove extra "/" from "/>" xml comment
                            code =
                                _g3527._g3568(code, newLineIndex - 1, 1, "}");
                        }
                        else
                        {
                            javadocSymbol = convert[tagIndex];
                        }

                        // The second quote is located from the first one before any character has
                        // been removed.
                        int secondQuoteIndex = _g3527
                            ._g3567(code,
                                firstQuoteIndex);

                        // The closing character is dropped and a space takes its place unless one
                        // already follows, keeping the description apart from the name.
                        code =
                            code.Remove(newLineIndex, 1);
                        if (newLineIndex < code.Length &&
                            code[newLineIndex] != ' ')
                        {
                            code =
                                code.Insert(newLineIndex, " ");
                        }

                        code = code.Remove(
                            firstQuoteIndex, 1); //remove first quote
                        code = code.Remove(
                            secondQuoteIndex, 1); //remove second quote

                        // endTagIndex is the '=' after the tag start; the symbol replacement below
                        // covers the span from '<' through that '='.
                        int endTagIndex = _g930._g939(code, "=", xmlIndex);


                        // The tag is rewritten only when the '=' lies before the second quote;
                        // otherwise the match is left as it is and the search moves on.
                        if (endTagIndex < secondQuoteIndex)
                        {
                            // paramName is the text after '='; a '(' in it marks a method
                            // signature whose parameter list is converted.
                            string paramName = code.Substring((endTagIndex + 1));
                            int javadocSymbolParenIndex = paramName.IndexOf('(');
                            if (javadocSymbolParenIndex > -1)
                            {
                                string paramTypes = paramName.Substring(javadocSymbolParenIndex);
                                // The parameter list goes through _g4100 and then _g2813, in that
                                // order.
                                _g4063._g4100(ref paramTypes);
                                _g2785._g2813(ref paramTypes);
                                string methodName = paramName.Substring(0, javadocSymbolParenIndex);
                                // Dots in the method part become '#', so "Foo.Bar(int)" becomes
                                // "Foo#Bar" followed by the converted parameter list.
                                methodName = methodName.Replace('.', '#');
                                code = code
                                                                               .Substring(0, endTagIndex + 1) +
                                                                           methodName +
                                                                           paramTypes;
                            }

                            // The span from '<' through '=' becomes the symbol and a space, so a
                            // param tag reads "@param x" once its quotes are gone.
                            code = _g3527._g3568(code, xmlIndex, endTagIndex + 1 - xmlIndex,
                                javadocSymbol + " "); //add the javadoc symbol
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Returns true only for the listed Java and .NET type names, the .NET ones in both short and
    /// System-qualified form; any other name, including a differently cased one, gives false.
    /// </summary>
    public static bool _g1493(string typeName)
    {
        switch (typeName)
        {
            case "java.time.LocalDateTime":
            case "java.util.Date":
            case "java.math.BigDecimal":
            case "java.math.BigInteger":
            case "Guid":
            case "System.Guid":
            case "IntPtr":
            case "System.IntPtr":
            case "UIntPtr":
            case "System.UIntPtr":
            case "TimeSpan":
            case "System.TimeSpan":
                return true;
            default:
                return false;
        }
    }


    /// <summary>
    /// With App._g20 set the name is upper-cased first, so "tostring" and "ToString" both match;
    /// otherwise the seven names must match exactly.
    /// </summary>
    public static bool _g1494(string methodName)
    {
        if (App._g20)
        {
            var compare = methodName.ToUpper();
            switch (compare)
            {
                case "TOSTRING":
                case "GETTYPE":
                case "EQUALS":
                case "GETHASHCODE":
                case "MEMBERWISECLONE":
                case "COMPARETO":
                case "GETTYPECODE":
                    return true;
                default:
                    return false;
            }
        }

        switch (methodName)
        {
            case "ToString":
            case "GetType":
            case "Equals":
            case "GetHashCode":
            case "MemberwiseClone":
            case "CompareTo":
            case "GetTypeCode":
                return true;
            default:
                return false;
        }
    }

    /// <summary>
    /// Returns true when memberName is one of the listed static members of the given System type; a
    /// member counts only under its own type, so "NaN" holds for System.Double but not
    /// System.Int32, and unknown type names give false.
    /// </summary>
    private static bool _g1495(string memberName, string typeName)
    {
        switch (typeName)
        {
            case "System.Boolean":
                switch (memberName)
                {
                    case "Parse":
                    case "TryParse":
                    case "TrueString":
                    case "FalseString":
                        return true;
                }

                // A Boolean member outside its list breaks out to the final false instead of
                // falling into the integer cases.
                break;
            case "System.Int64":
            case "System.SByte":
            case "System.Int16":
            case "System.UInt16":
            case "System.Int32":
            case "System.UInt32":
            case "System.UInt64":
            case "System.Byte":
                switch (memberName)
                {
                    case "Parse":
                    case "TryParse":
                    case "MaxValue":
                    case "MinValue":
                        return true;
                }

                break;
            case "System.Double":
            case "System.Single":
                switch (memberName)
                {
                    case "Epsilon":
                    case "IsInfinity":
                    case "IsPositiveInfinity":
                    case "PositiveInfinity":
                    case "IsNegativeInfinity":
                    case "NegativeInfinity":
                    case "IsNaN":
                    case "NaN":
                    case "MaxValue":
                    case "MinValue":
                    case "Parse":
                    case "TryParse":
                        return true;
                }

                break;
            case "System.Char":
                switch (memberName)
                {
                    case "IsDigit":
                    case "IsLetter":
                    case "IsLetterOrDigit":
                    case "IsLower":
                    case "IsUpper":
                    case "IsWhiteSpace":
                    case "IsPunctuation":
                    case "IsSymbol":
                    case "IsControl":
                    case "GetNumericValue":
                    case "IsNumber":
                    case "IsSeparator":
                    case "ToUpper":
                    case "ToLower":
                    case "IsSurrogate":
                    case "GetUnicodeCategory":
                    case "Parse":
                    case "MaxValue":
                    case "MinValue":
                        return true;
                }

                break;
        }

        return false;
    }

    /// <summary>
    /// Maps Java or keyword type names to System type names, such as "boolean" to "System.Boolean"
    /// and "java.math.BigDecimal" to "System.Decimal"; an unlisted name gives an empty string
    /// rather than null.
    /// </summary>
    public static string Copyright_LorriVik_g1496(string typeName)
    {
        switch (typeName)
        {
            case "Object":
                return "System.Object";
            case "String":
                return "System.String";
            case "int":
                return "System.Int32";
            case "uint":
                return "System.UInt32";
            case "long":
                return "System.Int64";
            case "ulong":
                return "System.UInt64";
            case "short":
                return "System.Int16";
            case "ushort":
                return "System.UInt16";
            case "byte":
                return "System.Byte";
            case "sbyte":
                return "System.SByte";
            case "char":
                return "System.Char";
            case "float":
                return "System.Single";
            case "double":
                return "System.Double";
            case "boolean":
                return "System.Boolean";
            case "java.math.BigDecimal":
                return "System.Decimal";
            case "java.math.BigInteger":
                return "System.Numerics.BigInteger";
        }

        return "";
    }

    /// <summary>
    /// Runs the passes in a fixed order on one code string, each seeing the output of those before
    /// it; the hex ToString pass is fourth.
    /// </summary>
    public static void _g1497(ref string code)
    {
        Copyright_LorriVik_g1481(ref code);
        _g1468(ref code);
        _g1447(ref code);
        _g1498(ref code);
        _g1469(ref code);
        Copyright_LorriVik_g1466(ref code);
        _g1438(ref code);
        _g1458(ref code);
    }

    private static void _g1498(ref string code)
    {
        // Two loops of the same shape handle "x" and "X"; the uppercase form adds .toUpperCase()
        // so the hex digits keep their case.
        var hexIndex = -1;
        while ((hexIndex = _g3527._g3573(code, ".ToString(\"x\")", hexIndex + 1, false, true)) > -1)
        {
            if (App._g69)
            {
                return;
            }

            // The expression before ".ToString" is extracted from the match position and its type
            // picks the Java call; only Int and Long are rewritten, other types are left and the
            // search moves on.
            var expression = Copyright_LorriVik_g3286._g3350(code, hexIndex, _g3284.None);

            var type = Copyright_LorriVik_g3616.Copyright_LorriVik_g3696(expression.Trim());

            int expressionIndex;
            // The replaced span runs from the expression through the first ')' after the match,
            // which closes ToString("x"), so "n.ToString("x")" with an int n becomes
            // "Integer.toHexString(n)".
            expressionIndex = _g930
                .Copyright_LorriVik_g941(code, expression,
                    hexIndex);
            var closeParenIndex = code.IndexOf(')', hexIndex);
            if (type == _g359.Int)
            {
                code = _g3527._g3568(code, expressionIndex, closeParenIndex + 1 - expressionIndex,
                    "Integer.toHexString(" + expression + ")");
            }
            else if (type == _g359.Long)
            {
                code = _g3527._g3568(code, expressionIndex, closeParenIndex + 1 - expressionIndex,
                    "Long.toHexString(" + expression + ")");
            }
        }

        hexIndex = -1;
        // The search restarts from -1 because the first loop may have shortened code.
        while ((hexIndex = _g3527._g3573(code, ".ToString(\"X\")", hexIndex + 1, false, true)) > -1)
        {
            if (App._g69)
            {
                return;
            }

            var expression = Copyright_LorriVik_g3286._g3350(code, hexIndex, _g3284.None);

            var type = Copyright_LorriVik_g3616.Copyright_LorriVik_g3696(expression.Trim());

            int expressionIndex;
            expressionIndex = _g930
                .Copyright_LorriVik_g941(code, expression,
                    hexIndex);
            var closeParenIndex = code.IndexOf(')', hexIndex);
            if (type == _g359.Int)
            {
                // For a long id, "id.ToString("X")" becomes "Long.toHexString(id).toUpperCase()".
                code = _g3527._g3568(code, expressionIndex, closeParenIndex - expressionIndex + 1,
                    "Integer.toHexString(" + expression + ").toUpperCase()");
            }
            else if (type == _g359.Long)
            {
                code = _g3527._g3568(code, expressionIndex, closeParenIndex - expressionIndex + 1,
                    "Long.toHexString(" + expression + ").toUpperCase()");
            }
        }
    }

    /// <summary>
    /// Builds one statement from the text after a two-character operator at operatorIndex; the list
    /// always holds exactly one entry.
    /// </summary>
    public static void _g1499(string code, int operatorIndex, out List<string> statements)
    {
        // Two characters are skipped for the operator, so for "x += y;" with operatorIndex at '+',
        // the text starts at " y;".
        int argumentIndex = operatorIndex + 2;
        string expression;

        // Inside round parentheses the text is cut at the position found after the enclosing ')'
        // and only its first comma-separated part is kept; otherwise the rest of the code is used
        // with trailing semicolons trimmed.
        if (_g322.Copyright_LorriVik_g341(code, operatorIndex, _g320.Round))
        {
            int endParenIndex = _g322._g329(code, operatorIndex, _g320.Round);
            int newLineIndex = _g322._g330(code, endParenIndex);

            if (newLineIndex > -1)
            {
                expression = _g3527._g3572(code.Substring(argumentIndex, newLineIndex - argumentIndex).Trim(), ',', false)[0];
            }
            else
            {
                expression = code.Substring(argumentIndex).Trim().TrimEnd(new char[] { ';' });
            }
        }
        else
        {
            expression = code.Substring(argumentIndex).Trim().TrimEnd(new char[] { ';' });
        }
            
        // When the class name is non-empty, "this" in the expression is qualified, so "this.count"
        // in class Foo becomes "Foo.this.count".
        var className = _g4228.Copyright_LorriVik_g3991._g3168();

        if (className.Length > 0)
        {
            expression = _g3527._g3570(expression, "this", className + ".this", true, true);
        }

        statements = new List<string>();
        // A semicolon is always appended, which is why trailing semicolons were trimmed above.
        statements.Add(expression + ";");
    }

    /// <summary>
    /// Parses the constructor call whose "new" starts at newIndex and reports its argument text.
    /// Every out value gets a default first, so the returns before the parenthesis search leave
    /// argument empty, both flags false and both indexes -1.
    /// </summary>
    public static void _g1500(string code, int newIndex, out string argument, out bool isMethodReference, out int openParenIndex, out int closeParenIndex,
        out bool hasLambda)
    {
        argument = "";
        isMethodReference = false;
        openParenIndex = -1;
        closeParenIndex = -1;
        hasLambda = false;

        // The type name is read after the "new" keyword, and afterTypeIndex is the position just
        // past that name, found by searching for it from endIndex.
        int endIndex = newIndex + "new".Length;
        var typeName = Copyright_LorriVik_g2711.Copyright_LorriVik_g2721(code, endIndex);
        var afterTypeIndex = _g930._g939(code, typeName, endIndex) + typeName.Length;

        // Nothing follows the type name, so there is no argument list to parse.
        if (afterTypeIndex == -1 || afterTypeIndex == code.Length - 1) return;

        char c = _g3527._g3589(code, afterTypeIndex);
        // For a generic type the matching '>' is found from the first '<' and the parenthesis must
        // follow right after it, as in "new List<int>(x)"; a '>' at the very end means there is no
        // argument list.
        if (c == '<')
        {
            int left = code.IndexOf('<', afterTypeIndex);
            int right = _g322._g352(code, left);
            
            if (right == -1 || right == code.Length - 1)
                return;

            if (_g3527._g3589(code, right + 1) == '(')
                openParenIndex = code.IndexOf('(', right + 1);
        }
        else if (c == '(')
        {
            // A non-generic type followed by '(' as in "new Foo(bar)"; any other character leaves
            // openParenIndex at -1 and the defaults stand.
            openParenIndex = code.IndexOf('(', afterTypeIndex);
        }

        if (openParenIndex > -1)
        {
            // A closeParenIndex of -1 means the call is not closed within this text.
            closeParenIndex = _g322._g330(code, openParenIndex);

            // handling lambdas when constructing class instances with attributes initialization
            if (closeParenIndex == -1 && _g3527._g3573(code.Substring(openParenIndex + 1), "=>", 0, false, true) > -1)
            {
                hasLambda = true;
                return;
            }

            var arguments = _g322._g328(code, openParenIndex, closeParenIndex);
            // Empty argument text leaves argument empty and isMethodReference false.
            if (arguments.Length == 0) return;

            // Don't convert lambdas here.  It will corrupt the result.
            if (arguments.Contains("=>"))
            {
                hasLambda = true;
                return;
            }

            // With App._g17 set the whole argument text is kept and tested for a method reference;
            // with App._g20 set the AddressOf keyword marks one, so "AddressOf Handler" gives
            // argument "Handler" and isMethodReference true. With neither flag set argument stays
            // empty.
            if (App._g17)
            {
                argument = arguments;
                isMethodReference = _g4377.Copyright_LorriVik_g3991.Copyright_LorriVik_g3271(argument);
            }
            else if (App._g20)
            {
                if (_g3527.Copyright_LorriVik_g3551(arguments, 0, "AddressOf", false, false, true))
                {
                    argument = arguments.Substring("AddressOf".Length).TrimStart();
                    isMethodReference = true;
                }
                else
                {
                    argument = arguments;
                    isMethodReference = false;
                }
            }
        }
    }
}
