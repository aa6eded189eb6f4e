/*
 * Shows a dialog that collects PGN export settings: one game or many, how many moves to include,
 * and which comments and assessments to leave out. The caller sets the properties, shows the form,
 * then reads Abort and the same properties once it closes. Each property reads and writes the
 * controls directly, so the form keeps no copy of the settings.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using Microsoft.Win32;

namespace ChessPositionTrainer
{
	/// <summary>
	/// Summary description for ExportOptions.
	/// </summary>
	public class ExportOptions : System.Windows.Forms.Form
	{
		#region Local Variables

		/// <summary>
		/// True unless the dialog was closed with OK, so callers should ignore the other properties
		/// when this is set.
		/// </summary>
		public bool Abort
		{
			get { return _bAbort; }
		}
 
		/// <summary>
		/// Starts true so closing the window any way other than OK counts as an abort.
		/// </summary>
		private bool _bAbort = true;

		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnAbort;
		private System.Windows.Forms.CheckBox chkImportAll;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.RadioButton optExportAsOneGame;
		private System.Windows.Forms.RadioButton optExportAsManyGames;

		// Required designer variable.
		// ---------------------------

		private System.Windows.Forms.NumericUpDown numExportMoveNumber;
		private System.Windows.Forms.CheckBox chkExcludeMoveAssessments;
		private System.Windows.Forms.CheckBox chkExcludeMoveComments;
		private System.Windows.Forms.CheckBox chkExcludePositionComments;
		private System.Windows.Forms.CheckBox chkExcludePositionAssessments;
		private System.ComponentModel.Container components = null;

		#endregion

		#region Properties

		public ChessPositionTrainer.Utilities.enmExportType ExportType
		{
			// Any state where the many-games option is not checked, including neither option
			// checked, reads as OneGame.
			get { if(optExportAsManyGames.Checked) return ChessPositionTrainer.Utilities.enmExportType.ManyGames; else return ChessPositionTrainer.Utilities.enmExportType.OneGame; }
			set { optExportAsManyGames.Checked = (value == ChessPositionTrainer.Utilities.enmExportType.ManyGames? true:false); optExportAsOneGame.Checked = (value == ChessPositionTrainer.Utilities.enmExportType.OneGame? true:false); }
		}

		public int ExportMoveNumber
		{
			get 
			{
				// A return of 0 means no move limit; otherwise it is the spinner value, which is
				// at least 1.
				if(chkImportAll.Checked == true)
					return 0;
				else
					return (int)numExportMoveNumber.Value; 
			}
			set 
			{ 
				// Any value below 1 means all moves: for 0, the box is checked and the spinner is
				// disabled and reset to 40. For 25, the box is cleared and the spinner shows 25; a
				// value above the spinner's Maximum throws.
				if (value < 1)
				{ 
					chkImportAll.Checked = true;
					numExportMoveNumber.Enabled = false;
					numExportMoveNumber.Value = 40;
				}
				else
				{
					chkImportAll.Checked = false;
					numExportMoveNumber.Enabled = true;
					if (value < 1)
					{
						numExportMoveNumber.Value = 40;
					}
					else
					{
						numExportMoveNumber.Value = value;
					}
				}
			}
		}
		public bool ExcludeMoveComments
		{
			get { return chkExcludeMoveComments.Checked; }
			set { chkExcludeMoveComments.Checked = value;}
		}
		public bool ExcludeMoveAssessments
		{
			get { return chkExcludeMoveAssessments.Checked; }
			set { chkExcludeMoveAssessments.Checked = value;}
		}
		public bool ExcludePositionComments
		{
			get { return chkExcludePositionComments.Checked; }
			set { chkExcludePositionComments.Checked = value;}
		}
		public bool ExcludePositionAssessments
		{
			get { return chkExcludePositionAssessments.Checked; }
			set { chkExcludePositionAssessments.Checked = value;}
		}

		#endregion

		#region Initialization

		public ExportOptions()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) 
		{
			if( disposing ) 
			{
				if(components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Write-only; it recolours the form and both buttons but not the other controls.
		/// </summary>
		public Color PopupWindowsBackgroundColor
		{
			set { this.BackColor = value; btnAbort.BackColor = value; btnOK.BackColor = value; }
		}
        
		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ExportOptions));
			this.chkExcludeMoveAssessments = new System.Windows.Forms.CheckBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnAbort = new System.Windows.Forms.Button();
			this.chkExcludeMoveComments = new System.Windows.Forms.CheckBox();
			this.chkImportAll = new System.Windows.Forms.CheckBox();
			this.label7 = new System.Windows.Forms.Label();
			this.numExportMoveNumber = new System.Windows.Forms.NumericUpDown();
			this.chkExcludePositionComments = new System.Windows.Forms.CheckBox();
			this.chkExcludePositionAssessments = new System.Windows.Forms.CheckBox();
			this.optExportAsOneGame = new System.Windows.Forms.RadioButton();
			this.optExportAsManyGames = new System.Windows.Forms.RadioButton();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			((System.ComponentModel.ISupportInitialize)(this.numExportMoveNumber)).BeginInit();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// chkExcludeMoveAssessments
			// 
			this.chkExcludeMoveAssessments.AccessibleDescription = resources.GetString("chkExcludeMoveAssessments.AccessibleDescription");
			this.chkExcludeMoveAssessments.AccessibleName = resources.GetString("chkExcludeMoveAssessments.AccessibleName");
			this.chkExcludeMoveAssessments.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("chkExcludeMoveAssessments.Anchor")));
			this.chkExcludeMoveAssessments.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("chkExcludeMoveAssessments.Appearance")));
			this.chkExcludeMoveAssessments.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkExcludeMoveAssessments.BackgroundImage")));
			this.chkExcludeMoveAssessments.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkExcludeMoveAssessments.CheckAlign")));
			this.chkExcludeMoveAssessments.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("chkExcludeMoveAssessments.Dock")));
			this.chkExcludeMoveAssessments.Enabled = ((bool)(resources.GetObject("chkExcludeMoveAssessments.Enabled")));
			this.chkExcludeMoveAssessments.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("chkExcludeMoveAssessments.FlatStyle")));
			this.chkExcludeMoveAssessments.Font = ((System.Drawing.Font)(resources.GetObject("chkExcludeMoveAssessments.Font")));
			this.chkExcludeMoveAssessments.Image = ((System.Drawing.Image)(resources.GetObject("chkExcludeMoveAssessments.Image")));
			this.chkExcludeMoveAssessments.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkExcludeMoveAssessments.ImageAlign")));
			this.chkExcludeMoveAssessments.ImageIndex = ((int)(resources.GetObject("chkExcludeMoveAssessments.ImageIndex")));
			this.chkExcludeMoveAssessments.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("chkExcludeMoveAssessments.ImeMode")));
			this.chkExcludeMoveAssessments.Location = ((System.Drawing.Point)(resources.GetObject("chkExcludeMoveAssessments.Location")));
			this.chkExcludeMoveAssessments.Name = "chkExcludeMoveAssessments";
			this.chkExcludeMoveAssessments.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("chkExcludeMoveAssessments.RightToLeft")));
			this.chkExcludeMoveAssessments.Size = ((System.Drawing.Size)(resources.GetObject("chkExcludeMoveAssessments.Size")));
			this.chkExcludeMoveAssessments.TabIndex = ((int)(resources.GetObject("chkExcludeMoveAssessments.TabIndex")));
			this.chkExcludeMoveAssessments.Text = resources.GetString("chkExcludeMoveAssessments.Text");
			this.chkExcludeMoveAssessments.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkExcludeMoveAssessments.TextAlign")));
			this.chkExcludeMoveAssessments.Visible = ((bool)(resources.GetObject("chkExcludeMoveAssessments.Visible")));
			// 
			// btnOK
			// 
			this.btnOK.AccessibleDescription = resources.GetString("btnOK.AccessibleDescription");
			this.btnOK.AccessibleName = resources.GetString("btnOK.AccessibleName");
			this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnOK.Anchor")));
			this.btnOK.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
			this.btnOK.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnOK.BackgroundImage")));
			this.btnOK.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnOK.Dock")));
			this.btnOK.Enabled = ((bool)(resources.GetObject("btnOK.Enabled")));
			this.btnOK.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnOK.FlatStyle")));
			this.btnOK.Font = ((System.Drawing.Font)(resources.GetObject("btnOK.Font")));
			this.btnOK.Image = ((System.Drawing.Image)(resources.GetObject("btnOK.Image")));
			this.btnOK.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnOK.ImageAlign")));
			this.btnOK.ImageIndex = ((int)(resources.GetObject("btnOK.ImageIndex")));
			this.btnOK.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnOK.ImeMode")));
			this.btnOK.Location = ((System.Drawing.Point)(resources.GetObject("btnOK.Location")));
			this.btnOK.Name = "btnOK";
			this.btnOK.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnOK.RightToLeft")));
			this.btnOK.Size = ((System.Drawing.Size)(resources.GetObject("btnOK.Size")));
			this.btnOK.TabIndex = ((int)(resources.GetObject("btnOK.TabIndex")));
			this.btnOK.Text = resources.GetString("btnOK.Text");
			this.btnOK.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnOK.TextAlign")));
			this.btnOK.Visible = ((bool)(resources.GetObject("btnOK.Visible")));
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnAbort
			// 
			this.btnAbort.AccessibleDescription = resources.GetString("btnAbort.AccessibleDescription");
			this.btnAbort.AccessibleName = resources.GetString("btnAbort.AccessibleName");
			this.btnAbort.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnAbort.Anchor")));
			this.btnAbort.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
			this.btnAbort.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnAbort.BackgroundImage")));
			this.btnAbort.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnAbort.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnAbort.Dock")));
			this.btnAbort.Enabled = ((bool)(resources.GetObject("btnAbort.Enabled")));
			this.btnAbort.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnAbort.FlatStyle")));
			this.btnAbort.Font = ((System.Drawing.Font)(resources.GetObject("btnAbort.Font")));
			this.btnAbort.Image = ((System.Drawing.Image)(resources.GetObject("btnAbort.Image")));
			this.btnAbort.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnAbort.ImageAlign")));
			this.btnAbort.ImageIndex = ((int)(resources.GetObject("btnAbort.ImageIndex")));
			this.btnAbort.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnAbort.ImeMode")));
			this.btnAbort.Location = ((System.Drawing.Point)(resources.GetObject("btnAbort.Location")));
			this.btnAbort.Name = "btnAbort";
			this.btnAbort.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnAbort.RightToLeft")));
			this.btnAbort.Size = ((System.Drawing.Size)(resources.GetObject("btnAbort.Size")));
			this.btnAbort.TabIndex = ((int)(resources.GetObject("btnAbort.TabIndex")));
			this.btnAbort.Text = resources.GetString("btnAbort.Text");
			this.btnAbort.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnAbort.TextAlign")));
			this.btnAbort.Visible = ((bool)(resources.GetObject("btnAbort.Visible")));
			this.btnAbort.Click += new System.EventHandler(this.btnAbort_Click);
			// 
			// chkExcludeMoveComments
			// 
			this.chkExcludeMoveComments.AccessibleDescription = resources.GetString("chkExcludeMoveComments.AccessibleDescription");
			this.chkExcludeMoveComments.AccessibleName = resources.GetString("chkExcludeMoveComments.AccessibleName");
			this.chkExcludeMoveComments.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("chkExcludeMoveComments.Anchor")));
			this.chkExcludeMoveComments.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("chkExcludeMoveComments.Appearance")));
			this.chkExcludeMoveComments.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkExcludeMoveComments.BackgroundImage")));
			this.chkExcludeMoveComments.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkExcludeMoveComments.CheckAlign")));
			this.chkExcludeMoveComments.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("chkExcludeMoveComments.Dock")));
			this.chkExcludeMoveComments.Enabled = ((bool)(resources.GetObject("chkExcludeMoveComments.Enabled")));
			this.chkExcludeMoveComments.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("chkExcludeMoveComments.FlatStyle")));
			this.chkExcludeMoveComments.Font = ((System.Drawing.Font)(resources.GetObject("chkExcludeMoveComments.Font")));
			this.chkExcludeMoveComments.Image = ((System.Drawing.Image)(resources.GetObject("chkExcludeMoveComments.Image")));
			this.chkExcludeMoveComments.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkExcludeMoveComments.ImageAlign")));
			this.chkExcludeMoveComments.ImageIndex = ((int)(resources.GetObject("chkExcludeMoveComments.ImageIndex")));
			this.chkExcludeMoveComments.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("chkExcludeMoveComments.ImeMode")));
			this.chkExcludeMoveComments.Location = ((System.Drawing.Point)(resources.GetObject("chkExcludeMoveComments.Location")));
			this.chkExcludeMoveComments.Name = "chkExcludeMoveComments";
			this.chkExcludeMoveComments.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("chkExcludeMoveComments.RightToLeft")));
			this.chkExcludeMoveComments.Size = ((System.Drawing.Size)(resources.GetObject("chkExcludeMoveComments.Size")));
			this.chkExcludeMoveComments.TabIndex = ((int)(resources.GetObject("chkExcludeMoveComments.TabIndex")));
			this.chkExcludeMoveComments.Text = resources.GetString("chkExcludeMoveComments.Text");
			this.chkExcludeMoveComments.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkExcludeMoveComments.TextAlign")));
			this.chkExcludeMoveComments.Visible = ((bool)(resources.GetObject("chkExcludeMoveComments.Visible")));
			// 
			// chkImportAll
			// 
			this.chkImportAll.AccessibleDescription = resources.GetString("chkImportAll.AccessibleDescription");
			this.chkImportAll.AccessibleName = resources.GetString("chkImportAll.AccessibleName");
			this.chkImportAll.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("chkImportAll.Anchor")));
			this.chkImportAll.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("chkImportAll.Appearance")));
			this.chkImportAll.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkImportAll.BackgroundImage")));
			this.chkImportAll.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkImportAll.CheckAlign")));
			this.chkImportAll.Checked = true;
			this.chkImportAll.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkImportAll.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("chkImportAll.Dock")));
			this.chkImportAll.Enabled = ((bool)(resources.GetObject("chkImportAll.Enabled")));
			this.chkImportAll.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("chkImportAll.FlatStyle")));
			this.chkImportAll.Font = ((System.Drawing.Font)(resources.GetObject("chkImportAll.Font")));
			this.chkImportAll.Image = ((System.Drawing.Image)(resources.GetObject("chkImportAll.Image")));
			this.chkImportAll.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkImportAll.ImageAlign")));
			this.chkImportAll.ImageIndex = ((int)(resources.GetObject("chkImportAll.ImageIndex")));
			this.chkImportAll.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("chkImportAll.ImeMode")));
			this.chkImportAll.Location = ((System.Drawing.Point)(resources.GetObject("chkImportAll.Location")));
			this.chkImportAll.Name = "chkImportAll";
			this.chkImportAll.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("chkImportAll.RightToLeft")));
			this.chkImportAll.Size = ((System.Drawing.Size)(resources.GetObject("chkImportAll.Size")));
			this.chkImportAll.TabIndex = ((int)(resources.GetObject("chkImportAll.TabIndex")));
			this.chkImportAll.Text = resources.GetString("chkImportAll.Text");
			this.chkImportAll.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkImportAll.TextAlign")));
			this.chkImportAll.Visible = ((bool)(resources.GetObject("chkImportAll.Visible")));
			this.chkImportAll.CheckedChanged += new System.EventHandler(this.chkImportAll_CheckedChanged);
			// 
			// label7
			// 
			this.label7.AccessibleDescription = resources.GetString("label7.AccessibleDescription");
			this.label7.AccessibleName = resources.GetString("label7.AccessibleName");
			this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label7.Anchor")));
			this.label7.AutoSize = ((bool)(resources.GetObject("label7.AutoSize")));
			this.label7.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label7.Dock")));
			this.label7.Enabled = ((bool)(resources.GetObject("label7.Enabled")));
			this.label7.Font = ((System.Drawing.Font)(resources.GetObject("label7.Font")));
			this.label7.Image = ((System.Drawing.Image)(resources.GetObject("label7.Image")));
			this.label7.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label7.ImageAlign")));
			this.label7.ImageIndex = ((int)(resources.GetObject("label7.ImageIndex")));
			this.label7.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label7.ImeMode")));
			this.label7.Location = ((System.Drawing.Point)(resources.GetObject("label7.Location")));
			this.label7.Name = "label7";
			this.label7.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label7.RightToLeft")));
			this.label7.Size = ((System.Drawing.Size)(resources.GetObject("label7.Size")));
			this.label7.TabIndex = ((int)(resources.GetObject("label7.TabIndex")));
			this.label7.Text = resources.GetString("label7.Text");
			this.label7.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label7.TextAlign")));
			this.label7.Visible = ((bool)(resources.GetObject("label7.Visible")));
			// 
			// numExportMoveNumber
			// 
			this.numExportMoveNumber.AccessibleDescription = resources.GetString("numExportMoveNumber.AccessibleDescription");
			this.numExportMoveNumber.AccessibleName = resources.GetString("numExportMoveNumber.AccessibleName");
			this.numExportMoveNumber.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("numExportMoveNumber.Anchor")));
			this.numExportMoveNumber.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("numExportMoveNumber.Dock")));
			this.numExportMoveNumber.Enabled = ((bool)(resources.GetObject("numExportMoveNumber.Enabled")));
			this.numExportMoveNumber.Font = ((System.Drawing.Font)(resources.GetObject("numExportMoveNumber.Font")));
			this.numExportMoveNumber.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("numExportMoveNumber.ImeMode")));
			this.numExportMoveNumber.Location = ((System.Drawing.Point)(resources.GetObject("numExportMoveNumber.Location")));
			this.numExportMoveNumber.Minimum = new System.Decimal(new int[] {
																				1,
																				0,
																				0,
																				0});
			this.numExportMoveNumber.Name = "numExportMoveNumber";
			this.numExportMoveNumber.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("numExportMoveNumber.RightToLeft")));
			this.numExportMoveNumber.Size = ((System.Drawing.Size)(resources.GetObject("numExportMoveNumber.Size")));
			this.numExportMoveNumber.TabIndex = ((int)(resources.GetObject("numExportMoveNumber.TabIndex")));
			this.numExportMoveNumber.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("numExportMoveNumber.TextAlign")));
			this.numExportMoveNumber.ThousandsSeparator = ((bool)(resources.GetObject("numExportMoveNumber.ThousandsSeparator")));
			this.numExportMoveNumber.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("numExportMoveNumber.UpDownAlign")));
			this.numExportMoveNumber.Value = new System.Decimal(new int[] {
																			  40,
																			  0,
																			  0,
																			  0});
			this.numExportMoveNumber.Visible = ((bool)(resources.GetObject("numExportMoveNumber.Visible")));
			// 
			// chkExcludePositionComments
			// 
			this.chkExcludePositionComments.AccessibleDescription = resources.GetString("chkExcludePositionComments.AccessibleDescription");
			this.chkExcludePositionComments.AccessibleName = resources.GetString("chkExcludePositionComments.AccessibleName");
			this.chkExcludePositionComments.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("chkExcludePositionComments.Anchor")));
			this.chkExcludePositionComments.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("chkExcludePositionComments.Appearance")));
			this.chkExcludePositionComments.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkExcludePositionComments.BackgroundImage")));
			this.chkExcludePositionComments.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkExcludePositionComments.CheckAlign")));
			this.chkExcludePositionComments.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("chkExcludePositionComments.Dock")));
			this.chkExcludePositionComments.Enabled = ((bool)(resources.GetObject("chkExcludePositionComments.Enabled")));
			this.chkExcludePositionComments.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("chkExcludePositionComments.FlatStyle")));
			this.chkExcludePositionComments.Font = ((System.Drawing.Font)(resources.GetObject("chkExcludePositionComments.Font")));
			this.chkExcludePositionComments.Image = ((System.Drawing.Image)(resources.GetObject("chkExcludePositionComments.Image")));
			this.chkExcludePositionComments.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkExcludePositionComments.ImageAlign")));
			this.chkExcludePositionComments.ImageIndex = ((int)(resources.GetObject("chkExcludePositionComments.ImageIndex")));
			this.chkExcludePositionComments.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("chkExcludePositionComments.ImeMode")));
			this.chkExcludePositionComments.Location = ((System.Drawing.Point)(resources.GetObject("chkExcludePositionComments.Location")));
			this.chkExcludePositionComments.Name = "chkExcludePositionComments";
			this.chkExcludePositionComments.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("chkExcludePositionComments.RightToLeft")));
			this.chkExcludePositionComments.Size = ((System.Drawing.Size)(resources.GetObject("chkExcludePositionComments.Size")));
			this.chkExcludePositionComments.TabIndex = ((int)(resources.GetObject("chkExcludePositionComments.TabIndex")));
			this.chkExcludePositionComments.Text = resources.GetString("chkExcludePositionComments.Text");
			this.chkExcludePositionComments.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkExcludePositionComments.TextAlign")));
			this.chkExcludePositionComments.Visible = ((bool)(resources.GetObject("chkExcludePositionComments.Visible")));
			// 
			// chkExcludePositionAssessments
			// 
			this.chkExcludePositionAssessments.AccessibleDescription = resources.GetString("chkExcludePositionAssessments.AccessibleDescription");
			this.chkExcludePositionAssessments.AccessibleName = resources.GetString("chkExcludePositionAssessments.AccessibleName");
			this.chkExcludePositionAssessments.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("chkExcludePositionAssessments.Anchor")));
			this.chkExcludePositionAssessments.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("chkExcludePositionAssessments.Appearance")));
			this.chkExcludePositionAssessments.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkExcludePositionAssessments.BackgroundImage")));
			this.chkExcludePositionAssessments.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkExcludePositionAssessments.CheckAlign")));
			this.chkExcludePositionAssessments.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("chkExcludePositionAssessments.Dock")));
			this.chkExcludePositionAssessments.Enabled = ((bool)(resources.GetObject("chkExcludePositionAssessments.Enabled")));
			this.chkExcludePositionAssessments.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("chkExcludePositionAssessments.FlatStyle")));
			this.chkExcludePositionAssessments.Font = ((System.Drawing.Font)(resources.GetObject("chkExcludePositionAssessments.Font")));
			this.chkExcludePositionAssessments.Image = ((System.Drawing.Image)(resources.GetObject("chkExcludePositionAssessments.Image")));
			this.chkExcludePositionAssessments.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkExcludePositionAssessments.ImageAlign")));
			this.chkExcludePositionAssessments.ImageIndex = ((int)(resources.GetObject("chkExcludePositionAssessments.ImageIndex")));
			this.chkExcludePositionAssessments.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("chkExcludePositionAssessments.ImeMode")));
			this.chkExcludePositionAssessments.Location = ((System.Drawing.Point)(resources.GetObject("chkExcludePositionAssessments.Location")));
			this.chkExcludePositionAssessments.Name = "chkExcludePositionAssessments";
			this.chkExcludePositionAssessments.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("chkExcludePositionAssessments.RightToLeft")));
			this.chkExcludePositionAssessments.Size = ((System.Drawing.Size)(resources.GetObject("chkExcludePositionAssessments.Size")));
			this.chkExcludePositionAssessments.TabIndex = ((int)(resources.GetObject("chkExcludePositionAssessments.TabIndex")));
			this.chkExcludePositionAssessments.Text = resources.GetString("chkExcludePositionAssessments.Text");
			this.chkExcludePositionAssessments.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkExcludePositionAssessments.TextAlign")));
			this.chkExcludePositionAssessments.Visible = ((bool)(resources.GetObject("chkExcludePositionAssessments.Visible")));
			// 
			// optExportAsOneGame
			// 
			this.optExportAsOneGame.AccessibleDescription = resources.GetString("optExportAsOneGame.AccessibleDescription");
			this.optExportAsOneGame.AccessibleName = resources.GetString("optExportAsOneGame.AccessibleName");
			this.optExportAsOneGame.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("optExportAsOneGame.Anchor")));
			this.optExportAsOneGame.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("optExportAsOneGame.Appearance")));
			this.optExportAsOneGame.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("optExportAsOneGame.BackgroundImage")));
			this.optExportAsOneGame.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("optExportAsOneGame.CheckAlign")));
			this.optExportAsOneGame.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("optExportAsOneGame.Dock")));
			this.optExportAsOneGame.Enabled = ((bool)(resources.GetObject("optExportAsOneGame.Enabled")));
			this.optExportAsOneGame.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("optExportAsOneGame.FlatStyle")));
			this.optExportAsOneGame.Font = ((System.Drawing.Font)(resources.GetObject("optExportAsOneGame.Font")));
			this.optExportAsOneGame.Image = ((System.Drawing.Image)(resources.GetObject("optExportAsOneGame.Image")));
			this.optExportAsOneGame.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("optExportAsOneGame.ImageAlign")));
			this.optExportAsOneGame.ImageIndex = ((int)(resources.GetObject("optExportAsOneGame.ImageIndex")));
			this.optExportAsOneGame.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("optExportAsOneGame.ImeMode")));
			this.optExportAsOneGame.Location = ((System.Drawing.Point)(resources.GetObject("optExportAsOneGame.Location")));
			this.optExportAsOneGame.Name = "optExportAsOneGame";
			this.optExportAsOneGame.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("optExportAsOneGame.RightToLeft")));
			this.optExportAsOneGame.Size = ((System.Drawing.Size)(resources.GetObject("optExportAsOneGame.Size")));
			this.optExportAsOneGame.TabIndex = ((int)(resources.GetObject("optExportAsOneGame.TabIndex")));
			this.optExportAsOneGame.Text = resources.GetString("optExportAsOneGame.Text");
			this.optExportAsOneGame.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("optExportAsOneGame.TextAlign")));
			this.optExportAsOneGame.Visible = ((bool)(resources.GetObject("optExportAsOneGame.Visible")));
			// 
			// optExportAsManyGames
			// 
			this.optExportAsManyGames.AccessibleDescription = resources.GetString("optExportAsManyGames.AccessibleDescription");
			this.optExportAsManyGames.AccessibleName = resources.GetString("optExportAsManyGames.AccessibleName");
			this.optExportAsManyGames.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("optExportAsManyGames.Anchor")));
			this.optExportAsManyGames.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("optExportAsManyGames.Appearance")));
			this.optExportAsManyGames.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("optExportAsManyGames.BackgroundImage")));
			this.optExportAsManyGames.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("optExportAsManyGames.CheckAlign")));
			this.optExportAsManyGames.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("optExportAsManyGames.Dock")));
			this.optExportAsManyGames.Enabled = ((bool)(resources.GetObject("optExportAsManyGames.Enabled")));
			this.optExportAsManyGames.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("optExportAsManyGames.FlatStyle")));
			this.optExportAsManyGames.Font = ((System.Drawing.Font)(resources.GetObject("optExportAsManyGames.Font")));
			this.optExportAsManyGames.Image = ((System.Drawing.Image)(resources.GetObject("optExportAsManyGames.Image")));
			this.optExportAsManyGames.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("optExportAsManyGames.ImageAlign")));
			this.optExportAsManyGames.ImageIndex = ((int)(resources.GetObject("optExportAsManyGames.ImageIndex")));
			this.optExportAsManyGames.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("optExportAsManyGames.ImeMode")));
			this.optExportAsManyGames.Location = ((System.Drawing.Point)(resources.GetObject("optExportAsManyGames.Location")));
			this.optExportAsManyGames.Name = "optExportAsManyGames";
			this.optExportAsManyGames.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("optExportAsManyGames.RightToLeft")));
			this.optExportAsManyGames.Size = ((System.Drawing.Size)(resources.GetObject("optExportAsManyGames.Size")));
			this.optExportAsManyGames.TabIndex = ((int)(resources.GetObject("optExportAsManyGames.TabIndex")));
			this.optExportAsManyGames.Text = resources.GetString("optExportAsManyGames.Text");
			this.optExportAsManyGames.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("optExportAsManyGames.TextAlign")));
			this.optExportAsManyGames.Visible = ((bool)(resources.GetObject("optExportAsManyGames.Visible")));
			// 
			// groupBox1
			// 
			this.groupBox1.AccessibleDescription = resources.GetString("groupBox1.AccessibleDescription");
			this.groupBox1.AccessibleName = resources.GetString("groupBox1.AccessibleName");
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("groupBox1.Anchor")));
			this.groupBox1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("groupBox1.BackgroundImage")));
			this.groupBox1.Controls.Add(this.optExportAsOneGame);
			this.groupBox1.Controls.Add(this.optExportAsManyGames);
			this.groupBox1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("groupBox1.Dock")));
			this.groupBox1.Enabled = ((bool)(resources.GetObject("groupBox1.Enabled")));
			this.groupBox1.Font = ((System.Drawing.Font)(resources.GetObject("groupBox1.Font")));
			this.groupBox1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("groupBox1.ImeMode")));
			this.groupBox1.Location = ((System.Drawing.Point)(resources.GetObject("groupBox1.Location")));
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("groupBox1.RightToLeft")));
			this.groupBox1.Size = ((System.Drawing.Size)(resources.GetObject("groupBox1.Size")));
			this.groupBox1.TabIndex = ((int)(resources.GetObject("groupBox1.TabIndex")));
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = resources.GetString("groupBox1.Text");
			this.groupBox1.Visible = ((bool)(resources.GetObject("groupBox1.Visible")));
			// 
			// ExportOptions
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.chkExcludePositionAssessments);
			this.Controls.Add(this.chkExcludePositionComments);
			this.Controls.Add(this.chkExcludeMoveAssessments);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnAbort);
			this.Controls.Add(this.chkExcludeMoveComments);
			this.Controls.Add(this.chkImportAll);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.numExportMoveNumber);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "ExportOptions";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			((System.ComponentModel.ISupportInitialize)(this.numExportMoveNumber)).EndInit();
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#endregion

		#region Event Handling

		private void chkImportAll_CheckedChanged(object sender, System.EventArgs e)
		{
			// Keeps the spinner disabled while the all-moves box is checked.
			numExportMoveNumber.Enabled = !chkImportAll.Checked;
		}
		private void btnOK_Click(object sender, System.EventArgs e)
		{
			// Clears the abort flag before closing so the caller reads the chosen settings.
			_bAbort = false;
			this.Close();		
		}
		private void btnAbort_Click(object sender, System.EventArgs e)
		{
			_bAbort = true;
			this.Close();	
		}
	
		#endregion
	}
}
