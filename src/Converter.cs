/*
 * Rewrites C# source text into Java, working on one code string that is passed by ref and edited
 * in place. Most methods scan for a pattern with an index loop, rewrite each match, and resume the
 * search one character after the match start. Each search loop checks App.StopConversion so a
 * cancelled conversion ends the pass early. ConvertFormatArgument turns .NET composite-format
 * literals into printf-style literals and is shared by the console and String.Format rewrites.
 * Some rewrites also register imports or helper classes, or add comment tags.
 * ConvertValueTypeArrayToCollection can also insert whole lines into the caller's line list.
 */
using System;
using System.Collections.Generic;

internal static partial class Converter
{
	#region ConvertFormattedStatement

	/// <summary>
	/// Rewrites the first occurrence of the given console call (for example
	/// "System.Console.WriteLine") as targetClassName.println or targetClassName.printf. Returns
	/// true only when csString was changed; every false return leaves it untouched.
	/// </summary>
	private static bool ConvertFormattedStatement(ref string csString, string consoleClassNamePeriodMethodName, string targetClassName)
	{
		// The search always starts at offset 0, so later calls of the same method in this string
		// are not handled here.
		int startIndex = StringHelper.IndexOf(csString, consoleClassNamePeriodMethodName, 0, !App.CaseSensitive);

		if (startIndex > -1)
		{
			if (!StringHelper.EqualsAtPosition(csString, 0, consoleClassNamePeriodMethodName, true, false, true) && StringHelper.EndsAtPosition(csString, startIndex - 1, "->", true, true, true) && StringHelper.EndsAtPosition(csString, startIndex - 1, "=>", true, true, true))
				return false;

			// Only a real call, where the name is followed by '(' after optional whitespace, is
			// converted; a bare member reference falls through and returns false.
			if (StringHelper.NextNonWhiteSpaceChar(csString, startIndex + consoleClassNamePeriodMethodName.Length) == '(')
			{
				// Example with 3 arguments: System.Console.WriteLine("My value is: {0}", myValue);
				int openParenIndex = csString.IndexOf('(', startIndex);

				// Takes the text between the call's parentheses. An empty result means a call with
				// no arguments.
				string methodArgs = BraceHelper.GetEnclosedSubstring(csString, openParenIndex);
				// No arguments: only the method name is swapped, giving targetClassName.println().
				if (methodArgs.Length == 0)
				{
					csString = StringHelper.ReplaceOccurrence(csString, startIndex, consoleClassNamePeriodMethodName.Length, targetClassName + ".println");
					return true;
				}

				// The arguments are split on ','. Only a call with more than one argument can
				// carry a format string with placeholders.
				string[] splitArgs = StringHelper.Split(methodArgs, ',', false);
				// A lone argument is kept as it is and printed with println, so no placeholder
				// conversion takes place.
				if (splitArgs.Length == 1)
				{
					csString = StringHelper.ReplaceOccurrence(csString, startIndex, consoleClassNamePeriodMethodName.Length, targetClassName + ".println");
					return true;
				}

				// The first argument must be a quoted literal. A variable or expression used as
				// the format cannot be converted, so the method returns false.
				string formatArg = splitArgs[0].Trim();
				if (!TextHelper.StartsWith(formatArg, "\"") || !TextHelper.EndsWith(formatArg, "\""))
					return false;

				string formatArgNoQuotes = ConvertFormatArgument(formatArg);

				// An unbalanced call leaves the statement unchanged.
				if (BraceHelper.MatchBrace(csString, openParenIndex) == -1)
					return false;

				// Appends the Java concatenation + "\r\n" after the closing quote of the converted
				// literal, so the printf format ends with a line break.
				formatArgNoQuotes += " + \"\\r\\n\"";
				// Replaces the original literal text with the converted literal, then renames the
				// method. The rename uses startIndex, which lies before the literal, so that index
				// stays valid.
				csString = StringHelper.ReplaceOccurrenceOf(csString, formatArg, formatArgNoQuotes, false, false, true);
				csString = StringHelper.ReplaceOccurrence(csString, startIndex, consoleClassNamePeriodMethodName.Length, targetClassName + ".printf");
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Converts a quoted .NET format literal into a quoted Java format literal. It returns "" when
	/// the input is not quoted or the conversion is stopped. An unmatched or empty placeholder ends
	/// the work early and returns the text converted so far, without its quotes.
	/// </summary>
	private static string ConvertFormatArgument(string formatArgument)
	{
		// Literal percent signs are doubled before any placeholder is converted. This way the '%'
		// characters added later for the specifiers are not doubled.
		string formatArgNoQuotes = formatArgument.Replace("%", "%%");
		if (TextHelper.StartsWith(formatArgNoQuotes, "\"") && TextHelper.EndsWith(formatArgNoQuotes, "\""))
			formatArgNoQuotes = formatArgNoQuotes.Substring(1, formatArgNoQuotes.Length - 2);
		else
			return "";

		// Adjust all the specifiers (example: "{0:D4}")
		int openBracketIndex = -1;
		// Walks every '{'. After a placeholder is replaced, the next search starts inside the new
		// specifier, which contains no '{'.
		while ((openBracketIndex = formatArgNoQuotes.IndexOf('{', openBracketIndex + 1)) > -1)
		{
			if (App.StopConversion)
				return "";

			// For "{{" the second brace is removed. The search then resumes past the one that
			// remains, so it is not treated as a placeholder.
			if (formatArgNoQuotes[openBracketIndex + 1] == '{') // A single { is represented by {{ in C#, and it means that the brace is not used for indicating the number of a corresponding argument
				formatArgNoQuotes = formatArgNoQuotes.Remove(openBracketIndex + 1, 1);
			else
			{
				int closeBracketIndex = BraceHelper.MatchBrace(formatArgNoQuotes, openBracketIndex);
				if (closeBracketIndex == -1)
					return formatArgNoQuotes;

				// The text between the braces, for example "0:D4", is what
				// FormatSpecifier.GetComponents splits into index, alignment, format and specifier
				// parts.
				string specifier = BraceHelper.GetInnerSubstring(formatArgNoQuotes, openBracketIndex, closeBracketIndex);
				if (specifier.Length == 0)
					return formatArgNoQuotes;

				// The unmodified specifier is kept for the comment tag that is added if the
				// conversion fails.
				string specifierBackup = specifier;

				bool exceptionOccurred;
				int formatItemIndex;
				string paddingString, formatString;
				bool leftAlign;
				char formatSpecifierChar;
				FormatSpecifier.GetComponents(specifier, out exceptionOccurred, out formatItemIndex, out formatString, out paddingString, out leftAlign, out formatSpecifierChar);
				char convertedFormatSpec;
				// Maps the .NET format character to a Java conversion. A missing character ('\0')
				// and 'g' become %s, and 'G' becomes %S. Any character not listed marks the
				// placeholder as unconvertible.
				switch (formatSpecifierChar)
				{
				case '\0':
					convertedFormatSpec = 's';
					break;
				case 'D':
				case 'd':
					convertedFormatSpec = 'd';
					break;
				case 'E':
					convertedFormatSpec = 'E';
					break;
				case 'e':
					convertedFormatSpec = 'e';
					break;
				case 'F':
				case 'f':
					convertedFormatSpec = 'f';
					break;
				case 'g':
					convertedFormatSpec = 's';
					break;
				case 'G':
					convertedFormatSpec = 'S';
					break;
				case 'X':
					convertedFormatSpec = 'X';
					break;
				case 'x':
					convertedFormatSpec = 'x';
					break;
				default:
					convertedFormatSpec = '\0';
					exceptionOccurred = true;
					break;
				}

				if (exceptionOccurred)
				{
					// Unconvertible placeholders stay in the literal as they were, and a tag
					// records the original specifier text.
					CommentTaggingSystem.AddCommentTag(CommentTag.FormatSpecifierIsNotConverted, specifierBackup);
				}
				else
				{
					// Builds the Java specifier. .NET item indexes are 0-based and Java's n$ is
					// 1-based, hence the +1. Example: index 1, left aligned, formatString "0",
					// paddingString "5", 'd' gives "%2$-05d". Index 0, formatString "",
					// paddingString "2", 'f' gives "%1$.2f".
					string jfs = "%";
					if (formatItemIndex > -1)
						jfs += (1 + formatItemIndex) + "$";
					if (leftAlign)
						jfs += '-';
					// For integer conversions, a formatString of "0" with a padding value becomes
					// a zero-filled width such as "05", and the precision part is dropped. On its
					// own, "0" is discarded.
					if (convertedFormatSpec == 'd' || convertedFormatSpec == 'x' || convertedFormatSpec == 'X')
					{
						if (formatString == "0")
						{
							if (paddingString.Length > 0)
							{
								formatString = "0" + paddingString;
								paddingString = "";
							}
							else
								formatString = "";
						}
					}

					jfs += formatString;
					// Any padding value that remains is written as a Java precision after a '.'.
					if (paddingString.Length > 0)
					    jfs += '.' + paddingString;
					jfs += convertedFormatSpec;

					// Replaces the whole placeholder, both braces included, with the built
					// specifier.
					formatArgNoQuotes = StringHelper.ReplaceOccurrence(formatArgNoQuotes, openBracketIndex, (1 + closeBracketIndex) - openBracketIndex, jfs);
				}
			}
		}

		// Escaped closing braces are collapsed only after the loop. Doing it earlier would upset
		// the brace matching of the placeholders.
		formatArgNoQuotes = formatArgNoQuotes.Replace("}}", "}"); // A single } is represented by }} in C#, and it means that the brace is not used for indicating the number of a corresponding argument
		return "\"" + formatArgNoQuotes + "\"";
	}

	#endregion

	#region ConvertNullable

	/// <summary>
	/// Replaces the System.Nullable type.
	/// </summary>
	public static void ConvertNullable(ref string csString)
	{
		// Each "System.Nullable<T>" is rewritten one of three ways, chosen by the options. With
		// NullableToWrapperType and a known wrapper for T, the whole type becomes the wrapper.
		// With NullableToOptional, only the prefix becomes java.util.Optional and "<T>" is kept.
		// Otherwise the type becomes plain T.
		int startIndex = -1;
		while ((startIndex = StringHelper.IndexOf(csString, "System.Nullable<", startIndex + 1, true)) > -1)
		{
			if (App.StopConversion)
				return;

			int openBracketIndex = csString.IndexOf('<', startIndex);
			// If no matching '>' is found, the occurrence is skipped and the search moves on.
			int closeBracketIndex = BraceHelper.MatchTypeParameterBracket(csString, openBracketIndex);
			if (closeBracketIndex > -1)
			{
				string arg = BraceHelper.GetEnclosedSubstring(csString, openBracketIndex, closeBracketIndex);
				string primitive = JavaType.GetWrapperClassName(arg);

				if (Options.Conversion.NullableToWrapperType && primitive.Length > 0)
					csString = StringHelper.ReplaceOccurrence(csString, startIndex, (1 + closeBracketIndex) - startIndex, primitive);
				else if (Options.Conversion.NullableToOptional)
				{
					// Only the "System.Nullable" prefix is replaced here, so
					// "System.Nullable<int>" becomes "java.util.Optional<int>".
					csString = StringHelper.ReplaceOccurrence(csString, startIndex, "System.Nullable".Length, "java.util.Optional");
					if (App.DoAddImports)
						ImportManager.AddImport("Optional");
				}
				else
					csString = StringHelper.ReplaceOccurrence(csString, startIndex, (1 + closeBracketIndex) - startIndex, arg);        // example: "System.Nullable<int>"  changes to  "int"
			}
		}
	}


	#endregion

	#region ConvertChar

	/// <summary>
	/// Maps char static members and UnicodeCategory members to java.lang.Character equivalents. It
	/// adds the Character import when the result uses that word.
	/// </summary>
	private static void ConvertChar(ref string csString)
	{
		// Every pattern handled below contains a '.', so a string without one cannot match.
		if (csString.IndexOf('.') == -1) // eliminate type parsing on code when there are no static member usages
			return;

		// Both type spellings are first normalised to "char", so each mapping that follows only
		// needs the "char." form.
		csString = StringHelper.ReplaceMember(csString, "System.Char", "char", true, true);
		csString = StringHelper.ReplaceMember(csString, "Char", "char", true, true);

		// Convert simple replacements (method name to method name)...
		csString = StringHelper.ReplaceMember(csString, "char.GetNumericValue", "Character.getNumericValue", true, true);
		csString = StringHelper.ReplaceMember(csString, "char.IsControl", "Character.isISOControl", true, true);
		csString = StringHelper.ReplaceMember(csString, "char.IsDigit", "Character.isDigit", true, true);
		csString = StringHelper.ReplaceMember(csString, "char.IsLetter", "Character.isLetter", true, true);
		csString = StringHelper.ReplaceMember(csString, "char.IsLetterOrDigit", "Character.isLetterOrDigit", true, true);
		csString = StringHelper.ReplaceMember(csString, "char.IsLower", "Character.isLowerCase", true, true);
		csString = StringHelper.ReplaceMember(csString, "char.IsUpper", "Character.isUpperCase", true, true);
		csString = StringHelper.ReplaceMember(csString, "char.IsWhiteSpace", "Character.isWhitespace", true, true);
		csString = StringHelper.ReplaceMember(csString, "char.ToLower", "Character.toLowerCase", true, true);
		csString = StringHelper.ReplaceMember(csString, "char.ToString", "Character.toString", true, true);
		csString = StringHelper.ReplaceMember(csString, "char.ToUpper", "Character.toUpperCase", true, true);
		// Every key of the lookup table is rewritten in both its fully qualified and its short
		// UnicodeCategory form, as Character plus the mapped member name.
		foreach (string member in Copyright_LorriVik_g1446.Keys)
		{
			csString = StringHelper.ReplaceMember(csString, "System.Globalization.UnicodeCategory." + member, "Character." + Copyright_LorriVik_g1446[member], true, true);
			csString = StringHelper.ReplaceMember(csString, "UnicodeCategory." + member, "Character." + Copyright_LorriVik_g1446[member], true, true);
		}

		// Convert GetUnicodeCategory(char)...
		int startIndex = -1;
		// Only the one-argument form is renamed to Character.getType. Calls with an empty or
		// multi-argument list are left as they are.
		while ((startIndex = StringHelper.IndexOf(csString, "char.GetUnicodeCategory(", startIndex + 1, true)) > -1)
		{
			if (App.StopConversion)
				return;

			int openParenIndex = csString.IndexOf('(', startIndex);
			int closeParenIndex = BraceHelper.MatchBrace(csString, openParenIndex);
			if (closeParenIndex > -1)
			{
				string methodArgs = BraceHelper.GetEnclosedSubstring(csString, openParenIndex, closeParenIndex);
				if (methodArgs.Length > 0 && StringHelper.Split(methodArgs, ',', false).Length == 1)
					csString = StringHelper.ReplaceOccurrence(csString, startIndex, "char.GetUnicodeCategory".Length, "Character.getType");
			}
		}

		// Convert ConvertToUtf32(char, char)...
		startIndex = -1;
		// Rewrites the whole call, from the name through its closing parenthesis. The form is
		// chosen by whether _g3679._g3750 reports the first argument as BuiltInType.Char.
		while ((startIndex = StringHelper.IndexOf(csString, "char.ConvertToUtf32(", startIndex + 1, true)) > -1)
		{
			if (App.StopConversion)
				return;

			int openParenIndex = csString.IndexOf('(', startIndex);
			int closeParenIndex = BraceHelper.MatchBrace(csString, openParenIndex);
			if (closeParenIndex > -1)
			{
				string methodArgs = BraceHelper.GetEnclosedSubstring(csString, openParenIndex, closeParenIndex);
				if (methodArgs.Length > 0)
				{
					string[] splitArgs = StringHelper.Split(methodArgs, ',', false);
					// Only the two-argument forms are rewritten. Example: "char.ConvertToUtf32(s,
					// i)" becomes "s.codePointAt(i)", and the surrogate pair form
					// "char.ConvertToUtf32(high, low)" becomes "Character.toCodePoint(high, low)".
					if (splitArgs.Length == 2 && _g3679._g3750(splitArgs[0]) == BuiltInType.Char)
						csString = StringHelper.ReplaceOccurrence(csString, startIndex, (1 + closeParenIndex) - startIndex, "Character.toCodePoint(" + splitArgs[0].Trim() + ", " + splitArgs[1].Trim() + ")");
					else if (splitArgs.Length == 2)
						csString = StringHelper.ReplaceOccurrence(csString, startIndex, (1 + closeParenIndex) - startIndex, splitArgs[0].Trim() + ".codePointAt(" + splitArgs[1].Trim() + ")");
				}
			}
		}

	    // The import is added only when the converted text actually mentions Character as a whole
	    // word.
	    if (App.DoAddImports && TextHelper.IndexOfWord(csString, "Character") > -1)
	        ImportManager.AddImport("Character");
	}

	#endregion

	#region ConvertValueTypeArrayToCollection

	/// <summary>
	/// Rewrites collection constructor calls that carry an initializer, for each keyword in _g1400.
	/// Lists become java.util.Arrays.asList arguments. Maps become Map.ofEntries, or the
	/// initializer is removed and put statements are inserted into lines after insertIndex.
	/// insertIndex is advanced for every inserted line, so the caller receives the index of the
	/// last one.
	/// </summary>
	public static void ConvertValueTypeArrayToCollection(ref string csString, List<string> lines, ref int insertIndex)
	{
		foreach (string keyword in _g1400)
		{
			string ctorCallFrontPart = "new " + keyword;
			int startIndex = -1;
			while ((startIndex = StringHelper.IndexOf(csString, ctorCallFrontPart, startIndex + 1, true)) > -1)
			{
				if (App.StopConversion)
					return;

				int callBackPartIndex;
				string genArg;
				// Reads the generic argument from C# angle brackets. When VB input is embedded, it
				// reads a "(Of ...)" list instead. A call with no type arguments resumes right
				// after the keyword.
				if (StringHelper.NextNonWhiteSpaceChar(csString, startIndex + ctorCallFrontPart.Length) == '<')
				{
					int openBracketIndex = csString.IndexOf('<', startIndex);
					int closeBracketIndex = BraceHelper.MatchTypeParameterBracket(csString, openBracketIndex);
					// An unmatched bracket or parenthesis here ends the whole pass, not just this
					// occurrence.
					if (closeBracketIndex == -1)
						return;

					callBackPartIndex = 1 + closeBracketIndex;
					genArg = BraceHelper.GetEnclosedSubstring(csString, openBracketIndex, closeBracketIndex);
				}
				else if (App.VBInputIsEmbedded && StringHelper.EqualsAtPosition(csString, startIndex + ctorCallFrontPart.Length, "(Of ", true, true, true))
				{
					int openParenIndex = csString.IndexOf('(', startIndex);
					int closeParenIndex = BraceHelper.MatchBrace(csString, openParenIndex);
					if (closeParenIndex == -1)
						return;

					callBackPartIndex = 1 + closeParenIndex;
					genArg = BraceHelper.GetEnclosedSubstring(csString, openParenIndex, closeParenIndex);
				}
				else
				{
					callBackPartIndex = startIndex + ctorCallFrontPart.Length;
					genArg = "";
				}

				// An initializer written without parentheses gets an empty "()", so the code below
				// can always expect a '(' before the '{'.
				if (StringHelper.NextNonWhiteSpaceChar(csString, callBackPartIndex) == '{')
					csString = csString.Insert(callBackPartIndex, "()");

				bool nullCheck = false;
				if (StringHelper.NextNonWhiteSpaceChar(csString, callBackPartIndex) == '(')
				{
					int openParenIndex = csString.IndexOf('(', callBackPartIndex);
					int closeParenIndex = BraceHelper.MatchBrace(csString, openParenIndex);
					if (closeParenIndex == -1)
						return;

					string parenArg = BraceHelper.GetEnclosedSubstring(csString, openParenIndex, closeParenIndex);
					// A single argument that is itself a "new" expression, such as an array, is
					// wrapped as java.util.Arrays.asList(...). The ')' is inserted first so that
					// openParenIndex is still valid for the second insert.
					if (TextHelper.StartsWith(parenArg, "new "))
					{
						if (StringHelper.Split(parenArg, ',', false).Length == 1)
						{
							csString = csString.Insert(closeParenIndex, ")");
							csString = csString.Insert(openParenIndex + 1, "java.util.Arrays.asList(");
						}
					}
					else
					{
						// nullCheck means an initializer follows the parentheses. That is either a
						// '{' directly after them, or a VB "From {" whose "From" and one following
						// space are removed.
						if (App.ArrayInitializerBracesAreEmbedded)
							nullCheck = StringHelper.NextNonWhiteSpaceChar(csString, closeParenIndex + 1) == '{';
						else
						{
							nullCheck = false;
							if (StringHelper.EqualsAtPosition(csString, closeParenIndex + 1, "From", true, true, true))
							{
								int fromIndex = TextHelper.IndexOfWord(csString, "From", closeParenIndex + 1);
								if (StringHelper.NextNonWhiteSpaceChar(csString, fromIndex + "From".Length) == '{')
								{
									nullCheck = true;
									csString = csString.Remove(fromIndex, "From".Length);
									if (csString[fromIndex] == ' ') // eliminates the space after From
										csString = csString.Remove(fromIndex, 1);
								}
							}
						}

						if (nullCheck)
						{
							// Any constructor argument, such as a capacity, is dropped. The ')'
							// then sits at openParenIndex + 1.
							if (parenArg.Length > 0)
							{
								csString = csString.Remove(openParenIndex + 1, closeParenIndex - openParenIndex - 1); // remove argument...
								closeParenIndex = openParenIndex + 1;
							}
							int openBraceIndex = csString.IndexOf('{', closeParenIndex);
							int closeBraceIndex = BraceHelper.MatchBrace(csString, openBraceIndex);
							if (closeBraceIndex == -1)
								return;

							switch (keyword) // the concrete implementation of the collection could be found somewhere else in the code
							{
							case "java.util.ArrayList":
							case "java.util.List":
							case "java.util.Collection":
								{
									if (genArg.Length > 0)
										ArrayInitializerConverter.ConvertInnerInitializers(ref csString, genArg, ConverterTypeKeywords.ListType, openBraceIndex, ref closeBraceIndex);

									// Edits run from right to left so earlier indexes stay valid.
									// Example: "new java.util.ArrayList<String>() {"a", "b"}"
									// becomes "(java.util.Arrays.asList( {"a", "b"}))", and once
									// the braces and the space are removed,
									// "(java.util.Arrays.asList("a", "b"))".
									csString = csString.Insert(closeBraceIndex + 1, "))");
									csString = csString.Remove(closeParenIndex, 1);
									csString = csString.Insert(openParenIndex + 1, "java.util.Arrays.asList(");

									// remove braces...
									openBraceIndex = csString.IndexOf('{', openParenIndex);
									closeBraceIndex = BraceHelper.MatchBrace(csString, openBraceIndex);
									// The closing brace is removed before the opening one so that
									// openBraceIndex still points at the right character.
									csString = csString.Remove(closeBraceIndex, 1);
									csString = csString.Remove(openBraceIndex, 1);
									if (openBraceIndex > 0 && csString[openBraceIndex - 1] == ' ')
										csString = csString.Remove(openBraceIndex - 1, 1);
								}
								break;
							case "java.util.Map":
							case "java.util.HashMap":
							case "java.util.Hashtable":
							case "java.util.TreeMap":
								{
									if (genArg.Length > 0)
									{
										// Only a two-part generic argument has its value type
										// passed on for converting the nested initializers.
										string[] splitGenArg = StringHelper.Split(genArg, ',', false);
										if (splitGenArg.Length == 2)
											ArrayInitializerConverter.ConvertInnerInitializers(ref csString, splitGenArg[1].Trim(), ConverterTypeKeywords.DictionaryType, openBraceIndex, ref closeBraceIndex);
									}

									string innerContent = BraceHelper.GetEnclosedSubstring(csString, openBraceIndex);
									// An empty map initializer is left as it is.
									if (innerContent.Length <= 0)
										break;

									if (Options.Conversion.UseMapOfEntries)
									{
										// Every element must have the form "{key, value}".
										// Otherwise the initializer is left unconverted. Example:
										// "() {{"a", 1}, {"b", 2}}" becomes
										// "(java.util.Map.ofEntries(java.util.Map.entry("a", 1),
										// java.util.Map.entry("b", 2)))".
										string[] splitInnerContent = StringHelper.Split(innerContent, ',', false);
										bool containsUntransformableSyntax = false;
									    foreach (var arrayInit in splitInnerContent)
									    {
									        if (!StringHelper.EqualsAtPosition(arrayInit, 0, '{', true) || !StringHelper.EndsAtPosition(arrayInit, -1, '}', true))
									        {
									            containsUntransformableSyntax = true;
									            break;
									        }
									    }
									    if (containsUntransformableSyntax)
											break;

										string entries = "";
										for (int i = 0; i < splitInnerContent.Length; i++)
										{
											string entry = splitInnerContent[i].Trim();
											entry = entry.Substring(1, entry.Length - 2).Trim(); // remove braces
											if (i > 0) // 1st iteration doesn't need a seperator
												entries += ", ";
											entries += "java.util.Map.entry(";
											entries += entry + ")";
										}

										csString = StringHelper.ReplaceOccurrence(csString, openParenIndex, (1 + closeBraceIndex) - openParenIndex, "(java.util.Map.ofEntries(" + entries + "))");
										break;
									}

									// The put-statement form needs an assignment. The variable
									// name is taken from the last identifier before the '=' that
									// precedes the "new".
									if (StringHelper.EndsAtPosition(csString, startIndex - 1, '=', true))
									{
										string indent = StringHelper.IndentString;
										int statementStartIndex = csString.LastIndexOf('=', startIndex);
										string varName = JavaStatementParser.ParseLastIdentifier(csString.Substring(0, statementStartIndex).TrimEnd(), -1);
										if (varName.Length != 0 && JavaStatementParser.IsIdentifier(varName))
										{
											string[] innerInitializers = StringHelper.Split(innerContent, ',', false);
											bool containsUntransformableSyntax = false;
											foreach (string arrayInit in innerInitializers)
												if (!StringHelper.EqualsAtPosition(arrayInit, 0, '{', true) || !StringHelper.EndsAtPosition(arrayInit, -1, '}', true))
												{
													containsUntransformableSyntax = true;
													break;
												}

											if (!containsUntransformableSyntax)
											{
												// Placement depends on words anywhere in the string.
												// "static" gives a static initializer block. An
												// access modifier gives a field, with a comment line
												// asking for the puts to be added to the
												// constructors. Neither gives a local, so the puts
												// follow directly.
												bool isStaticMemberDeclaration = StringHelper.IndexOf(csString, "static", 0, true) > -1;

												bool insideMethod, outsideMethod;
												if (isStaticMemberDeclaration)
												{
													insideMethod = false;
													outsideMethod = false;

													++insertIndex;
													lines.Insert(insertIndex, indent + "static");
													++insertIndex;
													lines.Insert(insertIndex, indent + "{");
												}
												else
												{
													if (StringHelper.IndexOf(csString, "private", 0, true) > -1 || StringHelper.IndexOf(csString, "public", 0, true) > -1 || StringHelper.IndexOf(csString, "protected", 0, true) > -1)
													{
														outsideMethod = true;
														insideMethod = false;

														++insertIndex;
														if (innerInitializers.Length == 1)
															lines.Insert(insertIndex, CodeIndent.Current + Options.Comments.CommentBackslashSyntaxString + "The following statement must be added to the class constructor(s):");
														else
															lines.Insert(insertIndex, CodeIndent.Current + Options.Comments.CommentBackslashSyntaxString + "The following statements must be added to the class constructor(s):");
													}
													else
													{
														outsideMethod = false;
														insideMethod = true;
													}
												}

												if (isStaticMemberDeclaration || outsideMethod || insideMethod)
												{
													for (int j = 0; j < innerInitializers.Length; j++)
													{
														string entry = innerInitializers[j].Trim();
														// Strips the element's braces, so "{"a", 1}" becomes
														// the put arguments "a", 1.
														entry = entry.Substring(1, entry.Length - 2).Trim(); // remove braces
														if (isStaticMemberDeclaration)
														{
															++insertIndex;
															lines.Insert(insertIndex, indent + CodeMarkers.StatementPrefix + varName + ".put(" + entry + ");");
														}
														else if (outsideMethod)
														{
															++insertIndex;
															lines.Insert(insertIndex, CodeIndent.Current + indent + CodeMarkers.StatementPrefix + varName + ".put(" + entry + ");");
														}
														else if (insideMethod)
														{
															++insertIndex;
															lines.Insert(insertIndex, indent + varName + ".put(" + entry + ");");
														}
													}

													if (isStaticMemberDeclaration)
													{
														++insertIndex;
														lines.Insert(insertIndex, indent + "}");
													}

													// The brace initializer is cut from the declaration,
													// and a dangling " ;" is tightened to ";".
													csString = csString.Remove(openBraceIndex, 1 + closeBraceIndex - openBraceIndex).TrimEnd();
													if (TextHelper.EndsWith(csString, " ;"))
														csString = csString.Substring(0, csString.Length - 2) + ';';
												}
											}
										}
									}
								}
								break;
							} // end switch
						} // end if (nullCheck)
					}
				}
			}
		}
	}

	#endregion

	#region ConvertMemberAccess

	// example: "((char)12).ToString()"
	public static void ConvertMemberAccess(ref string csString)
	{
		int startIndex = -1;
		// Finds "((" as in "((char)12).ToString()". The outer parenthesis must match and be
		// followed by '.', and the inner parentheses must hold a Java primitive type name.
		while ((startIndex = StringHelper.IndexOfWholeWord(csString, "((", startIndex + 1, false, true)) > -1)
		{
			if (App.StopConversion)
				return;

			int closeIndex1 = BraceHelper.MatchBrace(csString, startIndex);
			// An unbalanced parenthesis ends the pass. A pattern that does not fit is skipped with
			// continue.
			if (closeIndex1 == -1)
				return;

			if (!(closeIndex1 + 1 < csString.Length) || (StringHelper.NextNonWhiteSpaceChar(csString, closeIndex1 + 1) != '.'))
				continue;

			int openIndex2 = startIndex + 1;
			int closeIndex2 = BraceHelper.MatchBrace(csString, openIndex2);
			if (closeIndex2 == -1)
				return;

			string primitiveTypeName = BraceHelper.GetEnclosedSubstring(csString, openIndex2, closeIndex2);
			if (!JavaKeywords.IsPrimitiveType(primitiveTypeName))
				continue;
			string wrapperClassName = JavaType.GetWrapperClassName(primitiveTypeName);

			// The expression between the cast and the outer ')' is taken, with any redundant
			// parentheses removed. In the example it is "12".
			string innerExpression = csString.Substring(closeIndex2 + 1, closeIndex1 - closeIndex2 - 1).Trim();  // "12"
			innerExpression = JavaCodeParser.RemoveOuterParentheses(innerExpression).Trim();

			// example:  "String.valueOf((char)12)"
			if (primitiveTypeName == "char" && StringHelper.EqualsAtPosition(csString, closeIndex1 + 1, ".ToString()", false, true, true))
			{
				// This is the first ')' after the outer group, the one that closes "ToString()".
				// The whole span is replaced, giving "String.valueOf((char)12)".
				int closeParenIndex = csString.IndexOf(')', closeIndex1 + 1);
				// A complex expression is parenthesised so that the char cast applies to all of
				// it.
				if (JavaCodeParser.IsComplexExpression(innerExpression))
					innerExpression = '(' + innerExpression + ')';
				csString = StringHelper.ReplaceOccurrence(csString, startIndex, (1 + closeParenIndex) - startIndex, "String.valueOf((char)" + innerExpression + ")");
			}
			else
				csString = StringHelper.ReplaceOccurrence(csString, openIndex2, closeIndex1 - openIndex2, "new " + wrapperClassName + '(' + innerExpression + ')');
		}
	}

	#endregion

	#region ConvertString

	/// <summary>
	/// Rewrites two-argument "new String(c, n)" as a call to the helper class's repeatChar. Only
	/// the "new String" prefix is replaced, so the arguments stay unchanged.
	/// </summary>
	public static void ConvertString(ref string csString)
	{
		int startIndex = -1;
		while ((startIndex = StringHelper.IndexOf(csString, "new String(", startIndex + 1, true)) > -1)
		{
			if (App.StopConversion)
				return;

			int openParenIndex = csString.IndexOf('(', startIndex);
			int closeParenIndex = BraceHelper.MatchBrace(csString, openParenIndex);
			if (closeParenIndex == -1)
				return;

			string methodArgs = BraceHelper.GetEnclosedSubstring(csString, openParenIndex, closeParenIndex);
			if (methodArgs.Length > 0 && StringHelper.Split(methodArgs, ',', false).Length == 2)
			{
				// Records that the string helper class is needed, since the rewritten call refers
				// to it by its package-qualified name.
				HelperClassRegistry.Require(HelperClassKind.StringHelper);
				csString = StringHelper.ReplaceOccurrence(csString, startIndex, openParenIndex - startIndex, DotNetToJavaHelperClasses.StringHelperClassNamePackageQualified + ".repeatChar");
			}
		}
	}

	#endregion

	#region ConvertFormattedWrite

	/// <summary>
	/// Converts format calls in two passes. First, x.ToString("fmt") with a literal format becomes
	/// String.Format("{0:fmt}", x), with a second argument moved to the front. Then each
	/// String.Format with a placeholder literal has that literal converted and is renamed to
	/// String.format.
	/// </summary>
	private static void ConvertFormattedWrite(ref string csString)
	{
		csString = StringHelper.ReplaceMember(csString, "System.String.Format", "String.Format", true, true);
		if (App.ConvertToUppercaseNames)
			csString = StringHelper.ReplaceMember(csString, "string.Format", "String.Format", true, true);

		int startIndex = -1;
		while ((startIndex = StringHelper.IndexOfWholeWord(csString, ".ToString(", startIndex + 1, false, true)) > -1)
		{
			if (App.StopConversion)
				return;

			int openParenIndex = csString.IndexOf('(', startIndex);

			int closeParenIndex = BraceHelper.MatchBrace(csString, openParenIndex);
			if (closeParenIndex > -1)
			{
				string specifier = BraceHelper.GetEnclosedSubstring(csString, openParenIndex, closeParenIndex);
				if (specifier.Length > 0)
				{
					// The expression the ToString call is made on, for example "x" in
					// x.ToString("N2"), is located by searching backwards from the '.'. The
					// rewrite then spans from that expression to the closing ')'.
					string arg = JavaCodeParser.ParseLastArgument(csString, startIndex, TypeParsingMethod.None);
					if (arg.Length > 0)
					{
						int openParenIndex2 = TextHelper.LastIndexOf(csString, arg, startIndex);
						arg = JavaCodeParser.RemoveOuterParentheses(arg);
						string replacement = "";
						string[] specifiers = StringHelper.Split(specifier, ',', false);
						string localSpecifier = specifiers[0].Trim();
						// Example: x.ToString("N2", p) becomes String.Format(p, "{0:N2}", x).
						// Calls with three or more arguments, or a non-constant format, are left
						// unchanged.
						if (specifiers.Length < 3 && IsStringConstant(localSpecifier))
						{
							string format = "\"{0:" + localSpecifier.Substring(1, localSpecifier.Length - 2) + "}\"";
							if (specifiers.Length == 2)
								replacement = specifiers[1].Trim() + ", " + format;
							else if (specifiers.Length == 1)
								replacement = format;

							csString = StringHelper.ReplaceOccurrence(csString, openParenIndex2, (1 + closeParenIndex) - openParenIndex2, "String.Format(" + replacement + ", " + arg + ")");
						}
					}
				}
			}
		}

		startIndex = -1;
		while ((startIndex = StringHelper.IndexOf(csString, "String.Format", startIndex + 1, true)) > -1)
		{
			if (App.StopConversion)
				return;

			if (StringHelper.NextNonWhiteSpaceChar(csString, startIndex + "String.Format".Length) != '(')
				continue;

			int openParenIndex = csString.IndexOf('(', startIndex);
			string methodArgs = BraceHelper.GetEnclosedSubstring(csString, openParenIndex);
			if (methodArgs.Length == 0)
				continue;

			string[] splitArgs = StringHelper.Split(methodArgs, ',', false);
			// A lone argument has no values to substitute, so only the name is changed.
			if (splitArgs.Length == 1)
			{
				csString = StringHelper.ReplaceOccurrence(csString, startIndex, "String.Format".Length, "String.format");
				continue;
			}

			string formatArg = splitArgs[0].Trim();
			// The format literal is first looked for in the first argument. Failing that, it is
			// looked for in the second, which covers a leading provider argument. Only quoted
			// literals that contain both '{' and '}' are converted.
			if (!TextHelper.StartsWith(formatArg, "\"") || !TextHelper.EndsWith(formatArg, "\"") || formatArg.IndexOf('{') == -1 || formatArg.IndexOf('}') == -1)
			{
				if (splitArgs.Length <= 2)
					continue;

				formatArg = splitArgs[1].Trim();
				if (!TextHelper.StartsWith(formatArg, "\"") || !TextHelper.EndsWith(formatArg, "\"") || formatArg.IndexOf('{') == -1 || formatArg.IndexOf('}') == -1)
					continue;
			}

			// An unbalanced call ends this pass.
			if (BraceHelper.MatchBrace(csString, openParenIndex) == -1)
				return;

			string formatArgNoQuotes = ConvertFormatArgument(formatArg);
			csString = StringHelper.ReplaceOccurrenceOf(csString, formatArg, formatArgNoQuotes, false, false, true);
			csString = StringHelper.ReplaceOccurrence(csString, startIndex, "String.Format".Length, "String.format");
		}

		// Renames any String.Format left behind, for example references not followed by '(' or
		// calls that were skipped above.
		csString = StringHelper.ReplaceMember(csString, "String.Format", "String.format", true, true);
	}

	#endregion

	#region Utilities

	/// <summary>
	/// Converts calls to String.Compare.
	/// </summary>
	private static void ConvertStringCompare(ref string csString)
	{
		csString = StringHelper.ReplaceMember(csString, "System.String.Compare", "String.Compare", true, true);
		if (App.ConvertToUppercaseNames)
			csString = StringHelper.ReplaceMember(csString, "string.Compare", "String.Compare", true, true);

		// Only three-argument calls with an ordinal comparison are rewritten, as a.compareTo(b) or
		// a.compareToIgnoreCase(b). Every other form, including two-argument calls, is kept and
		// tagged as not converted.
		int startIndex = -1;
		while ((startIndex = StringHelper.IndexOf(csString, "String.Compare", startIndex + 1, true)) > -1)
		{
			if (App.StopConversion)
				return;

			if (StringHelper.NextNonWhiteSpaceChar(csString, startIndex + "String.Compare".Length) != '(')
				continue;

			int openBracketIndex = csString.IndexOf('(', startIndex);
			int closeBracketIndex = BraceHelper.MatchBrace(csString, openBracketIndex);
			string methodArguments = BraceHelper.GetEnclosedSubstring(csString, openBracketIndex, closeBracketIndex);
			if (methodArguments.Length == 0)
				continue;

			string[] splitArgs = StringHelper.Split(methodArguments, ',', false);

			switch (splitArgs.Length)
			{
				case 2:
					CommentTaggingSystem.AddCommentTag(CommentTag.StringCompareNotConverted);
					break;
				case 3:
					// A literal null first argument is excluded, because it would become the
					// receiver of the Java method call.
					if (splitArgs[0].Trim() != "null" && (splitArgs[2].Trim() == "StringComparison.OrdinalIgnoreCase" || splitArgs[2].Trim() == "System.StringComparison.OrdinalIgnoreCase"))
						csString = StringHelper.ReplaceOccurrence(csString, startIndex, (1 + closeBracketIndex) - startIndex, splitArgs[0].Trim() + ".compareToIgnoreCase(" + splitArgs[1].Trim() + ")");
					else if (splitArgs[0].Trim() != "null" && (splitArgs[2].Trim() == "StringComparison.Ordinal" || splitArgs[2].Trim() == "System.StringComparison.Ordinal"))
						csString = StringHelper.ReplaceOccurrence(csString, startIndex, (1 + closeBracketIndex) - startIndex, splitArgs[0].Trim() + ".compareTo(" + splitArgs[1].Trim() + ")");
					else
						CommentTaggingSystem.AddCommentTag(CommentTag.StringCompareNotConverted);
					break;
				default:
					CommentTaggingSystem.AddCommentTag(CommentTag.StringCompareNotConverted);
					break;
				}
		}
	}

	/// <summary>
	/// Rewrites two-argument String.CompareOrdinal(a, b) as a.compareTo(b) unless a is the literal
	/// null. Other forms are left unchanged without a tag.
	/// </summary>
	private static void ConvertStringCompareOrdinal(ref string csString)
	{
		csString = StringHelper.ReplaceMember(csString, "System.String.CompareOrdinal", "String.CompareOrdinal", true, true);
		if (App.ConvertToUppercaseNames)
			csString = StringHelper.ReplaceMember(csString, "string.CompareOrdinal", "String.CompareOrdinal", true, true);

		int startIndex = -1;
		while ((startIndex = StringHelper.IndexOf(csString, "String.CompareOrdinal", startIndex + 1, true)) > -1)
		{
			if (App.StopConversion)
				return;

			if (StringHelper.NextNonWhiteSpaceChar(csString, startIndex + "String.CompareOrdinal".Length) != '(')
				continue;

			int openBracketIndex = csString.IndexOf('(', startIndex);
			int closeBracketIndex = BraceHelper.MatchBrace(csString, openBracketIndex);
			string methodArguments = BraceHelper.GetEnclosedSubstring(csString, openBracketIndex, closeBracketIndex);
			if (methodArguments.Length == 0)
				continue;

			string[] splitArgs = StringHelper.Split(methodArguments, ',', false);

			if (splitArgs.Length == 2 && splitArgs[0].Trim() != "null")
				csString = StringHelper.ReplaceOccurrence(csString, startIndex, (1 + closeBracketIndex) - startIndex, splitArgs[0].Trim() + ".compareTo(" + splitArgs[1].Trim() + ")");
		}
	}

	#endregion
}
