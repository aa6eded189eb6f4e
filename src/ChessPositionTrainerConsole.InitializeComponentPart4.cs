namespace ChessPositionTrainer
{
	partial class ChessPositionTrainerConsole
	{
		private void InitializeComponentPart4()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ChessPositionTrainerConsole));
			this.btnPositionTreeCollapseAll.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnPositionTreeCollapseAll.RightToLeft")));
			this.btnPositionTreeCollapseAll.Size = ((System.Drawing.Size)(resources.GetObject("btnPositionTreeCollapseAll.Size")));
			this.btnPositionTreeCollapseAll.TabIndex = ((int)(resources.GetObject("btnPositionTreeCollapseAll.TabIndex")));
			this.btnPositionTreeCollapseAll.Text = resources.GetString("btnPositionTreeCollapseAll.Text");
			this.btnPositionTreeCollapseAll.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnPositionTreeCollapseAll.TextAlign")));
			this.toolTip1.SetToolTip(this.btnPositionTreeCollapseAll, resources.GetString("btnPositionTreeCollapseAll.ToolTip"));
			this.toolTipDynamic.SetToolTip(this.btnPositionTreeCollapseAll, resources.GetString("btnPositionTreeCollapseAll.ToolTip1"));
			this.btnPositionTreeCollapseAll.Visible = ((bool)(resources.GetObject("btnPositionTreeCollapseAll.Visible")));
			this.btnPositionTreeCollapseAll.Click += new System.EventHandler(this.btnPositionTreeCollapseAll_Click);
			//
			// btnPositionTreeExpandAll
			//
			this.btnPositionTreeExpandAll.AccessibleDescription = resources.GetString("btnPositionTreeExpandAll.AccessibleDescription");
			this.btnPositionTreeExpandAll.AccessibleName = resources.GetString("btnPositionTreeExpandAll.AccessibleName");
			this.btnPositionTreeExpandAll.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnPositionTreeExpandAll.Anchor")));
			this.btnPositionTreeExpandAll.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnPositionTreeExpandAll.BackgroundImage")));
			this.btnPositionTreeExpandAll.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnPositionTreeExpandAll.Dock")));
			this.btnPositionTreeExpandAll.Enabled = ((bool)(resources.GetObject("btnPositionTreeExpandAll.Enabled")));
			this.btnPositionTreeExpandAll.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnPositionTreeExpandAll.FlatStyle")));
			this.btnPositionTreeExpandAll.Font = ((System.Drawing.Font)(resources.GetObject("btnPositionTreeExpandAll.Font")));
			this.btnPositionTreeExpandAll.Image = ((System.Drawing.Image)(resources.GetObject("btnPositionTreeExpandAll.Image")));
			this.btnPositionTreeExpandAll.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnPositionTreeExpandAll.ImageAlign")));
			this.btnPositionTreeExpandAll.ImageIndex = ((int)(resources.GetObject("btnPositionTreeExpandAll.ImageIndex")));
			this.btnPositionTreeExpandAll.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnPositionTreeExpandAll.ImeMode")));
			this.btnPositionTreeExpandAll.Location = ((System.Drawing.Point)(resources.GetObject("btnPositionTreeExpandAll.Location")));
			this.btnPositionTreeExpandAll.Name = "btnPositionTreeExpandAll";
			this.btnPositionTreeExpandAll.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnPositionTreeExpandAll.RightToLeft")));
			this.btnPositionTreeExpandAll.Size = ((System.Drawing.Size)(resources.GetObject("btnPositionTreeExpandAll.Size")));
			this.btnPositionTreeExpandAll.TabIndex = ((int)(resources.GetObject("btnPositionTreeExpandAll.TabIndex")));
			this.btnPositionTreeExpandAll.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnPositionTreeExpandAll.TextAlign")));
			this.btnPositionTreeExpandAll.Text = resources.GetString("btnPositionTreeExpandAll.Text");
			this.btnPositionTreeExpandAll.Visible = ((bool)(resources.GetObject("btnPositionTreeExpandAll.Visible")));
			this.toolTip1.SetToolTip(this.btnPositionTreeExpandAll, resources.GetString("btnPositionTreeExpandAll.ToolTip"));
			this.toolTipDynamic.SetToolTip(this.btnPositionTreeExpandAll, resources.GetString("btnPositionTreeExpandAll.ToolTip1"));
			this.btnPositionTreeExpandAll.Click += new System.EventHandler(this.btnPositionTreeExpandAll_Click);
			//
			// tabTrainingResult
			//
			this.tabTrainingResult.AccessibleDescription = resources.GetString("tabTrainingResult.AccessibleDescription");
			this.tabTrainingResult.AccessibleName = resources.GetString("tabTrainingResult.AccessibleName");
			this.tabTrainingResult.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tabTrainingResult.Anchor")));
			this.tabTrainingResult.AutoScroll = ((bool)(resources.GetObject("tabTrainingResult.AutoScroll")));
			this.tabTrainingResult.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("tabTrainingResult.AutoScrollMargin")));
			this.tabTrainingResult.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("tabTrainingResult.AutoScrollMinSize")));
			this.tabTrainingResult.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tabTrainingResult.BackgroundImage")));
			this.tabTrainingResult.Controls.Add(this.lblTrainingCorrectMoveSAN);
			this.tabTrainingResult.Controls.Add(this.lblTrainingCorrectMove);
			this.tabTrainingResult.Controls.Add(this.label11);
			this.tabTrainingResult.Controls.Add(this.label10);
			this.tabTrainingResult.Controls.Add(this.lblTrainingAverageTimePerMove);
			this.tabTrainingResult.Controls.Add(this.label8);
			this.tabTrainingResult.Controls.Add(this.txtTrainingPositionLabel);
			this.tabTrainingResult.Controls.Add(this.lblTrainingTimeLeftForMove);
			this.tabTrainingResult.Controls.Add(this.lblTrainingPressSpace);
			this.tabTrainingResult.Controls.Add(this.lblTrainingSpecialEvent);
			this.tabTrainingResult.Controls.Add(this.lblTrainingNumberOfCorrectAnswers);
			this.tabTrainingResult.Controls.Add(this.lblTrainingNumberOfWrongAnswers);
			this.tabTrainingResult.Controls.Add(this.lblTrainingNumberOfQuestions);
			this.tabTrainingResult.Controls.Add(this.lblTrainingWrongAnswers);
			this.tabTrainingResult.Controls.Add(this.lblTrainingCorrectAnswers);
			this.tabTrainingResult.Controls.Add(this.lblTrainingNumberQuestions);
			this.tabTrainingResult.Controls.Add(this.lblTrainingLastMoveResult);
			this.tabTrainingResult.Controls.Add(this.label6);
			this.tabTrainingResult.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tabTrainingResult.Dock")));
			this.tabTrainingResult.Enabled = ((bool)(resources.GetObject("tabTrainingResult.Enabled")));
			this.tabTrainingResult.Font = ((System.Drawing.Font)(resources.GetObject("tabTrainingResult.Font")));
			this.tabTrainingResult.Guid = new System.Guid("7ef927ed-8463-4040-8d9a-20ac11e61ddd");
			this.tabTrainingResult.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tabTrainingResult.ImeMode")));
			this.tabTrainingResult.Location = ((System.Drawing.Point)(resources.GetObject("tabTrainingResult.Location")));
			this.tabTrainingResult.Name = "tabTrainingResult";
			this.tabTrainingResult.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tabTrainingResult.RightToLeft")));
			this.tabTrainingResult.Size = ((System.Drawing.Size)(resources.GetObject("tabTrainingResult.Size")));
			this.tabTrainingResult.TabIndex = ((int)(resources.GetObject("tabTrainingResult.TabIndex")));
			this.tabTrainingResult.TabText = resources.GetString("tabTrainingResult.TabText");
			this.tabTrainingResult.Text = resources.GetString("tabTrainingResult.Text");
			this.tabTrainingResult.ToolTipText = resources.GetString("tabTrainingResult.ToolTipText");
			this.tabTrainingResult.Visible = ((bool)(resources.GetObject("tabTrainingResult.Visible")));
			this.toolTip1.SetToolTip(this.tabTrainingResult, resources.GetString("tabTrainingResult.ToolTip"));
			this.toolTipDynamic.SetToolTip(this.tabTrainingResult, resources.GetString("tabTrainingResult.ToolTip1"));
			//
			// lblTrainingCorrectMoveSAN
			//
			this.lblTrainingCorrectMoveSAN.AccessibleDescription = resources.GetString("lblTrainingCorrectMoveSAN.AccessibleDescription");
			this.lblTrainingCorrectMoveSAN.AccessibleName = resources.GetString("lblTrainingCorrectMoveSAN.AccessibleName");
			this.lblTrainingCorrectMoveSAN.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblTrainingCorrectMoveSAN.Anchor")));
			this.lblTrainingCorrectMoveSAN.AutoSize = ((bool)(resources.GetObject("lblTrainingCorrectMoveSAN.AutoSize")));
			this.lblTrainingCorrectMoveSAN.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblTrainingCorrectMoveSAN.Dock")));
			this.lblTrainingCorrectMoveSAN.Enabled = ((bool)(resources.GetObject("lblTrainingCorrectMoveSAN.Enabled")));
			this.lblTrainingCorrectMoveSAN.Font = ((System.Drawing.Font)(resources.GetObject("lblTrainingCorrectMoveSAN.Font")));
			this.lblTrainingCorrectMoveSAN.ForeColor = System.Drawing.Color.Red;
			this.lblTrainingCorrectMoveSAN.Image = ((System.Drawing.Image)(resources.GetObject("lblTrainingCorrectMoveSAN.Image")));
			this.lblTrainingCorrectMoveSAN.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblTrainingCorrectMoveSAN.ImageAlign")));
			this.lblTrainingCorrectMoveSAN.ImageIndex = ((int)(resources.GetObject("lblTrainingCorrectMoveSAN.ImageIndex")));
			this.lblTrainingCorrectMoveSAN.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblTrainingCorrectMoveSAN.ImeMode")));
			this.lblTrainingCorrectMoveSAN.Location = ((System.Drawing.Point)(resources.GetObject("lblTrainingCorrectMoveSAN.Location")));
			this.lblTrainingCorrectMoveSAN.Name = "lblTrainingCorrectMoveSAN";
			this.lblTrainingCorrectMoveSAN.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblTrainingCorrectMoveSAN.RightToLeft")));
			this.lblTrainingCorrectMoveSAN.Size = ((System.Drawing.Size)(resources.GetObject("lblTrainingCorrectMoveSAN.Size")));
			this.lblTrainingCorrectMoveSAN.TabIndex = ((int)(resources.GetObject("lblTrainingCorrectMoveSAN.TabIndex")));
			this.lblTrainingCorrectMoveSAN.Text = resources.GetString("lblTrainingCorrectMoveSAN.Text");
			this.lblTrainingCorrectMoveSAN.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblTrainingCorrectMoveSAN.TextAlign")));
			this.lblTrainingCorrectMoveSAN.Visible = ((bool)(resources.GetObject("lblTrainingCorrectMoveSAN.Visible")));
			this.toolTip1.SetToolTip(this.lblTrainingCorrectMoveSAN, resources.GetString("lblTrainingCorrectMoveSAN.ToolTip"));
			this.toolTipDynamic.SetToolTip(this.lblTrainingCorrectMoveSAN, resources.GetString("lblTrainingCorrectMoveSAN.ToolTip1"));
			//
			// lblTrainingCorrectMove
			//
			this.lblTrainingCorrectMove.AccessibleDescription = resources.GetString("lblTrainingCorrectMove.AccessibleDescription");
			this.lblTrainingCorrectMove.AccessibleName = resources.GetString("lblTrainingCorrectMove.AccessibleName");
			this.lblTrainingCorrectMove.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblTrainingCorrectMove.Anchor")));
			this.lblTrainingCorrectMove.AutoSize = ((bool)(resources.GetObject("lblTrainingCorrectMove.AutoSize")));
			this.lblTrainingCorrectMove.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblTrainingCorrectMove.Dock")));
			this.lblTrainingCorrectMove.Enabled = ((bool)(resources.GetObject("lblTrainingCorrectMove.Enabled")));
			this.lblTrainingCorrectMove.Font = ((System.Drawing.Font)(resources.GetObject("lblTrainingCorrectMove.Font")));
			this.lblTrainingCorrectMove.ForeColor = System.Drawing.Color.Red;
			this.lblTrainingCorrectMove.Image = ((System.Drawing.Image)(resources.GetObject("lblTrainingCorrectMove.Image")));
			this.lblTrainingCorrectMove.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblTrainingCorrectMove.ImageAlign")));
			this.lblTrainingCorrectMove.ImageIndex = ((int)(resources.GetObject("lblTrainingCorrectMove.ImageIndex")));
			this.lblTrainingCorrectMove.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblTrainingCorrectMove.ImeMode")));
			this.lblTrainingCorrectMove.Location = ((System.Drawing.Point)(resources.GetObject("lblTrainingCorrectMove.Location")));
			this.lblTrainingCorrectMove.Name = "lblTrainingCorrectMove";
			this.lblTrainingCorrectMove.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblTrainingCorrectMove.RightToLeft")));
			this.lblTrainingCorrectMove.Size = ((System.Drawing.Size)(resources.GetObject("lblTrainingCorrectMove.Size")));
			this.lblTrainingCorrectMove.TabIndex = ((int)(resources.GetObject("lblTrainingCorrectMove.TabIndex")));
			this.lblTrainingCorrectMove.Text = resources.GetString("lblTrainingCorrectMove.Text");
			this.lblTrainingCorrectMove.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblTrainingCorrectMove.TextAlign")));
			this.lblTrainingCorrectMove.Visible = ((bool)(resources.GetObject("lblTrainingCorrectMove.Visible")));
			this.toolTip1.SetToolTip(this.lblTrainingCorrectMove, resources.GetString("lblTrainingCorrectMove.ToolTip"));
			this.toolTipDynamic.SetToolTip(this.lblTrainingCorrectMove, resources.GetString("lblTrainingCorrectMove.ToolTip1"));
			//
			// label11
			//
			this.label11.AccessibleDescription = resources.GetString("label11.AccessibleDescription");
			this.label11.AccessibleName = resources.GetString("label11.AccessibleName");
			this.label11.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label11.Anchor")));
			this.label11.AutoSize = ((bool)(resources.GetObject("label11.AutoSize")));
			this.label11.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label11.Dock")));
			this.label11.Enabled = ((bool)(resources.GetObject("label11.Enabled")));
			this.label11.Font = ((System.Drawing.Font)(resources.GetObject("label11.Font")));
			this.label11.Image = ((System.Drawing.Image)(resources.GetObject("label11.Image")));
			this.label11.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label11.ImageAlign")));
			this.label11.ImageIndex = ((int)(resources.GetObject("label11.ImageIndex")));
			this.label11.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label11.ImeMode")));
			this.label11.Location = ((System.Drawing.Point)(resources.GetObject("label11.Location")));
			this.label11.Name = "label11";
			this.label11.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label11.RightToLeft")));
			this.label11.Size = ((System.Drawing.Size)(resources.GetObject("label11.Size")));
			this.label11.TabIndex = ((int)(resources.GetObject("label11.TabIndex")));
			this.label11.Text = resources.GetString("label11.Text");
			this.label11.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label11.TextAlign")));
			this.label11.Visible = ((bool)(resources.GetObject("label11.Visible")));
			this.toolTip1.SetToolTip(this.label11, resources.GetString("label11.ToolTip"));
			this.toolTipDynamic.SetToolTip(this.label11, resources.GetString("label11.ToolTip1"));
			//
			// label10
			//
			this.label10.AccessibleDescription = resources.GetString("label10.AccessibleDescription");
			this.label10.AccessibleName = resources.GetString("label10.AccessibleName");
			this.label10.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label10.Anchor")));
			this.label10.AutoSize = ((bool)(resources.GetObject("label10.AutoSize")));
			this.label10.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label10.Dock")));
			this.label10.Enabled = ((bool)(resources.GetObject("label10.Enabled")));
			this.label10.Font = ((System.Drawing.Font)(resources.GetObject("label10.Font")));
			this.label10.Image = ((System.Drawing.Image)(resources.GetObject("label10.Image")));
			this.label10.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label10.ImageAlign")));
			this.label10.ImageIndex = ((int)(resources.GetObject("label10.ImageIndex")));
			this.label10.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label10.ImeMode")));
			this.label10.Location = ((System.Drawing.Point)(resources.GetObject("label10.Location")));
			this.label10.Name = "label10";
			this.label10.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label10.RightToLeft")));
			this.label10.Size = ((System.Drawing.Size)(resources.GetObject("label10.Size")));
			this.label10.TabIndex = ((int)(resources.GetObject("label10.TabIndex")));
			this.label10.Text = resources.GetString("label10.Text");
			this.label10.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label10.TextAlign")));
			this.label10.Visible = ((bool)(resources.GetObject("label10.Visible")));
			this.toolTip1.SetToolTip(this.label10, resources.GetString("label10.ToolTip"));
			this.toolTipDynamic.SetToolTip(this.label10, resources.GetString("label10.ToolTip1"));
			//
			// lblTrainingAverageTimePerMove
			//
			this.lblTrainingAverageTimePerMove.AccessibleDescription = resources.GetString("lblTrainingAverageTimePerMove.AccessibleDescription");
			this.lblTrainingAverageTimePerMove.AccessibleName = resources.GetString("lblTrainingAverageTimePerMove.AccessibleName");
			this.lblTrainingAverageTimePerMove.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblTrainingAverageTimePerMove.Anchor")));
			this.lblTrainingAverageTimePerMove.AutoSize = ((bool)(resources.GetObject("lblTrainingAverageTimePerMove.AutoSize")));
			this.lblTrainingAverageTimePerMove.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblTrainingAverageTimePerMove.Dock")));
			this.lblTrainingAverageTimePerMove.Enabled = ((bool)(resources.GetObject("lblTrainingAverageTimePerMove.Enabled")));
			this.lblTrainingAverageTimePerMove.Font = ((System.Drawing.Font)(resources.GetObject("lblTrainingAverageTimePerMove.Font")));
			this.lblTrainingAverageTimePerMove.Image = ((System.Drawing.Image)(resources.GetObject("lblTrainingAverageTimePerMove.Image")));
			this.lblTrainingAverageTimePerMove.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblTrainingAverageTimePerMove.ImageAlign")));
			this.lblTrainingAverageTimePerMove.ImageIndex = ((int)(resources.GetObject("lblTrainingAverageTimePerMove.ImageIndex")));
			this.lblTrainingAverageTimePerMove.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblTrainingAverageTimePerMove.ImeMode")));
			this.lblTrainingAverageTimePerMove.Location = ((System.Drawing.Point)(resources.GetObject("lblTrainingAverageTimePerMove.Location")));
			this.lblTrainingAverageTimePerMove.Name = "lblTrainingAverageTimePerMove";
			this.lblTrainingAverageTimePerMove.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblTrainingAverageTimePerMove.RightToLeft")));
			this.lblTrainingAverageTimePerMove.Size = ((System.Drawing.Size)(resources.GetObject("lblTrainingAverageTimePerMove.Size")));
			this.lblTrainingAverageTimePerMove.TabIndex = ((int)(resources.GetObject("lblTrainingAverageTimePerMove.TabIndex")));
			this.lblTrainingAverageTimePerMove.Text = resources.GetString("lblTrainingAverageTimePerMove.Text");
			this.lblTrainingAverageTimePerMove.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblTrainingAverageTimePerMove.TextAlign")));
			this.lblTrainingAverageTimePerMove.Visible = ((bool)(resources.GetObject("lblTrainingAverageTimePerMove.Visible")));
			this.toolTip1.SetToolTip(this.lblTrainingAverageTimePerMove, resources.GetString("lblTrainingAverageTimePerMove.ToolTip"));
			this.toolTipDynamic.SetToolTip(this.lblTrainingAverageTimePerMove, resources.GetString("lblTrainingAverageTimePerMove.ToolTip1"));
			//
			// label8
			//
			this.label8.AccessibleDescription = resources.GetString("label8.AccessibleDescription");
			this.label8.AccessibleName = resources.GetString("label8.AccessibleName");
			this.label8.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label8.Anchor")));
			this.label8.AutoSize = ((bool)(resources.GetObject("label8.AutoSize")));
			this.label8.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label8.Dock")));
			this.label8.Enabled = ((bool)(resources.GetObject("label8.Enabled")));
			this.label8.Font = ((System.Drawing.Font)(resources.GetObject("label8.Font")));
			this.label8.Image = ((System.Drawing.Image)(resources.GetObject("label8.Image")));
			this.label8.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label8.ImageAlign")));
			this.label8.ImageIndex = ((int)(resources.GetObject("label8.ImageIndex")));
			this.label8.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label8.ImeMode")));
			this.label8.Location = ((System.Drawing.Point)(resources.GetObject("label8.Location")));
			this.label8.Name = "label8";
			this.label8.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label8.RightToLeft")));
			this.label8.Size = ((System.Drawing.Size)(resources.GetObject("label8.Size")));
			this.label8.TabIndex = ((int)(resources.GetObject("label8.TabIndex")));
			this.label8.Text = resources.GetString("label8.Text");
			this.label8.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label8.TextAlign")));
			this.label8.Visible = ((bool)(resources.GetObject("label8.Visible")));
			this.toolTip1.SetToolTip(this.label8, resources.GetString("label8.ToolTip"));
			this.toolTipDynamic.SetToolTip(this.label8, resources.GetString("label8.ToolTip1"));
			//
			// txtTrainingPositionLabel
			//
			this.txtTrainingPositionLabel.AccessibleDescription = resources.GetString("txtTrainingPositionLabel.AccessibleDescription");
			this.txtTrainingPositionLabel.AccessibleName = resources.GetString("txtTrainingPositionLabel.AccessibleName");
			this.txtTrainingPositionLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtTrainingPositionLabel.Anchor")));
			this.txtTrainingPositionLabel.AutoSize = ((bool)(resources.GetObject("txtTrainingPositionLabel.AutoSize")));
			this.txtTrainingPositionLabel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtTrainingPositionLabel.BackgroundImage")));
			this.txtTrainingPositionLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtTrainingPositionLabel.Dock")));
			this.txtTrainingPositionLabel.Enabled = ((bool)(resources.GetObject("txtTrainingPositionLabel.Enabled")));
			this.txtTrainingPositionLabel.Font = ((System.Drawing.Font)(resources.GetObject("txtTrainingPositionLabel.Font")));
			this.txtTrainingPositionLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtTrainingPositionLabel.ImeMode")));
			this.txtTrainingPositionLabel.Location = ((System.Drawing.Point)(resources.GetObject("txtTrainingPositionLabel.Location")));
			this.txtTrainingPositionLabel.MaxLength = ((int)(resources.GetObject("txtTrainingPositionLabel.MaxLength")));
			this.txtTrainingPositionLabel.Multiline = ((bool)(resources.GetObject("txtTrainingPositionLabel.Multiline")));
			this.txtTrainingPositionLabel.Name = "txtTrainingPositionLabel";
			this.txtTrainingPositionLabel.PasswordChar = ((char)(resources.GetObject("txtTrainingPositionLabel.PasswordChar")));
			this.txtTrainingPositionLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtTrainingPositionLabel.RightToLeft")));
			this.txtTrainingPositionLabel.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txtTrainingPositionLabel.ScrollBars")));
			this.txtTrainingPositionLabel.Size = ((System.Drawing.Size)(resources.GetObject("txtTrainingPositionLabel.Size")));
			this.txtTrainingPositionLabel.TabIndex = ((int)(resources.GetObject("txtTrainingPositionLabel.TabIndex")));
			this.txtTrainingPositionLabel.Text = resources.GetString("txtTrainingPositionLabel.Text");
			this.txtTrainingPositionLabel.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtTrainingPositionLabel.TextAlign")));
			this.txtTrainingPositionLabel.Visible = ((bool)(resources.GetObject("txtTrainingPositionLabel.Visible")));
			this.txtTrainingPositionLabel.WordWrap = ((bool)(resources.GetObject("txtTrainingPositionLabel.WordWrap")));
			this.toolTip1.SetToolTip(this.txtTrainingPositionLabel, resources.GetString("txtTrainingPositionLabel.ToolTip"));
			this.toolTipDynamic.SetToolTip(this.txtTrainingPositionLabel, resources.GetString("txtTrainingPositionLabel.ToolTip1"));
			//
			// lblTrainingTimeLeftForMove
			//
			this.lblTrainingTimeLeftForMove.AccessibleDescription = resources.GetString("lblTrainingTimeLeftForMove.AccessibleDescription");
			this.lblTrainingTimeLeftForMove.AccessibleName = resources.GetString("lblTrainingTimeLeftForMove.AccessibleName");
			this.lblTrainingTimeLeftForMove.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblTrainingTimeLeftForMove.Anchor")));
			this.lblTrainingTimeLeftForMove.AutoSize = ((bool)(resources.GetObject("lblTrainingTimeLeftForMove.AutoSize")));
			this.lblTrainingTimeLeftForMove.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblTrainingTimeLeftForMove.Dock")));
			this.lblTrainingTimeLeftForMove.Enabled = ((bool)(resources.GetObject("lblTrainingTimeLeftForMove.Enabled")));
			this.lblTrainingTimeLeftForMove.Font = ((System.Drawing.Font)(resources.GetObject("lblTrainingTimeLeftForMove.Font")));
			this.lblTrainingTimeLeftForMove.Image = ((System.Drawing.Image)(resources.GetObject("lblTrainingTimeLeftForMove.Image")));
			this.lblTrainingTimeLeftForMove.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblTrainingTimeLeftForMove.ImageAlign")));
			this.lblTrainingTimeLeftForMove.ImageIndex = ((int)(resources.GetObject("lblTrainingTimeLeftForMove.ImageIndex")));
			this.lblTrainingTimeLeftForMove.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblTrainingTimeLeftForMove.ImeMode")));
			this.lblTrainingTimeLeftForMove.Location = ((System.Drawing.Point)(resources.GetObject("lblTrainingTimeLeftForMove.Location")));
			this.lblTrainingTimeLeftForMove.Name = "lblTrainingTimeLeftForMove";
			this.lblTrainingTimeLeftForMove.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblTrainingTimeLeftForMove.RightToLeft")));
			this.lblTrainingTimeLeftForMove.Size = ((System.Drawing.Size)(resources.GetObject("lblTrainingTimeLeftForMove.Size")));
			this.lblTrainingTimeLeftForMove.TabIndex = ((int)(resources.GetObject("lblTrainingTimeLeftForMove.TabIndex")));
			this.lblTrainingTimeLeftForMove.Text = resources.GetString("lblTrainingTimeLeftForMove.Text");
			this.lblTrainingTimeLeftForMove.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblTrainingTimeLeftForMove.TextAlign")));
			this.lblTrainingTimeLeftForMove.Visible = ((bool)(resources.GetObject("lblTrainingTimeLeftForMove.Visible")));
			this.toolTip1.SetToolTip(this.lblTrainingTimeLeftForMove, resources.GetString("lblTrainingTimeLeftForMove.ToolTip"));
			this.toolTipDynamic.SetToolTip(this.lblTrainingTimeLeftForMove, resources.GetString("lblTrainingTimeLeftForMove.ToolTip1"));
			//
			// lblTrainingPressSpace
			//
			this.lblTrainingPressSpace.AccessibleDescription = resources.GetString("lblTrainingPressSpace.AccessibleDescription");
			this.lblTrainingPressSpace.AccessibleName = resources.GetString("lblTrainingPressSpace.AccessibleName");
			this.lblTrainingPressSpace.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblTrainingPressSpace.Anchor")));
			this.lblTrainingPressSpace.AutoSize = ((bool)(resources.GetObject("lblTrainingPressSpace.AutoSize")));
			this.lblTrainingPressSpace.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblTrainingPressSpace.Dock")));
			this.lblTrainingPressSpace.Enabled = ((bool)(resources.GetObject("lblTrainingPressSpace.Enabled")));
			this.lblTrainingPressSpace.Font = ((System.Drawing.Font)(resources.GetObject("lblTrainingPressSpace.Font")));
			this.lblTrainingPressSpace.ForeColor = System.Drawing.Color.Goldenrod;
			this.lblTrainingPressSpace.Image = ((System.Drawing.Image)(resources.GetObject("lblTrainingPressSpace.Image")));
			this.lblTrainingPressSpace.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblTrainingPressSpace.ImageAlign")));
			this.lblTrainingPressSpace.ImageIndex = ((int)(resources.GetObject("lblTrainingPressSpace.ImageIndex")));
			this.lblTrainingPressSpace.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblTrainingPressSpace.ImeMode")));
			this.lblTrainingPressSpace.Location = ((System.Drawing.Point)(resources.GetObject("lblTrainingPressSpace.Location")));
			this.lblTrainingPressSpace.Name = "lblTrainingPressSpace";
			this.lblTrainingPressSpace.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblTrainingPressSpace.RightToLeft")));
			this.lblTrainingPressSpace.Size = ((System.Drawing.Size)(resources.GetObject("lblTrainingPressSpace.Size")));
			this.lblTrainingPressSpace.TabIndex = ((int)(resources.GetObject("lblTrainingPressSpace.TabIndex")));
			this.lblTrainingPressSpace.Text = resources.GetString("lblTrainingPressSpace.Text");
			this.lblTrainingPressSpace.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblTrainingPressSpace.TextAlign")));
			this.lblTrainingPressSpace.Visible = ((bool)(resources.GetObject("lblTrainingPressSpace.Visible")));
			this.toolTip1.SetToolTip(this.lblTrainingPressSpace, resources.GetString("lblTrainingPressSpace.ToolTip"));
			this.toolTipDynamic.SetToolTip(this.lblTrainingPressSpace, resources.GetString("lblTrainingPressSpace.ToolTip1"));
			//
			// lblTrainingSpecialEvent
			//
			this.lblTrainingSpecialEvent.AccessibleDescription = resources.GetString("lblTrainingSpecialEvent.AccessibleDescription");
			this.lblTrainingSpecialEvent.AccessibleName = resources.GetString("lblTrainingSpecialEvent.AccessibleName");
			this.lblTrainingSpecialEvent.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblTrainingSpecialEvent.Anchor")));
			this.lblTrainingSpecialEvent.AutoSize = ((bool)(resources.GetObject("lblTrainingSpecialEvent.AutoSize")));
			this.lblTrainingSpecialEvent.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblTrainingSpecialEvent.Dock")));
			this.lblTrainingSpecialEvent.Enabled = ((bool)(resources.GetObject("lblTrainingSpecialEvent.Enabled")));
			this.lblTrainingSpecialEvent.Font = ((System.Drawing.Font)(resources.GetObject("lblTrainingSpecialEvent.Font")));
			this.lblTrainingSpecialEvent.ForeColor = System.Drawing.Color.OliveDrab;
			this.lblTrainingSpecialEvent.Image = ((System.Drawing.Image)(resources.GetObject("lblTrainingSpecialEvent.Image")));
			this.lblTrainingSpecialEvent.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblTrainingSpecialEvent.ImageAlign")));
			this.lblTrainingSpecialEvent.ImageIndex = ((int)(resources.GetObject("lblTrainingSpecialEvent.ImageIndex")));
			this.lblTrainingSpecialEvent.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblTrainingSpecialEvent.ImeMode")));
			this.lblTrainingSpecialEvent.Location = ((System.Drawing.Point)(resources.GetObject("lblTrainingSpecialEvent.Location")));
			this.lblTrainingSpecialEvent.Name = "lblTrainingSpecialEvent";
			this.lblTrainingSpecialEvent.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblTrainingSpecialEvent.RightToLeft")));
			this.lblTrainingSpecialEvent.Size = ((System.Drawing.Size)(resources.GetObject("lblTrainingSpecialEvent.Size")));
			this.lblTrainingSpecialEvent.TabIndex = ((int)(resources.GetObject("lblTrainingSpecialEvent.TabIndex")));
			this.lblTrainingSpecialEvent.Text = resources.GetString("lblTrainingSpecialEvent.Text");
			this.lblTrainingSpecialEvent.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblTrainingSpecialEvent.TextAlign")));
			this.lblTrainingSpecialEvent.Visible = ((bool)(resources.GetObject("lblTrainingSpecialEvent.Visible")));
			this.toolTip1.SetToolTip(this.lblTrainingSpecialEvent, resources.GetString("lblTrainingSpecialEvent.ToolTip"));
			this.toolTipDynamic.SetToolTip(this.lblTrainingSpecialEvent, resources.GetString("lblTrainingSpecialEvent.ToolTip1"));
			//
			// lblTrainingNumberOfCorrectAnswers
			//
			this.lblTrainingNumberOfCorrectAnswers.AccessibleDescription = resources.GetString("lblTrainingNumberOfCorrectAnswers.AccessibleDescription");
			this.lblTrainingNumberOfCorrectAnswers.AccessibleName = resources.GetString("lblTrainingNumberOfCorrectAnswers.AccessibleName");
			this.lblTrainingNumberOfCorrectAnswers.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblTrainingNumberOfCorrectAnswers.Anchor")));
			this.lblTrainingNumberOfCorrectAnswers.AutoSize = ((bool)(resources.GetObject("lblTrainingNumberOfCorrectAnswers.AutoSize")));
			this.lblTrainingNumberOfCorrectAnswers.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblTrainingNumberOfCorrectAnswers.Dock")));
			this.lblTrainingNumberOfCorrectAnswers.Enabled = ((bool)(resources.GetObject("lblTrainingNumberOfCorrectAnswers.Enabled")));
			this.lblTrainingNumberOfCorrectAnswers.Font = ((System.Drawing.Font)(resources.GetObject("lblTrainingNumberOfCorrectAnswers.Font")));
			this.lblTrainingNumberOfCorrectAnswers.Image = ((System.Drawing.Image)(resources.GetObject("lblTrainingNumberOfCorrectAnswers.Image")));
			this.lblTrainingNumberOfCorrectAnswers.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblTrainingNumberOfCorrectAnswers.ImageAlign")));
			this.lblTrainingNumberOfCorrectAnswers.ImageIndex = ((int)(resources.GetObject("lblTrainingNumberOfCorrectAnswers.ImageIndex")));
			this.lblTrainingNumberOfCorrectAnswers.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblTrainingNumberOfCorrectAnswers.ImeMode")));
			this.lblTrainingNumberOfCorrectAnswers.Location = ((System.Drawing.Point)(resources.GetObject("lblTrainingNumberOfCorrectAnswers.Location")));
			this.lblTrainingNumberOfCorrectAnswers.Name = "lblTrainingNumberOfCorrectAnswers";
			this.lblTrainingNumberOfCorrectAnswers.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblTrainingNumberOfCorrectAnswers.RightToLeft")));
			this.lblTrainingNumberOfCorrectAnswers.Size = ((System.Drawing.Size)(resources.GetObject("lblTrainingNumberOfCorrectAnswers.Size")));
			this.lblTrainingNumberOfCorrectAnswers.TabIndex = ((int)(resources.GetObject("lblTrainingNumberOfCorrectAnswers.TabIndex")));
			this.lblTrainingNumberOfCorrectAnswers.Text = resources.GetString("lblTrainingNumberOfCorrectAnswers.Text");
			this.lblTrainingNumberOfCorrectAnswers.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblTrainingNumberOfCorrectAnswers.TextAlign")));
			this.lblTrainingNumberOfCorrectAnswers.Visible = ((bool)(resources.GetObject("lblTrainingNumberOfCorrectAnswers.Visible")));
			this.toolTip1.SetToolTip(this.lblTrainingNumberOfCorrectAnswers, resources.GetString("lblTrainingNumberOfCorrectAnswers.ToolTip"));
			this.toolTipDynamic.SetToolTip(this.lblTrainingNumberOfCorrectAnswers, resources.GetString("lblTrainingNumberOfCorrectAnswers.ToolTip1"));
			//
			// lblTrainingNumberOfWrongAnswers
			//
			this.lblTrainingNumberOfWrongAnswers.AccessibleDescription = resources.GetString("lblTrainingNumberOfWrongAnswers.AccessibleDescription");
			this.lblTrainingNumberOfWrongAnswers.AccessibleName = resources.GetString("lblTrainingNumberOfWrongAnswers.AccessibleName");
			this.lblTrainingNumberOfWrongAnswers.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblTrainingNumberOfWrongAnswers.Anchor")));
			this.lblTrainingNumberOfWrongAnswers.AutoSize = ((bool)(resources.GetObject("lblTrainingNumberOfWrongAnswers.AutoSize")));
			this.lblTrainingNumberOfWrongAnswers.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblTrainingNumberOfWrongAnswers.Dock")));
			this.lblTrainingNumberOfWrongAnswers.Enabled = ((bool)(resources.GetObject("lblTrainingNumberOfWrongAnswers.Enabled")));
			this.lblTrainingNumberOfWrongAnswers.Font = ((System.Drawing.Font)(resources.GetObject("lblTrainingNumberOfWrongAnswers.Font")));
			this.lblTrainingNumberOfWrongAnswers.Image = ((System.Drawing.Image)(resources.GetObject("lblTrainingNumberOfWrongAnswers.Image")));
			this.lblTrainingNumberOfWrongAnswers.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblTrainingNumberOfWrongAnswers.ImageAlign")));
			this.lblTrainingNumberOfWrongAnswers.ImageIndex = ((int)(resources.GetObject("lblTrainingNumberOfWrongAnswers.ImageIndex")));
			this.lblTrainingNumberOfWrongAnswers.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblTrainingNumberOfWrongAnswers.ImeMode")));
			this.lblTrainingNumberOfWrongAnswers.Location = ((System.Drawing.Point)(resources.GetObject("lblTrainingNumberOfWrongAnswers.Location")));
			this.lblTrainingNumberOfWrongAnswers.Name = "lblTrainingNumberOfWrongAnswers";
			this.lblTrainingNumberOfWrongAnswers.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblTrainingNumberOfWrongAnswers.RightToLeft")));
			this.lblTrainingNumberOfWrongAnswers.Size = ((System.Drawing.Size)(resources.GetObject("lblTrainingNumberOfWrongAnswers.Size")));
			this.lblTrainingNumberOfWrongAnswers.TabIndex = ((int)(resources.GetObject("lblTrainingNumberOfWrongAnswers.TabIndex")));
			this.lblTrainingNumberOfWrongAnswers.Text = resources.GetString("lblTrainingNumberOfWrongAnswers.Text");
			this.lblTrainingNumberOfWrongAnswers.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblTrainingNumberOfWrongAnswers.TextAlign")));
			this.lblTrainingNumberOfWrongAnswers.Visible = ((bool)(resources.GetObject("lblTrainingNumberOfWrongAnswers.Visible")));
			this.toolTipDynamic.SetToolTip(this.lblTrainingNumberOfWrongAnswers, resources.GetString("lblTrainingNumberOfWrongAnswers.ToolTip"));
			this.toolTip1.SetToolTip(this.lblTrainingNumberOfWrongAnswers, resources.GetString("lblTrainingNumberOfWrongAnswers.ToolTip1"));
			//
			// lblTrainingNumberOfQuestions
			//
			this.lblTrainingNumberOfQuestions.AccessibleDescription = resources.GetString("lblTrainingNumberOfQuestions.AccessibleDescription");
			this.lblTrainingNumberOfQuestions.AccessibleName = resources.GetString("lblTrainingNumberOfQuestions.AccessibleName");
			this.lblTrainingNumberOfQuestions.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblTrainingNumberOfQuestions.Anchor")));
			this.lblTrainingNumberOfQuestions.AutoSize = ((bool)(resources.GetObject("lblTrainingNumberOfQuestions.AutoSize")));
			this.lblTrainingNumberOfQuestions.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblTrainingNumberOfQuestions.Dock")));
			this.lblTrainingNumberOfQuestions.Enabled = ((bool)(resources.GetObject("lblTrainingNumberOfQuestions.Enabled")));
			this.lblTrainingNumberOfQuestions.Font = ((System.Drawing.Font)(resources.GetObject("lblTrainingNumberOfQuestions.Font")));
			this.lblTrainingNumberOfQuestions.Image = ((System.Drawing.Image)(resources.GetObject("lblTrainingNumberOfQuestions.Image")));
			this.lblTrainingNumberOfQuestions.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblTrainingNumberOfQuestions.ImageAlign")));
			this.lblTrainingNumberOfQuestions.ImageIndex = ((int)(resources.GetObject("lblTrainingNumberOfQuestions.ImageIndex")));
			this.lblTrainingNumberOfQuestions.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblTrainingNumberOfQuestions.ImeMode")));
			this.lblTrainingNumberOfQuestions.Location = ((System.Drawing.Point)(resources.GetObject("lblTrainingNumberOfQuestions.Location")));
			this.lblTrainingNumberOfQuestions.Name = "lblTrainingNumberOfQuestions";
			this.lblTrainingNumberOfQuestions.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblTrainingNumberOfQuestions.RightToLeft")));
			this.lblTrainingNumberOfQuestions.Size = ((System.Drawing.Size)(resources.GetObject("lblTrainingNumberOfQuestions.Size")));
			this.lblTrainingNumberOfQuestions.TabIndex = ((int)(resources.GetObject("lblTrainingNumberOfQuestions.TabIndex")));
			this.lblTrainingNumberOfQuestions.Text = resources.GetString("lblTrainingNumberOfQuestions.Text");
			this.lblTrainingNumberOfQuestions.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblTrainingNumberOfQuestions.TextAlign")));
			this.lblTrainingNumberOfQuestions.Visible = ((bool)(resources.GetObject("lblTrainingNumberOfQuestions.Visible")));
			this.toolTipDynamic.SetToolTip(this.lblTrainingNumberOfQuestions, resources.GetString("lblTrainingNumberOfQuestions.ToolTip"));
			this.toolTip1.SetToolTip(this.lblTrainingNumberOfQuestions, resources.GetString("lblTrainingNumberOfQuestions.ToolTip1"));
			//
			// lblTrainingWrongAnswers
			//
			this.lblTrainingWrongAnswers.AccessibleDescription = resources.GetString("lblTrainingWrongAnswers.AccessibleDescription");
			this.lblTrainingWrongAnswers.AccessibleName = resources.GetString("lblTrainingWrongAnswers.AccessibleName");
			this.lblTrainingWrongAnswers.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblTrainingWrongAnswers.Anchor")));
			this.lblTrainingWrongAnswers.AutoSize = ((bool)(resources.GetObject("lblTrainingWrongAnswers.AutoSize")));
			this.lblTrainingWrongAnswers.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblTrainingWrongAnswers.Dock")));
			this.lblTrainingWrongAnswers.Enabled = ((bool)(resources.GetObject("lblTrainingWrongAnswers.Enabled")));
			this.lblTrainingWrongAnswers.Font = ((System.Drawing.Font)(resources.GetObject("lblTrainingWrongAnswers.Font")));
			this.lblTrainingWrongAnswers.Image = ((System.Drawing.Image)(resources.GetObject("lblTrainingWrongAnswers.Image")));
			this.lblTrainingWrongAnswers.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblTrainingWrongAnswers.ImageAlign")));
			this.lblTrainingWrongAnswers.ImageIndex = ((int)(resources.GetObject("lblTrainingWrongAnswers.ImageIndex")));
			this.lblTrainingWrongAnswers.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblTrainingWrongAnswers.ImeMode")));
			this.lblTrainingWrongAnswers.Location = ((System.Drawing.Point)(resources.GetObject("lblTrainingWrongAnswers.Location")));
			this.lblTrainingWrongAnswers.Name = "lblTrainingWrongAnswers";
			this.lblTrainingWrongAnswers.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblTrainingWrongAnswers.RightToLeft")));
			this.lblTrainingWrongAnswers.Size = ((System.Drawing.Size)(resources.GetObject("lblTrainingWrongAnswers.Size")));
			this.lblTrainingWrongAnswers.TabIndex = ((int)(resources.GetObject("lblTrainingWrongAnswers.TabIndex")));
			this.lblTrainingWrongAnswers.Text = resources.GetString("lblTrainingWrongAnswers.Text");
			this.lblTrainingWrongAnswers.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblTrainingWrongAnswers.TextAlign")));
			this.lblTrainingWrongAnswers.Visible = ((bool)(resources.GetObject("lblTrainingWrongAnswers.Visible")));
			this.toolTip1.SetToolTip(this.lblTrainingWrongAnswers, resources.GetString("lblTrainingWrongAnswers.ToolTip"));
			this.toolTipDynamic.SetToolTip(this.lblTrainingWrongAnswers, resources.GetString("lblTrainingWrongAnswers.ToolTip1"));
			//
			// lblTrainingCorrectAnswers
			//
			this.lblTrainingCorrectAnswers.AccessibleDescription = resources.GetString("lblTrainingCorrectAnswers.AccessibleDescription");
			this.lblTrainingCorrectAnswers.AccessibleName = resources.GetString("lblTrainingCorrectAnswers.AccessibleName");
			this.lblTrainingCorrectAnswers.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblTrainingCorrectAnswers.Anchor")));
			this.lblTrainingCorrectAnswers.AutoSize = ((bool)(resources.GetObject("lblTrainingCorrectAnswers.AutoSize")));
			this.lblTrainingCorrectAnswers.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblTrainingCorrectAnswers.Dock")));
			this.lblTrainingCorrectAnswers.Enabled = ((bool)(resources.GetObject("lblTrainingCorrectAnswers.Enabled")));
			this.lblTrainingCorrectAnswers.Font = ((System.Drawing.Font)(resources.GetObject("lblTrainingCorrectAnswers.Font")));
			this.lblTrainingCorrectAnswers.Image = ((System.Drawing.Image)(resources.GetObject("lblTrainingCorrectAnswers.Image")));
			this.lblTrainingCorrectAnswers.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblTrainingCorrectAnswers.ImageAlign")));
			this.lblTrainingCorrectAnswers.ImageIndex = ((int)(resources.GetObject("lblTrainingCorrectAnswers.ImageIndex")));
			this.lblTrainingCorrectAnswers.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblTrainingCorrectAnswers.ImeMode")));
			this.lblTrainingCorrectAnswers.Location = ((System.Drawing.Point)(resources.GetObject("lblTrainingCorrectAnswers.Location")));
			this.lblTrainingCorrectAnswers.Name = "lblTrainingCorrectAnswers";
			this.lblTrainingCorrectAnswers.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblTrainingCorrectAnswers.RightToLeft")));
			this.lblTrainingCorrectAnswers.Size = ((System.Drawing.Size)(resources.GetObject("lblTrainingCorrectAnswers.Size")));
			this.lblTrainingCorrectAnswers.TabIndex = ((int)(resources.GetObject("lblTrainingCorrectAnswers.TabIndex")));
			this.lblTrainingCorrectAnswers.Text = resources.GetString("lblTrainingCorrectAnswers.Text");
			this.lblTrainingCorrectAnswers.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblTrainingCorrectAnswers.TextAlign")));
			this.lblTrainingCorrectAnswers.Visible = ((bool)(resources.GetObject("lblTrainingCorrectAnswers.Visible")));
			this.toolTip1.SetToolTip(this.lblTrainingCorrectAnswers, resources.GetString("lblTrainingCorrectAnswers.ToolTip"));
			this.toolTipDynamic.SetToolTip(this.lblTrainingCorrectAnswers, resources.GetString("lblTrainingCorrectAnswers.ToolTip1"));
			//
			// lblTrainingNumberQuestions
			//
			this.lblTrainingNumberQuestions.AccessibleDescription = resources.GetString("lblTrainingNumberQuestions.AccessibleDescription");
			this.lblTrainingNumberQuestions.AccessibleName = resources.GetString("lblTrainingNumberQuestions.AccessibleName");
			this.lblTrainingNumberQuestions.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblTrainingNumberQuestions.Anchor")));
			this.lblTrainingNumberQuestions.AutoSize = ((bool)(resources.GetObject("lblTrainingNumberQuestions.AutoSize")));
			this.lblTrainingNumberQuestions.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblTrainingNumberQuestions.Dock")));
			this.lblTrainingNumberQuestions.Enabled = ((bool)(resources.GetObject("lblTrainingNumberQuestions.Enabled")));
			this.lblTrainingNumberQuestions.Font = ((System.Drawing.Font)(resources.GetObject("lblTrainingNumberQuestions.Font")));
			this.lblTrainingNumberQuestions.Image = ((System.Drawing.Image)(resources.GetObject("lblTrainingNumberQuestions.Image")));
			this.lblTrainingNumberQuestions.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblTrainingNumberQuestions.ImageAlign")));
			this.lblTrainingNumberQuestions.ImageIndex = ((int)(resources.GetObject("lblTrainingNumberQuestions.ImageIndex")));
			this.lblTrainingNumberQuestions.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblTrainingNumberQuestions.ImeMode")));
			this.lblTrainingNumberQuestions.Location = ((System.Drawing.Point)(resources.GetObject("lblTrainingNumberQuestions.Location")));
			this.lblTrainingNumberQuestions.Name = "lblTrainingNumberQuestions";
			this.lblTrainingNumberQuestions.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblTrainingNumberQuestions.RightToLeft")));
			this.lblTrainingNumberQuestions.Size = ((System.Drawing.Size)(resources.GetObject("lblTrainingNumberQuestions.Size")));
			this.lblTrainingNumberQuestions.TabIndex = ((int)(resources.GetObject("lblTrainingNumberQuestions.TabIndex")));
			this.lblTrainingNumberQuestions.Text = resources.GetString("lblTrainingNumberQuestions.Text");
			this.lblTrainingNumberQuestions.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblTrainingNumberQuestions.TextAlign")));
			this.lblTrainingNumberQuestions.Visible = ((bool)(resources.GetObject("lblTrainingNumberQuestions.Visible")));
			this.toolTip1.SetToolTip(this.lblTrainingNumberQuestions, resources.GetString("lblTrainingNumberQuestions.ToolTip"));
			this.toolTipDynamic.SetToolTip(this.lblTrainingNumberQuestions, resources.GetString("lblTrainingNumberQuestions.ToolTip1"));
			//
			// lblTrainingLastMoveResult
			//
			this.lblTrainingLastMoveResult.AccessibleDescription = resources.GetString("lblTrainingLastMoveResult.AccessibleDescription");
			this.lblTrainingLastMoveResult.AccessibleName = resources.GetString("lblTrainingLastMoveResult.AccessibleName");
			this.lblTrainingLastMoveResult.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblTrainingLastMoveResult.Anchor")));
			this.lblTrainingLastMoveResult.AutoSize = ((bool)(resources.GetObject("lblTrainingLastMoveResult.AutoSize")));
			this.lblTrainingLastMoveResult.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblTrainingLastMoveResult.Dock")));
			this.lblTrainingLastMoveResult.Enabled = ((bool)(resources.GetObject("lblTrainingLastMoveResult.Enabled")));
			this.lblTrainingLastMoveResult.Font = ((System.Drawing.Font)(resources.GetObject("lblTrainingLastMoveResult.Font")));
			this.lblTrainingLastMoveResult.ForeColor = System.Drawing.Color.Red;
			this.lblTrainingLastMoveResult.Image = ((System.Drawing.Image)(resources.GetObject("lblTrainingLastMoveResult.Image")));
			this.lblTrainingLastMoveResult.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblTrainingLastMoveResult.ImageAlign")));
			this.lblTrainingLastMoveResult.ImageIndex = ((int)(resources.GetObject("lblTrainingLastMoveResult.ImageIndex")));
			this.lblTrainingLastMoveResult.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblTrainingLastMoveResult.ImeMode")));
			this.lblTrainingLastMoveResult.Location = ((System.Drawing.Point)(resources.GetObject("lblTrainingLastMoveResult.Location")));
			this.lblTrainingLastMoveResult.Name = "lblTrainingLastMoveResult";
			this.lblTrainingLastMoveResult.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblTrainingLastMoveResult.RightToLeft")));
			this.lblTrainingLastMoveResult.Size = ((System.Drawing.Size)(resources.GetObject("lblTrainingLastMoveResult.Size")));
			this.lblTrainingLastMoveResult.TabIndex = ((int)(resources.GetObject("lblTrainingLastMoveResult.TabIndex")));
			this.lblTrainingLastMoveResult.Text = resources.GetString("lblTrainingLastMoveResult.Text");
			this.lblTrainingLastMoveResult.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblTrainingLastMoveResult.TextAlign")));
			this.lblTrainingLastMoveResult.Visible = ((bool)(resources.GetObject("lblTrainingLastMoveResult.Visible")));
			this.toolTip1.SetToolTip(this.lblTrainingLastMoveResult, resources.GetString("lblTrainingLastMoveResult.ToolTip"));
			this.toolTipDynamic.SetToolTip(this.lblTrainingLastMoveResult, resources.GetString("lblTrainingLastMoveResult.ToolTip1"));
			//
			// label6
			//
			this.label6.AccessibleDescription = resources.GetString("label6.AccessibleDescription");
			this.label6.AccessibleName = resources.GetString("label6.AccessibleName");
			this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label6.Anchor")));
			this.label6.AutoSize = ((bool)(resources.GetObject("label6.AutoSize")));
			this.label6.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label6.Dock")));
			this.label6.Enabled = ((bool)(resources.GetObject("label6.Enabled")));
			this.label6.Font = ((System.Drawing.Font)(resources.GetObject("label6.Font")));
		}
	}
}
