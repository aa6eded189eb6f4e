/*
 * Loads each control's layout, text and tooltip from the form's localized resources; width
 * spinners allow 2–20, starting at 12.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Text;

namespace ChessPositionTrainer
{
	public partial class Options : System.Windows.Forms.Form
	{
		private void InitializeComponentPart2()
		{    
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Options));
			// 
			// dockControl3
			// 
			this.dockControl3.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("dockControl3.ImeMode")));
			this.dockControl3.Location = ((System.Drawing.Point)(resources.GetObject("dockControl3.Location")));
			this.dockControl3.Name = "dockControl3";
			this.dockControl3.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("dockControl3.RightToLeft")));
			this.dockControl3.Size = ((System.Drawing.Size)(resources.GetObject("dockControl3.Size")));
			this.dockControl3.TabImage = ((System.Drawing.Image)(resources.GetObject("dockControl3.TabImage")));
			this.dockControl3.TabIndex = ((int)(resources.GetObject("dockControl3.TabIndex")));
			this.dockControl3.TabText = resources.GetString("dockControl3.TabText");
			this.dockControl3.Text = resources.GetString("dockControl3.Text");
			this.toolTip1.SetToolTip(this.dockControl3, resources.GetString("dockControl3.ToolTip"));
			this.dockControl3.ToolTipText = resources.GetString("dockControl3.ToolTipText");
			this.dockControl3.Visible = ((bool)(resources.GetObject("dockControl3.Visible")));
			// 
			// label20
			// 
			this.label20.AccessibleDescription = resources.GetString("label20.AccessibleDescription");
			this.label20.AccessibleName = resources.GetString("label20.AccessibleName");
			this.label20.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label20.Anchor")));
			this.label20.AutoSize = ((bool)(resources.GetObject("label20.AutoSize")));
			this.label20.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label20.Dock")));
			this.label20.Enabled = ((bool)(resources.GetObject("label20.Enabled")));
			this.label20.Font = ((System.Drawing.Font)(resources.GetObject("label20.Font")));
			this.label20.Image = ((System.Drawing.Image)(resources.GetObject("label20.Image")));
			this.label20.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label20.ImageAlign")));
			this.label20.ImageIndex = ((int)(resources.GetObject("label20.ImageIndex")));
			this.label20.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label20.ImeMode")));
			this.label20.Location = ((System.Drawing.Point)(resources.GetObject("label20.Location")));
			this.label20.Name = "label20";
			this.label20.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label20.RightToLeft")));
			this.label20.Size = ((System.Drawing.Size)(resources.GetObject("label20.Size")));
			this.label20.TabIndex = ((int)(resources.GetObject("label20.TabIndex")));
			this.label20.Text = resources.GetString("label20.Text");
			this.label20.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label20.TextAlign")));
			this.toolTip1.SetToolTip(this.label20, resources.GetString("label20.ToolTip"));
			this.label20.Visible = ((bool)(resources.GetObject("label20.Visible")));
			// 
			// btnHighlightCorrectPieceColor
			// 
			this.btnHighlightCorrectPieceColor.AccessibleDescription = resources.GetString("btnHighlightCorrectPieceColor.AccessibleDescription");
			this.btnHighlightCorrectPieceColor.AccessibleName = resources.GetString("btnHighlightCorrectPieceColor.AccessibleName");
			this.btnHighlightCorrectPieceColor.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnHighlightCorrectPieceColor.Anchor")));
			this.btnHighlightCorrectPieceColor.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnHighlightCorrectPieceColor.BackgroundImage")));
			this.btnHighlightCorrectPieceColor.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnHighlightCorrectPieceColor.Dock")));
			this.btnHighlightCorrectPieceColor.Enabled = ((bool)(resources.GetObject("btnHighlightCorrectPieceColor.Enabled")));
			this.btnHighlightCorrectPieceColor.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnHighlightCorrectPieceColor.FlatStyle")));
			this.btnHighlightCorrectPieceColor.Font = ((System.Drawing.Font)(resources.GetObject("btnHighlightCorrectPieceColor.Font")));
			this.btnHighlightCorrectPieceColor.Image = ((System.Drawing.Image)(resources.GetObject("btnHighlightCorrectPieceColor.Image")));
			this.btnHighlightCorrectPieceColor.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnHighlightCorrectPieceColor.ImageAlign")));
			this.btnHighlightCorrectPieceColor.ImageIndex = ((int)(resources.GetObject("btnHighlightCorrectPieceColor.ImageIndex")));
			this.btnHighlightCorrectPieceColor.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnHighlightCorrectPieceColor.ImeMode")));
			this.btnHighlightCorrectPieceColor.Location = ((System.Drawing.Point)(resources.GetObject("btnHighlightCorrectPieceColor.Location")));
			this.btnHighlightCorrectPieceColor.Name = "btnHighlightCorrectPieceColor";
			this.btnHighlightCorrectPieceColor.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnHighlightCorrectPieceColor.RightToLeft")));
			this.btnHighlightCorrectPieceColor.Size = ((System.Drawing.Size)(resources.GetObject("btnHighlightCorrectPieceColor.Size")));
			this.btnHighlightCorrectPieceColor.TabIndex = ((int)(resources.GetObject("btnHighlightCorrectPieceColor.TabIndex")));
			this.btnHighlightCorrectPieceColor.Text = resources.GetString("btnHighlightCorrectPieceColor.Text");
			this.btnHighlightCorrectPieceColor.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnHighlightCorrectPieceColor.TextAlign")));
			this.toolTip1.SetToolTip(this.btnHighlightCorrectPieceColor, resources.GetString("btnHighlightCorrectPieceColor.ToolTip"));
			this.btnHighlightCorrectPieceColor.Visible = ((bool)(resources.GetObject("btnHighlightCorrectPieceColor.Visible")));
			this.btnHighlightCorrectPieceColor.Click += new System.EventHandler(this.btnHighlightCorrectPieceColor_Click);
			// 
			// lblHighlightCorrectPieceColor
			// 
			this.lblHighlightCorrectPieceColor.AccessibleDescription = resources.GetString("lblHighlightCorrectPieceColor.AccessibleDescription");
			this.lblHighlightCorrectPieceColor.AccessibleName = resources.GetString("lblHighlightCorrectPieceColor.AccessibleName");
			this.lblHighlightCorrectPieceColor.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblHighlightCorrectPieceColor.Anchor")));
			this.lblHighlightCorrectPieceColor.AutoSize = ((bool)(resources.GetObject("lblHighlightCorrectPieceColor.AutoSize")));
			this.lblHighlightCorrectPieceColor.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblHighlightCorrectPieceColor.Dock")));
			this.lblHighlightCorrectPieceColor.Enabled = ((bool)(resources.GetObject("lblHighlightCorrectPieceColor.Enabled")));
			this.lblHighlightCorrectPieceColor.Font = ((System.Drawing.Font)(resources.GetObject("lblHighlightCorrectPieceColor.Font")));
			this.lblHighlightCorrectPieceColor.Image = ((System.Drawing.Image)(resources.GetObject("lblHighlightCorrectPieceColor.Image")));
			this.lblHighlightCorrectPieceColor.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblHighlightCorrectPieceColor.ImageAlign")));
			this.lblHighlightCorrectPieceColor.ImageIndex = ((int)(resources.GetObject("lblHighlightCorrectPieceColor.ImageIndex")));
			this.lblHighlightCorrectPieceColor.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblHighlightCorrectPieceColor.ImeMode")));
			this.lblHighlightCorrectPieceColor.Location = ((System.Drawing.Point)(resources.GetObject("lblHighlightCorrectPieceColor.Location")));
			this.lblHighlightCorrectPieceColor.Name = "lblHighlightCorrectPieceColor";
			this.lblHighlightCorrectPieceColor.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblHighlightCorrectPieceColor.RightToLeft")));
			this.lblHighlightCorrectPieceColor.Size = ((System.Drawing.Size)(resources.GetObject("lblHighlightCorrectPieceColor.Size")));
			this.lblHighlightCorrectPieceColor.TabIndex = ((int)(resources.GetObject("lblHighlightCorrectPieceColor.TabIndex")));
			this.lblHighlightCorrectPieceColor.Text = resources.GetString("lblHighlightCorrectPieceColor.Text");
			this.lblHighlightCorrectPieceColor.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblHighlightCorrectPieceColor.TextAlign")));
			this.toolTip1.SetToolTip(this.lblHighlightCorrectPieceColor, resources.GetString("lblHighlightCorrectPieceColor.ToolTip"));
			this.lblHighlightCorrectPieceColor.Visible = ((bool)(resources.GetObject("lblHighlightCorrectPieceColor.Visible")));
			// 
			// chkHighlightLastMove
			// 
			this.chkHighlightLastMove.AccessibleDescription = resources.GetString("chkHighlightLastMove.AccessibleDescription");
			this.chkHighlightLastMove.AccessibleName = resources.GetString("chkHighlightLastMove.AccessibleName");
			this.chkHighlightLastMove.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("chkHighlightLastMove.Anchor")));
			this.chkHighlightLastMove.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("chkHighlightLastMove.Appearance")));
			this.chkHighlightLastMove.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkHighlightLastMove.BackgroundImage")));
			this.chkHighlightLastMove.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkHighlightLastMove.CheckAlign")));
			this.chkHighlightLastMove.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("chkHighlightLastMove.Dock")));
			this.chkHighlightLastMove.Enabled = ((bool)(resources.GetObject("chkHighlightLastMove.Enabled")));
			this.chkHighlightLastMove.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("chkHighlightLastMove.FlatStyle")));
			this.chkHighlightLastMove.Font = ((System.Drawing.Font)(resources.GetObject("chkHighlightLastMove.Font")));
			this.chkHighlightLastMove.Image = ((System.Drawing.Image)(resources.GetObject("chkHighlightLastMove.Image")));
			this.chkHighlightLastMove.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkHighlightLastMove.ImageAlign")));
			this.chkHighlightLastMove.ImageIndex = ((int)(resources.GetObject("chkHighlightLastMove.ImageIndex")));
			this.chkHighlightLastMove.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("chkHighlightLastMove.ImeMode")));
			this.chkHighlightLastMove.Location = ((System.Drawing.Point)(resources.GetObject("chkHighlightLastMove.Location")));
			this.chkHighlightLastMove.Name = "chkHighlightLastMove";
			this.chkHighlightLastMove.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("chkHighlightLastMove.RightToLeft")));
			this.chkHighlightLastMove.Size = ((System.Drawing.Size)(resources.GetObject("chkHighlightLastMove.Size")));
			this.chkHighlightLastMove.TabIndex = ((int)(resources.GetObject("chkHighlightLastMove.TabIndex")));
			this.chkHighlightLastMove.Text = resources.GetString("chkHighlightLastMove.Text");
			this.chkHighlightLastMove.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkHighlightLastMove.TextAlign")));
			this.toolTip1.SetToolTip(this.chkHighlightLastMove, resources.GetString("chkHighlightLastMove.ToolTip"));
			this.chkHighlightLastMove.Visible = ((bool)(resources.GetObject("chkHighlightLastMove.Visible")));
			this.chkHighlightLastMove.CheckedChanged += new System.EventHandler(this.chkHighlightLastMove_CheckedChanged);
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
			this.toolTip1.SetToolTip(this.label7, resources.GetString("label7.ToolTip"));
			this.label7.Visible = ((bool)(resources.GetObject("label7.Visible")));
			// 
			// numHighlightingBorderWith
			// 
			this.numHighlightingBorderWith.AccessibleDescription = resources.GetString("numHighlightingBorderWith.AccessibleDescription");
			this.numHighlightingBorderWith.AccessibleName = resources.GetString("numHighlightingBorderWith.AccessibleName");
			this.numHighlightingBorderWith.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("numHighlightingBorderWith.Anchor")));
			this.numHighlightingBorderWith.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("numHighlightingBorderWith.Dock")));
			this.numHighlightingBorderWith.Enabled = ((bool)(resources.GetObject("numHighlightingBorderWith.Enabled")));
			this.numHighlightingBorderWith.Font = ((System.Drawing.Font)(resources.GetObject("numHighlightingBorderWith.Font")));
			this.numHighlightingBorderWith.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("numHighlightingBorderWith.ImeMode")));
			this.numHighlightingBorderWith.Location = ((System.Drawing.Point)(resources.GetObject("numHighlightingBorderWith.Location")));
			this.numHighlightingBorderWith.Maximum = new System.Decimal(new int[] {
																							 20,
																							 0,
																							 0,
																							 0});
			this.numHighlightingBorderWith.Minimum = new System.Decimal(new int[] {
																							 2,
																							 0,
																							 0,
																							 0});
			this.numHighlightingBorderWith.Name = "numHighlightingBorderWith";
			this.numHighlightingBorderWith.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("numHighlightingBorderWith.RightToLeft")));
			this.numHighlightingBorderWith.Size = ((System.Drawing.Size)(resources.GetObject("numHighlightingBorderWith.Size")));
			this.numHighlightingBorderWith.TabIndex = ((int)(resources.GetObject("numHighlightingBorderWith.TabIndex")));
			this.numHighlightingBorderWith.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("numHighlightingBorderWith.TextAlign")));
			this.numHighlightingBorderWith.ThousandsSeparator = ((bool)(resources.GetObject("numHighlightingBorderWith.ThousandsSeparator")));
			this.toolTip1.SetToolTip(this.numHighlightingBorderWith, resources.GetString("numHighlightingBorderWith.ToolTip"));
			this.numHighlightingBorderWith.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("numHighlightingBorderWith.UpDownAlign")));
			this.numHighlightingBorderWith.Value = new System.Decimal(new int[] {
																					12,
																					0,
																					0,
																					0});
			this.numHighlightingBorderWith.Visible = ((bool)(resources.GetObject("numHighlightingBorderWith.Visible")));
			// 
			// grpArrowColors
			// 
			this.grpArrowColors.AccessibleDescription = resources.GetString("grpArrowColors.AccessibleDescription");
			this.grpArrowColors.AccessibleName = resources.GetString("grpArrowColors.AccessibleName");
			this.grpArrowColors.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("grpArrowColors.Anchor")));
			this.grpArrowColors.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("grpArrowColors.BackgroundImage")));
			this.grpArrowColors.Controls.Add(this.label21);
			this.grpArrowColors.Controls.Add(this.numArrowWidthBad);
			this.grpArrowColors.Controls.Add(this.numArrowWidthDubios);
			this.grpArrowColors.Controls.Add(this.numArrowWidthInteresting);
			this.grpArrowColors.Controls.Add(this.numArrowWidthGood);
			this.grpArrowColors.Controls.Add(this.numArrowWidthNotFirstRanked);
			this.grpArrowColors.Controls.Add(this.numArrowWidthStandard);
			this.grpArrowColors.Controls.Add(this.btnArrowColorBad);
			this.grpArrowColors.Controls.Add(this.lblArrowColorBad);
			this.grpArrowColors.Controls.Add(this.btnArrowColorDubios);
			this.grpArrowColors.Controls.Add(this.lblArrowColorDubios);
			this.grpArrowColors.Controls.Add(this.btnArrowColorInteresting);
			this.grpArrowColors.Controls.Add(this.lblArrowColorInteresting);
			this.grpArrowColors.Controls.Add(this.btnArrowColorGood);
			this.grpArrowColors.Controls.Add(this.lblArrowColorGood);
			this.grpArrowColors.Controls.Add(this.btnArrowColorStandard);
			this.grpArrowColors.Controls.Add(this.lblArrowColorStandard);
			this.grpArrowColors.Controls.Add(this.btnArrowColorNotFirstRanked);
			this.grpArrowColors.Controls.Add(this.lblArrowColorNotFirstRanked);
			this.grpArrowColors.Controls.Add(this.label16);
			this.grpArrowColors.Controls.Add(this.label15);
			this.grpArrowColors.Controls.Add(this.label14);
			this.grpArrowColors.Controls.Add(this.label13);
			this.grpArrowColors.Controls.Add(this.label12);
			this.grpArrowColors.Controls.Add(this.label11);
			this.grpArrowColors.Controls.Add(this.chkArrowColorBasedOnAssessment);
			this.grpArrowColors.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("grpArrowColors.Dock")));
			this.grpArrowColors.Enabled = ((bool)(resources.GetObject("grpArrowColors.Enabled")));
			this.grpArrowColors.Font = ((System.Drawing.Font)(resources.GetObject("grpArrowColors.Font")));
			this.grpArrowColors.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("grpArrowColors.ImeMode")));
			this.grpArrowColors.Location = ((System.Drawing.Point)(resources.GetObject("grpArrowColors.Location")));
			this.grpArrowColors.Name = "grpArrowColors";
			this.grpArrowColors.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("grpArrowColors.RightToLeft")));
			this.grpArrowColors.Size = ((System.Drawing.Size)(resources.GetObject("grpArrowColors.Size")));
			this.grpArrowColors.TabIndex = ((int)(resources.GetObject("grpArrowColors.TabIndex")));
			this.grpArrowColors.TabStop = false;
			this.grpArrowColors.Text = resources.GetString("grpArrowColors.Text");
			this.toolTip1.SetToolTip(this.grpArrowColors, resources.GetString("grpArrowColors.ToolTip"));
			this.grpArrowColors.Visible = ((bool)(resources.GetObject("grpArrowColors.Visible")));
			// 
			// label21
			// 
			this.label21.AccessibleDescription = resources.GetString("label21.AccessibleDescription");
			this.label21.AccessibleName = resources.GetString("label21.AccessibleName");
			this.label21.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label21.Anchor")));
			this.label21.AutoSize = ((bool)(resources.GetObject("label21.AutoSize")));
			this.label21.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label21.Dock")));
			this.label21.Enabled = ((bool)(resources.GetObject("label21.Enabled")));
			this.label21.Font = ((System.Drawing.Font)(resources.GetObject("label21.Font")));
			this.label21.Image = ((System.Drawing.Image)(resources.GetObject("label21.Image")));
			this.label21.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label21.ImageAlign")));
			this.label21.ImageIndex = ((int)(resources.GetObject("label21.ImageIndex")));
			this.label21.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label21.ImeMode")));
			this.label21.Location = ((System.Drawing.Point)(resources.GetObject("label21.Location")));
			this.label21.Name = "label21";
			this.label21.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label21.RightToLeft")));
			this.label21.Size = ((System.Drawing.Size)(resources.GetObject("label21.Size")));
			this.label21.TabIndex = ((int)(resources.GetObject("label21.TabIndex")));
			this.label21.Text = resources.GetString("label21.Text");
			this.label21.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label21.TextAlign")));
			this.toolTip1.SetToolTip(this.label21, resources.GetString("label21.ToolTip"));
			this.label21.Visible = ((bool)(resources.GetObject("label21.Visible")));
			// 
			// numArrowWidthBad
			// 
			this.numArrowWidthBad.AccessibleDescription = resources.GetString("numArrowWidthBad.AccessibleDescription");
			this.numArrowWidthBad.AccessibleName = resources.GetString("numArrowWidthBad.AccessibleName");
			this.numArrowWidthBad.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("numArrowWidthBad.Anchor")));
			this.numArrowWidthBad.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("numArrowWidthBad.Dock")));
			this.numArrowWidthBad.Enabled = ((bool)(resources.GetObject("numArrowWidthBad.Enabled")));
			this.numArrowWidthBad.Font = ((System.Drawing.Font)(resources.GetObject("numArrowWidthBad.Font")));
			this.numArrowWidthBad.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("numArrowWidthBad.ImeMode")));
			this.numArrowWidthBad.Location = ((System.Drawing.Point)(resources.GetObject("numArrowWidthBad.Location")));
			this.numArrowWidthBad.Maximum = new System.Decimal(new int[] {
																					   20,
																					   0,
																					   0,
																					   0});
			this.numArrowWidthBad.Minimum = new System.Decimal(new int[] {
																					   2,
																					   0,
																					   0,
																					   0});
			this.numArrowWidthBad.Name = "numArrowWidthBad";
			this.numArrowWidthBad.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("numArrowWidthBad.RightToLeft")));
			this.numArrowWidthBad.Size = ((System.Drawing.Size)(resources.GetObject("numArrowWidthBad.Size")));
			this.numArrowWidthBad.TabIndex = ((int)(resources.GetObject("numArrowWidthBad.TabIndex")));
			this.numArrowWidthBad.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("numArrowWidthBad.TextAlign")));
			this.numArrowWidthBad.ThousandsSeparator = ((bool)(resources.GetObject("numArrowWidthBad.ThousandsSeparator")));
			this.toolTip1.SetToolTip(this.numArrowWidthBad, resources.GetString("numArrowWidthBad.ToolTip"));
			this.numArrowWidthBad.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("numArrowWidthBad.UpDownAlign")));
			this.numArrowWidthBad.Value = new System.Decimal(new int[] {
																				  12,
																				  0,
																				  0,
																				  0});
			this.numArrowWidthBad.Visible = ((bool)(resources.GetObject("numArrowWidthBad.Visible")));
			// 
			// numArrowWidthDubios
			// 
			this.numArrowWidthDubios.AccessibleDescription = resources.GetString("numArrowWidthDubios.AccessibleDescription");
			this.numArrowWidthDubios.AccessibleName = resources.GetString("numArrowWidthDubios.AccessibleName");
			this.numArrowWidthDubios.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("numArrowWidthDubios.Anchor")));
			this.numArrowWidthDubios.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("numArrowWidthDubios.Dock")));
			this.numArrowWidthDubios.Enabled = ((bool)(resources.GetObject("numArrowWidthDubios.Enabled")));
			this.numArrowWidthDubios.Font = ((System.Drawing.Font)(resources.GetObject("numArrowWidthDubios.Font")));
			this.numArrowWidthDubios.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("numArrowWidthDubios.ImeMode")));
			this.numArrowWidthDubios.Location = ((System.Drawing.Point)(resources.GetObject("numArrowWidthDubios.Location")));
			this.numArrowWidthDubios.Maximum = new System.Decimal(new int[] {
																						20,
																						0,
																						0,
																						0});
			this.numArrowWidthDubios.Minimum = new System.Decimal(new int[] {
																						2,
																						0,
																						0,
																						0});
			this.numArrowWidthDubios.Name = "numArrowWidthDubios";
			this.numArrowWidthDubios.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("numArrowWidthDubios.RightToLeft")));
			this.numArrowWidthDubios.Size = ((System.Drawing.Size)(resources.GetObject("numArrowWidthDubios.Size")));
			this.numArrowWidthDubios.TabIndex = ((int)(resources.GetObject("numArrowWidthDubios.TabIndex")));
			this.numArrowWidthDubios.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("numArrowWidthDubios.TextAlign")));
			this.numArrowWidthDubios.ThousandsSeparator = ((bool)(resources.GetObject("numArrowWidthDubios.ThousandsSeparator")));
			this.toolTip1.SetToolTip(this.numArrowWidthDubios, resources.GetString("numArrowWidthDubios.ToolTip"));
			this.numArrowWidthDubios.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("numArrowWidthDubios.UpDownAlign")));
			this.numArrowWidthDubios.Value = new System.Decimal(new int[] {
																					 12,
																					 0,
																					 0,
																					 0});
			this.numArrowWidthDubios.Visible = ((bool)(resources.GetObject("numArrowWidthDubios.Visible")));
			// 
			// numArrowWidthInteresting
			// 
			this.numArrowWidthInteresting.AccessibleDescription = resources.GetString("numArrowWidthInteresting.AccessibleDescription");
			this.numArrowWidthInteresting.AccessibleName = resources.GetString("numArrowWidthInteresting.AccessibleName");
			this.numArrowWidthInteresting.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("numArrowWidthInteresting.Anchor")));
			this.numArrowWidthInteresting.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("numArrowWidthInteresting.Dock")));
			this.numArrowWidthInteresting.Enabled = ((bool)(resources.GetObject("numArrowWidthInteresting.Enabled")));
			this.numArrowWidthInteresting.Font = ((System.Drawing.Font)(resources.GetObject("numArrowWidthInteresting.Font")));
			this.numArrowWidthInteresting.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("numArrowWidthInteresting.ImeMode")));
			this.numArrowWidthInteresting.Location = ((System.Drawing.Point)(resources.GetObject("numArrowWidthInteresting.Location")));
			this.numArrowWidthInteresting.Maximum = new System.Decimal(new int[] {
																							   20,
																							   0,
																							   0,
																							   0});
			this.numArrowWidthInteresting.Minimum = new System.Decimal(new int[] {
																							   2,
																							   0,
																							   0,
																							   0});
			this.numArrowWidthInteresting.Name = "numArrowWidthInteresting";
			this.numArrowWidthInteresting.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("numArrowWidthInteresting.RightToLeft")));
			this.numArrowWidthInteresting.Size = ((System.Drawing.Size)(resources.GetObject("numArrowWidthInteresting.Size")));
			this.numArrowWidthInteresting.TabIndex = ((int)(resources.GetObject("numArrowWidthInteresting.TabIndex")));
			this.numArrowWidthInteresting.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("numArrowWidthInteresting.TextAlign")));
			this.numArrowWidthInteresting.ThousandsSeparator = ((bool)(resources.GetObject("numArrowWidthInteresting.ThousandsSeparator")));
			this.toolTip1.SetToolTip(this.numArrowWidthInteresting, resources.GetString("numArrowWidthInteresting.ToolTip"));
			this.numArrowWidthInteresting.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("numArrowWidthInteresting.UpDownAlign")));
			this.numArrowWidthInteresting.Value = new System.Decimal(new int[] {
																						   12,
																						   0,
																						   0,
																						   0});
			this.numArrowWidthInteresting.Visible = ((bool)(resources.GetObject("numArrowWidthInteresting.Visible")));
			// 
			// numArrowWidthGood
			// 
			this.numArrowWidthGood.AccessibleDescription = resources.GetString("numArrowWidthGood.AccessibleDescription");
			this.numArrowWidthGood.AccessibleName = resources.GetString("numArrowWidthGood.AccessibleName");
			this.numArrowWidthGood.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("numArrowWidthGood.Anchor")));
			this.numArrowWidthGood.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("numArrowWidthGood.Dock")));
			this.numArrowWidthGood.Enabled = ((bool)(resources.GetObject("numArrowWidthGood.Enabled")));
			this.numArrowWidthGood.Font = ((System.Drawing.Font)(resources.GetObject("numArrowWidthGood.Font")));
			this.numArrowWidthGood.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("numArrowWidthGood.ImeMode")));
			this.numArrowWidthGood.Location = ((System.Drawing.Point)(resources.GetObject("numArrowWidthGood.Location")));
			this.numArrowWidthGood.Maximum = new System.Decimal(new int[] {
																					   20,
																					   0,
																					   0,
																					   0});
			this.numArrowWidthGood.Minimum = new System.Decimal(new int[] {
																					   2,
																					   0,
																					   0,
																					   0});
			this.numArrowWidthGood.Name = "numArrowWidthGood";
			this.numArrowWidthGood.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("numArrowWidthGood.RightToLeft")));
			this.numArrowWidthGood.Size = ((System.Drawing.Size)(resources.GetObject("numArrowWidthGood.Size")));
			this.numArrowWidthGood.TabIndex = ((int)(resources.GetObject("numArrowWidthGood.TabIndex")));
			this.numArrowWidthGood.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("numArrowWidthGood.TextAlign")));
			this.numArrowWidthGood.ThousandsSeparator = ((bool)(resources.GetObject("numArrowWidthGood.ThousandsSeparator")));
			this.toolTip1.SetToolTip(this.numArrowWidthGood, resources.GetString("numArrowWidthGood.ToolTip"));
			this.numArrowWidthGood.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("numArrowWidthGood.UpDownAlign")));
			this.numArrowWidthGood.Value = new System.Decimal(new int[] {
																					12,
																					0,
																					0,
																					0});
			this.numArrowWidthGood.Visible = ((bool)(resources.GetObject("numArrowWidthGood.Visible")));
			// 
			// numArrowWidthNotFirstRanked
			// 
			this.numArrowWidthNotFirstRanked.AccessibleDescription = resources.GetString("numArrowWidthNotFirstRanked.AccessibleDescription");
			this.numArrowWidthNotFirstRanked.AccessibleName = resources.GetString("numArrowWidthNotFirstRanked.AccessibleName");
			this.numArrowWidthNotFirstRanked.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("numArrowWidthNotFirstRanked.Anchor")));
			this.numArrowWidthNotFirstRanked.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("numArrowWidthNotFirstRanked.Dock")));
			this.numArrowWidthNotFirstRanked.Enabled = ((bool)(resources.GetObject("numArrowWidthNotFirstRanked.Enabled")));
			this.numArrowWidthNotFirstRanked.Font = ((System.Drawing.Font)(resources.GetObject("numArrowWidthNotFirstRanked.Font")));
			this.numArrowWidthNotFirstRanked.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("numArrowWidthNotFirstRanked.ImeMode")));
			this.numArrowWidthNotFirstRanked.Location = ((System.Drawing.Point)(resources.GetObject("numArrowWidthNotFirstRanked.Location")));
			this.numArrowWidthNotFirstRanked.Maximum = new System.Decimal(new int[] {
																							  20,
																							  0,
																							  0,
																							  0});
			this.numArrowWidthNotFirstRanked.Minimum = new System.Decimal(new int[] {
																							  2,
																							  0,
																							  0,
																							  0});
			this.numArrowWidthNotFirstRanked.Name = "numArrowWidthNotFirstRanked";
			this.numArrowWidthNotFirstRanked.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("numArrowWidthNotFirstRanked.RightToLeft")));
			this.numArrowWidthNotFirstRanked.Size = ((System.Drawing.Size)(resources.GetObject("numArrowWidthNotFirstRanked.Size")));
			this.numArrowWidthNotFirstRanked.TabIndex = ((int)(resources.GetObject("numArrowWidthNotFirstRanked.TabIndex")));
			this.numArrowWidthNotFirstRanked.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("numArrowWidthNotFirstRanked.TextAlign")));
			this.numArrowWidthNotFirstRanked.ThousandsSeparator = ((bool)(resources.GetObject("numArrowWidthNotFirstRanked.ThousandsSeparator")));
			this.toolTip1.SetToolTip(this.numArrowWidthNotFirstRanked, resources.GetString("numArrowWidthNotFirstRanked.ToolTip"));
			this.numArrowWidthNotFirstRanked.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("numArrowWidthNotFirstRanked.UpDownAlign")));
			this.numArrowWidthNotFirstRanked.Value = new System.Decimal(new int[] {
																						  12,
																						  0,
																						  0,
																						  0});
			this.numArrowWidthNotFirstRanked.Visible = ((bool)(resources.GetObject("numArrowWidthNotFirstRanked.Visible")));
			// 
			// numArrowWidthStandard
			// 
			this.numArrowWidthStandard.AccessibleDescription = resources.GetString("numArrowWidthStandard.AccessibleDescription");
			this.numArrowWidthStandard.AccessibleName = resources.GetString("numArrowWidthStandard.AccessibleName");
			this.numArrowWidthStandard.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("numArrowWidthStandard.Anchor")));
			this.numArrowWidthStandard.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("numArrowWidthStandard.Dock")));
			this.numArrowWidthStandard.Enabled = ((bool)(resources.GetObject("numArrowWidthStandard.Enabled")));
			this.numArrowWidthStandard.Font = ((System.Drawing.Font)(resources.GetObject("numArrowWidthStandard.Font")));
			this.numArrowWidthStandard.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("numArrowWidthStandard.ImeMode")));
			this.numArrowWidthStandard.Location = ((System.Drawing.Point)(resources.GetObject("numArrowWidthStandard.Location")));
			this.numArrowWidthStandard.Maximum = new System.Decimal(new int[] {
																						  20,
																						  0,
																						  0,
																						  0});
			this.numArrowWidthStandard.Minimum = new System.Decimal(new int[] {
																						  2,
																						  0,
																						  0,
																						  0});
			this.numArrowWidthStandard.Name = "numArrowWidthStandard";
			this.numArrowWidthStandard.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("numArrowWidthStandard.RightToLeft")));
			this.numArrowWidthStandard.Size = ((System.Drawing.Size)(resources.GetObject("numArrowWidthStandard.Size")));
			this.numArrowWidthStandard.TabIndex = ((int)(resources.GetObject("numArrowWidthStandard.TabIndex")));
			this.numArrowWidthStandard.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("numArrowWidthStandard.TextAlign")));
			this.numArrowWidthStandard.ThousandsSeparator = ((bool)(resources.GetObject("numArrowWidthStandard.ThousandsSeparator")));
			this.toolTip1.SetToolTip(this.numArrowWidthStandard, resources.GetString("numArrowWidthStandard.ToolTip"));
			this.numArrowWidthStandard.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("numArrowWidthStandard.UpDownAlign")));
			this.numArrowWidthStandard.Value = new System.Decimal(new int[] {
																						 12,
																						 0,
																						 0,
																						 0});
			this.numArrowWidthStandard.Visible = ((bool)(resources.GetObject("numArrowWidthStandard.Visible")));
			// 
			// btnArrowColorBad
			// 
			this.btnArrowColorBad.AccessibleDescription = resources.GetString("btnArrowColorBad.AccessibleDescription");
			this.btnArrowColorBad.AccessibleName = resources.GetString("btnArrowColorBad.AccessibleName");
			this.btnArrowColorBad.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnArrowColorBad.Anchor")));
			this.btnArrowColorBad.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnArrowColorBad.BackgroundImage")));
			this.btnArrowColorBad.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnArrowColorBad.Dock")));
			this.btnArrowColorBad.Enabled = ((bool)(resources.GetObject("btnArrowColorBad.Enabled")));
			this.btnArrowColorBad.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnArrowColorBad.FlatStyle")));
			this.btnArrowColorBad.Font = ((System.Drawing.Font)(resources.GetObject("btnArrowColorBad.Font")));
			this.btnArrowColorBad.Image = ((System.Drawing.Image)(resources.GetObject("btnArrowColorBad.Image")));
			this.btnArrowColorBad.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnArrowColorBad.ImageAlign")));
			this.btnArrowColorBad.ImageIndex = ((int)(resources.GetObject("btnArrowColorBad.ImageIndex")));
			this.btnArrowColorBad.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnArrowColorBad.ImeMode")));
			this.btnArrowColorBad.Location = ((System.Drawing.Point)(resources.GetObject("btnArrowColorBad.Location")));
			this.btnArrowColorBad.Name = "btnArrowColorBad";
			this.btnArrowColorBad.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnArrowColorBad.RightToLeft")));
			this.btnArrowColorBad.Size = ((System.Drawing.Size)(resources.GetObject("btnArrowColorBad.Size")));
			this.btnArrowColorBad.TabIndex = ((int)(resources.GetObject("btnArrowColorBad.TabIndex")));
			this.btnArrowColorBad.Text = resources.GetString("btnArrowColorBad.Text");
			this.btnArrowColorBad.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnArrowColorBad.TextAlign")));
			this.toolTip1.SetToolTip(this.btnArrowColorBad, resources.GetString("btnArrowColorBad.ToolTip"));
			this.btnArrowColorBad.Visible = ((bool)(resources.GetObject("btnArrowColorBad.Visible")));
			this.btnArrowColorBad.Click += new System.EventHandler(this.btnHighlightBad_Click);
			// 
			// lblArrowColorBad
			// 
			this.lblArrowColorBad.AccessibleDescription = resources.GetString("lblArrowColorBad.AccessibleDescription");
			this.lblArrowColorBad.AccessibleName = resources.GetString("lblArrowColorBad.AccessibleName");
			this.lblArrowColorBad.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblArrowColorBad.Anchor")));
			this.lblArrowColorBad.AutoSize = ((bool)(resources.GetObject("lblArrowColorBad.AutoSize")));
			this.lblArrowColorBad.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblArrowColorBad.Dock")));
			this.lblArrowColorBad.Enabled = ((bool)(resources.GetObject("lblArrowColorBad.Enabled")));
			this.lblArrowColorBad.Font = ((System.Drawing.Font)(resources.GetObject("lblArrowColorBad.Font")));
			this.lblArrowColorBad.Image = ((System.Drawing.Image)(resources.GetObject("lblArrowColorBad.Image")));
			this.lblArrowColorBad.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblArrowColorBad.ImageAlign")));
			this.lblArrowColorBad.ImageIndex = ((int)(resources.GetObject("lblArrowColorBad.ImageIndex")));
			this.lblArrowColorBad.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblArrowColorBad.ImeMode")));
			this.lblArrowColorBad.Location = ((System.Drawing.Point)(resources.GetObject("lblArrowColorBad.Location")));
			this.lblArrowColorBad.Name = "lblArrowColorBad";
			this.lblArrowColorBad.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblArrowColorBad.RightToLeft")));
			this.lblArrowColorBad.Size = ((System.Drawing.Size)(resources.GetObject("lblArrowColorBad.Size")));
			this.lblArrowColorBad.TabIndex = ((int)(resources.GetObject("lblArrowColorBad.TabIndex")));
			this.lblArrowColorBad.Text = resources.GetString("lblArrowColorBad.Text");
			this.lblArrowColorBad.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblArrowColorBad.TextAlign")));
			this.toolTip1.SetToolTip(this.lblArrowColorBad, resources.GetString("lblArrowColorBad.ToolTip"));
			this.lblArrowColorBad.Visible = ((bool)(resources.GetObject("lblArrowColorBad.Visible")));
			// 
			// btnArrowColorDubios
			// 
			this.btnArrowColorDubios.AccessibleDescription = resources.GetString("btnArrowColorDubios.AccessibleDescription");
			this.btnArrowColorDubios.AccessibleName = resources.GetString("btnArrowColorDubios.AccessibleName");
			this.btnArrowColorDubios.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnArrowColorDubios.Anchor")));
			this.btnArrowColorDubios.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnArrowColorDubios.BackgroundImage")));
			this.btnArrowColorDubios.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnArrowColorDubios.Dock")));
			this.btnArrowColorDubios.Enabled = ((bool)(resources.GetObject("btnArrowColorDubios.Enabled")));
			this.btnArrowColorDubios.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnArrowColorDubios.FlatStyle")));
			this.btnArrowColorDubios.Font = ((System.Drawing.Font)(resources.GetObject("btnArrowColorDubios.Font")));
			this.btnArrowColorDubios.Image = ((System.Drawing.Image)(resources.GetObject("btnArrowColorDubios.Image")));
			this.btnArrowColorDubios.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnArrowColorDubios.ImageAlign")));
			this.btnArrowColorDubios.ImageIndex = ((int)(resources.GetObject("btnArrowColorDubios.ImageIndex")));
			this.btnArrowColorDubios.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnArrowColorDubios.ImeMode")));
			this.btnArrowColorDubios.Location = ((System.Drawing.Point)(resources.GetObject("btnArrowColorDubios.Location")));
			this.btnArrowColorDubios.Name = "btnArrowColorDubios";
			this.btnArrowColorDubios.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnArrowColorDubios.RightToLeft")));
			this.btnArrowColorDubios.Size = ((System.Drawing.Size)(resources.GetObject("btnArrowColorDubios.Size")));
			this.btnArrowColorDubios.TabIndex = ((int)(resources.GetObject("btnArrowColorDubios.TabIndex")));
			this.btnArrowColorDubios.Text = resources.GetString("btnArrowColorDubios.Text");
			this.btnArrowColorDubios.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnArrowColorDubios.TextAlign")));
			this.toolTip1.SetToolTip(this.btnArrowColorDubios, resources.GetString("btnArrowColorDubios.ToolTip"));
			this.btnArrowColorDubios.Visible = ((bool)(resources.GetObject("btnArrowColorDubios.Visible")));
			this.btnArrowColorDubios.Click += new System.EventHandler(this.btnHighlightDubios_Click);
			// 
			// lblArrowColorDubios
			// 
			this.lblArrowColorDubios.AccessibleDescription = resources.GetString("lblArrowColorDubios.AccessibleDescription");
			this.lblArrowColorDubios.AccessibleName = resources.GetString("lblArrowColorDubios.AccessibleName");
			this.lblArrowColorDubios.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblArrowColorDubios.Anchor")));
			this.lblArrowColorDubios.AutoSize = ((bool)(resources.GetObject("lblArrowColorDubios.AutoSize")));
			this.lblArrowColorDubios.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblArrowColorDubios.Dock")));
			this.lblArrowColorDubios.Enabled = ((bool)(resources.GetObject("lblArrowColorDubios.Enabled")));
			this.lblArrowColorDubios.Font = ((System.Drawing.Font)(resources.GetObject("lblArrowColorDubios.Font")));
			this.lblArrowColorDubios.Image = ((System.Drawing.Image)(resources.GetObject("lblArrowColorDubios.Image")));
			this.lblArrowColorDubios.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblArrowColorDubios.ImageAlign")));
			this.lblArrowColorDubios.ImageIndex = ((int)(resources.GetObject("lblArrowColorDubios.ImageIndex")));
			this.lblArrowColorDubios.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblArrowColorDubios.ImeMode")));
			this.lblArrowColorDubios.Location = ((System.Drawing.Point)(resources.GetObject("lblArrowColorDubios.Location")));
			this.lblArrowColorDubios.Name = "lblArrowColorDubios";
			this.lblArrowColorDubios.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblArrowColorDubios.RightToLeft")));
			this.lblArrowColorDubios.Size = ((System.Drawing.Size)(resources.GetObject("lblArrowColorDubios.Size")));
			this.lblArrowColorDubios.TabIndex = ((int)(resources.GetObject("lblArrowColorDubios.TabIndex")));
			this.lblArrowColorDubios.Text = resources.GetString("lblArrowColorDubios.Text");
			this.lblArrowColorDubios.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblArrowColorDubios.TextAlign")));
			this.toolTip1.SetToolTip(this.lblArrowColorDubios, resources.GetString("lblArrowColorDubios.ToolTip"));
			this.lblArrowColorDubios.Visible = ((bool)(resources.GetObject("lblArrowColorDubios.Visible")));
			// 
			// btnArrowColorInteresting
			// 
			this.btnArrowColorInteresting.AccessibleDescription = resources.GetString("btnArrowColorInteresting.AccessibleDescription");
			this.btnArrowColorInteresting.AccessibleName = resources.GetString("btnArrowColorInteresting.AccessibleName");
			this.btnArrowColorInteresting.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnArrowColorInteresting.Anchor")));
			this.btnArrowColorInteresting.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnArrowColorInteresting.BackgroundImage")));
			this.btnArrowColorInteresting.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnArrowColorInteresting.Dock")));
			this.btnArrowColorInteresting.Enabled = ((bool)(resources.GetObject("btnArrowColorInteresting.Enabled")));
			this.btnArrowColorInteresting.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnArrowColorInteresting.FlatStyle")));
			this.btnArrowColorInteresting.Font = ((System.Drawing.Font)(resources.GetObject("btnArrowColorInteresting.Font")));
			this.btnArrowColorInteresting.Image = ((System.Drawing.Image)(resources.GetObject("btnArrowColorInteresting.Image")));
			this.btnArrowColorInteresting.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnArrowColorInteresting.ImageAlign")));
			this.btnArrowColorInteresting.ImageIndex = ((int)(resources.GetObject("btnArrowColorInteresting.ImageIndex")));
			this.btnArrowColorInteresting.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnArrowColorInteresting.ImeMode")));
			this.btnArrowColorInteresting.Location = ((System.Drawing.Point)(resources.GetObject("btnArrowColorInteresting.Location")));
			this.btnArrowColorInteresting.Name = "btnArrowColorInteresting";
			this.btnArrowColorInteresting.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnArrowColorInteresting.RightToLeft")));
			this.btnArrowColorInteresting.Size = ((System.Drawing.Size)(resources.GetObject("btnArrowColorInteresting.Size")));
			this.btnArrowColorInteresting.TabIndex = ((int)(resources.GetObject("btnArrowColorInteresting.TabIndex")));
			this.btnArrowColorInteresting.Text = resources.GetString("btnArrowColorInteresting.Text");
			this.btnArrowColorInteresting.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnArrowColorInteresting.TextAlign")));
			this.toolTip1.SetToolTip(this.btnArrowColorInteresting, resources.GetString("btnArrowColorInteresting.ToolTip"));
			this.btnArrowColorInteresting.Visible = ((bool)(resources.GetObject("btnArrowColorInteresting.Visible")));
			this.btnArrowColorInteresting.Click += new System.EventHandler(this.btnHighlightInteresting_Click);
			// 
			// lblArrowColorInteresting
			// 
			this.lblArrowColorInteresting.AccessibleDescription = resources.GetString("lblArrowColorInteresting.AccessibleDescription");
			this.lblArrowColorInteresting.AccessibleName = resources.GetString("lblArrowColorInteresting.AccessibleName");
			this.lblArrowColorInteresting.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblArrowColorInteresting.Anchor")));
			this.lblArrowColorInteresting.AutoSize = ((bool)(resources.GetObject("lblArrowColorInteresting.AutoSize")));
			this.lblArrowColorInteresting.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblArrowColorInteresting.Dock")));
			this.lblArrowColorInteresting.Enabled = ((bool)(resources.GetObject("lblArrowColorInteresting.Enabled")));
			this.lblArrowColorInteresting.Font = ((System.Drawing.Font)(resources.GetObject("lblArrowColorInteresting.Font")));
			this.lblArrowColorInteresting.Image = ((System.Drawing.Image)(resources.GetObject("lblArrowColorInteresting.Image")));
			this.lblArrowColorInteresting.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblArrowColorInteresting.ImageAlign")));
			this.lblArrowColorInteresting.ImageIndex = ((int)(resources.GetObject("lblArrowColorInteresting.ImageIndex")));
			this.lblArrowColorInteresting.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblArrowColorInteresting.ImeMode")));
			this.lblArrowColorInteresting.Location = ((System.Drawing.Point)(resources.GetObject("lblArrowColorInteresting.Location")));
			this.lblArrowColorInteresting.Name = "lblArrowColorInteresting";
			this.lblArrowColorInteresting.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblArrowColorInteresting.RightToLeft")));
			this.lblArrowColorInteresting.Size = ((System.Drawing.Size)(resources.GetObject("lblArrowColorInteresting.Size")));
			this.lblArrowColorInteresting.TabIndex = ((int)(resources.GetObject("lblArrowColorInteresting.TabIndex")));
			this.lblArrowColorInteresting.Text = resources.GetString("lblArrowColorInteresting.Text");
			this.lblArrowColorInteresting.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblArrowColorInteresting.TextAlign")));
			this.toolTip1.SetToolTip(this.lblArrowColorInteresting, resources.GetString("lblArrowColorInteresting.ToolTip"));
			this.lblArrowColorInteresting.Visible = ((bool)(resources.GetObject("lblArrowColorInteresting.Visible")));
			// 
			// btnArrowColorGood
			// 
			this.btnArrowColorGood.AccessibleDescription = resources.GetString("btnArrowColorGood.AccessibleDescription");
			this.btnArrowColorGood.AccessibleName = resources.GetString("btnArrowColorGood.AccessibleName");
			this.btnArrowColorGood.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnArrowColorGood.Anchor")));
		}
	}
}
