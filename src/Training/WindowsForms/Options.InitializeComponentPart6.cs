/*
 * Loads the Options form's control properties and tooltips from its resources, hooks up
 * CheckedChanged handlers, then resumes layout and ends initialization of the numeric controls.
 */
using System ;
using System.Text ;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;




namespace ChessPositionTrainer.Training.WindowsForms
{
	public partial class Options : System.Windows.Forms.Form
	{
		#region InitializeComponentPart6
		private void InitializeComponentPart6()
		{ 
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Options));
			this.optCorrectMoveTopRankedOnly.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("optCorrectMoveTopRankedOnly.RightToLeft")));
			this.optCorrectMoveTopRankedOnly.Size = ((System.Drawing.Size)(resources.GetObject("optCorrectMoveTopRankedOnly.Size")));
			this.optCorrectMoveTopRankedOnly.TabIndex = ((int)(resources.GetObject("optCorrectMoveTopRankedOnly.TabIndex")));
			this.optCorrectMoveTopRankedOnly.Text = resources.GetString("optCorrectMoveTopRankedOnly.Text");
			this.optCorrectMoveTopRankedOnly.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("optCorrectMoveTopRankedOnly.TextAlign")));
			this.toolTip1.SetToolTip(this.optCorrectMoveTopRankedOnly, resources.GetString("optCorrectMoveTopRankedOnly.ToolTip"));
			this.optCorrectMoveTopRankedOnly.Visible = ((bool)(resources.GetObject("optCorrectMoveTopRankedOnly.Visible")));
			this.optCorrectMoveTopRankedOnly.CheckedChanged += new System.EventHandler(this.optCorrectMoveTopRankedOnly_CheckedChanged);
			// 
			// grpContinue
			// 
			this.grpContinue.AccessibleDescription = resources.GetString("grpContinue.AccessibleDescription");
			this.grpContinue.AccessibleName = resources.GetString("grpContinue.AccessibleName");
			this.grpContinue.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("grpContinue.Anchor")));
			this.grpContinue.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("grpContinue.BackgroundImage")));
			this.grpContinue.Controls.Add(this.optContinueOnlyPreCalculatedMove);
			this.grpContinue.Controls.Add(this.optContinueAllCorrectMoves);
			this.grpContinue.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("grpContinue.Dock")));
			this.grpContinue.Enabled = ((bool)(resources.GetObject("grpContinue.Enabled")));
			this.grpContinue.Font = ((System.Drawing.Font)(resources.GetObject("grpContinue.Font")));
			this.grpContinue.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("grpContinue.ImeMode")));
			this.grpContinue.Location = ((System.Drawing.Point)(resources.GetObject("grpContinue.Location")));
			this.grpContinue.Name = "grpContinue";
			this.grpContinue.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("grpContinue.RightToLeft")));
			this.grpContinue.Size = ((System.Drawing.Size)(resources.GetObject("grpContinue.Size")));
			this.grpContinue.TabIndex = ((int)(resources.GetObject("grpContinue.TabIndex")));
			this.grpContinue.TabStop = false;
			this.grpContinue.Text = resources.GetString("grpContinue.Text");
			this.toolTip1.SetToolTip(this.grpContinue, resources.GetString("grpContinue.ToolTip"));
			this.grpContinue.Visible = ((bool)(resources.GetObject("grpContinue.Visible")));
			// 
			// optContinueOnlyPreCalculatedMove
			// 
			this.optContinueOnlyPreCalculatedMove.AccessibleDescription = resources.GetString("optContinueOnlyPreCalculatedMove.AccessibleDescription");
			this.optContinueOnlyPreCalculatedMove.AccessibleName = resources.GetString("optContinueOnlyPreCalculatedMove.AccessibleName");
			this.optContinueOnlyPreCalculatedMove.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("optContinueOnlyPreCalculatedMove.Anchor")));
			this.optContinueOnlyPreCalculatedMove.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("optContinueOnlyPreCalculatedMove.Appearance")));
			this.optContinueOnlyPreCalculatedMove.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
			this.optContinueOnlyPreCalculatedMove.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("optContinueOnlyPreCalculatedMove.BackgroundImage")));
			this.optContinueOnlyPreCalculatedMove.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("optContinueOnlyPreCalculatedMove.CheckAlign")));
			this.optContinueOnlyPreCalculatedMove.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("optContinueOnlyPreCalculatedMove.Dock")));
			this.optContinueOnlyPreCalculatedMove.Enabled = ((bool)(resources.GetObject("optContinueOnlyPreCalculatedMove.Enabled")));
			this.optContinueOnlyPreCalculatedMove.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("optContinueOnlyPreCalculatedMove.FlatStyle")));
			this.optContinueOnlyPreCalculatedMove.Font = ((System.Drawing.Font)(resources.GetObject("optContinueOnlyPreCalculatedMove.Font")));
			this.optContinueOnlyPreCalculatedMove.Image = ((System.Drawing.Image)(resources.GetObject("optContinueOnlyPreCalculatedMove.Image")));
			this.optContinueOnlyPreCalculatedMove.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("optContinueOnlyPreCalculatedMove.ImageAlign")));
			this.optContinueOnlyPreCalculatedMove.ImageIndex = ((int)(resources.GetObject("optContinueOnlyPreCalculatedMove.ImageIndex")));
			this.optContinueOnlyPreCalculatedMove.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("optContinueOnlyPreCalculatedMove.ImeMode")));
			this.optContinueOnlyPreCalculatedMove.Location = ((System.Drawing.Point)(resources.GetObject("optContinueOnlyPreCalculatedMove.Location")));
			this.optContinueOnlyPreCalculatedMove.Name = "optContinueOnlyPreCalculatedMove";
			this.optContinueOnlyPreCalculatedMove.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("optContinueOnlyPreCalculatedMove.RightToLeft")));
			this.optContinueOnlyPreCalculatedMove.Size = ((System.Drawing.Size)(resources.GetObject("optContinueOnlyPreCalculatedMove.Size")));
			this.optContinueOnlyPreCalculatedMove.TabIndex = ((int)(resources.GetObject("optContinueOnlyPreCalculatedMove.TabIndex")));
			this.optContinueOnlyPreCalculatedMove.Text = resources.GetString("optContinueOnlyPreCalculatedMove.Text");
			this.optContinueOnlyPreCalculatedMove.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("optContinueOnlyPreCalculatedMove.TextAlign")));
			this.toolTip1.SetToolTip(this.optContinueOnlyPreCalculatedMove, resources.GetString("optContinueOnlyPreCalculatedMove.ToolTip"));
			this.optContinueOnlyPreCalculatedMove.Visible = ((bool)(resources.GetObject("optContinueOnlyPreCalculatedMove.Visible")));
			this.optContinueOnlyPreCalculatedMove.CheckedChanged += new System.EventHandler(this.optContinueOnlyPreCalculatedMove_CheckedChanged);
			// 
			// optContinueAllCorrectMoves
			// 
			this.optContinueAllCorrectMoves.AccessibleDescription = resources.GetString("optContinueAllCorrectMoves.AccessibleDescription");
			this.optContinueAllCorrectMoves.AccessibleName = resources.GetString("optContinueAllCorrectMoves.AccessibleName");
			this.optContinueAllCorrectMoves.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("optContinueAllCorrectMoves.Anchor")));
			this.optContinueAllCorrectMoves.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("optContinueAllCorrectMoves.Appearance")));
			this.optContinueAllCorrectMoves.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
			this.optContinueAllCorrectMoves.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("optContinueAllCorrectMoves.BackgroundImage")));
			this.optContinueAllCorrectMoves.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("optContinueAllCorrectMoves.CheckAlign")));
			this.optContinueAllCorrectMoves.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("optContinueAllCorrectMoves.Dock")));
			this.optContinueAllCorrectMoves.Enabled = ((bool)(resources.GetObject("optContinueAllCorrectMoves.Enabled")));
			this.optContinueAllCorrectMoves.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("optContinueAllCorrectMoves.FlatStyle")));
			this.optContinueAllCorrectMoves.Font = ((System.Drawing.Font)(resources.GetObject("optContinueAllCorrectMoves.Font")));
			this.optContinueAllCorrectMoves.Image = ((System.Drawing.Image)(resources.GetObject("optContinueAllCorrectMoves.Image")));
			this.optContinueAllCorrectMoves.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("optContinueAllCorrectMoves.ImageAlign")));
			this.optContinueAllCorrectMoves.ImageIndex = ((int)(resources.GetObject("optContinueAllCorrectMoves.ImageIndex")));
			this.optContinueAllCorrectMoves.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("optContinueAllCorrectMoves.ImeMode")));
			this.optContinueAllCorrectMoves.Location = ((System.Drawing.Point)(resources.GetObject("optContinueAllCorrectMoves.Location")));
			this.optContinueAllCorrectMoves.Name = "optContinueAllCorrectMoves";
			this.optContinueAllCorrectMoves.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("optContinueAllCorrectMoves.RightToLeft")));
			this.optContinueAllCorrectMoves.Size = ((System.Drawing.Size)(resources.GetObject("optContinueAllCorrectMoves.Size")));
			this.optContinueAllCorrectMoves.TabIndex = ((int)(resources.GetObject("optContinueAllCorrectMoves.TabIndex")));
			this.optContinueAllCorrectMoves.Text = resources.GetString("optContinueAllCorrectMoves.Text");
			this.optContinueAllCorrectMoves.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("optContinueAllCorrectMoves.TextAlign")));
			this.toolTip1.SetToolTip(this.optContinueAllCorrectMoves, resources.GetString("optContinueAllCorrectMoves.ToolTip"));
			this.optContinueAllCorrectMoves.Visible = ((bool)(resources.GetObject("optContinueAllCorrectMoves.Visible")));
			this.optContinueAllCorrectMoves.CheckedChanged += new System.EventHandler(this.optContinueAllCorrectMoves_CheckedChanged);
			// 
			// dockControl7
			// 
			this.dockControl7.AccessibleDescription = resources.GetString("dockControl7.AccessibleDescription");
			this.dockControl7.AccessibleName = resources.GetString("dockControl7.AccessibleName");
			this.dockControl7.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("dockControl7.Anchor")));
			this.dockControl7.AutoScroll = ((bool)(resources.GetObject("dockControl7.AutoScroll")));
			this.dockControl7.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("dockControl7.AutoScrollMargin")));
			this.dockControl7.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("dockControl7.AutoScrollMinSize")));
			this.dockControl7.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("dockControl7.BackgroundImage")));
			this.dockControl7.Controls.Add(this.label24);
			this.dockControl7.Controls.Add(this.chkHideDragging);
			this.dockControl7.Controls.Add(this.label23);
			this.dockControl7.Controls.Add(this.label22);
			this.dockControl7.Controls.Add(this.cboHidePieces);
			this.dockControl7.Controls.Add(this.cboHideArea);
			this.dockControl7.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("dockControl7.Dock")));
			this.dockControl7.Enabled = ((bool)(resources.GetObject("dockControl7.Enabled")));
			this.dockControl7.Font = ((System.Drawing.Font)(resources.GetObject("dockControl7.Font")));
			this.dockControl7.Guid = new System.Guid("84866f82-cc18-4821-a154-aae625b3a2e7");
			this.dockControl7.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("dockControl7.ImeMode")));
			this.dockControl7.Location = ((System.Drawing.Point)(resources.GetObject("dockControl7.Location")));
			this.dockControl7.Name = "dockControl7";
			this.dockControl7.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("dockControl7.RightToLeft")));
			this.dockControl7.Size = ((System.Drawing.Size)(resources.GetObject("dockControl7.Size")));
			this.dockControl7.TabIndex = ((int)(resources.GetObject("dockControl7.TabIndex")));
			this.dockControl7.TabText = resources.GetString("dockControl7.TabText");
			this.dockControl7.Text = resources.GetString("dockControl7.Text");
			this.toolTip1.SetToolTip(this.dockControl7, resources.GetString("dockControl7.ToolTip"));
			this.dockControl7.ToolTipText = resources.GetString("dockControl7.ToolTipText");
			this.dockControl7.Visible = ((bool)(resources.GetObject("dockControl7.Visible")));
			// 
			// label24
			// 
			this.label24.AccessibleDescription = resources.GetString("label24.AccessibleDescription");
			this.label24.AccessibleName = resources.GetString("label24.AccessibleName");
			this.label24.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label24.Anchor")));
			this.label24.AutoSize = ((bool)(resources.GetObject("label24.AutoSize")));
			this.label24.BackColor = System.Drawing.SystemColors.Info;
			this.label24.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label24.Dock")));
			this.label24.Enabled = ((bool)(resources.GetObject("label24.Enabled")));
			this.label24.Font = ((System.Drawing.Font)(resources.GetObject("label24.Font")));
			this.label24.ForeColor = System.Drawing.SystemColors.Highlight;
			this.label24.Image = ((System.Drawing.Image)(resources.GetObject("label24.Image")));
			this.label24.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label24.ImageAlign")));
			this.label24.ImageIndex = ((int)(resources.GetObject("label24.ImageIndex")));
			this.label24.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label24.ImeMode")));
			this.label24.Location = ((System.Drawing.Point)(resources.GetObject("label24.Location")));
			this.label24.Name = "label24";
			this.label24.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label24.RightToLeft")));
			this.label24.Size = ((System.Drawing.Size)(resources.GetObject("label24.Size")));
			this.label24.TabIndex = ((int)(resources.GetObject("label24.TabIndex")));
			this.label24.Text = resources.GetString("label24.Text");
			this.label24.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label24.TextAlign")));
			this.toolTip1.SetToolTip(this.label24, resources.GetString("label24.ToolTip"));
			this.label24.Visible = ((bool)(resources.GetObject("label24.Visible")));
			// 
			// chkHideDragging
			// 
			this.chkHideDragging.AccessibleDescription = resources.GetString("chkHideDragging.AccessibleDescription");
			this.chkHideDragging.AccessibleName = resources.GetString("chkHideDragging.AccessibleName");
			this.chkHideDragging.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("chkHideDragging.Anchor")));
			this.chkHideDragging.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("chkHideDragging.Appearance")));
			this.chkHideDragging.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
			this.chkHideDragging.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkHideDragging.BackgroundImage")));
			this.chkHideDragging.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkHideDragging.CheckAlign")));
			this.chkHideDragging.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("chkHideDragging.Dock")));
			this.chkHideDragging.Enabled = ((bool)(resources.GetObject("chkHideDragging.Enabled")));
			this.chkHideDragging.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("chkHideDragging.FlatStyle")));
			this.chkHideDragging.Font = ((System.Drawing.Font)(resources.GetObject("chkHideDragging.Font")));
			this.chkHideDragging.Image = ((System.Drawing.Image)(resources.GetObject("chkHideDragging.Image")));
			this.chkHideDragging.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkHideDragging.ImageAlign")));
			this.chkHideDragging.ImageIndex = ((int)(resources.GetObject("chkHideDragging.ImageIndex")));
			this.chkHideDragging.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("chkHideDragging.ImeMode")));
			this.chkHideDragging.Location = ((System.Drawing.Point)(resources.GetObject("chkHideDragging.Location")));
			this.chkHideDragging.Name = "chkHideDragging";
			this.chkHideDragging.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("chkHideDragging.RightToLeft")));
			this.chkHideDragging.Size = ((System.Drawing.Size)(resources.GetObject("chkHideDragging.Size")));
			this.chkHideDragging.TabIndex = ((int)(resources.GetObject("chkHideDragging.TabIndex")));
			this.chkHideDragging.Text = resources.GetString("chkHideDragging.Text");
			this.chkHideDragging.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkHideDragging.TextAlign")));
			this.toolTip1.SetToolTip(this.chkHideDragging, resources.GetString("chkHideDragging.ToolTip"));
			this.chkHideDragging.Visible = ((bool)(resources.GetObject("chkHideDragging.Visible")));
			// 
			// label23
			// 
			this.label23.AccessibleDescription = resources.GetString("label23.AccessibleDescription");
			this.label23.AccessibleName = resources.GetString("label23.AccessibleName");
			this.label23.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label23.Anchor")));
			this.label23.AutoSize = ((bool)(resources.GetObject("label23.AutoSize")));
			this.label23.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label23.Dock")));
			this.label23.Enabled = ((bool)(resources.GetObject("label23.Enabled")));
			this.label23.Font = ((System.Drawing.Font)(resources.GetObject("label23.Font")));
			this.label23.Image = ((System.Drawing.Image)(resources.GetObject("label23.Image")));
			this.label23.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label23.ImageAlign")));
			this.label23.ImageIndex = ((int)(resources.GetObject("label23.ImageIndex")));
			this.label23.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label23.ImeMode")));
			this.label23.Location = ((System.Drawing.Point)(resources.GetObject("label23.Location")));
			this.label23.Name = "label23";
			this.label23.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label23.RightToLeft")));
			this.label23.Size = ((System.Drawing.Size)(resources.GetObject("label23.Size")));
			this.label23.TabIndex = ((int)(resources.GetObject("label23.TabIndex")));
			this.label23.Text = resources.GetString("label23.Text");
			this.label23.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label23.TextAlign")));
			this.toolTip1.SetToolTip(this.label23, resources.GetString("label23.ToolTip"));
			this.label23.Visible = ((bool)(resources.GetObject("label23.Visible")));
			// 
			// label22
			// 
			this.label22.AccessibleDescription = resources.GetString("label22.AccessibleDescription");
			this.label22.AccessibleName = resources.GetString("label22.AccessibleName");
			this.label22.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label22.Anchor")));
			this.label22.AutoSize = ((bool)(resources.GetObject("label22.AutoSize")));
			this.label22.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label22.Dock")));
			this.label22.Enabled = ((bool)(resources.GetObject("label22.Enabled")));
			this.label22.Font = ((System.Drawing.Font)(resources.GetObject("label22.Font")));
			this.label22.Image = ((System.Drawing.Image)(resources.GetObject("label22.Image")));
			this.label22.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label22.ImageAlign")));
			this.label22.ImageIndex = ((int)(resources.GetObject("label22.ImageIndex")));
			this.label22.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label22.ImeMode")));
			this.label22.Location = ((System.Drawing.Point)(resources.GetObject("label22.Location")));
			this.label22.Name = "label22";
			this.label22.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label22.RightToLeft")));
			this.label22.Size = ((System.Drawing.Size)(resources.GetObject("label22.Size")));
			this.label22.TabIndex = ((int)(resources.GetObject("label22.TabIndex")));
			this.label22.Text = resources.GetString("label22.Text");
			this.label22.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label22.TextAlign")));
			this.toolTip1.SetToolTip(this.label22, resources.GetString("label22.ToolTip"));
			this.label22.Visible = ((bool)(resources.GetObject("label22.Visible")));
			// 
			// cboHidePieces
			// 
			this.cboHidePieces.AccessibleDescription = resources.GetString("cboHidePieces.AccessibleDescription");
			this.cboHidePieces.AccessibleName = resources.GetString("cboHidePieces.AccessibleName");
			this.cboHidePieces.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cboHidePieces.Anchor")));
			this.cboHidePieces.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cboHidePieces.BackgroundImage")));
			this.cboHidePieces.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cboHidePieces.Dock")));
			this.cboHidePieces.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboHidePieces.Enabled = ((bool)(resources.GetObject("cboHidePieces.Enabled")));
			this.cboHidePieces.Font = ((System.Drawing.Font)(resources.GetObject("cboHidePieces.Font")));
			this.cboHidePieces.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cboHidePieces.ImeMode")));
			this.cboHidePieces.IntegralHeight = ((bool)(resources.GetObject("cboHidePieces.IntegralHeight")));
			this.cboHidePieces.ItemHeight = ((int)(resources.GetObject("cboHidePieces.ItemHeight")));
			this.cboHidePieces.Location = ((System.Drawing.Point)(resources.GetObject("cboHidePieces.Location")));
			this.cboHidePieces.MaxDropDownItems = ((int)(resources.GetObject("cboHidePieces.MaxDropDownItems")));
			this.cboHidePieces.MaxLength = ((int)(resources.GetObject("cboHidePieces.MaxLength")));
			this.cboHidePieces.Name = "cboHidePieces";
			this.cboHidePieces.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cboHidePieces.RightToLeft")));
			this.cboHidePieces.Size = ((System.Drawing.Size)(resources.GetObject("cboHidePieces.Size")));
			this.cboHidePieces.TabIndex = ((int)(resources.GetObject("cboHidePieces.TabIndex")));
			this.cboHidePieces.Text = resources.GetString("cboHidePieces.Text");
			this.toolTip1.SetToolTip(this.cboHidePieces, resources.GetString("cboHidePieces.ToolTip"));
			this.cboHidePieces.Visible = ((bool)(resources.GetObject("cboHidePieces.Visible")));
			// 
			// cboHideArea
			// 
			this.cboHideArea.AccessibleDescription = resources.GetString("cboHideArea.AccessibleDescription");
			this.cboHideArea.AccessibleName = resources.GetString("cboHideArea.AccessibleName");
			this.cboHideArea.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cboHideArea.Anchor")));
			this.cboHideArea.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cboHideArea.BackgroundImage")));
			this.cboHideArea.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cboHideArea.Dock")));
			this.cboHideArea.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboHideArea.Enabled = ((bool)(resources.GetObject("cboHideArea.Enabled")));
			this.cboHideArea.Font = ((System.Drawing.Font)(resources.GetObject("cboHideArea.Font")));
			this.cboHideArea.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cboHideArea.ImeMode")));
			this.cboHideArea.IntegralHeight = ((bool)(resources.GetObject("cboHideArea.IntegralHeight")));
			this.cboHideArea.ItemHeight = ((int)(resources.GetObject("cboHideArea.ItemHeight")));
			this.cboHideArea.Location = ((System.Drawing.Point)(resources.GetObject("cboHideArea.Location")));
			this.cboHideArea.MaxDropDownItems = ((int)(resources.GetObject("cboHideArea.MaxDropDownItems")));
			this.cboHideArea.MaxLength = ((int)(resources.GetObject("cboHideArea.MaxLength")));
			this.cboHideArea.Name = "cboHideArea";
			this.cboHideArea.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cboHideArea.RightToLeft")));
			this.cboHideArea.Size = ((System.Drawing.Size)(resources.GetObject("cboHideArea.Size")));
			this.cboHideArea.TabIndex = ((int)(resources.GetObject("cboHideArea.TabIndex")));
			this.cboHideArea.Text = resources.GetString("cboHideArea.Text");
			this.toolTip1.SetToolTip(this.cboHideArea, resources.GetString("cboHideArea.ToolTip"));
			this.cboHideArea.Visible = ((bool)(resources.GetObject("cboHideArea.Visible")));
			// 
			// imagePiecesClassic
			// 
			this.imagePiecesClassic.ImageSize = ((System.Drawing.Size)(resources.GetObject("imagePiecesClassic.ImageSize")));
			this.imagePiecesClassic.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imagePiecesClassic.ImageStream")));
			this.imagePiecesClassic.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// imagePiecesChessmaster
			// 
			this.imagePiecesChessmaster.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
			this.imagePiecesChessmaster.ImageSize = ((System.Drawing.Size)(resources.GetObject("imagePiecesChessmaster.ImageSize")));
			this.imagePiecesChessmaster.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imagePiecesChessmaster.ImageStream")));
			this.imagePiecesChessmaster.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// imageBoard
			// 
			this.imageBoard.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
			this.imageBoard.ImageSize = ((System.Drawing.Size)(resources.GetObject("imageBoard.ImageSize")));
			this.imageBoard.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageBoard.ImageStream")));
			this.imageBoard.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// Options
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
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.documentContainer1);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "Options";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.toolTip1.SetToolTip(this, resources.GetString("$this.ToolTip"));
			this.panel2.ResumeLayout(false);
			this.documentContainer1.ResumeLayout(false);
			this.dockControl6.ResumeLayout(false);
			this.groupBox6.ResumeLayout(false);
			this.tabVariationMode.ResumeLayout(false);
			this.groupBox7.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numLookAheadMoves)).EndInit();
			this.groupBox4.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numPlayTillMove)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numNumberOfCorrectRuns)).EndInit();
			this.dockControl1.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.dockControl5.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numMaxSecondsPerMove)).EndInit();
			this.dockControl2.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.dockControl4.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numWrongMovePenalty)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numNumberOfMaxWrongMovesForShowPositionComment)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numNumberOfMaxWrongMovesForShowCorrectMove)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numNumberOfMaxWrongMovesForHighlightPiece)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numNumberOfMaxWrongMovesForVariation)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numNumberOfMaxWrongMovesForPosition)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numWaitTime)).EndInit();
			this.dockControl3.ResumeLayout(false);
			this.grpPreCalculating.ResumeLayout(false);
			this.groupBox10.ResumeLayout(false);
			this.grpPreCalculatingUserColor.ResumeLayout(false);
			this.grpCorrectMove.ResumeLayout(false);
			this.grpContinue.ResumeLayout(false);
			this.dockControl7.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
