using System;
using System.ComponentModel;
using System.Windows.Forms;
using ChessPositionTrainer;

namespace ChessPositionTrainer
{
    public partial class Options
    {
        private void InitializeComponent()
        {
            components = new Container();
            var resources = new ComponentResourceManager(typeof(Options));
            toolTip1 = new ToolTip(components);
            label4 = new Label();
            label2 = new Label();
            txtWatchFile = new TextBox();
            txtArchiveFile = new TextBox();
            txtPlayerName = new TextBox();
            label1 = new Label();
            label3 = new Label();
            label9 = new Label();
            label8 = new Label();
            label18 = new Label();
            txtXboardEnginePath = new TextBox();
            label6 = new Label();
            txtFont = new TextBox();
            label5 = new Label();
            leftSandDock = new TD.SandDock.DockContainer();
            sandDockManager1 = new TD.SandDock.SandDockManager();
            rightSandDock = new TD.SandDock.DockContainer();
            bottomSandDock = new TD.SandDock.DockContainer();
            topSandDock = new TD.SandDock.DockContainer();
            panel1 = new Panel();
            documentContainer1 = new TD.SandDock.DocumentContainer();
            dockControl3 = new TD.SandDock.DockControl();
            label20 = new Label();
            btnHighlightCorrectPieceColor = new Button();
            lblHighlightCorrectPieceColor = new Label();
            chkHighlightLastMove = new CheckBox();
            label7 = new Label();
            numHighlightingBorderWith = new NumericUpDown();
            grpArrowColors = new GroupBox();
            label21 = new Label();
            numArrowWidthBad = new NumericUpDown();
            numArrowWidthDubios = new NumericUpDown();
            numArrowWidthInteresting = new NumericUpDown();
            numArrowWidthGood = new NumericUpDown();
            numArrowWidthNotFirstRanked = new NumericUpDown();
            numArrowWidthStandard = new NumericUpDown();
            btnArrowColorBad = new Button();
            lblArrowColorBad = new Label();
            btnArrowColorDubios = new Button();
            lblArrowColorDubios = new Label();
            btnArrowColorInteresting = new Button();
            lblArrowColorInteresting = new Label();
            btnArrowColorGood = new Button();
            lblArrowColorGood = new Label();
            btnArrowColorStandard = new Button();
            lblArrowColorStandard = new Label();
            btnArrowColorNotFirstRanked = new Button();
            lblArrowColorNotFirstRanked = new Label();
            label16 = new Label();
            label15 = new Label();
            label14 = new Label();
            label13 = new Label();
            label12 = new Label();
            label11 = new Label();
            chkArrowColorBasedOnAssessment = new CheckBox();
            groupBox1 = new GroupBox();
            optHighlighAllBestMoves = new RadioButton();
            optNoHighlightingOfCandidateMoves = new RadioButton();
            optHighlightOnlyFirstRankedCandidateMove = new RadioButton();
            optHighlightAllCandidateMoves = new RadioButton();
            label10 = new Label();
            btnHighlightLastMoveColor = new Button();
            lblHighlightLastMoveColor = new Label();
            dockControl2 = new TD.SandDock.DockControl();
            chkLayoutNoColorForSubRepertoireTabs = new CheckBox();
            groupBox4 = new GroupBox();
            lblChessboardBorderColor = new Label();
            chkHideRankFileNames = new CheckBox();
            label19 = new Label();
            btnChangeChessboardBorderColor = new Button();
            btnChangeChessboardBlackSquareColor = new Button();
            lblChessboardBlackSquareColor = new Label();
            lblChessboardWhiteSquareColor = new Label();
            btnChangeChessboardWhiteSquareColor = new Button();
            optChessboardChessMasterPieces = new RadioButton();
            optChessboardClassicPieces = new RadioButton();
            btnResetChessboardUI = new Button();
            btnResetColor = new Button();
            btnBrowseColour = new Button();
            btnBrowseFonts = new Button();
            groupBox2 = new GroupBox();
            optOffice2003Renderer = new RadioButton();
            optEverettRenderer = new RadioButton();
            optWhidbey = new RadioButton();
            dockControl1 = new TD.SandDock.DockControl();
            label17 = new Label();
            groupBox3 = new GroupBox();
            btnBrowserWatchFile = new Button();
            brnBrowseArchiveFile = new Button();
            dockControl4 = new TD.SandDock.DockControl();
            chkNoCheckForBetaVersion = new CheckBox();
            groupBox7 = new GroupBox();
            optUpdateShowReminder = new RadioButton();
            optUpdateAutoCheck = new RadioButton();
            optUpdateNoCheck = new RadioButton();
            grpUpdateCheckInterval = new GroupBox();
            optUpdateEveryDay = new RadioButton();
            optUpdateEveryMonth = new RadioButton();
            optUpdateEveryWeek = new RadioButton();
            optUpdateEveryProgramStart = new RadioButton();
            dockControl5 = new TD.SandDock.DockControl();
            chkNoTrainingSounds = new CheckBox();
            chkNoBoardSounds = new CheckBox();
            dockControl6 = new TD.SandDock.DockControl();
            groupBox6 = new GroupBox();
            chkRunXboardEngineAnalysisRawOutput = new CheckBox();
            chkRunXboardEngineAnalysisSorting = new CheckBox();
            chkRunXboardEngineAnalysis = new CheckBox();
            btnXboardEnginePath = new Button();
            panel2 = new Panel();
            btnOK = new Button();
            btnAbort = new Button();
            openFileDialog1 = new OpenFileDialog();
            saveFileDialog1 = new SaveFileDialog();
            fontDialog1 = new FontDialog();
            colorDialog1 = new ColorDialog();
            panel1.SuspendLayout();
            documentContainer1.SuspendLayout();
            dockControl3.SuspendLayout();
            ((ISupportInitialize)numHighlightingBorderWith).BeginInit();
            grpArrowColors.SuspendLayout();
            ((ISupportInitialize)numArrowWidthBad).BeginInit();
            ((ISupportInitialize)numArrowWidthDubios).BeginInit();
            ((ISupportInitialize)numArrowWidthInteresting).BeginInit();
            ((ISupportInitialize)numArrowWidthGood).BeginInit();
            ((ISupportInitialize)numArrowWidthNotFirstRanked).BeginInit();
            ((ISupportInitialize)numArrowWidthStandard).BeginInit();
            groupBox1.SuspendLayout();
            dockControl2.SuspendLayout();
            groupBox4.SuspendLayout();
            groupBox2.SuspendLayout();
            dockControl1.SuspendLayout();
            groupBox3.SuspendLayout();
            dockControl4.SuspendLayout();
            groupBox7.SuspendLayout();
            grpUpdateCheckInterval.SuspendLayout();
            dockControl5.SuspendLayout();
            dockControl6.SuspendLayout();
            groupBox6.SuspendLayout();
            panel2.SuspendLayout();
            SuspendLayout();
            // 
            // label4
            // 
            resources.ApplyResources(label4, "label4");
            label4.Name = "label4";
            toolTip1.SetToolTip(label4, resources.GetString("label4.ToolTip"));
            // 
            // label2
            // 
            resources.ApplyResources(label2, "label2");
            label2.Name = "label2";
            toolTip1.SetToolTip(label2, resources.GetString("label2.ToolTip"));
            // 
            // txtWatchFile
            // 
            resources.ApplyResources(txtWatchFile, "txtWatchFile");
            txtWatchFile.Name = "txtWatchFile";
            txtWatchFile.ReadOnly = true;
            toolTip1.SetToolTip(txtWatchFile, resources.GetString("txtWatchFile.ToolTip"));
            // 
            // txtArchiveFile
            // 
            resources.ApplyResources(txtArchiveFile, "txtArchiveFile");
            txtArchiveFile.Name = "txtArchiveFile";
            txtArchiveFile.ReadOnly = true;
            toolTip1.SetToolTip(txtArchiveFile, resources.GetString("txtArchiveFile.ToolTip"));
            // 
            // txtPlayerName
            // 
            resources.ApplyResources(txtPlayerName, "txtPlayerName");
            txtPlayerName.Name = "txtPlayerName";
            toolTip1.SetToolTip(txtPlayerName, resources.GetString("txtPlayerName.ToolTip"));
            // 
            // label1
            // 
            resources.ApplyResources(label1, "label1");
            label1.Name = "label1";
            toolTip1.SetToolTip(label1, resources.GetString("label1.ToolTip"));
            // 
            // label3
            // 
            resources.ApplyResources(label3, "label3");
            label3.Name = "label3";
            toolTip1.SetToolTip(label3, resources.GetString("label3.ToolTip"));
            // 
            // label9
            // 
            resources.ApplyResources(label9, "label9");
            label9.Name = "label9";
            toolTip1.SetToolTip(label9, resources.GetString("label9.ToolTip"));
            // 
            // label8
            // 
            resources.ApplyResources(label8, "label8");
            label8.Name = "label8";
            toolTip1.SetToolTip(label8, resources.GetString("label8.ToolTip"));
            // 
            // label18
            // 
            resources.ApplyResources(label18, "label18");
            label18.Name = "label18";
            toolTip1.SetToolTip(label18, resources.GetString("label18.ToolTip"));
            // 
            // txtXboardEnginePath
            // 
            resources.ApplyResources(txtXboardEnginePath, "txtXboardEnginePath");
            txtXboardEnginePath.Name = "txtXboardEnginePath";
            txtXboardEnginePath.ReadOnly = true;
            toolTip1.SetToolTip(txtXboardEnginePath, resources.GetString("txtXboardEnginePath.ToolTip"));
            // 
            // label6
            // 
            resources.ApplyResources(label6, "label6");
            label6.Name = "label6";
            toolTip1.SetToolTip(label6, resources.GetString("label6.ToolTip"));
            // 
            // txtFont
            // 
            resources.ApplyResources(txtFont, "txtFont");
            txtFont.Name = "txtFont";
            txtFont.ReadOnly = true;
            toolTip1.SetToolTip(txtFont, resources.GetString("txtFont.ToolTip"));
            // 
            // label5
            // 
            resources.ApplyResources(label5, "label5");
            label5.Name = "label5";
            toolTip1.SetToolTip(label5, resources.GetString("label5.ToolTip"));
            // 
            // leftSandDock
            // 
            resources.ApplyResources(leftSandDock, "leftSandDock");
            leftSandDock.Guid = new Guid("787a4f6e-bd55-44b6-b55e-a3567a64d169");
            leftSandDock.LayoutSystem = new TD.SandDock.SplitLayoutSystem(250, 400);
            leftSandDock.Manager = sandDockManager1;
            leftSandDock.Name = "leftSandDock";
            toolTip1.SetToolTip(leftSandDock, resources.GetString("leftSandDock.ToolTip"));
            // 
            // sandDockManager1
            // 
            sandDockManager1.OwnerForm = this;
            // 
            // rightSandDock
            // 
            resources.ApplyResources(rightSandDock, "rightSandDock");
            rightSandDock.Guid = new Guid("ee3fdbe8-8c9d-4141-ad6f-5d689166932d");
            rightSandDock.LayoutSystem = new TD.SandDock.SplitLayoutSystem(250, 400);
            rightSandDock.Manager = sandDockManager1;
            rightSandDock.Name = "rightSandDock";
            toolTip1.SetToolTip(rightSandDock, resources.GetString("rightSandDock.ToolTip"));
            // 
            // bottomSandDock
            // 
            resources.ApplyResources(bottomSandDock, "bottomSandDock");
            bottomSandDock.Guid = new Guid("62706162-cf10-44c4-a8b1-df7beff1aab6");
            bottomSandDock.LayoutSystem = new TD.SandDock.SplitLayoutSystem(250, 400);
            bottomSandDock.Manager = sandDockManager1;
            bottomSandDock.Name = "bottomSandDock";
            toolTip1.SetToolTip(bottomSandDock, resources.GetString("bottomSandDock.ToolTip"));
            // 
            // topSandDock
            // 
            resources.ApplyResources(topSandDock, "topSandDock");
            topSandDock.Guid = new Guid("40270a03-0be3-47c5-a005-b9f3ba4f8168");
            topSandDock.LayoutSystem = new TD.SandDock.SplitLayoutSystem(250, 400);
            topSandDock.Manager = sandDockManager1;
            topSandDock.Name = "topSandDock";
            toolTip1.SetToolTip(topSandDock, resources.GetString("topSandDock.ToolTip"));
            // 
            // panel1
            // 
            resources.ApplyResources(panel1, "panel1");
            panel1.Controls.Add(documentContainer1);
            panel1.Name = "panel1";
            toolTip1.SetToolTip(panel1, resources.GetString("panel1.ToolTip"));
            // 
            // documentContainer1
            // 
            resources.ApplyResources(documentContainer1, "documentContainer1");
            documentContainer1.Controls.Add(dockControl3);
            documentContainer1.Controls.Add(dockControl2);
            documentContainer1.Controls.Add(dockControl1);
            documentContainer1.Controls.Add(dockControl4);
            documentContainer1.Controls.Add(dockControl5);
            documentContainer1.Controls.Add(dockControl6);
            documentContainer1.Cursor = Cursors.Default;
            documentContainer1.Guid = new Guid("acddf587-32e1-4816-95f6-25fc3bb791c9");
            documentContainer1.LayoutSystem = new TD.SandDock.SplitLayoutSystem(250, 400, Orientation.Horizontal, new TD.SandDock.LayoutSystemBase[] {
            ((TD.SandDock.LayoutSystemBase)(new TD.SandDock.DocumentLayoutSystem(534, 572, new TD.SandDock.DockControl[] {
                        dockControl1,
                        dockControl2,
                        dockControl3,
                        dockControl4,
                        dockControl5,
                        dockControl6}, dockControl2)))});
            documentContainer1.Manager = null;
            documentContainer1.Name = "documentContainer1";
            toolTip1.SetToolTip(documentContainer1, resources.GetString("documentContainer1.ToolTip"));
            // 
            // dockControl3
            // 
            resources.ApplyResources(dockControl3, "dockControl3");
            dockControl3.Controls.Add(label20);
            dockControl3.Controls.Add(btnHighlightCorrectPieceColor);
            dockControl3.Controls.Add(lblHighlightCorrectPieceColor);
            dockControl3.Controls.Add(chkHighlightLastMove);
            dockControl3.Controls.Add(label7);
            dockControl3.Controls.Add(numHighlightingBorderWith);
            dockControl3.Controls.Add(grpArrowColors);
            dockControl3.Controls.Add(groupBox1);
            dockControl3.Controls.Add(label10);
            dockControl3.Controls.Add(btnHighlightLastMoveColor);
            dockControl3.Controls.Add(lblHighlightLastMoveColor);
            dockControl3.Guid = new Guid("d7b04b97-22a5-4273-acf8-a4ffeb32d564");
            InitializeComponentPart2();
            InitializeComponentPart3();
            InitializeComponentPart4();
            InitializeComponentPart5();
            InitializeComponentPart6();
        }
    }
}
