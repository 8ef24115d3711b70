/// <summary>
/// The text of one conversion note kind, as the note-text registrars (JavaConversionMessages,
/// Notes, JavaConversionIssueMessages) add it. Also called IssueMessage and Note.
/// </summary>
internal sealed class ConversionMessage
{
	/// <summary>
	/// The note text. It ends with a colon, because the line the note stands above is its
	/// subject. A literal "..." is replaced by the detail given when the note is recorded.
	/// </summary>
	public string Text { get; }

	/// <summary>
	/// Task, Warning or Note; it is written into the comment prefix.
	/// </summary>
	public ToastKind Severity { get; }

	/// <summary>
	/// True when the converter changes the line it reports on, so the C# line is written below
	/// the note as an "ORIGINAL LINE:" comment. False when the line is kept as it was or is
	/// commented out whole, so its text is already in the output.
	/// </summary>
	public bool ShowOriginalLine { get; }

	public ConversionMessage(string text, ToastKind severity, bool showOriginalLine)
	{
		this.Text = text;
		this.Severity = severity;
		this.ShowOriginalLine = showOriginalLine;
	}
}
