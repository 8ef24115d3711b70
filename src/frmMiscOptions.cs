/// <summary>
/// This dialog sets miscellaneous conversion options.
/// </summary>
internal class frmMiscOptions : DialogForm
{
    /// <summary>
    /// Container for designer components; Dispose releases it only when it is not null.
    /// </summary>
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Button cmdCancel;
    private System.Windows.Forms.Button cmdOK;
    private System.Windows.Forms.Panel panel2;
    private System.Windows.Forms.CheckBox chkCopyNonCodeFiles;
    private System.Windows.Forms.CheckBox chkInferredTyping;
    private System.Windows.Forms.CheckBox chkConvertAssemblyInfoAttributesToFields;
    private System.Windows.Forms.CheckBox chkConvertEvents;
    private System.Windows.Forms.CheckBox chkFunctionalInterfaceAnnotation;
    private System.Windows.Forms.CheckBox chkAutomaticResourceManagement;
    private System.Windows.Forms.CheckBox chkGenericTypeInference;
    private System.Windows.Forms.CheckBox chkSwitchOnStrings;
    private System.Windows.Forms.CheckBox chkMethodOverloadsForOptionalParameters;
    private System.Windows.Forms.CheckBox chkBypassAssemblyResolutionDialogs;
    private System.Windows.Forms.CheckBox chkUseHelperStringsEqualMethod;
    private System.Windows.Forms.GroupBox groupBox3;
    private System.Windows.Forms.RadioButton optKeywordRenamingPrefix;
    private System.Windows.Forms.RadioButton optKeywordRenamingSuffix;
    private System.Windows.Forms.TextBox txtKeywordRenamingTag;
    private System.Windows.Forms.GroupBox groupBox1;
    private System.Windows.Forms.RadioButton optRegionRemove;
    private System.Windows.Forms.RadioButton optRegionComment;
    private System.Windows.Forms.CheckBox chkConvertToTextBlocks;
    private System.Windows.Forms.CheckBox chkConvertIsPatternMatchingToInstanceOfPatternMatching;

    public frmMiscOptions()
    {
        // InitializeComponent has to run first, because the lines below read Options into the
        // controls it creates; the title set here replaces the placeholder text the designer
        // assigns.
        InitializeComponent();
        this.Text = "Miscellaneous Options";

        // Any region handling other than commenting selects Remove, so exactly one of the two
        // region buttons starts checked.
        if (Options.Conversion.RegionHandling == RegionOption.CommentRegion)
            optRegionComment.Checked = true;
        else
            optRegionRemove.Checked = true;

        txtKeywordRenamingTag.Text = Options.KeywordRenaming.Tag;
        // The stored IsSuffix flag overrides the designer's default of Suffix being checked.
        if (Options.KeywordRenaming.IsSuffix)
            optKeywordRenamingSuffix.Checked = true;
        else
            optKeywordRenamingPrefix.Checked = true;

        // Each check box mirrors one option flag, and cmdOK_Click writes them back in the same
        // pairs, so a new option needs a line in both places.
        chkSwitchOnStrings.Checked = Options.Conversion.AllowSwitchOnStrings;
        chkGenericTypeInference.Checked = Options.Java.GenericTypeInference;
        chkAutomaticResourceManagement.Checked = Options.Conversion.AutomaticResourceManagement;
        chkFunctionalInterfaceAnnotation.Checked = Options.Java.FunctionalInterfaceAnnotation;
        chkUseHelperStringsEqualMethod.Checked = Options.Conversion.UseHelperStringsEqualMethod;
        chkMethodOverloadsForOptionalParameters.Checked = Options.Java.MethodOverloadsForOptionalParameters;
        chkBypassAssemblyResolutionDialogs.Checked = Options.Assemblies.BypassAssemblyResolutionDialogs;
        chkConvertEvents.Checked = Options.Language.ConvertEventsUsingHelperClass;
        chkConvertAssemblyInfoAttributesToFields.Checked = Options.Assemblies.ConvertAssemblyInfoAttributesToFields;
        chkInferredTyping.Checked = Options.Java.InferredTyping;
        chkCopyNonCodeFiles.Checked = Options.Projects.CopyNonCodeFiles;
        chkConvertToTextBlocks.Checked = Options.Java.ConvertToTextBlocks;
        chkConvertIsPatternMatchingToInstanceOfPatternMatching.Checked = Options.Language.ConvertIsPatternMatchingToInstanceOf;
    }

    private void cmdOK_Click(object sender, System.EventArgs e)
    {
        // Region handling is saved before the tag is checked, so a rejected tag still leaves this
        // choice stored while the dialog stays open.
        if (optRegionComment.Checked)
            Options.Conversion.RegionHandling = RegionOption.CommentRegion;
        else
            Options.Conversion.RegionHandling = RegionOption.RemoveRegion;

        // The tag is trimmed both for the check and for storage, and the prefix or suffix choice
        // is only saved together with a valid tag.
        if (Options.KeywordRenaming.IsValidTag(txtKeywordRenamingTag.Text.Trim()))
        {
            Options.KeywordRenaming.Tag = txtKeywordRenamingTag.Text.Trim();
            Options.KeywordRenaming.IsSuffix = optKeywordRenamingSuffix.Checked;
        }
        else
        {
            // On an invalid tag the dialog warns, focuses the text box and returns without setting
            // DialogResult, so it stays open and none of the check box options below are saved.
            MessageBoxes.ShowWarning(this, "Enter a keyword renaming tag.");
            txtKeywordRenamingTag.Focus();
            return;
        }

        Options.Conversion.AllowSwitchOnStrings = chkSwitchOnStrings.Checked;
        Options.Java.GenericTypeInference = chkGenericTypeInference.Checked;
        Options.Conversion.AutomaticResourceManagement = chkAutomaticResourceManagement.Checked;
        Options.Java.FunctionalInterfaceAnnotation = chkFunctionalInterfaceAnnotation.Checked;
        Options.Conversion.UseHelperStringsEqualMethod = chkUseHelperStringsEqualMethod.Checked;
        Options.Java.MethodOverloadsForOptionalParameters = chkMethodOverloadsForOptionalParameters.Checked;
        Options.Assemblies.BypassAssemblyResolutionDialogs = chkBypassAssemblyResolutionDialogs.Checked;
        Options.Language.ConvertEventsUsingHelperClass = chkConvertEvents.Checked;
        Options.Assemblies.ConvertAssemblyInfoAttributesToFields = chkConvertAssemblyInfoAttributesToFields.Checked;
        Options.Java.InferredTyping = chkInferredTyping.Checked;
        Options.Projects.CopyNonCodeFiles = chkCopyNonCodeFiles.Checked;
        Options.Java.ConvertToTextBlocks = chkConvertToTextBlocks.Checked;
        Options.Language.ConvertIsPatternMatchingToInstanceOf = chkConvertIsPatternMatchingToInstanceOfPatternMatching.Checked;

        // Setting OK lets the caller of ShowDialog know the options were applied; it is only
        // reached after a valid tag.
        DialogResult = System.Windows.Forms.DialogResult.OK;
        Close();
    }

    private void cmdCancel_Click(object sender, System.EventArgs e)
    {
        // Closes without touching Options; the designer gives this button a Cancel DialogResult
        // and makes it the form's CancelButton, so Escape ends here too.
        Close();
    }

    protected override void OnHelpButtonClicked(System.ComponentModel.CancelEventArgs e)
    {
        base.OnHelpButtonClicked(e);
        HelpTopics.Show("misc-options");
        // Marking the event cancelled after showing the help topic stops the form from switching
        // to the help cursor.
        e.Cancel = true;
    }

    protected override void Dispose(bool disposing)
    {
        // Managed components are released only when disposing is true; base.Dispose runs in either
        // case.
        if (disposing && components != null)
            components.Dispose();

        base.Dispose(disposing);
    }

    /// <summary>
    /// Creates the controls, places the check boxes and the two radio groups inside the bordered
    /// panel, wires the OK and Cancel click handlers and sets them as the form's accept and cancel
    /// buttons; layout stays suspended until every control is added.
    /// </summary>
    private void InitializeComponent()
    {
        this.cmdCancel = new System.Windows.Forms.Button();
        this.cmdOK = new System.Windows.Forms.Button();
        this.panel2 = new System.Windows.Forms.Panel();
        this.chkConvertIsPatternMatchingToInstanceOfPatternMatching = new System.Windows.Forms.CheckBox();
        this.chkConvertToTextBlocks = new System.Windows.Forms.CheckBox();
        this.groupBox1 = new System.Windows.Forms.GroupBox();
        this.optRegionRemove = new System.Windows.Forms.RadioButton();
        this.optRegionComment = new System.Windows.Forms.RadioButton();
        this.groupBox3 = new System.Windows.Forms.GroupBox();
        this.optKeywordRenamingPrefix = new System.Windows.Forms.RadioButton();
        this.optKeywordRenamingSuffix = new System.Windows.Forms.RadioButton();
        this.txtKeywordRenamingTag = new System.Windows.Forms.TextBox();
        this.chkCopyNonCodeFiles = new System.Windows.Forms.CheckBox();
        this.chkInferredTyping = new System.Windows.Forms.CheckBox();
        this.chkConvertAssemblyInfoAttributesToFields = new System.Windows.Forms.CheckBox();
        this.chkConvertEvents = new System.Windows.Forms.CheckBox();
        this.chkFunctionalInterfaceAnnotation = new System.Windows.Forms.CheckBox();
        this.chkAutomaticResourceManagement = new System.Windows.Forms.CheckBox();
        this.chkGenericTypeInference = new System.Windows.Forms.CheckBox();
        this.chkSwitchOnStrings = new System.Windows.Forms.CheckBox();
        this.chkMethodOverloadsForOptionalParameters = new System.Windows.Forms.CheckBox();
        this.chkBypassAssemblyResolutionDialogs = new System.Windows.Forms.CheckBox();
        this.chkUseHelperStringsEqualMethod = new System.Windows.Forms.CheckBox();
        this.panel2.SuspendLayout();
        this.groupBox1.SuspendLayout();
        this.groupBox3.SuspendLayout();
        this.SuspendLayout();
        //
        // cmdCancel
        //
        this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.cmdCancel.Location = new System.Drawing.Point(577, 533);
        this.cmdCancel.Name = "cmdCancel";
        this.cmdCancel.Size = new System.Drawing.Size(90, 32);
        this.cmdCancel.TabIndex = 60;
        this.cmdCancel.Text = "Cancel";
        this.cmdCancel.UseVisualStyleBackColor = true;
        this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
        //
        // cmdOK
        //
        this.cmdOK.Location = new System.Drawing.Point(482, 533);
        this.cmdOK.Name = "cmdOK";
        this.cmdOK.Size = new System.Drawing.Size(90, 32);
        this.cmdOK.TabIndex = 59;
        this.cmdOK.Text = "OK";
        this.cmdOK.UseVisualStyleBackColor = true;
        this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
        //
        // panel2
        //
        this.panel2.BackColor = System.Drawing.SystemColors.Window;
        this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.panel2.Controls.Add(this.chkConvertIsPatternMatchingToInstanceOfPatternMatching);
        this.panel2.Controls.Add(this.chkConvertToTextBlocks);
        this.panel2.Controls.Add(this.groupBox1);
        this.panel2.Controls.Add(this.groupBox3);
        this.panel2.Controls.Add(this.chkCopyNonCodeFiles);
        this.panel2.Controls.Add(this.chkInferredTyping);
        this.panel2.Controls.Add(this.chkConvertAssemblyInfoAttributesToFields);
        this.panel2.Controls.Add(this.chkConvertEvents);
        this.panel2.Controls.Add(this.chkFunctionalInterfaceAnnotation);
        this.panel2.Controls.Add(this.chkAutomaticResourceManagement);
        this.panel2.Controls.Add(this.chkGenericTypeInference);
        this.panel2.Controls.Add(this.chkSwitchOnStrings);
        this.panel2.Controls.Add(this.chkMethodOverloadsForOptionalParameters);
        this.panel2.Controls.Add(this.chkBypassAssemblyResolutionDialogs);
        this.panel2.Controls.Add(this.chkUseHelperStringsEqualMethod);
        this.panel2.Location = new System.Drawing.Point(15, 15);
        this.panel2.Name = "panel2";
        this.panel2.Size = new System.Drawing.Size(652, 507);
        this.panel2.TabIndex = 0;
        //
        // chkConvertIsPatternMatchingToInstanceOfPatternMatching
        //
        this.chkConvertIsPatternMatchingToInstanceOfPatternMatching.Location = new System.Drawing.Point(12, 469);
        this.chkConvertIsPatternMatchingToInstanceOfPatternMatching.Name = "chkConvertIsPatternMatchingToInstanceOfPatternMatching";
        this.chkConvertIsPatternMatchingToInstanceOfPatternMatching.Size = new System.Drawing.Size(626, 24);
        this.chkConvertIsPatternMatchingToInstanceOfPatternMatching.TabIndex = 48;
        this.chkConvertIsPatternMatchingToInstanceOfPatternMatching.Text = "Convert C# 'is' pattern matching to Java 16 'instanceof' pattern matching";
        this.chkConvertIsPatternMatchingToInstanceOfPatternMatching.UseMnemonic = false;
        this.chkConvertIsPatternMatchingToInstanceOfPatternMatching.UseVisualStyleBackColor = true;
        //
        // chkConvertToTextBlocks
        //
        this.chkConvertToTextBlocks.Location = new System.Drawing.Point(12, 444);
        this.chkConvertToTextBlocks.Name = "chkConvertToTextBlocks";
        this.chkConvertToTextBlocks.Size = new System.Drawing.Size(626, 24);
        this.chkConvertToTextBlocks.TabIndex = 47;
        this.chkConvertToTextBlocks.Text = "Convert verbatim strings and raw string literals (C# 11) to Java 15 text blocks";
        this.chkConvertToTextBlocks.UseMnemonic = false;
        this.chkConvertToTextBlocks.UseVisualStyleBackColor = true;
        //
        // groupBox1
        //
        this.groupBox1.Controls.Add(this.optRegionRemove);
        this.groupBox1.Controls.Add(this.optRegionComment);
        this.groupBox1.Location = new System.Drawing.Point(12, 12);
        this.groupBox1.Name = "groupBox1";
        this.groupBox1.Size = new System.Drawing.Size(342, 65);
        this.groupBox1.TabIndex = 0;
        this.groupBox1.TabStop = false;
        this.groupBox1.Text = "Handling of preprocessor '#region'";
        //
        // optRegionRemove
        //
        this.optRegionRemove.Location = new System.Drawing.Point(187, 30);
        this.optRegionRemove.Name = "optRegionRemove";
        this.optRegionRemove.Size = new System.Drawing.Size(145, 24);
        this.optRegionRemove.TabIndex = 1;
        this.optRegionRemove.Text = "Remove";
        this.optRegionRemove.UseVisualStyleBackColor = true;
        //
        // optRegionComment
        //
        this.optRegionComment.Location = new System.Drawing.Point(30, 30);
        this.optRegionComment.Name = "optRegionComment";
        this.optRegionComment.Size = new System.Drawing.Size(143, 24);
        this.optRegionComment.TabIndex = 0;
        this.optRegionComment.Text = "Comment";
        this.optRegionComment.UseVisualStyleBackColor = true;
        //
        // groupBox3
        //
        this.groupBox3.Controls.Add(this.optKeywordRenamingPrefix);
        this.groupBox3.Controls.Add(this.optKeywordRenamingSuffix);
        this.groupBox3.Controls.Add(this.txtKeywordRenamingTag);
        this.groupBox3.Location = new System.Drawing.Point(12, 86);
        this.groupBox3.Name = "groupBox3";
        this.groupBox3.Size = new System.Drawing.Size(342, 70);
        this.groupBox3.TabIndex = 1;
        this.groupBox3.TabStop = false;
        this.groupBox3.Text = "Renaming tag for Java keyword conflicts";
        //
        // optKeywordRenamingPrefix
        //
        this.optKeywordRenamingPrefix.Location = new System.Drawing.Point(239, 30);
        this.optKeywordRenamingPrefix.Name = "optKeywordRenamingPrefix";
        this.optKeywordRenamingPrefix.Size = new System.Drawing.Size(97, 24);
        this.optKeywordRenamingPrefix.TabIndex = 2;
        this.optKeywordRenamingPrefix.Text = "Prefix";
        this.optKeywordRenamingPrefix.UseVisualStyleBackColor = true;
        //
        // optKeywordRenamingSuffix
        //
        this.optKeywordRenamingSuffix.Checked = true;
        this.optKeywordRenamingSuffix.Location = new System.Drawing.Point(144, 30);
        this.optKeywordRenamingSuffix.Name = "optKeywordRenamingSuffix";
        this.optKeywordRenamingSuffix.Size = new System.Drawing.Size(87, 24);
        this.optKeywordRenamingSuffix.TabIndex = 1;
        this.optKeywordRenamingSuffix.TabStop = true;
        this.optKeywordRenamingSuffix.Text = "Suffix";
        this.optKeywordRenamingSuffix.UseVisualStyleBackColor = true;
        //
        // txtKeywordRenamingTag
        //
        this.txtKeywordRenamingTag.Location = new System.Drawing.Point(30, 30);
        this.txtKeywordRenamingTag.Name = "txtKeywordRenamingTag";
        this.txtKeywordRenamingTag.Size = new System.Drawing.Size(86, 22);
        this.txtKeywordRenamingTag.TabIndex = 0;
        //
        // chkCopyNonCodeFiles
        //
        this.chkCopyNonCodeFiles.Location = new System.Drawing.Point(12, 419);
        this.chkCopyNonCodeFiles.Name = "chkCopyNonCodeFiles";
        this.chkCopyNonCodeFiles.Size = new System.Drawing.Size(484, 24);
        this.chkCopyNonCodeFiles.TabIndex = 46;
        this.chkCopyNonCodeFiles.Text = "Copy non-code files in project or folder conversions";
        this.chkCopyNonCodeFiles.UseVisualStyleBackColor = true;
        //
        // chkInferredTyping
        //
        this.chkInferredTyping.Location = new System.Drawing.Point(12, 394);
        this.chkInferredTyping.Name = "chkInferredTyping";
        this.chkInferredTyping.Size = new System.Drawing.Size(562, 24);
        this.chkInferredTyping.TabIndex = 45;
        this.chkInferredTyping.Text = "Convert inferred typing to Java 10 inferred typing (using 'var')";
        this.chkInferredTyping.UseVisualStyleBackColor = true;
        //
        // chkConvertAssemblyInfoAttributesToFields
        //
        this.chkConvertAssemblyInfoAttributesToFields.Location = new System.Drawing.Point(12, 369);
        this.chkConvertAssemblyInfoAttributesToFields.Name = "chkConvertAssemblyInfoAttributesToFields";
        this.chkConvertAssemblyInfoAttributesToFields.Size = new System.Drawing.Size(427, 24);
        this.chkConvertAssemblyInfoAttributesToFields.TabIndex = 44;
        this.chkConvertAssemblyInfoAttributesToFields.Text = "Convert AssemblyInfo attributes to fields";
        this.chkConvertAssemblyInfoAttributesToFields.UseVisualStyleBackColor = true;
        //
        // chkConvertEvents
        //
        this.chkConvertEvents.Location = new System.Drawing.Point(12, 344);
        this.chkConvertEvents.Name = "chkConvertEvents";
        this.chkConvertEvents.Size = new System.Drawing.Size(427, 24);
        this.chkConvertEvents.TabIndex = 43;
        this.chkConvertEvents.Text = "Convert events using a helper class";
        this.chkConvertEvents.UseVisualStyleBackColor = true;
        //
        // chkFunctionalInterfaceAnnotation
        //
        this.chkFunctionalInterfaceAnnotation.Location = new System.Drawing.Point(12, 244);
        this.chkFunctionalInterfaceAnnotation.Name = "chkFunctionalInterfaceAnnotation";
        this.chkFunctionalInterfaceAnnotation.Size = new System.Drawing.Size(626, 24);
        this.chkFunctionalInterfaceAnnotation.TabIndex = 38;
        this.chkFunctionalInterfaceAnnotation.Text = "Add @FunctionalInterface annotation to interfaces created from delegates";
        this.chkFunctionalInterfaceAnnotation.UseMnemonic = false;
        this.chkFunctionalInterfaceAnnotation.UseVisualStyleBackColor = true;
        //
        // chkAutomaticResourceManagement
        //
        this.chkAutomaticResourceManagement.Location = new System.Drawing.Point(12, 219);
        this.chkAutomaticResourceManagement.Name = "chkAutomaticResourceManagement";
        this.chkAutomaticResourceManagement.Size = new System.Drawing.Size(427, 24);
        this.chkAutomaticResourceManagement.TabIndex = 37;
        this.chkAutomaticResourceManagement.Text = "Convert 'using' blocks to automatic resource mgt.";
        this.chkAutomaticResourceManagement.UseMnemonic = false;
        this.chkAutomaticResourceManagement.UseVisualStyleBackColor = true;
        //
        // chkGenericTypeInference
        //
        this.chkGenericTypeInference.Location = new System.Drawing.Point(12, 194);
        this.chkGenericTypeInference.Name = "chkGenericTypeInference";
        this.chkGenericTypeInference.Size = new System.Drawing.Size(396, 24);
        this.chkGenericTypeInference.TabIndex = 36;
        this.chkGenericTypeInference.Text = "Use generic type inference (diamond syntax)";
        this.chkGenericTypeInference.UseMnemonic = false;
        this.chkGenericTypeInference.UseVisualStyleBackColor = true;
        //
        // chkSwitchOnStrings
        //
        this.chkSwitchOnStrings.Location = new System.Drawing.Point(12, 169);
        this.chkSwitchOnStrings.Name = "chkSwitchOnStrings";
        this.chkSwitchOnStrings.Size = new System.Drawing.Size(255, 24);
        this.chkSwitchOnStrings.TabIndex = 35;
        this.chkSwitchOnStrings.Text = "Allow switch on strings";
        this.chkSwitchOnStrings.UseMnemonic = false;
        this.chkSwitchOnStrings.UseVisualStyleBackColor = true;
        //
        // chkMethodOverloadsForOptionalParameters
        //
        this.chkMethodOverloadsForOptionalParameters.Location = new System.Drawing.Point(12, 319);
        this.chkMethodOverloadsForOptionalParameters.Name = "chkMethodOverloadsForOptionalParameters";
        this.chkMethodOverloadsForOptionalParameters.Size = new System.Drawing.Size(484, 24);
        this.chkMethodOverloadsForOptionalParameters.TabIndex = 42;
        this.chkMethodOverloadsForOptionalParameters.Text = "Generate method overloads for optional parameters";
        this.chkMethodOverloadsForOptionalParameters.UseMnemonic = false;
        this.chkMethodOverloadsForOptionalParameters.UseVisualStyleBackColor = true;
        //
        // chkBypassAssemblyResolutionDialogs
        //
        this.chkBypassAssemblyResolutionDialogs.Location = new System.Drawing.Point(12, 269);
        this.chkBypassAssemblyResolutionDialogs.Name = "chkBypassAssemblyResolutionDialogs";
        this.chkBypassAssemblyResolutionDialogs.Size = new System.Drawing.Size(354, 24);
        this.chkBypassAssemblyResolutionDialogs.TabIndex = 39;
        this.chkBypassAssemblyResolutionDialogs.Text = "Bypass assembly resolution dialogs";
        this.chkBypassAssemblyResolutionDialogs.UseVisualStyleBackColor = true;
        //
        // chkUseHelperStringsEqualMethod
        //
        this.chkUseHelperStringsEqualMethod.Location = new System.Drawing.Point(12, 294);
        this.chkUseHelperStringsEqualMethod.Name = "chkUseHelperStringsEqualMethod";
        this.chkUseHelperStringsEqualMethod.Size = new System.Drawing.Size(498, 24);
        this.chkUseHelperStringsEqualMethod.TabIndex = 41;
        this.chkUseHelperStringsEqualMethod.Text = "Use helper 'stringsEqual' method to handle null strings";
        this.chkUseHelperStringsEqualMethod.UseMnemonic = false;
        this.chkUseHelperStringsEqualMethod.UseVisualStyleBackColor = true;
        //
        // frmMiscOptions
        //
        this.AcceptButton = this.cmdOK;
        this.AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
        this.BackColor = System.Drawing.SystemColors.Control;
        this.CancelButton = this.cmdCancel;
        this.ClientSize = new System.Drawing.Size(683, 579);
        this.Controls.Add(this.panel2);
        this.Controls.Add(this.cmdCancel);
        this.Controls.Add(this.cmdOK);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.HelpButton = true;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "frmMiscOptions";
        this.ShowIcon = false;
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = "<set at runtime>";
        this.panel2.ResumeLayout(false);
        this.groupBox1.ResumeLayout(false);
        this.groupBox3.ResumeLayout(false);
        this.groupBox3.PerformLayout();
        this.ResumeLayout(false);
    }
}
