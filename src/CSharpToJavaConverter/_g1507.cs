/*
 * Rewrites C# source text, held as one string and edited in place through ref parameters, into
 * Java forms such as close(), toArray, size(), isEmpty(), getBytes, Integer.toHexString and
 * UUID.fromString. Most passes search for a pattern, find the matching parenthesis, replace a
 * span, and usually resume searching one character past the last hit. When App._g62 is set, each
 * search loop returns on its next pass and keeps the edits already made. _g1622 runs a fixed chain
 * of passes. _g1617 tries collection rewrites on a statement span whose start and end indexes the
 * caller passes by ref and must read back after each call. Several plain lookups map type, member,
 * encoding and interface names.
 */
namespace CSharpToJavaConverter
{
    internal static partial class _g1507
    {
        /// <summary>
        /// When the text at index is the call ".Dispose()", the ".Dispose" part is swapped for
        /// ".close" and the parentheses are kept, so "x.Dispose()" with index at the dot becomes
        /// "x.close()". The index &lt; code.Length test stops the match check from starting past
        /// the end of the text.
        /// </summary>
        public static void ElvaLin_g1606(ref string code, int index)
        {
            if (index < code.Length && _g3694._g3724(code, index, ".Dispose()", false, true, true))
                code = _g1008._g1010(code, index, ".Dispose".Length, ".close");
        }

        /// <summary>
        /// Walks two member-name lists from ElvaLin_g3791 and hands each qualifying member use to
        /// _g1605, as a statement span running from its receiver to its end. Names in ElvaLin_g3836
        /// are taken only as calls with a non-empty argument list. Names in _g3835 are taken as
        /// calls of any kind, and also as bare member names when App._g28 is set, but never on a
        /// receiver whose type text is char, System.Char or Char. An unmatched parenthesis ends the
        /// whole method, so later names in either list are not visited.
        /// </summary>
        private static void _g1607(ref string code)
        {
            foreach (string memberName in ElvaLin_g3791.ElvaLin_g3836)
            {
                // Starting at -1 makes the first search begin at position 0; each later search
                // starts one past the previous hit, so the same occurrence is not found twice.
                int index = -1;
                while ((index = _g3694._g3747(code, memberName, index + 1, false, false)) > -1)
                {
                    // Returning here leaves code with whatever rewrites the earlier iterations
                    // already made.
                    if (App._g62)
                        return;
                    // A hit counts only where ElvaLin_g2836._g2844 holds at its position and
                    // _g3694._g3763 reports '(' right after the name.
                    if (ElvaLin_g2836._g2844(code, index) && _g3694._g3763(code, index + memberName.Length) == '(')
                    {
                        // The first '(' at or after the hit is the call's own parenthesis, the one
                        // the test above found after the name.
                        int openParen = code.IndexOf('(', index);
                        int closeParen = ElvaLin_g386._g394(code, openParen);
                        // With no matching ')' the method returns instead of moving on to the next
                        // hit.
                        if (closeParen == -1)
                            return;
                        // Empty calls such as Name() are left untouched for this list.
                        if (ElvaLin_g386._g392(code, openParen, closeParen).Length != 0)
                        {
                            int endOfStatement = closeParen + 1;
                            // The type text just before the member (read from index - 1) is
                            // trimmed, and _g1008.ElvaLin_g1021 uses it to locate the statement
                            // start, so the span passed on covers the receiver as well as the
                            // call.
                            string variableType = _g3410._g3472(code, index - 1, _g3408.None).Trim();
                            int startOfStatement = _g1008.ElvaLin_g1021(code, variableType, index);
                            string statementToConvert = code.Substring(startOfStatement, endOfStatement - startOfStatement);
                            // _g1605 takes start and end by ref; their new values are not read
                            // again here, and the next search starts one past index.
                            _g1605(ref code, statementToConvert, ref startOfStatement, ref endOfStatement);
                        }
                    }
                }
            }

            foreach (string memberName in ElvaLin_g3791._g3835)
            {
                int index = -1;
                while ((index = _g3694._g3747(code, memberName, index + 1, false, false)) > -1)
                {
                    if (App._g62)
                        return;
                    if (ElvaLin_g2836._g2844(code, index))
                    {
                        int endOfStatement;
                        // Computed once, so both branches below agree on whether the member is
                        // called.
                        bool followedByParen = _g3694._g3763(code, index + memberName.Length) == '(';
                        // With App._g28 set, a member without parentheses is also converted, and
                        // its span ends right after the name.
                        if (App._g28)
                        {
                            if (followedByParen)
                            {
                                int openParen = code.IndexOf('(', index);
                                int closeParen = ElvaLin_g386._g394(code, openParen);
                                if (closeParen == -1)
                                    return;
                                endOfStatement = closeParen + 1;
                            }
                            else
                                endOfStatement = index + memberName.Length;
                        }
                        else
                        {
                            // Without App._g28 only member calls are converted, and bare member
                            // names are skipped.
                            if (!followedByParen)
                                continue;
                            int openParen = code.IndexOf('(', index);
                            int closeParen = ElvaLin_g386._g394(code, openParen);
                            if (closeParen == -1)
                                return;
                            endOfStatement = closeParen + 1;
                        }

                        string variableType = _g3410._g3472(code, index - 1, _g3408.None).Trim();
                        // Receivers whose type text is char in any of these three spellings are
                        // left as they are, and the search moves on.
                        if (variableType == "char" || variableType == "System.Char" || variableType == "Char")
                            continue;
                        int startOfStatement = _g1008.ElvaLin_g1021(code, variableType, index);
                        string statementToConvert = code.Substring(startOfStatement, endOfStatement - startOfStatement);
                        _g1605(ref code, statementToConvert, ref startOfStatement, ref endOfStatement);
                    }
                }
            }
        }

        public static string _g1608(string encodingName)
        {
            switch (encodingName)
            {
                case "System.Text.Encoding.UTF8":
                case "Encoding.UTF8":
                    return "java.nio.charset.StandardCharsets.UTF_8";
                case "System.Text.Encoding.ASCII":
                case "Encoding.ASCII":
                    return "java.nio.charset.StandardCharsets.US_ASCII";
                case "System.Text.Encoding.BigEndianUnicode":
                case "Encoding.BigEndianUnicode":
                    return "java.nio.charset.StandardCharsets.UTF_16BE";
                case "System.Text.Encoding.Unicode":
                case "Encoding.Unicode":
                    return "java.nio.charset.StandardCharsets.UTF_16LE";
                case "System.Text.Encoding.@Unicode":
                case "Encoding.@Unicode":
                    return "java.nio.charset.StandardCharsets.UTF_16LE";
                default:
                    return "";
            }
        }

        /// <summary>
        /// For each key of _g1609 and each method name listed under it, rewrites a one-argument
        /// call Name(arg) into arg.getBytes(key), pasting the key text in verbatim as the Java
        /// argument. For example, with key K and name M, "M(buf)" becomes "buf.getBytes(K)". Calls
        /// with no arguments or several arguments, and calls whose argument fails
        /// ElvaLin_g3791._g3843, are left alone.
        /// </summary>
        private static void _g1610(ref string code)
        {
            foreach (string key in _g1609.Keys)
            {
                foreach (string methodName in _g1609[key])
                {
                    int index = -1;
                    // The search text includes '(', so only call sites are matched.
                    while ((index = _g3694._g3748(code, methodName + "(", index + 1, true)) > -1)
                    {
                        if (App._g62)
                            return;
                        // Starting the search past the name finds the '(' that ends the matched
                        // text.
                        int openParen = code.IndexOf('(', index + methodName.Length);
                        int closeParen = ElvaLin_g386._g394(code, openParen);
                        // An unmatched parenthesis stops the scan for this method name only; the
                        // outer loops go on with the next name.
                        if (closeParen == -1)
                            break;
                        string argumentList = ElvaLin_g386._g392(code, openParen, closeParen);
                        // An empty list is excluded first; exactly one piece after splitting on
                        // commas with _g3694._g3744 means a single argument.
                        if (argumentList.Length > 0 && _g3694._g3744(argumentList, ',', false).Length == 1)
                        {
                            string argument = argumentList;
                            if (ElvaLin_g3791._g3843(argument))
                            {
                                // When _g3410._g3484 holds for the argument, the parentheses make
                                // the appended .getBytes apply to the whole argument rather than
                                // to its last operand.
                                if (_g3410._g3484(argument))
                                    argument = "(" + argument + ")";

                                // The replaced span runs from the start of the method name through
                                // the closing ')', which is 1 + closeParen - index characters.
                                code = _g1008._g1010(code, index, 1 + closeParen - index, argument + ".getBytes(" + key + ")");
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Applies several rewrites in order: MemberwiseClone to clone, member access and
        /// concatenation on string literals, Length on a String cast, the getBytes pass of _g1610,
        /// GetEnumerator to iterator, Keys to keySet, and removal of .Value on primitive Nullable
        /// casts. Each pass rescans the whole text, so later passes see the output of earlier ones.
        /// </summary>
        public static void ElvaLin_g1611(ref string code)
        {
            // The clone rewrite is skipped when _g1008._g1019 finds no occurrence, and also when
            // _g4540._g4194._g3374 reports MemberwiseClone.
            if (_g1008._g1019(code, "MemberwiseClone") > -1 && !_g4540._g4194._g3374("MemberwiseClone"))
            {
                code = _g3694._g3742(code, "MemberwiseClone()", "clone()", true, true);
                code = _g3694._g3742(code, "this.MemberwiseClone()", "this.clone()", true, true);
            }

            int index = -1;
            int index2;
            // Scans each double quote that _g3694._g3747 reports, using _g3694._g3759 to find
            // where that string literal closes.
            while ((index = _g3694._g3747(code, "\"", index + 1, false, true)) > -1)
            {
                if (App._g62)
                    return;
                int closeOfString = _g3694._g3759(code, index);
                // With no closing quote the method returns, so the rest of the text is not scanned
                // and the later passes of this method are skipped as well.
                if (closeOfString == -1)
                    return;
                // A literal that ends the text has nothing after it to inspect.
                if (closeOfString + 1 < code.Length)
                {
                    int indexOfMemberAccessOperator = -1;
                    string statementToConvert = "";
                    int startOfStatement = -1;
                    // A literal directly followed by '.' is a member access on the literal itself,
                    // and the literal alone becomes the statement.
                    if (code[closeOfString + 1] == '.')
                    {
                        indexOfMemberAccessOperator = closeOfString + 1;
                        statementToConvert = code.Substring(index, closeOfString + 1 - index);
                        startOfStatement = index;
                    }
                    else if (_g3694._g3763(code, closeOfString + 1) == '+' || (index > 0 && _g3694._g3765(code, index - 1) == '+'))
                    {
                        // This branch handles a literal with '+' right after it or just before it,
                        // as reported by _g3763 and _g3765. Inside round parentheses, the span
                        // depends on what precedes the '('.
                        if (ElvaLin_g386._g405(code, index, _g384.Round))
                        {
                            int startOfParen = ElvaLin_g386._g393(code, index, _g384.Round);
                            // When ElvaLin_g2836._g2838 holds for the character before the '(',
                            // the literal alone is used. Otherwise the whole parenthesized group
                            // becomes the statement, and a '.' right after its ')' marks a member
                            // access on that group. For example, if _g2838 fails there, in ("a" +
                            // b).ToString() the span is ("a" + b) and the dot after it is checked
                            // for ToString below.
                            if (startOfParen > 0 && ElvaLin_g2836._g2838(_g3694._g3765(code, startOfParen - 1)))
                            {
                                statementToConvert = code.Substring(index, closeOfString + 1 - index);
                                startOfStatement = index;
                            }
                            else
                            {
                                int closeOfMethodParen = ElvaLin_g386._g394(code, startOfParen);
                                // An unmatched ')', or a group that ends the text, leaves
                                // statementToConvert empty, so nothing is rewritten for this
                                // literal.
                                if (closeOfMethodParen > -1 && closeOfMethodParen + 1 < code.Length)
                                {
                                    if (code[closeOfMethodParen + 1] == '.')
                                        indexOfMemberAccessOperator = closeOfMethodParen + 1;

                                    statementToConvert = code.Substring(startOfParen, closeOfMethodParen + 1 - startOfParen);
                                    startOfStatement = startOfParen;
                                }
                            }
                        }
                        else
                        {
                            // Outside parentheses only the literal itself is taken, even when it
                            // is part of a longer concatenation.
                            statementToConvert = code.Substring(index, closeOfString + 1 - index);
                            startOfStatement = index;
                        }
                    }

                    if (statementToConvert.Length > 0)
                    {
                        if (indexOfMemberAccessOperator > -1)
                        {
                            // ToString on a string value returns the same string, so ".ToString()"
                            // or ".toString()" after it is deleted outright. Both spellings have
                            // the same length, which is why one length serves for either.
                            if (_g3694._g3724(code, indexOfMemberAccessOperator, ".ToString()", false, true, true) || _g3694._g3724(code, indexOfMemberAccessOperator, ".toString()", false, true, true))
                            {
                                code = code.Remove(indexOfMemberAccessOperator, ".ToString()".Length);
                                continue;
                            }
                        }

                        // The statement is swapped for the placeholder identifier uniquetempvar,
                        // so _g1605 sees a simple name at startOfStatement. Afterwards every
                        // occurrence of the placeholder is replaced by the original text, so the
                        // source must not already contain that word. Example: "abc".Trim() becomes
                        // uniquetempvar.Trim() while _g1605 runs, and "abc" is then put back.
                        code = _g1008._g1010(code, startOfStatement, statementToConvert.Length, "uniquetempvar");
                        // The end index is the placeholder's end, not the original statement's,
                        // because the text now holds the placeholder.
                        int endOfStatement = startOfStatement + "uniquetempvar".Length;
                        _g1605(ref code, "uniquetempvar", ref startOfStatement, ref endOfStatement);
                        code = _g3694._g3742(code, "uniquetempvar", statementToConvert, true, true);
                    }
                }

                // Moving to the closing quote makes the next search start just after the literal,
                // so quotes inside it are not taken as new literals.
                index = closeOfString;
            }

            index2 = -1;
            // Rewrites C# Length on a parenthesized String cast into Java's length() method; for
            // example ((String)o).Length becomes ((String)o).length(). index2 + 2 skips the ")."
            // to reach the word Length.
            while ((index2 = _g3694._g3747(code, ").Length", index2 + 1, false, true)) > -1)
            {
                if (App._g62)
                    return;
                // _g399 walks back from the ')' to its matching '(', so the parenthesized text can
                // be checked against "(String)" with _g1008._g1014.
                int startOfOpenParen = ElvaLin_g386._g399(code, index2);
                if (startOfOpenParen > -1 && _g1008._g1014(ElvaLin_g386._g392(code, startOfOpenParen), "(String)"))
                    code = _g1008._g1010(code, index2 + 2, "Length".Length, "length()");
            }

            _g1610(ref code);
            code = _g3694.ElvaLin_g3741(code, ".GetEnumerator()", ".iterator()", true, false, true);
            // Keys is renamed to keySet through _g3165.ElvaLin_g3171, with "<any>" passed as the
            // type text.
            _g3165.ElvaLin_g3171(ref code, "<any>", "Keys", "", "keySet", true);
            int index3 = -1;
            // Removes .Value from a parenthesized cast to a System.Nullable of one of the eight
            // primitive names listed below; for example ((System.Nullable<int>)x).Value becomes
            // (System.Nullable<int>)x.
            while ((index3 = _g3694._g3747(code, ").Value", index3 + 1, false, true)) > -1)
            {
                if (App._g62)
                    return;
                int startOfOpenParen = ElvaLin_g386._g399(code, index3);
                if (startOfOpenParen > -1)
                {
                    string expressionInParens = ElvaLin_g386._g392(code, startOfOpenParen);
                    if (_g1008._g1014(expressionInParens, "(System.Nullable<"))
                    {
                        if (_g1008._g1014(expressionInParens, "(System.Nullable<boolean>") || _g1008._g1014(expressionInParens, "(System.Nullable<byte>") || _g1008._g1014(expressionInParens, "(System.Nullable<char>") || _g1008._g1014(expressionInParens, "(System.Nullable<double>") || _g1008._g1014(expressionInParens, "(System.Nullable<float>") || _g1008._g1014(expressionInParens, "(System.Nullable<int>") || _g1008._g1014(expressionInParens, "(System.Nullable<long>") || _g1008._g1014(expressionInParens, "(System.Nullable<short>"))
                        {
                            // The later text, ").Value", is removed first, so startOfOpenParen,
                            // which lies before it, still points at the '(' to remove next.
                            code = code.Remove(index3, ").Value".Length);
                            code = code.Remove(startOfOpenParen, 1);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Renames a Compare call after endOfStatement to compare through _g3165._g3168, passing 2
        /// as the count.
        /// </summary>
        public static void _g1612(ref string code, int startOfStatement, int endOfStatement)
        {
            _g3165._g3168(ref code, endOfStatement, "Compare", "compare", 2);
        }

        /// <summary>
        /// Works like _g1612, renaming CompareTo to compareTo and passing a count of 1.
        /// </summary>
        public static void _g1613(ref string code, int startOfStatement, int endOfStatement)
        {
            _g3165._g3168(ref code, endOfStatement, "CompareTo", "compareTo", 1);
        }

        /// <summary>
        /// Returns true when _g3694._g3729 accepts formatString and its character at position 1 is
        /// D, E, F, G or X in either case. Any other character there, or a string that _g3729
        /// rejects, gives false. Only position 1 is read; position 0 is not tested.
        /// </summary>
        private static bool _g1614(string formatString)
        {
            if (_g3694._g3729(formatString))
            {
                switch (formatString[1])
                {
                    case 'D':
                    case 'E':
                    case 'F':
                    case 'G':
                    case 'X':
                    case 'd':
                    case 'e':
                    case 'f':
                    case 'g':
                    case 'x':
                    {
                        return true;
                    }

                    default:
                    {
                        return false;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Replaces every "new java.util.Map.Entry" in the text with "new KeyValuePair", going from
        /// the Java name to the C# one.
        /// </summary>
        public static void _g1615(ref string code)
        {
            code = _g3694._g3742(code, "new java.util.Map.Entry", "new KeyValuePair", true, true);
        }

        /// <summary>
        /// Tries SetEquals to equals with one argument first. If that does not apply, the
        /// collection rewrites of _g1617 run on the same span, and their result is returned.
        /// </summary>
        public static bool ElvaLin_g1616(ref string code, string variableName, ref int startOfStatement, ref int endOfStatement, string variableType)
        {
            if (_g3165._g3168(ref code, endOfStatement, "SetEquals", "equals", 1))
                return true;

            return _g1617(ref code, variableName, ref startOfStatement, ref endOfStatement, variableType);
        }

        /// <summary>
        /// Tries collection-member rewrites on the member that follows endOfStatement, in a fixed
        /// order, and returns true on the first one that applies; start and end may have moved by
        /// then. ToArray forms come before the plain rename, and Count comparisons come before
        /// plain Count so the comparison text is rewritten as a whole. variableName is the receiver
        /// as written, and variableType is its type text, which may be empty.
        /// </summary>
        public static bool _g1617(ref string code, string variableName, ref int startOfStatement, ref int endOfStatement, string variableType)
        {
            // ElvaLin_g1551 gets the first chance; when it reports a rewrite, nothing else is
            // tried.
            if (ElvaLin_g1551(ref code, variableName, ref startOfStatement, ref endOfStatement))
                return true;

            if (endOfStatement < code.Length)
            {
                // Used only by the ToArray branches, where the first '(' after endOfStatement is
                // the one of ".ToArray(".
                int openParen = code.IndexOf('(', endOfStatement);
                if (variableType.Length > 0)
                {
                    if (_g3694._g3724(code, endOfStatement, ".ToArray()", false, true, true))
                    {
                        // _g2808._g2823 turns variableType into the array type text. When
                        // _g4317.ElvaLin_g4331 returns a creation style other than None, the whole
                        // statement becomes a toArray call on its result with variableName as
                        // argument, and _g4317._g4325 is told which style was used.
                        string arrayType = _g2808._g2823(variableType);
                        if (ElvaLin_g3791._g3869(arrayType))
                        {
                            int closeParen = ElvaLin_g386._g394(code, openParen);
                            if (closeParen > -1)
                            {
                                string arrayConversion;
                                ElvaLin_g4316 arrayCreationStyle;
                                arrayConversion = _g4317.ElvaLin_g4331(arrayType, out arrayCreationStyle);
                                if (arrayCreationStyle != ElvaLin_g4316.None)
                                {
                                    code = _g1008._g1010(code, startOfStatement, 1 + closeParen - startOfStatement, arrayConversion + ".toArray(" + variableName + ")");
                                    _g4317._g4325(arrayCreationStyle);
                                    // The statement now starts where variableName appears inside
                                    // the new call, so start and end are moved onto it for the
                                    // caller.
                                    startOfStatement = _g1008._g1019(code, variableName, startOfStatement);
                                    endOfStatement = startOfStatement + variableName.Length;
                                    return true;
                                }
                            }
                        }

                        // Otherwise Java's toArray gets a zero-length array of that type, so
                        // list.ToArray() with array type String becomes list.toArray(new
                        // String[0]). The insertion lies after endOfStatement, and ".ToArray" and
                        // ".toArray" have the same length, so endOfStatement is still valid for
                        // the rename.
                        code = code.Insert(openParen + 1, "new " + arrayType + "[0]");
                        code = _g1008._g1010(code, endOfStatement, ".ToArray".Length, ".toArray");
                        return true;
                    }
                }
                else
                {
                    if (_g3694._g3724(code, endOfStatement, ".ToArray()", false, true, true))
                    {
                        // With no type text the array is typed Object, so x.ToArray() becomes
                        // x.toArray(new Object[0]).
                        code = code.Insert(openParen + 1, "new Object[0]");
                        code = _g1008._g1010(code, endOfStatement, ".ToArray".Length, ".toArray");
                        return true;
                    }
                    else if (_g3694._g3724(code, endOfStatement, ".ToArray(", false, true, true))
                    {
                        int closeParen = ElvaLin_g386._g394(code, openParen);
                        if (closeParen > -1)
                        {
                            string className = ElvaLin_g386._g392(code, openParen, closeParen);
                            // When _g1008.ElvaLin_g1016 matches ".class" for the single argument,
                            // the text before its last '.' is used as the element type:
                            // x.ToArray(Foo.class) becomes x.toArray(new Foo[0]).
                            if (className.Length > 0 && _g3694._g3744(className, ',', false).Length == 1 && _g1008.ElvaLin_g1016(className, ".class"))
                            {
                                int indexOfLastPeriod = className.LastIndexOf('.');
                                string elementType = className.Substring(0, indexOfLastPeriod);
                                code = _g1008._g1010(code, endOfStatement, 1 + closeParen - endOfStatement, ".toArray(new " + elementType + "[0])");
                                return true;
                            }
                        }
                    }
                }
            }

            // Any ToArray call still left is renamed, with no argument added.
            if (_g3165._g3168(ref code, endOfStatement, "ToArray", "toArray", 0))
                return true;

            // x.Count == 0 becomes x.isEmpty().
            if (_g3165._g3167(ref code, endOfStatement, "Count == 0", "isEmpty()"))
                return true;

            // The non-empty tests become a negated isEmpty, so x.Count > 0 becomes ! x.isEmpty().
            // The "! " is inserted before the statement, so both indexes move right by its two
            // characters and keep covering the same text.
            if (_g3165._g3167(ref code, endOfStatement, "Count != 0", "isEmpty()") || _g3165._g3167(ref code, endOfStatement, "Count > 0", "isEmpty()"))
            {
                code = code.Insert(startOfStatement, "! ");
                startOfStatement = startOfStatement + "! ".Length;
                endOfStatement = endOfStatement + "! ".Length;
                return true;
            }

            // Plain Count becomes size(), and a getCount() call becomes size() just below.
            if (_g3165._g3167(ref code, endOfStatement, "Count", "size()"))
                return true;

            if (_g3165._g3168(ref code, endOfStatement, "getCount", "size", 0))
                return true;

            // After Add is renamed, an assigned Add result needs more work: the non-generic
            // IList.Add returns the new item's index, while Java's add returns a boolean.
            if (_g3165._g3167(ref code, endOfStatement, "Add", "add"))
            {
                // This applies only when _g3765 reports '=' just before the statement, that '=' is
                // not part of == or !=, and it is not inside round parentheses.
                if (startOfStatement > 2 && _g3694._g3765(code, startOfStatement - 1) == '=')
                {
                    int indexOfLastEqualOperator = code.LastIndexOf('=', startOfStatement);
                    if (code[indexOfLastEqualOperator - 1] != '=' && code[indexOfLastEqualOperator - 1] != '!' && !ElvaLin_g386._g405(code, indexOfLastEqualOperator, _g384.Round))
                    {
                        // setIndex repeats everything before the statement, such as "int i = ",
                        // and assigns variableName.size() - 1 instead, which is the index of the
                        // item just added.
                        string setIndex = code.Substring(0, startOfStatement) + variableName + ".size() - 1";
                        if (!App._g28)
                            setIndex += ";";

                        // The result is the add call as a statement of its own, then a line break,
                        // then the assignment. With App._g28 set the ';' goes after the add call;
                        // otherwise it goes after setIndex.
                        code = _g3694.ElvaLin_g3716(code) + code.Substring(startOfStatement) + (App._g28 ? ";" : "") + "\r\n" + setIndex;
                    }
                }

                // Add counts as converted whether or not the assignment rewrite ran.
                return true;
            }

            if (_g3165._g3168(ref code, endOfStatement, "Clear", "clear", 0))
                return true;

            if (_g3165._g3168(ref code, endOfStatement, "Contains", "contains", 1))
                return true;

            // A Remove with a single argument is renamed to remove. This branch does not return,
            // so the Min and Max checks below still run and decide the result.
            if (endOfStatement < code.Length && _g3694._g3724(code, endOfStatement, ".Remove(", false, true, true))
            {
                int openParen = code.IndexOf('(', endOfStatement);
                int closeParen = ElvaLin_g386._g394(code, openParen);
                if (closeParen > -1)
                {
                    string argumentList = ElvaLin_g386._g392(code, openParen, closeParen);
                    if (argumentList.Length > 0 && _g3694._g3744(argumentList, ',', false).Length == 1)
                    {
                        // For integer element types the argument is cast to a boxed type, so Java
                        // picks List.remove(Object), which removes that value, rather than
                        // remove(int), which removes by position. For example, with type text
                        // <int>, list.Remove(5) becomes list.remove((Integer)5); unsigned types
                        // get the same box as their signed counterparts.
                        string variableTypeNoColons = _g1008._g1009(variableType);
                        if (variableTypeNoColons == "<int>" || variableTypeNoColons == "<uint>")
                        {
                            code = _g1008._g1010(code, openParen + 1, closeParen - openParen - 1, "(Integer)" + argumentList);
                        }
                        else if (variableTypeNoColons == "<short>" || variableTypeNoColons == "<ushort>")
                        {
                            code = _g1008._g1010(code, openParen + 1, closeParen - openParen - 1, "(Short)" + argumentList);
                        }
                        else if (variableTypeNoColons == "<long>" || variableTypeNoColons == "<ulong>")
                        {
                            code = _g1008._g1010(code, openParen + 1, closeParen - openParen - 1, "(Long)" + argumentList);
                        }
                        else if (App._g28)
                        {
                            // With App._g28 set, the type names UInteger, UShort and ULong get the
                            // matching casts as well.
                            if (variableTypeNoColons == "<UInteger>")
                            {
                                code = _g1008._g1010(code, openParen + 1, closeParen - openParen - 1, "(Integer)" + argumentList);
                            }
                            else if (variableTypeNoColons == "<UShort>")
                            {
                                code = _g1008._g1010(code, openParen + 1, closeParen - openParen - 1, "(Short)" + argumentList);
                            }
                            else if (variableTypeNoColons == "<ULong>")
                            {
                                code = _g1008._g1010(code, openParen + 1, closeParen - openParen - 1, "(Long)" + argumentList);
                            }
                        }

                        // endOfStatement + 1 skips the '.'. The argument edit lies later in the
                        // text, so this position is still correct.
                        code = _g1008._g1010(code, endOfStatement + 1, "Remove".Length, "remove");
                    }
                }
            }

            if (endOfStatement < code.Length && _g3694._g3724(code, endOfStatement, ".Min()", false, true, true))
            {
                // The first ')' after endOfStatement is the one closing ".Min()", so the span from
                // the statement start through it becomes java.util.Collections.min(variableName).
                int closeParen = code.IndexOf(')', endOfStatement);
                code = _g1008._g1010(code, startOfStatement, 1 + closeParen - startOfStatement, "java.util.Collections.min(" + variableName + ")");
                return true;
            }

            if (endOfStatement < code.Length && _g3694._g3724(code, endOfStatement, ".Max()", false, true, true))
            {
                // The same is done for Max, giving java.util.Collections.max(variableName).
                int closeParen = code.IndexOf(')', endOfStatement);
                code = _g1008._g1010(code, startOfStatement, 1 + closeParen - startOfStatement, "java.util.Collections.max(" + variableName + ")");
                return true;
            }

            // false means none of the rewrites applied, or only the Remove rename did.
            return false;
        }

        /// <summary>
        /// Returns true for exactly the twelve type names listed, which mix Java names with .NET
        /// names in both qualified and short form. Any other name gives false.
        /// </summary>
        public static bool _g1618(string typeName)
        {
            switch (typeName)
            {
                case "java.math.BigDecimal":
                case "java.math.BigInteger":
                case "java.util.Date":
                case "System.UIntPtr":
                case "java.time.LocalDateTime":
                case "Guid":
                case "System.Guid":
                case "TimeSpan":
                case "System.TimeSpan":
                case "IntPtr":
                case "System.IntPtr":
                case "UIntPtr":
                    return true;

                default:
                    return false;
            }
        }

        /// <summary>
        /// Returns true for the seven members CompareTo, Equals, GetHashCode, GetTypeCode, GetType,
        /// ToString and MemberwiseClone. With App._g28 set the name is upper-cased first, so
        /// "tostring" matches; otherwise the case must match exactly.
        /// </summary>
        private static bool _g1619(string methodName)
        {
            if (App._g28)
                switch (methodName.ToUpper())
                {
                    case "COMPARETO":
                    case "EQUALS":
                    case "GETHASHCODE":
                    case "GETTYPECODE":
                    case "GETTYPE":
                    case "TOSTRING":
                    case "MEMBERWISECLONE":
                        return true;

                    default:
                        break;
                }
            else
                switch (methodName)
                {
                    case "CompareTo":
                    case "Equals":
                    case "GetHashCode":
                    case "GetTypeCode":
                    case "GetType":
                    case "ToString":
                    case "MemberwiseClone":
                        return true;

                    default:
                        break;
                }

            return false;
        }

        /// <summary>
        /// Returns true when memberName is one of the members listed for variableType, which must
        /// be a full System name, the form ElvaLin_g1621 returns. For example, ("MaxValue",
        /// "System.Int32") gives true and ("Epsilon", "System.Int32") gives false. Any type not
        /// listed, such as System.String or System.Decimal, gives false.
        /// </summary>
        private static bool _g1620(string memberName, string variableType)
        {
            switch (variableType)
            {
                case "System.Boolean":
                {
                    if (memberName == "Parse" || memberName == "TryParse" || memberName == "TrueString" || memberName == "FalseString")
                        return true;

                    break;
                }

                case "System.Byte":
                case "System.SByte":
                case "System.Int16":
                case "System.Int32":
                case "System.Int64":
                case "System.UInt16":
                case "System.UInt32":
                case "System.UInt64":
                {
                    if (memberName == "Parse" || memberName == "TryParse" || memberName == "MaxValue" || memberName == "MinValue")
                        return true;

                    break;
                }

                case "System.Double":
                case "System.Single":
                {
                    switch (memberName)
                    {
                        case "IsInfinity":
                        case "IsNaN":
                        case "Parse":
                        case "IsNegativeInfinity":
                        case "IsPositiveInfinity":
                        case "TryParse":
                        case "MaxValue":
                        case "MinValue":
                        case "Epsilon":
                        case "NaN":
                        case "NegativeInfinity":
                        case "PositiveInfinity":
                        {
                            return true;
                        }

                        default:
                        {
                            break;
                        }
                    }

                    break;
                }

                case "System.Char":
                {
                    switch (memberName)
                    {
                        case "GetNumericValue":
                        case "IsLetterOrDigit":
                        case "GetUnicodeCategory":
                        case "IsControl":
                        case "IsDigit":
                        case "IsLower":
                        case "ToLower":
                        case "IsUpper":
                        case "ToUpper":
                        case "IsLetter":
                        case "IsNumber":
                        case "IsSymbol":
                        case "MaxValue":
                        case "MinValue":
                        case "IsPunctuation":
                        case "IsSeparator":
                        case "IsSurrogate":
                        case "IsWhiteSpace":
                        case "Parse":
                        {
                            return true;
                        }

                        default:
                        {
                            break;
                        }
                    }

                    break;
                }
            }

            return false;
        }

        /// <summary>
        /// Maps Java or C# keyword type names to the System type names that _g1620 switches on; for
        /// example "int" gives "System.Int32" and "java.math.BigDecimal" gives "System.Decimal".
        /// Names not listed, including already qualified ones, give an empty string.
        /// </summary>
        public static string ElvaLin_g1621(string typeName)
        {
            switch (typeName)
            {
                case "String":
                    return "System.String";
                case "float":
                    return "System.Single";
                case "boolean":
                    return "System.Boolean";
                case "double":
                    return "System.Double";
                case "byte":
                    return "System.Byte";
                case "sbyte":
                    return "System.SByte";
                case "char":
                    return "System.Char";
                case "java.math.BigDecimal":
                    return "System.Decimal";
                case "java.math.BigInteger":
                    return "System.Numerics.BigInteger";
                case "Object":
                    return "System.Object";
                case "short":
                    return "System.Int16";
                case "ushort":
                    return "System.UInt16";
                case "int":
                    return "System.Int32";
                case "uint":
                    return "System.UInt32";
                case "long":
                    return "System.Int64";
                case "ulong":
                    return "System.UInt64";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Runs eight passes over the text in a fixed order, each working on the output of the one
        /// before. The member-call conversions of _g1607 run first, and the hexadecimal ToString
        /// rewrite of _g1623 runs fourth.
        /// </summary>
        public static void _g1622(ref string code)
        {
            _g1607(ref code);
            _g1588(ref code);
            _g1562(ref code);
            _g1623(ref code);
            _g1595(ref code);
            Copyright_LorriVik_g1586(ref code);
            _g1553(ref code);
            _g1585(ref code);
        }

        /// <summary>
        /// Rewrites ToString("x") and ToString("X") into Integer.toHexString or Long.toHexString on
        /// receivers whose type ElvaLin_g3791._g3875 reports as Int or Long. The upper-case form
        /// appends toUpperCase() because toHexString yields lower-case digits. For example,
        /// n.ToString("X") with n an Int becomes Integer.toHexString(n).toUpperCase(). Receivers of
        /// other types are left as they are.
        /// </summary>
        private static void _g1623(ref string code)
        {
            int index = -1;
            int index2;
            while ((index = _g3694._g3747(code, ".ToString(\"x\")", index + 1, false, true)) > -1)
            {
                if (App._g62)
                    return;
                // _g3410._g3472 reads the receiver before the match, and _g1008.ElvaLin_g1021
                // finds where it starts, so the replacement covers both the receiver and the call.
                string variableName = _g3410._g3472(code, index, _g3408.None);
                _g422 variableType = ElvaLin_g3791._g3875(variableName.Trim());
                int startOfVariable = _g1008.ElvaLin_g1021(code, variableName, index);
                // The first ')' after the match closes the ToString call, since the format literal
                // holds no parenthesis.
                int closeParen = code.IndexOf(')', index);
                if (variableType == _g422.Int)
                    code = _g1008._g1010(code, startOfVariable, 1 + closeParen - startOfVariable, "Integer.toHexString(" + variableName + ")");
                else if (variableType == _g422.Long)
                    code = _g1008._g1010(code, startOfVariable, 1 + closeParen - startOfVariable, "Long.toHexString(" + variableName + ")");
            }

            index2 = -1;
            while ((index2 = _g3694._g3747(code, ".ToString(\"X\")", index2 + 1, false, true)) > -1)
            {
                if (App._g62)
                    return;
                string variableName2 = _g3410._g3472(code, index2, _g3408.None);
                _g422 variableType2 = ElvaLin_g3791._g3875(variableName2.Trim());
                int startOfVariable = _g1008.ElvaLin_g1021(code, variableName2, index2);
                int closeParen = code.IndexOf(')', index2);
                if (variableType2 == _g422.Int)
                    code = _g1008._g1010(code, startOfVariable, 1 + closeParen - startOfVariable, "Integer.toHexString(" + variableName2 + ").toUpperCase()");
                else if (variableType2 == _g422.Long)
                    code = _g1008._g1010(code, startOfVariable, 1 + closeParen - startOfVariable, "Long.toHexString(" + variableName2 + ").toUpperCase()");
            }
        }

        /// <summary>
        /// Handles a call that is followed by more text. It finds the '(' after endOfStatement and
        /// its matching ')'. When something other than the end of text, ';' or ')' comes next, it
        /// passes the position after that ')' to ElvaLin_g4471.ConvertReference, which is built
        /// from variableType split into prefix, name and suffix by _g3410._g3449.
        /// </summary>
        private static void _g1624(ref string code, string variableType, ref int startOfStatement, ref int endOfStatement)
        {
            int openParen = code.IndexOf('(', endOfStatement);
            if (openParen > -1)
            {
                int closeParen = ElvaLin_g386._g394(code, openParen);
                if (closeParen > -1)
                {
                    int indexOfFirstArgument = closeParen + 1;
                    if (indexOfFirstArgument == code.Length || code[indexOfFirstArgument] == ';' || code[indexOfFirstArgument] == ')')
                        return;

                    string typePrefix;
                    string typeName;
                    string typeSuffix;
                    _g3410._g3449(variableType, out typePrefix, out typeName, out typeSuffix);
                    // ConvertReference may move startOfStatement, and endOfStatement is then
                    // shifted by the same amount; if start goes from 10 to 14, an end of 20
                    // becomes 24.
                    int originalStartOfStatement = startOfStatement;
                    ElvaLin_g4471 methodCallInfo = new ElvaLin_g4471(typePrefix, typeName, typeSuffix, new _g882(), false, ElvaLin_g1686.None);
                    int endOfMethodCall = -1;
                    bool converted;
                    methodCallInfo.ConvertReference(ref code, true, "", ref startOfStatement, ref indexOfFirstArgument, false, null, ref endOfMethodCall, null, out converted);
                    endOfStatement = endOfStatement + (startOfStatement - originalStartOfStatement);
                }
            }
        }

        /// <summary>
        /// Records in implementedInterfaces the flags for a .NET interface name. Fully qualified
        /// names decide by namespace; short names use genericArgumentCount, above zero for the
        /// generic form and zero for the non-generic one, except IComparable and IDisposable, which
        /// ignore the count. Dictionary and list interfaces also add the matching collection and
        /// enumerable flags, and ISet adds only the generic collection and enumerable flags. The
        /// set ignores repeats, and unlisted names add nothing. Example: ("IList", 1) adds
        /// GenericList, GenericCollection and GenericEnumerable.
        /// </summary>
        public static void _g1625(string interfaceName, int genericArgumentCount, System.Collections.Generic.HashSet<ElvaLin_g1506> implementedInterfaces)
        {
            if (interfaceName == "System.IComparable" || interfaceName == "IComparable")
                implementedInterfaces.Add(ElvaLin_g1506.Comparable);
            else if (interfaceName == "System.IDisposable" || interfaceName == "IDisposable")
                implementedInterfaces.Add(ElvaLin_g1506.Disposable);
            else if (interfaceName == "System.Collections.Generic.IEnumerable" || (interfaceName == "IEnumerable" && genericArgumentCount > 0))
                implementedInterfaces.Add(ElvaLin_g1506.GenericEnumerable);
            else if (interfaceName == "System.Collections.IEnumerable" || (interfaceName == "IEnumerable" && genericArgumentCount == 0))
                implementedInterfaces.Add(ElvaLin_g1506.NonGenericEnumerable);
            else if (interfaceName == "System.Collections.Generic.IComparer" || (interfaceName == "IComparer" && genericArgumentCount > 0))
                implementedInterfaces.Add(ElvaLin_g1506.GenericComparer);
            else if (interfaceName == "System.Collections.IComparer" || (interfaceName == "IComparer" && genericArgumentCount == 0))
                implementedInterfaces.Add(ElvaLin_g1506.NonGenericComparer);
            else if (interfaceName == "System.Collections.Generic.IDictionary" || (interfaceName == "IDictionary" && genericArgumentCount > 0))
            {
                implementedInterfaces.Add(ElvaLin_g1506.GenericDictionary);
                implementedInterfaces.Add(ElvaLin_g1506.GenericCollection);
                implementedInterfaces.Add(ElvaLin_g1506.GenericEnumerable);
            }
            else if (interfaceName == "System.Collections.IDictionary" || (interfaceName == "IDictionary" && genericArgumentCount == 0))
            {
                implementedInterfaces.Add(ElvaLin_g1506.NonGenericDictionary);
                implementedInterfaces.Add(ElvaLin_g1506.NonGenericCollection);
                implementedInterfaces.Add(ElvaLin_g1506.NonGenericEnumerable);
            }
            else if (interfaceName == "System.Collections.Generic.IList" || (interfaceName == "IList" && genericArgumentCount > 0))
            {
                implementedInterfaces.Add(ElvaLin_g1506.GenericList);
                implementedInterfaces.Add(ElvaLin_g1506.GenericCollection);
                implementedInterfaces.Add(ElvaLin_g1506.GenericEnumerable);
            }
            else if (interfaceName == "System.Collections.IList" || (interfaceName == "IList" && genericArgumentCount == 0))
            {
                implementedInterfaces.Add(ElvaLin_g1506.NonGenericList);
                implementedInterfaces.Add(ElvaLin_g1506.NonGenericCollection);
                implementedInterfaces.Add(ElvaLin_g1506.NonGenericEnumerable);
            }
            else if (interfaceName == "System.Collections.Generic.ICollection" || (interfaceName == "ICollection" && genericArgumentCount > 0))
            {
                implementedInterfaces.Add(ElvaLin_g1506.GenericCollection);
                implementedInterfaces.Add(ElvaLin_g1506.GenericEnumerable);
            }
            else if (interfaceName == "System.Collections.ICollection" || (interfaceName == "ICollection" && genericArgumentCount == 0))
            {
                implementedInterfaces.Add(ElvaLin_g1506.NonGenericCollection);
                implementedInterfaces.Add(ElvaLin_g1506.NonGenericEnumerable);
            }
            else if (interfaceName == "System.Collections.Generic.ISet" || (interfaceName == "ISet" && genericArgumentCount > 0))
            {
                implementedInterfaces.Add(ElvaLin_g1506.GenericCollection);
                implementedInterfaces.Add(ElvaLin_g1506.GenericEnumerable);
            }
        }

        /// <summary>
        /// Turns new System.Guid(text), with one argument that passes ElvaLin_g3791._g3843, into
        /// java.util.UUID.fromString(text). When ElvaLin_g476._g499("System") holds or
        /// App.ElvaLin_g6 is set, Guid is first rewritten to System.Guid, so short-form
        /// constructions are found by the same search.
        /// </summary>
        public static void ElvaLin_g1626(ref string code)
        {
            if (ElvaLin_g476._g499("System") || App.ElvaLin_g6)
                code = _g3694._g3742(code, "Guid", "System.Guid", true, true);

            int index = -1;
            while ((index = _g3694._g3748(code, "new System.Guid(", index + 1, true)) > -1)
            {
                if (App._g62)
                    return;
                int openParen = code.IndexOf('(', index);
                int closeParen = ElvaLin_g386._g394(code, openParen);
                // An unmatched parenthesis skips only this occurrence, and the search goes on from
                // the next position.
                if (closeParen > -1)
                {
                    string argumentList = ElvaLin_g386._g392(code, openParen, closeParen);

                    // The replaced span runs from "new" through the closing ')'.
                    if (argumentList.Length > 0 && _g3694._g3744(argumentList, ',', false).Length == 1 && ElvaLin_g3791._g3843(argumentList))
                        code = _g1008._g1010(code, index, 1 + closeParen - index, "java.util.UUID.fromString(" + argumentList + ")");
                }
            }
        }
    }
}
