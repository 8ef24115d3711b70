using System;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Find in one text pane: asks for the text, selects the next occurrence after the caret, and
/// finds the same text again. The text asked for last is shared by every pane.
/// </summary>
internal sealed class MyFind
{
	private readonly TextBoxBase pane;
	private readonly IWin32Window owner;
	private static string findText = "";

	/// <summary>
	/// Set once a text to find has been given.
	/// </summary>
	public static bool FindHasBeenInitialized { get; private set; }

	public MyFind(TextBoxBase pane, IWin32Window owner)
	{
		this.pane = pane;
		this.owner = owner;
	}

	/// <summary>
	/// Asks for the text to find in the pane (original or converted code), then finds it.
	/// </summary>
	public void ShowDialog(Text_Expression_Kind where)
	{
		using (Form prompt = new Form())
		using (TextBox input = new TextBox())
		using (Button ok = new Button())
		{
			prompt.Text = "Find in " + (where == Text_Expression_Kind.ConvertedCode ? "Converted Code" : "Original Code");
			prompt.FormBorderStyle = FormBorderStyle.FixedDialog;
			prompt.StartPosition = FormStartPosition.CenterParent;
			prompt.ClientSize = new Size(360, 70);
			input.SetBounds(12, 12, 336, 22);
			input.Text = findText;
			ok.Text = "Find";
			ok.SetBounds(258, 38, 90, 26);
			ok.DialogResult = DialogResult.OK;
			prompt.Controls.AddRange(new Control[] { input, ok });
			prompt.AcceptButton = ok;
			if (prompt.ShowDialog(owner) != DialogResult.OK || input.Text.Length == 0)
				return;
			findText = input.Text;
			FindHasBeenInitialized = true;
		}
		FindNext();
	}

	/// <summary>
	/// Selects the next occurrence after the current selection, wrapping to the start.
	/// </summary>
	public void FindNext()
	{
		int start = pane.SelectionStart + pane.SelectionLength;
		int index = pane.Text.IndexOf(findText, Math.Min(start, pane.Text.Length), StringComparison.OrdinalIgnoreCase);
		if (index < 0)
			index = pane.Text.IndexOf(findText, StringComparison.OrdinalIgnoreCase);
		if (index < 0)
		{
			MsgBox.Show(owner, "'" + findText + "' was not found.");
			return;
		}
		pane.Select(index, findText.Length);
		pane.ScrollToCaret();
	}
}

/// <summary>
/// The fonts of the code panes.
/// </summary>
internal static class MyFinder
{
	public static readonly Font DefaultFont = new Font(FontFamily.GenericSansSerif, 9F);
	public static readonly Font FixedFont = new Font(FontFamily.GenericMonospace, 9F);
}
