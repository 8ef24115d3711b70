// The namespace Copyright_LorriVik is declared only by a left-out copy, and nothing here uses it.
// using Copyright_LorriVik;
using System;

// One class with CSharpToJavaConverter/_g1507.cs and HelperFunctionsStringFormats.cs.
namespace CSharpToJavaConverter;

internal static partial class _g1507
{
    //------------------------------------------------------------------------------------------------
    private sealed partial class Copyright_LorriVik_g1516
    {
        /// <summary>
        /// Rewrites calls whose name is held in _g1517 throughout the line, choosing a renamed
        /// call, a helper call or a cast according to the argument's shape and type.
        /// </summary>
        public void ConvertCalls(ref string line)
        {
            int callIndex = -1;

            // Each match is searched for starting one past the previous one, with the last
            // argument set from !App._g28, and App._g62 ends the loop early. A match without a
            // closing bracket, or with an empty argument, is left as it is.
            while ((callIndex = _g3694._g3748(line, _g1517 + "(", callIndex + 1, !App._g28)) > -1)
            {
                if (App._g62)
                {
                    return;
                }

                int openParen = line.IndexOf('(', callIndex);
                int closeParen = Copyright_LorriVik_g386._g394(line, openParen);

                if (closeParen > -1)
                {
                    string argument = Copyright_LorriVik_g386._g392(line, openParen, closeParen);

                    if (argument.Length != 0)
                    {
                        // When _g3843 holds for the argument, only the name is swapped for _g1519
                        // and the argument list is kept.
                        if (Copyright_LorriVik_g3791._g3843(argument))
                        {
                            line = _g1008._g1010(line, callIndex, _g1517.Length, _g1519);
                        }
                        else
                        {
                            string replacement = "";
                            string[] arguments;

                            switch (_g1517)
                            {
                                case "Convert.ToByte":
                                case "Convert.ToSByte":
                                case "Convert.ToInt16":
                                case "Convert.ToInt32":
                                case "Convert.ToInt64":
                                case "Convert.ToUInt16":
                                case "Convert.ToUInt32":
                                case "Convert.ToUInt64":

                                    arguments = _g3694._g3744(argument, ',', false);

                                    // Two-argument integer conversions never get a cast. The name
                                    // is swapped when the second argument passes _g3846; otherwise
                                    // the call stays as written.
                                    if (arguments.Length == 2)
                                    {
                                        if (Copyright_LorriVik_g3791.Copyright_LorriVik_g3846(arguments[1]))
                                        {
                                            line = _g1008._g1010(line, callIndex, _g1517.Length, _g1519);
                                        }

                                        continue;
                                    }
                                    else
                                    {
                                        _g422 argumentType = Copyright_LorriVik_g3791._g3875(argument);

                                        // A single Double, Float or Decimal argument becomes a
                                        // call to the floating-point helper class, after the
                                        // helper is registered through _g4325. Unsigned targets
                                        // share the signed helper method, and a Decimal is first
                                        // turned into a double with doubleValue(). So
                                        // Convert.ToInt32(price) with a Decimal price becomes the
                                        // helper class name followed by
                                        // ".ToInt32(price.doubleValue())".
                                        if (argumentType == _g422.Double ||
                                            argumentType == _g422.Float ||
                                           argumentType == _g422.Decimal)
                                        {
                                            _g4317._g4325(Copyright_LorriVik_g4316.FloatingPointToIntegerHelper);

                                            string helperMethod = "";

                                            switch (_g1517)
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

                                            if (argumentType == _g422.Decimal)
                                            {
                                                line = _g1008._g1010(line, callIndex, 1 + closeParen - callIndex, DotNetToJavaHelperClasses.FloatingPointToIntegerHelperClassName + "." + helperMethod + "(" + argument + ".doubleValue())");
                                            }
                                            else
                                            {
                                                line = _g1008._g1010(line, callIndex, 1 + closeParen - callIndex, DotNetToJavaHelperClasses.FloatingPointToIntegerHelperClassName + "." + helperMethod + "(" + argument + ")");
                                            }

                                            continue;
                                        }
                                    }

                                    break;
                            }

                            // Every other case becomes a cast to _g1518, with the argument
                            // bracketed when _g3484 holds for it.
                            if (replacement.Length == 0)
                            {
                                if (_g3410._g3484(argument))
                                {
                                    replacement = "(" + _g1518 + ")(" + argument + ")";
                                }
                                else
                                {
                                    replacement = "(" + _g1518 + ")" + argument;
                                }
                            }

                            // A '.' after the call wraps the cast in one more bracket, because
                            // member access binds tighter than a cast. If _g3484 does not hold for
                            // s, Convert.ToInt32(s).ToString() becomes ((T)s).ToString(), where T
                            // is the text of _g1518.
                            if (closeParen > -1 && line.Length > closeParen + 1 && line[closeParen + 1] == '.')
                            {
                                replacement = "(" + replacement + ")";
                            }

                            line = _g1008._g1010(line, callIndex, 1 + closeParen - callIndex, replacement);
                        }
                    }
                }
            }
        }
    }
}
