/*
 * Rewrites .NET parse calls inside an expression string into Java-style calls, changing the string
 * passed by ref in place. CommonTranslations first maps every listed Type.Parse spelling to its
 * Java counterpart with plain replacements. It then scans calls to each name in _g1504 and
 * reorders their two arguments. Last, when a Java SE 8 or Android target is chosen, it rewrites
 * one-argument DateTime.Parse calls. Each scan can stop early on App.Cancelled, which leaves s
 * partly translated.
 */
using System.Collections.Generic;

/// <summary>
/// This class contains methods that perform syntax replacements needed for translation.
/// </summary>
internal static partial class ExpressionTranslator
{
    private static void CommonTranslations(ref string s)
    {
        // Every literal pattern below contains a dot, so a string without one is returned
        // unchanged.
        if (s.IndexOf('.') == -1)
        {
            return;
        }

        // Type.Parse: Boolean
        s = s.Replace("bool.Parse", "Boolean.parseBoolean", true, true);
        s = s.Replace("boolean.Parse", "Boolean.parseBoolean", true, true);
        s = s.Replace("Boolean.Parse", "Boolean.parseBoolean", true, true);
        s = s.Replace("System.Boolean.Parse", "Boolean.parseBoolean", true, true);

        // Type.Parse: integer
        s = s.Replace("byte.Parse", "Byte.parseByte", true, true);
        s = s.Replace("Byte.Parse", "Byte.parseByte", true, true);
        s = s.Replace("System.Byte.Parse", "Byte.parseByte", true, true);
        s = s.Replace("sbyte.Parse", "SByte.parseSByte", true, true);
        s = s.Replace("SByte.Parse", "SByte.parseSByte", true, true);
        s = s.Replace("System.SByte.Parse", "SByte.parseSByte", true, true);
        s = s.Replace("int.Parse", "Integer.parseInt", true, true);
        s = s.Replace("Int32.Parse", "Integer.parseInt", true, true);
        s = s.Replace("System.Int32.Parse", "Integer.parseInt", true, true);
        s = s.Replace("uint.Parse", "UInteger.parseUInt", true, true);
        s = s.Replace("UInt32.Parse", "UInteger.parseUInt", true, true);
        s = s.Replace("System.UInt32.Parse", "UInteger.parseUInt", true, true);
        s = s.Replace("long.Parse", "Long.parseLong", true, true);
        s = s.Replace("Int64.Parse", "Long.parseLong", true, true);
        s = s.Replace("System.Int64.Parse", "Long.parseLong", true, true);
        s = s.Replace("ulong.Parse", "ULong.parseULong", true, true);
        s = s.Replace("UInt64.Parse", "ULong.parseULong", true, true);
        s = s.Replace("System.UInt64.Parse", "ULong.parseULong", true, true);
        s = s.Replace("short.Parse", "Short.parseShort", true, true);
        s = s.Replace("Int16.Parse", "Short.parseShort", true, true);
        s = s.Replace("System.Int16.Parse", "Short.parseShort", true, true);
        s = s.Replace("ushort.Parse", "UShort.parseUShort", true, true);
        s = s.Replace("UInt16.Parse", "UShort.parseUShort", true, true);
        s = s.Replace("System.UInt16.Parse", "UShort.parseUShort", true, true);

        // Type.Parse: floating point
        s = s.Replace("float.Parse", "Float.parseFloat", true, true);
        s = s.Replace("Single.Parse", "Float.parseFloat", true, true);
        s = s.Replace("System.Single.Parse", "Float.parseFloat", true, true);
        s = s.Replace("double.Parse", "Double.parseDouble", true, true);
        s = s.Replace("Double.Parse", "Double.parseDouble", true, true);
        s = s.Replace("System.Double.Parse", "Double.parseDouble", true, true);

        int methodStartIndex;
        // Each search resumes one character past the last match so the same call, still at that
        // position after a rewrite, is not found again.
        foreach (string methodName in _g1504)
        {
            methodStartIndex = -1;
            while ((methodStartIndex = s.IndexOf(methodName + "(", methodStartIndex + 1, true)) > -1)
            {
                if (App.Cancelled)
                {
                    return;
                }

                // The Remove arithmetic below treats argumentsEndIndex as the closing parenthesis,
                // so only the text strictly between the parentheses is replaced; for "M(a, b)"
                // with '(' at 1 and ')' at 6, characters 2 to 5 ("a, b") are swapped.
                int argumentsStartIndex = s.IndexOf('(', methodStartIndex);
                int argumentsEndIndex = StringHelper.FindEndOfParenthesizedExpression(s, argumentsStartIndex);

                if (argumentsEndIndex > -1)
                {
                    string arguments = StringHelper.Substring(s, argumentsStartIndex, argumentsEndIndex);
                    if (arguments.Length > 0)
                    {
                        // Only calls with exactly two arguments are rewritten; one argument or
                        // three or more are left as they are.
                        string[] argumentArray = arguments.Split(',', false);
                        if (argumentArray.Length == 2)
                        {
                            if (argumentArray[1].Contains("NumberStyles"))
                            {
                                string numberStyle = argumentArray[1].Trim();
                                if (numberStyle == "System.Globalization.NumberStyles.HexNumber" ||
                                    numberStyle == "NumberStyles.HexNumber")
                                {
                                    // A hexadecimal style becomes radix 16, so "(x,
                                    // NumberStyles.HexNumber)" becomes "(x, 16)"; any other
                                    // NumberStyles value leaves the call untouched.
                                    arguments = argumentArray[0].Trim() + ", 16";
                                    s = s.Remove(argumentsStartIndex + 1, argumentsEndIndex - argumentsStartIndex - 1).Insert(argumentsStartIndex + 1, arguments);
                                }
                            }
                            else if (!arguments.Contains("DateTimeStyles"))
                            {
                                // Any other two-argument call, unless it mentions DateTimeStyles,
                                // has its arguments wrapped and swapped, so "(text, provider)"
                                // becomes "(String.Format(provider, text))".
                                s = s.Remove(argumentsStartIndex + 1, argumentsEndIndex - argumentsStartIndex - 1).Insert(argumentsStartIndex + 1, "String.Format(" + argumentArray[1].Trim() + ", " + argumentArray[0].Trim() + ")");
                            }
                        }
                    }
                }
            }
        }

        // DateTime.Parse
        if (Options.TargetAPI.JavaSEv8 || Options.TargetAPI.AndroidAPB26)
        {
            // Target-specific spellings are first folded back to DateTime.Parse so the single loop
            // below handles both targets; Java SE 8 wins if both flags are set.
            if (Options.TargetAPI.JavaSEv8)
            {
                s = s.Replace("java.time.LocalDateTime.Parse", "DateTime.Parse", true, true);
            }
            else if (Options.TargetAPI.AndroidAPB26)
            {
                s = s.Replace("java.util.Date.Parse", "DateTime.Parse", true, true);
            }

            methodStartIndex = -1;
            while ((methodStartIndex = s.IndexOf("DateTime.Parse(", methodStartIndex + 1, true)) > -1)
            {
                if (App.Cancelled)
                {
                    return;
                }

                int argumentsStartIndex = s.IndexOf('(', methodStartIndex);
                int argumentsEndIndex = StringHelper.FindEndOfParenthesizedExpression(s, argumentsStartIndex);

                if (argumentsEndIndex > -1)
                {
                    string arguments = StringHelper.Substring(s, argumentsStartIndex, argumentsEndIndex);
                    // Only single-argument calls are converted; calls that pass a format or
                    // provider are kept as written.
                    if (arguments.Length > 0 && arguments.Split(',', false).Length == 1)
                    {
                        if (Options.TargetAPI.JavaSEv8)
                        {
                            // The whole call, from the method name through its closing
                            // parenthesis, is replaced with the Java SE 8 form.
                            s = s.Remove(methodStartIndex, argumentsEndIndex + 1 - methodStartIndex).Insert(methodStartIndex, "java.time.LocalDateTime.parse(" + arguments + ")");
                        }
                        else if (Options.TargetAPI.AndroidAPB26)
                        {
                            // For Android the parsed value is wrapped in a new java.util.Date
                            // instead.
                            s = s.Remove(methodStartIndex, argumentsEndIndex + 1 - methodStartIndex).Insert(methodStartIndex, "new java.util.Date(java.util.Date.parse(" + arguments + "))");
                        }
                    }
                }
            }
        }
    }
}
