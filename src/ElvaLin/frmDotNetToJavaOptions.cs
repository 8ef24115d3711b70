/*
 * Edits the .NET-to-Java conversion options. The constructor copies current values from
 * Options.DotNetToJava and Options.OptionsFile into check boxes and radio buttons. OK writes every
 * control back and returns DialogResult.OK, while Cancel, by button or Escape, closes without
 * writing anything. Each three-button radio group is stored as two flags, and the third button
 * stands for both being false.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ElvaLin
{
	internal class frmDotNetToJavaOptions : Form
	{
		private IContainer components;
		private Button cmdCancel;
		private Button cmdOK;
		private Panel panel3;
		private CheckBox chkMapEntriesForDictionaryInitializers;
		private CheckBox chkConvertToStringStripMethods;
		private CheckBox chkConvertGenericListMethodsUsingPredicates;
		private CheckBox chkBypassAttributeConversion;
		private GroupBox groupBox3;
		private RadioButton optUnsignedTypeToLargerSignedType;
		private RadioButton optUnsignedTypeToCorrespondingSignedType;
		private RadioButton optUnsignedTypeToSignedWithBitmasking;
		private GroupBox groupBox2;
		private RadioButton optDateTimeUnchanged;
		private RadioButton optConvertDateTimeToLocalDateTime;
		private RadioButton optConvertDateTimeToJavaUtilDate;
		private GroupBox groupBox1;
		private CheckBox chkConvertNullableWithPrimitiveTypeArgsToWrapperTypes;
		private CheckBox chkConvertNullableToJavaOptional;

		public frmDotNetToJavaOptions()
		{
			InitializeComponent();

			Text = ".NET to Java Class Library Options";

			// Extends the designer's label text at runtime, so the example is not part of the text
			// set in InitializeComponent.
			chkConvertNullableWithPrimitiveTypeArgsToWrapperTypes.Text += " (e.g., C# int? to Java Integer)";

			chkConvertNullableWithPrimitiveTypeArgsToWrapperTypes.Checked = Options.DotNetToJava.chkConvertNullableWithPrimitiveTypeArgsToWrapperTypes;

			chkConvertNullableToJavaOptional.Checked = Options.DotNetToJava.chkConvertNullableToJavaOptional;

			// If both DateTime flags are set, LocalDateTime wins; if neither is set, "Do not
			// change" is checked.
			if (Options.DotNetToJava.chkConvertDateTimeToLocalDateTime)
			{
				optConvertDateTimeToLocalDateTime.Checked = true;
			}
			else if (Options.DotNetToJava.optConvertDateTimeToJavaUtilDate)
			{
				optConvertDateTimeToJavaUtilDate.Checked = true;
			}
			else
			{
				optDateTimeUnchanged.Checked = true;
			}

			// The unsigned-type flags live on Options.OptionsFile, not DotNetToJava. Bitmasking
			// wins over larger signed type, and with both false the corresponding signed type is
			// checked.
			if (Options.OptionsFile.optUnsignedTypeToSignedWithBitmasking)
			{
				optUnsignedTypeToSignedWithBitmasking.Checked = true;
			}
			else if (Options.OptionsFile.optUnsignedTypeToLargerSignedType)
			{
				optUnsignedTypeToLargerSignedType.Checked = true;
			}
			else
			{
				optUnsignedTypeToCorrespondingSignedType.Checked = true;
			}

			chkMapEntriesForDictionaryInitializers.Checked = Options.DotNetToJava.chkMapEntriesForDictionaryInitializers;

			chkConvertToStringStripMethods.Checked = Options.DotNetToJava.chkConvertToStringStripMethods;

			chkConvertGenericListMethodsUsingPredicates.Checked = Options.DotNetToJava.chkConvertGenericListMethodsUsingPredicates;

			// The check box maps onto the option named optBypassAttributeConversion.
			chkBypassAttributeConversion.Checked = Options.DotNetToJava.optBypassAttributeConversion;
		}

		private void cmdOK_Click(object sender, EventArgs e)
		{
			Options.DotNetToJava.chkConvertNullableWithPrimitiveTypeArgsToWrapperTypes = chkConvertNullableWithPrimitiveTypeArgsToWrapperTypes.Checked;
			Options.DotNetToJava.chkConvertNullableToJavaOptional = chkConvertNullableToJavaOptional.Checked;
			// Choosing "Do not change" saves both DateTime flags as false, which the constructor
			// reads back as that choice; the unsigned group works the same way below.
			Options.DotNetToJava.chkConvertDateTimeToLocalDateTime = optConvertDateTimeToLocalDateTime.Checked;
			Options.DotNetToJava.optConvertDateTimeToJavaUtilDate = optConvertDateTimeToJavaUtilDate.Checked;
			Options.OptionsFile.optUnsignedTypeToSignedWithBitmasking = optUnsignedTypeToSignedWithBitmasking.Checked;
			Options.OptionsFile.optUnsignedTypeToLargerSignedType = optUnsignedTypeToLargerSignedType.Checked;
			Options.DotNetToJava.chkMapEntriesForDictionaryInitializers = chkMapEntriesForDictionaryInitializers.Checked;
			Options.DotNetToJava.chkConvertToStringStripMethods = chkConvertToStringStripMethods.Checked;
			Options.DotNetToJava.chkConvertGenericListMethodsUsingPredicates = chkConvertGenericListMethodsUsingPredicates.Checked;
			Options.DotNetToJava.optBypassAttributeConversion = chkBypassAttributeConversion.Checked;
			// cmdOK has no DialogResult of its own, so it is set here; otherwise ShowDialog would
			// report Cancel after Close.
			DialogResult = DialogResult.OK;
			Close();
		}

		private void cmdCancel_Click(object sender, EventArgs e)
		{
			// Leaves every option untouched; ShowDialog returns cmdCancel's DialogResult of
			// Cancel.
			Close();
		}

		protected override void OnHelpButtonClicked(CancelEventArgs e)
		{
			base.OnHelpButtonClicked(e);
			HTMLWebPageCreator.ShowHelp("dot-net-to-java-options");
			// Cancelling the event stops the form from going on into its built-in context-help
			// mode after the help page is shown.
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
			cmdCancel = new Button();
			cmdOK = new Button();
			panel3 = new Panel();
			groupBox3 = new GroupBox();
			optUnsignedTypeToLargerSignedType = new RadioButton();
			optUnsignedTypeToCorrespondingSignedType = new RadioButton();
			optUnsignedTypeToSignedWithBitmasking = new RadioButton();
			groupBox2 = new GroupBox();
			optDateTimeUnchanged = new RadioButton();
			optConvertDateTimeToLocalDateTime = new RadioButton();
			optConvertDateTimeToJavaUtilDate = new RadioButton();
			groupBox1 = new GroupBox();
			chkConvertNullableWithPrimitiveTypeArgsToWrapperTypes = new CheckBox();
			chkConvertNullableToJavaOptional = new CheckBox();
			chkMapEntriesForDictionaryInitializers = new CheckBox();
			chkConvertToStringStripMethods = new CheckBox();
			chkConvertGenericListMethodsUsingPredicates = new CheckBox();
			chkBypassAttributeConversion = new CheckBox();
			panel3.SuspendLayout();
			groupBox3.SuspendLayout();
			groupBox2.SuspendLayout();
			groupBox1.SuspendLayout();
			SuspendLayout();

			cmdCancel.DialogResult = DialogResult.Cancel;
			cmdCancel.Location = new Point(671, 500);
			cmdCancel.Name = "cmdCancel";
			cmdCancel.Size = new Size(100, 32);
			cmdCancel.TabIndex = 16;
			cmdCancel.Text = "Cancel";
			cmdCancel.UseVisualStyleBackColor = true;
			cmdCancel.Click += new EventHandler(cmdCancel_Click);

			cmdOK.Location = new Point(566, 500);
			cmdOK.Name = "cmdOK";
			cmdOK.Size = new Size(100, 32);
			cmdOK.TabIndex = 15;
			cmdOK.Text = "OK";
			cmdOK.UseVisualStyleBackColor = true;
			cmdOK.Click += new EventHandler(cmdOK_Click);

			panel3.BackColor = SystemColors.Window;
			panel3.BorderStyle = BorderStyle.FixedSingle;
			panel3.Controls.Add(groupBox3);
			panel3.Controls.Add(groupBox2);
			panel3.Controls.Add(groupBox1);
			panel3.Controls.Add(chkMapEntriesForDictionaryInitializers);
			panel3.Controls.Add(chkConvertToStringStripMethods);
			panel3.Controls.Add(chkConvertGenericListMethodsUsingPredicates);
			panel3.Controls.Add(chkBypassAttributeConversion);
			panel3.Location = new Point(15, 15);
			panel3.Name = "panel3";
			panel3.Size = new Size(756, 474);
			panel3.TabIndex = 0;

			groupBox3.Controls.Add(optUnsignedTypeToLargerSignedType);
			groupBox3.Controls.Add(optUnsignedTypeToCorrespondingSignedType);
			groupBox3.Controls.Add(optUnsignedTypeToSignedWithBitmasking);
			groupBox3.Location = new Point(12, 136);
			groupBox3.Name = "groupBox3";
			groupBox3.Size = new Size(541, 115);
			groupBox3.TabIndex = 1;
			groupBox3.TabStop = false;
			groupBox3.Text = "Unsigned types";

			optUnsignedTypeToLargerSignedType.Location = new Point(30, 80);
			optUnsignedTypeToLargerSignedType.Name = "optUnsignedTypeToLargerSignedType";
			optUnsignedTypeToLargerSignedType.Size = new Size(403, 24);
			optUnsignedTypeToLargerSignedType.TabIndex = 2;
			optUnsignedTypeToLargerSignedType.Text = "Convert to the next larger signed type";
			optUnsignedTypeToLargerSignedType.UseVisualStyleBackColor = true;

			optUnsignedTypeToCorrespondingSignedType.Location = new Point(30, 30);
			optUnsignedTypeToCorrespondingSignedType.Name = "optUnsignedTypeToCorrespondingSignedType";
			optUnsignedTypeToCorrespondingSignedType.Size = new Size(403, 24);
			optUnsignedTypeToCorrespondingSignedType.TabIndex = 0;
			optUnsignedTypeToCorrespondingSignedType.Text = "Convert to the corresponding signed type";
			optUnsignedTypeToCorrespondingSignedType.UseVisualStyleBackColor = true;

			optUnsignedTypeToSignedWithBitmasking.Location = new Point(30, 55);
			optUnsignedTypeToSignedWithBitmasking.Name = "optUnsignedTypeToSignedWithBitmasking";
			optUnsignedTypeToSignedWithBitmasking.Size = new Size(504, 24);
			optUnsignedTypeToSignedWithBitmasking.TabIndex = 1;
			optUnsignedTypeToSignedWithBitmasking.Text = "Convert to the corresponding signed type with bitmasking";
			optUnsignedTypeToSignedWithBitmasking.UseVisualStyleBackColor = true;

			groupBox2.Controls.Add(optDateTimeUnchanged);
			groupBox2.Controls.Add(optConvertDateTimeToLocalDateTime);
			groupBox2.Controls.Add(optConvertDateTimeToJavaUtilDate);
			groupBox2.Location = new Point(12, 12);
			groupBox2.Name = "groupBox2";
			groupBox2.Size = new Size(388, 115);
			groupBox2.TabIndex = 0;
			groupBox2.TabStop = false;
			groupBox2.Text = "System.DateTime";

			optDateTimeUnchanged.Location = new Point(30, 80);
			optDateTimeUnchanged.Name = "optDateTimeUnchanged";
			optDateTimeUnchanged.Size = new Size(212, 24);
			optDateTimeUnchanged.TabIndex = 2;
			optDateTimeUnchanged.Text = "Do not change";
			optDateTimeUnchanged.UseVisualStyleBackColor = true;

			optConvertDateTimeToLocalDateTime.Location = new Point(30, 30);
			optConvertDateTimeToLocalDateTime.Name = "optConvertDateTimeToLocalDateTime";
			optConvertDateTimeToLocalDateTime.Size = new Size(351, 24);
			optConvertDateTimeToLocalDateTime.TabIndex = 0;
			optConvertDateTimeToLocalDateTime.Text = "Convert to java.time.LocalDateTime";
			optConvertDateTimeToLocalDateTime.UseVisualStyleBackColor = true;

			optConvertDateTimeToJavaUtilDate.Location = new Point(30, 55);
			optConvertDateTimeToJavaUtilDate.Name = "optConvertDateTimeToJavaUtilDate";
			optConvertDateTimeToJavaUtilDate.Size = new Size(309, 24);
			optConvertDateTimeToJavaUtilDate.TabIndex = 1;
			optConvertDateTimeToJavaUtilDate.Text = "Convert to java.util.Date";
			optConvertDateTimeToJavaUtilDate.UseVisualStyleBackColor = true;

			groupBox1.Controls.Add(chkConvertNullableWithPrimitiveTypeArgsToWrapperTypes);
			groupBox1.Controls.Add(chkConvertNullableToJavaOptional);
			groupBox1.Location = new Point(12, 261);
			groupBox1.Name = "groupBox1";
			groupBox1.Size = new Size(724, 90);
			groupBox1.TabIndex = 2;
			groupBox1.TabStop = false;
			groupBox1.Text = "Nullable types";

			chkConvertNullableWithPrimitiveTypeArgsToWrapperTypes.Location = new Point(30, 30);
			chkConvertNullableWithPrimitiveTypeArgsToWrapperTypes.Name = "chkConvertNullableWithPrimitiveTypeArgsToWrapperTypes";
			chkConvertNullableWithPrimitiveTypeArgsToWrapperTypes.Size = new Size(612, 24);
			chkConvertNullableWithPrimitiveTypeArgsToWrapperTypes.TabIndex = 0;
			chkConvertNullableWithPrimitiveTypeArgsToWrapperTypes.Text = "Use wrapper types if the type argument is primitive";
			chkConvertNullableWithPrimitiveTypeArgsToWrapperTypes.UseVisualStyleBackColor = true;

			chkConvertNullableToJavaOptional.Location = new Point(30, 55);
			chkConvertNullableToJavaOptional.Name = "chkConvertNullableToJavaOptional";
			chkConvertNullableToJavaOptional.Size = new Size(688, 24);
			chkConvertNullableToJavaOptional.TabIndex = 1;
			chkConvertNullableToJavaOptional.Text = "Convert to java.util.Optional (unless converted to wrapper type with first option)";
			chkConvertNullableToJavaOptional.UseMnemonic = false;
			chkConvertNullableToJavaOptional.UseVisualStyleBackColor = true;

			chkMapEntriesForDictionaryInitializers.Location = new Point(12, 439);
			chkMapEntriesForDictionaryInitializers.Name = "chkMapEntriesForDictionaryInitializers";
			chkMapEntriesForDictionaryInitializers.Size = new Size(659, 24);
			chkMapEntriesForDictionaryInitializers.TabIndex = 24;
			chkMapEntriesForDictionaryInitializers.Text = "Use java.util.Map.ofEntries for Dictionary initializer conversions";
			chkMapEntriesForDictionaryInitializers.UseVisualStyleBackColor = true;

			chkConvertToStringStripMethods.Location = new Point(12, 414);
			chkConvertToStringStripMethods.Name = "chkConvertToStringStripMethods";
			chkConvertToStringStripMethods.Size = new Size(736, 24);
			chkConvertToStringStripMethods.TabIndex = 23;
			chkConvertToStringStripMethods.Text = "Convert System.String Trim methods to Java strip, stripLeading, && stripTrailing methods";
			chkConvertToStringStripMethods.UseVisualStyleBackColor = true;

			chkConvertGenericListMethodsUsingPredicates.Location = new Point(12, 389);
			chkConvertGenericListMethodsUsingPredicates.Name = "chkConvertGenericListMethodsUsingPredicates";
			chkConvertGenericListMethodsUsingPredicates.Size = new Size(616, 24);
			chkConvertGenericListMethodsUsingPredicates.TabIndex = 22;
			chkConvertGenericListMethodsUsingPredicates.Text = "Convert generic List methods which have System.Predicate parameters";
			chkConvertGenericListMethodsUsingPredicates.UseVisualStyleBackColor = true;

			chkBypassAttributeConversion.Location = new Point(12, 364);
			chkBypassAttributeConversion.Name = "chkBypassAttributeConversion";
			chkBypassAttributeConversion.Size = new Size(375, 24);
			chkBypassAttributeConversion.TabIndex = 20;
			chkBypassAttributeConversion.Text = "Bypass conversion of .NET attributes";
			chkBypassAttributeConversion.UseMnemonic = false;
			chkBypassAttributeConversion.UseVisualStyleBackColor = true;

			AcceptButton = cmdOK;
			AutoScaleDimensions = new SizeF(120f, 120f);
			AutoScaleMode = AutoScaleMode.Dpi;
			CancelButton = cmdCancel;
			ClientSize = new Size(785, 544);
			Controls.Add(panel3);
			Controls.Add(cmdCancel);
			Controls.Add(cmdOK);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			HelpButton = true;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "frmDotNetToJavaOptions";
			ShowIcon = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterScreen;
			Text = "<set at runtime>";
			panel3.ResumeLayout(false);
			groupBox3.ResumeLayout(false);
			groupBox2.ResumeLayout(false);
			groupBox1.ResumeLayout(false);
			ResumeLayout(false);
		}
	}
}
