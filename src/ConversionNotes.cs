using System;
using System.Collections.Generic;
using System.Text;

/// <summary>
/// The conversion-note recorder. While a line is converted, the parts of the converter record a
/// note for each construct they could not convert, or converted with a difference; the main pass
/// then writes the pending notes as Java comments above the converted line, one per note:
/// <code>
/// // LORRIVIK CODE CONVERTER TASK: There is no 'goto' in Java:
/// // ORIGINAL LINE: goto done;
/// </code>
/// The second comment is written, once, when a note's kind asks for the original line. Notes
/// written are counted, in total and per kind. The note texts come from the three registrars
/// JavaConversionMessages, Notes and JavaConversionIssueMessages. Other parts call this class
/// under other names (_g3009, _g3102, ElvaLin_g3111, program, LineErrorManager, CodeComment,
/// UnconvertedConcepts, MessageReporter, StatisticsTracker), which forward here.
/// </summary>
internal static class ConversionNotes
{
	/// <summary>
	/// One note recorded for the current line and not yet written.
	/// </summary>
	private sealed class PendingNote
	{
		public Conversion_Exception_Kind? Kind;
		public string Text;
		public ToastKind Severity;
		public bool ShowOriginalLine;
	}

	private static readonly Dictionary<Conversion_Exception_Kind, ConversionMessage> Messages = CreateMessages();
	private static readonly List<PendingNote> Pending = new List<PendingNote>();
	private static readonly Dictionary<Conversion_Exception_Kind, int> CountsByKind = new Dictionary<Conversion_Exception_Kind, int>();

	/// <summary>
	/// The line the main pass is converting, before its rewrites; the main pass sets it as
	/// _g83._g84. It is the "ORIGINAL LINE:" of the notes the main pass writes.
	/// </summary>
	public static string CurrentLine { get; set; } = "";

	/// <summary>
	/// The number of notes written so far, including notes given as free text. The pass driver
	/// takes the difference across a file as the number of notes in that file.
	/// </summary>
	public static int NotesWritten { get; private set; }

	/// <summary>
	/// The number of notes of one kind written so far.
	/// </summary>
	public static int CountOf(Conversion_Exception_Kind kind)
	{
		return CountsByKind.TryGetValue(kind, out int count) ? count : 0;
	}

	private static Dictionary<Conversion_Exception_Kind, ConversionMessage> CreateMessages()
	{
		var messages = new Dictionary<Conversion_Exception_Kind, ConversionMessage>();
		ProgramConverter.JavaConversionMessages.AddMessages(messages);
		Notes.AddNotes(messages);
		JavaConversionIssueMessages.AddMessages(messages);
		return messages;
	}

	/// <summary>
	/// The text after "// " in a note comment, up to the note text. Example for a task:
	/// "LORRIVIK CODE CONVERTER TASK: ".
	/// </summary>
	public static string NotePrefix(ToastKind severity)
	{
		return App.ProductName.ToUpperInvariant() + " " + severity.ToString().ToUpperInvariant() + ": ";
	}

	/// <summary>
	/// Records a note of the given kind for the current line.
	/// </summary>
	public static void Add(Conversion_Exception_Kind kind)
	{
		Add(kind, null);
	}

	/// <summary>
	/// Records a note whose text holds "..." for a name; detail takes its place. Example: kind
	/// FormatSpecifierIsNotConverted with detail "N2" gives "The 'N2' format specifier is not
	/// converted to Java:".
	/// </summary>
	public static void Add(Conversion_Exception_Kind kind, string detail)
	{
		Queue(NoteOf(kind, detail));
	}

	private static PendingNote NoteOf(Conversion_Exception_Kind kind, string detail)
	{
		ConversionMessage message = Messages[kind];
		string text = message.Text;
		if (detail != null)
		{
			int placeholder = text.IndexOf("...", StringComparison.Ordinal);
			if (placeholder > -1)
			{
				text = text.Substring(0, placeholder) + detail + text.Substring(placeholder + 3);
			}
		}
		return new PendingNote { Kind = kind, Text = text, Severity = message.Severity, ShowOriginalLine = message.ShowOriginalLine };
	}

	/// <summary>
	/// Records a note whose text is given here rather than by a note kind. The original line is
	/// not shown unless KeepOriginalLine follows.
	/// </summary>
	public static void Add(ToastKind severity, string text)
	{
		Queue(new PendingNote { Text = text, Severity = severity });
	}

	/// <summary>
	/// A note already pending with the same text is not recorded again, so a construct reported
	/// twice on one line gives one comment.
	/// </summary>
	private static void Queue(PendingNote note)
	{
		foreach (PendingNote pending in Pending)
		{
			if (pending.Text == note.Text && pending.Severity == note.Severity)
			{
				pending.ShowOriginalLine |= note.ShowOriginalLine;
				return;
			}
		}
		Pending.Add(note);
	}

	/// <summary>
	/// Makes the note recorded last ask for the original line below the notes.
	/// </summary>
	public static void KeepOriginalLine()
	{
		if (Pending.Count > 0)
		{
			Pending[Pending.Count - 1].ShowOriginalLine = true;
		}
	}

	/// <summary>
	/// Drops the pending notes. The main pass calls this before each line, so notes recorded for
	/// a line that was consumed without being written do not move onto the next line.
	/// </summary>
	public static void Clear()
	{
		Pending.Clear();
	}

	/// <summary>
	/// Writes the pending notes of the main pass's current line to output and empties the queue,
	/// so a second flush for the same line repeats nothing. The original line is CurrentLine.
	/// </summary>
	public static void WriteTo(StringBuilder output)
	{
		WriteTo(output, CurrentLine);
	}

	/// <summary>
	/// Writes the pending notes to output, each on a new line, and empties the queue. A null
	/// originalLine writes no "ORIGINAL LINE:" comment.
	/// </summary>
	public static void WriteTo(StringBuilder output, string originalLine)
	{
		Write(output, Pending, originalLine);
		Pending.Clear();
	}

	/// <summary>
	/// Writes one note of the given kind to output at once, leaving the pending notes alone.
	/// </summary>
	public static void Write(StringBuilder output, Conversion_Exception_Kind kind)
	{
		Write(output, new List<PendingNote> { NoteOf(kind, null) }, CurrentLine);
	}

	/// <summary>
	/// Takes back a note of the given kind that ends output, written for a line a later pass has
	/// converted after all; false when output does not end with one.
	/// </summary>
	public static bool Withdraw(StringBuilder output, Conversion_Exception_Kind kind)
	{
		PendingNote note = NoteOf(kind, null);
		string comment = "// " + NotePrefix(note.Severity) + note.Text;
		string text = output.ToString().TrimEnd();
		if (!text.EndsWith(comment, StringComparison.Ordinal))
		{
			return false;
		}
		output.Length = text.Substring(0, text.Length - comment.Length).TrimEnd('\r', '\n').Length;
		NotesWritten--;
		CountsByKind[kind] = CountOf(kind) - 1;
		return true;
	}

	/// <summary>
	/// A main-pass line whose conversion threw is not written; the pending notes are written, then
	/// a task note with the exception message and the lost line. A nested pass leaves the pending
	/// notes to the enclosing line and cannot name its own line.
	/// </summary>
	public static void ReportError(StringBuilder output, bool isNested, Exception ex)
	{
		var notes = new List<PendingNote>();
		if (!isNested)
		{
			notes.AddRange(Pending);
			Pending.Clear();
		}
		notes.Add(new PendingNote { Text = App.ProductName + " could not convert the following line (" + ex.Message + "):", Severity = ToastKind.Task, ShowOriginalLine = true });
		Write(output, notes, isNested ? null : CurrentLine);
	}

	/// <summary>
	/// A final-pass line whose processing threw is left out of the output; the pending notes are
	/// written, then a task note saying so.
	/// </summary>
	public static void ReportFinalPassError(StringBuilder output)
	{
		Pending.Add(new PendingNote { Text = App.ProductName + " could not finish converting the line that belongs here, so it is missing.", Severity = ToastKind.Task });
		WriteTo(output, null);
	}

	/// <summary>
	/// Writes one comment per note, then the original line once if any of the notes asks for it.
	/// </summary>
	private static void Write(StringBuilder output, List<PendingNote> notes, string originalLine)
	{
		bool showOriginalLine = false;
		foreach (PendingNote note in notes)
		{
			AppendLine(output, "// " + NotePrefix(note.Severity) + note.Text);
			showOriginalLine |= note.ShowOriginalLine;

			NotesWritten++;
			if (note.Kind.HasValue)
			{
				CountsByKind[note.Kind.Value] = CountOf(note.Kind.Value) + 1;
			}
		}

		if (showOriginalLine && originalLine != null && originalLine.Trim().Length > 0)
		{
			AppendLine(output, "// ORIGINAL LINE: " + originalLine.Trim());
		}
	}

	/// <summary>
	/// Like the converted lines, a comment starts with a line break unless output is empty.
	/// </summary>
	private static void AppendLine(StringBuilder output, string text)
	{
		if (output.Length > 0)
		{
			output.Append("\r\n");
		}
		output.Append(text);
	}
}
