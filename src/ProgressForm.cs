using System;
using System.Windows.Forms;

/// <summary>
/// A modal wait window: shows a message until the given check reports that the awaited work is
/// done, then closes itself.
/// </summary>
internal class ProgressForm : BaseForm
{
	private readonly Func<bool> isDone;
	private readonly Timer poll;

	public ProgressForm(string title, string message, Func<bool> isDone)
	{
		this.isDone = isDone;
		Text = title;
		Label label = new Label();
		label.Text = message;
		label.Dock = DockStyle.Fill;
		label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		Controls.Add(label);
		ClientSize = new System.Drawing.Size(420, 90);
		FormBorderStyle = FormBorderStyle.FixedDialog;
		ControlBox = false;
		StartPosition = FormStartPosition.CenterParent;
		ShowInTaskbar = false;
		poll = new Timer();
		poll.Interval = 200;
		poll.Tick += (sender, e) =>
		{
			if (this.isDone())
			{
				poll.Stop();
				Close();
			}
		};
	}

	protected override void OnShown(EventArgs e)
	{
		base.OnShown(e);
		poll.Start();
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing)
			poll.Dispose();
		base.Dispose(disposing);
	}
}
