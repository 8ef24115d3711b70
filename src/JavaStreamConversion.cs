/*
 * Maps C# Stream, FileStream, MemoryStream, StreamReader and StreamWriter usage onto java.io
 * classes while converting source text. DetermineStreamType scans a declaration's block to choose
 * a StreamType, and GetJavaStreamClassName turns that kind into a fully qualified java.io name,
 * optionally registering an import. ConvertReaderCalls and ConvertWriterCalls rewrite member calls
 * on a variable, and ConvertStreamArrayCreation rewrites array element types.
 * ConvertStreamConstructors rewrites `new` expressions; its FileStream and MemoryStream passes
 * read stream kinds already recorded on variables through ConversionOptions.Current.FindVariable.
 * The scanning loops stop early when App.CancelRequested is set.
 */
using System.Collections.Generic;

/// <summary>
/// Holds no fields of its own; every method works only on the text, lines and values passed in plus
/// shared options, variable records and the message reporter.
/// </summary>
internal static class JavaStreamConversion
{
	// Returns the full name of a C# Stream class in Java format
	public static string GetJavaStreamClassName(StreamType streamType)
	{
		// None, and any kind not among the ten cases below, both yield an empty string and never
		// touch the import list.
		if (streamType != StreamType.None)
		{
			string validStreamName;

			switch (streamType)
			{
				case StreamType.InputStream:
					validStreamName = "java.io.InputStream";
					break;
				case StreamType.OutputStream:
					validStreamName = "java.io.OutputStream";
					break;
				case StreamType.FileInputStream:
					validStreamName = "java.io.FileInputStream";
					break;
				case StreamType.FileOutputStream:
					validStreamName = "java.io.FileOutputStream";
					break;
				case StreamType.ByteArrayInputStream:
					validStreamName = "java.io.ByteArrayInputStream";
					break;
				case StreamType.ByteArrayOutputStream:
					validStreamName = "java.io.ByteArrayOutputStream";
					break;
				case StreamType.FileReader:
					validStreamName = "java.io.FileReader";
					break;
				case StreamType.FileWriter:
					validStreamName = "java.io.FileWriter";
					break;
				case StreamType.InputStreamReader:
					validStreamName = "java.io.InputStreamReader";
					break;
				case StreamType.OutputStreamWriter:
					validStreamName = "java.io.OutputStreamWriter";
					break;
				default:
					return "";
			}

			// The import is registered only when a name was matched and the option is on. The
			// returned name is fully qualified either way, so the emitted code does not depend on
			// the import.
			if (ProgramOptionKeys.AUTO_ADD_IMPORTS)
				ImportManager.AddImport(validStreamName);

			return validStreamName;
		}

		return "";
	}

	// Returns the C# Stream type
	public static StreamType DetermineStreamType(string baseType, string name, List<string> lines, int declarationLineIndex)
	{
		// The five flags are mutually exclusive, and each accepts the System.IO-qualified or the
		// simple spelling. Any other base type leaves all five false, skips the scan and returns
		// None.
		bool isStream = (baseType == "System.IO.Stream" || baseType == "Stream");
		bool isFileStream = !isStream && (baseType == "System.IO.FileStream" || baseType == "FileStream");
		bool isMemoryStream = !isStream && !isFileStream && (baseType == "System.IO.MemoryStream" || baseType == "MemoryStream");
		bool isStreamWriter = !isStream && !isFileStream && !isMemoryStream && (baseType == "System.IO.StreamWriter" || baseType == "StreamWriter");
		bool isStreamReader = !isStream && !isFileStream && !isMemoryStream && !isStreamWriter && (baseType == "System.IO.StreamReader" || baseType == "StreamReader");

		if (isStream || isFileStream || isMemoryStream || isStreamWriter || isStreamReader)
		{
			// The scan covers the declaration's block. If FindBlockEnd reports -1 it runs to the
			// last line. Because the loop condition is `<`, the end line itself is never examined.
			int end = CodeBlocks.FindBlockEnd(lines, declarationLineIndex);
			if (end == -1)
				end = lines.Count - 1;

			for (int lineIndex = declarationLineIndex; lineIndex < end; lineIndex++)
			{
				string line = lines[lineIndex].Trim();
				// Blank lines and whole-line `//` comments are skipped. A line with a trailing
				// comment is still searched, comment included.
				if (line.Length == 0 || StringUtility.StartsWithOrdinal(line, "//"))
					continue;

				int openQuote = -1;
				// Visits each whole-word occurrence of the variable name on the line, resuming one
				// character past the previous match; openQuote holds the match position. The first
				// occurrence that settles a kind returns at once, so earlier lines win over later
				// ones.
				while ((openQuote = CodeText.FindWord(line, name, openQuote + 1, true)) > -1)
				{
					// Cancellation returns None even for readers and writers, bypassing the
					// fallbacks at the end of the method.
					if (App.CancelRequested)
						return StreamType.None;

					int index = openQuote + name.Length;

					// An occurrence ending the line cannot be followed by '=' or '.', so it is
					// passed over.
					if (index < line.Length)
					{
						char c = CodeText.NextNonSpaceChar(line, index);

						// c is the first non-space character after the name, so `fs = ...`,
						// `fs=...` and `fs .Read(` are all caught.
						if (c == '=')
						{
							// Find basic object initializations
							string assignedValue = line.Substring(index).TrimStart();
							if (!StringUtility.StartsWithOrdinal(assignedValue, "=="))
							{
								// An assignment from File.Open, OpenRead or OpenText marks the
								// variable as input: `fs = File.OpenRead(p);` on a FileStream
								// gives FileInputStream. A StreamWriter has no case in this branch
								// and keeps scanning.
								if (CodeText.FindText(assignedValue, "File.Open(", 0, true) > -1 || CodeText.FindText(assignedValue, "File.OpenRead(", 0, true) > -1 || CodeText.FindText(assignedValue, "File.OpenText(", 0, true) > -1)
								{
									if (isStream)
										return StreamType.InputStream;
									if (isFileStream)
										return StreamType.FileInputStream;
									if (isMemoryStream)
										return StreamType.ByteArrayInputStream;
									if (isStreamReader)
										return StreamType.FileReader;
								}
								else if (CodeText.FindText(assignedValue, "File.Create(", 0, true) > -1 || CodeText.FindText(assignedValue, "File.OpenWrite(", 0, true) > -1 || CodeText.FindText(assignedValue, "File.CreateText(", 0, true) > -1)
								{
									if (isStream)
										return StreamType.OutputStream;
									if (isFileStream)
										return StreamType.FileOutputStream;
									if (isMemoryStream)
										return StreamType.ByteArrayOutputStream;
									if (isStreamWriter)
										return StreamType.FileWriter;
								}
							}
						}
						else if (c == '.' && !isStreamReader && !isStreamWriter)
						{
							// Find basic method calls
							string followingText = line.Substring(index).TrimStart();
							// Any read-style call marks the stream as input. For example,
							// `ms.ReadByte()` on a MemoryStream gives ByteArrayInputStream.
							if (StringUtility.StartsWithOrdinal(followingText, ".Read(") || StringUtility.StartsWithOrdinal(followingText, ".BeginRead(") || StringUtility.StartsWithOrdinal(followingText, ".EndRead(") || StringUtility.StartsWithOrdinal(followingText, ".ReadByte(") || StringUtility.StartsWithOrdinal(followingText, ".ReadAsync("))
							{
								if (isStream)
									return StreamType.InputStream;
								if (isFileStream)
									return StreamType.FileInputStream;
								if (isMemoryStream)
									return StreamType.ByteArrayInputStream;
							}
							// Flush counts as a write, so `s.Flush()` on a plain Stream gives
							// OutputStream.
							if (StringUtility.StartsWithOrdinal(followingText, ".Flush(") || StringUtility.StartsWithOrdinal(followingText, ".Write(") || StringUtility.StartsWithOrdinal(followingText, ".BeginWrite(") || StringUtility.StartsWithOrdinal(followingText, ".EndWrite(") || StringUtility.StartsWithOrdinal(followingText, ".WriteByte(") || StringUtility.StartsWithOrdinal(followingText, ".WriteAsync("))
							{
								if (isStream)
									return StreamType.OutputStream;
								if (isFileStream)
									return StreamType.FileOutputStream;
								if (isMemoryStream)
									return StreamType.ByteArrayOutputStream;
							}
						}

						// Find derived objects assigned in the declaration
						if (isFileStream && c == '=')
						{
							int assignmentIndex = line.IndexOf('=', index);
							if (CodeText.MatchesAt(line, assignmentIndex + 1, "new ", true, true))
							{
								// Takes the first '(' after the name, which is the constructor's
								// argument list when `new` follows the '='.
								int leftParenIndex = line.IndexOf('(', index);
								if (leftParenIndex > -1)
								{
									int rightParenIndex = Brackets.FindClosingBracket(line, leftParenIndex);
									if (rightParenIndex > -1)
									{
										DefinePathMembersFileInitialized(Brackets.GetContents(line, leftParenIndex, rightParenIndex), out bool isRead, out bool isWrite);

										if (isRead)
											return StreamType.FileInputStream;
										if (isWrite)
											return StreamType.FileOutputStream;
									}
								}
							}
						}

						// Find the stream passed as an argument
						if (!isStreamReader && !isStreamWriter && Brackets.IsInsideBrackets(line, openQuote, BracketType.Round))
						{
							int leftRoundBracketIndex = Brackets.FindOpeningBracket(line, openQuote, BracketType.Round);
							if (leftRoundBracketIndex > -1)
							{
								bool readerConstructor = false;
								bool writerConstructor = false;

								string codeToLeftOfParen = line.Substring(0, leftRoundBracketIndex).TrimEnd();
								if (StringUtility.EndsWithOrdinal(codeToLeftOfParen, "Reader"))
									readerConstructor = true;
								else if (StringUtility.EndsWithOrdinal(codeToLeftOfParen, "Writer"))
									writerConstructor = true;
								else
								{
									// Otherwise the whole bracket contents are searched for
									// ".Read" then ".Write". Since ".Read" also matches
									// ".ReadByte" or ".ReadLine", a read hint anywhere in the list
									// takes precedence.
									int rightRoundBracketIndex = Brackets.FindClosingBracket(line, leftRoundBracketIndex);
									if (rightRoundBracketIndex > -1)
									{
										string followingParenCode = Brackets.GetContents(line, leftRoundBracketIndex, rightRoundBracketIndex);
										if (followingParenCode.Length > 0)
										{
											if (CodeText.FindText(followingParenCode, ".Read", 0, true) > -1)
												readerConstructor = true;
											else if (CodeText.FindText(followingParenCode, ".Write", 0, true) > -1)
												writerConstructor = true;
										}
									}
								}

								if (readerConstructor)
								{
									if (isStream)
										return StreamType.InputStream;
									if (isFileStream)
										return StreamType.FileInputStream;
									if (isMemoryStream)
										return StreamType.ByteArrayInputStream;
								}
								else if (writerConstructor)
								{
									if (isStream)
										return StreamType.OutputStream;
									if (isFileStream)
										return StreamType.FileOutputStream;
									if (isMemoryStream)
										return StreamType.ByteArrayOutputStream;
								}
							}
						}
					}
				}
			}
		}

		// Reached when the scan decided nothing: a StreamReader becomes InputStreamReader and a
		// StreamWriter becomes OutputStreamWriter, while the byte-stream kinds become None.
		if (isStreamReader)
			return StreamType.InputStreamReader;
		if (isStreamWriter)
			return StreamType.OutputStreamWriter;
		return StreamType.None;
	}

	// Converts C# statements that use a Stream object into the corresponding Java statements where the ultimate goal is to use the proper argments to create binary or text Reader and Writer wrappers.
	public static void ConvertReaderCalls(ref string outText, StreamType streamType, string name, string originalName, int index, int declLineIndex)
	{
		// Each rewrite attempt returns as soon as one succeeds, so at most one call is converted
		// per invocation and the order of attempts matters.
		if (CSharpPatterns.ReplaceMethodCall(ref outText, declLineIndex, "Close", "close", 0))
			return;

		if (CSharpPatterns.ReplaceMethodCall(ref outText, declLineIndex, "Read", "read", 3))
			return;

		// "Read" with the trailing count of 0 is tried only for the two text-reader kinds, after
		// the form with 3 has already failed.
		if (streamType == StreamType.InputStreamReader || streamType == StreamType.FileReader)
		{
			if (CSharpPatterns.ReplaceMethodCall(ref outText, declLineIndex, "Read", "read", 0))
				return;
		}

		// An InputStreamReader never has ReadByte rewritten; every other kind maps ReadByte to
		// read.
		if (streamType != StreamType.InputStreamReader && CSharpPatterns.ReplaceMethodCall(ref outText, declLineIndex, "ReadByte", "read", 0))
			return;

		// declLineIndex is a character position in outText here, and this guard keeps the
		// Substring below in range.
		if (streamType == StreamType.FileReader && declLineIndex < outText.Length)
		{
			// Handle assignment of File.OpenText( ... ) to a Stream object
			if (!string.IsNullOrEmpty(name) && CSharpPatterns.ReplaceMethodCall(ref outText, declLineIndex, "ReadLine", "readLine", 0))
			{
				outText = StringUtility.ReplaceAt(outText, index, originalName.Length, name);
			}
			else
			{
				string followingText = outText.Substring(declLineIndex).TrimStart();
				// Only these four exact spellings are recognised; another spacing or a `using`
				// alias leaves the line unchanged.
				if (StringUtility.StartsWithOrdinal(followingText, "= File.OpenText(") || StringUtility.StartsWithOrdinal(followingText, "=File.OpenText(") || StringUtility.StartsWithOrdinal(followingText, "= System.IO.File.OpenText(") || StringUtility.StartsWithOrdinal(followingText, "=System.IO.File.OpenText("))
				{
					int leftParenIndex = outText.IndexOf('(', declLineIndex);
					if (Brackets.FindClosingBracket(outText, leftParenIndex) > -1)
					{
						int assignmentIndex = outText.IndexOf('=', declLineIndex);
						// Replaces the text from '=' up to, but not including, the '('. `r =
						// File.OpenText(p)` becomes `r = new java.io.FileReader(p)`, with the
						// argument kept.
						outText = StringUtility.ReplaceAt(outText, assignmentIndex, leftParenIndex - assignmentIndex, "= new java.io.FileReader");
					}
				}
			}
		}
	}

	// Converts C# statements that use a StreamWriter object into the corresponding Java statements.
	public static void ConvertWriterCalls(ref string outText, StreamType streamType, int index, int declLineIndex)
	{
		// As with readers, the first successful rewrite ends the method.
		if (CSharpPatterns.ReplaceMethodCall(ref outText, declLineIndex, "Close", "close", 0))
			return;

		if (CSharpPatterns.ReplaceMethodCall(ref outText, declLineIndex, "Flush", "flush", 0))
			return;

		// Every kind except OutputStreamWriter, including FileWriter, gets Write, WriteByte and
		// ReadByte renamed here.
		if (streamType != StreamType.OutputStreamWriter)
		{
			if (CSharpPatterns.ReplaceMethodCall(ref outText, declLineIndex, "Write", "write", 3))
				return;
			if (CSharpPatterns.ReplaceMethodCall(ref outText, declLineIndex, "WriteByte", "write", 1))
				return;
			if (CSharpPatterns.ReplaceMethodCall(ref outText, declLineIndex, "ReadByte", "read", 0))
				return;
		}

		if (streamType == StreamType.FileWriter && declLineIndex < outText.Length)
		{
			// Handle assignment of File.CreateText( ... ) to a Stream object
			string followingText = outText.Substring(declLineIndex).TrimStart();
			// The method returns after any of these four spellings, even if no closing bracket is
			// found and nothing is rewritten. `w = File.CreateText(p)` becomes `w = new
			// java.io.FileWriter(p)`.
			if (StringUtility.StartsWithOrdinal(followingText, "= File.CreateText(") || StringUtility.StartsWithOrdinal(followingText, "=File.CreateText(") || StringUtility.StartsWithOrdinal(followingText, "= System.IO.File.CreateText(") || StringUtility.StartsWithOrdinal(followingText, "=System.IO.File.CreateText("))
			{
				int leftParenIndex = outText.IndexOf('(', declLineIndex);
				if (Brackets.FindClosingBracket(outText, leftParenIndex) > -1)
				{
					int assignmentIndex = outText.IndexOf('=', declLineIndex);
					outText = StringUtility.ReplaceAt(outText, assignmentIndex, leftParenIndex - assignmentIndex, "= new java.io.FileWriter");
				}
				return;
			}
		}

		if (streamType == StreamType.OutputStreamWriter || streamType == StreamType.FileWriter)
		{
			// BaseStream.WriteByte is tried before BaseStream.Write, which is its prefix.
			if (CSharpPatterns.ReplaceMethodCall(ref outText, declLineIndex, "BaseStream.WriteByte", "write", 1))
				return;
			if (CSharpPatterns.ReplaceMethodCall(ref outText, declLineIndex, "BaseStream.Write", "write", 3))
				return;

			// Write is tested first, and WriteLine only when Write did not match. Both tests
			// require the call text to start exactly at declLineIndex.
			bool isCharOrStringTypeWrite = (declLineIndex < outText.Length && CodeText.MatchesAt(outText, declLineIndex, ".Write(", false, true));
			bool isCharOrStringTypeWriteLine = (!isCharOrStringTypeWrite && declLineIndex < outText.Length && CodeText.MatchesAt(outText, declLineIndex, ".WriteLine(", false, true));
			if (isCharOrStringTypeWrite || isCharOrStringTypeWriteLine)
			{
				int leftRoundBracketIndex = outText.IndexOf('(', declLineIndex);
				int rightRoundBracketIndex = Brackets.FindClosingBracket(outText, leftRoundBracketIndex);
				if (rightRoundBracketIndex > -1)
				{
					string argumentList = Brackets.GetContents(outText, leftRoundBracketIndex, rightRoundBracketIndex);
					if (argumentList.Length > 0)
					{
						string[] args = CodeText.SplitArguments(argumentList, ',', false);
						// With three arguments only Write is renamed; a three-argument WriteLine
						// stays as written.
						if (args.Length == 3)
						{
							if (isCharOrStringTypeWrite)
								outText = StringUtility.ReplaceAt(outText, declLineIndex, ".Write".Length, ".write");
						}
						else if (args.Length == 1)
						{
							// ".Write" with 1 argument
							string printArg = args[0].Trim();
							// When AnalyzeExpression returns a non-empty numericArg, nothing is
							// rewritten. Otherwise the expression type picks the form: a char is
							// renamed only for Write, and a string has WriteLine turned into
							// `write(arg + System.lineSeparator())`.
							TypeArgHelper.AnalyzeExpression(printArg, out string stringArg, out string numericArg, out string typeArg, false, false);
							if (numericArg.Length == 0)
							{
								ExpressionType printType = TypeArgHelper.GetExpressionType(stringArg);
								if (typeArg.Length > 0)
								{
									// C#'s Write method took a character
									if (printType == ExpressionType.Char)
									{
										if (isCharOrStringTypeWrite)
											outText = StringUtility.ReplaceAt(outText, declLineIndex, ".Write".Length, ".write");
									}
								}
								else
								{
									if (printType == ExpressionType.String)
									{
										// C#'s Write method took a string
										if (isCharOrStringTypeWrite)
											outText = StringUtility.ReplaceAt(outText, declLineIndex, ".Write".Length, ".write");

										// C#'s WriteLine method took a string
										if (isCharOrStringTypeWriteLine)
											outText = StringUtility.ReplaceAt(outText, declLineIndex, 1 + rightRoundBracketIndex - declLineIndex, ".write(" + printArg + " + System.lineSeparator())");
									}
									else
									{
										// C#'s Write method took a boolean or numeric value
										if (isCharOrStringTypeWrite)
											outText = StringUtility.ReplaceAt(outText, declLineIndex, 1 + rightRoundBracketIndex - declLineIndex, ".write(String.valueOf(" + printArg + "))");

										// C#'s WriteLine method took a boolean or numeric value
										if (isCharOrStringTypeWriteLine)
											outText = StringUtility.ReplaceAt(outText, declLineIndex, 1 + rightRoundBracketIndex - declLineIndex, ".write(String.valueOf(" + printArg + ") + System.lineSeparator())");
									}
								}
							}
						}
					}
				}
			}
		}
	}

	// Determines from the FileAccess and FileMode arguments whether a file stream reads or writes
	private static void DefinePathMembersFileInitialized(string argumentContents, out bool isRead, out bool isWrite)
	{
		// isWrite wins when FileAccess.Write or FileMode.Append appears. isRead needs
		// FileAccess.Read without ReadWrite. So `p, FileMode.Open, FileAccess.ReadWrite` and `p,
		// FileMode.Open` both leave the two flags false.
		isWrite = argumentContents.Contains("FileAccess.Write") || argumentContents.Contains("FileMode.Append");
		isRead = !isWrite && (argumentContents.Contains("FileAccess.Read") && !argumentContents.Contains("FileAccess.ReadWrite"));
	}

	// Reports stream types whose Java equivalent is ambiguous
	public static void ReportAmbiguousStreams(string text)
	{
		// Each of the three kinds is checked on its own and adds at most one note. The unqualified
		// name counts only if it resolves to the System.IO type and is not a user-defined type.
		if (CodeText.FindWord(text, "System.IO.Stream", 0, true) > -1)
			MessageReporter.AddNote(CSToJavaKeys.StreamAmbiguous);
		else if (CodeText.FindWord(text, "Stream", 0, true) > -1 && TypeArgHelper.ResolvesTo("Stream", "System.IO.Stream") && !ConversionOptions.Current.IsUserDefinedType("Stream"))
			MessageReporter.AddNote(CSToJavaKeys.StreamAmbiguous);

		if (CodeText.FindWord(text, "System.IO.FileStream", 0, true) > -1)
			MessageReporter.AddNote(CSToJavaKeys.FileStreamAmbiguous);
		else if (CodeText.FindWord(text, "FileStream", 0, true) > -1 && TypeArgHelper.ResolvesTo("FileStream", "System.IO.FileStream") && !ConversionOptions.Current.IsUserDefinedType("FileStream"))
			MessageReporter.AddNote(CSToJavaKeys.FileStreamAmbiguous);

		if (CodeText.FindWord(text, "System.IO.MemoryStream", 0, true) > -1)
			MessageReporter.AddNote(CSToJavaKeys.MemoryStreamAmbiguous);
		else if (CodeText.FindWord(text, "MemoryStream", 0, true) > -1 && TypeArgHelper.ResolvesTo("MemoryStream", "System.IO.MemoryStream") && !ConversionOptions.Current.IsUserDefinedType("MemoryStream"))
			MessageReporter.AddNote(CSToJavaKeys.MemoryStreamAmbiguous);
	}

	// Replaces the element type in the creation of stream arrays.
	public static void ConvertStreamArrayCreation(ref string outText, ObjectType objectType, int equalSignIndex)
	{
		// Requires `= new TypeName[` right after the '=', ignoring whitespace. `= new
		// FileStream[4]` with kind FileInputStream becomes `= new java.io.FileInputStream[4]`.
		if (equalSignIndex < outText.Length && objectType.StreamKind != StreamType.None)
		{
			if (StringUtility.StartsWithIgnoringWhitespace(outText.Substring(equalSignIndex).TrimStart(), "= new " + objectType.TypeName + "["))
			{
				int arrayDeclIndex = StringUtility.IndexOfTypeName(outText, objectType.TypeName, equalSignIndex);
				outText = StringUtility.ReplaceAt(outText, arrayDeclIndex, objectType.TypeName.Length, GetJavaStreamClassName(objectType.StreamKind));
			}
			else
			{
				// Try the type name without its qualifier
				if (objectType.TypeName.IndexOf('.') > -1)
				{
					string trimmedTypeName = NamespacesAndTypes.RemoveQualifier(objectType.TypeName);
					if (StringUtility.StartsWithIgnoringWhitespace(outText.Substring(equalSignIndex).TrimStart(), "= new " + trimmedTypeName + "["))
					{
						int arrayDeclIndex = StringUtility.IndexOfTypeName(outText, trimmedTypeName, equalSignIndex);
						outText = StringUtility.ReplaceAt(outText, arrayDeclIndex, trimmedTypeName.Length, GetJavaStreamClassName(objectType.StreamKind));
					}
				}
			}
		}
	}

	/// <summary>
	/// The passes run in this order, and each later pass searches the text the earlier ones have
	/// already rewritten.
	/// </summary>
	public static void ConvertStreamConstructors(ref string outText)
	{
		// Check for derived objects created in the call to the constructor.
		FindFileStreamDerivedObjectInitializers(ref outText);
		FindMemoryStreamDerivedObjectInitializers(ref outText);
		FindStreamReaderDerivedObjectInitializers(ref outText);
		FindStreamWriterDerivedObjectInitializers(ref outText);
	}

	// Find StreamReader parameter patterns
	private static void FindStreamReaderDerivedObjectInitializers(ref string outText)
	{
		// Both the qualified and the simple spelling are searched, each as the literal text "new
		// Name(".
		List<string> namesList = new List<string>();
		namesList.Add("System.IO.StreamReader");
		namesList.Add("StreamReader");

		foreach (string originalName in namesList)
		{
			int openQuote = -1;
			while ((openQuote = CodeText.FindWord(outText, "new " + originalName + "(", openQuote + 1, true)) > -1)
			{
				if (App.CancelRequested)
					return;

				int leftParenIndex = outText.IndexOf('(', openQuote);
				int rightParenIndex = Brackets.FindClosingBracket(outText, leftParenIndex);
				if (rightParenIndex != -1)
				{
					string argumentContents = Brackets.GetContents(outText, leftParenIndex, rightParenIndex);
					if (argumentContents.Length != 0)
					{
						string[] args = CodeText.SplitArguments(argumentContents, ',', false);
						// With a single argument the arguments are kept and only the type name
						// changes. With two or more, a second argument mentioning Encoding that
						// maps to a charset yields (stream, charset), adding a note if extra
						// arguments were dropped. A non-encoding second argument keeps only the
						// first argument and always adds a note.
						if (args.Length > 1)
						{
							string encodingArg = args[1].Trim();
							if (encodingArg.Contains("Encoding."))
							{
								string charset = EncodingHelper.GetJavaCharset(encodingArg);
								if (charset.Length > 0)
								{
									// Create a Reader
									string readerArg = args[0].Trim() + ", " + charset;
									outText = StringUtility.ReplaceAt(outText, leftParenIndex + 1, rightParenIndex - leftParenIndex - 1, readerArg);

									if (args.Length > 2)
										MessageReporter.AddNote(CSToJavaKeys.StreamReaderConstructorNotIdentical);
								}
							}
							else
							{
								// Create a Reader
								outText = StringUtility.ReplaceAt(outText, leftParenIndex + 1, rightParenIndex - leftParenIndex - 1, args[0].Trim());
								MessageReporter.AddNote(CSToJavaKeys.StreamReaderConstructorNotIdentical);
							}
						}

						// The type name is replaced after the argument list because it lies before
						// the arguments, so the earlier rewrite never shifts its position. `new
						// StreamReader(s)` becomes `new java.io.InputStreamReader(s)`.
						int objectTypeIndex = StringUtility.IndexOfName(outText, originalName, openQuote);
						outText = StringUtility.ReplaceAt(outText, objectTypeIndex, originalName.Length, "java.io.InputStreamReader");
					}
				}
			}
		}
	}

	// Find StreamWriter parameter patterns
	private static void FindStreamWriterDerivedObjectInitializers(ref string outText)
	{
		List<string> namesList = new List<string>();
		namesList.Add("System.IO.StreamWriter");
		namesList.Add("StreamWriter");

		foreach (string originalName in namesList)
		{
			int openQuote = -1;
			while ((openQuote = CodeText.FindWord(outText, "new " + originalName + "(", openQuote + 1, true)) > -1)
			{
				if (App.CancelRequested)
					return;

				int leftParenIndex = outText.IndexOf('(', openQuote);
				int rightParenIndex = Brackets.FindClosingBracket(outText, leftParenIndex);
				if (rightParenIndex != -1)
				{
					string argumentContents = Brackets.GetContents(outText, leftParenIndex, rightParenIndex);
					if (argumentContents.Length != 0)
					{
						string[] args = CodeText.SplitArguments(argumentContents, ',', false);
						if (args.Length > 1)
						{
							// Check for an "encoding" argument
							string encodingArg = args[1].Trim();
							// The encoding may be the second argument or the third, as in `new
							// StreamWriter(p, true, Encoding.UTF8)`. A charset result keeps (first
							// argument, charset). Without one, only the first argument remains and
							// a note is added.
							string charset = "";

							if (encodingArg.Contains("Encoding."))
							{
								charset = EncodingHelper.GetJavaCharset(encodingArg);
							}
							else if (args.Length > 2)
							{
								string optionalArg = args[2].Trim();
								if (optionalArg.Contains("Encoding."))
									charset = EncodingHelper.GetJavaCharset(optionalArg);
							}

							if (charset.Length > 0)
							{
								// Create a Writer
								string writerArg = args[0].Trim() + ", " + charset;
								outText = StringUtility.ReplaceAt(outText, leftParenIndex + 1, rightParenIndex - leftParenIndex - 1, writerArg);

								if (args.Length > 2)
									MessageReporter.AddNote(CSToJavaKeys.StreamWriterConstructorNotIdentical);
							}
							else
							{
								// Create a Writer
								outText = StringUtility.ReplaceAt(outText, leftParenIndex + 1, rightParenIndex - leftParenIndex - 1, args[0].Trim());
								MessageReporter.AddNote(CSToJavaKeys.StreamWriterConstructorNotIdentical);
							}
						}

						int objectTypeIndex = StringUtility.IndexOfName(outText, originalName, openQuote);
						outText = StringUtility.ReplaceAt(outText, objectTypeIndex, originalName.Length, "java.io.OutputStreamWriter");
					}
				}
			}
		}
	}

	// Find MemoryStream derived class declarations that map to ByteArrayInputStream/ByteArrayOutputStream java.io classes
	private static void FindMemoryStreamDerivedObjectInitializers(ref string outText)
	{
		List<string> namesList = new List<string>();
		namesList.Add("System.IO.MemoryStream");
		namesList.Add("MemoryStream");

		foreach (string originalName in namesList)
		{
			int openQuote = -1;
			while ((openQuote = CodeText.FindWord(outText, "new " + originalName + "(", openQuote + 1, true)) > -1)
			{
				if (App.CancelRequested)
					return;

				// Only a `new MemoryStream(` directly after '=' is rewritten. The identifier
				// before the '=' is looked up, and its recorded stream kind supplies the java.io
				// name, while the arguments stay untouched. An unknown variable or a None kind
				// leaves the expression unchanged.
				if (CodeText.PreviousNonSpaceChar(outText, openQuote - 1) == '=')
				{
					int equalSignIndex = outText.LastIndexOf('=', openQuote - 1);
					string objectName = ObjectsHelper.GetIdentifierBefore(outText, equalSignIndex - 1);
					VariableInfo objectType = ConversionOptions.Current.FindVariable(objectName);

					// Use the stream type determined for the assigned variable
					if (objectType != null && objectType.DeclaredType.StreamKind != StreamType.None)
					{
						int openQuoteIndex = StringUtility.IndexOfName(outText, originalName, openQuote);
						string newOriginalName = GetJavaStreamClassName(objectType.DeclaredType.StreamKind);
						if (newOriginalName.Length > 0)
						{
							outText = StringUtility.ReplaceAt(outText, openQuoteIndex, originalName.Length, newOriginalName);
						}
					}
				}
			}
		}
	}

	// Find FileStream parameter patterns
	private static void FindFileStreamDerivedObjectInitializers(ref string outText)
	{
		List<string> namesList = new List<string>();
		namesList.Add("System.IO.FileStream");
		namesList.Add("FileStream");

		foreach (string originalName in namesList)
		{
			int openQuote = -1;
			while ((openQuote = CodeText.FindWord(outText, "new " + originalName + "(", openQuote + 1, true)) > -1)
			{
				if (App.CancelRequested)
					return;

				int leftParenIndex = outText.IndexOf('(', openQuote);
				int rightParenIndex = Brackets.FindClosingBracket(outText, leftParenIndex);
				if (rightParenIndex != -1)
				{
					string argumentContents = Brackets.GetContents(outText, leftParenIndex, rightParenIndex);
					if (argumentContents.Length != 0)
					{
						string[] args = CodeText.SplitArguments(argumentContents, ',', false);

						// Read or write is decided from the constructor arguments first. Only when
						// both flags are false and the expression is assigned does the variable's
						// recorded FileInputStream or FileOutputStream kind decide.
						DefinePathMembersFileInitialized(argumentContents, out bool isRead, out bool isWrite);

						// If we didn't identify the stream as being read or write, try to use the surrounding code for clues
						if (!isRead && !isWrite && CodeText.PreviousNonSpaceChar(outText, openQuote - 1) == '=')
						{
							int equalSignIndex = outText.LastIndexOf('=', openQuote - 1);
							string objectName = ObjectsHelper.GetIdentifierBefore(outText, equalSignIndex - 1);
							VariableInfo objectType = ConversionOptions.Current.FindVariable(objectName);
							if (objectType != null && objectType.DeclaredType.StreamKind != StreamType.None)
							{
								if (objectType.DeclaredType.StreamKind == StreamType.FileInputStream)
									isRead = true;
								else if (objectType.DeclaredType.StreamKind == StreamType.FileOutputStream)
									isWrite = true;
							}
						}

						if (isRead || isWrite)
						{
							string pathArg = args[0].Trim();
							if (isRead)
							{
								// Create a FileInputStream
								outText = StringUtility.ReplaceAt(outText, openQuote, 1 + rightParenIndex - openQuote, "new java.io.FileInputStream(" + pathArg + ")");
							}
							else if (isWrite)
							{
								string modeArg = args[1].Trim();
								if (modeArg.Contains("FileMode.Append"))
								{
									// FileMode must equal "Append" to use the append constructor parameter
									if (modeArg == "FileMode.Append" || modeArg == "System.IO.FileMode.Append")
									{
										// Create a FileOutputStream in append mode
										outText = StringUtility.ReplaceAt(outText, openQuote, 1 + rightParenIndex - openQuote, "new java.io.FileOutputStream(" + pathArg + ", true)");
									}
									else
									{
										MessageReporter.AddNote(CSToJavaKeys.FileModeAmbiguous);

										// Create a FileOutputStream
										outText = StringUtility.ReplaceAt(outText, openQuote, 1 + rightParenIndex - openQuote, "new java.io.FileOutputStream(" + pathArg + ", " + modeArg + ")");
									}
								}
								else if (!modeArg.Contains("FileMode"))
								{
									// mode is not a FileMode constant
									MessageReporter.AddNote(CSToJavaKeys.FileModeAmbiguous);

									// Create a FileOutputStream
									outText = StringUtility.ReplaceAt(outText, openQuote, 1 + rightParenIndex - openQuote, "new java.io.FileOutputStream(" + pathArg + ", " + modeArg + ")");
								}
								else
								{
									// Create a FileOutputStream
									outText = StringUtility.ReplaceAt(outText, openQuote, 1 + rightParenIndex - openQuote, "new java.io.FileOutputStream(" + pathArg + ")");
								}
							}
						}
					}
				}
			}
		}
	}

}
