/*
 * Pairs each original file with a converted file whose name without extension matches, ignoring
 * case, and lists the pairs. Selecting a pair reads both files from disk into the two panes. The
 * pairs list and the list box are filled in the same loop, so a list index is also an index into
 * pairs.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

/// <summary>
/// Shows original and converted files side by side: each original file is paired with the
/// converted file of the same name (Foo.cs with Foo.java); picking a pair shows both texts.
/// </summary>
internal class ComparisonForm : BaseForm
{
	private ListBox lstFiles;
	private TextBox txtOriginal;
	private TextBox txtConverted;
	private SplitContainer outer;
	private SplitContainer panes;
	private readonly List<KeyValuePair<string, string>> pairs = new List<KeyValuePair<string, string>>();

	public ComparisonForm(List<string> originalFiles, List<string> convertedFiles)
	{
		InitializeComponent();
		Text = App.ProductName + " - Compare Original and Converted Files";
		var convertedByName = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
		foreach (string converted in convertedFiles)
		{
			string name = Path.GetFileNameWithoutExtension(converted);
			// When two converted files share a name, the first one is kept.
			if (!convertedByName.ContainsKey(name))
				convertedByName.Add(name, converted);
		}
		foreach (string original in originalFiles)
		{
			// With no match, converted stays null, which shows as "(not converted)" and an empty
			// right pane.
			convertedByName.TryGetValue(Path.GetFileNameWithoutExtension(original), out string converted);
			pairs.Add(new KeyValuePair<string, string>(original, converted));
			lstFiles.Items.Add(Path.GetFileName(original) + (converted == null ? "  (not converted)" : "  ->  " + Path.GetFileName(converted)));
		}
		// Selecting the first item raises the change handler, so the first pair is shown at once.
		if (lstFiles.Items.Count > 0)
			lstFiles.SelectedIndex = 0;
	}

	private void lstFiles_SelectedIndexChanged(object sender, EventArgs e)
	{
		if (lstFiles.SelectedIndex < 0)
			return;
		KeyValuePair<string, string> pair = pairs[lstFiles.SelectedIndex];
		txtOriginal.Text = File.ReadAllText(pair.Key);
		txtConverted.Text = pair.Value == null ? "" : File.ReadAllText(pair.Value);
	}

	private static TextBox NewPane(string name)
	{
		TextBox pane = MainForm.NewPane(true);
		pane.Name = name;
		return pane;
	}

	private void InitializeComponent()
	{
		lstFiles = new ListBox();
		lstFiles.Name = "lstFiles";
		lstFiles.Dock = DockStyle.Fill;
		lstFiles.SelectedIndexChanged += lstFiles_SelectedIndexChanged;
		txtOriginal = NewPane("txtOriginal");
		txtConverted = NewPane("txtConverted");
		panes = new SplitContainer();
		panes.Dock = DockStyle.Fill;
		panes.Panel1.Controls.Add(txtOriginal);
		panes.Panel2.Controls.Add(txtConverted);
		outer = new SplitContainer();
		outer.Dock = DockStyle.Fill;
		outer.Panel1.Controls.Add(lstFiles);
		outer.Panel2.Controls.Add(panes);
		ClientSize = new System.Drawing.Size(1200, 700);
		Controls.Add(outer);
		StartPosition = FormStartPosition.CenterParent;
		ShowInTaskbar = false;
		outer.SplitterDistance = 250;
		panes.SplitterDistance = 470;
	}
}
