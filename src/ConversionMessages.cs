/*
 * Scans every line of each given file for a note comment and lists each note with its file, its
 * one-based line number and its text. Only files with at least one note have their text cached.
 * Selecting a row shows the cached text with the noted line selected. isEmpty tells the caller
 * that no notes were found.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

/// <summary>
/// Lists the conversion notes still standing in converted files (the note comments the converter
/// wrote above the lines it could not fully convert), with file and line; selecting one shows
/// the file at that line.
/// </summary>
internal class ConversionMessages : BaseForm
{
	private ListView lstMessages;
	private TextBox txtFile;
	private SplitContainer split;
	private readonly Dictionary<string, string> fileTexts = new Dictionary<string, string>();

	public ConversionMessages(List<string> files, out bool isEmpty)
	{
		InitializeComponent();
		Text = App.ProductName + " - Remaining Conversion Messages";
		foreach (string file in files)
		{
			string text = File.ReadAllText(file);
			// Splitting on '\n' leaves any '\r' at the line ends. NoteOf trims it off, and the
			// line numbers count '\n' breaks.
			string[] lines = text.Split('\n');
			for (int i = 0; i < lines.Length; i++)
			{
				string message = NoteOf(lines[i]);
				if (message != null)
				{
					fileTexts[file] = text;
					ListViewItem item = new ListViewItem(new[] { file, (i + 1).ToString(), message });
					item.Tag = file;
					lstMessages.Items.Add(item);
				}
			}
		}
		isEmpty = lstMessages.Items.Count == 0;
	}

	/// <summary>
	/// The note of a note comment line ("TASK: There is no 'goto' in Java:"), or null.
	/// </summary>
	internal static string NoteOf(string line)
	{
		string trimmed = line.Trim();
		foreach (ToastKind severity in Enum.GetValues(typeof(ToastKind)))
		{
			string start = "// " + ConversionNotes.NotePrefix(severity);
			// The first severity whose prefix matches wins, and its name in upper case replaces
			// the prefix.
			if (trimmed.StartsWith(start, StringComparison.Ordinal))
				return severity.ToString().ToUpperInvariant() + ": " + trimmed.Substring(start.Length);
		}
		return null;
	}

	private void lstMessages_SelectedIndexChanged(object sender, EventArgs e)
	{
		if (lstMessages.SelectedItems.Count == 0)
			return;
		ListViewItem item = lstMessages.SelectedItems[0];
		string text = fileTexts[(string)item.Tag];
		// Existing CRLF is reduced to '\n' first so it is not doubled. Every break then becomes
		// CRLF, which keeps the box's lines in step with the stored line numbers.
		txtFile.Text = text.Replace("\r\n", "\n").Replace("\n", "\r\n");
		int line = int.Parse(item.SubItems[1].Text) - 1;
		int start = txtFile.GetFirstCharIndexFromLine(line);
		if (start > -1)
		{
			txtFile.Select(start, txtFile.Lines[line].Length);
			txtFile.ScrollToCaret();
		}
	}

	private void InitializeComponent()
	{
		lstMessages = new ListView();
		lstMessages.Name = "lstMessages";
		lstMessages.View = View.Details;
		lstMessages.FullRowSelect = true;
		lstMessages.HideSelection = false;
		lstMessages.MultiSelect = false;
		lstMessages.Dock = DockStyle.Fill;
		lstMessages.Columns.Add("File", 300);
		lstMessages.Columns.Add("Line", 60);
		lstMessages.Columns.Add("Message", 600);
		lstMessages.SelectedIndexChanged += lstMessages_SelectedIndexChanged;
		txtFile = MainForm.NewPane(true);
		txtFile.Name = "txtFile";
		txtFile.HideSelection = false;
		split = new SplitContainer();
		split.Orientation = Orientation.Horizontal;
		split.Dock = DockStyle.Fill;
		split.Panel1.Controls.Add(lstMessages);
		split.Panel2.Controls.Add(txtFile);
		ClientSize = new System.Drawing.Size(1000, 650);
		Controls.Add(split);
		StartPosition = FormStartPosition.CenterParent;
		ShowInTaskbar = false;
	}
}
