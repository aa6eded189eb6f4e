using System.Data;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Text;
using ICSharpCode.SharpZipLib.Zip;
using FirebirdSql.Data.FirebirdClient;

namespace ChessPositionTrainer
{
    public partial class ChessPositionTrainerConsole : System.Windows.Forms.Form, Cafechess.Validation.IValidationEvents, Cafechess.Engines.IChessEngineEvents, DgtElectronicBoardCpt.IDgtEvents
    {
        private void InitializeComponentPart3()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ChessPositionTrainerConsole));
            GlacialComponents.Controls.GLColumn Column1 = new GlacialComponents.Controls.GLColumn();
            GlacialComponents.Controls.GLColumn Column2 = new GlacialComponents.Controls.GLColumn();
            GlacialComponents.Controls.GLColumn Column3 = new GlacialComponents.Controls.GLColumn();
            GlacialComponents.Controls.GLColumn colPositionLabel = new GlacialComponents.Controls.GLColumn();
            GlacialComponents.Controls.GLColumn colTrainingScore = new GlacialComponents.Controls.GLColumn();
            GlacialComponents.Controls.GLColumn colComment = new GlacialComponents.Controls.GLColumn();
            // The controls that InitializeComponent has suspended already (and Part7 resumes) are
            // not suspended a second time here, or their layout would never run again.
            this.topSandDock.SuspendLayout();
            this.tabAnalysisEngine.SuspendLayout();
            this.panAnalysisTop.SuspendLayout();
            this.tabLearnComment.SuspendLayout();
            this.tabTrainingFeedbackEngine.SuspendLayout();
            this.gamePanel.SuspendLayout();
            this.panLearnNavEditAddSequence.SuspendLayout();
            this.panLearnBottom.SuspendLayout();
            this.panLearnNavButtons.SuspendLayout();
            this.panTrainingMode.SuspendLayout();
            this.panTrainingNext.SuspendLayout();
            this.sandDockManager1.SuspendLayout();
            // 
            // treeRepertoire
            // 
            this.treeRepertoire.AccessibleDescription = resources.GetString("treeRepertoire.AccessibleDescription");
            this.treeRepertoire.AccessibleName = resources.GetString("treeRepertoire.AccessibleName");
            this.treeRepertoire.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("treeRepertoire.Anchor")));
            this.treeRepertoire.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("treeRepertoire.BackgroundImage")));
            this.treeRepertoire.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("treeRepertoire.Dock")));
            this.treeRepertoire.Enabled = ((bool)(resources.GetObject("treeRepertoire.Enabled")));
            this.treeRepertoire.Font = ((System.Drawing.Font)(resources.GetObject("treeRepertoire.Font")));
            this.treeRepertoire.ImageIndex = ((int)(resources.GetObject("treeRepertoire.ImageIndex")));
            this.treeRepertoire.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("treeRepertoire.ImeMode")));
            this.treeRepertoire.Indent = ((int)(resources.GetObject("treeRepertoire.Indent")));
            this.treeRepertoire.ItemHeight = ((int)(resources.GetObject("treeRepertoire.ItemHeight")));
            this.treeRepertoire.Location = ((System.Drawing.Point)(resources.GetObject("treeRepertoire.Location")));
            this.treeRepertoire.Name = "treeRepertoire";
            this.treeRepertoire.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("treeRepertoire.RightToLeft")));
            this.treeRepertoire.SelectedImageIndex = ((int)(resources.GetObject("treeRepertoire.SelectedImageIndex")));
            this.treeRepertoire.Size = ((System.Drawing.Size)(resources.GetObject("treeRepertoire.Size")));
            this.treeRepertoire.TabIndex = ((int)(resources.GetObject("treeRepertoire.TabIndex")));
            this.toolTip1.SetToolTip(this.treeRepertoire, resources.GetString("treeRepertoire.ToolTip"));
            this.toolTipDynamic.SetToolTip(this.treeRepertoire, resources.GetString("treeRepertoire.ToolTip1"));
            this.treeRepertoire.Visible = ((bool)(resources.GetObject("treeRepertoire.Visible")));
            this.treeRepertoire.AfterCollapse += new System.Windows.Forms.TreeViewEventHandler(this.treeRepertoire_AfterCollapse);
            this.treeRepertoire.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeRepertoire_AfterSelect);
            this.treeRepertoire.AfterExpand += new System.Windows.Forms.TreeViewEventHandler(this.treeRepertoire_AfterExpand);
            // 
            // leftSandDock
            // 
            this.leftSandDock.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("leftSandDock.Dock")));
            this.leftSandDock.Enabled = ((bool)(resources.GetObject("leftSandDock.Enabled")));
            this.leftSandDock.Font = ((System.Drawing.Font)(resources.GetObject("leftSandDock.Font")));
            this.leftSandDock.Guid = new System.Guid("161d5d48-3438-47a9-a8e1-a10acf4f82fe");
            this.leftSandDock.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("leftSandDock.ImeMode")));
            TD.SandDock.LayoutSystemBase[] leftSandDock_Layouts = new TD.SandDock.LayoutSystemBase[] {
            new TD.SandDock.ControlLayoutSystem(252, 116, new TD.SandDock.DockControl[] {
                        this.tabRepertoireScore}, this.tabRepertoireScore),
            new TD.SandDock.ControlLayoutSystem(252, 217, new TD.SandDock.DockControl[] {
                        this.tabMoveList,
                        this.tabPositionList}, this.tabMoveList)};
            this.leftSandDock.LayoutSystem = new TD.SandDock.SplitLayoutSystem(250, 400, System.Windows.Forms.Orientation.Horizontal, leftSandDock_Layouts);
            this.leftSandDock.Location = ((System.Drawing.Point)(resources.GetObject("leftSandDock.Location")));
            this.leftSandDock.Manager = this.sandDockManager1;
            this.leftSandDock.Name = "leftSandDock";
            this.leftSandDock.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("leftSandDock.RightToLeft")));
            this.leftSandDock.Size = ((System.Drawing.Size)(resources.GetObject("leftSandDock.Size")));
            this.leftSandDock.TabIndex = ((int)(resources.GetObject("leftSandDock.TabIndex")));
            this.leftSandDock.Text = resources.GetString("leftSandDock.Text");
            this.toolTip1.SetToolTip(this.leftSandDock, resources.GetString("leftSandDock.ToolTip"));
            this.toolTipDynamic.SetToolTip(this.leftSandDock, resources.GetString("leftSandDock.ToolTip1"));
            this.leftSandDock.Visible = ((bool)(resources.GetObject("leftSandDock.Visible")));
            // 
            // tabRepertoireScore
            // 
            this.tabRepertoireScore.AccessibleDescription = resources.GetString("tabRepertoireScore.AccessibleDescription");
            this.tabRepertoireScore.AccessibleName = resources.GetString("tabRepertoireScore.AccessibleName");
            this.tabRepertoireScore.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tabRepertoireScore.Anchor")));
            this.tabRepertoireScore.AutoScroll = ((bool)(resources.GetObject("tabRepertoireScore.AutoScroll")));
            this.tabRepertoireScore.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("tabRepertoireScore.AutoScrollMargin")));
            this.tabRepertoireScore.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("tabRepertoireScore.AutoScrollMinSize")));
            this.tabRepertoireScore.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tabRepertoireScore.BackgroundImage")));
            this.tabRepertoireScore.Controls.Add(this.progPositionScore);
            this.tabRepertoireScore.Controls.Add(this.progTrainingScore);
            this.tabRepertoireScore.Controls.Add(this.label5);
            this.tabRepertoireScore.Controls.Add(this.lblTrainingPosition);
            this.tabRepertoireScore.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tabRepertoireScore.Dock")));
            this.tabRepertoireScore.Enabled = ((bool)(resources.GetObject("tabRepertoireScore.Enabled")));
            this.tabRepertoireScore.Font = ((System.Drawing.Font)(resources.GetObject("tabRepertoireScore.Font")));
            this.tabRepertoireScore.Guid = new System.Guid("fe026cb5-51bd-4f3e-847b-e4a7a95095bb");
            this.tabRepertoireScore.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tabRepertoireScore.ImeMode")));
            this.tabRepertoireScore.Location = ((System.Drawing.Point)(resources.GetObject("tabRepertoireScore.Location")));
            this.tabRepertoireScore.Name = "tabRepertoireScore";
            this.tabRepertoireScore.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tabRepertoireScore.RightToLeft")));
            this.tabRepertoireScore.Size = ((System.Drawing.Size)(resources.GetObject("tabRepertoireScore.Size")));
            this.tabRepertoireScore.TabImage = ((System.Drawing.Image)(resources.GetObject("tabRepertoireScore.TabImage")));
            this.tabRepertoireScore.TabIndex = ((int)(resources.GetObject("tabRepertoireScore.TabIndex")));
            this.tabRepertoireScore.TabText = resources.GetString("tabRepertoireScore.TabText");
            this.tabRepertoireScore.Text = resources.GetString("tabRepertoireScore.Text");
            this.toolTip1.SetToolTip(this.tabRepertoireScore, resources.GetString("tabRepertoireScore.ToolTip"));
            this.toolTipDynamic.SetToolTip(this.tabRepertoireScore, resources.GetString("tabRepertoireScore.ToolTip1"));
            this.tabRepertoireScore.ToolTipText = resources.GetString("tabRepertoireScore.ToolTipText");
            this.tabRepertoireScore.Visible = ((bool)(resources.GetObject("tabRepertoireScore.Visible")));
            // 
            // progPositionScore
            // 
            this.progPositionScore.AccessibleDescription = resources.GetString("progPositionScore.AccessibleDescription");
            this.progPositionScore.AccessibleName = resources.GetString("progPositionScore.AccessibleName");
            this.progPositionScore.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("progPositionScore.Anchor")));
            this.progPositionScore.BarColor = System.Drawing.Color.Red;
            this.progPositionScore.BorderColor = System.Drawing.Color.Black;
            this.progPositionScore.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("progPositionScore.Dock")));
            this.progPositionScore.Enabled = ((bool)(resources.GetObject("progPositionScore.Enabled")));
            this.progPositionScore.FillStyle = ColorProgressBar.ColorProgressBar.FillStyles.Solid;
            this.progPositionScore.Font = ((System.Drawing.Font)(resources.GetObject("progPositionScore.Font")));
            this.progPositionScore.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("progPositionScore.ImeMode")));
            this.progPositionScore.Location = ((System.Drawing.Point)(resources.GetObject("progPositionScore.Location")));
            this.progPositionScore.Maximum = 100;
            this.progPositionScore.Minimum = 0;
            this.progPositionScore.Name = "progPositionScore";
            this.progPositionScore.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("progPositionScore.RightToLeft")));
            this.progPositionScore.Size = ((System.Drawing.Size)(resources.GetObject("progPositionScore.Size")));
            this.progPositionScore.Step = 1;
            this.progPositionScore.TabIndex = ((int)(resources.GetObject("progPositionScore.TabIndex")));
            this.toolTip1.SetToolTip(this.progPositionScore, resources.GetString("progPositionScore.ToolTip"));
            this.toolTipDynamic.SetToolTip(this.progPositionScore, resources.GetString("progPositionScore.ToolTip1"));
            this.progPositionScore.Value = 10;
            this.progPositionScore.Visible = ((bool)(resources.GetObject("progPositionScore.Visible")));
            // 
            // progTrainingScore
            // 
            this.progTrainingScore.AccessibleDescription = resources.GetString("progTrainingScore.AccessibleDescription");
            this.progTrainingScore.AccessibleName = resources.GetString("progTrainingScore.AccessibleName");
            this.progTrainingScore.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("progTrainingScore.Anchor")));
            this.progTrainingScore.BarColor = System.Drawing.Color.YellowGreen;
            this.progTrainingScore.BorderColor = System.Drawing.Color.Black;
            this.progTrainingScore.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("progTrainingScore.Dock")));
            this.progTrainingScore.Enabled = ((bool)(resources.GetObject("progTrainingScore.Enabled")));
            this.progTrainingScore.FillStyle = ColorProgressBar.ColorProgressBar.FillStyles.Solid;
            this.progTrainingScore.Font = ((System.Drawing.Font)(resources.GetObject("progTrainingScore.Font")));
            this.progTrainingScore.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("progTrainingScore.ImeMode")));
            this.progTrainingScore.Location = ((System.Drawing.Point)(resources.GetObject("progTrainingScore.Location")));
            this.progTrainingScore.Maximum = 100;
            this.progTrainingScore.Minimum = 0;
            this.progTrainingScore.Name = "progTrainingScore";
            this.progTrainingScore.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("progTrainingScore.RightToLeft")));
            this.progTrainingScore.Size = ((System.Drawing.Size)(resources.GetObject("progTrainingScore.Size")));
            this.progTrainingScore.Step = 1;
            this.progTrainingScore.TabIndex = ((int)(resources.GetObject("progTrainingScore.TabIndex")));
            this.toolTip1.SetToolTip(this.progTrainingScore, resources.GetString("progTrainingScore.ToolTip"));
            this.toolTipDynamic.SetToolTip(this.progTrainingScore, resources.GetString("progTrainingScore.ToolTip1"));
            this.progTrainingScore.Value = 60;
            this.progTrainingScore.Visible = ((bool)(resources.GetObject("progTrainingScore.Visible")));
            // 
            // label5
            // 
            this.label5.AccessibleDescription = resources.GetString("label5.AccessibleDescription");
            this.label5.AccessibleName = resources.GetString("label5.AccessibleName");
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label5.Anchor")));
            this.label5.AutoSize = ((bool)(resources.GetObject("label5.AutoSize")));
            this.label5.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label5.Dock")));
            this.label5.Enabled = ((bool)(resources.GetObject("label5.Enabled")));
            this.label5.Font = ((System.Drawing.Font)(resources.GetObject("label5.Font")));
            this.label5.Image = ((System.Drawing.Image)(resources.GetObject("label5.Image")));
            this.label5.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label5.ImageAlign")));
            this.label5.ImageIndex = ((int)(resources.GetObject("label5.ImageIndex")));
            this.label5.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label5.ImeMode")));
            this.label5.Location = ((System.Drawing.Point)(resources.GetObject("label5.Location")));
            this.label5.Name = "label5";
            this.label5.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label5.RightToLeft")));
            this.label5.Size = ((System.Drawing.Size)(resources.GetObject("label5.Size")));
            this.label5.TabIndex = ((int)(resources.GetObject("label5.TabIndex")));
            this.label5.Text = resources.GetString("label5.Text");
            this.label5.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label5.TextAlign")));
            this.toolTip1.SetToolTip(this.label5, resources.GetString("label5.ToolTip"));
            this.toolTipDynamic.SetToolTip(this.label5, resources.GetString("label5.ToolTip1"));
            this.label5.Visible = ((bool)(resources.GetObject("label5.Visible")));
            // 
            // lblTrainingPosition
            // 
            this.lblTrainingPosition.AccessibleDescription = resources.GetString("lblTrainingPosition.AccessibleDescription");
            this.lblTrainingPosition.AccessibleName = resources.GetString("lblTrainingPosition.AccessibleName");
            this.lblTrainingPosition.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblTrainingPosition.Anchor")));
            this.lblTrainingPosition.AutoSize = ((bool)(resources.GetObject("lblTrainingPosition.AutoSize")));
            this.lblTrainingPosition.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblTrainingPosition.Dock")));
            this.lblTrainingPosition.Enabled = ((bool)(resources.GetObject("lblTrainingPosition.Enabled")));
            this.lblTrainingPosition.Font = ((System.Drawing.Font)(resources.GetObject("lblTrainingPosition.Font")));
            this.lblTrainingPosition.Image = ((System.Drawing.Image)(resources.GetObject("lblTrainingPosition.Image")));
            this.lblTrainingPosition.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblTrainingPosition.ImageAlign")));
            this.lblTrainingPosition.ImageIndex = ((int)(resources.GetObject("lblTrainingPosition.ImageIndex")));
            this.lblTrainingPosition.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblTrainingPosition.ImeMode")));
            this.lblTrainingPosition.Location = ((System.Drawing.Point)(resources.GetObject("lblTrainingPosition.Location")));
            this.lblTrainingPosition.Name = "lblTrainingPosition";
            this.lblTrainingPosition.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblTrainingPosition.RightToLeft")));
            this.lblTrainingPosition.Size = ((System.Drawing.Size)(resources.GetObject("lblTrainingPosition.Size")));
            this.lblTrainingPosition.TabIndex = ((int)(resources.GetObject("lblTrainingPosition.TabIndex")));
            this.lblTrainingPosition.Text = resources.GetString("lblTrainingPosition.Text");
            this.lblTrainingPosition.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblTrainingPosition.TextAlign")));
            this.toolTipDynamic.SetToolTip(this.lblTrainingPosition, resources.GetString("lblTrainingPosition.ToolTip"));
            this.toolTip1.SetToolTip(this.lblTrainingPosition, resources.GetString("lblTrainingPosition.ToolTip1"));
            this.lblTrainingPosition.Visible = ((bool)(resources.GetObject("lblTrainingPosition.Visible")));
            // 
            // tabMoveList
            // 
            this.tabMoveList.AccessibleDescription = resources.GetString("tabMoveList.AccessibleDescription");
            this.tabMoveList.AccessibleName = resources.GetString("tabMoveList.AccessibleName");
            this.tabMoveList.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tabMoveList.Anchor")));
            this.tabMoveList.AutoScroll = ((bool)(resources.GetObject("tabMoveList.AutoScroll")));
            this.tabMoveList.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("tabMoveList.AutoScrollMargin")));
            this.tabMoveList.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("tabMoveList.AutoScrollMinSize")));
            this.tabMoveList.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tabMoveList.BackgroundImage")));
            this.tabMoveList.Controls.Add(this.lvMoves);
            this.tabMoveList.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tabMoveList.Dock")));
            this.tabMoveList.Enabled = ((bool)(resources.GetObject("tabMoveList.Enabled")));
            this.tabMoveList.Font = ((System.Drawing.Font)(resources.GetObject("tabMoveList.Font")));
            this.tabMoveList.Guid = new System.Guid("1816797b-a7b0-4ec9-89e1-719d0e31c75a");
            this.tabMoveList.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tabMoveList.ImeMode")));
            this.tabMoveList.Location = ((System.Drawing.Point)(resources.GetObject("tabMoveList.Location")));
            this.tabMoveList.Name = "tabMoveList";
            this.tabMoveList.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tabMoveList.RightToLeft")));
            this.tabMoveList.Size = ((System.Drawing.Size)(resources.GetObject("tabMoveList.Size")));
            this.tabMoveList.TabImage = ((System.Drawing.Image)(resources.GetObject("tabMoveList.TabImage")));
            this.tabMoveList.TabIndex = ((int)(resources.GetObject("tabMoveList.TabIndex")));
            this.tabMoveList.TabText = resources.GetString("tabMoveList.TabText");
            this.tabMoveList.Text = resources.GetString("tabMoveList.Text");
            this.toolTip1.SetToolTip(this.tabMoveList, resources.GetString("tabMoveList.ToolTip"));
            this.toolTipDynamic.SetToolTip(this.tabMoveList, resources.GetString("tabMoveList.ToolTip1"));
            this.tabMoveList.ToolTipText = resources.GetString("tabMoveList.ToolTipText");
            this.tabMoveList.Visible = ((bool)(resources.GetObject("tabMoveList.Visible")));
            // 
            // lvMoves
            // 
            this.lvMoves.AccessibleDescription = resources.GetString("lvMoves.AccessibleDescription");
            this.lvMoves.AccessibleName = resources.GetString("lvMoves.AccessibleName");
            this.lvMoves.AlternateBackground = System.Drawing.Color.LightYellow;
            this.lvMoves.AlternatingColors = true;
            this.lvMoves.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lvMoves.Anchor")));
            this.lvMoves.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.lvMoves.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("lvMoves.BackgroundImage")));
            Column1.Name = "Column1";
            Column1.SortType = GlacialComponents.Controls.Common.SortTypes.String;
            Column1.Text = "No.";
            Column1.Width = 40;
            Column2.Name = "Column2";
            Column2.SortType = GlacialComponents.Controls.Common.SortTypes.String;
            Column2.Text = "White";
            Column2.Width = 70;
            Column3.Name = "Column3";
            Column3.SortType = GlacialComponents.Controls.Common.SortTypes.String;
            Column3.Text = "Black";
            Column3.Width = 70;
            this.lvMoves.Columns.AddRange(new GlacialComponents.Controls.GLColumn[] {
            Column1,
            Column2,
            Column3});
            this.lvMoves.ControlStyle = GlacialComponents.Controls.GLControlStyles.SuperFlat;
            this.lvMoves.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lvMoves.Dock")));
            this.lvMoves.Enabled = ((bool)(resources.GetObject("lvMoves.Enabled")));
            this.lvMoves.Font = ((System.Drawing.Font)(resources.GetObject("lvMoves.Font")));
            this.lvMoves.FullRowSelect = false;
            this.lvMoves.HeaderHeight = 22;
            this.lvMoves.HotTrackingColor = System.Drawing.Color.LightGray;
            this.lvMoves.ImageList = null;
            this.lvMoves.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lvMoves.ImeMode")));
            this.lvMoves.ItemHeight = 20;
            this.lvMoves.Location = ((System.Drawing.Point)(resources.GetObject("lvMoves.Location")));
            this.lvMoves.Name = "lvMoves";
            this.lvMoves.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lvMoves.RightToLeft")));
            this.lvMoves.SelectedTextColor = System.Drawing.Color.Black;
            this.lvMoves.SelectionColor = System.Drawing.Color.Khaki;
            this.lvMoves.Size = ((System.Drawing.Size)(resources.GetObject("lvMoves.Size")));
            this.lvMoves.SuperFlatHeaderColor = System.Drawing.Color.LightSteelBlue;
            this.lvMoves.TabIndex = ((int)(resources.GetObject("lvMoves.TabIndex")));
            this.lvMoves.Text = resources.GetString("lvMoves.Text");
            this.toolTip1.SetToolTip(this.lvMoves, resources.GetString("lvMoves.ToolTip"));
            this.toolTipDynamic.SetToolTip(this.lvMoves, resources.GetString("lvMoves.ToolTip1"));
            this.lvMoves.UnfocusedSelectionColor = System.Drawing.SystemColors.Highlight;
            this.lvMoves.Visible = ((bool)(resources.GetObject("lvMoves.Visible")));
            this.lvMoves.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lvMoves_MouseDown);
            // 
            // tabPositionList
            // 
            this.tabPositionList.AccessibleDescription = resources.GetString("tabPositionList.AccessibleDescription");
            this.tabPositionList.AccessibleName = resources.GetString("tabPositionList.AccessibleName");
            this.tabPositionList.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tabPositionList.Anchor")));
            this.tabPositionList.AutoScroll = ((bool)(resources.GetObject("tabPositionList.AutoScroll")));
            this.tabPositionList.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("tabPositionList.AutoScrollMargin")));
            this.tabPositionList.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("tabPositionList.AutoScrollMinSize")));
            this.tabPositionList.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tabPositionList.BackgroundImage")));
            this.tabPositionList.Controls.Add(this.lvPositionList);
            this.tabPositionList.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tabPositionList.Dock")));
            this.tabPositionList.Enabled = ((bool)(resources.GetObject("tabPositionList.Enabled")));
            this.tabPositionList.Font = ((System.Drawing.Font)(resources.GetObject("tabPositionList.Font")));
            this.tabPositionList.Guid = new System.Guid("616f4bbb-75b0-4e7b-ac63-56de2fbbd789");
            this.tabPositionList.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tabPositionList.ImeMode")));
            this.tabPositionList.Location = ((System.Drawing.Point)(resources.GetObject("tabPositionList.Location")));
            this.tabPositionList.Name = "tabPositionList";
            this.tabPositionList.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tabPositionList.RightToLeft")));
            this.tabPositionList.Size = ((System.Drawing.Size)(resources.GetObject("tabPositionList.Size")));
            this.tabPositionList.TabIndex = ((int)(resources.GetObject("tabPositionList.TabIndex")));
            this.tabPositionList.TabText = resources.GetString("tabPositionList.TabText");
            this.tabPositionList.Text = resources.GetString("tabPositionList.Text");
            this.toolTip1.SetToolTip(this.tabPositionList, resources.GetString("tabPositionList.ToolTip"));
            this.toolTipDynamic.SetToolTip(this.tabPositionList, resources.GetString("tabPositionList.ToolTip1"));
            this.tabPositionList.ToolTipText = resources.GetString("tabPositionList.ToolTipText");
            this.tabPositionList.Visible = ((bool)(resources.GetObject("tabPositionList.Visible")));
            // 
            // lvPositionList
            // 
            this.lvPositionList.AccessibleDescription = resources.GetString("lvPositionList.AccessibleDescription");
            this.lvPositionList.AccessibleName = resources.GetString("lvPositionList.AccessibleName");
            this.lvPositionList.AlternateBackground = System.Drawing.Color.LightYellow;
            this.lvPositionList.AlternatingColors = true;
            this.lvPositionList.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lvPositionList.Anchor")));
            this.lvPositionList.AutoHeight = false;
            this.lvPositionList.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.lvPositionList.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("lvPositionList.BackgroundImage")));
            colPositionLabel.Name = "colPositionLabel";
            colPositionLabel.SortType = GlacialComponents.Controls.Common.SortTypes.String;
            colPositionLabel.Text = "Label";
            colTrainingScore.Name = "colTrainingScore";
            colTrainingScore.SortType = GlacialComponents.Controls.Common.SortTypes.String;
            colTrainingScore.Text = "Score";
            colTrainingScore.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
            colTrainingScore.Width = 50;
            colComment.Name = "colComment";
            colComment.SortType = GlacialComponents.Controls.Common.SortTypes.String;
            colComment.Text = "Comment";
            colComment.Width = 134;
            this.lvPositionList.Columns.AddRange(new GlacialComponents.Controls.GLColumn[] {
            colPositionLabel,
            colTrainingScore,
            colComment});
            this.lvPositionList.ControlStyle = GlacialComponents.Controls.GLControlStyles.SuperFlat;
            this.lvPositionList.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lvPositionList.Dock")));
            this.lvPositionList.Enabled = ((bool)(resources.GetObject("lvPositionList.Enabled")));
            this.lvPositionList.Font = ((System.Drawing.Font)(resources.GetObject("lvPositionList.Font")));
            this.lvPositionList.FullRowSelect = false;
            this.lvPositionList.HeaderHeight = 22;
            this.lvPositionList.HotItemTracking = true;
            this.lvPositionList.HotTrackingColor = System.Drawing.Color.LightGray;
            this.lvPositionList.ImageList = null;
            this.lvPositionList.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lvPositionList.ImeMode")));
            this.lvPositionList.ItemHeight = 32;
            this.lvPositionList.ItemWordWrap = true;
            this.lvPositionList.Location = ((System.Drawing.Point)(resources.GetObject("lvPositionList.Location")));
            this.lvPositionList.Name = "lvPositionList";
            this.lvPositionList.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lvPositionList.RightToLeft")));
            this.lvPositionList.SelectedTextColor = System.Drawing.Color.Black;
            this.lvPositionList.SelectionColor = System.Drawing.Color.Khaki;
            this.lvPositionList.Size = ((System.Drawing.Size)(resources.GetObject("lvPositionList.Size")));
            this.lvPositionList.SuperFlatHeaderColor = System.Drawing.Color.LightSteelBlue;
            this.lvPositionList.TabIndex = ((int)(resources.GetObject("lvPositionList.TabIndex")));
            this.lvPositionList.Text = resources.GetString("lvPositionList.Text");
            this.toolTipDynamic.SetToolTip(this.lvPositionList, resources.GetString("lvPositionList.ToolTip"));
            this.toolTip1.SetToolTip(this.lvPositionList, resources.GetString("lvPositionList.ToolTip1"));
            this.lvPositionList.UnfocusedSelectionColor = System.Drawing.SystemColors.Highlight;
            this.lvPositionList.Visible = ((bool)(resources.GetObject("lvPositionList.Visible")));
            this.lvPositionList.HoverEvent += new GlacialComponents.Controls.GlacialList.HoverEventDelegate(this.lvPositionList_HoverEvent);
            this.lvPositionList.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lvPositionList_MouseDown);
            // 
            // bottomSandDock
            // 
            this.bottomSandDock.AccessibleDescription = resources.GetString("bottomSandDock.AccessibleDescription");
            this.bottomSandDock.AccessibleName = resources.GetString("bottomSandDock.AccessibleName");
            this.bottomSandDock.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("bottomSandDock.Anchor")));
            this.bottomSandDock.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("bottomSandDock.BackgroundImage")));
            this.bottomSandDock.Controls.Add(this.tabPositionTree);
            this.bottomSandDock.Controls.Add(this.tabTrainingResult);
            this.bottomSandDock.Controls.Add(this.tabPosition);
            this.bottomSandDock.Controls.Add(this.tabCandidateMoves);
            this.bottomSandDock.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("bottomSandDock.Dock")));
            this.bottomSandDock.Enabled = ((bool)(resources.GetObject("bottomSandDock.Enabled")));
            this.bottomSandDock.Font = ((System.Drawing.Font)(resources.GetObject("bottomSandDock.Font")));
            this.bottomSandDock.Guid = new System.Guid("bdf562db-0b20-4473-9575-b17a3467085f");
            this.bottomSandDock.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("bottomSandDock.ImeMode")));
            TD.SandDock.LayoutSystemBase[] bottomSandDock_Layouts = new TD.SandDock.LayoutSystemBase[] {
            new TD.SandDock.ControlLayoutSystem(992, 180, new TD.SandDock.DockControl[] {
                        this.tabPositionTree,
                        this.tabTrainingResult,
                        this.tabPosition,
                        this.tabCandidateMoves}, this.tabPosition)};
            this.bottomSandDock.LayoutSystem = new TD.SandDock.SplitLayoutSystem(250, 400, System.Windows.Forms.Orientation.Vertical, bottomSandDock_Layouts);
            this.bottomSandDock.Location = ((System.Drawing.Point)(resources.GetObject("bottomSandDock.Location")));
            this.bottomSandDock.Manager = this.sandDockManager1;
            this.bottomSandDock.Name = "bottomSandDock";
            this.bottomSandDock.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("bottomSandDock.RightToLeft")));
            this.bottomSandDock.Size = ((System.Drawing.Size)(resources.GetObject("bottomSandDock.Size")));
            this.bottomSandDock.TabIndex = ((int)(resources.GetObject("bottomSandDock.TabIndex")));
            this.bottomSandDock.Text = resources.GetString("bottomSandDock.Text");
            this.toolTip1.SetToolTip(this.bottomSandDock, resources.GetString("bottomSandDock.ToolTip"));
            this.toolTipDynamic.SetToolTip(this.bottomSandDock, resources.GetString("bottomSandDock.ToolTip1"));
            this.bottomSandDock.Visible = ((bool)(resources.GetObject("bottomSandDock.Visible")));
            // 
            // tabPositionTree
            // 
            this.tabPositionTree.AccessibleDescription = resources.GetString("tabPositionTree.AccessibleDescription");
            this.tabPositionTree.AccessibleName = resources.GetString("tabPositionTree.AccessibleName");
            this.tabPositionTree.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tabPositionTree.Anchor")));
            this.tabPositionTree.AutoScroll = ((bool)(resources.GetObject("tabPositionTree.AutoScroll")));
            this.tabPositionTree.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("tabPositionTree.AutoScrollMargin")));
            this.tabPositionTree.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("tabPositionTree.AutoScrollMinSize")));
            this.tabPositionTree.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tabPositionTree.BackgroundImage")));
            this.tabPositionTree.Controls.Add(this.treePosition);
            this.tabPositionTree.Controls.Add(this.splitter1);
            this.tabPositionTree.Controls.Add(this.panPositionTreeBottom);
            this.tabPositionTree.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tabPositionTree.Dock")));
            this.tabPositionTree.Enabled = ((bool)(resources.GetObject("tabPositionTree.Enabled")));
            this.tabPositionTree.FloatingSize = new System.Drawing.Size(500, 400);
            this.tabPositionTree.Font = ((System.Drawing.Font)(resources.GetObject("tabPositionTree.Font")));
            this.tabPositionTree.Guid = new System.Guid("0e0bae7b-8660-4e94-9ff3-1cc25cc51abd");
            this.tabPositionTree.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tabPositionTree.ImeMode")));
            this.tabPositionTree.Location = ((System.Drawing.Point)(resources.GetObject("tabPositionTree.Location")));
            this.tabPositionTree.Name = "tabPositionTree";
            this.tabPositionTree.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tabPositionTree.RightToLeft")));
            this.tabPositionTree.Size = ((System.Drawing.Size)(resources.GetObject("tabPositionTree.Size")));
            this.tabPositionTree.TabImage = ((System.Drawing.Image)(resources.GetObject("tabPositionTree.TabImage")));
            this.tabPositionTree.TabIndex = ((int)(resources.GetObject("tabPositionTree.TabIndex")));
            this.tabPositionTree.TabText = resources.GetString("tabPositionTree.TabText");
            this.tabPositionTree.Text = resources.GetString("tabPositionTree.Text");
            this.toolTip1.SetToolTip(this.tabPositionTree, resources.GetString("tabPositionTree.ToolTip"));
            this.toolTipDynamic.SetToolTip(this.tabPositionTree, resources.GetString("tabPositionTree.ToolTip1"));
            this.tabPositionTree.ToolTipText = resources.GetString("tabPositionTree.ToolTipText");
            this.tabPositionTree.Visible = ((bool)(resources.GetObject("tabPositionTree.Visible")));
            // 
            // treePosition
            // 
            this.treePosition.AccessibleDescription = resources.GetString("treePosition.AccessibleDescription");
            this.treePosition.AccessibleName = resources.GetString("treePosition.AccessibleName");
            this.treePosition.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("treePosition.Anchor")));
            this.treePosition.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("treePosition.BackgroundImage")));
            this.treePosition.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("treePosition.Dock")));
            this.treePosition.Enabled = ((bool)(resources.GetObject("treePosition.Enabled")));
            this.treePosition.Font = ((System.Drawing.Font)(resources.GetObject("treePosition.Font")));
            this.treePosition.ImageIndex = ((int)(resources.GetObject("treePosition.ImageIndex")));
            this.treePosition.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("treePosition.ImeMode")));
            this.treePosition.Indent = ((int)(resources.GetObject("treePosition.Indent")));
            this.treePosition.ItemHeight = ((int)(resources.GetObject("treePosition.ItemHeight")));
            this.treePosition.Location = ((System.Drawing.Point)(resources.GetObject("treePosition.Location")));
            this.treePosition.Name = "treePosition";
            this.treePosition.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("treePosition.RightToLeft")));
            this.treePosition.SelectedImageIndex = ((int)(resources.GetObject("treePosition.SelectedImageIndex")));
            this.treePosition.Size = ((System.Drawing.Size)(resources.GetObject("treePosition.Size")));
            this.treePosition.TabIndex = ((int)(resources.GetObject("treePosition.TabIndex")));
            this.treePosition.Text = resources.GetString("treePosition.Text");
            this.toolTip1.SetToolTip(this.treePosition, resources.GetString("treePosition.ToolTip"));
            this.toolTipDynamic.SetToolTip(this.treePosition, resources.GetString("treePosition.ToolTip1"));
            this.treePosition.Visible = ((bool)(resources.GetObject("treePosition.Visible")));
            this.treePosition.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treePosition_AfterSelect);
            // 
            // splitter1
            // 
            this.splitter1.AccessibleDescription = resources.GetString("splitter1.AccessibleDescription");
            this.splitter1.AccessibleName = resources.GetString("splitter1.AccessibleName");
            this.splitter1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("splitter1.Anchor")));
            this.splitter1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("splitter1.BackgroundImage")));
            this.splitter1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("splitter1.Dock")));
            this.splitter1.Enabled = ((bool)(resources.GetObject("splitter1.Enabled")));
            this.splitter1.Font = ((System.Drawing.Font)(resources.GetObject("splitter1.Font")));
            this.splitter1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("splitter1.ImeMode")));
            this.splitter1.Location = ((System.Drawing.Point)(resources.GetObject("splitter1.Location")));
            this.splitter1.MinExtra = ((int)(resources.GetObject("splitter1.MinExtra")));
            this.splitter1.MinSize = ((int)(resources.GetObject("splitter1.MinSize")));
            this.splitter1.Name = "splitter1";
            this.splitter1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("splitter1.RightToLeft")));
            this.splitter1.Size = ((System.Drawing.Size)(resources.GetObject("splitter1.Size")));
            this.splitter1.TabIndex = ((int)(resources.GetObject("splitter1.TabIndex")));
            this.splitter1.TabStop = false;
            this.toolTipDynamic.SetToolTip(this.splitter1, resources.GetString("splitter1.ToolTip"));
            this.toolTip1.SetToolTip(this.splitter1, resources.GetString("splitter1.ToolTip1"));
            this.splitter1.Visible = ((bool)(resources.GetObject("splitter1.Visible")));
            // 
            // panPositionTreeBottom
            // 
            this.panPositionTreeBottom.AccessibleDescription = resources.GetString("panPositionTreeBottom.AccessibleDescription");
            this.panPositionTreeBottom.AccessibleName = resources.GetString("panPositionTreeBottom.AccessibleName");
            this.panPositionTreeBottom.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("panPositionTreeBottom.Anchor")));
            this.panPositionTreeBottom.AutoScroll = ((bool)(resources.GetObject("panPositionTreeBottom.AutoScroll")));
            this.panPositionTreeBottom.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("panPositionTreeBottom.AutoScrollMargin")));
            this.panPositionTreeBottom.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("panPositionTreeBottom.AutoScrollMinSize")));
            this.panPositionTreeBottom.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panPositionTreeBottom.BackgroundImage")));
            this.panPositionTreeBottom.Controls.Add(this.btnPositionTreeAbort);
            this.panPositionTreeBottom.Controls.Add(this.btnUpdatePositionTree);
            this.panPositionTreeBottom.Controls.Add(this.label7);
            this.panPositionTreeBottom.Controls.Add(this.txtNumberOfAddedMoves);
            this.panPositionTreeBottom.Controls.Add(this.btnPositionTreeCollapseAll);
            this.panPositionTreeBottom.Controls.Add(this.btnPositionTreeExpandAll);
            this.panPositionTreeBottom.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("panPositionTreeBottom.Dock")));
            this.panPositionTreeBottom.Enabled = ((bool)(resources.GetObject("panPositionTreeBottom.Enabled")));
            this.panPositionTreeBottom.Font = ((System.Drawing.Font)(resources.GetObject("panPositionTreeBottom.Font")));
            this.panPositionTreeBottom.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("panPositionTreeBottom.ImeMode")));
            this.panPositionTreeBottom.Location = ((System.Drawing.Point)(resources.GetObject("panPositionTreeBottom.Location")));
            this.panPositionTreeBottom.Name = "panPositionTreeBottom";
            this.panPositionTreeBottom.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("panPositionTreeBottom.RightToLeft")));
            this.panPositionTreeBottom.Size = ((System.Drawing.Size)(resources.GetObject("panPositionTreeBottom.Size")));
            this.panPositionTreeBottom.TabIndex = ((int)(resources.GetObject("panPositionTreeBottom.TabIndex")));
            this.panPositionTreeBottom.Text = resources.GetString("panPositionTreeBottom.Text");
            this.toolTip1.SetToolTip(this.panPositionTreeBottom, resources.GetString("panPositionTreeBottom.ToolTip"));
            this.toolTipDynamic.SetToolTip(this.panPositionTreeBottom, resources.GetString("panPositionTreeBottom.ToolTip1"));
            this.panPositionTreeBottom.Visible = ((bool)(resources.GetObject("panPositionTreeBottom.Visible")));
            // 
            // btnPositionTreeAbort
            // 
            this.btnPositionTreeAbort.AccessibleDescription = resources.GetString("btnPositionTreeAbort.AccessibleDescription");
            this.btnPositionTreeAbort.AccessibleName = resources.GetString("btnPositionTreeAbort.AccessibleName");
            this.btnPositionTreeAbort.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnPositionTreeAbort.Anchor")));
            this.btnPositionTreeAbort.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnPositionTreeAbort.BackgroundImage")));
            this.btnPositionTreeAbort.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnPositionTreeAbort.Dock")));
            this.btnPositionTreeAbort.Enabled = ((bool)(resources.GetObject("btnPositionTreeAbort.Enabled")));
            this.btnPositionTreeAbort.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnPositionTreeAbort.FlatStyle")));
            this.btnPositionTreeAbort.Font = ((System.Drawing.Font)(resources.GetObject("btnPositionTreeAbort.Font")));
            this.btnPositionTreeAbort.Image = ((System.Drawing.Image)(resources.GetObject("btnPositionTreeAbort.Image")));
            this.btnPositionTreeAbort.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnPositionTreeAbort.ImageAlign")));
            this.btnPositionTreeAbort.ImageIndex = ((int)(resources.GetObject("btnPositionTreeAbort.ImageIndex")));
            this.btnPositionTreeAbort.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnPositionTreeAbort.ImeMode")));
            this.btnPositionTreeAbort.Location = ((System.Drawing.Point)(resources.GetObject("btnPositionTreeAbort.Location")));
            this.btnPositionTreeAbort.Name = "btnPositionTreeAbort";
            this.btnPositionTreeAbort.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnPositionTreeAbort.RightToLeft")));
            this.btnPositionTreeAbort.Size = ((System.Drawing.Size)(resources.GetObject("btnPositionTreeAbort.Size")));
            this.btnPositionTreeAbort.TabIndex = ((int)(resources.GetObject("btnPositionTreeAbort.TabIndex")));
            this.btnPositionTreeAbort.Text = resources.GetString("btnPositionTreeAbort.Text");
            this.btnPositionTreeAbort.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnPositionTreeAbort.TextAlign")));
            this.toolTip1.SetToolTip(this.btnPositionTreeAbort, resources.GetString("btnPositionTreeAbort.ToolTip"));
            this.toolTipDynamic.SetToolTip(this.btnPositionTreeAbort, resources.GetString("btnPositionTreeAbort.ToolTip1"));
            this.btnPositionTreeAbort.Visible = ((bool)(resources.GetObject("btnPositionTreeAbort.Visible")));
            this.btnPositionTreeAbort.Click += new System.EventHandler(this.btnPositionTreeAbort_Click);
            // 
            // btnUpdatePositionTree
            // 
            this.btnUpdatePositionTree.AccessibleDescription = resources.GetString("btnUpdatePositionTree.AccessibleDescription");
            this.btnUpdatePositionTree.AccessibleName = resources.GetString("btnUpdatePositionTree.AccessibleName");
            this.btnUpdatePositionTree.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnUpdatePositionTree.Anchor")));
            this.btnUpdatePositionTree.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnUpdatePositionTree.BackgroundImage")));
            this.btnUpdatePositionTree.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnUpdatePositionTree.Dock")));
            this.btnUpdatePositionTree.Enabled = ((bool)(resources.GetObject("btnUpdatePositionTree.Enabled")));
            this.btnUpdatePositionTree.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnUpdatePositionTree.FlatStyle")));
            this.btnUpdatePositionTree.Font = ((System.Drawing.Font)(resources.GetObject("btnUpdatePositionTree.Font")));
            this.btnUpdatePositionTree.Image = ((System.Drawing.Image)(resources.GetObject("btnUpdatePositionTree.Image")));
            this.btnUpdatePositionTree.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnUpdatePositionTree.ImageAlign")));
            this.btnUpdatePositionTree.ImageIndex = ((int)(resources.GetObject("btnUpdatePositionTree.ImageIndex")));
            this.btnUpdatePositionTree.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnUpdatePositionTree.ImeMode")));
            this.btnUpdatePositionTree.Location = ((System.Drawing.Point)(resources.GetObject("btnUpdatePositionTree.Location")));
            this.btnUpdatePositionTree.Name = "btnUpdatePositionTree";
            this.btnUpdatePositionTree.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnUpdatePositionTree.RightToLeft")));
            this.btnUpdatePositionTree.Size = ((System.Drawing.Size)(resources.GetObject("btnUpdatePositionTree.Size")));
            this.btnUpdatePositionTree.TabIndex = ((int)(resources.GetObject("btnUpdatePositionTree.TabIndex")));
            this.btnUpdatePositionTree.Text = resources.GetString("btnUpdatePositionTree.Text");
            this.btnUpdatePositionTree.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnUpdatePositionTree.TextAlign")));
            this.toolTip1.SetToolTip(this.btnUpdatePositionTree, resources.GetString("btnUpdatePositionTree.ToolTip"));
            this.toolTipDynamic.SetToolTip(this.btnUpdatePositionTree, resources.GetString("btnUpdatePositionTree.ToolTip1"));
            this.btnUpdatePositionTree.Visible = ((bool)(resources.GetObject("btnUpdatePositionTree.Visible")));
            this.btnUpdatePositionTree.Click += new System.EventHandler(this.btnUpdatePositionTree_Click);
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
            this.toolTipDynamic.SetToolTip(this.label7, resources.GetString("label7.ToolTip1"));
            this.label7.Visible = ((bool)(resources.GetObject("label7.Visible")));
            // 
            // txtNumberOfAddedMoves
            // 
            this.txtNumberOfAddedMoves.AccessibleDescription = resources.GetString("txtNumberOfAddedMoves.AccessibleDescription");
            this.txtNumberOfAddedMoves.AccessibleName = resources.GetString("txtNumberOfAddedMoves.AccessibleName");
            this.txtNumberOfAddedMoves.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtNumberOfAddedMoves.Anchor")));
            this.txtNumberOfAddedMoves.AutoSize = ((bool)(resources.GetObject("txtNumberOfAddedMoves.AutoSize")));
            this.txtNumberOfAddedMoves.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtNumberOfAddedMoves.BackgroundImage")));
            this.txtNumberOfAddedMoves.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtNumberOfAddedMoves.Dock")));
            this.txtNumberOfAddedMoves.Enabled = ((bool)(resources.GetObject("txtNumberOfAddedMoves.Enabled")));
            this.txtNumberOfAddedMoves.Font = ((System.Drawing.Font)(resources.GetObject("txtNumberOfAddedMoves.Font")));
            this.txtNumberOfAddedMoves.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtNumberOfAddedMoves.ImeMode")));
            this.txtNumberOfAddedMoves.Location = ((System.Drawing.Point)(resources.GetObject("txtNumberOfAddedMoves.Location")));
            this.txtNumberOfAddedMoves.MaxLength = ((int)(resources.GetObject("txtNumberOfAddedMoves.MaxLength")));
            this.txtNumberOfAddedMoves.Multiline = ((bool)(resources.GetObject("txtNumberOfAddedMoves.Multiline")));
            this.txtNumberOfAddedMoves.Name = "txtNumberOfAddedMoves";
            this.txtNumberOfAddedMoves.PasswordChar = ((char)(resources.GetObject("txtNumberOfAddedMoves.PasswordChar")));
            this.txtNumberOfAddedMoves.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtNumberOfAddedMoves.RightToLeft")));
            this.txtNumberOfAddedMoves.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txtNumberOfAddedMoves.ScrollBars")));
            this.txtNumberOfAddedMoves.Size = ((System.Drawing.Size)(resources.GetObject("txtNumberOfAddedMoves.Size")));
            this.txtNumberOfAddedMoves.TabIndex = ((int)(resources.GetObject("txtNumberOfAddedMoves.TabIndex")));
            this.txtNumberOfAddedMoves.Text = resources.GetString("txtNumberOfAddedMoves.Text");
            this.txtNumberOfAddedMoves.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtNumberOfAddedMoves.TextAlign")));
            this.toolTip1.SetToolTip(this.txtNumberOfAddedMoves, resources.GetString("txtNumberOfAddedMoves.ToolTip"));
            this.toolTipDynamic.SetToolTip(this.txtNumberOfAddedMoves, resources.GetString("txtNumberOfAddedMoves.ToolTip1"));
            this.txtNumberOfAddedMoves.Visible = ((bool)(resources.GetObject("txtNumberOfAddedMoves.Visible")));
            this.txtNumberOfAddedMoves.WordWrap = ((bool)(resources.GetObject("txtNumberOfAddedMoves.WordWrap")));
            // 
            // btnPositionTreeCollapseAll
            // 
            this.btnPositionTreeCollapseAll.AccessibleDescription = resources.GetString("btnPositionTreeCollapseAll.AccessibleDescription");
            this.btnPositionTreeCollapseAll.AccessibleName = resources.GetString("btnPositionTreeCollapseAll.AccessibleName");
            this.btnPositionTreeCollapseAll.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnPositionTreeCollapseAll.Anchor")));
            this.btnPositionTreeCollapseAll.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnPositionTreeCollapseAll.BackgroundImage")));
            this.btnPositionTreeCollapseAll.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnPositionTreeCollapseAll.Dock")));
            this.btnPositionTreeCollapseAll.Enabled = ((bool)(resources.GetObject("btnPositionTreeCollapseAll.Enabled")));
            this.btnPositionTreeCollapseAll.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnPositionTreeCollapseAll.FlatStyle")));
            this.btnPositionTreeCollapseAll.Font = ((System.Drawing.Font)(resources.GetObject("btnPositionTreeCollapseAll.Font")));
            this.btnPositionTreeCollapseAll.Image = ((System.Drawing.Image)(resources.GetObject("btnPositionTreeCollapseAll.Image")));
            this.btnPositionTreeCollapseAll.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnPositionTreeCollapseAll.ImageAlign")));
            this.btnPositionTreeCollapseAll.ImageIndex = ((int)(resources.GetObject("btnPositionTreeCollapseAll.ImageIndex")));
            this.btnPositionTreeCollapseAll.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnPositionTreeCollapseAll.ImeMode")));
            this.btnPositionTreeCollapseAll.Location = ((System.Drawing.Point)(resources.GetObject("btnPositionTreeCollapseAll.Location")));
            this.btnPositionTreeCollapseAll.Name = "btnPositionTreeCollapseAll";
        }
    }
}
