/*
 * Shows a prior and a current conversion result side by side for one file, sample or test
 * location, with the character at ErrorStart selected and scrolled into view. Each pane has its
 * own MyFind searcher, reached through that pane's context menu (Ctrl+F, F3). The current-pane
 * label follows the splitter through SetLabel1Position, which is called from the constructor, the
 * SplitterMoved handler and OnResize. OnResize only acts after OnShown has set _Loaded, and Escape
 * closes the form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ElvaLin
{
	internal class frmDebugMessage : Form
	{
		/// <summary>
		/// False until OnShown, so resizes during construction, when the form size is first set, do
		/// not reposition controls.
		/// </summary>
		private bool _Loaded;
		private readonly MyFind SourceFind;
		private readonly MyFind TargetFind;

		private IContainer components;
		private Panel panel1;
		private Label lblLocationType;
		private TextBox txtLocationOfResult;
		private Label lblCurrentConversion;
		private Label lblPriorConversion;
		private ContextMenuStrip ctxSourceMenu;
		private ToolStripMenuItem mnuPriorConversionFind;
		private ToolStripMenuItem mnuPriorConversionFindAgain;
		private ContextMenuStrip ctxTargetMenu;
		private ToolStripMenuItem mnuCurrentConversionFind;
		private ToolStripMenuItem mnuCurrentConversionFindAgain;
		private Button cmdNextChangeFromSelectionEnd;
		private SplitContainer SplitContainer1;
		private RichTextBox txtPriorConversion;
		private RichTextBox txtCurrentConversion;

		public frmDebugMessage(int ErrorStart, int ErrorLength, LocationTypeEnum LocationType, string Path, string SourceResult, string TargetResult)
		{
			InitializeComponent();
			cmdNextChangeFromSelectionEnd.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			txtLocationOfResult.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;

			// Each pane gets its own searcher bound to its RichTextBox, with this form passed
			// along too.
			SourceFind = new MyFind(txtPriorConversion, this);

			TargetFind = new MyFind(txtCurrentConversion, this);

			// Any other LocationType leaves the designer's "<location type>" placeholder in the
			// label.
			if (LocationType == LocationTypeEnum.FileLocation)
			{
				lblLocationType.Text = "File: ";
			}
			else if (LocationType == LocationTypeEnum.SampleLocation)
			{
				lblLocationType.Text = "Sample: ";
			}
			else if (LocationType == LocationTypeEnum.TestLocation)
			{
				lblLocationType.Text = "Test: ";
			}

			Text = App.ProductName + " - Changed Conversion Results";

			txtLocationOfResult.Text = Path;

			// Replaces the designer's Consolas font; the prior pane takes MyFinder.DefaultFont,
			// the current pane MyFinder.FixedFont.
			txtPriorConversion.Font = MyFinder.DefaultFont;

			// An empty prior result shows a message chosen by location type instead, and nothing
			// is selected in this pane.
			if (SourceResult.Length > 0)
			{
				txtPriorConversion.Text = SourceResult;

				// A negative ErrorStart still selects here: -1 gives SelectionStart 0. The current
				// pane below is only selected when ErrorStart is above -1.
				txtPriorConversion.SelectionStart = Math.Max(ErrorStart, 0);
				txtPriorConversion.SelectionLength = 1;
				txtPriorConversion.ScrollToCaret();
			}
			else if (LocationType == LocationTypeEnum.FileLocation)
			{
				txtPriorConversion.Text = "No previous target file found";
			}
			else if (LocationType == LocationTypeEnum.SampleLocation)
			{
				txtPriorConversion.Text = "No target code entered - enter target code in 'Samples' file";
			}
			else if (LocationType == LocationTypeEnum.TestLocation)
			{
				txtPriorConversion.Text = "No target code entered - enter target code in 'Tests' file";
			}

			txtCurrentConversion.Font = MyFinder.FixedFont;
			txtCurrentConversion.Text = TargetResult;

			if (ErrorStart > -1)
			{
				txtCurrentConversion.SelectionStart = Convert.ToInt32(ErrorStart);
				txtCurrentConversion.SelectionLength = 1;
				txtCurrentConversion.ScrollToCaret();
			}

			SetLabel1Position();
		}

		private void SetLabel1Position()
		{
			// Keeps the current label 12 pixels right of the splitter, the same inset the prior
			// label has from the left edge; the designer's SplitterDistance of 507 gives 519, its
			// initial Left.
			lblCurrentConversion.Left = SplitContainer1.SplitterDistance + 12;
		}
		private void SplitContainer1_SplitterMoved(object sender, SplitterEventArgs e)
		{
			SetLabel1Position();
		}

		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			if (_Loaded)
			{
				txtPriorConversion.Width = Convert.ToInt32(Width / 2);
				SetLabel1Position();
				Invalidate();
			}
		}

		protected override void OnShown(EventArgs e)
		{
			base.OnShown(e);
			_Loaded = true;
		}

		private void mnuCurrentConversionFind_Click(object sender, EventArgs e)
		{
			TargetFind.ShowDialog(FindWhat.ConvertedCode);
		}

		private void mnuCurrentConversionFindAgain_Click(object sender, EventArgs e)
		{
			// FindHasBeenInitialized is static, so both panes' searchers share it; F3 does nothing
			// until a Find dialog has initialized it.
			if (MyFind.FindHasBeenInitialized)
			{
				TargetFind.FindNext();
			}
		}

		private void mnuPriorConversionFind_Click(object sender, EventArgs e)
		{
			SourceFind.ShowDialog(FindWhat.OriginalCode);
		}

		private void mnuPriorConversionFindAgain_Click(object sender, EventArgs e)
		{
			if (MyFind.FindHasBeenInitialized)
			{
				SourceFind.FindNext();
			}
		}

		protected override void OnActivated(EventArgs e)
		{
			base.OnActivated(e);
		}

		private void cmdNextChangeFromSelectionEnd_Click(object sender, EventArgs e)
		{
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			// KeyPreview is set in InitializeComponent, so Escape reaches the form even while a
			// text box has focus.
			if (e.KeyCode == Keys.Escape)
			{
				Close();
			}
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
			components = new Container();
			panel1 = new Panel();
			cmdNextChangeFromSelectionEnd = new Button();
			lblCurrentConversion = new Label();
			lblPriorConversion = new Label();
			lblLocationType = new Label();
			txtLocationOfResult = new TextBox();
			ctxSourceMenu = new ContextMenuStrip(components);
			mnuPriorConversionFind = new ToolStripMenuItem();
			mnuPriorConversionFindAgain = new ToolStripMenuItem();
			ctxTargetMenu = new ContextMenuStrip(components);
			mnuCurrentConversionFind = new ToolStripMenuItem();
			mnuCurrentConversionFindAgain = new ToolStripMenuItem();
			SplitContainer1 = new SplitContainer();
			txtPriorConversion = new RichTextBox();
			txtCurrentConversion = new RichTextBox();
			panel1.SuspendLayout();
			ctxSourceMenu.SuspendLayout();
			ctxTargetMenu.SuspendLayout();
			((ISupportInitialize)SplitContainer1).BeginInit();
			SplitContainer1.Panel1.SuspendLayout();
			SplitContainer1.Panel2.SuspendLayout();
			SplitContainer1.SuspendLayout();
			SuspendLayout();

			panel1.Controls.Add(cmdNextChangeFromSelectionEnd);
			panel1.Controls.Add(lblCurrentConversion);
			panel1.Controls.Add(lblPriorConversion);
			panel1.Controls.Add(lblLocationType);
			panel1.Controls.Add(txtLocationOfResult);
			panel1.Dock = DockStyle.Top;
			panel1.Location = new Point(0, 0);
			panel1.Name = "panel1";
			panel1.Size = new Size(1048, 80);
			panel1.TabIndex = 43;

			cmdNextChangeFromSelectionEnd.Location = new Point(795, 45);
			cmdNextChangeFromSelectionEnd.Name = "cmdNextChangeFromSelectionEnd";
			cmdNextChangeFromSelectionEnd.Size = new Size(241, 27);
			cmdNextChangeFromSelectionEnd.TabIndex = 47;
			cmdNextChangeFromSelectionEnd.Text = "Next Change from Selection End";
			cmdNextChangeFromSelectionEnd.UseVisualStyleBackColor = true;
			cmdNextChangeFromSelectionEnd.Click += new EventHandler(cmdNextChangeFromSelectionEnd_Click);

			lblCurrentConversion.Location = new Point(519, 50);
			lblCurrentConversion.Name = "lblCurrentConversion";
			lblCurrentConversion.Size = new Size(204, 20);
			lblCurrentConversion.TabIndex = 18;
			lblCurrentConversion.Text = "Current conversion";

			lblPriorConversion.Location = new Point(12, 50);
			lblPriorConversion.Name = "lblPriorConversion";
			lblPriorConversion.Size = new Size(211, 20);
			lblPriorConversion.TabIndex = 17;
			lblPriorConversion.Text = "Prior conversion";

			lblLocationType.Location = new Point(12, 14);
			lblLocationType.Name = "lblLocationType";
			lblLocationType.Size = new Size(128, 20);
			lblLocationType.TabIndex = 16;
			lblLocationType.Text = "<location type>";

			txtLocationOfResult.AcceptsTab = true;
			txtLocationOfResult.Location = new Point(146, 12);
			txtLocationOfResult.MaxLength = 21;
			txtLocationOfResult.Name = "txtLocationOfResult";
			txtLocationOfResult.ReadOnly = true;
			txtLocationOfResult.Size = new Size(890, 27);
			txtLocationOfResult.TabIndex = 11;

			ctxSourceMenu.ImageScalingSize = new Size(20, 20);
			ctxSourceMenu.Items.AddRange(new ToolStripItem[] { mnuPriorConversionFind, mnuPriorConversionFindAgain });
			ctxSourceMenu.Name = "ctxSourceMenu";
			ctxSourceMenu.Size = new Size(174, 52);

			mnuPriorConversionFind.Name = "mnuPriorConversionFind";
			mnuPriorConversionFind.ShortcutKeys = Keys.F | Keys.Control;
			mnuPriorConversionFind.Size = new Size(173, 24);
			mnuPriorConversionFind.Text = "&Find...";
			mnuPriorConversionFind.Click += new EventHandler(mnuPriorConversionFind_Click);

			mnuPriorConversionFindAgain.Name = "mnuPriorConversionFindAgain";
			mnuPriorConversionFindAgain.ShortcutKeys = Keys.F3;
			mnuPriorConversionFindAgain.Size = new Size(173, 24);
			mnuPriorConversionFindAgain.Text = "Find Again";
			mnuPriorConversionFindAgain.Click += new EventHandler(mnuPriorConversionFindAgain_Click);

			ctxTargetMenu.ImageScalingSize = new Size(20, 20);
			ctxTargetMenu.Items.AddRange(new ToolStripItem[] { mnuCurrentConversionFind, mnuCurrentConversionFindAgain });
			ctxTargetMenu.Name = "ctxTargetMenu";
			ctxTargetMenu.Size = new Size(174, 52);

			mnuCurrentConversionFind.Name = "mnuCurrentConversionFind";
			mnuCurrentConversionFind.ShortcutKeys = Keys.F | Keys.Control;
			mnuCurrentConversionFind.Size = new Size(173, 24);
			mnuCurrentConversionFind.Text = "&Find...";
			mnuCurrentConversionFind.Click += new EventHandler(mnuCurrentConversionFind_Click);

			mnuCurrentConversionFindAgain.Name = "mnuCurrentConversionFindAgain";
			mnuCurrentConversionFindAgain.ShortcutKeys = Keys.F3;
			mnuCurrentConversionFindAgain.Size = new Size(173, 24);
			mnuCurrentConversionFindAgain.Text = "Find Again";
			mnuCurrentConversionFindAgain.Click += new EventHandler(mnuCurrentConversionFindAgain_Click);

			SplitContainer1.Dock = DockStyle.Fill;
			SplitContainer1.Location = new Point(0, 80);
			SplitContainer1.Name = "splitContainer1";
			SplitContainer1.Panel1.Controls.Add(txtPriorConversion);
			SplitContainer1.Panel2.Controls.Add(txtCurrentConversion);
			SplitContainer1.Size = new Size(1048, 573);
			SplitContainer1.SplitterDistance = 507;
			SplitContainer1.TabIndex = 44;
			SplitContainer1.SplitterMoved += new SplitterEventHandler(SplitContainer1_SplitterMoved);

			txtPriorConversion.BackColor = SystemColors.Window;
			txtPriorConversion.ContextMenuStrip = ctxSourceMenu;
			txtPriorConversion.Dock = DockStyle.Fill;
			txtPriorConversion.Font = new Font("Consolas", 10.8f, FontStyle.Regular, GraphicsUnit.Point);
			txtPriorConversion.HideSelection = false;
			txtPriorConversion.Location = new Point(0, 0);
			txtPriorConversion.Name = "txtPriorConversion";
			txtPriorConversion.ReadOnly = true;
			txtPriorConversion.Size = new Size(507, 573);
			txtPriorConversion.TabIndex = 46;
			txtPriorConversion.Text = "";
			txtPriorConversion.WordWrap = false;

			txtCurrentConversion.BackColor = SystemColors.Window;
			txtCurrentConversion.ContextMenuStrip = ctxTargetMenu;
			txtCurrentConversion.Dock = DockStyle.Fill;
			txtCurrentConversion.Font = new Font("Consolas", 10.8f, FontStyle.Regular, GraphicsUnit.Point);
			txtCurrentConversion.HideSelection = false;
			txtCurrentConversion.Location = new Point(0, 0);
			txtCurrentConversion.Name = "txtCurrentConversion";
			txtCurrentConversion.ReadOnly = true;
			txtCurrentConversion.Size = new Size(537, 573);
			txtCurrentConversion.TabIndex = 48;
			txtCurrentConversion.Text = "";
			txtCurrentConversion.WordWrap = false;

			AutoScaleDimensions = new SizeF(120f, 120f);
			AutoScaleMode = AutoScaleMode.Dpi;
			ClientSize = new Size(1048, 653);
			Controls.Add(SplitContainer1);
			Controls.Add(panel1);
			KeyPreview = true;
			MinimizeBox = false;
			Name = "frmDebugMessage";
			ShowIcon = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterScreen;
			Text = "Changed Conversion Results";
			panel1.ResumeLayout(false);
			panel1.PerformLayout();
			ctxSourceMenu.ResumeLayout(false);
			ctxTargetMenu.ResumeLayout(false);
			SplitContainer1.Panel1.ResumeLayout(false);
			SplitContainer1.Panel2.ResumeLayout(false);
			((ISupportInitialize)SplitContainer1).EndInit();
			SplitContainer1.ResumeLayout(false);
			ResumeLayout(false);
		}
	}
}
