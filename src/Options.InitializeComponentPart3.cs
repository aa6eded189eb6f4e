/*
 * Loads each options control's layout, text and tooltip from localized resources, nests radio
 * options in a group, and wires handlers.
 */
namespace ChessPositionTrainer
{
    partial class Options
    {
        /// <summary>
        /// Resource keys are "controlName.Property", so renaming a control needs matching resource
        /// entries.
        /// </summary>
        private void InitializeComponentPart3()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Options));
            this.btnArrowColorGood.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnArrowColorGood.BackgroundImage")));
            this.btnArrowColorGood.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnArrowColorGood.Dock")));
            this.btnArrowColorGood.Enabled = ((bool)(resources.GetObject("btnArrowColorGood.Enabled")));
            this.btnArrowColorGood.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnArrowColorGood.FlatStyle")));
            this.btnArrowColorGood.Font = ((System.Drawing.Font)(resources.GetObject("btnArrowColorGood.Font")));
            this.btnArrowColorGood.Image = ((System.Drawing.Image)(resources.GetObject("btnArrowColorGood.Image")));
            this.btnArrowColorGood.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnArrowColorGood.ImageAlign")));
            this.btnArrowColorGood.ImageIndex = ((int)(resources.GetObject("btnArrowColorGood.ImageIndex")));
            this.btnArrowColorGood.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnArrowColorGood.ImeMode")));
            this.btnArrowColorGood.Location = ((System.Drawing.Point)(resources.GetObject("btnArrowColorGood.Location")));
            this.btnArrowColorGood.Name = "btnArrowColorGood";
            this.btnArrowColorGood.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnArrowColorGood.RightToLeft")));
            this.btnArrowColorGood.Size = ((System.Drawing.Size)(resources.GetObject("btnArrowColorGood.Size")));
            this.btnArrowColorGood.TabIndex = ((int)(resources.GetObject("btnArrowColorGood.TabIndex")));
            this.btnArrowColorGood.Text = resources.GetString("btnArrowColorGood.Text");
            this.btnArrowColorGood.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnArrowColorGood.TextAlign")));
            this.toolTip1.SetToolTip(this.btnArrowColorGood, resources.GetString("btnArrowColorGood.ToolTip"));
            this.btnArrowColorGood.Visible = ((bool)(resources.GetObject("btnArrowColorGood.Visible")));
            this.btnArrowColorGood.Click += new System.EventHandler(this.btnHighlightGood_Click);
            // 
            // lblArrowColorGood
            // 
            this.lblArrowColorGood.AccessibleDescription = resources.GetString("lblArrowColorGood.AccessibleDescription");
            this.lblArrowColorGood.AccessibleName = resources.GetString("lblArrowColorGood.AccessibleName");
            this.lblArrowColorGood.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblArrowColorGood.Anchor")));
            this.lblArrowColorGood.AutoSize = ((bool)(resources.GetObject("lblArrowColorGood.AutoSize")));
            this.lblArrowColorGood.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblArrowColorGood.Dock")));
            this.lblArrowColorGood.Enabled = ((bool)(resources.GetObject("lblArrowColorGood.Enabled")));
            this.lblArrowColorGood.Font = ((System.Drawing.Font)(resources.GetObject("lblArrowColorGood.Font")));
            this.lblArrowColorGood.Image = ((System.Drawing.Image)(resources.GetObject("lblArrowColorGood.Image")));
            this.lblArrowColorGood.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblArrowColorGood.ImageAlign")));
            this.lblArrowColorGood.ImageIndex = ((int)(resources.GetObject("lblArrowColorGood.ImageIndex")));
            this.lblArrowColorGood.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblArrowColorGood.ImeMode")));
            this.lblArrowColorGood.Location = ((System.Drawing.Point)(resources.GetObject("lblArrowColorGood.Location")));
            this.lblArrowColorGood.Name = "lblArrowColorGood";
            this.lblArrowColorGood.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblArrowColorGood.RightToLeft")));
            this.lblArrowColorGood.Size = ((System.Drawing.Size)(resources.GetObject("lblArrowColorGood.Size")));
            this.lblArrowColorGood.TabIndex = ((int)(resources.GetObject("lblArrowColorGood.TabIndex")));
            this.lblArrowColorGood.Text = resources.GetString("lblArrowColorGood.Text");
            this.lblArrowColorGood.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblArrowColorGood.TextAlign")));
            this.toolTip1.SetToolTip(this.lblArrowColorGood, resources.GetString("lblArrowColorGood.ToolTip"));
            this.lblArrowColorGood.Visible = ((bool)(resources.GetObject("lblArrowColorGood.Visible")));
            // 
            // btnArrowColorStandard
            // 
            this.btnArrowColorStandard.AccessibleDescription = resources.GetString("btnArrowColorStandard.AccessibleDescription");
            this.btnArrowColorStandard.AccessibleName = resources.GetString("btnArrowColorStandard.AccessibleName");
            this.btnArrowColorStandard.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnArrowColorStandard.Anchor")));
            this.btnArrowColorStandard.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnArrowColorStandard.BackgroundImage")));
            this.btnArrowColorStandard.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnArrowColorStandard.Dock")));
            this.btnArrowColorStandard.Enabled = ((bool)(resources.GetObject("btnArrowColorStandard.Enabled")));
            this.btnArrowColorStandard.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnArrowColorStandard.FlatStyle")));
            this.btnArrowColorStandard.Font = ((System.Drawing.Font)(resources.GetObject("btnArrowColorStandard.Font")));
            this.btnArrowColorStandard.Image = ((System.Drawing.Image)(resources.GetObject("btnArrowColorStandard.Image")));
            this.btnArrowColorStandard.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnArrowColorStandard.ImageAlign")));
            this.btnArrowColorStandard.ImageIndex = ((int)(resources.GetObject("btnArrowColorStandard.ImageIndex")));
            this.btnArrowColorStandard.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnArrowColorStandard.ImeMode")));
            this.btnArrowColorStandard.Location = ((System.Drawing.Point)(resources.GetObject("btnArrowColorStandard.Location")));
            this.btnArrowColorStandard.Name = "btnArrowColorStandard";
            this.btnArrowColorStandard.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnArrowColorStandard.RightToLeft")));
            this.btnArrowColorStandard.Size = ((System.Drawing.Size)(resources.GetObject("btnArrowColorStandard.Size")));
            this.btnArrowColorStandard.TabIndex = ((int)(resources.GetObject("btnArrowColorStandard.TabIndex")));
            this.btnArrowColorStandard.Text = resources.GetString("btnArrowColorStandard.Text");
            this.btnArrowColorStandard.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnArrowColorStandard.TextAlign")));
            this.toolTip1.SetToolTip(this.btnArrowColorStandard, resources.GetString("btnArrowColorStandard.ToolTip"));
            this.btnArrowColorStandard.Visible = ((bool)(resources.GetObject("btnArrowColorStandard.Visible")));
            this.btnArrowColorStandard.Click += new System.EventHandler(this.btnArrowColorStandard_Click);
            // 
            // lblArrowColorStandard
            // 
            this.lblArrowColorStandard.AccessibleDescription = resources.GetString("lblArrowColorStandard.AccessibleDescription");
            this.lblArrowColorStandard.AccessibleName = resources.GetString("lblArrowColorStandard.AccessibleName");
            this.lblArrowColorStandard.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblArrowColorStandard.Anchor")));
            this.lblArrowColorStandard.AutoSize = ((bool)(resources.GetObject("lblArrowColorStandard.AutoSize")));
            this.lblArrowColorStandard.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblArrowColorStandard.Dock")));
            this.lblArrowColorStandard.Enabled = ((bool)(resources.GetObject("lblArrowColorStandard.Enabled")));
            this.lblArrowColorStandard.Font = ((System.Drawing.Font)(resources.GetObject("lblArrowColorStandard.Font")));
            this.lblArrowColorStandard.Image = ((System.Drawing.Image)(resources.GetObject("lblArrowColorStandard.Image")));
            this.lblArrowColorStandard.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblArrowColorStandard.ImageAlign")));
            this.lblArrowColorStandard.ImageIndex = ((int)(resources.GetObject("lblArrowColorStandard.ImageIndex")));
            this.lblArrowColorStandard.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblArrowColorStandard.ImeMode")));
            this.lblArrowColorStandard.Location = ((System.Drawing.Point)(resources.GetObject("lblArrowColorStandard.Location")));
            this.lblArrowColorStandard.Name = "lblArrowColorStandard";
            this.lblArrowColorStandard.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblArrowColorStandard.RightToLeft")));
            this.lblArrowColorStandard.Size = ((System.Drawing.Size)(resources.GetObject("lblArrowColorStandard.Size")));
            this.lblArrowColorStandard.TabIndex = ((int)(resources.GetObject("lblArrowColorStandard.TabIndex")));
            this.lblArrowColorStandard.Text = resources.GetString("lblArrowColorStandard.Text");
            this.lblArrowColorStandard.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblArrowColorStandard.TextAlign")));
            this.toolTip1.SetToolTip(this.lblArrowColorStandard, resources.GetString("lblArrowColorStandard.ToolTip"));
            this.lblArrowColorStandard.Visible = ((bool)(resources.GetObject("lblArrowColorStandard.Visible")));
            // 
            // btnArrowColorNotFirstRanked
            // 
            this.btnArrowColorNotFirstRanked.AccessibleDescription = resources.GetString("btnArrowColorNotFirstRanked.AccessibleDescription");
            this.btnArrowColorNotFirstRanked.AccessibleName = resources.GetString("btnArrowColorNotFirstRanked.AccessibleName");
            this.btnArrowColorNotFirstRanked.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnArrowColorNotFirstRanked.Anchor")));
            this.btnArrowColorNotFirstRanked.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnArrowColorNotFirstRanked.BackgroundImage")));
            this.btnArrowColorNotFirstRanked.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnArrowColorNotFirstRanked.Dock")));
            this.btnArrowColorNotFirstRanked.Enabled = ((bool)(resources.GetObject("btnArrowColorNotFirstRanked.Enabled")));
            this.btnArrowColorNotFirstRanked.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnArrowColorNotFirstRanked.FlatStyle")));
            this.btnArrowColorNotFirstRanked.Font = ((System.Drawing.Font)(resources.GetObject("btnArrowColorNotFirstRanked.Font")));
            this.btnArrowColorNotFirstRanked.Image = ((System.Drawing.Image)(resources.GetObject("btnArrowColorNotFirstRanked.Image")));
            this.btnArrowColorNotFirstRanked.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnArrowColorNotFirstRanked.ImageAlign")));
            this.btnArrowColorNotFirstRanked.ImageIndex = ((int)(resources.GetObject("btnArrowColorNotFirstRanked.ImageIndex")));
            this.btnArrowColorNotFirstRanked.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnArrowColorNotFirstRanked.ImeMode")));
            this.btnArrowColorNotFirstRanked.Location = ((System.Drawing.Point)(resources.GetObject("btnArrowColorNotFirstRanked.Location")));
            this.btnArrowColorNotFirstRanked.Name = "btnArrowColorNotFirstRanked";
            this.btnArrowColorNotFirstRanked.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnArrowColorNotFirstRanked.RightToLeft")));
            this.btnArrowColorNotFirstRanked.Size = ((System.Drawing.Size)(resources.GetObject("btnArrowColorNotFirstRanked.Size")));
            this.btnArrowColorNotFirstRanked.TabIndex = ((int)(resources.GetObject("btnArrowColorNotFirstRanked.TabIndex")));
            this.btnArrowColorNotFirstRanked.Text = resources.GetString("btnArrowColorNotFirstRanked.Text");
            this.btnArrowColorNotFirstRanked.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnArrowColorNotFirstRanked.TextAlign")));
            this.toolTip1.SetToolTip(this.btnArrowColorNotFirstRanked, resources.GetString("btnArrowColorNotFirstRanked.ToolTip"));
            this.btnArrowColorNotFirstRanked.Visible = ((bool)(resources.GetObject("btnArrowColorNotFirstRanked.Visible")));
            this.btnArrowColorNotFirstRanked.Click += new System.EventHandler(this.btnHighlightNotFirstRanked_Click);
            // 
            // lblArrowColorNotFirstRanked
            // 
            this.lblArrowColorNotFirstRanked.AccessibleDescription = resources.GetString("lblArrowColorNotFirstRanked.AccessibleDescription");
            this.lblArrowColorNotFirstRanked.AccessibleName = resources.GetString("lblArrowColorNotFirstRanked.AccessibleName");
            this.lblArrowColorNotFirstRanked.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblArrowColorNotFirstRanked.Anchor")));
            this.lblArrowColorNotFirstRanked.AutoSize = ((bool)(resources.GetObject("lblArrowColorNotFirstRanked.AutoSize")));
            this.lblArrowColorNotFirstRanked.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblArrowColorNotFirstRanked.Dock")));
            this.lblArrowColorNotFirstRanked.Enabled = ((bool)(resources.GetObject("lblArrowColorNotFirstRanked.Enabled")));
            this.lblArrowColorNotFirstRanked.Font = ((System.Drawing.Font)(resources.GetObject("lblArrowColorNotFirstRanked.Font")));
            this.lblArrowColorNotFirstRanked.Image = ((System.Drawing.Image)(resources.GetObject("lblArrowColorNotFirstRanked.Image")));
            this.lblArrowColorNotFirstRanked.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblArrowColorNotFirstRanked.ImageAlign")));
            this.lblArrowColorNotFirstRanked.ImageIndex = ((int)(resources.GetObject("lblArrowColorNotFirstRanked.ImageIndex")));
            this.lblArrowColorNotFirstRanked.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblArrowColorNotFirstRanked.ImeMode")));
            this.lblArrowColorNotFirstRanked.Location = ((System.Drawing.Point)(resources.GetObject("lblArrowColorNotFirstRanked.Location")));
            this.lblArrowColorNotFirstRanked.Name = "lblArrowColorNotFirstRanked";
            this.lblArrowColorNotFirstRanked.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblArrowColorNotFirstRanked.RightToLeft")));
            this.lblArrowColorNotFirstRanked.Size = ((System.Drawing.Size)(resources.GetObject("lblArrowColorNotFirstRanked.Size")));
            this.lblArrowColorNotFirstRanked.TabIndex = ((int)(resources.GetObject("lblArrowColorNotFirstRanked.TabIndex")));
            this.lblArrowColorNotFirstRanked.Text = resources.GetString("lblArrowColorNotFirstRanked.Text");
            this.lblArrowColorNotFirstRanked.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblArrowColorNotFirstRanked.TextAlign")));
            this.toolTip1.SetToolTip(this.lblArrowColorNotFirstRanked, resources.GetString("lblArrowColorNotFirstRanked.ToolTip"));
            this.lblArrowColorNotFirstRanked.Visible = ((bool)(resources.GetObject("lblArrowColorNotFirstRanked.Visible")));
            // 
            // label16
            // 
            this.label16.AccessibleDescription = resources.GetString("label16.AccessibleDescription");
            this.label16.AccessibleName = resources.GetString("label16.AccessibleName");
            this.label16.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label16.Anchor")));
            this.label16.AutoSize = ((bool)(resources.GetObject("label16.AutoSize")));
            this.label16.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label16.Dock")));
            this.label16.Enabled = ((bool)(resources.GetObject("label16.Enabled")));
            this.label16.Font = ((System.Drawing.Font)(resources.GetObject("label16.Font")));
            this.label16.Image = ((System.Drawing.Image)(resources.GetObject("label16.Image")));
            this.label16.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label16.ImageAlign")));
            this.label16.ImageIndex = ((int)(resources.GetObject("label16.ImageIndex")));
            this.label16.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label16.ImeMode")));
            this.label16.Location = ((System.Drawing.Point)(resources.GetObject("label16.Location")));
            this.label16.Name = "label16";
            this.label16.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label16.RightToLeft")));
            this.label16.Size = ((System.Drawing.Size)(resources.GetObject("label16.Size")));
            this.label16.TabIndex = ((int)(resources.GetObject("label16.TabIndex")));
            this.label16.Text = resources.GetString("label16.Text");
            this.label16.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label16.TextAlign")));
            this.toolTip1.SetToolTip(this.label16, resources.GetString("label16.ToolTip"));
            this.label16.Visible = ((bool)(resources.GetObject("label16.Visible")));
            // 
            // label15
            // 
            this.label15.AccessibleDescription = resources.GetString("label15.AccessibleDescription");
            this.label15.AccessibleName = resources.GetString("label15.AccessibleName");
            this.label15.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label15.Anchor")));
            this.label15.AutoSize = ((bool)(resources.GetObject("label15.AutoSize")));
            this.label15.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label15.Dock")));
            this.label15.Enabled = ((bool)(resources.GetObject("label15.Enabled")));
            this.label15.Font = ((System.Drawing.Font)(resources.GetObject("label15.Font")));
            this.label15.Image = ((System.Drawing.Image)(resources.GetObject("label15.Image")));
            this.label15.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label15.ImageAlign")));
            this.label15.ImageIndex = ((int)(resources.GetObject("label15.ImageIndex")));
            this.label15.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label15.ImeMode")));
            this.label15.Location = ((System.Drawing.Point)(resources.GetObject("label15.Location")));
            this.label15.Name = "label15";
            this.label15.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label15.RightToLeft")));
            this.label15.Size = ((System.Drawing.Size)(resources.GetObject("label15.Size")));
            this.label15.TabIndex = ((int)(resources.GetObject("label15.TabIndex")));
            this.label15.Text = resources.GetString("label15.Text");
            this.label15.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label15.TextAlign")));
            this.toolTip1.SetToolTip(this.label15, resources.GetString("label15.ToolTip"));
            this.label15.Visible = ((bool)(resources.GetObject("label15.Visible")));
            // 
            // label14
            // 
            this.label14.AccessibleDescription = resources.GetString("label14.AccessibleDescription");
            this.label14.AccessibleName = resources.GetString("label14.AccessibleName");
            this.label14.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label14.Anchor")));
            this.label14.AutoSize = ((bool)(resources.GetObject("label14.AutoSize")));
            this.label14.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label14.Dock")));
            this.label14.Enabled = ((bool)(resources.GetObject("label14.Enabled")));
            this.label14.Font = ((System.Drawing.Font)(resources.GetObject("label14.Font")));
            this.label14.Image = ((System.Drawing.Image)(resources.GetObject("label14.Image")));
            this.label14.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label14.ImageAlign")));
            this.label14.ImageIndex = ((int)(resources.GetObject("label14.ImageIndex")));
            this.label14.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label14.ImeMode")));
            this.label14.Location = ((System.Drawing.Point)(resources.GetObject("label14.Location")));
            this.label14.Name = "label14";
            this.label14.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label14.RightToLeft")));
            this.label14.Size = ((System.Drawing.Size)(resources.GetObject("label14.Size")));
            this.label14.TabIndex = ((int)(resources.GetObject("label14.TabIndex")));
            this.label14.Text = resources.GetString("label14.Text");
            this.label14.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label14.TextAlign")));
            this.toolTip1.SetToolTip(this.label14, resources.GetString("label14.ToolTip"));
            this.label14.Visible = ((bool)(resources.GetObject("label14.Visible")));
            // 
            // label13
            // 
            this.label13.AccessibleDescription = resources.GetString("label13.AccessibleDescription");
            this.label13.AccessibleName = resources.GetString("label13.AccessibleName");
            this.label13.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label13.Anchor")));
            this.label13.AutoSize = ((bool)(resources.GetObject("label13.AutoSize")));
            this.label13.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label13.Dock")));
            this.label13.Enabled = ((bool)(resources.GetObject("label13.Enabled")));
            this.label13.Font = ((System.Drawing.Font)(resources.GetObject("label13.Font")));
            this.label13.Image = ((System.Drawing.Image)(resources.GetObject("label13.Image")));
            this.label13.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label13.ImageAlign")));
            this.label13.ImageIndex = ((int)(resources.GetObject("label13.ImageIndex")));
            this.label13.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label13.ImeMode")));
            this.label13.Location = ((System.Drawing.Point)(resources.GetObject("label13.Location")));
            this.label13.Name = "label13";
            this.label13.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label13.RightToLeft")));
            this.label13.Size = ((System.Drawing.Size)(resources.GetObject("label13.Size")));
            this.label13.TabIndex = ((int)(resources.GetObject("label13.TabIndex")));
            this.label13.Text = resources.GetString("label13.Text");
            this.label13.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label13.TextAlign")));
            this.toolTip1.SetToolTip(this.label13, resources.GetString("label13.ToolTip"));
            this.label13.Visible = ((bool)(resources.GetObject("label13.Visible")));
            // 
            // label12
            // 
            this.label12.AccessibleDescription = resources.GetString("label12.AccessibleDescription");
            this.label12.AccessibleName = resources.GetString("label12.AccessibleName");
            this.label12.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label12.Anchor")));
            this.label12.AutoSize = ((bool)(resources.GetObject("label12.AutoSize")));
            this.label12.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label12.Dock")));
            this.label12.Enabled = ((bool)(resources.GetObject("label12.Enabled")));
            this.label12.Font = ((System.Drawing.Font)(resources.GetObject("label12.Font")));
            this.label12.Image = ((System.Drawing.Image)(resources.GetObject("label12.Image")));
            this.label12.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label12.ImageAlign")));
            this.label12.ImageIndex = ((int)(resources.GetObject("label12.ImageIndex")));
            this.label12.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label12.ImeMode")));
            this.label12.Location = ((System.Drawing.Point)(resources.GetObject("label12.Location")));
            this.label12.Name = "label12";
            this.label12.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label12.RightToLeft")));
            this.label12.Size = ((System.Drawing.Size)(resources.GetObject("label12.Size")));
            this.label12.TabIndex = ((int)(resources.GetObject("label12.TabIndex")));
            this.label12.Text = resources.GetString("label12.Text");
            this.label12.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label12.TextAlign")));
            this.toolTip1.SetToolTip(this.label12, resources.GetString("label12.ToolTip"));
            this.label12.Visible = ((bool)(resources.GetObject("label12.Visible")));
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
            this.toolTip1.SetToolTip(this.label11, resources.GetString("label11.ToolTip"));
            this.label11.Visible = ((bool)(resources.GetObject("label11.Visible")));
            // 
            // chkArrowColorBasedOnAssessment
            // 
            this.chkArrowColorBasedOnAssessment.AccessibleDescription = resources.GetString("chkArrowColorBasedOnAssessment.AccessibleDescription");
            this.chkArrowColorBasedOnAssessment.AccessibleName = resources.GetString("chkArrowColorBasedOnAssessment.AccessibleName");
            this.chkArrowColorBasedOnAssessment.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("chkArrowColorBasedOnAssessment.Anchor")));
            this.chkArrowColorBasedOnAssessment.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("chkArrowColorBasedOnAssessment.Appearance")));
            this.chkArrowColorBasedOnAssessment.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkArrowColorBasedOnAssessment.BackgroundImage")));
            this.chkArrowColorBasedOnAssessment.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkArrowColorBasedOnAssessment.CheckAlign")));
            this.chkArrowColorBasedOnAssessment.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("chkArrowColorBasedOnAssessment.Dock")));
            this.chkArrowColorBasedOnAssessment.Enabled = ((bool)(resources.GetObject("chkArrowColorBasedOnAssessment.Enabled")));
            this.chkArrowColorBasedOnAssessment.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("chkArrowColorBasedOnAssessment.FlatStyle")));
            this.chkArrowColorBasedOnAssessment.Font = ((System.Drawing.Font)(resources.GetObject("chkArrowColorBasedOnAssessment.Font")));
            this.chkArrowColorBasedOnAssessment.Image = ((System.Drawing.Image)(resources.GetObject("chkArrowColorBasedOnAssessment.Image")));
            this.chkArrowColorBasedOnAssessment.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkArrowColorBasedOnAssessment.ImageAlign")));
            this.chkArrowColorBasedOnAssessment.ImageIndex = ((int)(resources.GetObject("chkArrowColorBasedOnAssessment.ImageIndex")));
            this.chkArrowColorBasedOnAssessment.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("chkArrowColorBasedOnAssessment.ImeMode")));
            this.chkArrowColorBasedOnAssessment.Location = ((System.Drawing.Point)(resources.GetObject("chkArrowColorBasedOnAssessment.Location")));
            this.chkArrowColorBasedOnAssessment.Name = "chkArrowColorBasedOnAssessment";
            this.chkArrowColorBasedOnAssessment.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("chkArrowColorBasedOnAssessment.RightToLeft")));
            this.chkArrowColorBasedOnAssessment.Size = ((System.Drawing.Size)(resources.GetObject("chkArrowColorBasedOnAssessment.Size")));
            this.chkArrowColorBasedOnAssessment.TabIndex = ((int)(resources.GetObject("chkArrowColorBasedOnAssessment.TabIndex")));
            this.chkArrowColorBasedOnAssessment.Text = resources.GetString("chkArrowColorBasedOnAssessment.Text");
            this.chkArrowColorBasedOnAssessment.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkArrowColorBasedOnAssessment.TextAlign")));
            this.toolTip1.SetToolTip(this.chkArrowColorBasedOnAssessment, resources.GetString("chkArrowColorBasedOnAssessment.ToolTip"));
            this.chkArrowColorBasedOnAssessment.Visible = ((bool)(resources.GetObject("chkArrowColorBasedOnAssessment.Visible")));
            this.chkArrowColorBasedOnAssessment.CheckedChanged += new System.EventHandler(this.chkArrowColorBasedOnAssessment_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.AccessibleDescription = resources.GetString("groupBox1.AccessibleDescription");
            this.groupBox1.AccessibleName = resources.GetString("groupBox1.AccessibleName");
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("groupBox1.Anchor")));
            this.groupBox1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("groupBox1.BackgroundImage")));
            this.groupBox1.Controls.Add(this.optHighlighAllBestMoves);
            this.groupBox1.Controls.Add(this.optNoHighlightingOfCandidateMoves);
            this.groupBox1.Controls.Add(this.optHighlightOnlyFirstRankedCandidateMove);
            this.groupBox1.Controls.Add(this.optHighlightAllCandidateMoves);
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
            this.toolTip1.SetToolTip(this.groupBox1, resources.GetString("groupBox1.ToolTip"));
            this.groupBox1.Visible = ((bool)(resources.GetObject("groupBox1.Visible")));
            // 
            // optHighlighAllBestMoves
            // 
            this.optHighlighAllBestMoves.AccessibleDescription = resources.GetString("optHighlighAllBestMoves.AccessibleDescription");
            this.optHighlighAllBestMoves.AccessibleName = resources.GetString("optHighlighAllBestMoves.AccessibleName");
            this.optHighlighAllBestMoves.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("optHighlighAllBestMoves.Anchor")));
            this.optHighlighAllBestMoves.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("optHighlighAllBestMoves.Appearance")));
            this.optHighlighAllBestMoves.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("optHighlighAllBestMoves.BackgroundImage")));
            this.optHighlighAllBestMoves.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("optHighlighAllBestMoves.CheckAlign")));
            this.optHighlighAllBestMoves.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("optHighlighAllBestMoves.Dock")));
            this.optHighlighAllBestMoves.Enabled = ((bool)(resources.GetObject("optHighlighAllBestMoves.Enabled")));
            this.optHighlighAllBestMoves.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("optHighlighAllBestMoves.FlatStyle")));
            this.optHighlighAllBestMoves.Font = ((System.Drawing.Font)(resources.GetObject("optHighlighAllBestMoves.Font")));
            this.optHighlighAllBestMoves.Image = ((System.Drawing.Image)(resources.GetObject("optHighlighAllBestMoves.Image")));
            this.optHighlighAllBestMoves.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("optHighlighAllBestMoves.ImageAlign")));
            this.optHighlighAllBestMoves.ImageIndex = ((int)(resources.GetObject("optHighlighAllBestMoves.ImageIndex")));
            this.optHighlighAllBestMoves.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("optHighlighAllBestMoves.ImeMode")));
            this.optHighlighAllBestMoves.Location = ((System.Drawing.Point)(resources.GetObject("optHighlighAllBestMoves.Location")));
            this.optHighlighAllBestMoves.Name = "optHighlighAllBestMoves";
            this.optHighlighAllBestMoves.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("optHighlighAllBestMoves.RightToLeft")));
            this.optHighlighAllBestMoves.Size = ((System.Drawing.Size)(resources.GetObject("optHighlighAllBestMoves.Size")));
            this.optHighlighAllBestMoves.TabIndex = ((int)(resources.GetObject("optHighlighAllBestMoves.TabIndex")));
            this.optHighlighAllBestMoves.Text = resources.GetString("optHighlighAllBestMoves.Text");
            this.optHighlighAllBestMoves.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("optHighlighAllBestMoves.TextAlign")));
            this.toolTip1.SetToolTip(this.optHighlighAllBestMoves, resources.GetString("optHighlighAllBestMoves.ToolTip"));
            this.optHighlighAllBestMoves.Visible = ((bool)(resources.GetObject("optHighlighAllBestMoves.Visible")));
            this.optHighlighAllBestMoves.CheckedChanged += new System.EventHandler(this.optHighlightLastMove_CheckedChanged);
            // 
            // optNoHighlightingOfCandidateMoves
            // 
            this.optNoHighlightingOfCandidateMoves.AccessibleDescription = resources.GetString("optNoHighlightingOfCandidateMoves.AccessibleDescription");
            this.optNoHighlightingOfCandidateMoves.AccessibleName = resources.GetString("optNoHighlightingOfCandidateMoves.AccessibleName");
            this.optNoHighlightingOfCandidateMoves.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("optNoHighlightingOfCandidateMoves.Anchor")));
            this.optNoHighlightingOfCandidateMoves.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("optNoHighlightingOfCandidateMoves.Appearance")));
            this.optNoHighlightingOfCandidateMoves.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("optNoHighlightingOfCandidateMoves.BackgroundImage")));
            this.optNoHighlightingOfCandidateMoves.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("optNoHighlightingOfCandidateMoves.CheckAlign")));
            this.optNoHighlightingOfCandidateMoves.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("optNoHighlightingOfCandidateMoves.Dock")));
            this.optNoHighlightingOfCandidateMoves.Enabled = ((bool)(resources.GetObject("optNoHighlightingOfCandidateMoves.Enabled")));
            this.optNoHighlightingOfCandidateMoves.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("optNoHighlightingOfCandidateMoves.FlatStyle")));
            this.optNoHighlightingOfCandidateMoves.Font = ((System.Drawing.Font)(resources.GetObject("optNoHighlightingOfCandidateMoves.Font")));
            this.optNoHighlightingOfCandidateMoves.Image = ((System.Drawing.Image)(resources.GetObject("optNoHighlightingOfCandidateMoves.Image")));
            this.optNoHighlightingOfCandidateMoves.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("optNoHighlightingOfCandidateMoves.ImageAlign")));
            this.optNoHighlightingOfCandidateMoves.ImageIndex = ((int)(resources.GetObject("optNoHighlightingOfCandidateMoves.ImageIndex")));
            this.optNoHighlightingOfCandidateMoves.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("optNoHighlightingOfCandidateMoves.ImeMode")));
            this.optNoHighlightingOfCandidateMoves.Location = ((System.Drawing.Point)(resources.GetObject("optNoHighlightingOfCandidateMoves.Location")));
            this.optNoHighlightingOfCandidateMoves.Name = "optNoHighlightingOfCandidateMoves";
            this.optNoHighlightingOfCandidateMoves.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("optNoHighlightingOfCandidateMoves.RightToLeft")));
            this.optNoHighlightingOfCandidateMoves.Size = ((System.Drawing.Size)(resources.GetObject("optNoHighlightingOfCandidateMoves.Size")));
            this.optNoHighlightingOfCandidateMoves.TabIndex = ((int)(resources.GetObject("optNoHighlightingOfCandidateMoves.TabIndex")));
            this.optNoHighlightingOfCandidateMoves.Text = resources.GetString("optNoHighlightingOfCandidateMoves.Text");
            this.optNoHighlightingOfCandidateMoves.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("optNoHighlightingOfCandidateMoves.TextAlign")));
            this.toolTip1.SetToolTip(this.optNoHighlightingOfCandidateMoves, resources.GetString("optNoHighlightingOfCandidateMoves.ToolTip"));
            this.optNoHighlightingOfCandidateMoves.Visible = ((bool)(resources.GetObject("optNoHighlightingOfCandidateMoves.Visible")));
            this.optNoHighlightingOfCandidateMoves.CheckedChanged += new System.EventHandler(this.optNoHighlightingOfCandidateMoves_CheckedChanged);
            // 
            // optHighlightOnlyFirstRankedCandidateMove
            // 
            this.optHighlightOnlyFirstRankedCandidateMove.AccessibleDescription = resources.GetString("optHighlightOnlyFirstRankedCandidateMove.AccessibleDescription");
            this.optHighlightOnlyFirstRankedCandidateMove.AccessibleName = resources.GetString("optHighlightOnlyFirstRankedCandidateMove.AccessibleName");
            this.optHighlightOnlyFirstRankedCandidateMove.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("optHighlightOnlyFirstRankedCandidateMove.Anchor")));
            this.optHighlightOnlyFirstRankedCandidateMove.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("optHighlightOnlyFirstRankedCandidateMove.Appearance")));
            this.optHighlightOnlyFirstRankedCandidateMove.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("optHighlightOnlyFirstRankedCandidateMove.BackgroundImage")));
            this.optHighlightOnlyFirstRankedCandidateMove.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("optHighlightOnlyFirstRankedCandidateMove.CheckAlign")));
            this.optHighlightOnlyFirstRankedCandidateMove.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("optHighlightOnlyFirstRankedCandidateMove.Dock")));
            this.optHighlightOnlyFirstRankedCandidateMove.Enabled = ((bool)(resources.GetObject("optHighlightOnlyFirstRankedCandidateMove.Enabled")));
            this.optHighlightOnlyFirstRankedCandidateMove.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("optHighlightOnlyFirstRankedCandidateMove.FlatStyle")));
            this.optHighlightOnlyFirstRankedCandidateMove.Font = ((System.Drawing.Font)(resources.GetObject("optHighlightOnlyFirstRankedCandidateMove.Font")));
            this.optHighlightOnlyFirstRankedCandidateMove.Image = ((System.Drawing.Image)(resources.GetObject("optHighlightOnlyFirstRankedCandidateMove.Image")));
            this.optHighlightOnlyFirstRankedCandidateMove.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("optHighlightOnlyFirstRankedCandidateMove.ImageAlign")));
            this.optHighlightOnlyFirstRankedCandidateMove.ImageIndex = ((int)(resources.GetObject("optHighlightOnlyFirstRankedCandidateMove.ImageIndex")));
            this.optHighlightOnlyFirstRankedCandidateMove.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("optHighlightOnlyFirstRankedCandidateMove.ImeMode")));
            this.optHighlightOnlyFirstRankedCandidateMove.Location = ((System.Drawing.Point)(resources.GetObject("optHighlightOnlyFirstRankedCandidateMove.Location")));
            this.optHighlightOnlyFirstRankedCandidateMove.Name = "optHighlightOnlyFirstRankedCandidateMove";
            this.optHighlightOnlyFirstRankedCandidateMove.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("optHighlightOnlyFirstRankedCandidateMove.RightToLeft")));
            this.optHighlightOnlyFirstRankedCandidateMove.Size = ((System.Drawing.Size)(resources.GetObject("optHighlightOnlyFirstRankedCandidateMove.Size")));
            this.optHighlightOnlyFirstRankedCandidateMove.TabIndex = ((int)(resources.GetObject("optHighlightOnlyFirstRankedCandidateMove.TabIndex")));
            this.optHighlightOnlyFirstRankedCandidateMove.Text = resources.GetString("optHighlightOnlyFirstRankedCandidateMove.Text");
            this.optHighlightOnlyFirstRankedCandidateMove.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("optHighlightOnlyFirstRankedCandidateMove.TextAlign")));
            this.toolTip1.SetToolTip(this.optHighlightOnlyFirstRankedCandidateMove, resources.GetString("optHighlightOnlyFirstRankedCandidateMove.ToolTip"));
            this.optHighlightOnlyFirstRankedCandidateMove.Visible = ((bool)(resources.GetObject("optHighlightOnlyFirstRankedCandidateMove.Visible")));
            this.optHighlightOnlyFirstRankedCandidateMove.CheckedChanged += new System.EventHandler(this.optHighlightOnlyFirstRankedCandidateMove_CheckedChanged);
            // 
            // optHighlightAllCandidateMoves
            // 
            this.optHighlightAllCandidateMoves.AccessibleDescription = resources.GetString("optHighlightAllCandidateMoves.AccessibleDescription");
            this.optHighlightAllCandidateMoves.AccessibleName = resources.GetString("optHighlightAllCandidateMoves.AccessibleName");
            this.optHighlightAllCandidateMoves.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("optHighlightAllCandidateMoves.Anchor")));
            this.optHighlightAllCandidateMoves.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("optHighlightAllCandidateMoves.Appearance")));
            this.optHighlightAllCandidateMoves.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("optHighlightAllCandidateMoves.BackgroundImage")));
            this.optHighlightAllCandidateMoves.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("optHighlightAllCandidateMoves.CheckAlign")));
            this.optHighlightAllCandidateMoves.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("optHighlightAllCandidateMoves.Dock")));
            this.optHighlightAllCandidateMoves.Enabled = ((bool)(resources.GetObject("optHighlightAllCandidateMoves.Enabled")));
            this.optHighlightAllCandidateMoves.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("optHighlightAllCandidateMoves.FlatStyle")));
            this.optHighlightAllCandidateMoves.Font = ((System.Drawing.Font)(resources.GetObject("optHighlightAllCandidateMoves.Font")));
            this.optHighlightAllCandidateMoves.Image = ((System.Drawing.Image)(resources.GetObject("optHighlightAllCandidateMoves.Image")));
            this.optHighlightAllCandidateMoves.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("optHighlightAllCandidateMoves.ImageAlign")));
            this.optHighlightAllCandidateMoves.ImageIndex = ((int)(resources.GetObject("optHighlightAllCandidateMoves.ImageIndex")));
            this.optHighlightAllCandidateMoves.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("optHighlightAllCandidateMoves.ImeMode")));
            this.optHighlightAllCandidateMoves.Location = ((System.Drawing.Point)(resources.GetObject("optHighlightAllCandidateMoves.Location")));
            this.optHighlightAllCandidateMoves.Name = "optHighlightAllCandidateMoves";
            this.optHighlightAllCandidateMoves.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("optHighlightAllCandidateMoves.RightToLeft")));
            this.optHighlightAllCandidateMoves.Size = ((System.Drawing.Size)(resources.GetObject("optHighlightAllCandidateMoves.Size")));
            this.optHighlightAllCandidateMoves.TabIndex = ((int)(resources.GetObject("optHighlightAllCandidateMoves.TabIndex")));
            this.optHighlightAllCandidateMoves.Text = resources.GetString("optHighlightAllCandidateMoves.Text");
            this.optHighlightAllCandidateMoves.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("optHighlightAllCandidateMoves.TextAlign")));
            this.toolTip1.SetToolTip(this.optHighlightAllCandidateMoves, resources.GetString("optHighlightAllCandidateMoves.ToolTip"));
            this.optHighlightAllCandidateMoves.Visible = ((bool)(resources.GetObject("optHighlightAllCandidateMoves.Visible")));
            this.optHighlightAllCandidateMoves.CheckedChanged += new System.EventHandler(this.optHighlightAllCandidateMoves_CheckedChanged);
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
            this.toolTip1.SetToolTip(this.label10, resources.GetString("label10.ToolTip"));
            this.label10.Visible = ((bool)(resources.GetObject("label10.Visible")));
            // 
            // btnHighlightLastMoveColor
            // 
            this.btnHighlightLastMoveColor.AccessibleDescription = resources.GetString("btnHighlightLastMoveColor.AccessibleDescription");
            this.btnHighlightLastMoveColor.AccessibleName = resources.GetString("btnHighlightLastMoveColor.AccessibleName");
            this.btnHighlightLastMoveColor.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnHighlightLastMoveColor.Anchor")));
            this.btnHighlightLastMoveColor.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnHighlightLastMoveColor.BackgroundImage")));
            this.btnHighlightLastMoveColor.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnHighlightLastMoveColor.Dock")));
            this.btnHighlightLastMoveColor.Enabled = ((bool)(resources.GetObject("btnHighlightLastMoveColor.Enabled")));
            this.btnHighlightLastMoveColor.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnHighlightLastMoveColor.FlatStyle")));
            this.btnHighlightLastMoveColor.Font = ((System.Drawing.Font)(resources.GetObject("btnHighlightLastMoveColor.Font")));
            this.btnHighlightLastMoveColor.Image = ((System.Drawing.Image)(resources.GetObject("btnHighlightLastMoveColor.Image")));
            this.btnHighlightLastMoveColor.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnHighlightLastMoveColor.ImageAlign")));
            this.btnHighlightLastMoveColor.ImageIndex = ((int)(resources.GetObject("btnHighlightLastMoveColor.ImageIndex")));
            this.btnHighlightLastMoveColor.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnHighlightLastMoveColor.ImeMode")));
            this.btnHighlightLastMoveColor.Location = ((System.Drawing.Point)(resources.GetObject("btnHighlightLastMoveColor.Location")));
            this.btnHighlightLastMoveColor.Name = "btnHighlightLastMoveColor";
            this.btnHighlightLastMoveColor.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnHighlightLastMoveColor.RightToLeft")));
            this.btnHighlightLastMoveColor.Size = ((System.Drawing.Size)(resources.GetObject("btnHighlightLastMoveColor.Size")));
            this.btnHighlightLastMoveColor.TabIndex = ((int)(resources.GetObject("btnHighlightLastMoveColor.TabIndex")));
            this.btnHighlightLastMoveColor.Text = resources.GetString("btnHighlightLastMoveColor.Text");
            this.btnHighlightLastMoveColor.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnHighlightLastMoveColor.TextAlign")));
            this.toolTip1.SetToolTip(this.btnHighlightLastMoveColor, resources.GetString("btnHighlightLastMoveColor.ToolTip"));
            this.btnHighlightLastMoveColor.Visible = ((bool)(resources.GetObject("btnHighlightLastMoveColor.Visible")));
            this.btnHighlightLastMoveColor.Click += new System.EventHandler(this.btnHighlightLastMoveColor_Click);
            // 
            // lblHighlightLastMoveColor
            // 
            this.lblHighlightLastMoveColor.AccessibleDescription = resources.GetString("lblHighlightLastMoveColor.AccessibleDescription");
            this.lblHighlightLastMoveColor.AccessibleName = resources.GetString("lblHighlightLastMoveColor.AccessibleName");
            this.lblHighlightLastMoveColor.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblHighlightLastMoveColor.Anchor")));
            this.lblHighlightLastMoveColor.AutoSize = ((bool)(resources.GetObject("lblHighlightLastMoveColor.AutoSize")));
            this.lblHighlightLastMoveColor.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblHighlightLastMoveColor.Dock")));
            this.lblHighlightLastMoveColor.Enabled = ((bool)(resources.GetObject("lblHighlightLastMoveColor.Enabled")));
            this.lblHighlightLastMoveColor.Font = ((System.Drawing.Font)(resources.GetObject("lblHighlightLastMoveColor.Font")));
            this.lblHighlightLastMoveColor.Image = ((System.Drawing.Image)(resources.GetObject("lblHighlightLastMoveColor.Image")));
            this.lblHighlightLastMoveColor.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblHighlightLastMoveColor.ImageAlign")));
            this.lblHighlightLastMoveColor.ImageIndex = ((int)(resources.GetObject("lblHighlightLastMoveColor.ImageIndex")));
            this.lblHighlightLastMoveColor.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblHighlightLastMoveColor.ImeMode")));
            this.lblHighlightLastMoveColor.Location = ((System.Drawing.Point)(resources.GetObject("lblHighlightLastMoveColor.Location")));
            this.lblHighlightLastMoveColor.Name = "lblHighlightLastMoveColor";
            this.lblHighlightLastMoveColor.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblHighlightLastMoveColor.RightToLeft")));
            this.lblHighlightLastMoveColor.Size = ((System.Drawing.Size)(resources.GetObject("lblHighlightLastMoveColor.Size")));
            this.lblHighlightLastMoveColor.TabIndex = ((int)(resources.GetObject("lblHighlightLastMoveColor.TabIndex")));
            this.lblHighlightLastMoveColor.Text = resources.GetString("lblHighlightLastMoveColor.Text");
            this.lblHighlightLastMoveColor.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblHighlightLastMoveColor.TextAlign")));
            this.toolTip1.SetToolTip(this.lblHighlightLastMoveColor, resources.GetString("lblHighlightLastMoveColor.ToolTip"));
            this.lblHighlightLastMoveColor.Visible = ((bool)(resources.GetObject("lblHighlightLastMoveColor.Visible")));
            // 
            // dockControl2
            // 
            this.dockControl2.AccessibleDescription = resources.GetString("dockControl2.AccessibleDescription");
            this.dockControl2.AccessibleName = resources.GetString("dockControl2.AccessibleName");
            this.dockControl2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("dockControl2.Anchor")));
            this.dockControl2.AutoScroll = ((bool)(resources.GetObject("dockControl2.AutoScroll")));
            this.dockControl2.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("dockControl2.AutoScrollMargin")));
            this.dockControl2.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("dockControl2.AutoScrollMinSize")));
            this.dockControl2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("dockControl2.BackgroundImage")));
            this.dockControl2.Controls.Add(this.chkLayoutNoColorForSubRepertoireTabs);
            this.dockControl2.Controls.Add(this.groupBox4);
        }
    }
}
