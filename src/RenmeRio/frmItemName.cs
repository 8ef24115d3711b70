/*
 * Asks the user for one name in a dialog whose title and label come from the caller, together with
 * the names already in use and whether the name must be a valid identifier. OK trims the input and
 * checks, in this order, that it is non-empty, that it is an identifier when that is required, and
 * that it is not already in the list. On failure it shows a message and refocuses the box while
 * the form stays open. On success Item holds the trimmed name and DialogResult becomes OK, and
 * Cancel sets Item to "".
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RenmeRio.CharRoutinesNamespace;

namespace RenmeRio;

internal class frmItemName : BaseForm
{
    /// <summary>
    /// Stays null if the form is closed without either button, for example from the title bar.
    /// </summary>
    private string itemName;
    private readonly List<string> invalidNames;
    private readonly bool checkValidIdentifier;
    private System.ComponentModel.Container components;
    private Button cmdCancel;
    private Button cmdOK;
    private Panel panel1;
    private TextBox txtItem;
    private Label lblItem;

    public frmItemName(string formText, string labelText, List<string> usedNames, bool checkValidIdentifier = true)
    {
        InitializeComponent();
        Text = formText;
        lblItem.Text = labelText;
        // The caller's list is kept by reference, so later changes to it affect the duplicate
        // check. Contains compares with the list's default, case-sensitive string equality.
        this.invalidNames = usedNames;
        this.checkValidIdentifier = checkValidIdentifier;
    }

    public string Item
    {
        get
        {
            return itemName;
        }
    }

    private void cmdCancel_Click(object sender, EventArgs e)
    {
        itemName = "";
        Close();
    }

    private void cmdOK_Click(object sender, EventArgs e)
    {
        string item = txtItem.Text.Trim();
        if (item.Length == 0)
        {
            ThisForm.MsgBox(this, "You have not entered an item.");
            txtItem.Focus();
            return;
        }
        if (checkValidIdentifier && !item.Tangible_IsIdentifier())
        {
            ThisForm.MsgBox(this, "The item must be a valid identifier.");
            txtItem.Focus();
            return;
        }
        if (invalidNames.Contains(item))
        {
            ThisForm.MsgBox(this, "You have already entered an item with this name.");
            txtItem.Focus();
            return;
        }
        itemName = item;
        // cmdOK has no DialogResult of its own, so the form closes with OK only after validation
        // passes. Enter triggers this handler because cmdOK is the AcceptButton.
        DialogResult = DialogResult.OK;
        Close();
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
        cmdCancel = new Button();
        cmdOK = new Button();
        panel1 = new Panel();
        txtItem = new TextBox();
        lblItem = new Label();
        panel1.SuspendLayout();
        this.SuspendLayout();
        //
        // cmdCancel
        //
        cmdCancel.DialogResult = DialogResult.Cancel;
        cmdCancel.Location = new System.Drawing.Point(320, 105);
        cmdCancel.Name = "cmdCancel";
        cmdCancel.Size = new System.Drawing.Size(100, 32);
        cmdCancel.TabIndex = 6;
        cmdCancel.Text = "Cancel";
        cmdCancel.UseVisualStyleBackColor = true;
        cmdCancel.Click += new EventHandler(cmdCancel_Click);
        //
        // cmdOK
        //
        cmdOK.Location = new System.Drawing.Point(215, 105);
        cmdOK.Name = "cmdOK";
        cmdOK.Size = new System.Drawing.Size(100, 32);
        cmdOK.TabIndex = 5;
        cmdOK.Text = "OK";
        cmdOK.UseVisualStyleBackColor = true;
        cmdOK.Click += new EventHandler(cmdOK_Click);
        //
        // panel1
        //
        panel1.BackColor = System.Drawing.SystemColors.Window;
        panel1.BorderStyle = BorderStyle.FixedSingle;
        panel1.Controls.Add(txtItem);
        panel1.Controls.Add(lblItem);
        panel1.Location = new System.Drawing.Point(15, 15);
        panel1.Name = "panel1";
        panel1.Size = new System.Drawing.Size(405, 79);
        panel1.TabIndex = 0;
        //
        // txtItem
        //
        txtItem.Location = new System.Drawing.Point(12, 37);
        txtItem.Name = "txtItem";
        txtItem.Size = new System.Drawing.Size(379, 27);
        txtItem.TabIndex = 3;
        //
        // lblItem
        //
        lblItem.Location = new System.Drawing.Point(12, 12);
        lblItem.Name = "lblItem";
        lblItem.Size = new System.Drawing.Size(379, 20);
        lblItem.TabIndex = 2;
        lblItem.Text = "<set at runtime>";
        //
        // frmItemName
        //
        AcceptButton = cmdOK;
        this.AutoScaleDimensions = new System.Drawing.SizeF(120f, 120f);
        this.AutoScaleMode = AutoScaleMode.Dpi;
        CancelButton = cmdCancel;
        this.ClientSize = new System.Drawing.Size(434, 149);
        this.Controls.Add(panel1);
        this.Controls.Add(cmdOK);
        this.Controls.Add(cmdCancel);
        FormBorderStyle = FormBorderStyle.FixedDialog;
        MaximizeBox = false;
        MinimizeBox = false;
        this.Name = "frmItemName";
        ShowInTaskbar = false;
        StartPosition = FormStartPosition.CenterScreen;
        this.Text = "<set at runtime>";
        panel1.ResumeLayout(false);
        panel1.PerformLayout();
        this.ResumeLayout(false);
    }
}
