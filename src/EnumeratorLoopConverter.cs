/*
 * Turns enumerator-driven loops into Java iterator loops by editing one loop header and the list
 * of source lines after it. Each public method finds the enumerator name and requires a
 * variable-table entry whose _g4304._g4403 flag is set. It then finds the body's line range, swaps
 * MoveNext() for hasNext(), and runs HasMultipleCurrentReferences before ReplaceCurrentReferences
 * over that range. If Current is read more than once, one declaration assigning next() to a
 * "current" variable is inserted at the start of the range and the reads use it; otherwise each
 * read becomes its own next() call.
 */
using Java_Converter_Lib;

internal static class EnumeratorLoopConverter
{
    /// <summary>
    /// Substituted for Current reads when the body reads Current more than once; the inserted
    /// declaration spells "current" itself, so the two must match.
    /// </summary>
    private const string CurrentVariableName = "current";

    /// <summary>
    /// Handles a header containing name.MoveNext(, editing line through ref and the body lines in
    /// place; it returns without changes when the call, the name before it, or a usable table entry
    /// is missing.
    /// </summary>
    public static void ConvertMoveNextCondition(ref string line, System.Collections.Generic.List<string> lines, int lineIndex)
    {
        int StatementStart = Copyright_LorriVik_g3591._g3640(line, ".MoveNext(", 0, true);
        if (StatementStart == -1)
            return;

        string enumeratorName = _g2734.Copyright_LorriVik_g2741(line, StatementStart - 1);
        if (enumeratorName.Length == 0)
            return;

        Copyright_LorriVik_g4336 VariableInfo = _g4429._g4050._g3305(enumeratorName);
        if (VariableInfo == null || !VariableInfo._g4304._g4403)
            return;

        string enumeratorType = VariableInfo._g4304._g432;
        string currentVariableType = VariableInfo._g4304._g752;

        // Proceeds only when _g945 matches the enumerator type with ".Enumerator", or when the
        // element type is empty or written with surrounding angle brackets, such as "<string>".
        if (_g937._g945(enumeratorType, ".Enumerator") || currentVariableType.Length == 0 || (_g937.Copyright_LorriVik_g941(currentVariableType, '<') && _g937._g944(currentVariableType, '>')))
        {
            bool BlockFound = false;
            int blockStart = -1;
            int blockEnd = -1;

            // With _g482 true, the body runs from the line after the "{" found by _g484 to one
            // line before _g483's result; a result of 0 or less gives a blockEnd of -1 or lower,
            // so nothing is rewritten.
            if (_g477._g482(line, lines, lineIndex))
            {
                int blockBracesStartLine;

                if (_g477._g484(lines, "{", lineIndex + 1, true, false, out blockBracesStartLine))
                {
                    blockEnd = _g477._g483(lines, blockBracesStartLine) - 1;
                    if (blockEnd > -1)
                    {
                        BlockFound = true;

                        blockStart = blockBracesStartLine + 1;
                    }
                }
            }
            else
            {
                // Otherwise the body is the single line index _g3359 returns, so start and end
                // coincide.
                blockStart = _g3309._g3359(lines, lineIndex + 1, true);
                blockEnd = blockStart;
                BlockFound = true;
            }

            if (BlockFound)
            {
                // The element type is stored with its enclosing angle brackets, so "<string>"
                // becomes "string". Only a type wrapped in both bracket characters is stripped;
                // any other type is used as it is.
                if (_g937.Copyright_LorriVik_g941(currentVariableType, '<') && _g937._g944(currentVariableType, '>'))
                    currentVariableType = currentVariableType.Substring(1, currentVariableType.Length - 2).Trim();

                line = Copyright_LorriVik_g3591._g3634(line, "MoveNext()", "hasNext()", true, true);

                // Must run before ReplaceCurrentReferences, which removes the .Current text that
                // this count depends on.
                bool NonideallyInitializeNextInForLoop = HasMultipleCurrentReferences(lines, blockStart, blockEnd, enumeratorName);

                ReplaceCurrentReferences(lines, blockStart, blockEnd, enumeratorName, true, NonideallyInitializeNextInForLoop);

                if (NonideallyInitializeNextInForLoop)
                {
                    string NextType;
                    if (currentVariableType.Length > 0)
                        NextType = currentVariableType;
                    else
                        NextType = "Object";
                    // Added after the replacement, so this line is not itself rewritten; it shifts
                    // every later line down by one. Example: element type "<string>" and name "it"
                    // give "string current = it.next();" after the prefix, while an empty type
                    // gives Object.
                    lines.Insert(blockStart, Copyright_LorriVik_g3591._g3615 + _g3940._g3950 + NextType + " current = " + enumeratorName + ".next();");
                }
            }
        }
    }

    /// <summary>
    /// Handles a for header with exactly three ';'-separated parts whose middle part ends in
    /// .MoveNext(); headers that split differently, or whose element type is non-empty and
    /// unbracketed, are left alone.
    /// </summary>
    public static void ConvertForLoop(ref string line, System.Collections.Generic.List<string> lines, int lineIndex)
    {
        int openParenToken = line.IndexOf('(');

        string conditionStr = Copyright_LorriVik_g366._g372(line, openParenToken);
        if (conditionStr.Length == 0)
            return;

        string[] conditionStrParts = Copyright_LorriVik_g3591._g3637(conditionStr, ';', false);
        if (conditionStrParts.Length != 3)
            return;

        if (Copyright_LorriVik_g3591._g3620(conditionStrParts[1], conditionStrParts[1].Length - 1, ".MoveNext()", true, true))
        {
            string enumeratorName = _g2734._g2743(conditionStrParts[1].Trim(), 0);

            if (enumeratorName.Length == 0)
                return;

            Copyright_LorriVik_g4336 VariableInfo = _g4429._g4050._g3305(enumeratorName);
            if (VariableInfo == null || !VariableInfo._g4304._g4403)
                return;

            string currentVariableType = VariableInfo._g4304._g752;

            if (currentVariableType.Length == 0 || (_g937.Copyright_LorriVik_g941(currentVariableType, '<') && _g937._g944(currentVariableType, '>')))
            {
                bool BlockFound = false;
                int blockStart = -1;
                int blockEnd = -1;

                if (_g477._g482(line, lines, lineIndex))
                {
                    int blockBracesStartLine;

                    if (_g477._g484(lines, "{", lineIndex + 1, true, false, out blockBracesStartLine))
                    {
                        blockEnd = _g477._g483(lines, blockBracesStartLine) - 1;
                        if (blockEnd > -1)
                        {
                            BlockFound = true;

                            blockStart = blockBracesStartLine + 1;
                        }
                    }
                }
                else
                {
                    blockStart = _g3309._g3359(lines, lineIndex + 1, true);
                    blockEnd = blockStart;
                    BlockFound = true;
                }

                if (BlockFound)
                {
                    // Unlike the MoveNext path, the element type goes through _g2732 rather than
                    // having its brackets cut off.
                    if (currentVariableType.Length > 0)
                        currentVariableType = Copyright_LorriVik_g2716._g2732(currentVariableType);

                    bool ConvertedToWhileLoop = false;
                    // Only a condition equal, after _g938, to name + ".MoveNext()" becomes
                    // hasNext(); any other condition keeps MoveNext, but the body's Current reads
                    // are still replaced below.
                    if (_g937._g938(conditionStrParts[1]) == enumeratorName + ".MoveNext()")
                    {
                        conditionStrParts[1] = enumeratorName + ".hasNext()";
                        ConvertedToWhileLoop = true;
                    }

                    if (ConvertedToWhileLoop)
                    {
                        // Rebuilt from trimmed parts, so "for (it = x; it.MoveNext(); )" becomes
                        // "for (it = x; it.hasNext(); )" after the prefix _g3612 returns.
                        line = Copyright_LorriVik_g3591._g3612(line) + "for (" + conditionStrParts[0].Trim() + "; " + conditionStrParts[1].Trim() + "; " + conditionStrParts[2].Trim() + ")";
                        openParenToken = line.IndexOf('(');

                        string[] forParts = Copyright_LorriVik_g3591._g3637(Copyright_LorriVik_g366._g372(line, openParenToken), ';', false);

                        // Turned into a while loop only when the initializer is blank and the
                        // update part, re-split from the rebuilt line, is empty.
                        if (forParts[0].Trim().Length == 0 && forParts[2].Length == 0)
                            line = Copyright_LorriVik_g3591._g3612(line) + "while (" + forParts[1].Trim() + ")";
                    }

                    bool NonideallyInitializeNextInForLoop = HasMultipleCurrentReferences(lines, blockStart, blockEnd, enumeratorName);

                    ReplaceCurrentReferences(lines, blockStart, blockEnd, enumeratorName, true, NonideallyInitializeNextInForLoop);

                    if (NonideallyInitializeNextInForLoop)
                    {
                        string NextType;
                        if (currentVariableType.Length > 0)
                            NextType = currentVariableType;
                        else
                            NextType = "Object";
                        lines.Insert(blockStart, Copyright_LorriVik_g3591._g3615 + _g3940._g3950 + NextType + " current = " + enumeratorName + ".next();");
                    }
                }
            }
        }
    }

    /// <summary>
    /// Counts name.Current across the whole inclusive range, not per line, and returns true once
    /// the total passes one; lines that _g3619 matches against _g319's marker at position 0 are
    /// skipped. Reads on two separate lines give 2 and true, and an empty range gives false.
    /// "it.Current.Key" also counts.
    /// </summary>
    private static bool HasMultipleCurrentReferences(System.Collections.Generic.List<string> lines, int blockStart, int blockEnd, string enumeratorName)
    {
        int occurrences = 0;
        for (int i = blockStart; i <= blockEnd; i++)
        {
            if (Copyright_LorriVik_g3591._g3619(lines[i], 0, _g319.Copyright_LorriVik_g321, true, true))
                continue;

            int k = -1;
            while ((k = Copyright_LorriVik_g3591._g3642(lines[i], enumeratorName + ".Current", k + 1, true)) > -1)
                ++occurrences;
            if (occurrences > 1)
                return true;
        }
        return false;
    }

    /// <summary>
    /// Rewrites the Current reads on each line in the range, skipping the same marked lines as
    /// HasMultipleCurrentReferences. The text _g328 splits off into postComment is left untouched
    /// and then appended back after the marker.
    /// </summary>
    private static void ReplaceCurrentReferences(System.Collections.Generic.List<string> lines, int blockStart, int blockEnd, string enumeratorName, bool replaceCurrent, bool useCurrentVariable)
    {
        string replacementStr;
        if (useCurrentVariable)
            // This alternative is done so that at least if the enumerator is being accessed multiple times in the block, only one invocation of next is done, and they all refer to the result.
            replacementStr = CurrentVariableName;
        else
            // Replacing 'enumerator.Current' with 'enumerator.next()'.
            replacementStr = enumeratorName + ".next()";

        for (int i = blockStart; i <= blockEnd; i++)
        {
            if (Copyright_LorriVik_g3591._g3619(lines[i], 0, _g319.Copyright_LorriVik_g321, true, true))
                continue;

            string lineStr = lines[i];
            string postComment;
            _g319._g328(ref lineStr, out postComment);

            if (replaceCurrent)
            {
                // .Current.Key and .Current.Value must be replaced before plain .Current;
                // otherwise "it.Current.Key" would turn into "it.next().Key" and never reach
                // getKey(). With the shared variable it becomes "current.getKey()".
                lineStr = Copyright_LorriVik_g3591.Copyright_LorriVik_g3636(lineStr, enumeratorName + ".Current.Key", replacementStr + ".getKey()", true, true);
                lineStr = Copyright_LorriVik_g3591.Copyright_LorriVik_g3636(lineStr, enumeratorName + ".Current.Value", replacementStr + ".getValue()", true, true);
                lineStr = Copyright_LorriVik_g3591.Copyright_LorriVik_g3636(lineStr, enumeratorName + ".Current", replacementStr, true, true);
            }

            // The split-off text is dropped when the rewritten line equals "ignore".
            if (postComment.Length > 0 && lineStr != "ignore")
                lineStr = lineStr + " " + _g319.Copyright_LorriVik_g321 + postComment;
            lines[i] = lineStr;
        }
    }
}
