using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

// The per-line fixers of the final pass (RenmeRio.JavaFinalPass). Each takes one line of the
// main pass's Java output and repairs what the main pass leaves for the end: directive and
// documentation comments, C# syntax that survived (delegate blocks, catch clauses, switch
// patterns, nameof, null tests), interface names and line joins.

/// <summary>
/// Static run state of the conversion: set by the pass drivers and the snippet window, read by
/// the passes.
/// </summary>
internal static class ConversionState
{
	/// <summary>True while a conversion runs (the snippet window does not start another).</summary>
	public static bool IsConverting { get; set; }

	/// <summary>
	/// True when a snippet (text of the source pane or a sample) is converted, not files: no
	/// final line break is forced, and type replacements record the imports the snippet needs.
	/// </summary>
	public static bool IsSnippet { get; set; }

	/// <summary>True when the passes report per-line progress (project and folder conversions).</summary>
	public static bool ReportProgress { get; set; }

	/// <summary>The code line the final pass is working on.</summary>
	public static string CurrentLine { get; set; } = "";

	private const string ShowMessagesAfterConversion_Key = "show_messages_after_conversion";

	/// <summary>
	/// Stored choice: after a snippet conversion the notes written into the result are listed in
	/// a message window.
	/// </summary>
	public static bool ShowMessagesAfterConversion
	{
		get => TorbeLio.LoadBool(ShowMessagesAfterConversion_Key, false);
		set => TorbeLio.SaveBool(ShowMessagesAfterConversion_Key, value);
	}
}

/// <summary>
/// Per-line timing of the passes, for finding the lines that make a conversion slow. Off unless
/// the developer setting is on; the results are appended to "profile.log" in the data folder.
/// </summary>
internal static class Profiling
{
	private const string Enabled_Key = "Profile Conversion Passes";

	private static string currentLine = "";
	private static string currentPass = "";
	private static int lineStart;
	private static int slowestTicks = -1;
	private static string slowestLine = "";

	public static bool Enabled => DorbevoSettings.Get_Bool(Enabled_Key, false);

	/// <summary>
	/// Starts timing a line; the time of the line timed before is charged to it, and the slowest
	/// line so far is kept. Nested passes are not timed, so their lines count for the outer line.
	/// </summary>
	public static void StartLine(string line, string passName, string path, bool isNested)
	{
		if (isNested)
		{
			return;
		}
		int now = Environment.TickCount;
		if (currentPass == passName && now - lineStart > slowestTicks)
		{
			slowestTicks = now - lineStart;
			slowestLine = currentLine;
		}
		if (currentPass != passName)
		{
			slowestTicks = -1;
			slowestLine = "";
		}
		currentPass = passName;
		currentLine = line;
		lineStart = now;
	}

	/// <summary>Appends the time of a pass over one file, and its slowest line, to the log.</summary>
	public static void Record(string path, int milliseconds, string passTag)
	{
		try
		{
			File.AppendAllText(Path.Combine(App.DataFolder, "profile.log"),
				DateTime.Now.ToString("s") + "\t" + passTag + "\t" + milliseconds + " ms\t" + path + "\t" + slowestTicks + " ms\t" + slowestLine.Trim() + Environment.NewLine);
		}
		catch (IOException)
		{
			// Profiling must never stop a conversion.
		}
		catch (UnauthorizedAccessException)
		{
		}
		slowestTicks = -1;
		slowestLine = "";
		currentPass = "";
	}
}

/// <summary>Commented preprocessor directives left by the main pass.</summary>
internal static class Directives
{
	/// <summary>
	/// A directive the main pass commented with "///" (those its note does not cover) gets the
	/// plain comment marker, and no fixer touches it (skipLine). "#nullable" and "#pragma" lines
	/// mean nothing in Java and are removed; the next line is joined on so no blank line is left,
	/// and a trailing comment of the removed line goes with a later line (pendingText).
	/// </summary>
	public static void FixMisc(ref string line, out string pendingText, out bool skipLine, out bool joinNextLine)
	{
		pendingText = "";
		skipLine = false;
		joinNextLine = false;
		string indentation = CodeText.GetIndentation(line);
		string text = line.Trim();
		bool isCommentedDirective = CodeText.StartsWith(text, "///#") || CodeText.StartsWith(text, CommentHelper.CommentStart + "#");
		if (!isCommentedDirective && !CodeText.StartsWith(text, '#'))
		{
			return;
		}
		string directive = text.TrimStart('/');
		skipLine = true;
		if (CodeText.StartsWith(directive, "#nullable") || CodeText.StartsWith(directive, "#pragma"))
		{
			CommentHelper.SplitTrailingComment(ref directive, out string comment);
			if (comment.Length > 0)
			{
				pendingText = CommentHelper.CommentStart + comment;
			}
			line = "";
			joinNextLine = true;
			return;
		}
		line = indentation + CommentHelper.CommentStart + directive;
	}

	/// <summary>
	/// Frames a run of documentation lines ("///" lines, see CommentMarker) as one Javadoc
	/// comment: the first line of a run gets the start marker before it, the last the end marker
	/// after it. The framed text replaces the next input line so the loop reads it there; true
	/// means this line is not written now.
	/// </summary>
	public static bool FixCommentBlocks(List<string> lines, string line, int lineIndex)
	{
		if (!CommentMarker.IsDocBody(line) || line.IndexOf(CommentMarker.DocFramed, StringComparison.Ordinal) > -1)
		{
			return false;
		}
		string indentation = CodeText.GetIndentation(line);
		bool isFirst = lineIndex == 0 || !CommentMarker.IsDocCommentLine(lines[lineIndex - 1]);
		int next = lineIndex + 1;
		bool isLast = next >= lines.Count || !CommentMarker.IsDocCommentLine(lines[next]);
		if (!isFirst && !isLast)
		{
			return false;
		}
		string framed = line + CommentMarker.DocFramed;
		if (isFirst)
		{
			framed = indentation + CommentHelper.CommentStart + CommentMarker.DocStart + "\r\n" + framed;
		}
		if (isLast)
		{
			framed = framed + "\r\n" + indentation + " " + CommentHelper.CommentStart + CommentMarker.DocEnd;
		}
		lines.Insert(next, framed);
		return true;
	}
}

/// <summary>
/// Comment marking of the final pass, and the note kind of unconverted attributes the enum
/// converter records.
/// </summary>
internal static class CommentMarker
{
	/// <summary>Attributes with no Java meaning were dropped.</summary>
	public const Conversion_Exception_Kind Attributes = Conversion_Exception_Kind.Attributes;

	public const string DocStart = "Tangible_doc_comment_start";
	public const string DocBody = "Tangible_doc_comment_body";
	public const string DocEnd = "Tangible_doc_comment_end";

	/// <summary>Marks a documentation line already framed by Directives.FixCommentBlocks.</summary>
	public const string DocFramed = "TangibleTempFlag_";

	/// <summary>
	/// A "///" documentation line becomes a marked body line, " * " and its text with the XML
	/// tags turned into Javadoc; other lines are left as they are.
	/// </summary>
	public static void MarkComments(ref string line)
	{
		string indentation = CodeText.GetIndentation(line);
		string text = line.TrimStart();
		if (!CodeText.StartsWith(text, "///") || CodeText.StartsWith(text, "////"))
		{
			return;
		}
		string comment = text.Substring(3).Trim();
		JavaConversionHelpers.ConvertXmlDocComment(ref comment);
		line = indentation + CommentHelper.CommentStart + DocBody + " * " + comment.Trim();
	}

	/// <summary>True for a line MarkComments made into a documentation body line.</summary>
	public static bool IsDocBody(string line) => CodeText.StartsWith(line.TrimStart(), CommentHelper.CommentStart + DocBody);

	/// <summary>True for a documentation line: not yet marked, marked or already framed.</summary>
	public static bool IsDocCommentLine(string line)
	{
		string text = line.TrimStart();
		return (CodeText.StartsWith(text, "///") && !CodeText.StartsWith(text, "////")) || CodeText.StartsWith(text, CommentHelper.CommentStart + "Tangible_doc_comment_");
	}
}

/// <summary>Documentation comment lines.</summary>
internal static class DocComments
{
	/// <summary>
	/// Text after the end of a documentation comment ("*/ code") is split off and written as the
	/// line's trailing comment.
	/// </summary>
	public static void ExtractTailComment(ref string line, ref string commentTail)
	{
		int end = line.IndexOf("*/", StringComparison.Ordinal);
		if (end > -1 && end + 2 < line.Length && line.Substring(end + 2).Trim().Length > 0)
		{
			commentTail = line.Substring(end + 2).Trim().TrimStart('/');
			line = line.Substring(0, end + 2);
		}
	}
}

/// <summary>Small per-line repairs of the Java text.</summary>
internal static class LineFixer
{
	/// <summary>XML references in documentation text become Javadoc tags.</summary>
	public static void ReferenceDirectiveReplacedLines(ref string line)
	{
		line = ReplaceTag(line, "<see cref=\"", "\"/>", "{@link ", "}");
		line = ReplaceTag(line, "<see cref=\"", "\" />", "{@link ", "}");
		line = ReplaceTag(line, "<paramref name=\"", "\"/>", "{@code ", "}");
		line = ReplaceTag(line, "<paramref name=\"", "\" />", "{@code ", "}");
		line = ReplaceTag(line, "<c>", "</c>", "{@code ", "}");
		line = line.Replace("<see langword=\"null\"/>", "{@code null}").Replace("<see langword=\"true\"/>", "{@code true}").Replace("<see langword=\"false\"/>", "{@code false}");
	}

	private static string ReplaceTag(string line, string open, string close, string newOpen, string newClose)
	{
		int start = line.IndexOf(open, StringComparison.Ordinal);
		while (start > -1)
		{
			int end = line.IndexOf(close, start + open.Length, StringComparison.Ordinal);
			if (end == -1)
			{
				break;
			}
			string content = line.Substring(start + open.Length, end - start - open.Length);
			// A cref prefix such as "T:" or "M:" names the kind of the reference, not the reference.
			if (content.Length > 2 && content[1] == ':')
			{
				content = content.Substring(2);
			}
			string replacement = newOpen + content + newClose;
			line = line.Substring(0, start) + replacement + line.Substring(end + close.Length);
			start = line.IndexOf(open, start + replacement.Length, StringComparison.Ordinal);
		}
		return line;
	}

	/// <summary>"yield break;" ends an iterator: in the converted method it is a plain return.</summary>
	public static void YieldKeywordUnYielder(ref string line)
	{
		if (CodeText.StartsWith(line.TrimStart(), "yield break"))
		{
			line = CodeText.ReplaceCode(line, "yield break", Keywords.Return, false, true, true);
		}
	}

	/// <summary>An accessor stub left on its own line ("get;", "set;", "init;") is removed.</summary>
	public static void AccessorsFixer(ref string line)
	{
		string text = line.Trim();
		if (text == "get;" || text == "set;" || text == "init;")
		{
			line = "";
		}
	}

	/// <summary>
	/// An anonymous method "delegate (int x) { … }" becomes the lambda "(int x) -> { … }", and
	/// "delegate { … }" becomes "() -> { … }".
	/// </summary>
	public static void PseudoLambdaFixer(ref string line)
	{
		int index = CodeText.IndexOfWord(line, "delegate", 0, true);
		while (index > -1)
		{
			int after = index + "delegate".Length;
			char next = CodeText.NextNonSpaceChar(line, after);
			if (next == '(')
			{
				int open = line.IndexOf('(', after);
				int close = Brackets.FindClosing(line, open);
				if (close == -1)
				{
					break;
				}
				line = line.Substring(0, index) + line.Substring(open, close - open + 1) + " ->" + line.Substring(close + 1);
			}
			else if (next == '{')
			{
				line = line.Substring(0, index) + "() ->" + line.Substring(after);
			}
			else
			{
				// A delegate type declaration is not an anonymous method.
				break;
			}
			index = CodeText.IndexOfWord(line, "delegate", index + 1, true);
		}
	}

	/// <summary>
	/// Methods implementing the Java forms of .NET interfaces get the Java method names:
	/// Dispose becomes close (AutoCloseable), CompareTo compareTo (Comparable), GetEnumerator
	/// iterator (Iterable).
	/// </summary>
	public static void OptimizationInterfaceFixer(ref string line)
	{
		if (HelperFunctions.IndexOfParameterListStart(line) == -1)
		{
			return;
		}
		line = RenameDeclaredMethod(line, "Dispose", "close");
		line = RenameDeclaredMethod(line, "CompareTo", "compareTo");
		line = RenameDeclaredMethod(line, "GetEnumerator", "iterator");
	}

	private static string RenameDeclaredMethod(string line, string name, string javaName)
	{
		int open = HelperFunctions.IndexOfParameterListStart(line);
		if (open == -1 || _g1215._g1269(line) != name || HelperFunctions.GetAccessModifier(line) != Keywords.Public)
		{
			return line;
		}
		int nameIndex = CodeText.LastIndexOfCode(line, name, open, true, true);
		return nameIndex > -1 ? CodeText.ReplaceAt(line, nameIndex, name.Length, javaName) : line;
	}

	/// <summary>
	/// A namespace declaration the main pass left (a nested namespace) has no Java form: it is
	/// commented out and noted, its contents stay in the file's package.
	/// </summary>
	public static void NestedNamespaceFixer(ref string line)
	{
		if (CodeText.StartsWith(line.TrimStart(), Keywords.Namespace + " "))
		{
			ConversionNotes.Add(Conversion_Exception_Kind.FollowingPackageShouldBeSavedToSeparateFile);
			line = CommentHelper.CommentOut(line);
		}
	}

	/// <summary>
	/// nameof(x) becomes the string "x"; "is null" and "is not null" become == null and
	/// != null; the null-forgiving "!" after null is removed.
	/// </summary>
	public static void MiscFixer(ref string line)
	{
		int index = CodeText.IndexOfWord(line, "nameof", 0, true);
		while (index > -1)
		{
			int open = CodeText.IndexOfCode(line, '(', index);
			int close = open > -1 && CodeText.NextNonSpaceChar(line, index + "nameof".Length) == '(' ? Brackets.FindClosing(line, open) : -1;
			if (close == -1)
			{
				break;
			}
			string name = Brackets.GetContents(line, open, close).Trim();
			int dot = name.LastIndexOf('.');
			line = CodeText.ReplaceAt(line, index, close - index + 1, "\"" + name.Substring(dot + 1) + "\"");
			index = CodeText.IndexOfWord(line, "nameof", index + 1, true);
		}
		line = CodeText.ReplaceCode(line, " is not null", " != null", true, true, true);
		line = CodeText.ReplaceCode(line, " is null", " == null", true, true, true);
		int forgiving = CodeText.IndexOfWord(line, "null!", 0, true);
		while (forgiving > -1)
		{
			int after = forgiving + "null!".Length;
			if (after < line.Length && line[after] == '=')
			{
				forgiving = CodeText.IndexOfWord(line, "null!", after, true);
				continue;
			}
			line = line.Remove(forgiving + "null".Length, 1);
			forgiving = CodeText.IndexOfWord(line, "null!", forgiving + 1, true);
		}
	}
}

/// <summary>catch clauses.</summary>
internal static class TryCatch
{
	/// <summary>
	/// Java needs a variable in every catch: "catch" alone catches Exception, and
	/// "catch (IOException)" gets a name. An exception filter ("when …") is removed and noted.
	/// </summary>
	public static void ChecksAndFixes(ref string line)
	{
		string indentation = CodeText.GetIndentation(line);
		string text = line.Trim();
		if (!CodeText.StartsWith(text, "catch") || (text.Length > 5 && CodeText.IsWordChar(text[5])))
		{
			return;
		}
		string rest = text.Substring(5).TrimStart();
		if (!CodeText.StartsWith(rest, '('))
		{
			line = indentation + "catch (Exception ex)" + (rest.Length > 0 ? " " + rest : "");
			return;
		}
		int close = Brackets.FindClosing(rest, 0);
		if (close == -1)
		{
			return;
		}
		string declaration = Brackets.GetContents(rest, 0, close).Trim();
		string after = rest.Substring(close + 1).TrimStart();
		if (TypeParser.SplitWords(declaration).Count == 1)
		{
			declaration += " ex";
		}
		if (CodeText.StartsWith(after, "when"))
		{
			ConversionNotes.Add(Conversion_Exception_Kind.CatchFilter);
			int filterOpen = after.IndexOf('(');
			int filterClose = filterOpen > -1 ? Brackets.FindClosing(after, filterOpen) : -1;
			after = filterClose > -1 ? after.Substring(filterClose + 1).TrimStart() : "";
		}
		line = indentation + "catch (" + declaration + ")" + (after.Length > 0 ? " " + after : "");
	}
}

/// <summary>Statements with no Java counterpart, and method groups.</summary>
internal static class StatementFixer
{
	/// <summary>
	/// checked(…) and unchecked(…) keep only their expression (and are noted); stackalloc and
	/// fixed statements are noted.
	/// </summary>
	public static void ConversionCheck(ref string line)
	{
		line = RemoveWrapper(line, "checked", Conversion_Exception_Kind.NoEquivalentToChecked);
		line = RemoveWrapper(line, "unchecked", Conversion_Exception_Kind.NoEquivalentToUnchecked);
		if (CodeText.IndexOfWord(line, "stackalloc", 0, true) > -1)
		{
			ConversionNotes.Add(Conversion_Exception_Kind.StackAlloc);
		}
		if (CodeText.StartsWith(line.TrimStart(), "fixed") && CodeText.NextNonSpaceChar(line, CodeText.GetIndentation(line).Length + 5) == '(')
		{
			ConversionNotes.Add(Conversion_Exception_Kind.NoEquivalentToFixedBlocks);
		}
	}

	private static string RemoveWrapper(string line, string keyword, Conversion_Exception_Kind note)
	{
		int index = CodeText.IndexOfWord(line, keyword, 0, true);
		while (index > -1)
		{
			int open = line.IndexOf('(', index);
			if (open == -1 || CodeText.NextNonSpaceChar(line, index + keyword.Length) != '(')
			{
				break;
			}
			int close = Brackets.FindClosing(line, open);
			if (close == -1)
			{
				break;
			}
			ConversionNotes.Add(note);
			line = line.Substring(0, index) + "(" + Brackets.GetContents(line, open, close) + ")" + line.Substring(close + 1);
			index = CodeText.IndexOfWord(line, keyword, index + 1, true);
		}
		return line;
	}

	/// <summary>
	/// A delegate created from a method group, "new ThreadStart(Work)" or "new
	/// Action(worker.Run)", becomes the method reference "this::Work" or "worker::Run".
	/// </summary>
	public static void MethodGroupRefToMethodCall(ref string line)
	{
		foreach (string delegateType in new[] { "Runnable", "ThreadStart", "Action", "EventHandler" })
		{
			string creation = "new " + delegateType + "(";
			int index = CodeText.IndexOfCode(line, creation, 0, false, true);
			if (index == -1)
			{
				continue;
			}
			int open = index + creation.Length - 1;
			int close = Brackets.FindClosing(line, open);
			if (close == -1)
			{
				continue;
			}
			string argument = Brackets.GetContents(line, open, close).Trim();
			int dot = argument.LastIndexOf('.');
			if (argument.Length > 0 && argument.IndexOf('(') == -1 && argument.IndexOf("->", StringComparison.Ordinal) == -1 && argument.IndexOf("::", StringComparison.Ordinal) == -1)
			{
				string reference = dot > -1 ? argument.Substring(0, dot) + "::" + argument.Substring(dot + 1) : "this::" + argument;
				line = line.Substring(0, index) + reference + line.Substring(close + 1);
			}
		}
	}
}

/// <summary>switch statements and the joining of lines that continue on the next one.</summary>
internal static class SwitchStatementFixer
{
	/// <summary>"case A or B:" becomes "case A, B:"; "case var x when …" is noted.</summary>
	public static void Fixer(ref string line)
	{
		string text = line.TrimStart();
		if (!CodeText.StartsWith(text, "case "))
		{
			return;
		}
		int colon = CodeText.LastIndexOfCode(line, ":", -1, false, true);
		if (colon == -1)
		{
			return;
		}
		string label = line.Substring(0, colon);
		label = CodeText.ReplaceWord(label, "or", ",", false, true).Replace(" ,", ",");
		if (CodeText.IndexOfWord(label, "when", 0, true) > -1)
		{
			ConversionNotes.Add(Conversion_Exception_Kind.CasePositionalPattern);
		}
		line = label + line.Substring(colon);
	}

	/// <summary>The index of the next line at or after start that holds code, or -1.</summary>
	public static int NextCodeLineIndex(List<string> lines, int start)
	{
		for (int index = Math.Max(start, 0); index < lines.Count; index++)
		{
			string text = lines[index].Trim();
			if (text.Length > 0 && text != "ignore" && !CodeText.StartsWith(text, CommentHelper.CommentStart))
			{
				return index;
			}
		}
		return -1;
	}

	/// <summary>
	/// A line ending with a lambda arrow continues on the next code line (the body "{" or
	/// expression): the two are joined there and this line is not written now (true).
	/// startIndex becomes the index of the joined line.
	/// </summary>
	public static bool IndexIterator(string line, List<string> lines, ref int startIndex, string commentTail)
	{
		if (!CodeText.EndsWith(line.TrimEnd(), "->"))
		{
			return false;
		}
		int next = NextCodeLineIndex(lines, startIndex + 1);
		if (next == -1)
		{
			return false;
		}
		string joined = line.TrimEnd() + " " + lines[next].Trim();
		if (commentTail.Length > 0)
		{
			joined += " " + CommentHelper.CommentStart + commentTail;
		}
		// Lines between (blank or comments) are dropped with the join.
		for (int index = startIndex + 1; index < next; index++)
		{
			lines[index] = "ignore";
		}
		lines[next] = joined;
		startIndex = next;
		return true;
	}
}

/// <summary>goto in switch sections.</summary>
internal static class LabelAndGotoKeywordStatementFixer
{
	/// <summary>
	/// "goto case X;" and "goto default;" have no Java form: the statement is commented out and
	/// noted (the switch then needs restructuring by hand).
	/// </summary>
	public static void SwitchGotoRemovalHelper(ref string line)
	{
		string text = line.TrimStart();
		if (CodeText.StartsWith(text, "goto case ") || CodeText.StartsWith(text, "goto default"))
		{
			ConversionNotes.Add(Conversion_Exception_Kind.NoGoto);
			line = CommentHelper.CommentOut(line);
		}
	}
}

/// <summary>Code the conversion inserts, and the markers around it.</summary>
internal static class CodeMarkers
{
	/// <summary>
	/// A statement the conversion adds for a call (a ref/out holder declaration, a property
	/// update): ended with ';' when it is a statement, followed by the comment when one is given,
	/// or commented out.
	/// </summary>
	public static string GetCommentedCodeStringForConversionMethodCall(string code, bool isStatement, string comment, bool commentOut)
	{
		string text = code.TrimEnd();
		if (isStatement && !CodeText.EndsWith(text, ';') && !CodeText.EndsWith(text, '}'))
		{
			text += ";";
		}
		if (!string.IsNullOrEmpty(comment))
		{
			text += " " + CommentHelper.CommentStart + comment;
		}
		return commentOut ? CommentHelper.CommentOut(text) : text;
	}

	/// <summary>
	/// Removes the marker words left in the finished text: the documentation markers of lines
	/// that were not framed, and lines reduced to "ignore".
	/// </summary>
	public static void UnMarkedCodeManagement(ref string code)
	{
		code = code.Replace(CommentHelper.CommentStart + CommentMarker.DocBody, "").Replace(CommentHelper.CommentStart + CommentMarker.DocStart, "/**")
			.Replace(CommentHelper.CommentStart + CommentMarker.DocEnd, "*/");
		string[] lines = CodeText.SplitLines(code);
		StringBuilder result = new StringBuilder();
		for (int index = 0; index < lines.Length; index++)
		{
			if (lines[index].Trim() == "ignore")
			{
				continue;
			}
			if (result.Length > 0)
			{
				result.Append("\r\n");
			}
			result.Append(lines[index]);
		}
		if (code.EndsWith("\r\n") || code.EndsWith("\n"))
		{
			result.Append("\r\n");
		}
		code = result.ToString();
	}
}

/// <summary>Type argument and type literal fixes.</summary>
internal static partial class Generics
{
	/// <summary>
	/// Primitive type arguments become their wrappers ("List&lt;int&gt;" → "List&lt;Integer&gt;")
	/// and "typeof(X)" becomes "X.class".
	/// </summary>
	public static void Fixer(ref string line)
	{
		int open = CodeText.IndexOfCode(line, '<', 0);
		while (open > 0)
		{
			int close = CodeText.IsWordChar(line[open - 1]) ? Brackets.FindClosingAngle(line, open) : -1;
			if (close > -1)
			{
				string[] arguments = CodeText.SplitTopLevel(line.Substring(open + 1, close - open - 1), ',', false);
				for (int i = 0; i < arguments.Length; i++)
				{
					string argument = arguments[i].Trim();
					string boxed = BoxedTypes.ToBoxedType(argument);
					if (boxed != argument)
					{
						arguments[i] = (i > 0 ? " " : "") + boxed;
					}
				}
				string list = "<" + string.Join(",", arguments) + ">";
				line = line.Substring(0, open) + list + line.Substring(close + 1);
				close = open + list.Length - 1;
			}
			open = CodeText.IndexOfCode(line, '<', (close > -1 ? close : open) + 1);
		}

		int index = CodeText.IndexOfWord(line, "typeof", 0, true);
		while (index > -1)
		{
			int parenthesis = line.IndexOf('(', index);
			int end = parenthesis > -1 && CodeText.NextNonSpaceChar(line, index + "typeof".Length) == '(' ? Brackets.FindClosing(line, parenthesis) : -1;
			if (end == -1)
			{
				break;
			}
			string type = Brackets.GetContents(line, parenthesis, end).Trim();
			TypeSplitter.SplitType(type, out string baseType, out _, out string arraySuffix);
			line = line.Substring(0, index) + baseType + arraySuffix + ".class" + line.Substring(end + 1);
			index = CodeText.IndexOfWord(line, "typeof", index + 1, true);
		}
	}
}
