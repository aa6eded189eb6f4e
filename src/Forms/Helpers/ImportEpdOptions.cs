/*
 * Edits the import settings held on an Ini object through a dialog. SetOptions copies those
 * settings into check boxes and two radio groups, and GetOptions writes the control states back
 * onto the same object. InitializeComponent loads every control's layout and text from the form's
 * resources. btnOK and btnAbort set DialogResult to OK and Cancel, so either one closes the dialog
 * when it is shown modally.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using ChessPositionTrainer.Utilities;

namespace ChessPositionTrainer.Forms.Helpers
{
	public class ImportEpdOptions : Form
	{
		private Button btnOK;
		private Button btnAbort;
		private GroupBox groupBox1;
		private CheckBox chkAddNewPositions;
		private CheckBox chkUpdateNotatorAssessment;
		private RadioButton optImportMovesNone;
		private RadioButton optImportMovesFirstOne;
		private RadioButton optImportMovesAll;
		private CheckBox chkUpdateComputerEvaluation;
		private GroupBox groupBox2;
		private Label label1;
		private RadioButton optImportPointOfViewWhite;
		private RadioButton optImportPointOfViewSideToMove;
		private RadioButton optImportMovesBestMove;
		/// <summary> 
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public ImportEpdOptions()
		{
			//
			// Erforderlich für die Unterstützung des Windows Form-Designers
			//
			InitializeComponent();
		}

		/// <summary> 
		/// Die verwendeten Ressourcen bereinigen.
		/// </summary>
		override protected void Dispose( bool disposing )
		{
			// The component container is released only on an explicit dispose, not on the
			// finalizer path.
			if ( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Vom Windows Form-Designer generierter Code
		/// <summary> 
		/// Erforderliche Methode für die Designerunterstützung. Der Inhalt der Methode darf
		/// nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ImportEpdOptions));
			this.btnOK = new System.Windows.Forms.Button();
			this.btnAbort = new System.Windows.Forms.Button();
			this.chkAddNewPositions = new System.Windows.Forms.CheckBox();
			this.chkUpdateNotatorAssessment = new System.Windows.Forms.CheckBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.optImportMovesBestMove = new System.Windows.Forms.RadioButton();
			this.optImportMovesAll = new System.Windows.Forms.RadioButton();
			this.optImportMovesFirstOne = new System.Windows.Forms.RadioButton();
			this.optImportMovesNone = new System.Windows.Forms.RadioButton();
			this.chkUpdateComputerEvaluation = new System.Windows.Forms.CheckBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.optImportPointOfViewSideToMove = new System.Windows.Forms.RadioButton();
			this.optImportPointOfViewWhite = new System.Windows.Forms.RadioButton();
			this.label1 = new System.Windows.Forms.Label();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnOK
			// 
			this.btnOK.AccessibleDescription = resources.GetString("btnOK.AccessibleDescription");
			this.btnOK.AccessibleName = resources.GetString("btnOK.AccessibleName");
			this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnOK.Anchor")));
			this.btnOK.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
			this.btnOK.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnOK.BackgroundImage")));
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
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
			// 
			// chkAddNewPositions
			// 
			this.chkAddNewPositions.AccessibleDescription = resources.GetString("chkAddNewPositions.AccessibleDescription");
			this.chkAddNewPositions.AccessibleName = resources.GetString("chkAddNewPositions.AccessibleName");
			this.chkAddNewPositions.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("chkAddNewPositions.Anchor")));
			this.chkAddNewPositions.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("chkAddNewPositions.Appearance")));
			this.chkAddNewPositions.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkAddNewPositions.BackgroundImage")));
			this.chkAddNewPositions.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkAddNewPositions.CheckAlign")));
			this.chkAddNewPositions.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("chkAddNewPositions.Dock")));
			this.chkAddNewPositions.Enabled = ((bool)(resources.GetObject("chkAddNewPositions.Enabled")));
			this.chkAddNewPositions.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("chkAddNewPositions.FlatStyle")));
			this.chkAddNewPositions.Font = ((System.Drawing.Font)(resources.GetObject("chkAddNewPositions.Font")));
			this.chkAddNewPositions.Image = ((System.Drawing.Image)(resources.GetObject("chkAddNewPositions.Image")));
			this.chkAddNewPositions.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkAddNewPositions.ImageAlign")));
			this.chkAddNewPositions.ImageIndex = ((int)(resources.GetObject("chkAddNewPositions.ImageIndex")));
			this.chkAddNewPositions.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("chkAddNewPositions.ImeMode")));
			this.chkAddNewPositions.Location = ((System.Drawing.Point)(resources.GetObject("chkAddNewPositions.Location")));
			this.chkAddNewPositions.Name = "chkAddNewPositions";
			this.chkAddNewPositions.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("chkAddNewPositions.RightToLeft")));
			this.chkAddNewPositions.Size = ((System.Drawing.Size)(resources.GetObject("chkAddNewPositions.Size")));
			this.chkAddNewPositions.TabIndex = ((int)(resources.GetObject("chkAddNewPositions.TabIndex")));
			this.chkAddNewPositions.Text = resources.GetString("chkAddNewPositions.Text");
			this.chkAddNewPositions.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkAddNewPositions.TextAlign")));
			this.chkAddNewPositions.Visible = ((bool)(resources.GetObject("chkAddNewPositions.Visible")));
			// 
			// chkUpdateNotatorAssessment
			// 
			this.chkUpdateNotatorAssessment.AccessibleDescription = resources.GetString("chkUpdateNotatorAssessment.AccessibleDescription");
			this.chkUpdateNotatorAssessment.AccessibleName = resources.GetString("chkUpdateNotatorAssessment.AccessibleName");
			this.chkUpdateNotatorAssessment.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("chkUpdateNotatorAssessment.Anchor")));
			this.chkUpdateNotatorAssessment.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("chkUpdateNotatorAssessment.Appearance")));
			this.chkUpdateNotatorAssessment.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkUpdateNotatorAssessment.BackgroundImage")));
			this.chkUpdateNotatorAssessment.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkUpdateNotatorAssessment.CheckAlign")));
			this.chkUpdateNotatorAssessment.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("chkUpdateNotatorAssessment.Dock")));
			this.chkUpdateNotatorAssessment.Enabled = ((bool)(resources.GetObject("chkUpdateNotatorAssessment.Enabled")));
			this.chkUpdateNotatorAssessment.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("chkUpdateNotatorAssessment.FlatStyle")));
			this.chkUpdateNotatorAssessment.Font = ((System.Drawing.Font)(resources.GetObject("chkUpdateNotatorAssessment.Font")));
			this.chkUpdateNotatorAssessment.Image = ((System.Drawing.Image)(resources.GetObject("chkUpdateNotatorAssessment.Image")));
			this.chkUpdateNotatorAssessment.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkUpdateNotatorAssessment.ImageAlign")));
			this.chkUpdateNotatorAssessment.ImageIndex = ((int)(resources.GetObject("chkUpdateNotatorAssessment.ImageIndex")));
			this.chkUpdateNotatorAssessment.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("chkUpdateNotatorAssessment.ImeMode")));
			this.chkUpdateNotatorAssessment.Location = ((System.Drawing.Point)(resources.GetObject("chkUpdateNotatorAssessment.Location")));
			this.chkUpdateNotatorAssessment.Name = "chkUpdateNotatorAssessment";
			this.chkUpdateNotatorAssessment.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("chkUpdateNotatorAssessment.RightToLeft")));
			this.chkUpdateNotatorAssessment.Size = ((System.Drawing.Size)(resources.GetObject("chkUpdateNotatorAssessment.Size")));
			this.chkUpdateNotatorAssessment.TabIndex = ((int)(resources.GetObject("chkUpdateNotatorAssessment.TabIndex")));
			this.chkUpdateNotatorAssessment.Text = resources.GetString("chkUpdateNotatorAssessment.Text");
			this.chkUpdateNotatorAssessment.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkUpdateNotatorAssessment.TextAlign")));
			this.chkUpdateNotatorAssessment.Visible = ((bool)(resources.GetObject("chkUpdateNotatorAssessment.Visible")));
			// 
			// groupBox1
			// 
			this.groupBox1.AccessibleDescription = resources.GetString("groupBox1.AccessibleDescription");
			this.groupBox1.AccessibleName = resources.GetString("groupBox1.AccessibleName");
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("groupBox1.Anchor")));
			this.groupBox1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("groupBox1.BackgroundImage")));
			this.groupBox1.Controls.Add(this.optImportMovesBestMove);
			this.groupBox1.Controls.Add(this.optImportMovesAll);
			this.groupBox1.Controls.Add(this.optImportMovesFirstOne);
			this.groupBox1.Controls.Add(this.optImportMovesNone);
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
			// optImportMovesBestMove
			// 
			this.optImportMovesBestMove.AccessibleDescription = resources.GetString("optImportMovesBestMove.AccessibleDescription");
			this.optImportMovesBestMove.AccessibleName = resources.GetString("optImportMovesBestMove.AccessibleName");
			this.optImportMovesBestMove.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("optImportMovesBestMove.Anchor")));
			this.optImportMovesBestMove.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("optImportMovesBestMove.Appearance")));
			this.optImportMovesBestMove.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("optImportMovesBestMove.BackgroundImage")));
			this.optImportMovesBestMove.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("optImportMovesBestMove.CheckAlign")));
			this.optImportMovesBestMove.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("optImportMovesBestMove.Dock")));
			this.optImportMovesBestMove.Enabled = ((bool)(resources.GetObject("optImportMovesBestMove.Enabled")));
			this.optImportMovesBestMove.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("optImportMovesBestMove.FlatStyle")));
			this.optImportMovesBestMove.Font = ((System.Drawing.Font)(resources.GetObject("optImportMovesBestMove.Font")));
			this.optImportMovesBestMove.Image = ((System.Drawing.Image)(resources.GetObject("optImportMovesBestMove.Image")));
			this.optImportMovesBestMove.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("optImportMovesBestMove.ImageAlign")));
			this.optImportMovesBestMove.ImageIndex = ((int)(resources.GetObject("optImportMovesBestMove.ImageIndex")));
			this.optImportMovesBestMove.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("optImportMovesBestMove.ImeMode")));
			this.optImportMovesBestMove.Location = ((System.Drawing.Point)(resources.GetObject("optImportMovesBestMove.Location")));
			this.optImportMovesBestMove.Name = "optImportMovesBestMove";
			this.optImportMovesBestMove.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("optImportMovesBestMove.RightToLeft")));
			this.optImportMovesBestMove.Size = ((System.Drawing.Size)(resources.GetObject("optImportMovesBestMove.Size")));
			this.optImportMovesBestMove.TabIndex = ((int)(resources.GetObject("optImportMovesBestMove.TabIndex")));
			this.optImportMovesBestMove.Text = resources.GetString("optImportMovesBestMove.Text");
			this.optImportMovesBestMove.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("optImportMovesBestMove.TextAlign")));
			this.optImportMovesBestMove.Visible = ((bool)(resources.GetObject("optImportMovesBestMove.Visible")));
			// 
			// optImportMovesAll
			// 
			this.optImportMovesAll.AccessibleDescription = resources.GetString("optImportMovesAll.AccessibleDescription");
			this.optImportMovesAll.AccessibleName = resources.GetString("optImportMovesAll.AccessibleName");
			this.optImportMovesAll.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("optImportMovesAll.Anchor")));
			this.optImportMovesAll.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("optImportMovesAll.Appearance")));
			this.optImportMovesAll.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("optImportMovesAll.BackgroundImage")));
			this.optImportMovesAll.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("optImportMovesAll.CheckAlign")));
			this.optImportMovesAll.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("optImportMovesAll.Dock")));
			this.optImportMovesAll.Enabled = ((bool)(resources.GetObject("optImportMovesAll.Enabled")));
			this.optImportMovesAll.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("optImportMovesAll.FlatStyle")));
			this.optImportMovesAll.Font = ((System.Drawing.Font)(resources.GetObject("optImportMovesAll.Font")));
			this.optImportMovesAll.Image = ((System.Drawing.Image)(resources.GetObject("optImportMovesAll.Image")));
			this.optImportMovesAll.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("optImportMovesAll.ImageAlign")));
			this.optImportMovesAll.ImageIndex = ((int)(resources.GetObject("optImportMovesAll.ImageIndex")));
			this.optImportMovesAll.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("optImportMovesAll.ImeMode")));
			this.optImportMovesAll.Location = ((System.Drawing.Point)(resources.GetObject("optImportMovesAll.Location")));
			this.optImportMovesAll.Name = "optImportMovesAll";
			this.optImportMovesAll.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("optImportMovesAll.RightToLeft")));
			this.optImportMovesAll.Size = ((System.Drawing.Size)(resources.GetObject("optImportMovesAll.Size")));
			this.optImportMovesAll.TabIndex = ((int)(resources.GetObject("optImportMovesAll.TabIndex")));
			this.optImportMovesAll.Text = resources.GetString("optImportMovesAll.Text");
			this.optImportMovesAll.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("optImportMovesAll.TextAlign")));
			this.optImportMovesAll.Visible = ((bool)(resources.GetObject("optImportMovesAll.Visible")));
			// 
			// optImportMovesFirstOne
			// 
			this.optImportMovesFirstOne.AccessibleDescription = resources.GetString("optImportMovesFirstOne.AccessibleDescription");
			this.optImportMovesFirstOne.AccessibleName = resources.GetString("optImportMovesFirstOne.AccessibleName");
			this.optImportMovesFirstOne.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("optImportMovesFirstOne.Anchor")));
			this.optImportMovesFirstOne.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("optImportMovesFirstOne.Appearance")));
			this.optImportMovesFirstOne.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("optImportMovesFirstOne.BackgroundImage")));
			this.optImportMovesFirstOne.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("optImportMovesFirstOne.CheckAlign")));
			this.optImportMovesFirstOne.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("optImportMovesFirstOne.Dock")));
			this.optImportMovesFirstOne.Enabled = ((bool)(resources.GetObject("optImportMovesFirstOne.Enabled")));
			this.optImportMovesFirstOne.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("optImportMovesFirstOne.FlatStyle")));
			this.optImportMovesFirstOne.Font = ((System.Drawing.Font)(resources.GetObject("optImportMovesFirstOne.Font")));
			this.optImportMovesFirstOne.Image = ((System.Drawing.Image)(resources.GetObject("optImportMovesFirstOne.Image")));
			this.optImportMovesFirstOne.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("optImportMovesFirstOne.ImageAlign")));
			this.optImportMovesFirstOne.ImageIndex = ((int)(resources.GetObject("optImportMovesFirstOne.ImageIndex")));
			this.optImportMovesFirstOne.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("optImportMovesFirstOne.ImeMode")));
			this.optImportMovesFirstOne.Location = ((System.Drawing.Point)(resources.GetObject("optImportMovesFirstOne.Location")));
			this.optImportMovesFirstOne.Name = "optImportMovesFirstOne";
			this.optImportMovesFirstOne.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("optImportMovesFirstOne.RightToLeft")));
			this.optImportMovesFirstOne.Size = ((System.Drawing.Size)(resources.GetObject("optImportMovesFirstOne.Size")));
			this.optImportMovesFirstOne.TabIndex = ((int)(resources.GetObject("optImportMovesFirstOne.TabIndex")));
			this.optImportMovesFirstOne.Text = resources.GetString("optImportMovesFirstOne.Text");
			this.optImportMovesFirstOne.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("optImportMovesFirstOne.TextAlign")));
			this.optImportMovesFirstOne.Visible = ((bool)(resources.GetObject("optImportMovesFirstOne.Visible")));
			// 
			// optImportMovesNone
			// 
			this.optImportMovesNone.AccessibleDescription = resources.GetString("optImportMovesNone.AccessibleDescription");
			this.optImportMovesNone.AccessibleName = resources.GetString("optImportMovesNone.AccessibleName");
			this.optImportMovesNone.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("optImportMovesNone.Anchor")));
			this.optImportMovesNone.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("optImportMovesNone.Appearance")));
			this.optImportMovesNone.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("optImportMovesNone.BackgroundImage")));
			this.optImportMovesNone.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("optImportMovesNone.CheckAlign")));
			this.optImportMovesNone.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("optImportMovesNone.Dock")));
			this.optImportMovesNone.Enabled = ((bool)(resources.GetObject("optImportMovesNone.Enabled")));
			this.optImportMovesNone.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("optImportMovesNone.FlatStyle")));
			this.optImportMovesNone.Font = ((System.Drawing.Font)(resources.GetObject("optImportMovesNone.Font")));
			this.optImportMovesNone.Image = ((System.Drawing.Image)(resources.GetObject("optImportMovesNone.Image")));
			this.optImportMovesNone.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("optImportMovesNone.ImageAlign")));
			this.optImportMovesNone.ImageIndex = ((int)(resources.GetObject("optImportMovesNone.ImageIndex")));
			this.optImportMovesNone.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("optImportMovesNone.ImeMode")));
			this.optImportMovesNone.Location = ((System.Drawing.Point)(resources.GetObject("optImportMovesNone.Location")));
			this.optImportMovesNone.Name = "optImportMovesNone";
			this.optImportMovesNone.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("optImportMovesNone.RightToLeft")));
			this.optImportMovesNone.Size = ((System.Drawing.Size)(resources.GetObject("optImportMovesNone.Size")));
			this.optImportMovesNone.TabIndex = ((int)(resources.GetObject("optImportMovesNone.TabIndex")));
			this.optImportMovesNone.Text = resources.GetString("optImportMovesNone.Text");
			this.optImportMovesNone.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("optImportMovesNone.TextAlign")));
			this.optImportMovesNone.Visible = ((bool)(resources.GetObject("optImportMovesNone.Visible")));
			// 
			// chkUpdateComputerEvaluation
			// 
			this.chkUpdateComputerEvaluation.AccessibleDescription = resources.GetString("chkUpdateComputerEvaluation.AccessibleDescription");
			this.chkUpdateComputerEvaluation.AccessibleName = resources.GetString("chkUpdateComputerEvaluation.AccessibleName");
			this.chkUpdateComputerEvaluation.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("chkUpdateComputerEvaluation.Anchor")));
			this.chkUpdateComputerEvaluation.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("chkUpdateComputerEvaluation.Appearance")));
			this.chkUpdateComputerEvaluation.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkUpdateComputerEvaluation.BackgroundImage")));
			this.chkUpdateComputerEvaluation.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkUpdateComputerEvaluation.CheckAlign")));
			this.chkUpdateComputerEvaluation.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("chkUpdateComputerEvaluation.Dock")));
			this.chkUpdateComputerEvaluation.Enabled = ((bool)(resources.GetObject("chkUpdateComputerEvaluation.Enabled")));
			this.chkUpdateComputerEvaluation.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("chkUpdateComputerEvaluation.FlatStyle")));
			this.chkUpdateComputerEvaluation.Font = ((System.Drawing.Font)(resources.GetObject("chkUpdateComputerEvaluation.Font")));
			this.chkUpdateComputerEvaluation.Image = ((System.Drawing.Image)(resources.GetObject("chkUpdateComputerEvaluation.Image")));
			this.chkUpdateComputerEvaluation.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkUpdateComputerEvaluation.ImageAlign")));
			this.chkUpdateComputerEvaluation.ImageIndex = ((int)(resources.GetObject("chkUpdateComputerEvaluation.ImageIndex")));
			this.chkUpdateComputerEvaluation.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("chkUpdateComputerEvaluation.ImeMode")));
			this.chkUpdateComputerEvaluation.Location = ((System.Drawing.Point)(resources.GetObject("chkUpdateComputerEvaluation.Location")));
			this.chkUpdateComputerEvaluation.Name = "chkUpdateComputerEvaluation";
			this.chkUpdateComputerEvaluation.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("chkUpdateComputerEvaluation.RightToLeft")));
			this.chkUpdateComputerEvaluation.Size = ((System.Drawing.Size)(resources.GetObject("chkUpdateComputerEvaluation.Size")));
			this.chkUpdateComputerEvaluation.TabIndex = ((int)(resources.GetObject("chkUpdateComputerEvaluation.TabIndex")));
			this.chkUpdateComputerEvaluation.Text = resources.GetString("chkUpdateComputerEvaluation.Text");
			this.chkUpdateComputerEvaluation.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkUpdateComputerEvaluation.TextAlign")));
			this.chkUpdateComputerEvaluation.Visible = ((bool)(resources.GetObject("chkUpdateComputerEvaluation.Visible")));
			// 
			// groupBox2
			// 
			this.groupBox2.AccessibleDescription = resources.GetString("groupBox2.AccessibleDescription");
			this.groupBox2.AccessibleName = resources.GetString("groupBox2.AccessibleName");
			this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("groupBox2.Anchor")));
			this.groupBox2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("groupBox2.BackgroundImage")));
			this.groupBox2.Controls.Add(this.optImportPointOfViewSideToMove);
			this.groupBox2.Controls.Add(this.optImportPointOfViewWhite);
			this.groupBox2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("groupBox2.Dock")));
			this.groupBox2.Enabled = ((bool)(resources.GetObject("groupBox2.Enabled")));
			this.groupBox2.Font = ((System.Drawing.Font)(resources.GetObject("groupBox2.Font")));
			this.groupBox2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("groupBox2.ImeMode")));
			this.groupBox2.Location = ((System.Drawing.Point)(resources.GetObject("groupBox2.Location")));
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("groupBox2.RightToLeft")));
			this.groupBox2.Size = ((System.Drawing.Size)(resources.GetObject("groupBox2.Size")));
			this.groupBox2.TabIndex = ((int)(resources.GetObject("groupBox2.TabIndex")));
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = resources.GetString("groupBox2.Text");
			this.groupBox2.Visible = ((bool)(resources.GetObject("groupBox2.Visible")));
			// 
			// optImportPointOfViewSideToMove
			// 
			this.optImportPointOfViewSideToMove.AccessibleDescription = resources.GetString("optImportPointOfViewSideToMove.AccessibleDescription");
			this.optImportPointOfViewSideToMove.AccessibleName = resources.GetString("optImportPointOfViewSideToMove.AccessibleName");
			this.optImportPointOfViewSideToMove.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("optImportPointOfViewSideToMove.Anchor")));
			this.optImportPointOfViewSideToMove.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("optImportPointOfViewSideToMove.Appearance")));
			this.optImportPointOfViewSideToMove.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("optImportPointOfViewSideToMove.BackgroundImage")));
			this.optImportPointOfViewSideToMove.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("optImportPointOfViewSideToMove.CheckAlign")));
			this.optImportPointOfViewSideToMove.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("optImportPointOfViewSideToMove.Dock")));
			this.optImportPointOfViewSideToMove.Enabled = ((bool)(resources.GetObject("optImportPointOfViewSideToMove.Enabled")));
			this.optImportPointOfViewSideToMove.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("optImportPointOfViewSideToMove.FlatStyle")));
			this.optImportPointOfViewSideToMove.Font = ((System.Drawing.Font)(resources.GetObject("optImportPointOfViewSideToMove.Font")));
			this.optImportPointOfViewSideToMove.Image = ((System.Drawing.Image)(resources.GetObject("optImportPointOfViewSideToMove.Image")));
			this.optImportPointOfViewSideToMove.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("optImportPointOfViewSideToMove.ImageAlign")));
			this.optImportPointOfViewSideToMove.ImageIndex = ((int)(resources.GetObject("optImportPointOfViewSideToMove.ImageIndex")));
			this.optImportPointOfViewSideToMove.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("optImportPointOfViewSideToMove.ImeMode")));
			this.optImportPointOfViewSideToMove.Location = ((System.Drawing.Point)(resources.GetObject("optImportPointOfViewSideToMove.Location")));
			this.optImportPointOfViewSideToMove.Name = "optImportPointOfViewSideToMove";
			this.optImportPointOfViewSideToMove.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("optImportPointOfViewSideToMove.RightToLeft")));
			this.optImportPointOfViewSideToMove.Size = ((System.Drawing.Size)(resources.GetObject("optImportPointOfViewSideToMove.Size")));
			this.optImportPointOfViewSideToMove.TabIndex = ((int)(resources.GetObject("optImportPointOfViewSideToMove.TabIndex")));
			this.optImportPointOfViewSideToMove.Text = resources.GetString("optImportPointOfViewSideToMove.Text");
			this.optImportPointOfViewSideToMove.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("optImportPointOfViewSideToMove.TextAlign")));
			this.optImportPointOfViewSideToMove.Visible = ((bool)(resources.GetObject("optImportPointOfViewSideToMove.Visible")));
			// 
			// optImportPointOfViewWhite
			// 
			this.optImportPointOfViewWhite.AccessibleDescription = resources.GetString("optImportPointOfViewWhite.AccessibleDescription");
			this.optImportPointOfViewWhite.AccessibleName = resources.GetString("optImportPointOfViewWhite.AccessibleName");
			this.optImportPointOfViewWhite.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("optImportPointOfViewWhite.Anchor")));
			this.optImportPointOfViewWhite.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("optImportPointOfViewWhite.Appearance")));
			this.optImportPointOfViewWhite.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("optImportPointOfViewWhite.BackgroundImage")));
			this.optImportPointOfViewWhite.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("optImportPointOfViewWhite.CheckAlign")));
			this.optImportPointOfViewWhite.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("optImportPointOfViewWhite.Dock")));
			this.optImportPointOfViewWhite.Enabled = ((bool)(resources.GetObject("optImportPointOfViewWhite.Enabled")));
			this.optImportPointOfViewWhite.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("optImportPointOfViewWhite.FlatStyle")));
			this.optImportPointOfViewWhite.Font = ((System.Drawing.Font)(resources.GetObject("optImportPointOfViewWhite.Font")));
			this.optImportPointOfViewWhite.Image = ((System.Drawing.Image)(resources.GetObject("optImportPointOfViewWhite.Image")));
			this.optImportPointOfViewWhite.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("optImportPointOfViewWhite.ImageAlign")));
			this.optImportPointOfViewWhite.ImageIndex = ((int)(resources.GetObject("optImportPointOfViewWhite.ImageIndex")));
			this.optImportPointOfViewWhite.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("optImportPointOfViewWhite.ImeMode")));
			this.optImportPointOfViewWhite.Location = ((System.Drawing.Point)(resources.GetObject("optImportPointOfViewWhite.Location")));
			this.optImportPointOfViewWhite.Name = "optImportPointOfViewWhite";
			this.optImportPointOfViewWhite.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("optImportPointOfViewWhite.RightToLeft")));
			this.optImportPointOfViewWhite.Size = ((System.Drawing.Size)(resources.GetObject("optImportPointOfViewWhite.Size")));
			this.optImportPointOfViewWhite.TabIndex = ((int)(resources.GetObject("optImportPointOfViewWhite.TabIndex")));
			this.optImportPointOfViewWhite.Text = resources.GetString("optImportPointOfViewWhite.Text");
			this.optImportPointOfViewWhite.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("optImportPointOfViewWhite.TextAlign")));
			this.optImportPointOfViewWhite.Visible = ((bool)(resources.GetObject("optImportPointOfViewWhite.Visible")));
			// 
			// label1
			// 
			this.label1.AccessibleDescription = resources.GetString("label1.AccessibleDescription");
			this.label1.AccessibleName = resources.GetString("label1.AccessibleName");
			this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label1.Anchor")));
			this.label1.AutoSize = ((bool)(resources.GetObject("label1.AutoSize")));
			this.label1.BackColor = System.Drawing.SystemColors.Info;
			this.label1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label1.Dock")));
			this.label1.Enabled = ((bool)(resources.GetObject("label1.Enabled")));
			this.label1.Font = ((System.Drawing.Font)(resources.GetObject("label1.Font")));
			this.label1.ForeColor = System.Drawing.SystemColors.ActiveCaption;
			this.label1.Image = ((System.Drawing.Image)(resources.GetObject("label1.Image")));
			this.label1.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label1.ImageAlign")));
			this.label1.ImageIndex = ((int)(resources.GetObject("label1.ImageIndex")));
			this.label1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label1.ImeMode")));
			this.label1.Location = ((System.Drawing.Point)(resources.GetObject("label1.Location")));
			this.label1.Name = "label1";
			this.label1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label1.RightToLeft")));
			this.label1.Size = ((System.Drawing.Size)(resources.GetObject("label1.Size")));
			this.label1.TabIndex = ((int)(resources.GetObject("label1.TabIndex")));
			this.label1.Text = resources.GetString("label1.Text");
			this.label1.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label1.TextAlign")));
			this.label1.Visible = ((bool)(resources.GetObject("label1.Visible")));
			// 
			// ImportEpdOptions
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
			this.Controls.Add(this.label1);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.chkUpdateComputerEvaluation);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.chkUpdateNotatorAssessment);
			this.Controls.Add(this.chkAddNewPositions);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnAbort);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "ImportEpdOptions";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.groupBox1.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		public void SetOptions(Ini boIni)
		{
			
			// Each radio button is checked only when the stored value equals its own enum member,
			// so a value outside these four leaves the whole group unchecked.
			this.optImportMovesAll.Checked= (boIni.ImportAddNewMoves== enmImportMoves.AllMoves? true: false);
			this.optImportMovesFirstOne.Checked= (boIni.ImportAddNewMoves== enmImportMoves.OnlyFirstMove? true: false);
			this.optImportMovesBestMove.Checked= (boIni.ImportAddNewMoves== enmImportMoves.BestMove? true: false);
			this.optImportMovesNone.Checked=(boIni.ImportAddNewMoves==	enmImportMoves.None?			true: false);
			this.chkAddNewPositions.Checked= boIni.ImportAddNewPosition;
			
			this.chkUpdateComputerEvaluation.Checked= boIni.ImportUpdateComputerAssessment;
			this.chkUpdateNotatorAssessment.Checked= boIni.ImportUpdateNotatorAssessment;
			this.optImportPointOfViewSideToMove.Checked=(boIni.ImportPointOfView== enmImportPointOfView.SideToMove? true: false);
			this.optImportPointOfViewWhite.Checked=(boIni.ImportPointOfView== enmImportPointOfView.AlwaysWhite? true: false);

		}
		public Ini GetOptions(Ini boIni)
		{
			// If no move option is checked, this chain assigns nothing and ImportAddNewMoves keeps
			// the value it already had.
			if (this.optImportMovesAll.Checked)
			{
				boIni.ImportAddNewMoves		= enmImportMoves.AllMoves;
			}
			else if (this.optImportMovesFirstOne.Checked)
			{
				boIni.ImportAddNewMoves		= enmImportMoves.OnlyFirstMove;
			}
			else if (this.optImportMovesBestMove.Checked)
			{
				boIni.ImportAddNewMoves		= enmImportMoves.BestMove;
			}
			else if (this.optImportMovesNone.Checked)
			{
				boIni.ImportAddNewMoves		= enmImportMoves.None;
			}
			boIni.ImportAddNewPosition	= this.chkAddNewPositions.Checked;

			boIni.ImportUpdateComputerAssessment = this.chkUpdateComputerEvaluation.Checked;
			boIni.ImportUpdateNotatorAssessment = this.chkUpdateNotatorAssessment.Checked;
			// Any state other than SideToMove checked, including neither button checked, stores
			// AlwaysWhite.
			if (this.optImportPointOfViewSideToMove.Checked)
			{
				boIni.ImportPointOfView = enmImportPointOfView.SideToMove;
			}
			else
			{
				boIni.ImportPointOfView = enmImportPointOfView.AlwaysWhite;
			}
			// Returns the same instance that was passed in, now changed in place, not a new copy.
			return boIni;
		}	
	}
}
