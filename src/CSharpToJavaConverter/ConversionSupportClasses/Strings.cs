/*
 * Rewrites C# string, char, nullable and collection-initializer constructs into Java equivalents.
 * It edits source text in place through ref string parameters. Most methods repeat one loop: find
 * a keyword from one past the previous hit, locate the matching parenthesis, brace or angle
 * bracket, split the captured arguments on commas, and splice in replacement text. Every loop
 * returns early once App.formClosingFlag is set. ConvertCSharpFormatStringToJava is shared by the
 * WriteLine and String.Format conversions. Side results go to IssueHandler comments,
 * RequiredImports, HelperClasses and the caller's commentsToAdd list.
 */
using System;
using System.Collections.Generic;

using CSharpToJavaConverter.ConversionClasses;
using CSharpToJavaConverter.ConversionSupportClasses.Classes;
using CSharpToJavaConverter.Utility;

namespace CSharpToJavaConverter.ConversionSupportClasses
{
	internal static partial class Strings
	{
		/// <summary>
		/// Rewrites the first case-insensitive occurrence of methodName as newExpression plus
		/// ".println" or ".printf", and returns true only when the text changed. Zero or one
		/// argument gives println. A quoted format string followed by more arguments is converted
		/// to Java form and given a trailing line break, and the call becomes printf. It returns
		/// false when the name is not directly followed by '(', when the first argument is not a
		/// string literal, or when the parenthesis has no match.
		/// </summary>
		private static bool ConvertStringWriterWriteLine(ref string variableName, string methodName, string newExpression)
		{
			// The search starts at 0, so each call handles only the first occurrence.
			int index = StringHelperClass.IndexOfIgnoreCase(variableName, methodName, 0, true);
			if (index > -1)
			{
				if (StringHelperClass.StartsWith(variableName, 0, methodName, true, true) == false && StringHelperClass.EndsWith(variableName, index - 1, "->", true, true) && StringHelperClass.EndsWith(variableName, index - 1, "=>", true, true))
				{
					return false;
				}

				// The '(' must follow the name directly, so "WriteLine (" with a space is not
				// converted.
				if (StringHelperClass.CharAt(variableName, index + methodName.Length) == '(')
				{
					int startIndex = (variableName.IndexOf('(', index));
					string argument = ConversionTools.CaptureParenthetical(variableName, startIndex);
					// Empty parentheses: WriteLine() becomes newExpression + ".println()".
					if (argument.Length == 0)
					{
						variableName = TextHelper.ReplaceString_And_ReturnNewString(variableName, index, methodName.Length, newExpression + ".println");
						return true;
					}

					string[] args = StringHelperClass.Split(argument, ',', false);
					if (args.Length == 1) // if only one argument was passed, then just append ".println"
					{
						variableName = TextHelper.ReplaceString_And_ReturnNewString(variableName, index, methodName.Length, newExpression + ".println");
						return true;
					}
					string formatStringArg = args[0].Trim();
					// A format held in a variable cannot be rewritten textually, so the text is
					// left unchanged and false is returned.
					if (TextHelper.StartsWith(formatStringArg, "\"") == false || TextHelper.EndsWith(formatStringArg, "\"") == false)
					{
						return false;
					}
					string csharpStyleFormattedString = ConvertCSharpFormatStringToJava(formatStringArg);
					// This check comes after the format is converted but before any edit to
					// variableName, so an unbalanced call leaves the text untouched.
					if (ConversionTools.FindMatchingGroupSymbol(variableName, startIndex) == -1)
					{
						return false;
					}

					// printf does not add a newline the way WriteLine does, so "\r\n" is
					// concatenated. For example, "{0}" becomes "%1$s" + "\r\n".
					csharpStyleFormattedString += " + \"\\r\\n\"";
					// The format literal lies after the method name. Replacing it first therefore
					// does not shift index, which the name replacement below still relies on.
					variableName = StringHelperClass.Replace(variableName, formatStringArg, csharpStyleFormattedString, false, true);
					variableName = TextHelper.ReplaceString_And_ReturnNewString(variableName, index, methodName.Length, newExpression + ".printf");
					return true;
				}
			}
			return false;
		}

		///<summary>
		/// This method converts String.Compare() to the equivalent code in Java.
		///</summary>
		private static void ConvertStringCompare(ref string newText)
		{
			// All spellings are normalized to "String.Compare" so that a single search loop covers
			// them.
			newText = StringHelperClass.ReplaceIgnoreCase(newText, "System.String.Compare", "String.Compare", true, true);
			newText = StringHelperClass.ReplaceIgnoreCase(newText, "string.Compare", "String.Compare", true, true);
			int index = (-1);
			// The next search begins one past the last hit. Converted text such as a.compareTo(b)
			// no longer contains "String.Compare", so it is not matched again.
			while ((index = StringHelperClass.IndexOfIgnoreCase(newText, "String.Compare", index + 1, true)) > -1)
			{
				if (App.formClosingFlag == true)
				{ return; }
				// This test also skips "String.CompareOrdinal", which the case-insensitive search
				// matches as a prefix: there the next character is 'O', not '('.
				if (StringHelperClass.CharAt(newText, index + "String.Compare".Length) == '(')
				{
					int oldStartIndex = (newText.IndexOf('(', index));
					// The replacement length 1 + oldEndIndex - index spans from "String" through
					// the closing parenthesis. For example, String.Compare(a, b, true) becomes
					// a.compareToIgnoreCase(b).
					int oldEndIndex = (ConversionTools.FindMatchingGroupSymbol(newText, oldStartIndex));
					string argument = ConversionTools.CaptureParenthetical(newText, oldStartIndex, oldEndIndex);
					if (argument.Length == 0)
					{ continue; }
					string[] argList = StringHelperClass.Split(argument, ',', false);
					// The two-argument form is culture-sensitive and has no direct Java
					// counterpart, so it is only flagged and the text is kept.
					if (argList.Length == 2) // if only 2 parameters were passed
					{
						IssueHandler.AddConversionComment(TranslationIssue.StringCompareNotConverted);
					}
					else if (argList.Length == 3) // if the optional simple string comparison type parameter is passed
					{
						// A literal null receiver would fail in Java as a.compareTo(b), so such
						// calls are flagged rather than rewritten.
						if (argList[0].Trim() != "null")
						{
							// A "true" third argument is the ignoreCase boolean overload and is
							// treated like OrdinalIgnoreCase.
							if (argList[2].Trim() == "true" || argList[2].Trim() == "StringComparison.OrdinalIgnoreCase" || argList[2].Trim() == "System.StringComparison.OrdinalIgnoreCase")
							{
								newText = TextHelper.ReplaceString_And_ReturnNewString(newText, index, 1 + oldEndIndex - index, argList[0].Trim() + ".compareToIgnoreCase(" + argList[1].Trim() + ")");
							}
							else if (argList[2].Trim() == "StringComparison.Ordinal" || argList[2].Trim() == "System.StringComparison.Ordinal")
							{
								newText = TextHelper.ReplaceString_And_ReturnNewString(newText, index, 1 + oldEndIndex - index, argList[0].Trim() + ".compareTo(" + argList[1].Trim() + ")");
							}
							else // if the simple string comparison type parameter is not identified
							{
								IssueHandler.AddConversionComment(TranslationIssue.StringCompareNotConverted);
							}
						}
						else
						{
							IssueHandler.AddConversionComment(TranslationIssue.StringCompareNotConverted);
						}
					}
					else // if more than 3 parameters were passed (i.e. if either the optional simple string comparison type parameter or the optional "ignore cultural case" parameter were passed).
					{
						// A single argument also reaches this branch.
						IssueHandler.AddConversionComment(TranslationIssue.StringCompareNotConverted);
					}
				}
			}
		}

		///<summary>
		/// This method converts String.CompareOrdinal() to the
		/// equivalent code in Java.
		///</summary>
		private static void ConvertStringCompareOrdinal(ref string newText)
		{
			// Qualified and lowercase forms are normalized so that one search covers them.
			newText = StringHelperClass.ReplaceIgnoreCase(newText, "System.String.CompareOrdinal",
				"String.CompareOrdinal", true, true);
			newText = StringHelperClass.ReplaceIgnoreCase(newText, "string.CompareOrdinal", "String.CompareOrdinal", true, true);
			int index = (-1);
			while ((index = StringHelperClass.IndexOfIgnoreCase(newText, "String.CompareOrdinal", index + 1, true)) > -1)
			{
				if (App.formClosingFlag == true)
				{ return; }
				if (StringHelperClass.CharAt(newText, index + "String.CompareOrdinal".Length) == '(')
				{
					int oldStartIndex = (newText.IndexOf('(', index));
					int oldEndIndex = (ConversionTools.FindMatchingGroupSymbol(newText, oldStartIndex));
					string argument = ConversionTools.CaptureParenthetical(newText, oldStartIndex, oldEndIndex);
					if (argument.Length == 0)
					{ continue; }
					string[] argList = StringHelperClass.Split(argument, ',', false);
					// Only the two-argument form is rewritten; other forms, such as the substring
					// overload, are left as they are with no comment added.
					if (argList.Length == 2) // if only 2 parameters were passed
					{
						if (argList[0].Trim() != "null")
						{
							// String.CompareOrdinal(x, y) becomes x.compareTo(y), which compares
							// UTF-16 code units like the C# method.
							newText = TextHelper.ReplaceString_And_ReturnNewString(newText, index, 1 + oldEndIndex - index, argList[0].Trim() + ".compareTo(" + argList[1].Trim() + ")");
						}
					}
				}
			}
		}

		///<summary>
		/// This method converts constructs that include string.Format() to
		/// Java's String.format().
		///</summary>
		private static void ConvertStringFormat(ref string textInProcess)
		{
			// Both spellings are normalized so that the passes below need to search for only one
			// name.
			textInProcess = StringHelperClass.ReplaceIgnoreCase(textInProcess, "System.String.Format", "String.Format", true, true);
			textInProcess = StringHelperClass.ReplaceIgnoreCase(textInProcess, "string.Format", "String.Format", true, true);

			// Convert .ToString("X4") to String.Format("{0:X4}", value), which is converted further below
			int index = (-1);
			// The first pass turns val.ToString("fmt") into String.Format calls, so that the
			// second pass converts their format items like any other.
			while ((index = StringHelperClass.IndexOf(textInProcess, ".ToString(", index + 1, true)) > -1)
			{
				if (App.formClosingFlag == true)
				{ return; }
				//get start of outermost parenthesis :
				int outermostStartIndex = (textInProcess.IndexOf('(', index));
				//get position of its end parenthesis :
				int endParenthesis = (ConversionTools.FindMatchingGroupSymbol(textInProcess, outermostStartIndex));
				// An unmatched parenthesis skips this occurrence.
				if (endParenthesis > -1)
				{
					string argument = ConversionTools.CaptureParenthetical(textInProcess, outermostStartIndex, endParenthesis);
					// ToString() with no arguments gives an empty argument and is left alone.
					if (argument.Length > 0)
					{
						//get the expression that .ToString is called on
						string expression = ExpressionTools.GetExpressionEndingAtIndex(textInProcess, index, ExpressionOptions.None);
						if (expression.Length > 0)
						{
							// expressionStart is where the receiver begins. The replacement
							// therefore covers the receiver, the ".ToString" and the argument
							// list.
							int expressionStart = (TextHelper.GetIndexOfExpressionStart(textInProcess, expression, index));
							expression = ExpressionTools.RemoveOutermostParenthesisIfAny(expression);
							string formattedString = "";
							string[] expressionList = StringHelperClass.Split(argument, ',', false);
							string expressionMinusArgs = expressionList[0].Trim();
							// Only a string-literal format with at most a provider after it is
							// converted. Calls with a non-literal format or with three or more
							// arguments are left unchanged.
							if (expressionList.Length < 3 && IsStringLiteral(expressionMinusArgs))
							{
								// Eg. val.ToString("X2")           -> String.Format("{0:X2}", val)
								// Eg. val.ToString("X2", provider) -> String.Format(provider, "{0:X2}", val)
								string formatItem = "\"{0:" + expressionMinusArgs.Substring(1, expressionMinusArgs.Length - 2) + "}\"";
								// The provider moves to the front, matching the
								// String.Format(provider, format, arg) argument order.
								if (expressionList.Length == 2)
								{
									formattedString = expressionList[1].Trim() + ", " + formatItem;
								}
								else if (expressionList.Length == 1)
								{
									formattedString = formatItem;
								}
								// Worked example: x.ToString("X4") becomes String.Format("{0:X4}",
								// x), and the second pass then turns it into String.format("%1$X",
								// x)-style Java.
								textInProcess = TextHelper.ReplaceString_And_ReturnNewString(textInProcess, expressionStart, 1 + endParenthesis - expressionStart, "String.Format(" + formattedString + ", " + expression + ")");
							}
						}
					}
				}
			}

			// The second pass converts every String.Format call that has a literal format
			// containing braces.
			index = (-1);
			while ((index = StringHelperClass.IndexOfIgnoreCase(textInProcess, "String.Format", index + 1, true)) > -1)
			{
				if (App.formClosingFlag == true)
				{ return; }
				if (StringHelperClass.CharAt(textInProcess, index + "String.Format".Length) == '(')
				{
					int oldStartIndex = (textInProcess.IndexOf('(', index));
					string argument = ConversionTools.CaptureParenthetical(textInProcess, oldStartIndex);
					if (argument.Length == 0)
					{ continue; }
					string[] argList = StringHelperClass.Split(argument, ',', false);
					// With only a format string there are no items to fill, so only the method
					// name is changed.
					if (argList.Length == 1) // if no arguments were passed, then don't change its parameters (if there are any)
					{
						textInProcess = TextHelper.ReplaceString_And_ReturnNewString(textInProcess, index, "String.Format".Length, "String.format");
						continue;
					}
					string formatStringArg = argList[0].Trim();
					// If the first argument is not a quoted literal containing braces, the second
					// argument is tried. This covers the String.Format(provider, "{0}", x)
					// overload; otherwise the call is skipped.
					if ((TextHelper.StartsWith(formatStringArg, "\"") == false || TextHelper.EndsWith(formatStringArg, "\"") == false || formatStringArg.IndexOf('{') == -1 || formatStringArg.IndexOf('}') == -1))
					{
						if (argList.Length > 2)
						{
							formatStringArg = argList[1].Trim();
							if ((TextHelper.StartsWith(formatStringArg, "\"") == false || TextHelper.EndsWith(formatStringArg, "\"") == false || formatStringArg.IndexOf('{') == -1 || formatStringArg.IndexOf('}') == -1))
							{ continue; }
						}
						else
						{ continue; }
					}
					// An unmatched parenthesis ends the whole method, so the final rename below
					// does not run either.
					if (ConversionTools.FindMatchingGroupSymbol(textInProcess, oldStartIndex) == -1)
					{ return; }

					string newFormatString = ConvertCSharpFormatStringToJava(formatStringArg);
					// The format literal is substituted textually before the name is changed; the
					// literal follows the name, so index stays valid.
					textInProcess = StringHelperClass.Replace(textInProcess, formatStringArg, newFormatString, false, true);

					textInProcess = TextHelper.ReplaceString_And_ReturnNewString(textInProcess, index, "String.Format".Length, "String.format");
				}
			}

			// Calls skipped by continue, such as those with non-literal formats, still get Java's
			// lowercase method name here.
			textInProcess = StringHelperClass.ReplaceIgnoreCase(textInProcess, "String.Format", "String.format", true, true);
		}

		/// <summary>
		/// Turns a quoted C# composite format literal into a quoted Java format string, converting
		/// each {index,alignment:format} item into a %n$ pattern. It returns "" when the input is
		/// not quoted or when the form is closing. When a brace has no match or yields an empty
		/// pattern, it returns the text converted so far without the surrounding quotes.
		/// Unsupported specifiers are left in place and reported through IssueHandler.
		/// </summary>
		private static string ConvertCSharpFormatStringToJava(string formatStringWithQuotes)
		{
			// First fix any %'s in the string
			string replacementString = formatStringWithQuotes.Replace("%", "%%");
			// The quotes are stripped so that brace positions refer to the literal's contents.
			if (TextHelper.StartsWith(replacementString, "\"") && TextHelper.EndsWith(replacementString, "\""))
			{
				replacementString = replacementString.Substring(1, replacementString.Length - 2);
			}
			else
			{
				return "";
			}
			// C# Example: string.Format("{0,3}, ...", ...)
			// Java Example: String.format("%1$3s, ...", ...)
			int patternStart = (-1);
			// Each pass starts one past the last '{'. Inserted Java patterns contain no '{', so
			// they are not revisited.
			while ((patternStart = replacementString.IndexOf('{', patternStart + 1)) > -1)
			{
				if (App.formClosingFlag == true)
				{ return ""; }

				// Handle escaped braces
				if (replacementString[patternStart + 1] == '{')
				{
					// For "{{", the second brace is removed, leaving one literal '{'. The next
					// search starts just after it, so it is not treated as an item.
					replacementString = replacementString.Remove(patternStart + 1, 1);
					continue;
				}

				int patternEnd = ConversionTools.FindMatchingGroupSymbol(replacementString, patternStart);
				if (patternEnd == -1)
				{ return replacementString; }
				string pattern = ConversionTools.GetCharactersFromRange(replacementString, patternStart, patternEnd);
				if (pattern.Length == 0)
				{ return replacementString; }
				string sourcePattern = pattern;

				bool isUnsupported;
				int argumentPosition;
				string csharpStyleNumberFormatString;
				string token_AfterDecimalSeparator;
				bool isLeftAlign;
				char optionalFormatSpecifierInCurlyBraces;
				// This splits the item into its argument position (-1 when absent), width digits,
				// digits after the decimal separator, a left-align flag, and the specifier
				// character ('\0' when none is given).
				FormatSpecifiers.decomposeNumberFormatToken(pattern, out isUnsupported, out argumentPosition, out csharpStyleNumberFormatString, out token_AfterDecimalSeparator, out isLeftAlign, out optionalFormatSpecifierInCurlyBraces);

				char javaFormatSpecifierChar;
				// Maps the C# specifier to a Java conversion. No specifier and 'g' become 's', and
				// 'G' becomes 'S'. Any letter not listed marks the item unsupported.
				switch (optionalFormatSpecifierInCurlyBraces)
				{
					case '\0':
						javaFormatSpecifierChar = 's';
						break;
					case 'D':
					case 'd':
						javaFormatSpecifierChar = 'd';
						break;
					case 'E':
						javaFormatSpecifierChar = 'E';
						break;
					case 'e':
						javaFormatSpecifierChar = 'e';
						break;
					case 'F':
					case 'f':
						javaFormatSpecifierChar = 'f';
						break;
					case 'g':
						javaFormatSpecifierChar = 's';
						break;
					case 'G':
						javaFormatSpecifierChar = 'S';
						break;
					case 'X':
						javaFormatSpecifierChar = 'X';
						break;
					case 'x':
						javaFormatSpecifierChar = 'x';
						break;
					default:
						javaFormatSpecifierChar = '\0';
						isUnsupported = true;
						break;
				}

				// Unsupported items stay unchanged in the string and are reported with their
				// original text; the loop moves on to the next '{'.
				if (isUnsupported)
				{
					IssueHandler.AddConversionComment(TranslationIssue.FormatSpecifierIsNotConverted, sourcePattern);
					continue;
				}
				string javaStylePattern = "%";
				if (argumentPosition > -1)
				{
					// Always increment by one as C# is zero-based, while Java is 1-based.
					int javaBasedIncrementedArgumentPosition = 1 + argumentPosition;
					// Worked example: position 0 gives "%1$".
					javaStylePattern += javaBasedIncrementedArgumentPosition + "$";
				}
				// A negative C# alignment maps to Java's '-' flag for left alignment.
				if (isLeftAlign)
				{ javaStylePattern += "-"; }

				switch (javaFormatSpecifierChar)
				{
					case 'd':
					case 'x':
					case 'X':
						// Java rejects a precision on d, x and X. When the width part is "0", the
						// digits after the separator become a zero-padded width instead. For
						// example, "0" with "4" gives %1$04d, and "0" alone gives %1$d.
						if (csharpStyleNumberFormatString == "0")
						{
							if (token_AfterDecimalSeparator.Length > 0)
							{
								csharpStyleNumberFormatString = "0" + token_AfterDecimalSeparator;
								token_AfterDecimalSeparator = "";
							}
							else
							{ csharpStyleNumberFormatString = ""; }
						}
						break;
					default:
						// Nothing done.
						break;
				}

				javaStylePattern += csharpStyleNumberFormatString;
				if (token_AfterDecimalSeparator.Length > 0)
				{ javaStylePattern += "." + token_AfterDecimalSeparator; }
				// Worked example: with width "5", left alignment and no specifier, {1,-5} becomes
				// %2$-5s.
				javaStylePattern += javaFormatSpecifierChar.ToString();

				// The whole item, including both braces, is replaced by the Java pattern.
				replacementString = TextHelper.ReplaceString_And_ReturnNewString(replacementString, patternStart, 1 + patternEnd - patternStart, javaStylePattern);
			}
			// Replace escaped braces
			replacementString = replacementString.Replace("}}", "}");

			// The quotes are restored so the result can replace the original literal directly.
			return '"' + replacementString + '"';
		}

		/// <summary>
		/// Rewrites each "System.Nullable&lt;T&gt;" according to the conversion options. The three
		/// outcomes are T's non-primitive variant, java.util.Optional&lt;T&gt;, or plain T. Only
		/// the fully qualified spelling is matched, and an occurrence with no matching '&gt;' is
		/// skipped.
		/// </summary>
		public static void ProcessNullableTypes(ref string text)
		{
			int index = -1;
			while ((index = StringHelperClass.IndexOfIgnoreCase(text, "System.Nullable<", index + 1, true)) > -1)
			{
				if (App.formClosingFlag == true)
				{ return; }

				int start = text.IndexOf('<', index);
				//get position of its closing angle bracket :
				int endParenthesan = ConversionTools.FindMatchingAngleBracket(text, start);
				if (endParenthesan > -1)
				{
					string innerText = ConversionTools.CaptureParenthetical(text, start, endParenthesan);

					// This is empty when T has no non-primitive variant, and the wrapper option
					// then falls through to the next branches.
					string replacementType = DataTypes.GetNonPrimitiveVariant(innerText);

					if (Options.ConversionVariables.convertNullableTypesToWrapperTypes && replacementType.Length > 0)
					{
						text = TextHelper.ReplaceString_And_ReturnNewString(text, index, 1 + endParenthesan - index, replacementType);
					}
					else if (Options.ConversionVariables.convertNullableTypesToOptional)
					{
						// Only the "System.Nullable" prefix is replaced, so the generic argument
						// list stays and the type reads java.util.Optional<T>.
						text = TextHelper.ReplaceString_And_ReturnNewString(text, index, "System.Nullable".Length, "java.util.Optional");
						if (UsingsClass.UsePackages)
							RequiredImports.RequirePackage("Optional");
					}
					else
					{
						// With neither option in effect, the wrapper is dropped and only the inner
						// type text remains.
						text = TextHelper.ReplaceString_And_ReturnNewString(text, index, 1 + endParenthesan - index, innerText);
					}
				}
			}
		}
		/// <summary>
		/// Maps char static members and UnicodeCategory constants to java.lang.Character
		/// equivalents and records the Character import when it is needed. Text without a dot
		/// contains no member access or qualified name, so it is returned unchanged.
		/// </summary>
		private static void ConvertChar(ref string text)
		{
			// Return if there are no dots, meaning no method calls or namespace prefixes.
			if (text.IndexOf('.') == -1)
			{ return; }

			// "System.Char" and "Char" are first lowered to "char", so each mapping below needs to
			// match only the "char." prefix.
			text = StringHelperClass.ReplaceIgnoreCase(text, "System.Char", "char", true, true);
			text = StringHelperClass.ReplaceIgnoreCase(text, "Char", "char", true, true);
			text = StringHelperClass.ReplaceIgnoreCase(text, "char.GetNumericValue", "Character.getNumericValue", true, true);
			text = StringHelperClass.ReplaceIgnoreCase(text, "char.IsControl", "Character.isISOControl", true, true);
			text = StringHelperClass.ReplaceIgnoreCase(text, "char.IsDigit", "Character.isDigit", true, true);
			text = StringHelperClass.ReplaceIgnoreCase(text, "char.IsLetter", "Character.isLetter", true, true);
			text = StringHelperClass.ReplaceIgnoreCase(text, "char.IsLetterOrDigit", "Character.isLetterOrDigit", true, true);
			text = StringHelperClass.ReplaceIgnoreCase(text, "char.IsLower", "Character.isLowerCase", true, true);
			text = StringHelperClass.ReplaceIgnoreCase(text, "char.IsUpper", "Character.isUpperCase", true, true);
			text = StringHelperClass.ReplaceIgnoreCase(text, "char.IsWhiteSpace", "Character.isWhitespace", true, true);
			text = StringHelperClass.ReplaceIgnoreCase(text, "char.ToLower", "Character.toLowerCase", true, true);
			text = StringHelperClass.ReplaceIgnoreCase(text, "char.ToString", "Character.toString", true, true);
			text = StringHelperClass.ReplaceIgnoreCase(text, "char.ToUpper", "Character.toUpperCase", true, true);

			// _g1478 pairs each name after "UnicodeCategory." with a name after "Character.". Both
			// the fully qualified and the short spelling are replaced.
			foreach (string item in _g1478.Keys)
			{
				text = StringHelperClass.ReplaceIgnoreCase(text, "System.Globalization.UnicodeCategory." + item, "Character." + _g1478[item], true, true);
				text = StringHelperClass.ReplaceIgnoreCase(text, "UnicodeCategory." + item, "Character." + _g1478[item], true, true);
			}
			int index = (-1);
			// Only the one-argument form (a char) is converted. The (string, index) overload has
			// two arguments and is left unchanged.
			while ((index = StringHelperClass.IndexOfIgnoreCase(text, "char.GetUnicodeCategory(", index + 1, true)) > -1)
			{
				if (App.formClosingFlag == true)
				{ return; }
				//get start of outermost parenthesis :
				int outermostStartIndex = (text.IndexOf('(', index));
				//get position of its end parenthesis :
				int endParenthesis = (ConversionTools.FindMatchingGroupSymbol(text, outermostStartIndex));
				if (endParenthesis > -1)
				{
					string argument = ConversionTools.CaptureParenthetical(text, outermostStartIndex, endParenthesis);
					if (argument.Length > 0)
					{
						if (StringHelperClass.Split(argument, ',', false).Length == 1) // if only 1 argument was used
						{
							// Only the method name is swapped; the argument list is kept, as in
							// Character.getType(c).
							text = TextHelper.ReplaceString_And_ReturnNewString(text, index, "char.GetUnicodeCategory".Length, "Character.getType");
						}
					}
				}
			}
			index = (-1);
			while ((index = StringHelperClass.IndexOfIgnoreCase(text, "char.ConvertToUtf32(", index + 1, true)) > -1)
			{
				if (App.formClosingFlag == true)
				{ return; }
				//get start of outermost parenthesis :
				int outermostStartIndex = (text.IndexOf('(', index));
				//get position of its end parenthesis :
				int endParenthesis = (ConversionTools.FindMatchingGroupSymbol(text, outermostStartIndex));
				if (endParenthesis > -1)
				{
					string argument = ConversionTools.CaptureParenthetical(text, outermostStartIndex, endParenthesis);
					if (argument.Length > 0)
					{
						string[] args = StringHelperClass.Split(argument, ',', false);
						// When _g3679._g3750 gives BuiltInType.Char for the first argument, the
						// two arguments are taken as a char pair and passed to
						// Character.toCodePoint.
						if (args.Length == 2 && _g3679._g3750(args[0]) == BuiltInType.Char)
						{
							// The surrogate pair form char.ConvertToUtf32(high, low) becomes
							// Character.toCodePoint(high, low).
							text = TextHelper.ReplaceString_And_ReturnNewString(text, index, 1 + endParenthesis - index, "Character.toCodePoint(" + args[0].Trim() + ", " + args[1].Trim() + ")");
						}
						else if (args.Length == 2)
						{
							// Otherwise the two arguments are treated as a string and an index.
							// For example, char.ConvertToUtf32(s, i) becomes s.codePointAt(i).
							text = TextHelper.ReplaceString_And_ReturnNewString(text, index, 1 + endParenthesis - index, args[0].Trim() + ".codePointAt(" + args[1].Trim() + ")");
						}
					}
				}
			}

			// The import is added whenever "Character" appears anywhere in the text, including
			// text that was already present.
			if (UsingsClass.UsePackages && TextHelper.ContainsString(text, "Character") > -1)
			{
				RequiredImports.RequirePackage("Character");
			}
		}

		/**
         * Conversion for the use of collection objects objects.
         *
         * @param newText
         * @param commentsToAdd
         * @param initializerSemiColonIndex The GetIndexOfEndOfLine index of the end of the initializer statement.
         */
		public static void ConvertEnumeratorsAmdInitializers(ref string newText, List<string> commentsToAdd, ref int initializerSemiColonIndex)
		{
			// Work on all the types if any are mentioned.
			foreach (string type in _g1427)
			{
				// For each type name in _g1427, every "new " + type expression is examined. Its
				// optional generic arguments and its constructor call or collection initializer
				// decide the rewrite.
				string cSharpType = "new " + type;
				int index = -1;
				while ((index = StringHelperClass.IndexOfIgnoreCase(newText, cSharpType, index + 1, true)) > -1)
				{
					if (App.formClosingFlag == true)
					{ return; }

					int start;
					string outermostEnclosure;
					// The generic arguments, such as "String, Integer", are kept in
					// outermostEnclosure for typing the initializer elements below.
					if (StringHelperClass.CharAt(newText, index + cSharpType.Length) == '<')
					{
						int genericStart = newText.IndexOf('<', index);
						int genericEnd = ConversionTools.FindMatchingAngleBracket(newText, genericStart);
						if (genericEnd == -1)
						{ return; }
						start = genericEnd + 1;
						outermostEnclosure = ConversionTools.CaptureParenthetical(newText, genericStart, genericEnd);
					}
					else
					{
						start = (index + cSharpType.Length);
						outermostEnclosure = "";
					}
					// An initializer written without parentheses gets "()" inserted, so both forms
					// follow the same path.
					if (StringHelperClass.CharAt(newText, start) == '{')
					{
						newText = newText.Insert(start, "()");
					}
					if (StringHelperClass.CharAt(newText, start) == '(')
					{
						int parenthesisStart = newText.IndexOf('(', start);
						int parenthesisEnd = ConversionTools.FindMatchingGroupSymbol(newText, parenthesisStart);
						if (parenthesisEnd == -1)
						{ return; }
						string innerEnclosure = ConversionTools.CaptureParenthetical(newText, parenthesisStart, parenthesisEnd);

						// A single constructor argument that is itself a new array is wrapped with
						// Arrays.asList. The closing ')' is inserted first so that
						// parenthesisStart stays valid.
						if (TextHelper.StartsWith(innerEnclosure, "new "))
						{
							// Eg. new ArrayList<String[]>(new String[][] {...}) -> new ArrayList<String[]>(java.util.Arrays.asList(new String[][] {...}))

							if (StringHelperClass.Split(innerEnclosure, ',', false).Length == 1) // if only 1 argument was used
							{
								newText = newText.Insert(parenthesisEnd, ")");
								newText = newText.Insert(parenthesisStart + 1, "java.util.Arrays.asList(");
							}
						}
						else if (StringHelperClass.CharAt(newText, parenthesisEnd + 1) == '{')
						{
							// Eg.1 new ArrayList<String>() {"String1", "String2"} ->
							//      new ArrayList<String>(java.util.Arrays.asList("String1", "String2"))

							// Eg.2 new HashMap<String, Integer>() { {"one", 0}, {"two", 1} } ->
							//      new HashMap<String, Integer>(java.util.Map.ofEntries(java.util.Map.entry("one", 0), java.util.Map.entry("two", 1)))
							if (innerEnclosure.Length > 0)
							{ newText = newText.Remove(parenthesisStart + 1, parenthesisEnd - parenthesisStart - 1); parenthesisEnd = parenthesisStart + 1; }
							// Any constructor argument (such as a capacity) was removed just
							// above, so the parentheses are now empty and parenthesisEnd sits at
							// parenthesisStart + 1.
							int start1 = (newText.IndexOf('{', parenthesisEnd));
							int end1 = ConversionTools.FindMatchingGroupSymbol(newText, start1);
							if (end1 == -1)
							{ return; }
							string renamespaced;
							string[] items;

							// Only these list and map types are rewritten; any other type from
							// _g1427 keeps its initializer as it is.
							switch (type)
							{
								case "java.util.ArrayList":
								case "java.util.List":
								case "java.util.Collection":
									if (outermostEnclosure.Length > 0)
									{ TypeArguments.ApplyToInitializer(ref newText, outermostEnclosure, DataTypeContext.ListType, start1, ref end1); }
									// The edits run from right to left so that earlier indexes
									// stay valid. Trace: () {"a", "b"} becomes () {"a", "b"})),
									// then ( {"a", "b"})), then (java.util.Arrays.asList( {"a",
									// "b"})), and finally (java.util.Arrays.asList("a", "b")) once
									// the braces and the space before them are removed.
									newText = newText.Insert(end1 + 1, "))");
									newText = newText.Remove(parenthesisEnd, 1);
									newText = newText.Insert(parenthesisStart + 1, "java.util.Arrays.asList(");
									// The braces are found again because the insertions above
									// shifted their positions.
									start1 = (newText.IndexOf('{', parenthesisStart));
									end1 = ConversionTools.FindMatchingGroupSymbol(newText, start1);
									newText = newText.Remove(end1, 1);
									newText = newText.Remove(start1, 1);
									if (start1 > 0)
									{
										if (newText[start1 - 1] == ' ')
										{ newText = newText.Remove(start1 - 1, 1); }
									}
									break;
								case "java.util.Hashtable":
								case "java.util.Map":
								case "java.util.HashMap":
								case "java.util.TreeMap":
									if (outermostEnclosure.Length > 0)
									{
										// Only the value type (the second generic argument) is
										// applied to the initializer entries.
										items = StringHelperClass.Split(outermostEnclosure, ',', false);
										if (items.Length == 2)
										{ TypeArguments.ApplyToInitializer(ref newText, items[1].Trim(), DataTypeContext.DictionaryType, start1, ref end1); }
									}
									// renamespaced holds the text inside the initializer's outer
									// braces, for example {"one", 0}, {"two", 1}.
									renamespaced = ConversionTools.CaptureParenthetical(newText, start1);
									if (renamespaced.Length > 0)
									{
										// The Map.ofEntries idiom is used only if every entry is
										// wrapped in braces. Otherwise the text is left unchanged.
										if (Options.ConversionVariables.usingCollectionCreationIdiomForInitialization)
										{
											bool error = false;
											string[] itemArr = StringHelperClass.Split(renamespaced, ',', false);
											foreach (string item in itemArr)
											{
												if (StringHelperClass.StartsWith(item, 0, '{', true) == false || StringHelperClass.EndsWith(item, item.Length - 1, '}', true) == false)
												{
													error = true;
													break;
												}
											}
											if (error == false)
											{
												string text = "";
												for (int ctr = 0; ctr < itemArr.Length; ctr++)
												{
													string item = itemArr[ctr].Trim();
													item = item.Substring(1, item.Length - 2).Trim();
													if (ctr > 0)
													{ text += ", "; }
													text += "java.util.Map.entry(" + item + ")";
												}
												// Everything from the constructor's '(' through the
												// initializer's '}' becomes
												// (java.util.Map.ofEntries(java.util.Map.entry("one",
												// 0), ...)).
												newText = TextHelper.ReplaceString_And_ReturnNewString(newText, parenthesisStart, 1 + end1 - parenthesisStart, "(java.util.Map.ofEntries(" + text + "))");
											}
										}
										else if (StringHelperClass.EndsWith(newText, index - 1, '=', true))
										{
											// The initializer entries are moved to separate ".put" statements.
											string linePrefix = StringHelperClass.LineStartMarker;
											int equalsIndex = newText.LastIndexOf('=', index);
											// The variable name left of the '=' becomes the
											// receiver of the generated put calls.
											string leftHandOfEqualsTrimmed = IdentifierName.GetVariableName(newText.Substring(0, equalsIndex).TrimEnd(), -1);
											if (leftHandOfEqualsTrimmed.Length > 0 && IdentifierName.IsValidIdentifier(leftHandOfEqualsTrimmed))
											{
												// Ensure all the arguments have a curly bracket wrapper.
												items = StringHelperClass.Split(renamespaced, ',', false);
												bool error = false;
												foreach (string item in items)
												{
													if (StringHelperClass.StartsWith(item, 0, '{', true) == false || StringHelperClass.EndsWith(item, item.Length - 1, '}', true) == false)
													{
														error = true;
														break;
													}
												}
												if (error == false)
												{
													// The generated lines are inserted into
													// commentsToAdd after initializerSemiColonIndex. The
													// index is incremented before each insert, which
													// keeps them in order and leaves it at the last
													// inserted line for the caller.
													bool isStatic = StringHelperClass.IndexOfIgnoreCase(newText, "static", 0, true) > -1;
													bool isField = false;
													if (isStatic)
													{
														// With "static" anywhere in the text, the put calls
														// go into a static initializer block.
														commentsToAdd.Insert(++initializerSemiColonIndex, linePrefix + "static");
														commentsToAdd.Insert(++initializerSemiColonIndex, linePrefix + "{");
													}
													else if (StringHelperClass.IndexOfIgnoreCase(newText, "private", 0, true) > -1 || StringHelperClass.IndexOfIgnoreCase(newText, "public", 0, true) > -1 || StringHelperClass.IndexOfIgnoreCase(newText, "protected", 0, true) > -1)
													{
														// With an access modifier present, the declaration
														// is treated as a field. Its put calls are emitted
														// as commented-out lines under a note to move them
														// into the constructors.
														isField = true;
														if (items.Length == 1)
														{ commentsToAdd.Insert(++initializerSemiColonIndex, CommentTokens.LineCommentStart + Options.CommentVariables.noteCommentPrefix + "The following statement must be added to the class constructor(s):"); }
														else
														{ commentsToAdd.Insert(++initializerSemiColonIndex, CommentTokens.LineCommentStart + Options.CommentVariables.noteCommentPrefix + "The following statements must be added to the class constructor(s):"); }
													}

													for (int ctr = 0; ctr < items.Length; ctr++)
													{
														string item = items[ctr].Trim();
														item = item.Substring(1, item.Length - 2).Trim();
														if (isStatic)
														{ commentsToAdd.Insert(++initializerSemiColonIndex, linePrefix + Indentation.IndentString + leftHandOfEqualsTrimmed + ".put(" + item + ");"); }
														else if (isField)
														{ commentsToAdd.Insert(++initializerSemiColonIndex, CommentTokens.LineCommentStart + linePrefix + Indentation.IndentString + leftHandOfEqualsTrimmed + ".put(" + item + ");"); }
														else
														{ commentsToAdd.Insert(++initializerSemiColonIndex, linePrefix + leftHandOfEqualsTrimmed + ".put(" + item + ");"); }
													}

													if (isStatic)
													{ commentsToAdd.Insert(++initializerSemiColonIndex, linePrefix + "}"); }

													// Worked example: m = new HashMap<String, Integer>()
													// {{"a", 1}}; becomes m = new HashMap<String,
													// Integer>(); once the braces are removed and " ;"
													// is collapsed, with m.put("a", 1); added after it.
													newText = newText.Remove(start1, 1 + end1 - start1).TrimEnd();
													if (TextHelper.EndsWith(newText, " ;"))
													{ newText = newText.Substring(0, newText.Length - 2) + ";"; }
												}
											}
										}
									}
									break;
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Boxes a parenthesized primitive cast that is followed by member access, because Java
		/// cannot call methods on a primitive. A match needs "((" whose outer group is followed
		/// directly by '.'. The cast inside must name a primitive type. An unmatched parenthesis
		/// ends the method.
		/// </summary>
		public static void ProcessNewOperatorWithBraces(ref string text)
		{
			int index = -1;
			while ((index = StringHelperClass.IndexOf(text, "((", index + 1, true)) > -1)
			{
				if (App.formClosingFlag == true)
				{ return; }

				int end = ConversionTools.FindMatchingGroupSymbol(text, index);
				if (end == -1)
				{ return; }

				if (end + 1 < text.Length && StringHelperClass.CharAt(text, end + 1) == '.')
				{
					int startIndex = (index + 1);
					int endIndex = (ConversionTools.FindMatchingGroupSymbol(text, startIndex));
					if (endIndex == -1)
					{ return; }
					string type = ConversionTools.CaptureParenthetical(text, startIndex, endIndex);
					if (TypeNames.IsPrimitiveType(type))
					{
						string newType = DataTypes.GetNonPrimitiveVariant(type);
						// assignedVariable is the text between the cast's ')' and the outer ')',
						// with any outermost parentheses removed.
						string assignedVariable = text.Substring(endIndex + 1, end - endIndex - 1).Trim();
						assignedVariable = ExpressionTools.RemoveOutermostParenthesisIfAny(assignedVariable).Trim();

						// For a char cast followed by .ToString(), String.valueOf avoids boxing.
						// The replacement runs through the ')' of ToString().
						if (type == "char" && StringHelperClass.StartsWith(text, end + 1, ".ToString()", false, true))
						{
							// Eg. (((char)(((int)character) + 10))).ToString() to String.valueOf((char)(((int)character) + 10))
							int parenthesisEnd = text.IndexOf(')', end + 1);

							//Note: If the char value is an expression, wrap it in parentheses
							if (ExpressionTools.NeedsParentheses(assignedVariable))
							{
								assignedVariable = "(" + assignedVariable + ")";
							}
							text = TextHelper.ReplaceString_And_ReturnNewString(text, index, 1 + parenthesisEnd - index, "String.valueOf((char)" + assignedVariable + ")");
						}
						else
						{
							// Worked example: in ((int)x).foo the span "(int)x" becomes "new " +
							// newType + "(x)", keeping the outer parentheses, so the member access
							// now applies to the wrapper object.
							text = TextHelper.ReplaceString_And_ReturnNewString(text, startIndex, end - startIndex, "new " + newType + "(" + assignedVariable + ")");
						}
					}
				}
			}
		}

		/// <summary>
		/// Turns two-argument string constructors, such as new String('x', 3), into calls to the
		/// helper's repeatChar method. Only the "new String" part is replaced, so the original
		/// arguments are kept. The match is case-insensitive, and forms with one argument or three
		/// or more are left alone.
		/// </summary>
		public static void ConvertStringConstructors(ref string text)
		{
			int index = -1;
			while ((index = StringHelperClass.IndexOfIgnoreCase(text, "new String(", index + 1, true)) > -1)
			{
				if (App.formClosingFlag == true)
				{ return; }

				int start = text.IndexOf('(', index);
				int end = ConversionTools.FindMatchingGroupSymbol(text, start);
				if (end == -1)
				{ return; }
				string arguments = ConversionTools.CaptureParenthetical(text, start, end);
				if (arguments.Length > 0)
				{
					string[] argList = StringHelperClass.Split(arguments, ',', false);
					if (argList.Length == 2) // if 2 arguments are used
					{
						// Registering the StringHelper static block makes the converted output
						// include the helper class that repeatChar is called on.
						HelperClasses.RequireStaticBlock(StaticBlocks.StringHelper);

						text = TextHelper.ReplaceString_And_ReturnNewString(text, index, start - index, DotNetToJavaHelperClasses.StringHelperClassNamePackageQualified + ".repeatChar");
					}
				}
			}
		}
	}
}
