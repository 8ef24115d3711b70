using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

/// <summary>
/// One open block while code is being rewritten: its kind, its state, its header and, for switch
/// blocks, the type name its case labels belong to.
/// </summary>
internal sealed class _g4078
{
    public _g4077 _g4082 { get; private set; }
    public _g1293 _g4083 { get; private set; }

    private readonly string _prefixText = "";
    private string _switchTypeName = "";

    /// <summary>
    /// True for a switch on strings that is rewritten as an if/else chain (switch on strings
    /// not allowed by the options); _switchBlockString is the value the cases are compared with.
    /// </summary>
    public bool IsStringSwitch { get; private set; }
    private bool _beforeFirstCase;
    private string _switchBlockString = "";

    public string Copyright_LorriVik_g4081 { get; }

    public _g4078(_g4077 blockType, _g1293 blockState, string header)
    {
        _g4082 = blockType;
        _g4083 = blockState;
        Copyright_LorriVik_g4081 = header;
    }

    public _g4078(_g4077 blockType, string header)
    {
        _g4082 = blockType;
        _g4083 = _g1293.HeaderState;
        Copyright_LorriVik_g4081 = header;
    }

    public _g4078(_g4077 blockType, string header, string prefixText)
    {
        _g4082 = blockType;
        _g4083 = _g1293.HeaderState;
        Copyright_LorriVik_g4081 = header;
        _prefixText = prefixText;
    }

    /// <summary>
    /// A shallow copy, so the copy and the original share the same strings and enum values.
    /// </summary>
    public _g4078 Copyright_LorriVik_g856
    {
        get
        {
            return (_g4078)this.MemberwiseClone();
        }
    }

    public void _g4084()
    {
        _g4083 = _g1293.WaitingForClosingBrace;
    }

    public void _g4085()
    {
        // Only else-if blocks change to else; any other kind of block is left as it is.
        if (_g4082 == _g4077.ElseIfBlock) { _g4082 = _g4077.ElseBlock; }
    }

    public void Copyright_LorriVik_g4086(string indent, StringBuilder output, ref string trailingComment)
    {
        if (_prefixText.Length > 0) { output.Append(_prefixText); }
        // Namespace blocks do not start a new line, and a saved trailing comment is written once
        // and then cleared.
        if (_g4082 != _g4077.NamespaceBlock) { output.Append("\r\n" + indent); }

        if (trailingComment.Length > 0)
        {
            output.Append(" " + _g319.Copyright_LorriVik_g321 + trailingComment);
            trailingComment = "";
        }
    }

    /// <summary>
    /// For a switch over an enum, strips the type name from a case label, turns the label into the
    /// constant it stands for, and adds any extra case labels that _g4452 returns for it.
    /// </summary>
    public void _g4087(ref string line, StringBuilder output, List<string> lines, int lineIndex, ref bool openBraceAfterCase, out bool handled)
    {
        handled = false;

        if (_switchTypeName.Length > 0)
        {
            // Every qualified form of the type name is removed, for example "A.B.C.", then "B.C.",
            // then "C.", so the case label ends up bare.
            line = Copyright_LorriVik_g3591.Copyright_LorriVik_g3636(line, _switchTypeName + ".", "", true, true);

            int _indexOf = -1;
            while ((_indexOf = _switchTypeName.IndexOf('.', _indexOf + 1)) > -1)
            {
                if (App.Copyright_LorriVik_g46) return;

                string _extractFromRight = _switchTypeName.Substring(_indexOf + 1);
                line = Copyright_LorriVik_g3591.Copyright_LorriVik_g3636(line, _extractFromRight + ".", "", true, true);
            }

            int _colonIndex = _g937._g947(line, _g493._g498);

            // The condition is taken as the text after the case keyword, with the trailing colon
            // and spaces removed.
            string _lastSwitchCondition = line.Substring(_colonIndex + _g493._g498.Length).Trim().TrimEnd(':', ' ');
            if (_g2747._g2798(_lastSwitchCondition, out var _constant))
            {
                line = Copyright_LorriVik_g3591.Copyright_LorriVik_g3636(line, _lastSwitchCondition, _constant, true, true);
            }

            IReadOnlyList<string> _switchCaseStrs = _g4429._g4050._g4452(_switchTypeName, _lastSwitchCondition);
            if (_switchCaseStrs != null)
            {
                string _indent = Copyright_LorriVik_g3591._g3612(line);

                foreach (string _switchCaseStr in _switchCaseStrs)
                {
                    string _switchCaseSubexpr = _switchCaseStr;
                    if (_g2747._g2798(_switchCaseSubexpr, out var _parenthesesEnclosedSubexpr))
                    {
                        _switchCaseSubexpr = _parenthesesEnclosedSubexpr;
                    }
                    output.Append("\r\n" + _indent + _g493._g498 + " " + _switchCaseSubexpr + ":");
                }
            }

            handled = true;
            return;
        }

        if (IsStringSwitch)
        {
            string startKeyword;

            // The first case opens the chain with "if"; every later case closes the previous
            // branch with "}" and continues with "else if".
            if (_beforeFirstCase)
            {
                startKeyword = "if";
                _beforeFirstCase = false;
            }
            else
            {
                output.Append("\r\n" + Copyright_LorriVik_g4081 + "}");
                startKeyword = "else if";
            }

            int caseIndex = _g937._g947(line, _g493._g498);
            string caseValue = line.Substring(caseIndex + _g493._g498.Length).Trim().TrimEnd(':', ' ');
            line = Copyright_LorriVik_g4081 + startKeyword + " (" + _switchBlockString + " == " + caseValue;

            // Case labels that share one body are joined into the same condition with "||"; the
            // joined lines are marked "ignore".
            int nextIndex = lineIndex;
            while ((nextIndex = _g3309._g3359(lines, nextIndex + 1, true)) > -1 && Copyright_LorriVik_g3591._g3619(lines[nextIndex], 0, _g493._g498, true, true))
            {
                if (App.Copyright_LorriVik_g46) return;

                string nextCase = lines[nextIndex].Substring(_g937._g947(lines[nextIndex], _g493._g498) + _g493._g498.Length).Trim();
                _g319._g328(ref nextCase, out _);
                line = line + " || " + _switchBlockString + " == " + nextCase.TrimEnd(':', ' ');
                lines[nextIndex] = "ignore";
            }

            line = line + ")";
            openBraceAfterCase = true;

            // Braces around a case body are dropped, because the if/else chain has its own.
            int braceIndex = _g3309._g3359(lines, lineIndex + 1, true);
            if (braceIndex > -1 && Copyright_LorriVik_g3591._g3619(lines[braceIndex], 0, '{', true))
            {
                int closingBraceIndex = _g477._g483(lines, braceIndex);
                if (closingBraceIndex > -1)
                {
                    lines[braceIndex] = "ignore";
                    lines[closingBraceIndex] = "ignore";
                }
            }
        }
    }

    /// <summary>
    /// The default label of a switch rewritten as an if/else chain: the final "else", or a bare
    /// block when no case came before it.
    /// </summary>
    public void ConvertDefaultLabel(ref string line, StringBuilder output, ref bool openBraceAfterCase, out bool handled)
    {
        handled = false;

        if (IsStringSwitch)
        {
            if (_beforeFirstCase)
            {
                line = Copyright_LorriVik_g4081 + "{";
                handled = true;
            }
            else
            {
                output.Append("\r\n" + Copyright_LorriVik_g4081 + "}");
                line = Copyright_LorriVik_g4081 + _g493._g549;
                openBraceAfterCase = true;
            }
        }
    }

    /// <summary>
    /// Remembers the type of a switch expression so that _g4087 can rewrite its case labels; a type
    /// name found inside the arguments takes priority over the expression itself.
    /// </summary>
    public void _g4088(ref string line, string expression, List<string> codeLines, int lineIndex, ref int position, out bool handled)
    {
        handled = false;

        if (!_g3679._g3724(expression) && _g3679._g143(expression, out var _subexpr, out var _optArgs, out var _omParams, false, false))
        {
            if (_g3679._g3788(_subexpr) && _optArgs.Length > 0)
            {
                string _typeInPar = Copyright_LorriVik_g366._g372(_optArgs, 0);
                if (_g1399._g128(_typeInPar))
                {
                    _switchTypeName = _typeInPar;
                    return;
                }
            }
            else if (_g1399._g128(_subexpr) && !_g4429._g4050.Copyright_LorriVik_g4466(_subexpr))
            {
                _switchTypeName = _subexpr;
            }
        }

        // When switch on strings is not allowed, a switch on a string value, or one with a quoted
        // case label within the next two lines, becomes an if/else chain.
        bool onString = _g3679._g3724(expression);
        if (!Options.CurrentOptionSetForConversion.SwitchOnStrings && (onString || _g477._g484(codeLines, _g493._g498 + " \"", lineIndex + 1, false, false, out int stringCaseIndex) && stringCaseIndex <= lineIndex + 2))
        {
            IsStringSwitch = true;
            string outerIndent = Copyright_LorriVik_g3591._g3612(line);

            // A string expression that is not a plain name is evaluated once, into a temporary
            // declared on a line inserted after the switch line.
            if (onString && !_g2734._g2739(expression))
            {
                string tempName = _g3940._g3963;
                position += 1;
                codeLines.Insert(position, outerIndent + "string " + tempName + " = " + expression + ";");
                _switchBlockString = tempName;
            }
            else
            {
                _switchBlockString = expression;
            }

            _beforeFirstCase = true;
            _g3009._g3032(Copyright_LorriVik_g441.SwitchConvertedToIfElse);
            // The switch line itself becomes blank; the first case supplies the opening "if".
            line = Copyright_LorriVik_g3591._g3615;

            if (_g477._g484(codeLines, "{", position + 1, true, false, out int openBraceIndex))
            {
                int closingBraceIndex = _g477._g483(codeLines, openBraceIndex);

                // Case labels indented deeper than the switch move the body left by the
                // difference, so the chain lines up with the switch.
                if (closingBraceIndex > -1 && _g477._g484(codeLines, _g493._g498 + " ", openBraceIndex, false, false, out int firstCaseIndex))
                {
                    string caseIndent = Copyright_LorriVik_g3591._g3612(codeLines[firstCaseIndex]);
                    for (int i = openBraceIndex + 1; caseIndent.Length > outerIndent.Length && i < closingBraceIndex; i++)
                    {
                        if (codeLines[i].StartsWith(caseIndent)) codeLines[i] = outerIndent + codeLines[i].Substring(caseIndent.Length);
                    }
                }

                // The switch's opening brace goes; the block then waits for its closing brace.
                codeLines[openBraceIndex] = "ignore";
                _g4084();
            }

            handled = true;
        }
    }
}
