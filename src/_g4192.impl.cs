/*
 * Converts C# source text to Java text one line at a time. _g805 splits the source into a mutable
 * line list and walks it by index; its local ConvertLine classifies each line and runs a fixed
 * chain of rewrites, and the returned LineAction decides whether the loop appends the line to the
 * output. A _g4192 instance carries the block stack and current-method flags between lines, and
 * the static sharedState lets the two public entry points run nested passes on a copy of a
 * caller's state. Helpers may insert lines ahead of the cursor or mark them "ignore"; the loop
 * re-reads the count, so inserted lines are converted too.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Text;

internal sealed partial class _g4192
{
	/// <summary>
	/// Result of ConvertLine: Finish lets the loop run its import, annotation, comment and output
	/// steps for the line, NextLine moves on without writing anything more for it, and Abort makes
	/// _g805 return an empty string.
	/// </summary>
	private enum LineAction
	{
		Finish,
		NextLine,
		Abort
	}

	/// <summary>
	/// Converts a fragment, such as a single generated declaration, as a nested pass. A non-null
	/// state is copied through its copying property, so the pass works on the copy and not on the
	/// caller's instance; inExecutableCode only matters when state is null, because _g805 applies
	/// it only to a state it creates itself. The finally block clears sharedState even when _g805
	/// throws, so no later call picks up this copy.
	/// </summary>
	public static string Copyright_LorriVik_g4216(string code, bool inExecutableCode = true, _g4192 state = null, bool trackIndentation = false)
	{
		try
		{
			sharedState = state == null ? null : state.Copyright_LorriVik_g856;

			return _g805(code, true, trackIndentation, inExecutableCode, "");
		}
		finally
		{
			sharedState = null;
		}
	}

	/// <summary>
	/// Like the other entry point, but a state is required: with null the code comes back
	/// unchanged. The copy is forced into executable-code mode by setting _g4209, and indentation
	/// tracking is switched on, so the fragment is treated as statements inside a method body.
	/// </summary>
	public static string _g4217(string code, _g4192 state)
	{
		if (state == null)
		{
			return code;
		}

		try
		{
			sharedState = state.Copyright_LorriVik_g856;
			sharedState._g4209 = true;

			return _g805(code, true, true, true, "");
		}
		finally
		{
			sharedState = null;
		}
	}

	public static string _g805(string source, bool isNested, bool trackIndentation, bool inExecutableCode, string fileName)
	{
		// Read only by the profiling step after the loop, which logs the elapsed tick count for
		// the file.
		int startTime = Environment.TickCount;

		StringBuilder output = new StringBuilder();
		// Both flags drive the one-time stripping of a fixed indentation further down; that
		// stripping applies only to top-level passes.
		bool indentationRemoved = false;
		bool indentationCheckDone = false;

		// A nested pass with sharedState set reuses that instance, so its block stack and method
		// flags describe the caller's position; every other pass starts from a fresh state whose
		// _g4209 flag is taken from inExecutableCode.
		_g4192 state;
		if (isNested && sharedState != null)
		{
			state = sharedState;
		}
		else
		{
			state = new _g4192();
			state._g4209 = inExecutableCode;
		}

		// Used only by ConvertPreprocessorLine, which passes them together with a ref to the
		// current state to _g3940._g3954, so a directive can replace the state that the rest of
		// this loop uses.
		Stack<_g4192> stateStack = new Stack<_g4192>();
		Stack<_g4249> contextStack = new Stack<_g4249>();

		// Copied into a List because later steps insert lines, overwrite them and mark them
		// "ignore" while the loop runs over it.
		List<string> lines = new List<string>(Copyright_LorriVik_g3591.Copyright_LorriVik_g3616(source));

		// Global resets and the _g242 pass over all lines run only for a top-level file; a nested
		// pass skips them and so keeps the context its caller has built up.
		if (!isNested)
		{
			_g4249._g4050._g915(false, fileName);
			_g1023._g1024();
			_g1023._g105();
			_g1023.Copyright_LorriVik_g1026();
			_g242._g247(lines);
		}

		bool profiling = Copyright_LorriVik_g1371._g1387;

		// Starts at -1 because the index is advanced as the first step inside the try, so every
		// continue, and every line that throws, still moves on. The loop condition reads
		// lines.Count on each round, so lines inserted during a step are visited in turn.
		int lineIndex = -1;

		while (lineIndex < lines.Count - 1)
		{
			// When the App flag tested here is set, the pass stops and returns an empty string,
			// discarding all output built so far.
			if (App.Copyright_LorriVik_g46)
			{
				return "";
			}

			if (!isNested)
			{
				_g3009._g3023();
			}

			// Per-line values, reset on each round: the trailing comment and attributes are filled
			// inside ConvertLine and read after it when the line is written, and the flags request
			// extra output such as the brace after a case label or the pop at the end of a
			// do-while.
			string trailingComment = "";
			_g4114 attributes = new _g4114();
			string attributeRemainder = "";

			bool isFieldDeclaration = false;
			bool isStaticConstructor = false;
			bool isLocalFunction = false;
			bool endsDoWhileBlock = false;
			bool openBraceAfterCase = false;

			try
			{
				lineIndex++;
				int currentLineNumber = lineIndex;

				// Lines overwritten with exactly "ignore" by earlier steps (a merged ')' line, the
				// braces of using(null), a consumed catch filter, a merged thread-lambda line)
				// produce no output at all.
				string line = lines[lineIndex].TrimEnd('\r');
				if (line == "ignore")
				{
					continue;
				}

				if (!isNested)
				{
					_g83._g85 = line;
				}

				// A line holding only "static", followed by a line that is just "{", starts a
				// static block: every line from "static" through the closing line found by
				// _g477._g483 is appended unchanged and the index jumps to that closing line. If
				// either lookup fails, the line falls through to normal conversion.
				if (line.TrimStart() == "static")
				{
					int staticBraceIndex = _g3309._g3359(lines, lineIndex + 1, true);
					if (staticBraceIndex > -1 && lines[staticBraceIndex].TrimStart() == "{")
					{
						int staticBlockEnd = _g477._g483(lines, staticBraceIndex);
						if (staticBlockEnd > -1)
						{
							for (int i = lineIndex; i <= staticBlockEnd; i++)
							{
								output.Append("\r\n" + lines[i]);
							}

							lineIndex = staticBlockEnd;
							continue;
						}
					}
				}

				if (profiling)
				{
					Copyright_LorriVik_g1371._g1389(line, "MainPass.Execute", fileName, isNested);
				}

				// Records this line's indentation in the shared _g3615 value, which
				// ConvertObjectInitializers uses to indent the lines it inserts. Nested passes
				// record it only when trackIndentation is set, so a fragment leaves the value of
				// the surrounding line alone.
				if (!isNested | trackIndentation)
				{
					Copyright_LorriVik_g3591._g3615 = Copyright_LorriVik_g3591._g3612(line);
				}

				// Strips a fixed indentation, the count read from _g4249._g4050 times the length
				// of the unit _g3940._g3950, from lines that begin with that unit; a unit of
				// length 4 and a count of 2 remove 8 characters. The check ends for the rest of
				// the pass at the first non-blank, non-'#' line that lacks the unit and has no
				// leading brace, but only while no line has been stripped yet.
				if (!indentationCheckDone && !isNested && _g4249._g4050.Copyright_LorriVik_g3191 > 0 && line.Trim().Length > 0 && !Copyright_LorriVik_g3591._g3619(line, 0, '#', true))
				{
					if (_g937._g942(line, _g3940._g3950))
					{
						line = Copyright_LorriVik_g3591._g3668(line, _g4249._g4050.Copyright_LorriVik_g3191 * _g3940._g3950.Length);
						indentationRemoved = true;
					}
					else if (!indentationRemoved && !Copyright_LorriVik_g3591._g3619(line, 0, '{', true) && !Copyright_LorriVik_g3591._g3619(line, 0, '}', true))
					{
						indentationCheckDone = true;
					}
				}

				// Converts the captured line in place and says how the loop continues. It shares
				// line, state, attributes, trailingComment and the per-line flags with the loop
				// body, so what it leaves in them is what the tail of the iteration writes. The
				// early checks run in a fixed order: comments, preprocessor lines, blank lines,
				// fixed statements and extern aliases end the work before any rewrite touches the
				// text.
				LineAction ConvertLine()
				{
					if (Copyright_LorriVik_g3591._g3619(line, 0, _g319.Copyright_LorriVik_g321, true, true))
					{
						return LineAction.Finish;
					}

					if (Copyright_LorriVik_g3591._g3619(line, 0, '#', true))
					{
						// state goes by ref because the preprocessor handler may swap it, and
						// since this local function captures the loop's variable, the swap also
						// changes the state used for the lines after it. A skipped line, a removed
						// region marker, returns NextLine so nothing is written.
						ConvertPreprocessorLine(ref line, ref state, lines, lineIndex, stateStack, contextStack, out bool skipPreprocessorLine);

						return skipPreprocessorLine ? LineAction.NextLine : LineAction.Finish;
					}

					if (line.Trim().Length == 0)
					{
						return LineAction.Finish;
					}

					// A fixed statement is left as written: the method is put into executable-code
					// mode, a FixedBlock with the line's indentation is pushed so the brace
					// handling has an entry for it, and the NoEquivalentToFixedBlocks message is
					// added through _g3009._g3032.
					if (_g937._g942(_g937._g938(line), "fixed("))
					{
						state._g4209 = true;
						state.Copyright_LorriVik_g4206.Push(new _g4078(_g4077.FixedBlock, Copyright_LorriVik_g3591._g3612(line)));
						_g3009._g3032(Copyright_LorriVik_g441.NoEquivalentToFixedBlocks);
						return LineAction.Finish;
					}

					if (Copyright_LorriVik_g3591._g3619(line, 0, "extern alias", true, true))
					{
						_g3009._g3032(Copyright_LorriVik_g441.NoEquivalentToExternAlias);
						return LineAction.Finish;
					}

					_g1023.Copyright_LorriVik_g106();

					// The trailing comment is split off before any rewrite so no replacement can
					// alter it; the loop re-attaches it after the converted line.
					_g319._g328(ref line, out trailingComment);
					// Applies both alias maps filled by the using-directive branch: _g4207 holds
					// global aliases and _g4208 all others.
					_g1189._g1210(ref line, state._g4207);
					_g1189._g1210(ref line, state._g4208);

					// Plain using directives skip these three rewrites; a line starting with
					// "using " that contains '(' is a using statement and gets them.
					if (!Copyright_LorriVik_g3591._g3619(line, 0, "using ", true, true) || line.IndexOf('(') != -1)
					{
						_g2993._g3003(ref line, lines, lineIndex);

						_g2993._g3002(ref line);
						_g1007._g1015(ref line, false);
					}

					_g1189._g1203(ref line, lines, lineIndex, ref trailingComment);

					// Runs only outside executable code, that is on lines at type level.
					if (!state._g4209)
					{
						_g1294._g1314(ref line, out _);
					}

					// Interpolated and verbatim strings become plain literals and concatenations,
					// so the expressions of their holes are converted with the rest of the line.
					StringLiteralConverter.ConvertStrings(ref line);

					// Every "as" expression on the line is rewritten before the line is
					// classified; a temporary that ConvertAsOperator needs is inserted before the
					// statement at this point.
					ConvertAsOperator(ref line, output, lines, lineIndex, state);

					// A C# switch expression ("x switch" with its arms on the following lines)
					// becomes a Java arrow switch; the arm lines are rewritten in place.
					MainConversionMethods.DetectSwitchExpression(ref line, lines, lineIndex, out _);

					// A line that does not start with _g493._g538 but has it just before its last
					// parenthesized group, and that opens a brace block: when the first line after
					// the block's closing brace starts with ')', that text is appended to the
					// closing-brace line and its own line is set to "ignore".
					if (_g937._g944(line, ')'))
					{
						int openingParenIndex = Copyright_LorriVik_g366._g379(line, line.Length - 1);

						if (openingParenIndex > -1 && !Copyright_LorriVik_g3591._g3619(line, 0, _g493._g538, false, true) && Copyright_LorriVik_g3591._g3620(line, openingParenIndex - 1, _g493._g538, true, true) && _g477._g482(line, lines, lineIndex, out int openCurlyBraceIndex))
						{
							int closingCurlyBraceIndex = _g477._g483(lines, openCurlyBraceIndex);

							if (closingCurlyBraceIndex > -1 && closingCurlyBraceIndex < lines.Count - 1)
							{
								int j = _g3309._g3357(lines, closingCurlyBraceIndex + 1);

								if (j > -1)
								{
									string followingLine = lines[j].Trim();
									if (_g937.Copyright_LorriVik_g941(followingLine, ')'))
									{
										lines[j] = "ignore";
										lines[closingCurlyBraceIndex] = lines[closingCurlyBraceIndex].TrimEnd() + followingLine;
									}
								}
							}
						}
					}

					// Attribute lines. An assembly-level attribute goes to
					// _g1557.ConvertAssemblyAttribute with the deferred declarations, and when it
					// returns true the line is dropped; those declarations are appended at the end
					// of a top-level pass. Other attributes are parsed off into attributes and
					// attributeRemainder, and if nothing is left of the line it finishes as an
					// empty line.
					if (Copyright_LorriVik_g3591._g3619(line, 0, '[', true))
					{
						// _g83._g84 keeps the line as it was with its attributes; the tuple-switch
						// branch and the local-function output read it back later.
						_g83._g84 = line;

						if (_g1557.ConvertAssemblyAttribute(line, fileName, state.deferredDeclarations))
						{
							return LineAction.NextLine;
						}

						_g4089._g4100(ref line, out attributes, out attributeRemainder);

						// Attributes with no Java form end up in OtherAttributes; the Attributes
						// message is added and then _g3024 gets the output and _g3023 is called,
						// in that order.
						if (attributes.OtherAttributes.Length > 0)
						{
							_g3009._g3032(Copyright_LorriVik_g441.Attributes);
							_g3009._g3024(output);
							_g3009._g3023();
						}

						if (line.Trim().Length == 0)
						{
							return LineAction.Finish;
						}
					}
					else if (!isNested)
					{
						_g83._g84 = line;
					}

					_g1189._g1202(ref line);

					// Braces and the else, try, catch, finally, do, checked, unchecked and unsafe
					// lines are handled by ProcessBlockLine, which keeps the block stack in step.
					// skipBlockLine means nothing more is written for the line here; isBlockLine
					// means the line is written as ProcessBlockLine left it.
					ProcessBlockLine(ref line, state, out bool isBlockLine, out bool skipBlockLine, isNested, output, lines, lineIndex, ref currentLineNumber, ref trailingComment);

					if (skipBlockLine)
					{
						return LineAction.NextLine;
					}

					if (isBlockLine)
					{
						return LineAction.Finish;
					}

					// A lone ';' is kept in executable code and emptied at type level, where the
					// loop still writes an empty line for it.
					if (_g937._g944(line, ';') && line.Trim() == ";")
					{
						if (!state._g4209)
						{
							line = "";
						}

						return LineAction.Finish;
					}

					// These let the interface branch hand its result to the statement-kind switch
					// without classifying the line a second time.
					bool treatAsMethodHeader = false;
					bool treatAsAutomaticProperty = false;
					bool treatAsFieldDeclaration = false;

					// Inside an enum each line first goes to the enum converter; when it reports
					// the line done, nothing more is written, otherwise the line continues through
					// classification below.
					if (state.insideEnum)
					{
						state.enumConverter.ConvertMember(ref line, output, lines, lineIndex, attributes, ref trailingComment, out bool enumLineDone);
						if (enumLineDone)
						{
							return LineAction.NextLine;
						}
					}
					else if (_g4249._g4050._g3188 == _g404.InterfaceType && !state._g4209)
					{
						// Interface members at type level: fields, method headers and other
						// members are converted in this branch, and the three flags then fix the
						// statement kind so the classification switch below is skipped.
						line = line.TrimEnd();

						_g1213 memberKind = _g1215._g1227(line, _g477._g482(line, lines, lineIndex), "", out bool isTupleMember);

						if (memberKind == _g1213.FieldDeclaration)
						{
							if (isTupleMember)
							{
								_g3009._g3032(Copyright_LorriVik_g441.TupleField);
								return LineAction.Finish;
							}

							_g1189._g1198(ref line);
							Copyright_LorriVik_g816.ConvertFieldDeclaration(ref line, false, lines, lineIndex, new _g4114());

							treatAsFieldDeclaration = true;
						}
						else if (memberKind == _g1213.MethodHeader)
						{
							// An implicit operator is rewritten with _g319._g330 and flagged with
							// OperatorOverloadNotConverted; tuple-returning, ref-returning and
							// other excluded members below get the same treatment with their own
							// messages.
							if (line.Contains("implicit operator"))
							{
								line = _g319._g330(line);

								_g3009._g3032(Copyright_LorriVik_g441.OperatorOverloadNotConverted);
								return LineAction.Finish;
							}

							// When _g1215._g1248 finds nothing, _g493._g530 and a space go after
							// the indentation so ConvertMethodHeader sees a modifier; after the
							// call that same text is removed again, and a member that is neither
							// static nor private gets "default " instead.
							if (_g1215._g1248(line).Length == 0)
							{
								line = Copyright_LorriVik_g3591._g3612(line) + _g493._g530 + " " + line.TrimStart();
							}

							ConvertMethodHeader(ref line, state, output, lines, lineIndex, attributes, out _, out bool skipInterfaceMethod, out bool interfaceMethodDone);

							if (skipInterfaceMethod)
							{
								return LineAction.NextLine;
							}

							if (interfaceMethodDone)
							{
								return LineAction.Finish;
							}

							line = Copyright_LorriVik_g3591.Copyright_LorriVik_g3636(line, _g493._g530 + " ", "", false, true);

							if (Copyright_LorriVik_g3591._g3642(line, "static", 0, true) == -1 && Copyright_LorriVik_g3591._g3642(line, "private", 0, true) == -1)
							{
								line = Copyright_LorriVik_g3591._g3612(line) + "default " + line.TrimStart();
							}

							treatAsMethodHeader = true;
						}
						else
						{
							// Lines that _g1215._g1278 accepts are rewritten by _g319._g330 and
							// finished; the same check opens most member branches below.
							if (_g1215._g1278(line))
							{
								line = _g319._g330(line);
								return LineAction.Finish;
							}

							if (_g1215._g1235(line))
							{
								line = _g319._g330(line);

								_g3009._g3032(Copyright_LorriVik_g441.EventCannotBeConvertedToJava);
								return LineAction.Finish;
							}

							if (!_g1215._g1228(memberKind))
							{
								if (_g1215.Copyright_LorriVik_g1241(line))
								{
									_g3009._g3032(Copyright_LorriVik_g441.TupleReturningMethod);
									line = _g319._g330(line);

									return LineAction.Finish;
								}

								if (_g1215._g1242(line))
								{
									_g3009._g3032(Copyright_LorriVik_g441.RefReturnLocalOrMethodCall);
									line = _g319._g330(line);

									return LineAction.Finish;
								}

								// _g3208 and _g3172 on _g4249._g4050 bracket the declaration
								// conversion; the partial and abstract branches below call them in
								// the same order around ConvertMethodOrPropertyDeclaration.
								_g4249._g4050._g3208(line);

								string interfaceMemberName = _g1215._g1269(line);

								_g1189._g1193(ref line, out bool memberHandled);
								if (memberHandled)
								{
									return LineAction.Finish;
								}

								_g807.ConvertMethodOrPropertyDeclaration(ref line, interfaceMemberName, _g4249._g4050._g3195(), true, false, false, false, false, out _g4077 interfaceBlockType,
									output, lines, lineIndex, false, out isStaticConstructor,
									attributes, out _, false, out Copyright_LorriVik_g431 _, false, state);

								_g4249._g4050._g3172();

								// A property block returns NextLine, so nothing more is written
								// for the line by this loop.
								if (interfaceBlockType == _g4077.PropertyBlock)
								{
									return LineAction.NextLine;
								}

								// When _g4429._g4050._g3273 supplies a Java name, only the member
								// name followed by '(' is replaced, so other occurrences of the
								// name on the line stay.
								if (_g4429._g4050._g3273(out string interfaceJavaName))
								{
									line = Copyright_LorriVik_g3591.Copyright_LorriVik_g3636(line, interfaceMemberName + "(", interfaceJavaName + "(", false, true);
								}

								if (memberKind == _g1213.AutomaticProperty)
								{
									treatAsAutomaticProperty = true;
								}
								else
								{
									treatAsMethodHeader = true;
								}
							}
						}
					}

					// The interface branch may already have decided the kind; otherwise the line
					// is classified below.
					_g1213 statementKind;

					if (treatAsFieldDeclaration)
					{
						statementKind = _g1213.FieldDeclaration;
					}
					else if (treatAsMethodHeader)
					{
						statementKind = _g1213.MethodHeader;
					}
					else if (treatAsAutomaticProperty)
					{
						statementKind = _g1213.AutomaticProperty;
					}
					else
					{
						// Statements and unclassified lines: the thread, lambda and other rewrites
						// run before classification because they can insert lines or change the
						// text that _g1215._g1227 later classifies.
						line = line.TrimEnd();

						_g1422._g1544(ref line, lines, lineIndex);

						// May insert the anonymous thread subclass as new lines right after the
						// current one, which the loop then converts in turn.
						ConvertThreadCreation(ref line, lines, lineIndex);

						_g1422._g1543(ref line);

						_g1189._g1194(ref line);

						// Typed lambda parameter lists are converted before _g4165.ExtractLambdas;
						// the loop calls RestoreLambdas when the line is written.
						ConvertLambdaParameters(ref line, state, lines, lineIndex);

						_g4165.ExtractLambdas(ref line, lines, lineIndex, ref currentLineNumber, state, output);

						// In executable code, or when the line is now empty, the line is a
						// statement (Other) and only object initializers are expanded here;
						// otherwise it is classified as a type-level declaration and dispatched by
						// kind.
						if (state._g4209 || line.Trim().Length == 0)
						{
							statementKind = _g1213.Other;
							ConvertObjectInitializers(ref line, lines, ref currentLineNumber, output, state, isNested);
						}
						else
						{
							bool hasOpeningBrace = _g477._g482(line, lines, lineIndex);
							statementKind = _g1215._g1227(line, hasOpeningBrace, _g4249._g4050._g3195(), out bool isTupleField);

							// With the option on, an automatic property with no private accessor
							// goes to _g474._g475, which may change both the line and its kind
							// before the switch.
							if (statementKind == _g1213.AutomaticProperty && Options._g1573._g1583 && _g937._g947(line, "private set") == -1 && _g937._g947(line, "private get") == -1)
							{
								_g474._g475(ref line, ref statementKind, _g4249._g4050._g914);
							}

							switch (statementKind)
							{
								// A partial method definition loses "partial " and the
								// PartialMethods message is added before the usual member checks
								// and declaration conversion run.
								case _g1213.PartialMethodDefinition:
								{
									_g3009._g3032(Copyright_LorriVik_g441.PartialMethods);
									line = Copyright_LorriVik_g3591.Copyright_LorriVik_g3636(line, "partial ", "", false, true);

									if (_g1215.Copyright_LorriVik_g1241(line))
									{
										_g3009._g3032(Copyright_LorriVik_g441.TupleReturningMethod);
										line = _g319._g330(line);

										return LineAction.Finish;
									}

									if (_g1215._g1242(line))
									{
										_g3009._g3032(Copyright_LorriVik_g441.RefReturnLocalOrMethodCall);
										line = _g319._g330(line);

										return LineAction.Finish;
									}

									if (_g1215._g1278(line))
									{
										line = _g319._g330(line);

										return LineAction.Finish;
									}

									_g4249._g4050._g3208(line);

									string partialMethodName = _g1215._g1269(line);

									_g807.ConvertMethodOrPropertyDeclaration(ref line, partialMethodName, _g4249._g4050._g3195(), false, true, false, false, false, out _g4077 partialBlockType,
										output, lines, lineIndex, false, out isStaticConstructor,
										attributes, out _, _g4249._g4050._g4259, out Copyright_LorriVik_g431 _, false, state);

									_g4249._g4050._g3172();

									if (_g4429._g4050._g3273(out string partialJavaName))
									{
										line = Copyright_LorriVik_g3591.Copyright_LorriVik_g3636(line, partialMethodName + "(", partialJavaName + "(", false, true);
									}

									break;
								}

								// An abstract header follows the interface member path: excluded
								// forms are reported, then the declaration is converted and the
								// name renamed when a Java name is known.
								case _g1213.AbstractMethodHeader:
								{
									if (line.Contains("implicit operator"))
									{
										line = _g319._g330(line);

										_g3009._g3032(Copyright_LorriVik_g441.OperatorOverloadNotConverted);
										return LineAction.Finish;
									}

									if (_g1215.Copyright_LorriVik_g1241(line))
									{
										_g3009._g3032(Copyright_LorriVik_g441.TupleReturningMethod);
										line = _g319._g330(line);

										return LineAction.Finish;
									}

									if (_g1215._g1242(line))
									{
										_g3009._g3032(Copyright_LorriVik_g441.RefReturnLocalOrMethodCall);
										line = _g319._g330(line);

										return LineAction.Finish;
									}

									if (_g1215._g1278(line))
									{
										line = _g319._g330(line);

										return LineAction.Finish;
									}

									_g4249._g4050._g3208(line);

									string abstractMethodName = _g1215._g1269(line);

									_g807.ConvertMethodOrPropertyDeclaration(ref line, abstractMethodName, _g4249._g4050._g3195(), false, true, false, false, false, out _g4077 abstractBlockType,
										output, lines, lineIndex, false, out isStaticConstructor,
										attributes, out _, _g4249._g4050._g4259, out Copyright_LorriVik_g431 _, false, state);

									_g4249._g4050._g3172();

									if (abstractBlockType == _g4077.PropertyBlock)
									{
										return LineAction.NextLine;
									}

									if (_g4429._g4050._g3273(out string abstractJavaName))
									{
										line = Copyright_LorriVik_g3591.Copyright_LorriVik_g3636(line, abstractMethodName + "(", abstractJavaName + "(", false, true);
									}

									break;
								}

								// An automatic property is converted by
								// ConvertMethodOrPropertyDeclaration with the output, then _g3024
								// gets the output and NextLine keeps the loop from writing the
								// line again.
								case _g1213.AutomaticProperty:
								{
									if (_g1215._g1278(line))
									{
										line = _g319._g330(line);

										return LineAction.Finish;
									}

									string propertyName = _g1215._g1269(line);

									_g807.ConvertMethodOrPropertyDeclaration(ref line, propertyName, _g4249._g4050._g3195(), false, false, true, false, false, out _g4077 _,
										output, lines, lineIndex, false, out isStaticConstructor,
										attributes, out _, _g4249._g4050._g4259, out Copyright_LorriVik_g431 _, false, state);

									_g3009._g3024(output);
									return LineAction.NextLine;
								}

								// An extern declaration becomes a native method: _g493._g509 is
								// replaced by "native" and "native static" reordered to "static
								// native". Pending ref and out names request the RefObject and
								// OutObject helpers. With a DllImport library the line is written
								// here, followed by what _g2807._g2855 appends with
								// apiDeclarationHelpers; that set is cleared when a class or
								// struct closes.
								case _g1213.APIDeclaration:
								{
									if (_g1215._g1278(line))
									{
										line = _g319._g330(line);

										return LineAction.Finish;
									}

									string apiMethodName = _g1215._g1269(line);

									_g807.ConvertMethodOrPropertyDeclaration(ref line, apiMethodName, _g4249._g4050._g3195(), false, false, false, true, false, out _g4077 _,
										output, lines, lineIndex, false, out isStaticConstructor,
										attributes, out _, _g4249._g4050._g4259, out Copyright_LorriVik_g431 _, false, state);

									if (state.Copyright_LorriVik_g4211.Count > 0)
									{
										Copyright_LorriVik_g4151._g4158(_g4150.RefObject);
									}
									if (state._g4212.Count > 0)
									{
										Copyright_LorriVik_g4151._g4158(_g4150.OutObject);
									}

									line = Copyright_LorriVik_g3591.Copyright_LorriVik_g3636(line, _g493._g509, "native", false, true);
									line = Copyright_LorriVik_g3591.Copyright_LorriVik_g3636(line, "native static", "static native", false, true);

									// A private declaration is passed as such to _g2747._g2795,
									// which decides whether the method gets a Java name; only the
									// name followed by '(' is replaced.
									bool isPrivateApi = Copyright_LorriVik_g3591._g3642(line, "private", 0, true) > -1;

									if (_g2747._g2795(apiMethodName, isPrivateApi, out string apiJavaName))
									{
										line = Copyright_LorriVik_g3591.Copyright_LorriVik_g3636(line, apiMethodName + "(", apiJavaName + "(", false, true);
									}

									if (attributes.DllImportLibrary.Length > 0)
									{
										_g3009._g3024(output);

										_g4089._g4104(ref line);

										output.Append("\r\n" + line);

										_g2807._g2855(line, attributes.DllImportLibrary, state.apiDeclarationHelpers, output);

										return LineAction.NextLine;
									}

									break;
								}

								// A delegate becomes a functional interface appended to the
								// output, and the line itself is not written. A null result from
								// MainPassRegistrations.Delegate finishes the line unchanged. When
								// _g424 exceeds _g425 on the result, the
								// DelegateDefaultParameterValue message goes to the output.
								case _g1213.DelegateDeclaration:
								{
									if (_g1215._g1278(line))
									{
										line = _g319._g330(line);

										return LineAction.Finish;
									}

									string delegateName = _g1215._g1257(line);
									string delegateTypeParameters = _g1215._g1258(line);

									_g4043 delegateInfo = MainPassRegistrations.Delegate(line, delegateName, delegateTypeParameters, lines, lineIndex);
									if (delegateInfo == null)
									{
										return LineAction.Finish;
									}

									if (delegateInfo._g424 > delegateInfo._g425)
									{
										_g3009._g3033(output, Copyright_LorriVik_g441.DelegateDefaultParameterValue);
									}

									// The _g1248 result, or _g493._g529 when it is empty, is
									// mapped through GetDelegateReturnType before
									// AppendFunctionalInterface receives it.
									string delegateReturnType = _g1215._g1248(line);
									if (delegateReturnType.Length == 0)
									{
										delegateReturnType = _g493._g529;
									}

									_g1557.AppendFunctionalInterface(delegateName, output, Copyright_LorriVik_g3591._g3612(line), GetDelegateReturnType(delegateReturnType), delegateInfo._g4047, delegateInfo._g4044);
									return LineAction.NextLine;
								}

								// Implicit operators, tuple returns and ref returns are not
								// converted: _g477._g480 gets the line and its following lines,
								// except that a ref return with no brace body is rewritten by
								// _g319._g330 alone.
								case _g1213.MethodHeader:
								{
									if (line.Contains("implicit operator"))
									{
										_g477._g480(ref line, lines, lineIndex);

										_g3009._g3032(Copyright_LorriVik_g441.OperatorOverloadNotConverted);
										return LineAction.Finish;
									}

									if (_g1215.Copyright_LorriVik_g1241(line))
									{
										_g477._g480(ref line, lines, lineIndex);

										_g3009._g3032(Copyright_LorriVik_g441.TupleReturningMethod);
										return LineAction.Finish;
									}

									if (_g1215._g1242(line))
									{
										if (hasOpeningBrace)
										{
											_g477._g480(ref line, lines, lineIndex);
										}
										else
										{
											line = _g319._g330(line);
										}

										_g3009._g3032(Copyright_LorriVik_g441.RefReturnLocalOrMethodCall);
										return LineAction.Finish;
									}

									// The out flags of ConvertMethodHeader choose the outcome:
									// skipMethodLine drops the line, methodLineDone writes it as
									// it stands, and neither lets the rest of the rewrite chain
									// run.
									ConvertMethodHeader(ref line, state, output, lines, lineIndex, attributes, out isStaticConstructor, out bool skipMethodLine, out bool methodLineDone);

									if (skipMethodLine)
									{
										return LineAction.NextLine;
									}

									if (methodLineDone)
									{
										return LineAction.Finish;
									}

									break;
								}

								// A class header registers the class before its body: a ClassBlock
								// with the line's indentation is pushed, the class goes to
								// _g4249._g4050 with its type parameters, constraints, base and
								// interfaces, and _g1007 records the type names.
								case _g1213.ClassHeader:
								{
									state.typeDeclarationEncountered = true;

									_g1023._g105();

									if (_g1215._g1278(line))
									{
										_g477._g480(ref line, lines, lineIndex);
										return LineAction.Finish;
									}

									string className = _g1215._g1253(line);

									_g1215._g1217(line, className);

									_g1215._g1287(line, out List<string> classTypeParameters, out Dictionary<string, List<string>> classConstraints);

									bool isStaticClass = Copyright_LorriVik_g3591._g3642(line, _g493._g422, 0, true) > -1;

									_g2807._g2817(className);

									int classTypeParameterCount = classTypeParameters != null ? classTypeParameters.Count : 0;

									Copyright_LorriVik_g811.ConvertClassHeader(className, classTypeParameterCount, ref line, out string baseClass, out int _, out bool classHasImplementsClause, out bool classFlag, out List<string> classInterfaces);

									// A [Serializable] class implements java.io.Serializable,
									// added after a comma when an implements clause already exists
									// and after _g493._g518 otherwise.
									if (attributes.IsSerializable)
									{
										if (classHasImplementsClause)
										{
											line += ", java.io.Serializable";
										}
										else
										{
											line = line + " " + _g493._g518 + " java.io.Serializable";
										}
									}

									state.Copyright_LorriVik_g4206.Push(new _g4078(_g4077.ClassBlock, Copyright_LorriVik_g3591._g3612(line)));

									string enclosingName = _g4249._g4050._g3204;
									// Nested classes are registered under their enclosing name:
									// "Inner" inside "Outer" becomes "Outer.Inner".
									string qualifiedClassName = enclosingName.Length == 0 ? className : enclosingName + "." + className;

									HashSet<_g435> inheritedMembers = new HashSet<_g435>();

									_g4429._g4050._g3249(qualifiedClassName, classTypeParameterCount, inheritedMembers);

									_g3309._g3345(baseClass, out string baseClassName, out string baseClassTypeArguments);

									_g4249._g4050._g4258(className, classTypeParameters, classConstraints, _g404.ClassType, classTypeParameterCount, false, isStaticClass,
										classFlag, classInterfaces, inheritedMembers);

									_g4249._g4050._g918(baseClassName, baseClassTypeArguments);
									_g4249._g4050._g927(baseClassName, Copyright_LorriVik_g2716._g2725(baseClassTypeArguments));
									_g4249._g4050._g925(classInterfaces);

									_g1007._g1019(className, Copyright_LorriVik_g2716._g2717(classTypeParameters));

									if (baseClassName.Length > 0)
									{
										_g1007._g1019(baseClassName, baseClassTypeArguments);
									}

									if (classInterfaces != null)
									{
										_g1007.Copyright_LorriVik_g1021(classInterfaces);
									}

									if (_g2747._g2788(className, out string classJavaName))
									{
										line = Copyright_LorriVik_g3591.Copyright_LorriVik_g3636(line, className, classJavaName, false, true);
									}
									break;
								}

								// Structs are converted like classes, but the
								// NoUserDefinedValueTypes message is added, they have no base
								// class, and they are registered as DotNetStructType with an empty
								// set of inherited members.
								case _g1213.StructureHeader:
								{
									state.typeDeclarationEncountered = true;

									_g1023._g105();

									if (_g1215._g1278(line))
									{
										_g477._g480(ref line, lines, lineIndex);
										return LineAction.Finish;
									}

									string structName = _g1215._g1254(line);

									_g1215._g1217(line, structName);

									_g2807._g2817(structName);

									_g1215._g1287(line, out List<string> structTypeParameters, out Dictionary<string, List<string>> structConstraints);

									_g3009._g3032(Copyright_LorriVik_g441.NoUserDefinedValueTypes);

									int structTypeParameterCount = structTypeParameters != null ? structTypeParameters.Count : 0;

									Copyright_LorriVik_g811.ConvertStructHeader(structName, structTypeParameterCount, ref line, out bool structHasImplementsClause, out List<string> structInterfaces);

									if (attributes.IsSerializable)
									{
										if (structHasImplementsClause)
										{
											line += ", java.io.Serializable";
										}
										else
										{
											line = line + " " + _g493._g518 + " java.io.Serializable";
										}
									}

									state.Copyright_LorriVik_g4206.Push(new _g4078(_g4077.StructBlock, Copyright_LorriVik_g3591._g3612(line)));

									_g4249._g4050._g4258(structName, structTypeParameters, structConstraints, _g404.DotNetStructType, structTypeParameterCount, true, false,
										true, structInterfaces, new HashSet<_g435>());

									_g4249._g4050._g925(structInterfaces);

									if (_g2747._g2788(structName, out string structJavaName))
									{
										line = Copyright_LorriVik_g3591.Copyright_LorriVik_g3636(line, structName, structJavaName, false, true);
									}
									break;
								}

								// An interface header registers the interface with a
								// type-parameter count of 0 and no interface list, and pushes an
								// InterfaceBlock so the interface member branch above handles its
								// body.
								case _g1213.InterfaceHeader:
								{
									state.typeDeclarationEncountered = true;

									if (_g1215._g1278(line))
									{
										_g477._g480(ref line, lines, lineIndex);
										return LineAction.Finish;
									}

									_g1215._g1287(line, out List<string> interfaceTypeParameters, out Dictionary<string, List<string>> interfaceConstraints);

									string interfaceName = _g1215._g1255(line);

									_g2807._g2817(interfaceName);

									int interfaceTypeParameterCount = interfaceTypeParameters != null ? interfaceTypeParameters.Count : 0;

									Copyright_LorriVik_g811.ConvertInterfaceHeader(interfaceName, interfaceTypeParameterCount, ref line, out List<string> _);

									_g4249._g4050._g4258(interfaceName, interfaceTypeParameters, interfaceConstraints, _g404.InterfaceType, 0, false, false,
										true, null, new HashSet<_g435>());

									state.Copyright_LorriVik_g4206.Push(new _g4078(_g4077.InterfaceBlock, Copyright_LorriVik_g3591._g3612(line)));

									if (_g2747._g2788(interfaceName, out string interfaceJavaTypeName))
									{
										line = Copyright_LorriVik_g3591.Copyright_LorriVik_g3636(line, interfaceName, interfaceJavaTypeName, false, true);
									}
									break;
								}

								// Records are not converted: with a brace body _g477._g480 gets
								// the whole block, otherwise the single line goes through
								// _g319._g330.
								case _g1213.RecordHeader:
								{
									_g3009._g3032(Copyright_LorriVik_g441.RecordsNotConverted);

									if (hasOpeningBrace)
									{
										_g477._g480(ref line, lines, lineIndex);
										return LineAction.Finish;
									}

									line = _g319._g330(line);
									return LineAction.Finish;
								}

								// insideEnum routes the following lines to the enum converter
								// until a closing brace reports closedEnum in ProcessBlockLine.
								case _g1213.EnumHeader:
								{
									state.insideEnum = true;
									state.typeDeclarationEncountered = true;
									state.enumConverter.StartEnum(ref line, state, attributes);
									break;
								}

								// An event declaration becomes a field of the event helper class
								// in ConvertEventDeclaration, and the line always finishes there.
								case _g1213.EventDeclaration:
								{
									_g1189._g1192(ref line, lines, lineIndex);

									if (_g1215._g1278(line))
									{
										line = _g319._g330(line);
										return LineAction.Finish;
									}

									ConvertEventDeclaration(ref line);
									return LineAction.Finish;
								}

								case _g1213.ExplicitEventHeader:
								{
									_g3009._g3032(Copyright_LorriVik_g441.EventCannotBeConvertedToJava);

									_g477._g480(ref line, lines, lineIndex);
									return LineAction.Finish;
								}

								case _g1213.FieldDeclaration:
								{
									if (_g1215._g1278(line))
									{
										line = _g319._g330(line);
										return LineAction.Finish;
									}

									// A fixed-size buffer is a field containing the word "fixed"
									// whose text, without trailing ';' and spaces, ends with ']';
									// it is flagged and kept as written.
									if (Copyright_LorriVik_g3591._g3642(line, "fixed", 0, true) > -1 && _g937._g944(line.TrimEnd(';', ' '), ']'))
									{
										_g3009._g3032(Copyright_LorriVik_g441.FixedSizeBuffers);
										return LineAction.Finish;
									}

									if (isTupleField)
									{
										_g3009._g3032(Copyright_LorriVik_g441.TupleField);
										return LineAction.Finish;
									}

									_g1189._g1204(ref line, out bool _);

									isFieldDeclaration = true;

									Copyright_LorriVik_g816.ConvertFieldDeclaration(ref line, false, lines, lineIndex, attributes);
									break;
								}

								case _g1213.UsingDirective:
								{
									// Alias directives fill the alias maps, global ones into
									// _g4207 and the rest into _g4208. using static lines and
									// System or Microsoft namespaces write nothing. A directive
									// that _g4095 turned into a comment is written but not
									// recorded; any other is both written here and recorded in
									// importStatements, which follows later package lines.
									_g4089._g4095(ref line, out bool isUsingStaticDirective, out string importedNamespaceOrType, out string aliasIdentifier, out bool isGlobalAlias);

									if (aliasIdentifier.Length > 0)
									{
										if (isGlobalAlias)
										{
											// The first alias with a name wins; later duplicates
											// are skipped instead of making Add throw.
											if (!state._g4207.ContainsKey(aliasIdentifier))
											{
												state._g4207.Add(aliasIdentifier, importedNamespaceOrType);
											}
										}
										else
										{
											if (!state._g4208.ContainsKey(aliasIdentifier))
											{
												state._g4208.Add(aliasIdentifier, importedNamespaceOrType);
											}
										}
									}

									if (isUsingStaticDirective)
									{
										return LineAction.NextLine;
									}

									// "System.Text" or "Microsoft.Win32" are dropped, but
									// "SystemX" is not, since only exact "System" or a "System."
									// or "Microsoft." prefix matches.
									if (importedNamespaceOrType == "System" || _g937._g942(importedNamespaceOrType, "System.") || _g937._g942(importedNamespaceOrType, "Microsoft."))
									{
										return LineAction.NextLine;
									}

									if (Copyright_LorriVik_g3591._g3619(line, 0, _g319.Copyright_LorriVik_g321, true, true))
									{
										return LineAction.Finish;
									}

									state.importStatements.Add(line.TrimStart());
									return LineAction.Finish;
								}

								case _g1213.NamespaceStatement:
								{
									// Enters the namespace on _g4249._g4050 and pushes a
									// NamespaceBlock, whose '{' line ProcessBlockLine then drops.
									// Before any type has been declared, the name goes onto
									// namespaceNames and the package line is built at the end of
									// the pass. After a type, a package line and imports are
									// written here, unless the first line inside the body starts
									// with a _g493 keyword followed by a space.
									string namespaceName = _g1215._g1268(line);

									_g4249._g4050._g3192(namespaceName);

									if (Options._g2868.Copyright_LorriVik_g2886)
									{
										_g2747.Copyright_LorriVik_g2756(_g4249._g4050.Copyright_LorriVik_g3201);
									}

									if (state.typeDeclarationEncountered)
									{
										int namespaceBraceIndex = _g3309._g3359(lines, lineIndex + 1, true);
										if (namespaceBraceIndex > -1 && Copyright_LorriVik_g3591._g3619(lines[namespaceBraceIndex], 0, '{', true))
										{
											int firstMemberIndex = _g3309._g3359(lines, namespaceBraceIndex + 1, true);
											if (firstMemberIndex > -1 && !Copyright_LorriVik_g3591._g3619(lines[firstMemberIndex], 0, _g493.Copyright_LorriVik_g521 + " ", true, true))
											{
												// Ensures a line break before the package line
												// without adding one when the output already ends
												// with one.
												if (!_g937._g945(output.ToString(), "\r\n"))
												{
													output.Append("\r\n");
												}

												// In this situation the
												// FollowingPackageShouldBeSavedToSeparateFile
												// message is added when _g83._g87 is set and the
												// option allows it.
												if (_g83._g87 && Options._g2868._g2882)
												{
													_g3009._g3032(Copyright_LorriVik_g441.FollowingPackageShouldBeSavedToSeparateFile);
													_g3009._g3024(output);
												}

												output.Append("\r\npackage " + _g4249._g4050.Copyright_LorriVik_g3201 + ";\r\n");

												AppendParentPackageImports(output);
												AppendImportStatements(output, state);
											}
										}
									}
									else
									{
										AppendParentPackageImports(output);
										state.namespaceNames.Push(namespaceName);
									}

									state.Copyright_LorriVik_g4206.Push(new _g4078(_g4077.NamespaceBlock, Copyright_LorriVik_g3591._g3612(line)));

									return LineAction.NextLine;
								}
							}
						}
					}

					// Each sizeof(...) is handed with its argument and _g3679._g3742's result for
					// that argument to _g2807._g2822, which may rewrite it; the search resumes one
					// past the last match. Any sizeof still present afterwards adds
					// NoEquivalentToSizeOf.
					if (statementKind == _g1213.Other || statementKind == _g1213.FieldDeclaration)
					{
						_g1189.Copyright_LorriVik_g1196(ref line);

						int lastSizeofIndex = -1;
						while ((lastSizeofIndex = Copyright_LorriVik_g3591._g3642(line, "sizeof(", lastSizeofIndex + 1, true)) > -1)
						{
							if (App.Copyright_LorriVik_g46)
							{
								return LineAction.Abort;
							}

							int sizeofOpeningParenIndex = line.IndexOf('(', lastSizeofIndex);
							int sizeofClosingParenIndex = Copyright_LorriVik_g366._g374(line, sizeofOpeningParenIndex);

							string sizeofArgument = Copyright_LorriVik_g366._g372(line, sizeofOpeningParenIndex, sizeofClosingParenIndex);

							_g2807._g2822(ref line, sizeofArgument, _g3679._g3742(sizeofArgument), lastSizeofIndex, sizeofClosingParenIndex);
						}

						if (Copyright_LorriVik_g3591._g3642(line, "sizeof", 0, true) > -1)
						{
							_g3009._g3032(Copyright_LorriVik_g441.NoEquivalentToSizeOf);
						}

						_g1422._g1445(ref line);
					}

					if (statementKind == _g1213.Other)
					{
						_g1189._g1207(ref line);

						// A with expression, written "with {" or "with{", adds WithExpressions and
						// the line is rewritten by _g319._g330.
						if (Copyright_LorriVik_g3591._g3642(line, "with {", 0, true) > -1 || Copyright_LorriVik_g3591._g3642(line, "with{", 0, true) > -1)
						{
							_g3009._g3032(Copyright_LorriVik_g441.WithExpressions);
							line = _g319._g330(line);

							return LineAction.Finish;
						}

						bool isTupleDeclaration = false;
						bool isLocalDeclaration;
						// Only in executable code can a line be a local declaration; _g3309 also
						// reports tuple declarations, which add TupleVariable and are left as
						// written.
						if (state._g4209 && _g3309.Copyright_LorriVik_g3376(line, out isTupleDeclaration))
						{
							isLocalDeclaration = true;
						}
						else
						{
							isLocalDeclaration = false;
						}

						_g4429._g4050._g717(ref line, isLocalDeclaration);

						_g1189._g1204(ref line, out bool _);

						if (isLocalDeclaration)
						{
							isFieldDeclaration = true;

							if (isTupleDeclaration)
							{
								_g3009._g3032(Copyright_LorriVik_g441.TupleVariable);
								return LineAction.Finish;
							}

							Copyright_LorriVik_g816.ConvertLocalDeclaration(ref line, lines, lineIndex, state.Copyright_LorriVik_g4206.Count);
						}
						else if (_g1294._g1309(line))
						{
							state._g4209 = true;

							_g477._g492(ref line, lines, lineIndex);

							state.Copyright_LorriVik_g4206.Push(new _g4078(_g4077.IfBlock, Copyright_LorriVik_g3591._g3612(line)));
						}
						else if (_g1294._g1310(line))
						{
							state._g4209 = true;

							state.Copyright_LorriVik_g4206.Push(new _g4078(_g4077.ElseIfBlock, Copyright_LorriVik_g3591._g3612(line)));
						}
						else if (_g1294._g1312(line))
						{
							// The loop variable is registered one level deeper than the current
							// stack depth before ConvertForLoop rewrites the header.
							state._g4209 = true;

							_g477._g492(ref line, lines, lineIndex);

							RegisterForLoopVariable(ref line, state.Copyright_LorriVik_g4206.Count);

							_g4037.ConvertForLoop(ref line, lines, lineIndex);

							_g4078 forBlock = new _g4078(_g4077.ForBlock, Copyright_LorriVik_g3591._g3612(line));
							state.Copyright_LorriVik_g4206.Push(forBlock);
						}
						else if (_g1215._g1279(line, out bool forEachStmtContainsAwait))
						{
							// "await foreach" loses "await " while it is converted, adds
							// NoEquivalentToAwait, and gets "await " put back after the
							// indentation. ConvertForEachHeader runs before the ForEachBlock is
							// pushed, so it receives the depth outside the loop and adds one
							// itself.
							state._g4209 = true;

							if (forEachStmtContainsAwait)
							{
								line = Copyright_LorriVik_g3591.Copyright_LorriVik_g3636(line, "await ", "", false, true);

								_g3009._g3032(Copyright_LorriVik_g441.NoEquivalentToAwait);
							}

							_g477._g492(ref line, lines, lineIndex);

							_g4078 forEachBlock = new _g4078(_g4077.ForEachBlock, Copyright_LorriVik_g3591._g3612(line));

							ConvertForEachHeader(ref line, lines, lineIndex, state.Copyright_LorriVik_g4206.Count);

							state.Copyright_LorriVik_g4206.Push(forEachBlock);

							if (forEachStmtContainsAwait)
							{
								line = Copyright_LorriVik_g3591._g3612(line) + "await " + line.TrimStart();
							}
						}
						else if (_g1294.Copyright_LorriVik_g1311(line, out bool isWhileHeader, out bool isDoWhileEnd))
						{
							state._g4209 = true;

							if (isWhileHeader)
							{
								// A while with an empty body gets a line holding just ';',
								// indented one unit deeper, inserted after it and loses its own
								// trailing ';', so the empty statement becomes a separate line.
								if (_g1294.HasEmptyBody(line))
								{
									lines.Insert(lineIndex + 1, Copyright_LorriVik_g3591._g3612(line) + _g3940._g3950 + ";");
									line = line.TrimEnd(';');
								}

								_g477._g492(ref line, lines, lineIndex);

								state.Copyright_LorriVik_g4206.Push(new _g4078(_g4077.WhileBlock, Copyright_LorriVik_g3591._g3612(line)));

								_g4037.ConvertMoveNextCondition(ref line, lines, lineIndex);
							}
							else if (isDoWhileEnd && state.Copyright_LorriVik_g4206.Count > 0 && state.Copyright_LorriVik_g4206.Peek()._g4082 == _g4077.DoWhileBlock)
							{
								endsDoWhileBlock = true;
							}
						}
						else if (Copyright_LorriVik_g3591._g3619(line, 0, _g493._g533, true, true))
						{
							// In a method with recorded return info, _g4268.TryApply may rewrite
							// the returned expression; the statement is then rebuilt from the
							// indentation, the keyword, the expression and a ';'.
							if (state.currentMethodReturnInfo != null)
							{
								int returnKeywordIndex = _g937._g947(line, _g493._g533);
								if (returnKeywordIndex > -1)
								{
									string returnExpression = line.Substring(returnKeywordIndex + _g493._g533.Length).TrimStart().TrimEnd(';', ' ');

									if (state.currentMethodReturnInfo.TryApply(ref returnExpression, "", false, false))
									{
										line = Copyright_LorriVik_g3591._g3612(line) + _g493._g533 + " " + returnExpression + ";";
									}
								}
							}
						}
						else if (Copyright_LorriVik_g3591._g3619(line, 0, _g493._g499, true, true))
						{
							// ConvertCatchClause rewrites the header and may consume a filter on
							// the next line before the CatchBlock is pushed.
							ConvertCatchClause(ref line, state, lines, lineIndex);

							state.Copyright_LorriVik_g4206.Push(new _g4078(_g4077.CatchBlock, Copyright_LorriVik_g3591._g3612(line)));
						}
						else if (Copyright_LorriVik_g3591._g3619(line, 0, _g493._g498, true, true))
						{
							state._g4209 = true;

							// Arrow-form case labels lose a qualifier that _g1399._g128 accepts:
							// "case Color.Red ->" becomes "case Red ->" when "Color" is accepted.
							// Other labels get "when" replaced by "&&" and go to the top block's
							// _g4087, which may write the line itself.
							if (Copyright_LorriVik_g3591._g3640(line, "->", 0, true) > -1)
							{
								string caseExprOrPattern = _g2734._g2744(line.TrimStart().Substring(_g493._g498.Length).TrimStart(), 0);

								if (caseExprOrPattern.Length > 0)
								{
									int lastDotIndex = caseExprOrPattern.LastIndexOf('.');

									if (lastDotIndex > -1)
									{
										string caseQualifier = caseExprOrPattern.Substring(0, lastDotIndex);

										if (_g1399._g128(caseQualifier))
										{
											line = Copyright_LorriVik_g3591.Copyright_LorriVik_g3636(line, caseQualifier + ".", "", true, true);
										}
									}
								}
							}
							else
							{
								line = Copyright_LorriVik_g3591.Copyright_LorriVik_g3636(line, "when", "&&", false, true);

								_g1215._g1223(line, out bool _, out bool whenClauseContainsConstantPatternMatch);

								// A when clause holding a constant pattern adds
								// CasePositionalPattern and skips the _g2807._g2820 rewrite.
								if (whenClauseContainsConstantPatternMatch)
								{
									_g3009._g3032(Copyright_LorriVik_g441.CasePositionalPattern);
								}

								if (!whenClauseContainsConstantPatternMatch)
								{
									_g2807._g2820(ref line);
								}

								state.Copyright_LorriVik_g4206.Peek()._g4087(ref line, output, lines, lineIndex, ref openBraceAfterCase, out bool caseHandled);

								if (caseHandled)
								{
									return LineAction.Finish;
								}
							}
						}
						else if (Copyright_LorriVik_g3591._g3619(line, 0, _g493._g538, true, true))
						{
							state._g4209 = true;

							int switchParenIndex = line.IndexOf('(');
							string switchExpression = Copyright_LorriVik_g366._g372(line, switchParenIndex);

							// A switch on several comma-separated values adds
							// SwitchOnTuplePattern; the line is rebuilt by _g319._g330 from the
							// attributed line kept in _g83._g84, and _g477 gets the following
							// lines.
							if (Copyright_LorriVik_g3591._g3637(switchExpression, ',', false).Length > 1)
							{
								_g3009._g3032(Copyright_LorriVik_g441.SwitchOnTuplePattern);
								line = _g319._g330(_g83._g84);

								_g477.Copyright_LorriVik_g481(lines, lineIndex);

								return LineAction.Finish;
							}

							// Otherwise a SwitchBlock is pushed first, so _g4088 can record on it
							// how the header was converted before any case line looks at it.
							_g4078 switchBlock = new _g4078(_g4077.SwitchBlock, Copyright_LorriVik_g3591._g3612(line));

							state.Copyright_LorriVik_g4206.Push(switchBlock);

							switchBlock._g4088(ref line, switchExpression, lines, lineIndex, ref currentLineNumber, out bool switchHandled);
							if (switchHandled)
							{
								return LineAction.Finish;
							}
						}
						else if (_g937._g938(line) == _g493._g503 + ":")
						{
							// A "default:" label goes to the top block, which may write the line
							// itself and may set openBraceAfterCase.
							state._g4209 = true;

							state.Copyright_LorriVik_g4206.Peek().ConvertDefaultLabel(ref line, output, ref openBraceAfterCase, out bool defaultHandled);
							if (defaultHandled)
							{
								return LineAction.Finish;
							}
						}
						else if (_g937._g938(line) == "break;" && state.Copyright_LorriVik_g4206.FirstOrDefault(block => block._g4082 >= _g4077.ForBlock && block._g4082 <= _g4077.SwitchBlock)?.IsStringSwitch == true)
						{
							// A break that ends a case of a switch rewritten as if/else is dropped.
							return LineAction.NextLine;
						}
						else if (Copyright_LorriVik_g3591._g3619(line, 0, "lock", true, true))
						{
							// lock becomes synchronized and a LockBlock is pushed so its braces
							// pair with it.
							state._g4209 = true;

							_g477._g492(ref line, lines, lineIndex);

							line = Copyright_LorriVik_g3591.Copyright_LorriVik_g3636(line, "lock", "synchronized", false, true);

							_g4078 lockBlock = new _g4078(_g4077.LockBlock, Copyright_LorriVik_g3591._g3612(line));

							state.Copyright_LorriVik_g4206.Push(lockBlock);
						}
						else if (Copyright_LorriVik_g3591._g3619(line, 0, _g493._g544, true, true))
						{
							// A using statement becomes try-with-resources. "using(null)" writes
							// nothing and, when it has a body, both of its braces are set to
							// "ignore". Otherwise ConvertUsingStatement builds the header, which
							// is written here and pushed as a UsingBlock, so the later rewrite
							// steps never see it.
							state._g4209 = true;

							_g1189.Copyright_LorriVik_g1201(ref line, lines, lineIndex);

							_g477._g492(ref line, lines, lineIndex);

							bool usingHasOpeningBrace = _g477._g482(line, lines, lineIndex);

							if (_g937._g938(line) == "using(null)")
							{
								if (usingHasOpeningBrace)
								{
									int usingBraceIndex = _g3309._g3359(lines, lineIndex + 1, true);
									int usingClosingBraceIndex = _g477._g483(lines, usingBraceIndex);
									if (usingClosingBraceIndex > -1)
									{
										lines[usingBraceIndex] = "ignore";
										lines[usingClosingBraceIndex] = "ignore";
									}
								}
								return LineAction.NextLine;
							}

							ConvertUsingStatement(ref line, out string _, out string _);

							_g4078 usingBlock = new _g4078(_g4077.UsingBlock, Copyright_LorriVik_g3591._g3612(line));

							output.Append("\r\n" + line);

							state.Copyright_LorriVik_g4206.Push(usingBlock);
							return LineAction.NextLine;
						}
						else if (state.Copyright_LorriVik_g4206.Count > 0 && state.Copyright_LorriVik_g4206.Peek()._g4082 != _g4077.UnknownBlock && _g477._g482(line, lines, lineIndex) && _g1215._g1240(line, ""))
						{
							// A local function, a brace-opening line inside a known block that
							// _g1215._g1240 accepts, adds LocalFunction and _g477._g480 gets its
							// whole body; isLocalFunction makes the loop skip the annotations for
							// it.
							_g3009._g3032(Copyright_LorriVik_g441.LocalFunction);
							_g477._g480(ref line, lines, lineIndex);

							isLocalFunction = true;
							return LineAction.Finish;
						}

						if (_g1215._g1225(line))
						{
							return LineAction.Finish;
						}

						// A non-empty alias replacement from _g4249._g4050 is applied by _g550 to
						// the rest of the statement.
						string aliasReplacement = _g4249._g4050.Copyright_LorriVik_g921;

						if (aliasReplacement.Length > 0)
						{
							_g550.Copyright_LorriVik_g551(ref line, aliasReplacement);
						}

						_g1422.Copyright_LorriVik_g1546(ref line);

						// Inside a switch, a jump with this keyword whose target is the very next
						// case label is dropped: "<keyword> case 2;" followed by a "case 2:" line
						// writes nothing. Any other use adds NoGoto.
						if (Copyright_LorriVik_g3591._g3642(line, _g493.Copyright_LorriVik_g516, 0, true) > -1)
						{
							if (state.Copyright_LorriVik_g4206.Count > 0 && state.Copyright_LorriVik_g4206.Peek()._g4082 == _g4077.SwitchBlock)
							{
								string gotoTarget = line.Trim().Substring(_g493.Copyright_LorriVik_g516.Length).Trim().TrimEnd(';', ' ');

								int nextCaseIndex = _g3309._g3359(lines, lineIndex + 1, true);

								if (nextCaseIndex > -1)
								{
									string nextCaseLine = lines[nextCaseIndex].Trim();

									if (Copyright_LorriVik_g3591._g3619(nextCaseLine, 0, _g493._g498, false, true) && gotoTarget == nextCaseLine.TrimEnd(':', ' '))
									{
										return LineAction.NextLine;
									}
								}
							}

							_g3009._g3032(Copyright_LorriVik_g441.NoGoto);
						}

						_g4429._g4050._g4445(ref line, output);

						if (line == "ignore")
						{
							return LineAction.Finish;
						}

						// Adding or removing an event handler adds EventWireups and leaves the
						// statement as written; insideInitializeComponent is passed to both tests.
						if (_g1215._g1224(line, _g1212.AddHandlerStatement, state.insideInitializeComponent) || _g1215._g1224(line, _g1212.RemoveHandlerStatement, state.insideInitializeComponent))
						{
							_g3009._g3032(Copyright_LorriVik_g441.EventWireups);
							return LineAction.Finish;
						}

						// Names in the state's ref-name and out-name lists get their value-field
						// access throughout the statement; an out name x becomes x followed by '.'
						// and HelperClasses.OutArgValueFieldName.
						_g2807._g2850(ref line, state.Copyright_LorriVik_g4211);
						AppendOutArgValueAccess(ref line, state._g4212);

						// Member access on a new expression or a cast may be rewritten into a
						// replacement statement; then nothing more is written for this line.
						ConvertObjectCreationMemberAccess(ref line, lines, lineIndex, output, out bool creationReplaced, state);

						if (creationReplaced)
						{
							return LineAction.NextLine;
						}

						ConvertCastMemberAccess(ref line, lines, ref currentLineNumber, output, out bool castReplaced, state);

						if (castReplaced)
						{
							return LineAction.NextLine;
						}

						WarnOnAwait(ref line, statementKind);
					}

					// Code lines and member headers (fields, methods, abstract methods, delegates)
					// go through _g447's passes: _g463 here, and _g464 and a further method near
					// the end.
					bool isCodeOrMemberHeader = statementKind == _g1213.Other || statementKind == _g1213.FieldDeclaration || statementKind == _g1213.AbstractMethodHeader || statementKind == _g1213.MethodHeader || statementKind == _g1213.DelegateDeclaration;

					if (isCodeOrMemberHeader)
					{
						_g447._g463(ref line, isFieldDeclaration);
					}

					if (statementKind == _g1213.Other || statementKind == _g1213.FieldDeclaration)
					{
						if (_g83._g87)
						{
							Copyright_LorriVik_g311.Copyright_LorriVik_g316(line);
							Copyright_LorriVik_g311._g317(line);

							if (statementKind == _g1213.Other)
							{
								Copyright_LorriVik_g311._g318(line);
							}
						}

						_g1215._g1243(line);

						// String indexing becomes a charAt call, for string literals first and
						// then for the calls and members listed in _g3679.
						ConvertStringLiteralIndexers(ref line);
						ConvertStringIndexers(ref line);

						_g1422._g1539(ref line);
					}

					_g4089._g4104(ref line);
					_g1422.Copyright_LorriVik_g1481(ref line);

					if (statementKind == _g1213.Other || statementKind == _g1213.FieldDeclaration)
					{
						_g2807._g2863(ref line);
						_g2807.Copyright_LorriVik_g2861(ref line);

						_g2807._g2839(ref line);

						int lastAssertIndex = -1;
						// _g493._g503 followed by ':' is the default label handled above; here
						// each occurrence followed by '(' with exactly one non-empty argument is
						// replaced, from the keyword through its ')', by the text _g2807 builds
						// from that argument. Calls with several arguments stay.
						while ((lastAssertIndex = Copyright_LorriVik_g3591._g3642(line, _g493._g503 + "(", lastAssertIndex + 1, true)) > -1)
						{
							if (App.Copyright_LorriVik_g46)
							{
								return LineAction.Abort;
							}

							int assertOpeningParenIndex = line.IndexOf('(', lastAssertIndex);
							int assertClosingParenIndex = Copyright_LorriVik_g366._g374(line, assertOpeningParenIndex);

							if (assertClosingParenIndex > -1)
							{
								string assertArguments = Copyright_LorriVik_g366._g372(line, assertOpeningParenIndex, assertClosingParenIndex);

								if (assertArguments.Length > 0 && Copyright_LorriVik_g3591._g3637(assertArguments, ',', false).Length == 1)
								{
									string assertReplacement = _g2807.Copyright_LorriVik_g2856(assertArguments, "", false);

									line = _g937._g939(line, lastAssertIndex, 1 + assertClosingParenIndex - lastAssertIndex, assertReplacement);
								}
							}
						}

						// A true result clears endsDoWhileBlock, so no do-while block is popped
						// after this line.
						if (_g474.Copyright_LorriVik_g476(ref line, lines, lineIndex, ref currentLineNumber, isFieldDeclaration))
						{
							endsDoWhileBlock = false;
						}

						ConvertIsOperator(ref line, output, lines, lineIndex, state);

						string dataType = _g4249._g4050._g3195();

						// The four _g4429._g4050 passes run in this order, and any of them may
						// replace the whole statement, in which case nothing more is written for
						// the line.
						_g4429._g4050._g4323(ref line, output, dataType, false, lines,
							lineIndex, ref currentLineNumber, isFieldDeclaration, out bool lineReplaced, state);

						if (lineReplaced)
						{
							return LineAction.NextLine;
						}

						_g4429._g4050._g4324(ref line, output, dataType, false, lines,
							lineIndex, ref currentLineNumber, isFieldDeclaration, out lineReplaced, state);

						if (lineReplaced)
						{
							return LineAction.NextLine;
						}

						_g4429._g4050._g4440(ref line, output, dataType, lines, ref currentLineNumber,
							isFieldDeclaration, out lineReplaced, state);

						if (lineReplaced)
						{
							return LineAction.NextLine;
						}

						_g4429._g4050.Copyright_LorriVik_g4441(ref line, output, dataType, lines, ref currentLineNumber,
							isFieldDeclaration, out lineReplaced, state);

						if (lineReplaced)
						{
							return LineAction.NextLine;
						}

						// typeof(T) becomes T.class only after the replacement passes above have
						// seen the original form.
						ConvertTypeOf(ref line);

						if (Copyright_LorriVik_g3591._g3642(line, "stackalloc", 0, true) > -1)
						{
							_g3009._g3032(Copyright_LorriVik_g441.StackAlloc);
						}

						// Every replacement registered on _g4249._g4050 is applied in list order.
						if (_g4249._g4050._g4264 != null)
						{
							foreach (_g733 replacement in _g4249._g4050._g4264)
							{
								replacement.Copyright_LorriVik_g741(ref line, false);
							}
						}

						// A statement that declares a var gets only the member-access rewrite
						// below, not the constructor and instance-method rewrites.
						_g1189.Copyright_LorriVik_g1191(ref line, out bool statementContainsVarDeclaration);

						// The throw form of ?? inserts if/else lines after this one and sets
						// statementReplaced, so the current line is not written.
						ConvertCoalesceOperator(ref line, output, lines, lineIndex, state, out bool statementReplaced);

						if (statementReplaced)
						{
							return LineAction.NextLine;
						}

						// The member rewrites run only when the line contains a '.'.
						if (line.IndexOf('.') > -1)
						{
							if (!statementContainsVarDeclaration)
							{
								_g4049.Instance.ConvertConstructorCalls(ref line, output, lines, ref currentLineNumber, state);

								_g4049.Instance.ConvertInstanceMethodCalls(ref line, output, lines, ref currentLineNumber, isFieldDeclaration,
									dataType, state);
							}

							_g4049.Instance.ConvertMemberAccesses(ref line, isFieldDeclaration, dataType, output, lines,
								ref currentLineNumber, state);
						}

						_g4429._g4050._g4347(ref line, false, dataType,
							output, lines, lineIndex, ref currentLineNumber, isFieldDeclaration, out lineReplaced, state);

						if (lineReplaced)
						{
							return LineAction.NextLine;
						}

						_g4429._g4050._g4348(ref line, false, dataType,
							output, lines, lineIndex, ref currentLineNumber, isFieldDeclaration, out lineReplaced, state);

						if (lineReplaced)
						{
							return LineAction.NextLine;
						}

						_g4429._g4050._g4455(ref line, false, dataType, output,
							lines, ref currentLineNumber, isFieldDeclaration, out lineReplaced, state);
						if (lineReplaced)
						{
							return LineAction.NextLine;
						}

						if (statementKind == _g1213.Other)
						{
							_g4429._g4050._g4349(ref line, false, dataType,
								output, lines, lineIndex, ref currentLineNumber, isFieldDeclaration, out lineReplaced, state);
							if (lineReplaced)
							{
								return LineAction.NextLine;
							}
						}

						_g1557.RemoveCloneCalls(ref line, state.Copyright_LorriVik_g4211);

						ConvertImplicitlyTypedArrays(ref line);
					}

					// Runs for every kind of line, after the member rewrites, so that arguments
					// already rewritten are seen in their final form.
					ConvertRefOutArguments(ref line, output, lines, ref currentLineNumber, state);

					if (statementKind == _g1213.Other)
					{
						ConvertTryParseCalls(ref line);
					}

					if (statementKind == _g1213.Other || statementKind == _g1213.FieldDeclaration)
					{
						_g2807.Copyright_LorriVik_g2831(ref line);
						_g1422._g1483(ref line);
					}

					// Lines already starting with "import " skip _g1422._g1480 and _g1422._g1528.
					if (!Copyright_LorriVik_g3591._g3619(line, 0, "import ", true, true))
					{
						_g1422._g1480(ref line, lines, ref currentLineNumber);

						if (statementKind == _g1213.Other || statementKind == _g1213.FieldDeclaration)
						{
							_g1422._g1528(ref line);
						}
					}

					// The date helper is requested only when the option is on and the converted
					// line mentions its package-qualified class name.
					if (Options._g1573._g1593 && line.Contains(DotNetToJavaHelperClasses.DateHelperClassNamePackageQualified))
					{
						Copyright_LorriVik_g4151._g4158(_g4150.DateHelper);
					}

					if (statementKind == _g1213.Other)
					{
						_g1557.ConvertDelegateInstantiations(ref line, lines, lineIndex);
					}

					if (statementKind == _g1213.Other || statementKind == _g1213.FieldDeclaration)
					{
						_g2807._g2818(ref line);
						_g1604._g1612(ref line);
						_g1422._g1482(ref line);
					}

					if (statementKind == _g1213.Other || statementKind == _g1213.MethodHeader || statementKind == _g1213.AbstractMethodHeader || statementKind == _g1213.FieldDeclaration)
					{
						_g1604._g1610(line);
					}

					_g1422._g1553(line);

					ConvertDelegateTypes(ref line);

					if (isCodeOrMemberHeader)
					{
						_g1422._g1515(ref line, statementKind == _g1213.MethodHeader || statementKind == _g1213.AbstractMethodHeader);
					}

					if (statementKind == _g1213.Other || statementKind == _g1213.FieldDeclaration)
					{
						_g1422._g1517(ref line);
					}

					if (statementKind == _g1213.Other)
					{
						_g2807.Copyright_LorriVik_g2826(ref line);
					}
					_g2807._g2865(ref line);

					// A class header that now implements a "java." interface other than Closeable,
					// Comparator, Comparable or Serializable adds
					// InterfaceMethodsWillNeedAdjustment.
					if (statementKind == _g1213.ClassHeader && line.Contains(" " + _g493._g518 + " java.") && !line.Contains("java.io.Closeable") && !line.Contains("java.util.Comparator") && !line.Contains("java.lang.Comparable") && !line.Contains("java.io.Serializable"))
					{
						_g3009._g3032(Copyright_LorriVik_g441.InterfaceMethodsWillNeedAdjustment);
					}

					if (statementKind == _g1213.Other)
					{
						if (!isNested)
						{
							// _g4437 on _g4429._g4050 runs only for statements of a top-level
							// pass.
							_g4429._g4050._g4437();
						}

						_g2807._g2840(ref line);
						ConvertOutVariableDeclarations(ref line, output, lines, lineIndex, state);
					}

					if (statementKind == _g1213.Other || statementKind == _g1213.FieldDeclaration)
					{
						_g1422._g1498(ref line, state);
						_g2807.Copyright_LorriVik_g2866(ref line);
						_g2807.Copyright_LorriVik_g2821(ref line);

						_g1189._g1208(ref line);
					}

					// The global aliases in _g4207 are applied again, by a different _g1189
					// method, after all other rewrites.
					_g1189.Copyright_LorriVik_g1211(ref line, state._g4207);
					_g2747._g2805(ref line);

					if (isCodeOrMemberHeader)
					{
						_g447._g464(ref line);

						_g447.Copyright_LorriVik_g461(ref line);
					}

					_g2807._g2867(ref line);

					return LineAction.Finish;
				}

				LineAction action = ConvertLine();

				if (action == LineAction.Abort)
				{
					return "";
				}

				if (action == LineAction.NextLine)
				{
					continue;
				}

				// Comment lines are not passed through the import tracker, nor the lines of a nested
				// pass, which writes no import header: they keep their qualified names.
				if (!Copyright_LorriVik_g3591._g3619(line, 0, _g319.Copyright_LorriVik_g321, true, true))
				{
					_g1422._g1477(ref line);
					if (!isNested)
					{
						state.importTracker._g883(ref line);
					}
				}

				// In top-level passes _g3009._g3024 gets the output just before the line is
				// appended, as it does after closing braces.
				if (!isNested)
				{
					_g3009._g3024(output);
				}

				// A local function writes no annotations; if its attribute list had text left
				// after parsing, that remainder, indented like the attributed line in _g83._g84,
				// goes through _g319._g330 and is written instead.
				if (isLocalFunction)
				{
					if (attributeRemainder.Length > 0)
					{
						output.Append("\r\n" + _g319._g330(Copyright_LorriVik_g3591._g3612(_g83._g84) + attributeRemainder));
					}
				}
				else
				{
					// [Obsolete], web service and web method attributes become @Deprecated,
					// @WebService and @WebMethod lines at the line's indentation, written before
					// the line itself.
					if (attributes.IsObsolete)
					{
						output.Append("\r\n" + Copyright_LorriVik_g3591._g3612(line) + "@Deprecated");
					}

					if (attributes.IsWebService)
					{
						output.Append("\r\n" + Copyright_LorriVik_g3591._g3612(line) + "@WebService");
					}

					if (attributes.IsWebMethod)
					{
						output.Append("\r\n" + Copyright_LorriVik_g3591._g3612(line) + "@WebMethod");
					}
				}

				// When _g4165.RestoreLambdas returns true it has written the line itself;
				// otherwise the line is appended, without a leading line break when it is the
				// first output.
				if (!_g4165.RestoreLambdas(ref line, output, state))
				{
					if (output.Length == 0)
					{
						output.Append(line);
					}
					else
					{
						output.Append("\r\n" + line);
					}
				}

				// The comment split off at the start is re-attached after the converted line, as a
				// space, the comment marker from _g319 and its text.
				if (trailingComment.Length > 0)
				{
					output.Append(" " + _g319.Copyright_LorriVik_g321 + trailingComment);
				}

				// The brace opened after a case label rewritten as "if" goes on its own line, at the
				// indentation of the innermost block.
				if (openBraceAfterCase && state.Copyright_LorriVik_g4206.Count > 0)
				{
					output.Append("\r\n" + state.Copyright_LorriVik_g4206.Peek().Copyright_LorriVik_g4081 + "{");
				}

				if (endsDoWhileBlock && state.Copyright_LorriVik_g4206.Count > 0)
				{
					// PopBlock with false removes only the top entry, the do-while; _g478 then
					// gets the depth before the pop, as after a closing brace.
					PopBlock(state, lines, lineIndex, false, out _, out _, out _, out _, out _, out _);

					_g4429._g4050._g478(state.Copyright_LorriVik_g4206.Count + 1);
				}
			}
			catch (Exception ex)
			{
				// Any exception while converting a line goes to _g3009 with the output and
				// isNested, and the loop carries on with the next line since the index was already
				// advanced.
				_g3009.Copyright_LorriVik_g3041(output, isNested, ex);
			}
		}

		string importHeader;

		if (isNested)
		{
			importHeader = "";
		}
		else
		{
			// Only a top-level pass builds an import header, from importTracker, which saw each
			// written non-comment line through _g883; a non-empty header is followed by a blank
			// line.
			importHeader = state.importTracker._g885(output);

			if (importHeader.Length > 0)
			{
				importHeader += "\r\n\r\n";
			}
		}

		if (!isNested)
		{
			// Assembly-level declarations collected from attribute lines are appended after all
			// converted lines.
			_g1557.AppendAssemblyInfoClass(state.deferredDeclarations, output);
		}

		string packageName = "";

		if (!isNested)
		{
			// Namespaces met before the first type are joined outermost first: namespaceNames is a
			// stack, so each pop goes in front; pushes of "A" then "B" give "A.B". Without any,
			// the default package from Options is used when set.
			if (state.namespaceNames.Count > 0)
			{
				while (state.namespaceNames.Count > 0)
				{
					if (packageName.Length == 0)
					{
						packageName = state.namespaceNames.Pop();
					}
					else
					{
						packageName = state.namespaceNames.Pop() + "." + packageName;
					}
				}
			}
			else if (Options._g2868._g2888.Length > 0)
			{
				packageName = Options._g2868._g2888;
			}
		}

		if (profiling)
		{
			Copyright_LorriVik_g1371._g1388(fileName, Environment.TickCount - startTime, "MP");
		}

		// A top-level result with a package starts with "package ...;", a blank line and the
		// import header; the body has its leading line breaks trimmed. A nested result is returned
		// exactly as built.
		if (!isNested && packageName.Length > 0)
		{
			return "package " + packageName + ";\r\n\r\n" + importHeader + output.ToString().TrimStart('\n', '\r');
		}
		else if (!isNested && importHeader.Length > 0)
		{
			return importHeader + output.ToString().TrimStart('\n', '\r');
		}
		else
		{
			return output.ToString();
		}
	}

	/// <summary>
	/// Converts a method, constructor, destructor, operator or property header and pushes its
	/// block. It sets the per-method state (executable-code flag, static flag, return info,
	/// InitializeComponent flag), renames members of classes that implement collection, comparer,
	/// enumerable or disposable interfaces to the Java names, and uses its out flags to tell the
	/// caller to drop the line (skipLine), write it as is (lineDone), or let the rewrite chain
	/// continue (neither).
	/// </summary>
	private static void ConvertMethodHeader(ref string line, _g4192 state, StringBuilder output, List<string> lines, int lineIndex, _g4114 attributes, out bool isStaticConstructor, out bool skipLine, out bool lineDone)
	{
		skipLine = false;
		lineDone = false;
		isStaticConstructor = false;

		// "partial " is removed only when no '(' comes before it, that is as a modifier; the word
		// inside a parameter list is left alone.
		int partialKeyWordIndex = Copyright_LorriVik_g3591._g3642(line, "partial ", 0, true);
		if (partialKeyWordIndex > -1 && line.LastIndexOf('(', partialKeyWordIndex) == -1)
		{
			_g3009._g3032(Copyright_LorriVik_g441.PartialMethods);
			line = line.Remove(partialKeyWordIndex, "partial ".Length);
		}

		if (_g1215._g1278(line))
		{
			_g477._g480(ref line, lines, lineIndex);
			lineDone = true;
			return;
		}

		// The modifier _g493._g422 on the header sets currentMethodIsStatic, which later keeps
		// static methods out of the interface renames.
		line = Copyright_LorriVik_g3591.Copyright_LorriVik_g3636(line, _g493._g509 + " ", "", false, true);
		state._g4209 = true;
		state.currentMethodIsStatic = Copyright_LorriVik_g3591._g3642(line, _g493._g422, 0, true) > -1;

		_g4077 blockType;
		string methodName;
		bool isQualifiedName;
		string qualifier;
		// The constructor initializer is moved before the name is read, so the parameters seen by
		// _g4442 are the constructor's own.
		_g477.MoveConstructorInitializer(ref line, lines, lineIndex);
		methodName = _g1215._g1269(line, out isQualifiedName, out qualifier);

		_g4429._g4050._g4442(line, false, out int parameterCount, out int _, out bool _, out List<_g4182> parameters);

		bool renamedForJava = false;

		// A '~' without the word _g493._g525 marks a destructor: it becomes a finalize() method
		// with _g493._g154 and "throws Throwable", a MethodBlock is pushed, and the method returns
		// before any other header rewrite.
		if (Copyright_LorriVik_g3591._g3640(line, '~', 0) > -1 && Copyright_LorriVik_g3591._g3642(line, _g493._g525, 0, true) == -1)
		{
			blockType = _g4077.MethodBlock;
			line = Copyright_LorriVik_g3591._g3612(line) + _g493._g154 + " void finalize() throws Throwable";

			state.Copyright_LorriVik_g4206.Push(new _g4078(blockType, Copyright_LorriVik_g3591._g3612(line)));

			lineDone = true; // Skip this line, because remaining code would be incorrect, or not needed.
			return;
		}

		_g4249._g4050._g3208(line);

		MainPassRegistrations.Operator(line);

		bool isConstructor;
		Copyright_LorriVik_g431 returnType;
		_g807.ConvertMethodOrPropertyDeclaration(ref line, methodName, _g4249._g4050._g3195(), false, false, false, false, false, out blockType,
			output, lines, lineIndex, true, out isStaticConstructor,
			attributes, out isConstructor, _g4249._g4050._g4259, out returnType, isQualifiedName, state);

		if (returnType != null)
		{
			// The three parts of the return type are concatenated; the GetEnumerator rename below
			// checks whether the result ends with '>'.
			state.currentReturnType = returnType._g432 + returnType._g433 + returnType._g434;
		}

		if (blockType == _g4077.PropertyBlock)
		{
			state.insideProperty = true;
		}

		if (isConstructor && _g2747._g2788(methodName, out string javaTypeName))
		{
			line = Copyright_LorriVik_g3591.Copyright_LorriVik_g3636(line, methodName, javaTypeName, false, true);
		}

		List<_g820> overloads;
		// An explicitly qualified method whose overloads _g4465 finds gets a dispatch method
		// written to the output first; the header is then renamed to qualifier, '_' and name, so
		// Bar with qualifier IFoo becomes IFoo_Bar, _g493._g530 is replaced by _g493._g529, and
		// the keyword plus space from _g493 is removed.
		if (isQualifiedName && blockType == _g4077.MethodBlock && _g4429._g4050._g4465(methodName, parameters, out overloads))
		{
			_g820.WriteDispatchMethod(line, parameters, output, overloads);

			line = Copyright_LorriVik_g3591.Copyright_LorriVik_g3636(line, methodName, qualifier + "_" + methodName, false, true);

			line = Copyright_LorriVik_g3591.Copyright_LorriVik_g3636(line, _g493._g530, _g493._g529, false, true);
			line = Copyright_LorriVik_g3591.Copyright_LorriVik_g3636(line, _g493.Copyright_LorriVik_g511 + " ", "", false, true);
		}

		// A property is handled by the declaration converter: the executable-code flag goes back
		// to false and the caller drops the line.
		if (blockType == _g4077.PropertyBlock)
		{
			state._g4209 = false;
			skipLine = true;
			return;
		}

		// Return info is kept only for method blocks, so return statements in constructors,
		// operators and accessors are not rewritten by TryApply.
		if (returnType != null && blockType == _g4077.MethodBlock)
		{
			state.currentMethodReturnInfo = new _g4268(returnType._g432, returnType._g433, returnType._g434);
		}
		else
		{
			state.currentMethodReturnInfo = null;
		}

		if (blockType == _g4077.OperatorBlock)
		{
			methodName = _g1215._g1269(line);
		}
		else if (!isConstructor && !state.currentMethodIsStatic)
		{
			bool needsObjectParameter = false;
			string dictionaryKeyType = "";

			HashSet<Copyright_LorriVik_g1421> implementedInterfaces = _g4249._g4050.Copyright_LorriVik_g4261;
			if (implementedInterfaces != null)
			{
				// Collections: Clear becomes clear, getCount becomes size, Contains becomes
				// contains, and Remove becomes remove unless the class is also a dictionary;
				// contains and remove also switch to an Object parameter.
				if (implementedInterfaces.Contains(Copyright_LorriVik_g1421.GenericCollection) || implementedInterfaces.Contains(Copyright_LorriVik_g1421.NonGenericCollection))
				{
					if (methodName == "Clear")
					{
						methodName = "clear";
						line = Copyright_LorriVik_g3591.Copyright_LorriVik_g3636(line, "Clear(", "clear(", false, true);
						renamedForJava = true;
					}
					else if (methodName == "getCount")
					{
						methodName = "size";
						line = Copyright_LorriVik_g3591.Copyright_LorriVik_g3636(line, "getCount(", "size(", false, true);
						renamedForJava = true;
					}
					else if (methodName == "Contains")
					{
						needsObjectParameter = true;
						methodName = "contains";
						line = Copyright_LorriVik_g3591.Copyright_LorriVik_g3636(line, "Contains(", "contains(", false, true);
						renamedForJava = true;
					}
					else if (!implementedInterfaces.Contains(Copyright_LorriVik_g1421.GenericDictionary) && !implementedInterfaces.Contains(Copyright_LorriVik_g1421.NonGenericDictionary) && methodName == "Remove")
					{
						needsObjectParameter = true;
						methodName = "remove";
						line = Copyright_LorriVik_g3591.Copyright_LorriVik_g3636(line, "Remove(", "remove(", false, true);
						renamedForJava = true;
					}
				}

				// Lists: Insert becomes add, RemoveAt becomes remove, and IndexOf becomes indexOf
				// with an Object parameter.
				if (implementedInterfaces.Contains(Copyright_LorriVik_g1421.GenericList) || implementedInterfaces.Contains(Copyright_LorriVik_g1421.NonGenericList))
				{
					if (methodName == "Insert")
					{
						methodName = "add";
						line = Copyright_LorriVik_g3591.Copyright_LorriVik_g3636(line, "Insert(", "add(", false, true);
						renamedForJava = true;
					}
					else if (methodName == "RemoveAt")
					{
						methodName = "remove";
						line = Copyright_LorriVik_g3591.Copyright_LorriVik_g3636(line, "RemoveAt(", "remove(", false, true);
						renamedForJava = true;
					}
					else if (methodName == "IndexOf")
					{
						needsObjectParameter = true;
						methodName = "indexOf";
						line = Copyright_LorriVik_g3591.Copyright_LorriVik_g3636(line, "IndexOf(", "indexOf(", false, true);
						renamedForJava = true;
					}
				}

				// Dictionaries: ContainsKey becomes containsKey and get keeps its name, both with
				// an Object parameter; getValues becomes values.
				if (implementedInterfaces.Contains(Copyright_LorriVik_g1421.GenericDictionary) || implementedInterfaces.Contains(Copyright_LorriVik_g1421.NonGenericDictionary))
				{
					if (methodName == "ContainsKey")
					{
						needsObjectParameter = true;
						methodName = "containsKey";
						line = Copyright_LorriVik_g3591.Copyright_LorriVik_g3636(line, "ContainsKey(", "containsKey(", false, true);
						renamedForJava = true;
					}
					else if (methodName == "get")
					{
						needsObjectParameter = true;

						IReadOnlyList<_g435> baseTypes = _g4429._g4050.Copyright_LorriVik_g3246(_g4249._g4050._g3204, _g4249._g4050.Copyright_LorriVik_g3186);
						if (baseTypes != null)
						{
							foreach (_g435 baseType in baseTypes)
							{
								if (baseType._g439.Length > 0)
								{
									if (baseType._g437 == "IDictionary" || baseType._g437 == "System.Collections.Generic.IDictionary")
									{
										// The key type is the first comma-separated type argument
										// of an IDictionary base, mapped by _g4474._g4477:
										// arguments "<K, V>" give "K".
										dictionaryKeyType = _g4474._g4477(Copyright_LorriVik_g3591._g3637(Copyright_LorriVik_g366._g372(baseType._g439, 0), ',', false)[0].Trim());
									}
								}
							}
						}

						renamedForJava = true;
					}
					else if (methodName == "getValues")
					{
						methodName = "values";
						line = Copyright_LorriVik_g3591.Copyright_LorriVik_g3636(line, "getValues(", "values(", false, true);
						renamedForJava = true;
					}
				}

				// GetEnumerator becomes iterator for a generic enumerable only when the return
				// type ends with '>', and for a non-generic enumerable always.
				if (implementedInterfaces.Contains(Copyright_LorriVik_g1421.GenericEnumerable) && methodName == "GetEnumerator" && _g937._g944(state.currentReturnType, '>'))
				{
					methodName = "iterator";
					line = Copyright_LorriVik_g3591.Copyright_LorriVik_g3636(line, "GetEnumerator(", "iterator(", false, true);
					renamedForJava = true;
				}

				if (implementedInterfaces.Contains(Copyright_LorriVik_g1421.NonGenericEnumerable) && methodName == "GetEnumerator")
				{
					methodName = "iterator";
					line = Copyright_LorriVik_g3591.Copyright_LorriVik_g3636(line, "GetEnumerator(", "iterator(", false, true);
					renamedForJava = true;
				}

				if (implementedInterfaces.Contains(Copyright_LorriVik_g1421.GenericComparer) || implementedInterfaces.Contains(Copyright_LorriVik_g1421.NonGenericComparer))
				{
					if (methodName == "Compare")
					{
						methodName = "compare";
						line = Copyright_LorriVik_g3591.Copyright_LorriVik_g3636(line, "Compare(", "compare(", false, true);
						renamedForJava = true;
					}
				}

				if (implementedInterfaces.Contains(Copyright_LorriVik_g1421.Comparable) && methodName == "CompareTo")
				{
					methodName = "compareTo";
					line = Copyright_LorriVik_g3591.Copyright_LorriVik_g3636(line, "CompareTo(", "compareTo(", false, true);
					renamedForJava = true;
				}

				// Dispose() becomes close() with "throws java.io.IOException" appended; Dispose
				// with parameters keeps its name.
				if (implementedInterfaces.Contains(Copyright_LorriVik_g1421.Disposable) && methodName == "Dispose" && line.Contains("Dispose()"))
				{
					methodName = "close";
					line = Copyright_LorriVik_g3591.Copyright_LorriVik_g3636(line, "Dispose()", "close()", false, true);
					line = line + " throws java.io.IOException";
					renamedForJava = true;
				}
			}

			// The renamed methods take Object in Java's collection interfaces. A single parameter
			// without '=' is replaced by "(Object objectValue)" or "(Object objectKey)", and a
			// cast back to the original is inserted as the first body line: "bool Contains(T
			// item)" gets "(Object objectValue)" and "T item = (T)objectValue;". The header must
			// be followed by a line starting with '{'.
			if (needsObjectParameter)
			{
				int openingParenIndex = line.IndexOf('(');

				if (openingParenIndex > -1)
				{
					int closingParenIndex = Copyright_LorriVik_g366._g374(line, openingParenIndex);
					string metCallArgs = Copyright_LorriVik_g366._g372(line, openingParenIndex, closingParenIndex);
					if (metCallArgs.Length > 0 && Copyright_LorriVik_g3591._g3637(metCallArgs, ',', false).Length == 1 && metCallArgs.IndexOf('=') == -1)
					{
						string parameterName = _g2734._g2740(metCallArgs, -1);
						if (parameterName.Length > 0 && lineIndex + 1 < lines.Count)
						{
							int openingBraceIndex = _g3309._g3359(lines, lineIndex + 1, true);
							if (openingBraceIndex > -1 && openingBraceIndex < lines.Count && Copyright_LorriVik_g3591._g3619(lines[openingBraceIndex], 0, '{', true))
							{
								int parameterNameIndex = _g937._g950(metCallArgs, parameterName);
								string dataType = metCallArgs.Substring(0, parameterNameIndex).TrimEnd();
								string objectParameterName;

								// In dictionaries every renamed method except contains uses
								// objectKey; all others use objectValue.
								if (implementedInterfaces.Contains(Copyright_LorriVik_g1421.GenericDictionary) || implementedInterfaces.Contains(Copyright_LorriVik_g1421.NonGenericDictionary))
								{
									if (methodName == "contains")
									{
										objectParameterName = "objectValue";
									}
									else
									{
										objectParameterName = "objectKey";
									}
								}
								else
								{
									objectParameterName = "objectValue";
								}

								// For a dictionary with a known key type, the parameter is changed
								// only when its declared type equals that key type.
								if (!(implementedInterfaces.Contains(Copyright_LorriVik_g1421.GenericDictionary) || implementedInterfaces.Contains(Copyright_LorriVik_g1421.NonGenericDictionary)) || dictionaryKeyType.Length <= 0 || dictionaryKeyType == dataType)
								{
									line = _g937._g939(line, openingParenIndex, 1 + closingParenIndex - openingParenIndex, "(Object " + objectParameterName + ")");

									string bodyIndentation;

									// The inserted cast takes the indentation of the first line
									// after the brace, or the header's indentation plus one unit
									// when no such line is found.
									if (openingBraceIndex + 1 < lines.Count)
									{
										int firstBodyLineIndex = _g3309._g3359(lines, openingBraceIndex + 1, true);

										if (firstBodyLineIndex > -1)
										{
											bodyIndentation = Copyright_LorriVik_g3591._g3612(lines[firstBodyLineIndex]);
										}
										else
										{
											bodyIndentation = Copyright_LorriVik_g3591._g3612(line) + _g3940._g3950;
										}
									}
									else
									{
										bodyIndentation = Copyright_LorriVik_g3591._g3612(line) + _g3940._g3950;
									}

									lines.Insert(openingBraceIndex + 1, bodyIndentation + dataType + " " + parameterName + " = (" + dataType + ")" + objectParameterName + ";");
								}
							}
						}
					}
				}
			}
		}

		// Other methods take a Java name from _g4429._g4050._g3273; a rename kind other than None
		// is recorded with the old name through _g4464 before methodName changes.
		if (!renamedForJava && !isConstructor && blockType != _g4077.PropertyBlock && blockType != _g4077.OperatorBlock && _g4429._g4050._g3273(out string javaMethodName, out _g4428 renameKind))
		{
			if (renameKind != _g4428.None)
			{
				_g4429._g4050._g4464(methodName, renameKind);
			}

			line = Copyright_LorriVik_g3591.Copyright_LorriVik_g3636(line, methodName, javaMethodName, false, true);
			methodName = javaMethodName;
		}

		if (state.Copyright_LorriVik_g4211.Count > 0)
		{
			Copyright_LorriVik_g4151._g4158(_g4150.RefObject);
		}

		if (state._g4212.Count > 0)
		{
			Copyright_LorriVik_g4151._g4158(_g4150.OutObject);
		}

		// The block is pushed after all renames, with the header's indentation, so
		// ProcessBlockLine can pair it with the next opening brace.
		state.Copyright_LorriVik_g4206.Push(new _g4078(blockType, Copyright_LorriVik_g3591._g3612(line)));

		// A constructor with parameters, in a type where _g3187 is above zero and _g4260 is set
		// but _g4262 is not, gets code from _g2807._g2857 written to the output first, and _g4263
		// is then called.
		if (isConstructor && _g4249._g4050._g3187 > 0 && _g4249._g4050._g4260 && parameterCount > 0 && !_g4249._g4050._g4262)
		{
			_g2807._g2857(output, line);

			_g4249._g4050._g4263();
		}

		// A static constructor is reduced to the indentation and _g493._g422, and the line is
		// written as is.
		if (isStaticConstructor)
		{
			line = Copyright_LorriVik_g3591._g3612(line) + _g493._g422;
			lineDone = true; // Skip this line, because remaining code would be incorrect, or not needed.
			return;
		}

		// A header ending with "InitializeComponent()" that contains _g493._g548 sets
		// insideInitializeComponent, which the event wireup tests read until the method closes.
		if (Copyright_LorriVik_g3591._g3620(line, line.Length - 1, "InitializeComponent()", true, true) && Copyright_LorriVik_g3591._g3642(line.Trim(), _g493._g548, 0, true) > -1)
		{
			state.insideInitializeComponent = true;
		}

		_g4089._g4094(ref line, state.currentMethodIsStatic, isConstructor, _g4249._g4050._g4259);

		_g2807._g2824(ref line, lines, lineIndex, _g477._g483(lines, lineIndex));

		if (!isConstructor)
		{
			// Constructors are left out of this last _g1007 rewrite, which may change both the
			// line and methodName.
			_g1007._g1022(ref line, ref methodName, parameterCount);
		}
	}

	/// <summary>
	/// Handles a '#' line. Every directive first goes to _g3940._g3954 with the saved-state stacks,
	/// which may replace state. Directives other than #else, #elif and #endif add NoPreprocessor,
	/// except that #region and #endregion follow the region option: removed (skipLine), reported,
	/// or neither. The directive is then kept as a comment line, behind _g319's comment marker when
	/// _g2807._g2830 accepts it and behind "///" otherwise.
	/// </summary>
	private static void ConvertPreprocessorLine(ref string line, ref _g4192 state, List<string> lines, int lineIndex, Stack<_g4192> stateStack, Stack<_g4249> contextStack, out bool skipLine)
	{
		skipLine = false;

		string directive = line.Trim();

		_g3940._g3954(directive, lines, lineIndex, stateStack, ref state, contextStack);

		if (!_g937._g942(directive, "#else") && !_g937._g942(directive, "#elif") && !_g937._g942(directive, "#endif"))
		{
			if (_g937._g942(directive, "#region") || _g937._g942(directive, "#endregion"))
			{
				if (Options._g1573._g1602 == _g1572.RemoveRegion)
				{
					skipLine = true;
					return;
				}
				else if (Options._g1573._g1602 == _g1572.CommentRegion)
				{
					_g3009._g3032(Copyright_LorriVik_g441.NoPreprocessor);
				}
			}
			else
			{
				_g3009._g3032(Copyright_LorriVik_g441.NoPreprocessor);
			}
		}

		if (_g2807._g2830(directive))
		{
			line = Copyright_LorriVik_g3591._g3612(line) + _g319.Copyright_LorriVik_g321 + line.Trim();
			return;
		}

		line = Copyright_LorriVik_g3591._g3612(line) + "///" + line.Trim();
	}

	/// <summary>
	/// Handles lines that _g1215 classifies as block lines and keeps the block stack in step with
	/// braces. An opening brace advances a header entry waiting for it, is dropped after a
	/// namespace, or pushes an anonymous block; a closing brace pops back to the nearest entry
	/// waiting for it and runs the close actions for its kind. else, try, catch, finally, do,
	/// checked, unchecked and unsafe lines push or convert their own blocks.
	/// </summary>
	private static void ProcessBlockLine(ref string line, _g4192 state, out bool isBlockLine, out bool skipLine, bool isNested, StringBuilder output, List<string> lines, int lineIndex, ref int currentLineNumber, ref string trailingComment)
	{
		skipLine = false;

		_g1215.Copyright_LorriVik_g1226(line, state.insideEnum, out isBlockLine, out bool isTry, out bool isCatch, out bool isFinally, out bool isElse, out bool isDo, out bool isChecked, out bool isUnchecked, out bool isUnsafe, out bool isOpeningBrace, out bool isClosingBrace, out _, out _);

		// "};" closes a block opened by a "{" line of its own, as the arms of a switch expression.
		if (!isBlockLine && line.Trim() == "};" && state.Copyright_LorriVik_g4206.Count > 0 && state.Copyright_LorriVik_g4206.Peek()._g4082 == _g4077.UnknownBlock)
		{
			isBlockLine = isClosingBrace = true;
		}

		if (isBlockLine)
		{
			line = line.TrimEnd();

			if (isOpeningBrace)
			{
				_g4078 currentBlock;
				if (state.Copyright_LorriVik_g4206.Count > 0)
				{
					currentBlock = state.Copyright_LorriVik_g4206.Peek();
				}
				else
				{
					currentBlock = new _g4078(_g4077.UnknownBlock, "");
				}

				// A namespace brace writes nothing: Java packages have no braces.
				if (state.Copyright_LorriVik_g4206.Count > 0 && currentBlock._g4082 == _g4077.NamespaceBlock)
				{
					currentBlock._g4084();
					skipLine = true;
					return;
				}
				else if (state.Copyright_LorriVik_g4206.Count == 0 || currentBlock._g4083 != _g1293.HeaderState)
				{
					// A brace with no header waiting for it, with an empty stack or a top entry
					// already past its header, opens an anonymous block that only a closing brace
					// removes.
					state.Copyright_LorriVik_g4206.Push(new _g4078(_g4077.UnknownBlock, _g1293.WaitingForClosingBrace, Copyright_LorriVik_g3591._g3612(line)));
					return;
				}
				else if (currentBlock._g4083 == _g1293.HeaderState)
				{
					currentBlock._g4084();
					return;
				}
			}
			else if (isClosingBrace)
			{
				if (state.Copyright_LorriVik_g4206.Count > 0)
				{
					// PopBlock first discards entries that never received a brace, such as a
					// braceless if, until it reaches the block this brace closes.
					_g4078 closedBlock = PopBlock(state, lines, lineIndex, true, out bool closedClass, out bool closedStruct, out bool closedMethod, out bool closedEnum, out bool closedInterface, out bool closedNamespace);

					if (closedEnum)
					{
						// Closing an enum lets the enum converter write what it has gathered;
						// closing a method or operator clears the per-method state.
						state.insideEnum = false;
						state.enumConverter.FinishEnum(line, output);
					}
					else if (closedMethod)
					{
						ResetMethodState(state);
					}

					if (closedNamespace)
					{
						// After a namespace closes, if an enclosing package name remains and the
						// next line neither starts with '}' nor with _g493's keyword, a package
						// line for the enclosing namespace is written with its imports.
						_g4249._g4050._g3193();

						if (_g4249._g4050.Copyright_LorriVik_g3201.Length > 0)
						{
							int nextLineIndex = _g3309._g3359(lines, lineIndex + 1, true);
							if (nextLineIndex > -1 && !Copyright_LorriVik_g3591._g3619(lines[nextLineIndex], 0, '}', true) && !Copyright_LorriVik_g3591._g3619(lines[nextLineIndex], 0, _g493.Copyright_LorriVik_g521, true, true))
							{
								if (!_g937._g945(output.ToString(), "\r\n"))
								{
									output.Append("\r\n");
								}

								output.Append("\r\npackage " + _g4249._g4050.Copyright_LorriVik_g3201 + ";");

								if (lineIndex + 1 < lines.Count && lines[lineIndex + 1].Trim().Length > 0)
								{
									output.Append("\r\n");
								}

								AppendParentPackageImports(output);
								AppendImportStatements(output, state);
							}
						}
					}

					// Closing a class or struct clears apiDeclarationHelpers and, when _g4260 is
					// set and _g3187 is above zero, appends a clone method; this comes before
					// _g3190 is called on the context.
					if (closedClass | closedStruct)
					{
						_g1023._g105();

						if (_g4249._g4050._g4260 && _g4249._g4050._g3187 > 0)
						{
							_g1557.AppendCloneMethod(_g4249._g4050._g3195(), output, Copyright_LorriVik_g3591._g3612(line));
						}

						state.apiDeclarationHelpers.Clear();
					}

					if (closedClass | closedStruct | closedInterface)
					{
						_g4249._g4050._g3190();
					}

					if (!isNested)
					{
						_g3009._g3024(output);
					}

					if (closedBlock != null)
					{
						// The closed block writes its own closing line through _g4086, which may
						// also consume the trailing comment.
						closedBlock.Copyright_LorriVik_g4086(line, output, ref trailingComment);
					}

					// _g478 gets the depth before the pop, and skipLine keeps the loop from
					// writing the brace again.
					_g4429._g4050._g478(state.Copyright_LorriVik_g4206.Count + 1);
					skipLine = true;
					return;
				}
				else
				{
					// A closing brace with an empty stack is written unchanged.
					_g4429._g4050._g478(state.Copyright_LorriVik_g4206.Count + 1);
					return;
				}
			}
			else
			{
				if (isElse)
				{
					state.Copyright_LorriVik_g4206.Push(new _g4078(_g4077.ElseBlock, Copyright_LorriVik_g3591._g3612(line)));
					return;
				}
				else if (isTry)
				{
					state._g4209 = true;

					state.Copyright_LorriVik_g4206.Push(new _g4078(_g4077.TryBlock, Copyright_LorriVik_g3591._g3612(line)));
					return;
				}
				else if (isCatch)
				{
					// A bare catch gets a java.lang.Exception parameter named e for the first
					// catch in a method and e2, e3 and so on afterwards; ConvertCatchClause shares
					// the counter.
					line = line + " (java.lang.Exception e";

					state._g4210 = state._g4210 + 1;
					if (state._g4210 > 1)
					{
						line = line + state._g4210.ToString();
					}

					line = line + ")";

					state.Copyright_LorriVik_g4206.Push(new _g4078(_g4077.CatchBlock, Copyright_LorriVik_g3591._g3612(line)));
					return;
				}
				else if (isFinally)
				{
					state.Copyright_LorriVik_g4206.Push(new _g4078(_g4077.FinallyBlock, Copyright_LorriVik_g3591._g3612(line)));
					return;
				}
				else if (isDo)
				{
					// A do header pushes a DoWhileBlock; the "while (...);" line that ends it
					// makes the loop pop it.
					state._g4209 = true;

					_g477._g492(ref line, lines, lineIndex);

					state.Copyright_LorriVik_g4206.Push(new _g4078(_g4077.DoWhileBlock, Copyright_LorriVik_g3591._g3612(line)));
					return;
				}
				else if (isChecked)
				{
					state._g4209 = true;

					state.Copyright_LorriVik_g4206.Push(new _g4078(_g4077.CheckedBlock, Copyright_LorriVik_g3591._g3612(line)));

					_g3009._g3032(Copyright_LorriVik_g441.NoCheckedBlocks);
					return;
				}
				else if (isUnchecked)
				{
					state._g4209 = true;

					state.Copyright_LorriVik_g4206.Push(new _g4078(_g4077.UncheckedBlock, Copyright_LorriVik_g3591._g3612(line)));

					_g3009._g3032(Copyright_LorriVik_g441.NoUncheckedBlocks);
					return;
				}
				else if (isUnsafe)
				{
					// An unsafe block adds CSharpUnsafeCode and _g477._g480 gets the whole block.
					state._g4209 = true;

					_g3009._g3032(Copyright_LorriVik_g441.CSharpUnsafeCode);

					_g477._g480(ref line, lines, lineIndex);
				}
			}
		}
	}

	/// <summary>
	/// Converts typed lambda parameter lists in place. For each "=&gt;" after a ')', the matching
	/// '(' is found and the list converted by _g807.ConvertParameterList. When that reports ref or
	/// out parameters, their uses in the body get value-field access: in the rest of the line for
	/// an expression body, or in the lines up to the closing brace when the line ends with "=&gt;".
	/// A "=&gt;" at index 0 ends the search.
	/// </summary>
	private static void ConvertLambdaParameters(ref string line, _g4192 state, List<string> lines, int lineIndex)
	{
		int lastLambdaOperatorIndex = -1;

		while ((lastLambdaOperatorIndex = Copyright_LorriVik_g3591._g3640(line, "=>", lastLambdaOperatorIndex + 1, true)) > 0)
		{
			if (App.Copyright_LorriVik_g46)
			{
				return;
			}

			if (Copyright_LorriVik_g3591._g3658(line, lastLambdaOperatorIndex - 1) == ')')
			{
				int closingParenIndex = line.LastIndexOf(')', lastLambdaOperatorIndex - 1);
				int startingParenIndex = Copyright_LorriVik_g366._g379(line, closingParenIndex);

				if (startingParenIndex > -1)
				{
					string lambdaParams = Copyright_LorriVik_g366._g372(line, startingParenIndex, closingParenIndex);

					if (lambdaParams.Length > 0)
					{
						bool lambdaBodyOnFollowingLines = _g937._g945(line, "=>");

						// The body's depth is the current stack depth when the body is on
						// following lines and -1 otherwise.
						int blockDepth = lambdaBodyOnFollowingLines ? state.Copyright_LorriVik_g4206.Count : -1;

						string[] parameterList = Copyright_LorriVik_g3591._g3637(lambdaParams, ',', false);
						int parameterCount = parameterList.Length;

						string[] parameterTypes = new string[parameterCount];
						string[] parameterNames = new string[parameterCount];

						List<string> refParameters = new List<string>();
						List<string> outParameters = new List<string>();

						string convertedParams = _g807.ConvertParameterList(parameterList, true, null, parameterTypes, parameterNames, refParameters, outParameters, out int _, lines, lineIndex, true, blockDepth);

						if (refParameters.Count > 0 || outParameters.Count > 0)
						{
							if (lambdaBodyOnFollowingLines)
							{
								// The closing brace is looked up from the line after this one,
								// where the body's opening brace is expected.
								int closingBraceIndex = _g477._g483(lines, lineIndex + 1);

								for (int i = lineIndex + 1; i < closingBraceIndex; i++)
								{
									string bodyLine = lines[i].TrimEnd();

									if (refParameters.Count > 0)
									{
										_g2807._g2850(ref bodyLine, refParameters);
									}
									if (outParameters.Count > 0)
									{
										AppendOutArgValueAccess(ref bodyLine, outParameters);
									}

									lines[i] = bodyLine;
								}
							}
							else
							{
								string lambdaBody = line.Substring(lastLambdaOperatorIndex + "=>".Length);

								if (refParameters.Count > 0)
								{
									_g2807._g2850(ref lambdaBody, refParameters);
								}
								if (outParameters.Count > 0)
								{
									AppendOutArgValueAccess(ref lambdaBody, outParameters);
								}

								line = line.Substring(0, lastLambdaOperatorIndex) + "=>" + lambdaBody;
							}
						}

						// The parameter list is replaced last, with positions computed before the
						// body edits; those edits only touch text after "=>", so the positions
						// still hold.
						line = _g937._g939(line, startingParenIndex + 1, closingParenIndex - startingParenIndex - 1, convertedParams);
					}
				}
			}
		}
	}

	/// <summary>
	/// For a package "a.b.c" checks "a" and then "a.b"; each that _g447._g467 accepts, and that is
	/// neither System nor under "System.", is imported as "import a.*;" and passed to _g447._g459.
	/// A blank line comes before the first such import.
	/// </summary>
	private static void AppendParentPackageImports(StringBuilder output)
	{
		if (_g4249._g4050.Copyright_LorriVik_g3201.IndexOf('.') > -1)
		{
			bool isFirstImport = true;
			int dotIndex = -1;
			while ((dotIndex = _g4249._g4050.Copyright_LorriVik_g3201.IndexOf('.', dotIndex + 1)) > -1)
			{
				if (App.Copyright_LorriVik_g46)
				{
					return;
				}

				string parentPackage = _g4249._g4050.Copyright_LorriVik_g3201.Substring(0, dotIndex);

				if (_g447._g467(parentPackage) && !_g937._g942(parentPackage, "System.") && parentPackage != "System")
				{
					if (isFirstImport)
					{
						isFirstImport = false;
						output.Append("\r\n");
					}

					output.Append("import " + parentPackage + ".*;\r\n");
					_g447._g459(parentPackage);
				}
			}
		}
	}

	/// <summary>
	/// Writes the recorded using lines after a blank line, in the order they were met, and nothing
	/// when none were recorded. Writing does not clear the list, so each later package line gets
	/// every using line seen so far.
	/// </summary>
	private static void AppendImportStatements(StringBuilder output, _g4192 state)
	{
		if (state.importStatements.Count > 0)
		{
			output.Append("\r\n");

			foreach (string importStatement in state.importStatements)
			{
				output.Append(importStatement + "\r\n");
			}
		}
	}

	/// <summary>
	/// Runs when a method or operator block closes: clears the executable-code, static,
	/// InitializeComponent and property flags, the return type and return info, the two count maps
	/// and the ref and out name lists, and zeroes the catch counter so the next method's catch
	/// variables start again at e.
	/// </summary>
	private static void ResetMethodState(_g4192 state)
	{
		state._g4209 = false;
		state.currentMethodIsStatic = false;
		state.insideInitializeComponent = false;
		state.insideProperty = false;
		state.currentReturnType = "";
		state.currentMethodReturnInfo = null;
		state._g4213.Clear();
		state._g4214.Clear();
		state.Copyright_LorriVik_g4211.Clear();
		state._g4212.Clear();
		state._g4210 = 0;
		_g4249._g4050._g3172();
		_g1023.Copyright_LorriVik_g1026();
	}

	/// <summary>
	/// Typed catch clauses register the exception variable at the current stack depth. A filter on
	/// the next line ("when (...)" or an if header) that is an || chain of "e is T" tests becomes a
	/// multi-catch: "catch (Exception e)" with "when (e is IOException || e is TimeoutException)"
	/// becomes "catch (IOException | TimeoutException e)". A single test or any other filter is
	/// appended to the catch line and adds CatchFilter. Either way the filter line is set to
	/// "ignore".
	/// </summary>
	private static void ConvertCatchClause(ref string line, _g4192 state, List<string> lines, int lineIndex)
	{
		int openingParenIndex = line.IndexOf('(');
		if (openingParenIndex > -1)
		{
			string catchDeclaration = Copyright_LorriVik_g366._g372(line, openingParenIndex);

			if (catchDeclaration.Contains(" "))
			{
				string exceptionVariable = _g2734._g2740(catchDeclaration, -1);
				int lastSpaceIndex = catchDeclaration.LastIndexOf(' ');

				_g3309.Copyright_LorriVik_g3346(catchDeclaration.Substring(0, lastSpaceIndex).TrimEnd(), out string exceptionType, out string typeArguments, out string arraySuffix);

				_g4429._g4050._g4448(exceptionVariable, typeArguments, arraySuffix, false, exceptionType, false, state.Copyright_LorriVik_g4206.Count, false, _g1603.None);

				int nextLineIndex = _g3309._g3359(lines, lineIndex + 1, true);
				if (nextLineIndex > -1)
				{
					string nextLine = lines[nextLineIndex].Trim();

					if (Copyright_LorriVik_g3591._g3619(nextLine, 0, "when (", true, true) || Copyright_LorriVik_g3591._g3619(nextLine, 0, "when(", true, true) || _g1294._g1309(nextLine))
					{
						bool isTypeFilter = true;
						string filterTypes = "";

						int filterOpeningParenIndex = nextLine.IndexOf('(');
						int filterClosingParenIndex = Copyright_LorriVik_g366._g374(nextLine, filterOpeningParenIndex);

						if (filterClosingParenIndex > -1)
						{
							// Each "||" becomes '|' before splitting, so both the logical and the
							// bitwise forms split the same way.
							string[] conditions = Copyright_LorriVik_g3591._g3637(Copyright_LorriVik_g366._g372(nextLine, filterOpeningParenIndex, filterClosingParenIndex).Replace("||", "|"), '|', false);

							if (conditions.Length > 1)
							{
								for (int i = 0; i < conditions.Length; i++)
								{
									string condition = conditions[i].Trim();

									if (_g937._g942(condition, exceptionVariable + " is "))
									{
										int typeIndex = _g937._g947(condition, " is ") + " is ".Length;
										string filterType = condition.Substring(typeIndex).TrimStart();

										if (filterTypes.Length > 0)
										{
											filterTypes += " | ";
										}

										filterTypes += filterType;
									}
									else
									{
										isTypeFilter = false;
										break;
									}
								}
							}
							else
							{
								isTypeFilter = false;
							}
						}
						else
						{
							isTypeFilter = false;
						}

						if (isTypeFilter)
						{
							line = Copyright_LorriVik_g3591._g3612(line) + "catch (" + filterTypes + " " + exceptionVariable + ")";
						}
						else
						{
							line = line + " " + nextLine;
							_g3009._g3032(Copyright_LorriVik_g441.CatchFilter);
						}

						lines[nextLineIndex] = "ignore";
						return;
					}
				}
			}
			else
			{
				// A catch naming only a type gets e, e2, e3 and so on from the same counter as
				// bare catches.
				string exceptionVariable = "e";

				line = Copyright_LorriVik_g3591._g3612(line) + _g493._g499 + " (" + catchDeclaration + " " + exceptionVariable;

				state._g4210 = state._g4210 + 1;
				if (state._g4210 > 1)
				{
					line = line + state._g4210.ToString();
				}

				line = line + ")";
			}
		}
	}

	/// <summary>
	/// For "out" and then "ref", finds argument lists holding the keyword right after '(' or ',',
	/// and rewrites each ref or out argument whose variable type is known through _g4089._g4105.
	/// Arguments of unknown type stay as written, and one Task message per keyword follows that
	/// keyword's scan. A keyword in a lambda parameter list, where the ')' is followed by "=&gt;",
	/// only adds a message.
	/// </summary>
	private static void ConvertRefOutArguments(ref string line, StringBuilder output, List<string> lines, ref int currentLineNumber, _g4192 state)
	{
		string[] keywords = new string[] {"out", "ref"};

		for (int i = 0; i < keywords.Length; i++)
		{
			bool hasUnresolvedArgument = false;

			int keywordIndex = -1;
			while ((keywordIndex = Copyright_LorriVik_g3591._g3642(line, keywords[i], keywordIndex + 1, true)) > -1)
			{
				if (App.Copyright_LorriVik_g46)
				{
					return;
				}

				if (Copyright_LorriVik_g366._g385(line, keywordIndex, _g364.Round))
				{
					char previousChar = Copyright_LorriVik_g3591._g3658(line, keywordIndex - 1);

					if (previousChar == '(' || previousChar == ',')
					{
						int openingParenIndex = Copyright_LorriVik_g366._g373(line, keywordIndex, _g364.Round);

						if (openingParenIndex > -1)
						{
							int closingParenIndex = Copyright_LorriVik_g366._g374(line, openingParenIndex);

							if (closingParenIndex > -1)
							{
								if (closingParenIndex + 1 < line.Length && Copyright_LorriVik_g3591._g3619(line, closingParenIndex + 1, "=>", true, true))
								{
									_g3009._g3032(_g3008.Task, "The following lambda contained an unresolved '" + keywords[i] + "' keyword - these are not converted by " + App.ProductName + ":");
								}
								else
								{
									string argumentList = Copyright_LorriVik_g366._g372(line, openingParenIndex, closingParenIndex);

									// A TryGetValue call on a value of unknown type (a dictionary
									// field) keeps its out argument for the dictionary rewrite of the
									// sixth pass, as the later passes' call rewrites keep it too.
									string receiver = _g2734._g2740(line, openingParenIndex - 1) == "TryGetValue" ? _g2933._g2944(line, line.LastIndexOf("TryGetValue", openingParenIndex, System.StringComparison.Ordinal)) : "";
									_g4429._g4050._g3292(receiver, out string receiverType, out _, out _);
									if (argumentList.Length > 0 && (receiver.Length == 0 || receiverType.Length > 0))
									{
										string[] arguments = Copyright_LorriVik_g3591._g3637(argumentList, ',', false);

										string convertedArguments = "";

										for (int j = 0; j < arguments.Length; j++)
										{
											if (j > 0)
											{
												convertedArguments += ", ";
											}

											string argument = arguments[j].Trim();

											bool isRefArgument = _g937._g942(argument, _g493._g532 + " ");
											bool isOutArgument = _g937._g942(argument, _g493.Copyright_LorriVik_g526 + " ");

											if (isRefArgument || isOutArgument)
											{
												// Substring(4) drops the keyword and its space,
												// taking the keyword as three letters long, as "out"
												// and "ref" are.
												string argumentExpression = argument.Substring(4);
												string argumentName = _g2734._g2744(argumentExpression, 0);

												// An argument already carrying the value-field
												// suffix is looked up by its bare name: "x.<field>"
												// gives "x".
												if (isRefArgument && _g937._g945(argumentName, "." + DotNetToJavaHelperClasses.RefArgValueFieldName))
												{
													argumentName = argumentName.Substring(0, argumentName.Length - (".".Length + DotNetToJavaHelperClasses.RefArgValueFieldName.Length));
												}
												else if (isOutArgument && _g937._g945(argumentName, "." + HelperClasses.OutArgValueFieldName))
												{
													argumentName = argumentName.Substring(0, argumentName.Length - (".".Length + HelperClasses.OutArgValueFieldName.Length));
												}

												_g4429._g4050._g3292(argumentName, out string argumentType, out string argumentTypeArgs, out string _);

												if (argumentType.Length > 0)
												{
													string convertedArgument = argumentExpression;

													bool lineModified = false;

													_g4089._g4105(ref convertedArgument, argument, argumentType + argumentTypeArgs, ref line,
														output, lines,
														ref currentLineNumber, isRefArgument, isOutArgument, out bool declarationInserted, ref lineModified,
														state);

													// If the rewrite inserted a declaration or changed
													// the line, the parenthesis positions are found
													// again from keywordIndex; when the '(' cannot be
													// found any more, the method stops.
													if (declarationInserted || lineModified)
													{
														openingParenIndex = Copyright_LorriVik_g366._g373(line, keywordIndex, _g364.Round);
														if (openingParenIndex == -1)
														{
															return;
														}
														closingParenIndex = Copyright_LorriVik_g366._g374(line, openingParenIndex);
													}

													convertedArguments += convertedArgument;
												}
												else
												{
													convertedArguments = convertedArguments + argument;

													hasUnresolvedArgument = true;
												}
											}
											else
											{
												convertedArguments = convertedArguments + argument;
											}
										}

										// The whole argument list is replaced at once, after all
										// its arguments have been converted.
										line = _g937._g939(line, openingParenIndex + 1, closingParenIndex - openingParenIndex - 1, convertedArguments);
									}
								}
							}
						}
					}
				}
			}

			if (hasUnresolvedArgument)
			{
				if (keywords[i] == "ref")
				{
					_g3009._g3032(_g3008.Task, "The following method call contained an unresolved 'ref' keyword - these cannot be converted using the 'RefObject' helper class unless the method is within the code being modified:");
				}
				else if (keywords[i] == "out")
				{
					_g3009._g3032(_g3008.Task, "The following method call contained an unresolved 'out' keyword - these cannot be converted using the 'OutObject' helper class unless the method is within the code being modified:");
				}
			}
		}
	}

	/// <summary>
	/// Turns indexing on string-valued expressions into charAt calls by swapping the brackets for
	/// parentheses and inserting ".charAt" before them. Methods in _g3679._g3717 must be called
	/// with no arguments, methods in _g3679._g3718 with at least one, and for the members in
	/// _g3679's third list the name itself is indexed. A name in the first list, written name()[0],
	/// would become name().charAt(0).
	/// </summary>
	private static void ConvertStringIndexers(ref string line)
	{
		foreach (string methodName in _g3679._g3717)
		{
			int lastCharAtIndex = -1;

			while ((lastCharAtIndex = Copyright_LorriVik_g3591._g3640(line, methodName + "(", lastCharAtIndex + 1, true)) > -1)
			{
				if (App.Copyright_LorriVik_g46)
				{
					return;
				}

				if (_g2734._g2742(line, lastCharAtIndex))
				{
					int openingParenIndex = line.IndexOf('(', lastCharAtIndex);
					int closingParenIndex = Copyright_LorriVik_g366._g374(line, openingParenIndex);

					if (closingParenIndex > -1 && Copyright_LorriVik_g366._g372(line, openingParenIndex, closingParenIndex).Length == 0)
					{
						if (closingParenIndex + 1 < line.Length && Copyright_LorriVik_g3591.Copyright_LorriVik_g3656(line, closingParenIndex + 1) == '[')
						{
							int openingBracketIndex = line.IndexOf('[', closingParenIndex + 1);
							int closingBracketIndex = Copyright_LorriVik_g366._g374(line, openingBracketIndex);

							if (closingBracketIndex > -1 && Copyright_LorriVik_g366._g372(line, openingBracketIndex, closingBracketIndex).Length > 0)
							{
								line = _g937._g940(line, openingBracketIndex, '(');
								line = _g937._g940(line, closingBracketIndex, ')');

								line = line.Insert(openingBracketIndex, ".charAt");
							}
						}
					}
				}
			}
		}

		foreach (string methodName in _g3679._g3718)
		{
			int lastCallIndex = -1;

			while ((lastCallIndex = Copyright_LorriVik_g3591._g3640(line, methodName + "(", lastCallIndex + 1, true)) > -1)
			{
				if (App.Copyright_LorriVik_g46)
				{
					return;
				}

				if (_g2734._g2742(line, lastCallIndex))
				{
					int openingParenIndex = line.IndexOf('(', lastCallIndex);
					int closingParenIndex = Copyright_LorriVik_g366._g374(line, openingParenIndex);

					if (closingParenIndex > -1 && Copyright_LorriVik_g366._g372(line, openingParenIndex, closingParenIndex).Length > 0)
					{
						if (closingParenIndex + 1 < line.Length && Copyright_LorriVik_g3591.Copyright_LorriVik_g3656(line, closingParenIndex + 1) == '[')
						{
							int openingBracketIndex = line.IndexOf('[', closingParenIndex + 1);
							int closingBracketIndex = Copyright_LorriVik_g366._g374(line, openingBracketIndex);

							if (closingBracketIndex > -1 && Copyright_LorriVik_g366._g372(line, openingBracketIndex, closingBracketIndex).Length > 0)
							{
								line = _g937._g940(line, openingBracketIndex, '(');
								line = _g937._g940(line, closingBracketIndex, ')');

								line = line.Insert(openingBracketIndex, ".charAt");
							}
						}
					}
				}
			}
		}

		foreach (string memberName in _g3679.Copyright_LorriVik_g3716)
		{
			int lastMemberIndex = -1;

			while ((lastMemberIndex = Copyright_LorriVik_g3591._g3640(line, memberName + "[", lastMemberIndex + 1, true)) > -1)
			{
				if (App.Copyright_LorriVik_g46)
				{
					return;
				}

				if (_g2734._g2742(line, lastMemberIndex))
				{
					int openingBracketIndex = line.IndexOf('[', lastMemberIndex);
					int closingBracketIndex = Copyright_LorriVik_g366._g374(line, openingBracketIndex);

					if (closingBracketIndex > -1 && Copyright_LorriVik_g366._g372(line, openingBracketIndex, closingBracketIndex).Length > 0)
					{
						line = _g937._g940(line, openingBracketIndex, '(');
						line = _g937._g940(line, closingBracketIndex, ')');

						line = line.Insert(openingBracketIndex, ".charAt");
					}
				}
			}
		}
	}

	/// <summary>
	/// An index on a string literal becomes a charAt call: "abc"[1] becomes "abc".charAt(1). A
	/// "\"[" that _g3647 flags at the bracket position is left alone.
	/// </summary>
	private static void ConvertStringLiteralIndexers(ref string line)
	{
		int lastQuoteBracketIndex = -1;

		while ((lastQuoteBracketIndex = _g937._g947(line, "\"[", lastQuoteBracketIndex + 1)) > -1)
		{
			if (App.Copyright_LorriVik_g46)
			{
				return;
			}

			int openingBracketIndex = lastQuoteBracketIndex + 1;

			if (!Copyright_LorriVik_g3591._g3647(line, openingBracketIndex))
			{
				int closingBracketIndex = Copyright_LorriVik_g366._g374(line, openingBracketIndex);

				if (closingBracketIndex > -1)
				{
					line = _g937._g940(line, openingBracketIndex, '(');
					line = _g937._g940(line, closingBracketIndex, ')');

					line = line.Insert(openingBracketIndex, ".charAt");
				}
			}
		}
	}

	/// <summary>
	/// Only statements are checked, and at most one NoEquivalentToAwait message is added per line,
	/// for the first await that _g1215 accepts.
	/// </summary>
	private static void WarnOnAwait(ref string line, _g1213 statementKind)
	{
		if (statementKind != _g1213.Other)
		{
			return;
		}

		int lastAwaitKeyword = -1;

		while ((lastAwaitKeyword = Copyright_LorriVik_g3591._g3642(line, "await", lastAwaitKeyword + 1, true)) > -1)
		{
			if (_g1215.Copyright_LorriVik_g1276(line, lastAwaitKeyword))
			{
				_g3009._g3032(Copyright_LorriVik_g441.NoEquivalentToAwait);
				return;
			}
		}
	}

	/// <summary>
	/// Gives implicitly typed arrays an element type: the creation keyword from _g2890 followed by
	/// "[" is first closed up, and the type comes from the first initializer element through
	/// _g3679._g143. When that fails, the type argument of an enclosing generic call is used if
	/// _g3309 accepts the method name, and otherwise Object.
	/// </summary>
	private static void ConvertImplicitlyTypedArrays(ref string line)
	{
		line = Copyright_LorriVik_g3591.Copyright_LorriVik_g3636(line, _g2890.Copyright_LorriVik_g2926 + " [", _g2890.Copyright_LorriVik_g2926 + "[", true, true);

		int lastDeclStartIndex = -1;

		while ((lastDeclStartIndex = Copyright_LorriVik_g3591._g3642(line, _g2890.Copyright_LorriVik_g2926 + "[", lastDeclStartIndex + 1, true)) > -1)
		{
			if (App.Copyright_LorriVik_g46)
			{
				return;
			}

			int closingBracketIndex = Copyright_LorriVik_g366._g394(line, lastDeclStartIndex + _g493._g522.Length);

			if (closingBracketIndex != -1 && Copyright_LorriVik_g3591.Copyright_LorriVik_g3656(line, closingBracketIndex + 1) == '{')
			{
				int openingBraceIndex;
				// Skips nested opening braces, so the first element typed is an inner one: for "{
				// { 1, 2 }, { 3 } }" the initializer read is "1, 2".
				for (int i = (openingBraceIndex = Copyright_LorriVik_g3591._g3640(line, '{', closingBracketIndex)) + 1; i < line.Length; i++)
				{
					if (!char.IsWhiteSpace(line[i]))
					{
						if (line[i] != '{')
						{
							break;
						}

						openingBraceIndex = i;
					}
				}

				string initializer = Copyright_LorriVik_g366._g372(line, openingBraceIndex);

				if (initializer.Length > 0)
				{
					if (!_g3679._g143(Copyright_LorriVik_g3591._g3637(initializer, ',', false)[0].Trim(), out string elementType, out string typeArguments, out string arraySuffix, false, false))
					{
						// Applies when the text before the creation keyword ends with ">(": in
						// Name<T>(new[] { ... }) the type argument T becomes the element type.
						if (_g937._g945(_g937._g938(line.Substring(0, lastDeclStartIndex)), ">("))
						{
							int matchingCloseAngleBracketIndex = line.LastIndexOf('>', lastDeclStartIndex);
							int openingAngleBracketIndex = Copyright_LorriVik_g366._g379(line, matchingCloseAngleBracketIndex);

							if (openingAngleBracketIndex > -1)
							{
								string genericMethodName = _g2734.Copyright_LorriVik_g2741(line, openingAngleBracketIndex - 1);

								if (_g3309._g3329(genericMethodName) || _g3309._g3330(genericMethodName))
								{
									elementType = Copyright_LorriVik_g366._g372(line, openingAngleBracketIndex, matchingCloseAngleBracketIndex);
								}
							}
						}

						if (elementType.Length == 0)
						{
							elementType = "Object";
						}
					}

					if (elementType.Length > 0)
					{
						line = line.Insert(lastDeclStartIndex + _g493._g522.Length, " " + elementType + typeArguments + arraySuffix);
					}
				}
			}
		}
	}

	/// <summary>
	/// Moves out-variable declarations out of calls: "Foo(out int x)" becomes "Foo(out x)", with
	/// "int x;", converted by a nested pass, inserted through _g3309._g3387 and x registered at the
	/// current depth, or one less when _g1215._g1259 accepts the line. An argument counts as a
	/// declaration only when it splits into exactly three space-separated parts, so "out x" stays.
	/// A lambda arrow after a ')' stops the whole method.
	/// </summary>
	private static void ConvertOutVariableDeclarations(ref string line, StringBuilder output, List<string> lines, int lineIndex, _g4192 state)
	{
		int lastMetCallIndex = -1;

		while ((lastMetCallIndex = Copyright_LorriVik_g3591._g3640(line, '(', lastMetCallIndex + 1)) > -1)
		{
			if (App.Copyright_LorriVik_g46)
			{
				return;
			}

			int closingParenIndex = Copyright_LorriVik_g366._g374(line, lastMetCallIndex);

			if (closingParenIndex == -1)
			{
				return;
			}

			if (closingParenIndex + 1 < line.Length && Copyright_LorriVik_g3591._g3619(line, closingParenIndex + 1, "=>", true, true))
			{
				return;
			}

			string argumentList = Copyright_LorriVik_g366._g372(line, lastMetCallIndex, closingParenIndex);

			if (argumentList.Length > 0)
			{
				bool declarationFound = false;

				string convertedArguments = "";
				string[] arguments = Copyright_LorriVik_g3591._g3637(argumentList, ',', false);
				for (int i = 0; i < arguments.Length; i++)
				{
					if (i > 0)
					{
						convertedArguments += ", ";
					}

					string argument = arguments[i].Trim();

					if (_g937._g942(argument, _g493.Copyright_LorriVik_g526 + " "))
					{
						string[] argumentParts = Copyright_LorriVik_g3591._g3637(argument, ' ', false);
						if (argumentParts.Length == 3)
						{
							declarationFound = true;

							string varType = argumentParts[1].Trim();
							string varName = argumentParts[2].Trim();
							string outArgument = _g493.Copyright_LorriVik_g526 + " " + varName;

							convertedArguments += outArgument;

							int blockDepth;
							if (_g1215._g1259(line))
							{
								blockDepth = state.Copyright_LorriVik_g4206.Count - 1;
							}
							else
							{
								blockDepth = state.Copyright_LorriVik_g4206.Count;
							}

							string declaration = varType + " " + varName + ";";
							declaration = Copyright_LorriVik_g4216(declaration, true, null, false);

							_g4429._g4050._g4448(varName, "", "", false, varType, false, blockDepth, false, _g1603.None);

							_g3308 blockKind = _g3309.Copyright_LorriVik_g3386(line);

							_g3309._g3387(ref line, blockKind, output, declaration, lines, lineIndex, out bool _, state, "", "");

							// The insertion may change the line, so the call's parentheses are
							// found again from the current position before the arguments are
							// replaced.
							lastMetCallIndex = line.LastIndexOf('(', lastMetCallIndex);
							closingParenIndex = Copyright_LorriVik_g366._g374(line, lastMetCallIndex);
						}
						else
						{
							convertedArguments += argument;
						}
					}
					else
					{
						convertedArguments += argument;
					}
				}

				if (declarationFound)
				{
					line = _g937._g939(line, lastMetCallIndex + 1, closingParenIndex - lastMetCallIndex - 1, convertedArguments);
				}
			}
		}
	}

	/// <summary>
	/// Rewrites "expr as T". For value types, by _g4249's two checks, it becomes a cast, "(T)expr",
	/// or "(T)(expr)" when _g3309._g3379 asks for parentheses. Other types give "expr instanceof T
	/// ? (T)expr : null"; an expression of known type is first stored in a temporary declared
	/// before the statement, so it appears only once. Without a temporary, a following "!= " test
	/// against _g493._g523 collapses to "expr instanceof T".
	/// </summary>
	private static void ConvertAsOperator(ref string line, StringBuilder output, List<string> lines, int lineIndex, _g4192 state)
	{
		int lastAsKeyword = -1;

		while ((lastAsKeyword = Copyright_LorriVik_g3591._g3642(line, "as", lastAsKeyword + 1, true)) > -1)
		{
			if (App.Copyright_LorriVik_g46)
			{
				return;
			}

			string expression = _g3309._g3367(line, lastAsKeyword, _g3307.None).Trim();
			string targetType = _g3309._g3368(line, lastAsKeyword + 2, _g3307.None).Trim();

			_g3309.Copyright_LorriVik_g3346(targetType, out string typeName, out string typeArguments, out string arraySuffix);

			string javaTypeName = _g4474._g4477(typeName);

			bool isValueType = _g4249._g4050._g3182(javaTypeName) || _g4249._g4050._g3180(javaTypeName);

			string operand;

			bool temporaryVariableInserted = false;
			string replacement;

			if (isValueType)
			{
				operand = expression;
			}
			else
			{
				_g3308 blockKind = _g3309.Copyright_LorriVik_g3386(line);

				// No temporary is used in switch, do-while or other block kinds as _g3309
				// classifies the line, nor when the line already has "expr as T != " followed by
				// _g493._g523.
				if (blockKind != _g3308.SwitchBlock && blockKind != _g3308.DoWhileBlock && blockKind != _g3308.OtherBlock)
				{
					if (!line.Contains(expression + " as " + targetType + " != null"))
					{
						string compactExpression = _g937._g938(expression);

						// typeof expressions and Enum.Parse(typeof(...)) calls are used directly
						// as the operand.
						if (_g937._g942(compactExpression, "typeof(") || _g937._g942(compactExpression, "Enum.Parse(typeof(") || _g937._g942(compactExpression, "System.Enum.Parse(typeof("))
						{
							operand = expression;
						}
						else
						{
							string expressionType = _g1215._g1285(expression);

							// If could not currently determine the type:
							if (expressionType.Length == 0)
							{
								// An expression ending with ')' whose type is unknown gets Object;
								// otherwise the type of a known variable is looked up.
								if (_g937._g944(expression, ')'))
								{
									expressionType = "Object";
								}
								else if (TryGetVariableType(expression, out bool _, out string variableType))
								{
									expressionType = variableType;
								}
							}

							if (expressionType.Length > 0)
							{
								temporaryVariableInserted = true;

								operand = _g3940._g3963;

								string convertedExpression = Copyright_LorriVik_g4216(expression + ";", true, null, false).Trim();

								string declaration = expressionType + " " + operand + " = " + convertedExpression;

								string assignment = operand + " = " + convertedExpression;

								_g3309._g3387(ref line, blockKind, output, declaration, lines, lineIndex, out bool blockInserted, state, assignment, "");
								// When _g3387 inserted a block, an ElseBlock advanced past its
								// header with _g4084 is pushed onto the block stack.
								if (blockInserted)
								{
									_g4078 elseBlock = new _g4078(_g4077.ElseBlock, Copyright_LorriVik_g3591._g3612(line));
									elseBlock._g4084();
									state.Copyright_LorriVik_g4206.Push(elseBlock);
								}
							}
							else
							{
								operand = expression;
							}
						}
					}
					else
					{
						operand = expression;
					}
				}
				else
				{
					operand = expression;
				}
			}

			if (isValueType)
			{
				if (_g3309._g3379(operand))
				{
					replacement = "(" + javaTypeName + typeArguments + arraySuffix + ")(" + operand + ")";
				}
				else
				{
					replacement = "(" + javaTypeName + typeArguments + arraySuffix + ")" + operand;
				}
			}
			else
			{
				replacement = operand + " instanceof " + javaTypeName + typeArguments + arraySuffix + " ? (" + javaTypeName + typeArguments + arraySuffix + ")" + operand + " : null";
			}

			line = Copyright_LorriVik_g3591._g3634(line, expression + " as " + targetType, replacement, false, true);

			if (!temporaryVariableInserted)
			{
				line = Copyright_LorriVik_g3591._g3634(line, " !=" + _g493._g523, " != " + _g493._g523, true, true);
				line = Copyright_LorriVik_g3591._g3634(line, "!=" + _g493._g523, " != " + _g493._g523, true, true);

				line = Copyright_LorriVik_g3591._g3634(line, replacement + " != " + _g493._g523, expression + " instanceof " + javaTypeName + typeArguments + arraySuffix, false, true);
			}
		}
	}

	/// <summary>
	/// Rewrites "a ?? b". In executable code, "x = a ?? throw ...;" outside any block construct
	/// becomes if/else lines inserted after the current one, and statementReplaced makes the caller
	/// drop the line. Otherwise a call-like left operand may be stored in a temporary, an Optional
	/// operand may be tested with isPresent() when the options allow it, and any other case becomes
	/// "a != null ? a : b". An empty operand adds CoalesceOperator and stops the method.
	/// </summary>
	private static void ConvertCoalesceOperator(ref string line, StringBuilder output, List<string> lines, int lineIndex, _g4192 state, out bool statementReplaced)
	{
		statementReplaced = false;

		// Starts at -2 so the first search begins at index 0; each later search begins two past
		// the last match, after its "??".
		int lastCoalesceOp = -2;

		while ((lastCoalesceOp = Copyright_LorriVik_g3591.Copyright_LorriVik_g3641(line, "??", lastCoalesceOp + 2, true)) > -1)
		{
			if (App.Copyright_LorriVik_g46)
			{
				return;
			}

			string leftOperand = _g3309._g3367(line, lastCoalesceOp, _g3307.None).Trim();
			if (leftOperand.Length > 0)
			{
				string rightOperand = _g3309._g3368(line, lastCoalesceOp + 1, _g3307.None).Trim();
				if (rightOperand.Length > 0)
				{
					// Spaces go on both sides so the replacement can match "left ?? right"
					// literally; the right side is padded first so the left insertion does not
					// shift its index.
					if (line[lastCoalesceOp + 2] != ' ')
					{
						line = line.Insert(lastCoalesceOp + 2, " ");
					}

					if (line[lastCoalesceOp - 1] != ' ')
					{
						line = line.Insert(lastCoalesceOp, " ");
					}

					string testOperand;
					if (_g3309._g3379(leftOperand))
					{
						testOperand = "(" + leftOperand + ")";
					}
					else
					{
						testOperand = leftOperand;
					}

					int leftOperandIndex = _g937._g950(line, leftOperand, lastCoalesceOp);

					_g3308 blockKind = _g3309.Copyright_LorriVik_g3386(line);

					// "x = a ?? throw new E();" becomes "if (a != null)", "x = a;", "else" and
					// "throw new E();" on new lines, the branches one unit deeper; the char before
					// '=' must not be one that _g3309._g1247 accepts. A left operand ending with
					// ')' is first stored in a var temporary so it is evaluated once.
					if (state._g4209 && blockKind == _g3308.NoBlock && _g937._g942(rightOperand, "throw ") && leftOperandIndex > 0 && Copyright_LorriVik_g3591._g3658(line, leftOperandIndex - 1) == '=')
					{
						int assignmentIndex = line.LastIndexOf('=', leftOperandIndex - 1);

						if (!_g3309._g1247(Copyright_LorriVik_g3591._g3658(line, assignmentIndex - 1)))
						{
							string assignmentTarget = line.Substring(0, assignmentIndex).Trim();
							string indentation = Copyright_LorriVik_g3591._g3612(line);

							if (_g937._g944(leftOperand, ')'))
							{
								string tempVariable = _g3940._g3963;

								lines.Insert(lineIndex + 1, indentation + "var " + tempVariable + " = " + leftOperand + ";");
								lines.Insert(lineIndex + 2, indentation + "if (" + tempVariable + " != null)");
								lines.Insert(lineIndex + 3, indentation + _g3940._g3950 + assignmentTarget + " = " + tempVariable + ";");
								lines.Insert(lineIndex + 4, indentation + "else");
								lines.Insert(lineIndex + 5, indentation + _g3940._g3950 + rightOperand + ";");
							}
							else
							{
								lines.Insert(lineIndex + 1, indentation + "if (" + leftOperand + " != null)");
								lines.Insert(lineIndex + 2, indentation + _g3940._g3950 + assignmentTarget + " = " + leftOperand + ";");
								lines.Insert(lineIndex + 3, indentation + "else");
								lines.Insert(lineIndex + 4, indentation + _g3940._g3950 + rightOperand + ";");
							}

							statementReplaced = true; // tells the caller to continue the outer loop
							return;
						}
					}

					string tempName = "";

					bool canInsertDeclaration = blockKind != _g3308.SwitchBlock && blockKind != _g3308.DoWhileBlock && blockKind != _g3308.OtherBlock;

					// A temporary is used for a left operand ending with ')' whose '(' is not at
					// its start, when an output exists and the block kind allows a declaration; a
					// call ending in "()" whose name starts with _g2747._g2764 is excluded.
					if (_g937._g944(leftOperand, ')') && Copyright_LorriVik_g366._g379(leftOperand, leftOperand.Length - 1) != 0 && output != null && canInsertDeclaration)
					{
						bool isExcludedCall = false;

						if (_g937._g945(leftOperand, "()"))
						{
							int lastDotIndex = leftOperand.LastIndexOf('.');

							if (lastDotIndex > -1)
							{
								if (_g937._g942(leftOperand.Substring(lastDotIndex + 1), _g2747._g2764))
								{
									isExcludedCall = true;
								}
							}
							else
							{
								if (_g937._g942(leftOperand, _g2747._g2764))
								{
									isExcludedCall = true;
								}
							}
						}

						if (!isExcludedCall)
						{
							tempName = _g3940._g3963;

							string assignment = tempName + " = " + leftOperand + ";";

							string leftOperandType = _g1215._g1285(leftOperand);

							string declaration;
							if (leftOperandType.Length > 0)
							{
								declaration = leftOperandType + " " + tempName + " = " + leftOperand + ";";
							}
							else
							{
								declaration = "var " + tempName + " = " + leftOperand + ";";
							}

							string convertedDeclaration = Copyright_LorriVik_g4216(declaration, state._g4209, state, false);

							_g3309._g3387(ref line, blockKind, output, convertedDeclaration, lines, lineIndex, out bool _, state, assignment, "");
						}
					}

					// After a ':' the conditional gets parentheses: "c ? d : a ?? b" becomes "c ?
					// d : (a != null ? a : b)".
					bool followsColon = leftOperandIndex > 0 && Copyright_LorriVik_g3591._g3658(line, leftOperandIndex - 1) == ':';

					bool hasReplacement = false;
					string conditional = "";

					if (tempName.Length > 0)
					{
						hasReplacement = true;

						if (_g3309._g3379(tempName))
						{
							conditional = "(" + tempName + ") != null ? " + tempName + " : " + rightOperand;
						}
						else
						{
							conditional = tempName + " != null ? " + tempName + " : " + rightOperand;
						}
					}
					else
					{
						// With the first option on and an Optional-typed left operand, the test is
						// isPresent(), except for primitive wrappers when the second option is
						// also on.
						if (Options._g1573._g1597 && _g3679._g3789(leftOperand, out string optionalType))
						{
							bool isPrimitiveWrapper = _g2807._g2845(optionalType) || _g2807.Copyright_LorriVik_g2841(optionalType).Length > 0;
							if (!(Options._g1573._g1595 && isPrimitiveWrapper))
							{
								hasReplacement = true;

								if (_g3309._g3379(testOperand))
								{
									conditional = "(" + testOperand + ").isPresent() ? " + leftOperand + " : " + rightOperand;
								}
								else
								{
									conditional = testOperand + ".isPresent() ? " + leftOperand + " : " + rightOperand;
								}
							}
						}

						if (!hasReplacement)
						{
							hasReplacement = true;

							if (_g3309._g3379(testOperand))
							{
								conditional = "(" + testOperand + ") != null ? " + leftOperand + " : " + rightOperand;
							}
							else
							{
								conditional = testOperand + " != null ? " + leftOperand + " : " + rightOperand;
							}
						}
					}

					if (!hasReplacement)
					{
						continue;
					}

					if (followsColon)
					{
						conditional = "(" + conditional + ")";
					}

					// Only the literal text "left ?? right" is replaced, as built with the padding
					// above.
					line = Copyright_LorriVik_g3591._g3634(line, leftOperand + " ?? " + rightOperand, conditional, false, true);
				}
				else
				{
					_g3009._g3032(Copyright_LorriVik_g441.CoalesceOperator);
					return;
				}
			}
			else
			{
				_g3009._g3032(Copyright_LorriVik_g441.CoalesceOperator);
				return;
			}
		}
	}

	/// <summary>
	/// typeof(T) becomes T.class; the search resumes one past the replaced text's start.
	/// </summary>
	private static void ConvertTypeOf(ref string line)
	{
		int lastTypeOfKeyword = -1;

		while ((lastTypeOfKeyword = Copyright_LorriVik_g3591._g3642(line, "typeof(", lastTypeOfKeyword + 1, true)) > -1)
		{
			if (App.Copyright_LorriVik_g46)
			{
				return;
			}

			int openingParenIndex = line.IndexOf('(', lastTypeOfKeyword);
			int closingParenIndex = Copyright_LorriVik_g366._g374(line, openingParenIndex);

			if (closingParenIndex > -1)
			{
				string typeName = Copyright_LorriVik_g366._g372(line, openingParenIndex, closingParenIndex);

				line = _g937._g939(line, lastTypeOfKeyword, 1 + closingParenIndex - lastTypeOfKeyword, typeName + ".class");

				if (_g83._g87)
				{
					Copyright_LorriVik_g311._g314(typeName);
				}
			}
		}
	}

	/// <summary>
	/// Registers a for loop's declared variable one level deeper than blockDepth, the depth of the
	/// loop body; a var variable is typed from its initial value, so "for (var i = 0; ...)" types i
	/// from "0" through _g3679._g143.
	/// </summary>
	private static void RegisterForLoopVariable(ref string line, int blockDepth)
	{
		_g1294._g1304(line, out string initializer, out string _, out string _);

		_g1294._g1305(initializer, true, out string variableName, out string declaredType, out string initialValue);

		if (declaredType.Length > 0)
		{
			string variableType;
			string typeArguments;
			string arraySuffix;

			if (declaredType == "var")
			{
				_g3679._g143(initialValue, out variableType, out typeArguments, out arraySuffix, false, true);
			}
			else
			{
				_g3309.Copyright_LorriVik_g3346(declaredType, out variableType, out typeArguments, out arraySuffix);
			}

			_g4429._g4050._g4448(variableName, typeArguments, arraySuffix, false, variableType, false, blockDepth + 1, false, _g1603.None);
		}
	}

	/// <summary>
	/// Rewrites a foreach header by replacing _g493._g514 with _g493._g513 and " in " with " : ",
	/// and registers the loop variable at blockDepth + 1. A var variable takes its type from the
	/// collection: arrays give their element type, IEnumerable&lt;T&gt; gives T, types with type
	/// arguments that _g1399._g1408 accepts give java.util.Map.Entry plus ".entrySet()", a string
	/// gives char, and otherwise the type of the collection's first element.
	/// </summary>
	private static void ConvertForEachHeader(ref string line, List<string> lines, int lineIndex, int blockDepth)
	{
		int openingParenIndex = line.IndexOf('(');
		string loopVariableDeclaration;
		int inKeywordIndex;

		loopVariableDeclaration = _g1215._g1277(line, openingParenIndex, out inKeywordIndex);

		if (_g1215._g1225(loopVariableDeclaration + "=foo;"))
		{
			line = Copyright_LorriVik_g3591._g3634(line, _g493._g514, _g493._g513, false, true);

			line = Copyright_LorriVik_g3591._g3634(line, " in ", " : ", false, true);

			return;
		}

		string collectionPart = line.Substring(inKeywordIndex + "in".Length).Trim();

		// Drops the header's closing ')': "foreach (var x in list)" gives "list".
		string collectionExpression = collectionPart.Substring(0, collectionPart.Length - 1);

		string elementType;
		string javaElementType;
		string arraySuffix;
		List<string> variableNames;
		string typeArguments;
		bool isImplicitlyTyped;
		_g1603 variableKind;

		if (Copyright_LorriVik_g816.ParseDeclaration(loopVariableDeclaration, false, lines, lineIndex,
			out elementType, out javaElementType, out arraySuffix, out variableNames, out typeArguments,
			out isImplicitlyTyped, out variableKind))
		{
			if (javaElementType == "java.util.Map.Entry")
			{
				int closingParenIndex = Copyright_LorriVik_g366._g374(line, openingParenIndex);
				// ".entrySet()" goes before the closing ')' only when that ')' is the last
				// character of the line.
				if (closingParenIndex == line.Length - 1)
				{
					line = line.Insert(closingParenIndex, ".entrySet()");
				}
			}

			if (isImplicitlyTyped && _g3679._g143(collectionExpression, out string collectionType, out string collectionTypeArguments, out string collectionArraySuffix, false, true))
			{
				if (collectionArraySuffix.Length > 0)
				{
					elementType = collectionType;
					javaElementType = _g4474._g4477(elementType);
					typeArguments = collectionTypeArguments;
				}
				else if (collectionTypeArguments.Length > 0 && (collectionType == "IEnumerable" || collectionType == "System.Collections.Generic.IEnumerable"))
				{
					_g3309.Copyright_LorriVik_g3346(Copyright_LorriVik_g2716.Copyright_LorriVik_g2731(collectionTypeArguments), out string enumeratedType, out string enumeratedTypeArguments, out string enumeratedArraySuffix);
					elementType = enumeratedType;
					javaElementType = _g4474._g4477(elementType);
					typeArguments = enumeratedTypeArguments;
					arraySuffix = enumeratedArraySuffix;
				}
				else if (collectionTypeArguments.Length > 0 && _g1399._g1408(collectionType))
				{
					int closingParenIndex = Copyright_LorriVik_g366._g374(line, openingParenIndex);
					if (closingParenIndex == line.Length - 1)
					{
						line = line.Insert(closingParenIndex, ".entrySet()");
					}
					elementType = "KeyValuePair";
					javaElementType = "java.util.Map.Entry";
					typeArguments = collectionTypeArguments;
				}
				else if (collectionTypeArguments.Length == 0 && _g3679._g3742(collectionType) == _g403.String)
				{
					elementType = "char";
					javaElementType = "char";
				}
				else
				{
					if (_g3679._g143(collectionExpression + "[0]", out string itemType, out string itemTypeArguments, out string itemArraySuffix, false, true))
					{
						elementType = itemType;
						javaElementType = _g4474._g4477(elementType);
						typeArguments = itemTypeArguments;
						arraySuffix = itemArraySuffix;
					}
				}
			}

			_g4429._g4050._g4448(variableNames[0], typeArguments, arraySuffix, true, elementType, false, blockDepth + 1, false, _g1603.None);
		}

		line = Copyright_LorriVik_g3591._g3634(line, _g493._g514, _g493._g513, false, true);
		line = Copyright_LorriVik_g3591._g3634(line, " in ", " : ", false, true);
	}

	/// <summary>
	/// When the option allows it, an event becomes a field of the event helper class:
	/// "&lt;access&gt; [static] &lt;pkg&gt;.&lt;class&gt;&lt;D&gt; name = new
	/// &lt;pkg&gt;.&lt;class&gt;&lt;D&gt;();". A delegate type that _g4474._g228 does not know is
	/// rewritten by _g319._g330 and flagged.
	/// </summary>
	private static void ConvertEventDeclaration(ref string line)
	{
		if (!Options._g4107._g4109)
		{
			return;
		}

		string eventName;
		string delegateType;
		_g1215._g1280(line, out eventName, out delegateType);

		_g3309._g3345(delegateType, out string delegateTypeName, out string delegateTypeArguments);

		int typeArgumentCount = delegateTypeArguments.Length > 0 ? Copyright_LorriVik_g2716._g2725(delegateTypeArguments) : 0;

		if (!_g4474._g228(delegateTypeName, typeArgumentCount))
		{
			line = _g319._g330(line);

			_g3009._g3032(Copyright_LorriVik_g441.EventCannotBeConvertedToJava);
			return;
		}

		_g4089._g4104(ref delegateType);

		bool isStatic = Copyright_LorriVik_g3591._g3642(line, _g493._g422, 0, true) > -1;

		_g4089._g4093(ref line, false, true);

		string accessModifier = _g1215._g1248(line);

		string eventClassName = App.HelperClassPackageName + "." + HelperClasses.EventSimulationClassName;

		line = Copyright_LorriVik_g3591._g3612(line) + accessModifier + " " + (isStatic ? _g493._g422 + " " : "") + eventClassName + "<" + delegateType + "> " + eventName + " = new " + eventClassName + "<" + delegateType + ">();";

		Copyright_LorriVik_g4151._g4158(_g4150.EventSimulation);

		ConvertDelegateTypes(ref line);

		MainPassRegistrations.Event(eventName, delegateType, isStatic, accessModifier);
	}

	/// <summary>
	/// Each listed name gets the out value-field appended wherever it occurs: "result" becomes
	/// "result." followed by HelperClasses.OutArgValueFieldName.
	/// </summary>
	private static void AppendOutArgValueAccess(ref string line, List<string> outParameters)
	{
		foreach (string outParameter in outParameters)
		{
			line = Copyright_LorriVik_g3591.Copyright_LorriVik_g3636(line, outParameter, outParameter + "." + HelperClasses.OutArgValueFieldName, true, true);
		}
	}

	/// <summary>
	/// Finds "new T(...)" and "new T&lt;...&gt;(...)" expressions and hands each, with a _g4350
	/// describing the created type, to _g4350's rewrite, which may replace the whole statement. A
	/// keyword followed by '(' or '=', or at the end of the line, is skipped.
	/// </summary>
	private static void ConvertObjectCreationMemberAccess(ref string line, List<string> lines, int lineIndex, StringBuilder output, out bool statementReplaced, _g4192 state)
	{
		statementReplaced = false;

		if (line.IndexOf('.') == -1)
		{
			return;
		}

		int lastDeclStartIndex = -1;

		while ((lastDeclStartIndex = Copyright_LorriVik_g3591._g3642(line, _g2890.Copyright_LorriVik_g2926, lastDeclStartIndex + 1, true)) > -1)
		{
			if (App.Copyright_LorriVik_g46)
			{
				return;
			}

			int afterNewIndex = lastDeclStartIndex + _g2890.Copyright_LorriVik_g2926.Length;

			if (afterNewIndex == line.Length)
			{
				continue;
			}

			char nextChar = Copyright_LorriVik_g3591.Copyright_LorriVik_g3656(line, afterNewIndex);

			switch (nextChar)
			{
				case '(':
					continue;
				case '=':
					continue;
			}

			string typeName = _g2734._g2744(line, afterNewIndex + 1);

			if (typeName.Length == 0)
			{
				continue;
			}

			int openingParenIndex = line.IndexOf('(', lastDeclStartIndex);
			if (openingParenIndex == -1)
			{
				continue;
			}

			string typeArgsStr;
			int argumentsParenIndex;
			// The type name is located from the character after the keyword; a '<' after it means
			// type arguments, and the character after their closing '>' must be '('.
			int afterTypeNameIndex = _g937._g947(line, typeName, afterNewIndex + 1) + typeName.Length;
			char charAfterTypeName = Copyright_LorriVik_g3591.Copyright_LorriVik_g3656(line, afterTypeNameIndex);

			if (charAfterTypeName == '<')
			{
				int openingAngleBracketIndex = line.IndexOf('<', afterTypeNameIndex);

				int closingAngleBracketIndex = Copyright_LorriVik_g366.Copyright_LorriVik_g396(line, openingAngleBracketIndex);

				if (Copyright_LorriVik_g3591.Copyright_LorriVik_g3656(line, closingAngleBracketIndex + 1) != '(')
				{
					continue;
				}

				argumentsParenIndex = line.IndexOf('(', closingAngleBracketIndex + 1);

				typeArgsStr = line.Substring(openingAngleBracketIndex, 1 + closingAngleBracketIndex - openingAngleBracketIndex);
			}
			else if (charAfterTypeName == '(')
			{
				argumentsParenIndex = openingParenIndex;

				typeArgsStr = "";
			}
			else
			{
				continue;
			}

			if (_g3309._g3362(ref line, ref lastDeclStartIndex, ref argumentsParenIndex, out int closingParenIndex, out int expressionEndIndex))
			{
				_g4350 createdObject = new _g4350(typeName, typeArgsStr, "", new _g852(), false, _g1603.None);

				int memberStartIndex = expressionEndIndex + 1;

				string memberName = _g2734._g2744(line, memberStartIndex + 1);

				int afterMemberIndex = memberStartIndex + 1 + memberName.Length;

				bool isMethodCall = afterMemberIndex < line.Length && Copyright_LorriVik_g3591.Copyright_LorriVik_g3656(line, afterMemberIndex) == '(';

				_g4350.Copyright_LorriVik_g4426(createdObject, ref line, isMethodCall, "", ref closingParenIndex, ref memberStartIndex, false, lines,
					ref lineIndex, output, out statementReplaced, state);
			}
		}
	}

	/// <summary>
	/// Rewrites "new Thread(x)" into an anonymous subclass whose run() calls x: a method group
	/// gives "x();" and a one-line "() =&gt; expr" gives "expr;". The body lines are inserted after
	/// the current line, and the text after the call moves behind the closing brace. An unqualified
	/// Thread is qualified first when _g3679._g3782 allows it.
	/// </summary>
	private static void ConvertThreadCreation(ref string line, List<string> lines, int lineIndex)
	{
		if (_g3679._g3782("Thread", "System.Threading.Thread"))
		{
			line = Copyright_LorriVik_g3591.Copyright_LorriVik_g3636(line, "new Thread", "new System.Threading.Thread", true, true);
		}

		int lastThreadIndex = -1;

		while ((lastThreadIndex = Copyright_LorriVik_g3591._g3642(line, "new System.Threading.Thread(", lastThreadIndex + 1, true)) > -1)
		{
			if (App.Copyright_LorriVik_g46)
			{
				return;
			}

			int openingParenIndex = line.IndexOf('(', lastThreadIndex);
			int closingParenIndex = Copyright_LorriVik_g366._g374(line, openingParenIndex);

			if (closingParenIndex > -1)
			{
				string threadArgument = Copyright_LorriVik_g366._g372(line, openingParenIndex, closingParenIndex);

				if (threadArgument.Length > 0 && Copyright_LorriVik_g3591._g3637(threadArgument, ',', false).Length == 1)
				{
					string runStatement = "";

					if (_g4429._g4050._g3299(threadArgument))
					{
						runStatement = threadArgument + "();";
					}
					else if (_g937._g942(_g937._g938(threadArgument), "()=>"))
					{
						int lambdaOperatorIndex = _g937._g947(threadArgument, "=>");

						runStatement = threadArgument.Substring(lambdaOperatorIndex + "=>".Length).TrimStart() + ";";
					}

					if (runStatement.Length > 0)
					{
						string indentation = Copyright_LorriVik_g3591._g3612(line);

						string remainder = line.Substring(closingParenIndex + 1);
						Copyright_LorriVik_g1501._g1523(ref remainder, remainder.IndexOf('.'));

						line = line.Remove(openingParenIndex) + "()";

						lines.Insert(lineIndex + 1, indentation + "{");

						lines.Insert(lineIndex + 2, indentation + _g3940._g3950 + "public void run()");

						lines.Insert(lineIndex + 3, indentation + _g3940._g3950 + "{");

						lines.Insert(lineIndex + 4, indentation + _g3940._g3950 + _g3940._g3950 + runStatement);

						lines.Insert(lineIndex + 5, indentation + _g3940._g3950 + "}");

						lines.Insert(lineIndex + 6, indentation + "}" + remainder);
					}
				}
			}
			else if (_g937._g945(line, "=>")) // occurs when assigning a lambda to the Thread, e.g. new Thread(() =>
			{
				// Here the lambda body is on the following lines: the call's ')' is taken from
				// right after the body's '}' or from the start of the next line and removed, and a
				// separate ')' line is merged into the brace line and set to "ignore".
				int openingBraceIndex = _g3309._g3359(lines, lineIndex + 1, true);

				if (openingBraceIndex > -1 && Copyright_LorriVik_g3591._g3619(lines[openingBraceIndex], 0, '{', true))
				{
					int closingBraceIndex = _g477._g483(lines, openingBraceIndex);

					if (closingBraceIndex > -1)
					{
						int closingParenLineIndex;

						int braceCharIndex = lines[closingBraceIndex].IndexOf('}');

						if (Copyright_LorriVik_g3591.Copyright_LorriVik_g3656(lines[closingBraceIndex], braceCharIndex + 1) == ')')
						{
							closingParenLineIndex = closingBraceIndex;
							closingParenIndex = lines[closingBraceIndex].IndexOf(')', braceCharIndex + 1);
						}
						else
						{
							int followingLineIndex = _g3309._g3359(lines, closingBraceIndex + 1, true);
							if (followingLineIndex == -1)
							{
								return;
							}

							if (Copyright_LorriVik_g3591._g3619(lines[followingLineIndex], 0, ')', true))
							{
								closingParenLineIndex = followingLineIndex;
								closingParenIndex = lines[followingLineIndex].IndexOf(')');
							}
							else
							{
								return;
							}
						}

						lines[closingParenLineIndex] = lines[closingParenLineIndex].Remove(closingParenIndex, 1);

						if (closingParenLineIndex > closingBraceIndex)
						{
							lines[closingBraceIndex] = lines[closingBraceIndex].TrimEnd() + lines[closingParenLineIndex].TrimStart();

							lines[closingParenLineIndex] = "ignore";
						}

						line = line.Remove(openingParenIndex) + "()";

						// The body lines are indented one unit more because they move into the
						// run() method.
						for (int i = openingBraceIndex + 1; i < closingBraceIndex; i++)
						{
							lines[i] = _g3940._g3950 + lines[i];
						}

						string indentation = Copyright_LorriVik_g3591._g3612(line);

						// Inserted bottom-up: the brace closing run() goes in before the body's
						// closing line first, so the two inserts above the body do not shift that
						// index.
						lines.Insert(closingBraceIndex, indentation + _g3940._g3950 + "}");

						lines.Insert(openingBraceIndex + 1, indentation + _g3940._g3950 + "public void run()");

						lines.Insert(openingBraceIndex + 2, indentation + _g3940._g3950 + "{");
					}
				}
			}
		}
	}

	/// <summary>
	/// Expands object initializers "new T(...) { A = 1, B = 2 }". With an assignment target the
	/// line keeps "target = new T(...)" and one line per member follows; otherwise a temporary is
	/// declared, its members set, and the original statement inserted again with the temporary.
	/// Members with a setter or method, per _g4429 and _g4049, are set through _g493._g535 plus
	/// name and "(value)", others by direct assignment. Anonymous types in a top-level pass become
	/// a local class.
	/// </summary>
	private static void ConvertObjectInitializers(ref string line, List<string> lines, ref int currentLineNumber, StringBuilder output, _g4192 state, bool isNested)
	{
		int lastObjInitBegin = -1;

		while ((lastObjInitBegin = Copyright_LorriVik_g3591._g3642(line, _g493._g522, lastObjInitBegin + 1, true)) > -1)
		{
			if (App.Copyright_LorriVik_g46)
			{
				return;
			}

			string textBeforeNew = line.Substring(0, lastObjInitBegin).Trim();

			bool isAssignment;
			string assignedVariable;

			if (_g937._g944(textBeforeNew, '=') && textBeforeNew.IndexOf('(') == -1)
			{
				assignedVariable = _g2734.Copyright_LorriVik_g2741(textBeforeNew.TrimEnd('=', ' '), -1);

				isAssignment = assignedVariable.Length > 0;
			}
			else
			{
				assignedVariable = "";
				isAssignment = false;
			}

			string typeName = "";
			string typeArguments = "";
			string initializerList = "";
			string constructorArguments = "";

			int openingBraceIndex = _g3309._g3339(line, lastObjInitBegin);
			int closingBraceIndex = -1;

			if (openingBraceIndex > -1)
			{
				int typeStartIndex = lastObjInitBegin + _g493._g522.Length;
				string createdType = line.Substring(typeStartIndex, openingBraceIndex - typeStartIndex).Trim();

				if (_g937._g944(createdType, ')'))
				{
					// Constructor arguments are the last parenthesized group of the created type;
					// a type written without one gets "()".
					int argumentsStartIndex = Copyright_LorriVik_g366._g379(createdType, createdType.Length - 1);

					constructorArguments = createdType.Substring(argumentsStartIndex);
				}
				else
				{
					createdType = createdType + "()";

					constructorArguments = "()";
				}

				int argumentsParenIndex = Copyright_LorriVik_g366._g379(createdType, createdType.Length - 1);

				if (Copyright_LorriVik_g3591._g3620(createdType, argumentsParenIndex - 1, '>', true))
				{
					int closingAngleBracketIndex = createdType.LastIndexOf('>', argumentsParenIndex);

					int openingAngleBracketIndex = Copyright_LorriVik_g366._g379(createdType, closingAngleBracketIndex);

					if (openingAngleBracketIndex > -1)
					{
						typeName = createdType.Substring(0, openingAngleBracketIndex).Trim();
						typeArguments = createdType.Substring(openingAngleBracketIndex, 1 + closingAngleBracketIndex - openingAngleBracketIndex);
					}
				}
				else
				{
					typeName = createdType.Substring(0, argumentsParenIndex).Trim();
				}

				closingBraceIndex = Copyright_LorriVik_g366._g374(line, openingBraceIndex);
				if (closingBraceIndex > -1)
				{
					initializerList = Copyright_LorriVik_g366._g372(line, openingBraceIndex, closingBraceIndex);

					// An empty initializer list, "new T() { }", is left as written.
					if (initializerList.Length == 0)
					{
						continue;
					}
				}
				else
				{
					return;
				}

				if (typeName.Length == 0)
				{
					// Anonymous types are expanded only when an output and state exist and the
					// pass is not nested, because the class is written straight into the output.
					if (output == null || state == null || isNested)
					{
						continue;
					}

					List<string> memberTypes = new List<string>();
					List<string> memberNames = new List<string>();
					List<string> memberValues = new List<string>();
					List<string> parameterNames = new List<string>();

					bool allMembersResolved = true;

					foreach (string initializer in Copyright_LorriVik_g3591._g3637(initializerList, ',', false))
					{
						string member = initializer.Trim();

						int equalsIndex = member.IndexOf('=');

						string memberValue;
						string memberName;

						if (equalsIndex == -1)
						{
							if (_g2734._g2739(member))
							{
								memberName = _g2734._g2740(member, -1);
								memberValue = member;
							}
							else
							{
								allMembersResolved = false;
								break;
							}
						}
						else
						{
							memberName = member.Substring(0, equalsIndex).Trim().TrimStart('.', ' ');
							memberValue = member.Substring(equalsIndex + 1).Trim();
						}

						if (_g3679._g143(memberValue, out string memberType, out string memberTypeArguments, out string memberArraySuffix, false, false))
						{
							memberNames.Add(memberName);
							memberValues.Add(memberValue);
							string javaMemberType = _g4474._g4477(memberType);
							// Constructor parameters are the member names with a '_' prefix:
							// member Name gives parameter _Name.
							parameterNames.Add("_" + memberName);

							_g4429._g4050._g4448(assignedVariable + "." + memberName, memberTypeArguments, memberArraySuffix, false, memberType, false, state.Copyright_LorriVik_g4206.Count,
								false, _g1603.None);

							memberTypes.Add(javaMemberType + memberTypeArguments + memberArraySuffix);
						}
						else
						{
							allMembersResolved = false;
							break;
						}
					}

					// If any member's type is unknown, the anonymous creation is left as written.
					if (!allMembersResolved)
					{
						continue;
					}

					string anonymousClassName = _g229._g235;

					string indentation = Copyright_LorriVik_g3591._g3612(line);

					output.Append("\r\n" + indentation + "class " + anonymousClassName);

					output.Append("\r\n" + indentation + "{");

					string parametersStr = "";
					string argumentsStr = "";

					for (int j = 0; j < memberTypes.Count; j++)
					{
						if (j > 0)
						{
							parametersStr += ", ";
							argumentsStr += ", ";
						}

						argumentsStr += memberValues[j];

						parametersStr = parametersStr + memberTypes[j] + " " + parameterNames[j];

						output.Append("\r\n" + indentation + _g3940._g3950 + "public " + memberTypes[j] + " " + memberNames[j] + ";");
					}

					output.Append("\r\n\r\n" + indentation + _g3940._g3950 + "public " + anonymousClassName + "(" + parametersStr + ")");

					output.Append("\r\n" + indentation + _g3940._g3950 + "{");

					for (int k = 0; k < memberTypes.Count; k++)
					{
						output.Append("\r\n" + indentation + _g3940._g3950 + _g3940._g3950 + memberNames[k] + " = " + parameterNames[k] + ";");
					}

					output.Append("\r\n" + indentation + _g3940._g3950 + "}");

					if (isAssignment && assignedVariable.Length > 0)
					{
						_g229._g234(assignedVariable);
					}

					output.Append("\r\n" + indentation + "}");

					// The whole "new { ... }" is replaced by a constructor call of the generated
					// class with the member values in order.
					line = _g937._g939(line, lastObjInitBegin, 1 + closingBraceIndex - lastObjInitBegin, _g2890.Copyright_LorriVik_g2926 + " " + anonymousClassName + "(" + argumentsStr + ")");

					continue;
				}
			}

			if (initializerList.Length == 0)
			{
				return;
			}

			bool allAssignments = true;
			List<string> assignments = new List<string>();
			foreach (string initializer in Copyright_LorriVik_g3591._g3637(initializerList, ',', false))
			{
				string assignment = initializer.Trim();

				// Every entry must be an assignment whose '=' is not nested in braces and which is
				// not a lambda; a collection initializer such as { 1, 2 } fails this and is left
				// as written.
				if (assignment.IndexOf('=') > -1 && !Copyright_LorriVik_g366._g385(assignment, assignment.IndexOf('='), _g364.Curly) && !assignment.Contains("=>"))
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
				string tempVariable = "";

				string originalLine = line;
				int originalInitBegin = lastObjInitBegin;

				string remainder;
				// Text after the closing brace that starts with a ',' outside braces is kept after
				// the constructor call.
				if (closingBraceIndex + 1 < line.Length && Copyright_LorriVik_g3591.Copyright_LorriVik_g3656(line, closingBraceIndex + 1) == ',' && !Copyright_LorriVik_g366._g385(line, closingBraceIndex + 1, _g364.Curly))
				{
					remainder = line.Substring(closingBraceIndex + 1).TrimEnd(';');
				}
				else
				{
					remainder = "";
				}

				if (isAssignment)
				{
					line = Copyright_LorriVik_g3591._g3612(line) + textBeforeNew + " new " + typeName + typeArguments + constructorArguments + remainder + ";";
				}
				else
				{
					tempVariable = _g3940._g3963;

					line = Copyright_LorriVik_g3591._g3612(line) + typeName + typeArguments + " " + tempVariable + " = new " + typeName + typeArguments + constructorArguments + remainder + ";";
				}

				// The search goes on from the keyword's position in the rebuilt line.
				lastObjInitBegin = Copyright_LorriVik_g3591._g3642(line, _g493._g522, 0, true);

				foreach (string assignment in assignments)
				{
					int equalsIndex = assignment.IndexOf('=');
					string memberName = assignment.Substring(0, equalsIndex).Trim();

					if (_g4429._g4050._g223(memberName, typeName) || _g4049.Instance.HasInstanceMethod(memberName, typeName))
					{
						string memberValue = assignment.Substring(equalsIndex + 1).Trim();

						// currentLineNumber advances with each insert, so the member lines stay in
						// order and the caller knows the new position; they use the indentation
						// recorded in _g3615.
						currentLineNumber = currentLineNumber + 1;
						if (isAssignment)
						{
							lines.Insert(currentLineNumber, Copyright_LorriVik_g3591._g3615 + assignedVariable + "." + _g493._g535 + memberName + "(" + memberValue + ");");
						}
						else
						{
							lines.Insert(currentLineNumber, Copyright_LorriVik_g3591._g3615 + tempVariable + "." + _g493._g535 + memberName + "(" + memberValue + ");");
						}
					}
					else
					{
						currentLineNumber = currentLineNumber + 1;
						if (isAssignment)
						{
							lines.Insert(currentLineNumber, Copyright_LorriVik_g3591._g3615 + assignedVariable + "." + assignment + ";");
						}
						else
						{
							lines.Insert(currentLineNumber, Copyright_LorriVik_g3591._g3615 + tempVariable + "." + assignment + ";");
						}
					}
				}

				// Without a target, the original statement is rebuilt with the temporary in place
				// of the whole creation: "Add(new P { X = 1 });" gives "P t = new P();", a member
				// line for X, and "Add(t);". A statement that was only the creation is dropped.
				if (!isAssignment)
				{
					originalLine = _g937._g939(originalLine, originalInitBegin, 1 + closingBraceIndex - originalInitBegin, tempVariable);

					if (originalLine.Trim().TrimEnd(';', ' ') == tempVariable)
					{
						originalLine = "";
					}
					else
					{
						currentLineNumber = currentLineNumber + 1;

						lines.Insert(currentLineNumber, Copyright_LorriVik_g3591._g3615 + originalLine.TrimStart());
					}
				}
			}
		}
	}

	/// <summary>
	/// Maps each TryParse to the helper method of the matching Java width, signed and unsigned
	/// variants sharing one: uint.TryParse and int.TryParse both become tryParseInt. When the
	/// helper class name appears on the line, the TryParse and OutObject helpers are requested.
	/// </summary>
	private static void ConvertTryParseCalls(ref string line)
	{
		string helperPrefix = App.HelperClassPackageName + "." + HelperClasses.TryParseHelperClassName + ".";

		string tryParseBoolean = helperPrefix + "tryParseBoolean";
		line = Copyright_LorriVik_g3591.Copyright_LorriVik_g3636(line, "bool.TryParse", tryParseBoolean, true, true);

		string tryParseByte = helperPrefix + "tryParseByte";
		line = Copyright_LorriVik_g3591.Copyright_LorriVik_g3636(line, "byte.TryParse", tryParseByte, true, true);
		line = Copyright_LorriVik_g3591.Copyright_LorriVik_g3636(line, "sbyte.TryParse", tryParseByte, true, true);

		string tryParseInt = helperPrefix + "tryParseInt";
		line = Copyright_LorriVik_g3591.Copyright_LorriVik_g3636(line, "int.TryParse", tryParseInt, true, true);
		line = Copyright_LorriVik_g3591.Copyright_LorriVik_g3636(line, "uint.TryParse", tryParseInt, true, true);

		string tryParseShort = helperPrefix + "tryParseShort";
		line = Copyright_LorriVik_g3591.Copyright_LorriVik_g3636(line, "short.TryParse", tryParseShort, true, true);
		line = Copyright_LorriVik_g3591.Copyright_LorriVik_g3636(line, "ushort.TryParse", tryParseShort, true, true);

		string tryParseLong = helperPrefix + "tryParseLong";
		line = Copyright_LorriVik_g3591.Copyright_LorriVik_g3636(line, "long.TryParse", tryParseLong, true, true);
		line = Copyright_LorriVik_g3591.Copyright_LorriVik_g3636(line, "ulong.TryParse", tryParseLong, true, true);

		string tryParseDouble = helperPrefix + "tryParseDouble";
		line = Copyright_LorriVik_g3591.Copyright_LorriVik_g3636(line, "double.TryParse", tryParseDouble, true, true);

		string tryParseFloat = helperPrefix + "tryParseFloat";
		line = Copyright_LorriVik_g3591.Copyright_LorriVik_g3636(line, "float.TryParse", tryParseFloat, true, true);

		if (_g937._g947(line, HelperClasses.TryParseHelperClassName) > -1)
		{
			Copyright_LorriVik_g4151._g4158(_g4150.TryParseHelper);
			Copyright_LorriVik_g4151._g4158(_g4150.OutObject);
		}
	}

	/// <summary>
	/// Rewrites "is" expressions from the end of the line backwards. "is not" is noted and its "
	/// not" removed first. Patterns that _g4429._g4050._g714 accepts, and _g493._g523, become == or
	/// !=; patterns _g1215._g1222 accepts stay, with " not" restored. A type test becomes
	/// instanceof, wrapped in "!( ... )" for "is not", with primitive types swapped for their
	/// wrappers, and a pattern variable is declared with a cast unless the option keeps Java's own
	/// pattern form.
	/// </summary>
	private static void ConvertIsOperator(ref string line, StringBuilder output, List<string> lines, int lineIndex, _g4192 state)
	{
		int lastIsKeyword = line.Length;

		while (lastIsKeyword > 0 && (lastIsKeyword = Copyright_LorriVik_g3591._g3644(line, "is", lastIsKeyword - 1, true)) > -1)
		{
			if (App.Copyright_LorriVik_g46)
			{
				return;
			}

			int afterIsIndex = lastIsKeyword + "is".Length;

			bool isNotIsExpr;
			if (Copyright_LorriVik_g3591._g3619(line, afterIsIndex, " not", false, true))
			{
				isNotIsExpr = true;

				line = line.Remove(afterIsIndex, " not".Length);
			}
			else
			{
				isNotIsExpr = false;
			}

			// A space is inserted after "is" when the pattern follows it directly, so the pattern
			// can be read from the next position.
			if (line[afterIsIndex] != ' ')
			{
				line = line.Insert(afterIsIndex, " ");
			}

			string pattern = _g3309._g3368(line, afterIsIndex, _g3307.None).Trim();

			if (pattern.Length == 0)
			{
				if (isNotIsExpr)
				{
					line = line.Insert(afterIsIndex, " not");
				}
			}
			else if (_g4429._g4050._g714(pattern))
			{
				if (isNotIsExpr)
				{
					line = _g937._g939(line, lastIsKeyword, "is".Length, "!=");
				}
				else
				{
					line = _g937._g939(line, lastIsKeyword, "is".Length, "==");
				}
			}
			else if (_g1215._g1222(pattern))
			{
				if (isNotIsExpr)
				{
					line = line.Insert(afterIsIndex, " not");
				}
			}
			else if (pattern == _g493._g523)
			{
				if (isNotIsExpr)
				{
					line = _g937._g939(line, lastIsKeyword, "is".Length, "!=");
				}
				else
				{
					line = _g937._g939(line, lastIsKeyword, "is".Length, "==");
				}
			}
			else
			{
				string testedType = pattern;

				if (_g83._g87)
				{
					Copyright_LorriVik_g311._g314(testedType);
				}

				int testedTypeIndex = _g937._g947(line, testedType, afterIsIndex);

				string testedExpression = _g3309._g3367(line, lastIsKeyword, _g3307.None).Trim();
				if (testedExpression.Length == 0)
				{
					return;
				}

				int afterTypeIndex;

				// A primitive test type is replaced by its wrapper from _g2807 both on the line
				// and in testedType, which the declarations below then use.
				if (_g3679._g3744(testedType))
				{
					string wrapperType = _g2807.Copyright_LorriVik_g2841(testedType);

					line = _g937._g939(line, testedTypeIndex, testedType.Length, wrapperType);

					testedType = wrapperType;
				}

				afterTypeIndex = testedTypeIndex + testedType.Length;

				if (afterTypeIndex < line.Length)
				{
					string patternVariable = _g2734._g2744(line, afterTypeIndex);

					if (patternVariable.Length > 0 && !_g2890._g2919(patternVariable))
					{
						string variableType;
						string typeArguments;
						string arraySuffix;

						_g3309.Copyright_LorriVik_g3346(testedType, out variableType, out typeArguments, out arraySuffix);

						string javaVariableType = _g4474._g4477(variableType);

						_g4429._g4050._g4448(patternVariable, typeArguments, arraySuffix, false, javaVariableType, false, state.Copyright_LorriVik_g4206.Count, false,
							_g1603.None);

						// With this option the pattern variable stays on the line and only "is"
						// becomes "instanceof": "x is Foo f" becomes "x instanceof Foo f".
						if (Options._g4107.Copyright_LorriVik_g4111)
						{
							line = _g937._g939(line, lastIsKeyword, "is".Length, "instanceof");

							continue;
						}

						bool declarationInserted = false;

						if (lines != null && lineIndex > -1)
						{
							string castExpression = _g3309._g3367(line, lastIsKeyword, _g3307.None).Trim();

							if (castExpression.Length > 0 && !Copyright_LorriVik_g3591._g3619(line, 0, _g493._g549, true, true))
							{
								_g3308 blockKind = _g3309.Copyright_LorriVik_g3386(line);

								int patternVariableIndex = _g937._g947(line, patternVariable, afterTypeIndex);

								int afterPatternVariableIndex = patternVariableIndex + patternVariable.Length;

								// In a line outside any block construct that does not start with
								// "return" and uses the variable nowhere after its declaration,
								// the name is removed from the test and "T v = (T)expr;" is placed
								// through _g3309._g3388.
								if (blockKind == _g3308.NoBlock && Copyright_LorriVik_g3591._g3642(line, patternVariable, afterPatternVariableIndex, true) == -1 && !Copyright_LorriVik_g3591._g3619(line, 0, "return", true, true))
								{
									line = line.Remove(patternVariableIndex, patternVariable.Length);

									string declaration = testedType + " " + patternVariable + " = (" + testedType + ")" + castExpression + ";";

									bool insertedAbove = false;
									_g3309._g3388(ref line, blockKind, lines, lineIndex, declaration, ref insertedAbove, false);

									declarationInserted = true;
								}
								else
								{
									// Otherwise a flag temporary is used: "bool f = expr is T;"
									// and "T v = f ? (T)expr : null;" are inserted, each converted
									// by a nested pass, and "expr is T v" on the line becomes f.
									// For "is not" the flag is negated and the null and cast
									// branches swap.
									string flagVariable = _g3940._g3963;

									string flagDeclaration;

									if (isNotIsExpr)
									{
										flagDeclaration = "bool " + flagVariable + " = !(" + testedExpression + " is " + testedType + ");";
									}
									else
									{
										flagDeclaration = "bool " + flagVariable + " = " + testedExpression + " is " + testedType + ";";
									}

									string convertedFlagDeclaration = Copyright_LorriVik_g4216(flagDeclaration, true, null, false);

									_g3309._g3387(ref line, blockKind, output, convertedFlagDeclaration, lines, lineIndex, out bool blockInserted,
										state, "", "");

									if (blockInserted)
									{
										blockKind = _g3308.IfBlock;
									}

									string variableDeclaration;

									if (isNotIsExpr)
									{
										variableDeclaration = testedType + " " + patternVariable + " = " + flagVariable + " ? null : (" + testedType + ")" + testedExpression + ";";
									}
									else
									{
										variableDeclaration = testedType + " " + patternVariable + " = " + flagVariable + " ? (" + testedType + ")" + testedExpression + " : null;";
									}

									variableDeclaration = Copyright_LorriVik_g4216(variableDeclaration, true, null, false);

									_g3309._g3387(ref line, blockKind, output, variableDeclaration, lines, lineIndex, out blockInserted,
										state, "", "");

									int testedExpressionIndex = _g937._g950(line, testedExpression, lastIsKeyword);

									patternVariableIndex = _g937._g947(line, patternVariable, afterTypeIndex);

									afterPatternVariableIndex = patternVariableIndex + patternVariable.Length;

									line = _g937._g939(line, testedExpressionIndex, afterPatternVariableIndex - testedExpressionIndex, flagVariable);

									continue;
								}
							}
						}

						// A pattern variable that got no declaration adds
						// IsOperatorPatternVariable.
						if (!declarationInserted)
						{
							_g3009._g3032(Copyright_LorriVik_g441.IsOperatorPatternVariable);
						}
					}
				}

				// "x is not T" becomes "!(x instanceof T)": ")" goes after the type first, then
				// "!(" before the expression, and the keyword index moves by two for the final
				// replacement.
				if (isNotIsExpr)
				{
					int testedExpressionIndex = _g937._g950(line, testedExpression, lastIsKeyword);
					line = line.Insert(testedTypeIndex + testedType.Length, ")");
					line = line.Insert(testedExpressionIndex, "!(");
					lastIsKeyword = lastIsKeyword + "!(".Length;
				}
				line = _g937._g939(line, lastIsKeyword, "is".Length, "instanceof");
			}
		}
	}

	/// <summary>
	/// Moves EventHandler, EventArgs, Action and Func types to the helper package. Unqualified
	/// names are first qualified with "System." when _g83._g87 is set or _g3679._g3782 allows it
	/// and _g3244 knows no type of that name. Then each System form is replaced by its
	/// helper-package name and the helper requested. If the line changed length but holds no helper
	/// package name, the original line is restored.
	/// </summary>
	internal static void ConvertDelegateTypes(ref string line)
	{
		string originalLine = line;

		if (_g83._g87 || _g3679._g3782("EventHandler", "System.EventHandler"))
		{
			if (_g937._g947(line, "EventHandler") > -1 && !_g4429._g4050._g3244("EventHandler"))
			{
				line = Copyright_LorriVik_g3591.Copyright_LorriVik_g3636(line, "EventHandler", "System.EventHandler", true, true);
			}

			if (_g937._g947(line, "EventArgs") > -1 && !_g4429._g4050._g3244("EventArgs"))
			{
				line = Copyright_LorriVik_g3591.Copyright_LorriVik_g3636(line, "EventArgs", "System.EventArgs", true, true);
			}

			if (_g937._g947(line, "Action") > -1 && !_g4429._g4050._g3244("Action"))
			{
				line = Copyright_LorriVik_g3591.Copyright_LorriVik_g3636(line, "Action", "System.Action", true, true);
			}

			if (_g937._g947(line, "Func") > -1 && !_g4429._g4050._g3244("Func"))
			{
				line = Copyright_LorriVik_g3591.Copyright_LorriVik_g3636(line, "Func", "System.Func", true, true);
			}
		}

		int eventArgsIndex = -1;

		while ((eventArgsIndex = Copyright_LorriVik_g3591._g3642(line, "System.EventArgs", eventArgsIndex + 1, true)) > -1)
		{
			Copyright_LorriVik_g4151._g4158(_g4150.SystemEventArgs);
			line = _g937._g939(line, eventArgsIndex, "System".Length, App.HelperClassPackageName);
		}

		int eventHandlerIndex = -1;

		while ((eventHandlerIndex = Copyright_LorriVik_g3591._g3642(line, "System.EventHandler", eventHandlerIndex + 1, true)) > -1)
		{
			int afterEventHandlerIndex = eventHandlerIndex + "System.EventHandler".Length;

			// An EventHandler with no type argument gets "<pkg.EventArgs>" added, with the helper
			// package name.
			if (afterEventHandlerIndex < line.Length && Copyright_LorriVik_g3591.Copyright_LorriVik_g3656(line, afterEventHandlerIndex) != '<')
			{
				line = line.Insert(afterEventHandlerIndex, "<" + App.HelperClassPackageName + ".EventArgs>");
			}

			Copyright_LorriVik_g4151._g4158(_g4150.SystemEventHandler);
			Copyright_LorriVik_g4151._g4158(_g4150.SystemEventArgs);
			line = _g937._g939(line, eventHandlerIndex, "System".Length, App.HelperClassPackageName);
		}

		if (Copyright_LorriVik_g3591._g3642(line, "System.Action", 0, true) > -1 || Copyright_LorriVik_g3591._g3642(line, "System.Func<", 0, true) > -1)
		{
			Copyright_LorriVik_g4151._g4158(_g4150.PostActionAddedSyntax);

			int actionIndex = -1;

			while ((actionIndex = Copyright_LorriVik_g3591._g3642(line, "System.Action", actionIndex + 1, true)) > -1)
			{
				if (App.Copyright_LorriVik_g46)
				{
					return;
				}

				int afterActionIndex = actionIndex + "System.Action".Length;

				if (Copyright_LorriVik_g3591.Copyright_LorriVik_g3656(line, afterActionIndex) == '<')
				{
					int openingAngleBracketIndex = line.IndexOf('<', afterActionIndex);
					if (openingAngleBracketIndex > -1)
					{
						int closingAngleBracketIndex = Copyright_LorriVik_g366.Copyright_LorriVik_g396(line, openingAngleBracketIndex);
						if (closingAngleBracketIndex > -1)
						{
							// The helper class is chosen by the number of type arguments:
							// Action<int, string> has 2 and a plain Action 0, and _g867 is told
							// each count used.
							int typeArgumentCount = Copyright_LorriVik_g3591._g3637(Copyright_LorriVik_g366._g372(line, openingAngleBracketIndex, closingAngleBracketIndex), ',', false).Length;

							_g867._g870(typeArgumentCount);

							line = _g937._g939(line, actionIndex, "System.Action".Length, App.HelperClassPackageName + "." + _g867._g873(typeArgumentCount));
						}
					}
				}
				else
				{
					_g867._g870(0);

					line = _g937._g939(line, actionIndex, "System.Action".Length, App.HelperClassPackageName + "." + _g867._g873(0));
				}
			}

			int funcIndex = -1;

			while ((funcIndex = Copyright_LorriVik_g3591._g3642(line, "System.Func<", funcIndex + 1, true)) > -1)
			{
				if (App.Copyright_LorriVik_g46)
				{
					return;
				}

				int openingAngleBracketIndex = line.IndexOf('<', funcIndex);

				int closingAngleBracketIndex = Copyright_LorriVik_g366.Copyright_LorriVik_g396(line, openingAngleBracketIndex);

				if (closingAngleBracketIndex > -1)
				{
					int typeArgumentCount = Copyright_LorriVik_g3591._g3637(Copyright_LorriVik_g366._g372(line, openingAngleBracketIndex, closingAngleBracketIndex), ',', false).Length;

					_g867.Copyright_LorriVik_g871(typeArgumentCount);

					line = _g937._g939(line, funcIndex, "System.Func".Length, App.HelperClassPackageName + "." + _g867._g874(typeArgumentCount));
				}
			}
		}

		if (line.Length != originalLine.Length && _g937._g947(line, App.HelperClassPackageName) == -1)
		{
			line = originalLine;
		}
	}

	/// <summary>
	/// Finds casts followed by member access: for each "((" whose inner group _g1294 parses as a
	/// cast to an identifier type, the cast and the member after the ')' go to _g4350's rewrite,
	/// which may replace the whole statement.
	/// </summary>
	private static void ConvertCastMemberAccess(ref string line, List<string> lines, ref int currentLineNumber, StringBuilder output, out bool statementReplaced, _g4192 state)
	{
		statementReplaced = false;

		if (line.IndexOf('(') == -1)
		{
			return;
		}

		int doubleParenIndex = -1;

		while ((doubleParenIndex = Copyright_LorriVik_g3591._g3640(line, "((", doubleParenIndex + 1, true)) > -1)
		{
			if (App.Copyright_LorriVik_g46)
			{
				return;
			}

			int closingParenIndex = Copyright_LorriVik_g366._g374(line, doubleParenIndex);

			if (closingParenIndex == -1)
			{
				break;
			}

			if (_g1294.Copyright_LorriVik_g1321(ref line, doubleParenIndex + 1, out int _, out string castType, out string _))
			{
				int memberStartIndex = closingParenIndex + 1;

				_g3309.Copyright_LorriVik_g3346(castType, out string typeName, out string typeArguments, out string arraySuffix);

				if (typeName.Length > 0 && _g2734._g2739(typeName))
				{
					_g4350.Copyright_LorriVik_g4426(new _g4350(typeName, typeArguments, arraySuffix, new _g852(), false, _g1603.None), ref line, false, "", ref doubleParenIndex, ref memberStartIndex, false, lines,
						ref currentLineNumber, output, out statementReplaced, state);

					if (statementReplaced)
					{
						return;
					}
				}
			}
		}
	}

	/// <summary>
	/// Builds a try-with-resources header from the using resources, joined by "; ". A bare name
	/// stays; "x = expr" reuses the type of the last typed resource when there is one; "new T(...)"
	/// gets a temporary; a typed declaration is converted and its type remembered. Each declaration
	/// goes through a nested pass and loses its indentation and final ';'. Both out values stay
	/// empty.
	/// </summary>
	private static void ConvertUsingStatement(ref string line, out string unusedFirst, out string unusedSecond)
	{
		unusedSecond = "";
		unusedFirst = "";

		int openingParenIndex = line.IndexOf('(');
		if (openingParenIndex > -1)
		{
			string indentation = Copyright_LorriVik_g3591._g3612(line);

			string[] resources = Copyright_LorriVik_g3591._g3637(Copyright_LorriVik_g366._g372(line, openingParenIndex), ',', false);

			string localVarType = "";

			string convertedResources = "";

			for (int i = 0; i < resources.Length; i++)
			{
				if (i > 0)
				{
					convertedResources += "; ";
				}

				string resource = resources[i].Trim();

				string varName = _g2734._g2744(resource, 0);

				if (resource == varName)
				{
					string resourceName = varName;

					convertedResources += resourceName;
				}
				else if (_g937._g942(_g937._g938(resource), varName + "="))
				{
					string convertedDeclaration;

					if (localVarType.Length > 0)
					{
						convertedDeclaration = Copyright_LorriVik_g4216(indentation + localVarType + " " + resource + ";", true, null, false);
					}
					else
					{
						convertedDeclaration = Copyright_LorriVik_g4216(indentation + resource + ";", true, null, false);
					}

					convertedResources += convertedDeclaration.TrimStart().TrimEnd(';');
				}
				else
				{
					string declaration;

					if (Copyright_LorriVik_g3591._g3619(resource, 0, _g493._g522, false, true))
					{
						varName = _g2734._g2744(resource.Substring(_g493._g522.Length), 0);

						string tempVariable = _g3940._g3963;

						declaration = indentation + varName + " " + tempVariable + " = " + resource + ";";
					}
					else
					{
						declaration = indentation + resource + ";";

						// A generic declared type is remembered with its arguments: "List<int> a =
						// ..." stores "List<int>" for later "x = ..." resources.
						if (_g937._g942(resource, varName + "<"))
						{
							int openingAngleBracketIndex = resource.IndexOf('<');

							int closingAngleBracketIndex = Copyright_LorriVik_g366.Copyright_LorriVik_g396(resource, openingAngleBracketIndex);

							if (closingAngleBracketIndex > -1)
							{
								localVarType = varName + resource.Substring(openingAngleBracketIndex, 1 + closingAngleBracketIndex - openingAngleBracketIndex);
							}
							else
							{
								localVarType = varName;
							}
						}
						else
						{
							localVarType = varName;
						}
					}

					string convertedDeclaration = Copyright_LorriVik_g4216(declaration, true, null, false);

					convertedResources += convertedDeclaration.TrimStart().TrimEnd(';');
				}
			}

			line = indentation + "try (" + convertedResources + ")";
		}
	}

	/// <summary>
	/// Pops the top block and reports what kind of scope it closed. When only braced blocks are
	/// asked for, blocks on top that are not waiting for their closing brace are removed first;
	/// null is returned with every flag false when no waiting block is left.
	/// </summary>
	private static _g4078 PopBlock(_g4192 state, List<string> lines, int lineIndex, bool onlyWaitingForClosingBrace, out bool closedClass, out bool closedStruct, out bool closedMethod, out bool closedEnum, out bool closedInterface, out bool closedNamespace)
	{
		closedClass = false;
		closedStruct = false;
		closedMethod = false;
		closedEnum = false;
		closedInterface = false;
		closedNamespace = false;

		if (state.Copyright_LorriVik_g4206.Count == 0)
		{
			return null;
		}

		_g4078 block = state.Copyright_LorriVik_g4206.Pop();

		// A stack holding a braced method with a braceless if on top pops the if and then the
		// method, and returns the method.
		while (onlyWaitingForClosingBrace && block._g4083 != _g1293.WaitingForClosingBrace && state.Copyright_LorriVik_g4206.Count > 0)
		{
			block = state.Copyright_LorriVik_g4206.Pop();
		}

		// Only reached after the stack has been emptied without finding a waiting entry: null is
		// returned and the stack stays empty.
		if (onlyWaitingForClosingBrace && block._g4083 != _g1293.WaitingForClosingBrace)
		{
			return null;
		}

		switch (block._g4082)
		{
			// OperatorBlock counts as a method, so closing it also clears the per-method state in
			// ProcessBlockLine.
			case _g4077.MethodBlock:
			case _g4077.OperatorBlock:
				closedMethod = true;
				break;
			case _g4077.EnumBlock:
				closedEnum = true;
				break;
			case _g4077.InterfaceBlock:
				closedInterface = true;
				break;
			case _g4077.ClassBlock:
				closedClass = true;
				break;
			case _g4077.StructBlock:
				closedStruct = true;
				break;
			case _g4077.NamespaceBlock:
				closedNamespace = true;
				break;
		}

		return block;
	}

	/// <summary>
	/// Looks the expression up first among locals on _g4429._g4050 and then among members through
	/// _g4049.Instance; isKnown carries the flag from whichever lookup matched. With no match it
	/// returns false and an empty type.
	/// </summary>
	private static bool TryGetVariableType(string expression, out bool isKnown, out string variableType)
	{
		if (_g4429._g4050.Copyright_LorriVik_g141(expression, out bool localResult, out variableType))
		{
			isKnown = localResult;
			return true;
		}

		if (_g4049.Instance.MatchWithConstraints(expression, out bool memberResult, out variableType))
		{
			isKnown = memberResult;
			return true;
		}

		isKnown = false;

		variableType = "";

		return false;
	}

	/// <summary>
	/// Maps the modifier read from a delegate: _g493._g530, _g493._g529 and _g493._g154 stay;
	/// _g493._g520 gives _g493._g530; _g493._g154 followed by a space and _g493._g520 gives
	/// _g493._g154; anything else gives _g493._g530. Only those three values are ever returned.
	/// </summary>
	private static string GetDelegateReturnType(string returnType)
	{
		if (returnType == _g493._g530)
		{
			return _g493._g530;
		}
		else if (returnType == _g493._g529)
		{
			return _g493._g529;
		}
		else if (returnType == _g493._g520)
		{
			return _g493._g530;
		}
		else if (returnType == _g493._g154 + " " + _g493._g520)
		{
			return _g493._g154;
		}
		else if (returnType == _g493._g154)
		{
			return _g493._g154;
		}
		else
		{
			return _g493._g530;
		}
	}
}
