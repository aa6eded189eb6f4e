using System;
using System.Windows.Forms;

namespace ChessPositionTrainer {
	public partial class ChessPositionTrainerConsole {
		/// <summary>
		/// Required method for Designer support: the slice of InitializeComponent between Part4,
		/// which stops inside label6, and Part6, which starts inside tabCandidateMoves. It sets up
		/// the rest of label6 and the position panel tabPosition with its controls.
		/// </summary>
		private void InitializeComponentPart5() {
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ChessPositionTrainerConsole));
			this.label6.Image = ((System.Drawing.Image)(resources.GetObject("label6.Image")));
			this.label6.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label6.ImageAlign")));
			this.label6.ImageIndex = ((int)(resources.GetObject("label6.ImageIndex")));
			this.label6.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label6.ImeMode")));
			this.label6.Location = ((System.Drawing.Point)(resources.GetObject("label6.Location")));
			this.label6.Name = "label6";
			this.label6.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label6.RightToLeft")));
			this.label6.Size = ((System.Drawing.Size)(resources.GetObject("label6.Size")));
			this.label6.TabIndex = ((int)(resources.GetObject("label6.TabIndex")));
			this.label6.Text = resources.GetString("label6.Text");
			this.label6.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label6.TextAlign")));
			this.label6.Visible = ((bool)(resources.GetObject("label6.Visible")));
			this.toolTip1.SetToolTip(this.label6, resources.GetString("label6.ToolTip"));
			this.toolTipDynamic.SetToolTip(this.label6, resources.GetString("label6.ToolTip1"));
			//
			// tabPosition
			//
			this.tabPosition.AccessibleDescription = resources.GetString("tabPosition.AccessibleDescription");
			this.tabPosition.AccessibleName = resources.GetString("tabPosition.AccessibleName");
			this.tabPosition.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tabPosition.Anchor")));
			this.tabPosition.AutoScroll = ((bool)(resources.GetObject("tabPosition.AutoScroll")));
			this.tabPosition.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("tabPosition.AutoScrollMargin")));
			this.tabPosition.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("tabPosition.AutoScrollMinSize")));
			this.tabPosition.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tabPosition.BackgroundImage")));
			this.tabPosition.Controls.Add(this.txtPositionPersonalEvaluation);
			this.tabPosition.Controls.Add(this.label3);
			this.tabPosition.Controls.Add(this.btnFirebirdImport);
			this.tabPosition.Controls.Add(this.btnStartPlaying);
			this.tabPosition.Controls.Add(this.btnStopPlaying);
			this.tabPosition.Controls.Add(this.btnStopRecording);
			this.tabPosition.Controls.Add(this.btnStartRecord);
			this.tabPosition.Controls.Add(this.label9);
			this.tabPosition.Controls.Add(this.txtPositionComputerEvaluation);
			this.tabPosition.Controls.Add(this.lblPositionTrainingScore);
			this.tabPosition.Controls.Add(this.cboPositionEvaluation);
			this.tabPosition.Controls.Add(this.label4);
			this.tabPosition.Controls.Add(this.label2);
			this.tabPosition.Controls.Add(this.lblPositionMarkingAs);
			this.tabPosition.Controls.Add(this.label1);
			this.tabPosition.Controls.Add(this.txtPositionLabel);
			this.tabPosition.Controls.Add(this.chkTrainingPosition);
			this.tabPosition.Controls.Add(this.cboPositionMarking);
			this.tabPosition.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tabPosition.Dock")));
			this.tabPosition.Enabled = ((bool)(resources.GetObject("tabPosition.Enabled")));
			this.tabPosition.Font = ((System.Drawing.Font)(resources.GetObject("tabPosition.Font")));
			this.tabPosition.Guid = new System.Guid("5c1f6e2a-3d84-4b7e-9a61-0f2b8d4c7e15");
			this.tabPosition.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tabPosition.ImeMode")));
			this.tabPosition.Location = ((System.Drawing.Point)(resources.GetObject("tabPosition.Location")));
			this.tabPosition.Name = "tabPosition";
			this.tabPosition.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tabPosition.RightToLeft")));
			this.tabPosition.Size = ((System.Drawing.Size)(resources.GetObject("tabPosition.Size")));
			this.tabPosition.TabIndex = ((int)(resources.GetObject("tabPosition.TabIndex")));
			this.tabPosition.TabText = resources.GetString("tabPosition.TabText");
			this.tabPosition.Text = resources.GetString("tabPosition.Text");
			this.tabPosition.ToolTipText = resources.GetString("tabPosition.ToolTipText");
			this.tabPosition.Visible = ((bool)(resources.GetObject("tabPosition.Visible")));
			this.toolTip1.SetToolTip(this.tabPosition, resources.GetString("tabPosition.ToolTip"));
			this.toolTipDynamic.SetToolTip(this.tabPosition, resources.GetString("tabPosition.ToolTip1"));
			//
			// txtPositionPersonalEvaluation
			//
			this.txtPositionPersonalEvaluation.AccessibleDescription = resources.GetString("txtPositionPersonalEvaluation.AccessibleDescription");
			this.txtPositionPersonalEvaluation.AccessibleName = resources.GetString("txtPositionPersonalEvaluation.AccessibleName");
			this.txtPositionPersonalEvaluation.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtPositionPersonalEvaluation.Anchor")));
			this.txtPositionPersonalEvaluation.AutoSize = ((bool)(resources.GetObject("txtPositionPersonalEvaluation.AutoSize")));
			this.txtPositionPersonalEvaluation.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtPositionPersonalEvaluation.BackgroundImage")));
			this.txtPositionPersonalEvaluation.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtPositionPersonalEvaluation.Dock")));
			this.txtPositionPersonalEvaluation.Enabled = ((bool)(resources.GetObject("txtPositionPersonalEvaluation.Enabled")));
			this.txtPositionPersonalEvaluation.Font = ((System.Drawing.Font)(resources.GetObject("txtPositionPersonalEvaluation.Font")));
			this.txtPositionPersonalEvaluation.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtPositionPersonalEvaluation.ImeMode")));
			this.txtPositionPersonalEvaluation.Location = ((System.Drawing.Point)(resources.GetObject("txtPositionPersonalEvaluation.Location")));
			this.txtPositionPersonalEvaluation.MaxLength = ((int)(resources.GetObject("txtPositionPersonalEvaluation.MaxLength")));
			this.txtPositionPersonalEvaluation.Multiline = ((bool)(resources.GetObject("txtPositionPersonalEvaluation.Multiline")));
			this.txtPositionPersonalEvaluation.Name = "txtPositionPersonalEvaluation";
			this.txtPositionPersonalEvaluation.PasswordChar = ((char)(resources.GetObject("txtPositionPersonalEvaluation.PasswordChar")));
			this.txtPositionPersonalEvaluation.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtPositionPersonalEvaluation.RightToLeft")));
			this.txtPositionPersonalEvaluation.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txtPositionPersonalEvaluation.ScrollBars")));
			this.txtPositionPersonalEvaluation.Size = ((System.Drawing.Size)(resources.GetObject("txtPositionPersonalEvaluation.Size")));
			this.txtPositionPersonalEvaluation.TabIndex = ((int)(resources.GetObject("txtPositionPersonalEvaluation.TabIndex")));
			this.txtPositionPersonalEvaluation.Text = resources.GetString("txtPositionPersonalEvaluation.Text");
			this.txtPositionPersonalEvaluation.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtPositionPersonalEvaluation.TextAlign")));
			this.txtPositionPersonalEvaluation.Visible = ((bool)(resources.GetObject("txtPositionPersonalEvaluation.Visible")));
			this.txtPositionPersonalEvaluation.WordWrap = ((bool)(resources.GetObject("txtPositionPersonalEvaluation.WordWrap")));
			this.toolTip1.SetToolTip(this.txtPositionPersonalEvaluation, resources.GetString("txtPositionPersonalEvaluation.ToolTip"));
			this.toolTipDynamic.SetToolTip(this.txtPositionPersonalEvaluation, resources.GetString("txtPositionPersonalEvaluation.ToolTip1"));
			this.txtPositionPersonalEvaluation.TextChanged += new System.EventHandler(this.txtPositionPersonalEvaluation_TextChanged);
			this.txtPositionPersonalEvaluation.Validating += new System.ComponentModel.CancelEventHandler(this.txtPositionPersonalEvaluation_Validating);
			//
			// label3
			//
			this.label3.AccessibleDescription = resources.GetString("label3.AccessibleDescription");
			this.label3.AccessibleName = resources.GetString("label3.AccessibleName");
			this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label3.Anchor")));
			this.label3.AutoSize = ((bool)(resources.GetObject("label3.AutoSize")));
			this.label3.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label3.Dock")));
			this.label3.Enabled = ((bool)(resources.GetObject("label3.Enabled")));
			this.label3.Font = ((System.Drawing.Font)(resources.GetObject("label3.Font")));
			this.label3.Image = ((System.Drawing.Image)(resources.GetObject("label3.Image")));
			this.label3.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label3.ImageAlign")));
			this.label3.ImageIndex = ((int)(resources.GetObject("label3.ImageIndex")));
			this.label3.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label3.ImeMode")));
			this.label3.Location = ((System.Drawing.Point)(resources.GetObject("label3.Location")));
			this.label3.Name = "label3";
			this.label3.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label3.RightToLeft")));
			this.label3.Size = ((System.Drawing.Size)(resources.GetObject("label3.Size")));
			this.label3.TabIndex = ((int)(resources.GetObject("label3.TabIndex")));
			this.label3.Text = resources.GetString("label3.Text");
			this.label3.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label3.TextAlign")));
			this.label3.Visible = ((bool)(resources.GetObject("label3.Visible")));
			this.toolTip1.SetToolTip(this.label3, resources.GetString("label3.ToolTip"));
			this.toolTipDynamic.SetToolTip(this.label3, resources.GetString("label3.ToolTip1"));
			//
			// btnFirebirdImport
			//
			this.btnFirebirdImport.AccessibleDescription = resources.GetString("btnFirebirdImport.AccessibleDescription");
			this.btnFirebirdImport.AccessibleName = resources.GetString("btnFirebirdImport.AccessibleName");
			this.btnFirebirdImport.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnFirebirdImport.Anchor")));
			this.btnFirebirdImport.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnFirebirdImport.BackgroundImage")));
			this.btnFirebirdImport.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnFirebirdImport.Dock")));
			this.btnFirebirdImport.Enabled = ((bool)(resources.GetObject("btnFirebirdImport.Enabled")));
			this.btnFirebirdImport.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnFirebirdImport.FlatStyle")));
			this.btnFirebirdImport.Font = ((System.Drawing.Font)(resources.GetObject("btnFirebirdImport.Font")));
			this.btnFirebirdImport.Image = ((System.Drawing.Image)(resources.GetObject("btnFirebirdImport.Image")));
			this.btnFirebirdImport.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnFirebirdImport.ImageAlign")));
			this.btnFirebirdImport.ImageIndex = ((int)(resources.GetObject("btnFirebirdImport.ImageIndex")));
			this.btnFirebirdImport.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnFirebirdImport.ImeMode")));
			this.btnFirebirdImport.Location = ((System.Drawing.Point)(resources.GetObject("btnFirebirdImport.Location")));
			this.btnFirebirdImport.Name = "btnFirebirdImport";
			this.btnFirebirdImport.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnFirebirdImport.RightToLeft")));
			this.btnFirebirdImport.Size = ((System.Drawing.Size)(resources.GetObject("btnFirebirdImport.Size")));
			this.btnFirebirdImport.TabIndex = ((int)(resources.GetObject("btnFirebirdImport.TabIndex")));
			this.btnFirebirdImport.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnFirebirdImport.TextAlign")));
			this.btnFirebirdImport.Text = resources.GetString("btnFirebirdImport.Text");
			this.btnFirebirdImport.Visible = ((bool)(resources.GetObject("btnFirebirdImport.Visible")));
			this.toolTip1.SetToolTip(this.btnFirebirdImport, resources.GetString("btnFirebirdImport.ToolTip"));
			this.toolTipDynamic.SetToolTip(this.btnFirebirdImport, resources.GetString("btnFirebirdImport.ToolTip1"));
			this.btnFirebirdImport.Click += new System.EventHandler(this.btnFirebirdImport_Click);
			//
			// btnStartPlaying
			//
			this.btnStartPlaying.AccessibleDescription = resources.GetString("btnStartPlaying.AccessibleDescription");
			this.btnStartPlaying.AccessibleName = resources.GetString("btnStartPlaying.AccessibleName");
			this.btnStartPlaying.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnStartPlaying.Anchor")));
			this.btnStartPlaying.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnStartPlaying.BackgroundImage")));
			this.btnStartPlaying.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnStartPlaying.Dock")));
			this.btnStartPlaying.Enabled = ((bool)(resources.GetObject("btnStartPlaying.Enabled")));
			this.btnStartPlaying.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnStartPlaying.FlatStyle")));
			this.btnStartPlaying.Font = ((System.Drawing.Font)(resources.GetObject("btnStartPlaying.Font")));
			this.btnStartPlaying.Image = ((System.Drawing.Image)(resources.GetObject("btnStartPlaying.Image")));
			this.btnStartPlaying.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnStartPlaying.ImageAlign")));
			this.btnStartPlaying.ImageIndex = ((int)(resources.GetObject("btnStartPlaying.ImageIndex")));
			this.btnStartPlaying.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnStartPlaying.ImeMode")));
			this.btnStartPlaying.Location = ((System.Drawing.Point)(resources.GetObject("btnStartPlaying.Location")));
			this.btnStartPlaying.Name = "btnStartPlaying";
			this.btnStartPlaying.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnStartPlaying.RightToLeft")));
			this.btnStartPlaying.Size = ((System.Drawing.Size)(resources.GetObject("btnStartPlaying.Size")));
			this.btnStartPlaying.TabIndex = ((int)(resources.GetObject("btnStartPlaying.TabIndex")));
			this.btnStartPlaying.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnStartPlaying.TextAlign")));
			this.btnStartPlaying.Text = resources.GetString("btnStartPlaying.Text");
			this.btnStartPlaying.Visible = ((bool)(resources.GetObject("btnStartPlaying.Visible")));
			this.toolTip1.SetToolTip(this.btnStartPlaying, resources.GetString("btnStartPlaying.ToolTip"));
			this.toolTipDynamic.SetToolTip(this.btnStartPlaying, resources.GetString("btnStartPlaying.ToolTip1"));
			this.btnStartPlaying.Click += new System.EventHandler(this.btnStartPlaying_Click);
			//
			// btnStopPlaying
			//
			this.btnStopPlaying.AccessibleDescription = resources.GetString("btnStopPlaying.AccessibleDescription");
			this.btnStopPlaying.AccessibleName = resources.GetString("btnStopPlaying.AccessibleName");
			this.btnStopPlaying.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnStopPlaying.Anchor")));
			this.btnStopPlaying.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnStopPlaying.BackgroundImage")));
			this.btnStopPlaying.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnStopPlaying.Dock")));
			this.btnStopPlaying.Enabled = ((bool)(resources.GetObject("btnStopPlaying.Enabled")));
			this.btnStopPlaying.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnStopPlaying.FlatStyle")));
			this.btnStopPlaying.Font = ((System.Drawing.Font)(resources.GetObject("btnStopPlaying.Font")));
			this.btnStopPlaying.Image = ((System.Drawing.Image)(resources.GetObject("btnStopPlaying.Image")));
			this.btnStopPlaying.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnStopPlaying.ImageAlign")));
			this.btnStopPlaying.ImageIndex = ((int)(resources.GetObject("btnStopPlaying.ImageIndex")));
			this.btnStopPlaying.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnStopPlaying.ImeMode")));
			this.btnStopPlaying.Location = ((System.Drawing.Point)(resources.GetObject("btnStopPlaying.Location")));
			this.btnStopPlaying.Name = "btnStopPlaying";
			this.btnStopPlaying.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnStopPlaying.RightToLeft")));
			this.btnStopPlaying.Size = ((System.Drawing.Size)(resources.GetObject("btnStopPlaying.Size")));
			this.btnStopPlaying.TabIndex = ((int)(resources.GetObject("btnStopPlaying.TabIndex")));
			this.btnStopPlaying.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnStopPlaying.TextAlign")));
			this.btnStopPlaying.Text = resources.GetString("btnStopPlaying.Text");
			this.btnStopPlaying.Visible = ((bool)(resources.GetObject("btnStopPlaying.Visible")));
			this.toolTip1.SetToolTip(this.btnStopPlaying, resources.GetString("btnStopPlaying.ToolTip"));
			this.toolTipDynamic.SetToolTip(this.btnStopPlaying, resources.GetString("btnStopPlaying.ToolTip1"));
			this.btnStopPlaying.Click += new System.EventHandler(this.btnStopPlaying_Click);
			//
			// btnStopRecording
			//
			this.btnStopRecording.AccessibleDescription = resources.GetString("btnStopRecording.AccessibleDescription");
			this.btnStopRecording.AccessibleName = resources.GetString("btnStopRecording.AccessibleName");
			this.btnStopRecording.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnStopRecording.Anchor")));
			this.btnStopRecording.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnStopRecording.BackgroundImage")));
			this.btnStopRecording.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnStopRecording.Dock")));
			this.btnStopRecording.Enabled = ((bool)(resources.GetObject("btnStopRecording.Enabled")));
			this.btnStopRecording.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnStopRecording.FlatStyle")));
			this.btnStopRecording.Font = ((System.Drawing.Font)(resources.GetObject("btnStopRecording.Font")));
			this.btnStopRecording.Image = ((System.Drawing.Image)(resources.GetObject("btnStopRecording.Image")));
			this.btnStopRecording.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnStopRecording.ImageAlign")));
			this.btnStopRecording.ImageIndex = ((int)(resources.GetObject("btnStopRecording.ImageIndex")));
			this.btnStopRecording.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnStopRecording.ImeMode")));
			this.btnStopRecording.Location = ((System.Drawing.Point)(resources.GetObject("btnStopRecording.Location")));
			this.btnStopRecording.Name = "btnStopRecording";
			this.btnStopRecording.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnStopRecording.RightToLeft")));
			this.btnStopRecording.Size = ((System.Drawing.Size)(resources.GetObject("btnStopRecording.Size")));
			this.btnStopRecording.TabIndex = ((int)(resources.GetObject("btnStopRecording.TabIndex")));
			this.btnStopRecording.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnStopRecording.TextAlign")));
			this.btnStopRecording.Text = resources.GetString("btnStopRecording.Text");
			this.btnStopRecording.Visible = ((bool)(resources.GetObject("btnStopRecording.Visible")));
			this.toolTip1.SetToolTip(this.btnStopRecording, resources.GetString("btnStopRecording.ToolTip"));
			this.toolTipDynamic.SetToolTip(this.btnStopRecording, resources.GetString("btnStopRecording.ToolTip1"));
			this.btnStopRecording.Click += new System.EventHandler(this.btnStopRecording_Click);
			//
			// btnStartRecord
			//
			this.btnStartRecord.AccessibleDescription = resources.GetString("btnStartRecord.AccessibleDescription");
			this.btnStartRecord.AccessibleName = resources.GetString("btnStartRecord.AccessibleName");
			this.btnStartRecord.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnStartRecord.Anchor")));
			this.btnStartRecord.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnStartRecord.BackgroundImage")));
			this.btnStartRecord.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnStartRecord.Dock")));
			this.btnStartRecord.Enabled = ((bool)(resources.GetObject("btnStartRecord.Enabled")));
			this.btnStartRecord.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnStartRecord.FlatStyle")));
			this.btnStartRecord.Font = ((System.Drawing.Font)(resources.GetObject("btnStartRecord.Font")));
			this.btnStartRecord.Image = ((System.Drawing.Image)(resources.GetObject("btnStartRecord.Image")));
			this.btnStartRecord.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnStartRecord.ImageAlign")));
			this.btnStartRecord.ImageIndex = ((int)(resources.GetObject("btnStartRecord.ImageIndex")));
			this.btnStartRecord.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnStartRecord.ImeMode")));
			this.btnStartRecord.Location = ((System.Drawing.Point)(resources.GetObject("btnStartRecord.Location")));
			this.btnStartRecord.Name = "btnStartRecord";
			this.btnStartRecord.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnStartRecord.RightToLeft")));
			this.btnStartRecord.Size = ((System.Drawing.Size)(resources.GetObject("btnStartRecord.Size")));
			this.btnStartRecord.TabIndex = ((int)(resources.GetObject("btnStartRecord.TabIndex")));
			this.btnStartRecord.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnStartRecord.TextAlign")));
			this.btnStartRecord.Text = resources.GetString("btnStartRecord.Text");
			this.btnStartRecord.Visible = ((bool)(resources.GetObject("btnStartRecord.Visible")));
			this.toolTip1.SetToolTip(this.btnStartRecord, resources.GetString("btnStartRecord.ToolTip"));
			this.toolTipDynamic.SetToolTip(this.btnStartRecord, resources.GetString("btnStartRecord.ToolTip1"));
			this.btnStartRecord.Click += new System.EventHandler(this.btnStartRecord_Click);
			//
			// label9
			//
			this.label9.AccessibleDescription = resources.GetString("label9.AccessibleDescription");
			this.label9.AccessibleName = resources.GetString("label9.AccessibleName");
			this.label9.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label9.Anchor")));
			this.label9.AutoSize = ((bool)(resources.GetObject("label9.AutoSize")));
			this.label9.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label9.Dock")));
			this.label9.Enabled = ((bool)(resources.GetObject("label9.Enabled")));
			this.label9.Font = ((System.Drawing.Font)(resources.GetObject("label9.Font")));
			this.label9.Image = ((System.Drawing.Image)(resources.GetObject("label9.Image")));
			this.label9.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label9.ImageAlign")));
			this.label9.ImageIndex = ((int)(resources.GetObject("label9.ImageIndex")));
			this.label9.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label9.ImeMode")));
			this.label9.Location = ((System.Drawing.Point)(resources.GetObject("label9.Location")));
			this.label9.Name = "label9";
			this.label9.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label9.RightToLeft")));
			this.label9.Size = ((System.Drawing.Size)(resources.GetObject("label9.Size")));
			this.label9.TabIndex = ((int)(resources.GetObject("label9.TabIndex")));
			this.label9.Text = resources.GetString("label9.Text");
			this.label9.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label9.TextAlign")));
			this.label9.Visible = ((bool)(resources.GetObject("label9.Visible")));
			this.toolTip1.SetToolTip(this.label9, resources.GetString("label9.ToolTip"));
			this.toolTipDynamic.SetToolTip(this.label9, resources.GetString("label9.ToolTip1"));
			//
			// txtPositionComputerEvaluation
			//
			this.txtPositionComputerEvaluation.AccessibleDescription = resources.GetString("txtPositionComputerEvaluation.AccessibleDescription");
			this.txtPositionComputerEvaluation.AccessibleName = resources.GetString("txtPositionComputerEvaluation.AccessibleName");
			this.txtPositionComputerEvaluation.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtPositionComputerEvaluation.Anchor")));
			this.txtPositionComputerEvaluation.AutoSize = ((bool)(resources.GetObject("txtPositionComputerEvaluation.AutoSize")));
			this.txtPositionComputerEvaluation.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtPositionComputerEvaluation.BackgroundImage")));
			this.txtPositionComputerEvaluation.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtPositionComputerEvaluation.Dock")));
			this.txtPositionComputerEvaluation.Enabled = ((bool)(resources.GetObject("txtPositionComputerEvaluation.Enabled")));
			this.txtPositionComputerEvaluation.Font = ((System.Drawing.Font)(resources.GetObject("txtPositionComputerEvaluation.Font")));
			this.txtPositionComputerEvaluation.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtPositionComputerEvaluation.ImeMode")));
			this.txtPositionComputerEvaluation.Location = ((System.Drawing.Point)(resources.GetObject("txtPositionComputerEvaluation.Location")));
			this.txtPositionComputerEvaluation.MaxLength = ((int)(resources.GetObject("txtPositionComputerEvaluation.MaxLength")));
			this.txtPositionComputerEvaluation.Multiline = ((bool)(resources.GetObject("txtPositionComputerEvaluation.Multiline")));
			this.txtPositionComputerEvaluation.Name = "txtPositionComputerEvaluation";
			this.txtPositionComputerEvaluation.PasswordChar = ((char)(resources.GetObject("txtPositionComputerEvaluation.PasswordChar")));
			this.txtPositionComputerEvaluation.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtPositionComputerEvaluation.RightToLeft")));
			this.txtPositionComputerEvaluation.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txtPositionComputerEvaluation.ScrollBars")));
			this.txtPositionComputerEvaluation.Size = ((System.Drawing.Size)(resources.GetObject("txtPositionComputerEvaluation.Size")));
			this.txtPositionComputerEvaluation.TabIndex = ((int)(resources.GetObject("txtPositionComputerEvaluation.TabIndex")));
			this.txtPositionComputerEvaluation.Text = resources.GetString("txtPositionComputerEvaluation.Text");
			this.txtPositionComputerEvaluation.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtPositionComputerEvaluation.TextAlign")));
			this.txtPositionComputerEvaluation.Visible = ((bool)(resources.GetObject("txtPositionComputerEvaluation.Visible")));
			this.txtPositionComputerEvaluation.WordWrap = ((bool)(resources.GetObject("txtPositionComputerEvaluation.WordWrap")));
			this.toolTip1.SetToolTip(this.txtPositionComputerEvaluation, resources.GetString("txtPositionComputerEvaluation.ToolTip"));
			this.toolTipDynamic.SetToolTip(this.txtPositionComputerEvaluation, resources.GetString("txtPositionComputerEvaluation.ToolTip1"));
			this.txtPositionComputerEvaluation.TextChanged += new System.EventHandler(this.txtPositionComputerEvaluation_TextChanged);
			this.txtPositionComputerEvaluation.Validating += new System.ComponentModel.CancelEventHandler(this.txtPositionComputerEvaluation_Validating);
			//
			// lblPositionTrainingScore
			//
			this.lblPositionTrainingScore.AccessibleDescription = resources.GetString("lblPositionTrainingScore.AccessibleDescription");
			this.lblPositionTrainingScore.AccessibleName = resources.GetString("lblPositionTrainingScore.AccessibleName");
			this.lblPositionTrainingScore.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblPositionTrainingScore.Anchor")));
			this.lblPositionTrainingScore.AutoSize = ((bool)(resources.GetObject("lblPositionTrainingScore.AutoSize")));
			this.lblPositionTrainingScore.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblPositionTrainingScore.Dock")));
			this.lblPositionTrainingScore.Enabled = ((bool)(resources.GetObject("lblPositionTrainingScore.Enabled")));
			this.lblPositionTrainingScore.Font = ((System.Drawing.Font)(resources.GetObject("lblPositionTrainingScore.Font")));
			this.lblPositionTrainingScore.Image = ((System.Drawing.Image)(resources.GetObject("lblPositionTrainingScore.Image")));
			this.lblPositionTrainingScore.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblPositionTrainingScore.ImageAlign")));
			this.lblPositionTrainingScore.ImageIndex = ((int)(resources.GetObject("lblPositionTrainingScore.ImageIndex")));
			this.lblPositionTrainingScore.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblPositionTrainingScore.ImeMode")));
			this.lblPositionTrainingScore.Location = ((System.Drawing.Point)(resources.GetObject("lblPositionTrainingScore.Location")));
			this.lblPositionTrainingScore.Name = "lblPositionTrainingScore";
			this.lblPositionTrainingScore.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblPositionTrainingScore.RightToLeft")));
			this.lblPositionTrainingScore.Size = ((System.Drawing.Size)(resources.GetObject("lblPositionTrainingScore.Size")));
			this.lblPositionTrainingScore.TabIndex = ((int)(resources.GetObject("lblPositionTrainingScore.TabIndex")));
			this.lblPositionTrainingScore.Text = resources.GetString("lblPositionTrainingScore.Text");
			this.lblPositionTrainingScore.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblPositionTrainingScore.TextAlign")));
			this.lblPositionTrainingScore.Visible = ((bool)(resources.GetObject("lblPositionTrainingScore.Visible")));
			this.toolTip1.SetToolTip(this.lblPositionTrainingScore, resources.GetString("lblPositionTrainingScore.ToolTip"));
			this.toolTipDynamic.SetToolTip(this.lblPositionTrainingScore, resources.GetString("lblPositionTrainingScore.ToolTip1"));
			//
			// cboPositionEvaluation
			//
			this.cboPositionEvaluation.AccessibleDescription = resources.GetString("cboPositionEvaluation.AccessibleDescription");
			this.cboPositionEvaluation.AccessibleName = resources.GetString("cboPositionEvaluation.AccessibleName");
			this.cboPositionEvaluation.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cboPositionEvaluation.Anchor")));
			this.cboPositionEvaluation.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cboPositionEvaluation.BackgroundImage")));
			this.cboPositionEvaluation.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cboPositionEvaluation.Dock")));
			this.cboPositionEvaluation.Enabled = ((bool)(resources.GetObject("cboPositionEvaluation.Enabled")));
			this.cboPositionEvaluation.Font = ((System.Drawing.Font)(resources.GetObject("cboPositionEvaluation.Font")));
			this.cboPositionEvaluation.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cboPositionEvaluation.ImeMode")));
			this.cboPositionEvaluation.IntegralHeight = ((bool)(resources.GetObject("cboPositionEvaluation.IntegralHeight")));
			this.cboPositionEvaluation.ItemHeight = ((int)(resources.GetObject("cboPositionEvaluation.ItemHeight")));
			this.cboPositionEvaluation.Location = ((System.Drawing.Point)(resources.GetObject("cboPositionEvaluation.Location")));
			this.cboPositionEvaluation.MaxDropDownItems = ((int)(resources.GetObject("cboPositionEvaluation.MaxDropDownItems")));
			this.cboPositionEvaluation.MaxLength = ((int)(resources.GetObject("cboPositionEvaluation.MaxLength")));
			this.cboPositionEvaluation.Name = "cboPositionEvaluation";
			this.cboPositionEvaluation.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cboPositionEvaluation.RightToLeft")));
			this.cboPositionEvaluation.Size = ((System.Drawing.Size)(resources.GetObject("cboPositionEvaluation.Size")));
			this.cboPositionEvaluation.TabIndex = ((int)(resources.GetObject("cboPositionEvaluation.TabIndex")));
			this.cboPositionEvaluation.Text = resources.GetString("cboPositionEvaluation.Text");
			this.toolTip1.SetToolTip(this.cboPositionEvaluation, resources.GetString("cboPositionEvaluation.ToolTip"));
			this.cboPositionEvaluation.Visible = ((bool)(resources.GetObject("cboPositionEvaluation.Visible")));
			this.toolTipDynamic.SetToolTip(this.cboPositionEvaluation, resources.GetString("cboPositionEvaluation.ToolTip1"));
			this.cboPositionEvaluation.SelectedIndexChanged += new System.EventHandler(this.cboPositionEvaluation_SelectedIndexChanged);
			//
			// label4
			//
			this.label4.AccessibleDescription = resources.GetString("label4.AccessibleDescription");
			this.label4.AccessibleName = resources.GetString("label4.AccessibleName");
			this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label4.Anchor")));
			this.label4.AutoSize = ((bool)(resources.GetObject("label4.AutoSize")));
			this.label4.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label4.Dock")));
			this.label4.Enabled = ((bool)(resources.GetObject("label4.Enabled")));
			this.label4.Font = ((System.Drawing.Font)(resources.GetObject("label4.Font")));
			this.label4.Image = ((System.Drawing.Image)(resources.GetObject("label4.Image")));
			this.label4.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label4.ImageAlign")));
			this.label4.ImageIndex = ((int)(resources.GetObject("label4.ImageIndex")));
			this.label4.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label4.ImeMode")));
			this.label4.Location = ((System.Drawing.Point)(resources.GetObject("label4.Location")));
			this.label4.Name = "label4";
			this.label4.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label4.RightToLeft")));
			this.label4.Size = ((System.Drawing.Size)(resources.GetObject("label4.Size")));
			this.label4.TabIndex = ((int)(resources.GetObject("label4.TabIndex")));
			this.label4.Text = resources.GetString("label4.Text");
			this.label4.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label4.TextAlign")));
			this.label4.Visible = ((bool)(resources.GetObject("label4.Visible")));
			this.toolTip1.SetToolTip(this.label4, resources.GetString("label4.ToolTip"));
			this.toolTipDynamic.SetToolTip(this.label4, resources.GetString("label4.ToolTip1"));
			//
			// label2
			//
			this.label2.AccessibleDescription = resources.GetString("label2.AccessibleDescription");
			this.label2.AccessibleName = resources.GetString("label2.AccessibleName");
			this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label2.Anchor")));
			this.label2.AutoSize = ((bool)(resources.GetObject("label2.AutoSize")));
			this.label2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label2.Dock")));
			this.label2.Enabled = ((bool)(resources.GetObject("label2.Enabled")));
			this.label2.Font = ((System.Drawing.Font)(resources.GetObject("label2.Font")));
			this.label2.Image = ((System.Drawing.Image)(resources.GetObject("label2.Image")));
			this.label2.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label2.ImageAlign")));
			this.label2.ImageIndex = ((int)(resources.GetObject("label2.ImageIndex")));
			this.label2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label2.ImeMode")));
			this.label2.Location = ((System.Drawing.Point)(resources.GetObject("label2.Location")));
			this.label2.Name = "label2";
			this.label2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label2.RightToLeft")));
			this.label2.Size = ((System.Drawing.Size)(resources.GetObject("label2.Size")));
			this.label2.TabIndex = ((int)(resources.GetObject("label2.TabIndex")));
			this.label2.Text = resources.GetString("label2.Text");
			this.label2.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label2.TextAlign")));
			this.label2.Visible = ((bool)(resources.GetObject("label2.Visible")));
			this.toolTip1.SetToolTip(this.label2, resources.GetString("label2.ToolTip"));
			this.toolTipDynamic.SetToolTip(this.label2, resources.GetString("label2.ToolTip1"));
			//
			// lblPositionMarkingAs
			//
			this.lblPositionMarkingAs.AccessibleDescription = resources.GetString("lblPositionMarkingAs.AccessibleDescription");
			this.lblPositionMarkingAs.AccessibleName = resources.GetString("lblPositionMarkingAs.AccessibleName");
			this.lblPositionMarkingAs.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblPositionMarkingAs.Anchor")));
			this.lblPositionMarkingAs.AutoSize = ((bool)(resources.GetObject("lblPositionMarkingAs.AutoSize")));
			this.lblPositionMarkingAs.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblPositionMarkingAs.Dock")));
			this.lblPositionMarkingAs.Enabled = ((bool)(resources.GetObject("lblPositionMarkingAs.Enabled")));
			this.lblPositionMarkingAs.Font = ((System.Drawing.Font)(resources.GetObject("lblPositionMarkingAs.Font")));
			this.lblPositionMarkingAs.Image = ((System.Drawing.Image)(resources.GetObject("lblPositionMarkingAs.Image")));
			this.lblPositionMarkingAs.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblPositionMarkingAs.ImageAlign")));
			this.lblPositionMarkingAs.ImageIndex = ((int)(resources.GetObject("lblPositionMarkingAs.ImageIndex")));
			this.lblPositionMarkingAs.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblPositionMarkingAs.ImeMode")));
			this.lblPositionMarkingAs.Location = ((System.Drawing.Point)(resources.GetObject("lblPositionMarkingAs.Location")));
			this.lblPositionMarkingAs.Name = "lblPositionMarkingAs";
			this.lblPositionMarkingAs.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblPositionMarkingAs.RightToLeft")));
			this.lblPositionMarkingAs.Size = ((System.Drawing.Size)(resources.GetObject("lblPositionMarkingAs.Size")));
			this.lblPositionMarkingAs.TabIndex = ((int)(resources.GetObject("lblPositionMarkingAs.TabIndex")));
			this.lblPositionMarkingAs.Text = resources.GetString("lblPositionMarkingAs.Text");
			this.lblPositionMarkingAs.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblPositionMarkingAs.TextAlign")));
			this.lblPositionMarkingAs.Visible = ((bool)(resources.GetObject("lblPositionMarkingAs.Visible")));
			this.toolTip1.SetToolTip(this.lblPositionMarkingAs, resources.GetString("lblPositionMarkingAs.ToolTip"));
			this.toolTipDynamic.SetToolTip(this.lblPositionMarkingAs, resources.GetString("lblPositionMarkingAs.ToolTip1"));
			//
			// label1
			//
			this.label1.AccessibleDescription = resources.GetString("label1.AccessibleDescription");
			this.label1.AccessibleName = resources.GetString("label1.AccessibleName");
			this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label1.Anchor")));
			this.label1.AutoSize = ((bool)(resources.GetObject("label1.AutoSize")));
			this.label1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label1.Dock")));
			this.label1.Enabled = ((bool)(resources.GetObject("label1.Enabled")));
			this.label1.Font = ((System.Drawing.Font)(resources.GetObject("label1.Font")));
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
			this.toolTip1.SetToolTip(this.label1, resources.GetString("label1.ToolTip"));
			this.toolTipDynamic.SetToolTip(this.label1, resources.GetString("label1.ToolTip1"));
			//
			// txtPositionLabel
			//
			this.txtPositionLabel.AccessibleDescription = resources.GetString("txtPositionLabel.AccessibleDescription");
			this.txtPositionLabel.AccessibleName = resources.GetString("txtPositionLabel.AccessibleName");
			this.txtPositionLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtPositionLabel.Anchor")));
			this.txtPositionLabel.AutoSize = ((bool)(resources.GetObject("txtPositionLabel.AutoSize")));
			this.txtPositionLabel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtPositionLabel.BackgroundImage")));
			this.txtPositionLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtPositionLabel.Dock")));
			this.txtPositionLabel.Enabled = ((bool)(resources.GetObject("txtPositionLabel.Enabled")));
			this.txtPositionLabel.Font = ((System.Drawing.Font)(resources.GetObject("txtPositionLabel.Font")));
			this.txtPositionLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtPositionLabel.ImeMode")));
			this.txtPositionLabel.Location = ((System.Drawing.Point)(resources.GetObject("txtPositionLabel.Location")));
			this.txtPositionLabel.MaxLength = ((int)(resources.GetObject("txtPositionLabel.MaxLength")));
			this.txtPositionLabel.Multiline = ((bool)(resources.GetObject("txtPositionLabel.Multiline")));
			this.txtPositionLabel.Name = "txtPositionLabel";
			this.txtPositionLabel.PasswordChar = ((char)(resources.GetObject("txtPositionLabel.PasswordChar")));
			this.txtPositionLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtPositionLabel.RightToLeft")));
			this.txtPositionLabel.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txtPositionLabel.ScrollBars")));
			this.txtPositionLabel.Size = ((System.Drawing.Size)(resources.GetObject("txtPositionLabel.Size")));
			this.txtPositionLabel.TabIndex = ((int)(resources.GetObject("txtPositionLabel.TabIndex")));
			this.txtPositionLabel.Text = resources.GetString("txtPositionLabel.Text");
			this.txtPositionLabel.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtPositionLabel.TextAlign")));
			this.txtPositionLabel.Visible = ((bool)(resources.GetObject("txtPositionLabel.Visible")));
			this.txtPositionLabel.WordWrap = ((bool)(resources.GetObject("txtPositionLabel.WordWrap")));
			this.toolTip1.SetToolTip(this.txtPositionLabel, resources.GetString("txtPositionLabel.ToolTip"));
			this.toolTipDynamic.SetToolTip(this.txtPositionLabel, resources.GetString("txtPositionLabel.ToolTip1"));
			this.txtPositionLabel.TextChanged += new System.EventHandler(this.txtPositionLabel_TextChanged);
			//
			// chkTrainingPosition
			//
			this.chkTrainingPosition.AccessibleDescription = resources.GetString("chkTrainingPosition.AccessibleDescription");
			this.chkTrainingPosition.AccessibleName = resources.GetString("chkTrainingPosition.AccessibleName");
			this.chkTrainingPosition.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("chkTrainingPosition.Anchor")));
			this.chkTrainingPosition.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("chkTrainingPosition.Appearance")));
			this.chkTrainingPosition.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkTrainingPosition.BackgroundImage")));
			this.chkTrainingPosition.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkTrainingPosition.CheckAlign")));
			this.chkTrainingPosition.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("chkTrainingPosition.Dock")));
			this.chkTrainingPosition.Enabled = ((bool)(resources.GetObject("chkTrainingPosition.Enabled")));
			this.chkTrainingPosition.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("chkTrainingPosition.FlatStyle")));
			this.chkTrainingPosition.Font = ((System.Drawing.Font)(resources.GetObject("chkTrainingPosition.Font")));
			this.chkTrainingPosition.Image = ((System.Drawing.Image)(resources.GetObject("chkTrainingPosition.Image")));
			this.chkTrainingPosition.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkTrainingPosition.ImageAlign")));
			this.chkTrainingPosition.ImageIndex = ((int)(resources.GetObject("chkTrainingPosition.ImageIndex")));
			this.chkTrainingPosition.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("chkTrainingPosition.ImeMode")));
			this.chkTrainingPosition.Location = ((System.Drawing.Point)(resources.GetObject("chkTrainingPosition.Location")));
			this.chkTrainingPosition.Name = "chkTrainingPosition";
			this.chkTrainingPosition.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("chkTrainingPosition.RightToLeft")));
			this.chkTrainingPosition.Size = ((System.Drawing.Size)(resources.GetObject("chkTrainingPosition.Size")));
			this.chkTrainingPosition.TabIndex = ((int)(resources.GetObject("chkTrainingPosition.TabIndex")));
			this.chkTrainingPosition.Text = resources.GetString("chkTrainingPosition.Text");
			this.chkTrainingPosition.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkTrainingPosition.TextAlign")));
			this.toolTip1.SetToolTip(this.chkTrainingPosition, resources.GetString("chkTrainingPosition.ToolTip"));
			this.chkTrainingPosition.Visible = ((bool)(resources.GetObject("chkTrainingPosition.Visible")));
			this.toolTipDynamic.SetToolTip(this.chkTrainingPosition, resources.GetString("chkTrainingPosition.ToolTip1"));
			this.chkTrainingPosition.CheckedChanged += new System.EventHandler(this.chkTrainingPosition_CheckedChanged);
			//
			// cboPositionMarking
			//
			this.cboPositionMarking.AccessibleDescription = resources.GetString("cboPositionMarking.AccessibleDescription");
			this.cboPositionMarking.AccessibleName = resources.GetString("cboPositionMarking.AccessibleName");
			this.cboPositionMarking.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cboPositionMarking.Anchor")));
			this.cboPositionMarking.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cboPositionMarking.BackgroundImage")));
			this.cboPositionMarking.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cboPositionMarking.Dock")));
			this.cboPositionMarking.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboPositionMarking.Enabled = ((bool)(resources.GetObject("cboPositionMarking.Enabled")));
			this.cboPositionMarking.Font = ((System.Drawing.Font)(resources.GetObject("cboPositionMarking.Font")));
			this.cboPositionMarking.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cboPositionMarking.ImeMode")));
			this.cboPositionMarking.IntegralHeight = ((bool)(resources.GetObject("cboPositionMarking.IntegralHeight")));
			this.cboPositionMarking.ItemHeight = ((int)(resources.GetObject("cboPositionMarking.ItemHeight")));
			this.cboPositionMarking.Location = ((System.Drawing.Point)(resources.GetObject("cboPositionMarking.Location")));
			this.cboPositionMarking.MaxDropDownItems = ((int)(resources.GetObject("cboPositionMarking.MaxDropDownItems")));
			this.cboPositionMarking.MaxLength = ((int)(resources.GetObject("cboPositionMarking.MaxLength")));
			this.cboPositionMarking.Name = "cboPositionMarking";
			this.cboPositionMarking.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cboPositionMarking.RightToLeft")));
			this.cboPositionMarking.Size = ((System.Drawing.Size)(resources.GetObject("cboPositionMarking.Size")));
			this.cboPositionMarking.TabIndex = ((int)(resources.GetObject("cboPositionMarking.TabIndex")));
			this.cboPositionMarking.Text = resources.GetString("cboPositionMarking.Text");
			this.toolTip1.SetToolTip(this.cboPositionMarking, resources.GetString("cboPositionMarking.ToolTip"));
			this.cboPositionMarking.Visible = ((bool)(resources.GetObject("cboPositionMarking.Visible")));
			this.toolTipDynamic.SetToolTip(this.cboPositionMarking, resources.GetString("cboPositionMarking.ToolTip1"));
			this.cboPositionMarking.SelectedIndexChanged += new System.EventHandler(this.cboPositionMarking_SelectedIndexChanged);
			//
			// tabCandidateMoves
			//
			this.tabCandidateMoves.AccessibleDescription = resources.GetString("tabCandidateMoves.AccessibleDescription");
			this.tabCandidateMoves.AccessibleName = resources.GetString("tabCandidateMoves.AccessibleName");
			this.tabCandidateMoves.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tabCandidateMoves.Anchor")));
			this.tabCandidateMoves.AutoScroll = ((bool)(resources.GetObject("tabCandidateMoves.AutoScroll")));
			this.tabCandidateMoves.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("tabCandidateMoves.AutoScrollMargin")));
			this.tabCandidateMoves.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("tabCandidateMoves.AutoScrollMinSize")));
			this.tabCandidateMoves.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tabCandidateMoves.BackgroundImage")));
			this.tabCandidateMoves.Controls.Add(this.lvCandidateMoves);
			this.tabCandidateMoves.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tabCandidateMoves.Dock")));
			this.tabCandidateMoves.Enabled = ((bool)(resources.GetObject("tabCandidateMoves.Enabled")));
		}
	}
}
