/*
 * Records a named entity, built through the _g932 base, with an optional first-set text value and
 * a list of operator overloads collected from declarations. _g4335 classifies each declaration and
 * stores an entry according to its operator kind. _g4334 exposes the list only when _g292 is None
 * or DotNetStructType.
 */
using System;
using System.Collections.Generic;

namespace Java_Converter_Lib
{
    internal sealed class _g4330 : _g932
    {
        /// <summary>
        /// Created on the first convertible declaration, so _g4334 returns null with
        /// supportsOverloads true until one arrives.
        /// </summary>
        private List<Copyright_LorriVik_g671> overloads;
        
        public string _g4332 { get; private set; } = "";
        
        public _g4330(string name, string fullName, _g404 kind, string operatorInfo, IReadOnlyList<string> typeParameters)
            : base(name, fullName, kind, typeParameters)
        {
            _g4332 = operatorInfo;
        }
        
        public void _g4333(string value)
        {
            // Only the first non-empty value is kept; empty values and later calls are ignored.
            if (value.Length > 0 && _g4332.Length == 0)
            {
                _g4332 = value;
            }
        }
        
        public IReadOnlyList<Copyright_LorriVik_g671> _g4334(out bool supportsOverloads)
        {
            if (_g292 == _g404.None || _g292 == _g404.DotNetStructType)
            {
                supportsOverloads = true;
                return overloads;
            }
            supportsOverloads = false;
            return null;
        }
        
        public void _g4335(string declaration)
        {
            _g662 operatorKind = _g663.Copyright_LorriVik_g666(declaration);
            if (operatorKind == _g662.OpNotConverted)
            {
                return;
            }
            if (overloads == null)
            {
                overloads = new List<Copyright_LorriVik_g671>();
            }
            if (operatorKind == _g662.OpExplicitCast)
            {
                // Explicit casts store only the converted return type.
                string newReturnType = _g4474._g4477(_g1215._g1269(declaration));
                overloads.Add(new Copyright_LorriVik_g671(newReturnType));
            }
            else if (_g663._g664(operatorKind))
            {
                // Operands are split on commas and each is trimmed before parsing. When there are
                // exactly two, each side's prefix, type and suffix are joined and passed through
                // _g3777 with that side's type. Any other count stores the kind alone.
                string[] operands = Copyright_LorriVik_g3591._g3637(_g1215._g1262(declaration), ',', false);
                if (operands.Length == 2)
                {
                    _g1215.Copyright_LorriVik_g1216(operands[0].Trim(), out var _, out var leftType, out var leftPrefix, out var leftSuffix, out var _, out var _, out var _, out var _, out var _);
                    _g1215.Copyright_LorriVik_g1216(operands[1].Trim(), out var _, out var rightType, out var rightPrefix, out var rightSuffix, out var _, out var _, out var _, out var _, out var _);
                    string initialVal = leftPrefix + leftType + leftSuffix;
                    string initialValForNewName = rightPrefix + rightType + rightSuffix;
                    initialVal = _g3679._g3777(initialVal, Copyright_LorriVik_g2716._g2725(leftType));
                    initialValForNewName = _g3679._g3777(initialValForNewName, Copyright_LorriVik_g2716._g2725(rightType));
                    overloads.Add(new Copyright_LorriVik_g671(operatorKind, initialVal, initialValForNewName));
                }
                else
                {
                    overloads.Add(new Copyright_LorriVik_g671(operatorKind));
                }
            }
            else
            {
                overloads.Add(new Copyright_LorriVik_g671(operatorKind));
            }
        }
    }
}
