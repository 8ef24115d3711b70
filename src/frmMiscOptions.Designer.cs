using System;
using System.Windows.Forms;
using System.Drawing;

internal class frmMiscOptions : BaseForm
{
	private System.ComponentModel.IContainer components;

    private Button cmdCancel;
    private Button cmdOK;
    private Panel Panel3;
    private CheckBox chkCopyNonCodeFiles;
    private CheckBox chkConvertIsPatternMatchingToInstanceOfPatternMatching;
    private CheckBox chkConvertAssemblyInfoAttributesToFields;
    private CheckBox chkConvertEvents;
    private CheckBox chkConvertToTextBlocks;
    private CheckBox chkMethodOverloadsForOptionalParameters;
    private CheckBox chkFunctionalInterfaceAnnotation;
    private CheckBox chkGenericTypeInference;
    private GroupBox groupBox1;
    private RadioButton optRegionRemove;
    private RadioButton optRegionComment;
    private GroupBox groupBox3;
    private RadioButton optKeywordRenamingPrefix;
    private RadioButton optKeywordRenamingSuffix;
    private TextBox txtKeywordRenamingTag;
    private CheckBox chkBypassAssemblyResolutionDialogs;

    public frmMiscOptions() : base()
    {
        InitializeComponent();

        Text = "Miscellaneous Options";

        // Set the display of the generic controls.

        if (Options.Preprocessor.RegionConversion == PreprocessorRegionConversion.CommentRegion)
        {
            this.optRegionComment.Checked = true;
        }
        else
        {
            this.optRegionRemove.Checked = true;
        }

        this.txtKeywordRenamingTag.Text = Options.Keyword.RenamingTag;
        if (Options.Keyword.IsRenamingSuffix)
        {
            this.optKeywordRenamingSuffix.Checked = true;
        }
        else
        {
            this.optKeywordRenamingPrefix.Checked = true;
        }

        this.chkGenericTypeInference.Checked = Options.ConversionOption.UseGenericTypeInference;

        this.chkFunctionalInterfaceAnnotation.Checked = Options.ConversionOption.UseFunctionalInterfaceAnnotation;

        this.chkMethodOverloadsForOptionalParameters.Checked = Options.ConversionOption.UseMethodOverloadsForOptionalParameters;

        this.chkBypassAssemblyResolutionDialogs.Checked = Options.CodeProvider.BypassAssemblyResolutionDialogs;

        this.chkConvertEvents.Checked = Options.ConversionOptionCSharp.ConvertEvents;

        this.chkConvertAssemblyInfoAttributesToFields.Checked = Options.Preprocessor.ConvertAssemblyInfoAttributes;

        this.chkCopyNonCodeFiles.Checked = Options.ProjectConversion.UseCopyNonCodeFiles;

        this.chkConvertToTextBlocks.Checked = Options.ConversionOption.UseTextBlocks;

        this.chkConvertIsPatternMatchingToInstanceOfPatternMatching.Checked = Options.ConversionOptionCSharp.UseInstanceofPatternMatching;
    }

    private void cmdOK_Click(System.Object sender, System.EventArgs e)
    {
        if (!Options.Keyword.ValidateTag(this.txtKeywordRenamingTag.Text.Trim()))
        {
            ErrorMessageBox.Show(this, "Enter a keyword renaming tag.");
            this.txtKeywordRenamingTag.Focus();
            return;
        }

        // Set the Options fields to the user's selections.

        if (this.optRegionComment.Checked)
        {
            Options.Preprocessor.RegionConversion = PreprocessorRegionConversion.CommentRegion;
        }
        else
        {
            Options.Preprocessor.RegionConversion = PreprocessorRegionConversion.RemoveRegion;
        }

        Options.Keyword.RenamingTag = this.txtKeywordRenamingTag.Text.Trim();
        Options.Keyword.IsRenamingSuffix = this.optKeywordRenamingSuffix.Checked;

        Options.ConversionOption.UseGenericTypeInference = this.chkGenericTypeInference.Checked;

        Options.ConversionOption.UseFunctionalInterfaceAnnotation = this.chkFunctionalInterfaceAnnotation.Checked;

        Options.ConversionOption.UseMethodOverloadsForOptionalParameters = this.chkMethodOverloadsForOptionalParameters.Checked;

        Options.CodeProvider.BypassAssemblyResolutionDialogs = this.chkBypassAssemblyResolutionDialogs.Checked;

        Options.ConversionOptionCSharp.ConvertEvents = this.chkConvertEvents.Checked;

        Options.Preprocessor.ConvertAssemblyInfoAttributes = this.chkConvertAssemblyInfoAttributesToFields.Checked;

        Options.ProjectConversion.UseCopyNonCodeFiles = this.chkCopyNonCodeFiles.Checked;

        Options.ConversionOption.UseTextBlocks = this.chkConvertToTextBlocks.Checked;

        Options.ConversionOptionCSharp.UseInstanceofPatternMatching = this.chkConvertIsPatternMatchingToInstanceOfPatternMatching.Checked;

        this.DialogResult = DialogResult.OK;
        Close();
    }

    private void cmdCancel_Click(System.Object sender, System.EventArgs e)
    {
        Close();
    }

    protected override void OnHelpButtonClicked(System.ComponentModel.CancelEventArgs e)
    {
        base.OnHelpButtonClicked(e);

        HelpNavigator.Navigate("misc-options");

        // This prevents the help topic "F1 help" dialog box from being displayed.
        e.Cancel = true;
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

	private void InitializeComponent()
	{
        this.cmdCancel = new Button();
        this.cmdOK = new Button();
        this.Panel3 = new Panel();
        this.txtKeywordRenamingTag = new TextBox();
        this.chkConvertIsPatternMatchingToInstanceOfPatternMatching = new CheckBox();
        this.chkConvertToTextBlocks = new CheckBox();
        this.groupBox1 = new GroupBox();
        this.optRegionRemove = new RadioButton();
        this.optRegionComment = new RadioButton();
        this.groupBox3 = new GroupBox();
        this.optKeywordRenamingPrefix = new RadioButton();
        this.optKeywordRenamingSuffix = new RadioButton();
        this.chkCopyNonCodeFiles = new CheckBox();
        this.chkConvertAssemblyInfoAttributesToFields = new CheckBox();
        this.chkConvertEvents = new CheckBox();
        this.chkFunctionalInterfaceAnnotation = new CheckBox();
        this.chkBypassAssemblyResolutionDialogs = new CheckBox();
        this.chkGenericTypeInference = new CheckBox();
        this.chkMethodOverloadsForOptionalParameters = new CheckBox();
        this.Panel3.SuspendLayout();
        this.groupBox1.SuspendLayout();
        this.groupBox3.SuspendLayout();
        this.SuspendLayout();

        this.cmdCancel.DialogResult = DialogResult.Cancel;
        this.cmdCancel.Location = new Point(567, 433);
        this.cmdCancel.Name = "cmdCancel";
        this.cmdCancel.Size = new Size(100, 32);
        this.cmdCancel.TabIndex = 60;
        this.cmdCancel.Text = "Cancel";
        this.cmdCancel.UseVisualStyleBackColor = true;
        this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);

        this.cmdOK.Location = new Point(462, 433);
        this.cmdOK.Name = "cmdOK";
        this.cmdOK.Size = new Size(100, 32);
        this.cmdOK.TabIndex = 59;
        this.cmdOK.Text = "OK";
        this.cmdOK.UseVisualStyleBackColor = true;
        this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);

        this.Panel3.BackColor = System.Drawing.SystemColors.Window;
        this.Panel3.BorderStyle = BorderStyle.FixedSingle;
        this.Panel3.Controls.Add(this.chkConvertIsPatternMatchingToInstanceOfPatternMatching);
        this.Panel3.Controls.Add(this.chkConvertToTextBlocks);
        this.Panel3.Controls.Add(this.groupBox1);
        this.Panel3.Controls.Add(this.groupBox3);
        this.Panel3.Controls.Add(this.chkCopyNonCodeFiles);
        this.Panel3.Controls.Add(this.chkConvertAssemblyInfoAttributesToFields);
        this.Panel3.Controls.Add(this.chkConvertEvents);
        this.Panel3.Controls.Add(this.chkFunctionalInterfaceAnnotation);
        this.Panel3.Controls.Add(this.chkGenericTypeInference);
        this.Panel3.Controls.Add(this.chkMethodOverloadsForOptionalParameters);
        this.Panel3.Controls.Add(this.chkBypassAssemblyResolutionDialogs);
        this.Panel3.Location = new Point(15, 15);
        this.Panel3.Name = "panel2";
        this.Panel3.Size = new Size(652, 407);
        this.Panel3.TabIndex = 0;

        this.txtKeywordRenamingTag.Location = new Point(30, 30);
        this.txtKeywordRenamingTag.Name = "txtKeywordRenamingTag";
        this.txtKeywordRenamingTag.Size = new Size(86, 22);
        this.txtKeywordRenamingTag.TabIndex = 0;

        this.chkConvertIsPatternMatchingToInstanceOfPatternMatching.Location = new Point(12, 369);
        this.chkConvertIsPatternMatchingToInstanceOfPatternMatching.Name = "chkConvertIsPatternMatchingToInstanceOfPatternMatching";
        this.chkConvertIsPatternMatchingToInstanceOfPatternMatching.Size = new Size(626, 24);
        this.chkConvertIsPatternMatchingToInstanceOfPatternMatching.TabIndex = 48;
        this.chkConvertIsPatternMatchingToInstanceOfPatternMatching.Text = "Convert C# 'is' pattern matching to Java 16 'instanceof' pattern matching";
        this.chkConvertIsPatternMatchingToInstanceOfPatternMatching.UseVisualStyleBackColor = true;
        this.chkConvertIsPatternMatchingToInstanceOfPatternMatching.UseMnemonic = false;

        this.chkConvertToTextBlocks.Location = new Point(12, 344);
        this.chkConvertToTextBlocks.Name = "chkConvertToTextBlocks";
        this.chkConvertToTextBlocks.Size = new Size(626, 24);
        this.chkConvertToTextBlocks.TabIndex = 47;
        this.chkConvertToTextBlocks.Text = "Convert verbatim strings and raw string literals (C# 11) to Java 15 text blocks";
        this.chkConvertToTextBlocks.UseVisualStyleBackColor = true;
        this.chkConvertToTextBlocks.UseMnemonic = false;

        this.groupBox1.Controls.Add(this.optRegionRemove);
        this.groupBox1.Controls.Add(this.optRegionComment);
        this.groupBox1.Location = new Point(12, 12);
        this.groupBox1.Name = "groupBox1";
        this.groupBox1.Size = new Size(342, 65);
        this.groupBox1.TabIndex = 0;
        this.groupBox1.TabStop = false;
        this.groupBox1.Text = "Handling of preprocessor '#region'";

        this.optRegionRemove.Location = new Point(187, 30);
        this.optRegionRemove.Name = "optRegionRemove";
        this.optRegionRemove.Size = new Size(145, 24);
        this.optRegionRemove.TabIndex = 1;
        this.optRegionRemove.Text = "Remove";
        this.optRegionRemove.UseVisualStyleBackColor = true;

        this.optRegionComment.Location = new Point(30, 30);
        this.optRegionComment.Name = "optRegionComment";
        this.optRegionComment.Size = new Size(143, 24);
        this.optRegionComment.TabIndex = 0;
        this.optRegionComment.Text = "Comment";
        this.optRegionComment.UseVisualStyleBackColor = true;

        this.groupBox3.Controls.Add(this.optKeywordRenamingPrefix);
        this.groupBox3.Controls.Add(this.optKeywordRenamingSuffix);
        this.groupBox3.Controls.Add(this.txtKeywordRenamingTag);
        this.groupBox3.Location = new Point(12, 86);
        this.groupBox3.Name = "groupBox3";
        this.groupBox3.Size = new Size(342, 70);
        this.groupBox3.TabIndex = 1;
        this.groupBox3.TabStop = false;
        this.groupBox3.Text = "Renaming tag for Java keyword conflicts";

        this.optKeywordRenamingPrefix.Location = new Point(239, 30);
        this.optKeywordRenamingPrefix.Name = "optKeywordRenamingPrefix";
        this.optKeywordRenamingPrefix.Size = new Size(97, 24);
        this.optKeywordRenamingPrefix.TabIndex = 2;
        this.optKeywordRenamingPrefix.Text = "Prefix";
        this.optKeywordRenamingPrefix.UseVisualStyleBackColor = true;

        this.optKeywordRenamingSuffix.Checked = true;
        this.optKeywordRenamingSuffix.Location = new Point(144, 30);
        this.optKeywordRenamingSuffix.Name = "optKeywordRenamingSuffix";
        this.optKeywordRenamingSuffix.Size = new Size(87, 24);
        this.optKeywordRenamingSuffix.TabIndex = 1;
        this.optKeywordRenamingSuffix.TabStop = true;
        this.optKeywordRenamingSuffix.Text = "Suffix";
        this.optKeywordRenamingSuffix.UseVisualStyleBackColor = true;

        this.chkCopyNonCodeFiles.Location = new Point(12, 319);
        this.chkCopyNonCodeFiles.Name = "chkCopyNonCodeFiles";
        this.chkCopyNonCodeFiles.Size = new Size(484, 24);
        this.chkCopyNonCodeFiles.TabIndex = 46;
        this.chkCopyNonCodeFiles.Text = "Copy non-code files in project or folder conversions";
        this.chkCopyNonCodeFiles.UseVisualStyleBackColor = true;

        this.chkConvertAssemblyInfoAttributesToFields.Location = new Point(12, 294);
        this.chkConvertAssemblyInfoAttributesToFields.Name = "chkConvertAssemblyInfoAttributesToFields";
        this.chkConvertAssemblyInfoAttributesToFields.Size = new Size(427, 24);
        this.chkConvertAssemblyInfoAttributesToFields.TabIndex = 44;
        this.chkConvertAssemblyInfoAttributesToFields.Text = "Convert AssemblyInfo attributes to fields";
        this.chkConvertAssemblyInfoAttributesToFields.UseVisualStyleBackColor = true;

        this.chkConvertEvents.Location = new Point(12, 269);
        this.chkConvertEvents.Name = "chkConvertEvents";
        this.chkConvertEvents.Size = new Size(427, 24);
        this.chkConvertEvents.TabIndex = 43;
        this.chkConvertEvents.Text = "Convert events using a helper class";
        this.chkConvertEvents.UseVisualStyleBackColor = true;

        this.chkFunctionalInterfaceAnnotation.Location = new Point(12, 194);
        this.chkFunctionalInterfaceAnnotation.Name = "chkFunctionalInterfaceAnnotation";
        this.chkFunctionalInterfaceAnnotation.Size = new Size(626, 24);
        this.chkFunctionalInterfaceAnnotation.TabIndex = 38;
        this.chkFunctionalInterfaceAnnotation.Text = "Add @FunctionalInterface annotation to interfaces created from delegates";
        this.chkFunctionalInterfaceAnnotation.UseVisualStyleBackColor = true;
        this.chkFunctionalInterfaceAnnotation.UseMnemonic = false;

        this.chkGenericTypeInference.Location = new Point(12, 169);
        this.chkGenericTypeInference.Name = "chkGenericTypeInference";
        this.chkGenericTypeInference.Size = new Size(396, 24);
        this.chkGenericTypeInference.TabIndex = 36;
        this.chkGenericTypeInference.Text = "Use generic type inference (diamond syntax)";
        this.chkGenericTypeInference.UseMnemonic = false;
        this.chkGenericTypeInference.UseVisualStyleBackColor = true;

        this.chkMethodOverloadsForOptionalParameters.Location = new Point(12, 244);
        this.chkMethodOverloadsForOptionalParameters.Name = "chkMethodOverloadsForOptionalParameters";
        this.chkMethodOverloadsForOptionalParameters.Size = new Size(484, 24);
        this.chkMethodOverloadsForOptionalParameters.TabIndex = 42;
        this.chkMethodOverloadsForOptionalParameters.Text = "Generate method overloads for optional parameters";
        this.chkMethodOverloadsForOptionalParameters.UseMnemonic = false;
        this.chkMethodOverloadsForOptionalParameters.UseVisualStyleBackColor = true;

        this.chkBypassAssemblyResolutionDialogs.Location = new Point(12, 219);
        this.chkBypassAssemblyResolutionDialogs.Name = "chkBypassAssemblyResolutionDialogs";
        this.chkBypassAssemblyResolutionDialogs.Size = new Size(354, 24);
        this.chkBypassAssemblyResolutionDialogs.TabIndex = 39;
        this.chkBypassAssemblyResolutionDialogs.Text = "Bypass assembly resolution dialogs";
        this.chkBypassAssemblyResolutionDialogs.UseVisualStyleBackColor = true;

        this.AcceptButton = this.cmdOK;
        this.AutoScaleDimensions = new SizeF(120.0f, 120.0f);
        this.AutoScaleMode = AutoScaleMode.Dpi;
        this.CancelButton = this.cmdCancel;
        this.ClientSize = new Size(683, 479);
        this.Controls.Add(this.Panel3);
        this.Controls.Add(this.cmdCancel);
        this.Controls.Add(this.cmdOK);
        this.FormBorderStyle = FormBorderStyle.FixedDialog;
        this.HelpButton = true;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "frmMiscOptions";
        this.ShowIcon = false;
        this.ShowInTaskbar = false;
        this.StartPosition = FormStartPosition.CenterScreen;
        this.Text = "<set at runtime>";
        this.Panel3.ResumeLayout(false);
        this.groupBox1.ResumeLayout(false);
        this.groupBox3.ResumeLayout(false);
        this.groupBox3.PerformLayout();
        this.ResumeLayout(false);
	}
}
