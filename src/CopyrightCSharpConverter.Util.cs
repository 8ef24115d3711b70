/*
 * Rewrites C# source text, passed by ref and changed in place, into Java-style text through a
 * series of string-rewriting passes. ProcessSpecialCases and convertFormattingExpressions each run
 * a fixed sequence of rewrites over the whole text. convertSetEqualsMethodsToAlternate falls
 * through to convertUnknownMethods, which tries convertBasicMethods, then convertToArrayCalls,
 * then a chain of collection member renames at one member index, stopping at the first that
 * matches. convertDocComments turns XML doc comment tags into Javadoc tags, and several lookup
 * helpers map type or method names to a yes/no answer or a System type name. Every scanning loop
 * checks App.AbortConversion and returns at once, leaving the text partly converted.
 */
using System;
using System.Collections.Generic;
using System.Linq;

internal static partial class CopyrightCSharpConverterUtil
{
    /// <summary>
    /// Runs several independent rewrite passes in order: the clone rename, member accesses on
    /// string literals, String-cast Length, string members, enumerator and Keys renames, and
    /// Nullable Value unwrapping.
    /// </summary>
    public static void ProcessSpecialCases(ref string text)
    {
        // The rename happens only when MethodRegistry has no method of that name, so a
        // MemberwiseClone the converted code declares itself keeps its name.
        if (StringHelper.IndexOf(text, "MemberwiseClone") > -1 && !MethodRegistry.Instance.HasMethod("MemberwiseClone"))
        {
            text = TextHelper.Replace(text, "MemberwiseClone()", "clone()", true, true);
            text = TextHelper.Replace(text, "this.MemberwiseClone()", "this.clone()", true, true);
        }

        // Starting at -1 makes the first search begin at index 0; each later search resumes just
        // past the last position examined.
        int indexOfQuote = -1;
        while ((indexOfQuote = TextHelper.IndexOf(text, "\"", indexOfQuote + 1, false, true)) > -1)
        {
            if (App.AbortConversion)
            {
                return;
            }

            // A literal with no end returns from the whole method, so the Length, string member,
            // enumerator, Keys and Value passes below do not run.
            int indexOfMethodAccess = TextHelper.IndexOfStringLiteralEnd(text, indexOfQuote);
            if (indexOfMethodAccess == -1)
            {
                return;
            }
            if (indexOfMethodAccess + 1 < text.Length)
            {
                int start = -1;
                string expression = "";
                int exprIdxForPropConv = -1;
                // Two shapes are handled: a literal followed directly by a dot, as in
                // "abc".Length, and a literal that is a '+' operand inside round brackets that are
                // themselves followed by a dot, as in ("a" + b).Length.
                if (text[indexOfMethodAccess + 1] == '.')
                {
                    start = indexOfMethodAccess + 1;
                    expression = text.Substring(indexOfQuote, 1 + indexOfMethodAccess - indexOfQuote);
                    exprIdxForPropConv = indexOfQuote;
                }
                else if (TextHelper.NextNonSpaceChar(text, indexOfMethodAccess + 1) == '+' || (indexOfQuote > 0 && TextHelper.PriorNonSpaceChar(text, indexOfQuote - 1) == '+'))
                {
                    if (BracketHelper.IsInsideBrackets(text, indexOfQuote, BracketType.Round))
                    {
                        int startIdx = BracketHelper.IndexOfOpeningBracket(text, indexOfQuote, BracketType.Round);
                        // If an identifier character comes right before the opening bracket, the
                        // brackets are a call's argument list, as in Foo("a" + b), and the
                        // expression is left alone.
                        if (startIdx <= 0 || !IdentifierChars.IsIdentifierChar(TextHelper.PriorNonSpaceChar(text, startIdx - 1)))
                        {
                            int endIdx = BracketHelper.IndexOfClosingBracket(text, startIdx);
                            if (endIdx > -1 && endIdx + 1 < text.Length && text[endIdx + 1] == '.')
                            {
                                start = endIdx + 1;
                                expression = text.Substring(startIdx, 1 + endIdx - startIdx);
                                exprIdxForPropConv = startIdx;
                            }
                        }
                    }
                }

                if (expression.Length > 0)
                {
                    // Calling ToString on a string is redundant, so ".ToString()" is cut out of
                    // the text, e.g. "abc".ToString() becomes "abc".
                    if (TextHelper.HasMethodCall(text, start, ".ToString()", false, true, true) || TextHelper.HasMethodCall(text, start, ".toString()", false, true, true))
                    {
                        text = text.Remove(start, ".ToString()".Length);
                        continue;
                    }

                    // The expression is swapped for a plain identifier so ConvertPropertyAccesses
                    // sees an ordinary receiver; the following Replace puts the expression back in
                    // front of whatever member access was rewritten. Every occurrence of the
                    // placeholder is swapped back, so the word must not otherwise appear in the
                    // text.
                    text = TextHelper.ReplaceAt(text, exprIdxForPropConv, expression.Length, "uniquetempvar");
                    int lastIndex = exprIdxForPropConv + "uniquetempvar".Length;
                    ConvertPropertyAccesses(ref text, "uniquetempvar", ref exprIdxForPropConv, ref lastIndex);
                    text = TextHelper.Replace(text, "uniquetempvar", expression, true, true);
                }
            }

            // Resuming at the literal's end keeps the quote that closes this literal from being
            // read as the opening quote of another one.
            indexOfQuote = indexOfMethodAccess;
        }

        int indexOfLength = -1;
        // For ((String)o).Length, the segment inside the matching brackets starts with the
        // "(String)" cast, and the replacement at indexOfLength + 2 skips the ")." so that
        // "Length" becomes "length()".
        while ((indexOfLength = TextHelper.IndexOf(text, ").Length", indexOfLength + 1, false, true)) > -1)
        {
            if (App.AbortConversion)
            {
                return;
            }

            int indexOpenParen = BracketHelper.IndexOfMatchingOpenParen(text, indexOfLength);
            if (indexOpenParen > -1 && StringHelper.StartsWith(BracketHelper.GetSegment(text, indexOpenParen), "(String)"))
            {
                text = TextHelper.ReplaceAt(text, indexOfLength + 2, "Length".Length, "length()");
            }
        }

        ConvertStringMembers(ref text);

        text = TextHelper.ReplaceAll(text, ".GetEnumerator()", ".iterator()", true, false, true);

        // Keys is renamed to keySet on a receiver of any type.
        MemberConverter.ReplaceMember(ref text, "<any>", "Keys", "", "keySet", true);

        int indexOfValue = -1;
        // For ((System.Nullable<int>)x).Value, the ").Value" is removed first and the outer
        // opening bracket second, giving (System.Nullable<int>)x. Removing the later text first
        // keeps indexOpenParen valid.
        while ((indexOfValue = TextHelper.IndexOf(text, ").Value", indexOfValue + 1, false, true)) > -1)
        {
            if (App.AbortConversion)
            {
                return;
            }

            int indexOpenParen = BracketHelper.IndexOfMatchingOpenParen(text, indexOfValue);
            if (indexOpenParen > -1)
            {
                string goesBeforeOpenParen = BracketHelper.GetSegment(text, indexOpenParen);
                if (StringHelper.StartsWith(goesBeforeOpenParen, "(System.Nullable<"))
                {
                    // The type arguments use Java spellings such as boolean; a Nullable cast of
                    // any other type argument keeps its .Value.
                    if (StringHelper.StartsWith(goesBeforeOpenParen, "(System.Nullable<boolean>") || StringHelper.StartsWith(goesBeforeOpenParen, "(System.Nullable<byte>") || StringHelper.StartsWith(goesBeforeOpenParen, "(System.Nullable<char>") || StringHelper.StartsWith(goesBeforeOpenParen, "(System.Nullable<double>") || StringHelper.StartsWith(goesBeforeOpenParen, "(System.Nullable<float>") || StringHelper.StartsWith(goesBeforeOpenParen, "(System.Nullable<int>") || StringHelper.StartsWith(goesBeforeOpenParen, "(System.Nullable<long>") || StringHelper.StartsWith(goesBeforeOpenParen, "(System.Nullable<short>"))
                    {
                        text = text.Remove(indexOfValue, ").Value".Length);
                        text = text.Remove(indexOpenParen, 1);
                    }
                }
            }
        }
    }

    public static void ConvertCompareCalls(ref string text, int resultingExpressionStartIdx, int resultingExpressionEndIdx)
    {
        // Renames a two-argument Compare call found at the end index to compare.
        MemberConverter.ReplaceMethodCall(ref text, resultingExpressionEndIdx, "Compare", "compare", 2);
    }

    public static void ConvertCompareToCalls(ref string text, int resultingExpressionStartIdx, int resultingExpressionEndIdx)
    {
        // Renames a one-argument CompareTo call found at the end index to compareTo.
        MemberConverter.ReplaceMethodCall(ref text, resultingExpressionEndIdx, "CompareTo", "compareTo", 1);
    }

    /// <summary>
    /// Looks only at the character at index 1, the one after the literal's opening quote, so "D2"
    /// or "x8" count as numeric and "N2" does not. A value that is not a string literal, such as a
    /// variable, returns false.
    /// </summary>
    public static bool isNumericFormatString(string formatString)
    {
        if (TextHelper.IsStringLiteral(formatString))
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
                    return true;
                default:
                    return false;
            }
        }
        return false;
    }

    public static void ConvertMapEntryToKeyValuePair(ref string text)
    {
        // Every "new java.util.Map.Entry" becomes "new KeyValuePair"; the type arguments that
        // follow stay as they are.
        text = TextHelper.Replace(text, "new java.util.Map.Entry", "new KeyValuePair", true, true);
    }

    /// <summary>
    /// Returns true if anything was rewritten. SetEquals with one argument becomes equals;
    /// otherwise the general collection chain runs, which may shift the two ref indexes.
    /// </summary>
    public static bool convertSetEqualsMethodsToAlternate(ref string text, string setName, ref int endOfPriorStatement, ref int memberIdx, string generic)
    {
        if (MemberConverter.ReplaceMethodCall(ref text, memberIdx, "SetEquals", "equals", 1))
        {
            return true;
        }

        return convertUnknownMethods(ref text, setName, ref endOfPriorStatement, ref memberIdx, generic);
    }

    /// <summary>
    /// Handles ToArray at memberIdx. With a known element type the array's element type comes from
    /// the generic; without one it is Object or the class named in a X.class argument. If neither
    /// case applies, a plain ToArray() rename is tried last.
    /// </summary>
    private static bool convertToArrayCalls(ref string text, string generic, string setName, int endOfPriorStatement, int memberIdx)
    {
        // Guards the IndexOf below, which throws when its start index is past the end of the
        // string.
        if (memberIdx < text.Length)
        {
            // The first '(' after memberIdx is taken as the ToArray call's own bracket once
            // HasMethodCall has matched.
            int indexOpenParen = text.IndexOf('(', memberIdx);
            if (generic.Length > 0)
            {
                if (TextHelper.HasMethodCall(text, memberIdx, ".ToArray()", false, true, true))
                {
                    string toArrayParamType = GenericHelper.GetGenericForCollection(generic);
                    if (TypeHelper.IsTypeParameter(toArrayParamType))
                    {
                        int indexOfClosingParen = BracketHelper.IndexOfClosingBracket(text, indexOpenParen);

                        if (indexOfClosingParen > -1)
                        {
                            CSharpToJavaConverter.TypeAssumption retAssumption;
                            // tae is a pattern text for the element type, and retAssumption tells
                            // whether an assumption exists; Unknown falls through to the plain
                            // array insertion below.
                            string tae = CSharpToJavaConverter.TypeAssumptions.GetTypeAssumptionAndGenericAssumptionPattern(toArrayParamType, out retAssumption);

                            if (retAssumption != CSharpToJavaConverter.TypeAssumption.Unknown)
                            {
                                // The span from endOfPriorStatement through the closing bracket
                                // covers the receiver and the call, so the collection name moves
                                // into the argument of the new toArray call.
                                text = TextHelper.ReplaceAt(text, endOfPriorStatement, 1 + indexOfClosingParen - endOfPriorStatement, tae + ".toArray(" + setName + ")");

                                CSharpToJavaConverter.TypeAssumptions.DecrementTypeAssumptionGenericAssumption(retAssumption);

                                return true;
                            }
                        }
                    }

                    // For list.ToArray() with <String>, this gives list.toArray(new String[0]).
                    // The insertion lies to the right of memberIdx and the rename keeps its
                    // length, so memberIdx stays valid for both edits.
                    text = text.Insert(indexOpenParen + 1, "new " + toArrayParamType + "[0]");
                    text = TextHelper.ReplaceAt(text, memberIdx, ".ToArray".Length, ".toArray");

                    return true;
                }
            }
            else
            {
                if (TextHelper.HasMethodCall(text, memberIdx, ".ToArray()", false, true, true))
                {
                    text = text.Insert(indexOpenParen + 1, "new Object[0]");
                    text = TextHelper.ReplaceAt(text, memberIdx, ".ToArray".Length, ".toArray");

                    return true;
                }
                if (TextHelper.HasMethodCall(text, memberIdx, ".ToArray(", false, true, true))
                {
                    int indexOfClosingParen = BracketHelper.IndexOfClosingBracket(text, indexOpenParen);

                    if (indexOfClosingParen > -1)
                    {
                        string toArrayArg = BracketHelper.GetSegment(text, indexOpenParen, indexOfClosingParen);

                        // Only a single argument ending in ".class" is converted, e.g.
                        // .ToArray(String.class) becomes .toArray(new String[0]).
                        if (toArrayArg.Length > 0 && TextHelper.Split(toArrayArg, ',', false).Length == 1 && StringHelper.EndsWith(toArrayArg, ".class"))
                        {
                            int lastIndexOfDot = toArrayArg.LastIndexOf('.');
                            string toArrayArgClass = toArrayArg.Substring(0, lastIndexOfDot);

                            text = TextHelper.ReplaceAt(text, memberIdx, 1 + indexOfClosingParen - memberIdx, ".toArray(new " + toArrayArgClass + "[0])");

                            return true;
                        }
                    }
                }
            }
        }

        if (MemberConverter.ReplaceMemberAt(ref text, memberIdx, "ToArray()", "toArray()"))
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Tries each rewrite in order and returns true at the first match. The order matters: the
    /// "Count == 0" style checks must run before the bare Count rename, or Count would already be
    /// size() and the comparison would be left as written.
    /// </summary>
    public static bool convertUnknownMethods(ref string text, string setName, ref int endOfPriorStatement, ref int memberIdx, string generic)
    {
        if (convertBasicMethods(ref text, setName, ref endOfPriorStatement, ref memberIdx))
        {
            return true;
        }

        if (convertToArrayCalls(ref text, generic, setName, endOfPriorStatement, memberIdx))
        {
            return true;
        }

        if (MemberConverter.ReplaceMemberAt(ref text, memberIdx, "Count == 0", "isEmpty()"))
        {
            return true;
        }
        // "list.Count > 0" or "list.Count != 0" becomes "! list.isEmpty()". Both ref indexes move
        // right by the two inserted characters so the caller's positions still point at the same
        // text.
        if (MemberConverter.ReplaceMemberAt(ref text, memberIdx, "Count != 0", "isEmpty()") || MemberConverter.ReplaceMemberAt(ref text, memberIdx, "Count > 0", "isEmpty()"))
        {
            text = text.Insert(endOfPriorStatement, "! ");
            endOfPriorStatement = endOfPriorStatement + "! ".Length;
            memberIdx = memberIdx + "! ".Length;

            return true;
        }

        if (MemberConverter.ReplaceMemberAt(ref text, memberIdx, "Count", "size()"))
        {
            return true;
        }
        if (MemberConverter.ReplaceMemberAt(ref text, memberIdx, "getCount()", "size()"))
        {
            return true;
        }

        if (MemberConverter.ReplaceMemberAt(ref text, memberIdx, "Add", "add"))
        {
            // Catches an assignment of the Add result, such as idx = list.Add(x); the checks on
            // the character before '=' rule out == and !=, and '=' inside round brackets is
            // skipped.
            if (endOfPriorStatement > 2 && TextHelper.PriorNonSpaceChar(text, endOfPriorStatement - 1) == '=')
            {
                int lastIndexOfEqualOp = text.LastIndexOf('=', endOfPriorStatement);

                if (text[lastIndexOfEqualOp - 1] != '=' && text[lastIndexOfEqualOp - 1] != '!' && !BracketHelper.IsInsideBrackets(text, lastIndexOfEqualOp, BracketType.Round))
                {
                    // positionMethod keeps the original left side, indentation included, and
                    // assigns setName.size() - 1, the index the added element takes at the end of
                    // the list.
                    string positionMethod = text.Substring(0, endOfPriorStatement) + setName + ".size() - 1";

                    if (!App.VisualBasicSyntax)
                    {
                        positionMethod = positionMethod + ";";
                    }

                    // "idx = list.Add(x);" becomes the add call alone on one line followed by "idx
                    // = list.size() - 1;". With Visual Basic syntax the semicolon goes after the
                    // add line instead, because the assignment line gets none.
                    text = TextHelper.GetIndentation(text) + text.Substring(endOfPriorStatement) + (App.VisualBasicSyntax ? ";" : "") + "\r\n" + positionMethod;
                }
            }

            return true;
        }

        if (MemberConverter.ReplaceMemberAt(ref text, memberIdx, "Clear", "clear"))
        {
            return true;
        }
        if (MemberConverter.ReplaceMemberAt(ref text, memberIdx, "Contains", "contains"))
        {
            return true;
        }

        if (memberIdx < text.Length && TextHelper.HasMethodCall(text, memberIdx, ".Remove(", false, true, true))
        {
            int indexOpenParen = text.IndexOf('(', memberIdx);
            int indexOfClosingParen = BracketHelper.IndexOfClosingBracket(text, indexOpenParen);

            if (indexOfClosingParen > -1)
            {
                string arguments = BracketHelper.GetSegment(text, indexOpenParen, indexOfClosingParen);

                // A single argument to Remove on a list of ints, shorts or longs gets a boxed
                // cast, e.g. Remove(5) on <int> becomes remove((Integer)5), so the call takes the
                // overload that removes by value rather than by index.
                if (arguments.Length > 0 && TextHelper.Split(arguments, ',', false).Length == 1)
                {
                    string genericStr = StringHelper.NormalizeGeneric(generic);

                    if (genericStr == "<int>" || genericStr == "<uint>")
                    {
                        text = TextHelper.ReplaceAt(text, indexOpenParen + 1, indexOfClosingParen - indexOpenParen - 1, "(Integer)" + arguments);
                    }
                    else if (genericStr == "<short>" || genericStr == "<ushort>")
                    {
                        text = TextHelper.ReplaceAt(text, indexOpenParen + 1, indexOfClosingParen - indexOpenParen - 1, "(Short)" + arguments);
                    }
                    else if (genericStr == "<long>" || genericStr == "<ulong>")
                    {
                        text = TextHelper.ReplaceAt(text, indexOpenParen + 1, indexOfClosingParen - indexOpenParen - 1, "(Long)" + arguments);
                    }
                    else if (App.CaseInsensitive)
                    {
                        if (genericStr == "<UInteger>")
                        {
                            text = TextHelper.ReplaceAt(text, indexOpenParen + 1, indexOfClosingParen - indexOpenParen - 1, "(Integer)" + arguments);
                        }
                        else if (genericStr == "<UShort>")
                        {
                            text = TextHelper.ReplaceAt(text, indexOpenParen + 1, indexOfClosingParen - indexOpenParen - 1, "(Short)" + arguments);
                        }
                        else if (genericStr == "<ULong>")
                        {
                            text = TextHelper.ReplaceAt(text, indexOpenParen + 1, indexOfClosingParen - indexOpenParen - 1, "(Long)" + arguments);
                        }
                    }

                    // memberIdx + 1 skips the dot; the cast was inserted to the right of
                    // memberIdx, so this position is unchanged.
                    text = TextHelper.ReplaceAt(text, memberIdx + 1, "Remove".Length, "remove");
                }
            }
        }

        if (memberIdx < text.Length && TextHelper.HasMethodCall(text, memberIdx, ".Min()", false, true, true))
        {
            // For an empty argument list, the first ')' after memberIdx is the call's own closing
            // bracket.
            int indexOfClosingParen = text.IndexOf(')', memberIdx);

            // The receiver and call are replaced together, e.g. nums.Min() becomes
            // java.util.Collections.min(nums).
            text = TextHelper.ReplaceAt(text, endOfPriorStatement, 1 + indexOfClosingParen - endOfPriorStatement, "java.util.Collections.min(" + setName + ")");

            return true;
        }

        if (memberIdx < text.Length && TextHelper.HasMethodCall(text, memberIdx, ".Max()", false, true, true))
        {
            int indexOfClosingParen = text.IndexOf(')', memberIdx);

            text = TextHelper.ReplaceAt(text, endOfPriorStatement, 1 + indexOfClosingParen - endOfPriorStatement, "java.util.Collections.max(" + setName + ")");
            return true;
        }

        return false;
    }

    public static void convertDocComments(ref string text)
    {
        // Visual Basic doc comment markers become /// first, so the tag rewrites below apply to
        // both syntaxes.
        if (App.VisualBasicSyntax)
        {
            text = TextHelper.ReplaceAll(text, "'''", "///", false, false, true);
        }

        // Tags without attributes are handled first by plain replacement; closing tags are dropped
        // because Javadoc tags need no end marker.
        text = TextHelper.ReplaceAll(text, "<summary>", "", false, false, true);
        text = TextHelper.ReplaceAll(text, "<remarks>", "", false, false, true);
        text = TextHelper.ReplaceAll(text, "<para>", "<p>", false, false, true);
        text = TextHelper.ReplaceAll(text, "<returns>", "@return ", false, false, true);
        text = TextHelper.ReplaceAll(text, "</summary>", "", false, false, true);
        text = TextHelper.ReplaceAll(text, "</remarks>", "", false, false, true);
        text = TextHelper.ReplaceAll(text, "</exception>", "", false, false, true);
        text = TextHelper.ReplaceAll(text, "</param>", "", false, false, true);
        text = TextHelper.ReplaceAll(text, "</returns>", "", false, false, true);
        text = TextHelper.ReplaceAll(text, "</seealso>", "", false, false, true);
        text = TextHelper.ReplaceAll(text, "</para>", "</p>", false, false, true);

        // The two arrays are parallel: the tag at index i is replaced by the Javadoc tag at the
        // same index.
        string[] convertCrefTagStart = new string[] { "exception cref", "param name", "seealso cref" };
        string[] insteadOf = new string[] { "@exception", "@param", "@see" };

        for (int i = 0; i < convertCrefTagStart.Length; i++)
        {
            string tag = convertCrefTagStart[i];
            int idxTagStart = -1;

            while ((idxTagStart = TextHelper.IndexOf(text, "<" + tag, idxTagStart + 1, false, true)) > -1)
            {
                if (App.AbortConversion)
                {
                    return;
                }

                // idxClose is the '>' ending the opening tag, and idxQuoteEnd the last quote
                // before it, which closes the attribute value.
                int idxClose = BracketHelper.IndexOfClosingBracket(text, idxTagStart);

                if (idxClose > -1)
                {
                    int idxQuoteEnd = StringHelper.LastIndexOf(text, "\"", idxClose);

                    if (idxQuoteEnd > -1)
                    {
                        string insteadOfVar;

                        // A self-closing seealso becomes an inline link: <seealso cref="Foo"/>
                        // ends as {@link Foo}, the '/' turning into '}'.
                        if (text[idxClose - 1] == '/' && convertCrefTagStart[i] == "seealso cref")
                        {
                            insteadOfVar = "{@link";

                            text = TextHelper.ReplaceAt(text, idxClose - 1, 1, "}");
                        }
                        else
                        {
                            insteadOfVar = insteadOf[i];
                        }

                        int idxQuoteStart = TextHelper.IndexOfOpeningQuote(text, idxQuoteEnd);

                        // The edits go from right to left (the '>', then the closing quote, then
                        // the opening quote), so each earlier index is still correct when used.
                        // For <param name="x">The x, the result is @param x The x.
                        text = text.Remove(idxClose, 1);

                        // A space is added where text follows the removed '>' directly, so the
                        // name and the description stay apart.
                        if (idxClose < text.Length && text[idxClose] != ' ')
                        {
                            text = text.Insert(idxClose, " ");
                        }

                        text = text.Remove(idxQuoteEnd, 1);
                        text = text.Remove(idxQuoteStart, 1);

                        int equalsIdx = StringHelper.IndexOf(text, "=", idxTagStart);

                        // Only an '=' before the value's opening quote belongs to this tag's
                        // attribute.
                        if (equalsIdx < idxQuoteStart)
                        {
                            string fromEquals = text.Substring(equalsIdx + 1);
                            int parenIdx = fromEquals.IndexOf('(');

                            // A cref with a parameter list, such as Foo.Bar(int), becomes
                            // Foo#Bar(int): dots before the bracket turn into '#', and the
                            // parameters go through type argument and null literal conversion. The
                            // text from the '=' onward is rebuilt from these two parts.
                            if (parenIdx > -1)
                            {
                                string parameters = fromEquals.Substring(parenIdx);
                                CSharpToJavaConverter.ConvertOperators.ConvertQualifiedTypeNameTypeArgsToParams(ref parameters);
                                TypeConverter.ConvertNullLiteral(ref parameters);
                                string beforeParameters = fromEquals.Substring(0, parenIdx);
                                beforeParameters = beforeParameters.Replace('.', '#');
                                text = text.Substring(0, equalsIdx + 1) + beforeParameters + parameters;
                            }
                            // Everything from '<' through '=' becomes the Javadoc tag and a space,
                            // e.g. "<param name=" becomes "@param ".
                            text = TextHelper.ReplaceAt(text, idxTagStart, 1 + equalsIdx - idxTagStart, insteadOfVar + " ");
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Returns true only for the listed names, in either Java or System spelling; the match is
    /// exact and case-sensitive.
    /// </summary>
    public static bool isStructLikeClass(string className)
    {
        switch (className)
        {
            case "java.math.BigDecimal":
            case "java.math.BigInteger":
            case "java.util.Date":
            case "java.time.LocalDateTime":
            case "Guid":
            case "System.Guid":
            case "TimeSpan":
            case "System.TimeSpan":
            case "IntPtr":
            case "System.IntPtr":
            case "UIntPtr":
            case "System.UIntPtr":
                return true;
            default:
                return false;
        }
    }

    public static bool isObjectMethod(string methodName)
    {
        // In case-insensitive mode the name is upper-cased before matching, so "tostring" and
        // "ToString" both count.
        if (App.CaseInsensitive)
        {
            switch (methodName.ToUpper())
            {
                case "COMPARETO":
                case "EQUALS":
                case "GETHASHCODE":
                case "GETTYPE":
                case "GETTYPECODE":
                case "TOSTRING":
                case "MEMBERWISECLONE":
                    return true;
                default:
                    return false;
            }
        }

        switch (methodName)
        {
            case "CompareTo":
            case "Equals":
            case "GetHashCode":
            case "GetType":
            case "GetTypeCode":
            case "ToString":
            case "MemberwiseClone":
                return true;
            default:
                return false;
        }
    }

    /// <summary>
    /// Returns true only for the static members listed under each System numeric, boolean or char
    /// type; any other type or member gives false.
    /// </summary>
    private static bool isStructAllowedSimpleMember(string memberName, string typeName)
    {
        switch (typeName)
        {
            case "System.Boolean":
                if (memberName == "Parse" || memberName == "TryParse" || memberName == "TrueString" || memberName == "FalseString")
                {
                    return true;
                }
                break;

            case "System.Byte":
            case "System.SByte":
            case "System.Int16":
            case "System.UInt16":
            case "System.Int32":
            case "System.UInt32":
            case "System.Int64":
            case "System.UInt64":
                if (memberName == "Parse" || memberName == "TryParse" || memberName == "MaxValue" || memberName == "MinValue")
                {
                    return true;
                }
                break;

            case "System.Double":
            case "System.Single":
                switch (memberName)
                {
                    case "IsInfinity":
                    case "IsNaN":
                    case "IsNegativeInfinity":
                    case "IsPositiveInfinity":
                    case "Parse":
                    case "TryParse":
                    case "Epsilon":
                    case "MaxValue":
                    case "MinValue":
                    case "NaN":
                    case "NegativeInfinity":
                    case "PositiveInfinity":
                        return true;
                }
                break;

            case "System.Char":
                switch (memberName)
                {
                    case "GetNumericValue":
                    case "GetUnicodeCategory":
                    case "IsControl":
                    case "IsDigit":
                    case "IsLetter":
                    case "IsLetterOrDigit":
                    case "IsLower":
                    case "IsNumber":
                    case "IsPunctuation":
                    case "IsSeparator":
                    case "IsSurrogate":
                    case "IsSymbol":
                    case "IsUpper":
                    case "IsWhiteSpace":
                    case "Parse":
                    case "ToLower":
                    case "ToUpper":
                    case "MaxValue":
                    case "MinValue":
                        return true;
                }
                break;
        }

        return false;
    }

    /// <summary>
    /// Maps a type keyword or Java type name to its System name, e.g. "int" to "System.Int32" and
    /// java.math.BigDecimal to System.Decimal; any other name gives an empty string.
    /// </summary>
    public static string getSystemTypeForJavaType(string typeName)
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
    /// Runs the formatting passes in this fixed order, each one working on the text the previous
    /// pass produced.
    /// </summary>
    public static void convertFormattingExpressions(ref string text)
    {
        ConvertFormatString(ref text);
        ConvertUnsignedTypes(ref text);
        RemoveAlignParam(ref text);
        ConvertToTypedString(ref text);
        ConvertXFormatting(ref text);
        ConvertGenericArrayTypeArgumentsInCallsTo(ref text);
        ConvertExpressionsFormattedInLocales(ref text);
        ConvertParseAndTryParseToBooleanParse(ref text);
        ConvertFromBaseMethods(ref text);
    }

    /// <summary>
    /// For an int operand n, n.ToString("x") becomes Integer.toHexString(n), and the "X" form adds
    /// .toUpperCase(). Long operands use Long.toHexString, and other operand types are left
    /// unchanged.
    /// </summary>
    private static void ConvertXFormatting(ref string text)
    {
        int indexOfToStringCall = -1;

        while ((indexOfToStringCall = TextHelper.IndexOf(text, ".ToString(\"x\")", indexOfToStringCall + 1, false, true)) > -1)
        {
            if (App.AbortConversion)
            {
                return;
            }

            string caseAdjustedCallerName = OperandHelper.GetOperandBeforeMethodAccess(text, indexOfToStringCall, OperandOptions.None);
            StructTag caller = TypeHelper.GetPrimitiveStructType(caseAdjustedCallerName.Trim());

            // startIdx is the last occurrence of the operand before the call, so the replacement
            // spans from the operand through the ')' of ToString.
            int startIdx = StringHelper.LastIndexOf(text, caseAdjustedCallerName, indexOfToStringCall);
            int closeParenIdx = text.IndexOf(')', indexOfToStringCall);

            if (caller == StructTag.Int)
            {
                text = TextHelper.ReplaceAt(text, startIdx, 1 + closeParenIdx - startIdx, "Integer.toHexString(" + caseAdjustedCallerName + ")");
            }
            else if (caller == StructTag.Long)
            {
                text = TextHelper.ReplaceAt(text, startIdx, 1 + closeParenIdx - startIdx, "Long.toHexString(" + caseAdjustedCallerName + ")");
            }
        }

        int indexOfToStringCall2 = -1;

        while ((indexOfToStringCall2 = TextHelper.IndexOf(text, ".ToString(\"X\")", indexOfToStringCall2 + 1, false, true)) > -1)
        {
            if (App.AbortConversion)
            {
                return;
            }

            string caseAdjustedCallerName = OperandHelper.GetOperandBeforeMethodAccess(text, indexOfToStringCall2, OperandOptions.None);
            StructTag caller = TypeHelper.GetPrimitiveStructType(caseAdjustedCallerName.Trim());

            int startIdx = StringHelper.LastIndexOf(text, caseAdjustedCallerName, indexOfToStringCall2);
            int closeParenIdx = text.IndexOf(')', indexOfToStringCall2);

            if (caller == StructTag.Int)
            {
                text = TextHelper.ReplaceAt(text, startIdx, 1 + closeParenIdx - startIdx, "Integer.toHexString(" + caseAdjustedCallerName + ").toUpperCase()");
            }
            else if (caller == StructTag.Long)
            {
                text = TextHelper.ReplaceAt(text, startIdx, 1 + closeParenIdx - startIdx, "Long.toHexString(" + caseAdjustedCallerName + ").toUpperCase()");
            }
        }
    }

    /// <summary>
    /// Builds a one-statement list from the expression after "=&gt;", whose two characters are
    /// skipped by bodyIdx.
    /// </summary>
    public static void ConvertExpressionBody(string text, int arrowIdx, out List<string> newStatements)
    {
        int bodyIdx = arrowIdx + 2;
        string body;
        string outerClassName;

        // Inside round brackets the arrow is a lambda argument, so the body ends at the enclosing
        // ')' and at its first top-level comma; for Foo(x => x + 1, y) the body is "x + 1".
        if (BracketHelper.IsInsideBrackets(text, arrowIdx, BracketType.Round))
        {
            int openIdx = BracketHelper.IndexOfOpeningBracket(text, arrowIdx, BracketType.Round);
            int closeIdx = BracketHelper.IndexOfClosingBracket(text, openIdx);

            if (closeIdx > -1)
            {
                body = TextHelper.Split(text.Substring(bodyIdx, closeIdx - bodyIdx).Trim(), ',', false)[0];
            }
            else
            {
                // With no closing bracket, the rest of the text is used as in the plain case, with
                // trailing semicolons trimmed.
                body = text.Substring(bodyIdx).Trim().TrimEnd(new char[] { ';' });
            }
        }
        else
        {
            body = text.Substring(bodyIdx).Trim().TrimEnd(new char[] { ';' });
        }

        outerClassName = ClassContext.Instance.GetOuterClassName();
        if (outerClassName.Length > 0)
        {
            // In a nested class, each "this" in the body is qualified with the outer class name,
            // as in Outer.this.
            body = TextHelper.Replace(body, "this", outerClassName + ".this", true, true);
        }

        newStatements = new List<string>();
        // The semicolon is added back after the trimming above, so the list holds exactly one
        // statement ending in ';'.
        newStatements.Add(body + ";");
    }
}
