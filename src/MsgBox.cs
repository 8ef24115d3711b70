using System.Windows.Forms;

/// <summary>
/// The program's message boxes, titled with the product name.
/// </summary>
internal static class MsgBox
{
	public static void Show(string text)
	{
		Show(null, text);
	}

	public static void Show(IWin32Window owner, string text)
	{
		MessageBox.Show(owner, text, App.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
	}

	public static void ShowWarning(string text)
	{
		ShowWarning(null, text);
	}

	public static void ShowWarning(IWin32Window owner, string text)
	{
		MessageBox.Show(owner, text, App.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
	}
}

/// <summary>
/// The dialogs' name for the program's message boxes.
/// </summary>
internal static class MessageBoxes
{
	public static void ShowWarning(IWin32Window owner, string text)
	{
		MsgBox.ShowWarning(owner, text);
	}
}

/// <summary>
/// The prompts' name for the program's message box.
/// </summary>
internal static class ThisForm
{
	public static void MsgBox(IWin32Window owner, string text)
	{
		global::MsgBox.Show(owner, text);
	}
}
