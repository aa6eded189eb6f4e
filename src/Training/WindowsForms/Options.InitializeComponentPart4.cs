namespace ChessPositionTrainer.Training.WindowsForms
{
	public partial class Options : global::System.Windows.Forms.Form
	{
		private void InitializeComponentPart4()
    {
      global::System.Resources.ResourceManager resources = new global::System.Resources.ResourceManager(typeof(Options));
      this.label9.Image = ((global::System.Drawing.Image)(resources.GetObject("label9.Image")));
      this.label9.ImageAlign = ((global::System.Drawing.ContentAlignment)(resources.GetObject("label9.ImageAlign")));
      this.label9.ImageIndex = ((int)(resources.GetObject("label9.ImageIndex")));
      this.label9.ImeMode = ((global::System.Windows.Forms.ImeMode)(resources.GetObject("label9.ImeMode")));
      this.label9.Location = ((global::System.Drawing.Point)(resources.GetObject("label9.Location")));
      this.label9.Name = "label9";
      this.label9.RightToLeft = ((global::System.Windows.Forms.RightToLeft)(resources.GetObject("label9.RightToLeft")));
      this.label9.Size = ((global::System.Drawing.Size)(resources.GetObject("label9.Size")));
      this.label9.TabIndex = ((int)(resources.GetObject("label9.TabIndex")));
      this.label9.Text = resources.GetString("label9.Text");
      this.label9.TextAlign = ((global::System.Drawing.ContentAlignment)(resources.GetObject("label9.TextAlign")));
      this.toolTip1.SetToolTip(this.label9, resources.GetString("label9.ToolTip"));
      this.label9.Visible = ((bool)(resources.GetObject("label9.Visible")));
      this.label5.AccessibleDescription = resources.GetString("label5.AccessibleDescription");
      this.label5.AccessibleName = resources.GetString("label5.AccessibleName");
      this.label5.Anchor = ((global::System.Windows.Forms.AnchorStyles)(resources.GetObject("label5.Anchor")));
      this.label5.AutoSize = ((bool)(resources.GetObject("label5.AutoSize")));
      this.label5.Dock = ((global::System.Windows.Forms.DockStyle)(resources.GetObject("label5.Dock")));
      this.label5.Enabled = ((bool)(resources.GetObject("label5.Enabled")));
      this.label5.Font = ((global::System.Drawing.Font)(resources.GetObject("label5.Font")));
      this.label5.Image = ((global::System.Drawing.Image)(resources.GetObject("label5.Image")));
      this.label5.ImageAlign = ((global::System.Drawing.ContentAlignment)(resources.GetObject("label5.ImageAlign")));
      this.label5.ImageIndex = ((int)(resources.GetObject("label5.ImageIndex")));
      this.label5.ImeMode = ((global::System.Windows.Forms.ImeMode)(resources.GetObject("label5.ImeMode")));
      this.label5.Location = ((global::System.Drawing.Point)(resources.GetObject("label5.Location")));
      this.label5.Name = "label5";
      this.label5.RightToLeft = ((global::System.Windows.Forms.RightToLeft)(resources.GetObject("label5.RightToLeft")));
      this.label5.Size = ((global::System.Drawing.Size)(resources.GetObject("label5.Size")));
      this.label5.TabIndex = ((int)(resources.GetObject("label5.TabIndex")));
      this.label5.Text = resources.GetString("label5.Text");
      this.label5.TextAlign = ((global::System.Drawing.ContentAlignment)(resources.GetObject("label5.TextAlign")));
      this.toolTip1.SetToolTip(this.label5, resources.GetString("label5.ToolTip"));
      this.label5.Visible = ((bool)(resources.GetObject("label5.Visible")));
      this.numWrongMovePenalty.AccessibleDescription = resources.GetString("numWrongMovePenalty.AccessibleDescription");
      this.numWrongMovePenalty.AccessibleName = resources.GetString("numWrongMovePenalty.AccessibleName");
      this.numWrongMovePenalty.Anchor = ((global::System.Windows.Forms.AnchorStyles)(resources.GetObject("numWrongMovePenalty.Anchor")));
      this.numWrongMovePenalty.Dock = ((global::System.Windows.Forms.DockStyle)(resources.GetObject("numWrongMovePenalty.Dock")));
      this.numWrongMovePenalty.Enabled = ((bool)(resources.GetObject("numWrongMovePenalty.Enabled")));
      this.numWrongMovePenalty.Font = ((global::System.Drawing.Font)(resources.GetObject("numWrongMovePenalty.Font")));
      this.numWrongMovePenalty.ImeMode = ((global::System.Windows.Forms.ImeMode)(resources.GetObject("numWrongMovePenalty.ImeMode")));
      this.numWrongMovePenalty.Location = ((global::System.Drawing.Point)(resources.GetObject("numWrongMovePenalty.Location")));
      this.numWrongMovePenalty.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
      this.numWrongMovePenalty.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
      this.numWrongMovePenalty.Name = "numWrongMovePenalty";
      this.numWrongMovePenalty.RightToLeft = ((global::System.Windows.Forms.RightToLeft)(resources.GetObject("numWrongMovePenalty.RightToLeft")));
      this.numWrongMovePenalty.Size = ((global::System.Drawing.Size)(resources.GetObject("numWrongMovePenalty.Size")));
      this.numWrongMovePenalty.TabIndex = ((int)(resources.GetObject("numWrongMovePenalty.TabIndex")));
      this.numWrongMovePenalty.TextAlign = ((global::System.Windows.Forms.HorizontalAlignment)(resources.GetObject("numWrongMovePenalty.TextAlign")));
      this.numWrongMovePenalty.ThousandsSeparator = ((bool)(resources.GetObject("numWrongMovePenalty.ThousandsSeparator")));
      this.toolTip1.SetToolTip(this.numWrongMovePenalty, resources.GetString("numWrongMovePenalty.ToolTip"));
      this.numWrongMovePenalty.UpDownAlign = ((global::System.Windows.Forms.LeftRightAlignment)(resources.GetObject("numWrongMovePenalty.UpDownAlign")));
      this.numWrongMovePenalty.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
      this.numWrongMovePenalty.Visible = ((bool)(resources.GetObject("numWrongMovePenalty.Visible")));
      this.label15.AccessibleDescription = resources.GetString("label15.AccessibleDescription");
      this.label15.AccessibleName = resources.GetString("label15.AccessibleName");
      this.label15.Anchor = ((global::System.Windows.Forms.AnchorStyles)(resources.GetObject("label15.Anchor")));
      this.label15.AutoSize = ((bool)(resources.GetObject("label15.AutoSize")));
      this.label15.BackColor = global::System.Drawing.SystemColors.InactiveCaptionText;
      this.label15.Dock = ((global::System.Windows.Forms.DockStyle)(resources.GetObject("label15.Dock")));
      this.label15.Enabled = ((bool)(resources.GetObject("label15.Enabled")));
      this.label15.Font = ((global::System.Drawing.Font)(resources.GetObject("label15.Font")));
      this.label15.Image = ((global::System.Drawing.Image)(resources.GetObject("label15.Image")));
      this.label15.ImageAlign = ((global::System.Drawing.ContentAlignment)(resources.GetObject("label15.ImageAlign")));
      this.label15.ImageIndex = ((int)(resources.GetObject("label15.ImageIndex")));
      this.label15.ImeMode = ((global::System.Windows.Forms.ImeMode)(resources.GetObject("label15.ImeMode")));
      this.label15.Location = ((global::System.Drawing.Point)(resources.GetObject("label15.Location")));
      this.label15.Name = "label15";
      this.label15.RightToLeft = ((global::System.Windows.Forms.RightToLeft)(resources.GetObject("label15.RightToLeft")));
      this.label15.Size = ((global::System.Drawing.Size)(resources.GetObject("label15.Size")));
      this.label15.TabIndex = ((int)(resources.GetObject("label15.TabIndex")));
      this.label15.Text = resources.GetString("label15.Text");
      this.label15.TextAlign = ((global::System.Drawing.ContentAlignment)(resources.GetObject("label15.TextAlign")));
      this.toolTip1.SetToolTip(this.label15, resources.GetString("label15.ToolTip"));
      this.label15.Visible = ((bool)(resources.GetObject("label15.Visible")));
      this.label14.AccessibleDescription = resources.GetString("label14.AccessibleDescription");
      this.label14.AccessibleName = resources.GetString("label14.AccessibleName");
      this.label14.Anchor = ((global::System.Windows.Forms.AnchorStyles)(resources.GetObject("label14.Anchor")));
      this.label14.AutoSize = ((bool)(resources.GetObject("label14.AutoSize")));
      this.label14.BackColor = global::System.Drawing.SystemColors.InactiveCaptionText;
      this.label14.Dock = ((global::System.Windows.Forms.DockStyle)(resources.GetObject("label14.Dock")));
      this.label14.Enabled = ((bool)(resources.GetObject("label14.Enabled")));
      this.label14.Font = ((global::System.Drawing.Font)(resources.GetObject("label14.Font")));
      this.label14.Image = ((global::System.Drawing.Image)(resources.GetObject("label14.Image")));
      this.label14.ImageAlign = ((global::System.Drawing.ContentAlignment)(resources.GetObject("label14.ImageAlign")));
      this.label14.ImageIndex = ((int)(resources.GetObject("label14.ImageIndex")));
      this.label14.ImeMode = ((global::System.Windows.Forms.ImeMode)(resources.GetObject("label14.ImeMode")));
      this.label14.Location = ((global::System.Drawing.Point)(resources.GetObject("label14.Location")));
      this.label14.Name = "label14";
      this.label14.RightToLeft = ((global::System.Windows.Forms.RightToLeft)(resources.GetObject("label14.RightToLeft")));
      this.label14.Size = ((global::System.Drawing.Size)(resources.GetObject("label14.Size")));
      this.label14.TabIndex = ((int)(resources.GetObject("label14.TabIndex")));
      this.label14.Text = resources.GetString("label14.Text");
      this.label14.TextAlign = ((global::System.Drawing.ContentAlignment)(resources.GetObject("label14.TextAlign")));
      this.toolTip1.SetToolTip(this.label14, resources.GetString("label14.ToolTip"));
      this.label14.Visible = ((bool)(resources.GetObject("label14.Visible")));
      this.label13.AccessibleDescription = resources.GetString("label13.AccessibleDescription");
      this.label13.AccessibleName = resources.GetString("label13.AccessibleName");
      this.label13.Anchor = ((global::System.Windows.Forms.AnchorStyles)(resources.GetObject("label13.Anchor")));
      this.label13.AutoSize = ((bool)(resources.GetObject("label13.AutoSize")));
      this.label13.BackColor = global::System.Drawing.SystemColors.InactiveCaptionText;
      this.label13.Dock = ((global::System.Windows.Forms.DockStyle)(resources.GetObject("label13.Dock")));
      this.label13.Enabled = ((bool)(resources.GetObject("label13.Enabled")));
      this.label13.Font = ((global::System.Drawing.Font)(resources.GetObject("label13.Font")));
      this.label13.Image = ((global::System.Drawing.Image)(resources.GetObject("label13.Image")));
      this.label13.ImageAlign = ((global::System.Drawing.ContentAlignment)(resources.GetObject("label13.ImageAlign")));
      this.label13.ImageIndex = ((int)(resources.GetObject("label13.ImageIndex")));
      this.label13.ImeMode = ((global::System.Windows.Forms.ImeMode)(resources.GetObject("label13.ImeMode")));
      this.label13.Location = ((global::System.Drawing.Point)(resources.GetObject("label13.Location")));
      this.label13.Name = "label13";
      this.label13.RightToLeft = ((global::System.Windows.Forms.RightToLeft)(resources.GetObject("label13.RightToLeft")));
      this.label13.Size = ((global::System.Drawing.Size)(resources.GetObject("label13.Size")));
      this.label13.TabIndex = ((int)(resources.GetObject("label13.TabIndex")));
      this.label13.Text = resources.GetString("label13.Text");
      this.label13.TextAlign = ((global::System.Drawing.ContentAlignment)(resources.GetObject("label13.TextAlign")));
      this.toolTip1.SetToolTip(this.label13, resources.GetString("label13.ToolTip"));
      this.label13.Visible = ((bool)(resources.GetObject("label13.Visible")));
      this.label12.AccessibleDescription = resources.GetString("label12.AccessibleDescription");
      this.label12.AccessibleName = resources.GetString("label12.AccessibleName");
      this.label12.Anchor = ((global::System.Windows.Forms.AnchorStyles)(resources.GetObject("label12.Anchor")));
      this.label12.AutoSize = ((bool)(resources.GetObject("label12.AutoSize")));
      this.label12.BackColor = global::System.Drawing.SystemColors.InactiveCaptionText;
      this.label12.Dock = ((global::System.Windows.Forms.DockStyle)(resources.GetObject("label12.Dock")));
      this.label12.Enabled = ((bool)(resources.GetObject("label12.Enabled")));
      this.label12.Font = ((global::System.Drawing.Font)(resources.GetObject("label12.Font")));
      this.label12.Image = ((global::System.Drawing.Image)(resources.GetObject("label12.Image")));
      this.label12.ImageAlign = ((global::System.Drawing.ContentAlignment)(resources.GetObject("label12.ImageAlign")));
      this.label12.ImageIndex = ((int)(resources.GetObject("label12.ImageIndex")));
      this.label12.ImeMode = ((global::System.Windows.Forms.ImeMode)(resources.GetObject("label12.ImeMode")));
      this.label12.Location = ((global::System.Drawing.Point)(resources.GetObject("label12.Location")));
      this.label12.Name = "label12";
      this.label12.RightToLeft = ((global::System.Windows.Forms.RightToLeft)(resources.GetObject("label12.RightToLeft")));
      this.label12.Size = ((global::System.Drawing.Size)(resources.GetObject("label12.Size")));
      this.label12.TabIndex = ((int)(resources.GetObject("label12.TabIndex")));
      this.label12.Text = resources.GetString("label12.Text");
      this.label12.TextAlign = ((global::System.Drawing.ContentAlignment)(resources.GetObject("label12.TextAlign")));
      this.toolTip1.SetToolTip(this.label12, resources.GetString("label12.ToolTip"));
      this.label12.Visible = ((bool)(resources.GetObject("label12.Visible")));
      this.numNumberOfMaxWrongMovesForShowPositionComment.AccessibleDescription = resources.GetString("numNumberOfMaxWrongMovesForShowPositionComment.AccessibleDescription");
      this.numNumberOfMaxWrongMovesForShowPositionComment.AccessibleName = resources.GetString("numNumberOfMaxWrongMovesForShowPositionComment.AccessibleName");
      this.numNumberOfMaxWrongMovesForShowPositionComment.Anchor = ((global::System.Windows.Forms.AnchorStyles)(resources.GetObject("numNumberOfMaxWrongMovesForShowPositionComment.Anchor")));
      this.numNumberOfMaxWrongMovesForShowPositionComment.Dock = ((global::System.Windows.Forms.DockStyle)(resources.GetObject("numNumberOfMaxWrongMovesForShowPositionComment.Dock")));
      this.numNumberOfMaxWrongMovesForShowPositionComment.Enabled = ((bool)(resources.GetObject("numNumberOfMaxWrongMovesForShowPositionComment.Enabled")));
      this.numNumberOfMaxWrongMovesForShowPositionComment.Font = ((global::System.Drawing.Font)(resources.GetObject("numNumberOfMaxWrongMovesForShowPositionComment.Font")));
      this.numNumberOfMaxWrongMovesForShowPositionComment.ImeMode = ((global::System.Windows.Forms.ImeMode)(resources.GetObject("numNumberOfMaxWrongMovesForShowPositionComment.ImeMode")));
      this.numNumberOfMaxWrongMovesForShowPositionComment.Location = ((global::System.Drawing.Point)(resources.GetObject("numNumberOfMaxWrongMovesForShowPositionComment.Location")));
      this.numNumberOfMaxWrongMovesForShowPositionComment.Maximum = new decimal(new int[] {
            9,
            0,
            0,
            0});
      this.numNumberOfMaxWrongMovesForShowPositionComment.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
      this.numNumberOfMaxWrongMovesForShowPositionComment.Name = "numNumberOfMaxWrongMovesForShowPositionComment";
      this.numNumberOfMaxWrongMovesForShowPositionComment.RightToLeft = ((global::System.Windows.Forms.RightToLeft)(resources.GetObject("numNumberOfMaxWrongMovesForShowPositionComment.RightToLeft")));
      this.numNumberOfMaxWrongMovesForShowPositionComment.Size = ((global::System.Drawing.Size)(resources.GetObject("numNumberOfMaxWrongMovesForShowPositionComment.Size")));
      this.numNumberOfMaxWrongMovesForShowPositionComment.TabIndex = ((int)(resources.GetObject("numNumberOfMaxWrongMovesForShowPositionComment.TabIndex")));
      this.numNumberOfMaxWrongMovesForShowPositionComment.TextAlign = ((global::System.Windows.Forms.HorizontalAlignment)(resources.GetObject("numNumberOfMaxWrongMovesForShowPositionComment.TextAlign")));
      this.numNumberOfMaxWrongMovesForShowPositionComment.ThousandsSeparator = ((bool)(resources.GetObject("numNumberOfMaxWrongMovesForShowPositionComment.ThousandsSeparator")));
      this.toolTip1.SetToolTip(this.numNumberOfMaxWrongMovesForShowPositionComment, resources.GetString("numNumberOfMaxWrongMovesForShowPositionComment.ToolTip"));
      this.numNumberOfMaxWrongMovesForShowPositionComment.UpDownAlign = ((global::System.Windows.Forms.LeftRightAlignment)(resources.GetObject("numNumberOfMaxWrongMovesForShowPositionComment.UpDownAlign")));
      this.numNumberOfMaxWrongMovesForShowPositionComment.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
      this.numNumberOfMaxWrongMovesForShowPositionComment.Visible = ((bool)(resources.GetObject("numNumberOfMaxWrongMovesForShowPositionComment.Visible")));
      this.numNumberOfMaxWrongMovesForShowCorrectMove.AccessibleDescription = resources.GetString("numNumberOfMaxWrongMovesForShowCorrectMove.AccessibleDescription");
      this.numNumberOfMaxWrongMovesForShowCorrectMove.AccessibleName = resources.GetString("numNumberOfMaxWrongMovesForShowCorrectMove.AccessibleName");
      this.numNumberOfMaxWrongMovesForShowCorrectMove.Anchor = ((global::System.Windows.Forms.AnchorStyles)(resources.GetObject("numNumberOfMaxWrongMovesForShowCorrectMove.Anchor")));
      this.numNumberOfMaxWrongMovesForShowCorrectMove.Dock = ((global::System.Windows.Forms.DockStyle)(resources.GetObject("numNumberOfMaxWrongMovesForShowCorrectMove.Dock")));
      this.numNumberOfMaxWrongMovesForShowCorrectMove.Enabled = ((bool)(resources.GetObject("numNumberOfMaxWrongMovesForShowCorrectMove.Enabled")));
      this.numNumberOfMaxWrongMovesForShowCorrectMove.Font = ((global::System.Drawing.Font)(resources.GetObject("numNumberOfMaxWrongMovesForShowCorrectMove.Font")));
      this.numNumberOfMaxWrongMovesForShowCorrectMove.ImeMode = ((global::System.Windows.Forms.ImeMode)(resources.GetObject("numNumberOfMaxWrongMovesForShowCorrectMove.ImeMode")));
      this.numNumberOfMaxWrongMovesForShowCorrectMove.Location = ((global::System.Drawing.Point)(resources.GetObject("numNumberOfMaxWrongMovesForShowCorrectMove.Location")));
      this.numNumberOfMaxWrongMovesForShowCorrectMove.Maximum = new decimal(new int[] {
            9,
            0,
            0,
            0});
      this.numNumberOfMaxWrongMovesForShowCorrectMove.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
      this.numNumberOfMaxWrongMovesForShowCorrectMove.Name = "numNumberOfMaxWrongMovesForShowCorrectMove";
      this.numNumberOfMaxWrongMovesForShowCorrectMove.RightToLeft = ((global::System.Windows.Forms.RightToLeft)(resources.GetObject("numNumberOfMaxWrongMovesForShowCorrectMove.RightToLeft")));
      this.numNumberOfMaxWrongMovesForShowCorrectMove.Size = ((global::System.Drawing.Size)(resources.GetObject("numNumberOfMaxWrongMovesForShowCorrectMove.Size")));
      this.numNumberOfMaxWrongMovesForShowCorrectMove.TabIndex = ((int)(resources.GetObject("numNumberOfMaxWrongMovesForShowCorrectMove.TabIndex")));
      this.numNumberOfMaxWrongMovesForShowCorrectMove.TextAlign = ((global::System.Windows.Forms.HorizontalAlignment)(resources.GetObject("numNumberOfMaxWrongMovesForShowCorrectMove.TextAlign")));
      this.numNumberOfMaxWrongMovesForShowCorrectMove.ThousandsSeparator = ((bool)(resources.GetObject("numNumberOfMaxWrongMovesForShowCorrectMove.ThousandsSeparator")));
      this.toolTip1.SetToolTip(this.numNumberOfMaxWrongMovesForShowCorrectMove, resources.GetString("numNumberOfMaxWrongMovesForShowCorrectMove.ToolTip"));
      this.numNumberOfMaxWrongMovesForShowCorrectMove.UpDownAlign = ((global::System.Windows.Forms.LeftRightAlignment)(resources.GetObject("numNumberOfMaxWrongMovesForShowCorrectMove.UpDownAlign")));
      this.numNumberOfMaxWrongMovesForShowCorrectMove.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
      this.numNumberOfMaxWrongMovesForShowCorrectMove.Visible = ((bool)(resources.GetObject("numNumberOfMaxWrongMovesForShowCorrectMove.Visible")));
      this.numNumberOfMaxWrongMovesForHighlightPiece.AccessibleDescription = resources.GetString("numNumberOfMaxWrongMovesForHighlightPiece.AccessibleDescription");
      this.numNumberOfMaxWrongMovesForHighlightPiece.AccessibleName = resources.GetString("numNumberOfMaxWrongMovesForHighlightPiece.AccessibleName");
      this.numNumberOfMaxWrongMovesForHighlightPiece.Anchor = ((global::System.Windows.Forms.AnchorStyles)(resources.GetObject("numNumberOfMaxWrongMovesForHighlightPiece.Anchor")));
      this.numNumberOfMaxWrongMovesForHighlightPiece.Dock = ((global::System.Windows.Forms.DockStyle)(resources.GetObject("numNumberOfMaxWrongMovesForHighlightPiece.Dock")));
      this.numNumberOfMaxWrongMovesForHighlightPiece.Enabled = ((bool)(resources.GetObject("numNumberOfMaxWrongMovesForHighlightPiece.Enabled")));
      this.numNumberOfMaxWrongMovesForHighlightPiece.Font = ((global::System.Drawing.Font)(resources.GetObject("numNumberOfMaxWrongMovesForHighlightPiece.Font")));
      this.numNumberOfMaxWrongMovesForHighlightPiece.ImeMode = ((global::System.Windows.Forms.ImeMode)(resources.GetObject("numNumberOfMaxWrongMovesForHighlightPiece.ImeMode")));
      this.numNumberOfMaxWrongMovesForHighlightPiece.Location = ((global::System.Drawing.Point)(resources.GetObject("numNumberOfMaxWrongMovesForHighlightPiece.Location")));
      this.numNumberOfMaxWrongMovesForHighlightPiece.Maximum = new decimal(new int[] {
            9,
            0,
            0,
            0});
      this.numNumberOfMaxWrongMovesForHighlightPiece.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
      this.numNumberOfMaxWrongMovesForHighlightPiece.Name = "numNumberOfMaxWrongMovesForHighlightPiece";
      this.numNumberOfMaxWrongMovesForHighlightPiece.RightToLeft = ((global::System.Windows.Forms.RightToLeft)(resources.GetObject("numNumberOfMaxWrongMovesForHighlightPiece.RightToLeft")));
      this.numNumberOfMaxWrongMovesForHighlightPiece.Size = ((global::System.Drawing.Size)(resources.GetObject("numNumberOfMaxWrongMovesForHighlightPiece.Size")));
      this.numNumberOfMaxWrongMovesForHighlightPiece.TabIndex = ((int)(resources.GetObject("numNumberOfMaxWrongMovesForHighlightPiece.TabIndex")));
      this.numNumberOfMaxWrongMovesForHighlightPiece.TextAlign = ((global::System.Windows.Forms.HorizontalAlignment)(resources.GetObject("numNumberOfMaxWrongMovesForHighlightPiece.TextAlign")));
      this.numNumberOfMaxWrongMovesForHighlightPiece.ThousandsSeparator = ((bool)(resources.GetObject("numNumberOfMaxWrongMovesForHighlightPiece.ThousandsSeparator")));
      this.toolTip1.SetToolTip(this.numNumberOfMaxWrongMovesForHighlightPiece, resources.GetString("numNumberOfMaxWrongMovesForHighlightPiece.ToolTip"));
      this.numNumberOfMaxWrongMovesForHighlightPiece.UpDownAlign = ((global::System.Windows.Forms.LeftRightAlignment)(resources.GetObject("numNumberOfMaxWrongMovesForHighlightPiece.UpDownAlign")));
      this.numNumberOfMaxWrongMovesForHighlightPiece.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
      this.numNumberOfMaxWrongMovesForHighlightPiece.Visible = ((bool)(resources.GetObject("numNumberOfMaxWrongMovesForHighlightPiece.Visible")));
      this.numNumberOfMaxWrongMovesForVariation.AccessibleDescription = resources.GetString("numNumberOfMaxWrongMovesForVariation.AccessibleDescription");
      this.numNumberOfMaxWrongMovesForVariation.AccessibleName = resources.GetString("numNumberOfMaxWrongMovesForVariation.AccessibleName");
      this.numNumberOfMaxWrongMovesForVariation.Anchor = ((global::System.Windows.Forms.AnchorStyles)(resources.GetObject("numNumberOfMaxWrongMovesForVariation.Anchor")));
      this.numNumberOfMaxWrongMovesForVariation.Dock = ((global::System.Windows.Forms.DockStyle)(resources.GetObject("numNumberOfMaxWrongMovesForVariation.Dock")));
      this.numNumberOfMaxWrongMovesForVariation.Enabled = ((bool)(resources.GetObject("numNumberOfMaxWrongMovesForVariation.Enabled")));
      this.numNumberOfMaxWrongMovesForVariation.Font = ((global::System.Drawing.Font)(resources.GetObject("numNumberOfMaxWrongMovesForVariation.Font")));
      this.numNumberOfMaxWrongMovesForVariation.ImeMode = ((global::System.Windows.Forms.ImeMode)(resources.GetObject("numNumberOfMaxWrongMovesForVariation.ImeMode")));
      this.numNumberOfMaxWrongMovesForVariation.Location = ((global::System.Drawing.Point)(resources.GetObject("numNumberOfMaxWrongMovesForVariation.Location")));
      this.numNumberOfMaxWrongMovesForVariation.Maximum = new decimal(new int[] {
            9,
            0,
            0,
            0});
      this.numNumberOfMaxWrongMovesForVariation.Name = "numNumberOfMaxWrongMovesForVariation";
      this.numNumberOfMaxWrongMovesForVariation.RightToLeft = ((global::System.Windows.Forms.RightToLeft)(resources.GetObject("numNumberOfMaxWrongMovesForVariation.RightToLeft")));
      this.numNumberOfMaxWrongMovesForVariation.Size = ((global::System.Drawing.Size)(resources.GetObject("numNumberOfMaxWrongMovesForVariation.Size")));
      this.numNumberOfMaxWrongMovesForVariation.TabIndex = ((int)(resources.GetObject("numNumberOfMaxWrongMovesForVariation.TabIndex")));
      this.numNumberOfMaxWrongMovesForVariation.TextAlign = ((global::System.Windows.Forms.HorizontalAlignment)(resources.GetObject("numNumberOfMaxWrongMovesForVariation.TextAlign")));
      this.numNumberOfMaxWrongMovesForVariation.ThousandsSeparator = ((bool)(resources.GetObject("numNumberOfMaxWrongMovesForVariation.ThousandsSeparator")));
      this.toolTip1.SetToolTip(this.numNumberOfMaxWrongMovesForVariation, resources.GetString("numNumberOfMaxWrongMovesForVariation.ToolTip"));
      this.numNumberOfMaxWrongMovesForVariation.UpDownAlign = ((global::System.Windows.Forms.LeftRightAlignment)(resources.GetObject("numNumberOfMaxWrongMovesForVariation.UpDownAlign")));
      this.numNumberOfMaxWrongMovesForVariation.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
      this.numNumberOfMaxWrongMovesForVariation.Visible = ((bool)(resources.GetObject("numNumberOfMaxWrongMovesForVariation.Visible")));
      this.label8.AccessibleDescription = resources.GetString("label8.AccessibleDescription");
      this.label8.AccessibleName = resources.GetString("label8.AccessibleName");
      this.label8.Anchor = ((global::System.Windows.Forms.AnchorStyles)(resources.GetObject("label8.Anchor")));
      this.label8.AutoSize = ((bool)(resources.GetObject("label8.AutoSize")));
      this.label8.BackColor = global::System.Drawing.SystemColors.InactiveCaptionText;
      this.label8.Dock = ((global::System.Windows.Forms.DockStyle)(resources.GetObject("label8.Dock")));
      this.label8.Enabled = ((bool)(resources.GetObject("label8.Enabled")));
      this.label8.Font = ((global::System.Drawing.Font)(resources.GetObject("label8.Font")));
      this.label8.Image = ((global::System.Drawing.Image)(resources.GetObject("label8.Image")));
      this.label8.ImageAlign = ((global::System.Drawing.ContentAlignment)(resources.GetObject("label8.ImageAlign")));
      this.label8.ImageIndex = ((int)(resources.GetObject("label8.ImageIndex")));
      this.label8.ImeMode = ((global::System.Windows.Forms.ImeMode)(resources.GetObject("label8.ImeMode")));
      this.label8.Location = ((global::System.Drawing.Point)(resources.GetObject("label8.Location")));
      this.label8.Name = "label8";
      this.label8.RightToLeft = ((global::System.Windows.Forms.RightToLeft)(resources.GetObject("label8.RightToLeft")));
      this.label8.Size = ((global::System.Drawing.Size)(resources.GetObject("label8.Size")));
      this.label8.TabIndex = ((int)(resources.GetObject("label8.TabIndex")));
      this.label8.Text = resources.GetString("label8.Text");
      this.label8.TextAlign = ((global::System.Drawing.ContentAlignment)(resources.GetObject("label8.TextAlign")));
      this.toolTip1.SetToolTip(this.label8, resources.GetString("label8.ToolTip"));
      this.label8.Visible = ((bool)(resources.GetObject("label8.Visible")));
      this.chkHighlightCorrectPiece.AccessibleDescription = resources.GetString("chkHighlightCorrectPiece.AccessibleDescription");
      this.chkHighlightCorrectPiece.AccessibleName = resources.GetString("chkHighlightCorrectPiece.AccessibleName");
      this.chkHighlightCorrectPiece.Anchor = ((global::System.Windows.Forms.AnchorStyles)(resources.GetObject("chkHighlightCorrectPiece.Anchor")));
      this.chkHighlightCorrectPiece.Appearance = ((global::System.Windows.Forms.Appearance)(resources.GetObject("chkHighlightCorrectPiece.Appearance")));
      this.chkHighlightCorrectPiece.BackColor = global::System.Drawing.SystemColors.InactiveCaptionText;
      this.chkHighlightCorrectPiece.BackgroundImage = ((global::System.Drawing.Image)(resources.GetObject("chkHighlightCorrectPiece.BackgroundImage")));
      this.chkHighlightCorrectPiece.CheckAlign = ((global::System.Drawing.ContentAlignment)(resources.GetObject("chkHighlightCorrectPiece.CheckAlign")));
      this.chkHighlightCorrectPiece.Dock = ((global::System.Windows.Forms.DockStyle)(resources.GetObject("chkHighlightCorrectPiece.Dock")));
      this.chkHighlightCorrectPiece.Enabled = ((bool)(resources.GetObject("chkHighlightCorrectPiece.Enabled")));
      this.chkHighlightCorrectPiece.FlatStyle = ((global::System.Windows.Forms.FlatStyle)(resources.GetObject("chkHighlightCorrectPiece.FlatStyle")));
      this.chkHighlightCorrectPiece.Font = ((global::System.Drawing.Font)(resources.GetObject("chkHighlightCorrectPiece.Font")));
      this.chkHighlightCorrectPiece.Image = ((global::System.Drawing.Image)(resources.GetObject("chkHighlightCorrectPiece.Image")));
      this.chkHighlightCorrectPiece.ImageAlign = ((global::System.Drawing.ContentAlignment)(resources.GetObject("chkHighlightCorrectPiece.ImageAlign")));
      this.chkHighlightCorrectPiece.ImageIndex = ((int)(resources.GetObject("chkHighlightCorrectPiece.ImageIndex")));
      this.chkHighlightCorrectPiece.ImeMode = ((global::System.Windows.Forms.ImeMode)(resources.GetObject("chkHighlightCorrectPiece.ImeMode")));
      this.chkHighlightCorrectPiece.Location = ((global::System.Drawing.Point)(resources.GetObject("chkHighlightCorrectPiece.Location")));
      this.chkHighlightCorrectPiece.Name = "chkHighlightCorrectPiece";
      this.chkHighlightCorrectPiece.RightToLeft = ((global::System.Windows.Forms.RightToLeft)(resources.GetObject("chkHighlightCorrectPiece.RightToLeft")));
      this.chkHighlightCorrectPiece.Size = ((global::System.Drawing.Size)(resources.GetObject("chkHighlightCorrectPiece.Size")));
      this.chkHighlightCorrectPiece.TabIndex = ((int)(resources.GetObject("chkHighlightCorrectPiece.TabIndex")));
      this.chkHighlightCorrectPiece.Text = resources.GetString("chkHighlightCorrectPiece.Text");
      this.chkHighlightCorrectPiece.TextAlign = ((global::System.Drawing.ContentAlignment)(resources.GetObject("chkHighlightCorrectPiece.TextAlign")));
      this.toolTip1.SetToolTip(this.chkHighlightCorrectPiece, resources.GetString("chkHighlightCorrectPiece.ToolTip"));
      this.chkHighlightCorrectPiece.Visible = ((bool)(resources.GetObject("chkHighlightCorrectPiece.Visible")));
      this.chkWrongMoveShowPositionComment.AccessibleDescription = resources.GetString("chkWrongMoveShowPositionComment.AccessibleDescription");
      this.chkWrongMoveShowPositionComment.AccessibleName = resources.GetString("chkWrongMoveShowPositionComment.AccessibleName");
      this.chkWrongMoveShowPositionComment.Anchor = ((global::System.Windows.Forms.AnchorStyles)(resources.GetObject("chkWrongMoveShowPositionComment.Anchor")));
      this.chkWrongMoveShowPositionComment.Appearance = ((global::System.Windows.Forms.Appearance)(resources.GetObject("chkWrongMoveShowPositionComment.Appearance")));
      this.chkWrongMoveShowPositionComment.BackColor = global::System.Drawing.SystemColors.InactiveCaptionText;
      this.chkWrongMoveShowPositionComment.BackgroundImage = ((global::System.Drawing.Image)(resources.GetObject("chkWrongMoveShowPositionComment.BackgroundImage")));
      this.chkWrongMoveShowPositionComment.CheckAlign = ((global::System.Drawing.ContentAlignment)(resources.GetObject("chkWrongMoveShowPositionComment.CheckAlign")));
      this.chkWrongMoveShowPositionComment.Dock = ((global::System.Windows.Forms.DockStyle)(resources.GetObject("chkWrongMoveShowPositionComment.Dock")));
      this.chkWrongMoveShowPositionComment.Enabled = ((bool)(resources.GetObject("chkWrongMoveShowPositionComment.Enabled")));
      this.chkWrongMoveShowPositionComment.FlatStyle = ((global::System.Windows.Forms.FlatStyle)(resources.GetObject("chkWrongMoveShowPositionComment.FlatStyle")));
      this.chkWrongMoveShowPositionComment.Font = ((global::System.Drawing.Font)(resources.GetObject("chkWrongMoveShowPositionComment.Font")));
      this.chkWrongMoveShowPositionComment.Image = ((global::System.Drawing.Image)(resources.GetObject("chkWrongMoveShowPositionComment.Image")));
      this.chkWrongMoveShowPositionComment.ImageAlign = ((global::System.Drawing.ContentAlignment)(resources.GetObject("chkWrongMoveShowPositionComment.ImageAlign")));
      this.chkWrongMoveShowPositionComment.ImageIndex = ((int)(resources.GetObject("chkWrongMoveShowPositionComment.ImageIndex")));
      this.chkWrongMoveShowPositionComment.ImeMode = ((global::System.Windows.Forms.ImeMode)(resources.GetObject("chkWrongMoveShowPositionComment.ImeMode")));
      this.chkWrongMoveShowPositionComment.Location = ((global::System.Drawing.Point)(resources.GetObject("chkWrongMoveShowPositionComment.Location")));
      this.chkWrongMoveShowPositionComment.Name = "chkWrongMoveShowPositionComment";
      this.chkWrongMoveShowPositionComment.RightToLeft = ((global::System.Windows.Forms.RightToLeft)(resources.GetObject("chkWrongMoveShowPositionComment.RightToLeft")));
      this.chkWrongMoveShowPositionComment.Size = ((global::System.Drawing.Size)(resources.GetObject("chkWrongMoveShowPositionComment.Size")));
      this.chkWrongMoveShowPositionComment.TabIndex = ((int)(resources.GetObject("chkWrongMoveShowPositionComment.TabIndex")));
      this.chkWrongMoveShowPositionComment.Text = resources.GetString("chkWrongMoveShowPositionComment.Text");
      this.chkWrongMoveShowPositionComment.TextAlign = ((global::System.Drawing.ContentAlignment)(resources.GetObject("chkWrongMoveShowPositionComment.TextAlign")));
      this.toolTip1.SetToolTip(this.chkWrongMoveShowPositionComment, resources.GetString("chkWrongMoveShowPositionComment.ToolTip"));
      this.chkWrongMoveShowPositionComment.Visible = ((bool)(resources.GetObject("chkWrongMoveShowPositionComment.Visible")));
      this.chkWrongMoveStartFromBeginningAgain.AccessibleDescription = resources.GetString("chkWrongMoveStartFromBeginningAgain.AccessibleDescription");
      this.chkWrongMoveStartFromBeginningAgain.AccessibleName = resources.GetString("chkWrongMoveStartFromBeginningAgain.AccessibleName");
      this.chkWrongMoveStartFromBeginningAgain.Anchor = ((global::System.Windows.Forms.AnchorStyles)(resources.GetObject("chkWrongMoveStartFromBeginningAgain.Anchor")));
      this.chkWrongMoveStartFromBeginningAgain.Appearance = ((global::System.Windows.Forms.Appearance)(resources.GetObject("chkWrongMoveStartFromBeginningAgain.Appearance")));
      this.chkWrongMoveStartFromBeginningAgain.BackgroundImage = ((global::System.Drawing.Image)(resources.GetObject("chkWrongMoveStartFromBeginningAgain.BackgroundImage")));
      this.chkWrongMoveStartFromBeginningAgain.CheckAlign = ((global::System.Drawing.ContentAlignment)(resources.GetObject("chkWrongMoveStartFromBeginningAgain.CheckAlign")));
      this.chkWrongMoveStartFromBeginningAgain.Dock = ((global::System.Windows.Forms.DockStyle)(resources.GetObject("chkWrongMoveStartFromBeginningAgain.Dock")));
      this.chkWrongMoveStartFromBeginningAgain.Enabled = ((bool)(resources.GetObject("chkWrongMoveStartFromBeginningAgain.Enabled")));
      this.chkWrongMoveStartFromBeginningAgain.FlatStyle = ((global::System.Windows.Forms.FlatStyle)(resources.GetObject("chkWrongMoveStartFromBeginningAgain.FlatStyle")));
      this.chkWrongMoveStartFromBeginningAgain.Font = ((global::System.Drawing.Font)(resources.GetObject("chkWrongMoveStartFromBeginningAgain.Font")));
      this.chkWrongMoveStartFromBeginningAgain.Image = ((global::System.Drawing.Image)(resources.GetObject("chkWrongMoveStartFromBeginningAgain.Image")));
      this.chkWrongMoveStartFromBeginningAgain.ImageAlign = ((global::System.Drawing.ContentAlignment)(resources.GetObject("chkWrongMoveStartFromBeginningAgain.ImageAlign")));
      this.chkWrongMoveStartFromBeginningAgain.ImageIndex = ((int)(resources.GetObject("chkWrongMoveStartFromBeginningAgain.ImageIndex")));
      this.chkWrongMoveStartFromBeginningAgain.ImeMode = ((global::System.Windows.Forms.ImeMode)(resources.GetObject("chkWrongMoveStartFromBeginningAgain.ImeMode")));
      this.chkWrongMoveStartFromBeginningAgain.Location = ((global::System.Drawing.Point)(resources.GetObject("chkWrongMoveStartFromBeginningAgain.Location")));
      this.chkWrongMoveStartFromBeginningAgain.Name = "chkWrongMoveStartFromBeginningAgain";
      this.chkWrongMoveStartFromBeginningAgain.RightToLeft = ((global::System.Windows.Forms.RightToLeft)(resources.GetObject("chkWrongMoveStartFromBeginningAgain.RightToLeft")));
      this.chkWrongMoveStartFromBeginningAgain.Size = ((global::System.Drawing.Size)(resources.GetObject("chkWrongMoveStartFromBeginningAgain.Size")));
      this.chkWrongMoveStartFromBeginningAgain.TabIndex = ((int)(resources.GetObject("chkWrongMoveStartFromBeginningAgain.TabIndex")));
      this.chkWrongMoveStartFromBeginningAgain.Text = resources.GetString("chkWrongMoveStartFromBeginningAgain.Text");
      this.chkWrongMoveStartFromBeginningAgain.TextAlign = ((global::System.Drawing.ContentAlignment)(resources.GetObject("chkWrongMoveStartFromBeginningAgain.TextAlign")));
      this.toolTip1.SetToolTip(this.chkWrongMoveStartFromBeginningAgain, resources.GetString("chkWrongMoveStartFromBeginningAgain.ToolTip"));
      this.chkWrongMoveStartFromBeginningAgain.Visible = ((bool)(resources.GetObject("chkWrongMoveStartFromBeginningAgain.Visible")));
      this.numNumberOfMaxWrongMovesForPosition.AccessibleDescription = resources.GetString("numNumberOfMaxWrongMovesForPosition.AccessibleDescription");
      this.numNumberOfMaxWrongMovesForPosition.AccessibleName = resources.GetString("numNumberOfMaxWrongMovesForPosition.AccessibleName");
      this.numNumberOfMaxWrongMovesForPosition.Anchor = ((global::System.Windows.Forms.AnchorStyles)(resources.GetObject("numNumberOfMaxWrongMovesForPosition.Anchor")));
      this.numNumberOfMaxWrongMovesForPosition.Dock = ((global::System.Windows.Forms.DockStyle)(resources.GetObject("numNumberOfMaxWrongMovesForPosition.Dock")));
      this.numNumberOfMaxWrongMovesForPosition.Enabled = ((bool)(resources.GetObject("numNumberOfMaxWrongMovesForPosition.Enabled")));
      this.numNumberOfMaxWrongMovesForPosition.Font = ((global::System.Drawing.Font)(resources.GetObject("numNumberOfMaxWrongMovesForPosition.Font")));
      this.numNumberOfMaxWrongMovesForPosition.ImeMode = ((global::System.Windows.Forms.ImeMode)(resources.GetObject("numNumberOfMaxWrongMovesForPosition.ImeMode")));
      this.numNumberOfMaxWrongMovesForPosition.Location = ((global::System.Drawing.Point)(resources.GetObject("numNumberOfMaxWrongMovesForPosition.Location")));
      this.numNumberOfMaxWrongMovesForPosition.Maximum = new decimal(new int[] {
            9,
            0,
            0,
            0});
      this.numNumberOfMaxWrongMovesForPosition.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
      this.numNumberOfMaxWrongMovesForPosition.Name = "numNumberOfMaxWrongMovesForPosition";
      this.numNumberOfMaxWrongMovesForPosition.RightToLeft = ((global::System.Windows.Forms.RightToLeft)(resources.GetObject("numNumberOfMaxWrongMovesForPosition.RightToLeft")));
      this.numNumberOfMaxWrongMovesForPosition.Size = ((global::System.Drawing.Size)(resources.GetObject("numNumberOfMaxWrongMovesForPosition.Size")));
      this.numNumberOfMaxWrongMovesForPosition.TabIndex = ((int)(resources.GetObject("numNumberOfMaxWrongMovesForPosition.TabIndex")));
      this.numNumberOfMaxWrongMovesForPosition.TextAlign = ((global::System.Windows.Forms.HorizontalAlignment)(resources.GetObject("numNumberOfMaxWrongMovesForPosition.TextAlign")));
      this.numNumberOfMaxWrongMovesForPosition.ThousandsSeparator = ((bool)(resources.GetObject("numNumberOfMaxWrongMovesForPosition.ThousandsSeparator")));
      this.toolTip1.SetToolTip(this.numNumberOfMaxWrongMovesForPosition, resources.GetString("numNumberOfMaxWrongMovesForPosition.ToolTip"));
      this.numNumberOfMaxWrongMovesForPosition.UpDownAlign = ((global::System.Windows.Forms.LeftRightAlignment)(resources.GetObject("numNumberOfMaxWrongMovesForPosition.UpDownAlign")));
      this.numNumberOfMaxWrongMovesForPosition.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
      this.numNumberOfMaxWrongMovesForPosition.Visible = ((bool)(resources.GetObject("numNumberOfMaxWrongMovesForPosition.Visible")));
      this.chkWaitForSpaceAfterWrongMove.AccessibleDescription = resources.GetString("chkWaitForSpaceAfterWrongMove.AccessibleDescription");
      this.chkWaitForSpaceAfterWrongMove.AccessibleName = resources.GetString("chkWaitForSpaceAfterWrongMove.AccessibleName");
      this.chkWaitForSpaceAfterWrongMove.Anchor = ((global::System.Windows.Forms.AnchorStyles)(resources.GetObject("chkWaitForSpaceAfterWrongMove.Anchor")));
      this.chkWaitForSpaceAfterWrongMove.Appearance = ((global::System.Windows.Forms.Appearance)(resources.GetObject("chkWaitForSpaceAfterWrongMove.Appearance")));
      this.chkWaitForSpaceAfterWrongMove.BackgroundImage = ((global::System.Drawing.Image)(resources.GetObject("chkWaitForSpaceAfterWrongMove.BackgroundImage")));
      this.chkWaitForSpaceAfterWrongMove.CheckAlign = ((global::System.Drawing.ContentAlignment)(resources.GetObject("chkWaitForSpaceAfterWrongMove.CheckAlign")));
      this.chkWaitForSpaceAfterWrongMove.Dock = ((global::System.Windows.Forms.DockStyle)(resources.GetObject("chkWaitForSpaceAfterWrongMove.Dock")));
      this.chkWaitForSpaceAfterWrongMove.Enabled = ((bool)(resources.GetObject("chkWaitForSpaceAfterWrongMove.Enabled")));
      this.chkWaitForSpaceAfterWrongMove.FlatStyle = ((global::System.Windows.Forms.FlatStyle)(resources.GetObject("chkWaitForSpaceAfterWrongMove.FlatStyle")));
      this.chkWaitForSpaceAfterWrongMove.Font = ((global::System.Drawing.Font)(resources.GetObject("chkWaitForSpaceAfterWrongMove.Font")));
      this.chkWaitForSpaceAfterWrongMove.Image = ((global::System.Drawing.Image)(resources.GetObject("chkWaitForSpaceAfterWrongMove.Image")));
      this.chkWaitForSpaceAfterWrongMove.ImageAlign = ((global::System.Drawing.ContentAlignment)(resources.GetObject("chkWaitForSpaceAfterWrongMove.ImageAlign")));
      this.chkWaitForSpaceAfterWrongMove.ImageIndex = ((int)(resources.GetObject("chkWaitForSpaceAfterWrongMove.ImageIndex")));
      this.chkWaitForSpaceAfterWrongMove.ImeMode = ((global::System.Windows.Forms.ImeMode)(resources.GetObject("chkWaitForSpaceAfterWrongMove.ImeMode")));
      this.chkWaitForSpaceAfterWrongMove.Location = ((global::System.Drawing.Point)(resources.GetObject("chkWaitForSpaceAfterWrongMove.Location")));
      this.chkWaitForSpaceAfterWrongMove.Name = "chkWaitForSpaceAfterWrongMove";
      this.chkWaitForSpaceAfterWrongMove.RightToLeft = ((global::System.Windows.Forms.RightToLeft)(resources.GetObject("chkWaitForSpaceAfterWrongMove.RightToLeft")));
      this.chkWaitForSpaceAfterWrongMove.Size = ((global::System.Drawing.Size)(resources.GetObject("chkWaitForSpaceAfterWrongMove.Size")));
      this.chkWaitForSpaceAfterWrongMove.TabIndex = ((int)(resources.GetObject("chkWaitForSpaceAfterWrongMove.TabIndex")));
      this.chkWaitForSpaceAfterWrongMove.Text = resources.GetString("chkWaitForSpaceAfterWrongMove.Text");
      this.chkWaitForSpaceAfterWrongMove.TextAlign = ((global::System.Drawing.ContentAlignment)(resources.GetObject("chkWaitForSpaceAfterWrongMove.TextAlign")));
      this.toolTip1.SetToolTip(this.chkWaitForSpaceAfterWrongMove, resources.GetString("chkWaitForSpaceAfterWrongMove.ToolTip"));
      this.chkWaitForSpaceAfterWrongMove.Visible = ((bool)(resources.GetObject("chkWaitForSpaceAfterWrongMove.Visible")));
      this.numWaitTime.AccessibleDescription = resources.GetString("numWaitTime.AccessibleDescription");
      this.numWaitTime.AccessibleName = resources.GetString("numWaitTime.AccessibleName");
      this.numWaitTime.Anchor = ((global::System.Windows.Forms.AnchorStyles)(resources.GetObject("numWaitTime.Anchor")));
      this.numWaitTime.Dock = ((global::System.Windows.Forms.DockStyle)(resources.GetObject("numWaitTime.Dock")));
      this.numWaitTime.Enabled = ((bool)(resources.GetObject("numWaitTime.Enabled")));
      this.numWaitTime.Font = ((global::System.Drawing.Font)(resources.GetObject("numWaitTime.Font")));
      this.numWaitTime.ImeMode = ((global::System.Windows.Forms.ImeMode)(resources.GetObject("numWaitTime.ImeMode")));
      this.numWaitTime.Location = ((global::System.Drawing.Point)(resources.GetObject("numWaitTime.Location")));
      this.numWaitTime.Maximum = new decimal(new int[] {
            9,
            0,
            0,
            0});
      this.numWaitTime.Name = "numWaitTime";
      this.numWaitTime.RightToLeft = ((global::System.Windows.Forms.RightToLeft)(resources.GetObject("numWaitTime.RightToLeft")));
      this.numWaitTime.Size = ((global::System.Drawing.Size)(resources.GetObject("numWaitTime.Size")));
      this.numWaitTime.TabIndex = ((int)(resources.GetObject("numWaitTime.TabIndex")));
      this.numWaitTime.TextAlign = ((global::System.Windows.Forms.HorizontalAlignment)(resources.GetObject("numWaitTime.TextAlign")));
      this.numWaitTime.ThousandsSeparator = ((bool)(resources.GetObject("numWaitTime.ThousandsSeparator")));
      this.toolTip1.SetToolTip(this.numWaitTime, resources.GetString("numWaitTime.ToolTip"));
      this.numWaitTime.UpDownAlign = ((global::System.Windows.Forms.LeftRightAlignment)(resources.GetObject("numWaitTime.UpDownAlign")));
      this.numWaitTime.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
      this.numWaitTime.Visible = ((bool)(resources.GetObject("numWaitTime.Visible")));
      this.chkShowCorrectMove.AccessibleDescription = resources.GetString("chkShowCorrectMove.AccessibleDescription");
      this.chkShowCorrectMove.AccessibleName = resources.GetString("chkShowCorrectMove.AccessibleName");
      this.chkShowCorrectMove.Anchor = ((global::System.Windows.Forms.AnchorStyles)(resources.GetObject("chkShowCorrectMove.Anchor")));
      this.chkShowCorrectMove.Appearance = ((global::System.Windows.Forms.Appearance)(resources.GetObject("chkShowCorrectMove.Appearance")));
      this.chkShowCorrectMove.BackgroundImage = ((global::System.Drawing.Image)(resources.GetObject("chkShowCorrectMove.BackgroundImage")));
      this.chkShowCorrectMove.CheckAlign = ((global::System.Drawing.ContentAlignment)(resources.GetObject("chkShowCorrectMove.CheckAlign")));
      this.chkShowCorrectMove.Dock = ((global::System.Windows.Forms.DockStyle)(resources.GetObject("chkShowCorrectMove.Dock")));
      this.chkShowCorrectMove.Enabled = ((bool)(resources.GetObject("chkShowCorrectMove.Enabled")));
      this.chkShowCorrectMove.FlatStyle = ((global::System.Windows.Forms.FlatStyle)(resources.GetObject("chkShowCorrectMove.FlatStyle")));
      this.chkShowCorrectMove.Font = ((global::System.Drawing.Font)(resources.GetObject("chkShowCorrectMove.Font")));
      this.chkShowCorrectMove.Image = ((global::System.Drawing.Image)(resources.GetObject("chkShowCorrectMove.Image")));
      this.chkShowCorrectMove.ImageAlign = ((global::System.Drawing.ContentAlignment)(resources.GetObject("chkShowCorrectMove.ImageAlign")));
      this.chkShowCorrectMove.ImageIndex = ((int)(resources.GetObject("chkShowCorrectMove.ImageIndex")));
      this.chkShowCorrectMove.ImeMode = ((global::System.Windows.Forms.ImeMode)(resources.GetObject("chkShowCorrectMove.ImeMode")));
      this.chkShowCorrectMove.Location = ((global::System.Drawing.Point)(resources.GetObject("chkShowCorrectMove.Location")));
      this.chkShowCorrectMove.Name = "chkShowCorrectMove";
      this.chkShowCorrectMove.RightToLeft = ((global::System.Windows.Forms.RightToLeft)(resources.GetObject("chkShowCorrectMove.RightToLeft")));
      this.chkShowCorrectMove.Size = ((global::System.Drawing.Size)(resources.GetObject("chkShowCorrectMove.Size")));
      this.chkShowCorrectMove.TabIndex = ((int)(resources.GetObject("chkShowCorrectMove.TabIndex")));
      this.chkShowCorrectMove.Text = resources.GetString("chkShowCorrectMove.Text");
      this.chkShowCorrectMove.TextAlign = ((global::System.Drawing.ContentAlignment)(resources.GetObject("chkShowCorrectMove.TextAlign")));
      this.toolTip1.SetToolTip(this.chkShowCorrectMove, resources.GetString("chkShowCorrectMove.ToolTip"));
      this.chkShowCorrectMove.Visible = ((bool)(resources.GetObject("chkShowCorrectMove.Visible")));
      this.label2.AccessibleDescription = resources.GetString("label2.AccessibleDescription");
      this.label2.AccessibleName = resources.GetString("label2.AccessibleName");
      this.label2.Anchor = ((global::System.Windows.Forms.AnchorStyles)(resources.GetObject("label2.Anchor")));
      this.label2.AutoSize = ((bool)(resources.GetObject("label2.AutoSize")));
      this.label2.Dock = ((global::System.Windows.Forms.DockStyle)(resources.GetObject("label2.Dock")));
      this.label2.Enabled = ((bool)(resources.GetObject("label2.Enabled")));
      this.label2.Font = ((global::System.Drawing.Font)(resources.GetObject("label2.Font")));
      this.label2.Image = ((global::System.Drawing.Image)(resources.GetObject("label2.Image")));
      this.label2.ImageAlign = ((global::System.Drawing.ContentAlignment)(resources.GetObject("label2.ImageAlign")));
      this.label2.ImageIndex = ((int)(resources.GetObject("label2.ImageIndex")));
      this.label2.ImeMode = ((global::System.Windows.Forms.ImeMode)(resources.GetObject("label2.ImeMode")));
      this.label2.Location = ((global::System.Drawing.Point)(resources.GetObject("label2.Location")));
      this.label2.Name = "label2";
      this.label2.RightToLeft = ((global::System.Windows.Forms.RightToLeft)(resources.GetObject("label2.RightToLeft")));
      this.label2.Size = ((global::System.Drawing.Size)(resources.GetObject("label2.Size")));
      this.label2.TabIndex = ((int)(resources.GetObject("label2.TabIndex")));
      this.label2.Text = resources.GetString("label2.Text");
      this.label2.TextAlign = ((global::System.Drawing.ContentAlignment)(resources.GetObject("label2.TextAlign")));
      this.toolTip1.SetToolTip(this.label2, resources.GetString("label2.ToolTip"));
      this.label2.Visible = ((bool)(resources.GetObject("label2.Visible")));
      this.label1.AccessibleDescription = resources.GetString("label1.AccessibleDescription");
      this.label1.AccessibleName = resources.GetString("label1.AccessibleName");
      this.label1.Anchor = ((global::System.Windows.Forms.AnchorStyles)(resources.GetObject("label1.Anchor")));
      this.label1.AutoSize = ((bool)(resources.GetObject("label1.AutoSize")));
      this.label1.Dock = ((global::System.Windows.Forms.DockStyle)(resources.GetObject("label1.Dock")));
      this.label1.Enabled = ((bool)(resources.GetObject("label1.Enabled")));
      this.label1.Font = ((global::System.Drawing.Font)(resources.GetObject("label1.Font")));
      this.label1.Image = ((global::System.Drawing.Image)(resources.GetObject("label1.Image")));
      this.label1.ImageAlign = ((global::System.Drawing.ContentAlignment)(resources.GetObject("label1.ImageAlign")));
      this.label1.ImageIndex = ((int)(resources.GetObject("label1.ImageIndex")));
      this.label1.ImeMode = ((global::System.Windows.Forms.ImeMode)(resources.GetObject("label1.ImeMode")));
      this.label1.Location = ((global::System.Drawing.Point)(resources.GetObject("label1.Location")));
      this.label1.Name = "label1";
      this.label1.RightToLeft = ((global::System.Windows.Forms.RightToLeft)(resources.GetObject("label1.RightToLeft")));
      this.label1.Size = ((global::System.Drawing.Size)(resources.GetObject("label1.Size")));
      this.label1.TabIndex = ((int)(resources.GetObject("label1.TabIndex")));
      this.label1.Text = resources.GetString("label1.Text");
      this.label1.TextAlign = ((global::System.Drawing.ContentAlignment)(resources.GetObject("label1.TextAlign")));
      this.toolTip1.SetToolTip(this.label1, resources.GetString("label1.ToolTip"));
      this.label1.Visible = ((bool)(resources.GetObject("label1.Visible")));
      this.label6.AccessibleDescription = resources.GetString("label6.AccessibleDescription");
      this.label6.AccessibleName = resources.GetString("label6.AccessibleName");
      this.label6.Anchor = ((global::System.Windows.Forms.AnchorStyles)(resources.GetObject("label6.Anchor")));
      this.label6.AutoSize = ((bool)(resources.GetObject("label6.AutoSize")));
      this.label6.Dock = ((global::System.Windows.Forms.DockStyle)(resources.GetObject("label6.Dock")));
      this.label6.Enabled = ((bool)(resources.GetObject("label6.Enabled")));
      this.label6.Font = ((global::System.Drawing.Font)(resources.GetObject("label6.Font")));
      this.label6.Image = ((global::System.Drawing.Image)(resources.GetObject("label6.Image")));
		}
	}
}
