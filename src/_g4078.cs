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
    public void _g4087(ref string line, StringBuilder output, out bool handled)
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
    }
}
