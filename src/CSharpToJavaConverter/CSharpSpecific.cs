/*
 * Rewrites fragments of C# source text, and of Visual Basic where App.IsVBasic holds, into Java by
 * editing a string passed by ref. Most methods follow the same pattern. They find a pattern with
 * the CSharpGeneralMethods search helpers and locate the bracket spans with
 * CSharpSupportingMethods. They split the arguments on commas and splice replacement text back
 * into the string. When a call can't be mapped, CommentProvider attaches a note to the previous
 * line instead. Format literals go through CleanUpStringFormat, which turns .NET composite
 * placeholders into Java printf specifiers for the print, printf and String.format rewrites. Loops
 * check App.BeingCanceled and return early, and some conversions also record imports or helper
 * classes, or write statements into a list owned by the caller.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;

#nullable disable

namespace CSharpToJavaConverter
{
    internal static partial class CSharpSpecific
    {
        /// <summary>
        /// Rewrites a call to typeName into packagePart.print or packagePart.printf, returning true
        /// only when the text was changed. Every rejected shape returns false and leaves output
        /// untouched. For example, with name W and package P, "W(x)" becomes "P.print(x)", while
        /// "W(\"{0}\", n)" becomes "P.printf(...)" with its literal converted by
        /// CleanUpStringFormat.
        /// </summary>
        private static bool ConvertTypeInitializer(ref string output, string typeName, string packagePart)
        {
            int typeNameIndex = CSharpGeneralMethods.IndexOfAny(output, typeName, 0, !App.IsVBasic);
            if (typeNameIndex > -1)
            {
                // The arrow checks let the call sit at the start of a lambda body, as in "x ->
                // W(x)", where the name does not begin the output.
                if (!CSharpGeneralMethods.StartsWith(output, 0, typeName, true, false, !App.IsVBasic) && !CSharpGeneralMethods.EndsWith(output, typeNameIndex - 1, "->", true, true, true) && !CSharpGeneralMethods.EndsWith(output, typeNameIndex - 1, "=>", true, true, true))
                {
                    return false;
                }
                // Only the call form is converted; a bare reference to the name falls through to
                // the final false.
                if (CSharpGeneralMethods.CharAt(output, typeNameIndex + typeName.Length) == '(')
                {
                    int startOfArguments = output.IndexOf('(', typeNameIndex);
                    string arguments = CSharpSupportingMethods.GetArguments(output, startOfArguments);
                    // An empty argument list is rejected here, so a call with no arguments keeps
                    // its original name.
                    if (arguments.Length == 0)
                    {
                        return false;
                    }

                    String[] argumentList3 = CSharpGeneralMethods.Split(arguments, ',', false);
                    // A single argument carries no format to translate, so only the name is
                    // swapped and the argument text stays exactly as written.
                    if (argumentList3.Length == 1)
                    {
                        output = StringUtility.Replace(output, typeNameIndex, typeName.Length, packagePart + ".print");
                        return true;
                    }
                    else
                    {
                        String tempVar11 = argumentList3[0].Trim();
                        // With several arguments, the first must be a plain quoted literal. A
                        // format held in a variable or built by concatenation can't be rewritten,
                        // so the call is left unchanged.
                        if (!StringUtility.StartsWith(tempVar11, "\"") || !StringUtility.EndsWith(tempVar11, "\""))
                        {
                            return false;
                        }

                        String formatString = CSharpSpecific.CleanUpStringFormat(tempVar11);

                        // GetEndOfArguments returns -1 when no balanced closing parenthesis is
                        // found, and the method stops before making any edit.
                        if (CSharpSupportingMethods.GetEndOfArguments(output, startOfArguments) == -1)
                        {
                            return false;
                        }

                        // The literal follows the call name in the text, so rewriting it first
                        // leaves typeNameIndex still pointing at the name for the rename on the
                        // next line.
                        output = CSharpGeneralMethods.ReplaceLiteral(output, tempVar11, formatString, false, false, true);
                        output = StringUtility.Replace(output, typeNameIndex, typeName.Length, packagePart + ".printf");
                        return true;
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Works like ConvertTypeInitializer but targets the line-ending form. A call with no
        /// arguments or one argument becomes packagePart.println. A formatted call becomes
        /// packagePart.printf with a line break appended to its format literal. For example, "W()"
        /// becomes "P.println()".
        /// </summary>
        private static bool ConvertTypeInitializerWithNewLine(ref String output, String typeName, String packagePart)
        {
            int typeNameIndex = CSharpGeneralMethods.IndexOfAny(output, typeName, 0, !App.IsVBasic);
            if (typeNameIndex > -1)
            {
                if (!CSharpGeneralMethods.StartsWith(output, 0, typeName, true, false, true) && CSharpGeneralMethods.EndsWith(output, typeNameIndex - 1, "->", true, true, true) && CSharpGeneralMethods.EndsWith(output, typeNameIndex - 1, "=>", true, true, true))
                {
                    return false;
                }

                if (CSharpGeneralMethods.CharAt(output, typeNameIndex + typeName.Length) == '(')
                {
                    int startOfArguments = output.IndexOf('(', typeNameIndex);
                    String arguments = CSharpSupportingMethods.GetArguments(output, startOfArguments);
                    // Unlike ConvertTypeInitializer, an empty argument list is accepted here,
                    // because println with no arguments still writes a line end.
                    if (arguments.Length == 0)
                    {
                        output = StringUtility.Replace(output, typeNameIndex, typeName.Length, packagePart + ".println");
                        return true;
                    }

                    String[] argumentList2 = CSharpGeneralMethods.Split(arguments, ',', false);
                    if (argumentList2.Length == 1)
                    {
                        output = StringUtility.Replace(output, typeNameIndex, typeName.Length, packagePart + ".println");
                        return true;
                    }
                    else
                    {
                        String tempVar14 = argumentList2[0].Trim();
                        // As in the print variant, the first of several arguments must be a quoted
                        // literal, or the call is left alone.
                        if (!StringUtility.StartsWith(tempVar14, "\"") || !StringUtility.EndsWith(tempVar14, "\""))
                        {
                            return false;
                        }

                        String formatString = CSharpSpecific.CleanUpStringFormat(tempVar14);

                        if (CSharpSupportingMethods.GetEndOfArguments(output, startOfArguments) == -1)
                        {
                            return false;
                        }

                        // Appends a Java string concatenation to the converted literal, so
                        // "\"abc\"" becomes "\"abc\" + \"\\r\\n\"". The line break then comes from
                        // the format itself, since the call is switched to printf rather than
                        // println.
                        formatString += " + \"\\r\\n\"";

                        output = CSharpGeneralMethods.ReplaceLiteral(output, tempVar14, formatString, false, false, true);
                        output = StringUtility.Replace(output, typeNameIndex, typeName.Length, packagePart + ".printf");
                        return true;
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Converts String.Compare calls to Java compareTo or compareToIgnoreCase. Only the
        /// three-argument form qualifies: its first argument must not be the literal null, and its
        /// third must be true, Ordinal or OrdinalIgnoreCase, bare or System-qualified. Every other
        /// argument count or comparison mode gets a StringCompareNotConverted note on the previous
        /// line and stays as written.
        /// </summary>
        private static void CompareToConversion(ref string output)
        {
            // Both qualified spellings are first normalized to String.Compare, so the search below
            // needs only one pattern. The lowercase string keyword exists only in C#, hence the
            // App.IsCSharp guard.
            output = CSharpGeneralMethods.ReplaceAll(output, "System.String.Compare", "String.Compare", true, true);
            if (App.IsCSharp)
            {
                output = CSharpGeneralMethods.ReplaceAll(output, "string.Compare", "String.Compare", true, true);
            }

            int matchStart = -1;
            // Each search resumes one character past the last match. A replacement only rewrites
            // text from matchStart onward, so earlier text is never scanned again.
            while ((matchStart = CSharpGeneralMethods.IndexOfAny(output, "String.Compare", matchStart + 1, true)) > -1)
            {
                if (App.BeingCanceled)
                {
                    return;
                }

                // Requiring '(' right after the name also keeps String.CompareOrdinal out, since
                // its next character is 'O'.
                if (CSharpGeneralMethods.CharAt(output, matchStart + "String.Compare".Length) == '(')
                {
                    int startOfArguments = output.IndexOf('(', matchStart);
                    int endOfArguments = CSharpSupportingMethods.GetEndOfArguments(output, startOfArguments);

                    String argumentString = CSharpSupportingMethods.GetArguments(output, startOfArguments, endOfArguments);

                    if (argumentString.Length > 0)
                    {
                        String[] argumentList = CSharpGeneralMethods.Split(argumentString, ',', false);

                        // The two-argument form is not rewritten; the note flags it for manual
                        // conversion.
                        if (argumentList.Length == 2)
                        {
                            CommentProvider.AddCommentToPreviousLine(CommentKind.StringCompareNotConverted);
                        }
                        else if (argumentList.Length == 3)
                        {
                            // A literal null as the first argument would turn into
                            // "null.compareTo(...)", so that case only gets a note.
                            if (argumentList[0].Trim() != "null")
                            {
                                if (argumentList[2].Trim() == "true" || argumentList[2].Trim() == "StringComparison.OrdinalIgnoreCase" || argumentList[2].Trim() == "System.StringComparison.OrdinalIgnoreCase")
                                {
                                    // The replaced span runs from matchStart through the closing
                                    // parenthesis, which is why its length is (1 + endOfArguments)
                                    // - matchStart. For example, in "String.Compare(a, b, true)"
                                    // at matchStart 0 the ')' is at 25, so 26 characters become
                                    // "a.compareToIgnoreCase(b)".
                                    output = StringUtility.Replace(output, matchStart, ((1 + endOfArguments) - matchStart), argumentList[0].Trim() + ".compareToIgnoreCase(" + argumentList[1].Trim() + ")");
                                }
                                else if (argumentList[2].Trim() == "StringComparison.Ordinal" || argumentList[2].Trim() == "System.StringComparison.Ordinal")
                                {
                                    // Ordinal comparison maps to the case-sensitive compareTo,
                                    // with the first argument as receiver and the second as its
                                    // argument.
                                    output = StringUtility.Replace(output, matchStart, ((1 + endOfArguments) - matchStart), argumentList[0].Trim() + ".compareTo(" + argumentList[1].Trim() + ")");
                                }
                                else
                                {
                                    CommentProvider.AddCommentToPreviousLine(CommentKind.StringCompareNotConverted);
                                }
                            }
                            else
                            {
                                CommentProvider.AddCommentToPreviousLine(CommentKind.StringCompareNotConverted);
                            }
                        }
                        else
                        {
                            CommentProvider.AddCommentToPreviousLine(CommentKind.StringCompareNotConverted);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Turns two-argument String.CompareOrdinal(a, b) into a.compareTo(b). Unlike
        /// CompareToConversion, calls it can't map are left as written without a note.
        /// </summary>
        private static void CompareOrdinalConversion(ref string output)
        {
            output = CSharpGeneralMethods.ReplaceAll(output, "System.String.CompareOrdinal", "String.CompareOrdinal", true, true);
            if (App.IsCSharp)
            {
                output = CSharpGeneralMethods.ReplaceAll(output, "string.CompareOrdinal", "String.CompareOrdinal", true, true);
            }

            int matchStart = -1;
            // The pattern is the longer name, so the String.Compare loop in CompareToConversion
            // and this loop never claim the same call.
            while ((matchStart = CSharpGeneralMethods.IndexOfAny(output, "String.CompareOrdinal", matchStart + 1, true)) > -1)
            {
                if (App.BeingCanceled)
                {
                    return;
                }

                if (CSharpGeneralMethods.CharAt(output, matchStart + "String.CompareOrdinal".Length) == '(')
                {
                    int startOfArguments = output.IndexOf('(', matchStart);
                    int endOfArguments = CSharpSupportingMethods.GetEndOfArguments(output, startOfArguments);

                    String argumentString = CSharpSupportingMethods.GetArguments(output, startOfArguments, endOfArguments);
                    if (argumentString.Length > 0)
                    {
                        String[] argumentList = CSharpGeneralMethods.Split(argumentString, ',', false);
                        if (argumentList.Length == 2)
                        {
                            // A literal null first argument would become the receiver of
                            // compareTo, so that call is skipped.
                            if (argumentList[0].Trim() != "null")
                            {
                                output = StringUtility.Replace(output, matchStart, ((1 + endOfArguments) - matchStart), argumentList[0].Trim() + ".compareTo(" + argumentList[1].Trim() + ")");
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Rewrites .NET formatting into Java String.format in two passes whose order matters. The
        /// first pass turns x.ToString("fmt") and x.ToString("fmt", p) into String.Format calls
        /// with a "{0:fmt}" placeholder. The second pass finds those new calls together with the
        /// source's own String.Format calls and converts their format literals through
        /// CleanUpStringFormat. A final rename lowercases any String.Format still left in the text.
        /// </summary>
        private static void FormatConversion(ref String output)
        {
            output = CSharpGeneralMethods.ReplaceAll(output, "System.String.Format", "String.Format", true, true);
            if (App.IsCSharp)
            {
                output = CSharpGeneralMethods.ReplaceAll(output, "string.Format", "String.Format", true, true);
            }

            int matchStart = -1;

            // Occurrences of ".ToString(" with no arguments, unbalanced parentheses or no
            // identifiable receiver are skipped with continue, and the scan moves on.
            while ((matchStart = CSharpGeneralMethods.IndexOfSymbol(output, ".ToString(", matchStart + 1, false, true)) > -1)
            {
                if (App.BeingCanceled)
                {
                    return;
                }

                int startOfArguments = output.IndexOf('(', matchStart);
                int endOfArguments = CSharpSupportingMethods.GetEndOfArguments(output, startOfArguments);
                if (endOfArguments <= -1)
                {
                    continue;
                }
                String argumentString = CSharpSupportingMethods.GetArguments(output, startOfArguments, endOfArguments);
                if (argumentString.Length <= 0)
                {
                    continue;
                }
                // The receiver is the expression just before ".ToString(", taken by scanning
                // backward from matchStart.
                String argument = ExpressionMethods.GetTextOfPreviousArgument(output, matchStart, PerformChecks.None);
                if (argument.Length <= 0)
                {
                    continue;
                }
                // The receiver's start is found before its outer brackets are stripped, so the
                // replaced span covers the full original text, brackets included.
                int previousArgumentStart = StringUtility.LastIndexOf(output, argument, matchStart);
                argument = ExpressionMethods.RemoveOuterBrackets(argument);
                String format = "";
                String[] argumentList = CSharpGeneralMethods.Split(argumentString, ',', false);
                String formatSpecifier = argumentList[0].Trim();
                // Only calls with one or two arguments whose first is a string literal qualify; a
                // ToString call with a computed format is left alone.
                if (!(argumentList.Length < 3 && IsCSharpString(formatSpecifier)))
                {
                    continue;
                }

                // Substring drops the literal's surrounding quotes. For example, "\"F2\"" yields
                // "\"{0:F2}\"", so d.ToString("F2") becomes String.Format("{0:F2}", d).
                String javaStringWithFormat = "\"{0:" + formatSpecifier.Substring(1, formatSpecifier.Length - 1 - 1) + "}\"";
                if (argumentList.Length == 2)
                {
                    // A second argument is placed before the format string, giving
                    // String.Format(p, "{0:fmt}", x). The second pass handles this shape by trying
                    // the second argument as the format.
                    format = argumentList[1].Trim() + ", " + javaStringWithFormat;
                }
                else if (argumentList.Length == 1)
                {
                    format = javaStringWithFormat;
                }

                // The span replaced runs from the receiver's start through the ToString closing
                // parenthesis, so the whole call expression is swapped for the String.Format call.
                output = StringUtility.Replace(output, previousArgumentStart, ((1 + endOfArguments) - previousArgumentStart), "String.Format(" + format + ", " + argument + ")");
            }

            // Reset so that the second pass rescans from the start, including the calls the first
            // pass just created.
            matchStart = -1;
            while ((matchStart = CSharpGeneralMethods.IndexOfAny(output, "String.Format", matchStart + 1, true)) > -1)
            {
                if (App.BeingCanceled)
                {
                    return;
                }

                if (CSharpGeneralMethods.CharAt(output, matchStart + "String.Format".Length) == '(')
                {
                    int startOfArguments = output.IndexOf('(', matchStart);

                    String arguments = CSharpSupportingMethods.GetArguments(output, startOfArguments);

                    if (arguments.Length == 0)
                    {
                        continue;
                    }

                    String[] argumentList = CSharpGeneralMethods.Split(arguments, ',', false);

                    // With a single argument there are no placeholders to fill, so only the method
                    // name is lowercased.
                    if (argumentList.Length == 1)
                    {
                        output = StringUtility.Replace(output, matchStart, "String.Format".Length, "String.format");
                        continue;
                    }

                    String formatString = argumentList[0].Trim();

                    // The format must be a quoted literal containing at least one '{' and one '}'.
                    // Otherwise, when there are three or more arguments, the second argument is
                    // tried, matching the provider-first shape. Calls that still don't fit are
                    // skipped here and only get renamed by the final ReplaceAll.
                    if (!StringUtility.StartsWith(formatString, "\"") || !StringUtility.EndsWith(formatString, "\"") || formatString.IndexOf('{') == -1 || formatString.IndexOf('}') == -1)
                    {
                        if (argumentList.Length <= 2)
                        {
                            continue;
                        }

                        formatString = argumentList[1].Trim();

                        if (!StringUtility.StartsWith(formatString, "\"") || !StringUtility.EndsWith(formatString, "\"") || formatString.IndexOf('{') == -1 || formatString.IndexOf('}') == -1)
                        {
                            continue;
                        }
                    }

                    // An unbalanced call ends the whole method, so in that case the closing
                    // ReplaceAll is not reached.
                    if (CSharpSupportingMethods.GetEndOfArguments(output, startOfArguments) == -1)
                    {
                        return;
                    }

                    String newFormatString = CSharpSpecific.CleanUpStringFormat(formatString);
                    // The literal follows the method name, so rewriting it first leaves matchStart
                    // on the name for the rename that follows.
                    output = CSharpGeneralMethods.ReplaceLiteral(output, formatString, newFormatString, false, false, true);

                    output = StringUtility.Replace(output, matchStart, "String.Format".Length, "String.format");
                }
            }

            // Lowercases every String.Format the loop skipped, such as calls whose format was not
            // a literal with braces.
            output = CSharpGeneralMethods.ReplaceAll(output, "String.Format", "String.format", true, true);
        }
        /// <summary>
        /// Converts a quoted .NET composite format literal into a quoted Java format literal. It
        /// returns "" when the input isn't wrapped in double quotes or the conversion is canceled.
        /// Percent signs are doubled first so literal '%' text survives Java formatting; for
        /// example, "50%" becomes "50%%". Each placeholder is split by FormatPlaceholderParser into
        /// position, alignment, widths and specifier, then rebuilt as a Java specifier.
        /// Placeholders with an unknown specifier stay as written, with a note on the previous
        /// line.
        /// </summary>
        private static String CleanUpStringFormat(String formatString)
        {

            String newString = formatString.Replace("%", "%%");

            if (StringUtility.StartsWith(newString, "\"") && StringUtility.EndsWith(newString, "\""))
            {
                // The quotes are removed so brace positions refer only to the literal's content;
                // they are put back at the end.
                newString = newString.Substring(1, newString.Length - 2);
            }
            else
            {
                return "";
            }

            int openBracePosition = -1;
            while ((openBracePosition = newString.IndexOf('{', openBracePosition + 1)) > -1)
            {
                if (App.BeingCanceled)
                {
                    return "";
                }

                // "{{" is an escaped brace in .NET. Removing the second brace leaves a single '{',
                // which Java prints literally, and the next search starts past it so it isn't read
                // as a placeholder.
                if (newString[openBracePosition + 1] == '{')
                {
                    newString = newString.Remove(openBracePosition + 1, 1);
                    continue;
                }

                // The end of the placeholder is found with the same bracket matching used for
                // argument lists.
                int endOfPlaceholder = CSharpSupportingMethods.GetEndOfArguments(newString, openBracePosition);
                if (endOfPlaceholder == -1)
                {
                    // When no closing brace or no content is found, the method returns the text as
                    // converted so far, without processing later placeholders.
                    return newString;
                }

                String placeholderContent = CSharpSupportingMethods.GetTextOfPlaceholder(newString, openBracePosition, endOfPlaceholder);
                if (placeholderContent.Length == 0)
                {
                    return newString;
                }

                String originalPlaceholderContent = placeholderContent;

                FormatPlaceholderParser.GetPlaceholderComponents(placeholderContent, out bool unrecognizedFormatSpecifier, out int argumentPosition, out String integerPlaceholders, out String decimalPlaceholders, out bool leftAlignment, out char formatSpecifier);

                char newFormatSpecifier;
                switch (formatSpecifier)
                {
                    // (char)0 means the parser found no specifier, which maps to Java's general %s
                    // conversion.
                    case ((char)0):
                        newFormatSpecifier = 's';
                        break;
                    case 'D':
                    case 'd':
                        newFormatSpecifier = 'd';
                        break;
                    case 'F':
                    case 'f':
                        newFormatSpecifier = 'f';
                        break;
                    // Lowercase g maps to %s, while uppercase G maps to %S, Java's upper-casing
                    // string conversion.
                    case 'g':
                        newFormatSpecifier = 's';
                        break;
                    case 'G':
                        newFormatSpecifier = 'S';
                        break;
                    case 'E':
                        newFormatSpecifier = 'E';
                        break;
                    case 'e':
                        newFormatSpecifier = 'e';
                        break;
                    case 'X':
                        newFormatSpecifier = 'X';
                        break;
                    case 'x':
                        newFormatSpecifier = 'x';
                        break;
                    // Any specifier not listed, such as N or C, is flagged as unrecognized and
                    // left in its .NET form.
                    default:
                        newFormatSpecifier = (char)0;
                        unrecognizedFormatSpecifier = true;
                        break;
                }
                if (unrecognizedFormatSpecifier)
                {
                    // The placeholder stays in .NET form, and the loop resumes just past its '{'.
                    CommentProvider.AddCommentToPreviousLine(CommentKind.FormatSpecifierIsNotConverted, originalPlaceholderContent);
                }
                else
                {
                    String newPlaceholderContent = "%";
                    if (argumentPosition > -1)
                    {
                        // Java explicit argument indexes start at 1 while .NET positions start at
                        // 0, so {0} refers to %1$.
                        int javaArgumentPosition = (argumentPosition + 1);
                        newPlaceholderContent = (newPlaceholderContent + javaArgumentPosition.ToString() + "$");
                    }
                    if (leftAlignment)
                    {
                        newPlaceholderContent = newPlaceholderContent + "-";
                    }
                    switch (newFormatSpecifier)
                    {
                        case 'd':
                        case 'x':
                        case 'X':
                            // For integer conversions, an integer part of "0" with digits after it
                            // becomes a zero-padded width. For example, integer "0" with decimal
                            // "4" becomes "04", giving "%04d". A lone "0" with no decimals is
                            // dropped, because Java's d, x and X conversions take no precision.
                            if (integerPlaceholders == "0")
                            {
                                if (decimalPlaceholders.Length > 0)
                                {
                                    integerPlaceholders = "0" + decimalPlaceholders;
                                    decimalPlaceholders = "";
                                }
                                else
                                {
                                    integerPlaceholders = "";
                                }
                            }
                            break;
                        default:
                            break;
                    }
                    newPlaceholderContent = newPlaceholderContent + integerPlaceholders;
                    if (decimalPlaceholders.Length > 0)
                    {
                        newPlaceholderContent = newPlaceholderContent + "." + decimalPlaceholders;
                    }
                    // The conversion letter always comes last. For example, position 0, left
                    // alignment, integer part "8", no decimals and specifier 'd' build "%1$-8d".
                    newPlaceholderContent = newPlaceholderContent + newFormatSpecifier;

                    // The span replaced runs from '{' through its matching '}'. The new text holds
                    // no '{', so the next search, starting one past openBracePosition, finds the
                    // following placeholder.
                    newString = StringUtility.Replace(newString, openBracePosition, ((1 + endOfPlaceholder) - openBracePosition), newPlaceholderContent);
                }
            }

            // "}}" escapes become a single '}' only after all placeholders are processed, and then
            // the quotes stripped earlier are restored.
            newString = newString.Replace("}}", "}");
            newString = "\"" + newString + "\"";

            return newString;
        }
        /// <summary>
        /// Rewrites System.Nullable&lt;T&gt; according to the Java settings. With
        /// primitive-to-object conversion on and a wrapper known for T, the whole generic becomes
        /// that wrapper. Otherwise, with Optional enabled, only "System.Nullable" is renamed to
        /// java.util.Optional, keeping "&lt;T&gt;", and an Optional import is recorded. In every
        /// other case the generic is replaced by T alone.
        /// </summary>
        public static void ConvertTupleToMapEntry(ref String output)
        {
            int matchStart = -1;
            while ((matchStart = CSharpGeneralMethods.IndexOfAny(output, "System.Nullable<", matchStart + 1, true)) > -1)
            {
                if (App.BeingCanceled)
                {
                    return;
                }

                int startOfArguments = output.IndexOf('<', matchStart);
                // GetEndOfGeneric gives the matching '>'. An unbalanced generic (-1) is skipped,
                // and the scan continues.
                int endOfArguments = CSharpSupportingMethods.GetEndOfGeneric(output, startOfArguments);
                if (endOfArguments > -1)
                {
                    String argumentString = CSharpSupportingMethods.GetArguments(output, startOfArguments, endOfArguments);
                    String primitiveReplacement = TypeConversions.GetWrapperClass(argumentString);
                    // An empty result from GetWrapperClass means no wrapper is known for the type
                    // argument, so one of the other two branches applies.
                    if (Options.JavaSettings.IsConvertCSharpPrimitivesToObjects && primitiveReplacement.Length > 0)
                    {
                        output = StringUtility.Replace(output, matchStart, ((1 + endOfArguments) - matchStart), primitiveReplacement);
                    }
                    else if (Options.JavaSettings.IsUseOptional)
                    {
                        output = StringUtility.Replace(output, matchStart, "System.Nullable".Length, "java.util.Optional");
                        if (App.IsAddImports)
                        {
                            ImportTracker.AddImport("Optional");
                        }
                    }
                    else
                    {
                        output = StringUtility.Replace(output, matchStart, ((1 + endOfArguments) - matchStart), argumentString);
                    }
                }
            }
        }
        /// <summary>
        /// Maps System.Char members and UnicodeCategory constants to java.lang.Character
        /// equivalents. Most are plain renames; GetUnicodeCategory and ConvertToUtf32 are handled
        /// by inspecting their arguments. Text without any '.' can't contain a member access and is
        /// returned at once.
        /// </summary>
        private static void ConvertCharConversions(ref String output)
        {
            if (output.IndexOf('.') == -1)
            {
                return;
            }
            // Both spellings are first reduced to "char", so each rename below only needs the
            // "char." form.
            output = CSharpGeneralMethods.ReplaceAll(output, "System.Char", "char", true, true);
            output = CSharpGeneralMethods.ReplaceAll(output, "Char", "char", true, true);
            output = CSharpGeneralMethods.ReplaceAll(output, "char.GetNumericValue", "Character.getNumericValue", true, true);
            output = CSharpGeneralMethods.ReplaceAll(output, "char.IsControl", "Character.isISOControl", true, true);
            output = CSharpGeneralMethods.ReplaceAll(output, "char.IsDigit", "Character.isDigit", true, true);
            output = CSharpGeneralMethods.ReplaceAll(output, "char.IsLetter", "Character.isLetter", true, true);
            output = CSharpGeneralMethods.ReplaceAll(output, "char.IsLetterOrDigit", "Character.isLetterOrDigit", true, true);
            output = CSharpGeneralMethods.ReplaceAll(output, "char.IsLower", "Character.isLowerCase", true, true);
            output = CSharpGeneralMethods.ReplaceAll(output, "char.IsUpper", "Character.isUpperCase", true, true);
            output = CSharpGeneralMethods.ReplaceAll(output, "char.IsWhiteSpace", "Character.isWhitespace", true, true);
            output = CSharpGeneralMethods.ReplaceAll(output, "char.ToLower", "Character.toLowerCase", true, true);
            output = CSharpGeneralMethods.ReplaceAll(output, "char.ToString", "Character.toString", true, true);
            output = CSharpGeneralMethods.ReplaceAll(output, "char.ToUpper", "Character.toUpperCase", true, true);

            // Each key of the category dictionary is a UnicodeCategory member name, and its value
            // is the matching Character constant name. The System.Globalization-qualified form is
            // replaced before the short form; otherwise the short pattern would rewrite only the
            // tail of a qualified name.
            foreach (String searchFor in Copyright_LorriVik_g1561.Keys)
            {
                output = CSharpGeneralMethods.ReplaceAll(output, "System.Globalization.UnicodeCategory." + searchFor, "Character." + Copyright_LorriVik_g1561[searchFor], true, true);
                output = CSharpGeneralMethods.ReplaceAll(output, "UnicodeCategory." + searchFor, "Character." + Copyright_LorriVik_g1561[searchFor], true, true);
            }

            int matchStart = -1;
            // The pattern ends in '(' so only calls match, and the single-argument check below
            // leaves any other argument count unchanged.
            while ((matchStart = CSharpGeneralMethods.IndexOfAny(output, "char.GetUnicodeCategory(", matchStart + 1, true)) > -1)
            {
                if (App.BeingCanceled)
                {
                    return;
                }

                int startOfArguments = output.IndexOf('(', matchStart);
                int endOfArguments = CSharpSupportingMethods.GetEndOfArguments(output, startOfArguments);
                if (endOfArguments > -1)
                {
                    String argumentString = CSharpSupportingMethods.GetArguments(output, startOfArguments, endOfArguments);
                    if (argumentString.Length > 0)
                    {
                        String[] argumentList = CSharpGeneralMethods.Split(argumentString, ',', false);
                        if (argumentList.Length == 1)
                        {
                            // Only the qualified method name is renamed, and the single argument is kept.
                            output = StringUtility.Replace(output, matchStart, "char.GetUnicodeCategory".Length, "Character.getType");
                        }
                    }
                }
            }

            matchStart = -1;
            // The two branches below both require two arguments and differ only in the type found
            // for the first argument.
            while ((matchStart = CSharpGeneralMethods.IndexOfAny(output, "char.ConvertToUtf32(", matchStart + 1, true)) > -1)
            {
                if (App.BeingCanceled)
                {
                    return;
                }

                int startOfArguments = output.IndexOf('(', matchStart);
                int endOfArguments = CSharpSupportingMethods.GetEndOfArguments(output, startOfArguments);
                if (endOfArguments > -1)
                {
                    String argumentString = CSharpSupportingMethods.GetArguments(output, startOfArguments, endOfArguments);
                    if (argumentString.Length > 0)
                    {
                        String[] argumentList = CSharpGeneralMethods.Split(argumentString, ',', false);
                        if (argumentList.Length == 2 && _g3679._g3750(argumentList[0]) == BuiltInType.Char)
                        {
                            // The surrogate-pair form ConvertToUtf32(high, low) becomes
                            // Character.toCodePoint(high, low).
                            output = StringUtility.Replace(output, matchStart, ((1 + endOfArguments) - matchStart), "Character.toCodePoint(" + argumentList[0].Trim() + ", " + argumentList[1].Trim() + ")");
                        }
                        else if (argumentList.Length == 2)
                        {
                            // ConvertToUtf32(s, index) becomes s.codePointAt(index). The
                            // one-argument form is left unchanged.
                            output = StringUtility.Replace(output, matchStart, ((1 + endOfArguments) - matchStart), argumentList[0].Trim() + ".codePointAt(" + argumentList[1].Trim() + ")");
                        }
                    }
                }
            }

            // The import is recorded whenever "Character" appears anywhere in the text, including
            // occurrences this method did not add.
            if (App.IsAddImports && StringUtility.IndexOf(output, "Character") > -1)
            {
                ImportTracker.AddImport("Character");
            }
        }
        /// <summary>
        /// For each type name in _g1510, finds "new &lt;type&gt;" creations and converts
        /// collection-initializer syntax to Java. It captures generic arguments, written as
        /// &lt;...&gt; in C# or (Of ...) in VB, and inserts "()" before a bare "{...}". A single
        /// "new ..." argument is wrapped in Arrays.asList, and list initializers become
        /// java.util.Arrays.asList(...). Map initializers become Map.ofEntries(...) when immutable
        /// collections are enabled. Otherwise they become put statements written into
        /// preInitializeStatements, and the ref insertion point is advanced past each added line.
        /// </summary>
        public static void ConvertInitializers(ref String output, List<String> preInitializeStatements, ref int preInitializeStatementsInsertionPoint)
        {
            foreach (String initializer in _g1510)
            {
                String initializerString = "new " + initializer;

                int initializerStatementStart = -1;
                while ((initializerStatementStart = CSharpGeneralMethods.IndexOfAny(output, initializerString, initializerStatementStart + 1, true)) > -1)
                {
                    if (App.BeingCanceled)
                    {
                        return;
                    }

                    int startOfArguments;
                    String generic;
                    // A C# generic is captured as text, and argument parsing resumes just after
                    // its closing '>'.
                    if (CSharpGeneralMethods.CharAt(output, initializerStatementStart + initializerString.Length) == '<')
                    {
                        int startOfGeneric = output.IndexOf('<', initializerStatementStart);
                        int endOfGeneric = CSharpSupportingMethods.GetEndOfGeneric(output, startOfGeneric);
                        if (endOfGeneric == -1)
                        {
                            return;
                        }

                        startOfArguments = endOfGeneric + 1;
                        generic = CSharpSupportingMethods.GetArguments(output, startOfGeneric, endOfGeneric);
                    }
                    else if (App.IsVBasic && CSharpGeneralMethods.StartsWith(output, initializerStatementStart + initializerString.Length, "(Of ", true, true, true))
                    {
                        int startOfArgument = output.IndexOf('(', initializerStatementStart);
                        int endOfArgument = CSharpSupportingMethods.GetEndOfArguments(output, startOfArgument);
                        if (endOfArgument == -1)
                        {
                            return;
                        }

                        startOfArguments = endOfArgument + 1;
                        generic = CSharpSupportingMethods.GetArguments(output, startOfArgument, endOfArgument);
                    }
                    else
                    {
                        startOfArguments = initializerStatementStart + initializerString.Length;
                        generic = "";
                    }

                    // "new T {a, b}" has no constructor parentheses. Inserting "()" gives every
                    // later step the same "(...){...}" shape.
                    if (CSharpGeneralMethods.CharAt(output, startOfArguments) == '{')
                    {
                        output = output.Insert(startOfArguments, "()");
                    }

                    if (CSharpGeneralMethods.CharAt(output, startOfArguments) == '(')
                    {
                        int startOfArgumentsInList = output.IndexOf('(', startOfArguments);
                        int endOfArgumentsInList = CSharpSupportingMethods.GetEndOfArguments(output, startOfArgumentsInList);
                        if (endOfArgumentsInList == -1)
                        {
                            return;
                        }

                        String argumentsInList = CSharpSupportingMethods.GetArguments(output, startOfArgumentsInList, endOfArgumentsInList);
                        // A single constructor argument starting with "new " is wrapped, so "(new
                        // T[] {a, b})" becomes "(java.util.Arrays.asList(new T[] {a, b}))". The
                        // closing ')' is inserted first so the earlier start index stays valid.
                        if (StringUtility.StartsWith(argumentsInList, "new "))
                        {
                            if (CSharpGeneralMethods.Split(argumentsInList, ',', false).Length == 1)
                            {
                                output = output.Insert(endOfArgumentsInList, ")");
                                output = output.Insert(startOfArgumentsInList + 1, "java.util.Arrays.asList(");
                            }
                        }
                        else
                        {
                            bool hasInitializationList = false;
                            if (App.IsCSharp)
                            {
                                hasInitializationList = (CSharpGeneralMethods.CharAt(output, endOfArgumentsInList + 1) == '{');
                            }
                            else
                            {
                                hasInitializationList = false;
                                // VB marks the list with "From {...}". The keyword and one
                                // following space are removed so the text takes the C# "(){...}"
                                // shape.
                                if (CSharpGeneralMethods.StartsWith(output, endOfArgumentsInList + 1, "From", true, true, true))
                                {
                                    int fromStart = StringUtility.IndexOf(output, "From", endOfArgumentsInList + 1);
                                    if (CSharpGeneralMethods.CharAt(output, fromStart + "From".Length) == '{')
                                    {
                                        hasInitializationList = true;
                                        output = output.Remove(fromStart, "From".Length);
                                        if (output[fromStart] == ' ')
                                        {
                                            output = output.Remove(fromStart, 1);
                                        }
                                    }
                                }
                            }

                            if (hasInitializationList)
                            {
                                // Constructor arguments are dropped when an initializer list
                                // follows, leaving "()" and moving endOfArgumentsInList onto the
                                // ')'.
                                if (argumentsInList.Length > 0)
                                {
                                    output = output.Remove(startOfArgumentsInList + 1, endOfArgumentsInList - startOfArgumentsInList - 1);
                                    endOfArgumentsInList = startOfArgumentsInList + 1;
                                }

                                int startInitializationList = output.IndexOf('{', endOfArgumentsInList);
                                int endOfInitializationList = CSharpSupportingMethods.GetEndOfArguments(output, startInitializationList);
                                if (endOfInitializationList == -1)
                                {
                                    return;
                                }

                                String initializationListString;

                                switch (initializer)
                                {
                                    case "java.util.ArrayList":
                                    case "java.util.List":
                                    case "java.util.Collection":

                                        // When a generic element type is known,
                                        // ConvertMultiDimensionalArraysOnSeparateLines may rewrite
                                        // the list, updating endOfInitializationList by ref.
                                        if (generic.Length > 0)
                                        {
                                            String dataTypeToAssignOnSeparateLines = generic;
                                            CSharpRepeatedCodeMethods.ConvertMultiDimensionalArraysOnSeparateLines(ref output, dataTypeToAssignOnSeparateLines, DataType.ListType, startInitializationList, ref endOfInitializationList);
                                        }
                                        // Edits are applied back to front so the indexes before
                                        // each edit stay valid. Traced: "(){a, b}" becomes "(){a,
                                        // b}))", then "({a, b}))" once the ')' is removed, then
                                        // "(java.util.Arrays.asList({a, b}))". The braces are then
                                        // found again, since positions moved, and removed to give
                                        // "(java.util.Arrays.asList(a, b))".
                                        output = output.Insert(endOfInitializationList + 1, "))");

                                        output = output.Remove(endOfArgumentsInList, 1);
                                        output = output.Insert(startOfArgumentsInList + 1, "java.util.Arrays.asList(");

                                        startInitializationList = output.IndexOf('{', startOfArgumentsInList);
                                        endOfInitializationList = CSharpSupportingMethods.GetEndOfArguments(output, startInitializationList);
                                        output = output.Remove(endOfInitializationList, 1);
                                        output = output.Remove(startInitializationList, 1);

                                        // Removes one space left directly in front of the removed
                                        // '{'.
                                        if (startInitializationList > 0 && output[startInitializationList - 1] == ' ')
                                        {
                                            output = output.Remove(startInitializationList - 1, 1);
                                        }

                                        break;

                                    case "java.util.Hashtable":
                                    case "java.util.Map":
                                    case "java.util.HashMap":
                                    case "java.util.TreeMap":
                                        if (generic.Length > 0)
                                        {
                                            String[] genericArguments = CSharpGeneralMethods.Split(generic, ',', false);
                                            if (genericArguments.Length == 2)
                                            {
                                                // For maps only the value type, the second generic
                                                // argument, is handed on for array handling.
                                                String dataTypeToAssignOnSeparateLines2 = genericArguments[1].Trim();
                                                CSharpRepeatedCodeMethods.ConvertMultiDimensionalArraysOnSeparateLines(ref output, dataTypeToAssignOnSeparateLines2, DataType.DictionaryType, startInitializationList, ref endOfInitializationList);
                                            }
                                        }

                                        // GetArguments with only the '{' position returns the
                                        // list's content. An empty list leaves the creation
                                        // unchanged and moves on to the next match.
                                        initializationListString = CSharpSupportingMethods.GetArguments(output, startInitializationList);
                                        if (initializationListString.Length <= 0)
                                        {
                                            continue;
                                        }

                                        // Every entry must be a braced pair; if any piece isn't,
                                        // the creation is left as written. When Split yields whole
                                        // pairs such as "{1, x}" and "{2, y}", the span from '('
                                        // through the list's '}' becomes
                                        // "(java.util.Map.ofEntries(java.util.Map.entry(1, x),
                                        // java.util.Map.entry(2, y)))".
                                        if (Options.JavaSettings.IsUseImmutableCollections)
                                        {
                                            String[] initializationListArguments = CSharpGeneralMethods.Split(initializationListString, ',', false);

                                            bool containsNonInitializationParameter = false;
                                            String[] tempArray38 = initializationListArguments;
                                            foreach (String initializationListArgument in tempArray38)
                                            {
                                                if (!CSharpGeneralMethods.StartsWith(initializationListArgument, 0, '{', true) || !CSharpGeneralMethods.EndsWith(initializationListArgument, -1, '}', true))
                                                {
                                                    containsNonInitializationParameter = true;
                                                    break;
                                                }
                                            }
                                            if (containsNonInitializationParameter)
                                            {
                                                continue;
                                            }

                                            String newArguments = "";
                                            for (int counter = 0; counter < initializationListArguments.Length; counter++)
                                            {
                                                String initializationListArgument = initializationListArguments[counter].Trim();
                                                // Substring strips each pair's outer braces, leaving
                                                // "k, v" as the arguments of entry or put.
                                                initializationListArgument = initializationListArgument.Substring(1, initializationListArgument.Length - 2).Trim();
                                                if (counter > 0)
                                                {
                                                    newArguments += ", ";
                                                }
                                                newArguments = newArguments + "java.util.Map.entry(" + initializationListArgument + ")";
                                            }

                                            output = StringUtility.Replace(output, startOfArgumentsInList, ((1 + endOfInitializationList) - startOfArgumentsInList), "(java.util.Map.ofEntries(" + newArguments + "))");
                                        }
                                        else if (CSharpGeneralMethods.EndsWith(output, initializerStatementStart - 1, '=', true))
                                        {
                                            String linePrefix = CSharpGeneralMethods.ConvertedLinePrefix;
                                            int equalSignPosition = output.LastIndexOf('=', initializerStatementStart);
                                            String variableName = CSharpIdentifierMethods.GetPreviousVariableName(output.Substring(0, equalSignPosition).TrimEnd(), -1);
                                            // An empty or invalid Java identifier leaves the
                                            // creation unchanged, because the put statements need
                                            // a name to call on.
                                            if (variableName.Length == 0)
                                            {
                                                continue;
                                            }
                                            if (!CSharpIdentifierMethods.IsValidJavaIdentifier(variableName))
                                            {
                                                continue;
                                            }

                                            String[] initializationListArguments = CSharpGeneralMethods.Split(initializationListString, ',', false);

                                            bool containsNonInitializationParameter = false;
                                            String[] tempArray39 = initializationListArguments;
                                            foreach (String initializationListArgument in tempArray39)
                                            {
                                                if (!CSharpGeneralMethods.StartsWith(initializationListArgument, 0, '{', true) || !CSharpGeneralMethods.EndsWith(initializationListArgument, -1, '}', true))
                                                {
                                                    containsNonInitializationParameter = true;
                                                    break;
                                                }
                                            }
                                            if (containsNonInitializationParameter)
                                            {
                                                continue;
                                            }

                                            // "static" is searched for anywhere in the output. If
                                            // found, the puts go into a "static { ... }"
                                            // initializer block. Otherwise, if an access modifier
                                            // appears, they are emitted as commented-out lines
                                            // under a task note to move them into the
                                            // constructors. Failing both, they are written as
                                            // plain statements.
                                            bool isStatic = CSharpGeneralMethods.IndexOfAny(output, "static", 0, true) > -1;
                                            if (isStatic)
                                            {
                                                // Each insert increments the point first, so lines
                                                // land in order after the current point and the ref
                                                // value ends on the last line inserted.
                                                preInitializeStatementsInsertionPoint++;
                                                preInitializeStatements.Insert(preInitializeStatementsInsertionPoint, linePrefix + "static");
                                                preInitializeStatementsInsertionPoint++;
                                                preInitializeStatements.Insert(preInitializeStatementsInsertionPoint, linePrefix + "{");
                                            }
                                            else if (CSharpGeneralMethods.IndexOfAny(output, "private", 0, true) > -1 || CSharpGeneralMethods.IndexOfAny(output, "public", 0, true) > -1 || CSharpGeneralMethods.IndexOfAny(output, "protected", 0, true) > -1)
                                            {
                                                preInitializeStatementsInsertionPoint++;
                                                if (initializationListArguments.Length == 1)
                                                {
                                                    preInitializeStatements.Insert(preInitializeStatementsInsertionPoint, CommentMarkers.LineComment + Options.CommentSettings.TaskPrefix + "The following statement must be added to the class constructor(s):");
                                                }
                                                else
                                                {
                                                    preInitializeStatements.Insert(preInitializeStatementsInsertionPoint, CommentMarkers.LineComment + Options.CommentSettings.TaskPrefix + "The following statements must be added to the class constructor(s):");
                                                }
                                            }

                                            for (int counter = 0; counter < initializationListArguments.Length; counter++)
                                            {
                                                String initializationListArgument = initializationListArguments[counter].Trim();
                                                initializationListArgument = initializationListArgument.Substring(1, initializationListArgument.Length - 2).Trim();

                                                if (isStatic)
                                                {
                                                    preInitializeStatementsInsertionPoint++;
                                                    // Inside the static block each put is indented with
                                                    // CodeFormatting.Indent under the block's braces.
                                                    preInitializeStatements.Insert(preInitializeStatementsInsertionPoint, linePrefix + CodeFormatting.Indent + variableName + ".put(" + initializationListArgument + ");");
                                                }
                                                else if (CSharpGeneralMethods.IndexOfAny(output, "private", 0, true) > -1 || CSharpGeneralMethods.IndexOfAny(output, "public", 0, true) > -1 || CSharpGeneralMethods.IndexOfAny(output, "protected", 0, true) > -1)
                                                {
                                                    preInitializeStatementsInsertionPoint++;
                                                    preInitializeStatements.Insert(preInitializeStatementsInsertionPoint, CommentMarkers.LineComment + linePrefix + CodeFormatting.Indent + variableName + ".put(" + initializationListArgument + ");");
                                                }
                                                else
                                                {
                                                    preInitializeStatementsInsertionPoint++;
                                                    preInitializeStatements.Insert(preInitializeStatementsInsertionPoint, linePrefix + variableName + ".put(" + initializationListArgument + ");");
                                                }
                                            }
                                            if (isStatic)
                                            {
                                                preInitializeStatementsInsertionPoint++;
                                                preInitializeStatements.Insert(preInitializeStatementsInsertionPoint, linePrefix + "}");
                                            }

                                            // The braces list is removed from the declaration
                                            // because its entries now live in the put statements;
                                            // trimming may leave " ;", which is closed up to ";".
                                            output = output.Remove(startInitializationList, ((1 + endOfInitializationList) - startInitializationList)).TrimEnd();
                                            if (StringUtility.EndsWith(output, " ;"))
                                            {
                                                output = output.Substring(0, output.Length - 2) + ";";
                                            }
                                        }
                                        break;
                                    default:
                                        continue;
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Rewrites a parenthesized primitive cast followed by member access, "((T)e).m", so Java
        /// has an object to call on. T must pass CSharpTypeMethods.IsPrimitiveType. For char
        /// followed by .ToString(), the whole expression becomes String.valueOf((char)e). Otherwise
        /// the cast becomes "new W(e)", with W from TypeConversions.GetWrapperClass, and the outer
        /// parentheses and member access are kept.
        /// </summary>
        public static void ConvertBrackets(ref String output)
        {
            int bracketStatementStart = -1;
            while ((bracketStatementStart = CSharpGeneralMethods.IndexOfSymbol(output, "((", bracketStatementStart + 1, false, true)) > -1)
            {
                if (App.BeingCanceled)
                {
                    return;
                }

                // closingBrace is the ')' matching the outer '(' of the "((" pair.
                int closingBrace = CSharpSupportingMethods.GetEndOfArguments(output, bracketStatementStart);
                if (closingBrace == -1)
                {
                    return;
                }
                if (closingBrace + 1 < output.Length && CSharpGeneralMethods.CharAt(output, closingBrace + 1) == '.')
                {
                    int typeStart = bracketStatementStart + 1;
                    // equalSignPosition holds the ')' that closes the inner type parentheses, so
                    // the text between typeStart and it is the cast type.
                    int equalSignPosition = CSharpSupportingMethods.GetEndOfArguments(output, typeStart);
                    if (equalSignPosition == -1)
                    {
                        return;
                    }
                    String type = CSharpSupportingMethods.GetArguments(output, typeStart, equalSignPosition);

                    if (CSharpTypeMethods.IsPrimitiveType(type))
                    {
                        String newType = TypeConversions.GetWrapperClass(type);

                        // Traced for "((int)x).M()": closingBrace is 7, typeStart 1,
                        // equalSignPosition 5, type "int" and remainder "x". The 6 characters from
                        // index 1 are replaced by "new W(x)", giving "(new W(x)).M()".
                        String remainder = output.Substring(equalSignPosition + 1, (closingBrace) - (equalSignPosition + 1)).Trim();
                        remainder = ExpressionMethods.RemoveOuterBrackets(remainder).Trim();

                        if (type == "char" && CSharpGeneralMethods.StartsWith(output, closingBrace + 1, ".ToString()", false, true, true))
                        {
                            // endOfChar is the ')' of "ToString()", so the replacement also
                            // consumes the ToString call.
                            int endOfChar = output.IndexOf(')', closingBrace + 1);
                            // The operand is bracketed when NeedsBrackets requires it, so the
                            // (char) cast applies to the whole expression.
                            if (ExpressionMethods.NeedsBrackets(remainder))
                            {
                                remainder = "(" + remainder + ")";
                            }
                            output = StringUtility.Replace(output, bracketStatementStart, ((1 + endOfChar) - bracketStatementStart), "String.valueOf((char)" + remainder + ")");
                        }
                        else
                        {
                            output = StringUtility.Replace(output, typeStart, closingBrace - typeStart, "new " + newType + "(" + remainder + ")");
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Rewrites two-argument "new String(c, n)" into a call to repeatChar on the string helper
        /// class, and marks StringHelper as needed through HelperClassTracker. Other argument
        /// counts are left as Java String constructors.
        /// </summary>
        public static void ConvertStringFromRepeatedChars(ref String output)
        {
            int matchStart = -1;
            while ((matchStart = CSharpGeneralMethods.IndexOfAny(output, "new String(", matchStart + 1, true)) > -1)
            {
                if (App.BeingCanceled)
                {
                    return;
                }

                int startOfArguments = output.IndexOf('(', matchStart);
                int endOfArguments = CSharpSupportingMethods.GetEndOfArguments(output, startOfArguments);
                // An unbalanced call ends the scan for the rest of the text.
                if (endOfArguments == -1)
                {
                    return;
                }

                String argumentString = CSharpSupportingMethods.GetArguments(output, startOfArguments, endOfArguments);
                if (argumentString.Length > 0)
                {
                    String[] argumentList = CSharpGeneralMethods.Split(argumentString, ',', false);
                    if (argumentList.Length == 2)
                    {
                        HelperClassTracker.SetNeeded(HelperClass.StringHelper);
                        // The span replaced is "new String" up to but not including '(', so the
                        // original "(c, n)" argument list is kept unchanged.
                        output = StringUtility.Replace(output, matchStart, ((startOfArguments) - matchStart), DotNetToJavaHelperClasses.StringHelperClassNamePackageQualified + ".repeatChar");
                    }
                }
            }
        }
    }
}
