/*
 * Rewrites single lines of C# source text into Java syntax, mostly by searching and splicing
 * strings while skipping quoted text and matching brackets. Each public Convert method takes the
 * current line by ref and edits it in place. Many also work on the shared lines list: they insert
 * generated lines after the current index or overwrite consumed lines with the marker text
 * "ignore". Some build extra output in StringBuilder or out-string buffers that the caller places
 * before or after the line. Type and variable knowledge is shared through LocalVariables.Current
 * and TypeContext.Current, so declarations converted first inform the rewriting of later
 * expressions. Generated statements are often fed back through
 * StatementConverter.ConvertStatement, and conversions that cannot be completed record entries in
 * ConversionNotes. Verbatim strings need two calls in order: MarkVerbatimStrings swaps their
 * contents for placeholder tags, and ConvertVerbatimStrings later turns the tags into Java
 * literals.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace CSharpToJavaConverter
{
	internal static class JavaStatementConversion
	{
		/// <summary>
		/// Prefix of every name returned by CreateOutTempName; the per-name counter suffix goes
		/// after the base name, as in TempOutPrefix + "result" + "2".
		/// </summary>
		public const string TempOutPrefix = "tempOut_";

		/// <summary>
		/// Placeholder tags that MarkVerbatimStrings writes into a line and ConvertVerbatimStrings
		/// reads back. Both methods use these same constants, so changing one tag changes both
		/// sides of the exchange.
		/// </summary>
		private const string VerbatimOpenTag = "ConvTempVerbatimOpenTag";
		private const string VerbatimCloseTag = "ConvTempVerbatimCloseTag";
		/// <summary>
		/// Stands where a verbatim literal crossed a source line break. ConvertVerbatimStrings
		/// turns it into a real line break or an escaped "\r\n" concatenation.
		/// </summary>
		private const string VerbatimLineJoin = "ConvTempVerbatimStringLiteralLineJoin";
		/// <summary>
		/// Replaces each backslash inside a verbatim literal. Later passes therefore never see a
		/// bare backslash that they could read as an escape.
		/// </summary>
		private const string VerbatimBackslash = "ConvTempVerbatimBackslash";
		/// <summary>
		/// Replaces each doubled quote inside a verbatim literal. A doubled quote would otherwise
		/// look like the end of the string.
		/// </summary>
		private const string VerbatimDoubleQuote = "ConvTempVerbatimDoubleQuote";

		/// <summary>
		/// Rewrites C# string indexing into charAt calls in four places: right after a string
		/// literal, after an empty-argument call from TypeAnalysis.StringMethods, after a call with
		/// arguments from StringMethodsWithArguments, and after a member from StringMembers. Each
		/// match turns "[" into "(" and "]" into ")" and then inserts ".charAt", so "abc"[1]
		/// becomes "abc".charAt(1).
		/// </summary>
		public static void ConvertStringIndexing(ref String line)
		{
			int index = -1;

			// The match is the closing quote of a literal followed by "["; the search resumes one
			// past it, and the inserted ".charAt" keeps the rewritten site from matching again.
			while ((index = StringSearch.IndexOfOrdinal(line, "\"[", index + 1)) > -1)
			{
				if (App.CancelRequested)
				{
					return;
				}
				int charLocation = index + 1;
				// Skips a bracket that is itself inside a quoted literal, such as the text "x\"["
				// appearing within a string.
				if (CodeText.IsWithinQuotes(line, charLocation))
				{
					continue;
				}

				// Both brackets are replaced with one-character text before ".charAt" is inserted.
				// The inserted text only shifts positions after charLocation, so bracketEnd stays
				// valid.
				int bracketEnd = Brackets.FindClosing(line, charLocation);
				if (bracketEnd > -1)
				{
					line = CodeText.ReplaceAt(line, charLocation, 1, "(");
					line = CodeText.ReplaceAt(line, bracketEnd, 1, ")");
					line = line.Insert(charLocation, ".charAt");
				}
			}

			// Parameterless string methods: the parentheses must be empty and the next non-space
			// character after them must be "[", as in s.Trim()[0] becoming s.Trim().charAt(0).
			foreach (String str in TypeAnalysis.StringMethods)
			{
				int id = -1;

				while ((id = CodeText.IndexOfOutsideQuotes(line, str + "(", id + 1, false, true)) > -1)
				{
					if (App.CancelRequested)
					{
						return;
					}
					if (Identifiers.IsStandaloneAt(line, id))
					{
						int parenLocation = line.IndexOf('(', id);
						int parenLocation2 = Brackets.FindClosing(line, parenLocation);
						// The parenLocation2 + 1 < line.Length test stops NextNonSpaceChar from
						// being asked about a position past the end of the line.
						if (parenLocation2 > -1 && Brackets.GetContents(line, parenLocation, parenLocation2).Length == 0 && parenLocation2 + 1 < line.Length && CodeText.NextNonSpaceChar(line, parenLocation2 + 1) == '[')
						{
							int bracLocation = line.IndexOf('[', parenLocation2 + 1);
							int bracLocation2 = Brackets.FindClosing(line, bracLocation);
							// Empty brackets are left alone; only an index expression can become a
							// charAt argument.
							if (bracLocation2 > -1 && Brackets.GetContents(line, bracLocation, bracLocation2).Length > 0)
							{
								line = CodeText.ReplaceAt(line, bracLocation, 1, "(");
								line = CodeText.ReplaceAt(line, bracLocation2, 1, ")");
								line = line.Insert(bracLocation, ".charAt");
							}
						}
					}
				}
			}

			// Same rewrite for string methods that take arguments, such as s.Substring(2)[0]. Here
			// the parentheses must be non-empty.
			foreach (String str in TypeAnalysis.StringMethodsWithArguments)
			{
				int id = -1;

				while ((id = CodeText.IndexOfOutsideQuotes(line, str + "(", id + 1, false, true)) > -1)
				{
					if (App.CancelRequested)
					{
						return;
					}
					if (Identifiers.IsStandaloneAt(line, id))
					{
						int parenLocation = line.IndexOf('(', id);
						int parenLocation2 = Brackets.FindClosing(line, parenLocation);
						// Differs from the earlier loop only in requiring a non-empty argument
						// list, so the two method lists never compete for the same call.
						if (parenLocation2 > -1 && Brackets.GetContents(line, parenLocation, parenLocation2).Length > 0 && parenLocation2 + 1 < line.Length && CodeText.NextNonSpaceChar(line, parenLocation2 + 1) == '[')
						{
							int bracLocation = line.IndexOf('[', parenLocation2 + 1);
							int bracLocation2 = Brackets.FindClosing(line, bracLocation);
							if (bracLocation2 > -1 && Brackets.GetContents(line, bracLocation, bracLocation2).Length > 0)
							{
								line = CodeText.ReplaceAt(line, bracLocation, 1, "(");
								line = CodeText.ReplaceAt(line, bracLocation2, 1, ")");
								line = line.Insert(bracLocation, ".charAt");
							}
						}
					}
				}
			}

			// Members are matched directly as name followed by "[", with no parentheses in
			// between.
			foreach (String str in TypeAnalysis.StringMembers)
			{
				int id = -1;

				while ((id = CodeText.IndexOfOutsideQuotes(line, str + "[", id + 1, false, true)) > -1)
				{
					if (App.CancelRequested)
					{
						return;
					}
					if (Identifiers.IsStandaloneAt(line, id))
					{
						int bracLocation = line.IndexOf('[', id);
						int bracLocation2 = Brackets.FindClosing(line, bracLocation);
						if (bracLocation2 > -1 && Brackets.GetContents(line, bracLocation, bracLocation2).Length > 0)
						{
							line = CodeText.ReplaceAt(line, bracLocation, 1, "(");
							line = CodeText.ReplaceAt(line, bracLocation2, 1, ")");
							line = line.Insert(bracLocation, ".charAt");
						}
					}
				}
			}
		}

		/// <summary>
		/// Rewrites ref and out arguments in calls. Both keywords are handled, out first, then ref.
		/// An argument is found when the keyword sits inside round brackets right after "(" or ",".
		/// Arguments whose variable type is known are passed to CreateRefOutTemp, which swaps in a
		/// wrapper temp and may insert statements around the line. Unknown ones are kept and
		/// produce one note per keyword after the scan. A keyword inside a lambda parameter list is
		/// only reported.
		/// </summary>
		public static void ConvertRefAndOutArguments(ref String line, StringBuilder precedingLines, List<String> lines, ref int lineIndex, Dictionary<String, int> refTempCounts, Dictionary<String, int> outTempCounts)
		{
			// Processing order is fixed: all out arguments are handled in the first pass, then all
			// ref arguments in the second.
			String[] refKeywordMarker = { "out", "ref" };

			for (int k = 0; k < refKeywordMarker.Length; k++)
			{
				bool keywordFoundBeforeAnyReplacement = false;

				int index = -1;
				// Converted arguments lose their keyword, so the search does not find them again.
				// A kept argument is stepped over by resuming at index + 1.
				while ((index = CodeText.IndexOfWholeWord(line, refKeywordMarker[k], index + 1, true)) > -1)
				{
					if (App.CancelRequested)
					{
						return;
					}
					if (Brackets.IsWithin(line, index, BracketKind.Round))
					{
						// Requires the keyword to open an argument, so a word such as "ref" later
						// inside an expression is not treated as a modifier.
						char prevChar = CodeText.PreviousNonSpaceChar(line, index - 1);
						if (prevChar == '(' || prevChar == ',')
						{
							int paren = Brackets.FindEnclosingOpening(line, index, BracketKind.Round);
							if (paren > -1)
							{
								int parenEnd = Brackets.FindClosing(line, paren);
								if (parenEnd > -1)
								{
									// A parameter list followed by "=>" belongs to a lambda
									// declaration, not a call, so it is only noted.
									if (parenEnd + 1 < line.Length && CodeText.MatchesAt(line, parenEnd + 1, "=>", true, true, true))
									{
										ConversionNotes.Add(NoteKind.ToDo, "The following lambda contained an unresolved '" + refKeywordMarker[k] + "' keyword - these are not converted by " + App.ProductName + ":");
									}
									else
									{
										String parenContent = Brackets.GetContents(line, paren, parenEnd);
										if (parenContent.Length > 0)
										{
											// The whole parenthesised list is rebuilt. The keyword
											// being scanned may be only one of several ref/out
											// arguments in it, and every ref or out argument is
											// handled in one go.
											String[] parameters = CodeText.SplitOutsideBrackets(parenContent, ',', false);
											String newParenContent = "";
											for (int p = 0; p < parameters.Length; p++)
											{
												if (p > 0)
												{
													newParenContent += ", ";
												}

												String param = parameters[p].Trim();
												bool refVar = StringSearch.StartsWithOrdinal(param, Keywords.Ref + " ");
												bool outVar = StringSearch.StartsWithOrdinal(param, Keywords.Out + " ");
												if (refVar | outVar)
												{
													// "ref " and "out " are both four characters, so
													// Substring(4) removes either keyword and its space.
													String varName = param.Substring(4);
													String firstRefVarName = Identifiers.GetWordAt(varName, 0);

													// An argument already ending in the wrapper's
													// value-field access is cut back to the bare
													// variable name, so the type lookup finds the
													// declared variable.
													if (refVar && StringSearch.EndsWithOrdinal(firstRefVarName, "." + DotNetToJavaHelperClasses.RefArgValueFieldName))
													{
														firstRefVarName = firstRefVarName.Substring(0, firstRefVarName.Length - (".".Length + DotNetToJavaHelperClasses.RefArgValueFieldName.Length));
													}
													else if (outVar && StringSearch.EndsWithOrdinal(firstRefVarName, "." + HelperClassesCSharpToJava.OutArgValueFieldName))
													{
														firstRefVarName = firstRefVarName.Substring(0, firstRefVarName.Length - (".".Length + HelperClassesCSharpToJava.OutArgValueFieldName.Length));
													}

													String varType;
													String varSuffix;
													String varInit;
													// An empty varType means the variable was not found.
													// That leaves the argument unconverted below.
													LocalVariables.Current.TryGetVariableType(firstRefVarName, out varType, out varSuffix, out varInit);
													if (varType.Length > 0)
													{
														String lambdaNewParam = varName;
														bool typeConversionNeeded = false;
														bool refObjectConversionNeeded = false;

														// lambdaNewParam arrives as the argument text and
														// comes back as the temp name when a wrapper was
														// created. The two flags report inserted statements.
														CreateRefOutTemp(ref lambdaNewParam, param, varType + varSuffix, ref line, precedingLines, lines, ref lineIndex, refVar, outVar, refTempCounts, outTempCounts, ref typeConversionNeeded, ref refObjectConversionNeeded);

														if (typeConversionNeeded | refObjectConversionNeeded)
														{ // statements were inserted, so the paren start/end must be located again
															paren = Brackets.FindEnclosingOpening(line, index, BracketKind.Round);
															if (paren == -1)
															{
																return;
															}
															parenEnd = Brackets.FindClosing(line, paren);
														}

														newParenContent += lambdaNewParam;
													}
													else // wasn't able to identify the variable type, so leave as it was
													{
														// The original argument text is kept, including its
														// keyword. The flag makes the note at the end of the
														// keyword loop fire.
														newParenContent += param;
														keywordFoundBeforeAnyReplacement = true;
													}
												}
												else
												{
													newParenContent += param;
												}
											}
											// The rebuilt argument list always uses ", "
											// separators, whatever spacing the source used.
											line = CodeText.ReplaceAt(line, paren + 1, parenEnd - paren - 1, newParenContent);
										}
									}
								}
							}
						}
					}
				}

				// At most one note per keyword, however many arguments in the line could not be
				// resolved.
				if (keywordFoundBeforeAnyReplacement)
				{
					if (refKeywordMarker[k] == "ref")
					{
						ConversionNotes.Add(NoteKind.ToDo, "The following method call contained an unresolved 'ref' keyword - these cannot be converted using the 'RefObject' helper class unless the method is within the code being modified:");
					}
					else if (refKeywordMarker[k] == "out")
					{
						ConversionNotes.Add(NoteKind.ToDo, "The following method call contained an unresolved 'out' keyword - these cannot be converted using the 'OutObject' helper class unless the method is within the code being modified:");
					}
				}
			}
		}

		/// <summary>
		/// Normalizes the preprocessor directive text, then replaces "#undef" outside quotes with
		/// "#undefine".
		/// </summary>
		public static void ConvertUndefDirective(ref String line)
		{
			line = LineHelper.NormalizeDirective(line);
			// The true flag is passed through unchanged from ConvertUsingDirective and similar
			// calls.
			line = CodeText.ReplaceOutsideQuotes(line, "#undef", "#undefine", true, false, true);
		}

		/// <summary>
		/// Fills in or simplifies an access modifier. With no modifier and addDefault set, a
		/// top-level declaration gets Keywords.Internal and a nested one gets Keywords.Private,
		/// placed after the indentation. With a modifier present, the two-word combinations are
		/// reduced to a single protected.
		/// </summary>
		public static void ConvertAccessModifier(ref String line, bool isTopLevel, bool addDefault)
		{
			// An empty result from GetAccessModifier is the "no modifier" case; isTopLevel matters
			// only here.
			if (DeclarationParser.GetAccessModifier(line).Length == 0)
			{ // no protection modifier is declared

				if (addDefault)
				{
					if (isTopLevel)
					{
						line = CodeText.GetIndentation(line) + Keywords.Internal + " " + line.TrimStart();
					}
					else
					{
						line = CodeText.GetIndentation(line) + Keywords.Private + " " + line.TrimStart();
					}
				}
			}
			else
			{
				// "protected internal" becomes plain "protected" with no note. The next branch
				// reduces "private protected" the same way but records a note.
				if (CodeText.IndexOfWholeWord(line, Keywords.Protected + " " + Keywords.Internal, 0, true) > -1)
				{
					line = CodeText.ReplaceWholeWord(line, Keywords.Protected + " " + Keywords.Internal, Keywords.Protected, false, true);
				}
				else if (CodeText.IndexOfWholeWord(line, Keywords.Private + " " + Keywords.Protected, 0, true) > -1)
				{
					ConversionNotes.Add(NoteId.PrivateProtectedAccess_CSharpToJava);
					line = CodeText.ReplaceWholeWord(line, Keywords.Private + " " + Keywords.Protected, Keywords.Protected, false, true);
				}
			}
		}

		/// <summary>
		/// Rewrites a catch header. With a named exception, the variable is registered and a
		/// following when-filter is merged in: it becomes a multi-catch if it only tests types, or
		/// is appended with a note. With only a type, a name is invented: "e" for the first such
		/// catch and "e2", "e3" after it, counted through catchCount, which the caller owns.
		/// </summary>
		public static void ConvertCatchClause(ref String line, ref int catchCount, int depth, List<String> lines, int lineIndex)
		{
			// Only the first "(" on the line is used, so the header is expected to be "catch
			// (...)" with nothing in front of it.
			int parenLocation = line.IndexOf('(');
			if (parenLocation > -1)
			{
				String parenContent = Brackets.GetContents(line, parenLocation);

				// A space inside the parentheses means a variable name follows the type, as in
				// "IOException ex".
				if (parenContent.Contains(" "))
				{
					// The name is the text after the last space; everything before it is split
					// into base type, generic arguments and array rank.
					String exceptionName = Identifiers.GetLastSegment(parenContent, -1);
					int lastSpace = parenContent.LastIndexOf(' ');
					String exceptionType, exceptionGenerics, exceptionArrayRank;
					LineHelper.SplitType(parenContent.Substring(0, lastSpace).TrimEnd(), out exceptionType, out exceptionGenerics, out exceptionArrayRank);
					// Registered at the current depth so uses inside the catch block resolve to
					// the declared exception type.
					LocalVariables.Current.Add(exceptionName, exceptionGenerics, exceptionArrayRank, false, exceptionType, false, depth, false, VariableKind.None);

					// A when-clause is expected on the next code line, not on the catch line
					// itself.
					int filterLineIndex = LineHelper.NextCodeLine(lines, lineIndex + 1, true);
					if (filterLineIndex > -1)
					{
						String filter = lines[filterLineIndex].Trim();
						// The filter is recognised by a leading "when (" or "when(", or by
						// ExpressionParser.IsWhenClause.
						if (CodeText.MatchesAt(filter, 0, "when (", true, true, true) || CodeText.MatchesAt(filter, 0, "when(", true, true, true) || ExpressionParser.IsWhenClause(filter))
						{
							bool typeTestsOnly = true;
							String multiCatchTypes = "";
							int filterStart = filter.IndexOf('(');
							int filterEnd = Brackets.FindClosing(filter, filterStart);
							if (filterEnd > -1)
							{
								// "||" is first collapsed to "|" so that splitting on "|" handles
								// both operators. "(ex is A || ex is B)" yields "ex is A" and "ex
								// is B", which becomes "catch (A | B ex)".
								String[] conditions = CodeText.SplitOutsideBrackets(Brackets.GetContents(filter, filterStart, filterEnd).Replace("||", "|"), '|', false);
								// A single condition is never turned into a multi-catch, even when
								// it is a type test; it goes to the appended-filter path.
								if (conditions.Length > 1)
								{
									for (int c = 0; c < conditions.Length; c++)
									{
										String condition = conditions[c].Trim();
										// Each condition must test the caught variable itself with
										// "is". The first one that does not stops the scan and
										// sends the whole filter to the fallback.
										if (StringSearch.StartsWithOrdinal(condition, exceptionName + " is "))
										{
											int typeStart = StringSearch.IndexOfOrdinal(condition, " is ") + " is ".Length;
											String caughtType = condition.Substring(typeStart).TrimStart();
											if (multiCatchTypes.Length > 0)
											{
												multiCatchTypes += " | ";
											}
											multiCatchTypes += caughtType;
										}
										else
										{
											typeTestsOnly = false;
											break;
										}
									}
								}
								else
								{
									typeTestsOnly = false;
								}
							}
							else
							{
								typeTestsOnly = false;
							}

							// Any filter that is not purely type tests is appended after the catch
							// header, with a note.
							if (typeTestsOnly)
							{ // a filter consisting only of type tests becomes a multi-catch
								line = CodeText.GetIndentation(line) + "catch (" + multiCatchTypes + " " + exceptionName + ")";
							}
							else
							{
								line = line + " " + filter;
								ConversionNotes.Add(NoteId.CatchFilter_CSharpToJava);
							}
							// On both filter outcomes the filter line is overwritten with the
							// "ignore" marker and the method returns.
							lines[filterLineIndex] = "ignore";
							return;
						}
					}
				}
				else
				{
					// The unnamed path never consults or registers a variable.
					String exceptionName = "e";
					line = CodeText.GetIndentation(line) + Keywords.Catch + " (" + parenContent + " " + exceptionName;

					// The counter only grows on this path; named catches leave it unchanged.
					catchCount = catchCount + 1;
					if (catchCount > 1)
					{
						line = line + catchCount.ToString();
					}

					line = line + ")";
				}
			}
		}

		/// <summary>
		/// Converts one member declaration line, choosing among several shapes. Static constructors
		/// return almost unchanged. Properties and indexers are expanded into getter/setter
		/// declarations inserted into lines. Operators go to ExpressionConversion. Everything else
		/// is rebuilt as indentation, modifiers, optional type parameters, return type, name and
		/// converted parameters. The method also reports the declaration kind through its out
		/// values, fills the ref/out parameter-name lists, and can append optional-parameter
		/// overloads to appendedLines.
		/// </summary>
		public static void ConvertMethodDeclaration(ref String line, String methodName, String typeName, bool isInterface, bool isAbstract, bool isAutoImplemented, bool isDeclarationOnly, List<String> refParameterNames, List<String> outParameterNames, out BlockKind blockKind, StringBuilder appendedLines, List<String> lines, int lineIndex, bool registerParameters, out bool isStaticConstructor, AttributeSet attributes, out bool isConstructor, out String declaredType, bool isInInterface, out ReturnTypeInfo returnType, bool forcePublic)
		{
			// The caller's lists are emptied first so they hold only this declaration's ref and
			// out parameters once ConvertParameters has run.
			refParameterNames.Clear();
			outParameterNames.Clear();

			isStaticConstructor = false;
			isConstructor = false;
			declaredType = "";
			returnType = null;

			// Notes raised by removing readonly are written into appendedLines and cleared at
			// once, so they stay attached to this declaration.
			InitializerConversion.NormalizeModifiers(ref line);
			if (InitializerConversion.RemoveReadOnlyModifier(ref line))
			{
				ConversionNotes.Add(NoteId.NoEquivalentToReadOnlyStructMembers_CSharpToJava);
				ConversionNotes.AppendTo(appendedLines);
				ConversionNotes.Clear();
			}

			bool isStatic = DeclarationParser.IsStatic(line);
			bool operatorMethod = (CodeText.IndexOfWholeWord(line, Keywords.Operator, 0, true) > -1);
			// A constructor needs the type name as a whole word on the line, a method name equal
			// to it, and no operator keyword.
			if (typeName.Length > 0 && CodeText.IndexOfWholeWord(line, typeName, 0, true) > -1 && !operatorMethod && typeName == methodName)
			{
				isConstructor = true;
				isStaticConstructor = isStatic;
			}
			else if (isStatic && typeName.Length == 0)
			{
				// A static declaration outside any type with exactly two words before "(", such as
				// "static Foo(", is taken as a static constructor declared outside its type.
				int parenLocation = line.IndexOf('(');
				if (parenLocation > -1 && CodeText.SplitOutsideBrackets(line.Substring(0, parenLocation).Trim(), ' ', false).Length == 2)
				{
					isConstructor = true;
					isStaticConstructor = true;
					ConversionNotes.Add(NoteId.ConstructorDeclaredOutsideOfType_CSharpToJava);
				}
			}

			// Static constructors leave before any modifier, type-parameter or parameter
			// rewriting.
			if (isStaticConstructor)
			{
				blockKind = BlockKind.MethodBlock;
				return;
			}

			// Any of these flags means the rebuilt declaration ends in ";" instead of opening a
			// body.
			bool hasNoBody = isInterface | isAbstract | isAutoImplemented | isDeclarationOnly;

			// The declared type is read before any rewriting; both the property path and the out
			// value use this text.
			String memberType = DeclarationParser.GetDeclaredType(line);
			declaredType = memberType;

			// Sealed and abstract are recorded before sealed is rewritten to final, for the
			// multi-line property path.
			bool isSealed = (CodeText.IndexOfWholeWord(line, Keywords.Sealed, 0, true) > -1);
			bool isAbstractMember = (CodeText.IndexOfWholeWord(line, Keywords.Abstract, 0, true) > -1);

			line = CodeText.ReplaceWholeWord(line, Keywords.Sealed + " ", Keywords.Final + " ", false, true);

			// Read after the sealed rewrite. An empty value is replaced with private for
			// non-interface members below.
			String prtclPrefx = DeclarationParser.GetAccessModifier(line);
			bool mainConverted = false;
			// Main is renamed to main, made public, and given a "String[] args" parameter when its
			// list is empty. An int-returning Main also adds a note.
			if (isStatic && !isInterface && methodName == "Main")
			{ // Java causes runtime error if the Main method is not declared like this

				if (CodeText.IndexOfWholeWord(line, "void Main", 0, true) > -1 || CodeText.IndexOfWholeWord(line, "int Main", 0, true) > -1)
				{
					if (CodeText.IndexOfWholeWord(line, "int Main", 0, true) > -1)
					{
						ConversionNotes.Add(NoteId.MainMethodReturnsInteger_JavaTarget);
					}

					line = CodeText.ReplaceWholeWord(line, "Main", "main", false, true);
					methodName = "main";

					// With no modifier, "public " goes after the indentation; any other modifier
					// is replaced word for word.
					if (prtclPrefx.Length == 0)
						line = CodeText.GetIndentation(line) + "public " + line.TrimStart();
					else if (prtclPrefx != "public")
						line = CodeText.ReplaceWholeWord(line, prtclPrefx, "public", false, true);

					int parenLocMain = line.IndexOf('(');
					if (parenLocMain > -1)
					{
						int parenLocMain2 = Brackets.FindClosing(line, parenLocMain);
						// Only a list that is empty or whitespace gets the args parameter;
						// existing parameters are kept as written.
						if (parenLocMain2 > -1 && Brackets.GetRawContents(line, parenLocMain, parenLocMain2).Trim().Length == 0)
							line = line.Insert(parenLocMain + 1, "String[] args");
					}
					mainConverted = true;
				}
			}

			// Main already has public access, and interface members keep whatever they had, so
			// only other members get the default access modifier.
			if (!mainConverted && !isInterface)
			{ // not an interface member

				// This value is used later only by the multi-line property path, which needs an
				// explicit modifier for the accessors it writes.
				if (prtclPrefx.Length == 0)
					prtclPrefx = Keywords.Private;

				ConvertAccessModifier(ref line, false, true);
			}

			String typeParameters = "";
			// Method type parameters are looked for as the last ">" before the parameter list, or
			// the last ">" anywhere if there is no list.
			int parenStart = DeclarationParser.IndexOfParameterList(line);

			int typeParamsEnd;
			if (parenStart == -1)
			{
				typeParamsEnd = CodeText.LastIndexOfOutsideQuotes(line, '>', -1);
			}
			else
			{
				typeParamsEnd = CodeText.LastIndexOfOutsideQuotes(line, '>', parenStart);
			}

			int typeParamsStart;
			// FindOpening pairs that ">" with its "<". A -1 start means no generic section was
			// found.
			if (typeParamsEnd > -1)
			{
				typeParamsStart = Brackets.FindOpening(line, typeParamsEnd);
			}
			else
			{
				typeParamsStart = -1;
			}

			if (typeParamsStart > -1)
			{
				int typeParamsClose = Brackets.FindClosingAngle(line, typeParamsStart);

				if (typeParamsClose > -1)
				{
					// A generic list counts as the method's own type parameters only if it sits at
					// the very end (no parameter list) or directly before "(" with at most one
					// space between, as in "T Get<T>(".
					if ((parenStart == -1 && typeParamsClose == line.Length - 1) || (parenStart > -1 && (typeParamsClose == parenStart - 1 || typeParamsClose == parenStart - 2)))
					{
						// The list is cut out of the name here and reinserted later before the
						// return type, where Java expects method type parameters.
						String oldTypeParameters = line.Substring(typeParamsStart, 1 + typeParamsClose - typeParamsStart);

						if (typeParamsClose != line.Length - 1)
						{
							line = line.Substring(0, typeParamsStart) + line.Substring(typeParamsClose + 1);
						}
						else
						{
							line = line.Substring(0, typeParamsStart);
						}

						typeParameters = oldTypeParameters;

						// A where clause after the parameter list is moved into the type-parameter
						// text as extends bounds and then cut from the line.
						int constraintsStart = CodeText.IndexOfWholeWord(line, Keywords.Where, 0, true);
						if (constraintsStart > -1)
						{
							String constraints = line.Substring(constraintsStart).Trim();
							// On bodiless declarations the clause ends with ";", which would
							// otherwise end up inside the bounds.
							if (hasNoBody)
							{
								constraints = constraints.TrimEnd(new char[] {';'});
							}
							AppendGenericConstraints(ref typeParameters, constraints);
							line = line.Substring(0, constraintsStart).TrimEnd();
						}
					}
					else if (typeParamsClose + 1 < line.Length && line[typeParamsClose + 1] != ' ')
					{
						// A generic name followed by ".": for an explicitly qualified member such
						// as "IFoo<T>.Bar(", the type arguments are removed, leaving "IFoo.Bar(".
						char nextChar = CodeText.NextNonSpaceChar(line, typeParamsClose + 1);
						if (nextChar == '.')
						{
							int nextClassPeriod = line.IndexOf('.', typeParamsClose + 1);
							String nextClass = Identifiers.GetWordAt(line, nextClassPeriod + 1);

							int nextClassPropLength = nextClassPeriod + nextClass.Length + 1;
							if (nextClassPropLength == line.Length || CodeText.NextNonSpaceChar(line, nextClassPropLength) == '(' || CodeText.NextNonSpaceChar(line, nextClassPropLength) == '[')
							{
								line = line.Substring(0, typeParamsStart) + line.Substring(typeParamsClose + 1);
							}
						}
						else if (nextChar != '[')
						{
							// Any other character except "[" gets a space inserted, separating a
							// generic type from the word after it.
							line = line.Insert(typeParamsClose + 1, " ");
						}
					}
				}
			}

			// A second pass that separates the first generic closer from the next word, turning
			// "List<int>x" into "List<int> x". A following "." is left joined.
			if (line.IndexOf('<') > 0)
			{
				int first = line.IndexOf('<');
				int last = Brackets.FindClosingAngle(line, first);
				if (last > -1 && last + 1 < line.Length && line[last + 1] != ' ' && line[last + 1] != '.')
				{
					line = line.Insert(last + 1, " ");
				}
			}

			bool isProperty;
			// Treated as a property when it is not an operator, has no void, and has no parameter
			// list.
			if (!operatorMethod && CodeText.IndexOfWholeWord(line, Keywords.Void, 0, true) == -1)
			{
				if (DeclarationParser.IndexOfParameterList(line) > -1)
				{
					isProperty = false;
				}
				else
				{
					isProperty = true;
				}
			}
			else
				isProperty = false;

			String indentation = CodeText.GetIndentation(line);

			if (isProperty)
			{
				blockKind = BlockKind.PropertyBlock;

				bool propertyError = false;

				// The accessors appear on the declaration line itself, as in "{ get; set; }".
				// Without a "{" the else branch handles accessors on following lines.
				int accessorsFirstLoc = line.IndexOf('{');
				if (accessorsFirstLoc > -1)
				{
					int accessorsLastLoc = Brackets.FindClosing(line, accessorsFirstLoc);
					if (accessorsLastLoc > -1)
					{
						bool getterExists, setterExists;
						// Only the braced accessor text is searched for get and set.
						DeclarationParser.FindAccessors(line.Substring(accessorsFirstLoc, 1 + accessorsLastLoc - accessorsFirstLoc), out getterExists, out setterExists);

						String initializationExpression;
						// An auto-property initializer follows the accessor braces. "{ get; set; }
						// = 5;" leaves " = 5" here, which is later appended to the backing field
						// declaration.
						if (isAutoImplemented && accessorsLastLoc < line.Length - 1)
						{
							initializationExpression = line.Substring(accessorsLastLoc + 1).TrimEnd(new char[] {';', ' '});
							line = line.Substring(0, accessorsLastLoc + 1).TrimEnd(new char[] {' '});
						}
						else
						{
							initializationExpression = "";
						}

						// A "]" just before the accessor brace marks an indexer.
						if (CodeText.PreviousNonSpaceChar(line, accessorsFirstLoc - 1) == ']')
						{ // it is an indexer
							int bracEnd = StringSearch.LastIndexOfOrdinal(line, "]", accessorsFirstLoc);
							int bracStart = Brackets.FindOpening(line, bracEnd);
							if (bracStart > -1)
							{
								String indexerName = Identifiers.GetWordBefore(line, bracStart - 1);
								// The word before the brackets must end with "this"; otherwise
								// propertyError sends the line down the method path.
								if (StringSearch.EndsWithOrdinal(indexerName, Keywords.This))
								{
									// Each generated accessor is inserted one below the last, so
									// the getter always comes before the setter.
									int idx = lineIndex;
									int scopeLoc = StringSearch.LastIndexOfOrdinal(line, indexerName, bracStart);
									String accessorParameter = Brackets.GetContents(line, bracStart, bracEnd);

									if (getterExists)
									{
										// The indexer getter is a semicolon-ended declaration
										// named getItem taking the bracket parameters; no body is
										// generated on this path.
										String getter = CodeText.BaseIndent + line.Substring(0, scopeLoc).TrimStart() + "getItem(" + accessorParameter + ");";
										if (attributes.IsObsolete)
										{ // the original was marked obsolete, must do the same in Java
											// Attribute markers are added as bracketed text in
											// front of the generated member.
											getter = CodeText.BaseIndent + "[Obsolete()]" + getter.TrimStart();
										}
										if (attributes.IsWebMethod)
										{
											getter = CodeText.BaseIndent + "[System.Web.Services.WebMethod()]" + getter.TrimStart();
										}

										idx++;
										lines.Insert(idx, getter);
									}
									if (setterExists)
									{
										// The setter keeps the modifiers that come before the
										// member type and replaces the rest with "void
										// setItem(params, Type value);". If the type is not found,
										// it keeps everything before "this".
										int typeLoc = StringSearch.LastIndexOfOrdinal(line, memberType, scopeLoc);
										String setter;
										if (typeLoc > -1)
										{
											setter = CodeText.BaseIndent + line.Substring(0, typeLoc).TrimStart() + Keywords.Void + " setItem(" + accessorParameter + ", " + memberType + " " + Keywords.Value + ");";
										}
										else
										{
											setter = line.Substring(0, scopeLoc) + Keywords.Void + " setItem(" + accessorParameter + ", " + memberType + " " + Keywords.Value + ");";
										}
										if (attributes.IsObsolete)
										{ // the original was marked obsolete, must do the same in Java
											setter = CodeText.BaseIndent + "[Obsolete()]" + setter.TrimStart();
										}
										if (attributes.IsWebMethod)
										{
											setter = CodeText.BaseIndent + "[System.Web.Services.WebMethod()]" + setter.TrimStart();
										}

										idx++;
										lines.Insert(idx, setter);
									}
								}
								else
								{
									propertyError = true;
								}
							}
						}
						else
						{ // property

							// For an ordinary property the name is the word right before the
							// accessor brace.
							String propName = Identifiers.GetWordBefore(line, accessorsFirstLoc - 1);
							// A dotted name is an explicit interface implementation. It is cut to
							// its last segment and made public, and the brace position is found
							// again because the line got shorter.
							if (propName.IndexOf('.') > 0) // interface's fully qualified name precedes property
							{
								String newName = Identifiers.GetLastSegment(propName, -1);
								line = CodeText.ReplaceWholeWord(line, propName, newName, false, true);
								line = CodeText.ReplaceWholeWord(line, Keywords.Private, Keywords.Public, false, true);
								propName = newName;

								accessorsFirstLoc = line.IndexOf('{');
							}

							int idx = lineIndex;
							String backingField = "";

							// Auto-implemented properties get an inserted private field, static
							// when the property is. An existing name from PropertyNames is reused;
							// otherwise the name is "tempConvPrivatePrefix" plus the property name
							// with any "@" removed.
							if (isAutoImplemented)
							{
								String existingField;
								if (PropertyNames.TryGetBackingField(propName, out existingField))
								{
									backingField = existingField;
								}
								else if (StringSearch.StartsWithChar(propName, '@'))
								{
									// After "@" is removed, a name that is a reserved Java word is
									// passed through Options.Naming.MakeSafe.
									if (JavaKeywords.IsReserved(propName.TrimStart(new char[] {'@'})))
									{
										backingField = "tempConvPrivatePrefix" + Options.Naming.MakeSafe(propName.TrimStart(new char[] {'@'}));
									}
									else
									{
										backingField = "tempConvPrivatePrefix" + propName.TrimStart(new char[] {'@'});
									}
								}
								else
								{
									backingField = "tempConvPrivatePrefix" + propName;
								}
								idx++;
								lines.Insert(idx, CodeText.BaseIndent + Keywords.Private + " " + (isStatic ? Keywords.Static + " " : "") + memberType + " " + backingField + initializationExpression + ";");
							}

							// The last occurrence of the name before the brace is used, so earlier
							// text that also contains the name does not confuse the split.
							int nameLoc = StringSearch.LastIndexOfOrdinal(line, propName, accessorsFirstLoc);
							if (getterExists)
							{
								// The getter keeps everything before the property name and swaps
								// the name for the generated getter name followed by "()".
								String getter = CodeText.BaseIndent + line.Substring(0, nameLoc).TrimStart() + PropertyNames.GetterName(propName) + "()";
								if (isAutoImplemented)
								{
									// Accessor-level access narrows the generated getter: "private
									// get;" turns every broader modifier into private, and
									// "protected get;" turns public into protected.
									if (line.Contains("private get;"))
									{
										getter = CodeText.ReplaceWholeWord(getter, Keywords.Public, Keywords.Private, false, true);
										getter = CodeText.ReplaceWholeWord(getter, Keywords.Protected, Keywords.Private, false, true);
										getter = CodeText.ReplaceWholeWord(getter, Keywords.Internal, Keywords.Private, false, true);
									}
									else if (line.Contains("protected get;"))
									{
										getter = CodeText.ReplaceWholeWord(getter, Keywords.Public, Keywords.Protected, false, true);
									}
								}
								else
								{
									// Non-auto properties get only a semicolon-ended declaration
									// here.
									getter = getter + ";";
								}

								if (attributes.IsObsolete)
								{ // the original was marked obsolete, must do the same in Java
									getter = CodeText.BaseIndent + "[Obsolete()]" + getter.TrimStart();
								}
								if (attributes.IsWebMethod)
								{
									getter = CodeText.BaseIndent + "[System.Web.Services.WebMethod()]" + getter.TrimStart();
								}

								// Auto-properties get an inline body that returns the backing
								// field, written as three inserted lines.
								idx++;
								lines.Insert(idx, getter);
								if (isAutoImplemented)
								{
									idx++;
									lines.Insert(idx, CodeText.BaseIndent + "{");
									idx++;
									lines.Insert(idx, CodeText.BaseIndent + CodeFormat.IndentUnit + Keywords.Return + " " + backingField + ";");
									idx++;
									lines.Insert(idx, CodeText.BaseIndent + "}");
								}
							}
							if (setterExists)
							{
								// The setter keeps the text before the member type. Generic array
								// types are also tried in the spaced form "> [", which earlier
								// spacing fixes can produce.
								int setLoc = StringSearch.LastIndexOfOrdinal(line, memberType, nameLoc);
								if (setLoc == -1 && memberType.IndexOf('>') > -1)
								{
									setLoc = StringSearch.LastIndexOfOrdinal(line, memberType.Replace(">[", "> ["), nameLoc);
								}

								String setter;
								if (setLoc > -1)
								{
									setter = CodeText.BaseIndent + line.Substring(0, setLoc).TrimStart() + Keywords.Void + " " + PropertyNames.SetterName(propName) + "(" + memberType + " " + Keywords.Value + ")";
									if (isAutoImplemented)
									{
										if (line.Contains("private set;"))
										{
											setter = CodeText.ReplaceWholeWord(setter, Keywords.Public, Keywords.Private, false, true);
											setter = CodeText.ReplaceWholeWord(setter, Keywords.Protected, Keywords.Private, false, true);
											setter = CodeText.ReplaceWholeWord(setter, Keywords.Internal, Keywords.Private, false, true);
										}
										else if (line.Contains("protected set;"))
										{
											setter = CodeText.ReplaceWholeWord(setter, Keywords.Public, Keywords.Protected, false, true);
										}
									}
									else
									{
										setter = setter + ";";
									}
								}
								else
								{
									// Fallback when the type is not found: keep everything before
									// the name.
									setter = line.Substring(0, nameLoc) + Keywords.Void + " " + PropertyNames.SetterName(propName) + "(" + memberType + " " + Keywords.Value + ");";
								}

								if (attributes.IsObsolete)
								{ // the original was marked obsolete, must do the same in Java
									setter = CodeText.BaseIndent + "[Obsolete()]" + setter.TrimStart();
								}
								if (attributes.IsWebMethod)
								{
									setter = CodeText.BaseIndent + "[System.Web.Services.WebMethod()]" + setter.TrimStart();
								}

								// Auto-property setters get a body that assigns value to the
								// backing field.
								idx++;
								lines.Insert(idx, setter);
								if (isAutoImplemented)
								{
									idx++;
									lines.Insert(idx, CodeText.BaseIndent + "{");
									idx++;
									lines.Insert(idx, CodeText.BaseIndent + CodeFormat.IndentUnit + backingField + " = " + Keywords.Value + ";");
									idx++;
									lines.Insert(idx, CodeText.BaseIndent + "}");
								}
							}
						}
					}
				}
				else
				{
					// Multi-line properties: the accessors are on later lines and are rewritten in
					// place by ConvertPropertyAccessors.
					bool isOverride = (CodeText.IndexOfWholeWord(line, Keywords.Override, 0, true) > -1);

					// Overrides the access found earlier, so the generated accessors are public.
					if (forcePublic)
					{
						prtclPrefx = Keywords.Public;
					}
					// "this [" is collapsed so that one search form detects an indexer.
					line = CodeText.ReplaceOutsideQuotes(line, Keywords.This + " [", Keywords.This + "[", false, false, true);

					if (CodeText.IndexOfOutsideQuotes(line, Keywords.This + "[", 0, false, true) > -1)
					{ // the property is an indexer

						// indexerStart lands on the "[" after "this", which GetRawContents expects
						// as its opening bracket.
						int indexerStart = CodeText.IndexOfOutsideQuotes(line, Keywords.This + "[", 0, false, true) + Keywords.This.Length;

						String content = Brackets.GetRawContents(line, indexerStart);

						// Indexers are named "Item", so the accessors become getItem and setItem
						// with the bracket parameters.
						ConvertPropertyAccessors(lines, lineIndex, "Item", memberType, content, prtclPrefx, CodeText.BaseIndent, isOverride, isSealed, isAbstractMember, attributes.IsObsolete, isStatic);
					}
					else
					{ // the property is not an indexer

						String propName = methodName;
						ConvertPropertyAccessors(lines, lineIndex, propName, memberType, "", prtclPrefx, CodeText.BaseIndent, isOverride, isSealed, isAbstractMember, attributes.IsObsolete, isStatic);
					}
				}

				// Successful property conversion returns here, leaving blockKind as PropertyBlock;
				// only an indexer without "this" goes on as a method.
				if (propertyError)
				{
					blockKind = BlockKind.MethodBlock;
				}
				else
				{
					return;
				}
			}
			else if (operatorMethod)
			{
				// Operator methods named true or false, and implicit conversions, are only noted.
				// Other operators are rewritten and their new name is read back from the line.
				blockKind = BlockKind.OperatorBlock;
				String overloadedOperator = methodName;
				if (overloadedOperator == "true" || overloadedOperator == "false" || CodeText.IndexOfWholeWord(line, "implicit", 0, true) > -1)
				{
					ConversionNotes.Add(NoteId.OperatorOverloadNotConverted_DotNetToJava);
				}
				else
				{
					ExpressionConversion.ConvertOperatorDeclaration(ref line);

					methodName = DeclarationParser.GetMethodName(line);
				}
			}
			else
			{
				blockKind = BlockKind.MethodBlock;
			}

			// Strips a member-hiding "new" modifier, with a note, before the parameter list is
			// read.
			RemoveNewModifier(ref line);

			String[] parameters = null;
			String[] parameterNames = null;
			String[] defaultValues = null;
			int optionalCount = 0;

			List<String> constrainedGenericTypes;
			// Only static members of a generic, non-interface type collect class type parameters.
			// ConvertParameters and the return-type check add to this list.
			if (isStatic && TypeContext.Current.IsGeneric && !TypeContext.Current.IsInterface)
			{
				constrainedGenericTypes = new List<String>();
			}
			else
			{
				constrainedGenericTypes = null;
			}

			// Located again because the rewrites above may have moved the parameter list.
			parenStart = DeclarationParser.IndexOfParameterList(line);
			if (parenStart > -1)
			{
				// All text before the parameter list, holding modifiers, return type and name.
				String preParenLoc = line.Substring(0, parenStart).TrimEnd().TrimStart();
				String lastWord = Identifiers.GetWordBefore(preParenLoc, -1);

				// When the word before "(" is not methodName, for example a qualified interface
				// member, it is replaced with methodName and private becomes public.
				if (lastWord != methodName)
				{
					line = CodeText.ReplaceWholeWord(line, Keywords.Private, Keywords.Public, false, true);
					line = CodeText.ReplaceOutsideQuotes(line, lastWord, methodName, false, false, true);

					parenStart = DeclarationParser.IndexOfParameterList(line);
					preParenLoc = line.Substring(0, parenStart).Trim();
				}

				bool looksLikeConstructor = false;
				// Outside any type, a short prefix still counts as a constructor: one word, or two
				// words that LooksLikeConstructor accepts.
				int numWordsBeforeParen = CodeText.SplitOutsideBrackets(preParenLoc, ' ', false).Length;
				if (typeName.Length == 0 && numWordsBeforeParen <= 2)
				{
					if (numWordsBeforeParen == 2)
					{
						if (ExpressionConversion.LooksLikeConstructor(line))
						{
							looksLikeConstructor = true;
						}
					}
					else if (numWordsBeforeParen == 1)
					{
						looksLikeConstructor = true;
					}

					if (looksLikeConstructor)
					{
						ConversionNotes.Add(NoteId.ConstructorDeclaredOutsideOfType_CSharpToJava);
						isConstructor = true;
					}
				}

				// Removes the name's own length from the end of the prefix, which assumes the
				// prefix ends exactly with methodName.
				String preMethodName = preParenLoc.Substring(0, preParenLoc.Length - methodName.Length).Trim();
				String modifiers;
				// Constructors have no return type, so the whole remaining prefix counts as
				// modifiers.
				if (isConstructor)
				{
					memberType = "";
					modifiers = (preMethodName.Substring(0, preMethodName.Length)).Trim();
				}
				else
				{
					// For other members the trailing type is split off. A return type that is a
					// class type parameter is recorded for static generic methods.
					memberType = ExpressionParser.GetTrailingType(preMethodName);
					modifiers = (preMethodName.Substring(0, preMethodName.Length - memberType.Length)).Trim();

					if (constrainedGenericTypes != null && TypeContext.Current.IsTypeParameter(memberType))
					{
						constrainedGenericTypes.Add(memberType);
					}
				}

				// Non-interface members with no modifiers become private; interface members may
				// stay without modifiers.
				if (modifiers.Length == 0 && !isInterface)
				{
					modifiers = Keywords.Private;
				}

				String convertedParameters = "";
				String arguments = Brackets.GetContents(line, parenStart);
				if (arguments.Length > 0)
				{
					// Extension methods drop the leading "this " from their first parameter, so it
					// becomes an ordinary first parameter.
					if (StringSearch.StartsWithOrdinal(arguments, Keywords.This + " "))
					{ // extension method target parameter
						arguments = arguments.Substring(Keywords.This.Length + 1);
					}

					// Parameters are split on top-level commas only, so "Dictionary<int, string>
					// d" stays one parameter.
					parameters = CodeText.SplitOutsideBrackets(arguments, ',', false);

					int count = parameters.Length;
					parameterNames = new String[count];
					defaultValues = new String[count];

					// ConvertParameters also fills the name and default-value arrays, the ref/out
					// lists and optionalCount, all of which the overload code below depends on.
					convertedParameters = ConvertParameters(parameters, registerParameters, constrainedGenericTypes, parameterNames, defaultValues, refParameterNames, outParameterNames, ref optionalCount, lines, lineIndex);
				}

				// The line is rebuilt from its parts, so anything after the original parameter
				// list is not carried into the new text.
				if (isConstructor)
				{
					blockKind = BlockKind.MethodBlock;
					// Constructors are written without a return type.
					line = indentation + (modifiers.Length > 0 ? modifiers + " " : "") + methodName + "(" + convertedParameters + ")";
				}
				else if (memberType == Keywords.Void)
				{
					blockKind = BlockKind.MethodBlock;
					line = indentation + (modifiers.Length > 0 ? modifiers + " " : "") + Keywords.Void + " " + methodName + "(" + convertedParameters + ")";

					// Method type parameters go immediately before "void", Java's position for
					// them.
					if (typeParameters.Length > 0)
					{
						int voidLoc = CodeText.IndexOfWholeWord(line, Keywords.Void, 0, true);
						if (voidLoc > -1)
						{
							line = line.Insert(voidLoc, typeParameters + " ");
						}
					}
				}
				else
				{
					String retTypeName, retTypeGenerics, retTypeArrayRank;
					LineHelper.SplitType(memberType, out retTypeName, out retTypeGenerics, out retTypeArrayRank);
					returnType = new ReturnTypeInfo(retTypeName, retTypeGenerics, retTypeArrayRank);
					// The return type is converted to its Java name, while returnType keeps the
					// split C# form for the caller.
					String javaReturnType = JavaTypes.ConvertTypeName(retTypeName) + retTypeGenerics + retTypeArrayRank;

					blockKind = BlockKind.MethodBlock;
					line = indentation + (modifiers.Length > 0 ? modifiers + " " : "") + javaReturnType + " " + methodName + "(" + convertedParameters + ")";

					if (typeParameters.Length > 0)
					{
						int retLoc = CodeText.IndexOfWholeWord(line, javaReturnType, 0, true);
						if (retLoc > -1)
						{
							line = line.Insert(retLoc, typeParameters + " ");
						}
					}
				}
				// Bodiless declarations end here with ";" and open no block.
				if (hasNoBody)
				{
					line = line + ";"; // method declared without a body
				}
			}

			// Class type parameters used by a static member are declared again on the member,
			// written as one generic list inserted after "static".
			if (constrainedGenericTypes != null && constrainedGenericTypes.Count > 0)
			{ // static methods must declare the type parameters they use themselves
				String appendGenericConstraints = "<";
				for (int n = 0; n < constrainedGenericTypes.Count; n++)
				{
					if (n > 0)
						appendGenericConstraints += ", ";
					appendGenericConstraints += constrainedGenericTypes[n];
				}
				appendGenericConstraints += ">";
				// The collected names are inserted after the first whole-word "static". A type
				// parameter used in both the return type and a parameter appears once in this
				// list.
				line = CodeText.ReplaceWholeWord(line, Keywords.Static, Keywords.Static + " " + appendGenericConstraints, false, true);
			}

			// Optional parameters become overloads when enabled. For each count b from 1 to
			// optionalCount, an overload drops the last b parameters and calls the full member
			// with their defaults. With F(int a, int b = 1, int c = 2), b = 1 gives F(int a, int
			// b) calling F(a, b, 2), and b = 2 gives F(int a) calling F(a, 1, 2).
			if (optionalCount > 0 && Options.Conversion.CreateOptionalParameterOverloads)
			{
				// A parameter list at position 0 or missing skips overload creation.
				int pLoc = DeclarationParser.IndexOfParameterList(line);
				if (pLoc > 0)
				{
					// Overloads are written into appendedLines, starting with a blank line, after
					// the converted declaration.
					ConversionNotes.Add(NoteId.OverloadedMethodsCreated_CSharpToJava);
					String bodyIndentation = CodeText.GetIndentation(line);
					String preParenContent = line.Substring(0, pLoc).TrimEnd();

					appendedLines.Append("\r\n");

					String calledMethodName;
					// For ordinary methods, a unique name from LocalVariables replaces the name
					// both in the overload declarations and in the calls they make.
					if (!isConstructor && blockKind != BlockKind.PropertyBlock && blockKind != BlockKind.OperatorBlock)
					{
						String uniqueName;
						VariableCategory uniqueNameCategory;
						if (LocalVariables.Current.TryGetUniqueMethodName(out uniqueName, out uniqueNameCategory))
						{
							preParenContent = CodeText.ReplaceWholeWord(preParenContent, methodName, uniqueName, false, true);
							calledMethodName = uniqueName;
						}
						else
						{
							calledMethodName = methodName;
						}
					}
					else
					{
						calledMethodName = methodName;
					}

					// The scheme assumes optional parameters are trailing, since defaultValues is
					// read only for the dropped tail positions.
					for (int b = 1; b <= optionalCount; b++)
					{
						// Temp names restart for each overload so that each generated body counts
						// from the start.
						CodeFormat.ResetTempNames();
						String param = "";
						String callArguments = "";

						// numParams is how many leading parameters this overload keeps.
						int numParams = parameters.Length - b;
						for (int k = 0; k < numParams; k++)
						{
							String argName = parameters[k].Trim();
							// Kept ref and out parameters are written as their package-qualified
							// wrapper types, such as RefObject<int> x.
							if (StringSearch.StartsWithOrdinal(argName, Keywords.Ref + " "))
							{
								String refArgName = Identifiers.GetWordBefore(argName, -1);
								if (refArgName.Length > 0)
								{
									String refArgDeclaration = argName.Substring(Keywords.Ref.Length + 1);
									String refArgType = refArgDeclaration.Substring(0, refArgDeclaration.Length - refArgName.Length).Trim();

									// The wrapper's type argument is the declared type with the
									// keyword and the name removed.
									argName = DotNetToJavaHelperClasses.RefObjectClassNamePackageQualified + "<" + refArgType + "> " + refArgName;
								}
							}
							else if (StringSearch.StartsWithOrdinal(argName, Keywords.Out + " "))
							{
								String outArgName = Identifiers.GetWordBefore(argName, -1);
								if (outArgName.Length > 0)
								{
									String outArgDeclaration = argName.Substring(Keywords.Out.Length + 1);
									String outArgType = outArgDeclaration.Substring(0, outArgDeclaration.Length - outArgName.Length).Trim();

									argName = HelperClassesCSharpToJava.OutObjectClassNamePackageQualified + "<" + outArgType + "> " + outArgName;
								}
							}
							else if (StringSearch.StartsWithChar(argName, '['))
							{ // remove the attribute
								int attrEnd = Brackets.FindClosing(argName, 0);
								if (attrEnd > -1 && attrEnd + 1 < argName.Length)
								{
									argName = argName.Substring(attrEnd + 1).TrimStart();
								}
							}

							if (k == 0)
							{
								param += argName;
								callArguments += parameterNames[k];
							}
							else
							{
								param = param + ", " + argName;
								callArguments = callArguments + ", " + parameterNames[k];
							}
						}
						// The call fills every dropped position with its converted default value,
						// in declaration order.
						for (int k = numParams; k < parameters.Length; k++)
						{
							if (k == 0)
							{
								callArguments += defaultValues[k];
							}
							else
							{
								callArguments = callArguments + ", " + defaultValues[k];
							}
						}

						// Declared with the same prefix as the full member, so modifiers and the
						// return type match.
						String overloadDeclaration = preParenContent + "(" + param + ")";
						// The overload may be made final, then its types are converted because
						// this text does not go through the main statement conversion.
						AddFinalModifier(ref overloadDeclaration, isStatic, isConstructor, isInInterface);

						ConvertTypes(ref overloadDeclaration);
						TypeConversion.ConvertParameterTypes(ref overloadDeclaration);

						// Interface and abstract overloads are declarations only; all others get a
						// one-line delegating body.
						if (isInterface | isAbstract) // interface declaration or abstract
						{
							appendedLines.Append("\r\n" + overloadDeclaration + ";");
						}
						else
						{
							appendedLines.Append("\r\n" + overloadDeclaration);
							appendedLines.Append("\r\n" + bodyIndentation + "{");
						}

						if (!isInterface && !isAbstract) // not an interface declaration and not abstract
						{
							String overloadCall;
							if (isConstructor)
							{
								// Constructor overloads chain with this(...).
								overloadCall = Keywords.This + "(" + callArguments + ");";
							}
							else
							{
								// " void " anywhere in the converted line decides whether the
								// delegating call returns a value.
								if (StringSearch.IndexOfOrdinal(line, " " + Keywords.Void + " ", 0) > -1)
								{
									overloadCall = calledMethodName + "(" + callArguments + ");";
								}
								else
								{
									overloadCall = Keywords.Return + " " + calledMethodName + "(" + callArguments + ");";
								}
							}

							appendedLines.Append("\r\n" + bodyIndentation + CodeFormat.IndentUnit + overloadCall);
							appendedLines.Append("\r\n" + bodyIndentation + "}\r\n");
						}
					}
				}
			}
		}

		/// <summary>
		/// Adds Keywords.Final after a non-private leading access modifier, as in "public int F()"
		/// becoming "public final int F()". Constructors, interface members, static members,
		/// overrides, abstract members and declarations already marked final before their parameter
		/// list are left alone.
		/// </summary>
		public static void AddFinalModifier(ref String line, bool isStatic, bool isConstructor, bool isInInterface)
		{
			// Constructors, interface members and static members are never given final.
			if (isConstructor | isInInterface | isStatic)
			{
				return;
			}

			bool isOverride = (CodeText.IndexOfWholeWord(line, Keywords.Override, 0, true) > -1);
			bool isAbstract = (CodeText.IndexOfWholeWord(line, Keywords.Abstract, 0, true) > -1);
			int finalLocation = CodeText.IndexOfWholeWord(line, Keywords.Final, 0, true);

			// A final found after the parameter list, for example on a parameter, does not count
			// as already final.
			bool alreadyFinal = (finalLocation > -1 && DeclarationParser.IndexOfParameterList(line) > finalLocation);

			if (!isOverride && !isAbstract && !alreadyFinal)
			{
				String accessModifier = ExpressionConversion.GetLeadingAccessModifier(line);
				// Private members and declarations with no leading access modifier are left as
				// they are.
				if (accessModifier.Length > 0 && accessModifier != "private")
				{
					line = CodeText.ReplaceWholeWord(line, accessModifier, accessModifier + " " + Keywords.Final, false, true);
				}
			}
		}

		/// <summary>
		/// Turns a using directive into an import or removes it. The target is resolved through
		/// Namespaces.Resolve. A resolved type gives a plain import (for an alias matching the
		/// simple name) or "import static target.*". A resolved namespace removes the line. Aliases
		/// that cannot be expressed are commented out with a note. Other names become "import
		/// target.*". aliasHandled tells the caller an alias was settled here.
		/// </summary>
		public static void ConvertUsingDirective(ref String line, out bool removeLine, out String target, out String alias, out bool aliasHandled)
		{
			removeLine = false;
			aliasHandled = false;
			// The semicolon is removed first and added back only on the paths that fall through to
			// the end.
			line = line.TrimEnd(new char[] {';'});

			// Only "using " with its space is replaced, so a word such as "usings" is not
			// affected.
			line = CodeText.ReplaceOutsideQuotes(line, "using ", "import ", false, false, true);

			int eqLoc = line.IndexOf('=');
			bool isAlias = (eqLoc > -1);

			if (isAlias)
			{
				target = line.Substring(eqLoc + 1).Trim();
				// The alias is the text between "import" and "=". For "import Foo = A.B.C", alias
				// is "Foo" and target is "A.B.C".
				alias = line.Substring(0, eqLoc).Trim().Substring("import".Length + 1).Trim();
			}
			else
			{
				// Without an alias, the target is the last word of the line.
				target = Identifiers.GetWordBefore(line, -1);
				alias = "";
			}

			bool isNamespace, isKnownName, typeFound;
			String fullName;
			Namespaces.Resolve(target, isAlias, out isNamespace, out isKnownName, out typeFound, out fullName);

			// Resolve reports separately whether a type matched, whether a namespace matched, and
			// whether the name was known at all.
			if (typeFound)
			{
				if (isAlias)
				{ // the name may refer to a namespace or a type

					String oldName = target;
					TypeReplacements.Replace(ref target, false);

					// TypeReplacements may map target to a Java type. When the alias equals the
					// last segment of the mapped name, a plain import works.
					if (alias == Identifiers.GetLastSegment(target, -1))
					{ // the same type can be imported simply

						// Names starting with System. or Microsoft. are dropped with no import.
						if (StringSearch.StartsWithOrdinal(target, "System.") || StringSearch.StartsWithOrdinal(target, "Microsoft."))
						{ // no need to import if namespace is System or Microsoft namespace
							removeLine = true;
							return;
						}
						// A mapped alias needs no import line, because aliasHandled lets the
						// caller take over.
						if (oldName != target)
						{ // a type alias with a mapping
							aliasHandled = true;
							removeLine = true;
							return;
						}

						line = CodeText.GetIndentation(line) + "import " + target + ";";
						return;
					}
					// An alias to a type that could not be mapped cannot be written in Java, so
					// the original line is commented out with a note.
					if (oldName == target)
					{ // the type name could not be converted, send a warning and leave it as is
						line = LineHelper.CommentOut(App.OriginalLine);
						ConversionNotes.Add(NoteId.TypeAliases_CSharpToJava);
					}
					else
					{
						removeLine = true;
					}

					aliasHandled = true;
					return;
				}

				// A non-alias type target imports its static members.
				line = CodeText.GetIndentation(line) + "import static " + target + ".*";
			}
			else
			{
				// A namespace that matched no type is removed entirely.
				if (isNamespace)
				{
					removeLine = true;
					return;
				}
				// Namespace aliases get one of two notes, depending on whether the name was
				// recognised at all.
				if (isAlias)
				{
					line = LineHelper.CommentOut(App.OriginalLine);

					if (isKnownName)
					{
						ConversionNotes.Add(NoteId.NamespaceAliases_CSharpToJava);
					}
					else
					{
						ConversionNotes.Add(NoteId.CouldNotConfirmAliasAsNamespaceOrType_DotNetToJava);
					}
					aliasHandled = true;
					return;
				}

				// Anything else is imported with a wildcard.
				line = CodeText.GetIndentation(line) + "import " + target + ".*";
			}
			// Only the two fall-through paths reach this semicolon; every return path has already
			// finished the line.
			line = line + ";";
		}

		/// <summary>
		/// Rewrites each "expr as Type". Type parameters and value types become a cast
		/// "(Type)expr". Other types become "expr instanceof Type ? (Type)expr : null". When the
		/// expression has a known or assumed type, its value is first stored in a temp declared
		/// before the line, so it is evaluated once. A following "!= null" on the untouched form is
		/// then reduced to a plain instanceof test.
		/// </summary>
		public static void ConvertAsOperator(ref String line, StringBuilder precedingLines, List<String> lines, int lineIndex, StatementConverter.State state)
		{
			int index = -1;

			while ((index = CodeText.IndexOfWholeWord(line, Keywords.As, index + 1, true)) > -1)
			{
				if (App.CancelRequested)
				{
					return;
				}
				// Operands are read on both sides of "as"; index + 2 is the first position after
				// the keyword.
				String varName = LineHelper.GetOperandBefore(line, index, OperandScope.None).Trim();
				String afterAs = LineHelper.GetOperandAfter(line, index + 2, OperandScope.None).Trim();

				String varType, varSuffix, varInit;
				LineHelper.SplitType(afterAs, out varType, out varSuffix, out varInit);
				String afterAsFullType = JavaTypes.ConvertTypeName(varType);
				// For type parameters and value types, only a cast is written, with no instanceof
				// test.
				bool castVar = (TypeContext.Current.IsTypeParameter(afterAsFullType) || TypeContext.Current.IsValueType(afterAsFullType));
				String enterNewScope;
				bool addClassCast = false;
				String toRefLoc;
				if (castVar)
				{
					enterNewScope = varName;
				}
				else
				{
					// A temp can only be inserted before statements of these kinds, so other kinds
					// use the expression directly.
					StatementKind prevFirstWord = LineHelper.GetStatementKind(line);
					if (prevFirstWord == StatementKind.Simple || prevFirstWord == StatementKind.IfBlock || prevFirstWord == StatementKind.ElseIfBlock || prevFirstWord == StatementKind.ForBlock || prevFirstWord == StatementKind.WhileBlock || prevFirstWord == StatementKind.SwitchBlock)
					{
						// The exact form "x as T != null" is handled by the rewrite to instanceof
						// at the end, so no temp is made for it.
						if (!line.Contains(varName + " " + Keywords.As + " " + afterAs + " != null"))
						{
							String compactName = StringSearch.RemoveSpaces(varName);
							// Type-object expressions such as typeof(...) and
							// Enum.Parse(typeof(...)) are used directly, without a temp.
							if (StringSearch.StartsWithOrdinal(compactName, "typeof(") || StringSearch.StartsWithOrdinal(compactName, "Enum.Parse(typeof(") || StringSearch.StartsWithOrdinal(compactName, "System.Enum.Parse(typeof("))
							{
								enterNewScope = varName;
							}
							else
							{
								String exprTyp = LocalVariables.Current.GetExpressionType(varName);
								if (exprTyp.Length == 0)
								{
									// A call with an unknown return type is stored as Object, so
									// the instanceof test still compiles.
									if (StringSearch.EndsWithChar(varName, ')'))
									{ // the type returned by a method is unknown - use Object
										exprTyp = "Object";
									}
									else
									{
										bool nestedGenType;
										String nestedGenTyp;
										// For collection element access the temp takes the element
										// type when Declarations can work it out.
										if (Declarations.TryGetCollectionElementType(varName, out nestedGenType, out nestedGenTyp))
										{
											exprTyp = nestedGenTyp;
										}
									}
								}

								if (exprTyp.Length > 0)
								{
									addClassCast = true;
									// The temp holds the converted expression, so the instanceof
									// test and the cast each read the same stored value.
									enterNewScope = CodeFormat.NextTempName;
									// The expression is converted on its own as a statement, and
									// the trailing whitespace is trimmed before it is spliced in.
									String classCast = StatementConverter.ConvertStatement(varName + ";", true, false, null, true, "").Trim();

									String newStmt = exprTyp + " " + enterNewScope + " = " + classCast;
									String nakedAssign = enterNewScope + " = " + classCast;
									bool replaced = false;
									// nakedAssign is the form without a type, for use when a
									// declaration cannot be placed where the statement goes.
									LineHelper.InsertStatementBefore(ref line, prevFirstWord, precedingLines, newStmt, lines, lineIndex, ref replaced, nakedAssign, "");
									if (replaced)
									{ // an if-statement or loop statement without a wrapping block was inserted, must track
										// When the insertion had to wrap an unbraced body, a new
										// unbraced block is pushed so later block tracking stays
										// aligned.
										BlockInfo newBlock = new BlockInfo(BlockKind.ElseBlock, CodeText.GetIndentation(line));
										newBlock.MarkUnbraced();
										state.Blocks.Push(newBlock);
									}
								}
								else
								{
									enterNewScope = varName;
								}
							}
						}
						else
						{
							enterNewScope = varName;
						}
					}
					else
					{
						enterNewScope = varName;
					}
				}

				// "var x = y as T;" declares x as T, unless implicit typing is kept.
				if (!Options.Conversion.KeepImplicitTyping && CodeText.MatchesAt(line, 0, "var ", true, true, true) && StringSearch.EndsWithOrdinal(line, varName + " " + Keywords.As + " " + afterAs + ";"))
				{
					line = CodeText.ReplaceWholeWord(line, "var", afterAsFullType + varSuffix + varInit, false, true);
				}

				if (castVar)
				{
					// A numeric literal is put in parentheses so that the cast applies to the
					// whole literal.
					if (LineHelper.IsNumericLiteral(enterNewScope))
					{
						toRefLoc = "(" + afterAsFullType + varSuffix + varInit + ")(" + enterNewScope + ")";
					}
					else
					{
						toRefLoc = "(" + afterAsFullType + varSuffix + varInit + ")" + enterNewScope;
					}
				}
				else
				{
					// For "o as Foo" this gives "o instanceof Foo ? (Foo)o : null", or uses the
					// temp name in place of o.
					toRefLoc = enterNewScope + " " + Keywords.InstanceOf + " " + afterAsFullType + varSuffix + varInit + " ? (" + afterAsFullType + varSuffix + varInit + ")" + enterNewScope + " : null";
				}

				// The whole "expr as Type" span is replaced, matched by exact text outside quotes.
				line = CodeText.ReplaceOutsideQuotes(line, varName + " " + Keywords.As + " " + afterAs, toRefLoc, false, false, true);

				// Without a temp, "!=null" spacing is normalised so that "(o as Foo) != null" can
				// collapse to "o instanceof Foo".
				if (!addClassCast)
				{
					line = CodeText.ReplaceOutsideQuotes(line, " !=" + Keywords.Null, " != " + Keywords.Null, true, false, true);
					line = CodeText.ReplaceOutsideQuotes(line, "!=" + Keywords.Null, " != " + Keywords.Null, true, false, true);
					line = CodeText.ReplaceOutsideQuotes(line, toRefLoc + " != " + Keywords.Null, varName + " instanceof " + afterAsFullType + varSuffix + varInit, false, false, true);
				}
			}
		}

		/// <summary>
		/// Applies each whole-word pair in KeywordReplacements; with the single pair, "base"
		/// becomes "super".
		/// </summary>
		public static void ReplaceKeywords(ref String line)
		{
			foreach (String keyword in KeywordReplacements.Keys)
			{
				line = CodeText.ReplaceWholeWord(line, keyword, KeywordReplacements[keyword], true, true);
			}
		}

		/// <summary>
		/// Reverses ReplaceKeywords by swapping each pair's direction, so any whole-word "super" on
		/// the line also becomes "base".
		/// </summary>
		public static void RestoreKeywords(ref String line)
		{
			foreach (KeyValuePair<String, String> replacement in KeywordReplacements)
			{
				line = CodeText.ReplaceWholeWord(line, replacement.Value, replacement.Key, true, true);
			}
		}

		/// <summary>
		/// Drops a member-hiding "new" modifier and adds a note. The first whole-word "new" is left
		/// alone when it follows ":" (as in a new() constraint) or is followed by "(".
		/// </summary>
		public static void RemoveNewModifier(ref String line)
		{
			int newLocation = CodeText.IndexOfWholeWord(line, Keywords.New, 0, true);
			// Both neighbour checks skip spaces, so ": new()" and "new ()" are both treated as
			// non-modifiers.
			if (newLocation > -1 && CodeText.PreviousNonSpaceChar(line, newLocation - 1) != ':' && CodeText.NextNonSpaceChar(line, newLocation + Keywords.New.Length) != '(')
			{
				ConversionNotes.Add(NoteId.NoEquivalentToShadows_CSharpToJava);
				line = CodeText.ReplaceWholeWord(line, Keywords.New + " ", "", false, true);
			}
		}

		/// <summary>
		/// Turns a multi-line property body into accessor members, working on the lines list in
		/// place. The block's closing line and its first lone "{" are overwritten with "ignore".
		/// The first get line becomes a getter signature and the first set line a setter signature.
		/// Lines after an accessor header are outdented by that accessor's extra indentation
		/// compared with indent.
		/// </summary>
		private static void ConvertPropertyAccessors(List<String> lines, int declarationIndex, String propertyName, String propertyType, String indexerParameters, String accessModifier, String indent, bool isOverride, bool isSealed, bool isAbstract, bool isObsolete, bool isStatic)
		{
			// The block end is found from the declaration line, and only lines before it are
			// scanned.
			int blockEnd = LineSearch.FindBlockEnd(lines, declarationIndex);
			if (blockEnd > -1)
			{
				lines[blockEnd] = "ignore";
			}
			int baseIndentLength = indent.Length;
			int accessorIndentLength = 0;
			// Modifiers shared by both accessors, always in the order static, override, sealed,
			// abstract.
			String modifiers = (isStatic ? Keywords.Static + " " : "") + (isOverride ? Keywords.Override + " " : "") + (isSealed ? Keywords.Sealed + " " : "") + (isAbstract ? Keywords.Abstract + " " : "");
			bool openBraceRemoved = false;
			bool getterFound = false;
			bool setterFound = false;
			// Lines strictly between the declaration and the block's closing line are visited once
			// each.
			for (int s = declarationIndex + 1; s < blockEnd; s++)
			{
				String current = lines[s].TrimEnd();
				String comment;
				LineHelper.ExtractComment(ref current, out comment);
				// Only the first lone brace is removed; later lone braces belong to accessor
				// bodies.
				if (!openBraceRemoved && current.Trim() == "{")
				{
					lines[s] = "ignore";
					openBraceRemoved = true;
				}
				else
				{
					bool isGetter = false;
					String accessorBody = "";
					// A bare "get" line gets the property's own access modifier.
					if (!getterFound && current.Trim() == Keywords.Get)
					{
						String getter = indent + accessModifier + " " + modifiers + propertyType + " ";
						if (isObsolete)
						{
							getter = indent + "[Obsolete()]" + getter.TrimStart();
						}
						lines[s] = getter;
						isGetter = true;
					}
					else if (!getterFound && CodeText.IndexOfWholeWord(current, Keywords.Get, 0, true) > -1)
					{
						// A get line with more on it, such as "private get { return x; }", uses
						// its own modifier when it has one and keeps a braced body that follows
						// the keyword.
						String getterAccess = DeclarationParser.GetAccessModifier(current);
						if (getterAccess.Length == 0)
						{
							getterAccess = accessModifier;
						}
						accessorBody = current.Substring(CodeText.IndexOfWholeWord(current, Keywords.Get, 0, true) + Keywords.Get.Length).Trim();
						String getter = indent + getterAccess + " " + modifiers + propertyType + " ";
						if (isObsolete)
						{
							getter = indent + "[Obsolete()]" + getter.TrimStart();
						}
						lines[s] = getter;
						isGetter = true;
					}

					// Only the first getter is converted; a second get line would be treated as
					// body text.
					if (isGetter)
					{
						getterFound = true;
						// The accessor's original indentation is remembered for outdenting the
						// lines that follow.
						accessorIndentLength = CodeText.GetIndentation(current).Length;
						// Indexers name the getter "get" + propertyName with the bracket
						// parameters, so "Item" gives getItem(params).
						if (indexerParameters.Length > 0)
						{
							lines[s] = lines[s] + "get" + propertyName + "(" + indexerParameters + ")";
						}
						else
						{
							lines[s] = lines[s] + PropertyNames.GetterName(propertyName) + "()";
						}
						// Text after the keyword is kept only when it opens a brace; forms such as
						// ";" or "=> x;" are dropped from the line.
						if (StringSearch.StartsWithChar(accessorBody, '{'))
						{
							lines[s] = lines[s] + " " + accessorBody;
						}
					}
					else
					{
						bool isSetter = false;
						// Setters follow the same two forms and get a void return type and a value
						// parameter of the property type.
						if (!setterFound && current.Trim() == Keywords.Set)
						{
							String setter = indent + accessModifier + " " + modifiers + Keywords.Void + " ";
							if (isObsolete)
							{
								setter = indent + "[Obsolete()]" + setter.TrimStart();
							}
							lines[s] = setter;
							isSetter = true;
						}
						else if (!setterFound && CodeText.IndexOfWholeWord(current, Keywords.Set, 0, true) > -1)
						{
							// An accessor-level modifier such as "protected set" is carried over;
							// otherwise the property's modifier is used.
							String setterAccess = DeclarationParser.GetAccessModifier(current);
							if (setterAccess.Length == 0)
							{
								setterAccess = accessModifier;
							}
							accessorBody = current.Substring(CodeText.IndexOfWholeWord(current, Keywords.Set, 0, true) + Keywords.Set.Length).Trim();
							String setter = indent + setterAccess + " " + modifiers + Keywords.Void + " ";
							if (isObsolete)
							{
								setter = indent + "[Obsolete()]" + setter.TrimStart();
							}
							lines[s] = setter;
							isSetter = true;
						}

						// Indexer setters append the value parameter after the bracket parameters,
						// as in setItem(int i, T value).
						if (isSetter)
						{
							setterFound = true;
							accessorIndentLength = CodeText.GetIndentation(current).Length;
							if (indexerParameters.Length > 0)
							{
								lines[s] = lines[s] + "set" + propertyName + "(" + indexerParameters + ", " + propertyType + " " + Keywords.Value + ")";
							}
							else
							{
								lines[s] = lines[s] + PropertyNames.SetterName(propertyName) + "(" + propertyType + " " + Keywords.Value + ")";
							}
							if (StringSearch.StartsWithChar(accessorBody, '{'))
							{
								lines[s] = lines[s] + " " + accessorBody;
							}
						}
						else if (accessorIndentLength > baseIndentLength)
						{ // outdent the accessor body
							// Outdents body lines. With indent 4 and accessor indentation 8 the
							// excess is 4, so a body line indented by 12 moves to 8. Lines
							// indented by less than the excess are left alone.
							int leadingSpaces = current.Length - current.TrimStart().Length;
							int excess = accessorIndentLength - baseIndentLength;
							if (leadingSpaces >= excess)
							{
								int newIndent = leadingSpaces - excess;
								lines[s] = new String(' ', newIndent) + lines[s].TrimStart();
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Turns a where clause into Java bounds inside a type-parameter list. With "&lt;T, U&gt;"
		/// and "where T : IComparable&lt;T&gt;, new() where U : class", the result is "&lt;T
		/// extends IComparable&lt;T&gt;, U&gt;": class is dropped silently, new() adds a note, and
		/// U keeps no bounds. Several bounds are joined with " &amp; ".
		/// </summary>
		public static void AppendGenericConstraints(ref String typeParameters, String constraints)
		{
			// Leaves typeParameters unchanged unless the constraint text starts with where.
			if (!StringSearch.StartsWithOrdinal(constraints, Keywords.Where))
			{
				return;
			}
			String result = "<";
			// The existing list is split on top-level commas, so nested generics in it stay whole.
			String[] parameters = CodeText.SplitOutsideBrackets(Brackets.GetRawContents(typeParameters, 0), ',', false);
			for (int c = 0; c < parameters.Length; c++)
			{
				String parameter = parameters[c].Trim();
				if (c > 0)
				{
					result += ", ";
				}
				result += parameter;
				// Each parameter is found by the text "where " plus its name; a parameter without
				// its own clause gets no bounds.
				int whereLocation = CodeText.IndexOfWholeWord(constraints, Keywords.Where + " " + parameter, 0, true);
				if (whereLocation > -1)
				{
					// The constraint list runs from the colon up to the next where or the end of
					// the text.
					int colonLocation = StringSearch.IndexOfOrdinal(constraints, ":", whereLocation);
					if (colonLocation > -1)
					{
						String constraintList;
						int nextWhere = CodeText.IndexOfWholeWord(constraints, Keywords.Where, colonLocation, true);
						if (nextWhere > -1)
						{
							constraintList = constraints.Substring(colonLocation + 1, nextWhere - colonLocation - 1).Trim();
						}
						else
						{
							constraintList = constraints.Substring(colonLocation + 1).Trim();
						}
						if (constraintList.Length > 0)
						{
							String bounds = "";
							String[] constraintItems = CodeText.SplitOutsideBrackets(constraintList, ',', false);
							int boundCount = 0;
							for (int i = 0; i < constraintItems.Length; i++)
							{
								String constraint = constraintItems[i].Trim();
								// class has no Java counterpart and adds nothing; new() and struct
								// add a note and no bound.
								if (constraint != "class")
								{
									if (constraint == "new()" || constraint == "struct")
									{
										ConversionNotes.Add(NoteKind.ToDo, "The C# '" + constraint + "' constraint has no equivalent in Java:");
										ConversionNotes.EndNote();
									}
									else
									{
										boundCount++;
										if (boundCount > 1)
										{
											bounds += " & ";
										}
										bounds += constraint;
									}
								}
							}
							// extends is added only when at least one real bound remained.
							if (bounds.Length > 0)
							{
								result = result + " " + Keywords.Extends + " " + bounds;
							}
						}
					}
				}
			}
			result += ">";
			typeParameters = result;
		}

		/// <summary>
		/// Replaces each "typeof(X)" with "X.class". In file conversions, X is also recorded with
		/// ImportTracker so an import can be produced.
		/// </summary>
		public static void ConvertTypeOf(ref String line)
		{
			int index = -1;
			// Whole-word matching keeps identifiers that end in "typeof" from being rewritten.
			while ((index = CodeText.IndexOfWholeWord(line, "typeof(", index + 1, true)) > -1)
			{
				if (App.CancelRequested)
				{
					return;
				}
				// The search always resumes one past the replaced start, so later typeof
				// expressions on the line are still found.
				int parenLocation = line.IndexOf('(', index);
				int parenEnd = Brackets.FindClosing(line, parenLocation);
				if (parenEnd > -1)
				{
					String typeName = Brackets.GetContents(line, parenLocation, parenEnd);
					// The replaced span runs from the keyword to the closing parenthesis, both
					// included.
					line = CodeText.ReplaceAt(line, index, 1 + parenEnd - index, typeName + ".class");
					if (App.IsFileConversion)
					{
						ImportTracker.AddType(typeName);
					}
				}
			}
		}

		/// <summary>
		/// Converts a local variable declaration and registers its names at depth. const becomes
		/// final, struct types without an initializer get a default value, var is replaced with the
		/// inferred Java type unless implicit typing is kept, and explicit types are mapped to Java
		/// names. Array creation and initializers are converted after that. A file-reader variable
		/// that is later read by lines also gets a buffered reader declared right after it.
		/// </summary>
		public static void ConvertLocalDeclaration(ref String line, List<String> lines, int lineIndex, int depth)
		{
			// const turns into final only; locals get no static.
			bool isConst = CodeText.IndexOfWholeWord(line, Keywords.Const, 0, true) > -1;
			if (isConst)
			{
				line = CodeText.ReplaceWholeWord(line, Keywords.Const, Keywords.Final, false, true);
			}
			String csType, javaType, arrayRank;
			List<String> names;
			String generics;
			bool isImplicit;
			VariableKind kind;
			// All later steps need a parsed declaration; an unparsed line keeps only the const
			// rewrite.
			if (Declarations.TryParseVariableDeclaration(line, false, lines, lineIndex, out csType, out javaType, out arrayRank, out names, out generics, out isImplicit, out kind))
			{
				String bufferedReaderName = "";
				int readLineIndex;
				// The reader is added only for a single declared name whose ReadLine call appears
				// on some later line.
				if (kind == VariableKind.FileReader && names.Count == 1 && LineSearch.TryFindLine(lines, names[0] + ".ReadLine()", lineIndex + 1, false, false, out readLineIndex, "", false))
				{
					bufferedReaderName = names[0] + "BufferedReader";
					// Inserted at lineIndex + 1, so the buffered reader is declared on the line
					// right after its source reader.
					lines.Insert(lineIndex + 1, CodeText.GetIndentation(line) + "java.io.BufferedReader " + bufferedReaderName + " = new java.io.BufferedReader(" + names[0] + ");");
				}
				// The dynamic type cannot be expressed, so the declaration is only noted.
				if (csType == "dynamic")
				{
					ConversionNotes.Add(NoteId.DynamicKeyword_CSharpToJava);
				}
				// Only uninitialised, non-array, non-const declarations get a default value, and
				// only struct types need one.
				if (!isConst && line.IndexOf('=') == -1 && arrayRank.Length == 0)
				{
					bool needsDefault = false;
					if (KnownTypes.IsStruct(javaType))
					{
						needsDefault = true;
					}
					if (needsDefault)
					{
						line = line.TrimEnd(new char[] {';'}) + " = " + ExpressionConversion.GetDefaultValue(javaType, generics, false) + ";";
					}
				}
				// Every declared name is registered; only the first gets the buffered reader link.
				for (int n = 0; n < names.Count; n++)
				{
					LocalVariables.Current.Add(names[n], generics, arrayRank, false, csType, isConst, depth, false, kind);
					if (n == 0 && kind == VariableKind.FileReader && bufferedReaderName.Length > 0)
					{
						VariableInfo variable = LocalVariables.Current.GetVariable(names[n]);
						if (variable != null && variable.Reader != null)
						{
							variable.Reader.SetBufferedReader(bufferedReaderName);
						}
					}
				}
				// With implicit typing kept, var stays in place.
				if (isImplicit)
				{
					if (!Options.Conversion.KeepImplicitTyping)
					{
						line = CodeText.ReplaceWholeWord(line, "var", javaType + generics + arrayRank, true, true);
					}
				}
				else
				{
					// Replacing the C# type can also hit a variable named like the type. The next
					// two replacements restore such a name, so with Foo mapped to Bar, "Foo Foo"
					// goes to "Bar Bar" and back to "Bar Foo".
					line = CodeText.ReplaceWholeWord(line, csType, javaType, false, true);
					line = CodeText.ReplaceWholeWord(line, javaType + " " + javaType, javaType + " " + csType, false, true);
					line = CodeText.ReplaceWholeWord(line, "> " + javaType, "> " + csType, false, true);
					// Array creation is only converted when there is an initializer part.
					if (line.IndexOf('=') > -1)
					{
						ExpressionConversion.ConvertArrayCreation(ref line, generics);
					}
				}
				// The initializer is converted from the first "=" on, and the rewritten text
				// replaces exactly that tail.
				int equalsLocation = line.IndexOf('=');
				if (equalsLocation > -1)
				{
					String initializer = line.Substring(equalsLocation);
					int initializerLength = initializer.Length;
					// ConvertInitializer reports whether it changed the text; the line is only
					// spliced when it did.
					if (InitializerConversion.ConvertInitializer(ref initializer, javaType, generics, arrayRank))
					{
						line = CodeText.ReplaceAt(line, equalsLocation, initializerLength, initializer);
					}
					// A brace initializer on an array declaration is converted with its brace
					// span.
					if (arrayRank.Length > 0 && CodeText.NextNonSpaceChar(line, equalsLocation + 1) == '{')
					{
						int braceStart = line.IndexOf('{', equalsLocation + 1);
						int braceEnd = Brackets.FindClosing(line, braceStart);
						InitializerConversion.ConvertArrayInitializer(ref line, javaType, InitializerKind.ArrayType, braceStart, ref braceEnd);
					}
				}
			}
		}

		/// <summary>
		/// Converts a field declaration. Access defaults to private, NonSerialized adds transient,
		/// const becomes "static final", readonly becomes final, and a hiding new modifier is
		/// removed. Names are then registered or refreshed, and types and initializers are
		/// converted as for locals. Uninitialised enum fields get their first enum constant.
		/// </summary>
		public static void ConvertFieldDeclaration(ref String line, bool registerAsField, List<String> lines, int lineIndex, AttributeSet attributes)
		{
			String currentTypeName = TypeContext.Current.GetTypeName();
			String accessModifier = DeclarationParser.GetAccessModifier(line);
			// The computed modifier, not the line text, is what gets registered for the field
			// below.
			if (accessModifier.Length == 0)
			{
				accessModifier = Keywords.Private;
				// transient is only added when registerAsField is false.
				if (attributes.IsNonSerialized && !registerAsField)
				{
					line = CodeText.GetIndentation(line) + "transient " + line.TrimStart();
				}
			}
			else if (attributes.IsNonSerialized && !registerAsField)
			{
				// When a modifier exists, transient is placed right after it.
				line = CodeText.ReplaceWholeWord(line, accessModifier, accessModifier + " transient", false, true);
			}
			// Writes the default private into the line when no modifier was declared.
			ConvertAccessModifier(ref line, false, true);
			bool isConst = CodeText.IndexOfWholeWord(line, Keywords.Const, 0, true) > -1;
			if (isConst)
			{
				// A const field becomes "static final".
				line = CodeText.ReplaceWholeWord(line, Keywords.Const, Keywords.Static + " " + Keywords.Final, false, true);
			}
			if (CodeText.IndexOfWholeWord(line, Keywords.ReadOnly, 0, true) > -1)
			{
				line = CodeText.ReplaceWholeWord(line, Keywords.ReadOnly, Keywords.Final, false, true);
			}
			bool hidesMember = false;
			// Only a new that is not a creation expression is a hiding modifier. The checks below
			// exclude new after "=", after throw, and inside braces or parentheses.
			int newLocation = CodeText.IndexOfWholeWord(line, Keywords.New, 0, true);
			if (newLocation > -1)
			{
				// The newLocation == 0 test comes first, so the previous-character lookup is never
				// asked about position -1.
				if (newLocation == 0 || CodeText.PreviousNonSpaceChar(line, newLocation - 1) != '=')
				{
					if (newLocation <= 0 || !CodeText.MatchesBefore(line, newLocation - 1, Keywords.Throw, true, false, true))
					{
						if (!Brackets.IsWithin(line, newLocation, BracketKind.Curly) && !Brackets.IsWithin(line, newLocation, BracketKind.Round))
						{
							hidesMember = true;
							ConversionNotes.Add(NoteId.NoEquivalentToShadows_CSharpToJava);
							line = CodeText.ReplaceWholeWord(line, Keywords.New + " ", "", false, true);
						}
					}
				}
			}
			bool isStatic = CodeText.IndexOfWholeWord(line, Keywords.Static, 0, true) > -1;
			String csType, javaType, arrayRank;
			List<String> names;
			String generics;
			bool isImplicit;
			VariableKind kind;
			// true marks this as a field declaration for the parser.
			if (Declarations.TryParseVariableDeclaration(line, true, lines, lineIndex, out csType, out javaType, out arrayRank, out names, out generics, out isImplicit, out kind))
			{
				if (csType == "dynamic")
				{
					ConversionNotes.Add(NoteId.DynamicKeyword_CSharpToJava);
				}
				// Only uninitialised, non-array, non-const fields get defaults.
				if (!isConst && line.IndexOf('=') == -1 && arrayRank.Length == 0)
				{
					bool needsDefault = false;
					if (KnownTypes.IsStruct(javaType))
					{
						needsDefault = true;
					}
					else if (KnownTypes.IsEnum(csType))
					{
						// An enum field defaults to its first constant through "Type.values()[0]".
						line = line.TrimEnd(new char[] {';'}) + " = " + javaType + ".values()[0];";
					}
					if (needsDefault)
					{
						line = line.TrimEnd(new char[] {';'}) + " = " + ExpressionConversion.GetDefaultValue(javaType, generics, false) + ";";
					}
				}
				// With registerAsField, each name is added as a field, and static ones also go
				// into the current type's member set. Otherwise an already registered field only
				// has its category copied into the variable table.
				for (int n = 0; n < names.Count; n++)
				{
					if (registerAsField)
					{
						LocalVariables.Current.AddField(names[n], currentTypeName, accessModifier, generics, isStatic, hidesMember, arrayRank, accessModifier == "protected", csType, isConst, false, kind);
						if (isStatic)
						{
							MemberSet members = LocalVariables.Current.CurrentTypeMembers;
							if (members != null)
							{
								members.Add(names[n], (arrayRank.Length > 0), MemberOrigin.UserCode);
							}
						}
					}
					else
					{
						// A category of None from TryGetFieldKind leaves the variable unchanged.
						String fieldType;
						VariableCategory category;
						if (LocalVariables.Current.TryGetFieldKind(names[n], out fieldType, out category) && category != VariableCategory.None)
						{
							LocalVariables.Current.SetKind(names[n], category);
						}
					}
				}
				// For fields, var is always replaced, whatever the implicit-typing option says.
				if (isImplicit)
				{
					line = CodeText.ReplaceWholeWord(line, "var", javaType + generics + arrayRank, true, true);
				}
				else
				{
					line = CodeText.ReplaceWholeWord(line, csType, javaType, false, true);
					line = CodeText.ReplaceWholeWord(line, javaType + " " + javaType, javaType + " " + csType, false, true);
					line = CodeText.ReplaceWholeWord(line, "> " + javaType, "> " + csType, false, true);
					if (line.IndexOf('=') > -1)
					{
						ExpressionConversion.ConvertArrayCreation(ref line, generics);
					}
				}
				int equalsLocation = line.IndexOf('=');
				if (equalsLocation > -1)
				{
					String initializer = line.Substring(equalsLocation);
					int initializerLength = initializer.Length;
					if (InitializerConversion.ConvertInitializer(ref initializer, javaType, generics, arrayRank))
					{
						line = CodeText.ReplaceAt(line, equalsLocation, initializerLength, initializer);
					}
					if (arrayRank.Length > 0 && CodeText.NextNonSpaceChar(line, equalsLocation + 1) == '{')
					{
						int braceStart = line.IndexOf('{', equalsLocation + 1);
						int braceEnd = Brackets.FindClosing(line, braceStart);
						InitializerConversion.ConvertArrayInitializer(ref line, javaType, InitializerKind.ArrayType, braceStart, ref braceEnd);
					}
				}
			}
		}

		/// <summary>
		/// Converts a declaration inside an expression, such as an out variable or a pattern,
		/// registering it one level deeper than depth. var is inferred from the initializer when
		/// possible and otherwise noted. The type text is replaced with the Java type unless
		/// implicit typing is kept.
		/// </summary>
		public static void ConvertInlineDeclaration(ref String line, int depth)
		{
			String declarationPart, assignedPart, remainder;
			// Splits the line around its assignment, and only the declaration part is parsed.
			ExpressionParser.SplitAssignment(line, out declarationPart, out assignedPart, out remainder);
			String varName, varType, initializer;
			// An empty varType means no declaration was found, and the line stays unchanged.
			ExpressionParser.ParseDeclaration(declarationPart, true, out varName, out varType, out initializer);
			if (varType.Length > 0)
			{
				String typeName, generics, arrayRank;
				if (varType == "var")
				{
					// The note is added only when inference fails and the option requires an
					// explicit type.
					if (!TypeAnalysis.TryInferType(initializer, out typeName, out generics, out arrayRank, false, true) && !Options.Conversion.KeepImplicitTyping)
					{
						ConversionNotes.Add(NoteId.ImplicitTyping_CSharpToJava);
					}
				}
				else
				{
					LineHelper.SplitType(varType, out typeName, out generics, out arrayRank);
				}
				String javaType = JavaTypes.ConvertTypeName(typeName);
				// depth + 1 places the variable in the scope that the enclosing statement opens.
				LocalVariables.Current.Add(varName, generics, arrayRank, false, typeName, false, depth + 1, false, VariableKind.None);
				// An empty type name from failed inference leaves the type text alone.
				if (!Options.Conversion.KeepImplicitTyping && typeName.Length > 0)
				{
					line = CodeText.ReplaceWholeWord(line, varType, javaType + generics + arrayRank, false, true);
				}
			}
		}

		/// <summary>
		/// Turns "foreach (decl in collection)" into "for (decl : collection)" and registers the
		/// loop variable one level deeper. Map entries get ".entrySet()" on the collection. var is
		/// replaced by an element type inferred from the collection: arrays give their element
		/// type, IEnumerable&lt;T&gt; gives T, dictionaries give Map.Entry, strings give char, and
		/// anything else is looked up from collection[0].
		/// </summary>
		public static void ConvertForeach(ref String line, List<String> lines, int lineIndex, int depth)
		{
			int parenLocation = line.IndexOf('(');
			int inLocation;
			// inLocation comes back as the position of the in keyword in the line.
			String declaration = DeclarationParser.GetForeachDeclaration(line, parenLocation, out inLocation);
			// The collection text is everything after in, minus its last character, which is
			// assumed to be the closing parenthesis.
			String collectionPart = line.Substring(inLocation + Keywords.In.Length).Trim();
			// "(var x in items)" gives "items" here.
			String collection = collectionPart.Substring(0, collectionPart.Length - 1);
			String csType, javaType, arrayRank;
			List<String> names;
			String generics;
			bool isImplicit;
			VariableKind kind;
			// Parsing the declaration alone gives the loop variable's name and types.
			if (Declarations.TryParseVariableDeclaration(declaration, false, lines, lineIndex, out csType, out javaType, out arrayRank, out names, out generics, out isImplicit, out kind))
			{
				// An explicit Map.Entry element needs the collection's entry view; ".entrySet()"
				// goes before the final ")" only when that ")" ends the line.
				if (javaType == "java.util.Map.Entry")
				{
					int parenEnd = Brackets.FindClosing(line, parenLocation);
					if (parenEnd == line.Length - 1)
					{
						line = line.Insert(parenEnd, ".entrySet()");
					}
				}
				// Only var needs inference from the collection.
				if (isImplicit)
				{
					String collectionType, collectionGenerics, collectionArrayRank;
					if (TypeAnalysis.TryInferType(collection, out collectionType, out collectionGenerics, out collectionArrayRank, false, true))
					{
						// For an array, the loop variable takes the array's element type and
						// generics.
						if (collectionArrayRank.Length > 0)
						{
							csType = collectionType;
							javaType = JavaTypes.ConvertTypeName(csType);
							generics = collectionGenerics;
							if (!Options.Conversion.KeepImplicitTyping)
							{
								line = CodeText.ReplaceWholeWord(line, "var", javaType, false, true);
							}
						}
						else if (collectionGenerics.Length > 0 && (collectionType == "IEnumerable" || collectionType == "System.Collections.Generic.IEnumerable"))
						{
							// The type argument of IEnumerable<T> is split again, so nested
							// generics and array ranks come through.
							String elementType, elementGenerics, elementArrayRank;
							LineHelper.SplitType(Generics.StripBrackets(collectionGenerics), out elementType, out elementGenerics, out elementArrayRank);
							csType = elementType;
							javaType = JavaTypes.ConvertTypeName(csType);
							generics = elementGenerics;
							arrayRank = elementArrayRank;
							if (!Options.Conversion.KeepImplicitTyping)
							{
								line = CodeText.ReplaceWholeWord(line, "var", elementType + elementGenerics + elementArrayRank, false, true);
							}
						}
						else if (collectionGenerics.Length > 0 && KnownTypes.IsDictionary(collectionType))
						{
							// Dictionaries are iterated as Map.Entry with the dictionary's own
							// type arguments.
							int parenEnd = Brackets.FindClosing(line, parenLocation);
							if (parenEnd == line.Length - 1)
							{
								line = line.Insert(parenEnd, ".entrySet()");
							}
							csType = "KeyValuePair";
							javaType = "java.util.Map.Entry";
							generics = collectionGenerics;
							if (!Options.Conversion.KeepImplicitTyping)
							{
								line = CodeText.ReplaceWholeWord(line, "var", javaType + collectionGenerics, false, true);
							}
						}
						else if (collectionGenerics.Length == 0 && TypeAnalysis.GetCategory(collectionType) == TypeCategory.String)
						{
							// A string collection gives char elements.
							csType = "char";
							javaType = "char";
							if (!Options.Conversion.KeepImplicitTyping)
							{
								line = CodeText.ReplaceWholeWord(line, "var", javaType, false, true);
							}
						}
						else
						{
							String elementType, elementGenerics, elementArrayRank;
							// Otherwise the element type is inferred by pretending to index the
							// collection.
							if (TypeAnalysis.TryInferType(collection + "[0]", out elementType, out elementGenerics, out elementArrayRank, false, true))
							{
								csType = elementType;
								javaType = JavaTypes.ConvertTypeName(csType);
								generics = elementGenerics;
								arrayRank = elementArrayRank;
								if (!Options.Conversion.KeepImplicitTyping)
								{
									line = CodeText.ReplaceWholeWord(line, "var", javaType + elementGenerics + elementArrayRank, false, true);
								}
							}
							else if (!Options.Conversion.KeepImplicitTyping)
							{
								ConversionNotes.Add(NoteId.ImplicitTyping_CSharpToJava);
							}
						}
					}
					else if (!Options.Conversion.KeepImplicitTyping)
					{
						ConversionNotes.Add(NoteId.ImplicitTyping_CSharpToJava);
					}
				}
				// Only the first declared name is registered; the loop is assumed to declare one
				// variable.
				LocalVariables.Current.Add(names[0], generics, arrayRank, true, csType, false, depth + 1, false, VariableKind.None);
			}
			// These two replacements run whether or not the declaration could be parsed.
			line = CodeText.ReplaceOutsideQuotes(line, Keywords.Foreach, Keywords.For, false, false, true);
			// Only " in " with spaces on both sides becomes the Java separator " : ".
			line = CodeText.ReplaceOutsideQuotes(line, " " + Keywords.In + " ", " : ", false, false, true);
		}

		/// <summary>
		/// Replaces the whole word lock with synchronized; the locked expression stays as it is.
		/// </summary>
		public static void ConvertLock(ref String line)
		{
			line = CodeText.ReplaceWholeWord(line, "lock", "synchronized", false, true);
		}

		/// <summary>
		/// Converts a using statement in one of two ways. With try-with-resources, the line becomes
		/// "try (r1; r2)". Otherwise the original line is kept as a comment, the resource
		/// declarations and "try" (plus "{" when asked) go into precedingText, and followingText
		/// closes the try, opens finally and calls close() on each named resource. The finally
		/// block's own closing brace is not part of followingText.
		/// </summary>
		public static void ConvertUsingStatement(ref String line, bool addOpeningBrace, bool useTryWithResources, out String precedingText, out String followingText)
		{
			followingText = "";
			// Only the fallback adds a note and keeps the original line as a comment.
			if (useTryWithResources)
			{
				precedingText = "";
			}
			else
			{
				// The original text comes first in precedingText, ahead of the generated
				// declarations.
				precedingText = "\r\n" + LineHelper.CommentOut(line);
				ConversionNotes.Add(NoteId.UsingBlock_CSharpToJava);
			}
			int parenLocation = line.IndexOf('(');
			if (parenLocation > -1)
			{
				String indentation = CodeText.GetIndentation(line);
				if (!useTryWithResources)
				{
					// followingText starts with the brace that ends the try block.
					followingText = "\r\n" + indentation + "}\r\n" + indentation + Keywords.Finally + "\r\n" + indentation + "{";
				}
				// Resources are split on top-level commas, so "Foo a = new Foo(), b = new Foo()"
				// gives two entries.
				String[] resources = CodeText.SplitOutsideBrackets(Brackets.GetContents(line, parenLocation), ',', false);
				String previousType = "";
				String resourceList = "";
				for (int r = 0; r < resources.Length; r++)
				{
					// In try-with-resources, resources are separated by "; ".
					if (useTryWithResources && r > 0)
					{
						resourceList += "; ";
					}
					String resource = resources[r].Trim();
					String resourceName = "";
					String firstWord = Identifiers.GetWordAt(resource, 0);
					// A bare name is an existing resource and is listed as it is.
					if (resource == firstWord)
					{
						resourceName = firstWord;
						if (useTryWithResources)
						{
							resourceList += resourceName;
						}
					}
					else if (StringSearch.StartsWithOrdinal(StringSearch.RemoveSpaces(resource), firstWord + "="))
					{
						// "name = expr" with no type borrows the type of the previous resource.
						// This is the second declarator in "Foo a = x, b = y".
						resourceName = firstWord;
						String declaration;
						// Each declaration goes through the full statement converter, so its type
						// and initializer become Java too.
						if (previousType.Length > 0)
						{
							declaration = StatementConverter.ConvertStatement(indentation + previousType + " " + resource + ";", true, false, null, true, "");
						}
						else
						{
							declaration = StatementConverter.ConvertStatement(indentation + resource + ";", true, false, null, true, "");
						}
						// Trailing semicolons are stripped because resources in the try header are
						// separated by "; " instead.
						if (useTryWithResources)
						{
							resourceList += declaration.TrimStart().TrimEnd(new char[] {';'});
						}
						else
						{
							precedingText = precedingText + "\r\n" + declaration;
						}
					}
					else
					{
						String declaration;
						// A bare "new T(...)" gets a generated temp name, so it can be declared
						// and closed.
						if (CodeText.MatchesAt(resource, 0, Keywords.New, false, false, true))
						{
							// The created type is the first word after new.
							firstWord = Identifiers.GetWordAt(resource.Substring(Keywords.New.Length).TrimStart(), 0);
							resourceName = CodeFormat.NextTempName;
							declaration = indentation + firstWord + " " + resourceName + " = " + resource + ";";
						}
						else
						{
							declaration = indentation + resource + ";";
							// For a typed declaration with generics, the name is the first
							// identifier after the closing ">", and the full generic type is kept
							// for later untyped declarators.
							if (StringSearch.StartsWithOrdinal(resource, firstWord + "<"))
							{
								int genericStart = resource.IndexOf('<');
								int genericEnd = Brackets.FindClosingAngle(resource, genericStart);
								if (genericEnd > -1)
								{
									// The generic type text is stored as previousType, ready for a
									// following "b = ..." resource.
									resourceName = Identifiers.GetFirstIdentifier(resource.Substring(genericEnd + 1), 0);
									previousType = firstWord + resource.Substring(genericStart, 1 + genericEnd - genericStart);
								}
								else
								{
									resourceName = "";
									previousType = firstWord;
								}
							}
							else
							{
								// Non-generic declarations take the name from right after the type
								// word.
								resourceName = Identifiers.GetFirstIdentifier(resource.Substring(firstWord.Length), 0);
								previousType = firstWord;
							}
						}
						// Typed declarations and new-expressions are converted the same way as the
						// resources above.
						String convertedDeclaration = StatementConverter.ConvertStatement(declaration, true, false, null, true, "");
						if (useTryWithResources)
						{
							resourceList += convertedDeclaration.TrimStart().TrimEnd(new char[] {';'});
						}
						else
						{
							precedingText = precedingText + "\r\n" + convertedDeclaration;
						}
					}
					// Only named resources are closed, each on its own line one indent unit
					// deeper.
					if (resourceName.Length > 0 && !useTryWithResources)
					{
						followingText = followingText + "\r\n" + indentation + CodeFormat.IndentUnit + resourceName + ".close();";
					}
				}
				// In try-with-resources mode, the method returns before the try keyword is added
				// to precedingText.
				if (useTryWithResources)
				{
					line = indentation + "try (" + resourceList + ")";
					return;
				}
				// The try keyword sits after the declarations, so they stay in scope for the
				// finally block.
				precedingText = precedingText + "\r\n" + indentation + Keywords.Try;
				if (addOpeningBrace)
				{
					precedingText = precedingText + "\r\n" + indentation + "{";
				}
			}
		}

		/// <summary>
		/// Finds casts wrapped in their own parentheses, as in "((Foo)x).Bar()". Each one is handed
		/// with the cast type to MethodCallConverter, which converts the member used after the
		/// cast. It returns as soon as a conversion reports inserted lines.
		/// </summary>
		public static void ConvertCastCalls(ref String line, List<String> lines, ref int lineIndex, StringBuilder precedingLines, out bool linesInserted)
		{
			linesInserted = false;
			// With no parenthesis on the line there is nothing to do.
			if (line.IndexOf('(') == -1)
			{
				return;
			}
			int index = -1;
			// "((" is the mark of an outer parenthesis that opens straight into a cast.
			while ((index = CodeText.IndexOfOutsideQuotes(line, "((", index + 1, false, true)) > -1)
			{
				if (App.CancelRequested)
				{
					return;
				}
				// Unbalanced parentheses end the whole scan.
				int parenEnd = Brackets.FindClosing(line, index);
				if (parenEnd == -1)
				{
					break;
				}
				int castEnd;
				String castType, castExpression;
				// TryParseCast reads from the inner parenthesis and may rewrite the line.
				if (ExpressionParser.TryParseCast(ref line, index + 1, out castEnd, out castType, out castExpression))
				{
					// The member access being converted starts right after the outer closing
					// parenthesis.
					int memberStart = parenEnd + 1;
					String typeName, generics, arrayRank;
					LineHelper.SplitType(castType, out typeName, out generics, out arrayRank);
					// Only simple identifier type names are given to the call converter.
					if (typeName.Length > 0 && Identifiers.IsIdentifier(typeName))
					{
						MethodCallConverter converter = new MethodCallConverter(typeName, generics, arrayRank, new CallContext(), false, VariableKind.None);
						// linesInserted is returned to the caller as it is.
						converter.Convert(ref line, "", false, ref index, ref memberStart, "", false, lines, ref lineIndex, precedingLines, out linesInserted);
						if (linesInserted)
						{
							return;
						}
					}
				}
			}
		}

		/// <summary>
		/// Removes attribute blocks from the line and sorts what was in them. attributeText gets
		/// the raw blocks in order. AttributeSet.TryHandle consumes the attributes it knows, and
		/// the rest, with their types converted unless App.PreserveAttributeTypes is set, go back
		/// into the set through AddRemaining, once per block. With KeepAllAttributes, every
		/// attribute counts as remaining and nothing is handled.
		/// </summary>
		public static void ExtractAttributes(ref String line, out AttributeSet attributes, out String attributeText)
		{
			attributes = new AttributeSet();
			attributeText = "";
			List<String> attributeBlocks;
			// The extractor takes the bracketed blocks out of the line, which is why the line is
			// passed by ref.
			AttributeExtractor.Extract(ref line, out attributeBlocks);
			foreach (String block in attributeBlocks)
			{
				// Raw block text includes its brackets.
				attributeText = attributeText + block;
				// Removes the surrounding "[" and "]" from the block.
				String content = block.Substring(1, block.Length - 2).Trim();
				if (content.Length != 0)
				{
					String remaining = "";
					foreach (String part in CodeText.SplitOutsideBrackets(content, ',', false))
					{
						String attribute = part.Trim();
						if (attribute.Length != 0)
						{
							if (Options.Attributes.KeepAllAttributes)
							{
								if (remaining.Length > 0)
								{
									remaining += ", ";
								}
								remaining += attribute;
							}
							else if (!attributes.TryHandle(attribute))
							{
								// Attribute types are converted only when attribute types are not
								// preserved.
								if (!App.PreserveAttributeTypes)
								{
									ConvertTypes(ref attribute);
								}
								if (remaining.Length > 0)
								{
									remaining += ", ";
								}
								remaining += attribute;
							}
						}
					}
					// Called once per non-empty block, even when that block's remaining text is
					// empty.
					attributes.AddRemaining(remaining);
				}
			}
		}

		/// <summary>
		/// Turns an event field into a field of the helper event-simulation class, typed with the
		/// delegate: access, optional static, then "EventClass&lt;Delegate&gt; name = new
		/// EventClass&lt;Delegate&gt;();". Delegates that JavaTypes does not recognise cause the
		/// line to be commented out with a note. Nothing happens when event conversion is turned
		/// off.
		/// </summary>
		public static void ConvertEventDeclaration(ref String line)
		{
			if (!Options.Events.ConvertEvents)
			{
				return;
			}
			String eventName, delegateType;
			// Yields the event name and the delegate type text, which may include type arguments.
			DeclarationParser.ParseEventDeclaration(line, out eventName, out delegateType);
			String delegateName, typeArguments;
			LineHelper.SplitGenerics(delegateType, out delegateName, out typeArguments);
			int typeArgumentCount;
			// The type-argument count, together with the name, decides whether the delegate has a
			// known equivalent.
			if (typeArguments.Length > 0)
			{
				typeArgumentCount = Generics.CountArguments(typeArguments);
			}
			else
			{
				typeArgumentCount = 0;
			}
			// The check runs before any rewriting, so an unknown delegate is commented out in its
			// original form.
			if (!JavaTypes.IsKnownDelegate(delegateName, typeArgumentCount))
			{
				line = LineHelper.CommentOut(line);
				ConversionNotes.Add(NoteId.EventCannotBeConvertedToJava_CSharpToJava);
				return;
			}
			// The delegate type is converted separately because the line is rebuilt around it.
			ConvertTypes(ref delegateType);
			bool isStatic = CodeText.IndexOfWholeWord(line, Keywords.Static, 0, true) > -1;
			ConvertAccessModifier(ref line, false, true);
			String accessModifier = DeclarationParser.GetAccessModifier(line);
			// The helper package name and class name make a fully qualified class name, so no
			// import is needed.
			String eventClass = App.HelperClassPackageName + "." + HelperClassesCSharpToJava.EventSimulationClassName;
			// The line is rebuilt, so any initializer or accessor text in the original declaration
			// is dropped.
			line = CodeText.GetIndentation(line) + accessModifier + " " + (isStatic ? Keywords.Static + " " : "") + eventClass + "<" + delegateType + "> " + eventName + " = new " + eventClass + "<" + delegateType + ">();";
			HelperClasses.Require(HelperClass.EventSimulation);
			ConvertDelegateTypes(ref line);
		}

		/// <summary>
		/// Converts a struct header. readonly and ref modifiers are removed with notes, struct
		/// becomes "final class", and the header then gets the shared type-declaration rewrite.
		/// Nested structs become static classes, so they do not capture an enclosing instance.
		/// </summary>
		public static void ConvertStructDeclaration(ref String line, String typeName, out bool hasInterfaces, out List<String> interfaces)
		{
			if (CodeText.IndexOfWholeWord(line, Keywords.ReadOnly, 0, true) > -1)
			{
				line = CodeText.ReplaceWholeWord(line, Keywords.ReadOnly + " ", "", false, true);
				ConversionNotes.Add(NoteId.ReadOnlyStruct_CSharpSource);
			}
			if (CodeText.IndexOfWholeWord(line, Keywords.Ref, 0, true) > -1)
			{
				line = CodeText.ReplaceWholeWord(line, Keywords.Ref + " ", "", false, true);
				ConversionNotes.Add(NoteId.RefStruct_CSharpSource);
			}
			// Keywords.Final comes before the class keyword, since a struct cannot be subclassed.
			line = CodeText.ReplaceWholeWord(line, Keywords.Struct + " ", Keywords.Final + " " + Keywords.Class + " ", false, true);
			String baseClass;
			int baseClassTypeArgumentCount;
			bool madeFinal;
			// false, false: not handled as a class here, so no static-to-final rewrite and all
			// base types become interfaces.
			ConvertTypeDeclaration(ref line, typeName, false, false, out baseClass, out baseClassTypeArgumentCount, out hasInterfaces, out madeFinal, out interfaces);
			// A nested Java class without static would be an inner class bound to an instance of
			// its outer class.
			if (!TypeContext.Current.IsTopLevel && CodeText.IndexOfWholeWord(line, Keywords.Static, 0, true) == -1)
			{
				line = CodeText.ReplaceWholeWord(line, Keywords.Class, Keywords.Static + " " + Keywords.Class, false, true);
			}
		}

		/// <summary>
		/// Converts a class header through the shared type-declaration rewrite. Nested classes not
		/// already static are made static.
		/// </summary>
		public static void ConvertClassDeclaration(ref String line, String typeName, out String baseClass, out int baseClassTypeArgumentCount, out bool hasInterfaces, out bool madeFinal, out List<String> interfaces)
		{
			ConvertTypeDeclaration(ref line, typeName, true, false, out baseClass, out baseClassTypeArgumentCount, out hasInterfaces, out madeFinal, out interfaces);
			if (!TypeContext.Current.IsTopLevel && CodeText.IndexOfWholeWord(line, Keywords.Static, 0, true) == -1)
			{
				line = CodeText.ReplaceWholeWord(line, Keywords.Class, Keywords.Static + " " + Keywords.Class, false, true);
			}
		}

		/// <summary>
		/// Converts an interface header. Its base types become an extends list, and the class-only
		/// out values are thrown away.
		/// </summary>
		public static void ConvertInterfaceDeclaration(ref String line, String typeName, out List<String> interfaces)
		{
			String baseClass;
			int baseClassTypeArgumentCount;
			bool hasInterfaces, madeFinal;
			ConvertTypeDeclaration(ref line, typeName, false, true, out baseClass, out baseClassTypeArgumentCount, out hasInterfaces, out madeFinal, out interfaces);
		}

		/// <summary>
		/// Shared header rewrite for classes, structs and interfaces. It removes partial and hiding
		/// new, defaults the access modifier, and for classes turns static or sealed into final.
		/// The header is split into parts; variance markers are stripped from the type parameters
		/// and constraints are appended. The base list becomes extends/implements, and the header
		/// is put back together with spaces collapsed.
		/// </summary>
		private static void ConvertTypeDeclaration(ref String line, String typeName, bool isClass, bool isInterface, out String baseClass, out int baseClassTypeArgumentCount, out bool hasInterfaces, out bool madeFinal, out List<String> interfaces)
		{
			baseClass = "";
			baseClassTypeArgumentCount = 0;
			hasInterfaces = false;
			madeFinal = false;
			interfaces = new List<String>();
			// "partial " with its space is removed so no gap is left behind.
			line = CodeText.ReplaceWholeWord(line, "partial ", "", false, true);
			ConvertAccessModifier(ref line, TypeContext.Current.IsTopLevel, true);
			RemoveNewModifier(ref line);
			if (isClass)
			{
				// A top-level static class becomes final, since Java has no static top-level
				// classes.
				if (TypeContext.Current.IsTopLevel)
				{
					if (CodeText.IndexOfWholeWord(line, Keywords.Static, 0, true) > -1)
					{
						line = CodeText.ReplaceWholeWord(line, Keywords.Static + " ", Keywords.Final + " ", false, true);
						madeFinal = true;
					}
				}
				if (CodeText.IndexOfWholeWord(line, Keywords.Sealed, 0, true) > -1)
				{
					line = CodeText.ReplaceWholeWord(line, Keywords.Sealed, Keywords.Final, false, true);
					madeFinal = true;
				}
			}
			String header, typeParameters, baseTypes, constraints;
			// The header keeps everything before the type parameters; the base list and
			// constraints are returned apart from it.
			DeclarationParser.SplitTypeDeclaration(line, out header, out typeParameters, out baseTypes, out constraints);
			line = header;
			if (typeParameters.Length > 0)
			{
				// in and out variance markers are removed with a note, since Java expresses
				// variance at use sites.
				if (CodeText.IndexOfWholeWord(typeParameters, "out ", 0, true) > -1 || CodeText.IndexOfWholeWord(typeParameters, "in ", 0, true) > -1)
				{
					ConversionNotes.Add(NoteId.GenericCovarianceContravariance_CSharpToJava);
					typeParameters = CodeText.ReplaceWholeWord(typeParameters, "out ", "", true, true);
					typeParameters = CodeText.ReplaceWholeWord(typeParameters, "in ", "", true, true);
				}
				if (constraints.Length > 0)
				{
					AppendGenericConstraints(ref typeParameters, constraints);
				}
			}
			String inheritance = "";
			// With no base list, the line is just the header plus any type parameters.
			if (baseTypes.Length > 0)
			{
				// Classes test their first base type: a known interface means every base is
				// implemented; otherwise the first is extended and the rest implemented.
				if (isClass)
				{
					String[] baseTypeList = CodeText.SplitOutsideBrackets(baseTypes, ',', false);
					String firstBaseType = baseTypeList[0].Trim();
					String firstBaseName;
					int typeArgumentCount = 0;
					// The type-argument count is part of the interface lookup, so IList<T> is
					// looked up with a count of 1.
					if (StringSearch.EndsWithChar(firstBaseType, '>'))
					{
						int genericStart = Brackets.FindOpening(firstBaseType, firstBaseType.Length - 1);
						if (genericStart > -1)
						{
							typeArgumentCount = Generics.CountArguments(firstBaseType.Substring(genericStart));
							firstBaseName = firstBaseType.Substring(0, genericStart).TrimEnd();
						}
						else
						{
							firstBaseName = firstBaseType;
						}
					}
					else
					{
						firstBaseName = firstBaseType;
					}
					if (DeclarationParser.IsKnownInterface(firstBaseName, typeArgumentCount))
					{
						hasInterfaces = true;
						// The original base list text is used as it is after implements.
						inheritance = " " + Keywords.Implements + " " + baseTypes;
						interfaces.Add(firstBaseType);
						for (int i = 1; i < baseTypeList.Length; i++)
						{
							interfaces.Add(baseTypeList[i].Trim());
						}
					}
					else
					{
						// "class A : Base, IFoo, IBar" gives "extends Base implements IFoo, IBar",
						// and the interfaces are listed for the caller.
						hasInterfaces = baseTypeList.Length > 1;
						baseClass = firstBaseType;
						baseClassTypeArgumentCount = typeArgumentCount;
						inheritance = " " + Keywords.Extends + " " + baseClass;
						if (hasInterfaces)
						{
							inheritance = inheritance + " " + Keywords.Implements + " ";
							for (int i = 1; i < baseTypeList.Length; i++)
							{
								if (i > 1)
								{
									inheritance += ", ";
								}
								inheritance += baseTypeList[i].Trim();
								interfaces.Add(baseTypeList[i].Trim());
							}
						}
					}
				}
				else
				{
					// Interfaces extend their bases, and structs implement all of theirs.
					if (isInterface)
					{
						inheritance = " " + Keywords.Extends + " " + baseTypes;
					}
					else
					{
						inheritance = " " + Keywords.Implements + " " + baseTypes;
					}
					hasInterfaces = true;
				}
			}
			// Order is header, then type parameters with any bounds, then inheritance.
			line = line + typeParameters + inheritance;
			// Removes any double spaces left by the removals above.
			CodeText.CollapseSpaces(ref line);
		}

		/// <summary>
		/// Rewrites each whole-word use of an out parameter into an access of the wrapper's value
		/// field. A name already followed by that field would get a second one, so this runs once
		/// per line.
		/// </summary>
		public static void AppendOutValueAccess(ref String line, List<String> outParameterNames)
		{
			foreach (String name in outParameterNames)
			{
				line = CodeText.ReplaceWholeWord(line, name, name + "." + HelperClassesCSharpToJava.OutArgValueFieldName, true, true);
			}
		}

		/// <summary>
		/// Makes a temp name for an out argument: TempOutPrefix plus a base name and a counter. The
		/// base is the last dotted segment of an identifier, or "Object" for other expressions. The
		/// first use of a base has no suffix, later ones get 2, 3 and so on, so "this.result" gives
		/// "tempOut_result" and then "tempOut_result2". The counts live in the caller's dictionary.
		/// </summary>
		public static String CreateOutTempName(String expression, bool isIdentifier, Dictionary<String, int> tempCounts)
		{
			String baseName;
			// Only identifiers give a readable base name.
			if (isIdentifier)
			{
				int lastDot = expression.LastIndexOf('.');
				// A trailing dot leaves the whole expression as the base name.
				if (lastDot > -1 && lastDot < expression.Length - 1)
				{
					baseName = expression.Substring(lastDot + 1);
				}
				else
				{
					baseName = expression;
				}
			}
			else
			{
				baseName = "Object";
			}

			// The counter is shared across calls through tempCounts; the caller decides how far it
			// reaches.
			if (tempCounts.ContainsKey(baseName))
			{
				tempCounts[baseName] = tempCounts[baseName] + 1;
			}
			else
			{
				tempCounts.Add(baseName, 1);
			}

			String suffix;
			// A count of 1 gives no suffix, which makes the first name the plain base name.
			if (tempCounts[baseName] != 1)
			{
				suffix = tempCounts[baseName].ToString();
			}
			else
			{
				suffix = "";
			}
			return TempOutPrefix + baseName + suffix;
		}

		/// <summary>
		/// Rewrites bitwise | and &amp; on flags enum values into integer arithmetic. Each enum
		/// operand gets ".getValue()". When the converted range is the entire right side of an
		/// assignment, it is wrapped in "EnumType.forValue(...)". In a comparison, the other side
		/// also gets ".getValue()". memberStart and memberEnd mark the enum member already found on
		/// the line.
		/// </summary>
		public static void ConvertFlagsEnumOperations(ref String line, String memberName, String enumTypeName, int memberStart, int memberEnd)
		{
			bool valueAdded = false;
			int rangeStart = -1;
			int rangeEnd = -1;
			// Looks right of the member for an operator; a member at the very end of the line
			// skips to the left-operand check.
			if (memberEnd < line.Length)
			{
				char nextChar = CodeText.NextNonSpaceChar(line, memberEnd);
				// A compound form such as "x |= A" is expanded to a plain assignment, and the code
				// then follows the "=" path.
				if (nextChar == '|')
				{
					if (LineHelper.TryExpandCompoundAssignment(ref line, memberName, "|", memberEnd))
					{
						nextChar = '=';
					}
				}
				else if (nextChar == '&' && LineHelper.TryExpandCompoundAssignment(ref line, memberName, "&", memberEnd))
				{
					nextChar = '=';
				}
				int position = memberEnd;
				bool firstOperandConverted = false;
				// After "=", "==(" or "!=(" the member is on the left. If the right operand is
				// followed by a single | or &, that operand is converted first and the chain goes
				// on from there.
				if (nextChar == '=' || nextChar == '!')
				{
					int operatorLocation = line.IndexOf(nextChar, position);
					int operandStart = -1;
					if (nextChar == '=')
					{
						// For "== (" the operand starts at the parenthesis; for any other "=",
						// including "==" without "(", it starts right after the first "=".
						if (line[operatorLocation + 1] == '=' && operatorLocation + 2 < line.Length && CodeText.NextNonSpaceChar(line, operatorLocation + 2) == '(')
						{
							operandStart = line.IndexOf('(', operatorLocation + 2);
						}
						else
						{
							operandStart = operatorLocation + 1;
						}
					}
					else if (nextChar == '!' && line[operatorLocation + 1] == '=' && operatorLocation + 2 < line.Length && CodeText.NextNonSpaceChar(line, operatorLocation + 2) == '(')
					{
						operandStart = line.IndexOf('(', operatorLocation + 2);
					}
					if (operandStart > -1)
					{
						String operand = LineHelper.GetOperandAfter(line, operandStart, OperandScope.None).Trim();
						// Literals are never given ".getValue()".
						if (operand.Length > 0 && !Literals.IsLiteral(operand))
						{
							int operandLocation = StringSearch.IndexOfOrdinal(line, operand, operandStart);
							int operandEnd = operandLocation + operand.Length;
							if (operandEnd < line.Length)
							{
								char followingChar = CodeText.NextNonSpaceChar(line, operandEnd);
								// A single | or & continues a bitwise chain; the logical "||" and
								// "&&" do not.
								if ((followingChar == '|' && !CodeText.MatchesAt(line, operandEnd, "||", true, true, true)) || (followingChar == '&' && !CodeText.MatchesAt(line, operandEnd, "&&", true, true, true)))
								{
									nextChar = followingChar;
									firstOperandConverted = true;
									// firstOperandConverted means the member belongs to the
									// comparison, not to the chain, so it gets no ".getValue()" at
									// the end.
									line = line.Insert(operandEnd, ".getValue()");
									rangeStart = operandLocation;
									// rangeEnd is the index of the last character of the inserted
									// ".getValue()".
									rangeEnd = operandEnd - 1 + ".getValue()".Length;
									position = rangeEnd + 1;
								}
							}
						}
					}
				}

				// Walks a chain such as "A | B | C", adding ".getValue()" after each right
				// operand, until a non-bitwise operator or a literal is reached.
				while ((nextChar == '|' && !CodeText.MatchesAt(line, position, "||", true, true, true)) || (nextChar == '&' && !CodeText.MatchesAt(line, position, "&&", true, true, true)))
				{
					if (App.CancelRequested)
					{
						return;
					}
					// The next operator is searched from the end of the previous converted
					// operand.
					int operatorLocation = line.IndexOf(nextChar, position);
					// The operand is read from the text after the operator.
					String operand = LineHelper.GetOperandAfter(line.Substring(operatorLocation + 1), -1, OperandScope.None).Trim();
					// A literal operand stops the chain, and the operands before it keep their
					// inserted text.
					if (operand.Length <= 0 || Literals.IsLiteral(operand))
					{
						break;
					}
					// The operand's end is found by searching for its text, starting from the
					// operator.
					int operandEnd = StringSearch.IndexOfOrdinal(line, operand, operatorLocation) + operand.Length;
					line = line.Insert(operandEnd, ".getValue()");
					valueAdded = true;
					rangeEnd = operandEnd - 1 + ".getValue()".Length;
					position = rangeEnd + 1;
					// The chain also ends when nothing follows the last inserted text except
					// possibly one character.
					if (position >= line.Length - 1)
					{
						break;
					}
					nextChar = CodeText.NextNonSpaceChar(line, position);
				}

				// Example: for "x = A | B;" with the member A, the chain gives "x = A |
				// B.getValue();" and A is then converted, giving "x = A.getValue() |
				// B.getValue();" with the range running from A to the last ")".
				if (valueAdded && !firstOperandConverted)
				{
					line = line.Insert(memberEnd, ".getValue()");
					rangeStart = memberStart;
					rangeEnd += ".getValue()".Length;
				}
			}

			// If nothing was converted on the right, the member may be the right operand, as in "a
			// | Member".
			if (!valueAdded && memberStart > 1)
			{
				// A member followed by "." is already a member access and is skipped.
				if (memberEnd >= line.Length || line[memberEnd] != '.')
				{
					char previousChar = CodeText.PreviousNonSpaceChar(line, memberStart - 1);
					// Only a single | or & before the member counts.
					if ((previousChar == '|' && !CodeText.MatchesBefore(line, memberStart - 1, "||", true, true, true)) || (previousChar == '&' && !CodeText.MatchesBefore(line, memberStart - 1, "&&", true, true, true)))
					{
						int operatorLocation = line.LastIndexOf(previousChar, memberStart);
						String operand = LineHelper.GetOperandBefore(line, operatorLocation, OperandScope.None).Trim();
						if (operand.Length > 0 && !Literals.IsLiteral(operand))
						{
							int operandLocation = StringSearch.LastIndexOfOrdinal(line, operand, operatorLocation);
							// The member, which lies later on the line, is given its text first,
							// so operandEnd, which lies earlier, stays valid for the second
							// insertion.
							line = line.Insert(memberEnd, ".getValue()");
							int operandEnd = operandLocation + operand.Length;
							line = line.Insert(operandEnd, ".getValue()");
							valueAdded = true;
							rangeStart = operandLocation;
							// The range runs from the left operand to the end of the member's
							// inserted text, so it grows by two insertion lengths.
							rangeEnd = memberEnd - 1 + 2 * ".getValue()".Length;
						}
					}
				}
			}

			// Finishing: a parenthesised range in a comparison converts the other side, and an
			// assigned range is wrapped back into the enum type.
			if (valueAdded)
			{
				// The range counts as parenthesised when the character before it is "(", and is
				// then widened to that parenthesis pair.
				bool enclosedInParens = CodeText.PreviousNonSpaceChar(line, rangeStart - 1) == '(';
				if (enclosedInParens)
				{
					// The widened range runs from that "(" to its matching ")".
					rangeStart = line.LastIndexOf('(', rangeStart - 1);
					rangeEnd = Brackets.FindClosing(line, rangeStart);
					// "== (...)" or "!= (...)": the compared value on the left gets ".getValue()"
					// unless it already has it, and the method returns.
					if (CodeText.PreviousNonSpaceChar(line, rangeStart - 1) == '=')
					{
						int equalsLocation = line.LastIndexOf('=', rangeStart);
						// The character before the "=" tells a comparison from an assignment.
						if (line[equalsLocation - 1] == '=' || line[equalsLocation - 1] == '!')
						{
							char comparedChar = CodeText.PreviousNonSpaceChar(line, equalsLocation - 2);
							int comparedEnd = line.LastIndexOf(comparedChar, equalsLocation - 2);
							// The compared left operand is found by its last character before the
							// operator.
							if (!CodeText.MatchesBefore(line, comparedEnd, ".getValue()", false, true, true))
							{
								line = line.Insert(comparedEnd + 1, ".getValue()");
							}
							return;
						}
					}
					// The same check for a comparison that follows the parenthesised range.
					if (rangeEnd < line.Length - 1)
					{
						char followingChar = CodeText.NextNonSpaceChar(line, rangeEnd + 1);
						// Only "==" or "!=" after the range counts, never a lone "=".
						if (followingChar == '=' || followingChar == '!')
						{
							int operatorLocation = line.IndexOf(followingChar, rangeEnd + 1);
							if (line[operatorLocation + 1] == '=')
							{
								String compared = LineHelper.GetOperandAfter(line, operatorLocation + 1, OperandScope.None).Trim();
								// Literal comparands are left as they are.
								if (compared.Length > 0 && !Literals.IsLiteral(compared))
								{
									int comparedEnd = StringSearch.IndexOfOrdinal(line, compared, operatorLocation + 1) + compared.Length;
									if (!CodeText.MatchesBefore(line, comparedEnd - 1, ".getValue()", false, true, true))
									{
										line = line.Insert(comparedEnd, ".getValue()");
									}
									return;
								}
							}
						}
					}
				}
				// Wrapping happens only when the range is the whole right side of an assignment.
				// For the earlier example this gives "x = Flags.forValue(A.getValue() |
				// B.getValue());".
				if (CodeText.PreviousNonSpaceChar(line, rangeStart - 1) == '=' && rangeEnd == line.TrimEnd(new char[] {';'}).Length - 1)
				{
					int assignmentLocation = line.LastIndexOf('=', rangeStart);
					// An assignment inside parentheses, such as a call argument, is not wrapped.
					if (!Brackets.IsWithin(line, assignmentLocation, BracketKind.Round))
					{
						// A range that already has parentheses only needs the "EnumType.forValue"
						// name put in front of its "(".
						if (enclosedInParens)
						{
							line = line.Insert(rangeStart, enumTypeName + ".forValue");
							return;
						}
						// The ")" is inserted first because it comes later on the line; the prefix
						// is inserted after it.
						line = line.Insert(rangeEnd, ")");
						line = line.Insert(rangeStart, enumTypeName + ".forValue(");
					}
				}
			}
		}

		/// <summary>
		/// Applies the built-in type mapping and then the general type-name mapping to the whole
		/// line, in that order.
		/// </summary>
		public static void ConvertTypes(ref String line)
		{
			TypeConversion.ConvertBuiltInTypes(ref line);
			line = JavaTypes.ConvertTypeNames(line);
		}

		/// <summary>
		/// Replaces one ref or out argument with a wrapper temp. The wrapper declaration is
		/// inserted before the statement, and unless the target is read-only, an assignment copying
		/// the wrapper's value back to the original is inserted after it. argument comes back as
		/// the temp name. insertedBefore and insertedAfter report insertions so the caller can find
		/// its parentheses again.
		/// </summary>
		public static void CreateRefOutTemp(ref String argument, String parameterText, String argumentType, ref String line, StringBuilder precedingLines, List<String> lines, ref int lineIndex, bool isRef, bool isOut, Dictionary<String, int> refTempCounts, Dictionary<String, int> outTempCounts, ref bool insertedBefore, ref bool insertedAfter)
		{
			// The statement kind decides where inserted statements can go.
			StatementKind statementKind = LineHelper.GetStatementKind(line);
			// An argument that already reads a ref wrapper's value field is cut back to the
			// wrapper. For a ref argument the wrapper is passed directly, with no temp.
			if (StringSearch.EndsWithOrdinal(argument, "." + DotNetToJavaHelperClasses.RefArgValueFieldName))
			{
				argument = argument.Substring(0, argument.Length - (".".Length + DotNetToJavaHelperClasses.RefArgValueFieldName.Length));
				// Returning here leaves argument as the bare wrapper name.
				if (isRef)
				{
					return;
				}
			}
			// Likewise, an out wrapper's value passed to an out parameter becomes the wrapper
			// itself.
			bool isOutValue = StringSearch.EndsWithOrdinal(argument, "." + HelperClassesCSharpToJava.OutArgValueFieldName);
			if (isOutValue)
			{
				argument = argument.Substring(0, argument.Length - (".".Length + HelperClassesCSharpToJava.OutArgValueFieldName.Length));
				if (isOut)
				{
					return;
				}
			}
			// Temps are only made where a statement can be inserted before and after, so other
			// statement kinds keep the argument unchanged.
			if (statementKind == StatementKind.Simple || statementKind == StatementKind.IfBlock || statementKind == StatementKind.ElseIfBlock || statementKind == StatementKind.ForBlock || statementKind == StatementKind.WhileBlock)
			{
				// A ".clone()" suffix is removed so that the temp wraps, and writes back to, the
				// original variable.
				if (StringSearch.EndsWithOrdinal(argument, ".clone()"))
				{
					argument = argument.Substring(0, argument.Length - ".clone()".Length);
				}
				bool isReadOnly, isField, isProperty;
				// Assignability is looked up from the parameter text, which still has its keyword.
				LocalVariables.Current.GetAssignability(parameterText, out isReadOnly, out isField, out isProperty);
				bool isIdentifier = Identifiers.IsIdentifier(argument);
				// Temps are made for plain identifiers and for read-only values, fields and
				// properties.
				if (isIdentifier | isReadOnly | isField | isProperty)
				{
					String tempName = "";
					String tempDeclaration = "";
					if (isRef)
					{
						// Ref temps are created holding the current value; a value taken from an
						// out wrapper is read through that wrapper's value field.
						tempName = ExpressionConversion.CreateRefTempName(argument, isIdentifier, refTempCounts);
						// isOutValue is true when the argument came in as an out wrapper's value,
						// so the new ref temp is filled from that field.
						if (isOutValue)
						{
							tempDeclaration = DotNetToJavaHelperClasses.RefObjectClassNamePackageQualified + "<" + argumentType + "> " + tempName + " = new " + DotNetToJavaHelperClasses.RefObjectClassNamePackageQualified + "<" + argumentType + ">(" + argument + "." + HelperClassesCSharpToJava.OutArgValueFieldName + ");";
						}
						else
						{
							tempDeclaration = DotNetToJavaHelperClasses.RefObjectClassNamePackageQualified + "<" + argumentType + "> " + tempName + " = new " + DotNetToJavaHelperClasses.RefObjectClassNamePackageQualified + "<" + argumentType + ">(" + argument + ");";
						}
					}
					else if (isOut)
					{
						// Out temps are created empty and named through CreateOutTempName, so each
						// name is counted in outTempCounts.
						tempName = CreateOutTempName(argument, isIdentifier, outTempCounts);
						tempDeclaration = HelperClassesCSharpToJava.OutObjectClassNamePackageQualified + "<" + argumentType + "> " + tempName + " = new " + HelperClassesCSharpToJava.OutObjectClassNamePackageQualified + "<" + argumentType + ">();";
					}
					// The declaration goes through statement conversion, so argumentType reaches
					// Java form.
					tempDeclaration = StatementConverter.ConvertStatement(tempDeclaration, true, false, null, true, "");
					String newArgument = tempName;
					String assignBack;
					// Read-only targets get no write-back, since nothing may be assigned to them.
					if (!isReadOnly)
					{
						if (isRef)
						{
							assignBack = argument + " = " + tempName + "." + DotNetToJavaHelperClasses.RefArgValueFieldName + ";";
						}
						else
						{
							assignBack = argument + " = " + tempName + "." + HelperClassesCSharpToJava.OutArgValueFieldName + ";";
						}
					}
					else
					{
						assignBack = "";
					}
					// The declaration is inserted before the statement. insertedBefore records
					// whether the line had to be restructured.
					LineHelper.InsertStatementBefore(ref line, statementKind, precedingLines, tempDeclaration, lines, lineIndex, ref insertedBefore, "", "");
					if (assignBack.Length > 0)
					{
						// The write-back goes after the statement, so it sees the value the called
						// method left in the wrapper.
						LineHelper.InsertStatementAfter(ref line, statementKind, lines, lineIndex, assignBack, ref insertedAfter, true);
					}
					argument = newArgument;
				}
			}
		}

		/// <summary>
		/// Converts a member used directly on a new object, as in "new Foo(x).Bar()". Each
		/// whole-word new that is followed by a type and an argument list is measured, and the
		/// member after it is passed with the created type to MethodCallConverter.
		/// </summary>
		public static void ConvertObjectCreationCalls(ref String line, List<String> lines, int lineIndex, StringBuilder precedingLines, out bool linesInserted)
		{
			linesInserted = false;
			// Without a "." there can be no member access after a creation.
			if (line.IndexOf('.') == -1)
			{
				return;
			}
			int index = -1;
			// App.NewKeyword may differ from Keywords.New, so the search uses the application's
			// own form.
			while ((index = CodeText.IndexOfWholeWord(line, App.NewKeyword, index + 1, true)) > -1)
			{
				if (App.CancelRequested)
				{
					return;
				}
				int afterNew = index + App.NewKeyword.Length;
				// A new at the very end of the line is skipped.
				if (afterNew == line.Length)
				{
					continue;
				}
				char nextChar = CodeText.NextNonSpaceChar(line, afterNew);
				// "new(" (target-typed creation) and "new =" have no type to convert against.
				if (nextChar == '(' || nextChar == '=')
				{
					continue;
				}
				// The type name is read one character after the keyword, past the expected space.
				String createdType = Identifiers.GetWordAt(line, afterNew + 1);
				if (createdType.Length == 0)
				{
					continue;
				}
				int parenLocation = line.IndexOf('(', index);
				if (parenLocation == -1)
				{
					continue;
				}
				String typeArguments;
				int argumentsStart;
				// The first occurrence of the type name after new marks where the type ends.
				int typeEnd = StringSearch.IndexOfOrdinal(line, createdType, afterNew + 1) + createdType.Length;
				char typeNextChar = CodeText.NextNonSpaceChar(line, typeEnd);
				// Generic creation takes the type arguments between the angle brackets; a
				// non-generic one needs "(" right after the type.
				if (typeNextChar == '<')
				{
					int angleStart = line.IndexOf('<', typeEnd);
					int angleEnd = Brackets.FindClosingAngle(line, angleStart);
					// Generic arguments must be followed directly by an argument list.
					if (CodeText.NextNonSpaceChar(line, angleEnd + 1) != '(')
					{
						continue;
					}
					argumentsStart = line.IndexOf('(', angleEnd + 1);
					typeArguments = line.Substring(angleStart, 1 + angleEnd - angleStart);
				}
				else
				{
					// A type followed by anything other than "(" or "<" is not a call, and that
					// new is skipped.
					if (typeNextChar != '(')
					{
						continue;
					}
					argumentsStart = parenLocation;
					typeArguments = "";
				}
				int expressionStart, expressionEnd;
				// TryGetCallRange gives the whole creation expression, and the member after it is
				// classed as a call when "(" follows its name.
				if (LineHelper.TryGetCallRange(ref line, ref index, ref argumentsStart, out expressionStart, out expressionEnd))
				{
					MethodCallConverter converter = new MethodCallConverter(createdType, typeArguments, "", new CallContext(), false, VariableKind.None);
					// memberStart is the character just after the creation expression, expected to
					// be ".".
					int memberStart = expressionEnd + 1;
					String memberName = Identifiers.GetWordAt(line, memberStart + 1);
					int memberEnd = memberStart + 1 + memberName.Length;
					// isMethodCall is true only when "(" follows the member name.
					bool isMethodCall = memberEnd < line.Length && CodeText.NextNonSpaceChar(line, memberEnd) == '(';
					converter.Convert(ref line, "", isMethodCall, ref expressionStart, ref memberStart, "", false, lines, ref lineIndex, precedingLines, out linesInserted);
				}
			}
		}

		/// <summary>
		/// Turns "new Thread(target)" into an anonymous class with a run() method. A one-argument
		/// call with a method name, or with a "() =&gt; expr" lambda, gets the body on new inserted
		/// lines. A lambda whose braced block starts on a later line has its block wrapped in
		/// run(), and the call's closing parenthesis is removed.
		/// </summary>
		public static void ConvertThreadCreation(ref String line, List<String> lines, int lineIndex)
		{
			// A bare Thread is qualified first when it resolves to System.Threading.Thread, so one
			// search form finds both spellings.
			if (TypeAnalysis.ResolvesTo("Thread", "System.Threading.Thread"))
			{
				line = CodeText.ReplaceWholeWord(line, "new Thread", "new System.Threading.Thread", true, true);
			}
			int index = -1;
			// Only creation expressions written with the full System.Threading.Thread name are
			// converted.
			while ((index = CodeText.IndexOfWholeWord(line, "new System.Threading.Thread(", index + 1, true)) > -1)
			{
				if (App.CancelRequested)
				{
					return;
				}
				int parenLocation = line.IndexOf('(', index);
				int closeParen = Brackets.FindClosing(line, parenLocation);
				if (closeParen > -1)
				{
					String argument = Brackets.GetContents(line, parenLocation, closeParen);
					// Exactly one argument is required.
					if (argument.Length > 0 && CodeText.SplitOutsideBrackets(argument, ',', false).Length == 1)
					{
						String runBody = "";
						// A known method name becomes a call statement. An expression lambda
						// becomes its expression plus ";".
						if (LocalVariables.Current.IsMethodName(argument))
						{
							runBody = argument + "();";
						}
						else if (StringSearch.StartsWithOrdinal(StringSearch.RemoveSpaces(argument), "()=>"))
						{
							// The body is the text after "=>". For "() => Work()" that gives
							// "Work();".
							int arrowLocation = StringSearch.IndexOfOrdinal(argument, "=>");
							runBody = argument.Substring(arrowLocation + "=>".Length).TrimStart() + ";";
						}
						if (runBody.Length > 0)
						{
							String indentation = CodeText.GetIndentation(line);
							String trailingText = line.Substring(closeParen + 1).TrimStart();
							// Everything from the parenthesis on is replaced by "()". The text
							// after the call, usually ";", moves to the end of the inserted
							// closing brace.
							line = line.Remove(parenLocation) + "()";
							// "Thread t = new Thread(Work);" becomes the line "Thread t = new
							// System.Threading.Thread()" followed by "{", "public void run()",
							// "{", "Work();", "}" and "};".
							lines.Insert(lineIndex + 1, indentation + "{");
							lines.Insert(lineIndex + 2, indentation + CodeFormat.IndentUnit + "public void run()");
							lines.Insert(lineIndex + 3, indentation + CodeFormat.IndentUnit + "{");
							lines.Insert(lineIndex + 4, indentation + CodeFormat.IndentUnit + CodeFormat.IndentUnit + runBody);
							lines.Insert(lineIndex + 5, indentation + CodeFormat.IndentUnit + "}");
							// With no trailing text, the class body still ends with ";" so the
							// declaration statement is complete.
							lines.Insert(lineIndex + 6, indentation + "}" + (trailingText.Length > 0 ? trailingText : ";"));
						}
					}
				}
				else if (StringSearch.EndsWithOrdinal(line, "=>"))
				{
					// Block lambda case, "new Thread(() =>" with its braced block starting on the
					// next code line.
					int braceLine = LineHelper.NextCodeLine(lines, lineIndex + 1, true);
					if (braceLine > -1 && CodeText.MatchesAt(lines[braceLine], 0, '{', true))
					{
						int blockEnd = LineSearch.FindBlockEnd(lines, braceLine);
						if (blockEnd > -1)
						{
							int closeParenLine;
							// The call's closing parenthesis is either right after the block's
							// closing brace, as in "});", or at the start of the next code line.
							int closeBrace = lines[blockEnd].IndexOf('}');
							// A ")" after the brace on the same line is the call's own closing
							// parenthesis.
							if (CodeText.NextNonSpaceChar(lines[blockEnd], closeBrace + 1) == ')')
							{
								closeParenLine = blockEnd;
								closeParen = lines[blockEnd].IndexOf(')', closeBrace + 1);
							}
							else
							{
								// Any other layout is left unconverted.
								int nextLine = LineHelper.NextCodeLine(lines, blockEnd + 1, true);
								if (nextLine == -1)
								{
									return;
								}
								if (CodeText.MatchesAt(lines[nextLine], 0, ')', true))
								{
									closeParenLine = nextLine;
									closeParen = lines[nextLine].IndexOf(')');
								}
								else
								{
									return;
								}
							}
							// That ")" is removed. If it was on its own line, the rest of that
							// line is joined onto the brace line, and the separate line is set to
							// "ignore".
							lines[closeParenLine] = lines[closeParenLine].Remove(closeParen, 1);
							// A ")" found on a later line means the two lines are merged.
							if (closeParenLine > blockEnd)
							{
								lines[blockEnd] = lines[blockEnd].TrimEnd() + lines[closeParenLine].TrimStart();
								lines[closeParenLine] = "ignore";
							}
							// The parenthesis and lambda arrow are cut from the creation line,
							// leaving "()".
							line = line.Remove(parenLocation) + "()";
							// Body lines are indented one unit, since they now sit inside run().
							for (int i = braceLine + 1; i < blockEnd; i++)
							{
								lines[i] = CodeFormat.IndentUnit + lines[i];
							}
							String indentation = CodeText.GetIndentation(line);
							// Insertions go at the later index first, so the earlier braceLine
							// positions are still right for the next two inserts. The "}" closing
							// run() lands just before the block's closing line.
							lines.Insert(blockEnd, indentation + CodeFormat.IndentUnit + "}");
							// The run() header goes right after the opening brace, with its own
							// "{" on the next line.
							lines.Insert(braceLine + 1, indentation + CodeFormat.IndentUnit + "public void run()");
							lines.Insert(braceLine + 2, indentation + CodeFormat.IndentUnit + "{");
						}
					}
				}
			}
		}

		/// <summary>
		/// Rewrites ++ and -- applied to a property, since a Java property becomes a getter/setter
		/// pair. A whole statement "P++;" or "++P;" becomes "P = P + 1;". Inside a larger
		/// expression the operator is removed and a setter call computing getter ± 1 is inserted:
		/// before the statement for the prefix form, after it for the postfix form. qualifierStart,
		/// nameStart and nameEnd are moved to follow the edits.
		/// </summary>
		public static void ConvertPropertyIncrement(ref String line, String propertyName, ref int qualifierStart, ref int nameStart, ref int nameEnd, String qualifier, bool hasIncrement, bool hasDecrement, List<String> lines, ref int lineIndex, StringBuilder precedingLines, String propertyType)
		{
			// Nothing happens unless the caller found an operator.
			if (hasIncrement | hasDecrement)
			{
				String prefix;
				if (qualifier.Length > 0)
				{
					prefix = qualifier + ".";
				}
				else
				{
					prefix = "";
				}
				String indentation = CodeText.GetIndentation(line);
				if (hasIncrement)
				{
					// Whole-statement forms are compared with spaces removed, so "obj.Count ++ ;"
					// still matches.
					if (StringSearch.RemoveSpaces(line) == prefix + propertyName + "++;" || StringSearch.RemoveSpaces(line) == "++" + prefix + propertyName + ";")
					{
						// The prefix form needs its positions recalculated, because the rewritten
						// line starts with the name where "++" used to be.
						bool isPrefix = CodeText.MatchesAt(line, 0, "++", true, true, true);
						line = indentation + prefix + propertyName + " = " + prefix + propertyName + " + 1;";
						// The "+ 1" form is left for the assignment conversion that turns it into
						// a setter call.
						if (isPrefix)
						{
							if (prefix.Length > 0)
							{
								// With a qualifier, the name is searched after the qualifier's
								// position.
								qualifierStart = CodeText.IndexOfWholeWord(line, prefix, 0, true);
								nameStart = StringSearch.IndexOfOrdinal(line, propertyName, qualifierStart + prefix.Length);
							}
							else
							{
								qualifierStart = CodeText.IndexOfWholeWord(line, propertyName, 0, true);
								nameStart = qualifierStart;
							}
							nameEnd = nameStart + propertyName.Length;
						}
						// Returns once the statement form is rewritten; the expression-level
						// handling below is not needed.
						return;
					}
				}
				if (hasDecrement)
				{
					// The decrement statement form works like the increment form above.
					if (StringSearch.RemoveSpaces(line) == prefix + propertyName + "--;" || StringSearch.RemoveSpaces(line) == "--" + prefix + propertyName + ";")
					{
						bool isPrefix = CodeText.MatchesAt(line, 0, "--", true, true, true);
						line = indentation + prefix + propertyName + " = " + prefix + propertyName + " - 1;";
						if (isPrefix)
						{
							if (prefix.Length > 0)
							{
								qualifierStart = CodeText.IndexOfWholeWord(line, prefix, 0, true);
								nameStart = StringSearch.IndexOfOrdinal(line, propertyName, qualifierStart + prefix.Length);
							}
							else
							{
								qualifierStart = CodeText.IndexOfWholeWord(line, propertyName, 0, true);
								nameStart = qualifierStart;
							}
							nameEnd = nameStart + propertyName.Length;
						}
						return;
					}
				}
				// Expression level: the operator is located right after the name (postfix) or
				// right before the qualifier (prefix).
				bool postIncrement = false;
				bool preIncrement = false;
				bool postDecrement = false;
				bool preDecrement = false;
				bool isIncrement = false;
				int operatorLocation = -1;
				// Increment is tested before decrement, and postfix before prefix.
				if (hasIncrement && CodeText.MatchesAt(line, nameStart + propertyName.Length, "++", false, true, true))
				{
					operatorLocation = nameStart + propertyName.Length;
					postIncrement = true;
					isIncrement = true;
				}
				else if (hasDecrement && CodeText.MatchesAt(line, nameStart + propertyName.Length, "--", false, true, true))
				{
					operatorLocation = nameStart + propertyName.Length;
					postDecrement = true;
				}
				else if (hasIncrement && CodeText.MatchesBefore(line, qualifierStart - 1, "++", false, true, true))
				{
					// For the prefix form the operator sits just before the qualifier.
					operatorLocation = qualifierStart - "++".Length;
					preIncrement = true;
					isIncrement = true;
				}
				else if (hasDecrement && CodeText.MatchesBefore(line, qualifierStart - 1, "--", false, true, true))
				{
					operatorLocation = qualifierStart - "--".Length;
					preDecrement = true;
				}
				if (postIncrement | postDecrement | preIncrement | preDecrement)
				{
					// More than one incremented or decremented use of this property on the line is
					// not converted, only noted.
					if (CodeText.CountOccurrences(line, prefix + propertyName + "++") + CodeText.CountOccurrences(line, "++" + prefix + propertyName) + CodeText.CountOccurrences(line, prefix + propertyName + "--") + CodeText.CountOccurrences(line, "--" + prefix + propertyName) > 1)
					{
						ConversionNotes.Add(NoteId.MultipleUsesOfIncrementOrDecrementOperatorsOnProperties_CSharpToJava);
						return;
					}
					StatementKind statementKind = LineHelper.GetStatementKind(line);
					// Postfix forms in do-while and switch headers, and any form in other block
					// statements, are only noted, because there is no place to put a statement
					// before or after.
					if ((statementKind == StatementKind.DoWhileBlock && (postIncrement | postDecrement)) || (statementKind == StatementKind.SwitchBlock && (postIncrement | postDecrement)) || statementKind == StatementKind.OtherBlock)
					{
						ConversionNotes.Add(NoteId.IncrementOrDecrementOperatorsOnPropertiesWithinControlStatements_CSharpToJava);
						return;
					}
					// The two operator characters are removed from the line.
					line = line.Remove(operatorLocation, 2);
					// Removing a prefix operator moves the name two characters to the left.
					if (preIncrement | preDecrement)
					{
						nameStart = nameStart - 2;
						qualifierStart = qualifierStart - 2;
						nameEnd = nameStart + propertyName.Length;
					}
					String getterName = PropertyNames.GetterName(propertyName);
					String setterName = PropertyNames.SetterName(propertyName);
					// The sign follows isIncrement, which only the increment branches set.
					String sign = isIncrement ? "+" : "-";
					String setterCall;
					// byte and sbyte properties are cast to sbyte, and short and ushort to short,
					// because adding 1 widens the value to int.
					switch (propertyType)
					{
						case "sbyte":
						case "byte":
							setterCall = prefix + setterName + "((sbyte)(" + prefix + getterName + "() " + sign + " 1));";
							break;
						case "short":
						case "ushort":
							setterCall = prefix + setterName + "((short)(" + prefix + getterName + "() " + sign + " 1));";
							break;
						default:
							setterCall = prefix + setterName + "(" + prefix + getterName + "() " + sign + " 1);";
							break;
					}
					// The prefix form updates first, so the inserted setter call comes before the
					// statement that reads the property.
					if (preIncrement | preDecrement)
					{
						// The position of the first "(" before and after the insertion shows how
						// far the line moved when the insertion restructured it.
						int parenBefore = line.IndexOf('(');
						bool inserted = false;
						// The setter call is passed as both the statement and its bare form.
						LineHelper.InsertStatementBefore(ref line, statementKind, precedingLines, setterCall, lines, lineIndex, ref inserted, setterCall, "");
						if (inserted)
						{
							// A changed "(" position means the line shifted, and all three
							// positions move by the same amount.
							int parenAfter = line.IndexOf('(');
							if (parenAfter != parenBefore)
							{
								nameStart = nameStart + (parenAfter - parenBefore);
								qualifierStart = qualifierStart + (parenAfter - parenBefore);
								nameEnd = nameStart + propertyName.Length;
							}
						}
					}
					else if (postIncrement | postDecrement)
					{
						bool inserted = false;
						// The postfix form reads first and updates afterwards, so the setter call
						// goes after the statement.
						LineHelper.InsertStatementAfter(ref line, statementKind, lines, lineIndex, setterCall, ref inserted, true);
						if (inserted)
						{
							int oldNameStart = nameStart;
							// After insertion the name is searched again from the start of the
							// line, and the qualifier moves by the same amount.
							nameStart = CodeText.IndexOfOutsideQuotes(line, propertyName, 0, false, true);
							if (nameStart == -1)
							{
								return;
							}
							qualifierStart = qualifierStart + (nameStart - oldNameStart);
							nameEnd = nameStart + propertyName.Length;
						}
					}
				}
			}
		}

		/// <summary>
		/// Converts a switch expression whose line ends in "switch". The governing expression moves
		/// into "switch(...)", and each arm becomes "case pattern -&gt; value;", "_" becomes
		/// default, and "or" patterns become comma lists. If the arms cannot be read, the whole
		/// expression is commented out with a note. Returns true whenever a switch expression was
		/// recognised, whether it was converted or commented out.
		/// </summary>
		public static bool ConvertSwitchExpression(ref String line, List<String> lines, int lineIndex, out int endIndex)
		{
			endIndex = -1;
			int bodyStart;
			// Both the trailing keyword and a findable body start are needed before anything
			// changes.
			if (CodeText.MatchesBefore(line, -1, Keywords.Switch, false, false, true) && LineSearch.TryFindSwitchStart(line, lines, lineIndex, out bodyStart))
			{
				int switchLocation;
				String governingExpression;
				if (DeclarationParser.TryGetSwitchArms(line, lines, bodyStart, out endIndex, out switchLocation, out governingExpression))
				{
					// The governing expression is the last occurrence of its text before the
					// keyword.
					int expressionLocation = StringSearch.LastIndexOfOrdinal(line, governingExpression, switchLocation);
					// "var r = x switch" becomes "var r =  switch(x)".
					line = line.Remove(expressionLocation, governingExpression.Length) + "(" + governingExpression.Trim() + ")";
					// Arms are rewritten from the body start up to endIndex, not including it.
					for (int i = bodyStart; i < endIndex; i++)
					{
						String arm = lines[i].TrimEnd();
						// Comment lines and blank lines are left as they are.
						if (!CodeText.MatchesAt(arm, 0, App.CommentMarker, true, true, true) && arm.TrimStart().Length != 0)
						{
							String comment;
							LineHelper.ExtractComment(ref arm, out comment);
							// Only text before the first "=>" outside quotes is treated as the
							// pattern.
							int arrowLocation = CodeText.IndexOfOutsideQuotes(arm, "=>", 0, false, true);
							if (arrowLocation > -1)
							{
								// "1 or 2 => a," becomes "1, 2 => a," before case is put in front.
								arm = CodeText.ReplaceOutsideQuotes(arm.Substring(0, arrowLocation), " or ", ", ", true, false, true) + " " + arm.Substring(arrowLocation);
								// A pattern starting with "_" is the discard arm, and its
								// underscore is replaced with default outside quotes.
								if (CodeText.MatchesAt(arm, 0, '_', true))
								{
									arm = CodeText.ReplaceOutsideQuotes(arm, "_", "default", false, false, true);
								}
								else
								{
									arm = CodeText.GetIndentation(arm) + "case " + arm.TrimStart();
								}
								// A trailing comma separator is replaced with ";", since each Java
								// arm ends with one.
								arm = arm.TrimEnd(new char[] {',', ' ', '\t'}) + ";";
							}
							// Every remaining "=>" becomes "->", including lines with no arm
							// pattern.
							arm = arm.Replace("=>", "->");
							if (comment.Length > 0)
							{
								arm = arm + " " + App.CommentMarker + comment;
							}
							lines[i] = arm;
						}
					}
					// A ")" on the next non-blank line after the body is pulled onto the last arm
					// line, and its own line is set to "ignore".
					if (endIndex < lines.Count - 1)
					{
						int nextLine = LineHelper.NextNonBlankLine(lines, endIndex + 1);
						if (nextLine > -1)
						{
							String nextText = lines[nextLine].Trim();
							// Only a line that starts with ")" is merged.
							if (StringSearch.StartsWithChar(nextText, ')'))
							{
								lines[nextLine] = "ignore";
								lines[endIndex] = lines[endIndex].TrimEnd() + nextText;
							}
						}
					}
				}
				else
				{
					// Fallback: the switch line and every body line, including endIndex, are
					// commented out.
					line = LineHelper.CommentOut(line);
					int lastCommentedLine;
					for (int i = bodyStart; i <= endIndex; i++)
					{
						lines[i] = LineHelper.CommentOutLine(lines[i]);
					}
					// A following line starting with ")", "," or ";" belongs to the expression and
					// is commented out too.
					if (endIndex + 1 < lines.Count)
					{
						int nextLine = LineHelper.NextNonBlankLine(lines, endIndex + 1);
						if (nextLine > -1)
						{
							String nextText = lines[nextLine].TrimStart();
							// These three characters are the only ones counted as part of the
							// expression.
							if (StringSearch.StartsWithChar(nextText, ')') || StringSearch.StartsWithChar(nextText, ',') || StringSearch.StartsWithChar(nextText, ';'))
							{
								lastCommentedLine = nextLine;
								lines[nextLine] = LineHelper.CommentOutLine(lines[nextLine]);
							}
							else
							{
								lastCommentedLine = endIndex;
							}
						}
						else
						{
							lastCommentedLine = endIndex;
						}
					}
					else
					{
						lastCommentedLine = endIndex;
					}
					// When the expression was part of a larger statement and the last line is now
					// a comment, a lone ";" is inserted so the statement still ends.
					if (ExpressionParser.IsWithinStatement(lines, lineIndex) && StringSearch.StartsWithOrdinal(lines[lastCommentedLine], App.CommentMarker))
					{
						lines.Insert(lastCommentedLine + 1, CodeText.GetIndentation(lines[lastCommentedLine].Substring(App.CommentMarker.Length)) + ";");
					}
					// The note is added once for the whole commented-out expression.
					ConversionNotes.Add(NoteId.SwitchExpressionNotConverted_CSharpToJava);
				}
				// true whenever a switch expression start was found, converted or commented out.
				return true;
			}
			return false;
		}

		/// <summary>
		/// Moves a constructor initializer such as ": keyword(args)" out of the header and into the
		/// body as the first statement "keyword(args);". Three layouts are handled: a "{" at the
		/// end of the header line, an empty "{}" on a later line, which is split in two, and an
		/// opening brace inside conditional compilation, which is repeated in every branch.
		/// insertIndex moves forward when the call is inserted in the same-line case.
		/// </summary>
		public static void ConvertConstructorInitializer(ref String line, List<String> lines, int lineIndex, ref int insertIndex, String keyword)
		{
			// Spacing is normalised in two steps so that one search for ":" + keyword + "(" finds
			// every spelling.
			line = CodeText.ReplaceOutsideQuotes(line, ": " + keyword, ":" + keyword, false, false, true);
			line = CodeText.ReplaceOutsideQuotes(line, ":" + keyword + " (", ":" + keyword + "(", false, false, true);
			// The colon position also marks where the header is cut off.
			int colonLocation = CodeText.IndexOfOutsideQuotes(line, ":" + keyword + "(", 0, false, true);
			if (colonLocation > -1)
			{
				// The call text starts at the keyword; the colon and the space before it are
				// dropped from the header.
				String initializerCall = line.Substring(colonLocation + 1).TrimStart();
				line = line.Substring(0, colonLocation).TrimEnd();
				// "Foo(int a) : base(a) {" becomes the header "Foo(int a) {" followed by the
				// inserted line "base(a);".
				if (StringSearch.EndsWithChar(initializerCall, '{'))
				{
					initializerCall = initializerCall.Substring(0, initializerCall.Length - 1).TrimEnd() + ";";
					line = line + " {";
					insertIndex = insertIndex + 1;
					lines.Insert(insertIndex, CodeText.GetIndentation(line) + CodeFormat.IndentUnit + initializerCall);
					return;
				}
				// From here on the body brace is on a later line.
				initializerCall += ";";
				int braceLine;
				// The first line holding "{" after the header is taken as the body brace.
				LineSearch.TryFindLine(lines, "{", lineIndex + 1, false, true, out braceLine, "", false);
				// An empty "{}" body is split into "{" and a separate "}" so the call can go
				// between them.
				if (braceLine > -1 && StringSearch.RemoveSpaces(lines[braceLine]) == "{}")
				{
					lines[braceLine] = lines[braceLine].TrimEnd(new char[] {'}', ' '});
					if (braceLine + 1 > lines.Count - 1)
					{
						lines.Add(CodeText.GetIndentation(lines[braceLine]) + "}");
					}
					else
					{
						lines.Insert(braceLine + 1, CodeText.GetIndentation(lines[braceLine]) + "}");
					}
				}
				int endifLine;
				// An "#endif" between the header and the brace means the brace is inside a
				// conditional branch. The brace line is set to "ignore" and copied to the end of
				// each branch of that #if group.
				if (braceLine > lineIndex + 1 && LineHelper.FindLineInRange(lines, "#endif", lineIndex + 1, braceLine - lineIndex, true, false, out endifLine))
				{ // the opening brace is inside conditional compilation - repeat it in each branch
					// The text of the single brace line is kept, so every branch gets an identical
					// copy.
					String braceText = lines[braceLine];
					lines[braceLine] = "ignore";
					lines.Insert(endifLine, braceText);
					int nesting = 0;
					bool elseFound = false;
					// Walks back from the #endif and tracks nested groups. A copy goes before each
					// #elif and #else at the outer level. If the #if has no #else, one is added
					// with its own copy, so both branches open the body.
					for (int x = endifLine - 1; x >= 0; x--)
					{
						String directive = StringSearch.RemoveSpaces(lines[x]);
						// A nested #endif raises the nesting level, and its #if lowers it again.
						if (StringSearch.StartsWithOrdinal(directive, "#endif"))
						{
							nesting++;
						}
						else if (StringSearch.StartsWithOrdinal(directive, "#elif") && nesting == 0)
						{
							// The copy is inserted before the directive, so it ends the branch
							// above it.
							lines.Insert(x, braceText);
							endifLine++;
						}
						else if (StringSearch.StartsWithOrdinal(directive, "#else") && nesting == 0)
						{
							// Finding an #else means the group already has a branch for the
							// opposite condition.
							elseFound = true;
							lines.Insert(x, braceText);
							endifLine++;
						}
						else if (StringSearch.StartsWithOrdinal(directive, "#if"))
						{
							// At the outer #if the walk stops. Without an #else, "#else" and a
							// brace copy are added so the branch where the condition is false also
							// opens the body.
							if (nesting == 0)
							{
								if (elseFound)
								{
									break;
								}
								// Inserted in reverse order at the same index, so the result reads
								// brace, "#else", brace, "#endif".
								lines.Insert(endifLine, "#else");
								lines.Insert(endifLine, braceText);
								elseFound = true;
								break;
							}
							nesting--;
						}
					}
					// The brace is searched for again because the insertions moved it.
					LineSearch.TryFindLine(lines, "{", lineIndex + 1, true, false, out braceLine, "", false);
				}
				// Comments are removed before checking whether the brace stands alone.
				String braceLineText = lines[braceLine].TrimEnd();
				String comment;
				LineHelper.ExtractComment(ref braceLineText, out comment);
				// A brace on its own line gets the call on the next line, one unit deeper than the
				// header's indentation.
				if (braceLineText.Trim() == "{")
				{
					lines.Insert(braceLine + 1, CodeText.GetIndentation(line) + CodeFormat.IndentUnit + initializerCall);
					return;
				}
				// Tabs become indent units before measuring, so the split lines line up.
				braceLineText = CodeText.ReplaceOutsideQuotes(braceLineText, "\t", CodeFormat.IndentUnit, true, false, true);
				String braceIndentation = CodeText.GetIndentation(braceLineText);
				lines[braceLine] = braceIndentation + "{";
				lines.Insert(braceLine + 1, braceIndentation + CodeFormat.IndentUnit + initializerCall);
				// A brace line carrying more text is split into "{", the call, and the remaining
				// text, in that order.
				lines.Insert(braceLine + 2, braceIndentation + braceLineText.Trim().Substring(1).Trim());
			}
		}

		/// <summary>
		/// Converts object and anonymous-type initializers after each whole-word new. Anonymous
		/// "new { A = x, B = y }" becomes a generated class appended to appendedLines, with public
		/// fields and a constructor, and the expression becomes a constructor call. Initializers
		/// made only of assignments turn into a plain construction followed by inserted lines
		/// setting each member, through a temp variable when the object is not assigned to a name.
		/// The scan stops at the first new that has no initializer brace.
		/// </summary>
		public static void ConvertObjectInitializers(ref String line, List<String> lines, ref int insertIndex, StringBuilder appendedLines, StatementConverter.State state, bool skipAnonymousTypes)
		{
			int index = -1;
			while ((index = CodeText.IndexOfWholeWord(line, Keywords.New, index + 1, true)) > -1)
			{
				if (App.CancelRequested)
				{
					return;
				}
				// The text before new shows whether the creation is assigned directly to a name.
				String beforeNew = line.Substring(0, index).Trim();
				bool isAssignment;
				String assignedName;
				// A direct assignment needs "=" right before new and no "(" earlier, so a creation
				// inside a call argument is not treated as assigned.
				if (StringSearch.EndsWithChar(beforeNew, '=') && beforeNew.IndexOf('(') == -1)
				{
					assignedName = Identifiers.GetWordBefore(beforeNew.TrimEnd(new char[] {'=', ' '}), -1);
					isAssignment = assignedName.Length > 0;
				}
				else
				{
					assignedName = "";
					isAssignment = false;
				}
				String createdType = "";
				String typeArguments = "";
				String initializer = "";
				String constructorArguments = "";
				// IndexOfInitializerBrace gives the brace that opens the initializer after this
				// new, or -1 when there is none.
				int braceStart = LineHelper.IndexOfInitializerBrace(line, index);
				int braceEnd = -1;
				if (braceStart > -1)
				{
					int typeStart = index + Keywords.New.Length;
					String creation = line.Substring(typeStart, braceStart - typeStart).Trim();
					// Existing constructor arguments are kept. Without them "()" is added, so the
					// rebuilt creation is a valid call.
					if (StringSearch.EndsWithChar(creation, ')'))
					{
						int argumentsStart = Brackets.FindOpening(creation, creation.Length - 1);
						constructorArguments = creation.Substring(argumentsStart);
					}
					else
					{
						// The "()" is also added to creation itself, so the type can be found
						// before it.
						creation += "()";
						constructorArguments = "()";
					}
					int parenStart = Brackets.FindOpening(creation, creation.Length - 1);
					// A generic created type is split into the type name and its argument list.
					if (CodeText.MatchesBefore(creation, parenStart - 1, '>', true))
					{
						int angleEnd = creation.LastIndexOf('>', parenStart);
						int angleStart = Brackets.FindOpening(creation, angleEnd);
						if (angleStart > -1)
						{
							createdType = creation.Substring(0, angleStart).Trim();
							typeArguments = creation.Substring(angleStart, 1 + angleEnd - angleStart);
						}
					}
					else
					{
						createdType = creation.Substring(0, parenStart).Trim();
					}
					// An unmatched closing brace ends the whole method.
					braceEnd = Brackets.FindClosing(line, braceStart);
					if (braceEnd == -1)
					{
						return;
					}
					initializer = Brackets.GetContents(line, braceStart, braceEnd);
					// An empty initializer such as "new Foo { }" is skipped and the search moves
					// on.
					if (initializer.Length == 0)
					{
						continue;
					}

					// An empty created type means the anonymous form "new { ... }".
					if (createdType.Length == 0)
					{ // anonymous type
						// Anonymous types need both output buffers and block state, and can be
						// switched off by the caller.
						if (appendedLines == null || state == null || skipAnonymousTypes)
						{
							continue;
						}
						List<String> memberTypes = new List<String>();
						List<String> memberNames = new List<String>();
						List<String> memberValues = new List<String>();
						List<String> constructorParameters = new List<String>();
						bool allMembersInferred = true;
						// Each member must be "Name = value" or a bare identifier, whose last
						// segment becomes the name. The type of every value must be inferable, or
						// the whole anonymous type is left unconverted.
						foreach (String part in CodeText.SplitOutsideBrackets(initializer, ',', false))
						{
							String member = part.Trim();
							String memberValue, memberName;
							int equalsLocation = member.IndexOf('=');
							// A projected member like "p.Name" is named "Name" and takes its value
							// from "p.Name".
							if (equalsLocation == -1)
							{
								if (Identifiers.IsIdentifier(member))
								{
									memberName = Identifiers.GetLastSegment(member, -1);
									memberValue = member;
								}
								else
								{
									allMembersInferred = false;
									break;
								}
							}
							else
							{
								// Leading dots and spaces are trimmed from the member name.
								memberName = member.Substring(0, equalsLocation).Trim().TrimStart(new char[] {'.', ' '});
								memberValue = member.Substring(equalsLocation + 1).Trim();
							}
							String valueType, valueGenerics, valueArrayRank;
							// Inference runs on each member value; if any value fails, the loop
							// stops and the type is left alone.
							if (TypeAnalysis.TryInferType(memberValue, out valueType, out valueGenerics, out valueArrayRank, false, false))
							{
								memberNames.Add(memberName);
								memberValues.Add(memberValue);
								String javaType = JavaTypes.ConvertTypeName(valueType);
								constructorParameters.Add("_" + memberName);
								// Members are registered as "assignedName.member", so later uses
								// on the variable resolve to their types.
								LocalVariables.Current.Add(assignedName + "." + memberName, valueGenerics, valueArrayRank, false, valueType, false, state.Blocks.Count, false, VariableKind.None);
								memberTypes.Add(javaType + valueGenerics + valueArrayRank);
							}
							else
							{
								allMembersInferred = false;
								break;
							}
						}
						// A single member that cannot be inferred leaves the whole expression
						// unchanged.
						if (!allMembersInferred)
						{
							continue;
						}
						// The class name comes from InitializerConversion, which gives each
						// anonymous type its own name.
						String className = InitializerConversion.NextAnonymousTypeName;
						String indentation = CodeText.GetIndentation(line);
						// Generated as a class with public fields and a constructor that takes "_"
						// + member name for each field, in member order.
						appendedLines.Append("\r\n" + indentation + "class " + className);
						appendedLines.Append("\r\n" + indentation + "{");
						String parameterList = "";
						String argumentList = "";
						for (int m = 0; m < memberTypes.Count; m++)
						{
							if (m > 0)
							{
								parameterList += ", ";
								argumentList += ", ";
							}
							argumentList += memberValues[m];
							parameterList = parameterList + memberTypes[m] + " " + constructorParameters[m];
							appendedLines.Append("\r\n" + indentation + CodeFormat.IndentUnit + "public " + memberTypes[m] + " " + memberNames[m] + ";");
						}
						// The constructor is separated from the fields by a blank line.
						appendedLines.Append("\r\n\r\n" + indentation + CodeFormat.IndentUnit + "public " + className + "(" + parameterList + ")");
						appendedLines.Append("\r\n" + indentation + CodeFormat.IndentUnit + "{");
						for (int m = 0; m < memberTypes.Count; m++)
						{
							appendedLines.Append("\r\n" + indentation + CodeFormat.IndentUnit + CodeFormat.IndentUnit + memberNames[m] + " = " + constructorParameters[m] + ";");
						}
						appendedLines.Append("\r\n" + indentation + CodeFormat.IndentUnit + "}");
						if (isAssignment && assignedName.Length > 0)
						{
							// Only a direct assignment registers the variable as holding an
							// anonymous type.
							InitializerConversion.RegisterAnonymousType(assignedName);
						}
						appendedLines.Append("\r\n" + indentation + "}");
						// The whole "new { ... }" span is replaced with "new
						// ClassName(values...)".
						line = CodeText.ReplaceAt(line, index, 1 + braceEnd - index, App.NewKeyword + " " + className + "(" + argumentList + ")");
						continue;
					}
				}
				// Reached with an empty initializer only when no brace was found, which ends the
				// scan of the line.
				if (initializer.Length == 0)
				{
					return;
				}
				// Each initializer entry must be an assignment that is neither inside braces nor a
				// lambda; any other entry, as in a collection initializer, leaves the initializer
				// untouched.
				bool allAssignments = true;
				List<String> assignments = new List<String>();
				foreach (String part in CodeText.SplitOutsideBrackets(initializer, ',', false))
				{
					String assignment = part.Trim();
					int equalsLocation = assignment.IndexOf('=');
					// An "=" inside braces, or an entry containing "=>", means the entry is not a
					// simple member assignment.
					if (equalsLocation > -1 && !Brackets.IsWithin(assignment, equalsLocation, BracketKind.Curly) && !assignment.Contains("=>"))
					{
						assignments.Add(assignment);
					}
					else
					{
						allAssignments = false;
						break;
					}
				}
				if (allAssignments)
				{
					String tempName = "";
					String originalLine = line;
					int originalIndex = index;
					String trailingDeclarations;
					// Other declarators after the initializer, as in "Foo a = new Foo { X = 1 }, b
					// = null;", are kept on the rewritten line.
					if (braceEnd + 1 < line.Length && CodeText.NextNonSpaceChar(line, braceEnd + 1) == ',' && !Brackets.IsWithin(line, braceEnd + 1, BracketKind.Curly))
					{
						trailingDeclarations = line.Substring(braceEnd + 1).TrimEnd(new char[] {';'});
					}
					else
					{
						trailingDeclarations = "";
					}
					// When assigned, the line keeps the text before new and drops the braces.
					if (isAssignment)
					{
						line = CodeText.GetIndentation(line) + beforeNew + " new " + createdType + typeArguments + constructorArguments + trailingDeclarations + ";";
					}
					else
					{
						// When not assigned, the object is first built into a temp, so its members
						// can be set before the original statement uses it.
						tempName = CodeFormat.NextTempName;
						line = CodeText.GetIndentation(line) + createdType + typeArguments + " " + tempName + " = new " + createdType + typeArguments + constructorArguments + trailingDeclarations + ";";
					}
					// The scan continues after the first new in the rewritten line.
					index = CodeText.IndexOfWholeWord(line, Keywords.New, 0, true);
					foreach (String assignment in assignments)
					{
						int equalsLocation = assignment.IndexOf('=');
						String memberName = assignment.Substring(0, equalsLocation).Trim();
						// A member known as a property is set through a "set" + name call; any
						// other member gets a plain field assignment.
						if (LocalVariables.Current.HasProperty(memberName, createdType) || BaseTypeMembers.Current.HasProperty(memberName, createdType))
						{
							String assignedValue = assignment.Substring(equalsLocation + 1).Trim();
							insertIndex = insertIndex + 1;
							if (isAssignment)
							{
								lines.Insert(insertIndex, CodeText.BaseIndent + assignedName + "." + Keywords.Set + memberName + "(" + assignedValue + ");");
							}
							else
							{
								lines.Insert(insertIndex, CodeText.BaseIndent + tempName + "." + Keywords.Set + memberName + "(" + assignedValue + ");");
							}
						}
						else
						{
							// Each inserted line moves insertIndex forward, so the assignments
							// keep their source order.
							insertIndex = insertIndex + 1;
							if (isAssignment)
							{
								lines.Insert(insertIndex, CodeText.BaseIndent + assignedName + "." + assignment + ";");
							}
							else
							{
								lines.Insert(insertIndex, CodeText.BaseIndent + tempName + "." + assignment + ";");
							}
						}
					}
					// The original statement comes back after the assignments, with the temp in
					// place of the creation.
					if (!isAssignment)
					{
						originalLine = CodeText.ReplaceAt(originalLine, originalIndex, 1 + braceEnd - originalIndex, tempName);
						// The statement is not added again when it would be nothing but the temp
						// name.
						if (originalLine.Trim().TrimEnd(new char[] {';', ' '}) != tempName)
						{
							insertIndex = insertIndex + 1;
							lines.Insert(insertIndex, CodeText.BaseIndent + originalLine.TrimStart());
						}
					}
				}
			}
		}

		/// <summary>
		/// First stage of verbatim-string handling. Each @" literal loses its "@", and its content
		/// is rewritten with the placeholder tags: an open tag after the opening quote, a close tag
		/// before the closing quote, a join tag where later source lines were appended (those lines
		/// become "ignore"), and tags for backslashes and doubled quotes. ConvertVerbatimStrings
		/// turns the tags into Java text.
		/// </summary>
		public static void MarkVerbatimStrings(ref String line, List<String> lines, int lineIndex)
		{
			// Tracks the next unconsumed source line, so a second multi-line literal continues
			// where the first one ended.
			int nextLine = lineIndex + 1;
			// Starting at -2 makes the first search begin at index 0.
			int closeQuote = -2;
			int openQuote;
			// Each search starts past the previous literal's closing quote.
			while ((openQuote = CodeText.IndexOfOutsideQuotes(line, "@\"", closeQuote + 2, true, true)) > -1)
			{
				if (App.CancelRequested)
				{
					return;
				}
				// Once the "@" is removed, openQuote points at the opening quote.
				line = line.Remove(openQuote, 1);
				// The open tag goes right after the opening quote.
				line = line.Insert(openQuote + 1, VerbatimOpenTag);
				// A quote at the very end of the line can only close on a later line.
				if (openQuote + 1 < line.Length)
				{
					closeQuote = DeclarationParser.FindVerbatimStringEnd(line, openQuote + 1);
				}
				else
				{
					closeQuote = -1;
				}
				// -1 means the literal is not closed on this line.
				if (closeQuote == -1)
				{ // the literal continues on the following lines
					for (int i = nextLine; i < lines.Count; i++)
					{
						// Each later line is appended after a join tag and marked "ignore" until
						// the closing quote turns up.
						int joinLocation = line.Length - 1;
						line = line + VerbatimLineJoin + lines[i].TrimEnd(new char[] {'\r'});
						lines[i] = "ignore";
						// The search for the end restarts just after the join tag that was
						// appended.
						closeQuote = DeclarationParser.FindVerbatimStringEnd(line, 1 + joinLocation + VerbatimLineJoin.Length);
						if (closeQuote > -1)
						{
							// The next multi-line literal starts with the line after the one that
							// closed this literal.
							nextLine = i + 1;
							break;
						}
					}
				}
				// A literal still unclosed at the end of the input stops the method, and the tags
				// added so far stay in place.
				if (closeQuote == -1)
				{
					return;
				}
				// The close tag goes just before the closing quote.
				line = line.Insert(closeQuote, VerbatimCloseTag);
				// closeQuote now points at the closing quote, which has moved past the tag.
				closeQuote += VerbatimCloseTag.Length;
				int concatLocation = -1;
				// Empty concatenations are collapsed, and closeQuote is moved back by the removed
				// length.
				while ((concatLocation = CodeText.IndexOfOutsideQuotes(line, "+ \"\" +", concatLocation + 1, false, true)) > -1)
				{
					line = CodeText.ReplaceAt(line, concatLocation, "+ \"\" +".Length, "+");
					closeQuote -= "+ \"\" +".Length - "+".Length;
				}
				// Backslashes are replaced from the first content character up to closeQuote.
				// closeQuote grows by each replacement's extra length, so the bound follows the
				// literal's end.
				int backslash = openQuote - 1;
				while (backslash + 2 < line.Length && (backslash = StringSearch.IndexOfOrdinal(line, "\\", backslash + 2)) > -1)
				{
					// Stops at the first backslash past the literal's end.
					if (backslash > closeQuote)
					{
						break;
					}
					line = CodeText.ReplaceAt(line, backslash, 1, VerbatimBackslash);
					closeQuote += VerbatimBackslash.Length - 1;
				}
				// Doubled quotes inside the literal become a tag, so the pair is no longer read as
				// the end of the string.
				int doubleQuote = openQuote;
				while (doubleQuote + 2 < line.Length && (doubleQuote = StringSearch.IndexOfOrdinal(line, "\"\"", doubleQuote + 2)) > -1)
				{
					// A pair that reaches the closing quote is outside the content and ends the
					// loop.
					if (doubleQuote + 1 >= closeQuote)
					{
						break;
					}
					line = CodeText.ReplaceAt(line, doubleQuote, 2, VerbatimDoubleQuote);
					closeQuote += VerbatimDoubleQuote.Length - 2;
				}
			}
		}

		/// <summary>
		/// Second stage: turns each tagged verbatim literal into a Java literal. With text blocks
		/// on, the result is a """ block: quote runs longer than two are escaped, backslashes are
		/// doubled, and joins become real line breaks. Otherwise the result is a normal escaped
		/// string, where joins become '" + "\r\n" + "' and a line break is placed after each such
		/// piece.
		/// </summary>
		public static void ConvertVerbatimStrings(ref String line)
		{
			bool converted = false;
			int start = -1;
			// Each literal starts at its opening quote followed by the open tag.
			while ((start = StringSearch.IndexOfOrdinal(line, "\"" + VerbatimOpenTag, start + 1)) > -1)
			{
				if (App.CancelRequested)
				{
					return;
				}
				converted = true;
				// Missing close tags or closing quotes end the loop and leave the rest of the line
				// as it is.
				int closeTag = StringSearch.IndexOfOrdinal(line, VerbatimCloseTag, start + VerbatimOpenTag.Length);
				if (closeTag == -1)
				{
					break;
				}
				// The closing quote is the first quote after the close tag.
				int closeQuote = StringSearch.IndexOfOrdinal(line, "\"", closeTag);
				if (closeQuote == -1)
				{
					break;
				}
				// Content is everything between the open tag and the close tag.
				int contentStart = start + "\"".Length + VerbatimOpenTag.Length;
				String content = line.Substring(contentStart, closeTag - contentStart);
				// Text-block output, chosen by Options.Conversion.UseTextBlocks.
				if (Options.Conversion.UseTextBlocks)
				{
					// In a text block a single quote needs no escaping.
					content = content.Replace(VerbatimDoubleQuote, "\"");
					// Counts each run of quotes. A run of three or more gets a backslash in front
					// so it cannot close the block, and the scan then skips the backslash and the
					// whole run.
					int quoteLocation = -1;
					while ((quoteLocation = content.IndexOf('"', quoteLocation + 1)) > -1)
					{
						int quoteCount = 1;
						for (int t = quoteLocation + 1; t < content.Length; t++)
						{
							if (content[t] != '"')
							{
								break;
							}
							quoteCount++;
						}
						if (quoteCount > 2)
						{ // three or more quotes in a row would end the text block
							content = content.Insert(quoteLocation, "\\");
							quoteLocation += quoteCount + 1;
						}
						else
						{
							quoteLocation += quoteCount;
						}
					}
					// Each backslash is written as two backslashes, which Java reads as one.
					content = content.Replace(VerbatimBackslash, "\\\\");
					// Joins become real line breaks inside the block.
					content = content.Replace(VerbatimLineJoin, "\r\n");
					// Content without leading indentation is closed right after its last
					// character. Indented content puts the closing delimiter on its own line and
					// calls stripTrailing(), which removes the trailing whitespace left before it.
					if (CodeText.GetIndentation(content.TrimStart(new char[] {'\r'})).Length == 0)
					{
						line = CodeText.ReplaceAt(line, start, 1 + closeQuote - start, "\"\"\"\r\n" + content + "\"\"\"");
					}
					else
					{
						// Closing delimiter on its own line, followed by a stripTrailing() call on
						// the block.
						line = CodeText.ReplaceAt(line, start, 1 + closeQuote - start, "\"\"\"\r\n" + content + "\r\n\"\"\".stripTrailing()");
					}
				}
				else
				{
					// afterLiteral is the first character after the closing quote.
					int afterLiteral = closeTag + VerbatimCloseTag.Length + 1;
					// A member access right after the literal means the result must be wrapped in
					// parentheses, so the access applies to the whole concatenation.
					bool memberAccessFollows = afterLiteral < line.Length && line[afterLiteral] == '.';
					// Doubled quotes become escaped quotes.
					content = content.Replace(VerbatimDoubleQuote, "\\\"");
					// A verbatim line break becomes a concatenation with an escaped CRLF.
					content = content.Replace(VerbatimLineJoin, "\" + \"\\r\\n\" + \"");
					content = content.Replace(VerbatimBackslash, "\\\\");
					// Removes empty string pieces that the join replacement can create.
					content = content.Replace(" + \"\" + ", " + ");
					// A join at the very end of the content leaves an empty final piece, which is
					// trimmed off.
					if (StringSearch.EndsWithOrdinal(content, "\" + \""))
					{
						content = content.Substring(0, content.Length - "\" + \"".Length);
					}
					// C:\dir written as a verbatim literal becomes "C:\\dir", wrapped in
					// parentheses when a member access follows.
					if (memberAccessFollows)
					{
						line = CodeText.ReplaceAt(line, start, 1 + closeQuote - start, "(\"" + content + "\")");
					}
					else
					{
						line = CodeText.ReplaceAt(line, start, 1 + closeQuote - start, "\"" + content + "\"");
					}
				}
			}
			// The line is broken after each escaped CRLF piece, so a multi-line literal spans
			// several output lines.
			if (converted && !Options.Conversion.UseTextBlocks)
			{
				line = line.Replace("\"\\r\\n\" + ", "\"\\r\\n\" + \r\n");
			}
		}

		/// <summary>
		/// Maps primitive TryParse calls to helper methods. Each unsigned variant shares its signed
		/// method, and sbyte shares tryParseByte. If any helper call appears on the line, the
		/// helper class and the out wrapper class are requested.
		/// </summary>
		public static void ConvertTryParse(ref String line)
		{
			// Prefix for every rewritten call: the helper package, the helper class name, then the
			// method name.
			String helperPrefix = App.HelperClassPackageName + "." + HelperClassesCSharpToJava.TryParseHelperClassName + ".";
			line = CodeText.ReplaceWholeWord(line, "bool.TryParse", helperPrefix + "tryParseBoolean", true, true);
			line = CodeText.ReplaceWholeWord(line, "byte.TryParse", helperPrefix + "tryParseByte", true, true);
			// sbyte and each unsigned type share the method of the same-sized signed type.
			line = CodeText.ReplaceWholeWord(line, "sbyte.TryParse", helperPrefix + "tryParseByte", true, true);
			line = CodeText.ReplaceWholeWord(line, "int.TryParse", helperPrefix + "tryParseInt", true, true);
			line = CodeText.ReplaceWholeWord(line, "uint.TryParse", helperPrefix + "tryParseInt", true, true);
			line = CodeText.ReplaceWholeWord(line, "short.TryParse", helperPrefix + "tryParseShort", true, true);
			line = CodeText.ReplaceWholeWord(line, "ushort.TryParse", helperPrefix + "tryParseShort", true, true);
			line = CodeText.ReplaceWholeWord(line, "long.TryParse", helperPrefix + "tryParseLong", true, true);
			line = CodeText.ReplaceWholeWord(line, "ulong.TryParse", helperPrefix + "tryParseLong", true, true);
			line = CodeText.ReplaceWholeWord(line, "double.TryParse", helperPrefix + "tryParseDouble", true, true);
			line = CodeText.ReplaceWholeWord(line, "float.TryParse", helperPrefix + "tryParseFloat", true, true);
			// The presence check looks for the helper class name anywhere on the line, so both
			// helpers are requested whenever it appears.
			if (StringSearch.IndexOfOrdinal(line, HelperClassesCSharpToJava.TryParseHelperClassName) > -1)
			{
				HelperClasses.Require(HelperClass.TryParseHelper);
				HelperClasses.Require(HelperClass.OutObject);
			}
		}

		/// <summary>
		/// Maps standard delegate types to helper types. EventHandler, EventArgs, Action and Func
		/// are first qualified with "System." unless user code defines them. System.EventArgs and
		/// System.EventHandler then move to the helper package, and a bare EventHandler gets the
		/// helper EventArgs as its type argument. Action and Func become the helper interface
		/// matching their type-argument count.
		/// </summary>
		public static void ConvertDelegateTypes(ref String line)
		{
			// Kept so that qualifying with "System." alone can be reverted at the end.
			String originalLine = line;
			// Qualification only happens in file conversion, or when EventHandler resolves to the
			// System type.
			if (App.IsFileConversion || TypeAnalysis.ResolvesTo("EventHandler", "System.EventHandler"))
			{
				if (StringSearch.IndexOfOrdinal(line, "EventHandler") > -1 && !LocalVariables.Current.IsUserDefinedType("EventHandler"))
				{
					line = CodeText.ReplaceWholeWord(line, "EventHandler", "System.EventHandler", true, true);
				}
				if (StringSearch.IndexOfOrdinal(line, "EventArgs") > -1 && !LocalVariables.Current.IsUserDefinedType("EventArgs"))
				{
					line = CodeText.ReplaceWholeWord(line, "EventArgs", "System.EventArgs", true, true);
				}
				if (StringSearch.IndexOfOrdinal(line, "Action") > -1 && !LocalVariables.Current.IsUserDefinedType("Action"))
				{
					line = CodeText.ReplaceWholeWord(line, "Action", "System.Action", true, true);
				}
				if (StringSearch.IndexOfOrdinal(line, "Func") > -1 && !LocalVariables.Current.IsUserDefinedType("Func"))
				{
					line = CodeText.ReplaceWholeWord(line, "Func", "System.Func", true, true);
				}
			}
			// Only the "System" prefix is replaced, so the rest of the name stays.
			int eventArgsIndex = -1;
			while ((eventArgsIndex = CodeText.IndexOfWholeWord(line, "System.EventArgs", eventArgsIndex + 1, true)) > -1)
			{
				HelperClasses.Require(HelperClass.SystemEventArgs);
				line = CodeText.ReplaceAt(line, eventArgsIndex, "System".Length, App.HelperClassPackageName);
			}
			int eventHandlerIndex = -1;
			// Each EventHandler also requires the helper EventArgs type.
			while ((eventHandlerIndex = CodeText.IndexOfWholeWord(line, "System.EventHandler", eventHandlerIndex + 1, true)) > -1)
			{
				int afterName = eventHandlerIndex + "System.EventHandler".Length;
				// A non-generic EventHandler gets the helper EventArgs type argument. One at the
				// very end of the line gets none.
				if (afterName < line.Length && CodeText.NextNonSpaceChar(line, afterName) != '<')
				{
					line = line.Insert(afterName, "<" + App.HelperClassPackageName + ".EventArgs>");
				}
				HelperClasses.Require(HelperClass.SystemEventHandler);
				HelperClasses.Require(HelperClass.SystemEventArgs);
				line = CodeText.ReplaceAt(line, eventHandlerIndex, "System".Length, App.HelperClassPackageName);
			}
			// The functional-interface helpers are requested once when any Action or Func remains.
			if (CodeText.IndexOfWholeWord(line, "System.Action", 0, true) > -1 || CodeText.IndexOfWholeWord(line, "System.Func<", 0, true) > -1)
			{
				HelperClasses.Require(HelperClass.FunctionalInterfaces);
				int actionIndex = -1;
				while ((actionIndex = CodeText.IndexOfWholeWord(line, "System.Action", actionIndex + 1, true)) > -1)
				{
					if (App.CancelRequested)
					{
						return;
					}
					int afterName = actionIndex + "System.Action".Length;
					// A generic Action is replaced with the helper name for its argument count.
					// Action<int, string> has two arguments.
					if (CodeText.NextNonSpaceChar(line, afterName) == '<')
					{
						int angleStart = line.IndexOf('<', afterName);
						if (angleStart > -1)
						{
							int angleEnd = Brackets.FindClosingAngle(line, angleStart);
							if (angleEnd > -1)
							{
								// Arguments are counted by top-level commas, so
								// Action<Dictionary<int, string>> counts 1.
								int argumentCount = CodeText.SplitOutsideBrackets(Brackets.GetContents(line, angleStart, angleEnd), ',', false).Length;
								FunctionalInterfaceTypes.RequireAction(argumentCount);
								line = CodeText.ReplaceAt(line, actionIndex, "System.Action".Length, App.HelperClassPackageName + "." + FunctionalInterfaceTypes.ActionName(argumentCount));
							}
						}
					}
					else
					{
						// A non-generic Action uses the zero-argument helper interface.
						FunctionalInterfaceTypes.RequireAction(0);
						line = CodeText.ReplaceAt(line, actionIndex, "System.Action".Length, App.HelperClassPackageName + "." + FunctionalInterfaceTypes.ActionName(0));
					}
				}
				int funcIndex = -1;
				while ((funcIndex = CodeText.IndexOfWholeWord(line, "System.Func<", funcIndex + 1, true)) > -1)
				{
					if (App.CancelRequested)
					{
						return;
					}
					// Func is only matched in its generic form; the return type counts as one of
					// its arguments, so Func<int> counts 1.
					int angleStart = line.IndexOf('<', funcIndex);
					int angleEnd = Brackets.FindClosingAngle(line, angleStart);
					if (angleEnd > -1)
					{
						// The count is taken the same way as for Action.
						int argumentCount = CodeText.SplitOutsideBrackets(Brackets.GetContents(line, angleStart, angleEnd), ',', false).Length;
						FunctionalInterfaceTypes.RequireFunc(argumentCount);
						line = CodeText.ReplaceAt(line, funcIndex, "System.Func".Length, App.HelperClassPackageName + "." + FunctionalInterfaceTypes.FuncName(argumentCount));
					}
				}
			}
			// If the line changed length but no helper package name appears, the "System."
			// qualification is undone and the original line is restored.
			if (line.Length != originalLine.Length && StringSearch.IndexOfOrdinal(line, App.HelperClassPackageName) == -1)
			{
				line = originalLine;
			}
		}

		/// <summary>
		/// Rewrites the is operator, scanning from the end of the line towards the start, so edits
		/// never move positions still to be visited. "is null" and "is not null" become "==" and
		/// "!=". Type tests become instanceof, negated with "!( ... )" for "is not". A pattern
		/// variable "x is T v" gets a boolean temp holding the test and a declaration "T v = temp ?
		/// (T)x : null;" inserted before the statement, and the test is replaced by the temp.
		/// </summary>
		public static void ConvertIsOperator(ref String line, StringBuilder precedingLines, List<String> lines, int lineIndex, ref int insertIndex, StatementConverter.State state)
		{
			// Starts at the line length, so the first search covers the whole line.
			int index = line.Length;
			// index > 0 stops the scan at the start of the line.
			while (index > 0 && (index = CodeText.LastIndexOfOutsideQuotes(line, Keywords.Is, index - 1, true)) > -1)
			{
				if (App.CancelRequested)
				{
					return;
				}
				int afterIs = index + Keywords.Is.Length;
				bool isNegated;
				// "not" is removed for now and put back if the rest turns out not to be a type
				// test.
				if (CodeText.MatchesAt(line, afterIs, " not", false, false, true))
				{
					isNegated = true;
					line = line.Remove(afterIs, " not".Length);
				}
				else
				{
					isNegated = false;
				}
				String testedType = LineHelper.GetOperandAfter(line, afterIs, OperandScope.None);
				// With no operand after is, the text is left as it was, including "not".
				if (testedType.Length == 0)
				{
					if (isNegated)
					{
						line = line.Insert(afterIs, " not");
					}
				}
				else if (testedType == Keywords.Null)
				{
					// "is not null" becomes "!=", and "is null" becomes "==".
					if (isNegated)
					{
						line = CodeText.ReplaceAt(line, index, Keywords.Is.Length, "!=");
					}
					else
					{
						line = CodeText.ReplaceAt(line, index, Keywords.Is.Length, "==");
					}
				}
				else
				{
					if (App.IsFileConversion)
					{
						ImportTracker.AddType(testedType.Trim());
					}
					int typeLocation = StringSearch.IndexOfOrdinal(line, testedType, afterIs);
					String testedExpression = LineHelper.GetOperandBefore(line, index, OperandScope.None);
					// Nullable type names are converted before they are used in the test.
					if (TypeAnalysis.IsNullableType(testedType.Trim()))
					{
						String convertedType = ExpressionConversion.ConvertNullableType(testedType.Trim());
						line = CodeText.ReplaceAt(line, typeLocation, testedType.Length, convertedType);
						testedType = convertedType;
					}
					bool patternConverted = false;
					int typeEnd = typeLocation + testedType.Length;
					if (typeEnd < line.Length)
					{
						// A word after the tested type that is not a Java reserved word is treated
						// as a pattern variable.
						String patternVariable = Identifiers.GetWordAt(line, typeEnd);
						if (patternVariable.Length > 0 && !JavaKeywords.IsReserved(patternVariable))
						{
							// Pattern conversion needs the lines list and a valid index in order
							// to insert statements.
							if (lines != null && lineIndex > -1)
							{
								String operand = LineHelper.GetOperandBefore(line, index, OperandScope.None).Trim();
								// Lines starting with else are excluded, since nothing can be
								// placed before them.
								if (operand.Length > 0 && !CodeText.MatchesAt(line, 0, Keywords.Else, true, true, true))
								{
									StatementKind statementKind = LineHelper.GetStatementKind(line);
									// The temp holds the test result, so the expression is tested
									// once and the variable is filled from the same result.
									String testResultName = CodeFormat.NextTempName;
									String testStatement;
									if (isNegated)
									{
										testStatement = "boolean " + testResultName + " = !(" + testedExpression.Trim() + " instanceof " + testedType + ");";
									}
									else
									{
										testStatement = "boolean " + testResultName + " = " + testedExpression.Trim() + " instanceof " + testedType + ";";
									}
									bool inserted = false;
									LineHelper.InsertStatementBefore(ref line, statementKind, precedingLines, testStatement, lines, lineIndex, ref inserted, "", "");
									// When the insertion wrapped an unbraced body, the open block
									// is given braces and a new if block is pushed to keep block
									// tracking aligned.
									if (inserted)
									{
										state.Blocks.Peek().AddBraces();
										state.Blocks.Peek().MarkUnbraced();
										state.Blocks.Push(new BlockInfo(BlockKind.IfBlock, CodeText.GetIndentation(line)));
									}
									// The variable declaration then follows the test statement
									// with no further wrapping.
									statementKind = StatementKind.NoBlock;
									String variableStatement;
									if (isNegated)
									{
										variableStatement = testedType + " " + patternVariable + " = " + testResultName + " ? null : (" + testedType.Trim() + ")" + operand + ";";
									}
									else
									{
										variableStatement = testedType + " " + patternVariable + " = " + testResultName + " ? (" + testedType.Trim() + ")" + operand + " : null;";
									}
									// For "o is Foo f" this inserts "boolean <temp> = o instanceof
									// Foo;" and "Foo f = <temp> ? (Foo)o : null;".
									LineHelper.InsertStatementBefore(ref line, statementKind, precedingLines, variableStatement, lines, lineIndex, ref inserted, "", "");
									// The span from the tested expression to the end of the
									// pattern variable is replaced by the temp, so "if (o is Foo
									// f)" becomes "if (<temp>)".
									int expressionStart = StringSearch.LastIndexOfOrdinal(line, testedExpression.Trim(), index);
									int patternEnd = StringSearch.IndexOfOrdinal(line, patternVariable, typeEnd) + patternVariable.Length;
									line = CodeText.ReplaceAt(line, expressionStart, patternEnd - expressionStart, testResultName);
									// The pattern variable is registered at the current block
									// depth.
									LocalVariables.Current.Add(patternVariable, "", "", false, testedType, false, state.Blocks.Count, false, VariableKind.None);
									patternConverted = true;
								}
							}
							// A pattern variable that could not be converted is only noted; the
							// plain instanceof rewrite still follows.
							if (!patternConverted)
							{
								ConversionNotes.Add(NoteId.IsOperatorPatternVariable_CSharpSource);
							}
						}
					}
					// Plain type test, or a pattern that could not be converted.
					if (!patternConverted)
					{
						if (isNegated)
						{
							// The ")" goes after the type before "!(" goes before the expression,
							// because the expression lies earlier and would otherwise move the
							// type's position.
							int expressionStart = StringSearch.LastIndexOfOrdinal(line, testedExpression, index);
							line = line.Insert(typeLocation + testedType.Length, ")");
							line = line.Insert(expressionStart, "!(");
							// index moves past the inserted "!(" so that it still points at is.
							index += "!(".Length;
						}
						line = CodeText.ReplaceAt(line, index, Keywords.Is.Length, Keywords.InstanceOf);
					}
				}
			}
		}

		/// <summary>
		/// Converts a declaration's parameters and returns them as a ", "-joined Java list. For
		/// each parameter it records the name, converts any default value into defaultValues
		/// (counting it in optionalCount), turns ref and out into wrapper types while filling the
		/// name lists, turns params into varargs, turns readonly into final, and registers the
		/// parameter when asked. __arglist replaces the whole list and stops the loop.
		/// </summary>
		private static String ConvertParameters(String[] parameters, bool registerParameters, List<String> constrainedGenericTypes, String[] parameterNames, String[] defaultValues, List<String> refParameterNames, List<String> outParameterNames, ref int optionalCount, List<String> lines, int lineIndex)
		{
			String ret = "";
			for (int i = 0; i < parameters.Length; i++)
			{
				// Entries are trimmed in place, so the caller's array holds clean text for
				// overload generation.
				parameters[i] = parameters[i].Trim();

				String paramName, generics, paramType, arrayRank, modifiers;
				bool isExtensionTarget;
				String defaultValue;
				bool isArgList, isReadOnly;
				ParameterParser.Parse(parameters[i], out paramName, out generics, out paramType, out arrayRank, out modifiers, out isExtensionTarget, out defaultValue, out isArgList, out isReadOnly);
				// Class type parameters used by static members are collected once each.
				if (constrainedGenericTypes != null && TypeContext.Current.IsTypeParameter(paramType) && !constrainedGenericTypes.Contains(paramType))
				{
					constrainedGenericTypes.Add(paramType);
				}

				parameterNames[i] = paramName;

				// Everything converted so far is thrown away and only "__arglist" is returned.
				if (isArgList)
				{
					ret = "__arglist";
					ConversionNotes.Add(NoteId.ArgListKeyword_CSharpToJava);
					break;
				}

				if (paramType == "dynamic")
				{
					ConversionNotes.Add(NoteId.DynamicKeyword_CSharpToJava);
				}

				// The Java type name is used for both the default value and the parameter text.
				String newVarType = JavaTypes.ConvertTypeName(paramType);

				// A default value counts as optional, is converted for the parameter's type, and
				// is cut from the parameter text. A "default(...)" form becomes null.
				if (defaultValue.Length > 0)
				{
					int equalsLocation = parameters[i].IndexOf('=');
					optionalCount = optionalCount + 1;
					DefaultValueConverter valueConverter = new DefaultValueConverter(newVarType, generics, arrayRank);
					valueConverter.Convert(ref defaultValue, "", false, false);
					// The converted default value is checked for a "default(" prefix, which
					// becomes null.
					if (StringSearch.StartsWithOrdinal(defaultValue, "default("))
					{
						defaultValue = Keywords.Null;
					}
					defaultValues[i] = defaultValue;
					// The first "=" in the parameter marks where the default begins.
					parameters[i] = parameters[i].Substring(0, equalsLocation).TrimEnd();
				}

				VariableKind kind = VariableKind.None;
				// A type unchanged by the Java mapping may still be recognised by how it is used,
				// which can give a special Java type.
				if (newVarType == paramType)
				{
					kind = VariableKinds.Detect(paramType, paramName, lines, lineIndex);
					if (kind != VariableKind.None)
					{
						newVarType = VariableKinds.GetJavaType(kind);
					}
				}

				bool refObjWrapper = false;
				bool outObjWrapper = false;
				// The out keyword means a wrapper, except when the modifiers start with an Out
				// attribute.
				if (CodeText.IndexOfWholeWord(modifiers, Keywords.Out, 0, true) > -1 && !CodeText.MatchesAt(modifiers, 0, "[Out", false, false, true) && !CodeText.MatchesAt(modifiers, 0, "[System.Runtime.InteropServices.Out", false, false, true))
				{
					outObjWrapper = true;
					modifiers = CodeText.ReplaceWholeWord(modifiers, Keywords.Out, "", false, true);
					CodeText.CollapseSpaces(ref modifiers);
				}
				else if (CodeText.IndexOfWholeWord(modifiers, Keywords.Ref, 0, true) > -1)
				{
					// ref always means a wrapper; the keyword is removed and spacing collapsed.
					refObjWrapper = true;
					modifiers = CodeText.ReplaceWholeWord(modifiers, Keywords.Ref, "", false, true);
					CodeText.CollapseSpaces(ref modifiers);
				}

				// Attributes on a parameter are extracted and dropped with a note; the extracted
				// set is not used further.
				if (StringSearch.StartsWithChar(modifiers, '['))
				{
					AttributeSet parameterAttributes;
					String attributeText;
					ExtractAttributes(ref modifiers, out parameterAttributes, out attributeText);
					ConversionNotes.Add(NoteId.Attributes_DotNetToJava);
				}

				bool isParamsArray;
				// params is removed and the array is written as varargs.
				if (CodeText.IndexOfWholeWord(modifiers, Keywords.Params, 0, true) > -1)
				{
					modifiers = CodeText.ReplaceWholeWord(modifiers, Keywords.Params, "", false, true);
					isParamsArray = true;
				}
				else
				{
					isParamsArray = false;
				}

				String newParameter = "";
				// readonly parameters become final.
				if (isReadOnly)
				{
					newParameter = Keywords.Final + " ";
				}

				if (isParamsArray)
				{
					// For a jagged params array only the outer rank turns into "...": "int[][]"
					// gives "int[]...", and a one-rank array gives "int...".
					int lastRank = StringSearch.IndexOfOrdinal(arrayRank, "][");
					if (lastRank > -1)
					{
						newParameter = newParameter + newVarType + generics + arrayRank.Substring(lastRank + 1) + "... " + paramName;
					}
					else
					{
						newParameter = newParameter + newVarType + generics + "... " + paramName;
					}
				}
				else if (refObjWrapper | outObjWrapper)
				{
					// The wrapper type takes the full converted type as its argument. The
					// "name.<value field>" form is registered so that uses inside the body resolve
					// to the declared type.
					String varNameUsage;
					if (refObjWrapper)
					{
						refParameterNames.Add(paramName);
						newParameter = newParameter + (modifiers.Length > 0 ? modifiers + " " : "") + DotNetToJavaHelperClasses.RefObjectClassNamePackageQualified + "<" + newVarType + generics + arrayRank + "> " + paramName;
						varNameUsage = paramName + "." + DotNetToJavaHelperClasses.RefArgValueFieldName;
					}
					else
					{
						outParameterNames.Add(paramName);
						newParameter = newParameter + (modifiers.Length > 0 ? modifiers + " " : "") + HelperClassesCSharpToJava.OutObjectClassNamePackageQualified + "<" + newVarType + generics + arrayRank + "> " + paramName;
						varNameUsage = paramName + "." + HelperClassesCSharpToJava.OutArgValueFieldName;
					}
					LocalVariables.Current.Add(varNameUsage, generics, arrayRank, false, paramType, false, 0, false, VariableKind.None); // register usage
				}
				else
				{
					newParameter = newParameter + (modifiers.Length > 0 ? modifiers + " " : "") + newVarType + generics + arrayRank + " " + paramName;
				}

				// Registration may assign a different Java name, which then replaces the name in
				// the parameter text.
				if (registerParameters)
				{
					VariableInfo variable = LocalVariables.Current.Add(paramName, generics, arrayRank, false, paramType, false, 0, false, kind);
					if (variable != null && variable.JavaName.Length > 0)
					{
						// Any modifiers and the type stay; only the parameter name changes.
						newParameter = CodeText.ReplaceWholeWord(newParameter, paramName, variable.JavaName, false, true);
					}
				}

				// Parameters are joined with ", " in declaration order.
				if (i == 0)
				{
					ret = newParameter;
				}
				else
				{
					ret = ret + ", " + newParameter;
				}
			}
			return ret;
		}

		/// <summary>
		/// Single whole-word pair used both ways: ReplaceKeywords turns "base" into "super" and
		/// RestoreKeywords turns it back.
		/// </summary>
		private static readonly Dictionary<String, String> KeywordReplacements = new Dictionary<String, String>() { { "base", "super" } };
	}
}
