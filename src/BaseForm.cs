using System.Windows.Forms;

/// <summary>
/// The base of the program's windows: one font for all of them, no icon of their own.
/// </summary>
internal class BaseForm : Form
{
	public BaseForm()
	{
		Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
		ShowIcon = false;
	}
}

/// <summary>
/// A modal dialog: opened centred on its owner and left with OK or Cancel.
/// </summary>
internal class DialogForm : BaseForm
{
	public DialogForm()
	{
		StartPosition = FormStartPosition.CenterParent;
		ShowInTaskbar = false;
	}
}
