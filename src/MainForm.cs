/*
 * Builds the converter's main window and passes its commands to the conversion code.
 * InitializeComponent creates the menus, the three-row project panel, the two code panes with the
 * Convert button, and the status strip, and wires each control to its handler. Conversions report
 * progress back through the public methods in a fixed order: SetFilesConvertingBar sizes the bar
 * and shows it with Stop, NumFilesIndicatorUpdate advances it, and ConversionFinished hides both
 * again. Stop only raises App.Cancelled. The Tools commands follow the target field and are
 * enabled only while it names an existing folder.
 */
using System;
using System.Windows.Forms;

/// <summary>
/// The main window: the C# source pane and the Java target pane, the project, source-folder and
/// target-folder fields, the progress area of a project conversion, and the menus. It owns every
/// dialog.
/// </summary>
internal class MainForm : BaseForm
{
	private MenuStrip mainMenu;
	private ToolStripMenuItem mnuFile;
	private ToolStripMenuItem mnuSaveResults;
	private ToolStripMenuItem mnuExit;
	private ToolStripMenuItem mnuSamples;
	private ToolStripMenuItem mnuTools;
	private ToolStripMenuItem mnuShowRemainingMessages;
	private ToolStripMenuItem mnuCompare;
	private ToolStripMenuItem mnuOptions;
	private ToolStripMenuItem mnuMiscOptions;
	private ToolStripMenuItem mnuDotNetToJavaOptions;
	private ToolStripMenuItem mnuHelp;
	private ToolStripMenuItem mnuHelpTopics;
	private ToolStripMenuItem mnuCopyrights;
	private ToolStripMenuItem mnuLicense;
	private TableLayoutPanel projectPanel;
	private TextBox txtProjectFile;
	private TextBox txtSourceFolder;
	private TextBox txtTargetPath;
	private Button cmdBrowseProject;
	private Button cmdBrowseSourceFolder;
	private Button cmdBrowseTargetPath;
	private Button cmdConvertProject;
	private Button cmdConvertFolder;
	private SplitContainer panes;
	private TextBox txtSource;
	private TextBox txtTarget;
	private Button cmdConvert;
	private StatusStrip progressArea;
	private ToolStripStatusLabel lblPass;
	private ToolStripStatusLabel lblFile;
	private ToolStripStatusLabel lblFileCount;
	private ToolStripProgressBar barFiles;
	private ToolStripButton cmdStop;
	/// <summary>
	/// The file count shown after "of". It is set by SetFilesConvertingBar or
	/// TotalFilesIndicatorUpdate and is zero until then, so an earlier update reads "3 of 0".
	/// </summary>
	private int totalFiles;

	public MainForm()
	{
		// Must run before the loop, because it creates mnuSamples.
		InitializeComponent();
		Text = App.ProductName;
		// Adds one Samples item per Sample value, in value order. The Tag holds the value, and
		// mnuSample_Click casts it back.
		foreach (Sample sample in Enum.GetValues(typeof(Sample)))
		{
			ToolStripMenuItem item = new ToolStripMenuItem(Samples.DisplayedName(sample), null, mnuSample_Click);
			item.Tag = sample;
			mnuSamples.DropDownItems.Add(item);
		}
	}

	#region Project fields

	public string ProjectFile
	{
		get { return txtProjectFile.Text; }
		set { txtProjectFile.Text = value; }
	}

	public string SourceFolder
	{
		get { return txtSourceFolder.Text; }
		set { txtSourceFolder.Text = value; }
	}

	public string TargetPath
	{
		get { return txtTargetPath.Text; }
		set { txtTargetPath.Text = value; }
	}

	/// <summary>
	/// Set once a conversion has written the target folder, and whenever the target field names
	/// an existing folder: the commands on a converted folder need it.
	/// </summary>
	public bool TargetFolderExists
	{
		// Has no getter. InitializeComponent calls it with false, so the Tools commands start
		// disabled.
		set
		{
			mnuShowRemainingMessages.Enabled = value;
			mnuCompare.Enabled = value;
		}
	}

	public bool projectButtonEnabled
	{
		set { cmdConvertProject.Enabled = value; }
	}

	public bool folderButtonEnabled
	{
		set { cmdConvertFolder.Enabled = value; }
	}

	/// <summary>
	/// The commands that start a conversion, off while one runs.
	/// </summary>
	public bool ConversionControlsEnabled
	{
		set
		{
			cmdConvertProject.Enabled = value;
			cmdConvertFolder.Enabled = value;
			cmdConvert.Enabled = value;
		}
	}

	public void focusProject()
	{
		txtProjectFile.Focus();
	}

	public void focusSourceFolder()
	{
		txtSourceFolder.Focus();
	}

	public void focusTargetPath()
	{
		txtTargetPath.Focus();
	}

	public void focusConvert()
	{
		cmdConvertProject.Focus();
	}

	#endregion Project fields

	#region Panes

	public string SourceText
	{
		get { return txtSource.Text; }
		set { txtSource.Text = WithWindowsLineBreaks(value); }
	}

	/// <summary>
	/// Unlike SourceText, it stores the text without normalizing line breaks.
	/// </summary>
	public string InputText
	{
		get { return txtSource.Text; }
		set { txtSource.Text = value; }
	}

	public string OutputText
	{
		get { return txtTarget.Text; }
	}

	public void setTarget(string text)
	{
		txtTarget.Text = WithWindowsLineBreaks(text);
	}

	/// <summary>
	/// A text box breaks lines only at "\r\n"; the samples use bare '\r'.
	/// </summary>
	private static string WithWindowsLineBreaks(string text)
	{
		// The order matters: turning '\r' into '\n' first would make each "\r\n" two breaks. For
		// example, "a\rb\nc\r\n" becomes "a\nb\nc\n" and then "a\r\nb\r\nc\r\n".
		return text.Replace("\r\n", "\n").Replace('\r', '\n').Replace("\n", "\r\n");
	}

	/// <summary>
	/// The file whose text is in the source pane ("" for typed text), shown in the title.
	/// </summary>
	public string SourceFileName
	{
		// For example, "Product - Main.cs", or the bare product name for "".
		set { Text = value.Length > 0 ? App.ProductName + " - " + value : App.ProductName; }
	}

	/// <summary>
	/// Off while a snippet converts: the pane shows it is busy and Convert waits.
	/// </summary>
	public bool doFastInputResultConversionDisplay
	{
		set
		{
			// With false, the pane shows the wait cursor and Convert is disabled. With true, both
			// are restored.
			txtTarget.UseWaitCursor = !value;
			cmdConvert.Enabled = value;
		}
	}

	/// <summary>
	/// Shows the gathered usage statistics; the target pane now holds information, not a
	/// conversion, until the source changes.
	/// </summary>
	public void setStatisticTexts()
	{
		// Only the text before the first '\r' fits the pass label. The flag stays set until
		// txtSource_TextChanged clears it.
		lblPass.Text = App.Statistics.Split('\r')[0];
		App.IsDisplayingInformation = true;
	}

	private void txtTargetPath_TextChanged(object sender, EventArgs e)
	{
		// Runs on every edit of the field, so typing a partial path disables the Tools commands
		// until the path exists again.
		TargetFolderExists = System.IO.Directory.Exists(txtTargetPath.Text);
	}

	private void txtSource_TextChanged(object sender, EventArgs e)
	{
		// Any edit to the source, typed or set by code, ends the information display.
		App.IsDisplayingInformation = false;
	}

	public void SelectSource()
	{
		txtSource.Focus();
		txtSource.SelectAll();
	}

	#endregion Panes

	#region Progress

	public void AssemblyIndicatorUpdate(string pass)
	{
		lblPass.Text = pass;
	}

	public void FullAssemblyIndicatorUpdate(string file)
	{
		lblFile.Text = file;
	}

	public void NumFilesIndicatorUpdate(int count)
	{
		lblFileCount.Text = count + " of " + totalFiles;
		// Clamped because Value above Maximum throws ArgumentOutOfRangeException. For example,
		// count 12 with a Maximum of 10 sets Value to 10 while the label still shows 12.
		barFiles.Value = Math.Min(count, barFiles.Maximum);
	}

	public void TotalFilesIndicatorUpdate(int count)
	{
		// Changes only the label's total; it leaves the bar's Maximum as it is.
		totalFiles = count;
	}

	public void SetFilesConvertingBar(int count)
	{
		totalFiles = count;
		// Kept at least 1, so a run over zero files still gives the bar a valid range.
		barFiles.Maximum = Math.Max(count, 1);
		barFiles.Value = 0;
		barFiles.Visible = true;
		cmdStop.Visible = true;
	}

	public void ConversionFinished()
	{
		lblPass.Text = "Conversion finished";
		lblFile.Text = "";
		barFiles.Visible = false;
		cmdStop.Visible = false;
	}

	#endregion Progress

	private void cmdConvert_Click(object sender, EventArgs e)
	{
		ucFitnessTestForm.ConvertFromForm("", "", true);
	}

	private void mnuSample_Click(object sender, EventArgs e)
	{
		ucFitnessTestForm.ConvertFromSample(true, (Sample)((ToolStripItem)sender).Tag);
	}

	private void mnuSaveResults_Click(object sender, EventArgs e)
	{
		ucFitnessTestForm.saveResults("", OutputText);
	}

	private void cmdBrowseProject_Click(object sender, EventArgs e)
	{
		string file = convert.browseProject(ProjectFile);
		// An empty result leaves the field as it was.
		if (file.Length > 0)
			ProjectFile = file;
	}

	private void cmdBrowseSourceFolder_Click(object sender, EventArgs e)
	{
		BrowseFolder(txtSourceFolder, RecentPaths.sourceFolder);
	}

	private void cmdBrowseTargetPath_Click(object sender, EventArgs e)
	{
		BrowseFolder(txtTargetPath, RecentPaths.targetPath);
	}

	/// <summary>
	/// Asks for a folder, starting at the field's folder or else the remembered one.
	/// </summary>
	private void BrowseFolder(TextBox field, string rememberedFolder)
	{
		using (FolderBrowserDialog dialog = new FolderBrowserDialog())
		{
			// A field that does not name an existing folder falls back to the remembered folder.
			dialog.SelectedPath = System.IO.Directory.Exists(field.Text) ? field.Text : rememberedFolder;
			if (dialog.ShowDialog(this) == DialogResult.OK)
				field.Text = dialog.SelectedPath;
		}
	}

	/// <summary>
	/// A solution file is converted as a group of projects, each into its own folder.
	/// </summary>
	private void cmdConvertProject_Click(object sender, EventArgs e)
	{
		// The group path uses only the project field. The single-project path also passes the
		// target folder.
		if (ProjectGroups.isGroupFile(ProjectFile))
			convert.convertGroup(ProjectFile);
		else
			convert.convertProject(ProjectFile, TargetPath, false, false, "");
	}

	private void cmdConvertFolder_Click(object sender, EventArgs e)
	{
		convert.convertSourceFilesDirectory(SourceFolder, TargetPath, false);
	}

	private void cmdStop_Click(object sender, EventArgs e)
	{
		// Only sets the flag; the running conversion stops when its own code next checks it.
		App.Cancelled = true;
	}

	private void mnuShowRemainingMessages_Click(object sender, EventArgs e)
	{
		CSharpToJavaTest.ProjectConversion.ShowRemainingMessages(TargetPath);
	}

	/// <summary>
	/// The original is the project file when one is given, else the source folder.
	/// </summary>
	private void mnuCompare_Click(object sender, EventArgs e)
	{
		CSharpToJavaTest.ProjectConversion.CompareFromPath(ProjectFile.Length > 0 ? ProjectFile : SourceFolder, TargetPath);
	}

	private void mnuLicense_Click(object sender, EventArgs e)
	{
		// A plain BaseForm holding one read-only, word-wrapped pane. The using disposes it once
		// the modal dialog closes.
		using (Form window = new BaseForm())
		{
			TextBox text = NewPane(true);
			text.WordWrap = true;
			text.ScrollBars = ScrollBars.Vertical;
			text.Text = EUAText.LicenseText(App.SourceLanguageName, App.ProductNameForTargetLanguage, App.ProductName);
			window.Text = "License Agreement";
			window.ClientSize = new System.Drawing.Size(640, 480);
			window.StartPosition = FormStartPosition.CenterParent;
			window.Controls.Add(text);
			window.ShowDialog(this);
		}
	}

	private void mnuMiscOptions_Click(object sender, EventArgs e)
	{
		// A form shown with ShowDialog is not disposed when it closes, so the using disposes it.
		using (frmMiscOptions dialog = new frmMiscOptions())
			dialog.ShowDialog(this);
	}

	private void mnuDotNetToJavaOptions_Click(object sender, EventArgs e)
	{
		using (ElvaLin.frmDotNetToJavaOptions dialog = new ElvaLin.frmDotNetToJavaOptions())
			dialog.ShowDialog(this);
	}

	private void mnuHelpTopics_Click(object sender, EventArgs e)
	{
		HelpTopics.Show("main-window");
	}

	private void mnuCopyrights_Click(object sender, EventArgs e)
	{
		using (RenmeRio.frmCopyrights dialog = new RenmeRio.frmCopyrights())
			dialog.ShowDialog(this);
	}

	private void mnuExit_Click(object sender, EventArgs e)
	{
		Close();
	}

	private static Button NewButton(string text)
	{
		Button button = new Button();
		button.Text = text;
		button.AutoSize = true;
		button.UseVisualStyleBackColor = true;
		return button;
	}

	/// <summary>
	/// A code pane: multi-line, monospaced, filling its container.
	/// </summary>
	internal static TextBox NewPane(bool readOnly)
	{
		TextBox pane = new TextBox();
		pane.Multiline = true;
		pane.ScrollBars = ScrollBars.Both;
		pane.WordWrap = false;
		pane.AcceptsTab = true;
		pane.AcceptsReturn = true;
		pane.ReadOnly = readOnly;
		pane.Dock = DockStyle.Fill;
		// GenericMonospace keeps code columns aligned in both panes.
		pane.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericMonospace, 9F);
		return pane;
	}

	/// <summary>
	/// Column 0 holds the caption, 1 the field filling the width, 2 the browse button, and 3 the
	/// optional convert button.
	/// </summary>
	private void AddProjectRow(int row, string caption, TextBox field, Button browse, Button convert)
	{
		Label label = new Label();
		label.Text = caption;
		label.AutoSize = true;
		label.Anchor = AnchorStyles.Left;
		field.Dock = DockStyle.Fill;
		projectPanel.Controls.Add(label, 0, row);
		projectPanel.Controls.Add(field, 1, row);
		projectPanel.Controls.Add(browse, 2, row);
		// The target-folder row passes null, which leaves column 3 empty.
		if (convert != null)
			projectPanel.Controls.Add(convert, 3, row);
	}

	/// <summary>
	/// Docked controls are laid out from the last added to the first. The status strip therefore
	/// takes the bottom, the menu the top, the project panel sits below the menu, and Convert sits
	/// above the status strip, with the panes filling the rest. The splitter is set after
	/// PerformLayout, so half the 1000-pixel client width gives 500.
	/// </summary>
	private void InitializeComponent()
	{
		mnuSaveResults = new ToolStripMenuItem("&Save Results...", null, mnuSaveResults_Click);
		mnuExit = new ToolStripMenuItem("E&xit", null, mnuExit_Click);
		mnuFile = new ToolStripMenuItem("&File", null, mnuSaveResults, new ToolStripSeparator(), mnuExit);
		mnuSamples = new ToolStripMenuItem("S&amples");
		mnuShowRemainingMessages = new ToolStripMenuItem("Show &Remaining Conversion Messages", null, mnuShowRemainingMessages_Click);
		mnuCompare = new ToolStripMenuItem("&Compare Original and Converted Files", null, mnuCompare_Click);
		mnuTools = new ToolStripMenuItem("&Tools", null, mnuShowRemainingMessages, mnuCompare);
		mnuMiscOptions = new ToolStripMenuItem("&Miscellaneous Options...", null, mnuMiscOptions_Click);
		mnuDotNetToJavaOptions = new ToolStripMenuItem("&.NET to Java Class Library Options...", null, mnuDotNetToJavaOptions_Click);
		mnuOptions = new ToolStripMenuItem("&Options", null, mnuMiscOptions, mnuDotNetToJavaOptions);
		mnuHelpTopics = new ToolStripMenuItem("&Help Topics", null, mnuHelpTopics_Click);
		mnuCopyrights = new ToolStripMenuItem("&Copyrights...", null, mnuCopyrights_Click);
		mnuLicense = new ToolStripMenuItem("&License Agreement...", null, mnuLicense_Click);
		mnuHelp = new ToolStripMenuItem("&Help", null, mnuHelpTopics, mnuCopyrights, mnuLicense);
		mainMenu = new MenuStrip();
		mainMenu.Items.AddRange(new ToolStripItem[] { mnuFile, mnuSamples, mnuTools, mnuOptions, mnuHelp });

		txtProjectFile = new TextBox();
		txtSourceFolder = new TextBox();
		txtTargetPath = new TextBox();
		cmdBrowseProject = NewButton("Browse...");
		cmdBrowseSourceFolder = NewButton("Browse...");
		cmdBrowseTargetPath = NewButton("Browse...");
		cmdConvertProject = NewButton("Convert Project");
		cmdConvertFolder = NewButton("Convert Folder");
		cmdBrowseProject.Click += cmdBrowseProject_Click;
		cmdBrowseSourceFolder.Click += cmdBrowseSourceFolder_Click;
		cmdBrowseTargetPath.Click += cmdBrowseTargetPath_Click;
		cmdConvertProject.Click += cmdConvertProject_Click;
		cmdConvertFolder.Click += cmdConvertFolder_Click;
		txtProjectFile.Name = "txtProjectFile";
		txtSourceFolder.Name = "txtSourceFolder";
		txtTargetPath.Name = "txtTargetPath";
		txtTargetPath.TextChanged += txtTargetPath_TextChanged;
		projectPanel = new TableLayoutPanel();
		projectPanel.ColumnCount = 4;
		projectPanel.RowCount = 3;
		projectPanel.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
		projectPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
		projectPanel.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
		projectPanel.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
		projectPanel.AutoSize = true;
		projectPanel.Dock = DockStyle.Top;
		AddProjectRow(0, "Project file:", txtProjectFile, cmdBrowseProject, cmdConvertProject);
		AddProjectRow(1, "Source folder:", txtSourceFolder, cmdBrowseSourceFolder, cmdConvertFolder);
		AddProjectRow(2, "Target folder:", txtTargetPath, cmdBrowseTargetPath, null);

		txtSource = NewPane(false);
		txtSource.Name = "txtSource";
		txtSource.Text = cloneOfCopingtoTempClass.getDefaultText();
		txtSource.TextChanged += txtSource_TextChanged;
		txtTarget = NewPane(true);
		txtTarget.Name = "txtTarget";
		txtTarget.Text = cloneOfCopingtoTempClass.getDefaultTextJava();
		panes = new SplitContainer();
		panes.Dock = DockStyle.Fill;
		panes.Panel1.Controls.Add(txtSource);
		panes.Panel2.Controls.Add(txtTarget);
		cmdConvert = NewButton("Convert");
		cmdConvert.Name = "cmdConvert";
		cmdConvert.Dock = DockStyle.Bottom;
		cmdConvert.Click += cmdConvert_Click;

		lblPass = new ToolStripStatusLabel();
		lblFile = new ToolStripStatusLabel();
		lblFile.Spring = true;
		lblFile.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		lblFileCount = new ToolStripStatusLabel();
		barFiles = new ToolStripProgressBar();
		barFiles.Visible = false;
		cmdStop = new ToolStripButton("Stop", null, cmdStop_Click);
		cmdStop.Visible = false;
		progressArea = new StatusStrip();
		progressArea.Items.AddRange(new ToolStripItem[] { lblPass, lblFile, lblFileCount, barFiles, cmdStop });

		SuspendLayout();
		ClientSize = new System.Drawing.Size(1000, 700);
		Controls.Add(panes);
		Controls.Add(cmdConvert);
		Controls.Add(projectPanel);
		Controls.Add(mainMenu);
		Controls.Add(progressArea);
		MainMenuStrip = mainMenu;
		Name = "MainForm";
		StartPosition = FormStartPosition.CenterScreen;
		TargetFolderExists = false;
		ResumeLayout(false);
		PerformLayout();
		panes.SplitterDistance = ClientSize.Width / 2;
	}
}
