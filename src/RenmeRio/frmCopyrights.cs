using System;
using System.Windows.Forms;

namespace RenmeRio;

internal class frmCopyrights : BaseForm
{
    private System.ComponentModel.IContainer components;
    private Button cmdClose;
    private ContextMenuStrip ctxRightClick;
    private ToolStripMenuItem mnuSelectAll;
    private ToolStripMenuItem mnuCopy;
    private TextBox txtCopyrights;

    public frmCopyrights()
    {
        InitializeComponent();
        // The text is set after InitializeComponent, once the text box exists.
        txtCopyrights.Text =
            "Portions of the Mono.Cecil library source code are included for read-only examination of assemblies referenced by the projects being converted. This is done to extract type information which improves the conversion output.\r\n\r\n" +
            "\tAuthor: Sam Porter (sam.porter@mail.example)\r\n" +
            "\tCopyright © 2008 - 2015 Sam Porter\r\n" +
            "\tCopyright © 2008 - 2011 Novell, Inc.\r\n" +
            "\tLicensed under the MIT/ X11 license.\r\n\r\n" +
            "All other source code:\r\n\r\n" +
            "\tCopyright © " + CopyrightInfo.CopyrightYearRange(App.ProductName) + " " + App.CompanyName + ", Inc.";
    }

    private void cmdClose_Click(object sender, EventArgs e)
    {
        Close();
    }

    private void mnuSelectAll_Click(object sender, EventArgs e)
    {
        txtCopyrights.Focus();
        txtCopyrights.SelectAll();
    }

    private void mnuCopy_Click(object sender, EventArgs e)
    {
        txtCopyrights.Copy();
    }

    /// <summary>
    /// Select All is disabled when the whole text is already selected, which includes empty text.
    /// Copy is enabled only when something is selected.
    /// </summary>
    private void ctxRightClick_Opening(object sender, System.ComponentModel.CancelEventArgs e)
    {
        this.mnuSelectAll.Enabled = !(txtCopyrights.SelectedText.Length == txtCopyrights.Text.Length);
        this.mnuCopy.Enabled = txtCopyrights.SelectedText.Length > 0;
    }

    protected override void Dispose(bool disposing)
    {
        // The container owns the context menu, so the menu is disposed along with the form.
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        cmdClose = new Button();
        ctxRightClick = new ContextMenuStrip(components);
        mnuSelectAll = new ToolStripMenuItem();
        mnuCopy = new ToolStripMenuItem();
        txtCopyrights = new TextBox();
        ctxRightClick.SuspendLayout();
        this.SuspendLayout();
        //
        // cmdClose
        //
        cmdClose.DialogResult = DialogResult.Cancel;
        cmdClose.Location = new System.Drawing.Point(478, 323);
        cmdClose.Name = "cmdClose";
        cmdClose.Size = new System.Drawing.Size(100, 32);
        cmdClose.TabIndex = 0;
        cmdClose.Text = "Close";
        cmdClose.UseVisualStyleBackColor = true;
        cmdClose.Click += new EventHandler(cmdClose_Click);
        //
        // ctxRightClick
        //
        ctxRightClick.ImageScalingSize = new System.Drawing.Size(20, 20);
        ctxRightClick.Items.AddRange(new ToolStripItem[] { mnuSelectAll, mnuCopy });
        ctxRightClick.Name = "ctxRightClick";
        ctxRightClick.Size = new System.Drawing.Size(193, 52);
        ctxRightClick.Opening += new System.ComponentModel.CancelEventHandler(ctxRightClick_Opening);
        //
        // mnuSelectAll
        //
        mnuSelectAll.Name = "mnuSelectAll";
        mnuSelectAll.ShortcutKeys = Keys.A | Keys.Control;
        mnuSelectAll.Size = new System.Drawing.Size(192, 24);
        mnuSelectAll.Text = "Select &All";
        mnuSelectAll.Click += new EventHandler(mnuSelectAll_Click);
        //
        // mnuCopy
        //
        mnuCopy.Name = "mnuCopy";
        mnuCopy.ShortcutKeys = Keys.C | Keys.Control;
        mnuCopy.Size = new System.Drawing.Size(192, 24);
        mnuCopy.Text = "&Copy";
        mnuCopy.Click += new EventHandler(mnuCopy_Click);
        //
        // txtCopyrights
        //
        txtCopyrights.BackColor = System.Drawing.SystemColors.Window;
        txtCopyrights.BorderStyle = BorderStyle.FixedSingle;
        txtCopyrights.ContextMenuStrip = ctxRightClick;
        txtCopyrights.Location = new System.Drawing.Point(12, 12);
        txtCopyrights.Multiline = true;
        txtCopyrights.Name = "txtCopyrights";
        txtCopyrights.ReadOnly = true;
        txtCopyrights.Size = new System.Drawing.Size(566, 300);
        txtCopyrights.TabIndex = 1;
        //
        // frmCopyrights
        //
        this.AutoScaleDimensions = new System.Drawing.SizeF(120f, 120f);
        this.AutoScaleMode = AutoScaleMode.Dpi;
        CancelButton = cmdClose;
        this.ClientSize = new System.Drawing.Size(590, 367);
        this.Controls.Add(txtCopyrights);
        this.Controls.Add(cmdClose);
        FormBorderStyle = FormBorderStyle.FixedDialog;
        MaximizeBox = false;
        MinimizeBox = false;
        this.Name = "frmCopyrights";
        ShowInTaskbar = false;
        StartPosition = FormStartPosition.CenterScreen;
        this.Text = "Copyrights";
        ctxRightClick.ResumeLayout(false);
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
