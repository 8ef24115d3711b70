using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

/// <summary>
/// Lists the assemblies a project references that were not found, and lets the user locate each
/// one or go on without its type information. No prompt is needed when nothing is unresolved.
/// </summary>
internal class AssemblyResolution : BaseForm
{
	private ListBox lstReferences;
	private Button cmdLocate;
	private Button cmdContinue;
	private Button cmdCancel;
	private readonly List<ReferenceData> references;
	private readonly string sourcePath;

	/// <summary>
	/// Set when the user chose to go on with the conversion.
	/// </summary>
	public bool conversionToContinue;

	public AssemblyResolution(string sourcePath, string projectFileName, List<ReferenceData> references, out bool isSilent)
	{
		this.sourcePath = sourcePath;
		this.references = references;
		InitializeComponent();
		Text = "Unresolved References of " + projectFileName;
		foreach (ReferenceData reference in references)
			lstReferences.Items.Add(reference.name + " (" + reference.hintPath + ")");
		isSilent = references.Count == 0;
		conversionToContinue = isSilent;
	}

	/// <summary>
	/// A located assembly joins the project's reference set and leaves the list.
	/// </summary>
	private void cmdLocate_Click(object sender, EventArgs e)
	{
		int index = lstReferences.SelectedIndex;
		if (index < 0)
			return;
		string file = AppPreferences.browseFile("Locate " + references[index].name, "Assemblies (*.dll;*.exe)|*.dll;*.exe", ".dll", sourcePath, "", this);
		if (file.Length == 0)
			return;
		LibraryMethods._g92.assemblies.Add(file);
		references.RemoveAt(index);
		lstReferences.Items.RemoveAt(index);
	}

	private void cmdContinue_Click(object sender, EventArgs e)
	{
		conversionToContinue = true;
		Close();
	}

	private void cmdCancel_Click(object sender, EventArgs e)
	{
		conversionToContinue = false;
		Close();
	}

	private void InitializeComponent()
	{
		lstReferences = new ListBox();
		lstReferences.Name = "lstReferences";
		lstReferences.SetBounds(12, 12, 456, 200);
		cmdLocate = new Button();
		cmdLocate.Name = "cmdLocate";
		cmdLocate.Text = "Locate...";
		cmdLocate.SetBounds(12, 222, 100, 30);
		cmdLocate.Click += cmdLocate_Click;
		cmdContinue = new Button();
		cmdContinue.Name = "cmdContinue";
		cmdContinue.Text = "Continue";
		cmdContinue.SetBounds(262, 222, 100, 30);
		cmdContinue.Click += cmdContinue_Click;
		cmdCancel = new Button();
		cmdCancel.Name = "cmdCancel";
		cmdCancel.Text = "Cancel";
		cmdCancel.SetBounds(368, 222, 100, 30);
		cmdCancel.Click += cmdCancel_Click;
		ClientSize = new System.Drawing.Size(480, 264);
		Controls.AddRange(new Control[] { lstReferences, cmdLocate, cmdContinue, cmdCancel });
		AcceptButton = cmdContinue;
		CancelButton = cmdCancel;
		FormBorderStyle = FormBorderStyle.FixedDialog;
		MaximizeBox = false;
		MinimizeBox = false;
		StartPosition = FormStartPosition.CenterParent;
		ShowInTaskbar = false;
	}
}
