using Cafechess;

namespace ChessPositionTrainer.Training.WindowsForms
{
    partial class Options
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Options));
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnAbort = new System.Windows.Forms.Button();
            this.documentContainer1 = new TD.SandDock.DocumentContainer();
            this.dockControl6 = new TD.SandDock.DockControl();
            this.label18 = new System.Windows.Forms.Label();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.coChessBoard = new Cafechess.Control.Chessboard.ChessBoardII();
            this.cboSubRepertoire = new System.Windows.Forms.ComboBox();
            this.chkCheckAllSubRepertoires = new System.Windows.Forms.CheckBox();
            this.tabVariationMode = new TD.SandDock.DockControl();
            this.label16 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.optVariationOnlyShowMoves = new System.Windows.Forms.RadioButton();
            this.optVariationShowsMovesFirstAndPlayAfterwards = new System.Windows.Forms.RadioButton();
            this.optVariationPlayMovesMyself = new System.Windows.Forms.RadioButton();
            this.chkWaitForSpaceAfterLastMoveOfLine = new System.Windows.Forms.CheckBox();
            this.chkShowMoveList = new System.Windows.Forms.CheckBox();
            this.chkShowPositionCommentAfterLastMoveOfLine = new System.Windows.Forms.CheckBox();
            this.numLookAheadMoves = new System.Windows.Forms.NumericUpDown();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.optPlayWholeLine = new System.Windows.Forms.RadioButton();
            this.optPlayTillMoveX = new System.Windows.Forms.RadioButton();
            this.numPlayTillMove = new System.Windows.Forms.NumericUpDown();
            this.numNumberOfCorrectRuns = new System.Windows.Forms.NumericUpDown();
            this.label11 = new System.Windows.Forms.Label();
            this.chkHighlightLastMove = new System.Windows.Forms.CheckBox();
            this.dockControl1 = new TD.SandDock.DockControl();
            this.label19 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.optOnlyPositionsOfMissedCandidateMoves = new System.Windows.Forms.RadioButton();
            this.optOnlyCurrentLine = new System.Windows.Forms.RadioButton();
            this.optAlwaysFromCurrentPosition = new System.Windows.Forms.RadioButton();
            this.optAlwaysFromStart = new System.Windows.Forms.RadioButton();
            this.optOnlyPositionsWithNames = new System.Windows.Forms.RadioButton();
            this.optRandomPosition = new System.Windows.Forms.RadioButton();
            this.dockControl5 = new TD.SandDock.DockControl();
            this.label10 = new System.Windows.Forms.Label();
            this.chkShowMovesPerSecondIndicator = new System.Windows.Forms.CheckBox();
            this.chkShowPositionCommentAlways = new System.Windows.Forms.CheckBox();
            this.label7 = new System.Windows.Forms.Label();
            this.chkActivateTimer = new System.Windows.Forms.CheckBox();
            this.numMaxSecondsPerMove = new System.Windows.Forms.NumericUpDown();
            this.topSandDock = new TD.SandDock.DockContainer();
            this.sandDockManager1 = new TD.SandDock.SandDockManager();
            this.rightSandDock = new TD.SandDock.DockContainer();
            this.leftSandDock = new TD.SandDock.DockContainer();
            this.bottomSandDock = new TD.SandDock.DockContainer();
            this.dockControl2 = new TD.SandDock.DockControl();
            this.label17 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.optQueryWholeVariation = new System.Windows.Forms.RadioButton();
            this.optQueryRandom = new System.Windows.Forms.RadioButton();
            this.optQueryPlayAllSubVariations = new System.Windows.Forms.RadioButton();
            this.dockControl4 = new TD.SandDock.DockControl();
            this.label9 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.numWrongMovePenalty = new System.Windows.Forms.NumericUpDown();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.numNumberOfMaxWrongMovesForShowPositionComment = new System.Windows.Forms.NumericUpDown();
            this.numNumberOfMaxWrongMovesForShowCorrectMove = new System.Windows.Forms.NumericUpDown();
            this.numNumberOfMaxWrongMovesForHighlightPiece = new System.Windows.Forms.NumericUpDown();
            this.numNumberOfMaxWrongMovesForVariation = new System.Windows.Forms.NumericUpDown();
            this.label8 = new System.Windows.Forms.Label();
            this.chkHighlightCorrectPiece = new System.Windows.Forms.CheckBox();
            this.chkWrongMoveShowPositionComment = new System.Windows.Forms.CheckBox();
            this.chkWrongMoveStartFromBeginningAgain = new System.Windows.Forms.CheckBox();
            this.numNumberOfMaxWrongMovesForPosition = new System.Windows.Forms.NumericUpDown();
            this.chkWaitForSpaceAfterWrongMove = new System.Windows.Forms.CheckBox();
            this.numWaitTime = new System.Windows.Forms.NumericUpDown();
            this.chkShowCorrectMove = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.dockControl3 = new TD.SandDock.DockControl();
            this.label21 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.grpPreCalculating = new System.Windows.Forms.GroupBox();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.optPreCaculateOppositeColorAllMoves = new System.Windows.Forms.RadioButton();
            this.optPreCaculateOppositeColorAllNonNegativeMoves = new System.Windows.Forms.RadioButton();
            this.optPreCaculateOppositeColorAllBestMoves = new System.Windows.Forms.RadioButton();
            this.optPreCaculateOppositeColorOnlyTopRankedMove = new System.Windows.Forms.RadioButton();
            this.grpPreCalculatingUserColor = new System.Windows.Forms.GroupBox();
            this.optPreCaculateUserColorAllNonNegativeMoves = new System.Windows.Forms.RadioButton();
            this.optPreCaculateUserColorAllBestMoves = new System.Windows.Forms.RadioButton();
            this.optPreCaculateUserColorOnlyTopRankedMove = new System.Windows.Forms.RadioButton();
            this.grpCorrectMove = new System.Windows.Forms.GroupBox();
            this.optCorrectMoveAllNonNegativeMoves = new System.Windows.Forms.RadioButton();
            this.optCorrectMoveAllBestMoves = new System.Windows.Forms.RadioButton();
            this.optCorrectMoveTopRankedOnly = new System.Windows.Forms.RadioButton();
            this.grpContinue = new System.Windows.Forms.GroupBox();
            this.optContinueOnlyPreCalculatedMove = new System.Windows.Forms.RadioButton();
            this.optContinueAllCorrectMoves = new System.Windows.Forms.RadioButton();
            this.dockControl7 = new TD.SandDock.DockControl();
            this.label24 = new System.Windows.Forms.Label();
            this.chkHideDragging = new System.Windows.Forms.CheckBox();
            this.label23 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.cboHidePieces = new System.Windows.Forms.ComboBox();
            this.cboHideArea = new System.Windows.Forms.ComboBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.imagePiecesClassic = new System.Windows.Forms.ImageList(this.components);
            this.imagePiecesChessmaster = new System.Windows.Forms.ImageList(this.components);
            this.imageBoard = new System.Windows.Forms.ImageList(this.components);
            this.panel2.SuspendLayout();
            this.documentContainer1.SuspendLayout();
            this.dockControl6.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.tabVariationMode.SuspendLayout();
            this.groupBox7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numLookAheadMoves)).BeginInit();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numPlayTillMove)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numNumberOfCorrectRuns)).BeginInit();
            this.dockControl1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.dockControl5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numMaxSecondsPerMove)).BeginInit();
            this.dockControl2.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.dockControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numWrongMovePenalty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numNumberOfMaxWrongMovesForShowPositionComment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numNumberOfMaxWrongMovesForShowCorrectMove)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numNumberOfMaxWrongMovesForHighlightPiece)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numNumberOfMaxWrongMovesForVariation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numNumberOfMaxWrongMovesForPosition)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numWaitTime)).BeginInit();
            this.dockControl3.SuspendLayout();
            this.grpPreCalculating.SuspendLayout();
            this.groupBox10.SuspendLayout();
            this.grpPreCalculatingUserColor.SuspendLayout();
            this.grpCorrectMove.SuspendLayout();
            this.grpContinue.SuspendLayout();
            this.dockControl7.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel2
            // 
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Controls.Add(this.btnOK);
            this.panel2.Controls.Add(this.btnAbort);
            this.panel2.Name = "panel2";
            this.toolTip1.SetToolTip(this.panel2, resources.GetString("panel2.ToolTip"));
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.btnOK.Name = "btnOK";
            this.toolTip1.SetToolTip(this.btnOK, resources.GetString("btnOK.ToolTip"));
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnAbort
            // 
            resources.ApplyResources(this.btnAbort, "btnAbort");
            this.btnAbort.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.btnAbort.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAbort.Name = "btnAbort";
            this.toolTip1.SetToolTip(this.btnAbort, resources.GetString("btnAbort.ToolTip"));
            this.btnAbort.Click += new System.EventHandler(this.btnAbort_Click);
            // 
            // documentContainer1
            // 
            resources.ApplyResources(this.documentContainer1, "documentContainer1");
            this.documentContainer1.Controls.Add(this.dockControl6);
            this.documentContainer1.Controls.Add(this.tabVariationMode);
            this.documentContainer1.Controls.Add(this.dockControl1);
            this.documentContainer1.Controls.Add(this.dockControl5);
            this.documentContainer1.Controls.Add(this.dockControl2);
            this.documentContainer1.Controls.Add(this.dockControl4);
            this.documentContainer1.Controls.Add(this.dockControl3);
            this.documentContainer1.Controls.Add(this.dockControl7);
            this.documentContainer1.Cursor = System.Windows.Forms.Cursors.Default;
            this.documentContainer1.Guid = new System.Guid("f9a3db13-c785-48b2-80ea-f0e244594778");
            this.documentContainer1.LayoutSystem = new TD.SandDock.SplitLayoutSystem(250, 400, System.Windows.Forms.Orientation.Horizontal, new TD.SandDock.LayoutSystemBase[] {
            new TD.SandDock.DocumentLayoutSystem(750, 476, new TD.SandDock.DockControl[] {
                        this.dockControl6,
                        this.dockControl1,
                        this.dockControl2,
                        this.tabVariationMode,
                        this.dockControl4,
                        this.dockControl3,
                        this.dockControl7,
                        this.dockControl5}, this.dockControl6)});
            this.documentContainer1.Manager = null;
            this.documentContainer1.Name = "documentContainer1";
            this.toolTip1.SetToolTip(this.documentContainer1, resources.GetString("documentContainer1.ToolTip"));
            // 
            // dockControl6
            // 
            resources.ApplyResources(this.dockControl6, "dockControl6");
            this.dockControl6.Controls.Add(this.label18);
            this.dockControl6.Controls.Add(this.groupBox6);
            this.dockControl6.Guid = new System.Guid("68b6b27f-d5bf-4388-afad-0c7f2e5f95dc");
            this.dockControl6.Name = "dockControl6";
            this.dockControl6.TabText = resources.GetString("dockControl6.TabText");
            this.toolTip1.SetToolTip(this.dockControl6, resources.GetString("dockControl6.ToolTip"));
            this.dockControl6.ToolTipText = resources.GetString("dockControl6.ToolTipText");
            // 
            // label18
            // 
            resources.ApplyResources(this.label18, "label18");
            this.label18.BackColor = System.Drawing.SystemColors.Info;
            this.label18.ForeColor = System.Drawing.SystemColors.Highlight;
            this.label18.Name = "label18";
            this.toolTip1.SetToolTip(this.label18, resources.GetString("label18.ToolTip"));
            // 
            // groupBox6
            // 
            resources.ApplyResources(this.groupBox6, "groupBox6");
            this.groupBox6.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.groupBox6.Controls.Add(this.coChessBoard);
            this.groupBox6.Controls.Add(this.cboSubRepertoire);
            this.groupBox6.Controls.Add(this.chkCheckAllSubRepertoires);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.TabStop = false;
            this.toolTip1.SetToolTip(this.groupBox6, resources.GetString("groupBox6.ToolTip"));
            // 
            // coChessBoard
            // 
            this.coChessBoard.AllowDrop = true;
            resources.ApplyResources(this.coChessBoard, "coChessBoard");
            this.coChessBoard.BackColor = System.Drawing.SystemColors.Control;
            this.coChessBoard.EnableAltKeys = true;
            this.coChessBoard.Name = "coChessBoard";
            this.toolTip1.SetToolTip(this.coChessBoard, resources.GetString("coChessBoard.ToolTip"));
            // 
            // cboSubRepertoire
            // 
            this.cboSubRepertoire.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboSubRepertoire, "cboSubRepertoire");
            this.cboSubRepertoire.Name = "cboSubRepertoire";
            this.toolTip1.SetToolTip(this.cboSubRepertoire, resources.GetString("cboSubRepertoire.ToolTip"));
            this.cboSubRepertoire.SelectedIndexChanged += new System.EventHandler(this.cboSubRepertoire_SelectedIndexChanged);
            // 
            // chkCheckAllSubRepertoires
            // 
            resources.ApplyResources(this.chkCheckAllSubRepertoires, "chkCheckAllSubRepertoires");
            this.chkCheckAllSubRepertoires.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.chkCheckAllSubRepertoires.Name = "chkCheckAllSubRepertoires";
            this.toolTip1.SetToolTip(this.chkCheckAllSubRepertoires, resources.GetString("chkCheckAllSubRepertoires.ToolTip"));
            // 
            // tabVariationMode
            // 
            resources.ApplyResources(this.tabVariationMode, "tabVariationMode");
            this.tabVariationMode.Closable = false;
            this.tabVariationMode.Controls.Add(this.label16);
            this.tabVariationMode.Controls.Add(this.label4);
            this.tabVariationMode.Controls.Add(this.label3);
            this.tabVariationMode.Controls.Add(this.groupBox7);
            this.tabVariationMode.Controls.Add(this.chkWaitForSpaceAfterLastMoveOfLine);
            this.tabVariationMode.Controls.Add(this.chkShowMoveList);
            this.tabVariationMode.Controls.Add(this.chkShowPositionCommentAfterLastMoveOfLine);
            this.tabVariationMode.Controls.Add(this.numLookAheadMoves);
            this.tabVariationMode.Controls.Add(this.groupBox4);
            this.tabVariationMode.Controls.Add(this.numNumberOfCorrectRuns);
            this.tabVariationMode.Controls.Add(this.label11);
            this.tabVariationMode.Controls.Add(this.chkHighlightLastMove);
            this.tabVariationMode.Guid = new System.Guid("9764799f-6a5d-42af-b979-6cce3bac228a");
            this.tabVariationMode.Name = "tabVariationMode";
            this.tabVariationMode.TabText = resources.GetString("tabVariationMode.TabText");
            this.toolTip1.SetToolTip(this.tabVariationMode, resources.GetString("tabVariationMode.ToolTip"));
            this.tabVariationMode.ToolTipText = resources.GetString("tabVariationMode.ToolTipText");
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.BackColor = System.Drawing.SystemColors.Info;
            this.label16.ForeColor = System.Drawing.SystemColors.Highlight;
            this.label16.Name = "label16";
            this.toolTip1.SetToolTip(this.label16, resources.GetString("label16.ToolTip"));
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.label4.Name = "label4";
            this.toolTip1.SetToolTip(this.label4, resources.GetString("label4.ToolTip"));
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            this.toolTip1.SetToolTip(this.label3, resources.GetString("label3.ToolTip"));
            // 
            // groupBox7
            // 
            resources.ApplyResources(this.groupBox7, "groupBox7");
            this.groupBox7.Controls.Add(this.optVariationOnlyShowMoves);
            this.groupBox7.Controls.Add(this.optVariationShowsMovesFirstAndPlayAfterwards);
            this.groupBox7.Controls.Add(this.optVariationPlayMovesMyself);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.TabStop = false;
            this.toolTip1.SetToolTip(this.groupBox7, resources.GetString("groupBox7.ToolTip"));
            // 
            // optVariationOnlyShowMoves
            // 
            resources.ApplyResources(this.optVariationOnlyShowMoves, "optVariationOnlyShowMoves");
            this.optVariationOnlyShowMoves.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.optVariationOnlyShowMoves.Name = "optVariationOnlyShowMoves";
            this.toolTip1.SetToolTip(this.optVariationOnlyShowMoves, resources.GetString("optVariationOnlyShowMoves.ToolTip"));
            // 
            // optVariationShowsMovesFirstAndPlayAfterwards
            // 
            resources.ApplyResources(this.optVariationShowsMovesFirstAndPlayAfterwards, "optVariationShowsMovesFirstAndPlayAfterwards");
            this.optVariationShowsMovesFirstAndPlayAfterwards.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.optVariationShowsMovesFirstAndPlayAfterwards.Name = "optVariationShowsMovesFirstAndPlayAfterwards";
            this.toolTip1.SetToolTip(this.optVariationShowsMovesFirstAndPlayAfterwards, resources.GetString("optVariationShowsMovesFirstAndPlayAfterwards.ToolTip"));
            // 
            // optVariationPlayMovesMyself
            // 
            resources.ApplyResources(this.optVariationPlayMovesMyself, "optVariationPlayMovesMyself");
            this.optVariationPlayMovesMyself.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.optVariationPlayMovesMyself.Name = "optVariationPlayMovesMyself";
            this.toolTip1.SetToolTip(this.optVariationPlayMovesMyself, resources.GetString("optVariationPlayMovesMyself.ToolTip"));
            // 
            // chkWaitForSpaceAfterLastMoveOfLine
            // 
            resources.ApplyResources(this.chkWaitForSpaceAfterLastMoveOfLine, "chkWaitForSpaceAfterLastMoveOfLine");
            this.chkWaitForSpaceAfterLastMoveOfLine.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.chkWaitForSpaceAfterLastMoveOfLine.Name = "chkWaitForSpaceAfterLastMoveOfLine";
            this.toolTip1.SetToolTip(this.chkWaitForSpaceAfterLastMoveOfLine, resources.GetString("chkWaitForSpaceAfterLastMoveOfLine.ToolTip"));
            // 
            // chkShowMoveList
            // 
            resources.ApplyResources(this.chkShowMoveList, "chkShowMoveList");
            this.chkShowMoveList.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.chkShowMoveList.Name = "chkShowMoveList";
            this.toolTip1.SetToolTip(this.chkShowMoveList, resources.GetString("chkShowMoveList.ToolTip"));
            // 
            // chkShowPositionCommentAfterLastMoveOfLine
            // 
            resources.ApplyResources(this.chkShowPositionCommentAfterLastMoveOfLine, "chkShowPositionCommentAfterLastMoveOfLine");
            this.chkShowPositionCommentAfterLastMoveOfLine.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.chkShowPositionCommentAfterLastMoveOfLine.Name = "chkShowPositionCommentAfterLastMoveOfLine";
            this.toolTip1.SetToolTip(this.chkShowPositionCommentAfterLastMoveOfLine, resources.GetString("chkShowPositionCommentAfterLastMoveOfLine.ToolTip"));
            // 
            // numLookAheadMoves
            // 
            this.numLookAheadMoves.DecimalPlaces = 2;
            this.numLookAheadMoves.Increment = new decimal(new int[] {
            25,
            0,
            0,
            131072});
            resources.ApplyResources(this.numLookAheadMoves, "numLookAheadMoves");
            this.numLookAheadMoves.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            65536});
            this.numLookAheadMoves.Name = "numLookAheadMoves";
            this.toolTip1.SetToolTip(this.numLookAheadMoves, resources.GetString("numLookAheadMoves.ToolTip"));
            this.numLookAheadMoves.Value = new decimal(new int[] {
            250,
            0,
            0,
            131072});
            // 
            // groupBox4
            // 
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.Controls.Add(this.optPlayWholeLine);
            this.groupBox4.Controls.Add(this.optPlayTillMoveX);
            this.groupBox4.Controls.Add(this.numPlayTillMove);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            this.toolTip1.SetToolTip(this.groupBox4, resources.GetString("groupBox4.ToolTip"));
            // 
            // optPlayWholeLine
            // 
            resources.ApplyResources(this.optPlayWholeLine, "optPlayWholeLine");
            this.optPlayWholeLine.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.optPlayWholeLine.Name = "optPlayWholeLine";
            this.toolTip1.SetToolTip(this.optPlayWholeLine, resources.GetString("optPlayWholeLine.ToolTip"));
            this.optPlayWholeLine.CheckedChanged += new System.EventHandler(this.optPlayWholeLine_CheckedChanged);
            // 
            // optPlayTillMoveX
            // 
            resources.ApplyResources(this.optPlayTillMoveX, "optPlayTillMoveX");
            this.optPlayTillMoveX.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.optPlayTillMoveX.Name = "optPlayTillMoveX";
            this.optPlayTillMoveX.CheckedChanged += new System.EventHandler(this.optPlayTillMoveX_CheckedChanged);
            this.toolTip1.SetToolTip(this.optPlayTillMoveX, resources.GetString("optPlayTillMoveX.ToolTip"));
            // 
            // numPlayTillMove
            // 
            resources.ApplyResources(this.numPlayTillMove, "numPlayTillMove");
            this.numPlayTillMove.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numPlayTillMove.Name = "numPlayTillMove";
            this.toolTip1.SetToolTip(this.numPlayTillMove, resources.GetString("numPlayTillMove.ToolTip"));
            // 
            // numNumberOfCorrectRuns
            // 
            resources.ApplyResources(this.numNumberOfCorrectRuns, "numNumberOfCorrectRuns");
            this.numNumberOfCorrectRuns.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.numNumberOfCorrectRuns.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numNumberOfCorrectRuns.Name = "numNumberOfCorrectRuns";
            this.toolTip1.SetToolTip(this.numNumberOfCorrectRuns, resources.GetString("numNumberOfCorrectRuns.ToolTip"));
            this.numNumberOfCorrectRuns.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            this.toolTip1.SetToolTip(this.label11, resources.GetString("label11.ToolTip"));
            // 
            // chkHighlightLastMove
            // 
            resources.ApplyResources(this.chkHighlightLastMove, "chkHighlightLastMove");
            this.chkHighlightLastMove.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.chkHighlightLastMove.Name = "chkHighlightLastMove";
            this.toolTip1.SetToolTip(this.chkHighlightLastMove, resources.GetString("chkHighlightLastMove.ToolTip"));
            // 
            // dockControl1
            // 
            resources.ApplyResources(this.dockControl1, "dockControl1");
            this.dockControl1.Controls.Add(this.label19);
            this.dockControl1.Controls.Add(this.groupBox1);
            this.dockControl1.Guid = new System.Guid("7d540791-acef-42d2-82a7-a42845dd0555");
            this.dockControl1.Name = "dockControl1";
            this.dockControl1.TabText = resources.GetString("dockControl1.TabText");
            this.toolTip1.SetToolTip(this.dockControl1, resources.GetString("dockControl1.ToolTip"));
            this.dockControl1.ToolTipText = resources.GetString("dockControl1.ToolTipText");
            // 
            // label19
            // 
            resources.ApplyResources(this.label19, "label19");
            this.label19.BackColor = System.Drawing.SystemColors.Info;
            this.label19.ForeColor = System.Drawing.SystemColors.Highlight;
            this.label19.Name = "label19";
            this.label19.UseMnemonic = false;
            this.toolTip1.SetToolTip(this.label19, resources.GetString("label19.ToolTip"));
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.optOnlyPositionsOfMissedCandidateMoves);
            this.groupBox1.Controls.Add(this.optOnlyCurrentLine);
            this.groupBox1.Controls.Add(this.optAlwaysFromCurrentPosition);
            this.groupBox1.Controls.Add(this.optAlwaysFromStart);
            this.groupBox1.Controls.Add(this.optOnlyPositionsWithNames);
            this.groupBox1.Controls.Add(this.optRandomPosition);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            this.toolTip1.SetToolTip(this.groupBox1, resources.GetString("groupBox1.ToolTip"));
            // 
            // optOnlyPositionsOfMissedCandidateMoves
            // 
            resources.ApplyResources(this.optOnlyPositionsOfMissedCandidateMoves, "optOnlyPositionsOfMissedCandidateMoves");
            this.optOnlyPositionsOfMissedCandidateMoves.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.optOnlyPositionsOfMissedCandidateMoves.Name = "optOnlyPositionsOfMissedCandidateMoves";
            this.toolTip1.SetToolTip(this.optOnlyPositionsOfMissedCandidateMoves, resources.GetString("optOnlyPositionsOfMissedCandidateMoves.ToolTip"));
            // 
            // optOnlyCurrentLine
            // 
            resources.ApplyResources(this.optOnlyCurrentLine, "optOnlyCurrentLine");
            this.optOnlyCurrentLine.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.optOnlyCurrentLine.Name = "optOnlyCurrentLine";
            this.toolTip1.SetToolTip(this.optOnlyCurrentLine, resources.GetString("optOnlyCurrentLine.ToolTip"));
            // 
            // optAlwaysFromCurrentPosition
            // 
            resources.ApplyResources(this.optAlwaysFromCurrentPosition, "optAlwaysFromCurrentPosition");
            this.optAlwaysFromCurrentPosition.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.optAlwaysFromCurrentPosition.Name = "optAlwaysFromCurrentPosition";
            this.optAlwaysFromCurrentPosition.CheckedChanged += new System.EventHandler(this.optAlwaysFromCurrentPosition_CheckedChanged);
            this.toolTip1.SetToolTip(this.optAlwaysFromCurrentPosition, resources.GetString("optAlwaysFromCurrentPosition.ToolTip"));
            // 
            // optAlwaysFromStart
            // 
            resources.ApplyResources(this.optAlwaysFromStart, "optAlwaysFromStart");
            this.optAlwaysFromStart.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.optAlwaysFromStart.Name = "optAlwaysFromStart";
            this.optAlwaysFromStart.CheckedChanged += new System.EventHandler(this.optAlwaysFromStart_CheckedChanged);
            this.toolTip1.SetToolTip(this.optAlwaysFromStart, resources.GetString("optAlwaysFromStart.ToolTip"));
            // 
            // optOnlyPositionsWithNames
            // 
            resources.ApplyResources(this.optOnlyPositionsWithNames, "optOnlyPositionsWithNames");
            this.optOnlyPositionsWithNames.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.optOnlyPositionsWithNames.Name = "optOnlyPositionsWithNames";
            this.toolTip1.SetToolTip(this.optOnlyPositionsWithNames, resources.GetString("optOnlyPositionsWithNames.ToolTip"));
            // 
            // optRandomPosition
            // 
            resources.ApplyResources(this.optRandomPosition, "optRandomPosition");
            this.optRandomPosition.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.optRandomPosition.Name = "optRandomPosition";
            this.toolTip1.SetToolTip(this.optRandomPosition, resources.GetString("optRandomPosition.ToolTip"));
            // 
            // dockControl5
            // 
            resources.ApplyResources(this.dockControl5, "dockControl5");
            this.dockControl5.Controls.Add(this.label10);
            this.dockControl5.Controls.Add(this.chkShowMovesPerSecondIndicator);
            this.dockControl5.Controls.Add(this.chkShowPositionCommentAlways);
            this.dockControl5.Controls.Add(this.label7);
            this.dockControl5.Controls.Add(this.chkActivateTimer);
            this.dockControl5.Controls.Add(this.numMaxSecondsPerMove);
            this.dockControl5.Guid = new System.Guid("82e59f74-b6c0-4bd8-a716-b7557078f062");
            this.dockControl5.Name = "dockControl5";
            this.dockControl5.TabText = resources.GetString("dockControl5.TabText");
            this.toolTip1.SetToolTip(this.dockControl5, resources.GetString("dockControl5.ToolTip"));
            this.dockControl5.ToolTipText = resources.GetString("dockControl5.ToolTipText");
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.BackColor = System.Drawing.SystemColors.Info;
            this.label10.ForeColor = System.Drawing.SystemColors.Highlight;
            this.label10.Name = "label10";
            this.label10.UseMnemonic = false;
            this.toolTip1.SetToolTip(this.label10, resources.GetString("label10.ToolTip"));
            // 
            // chkShowMovesPerSecondIndicator
            // 
            resources.ApplyResources(this.chkShowMovesPerSecondIndicator, "chkShowMovesPerSecondIndicator");
            this.chkShowMovesPerSecondIndicator.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.chkShowMovesPerSecondIndicator.Name = "chkShowMovesPerSecondIndicator";
            this.toolTip1.SetToolTip(this.chkShowMovesPerSecondIndicator, resources.GetString("chkShowMovesPerSecondIndicator.ToolTip"));
            this.chkShowMovesPerSecondIndicator.Click += new System.EventHandler(this.chkShowMovesPerSecondIndicator_Click);
            // 
            // chkShowPositionCommentAlways
            // 
            resources.ApplyResources(this.chkShowPositionCommentAlways, "chkShowPositionCommentAlways");
            this.chkShowPositionCommentAlways.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.chkShowPositionCommentAlways.Name = "chkShowPositionCommentAlways";
            this.chkShowPositionCommentAlways.CheckedChanged += new System.EventHandler(this.chkShowPositionCommentAlways_CheckedChanged);
            this.toolTip1.SetToolTip(this.chkShowPositionCommentAlways, resources.GetString("chkShowPositionCommentAlways.ToolTip"));
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            this.toolTip1.SetToolTip(this.label7, resources.GetString("label7.ToolTip"));
            // 
            // chkActivateTimer
            // 
            resources.ApplyResources(this.chkActivateTimer, "chkActivateTimer");
            this.chkActivateTimer.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.chkActivateTimer.Name = "chkActivateTimer";
            this.toolTip1.SetToolTip(this.chkActivateTimer, resources.GetString("chkActivateTimer.ToolTip"));
            this.chkActivateTimer.CheckedChanged += new System.EventHandler(this.chkActivateTimer_CheckedChanged);
            // 
            // numMaxSecondsPerMove
            // 
            resources.ApplyResources(this.numMaxSecondsPerMove, "numMaxSecondsPerMove");
            this.numMaxSecondsPerMove.Increment = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numMaxSecondsPerMove.Name = "numMaxSecondsPerMove";
            this.toolTip1.SetToolTip(this.numMaxSecondsPerMove, resources.GetString("numMaxSecondsPerMove.ToolTip"));
            this.numMaxSecondsPerMove.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.numMaxSecondsPerMove.ValueChanged += new System.EventHandler(this.numMaxSecondsPerMove_ValueChanged);
            // 
            // topSandDock
            // 
            resources.ApplyResources(this.topSandDock, "topSandDock");
            this.topSandDock.Guid = new System.Guid("aff4b769-b95a-4ac0-8d64-a131e2e04ca7");
            this.topSandDock.LayoutSystem = new TD.SandDock.SplitLayoutSystem(new System.Drawing.SizeF(250F, 200F), System.Windows.Forms.Orientation.Horizontal, new TD.SandDock.LayoutSystemBase[0]);
            this.topSandDock.Manager = this.sandDockManager1;
            this.topSandDock.Name = "topSandDock";
            // 
            // sandDockManager1
            // 
            this.sandDockManager1.DockSystemContainer = null;
            // 
            // rightSandDock
            // 
            this.rightSandDock.Dock = System.Windows.Forms.DockStyle.Right;
            this.rightSandDock.Guid = new System.Guid("26af3abb-a54b-4b67-9557-6f078d13d09e");
            this.rightSandDock.LayoutSystem = new TD.SandDock.SplitLayoutSystem(new System.Drawing.SizeF(51F, 335F), System.Windows.Forms.Orientation.Vertical, new TD.SandDock.LayoutSystemBase[0]);
            resources.ApplyResources(this.rightSandDock, "rightSandDock");
            this.rightSandDock.Manager = this.sandDockManager1;
            this.rightSandDock.Name = "rightSandDock";
            this.rightSandDock.TabStop = true;
            // 
            // leftSandDock
            // 
            this.leftSandDock.Dock = System.Windows.Forms.DockStyle.Left;
            this.leftSandDock.Guid = new System.Guid("69d1ea2a-8b05-4784-bf3e-84b2ead0bef3");
            this.leftSandDock.LayoutSystem = new TD.SandDock.SplitLayoutSystem(new System.Drawing.SizeF(250F, 200F), System.Windows.Forms.Orientation.Vertical, new TD.SandDock.LayoutSystemBase[0]);
            resources.ApplyResources(this.leftSandDock, "leftSandDock");
            this.leftSandDock.Manager = this.sandDockManager1;
            this.leftSandDock.Name = "leftSandDock";
            this.leftSandDock.TabStop = true;
            // 
            // bottomSandDock
            // 
            this.bottomSandDock.Guid = new System.Guid("7b199b4b-0016-4047-b354-80c28ee39b98");
            this.bottomSandDock.LayoutSystem = new TD.SandDock.SplitLayoutSystem(new System.Drawing.SizeF(100F, 29F), System.Windows.Forms.Orientation.Horizontal, new TD.SandDock.LayoutSystemBase[0]);
            this.bottomSandDock.Location = new System.Drawing.Point(5, 506);
            this.bottomSandDock.Manager = this.sandDockManager1;
            this.bottomSandDock.Name = "bottomSandDock";
            resources.ApplyResources(this.bottomSandDock, "bottomSandDock");
            // 
            // dockControl2
            // 
            resources.ApplyResources(this.dockControl2, "dockControl2");
            this.dockControl2.Controls.Add(this.label17);
            this.dockControl2.Controls.Add(this.groupBox2);
            this.dockControl2.Guid = new System.Guid("f2a1dca5-9611-4c66-a2df-27dfe071ed4c");
            this.dockControl2.Name = "dockControl2";
            this.dockControl2.TabText = resources.GetString("dockControl2.TabText");
            this.toolTip1.SetToolTip(this.dockControl2, resources.GetString("dockControl2.ToolTip"));
            this.dockControl2.ToolTipText = resources.GetString("dockControl2.ToolTipText");
            // 
            // label17
            // 
            resources.ApplyResources(this.label17, "label17");
            this.label17.BackColor = System.Drawing.SystemColors.Info;
            this.label17.ForeColor = System.Drawing.SystemColors.Highlight;
            this.label17.Name = "label17";
            this.label17.UseMnemonic = false;
            this.toolTip1.SetToolTip(this.label17, resources.GetString("label17.ToolTip"));
            // 
            // groupBox2
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Controls.Add(this.optQueryWholeVariation);
            this.groupBox2.Controls.Add(this.optQueryRandom);
            this.groupBox2.Controls.Add(this.optQueryPlayAllSubVariations);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            this.toolTip1.SetToolTip(this.groupBox2, resources.GetString("groupBox2.ToolTip"));
            // 
            // optQueryWholeVariation
            // 
            resources.ApplyResources(this.optQueryWholeVariation, "optQueryWholeVariation");
            this.optQueryWholeVariation.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.optQueryWholeVariation.Name = "optQueryWholeVariation";
            this.optQueryWholeVariation.CheckedChanged += new System.EventHandler(this.optQueryWholeVariation_CheckedChanged);
            this.toolTip1.SetToolTip(this.optQueryWholeVariation, resources.GetString("optQueryWholeVariation.ToolTip"));
            // 
            // optQueryRandom
            // 
            resources.ApplyResources(this.optQueryRandom, "optQueryRandom");
            this.optQueryRandom.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.optQueryRandom.Name = "optQueryRandom";
            this.toolTip1.SetToolTip(this.optQueryRandom, resources.GetString("optQueryRandom.ToolTip"));
            // 
            // optQueryPlayAllSubVariations
            // 
            resources.ApplyResources(this.optQueryPlayAllSubVariations, "optQueryPlayAllSubVariations");
            this.optQueryPlayAllSubVariations.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.optQueryPlayAllSubVariations.Name = "optQueryPlayAllSubVariations";
            this.toolTip1.SetToolTip(this.optQueryPlayAllSubVariations, resources.GetString("optQueryPlayAllSubVariations.ToolTip"));
            // 
            // dockControl4
            // 
            resources.ApplyResources(this.dockControl4, "dockControl4");
            this.dockControl4.Controls.Add(this.label9);
            this.dockControl4.Controls.Add(this.label5);
            this.dockControl4.Controls.Add(this.numWrongMovePenalty);
            this.dockControl4.Controls.Add(this.label15);
            this.dockControl4.Controls.Add(this.label14);
            this.dockControl4.Controls.Add(this.label13);
            this.dockControl4.Controls.Add(this.label12);
            this.dockControl4.Controls.Add(this.numNumberOfMaxWrongMovesForShowPositionComment);
            this.dockControl4.Controls.Add(this.numNumberOfMaxWrongMovesForShowCorrectMove);
            this.dockControl4.Controls.Add(this.numNumberOfMaxWrongMovesForHighlightPiece);
            this.dockControl4.Controls.Add(this.numNumberOfMaxWrongMovesForVariation);
            this.dockControl4.Controls.Add(this.label8);
            this.dockControl4.Controls.Add(this.chkHighlightCorrectPiece);
            this.dockControl4.Controls.Add(this.chkWrongMoveShowPositionComment);
            this.dockControl4.Controls.Add(this.chkWrongMoveStartFromBeginningAgain);
            this.dockControl4.Controls.Add(this.numNumberOfMaxWrongMovesForPosition);
            this.dockControl4.Controls.Add(this.chkWaitForSpaceAfterWrongMove);
            this.dockControl4.Controls.Add(this.numWaitTime);
            this.dockControl4.Controls.Add(this.chkShowCorrectMove);
            this.dockControl4.Controls.Add(this.label2);
            this.dockControl4.Controls.Add(this.label1);
            this.dockControl4.Controls.Add(this.label6);
            this.dockControl4.Guid = new System.Guid("182a9c23-548d-4a46-8995-4d4c4dbf8e9e");
            this.dockControl4.Name = "dockControl4";
            this.dockControl4.TabText = resources.GetString("dockControl4.TabText");
            this.toolTip1.SetToolTip(this.dockControl4, resources.GetString("dockControl4.ToolTip"));
            this.dockControl4.ToolTipText = resources.GetString("dockControl4.ToolTipText");
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.label9.Name = "label9";
            this.toolTip1.SetToolTip(this.label9, resources.GetString("label9.ToolTip"));
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.label5.ForeColor = System.Drawing.SystemColors.Highlight;
            this.label5.Name = "label5";
            this.label5.UseMnemonic = false;
            this.toolTip1.SetToolTip(this.label5, resources.GetString("label5.ToolTip"));
            // 
            // numWrongMovePenalty
            // 
            resources.ApplyResources(this.numWrongMovePenalty, "numWrongMovePenalty");
            this.numWrongMovePenalty.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numWrongMovePenalty.Name = "numWrongMovePenalty";
            this.toolTip1.SetToolTip(this.numWrongMovePenalty, resources.GetString("numWrongMovePenalty.ToolTip"));
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            this.toolTip1.SetToolTip(this.label15, resources.GetString("label15.ToolTip"));
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            this.toolTip1.SetToolTip(this.label14, resources.GetString("label14.ToolTip"));
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            this.toolTip1.SetToolTip(this.label13, resources.GetString("label13.ToolTip"));
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            this.toolTip1.SetToolTip(this.label12, resources.GetString("label12.ToolTip"));
            // 
            // numNumberOfMaxWrongMovesForShowPositionComment
            // 
            resources.ApplyResources(this.numNumberOfMaxWrongMovesForShowPositionComment, "numNumberOfMaxWrongMovesForShowPositionComment");
            this.numNumberOfMaxWrongMovesForShowPositionComment.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numNumberOfMaxWrongMovesForShowPositionComment.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numNumberOfMaxWrongMovesForShowPositionComment.Name = "numNumberOfMaxWrongMovesForShowPositionComment";
            this.toolTip1.SetToolTip(this.numNumberOfMaxWrongMovesForShowPositionComment, resources.GetString("numNumberOfMaxWrongMovesForShowPositionComment.ToolTip"));
            this.numNumberOfMaxWrongMovesForShowPositionComment.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numNumberOfMaxWrongMovesForShowCorrectMove
            // 
            resources.ApplyResources(this.numNumberOfMaxWrongMovesForShowCorrectMove, "numNumberOfMaxWrongMovesForShowCorrectMove");
            this.numNumberOfMaxWrongMovesForShowCorrectMove.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numNumberOfMaxWrongMovesForShowCorrectMove.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numNumberOfMaxWrongMovesForShowCorrectMove.Name = "numNumberOfMaxWrongMovesForShowCorrectMove";
            this.toolTip1.SetToolTip(this.numNumberOfMaxWrongMovesForShowCorrectMove, resources.GetString("numNumberOfMaxWrongMovesForShowCorrectMove.ToolTip"));
            this.numNumberOfMaxWrongMovesForShowCorrectMove.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numNumberOfMaxWrongMovesForHighlightPiece
            // 
            resources.ApplyResources(this.numNumberOfMaxWrongMovesForHighlightPiece, "numNumberOfMaxWrongMovesForHighlightPiece");
            this.numNumberOfMaxWrongMovesForHighlightPiece.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numNumberOfMaxWrongMovesForHighlightPiece.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numNumberOfMaxWrongMovesForHighlightPiece.Name = "numNumberOfMaxWrongMovesForHighlightPiece";
            this.toolTip1.SetToolTip(this.numNumberOfMaxWrongMovesForHighlightPiece, resources.GetString("numNumberOfMaxWrongMovesForHighlightPiece.ToolTip"));
            this.numNumberOfMaxWrongMovesForHighlightPiece.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numNumberOfMaxWrongMovesForVariation
            // 
            resources.ApplyResources(this.numNumberOfMaxWrongMovesForVariation, "numNumberOfMaxWrongMovesForVariation");
            this.numNumberOfMaxWrongMovesForVariation.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numNumberOfMaxWrongMovesForVariation.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numNumberOfMaxWrongMovesForVariation.Name = "numNumberOfMaxWrongMovesForVariation";
            this.toolTip1.SetToolTip(this.numNumberOfMaxWrongMovesForVariation, resources.GetString("numNumberOfMaxWrongMovesForVariation.ToolTip"));
            this.numNumberOfMaxWrongMovesForVariation.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.label8.Name = "label8";
            this.toolTip1.SetToolTip(this.label8, resources.GetString("label8.ToolTip"));
            // 
            // chkHighlightCorrectPiece
            // 
            resources.ApplyResources(this.chkHighlightCorrectPiece, "chkHighlightCorrectPiece");
            this.chkHighlightCorrectPiece.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.chkHighlightCorrectPiece.Name = "chkHighlightCorrectPiece";
            this.toolTip1.SetToolTip(this.chkHighlightCorrectPiece, resources.GetString("chkHighlightCorrectPiece.ToolTip"));
            // 
            // chkWrongMoveShowPositionComment
            // 
            resources.ApplyResources(this.chkWrongMoveShowPositionComment, "chkWrongMoveShowPositionComment");
            this.chkWrongMoveShowPositionComment.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.chkWrongMoveShowPositionComment.Name = "chkWrongMoveShowPositionComment";
            this.toolTip1.SetToolTip(this.chkWrongMoveShowPositionComment, resources.GetString("chkWrongMoveShowPositionComment.ToolTip"));
            // 
            // chkWrongMoveStartFromBeginningAgain
            // 
            resources.ApplyResources(this.chkWrongMoveStartFromBeginningAgain, "chkWrongMoveStartFromBeginningAgain");
            this.chkWrongMoveStartFromBeginningAgain.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.chkWrongMoveStartFromBeginningAgain.Name = "chkWrongMoveStartFromBeginningAgain";
            this.toolTip1.SetToolTip(this.chkWrongMoveStartFromBeginningAgain, resources.GetString("chkWrongMoveStartFromBeginningAgain.ToolTip"));
            // 
            // numNumberOfMaxWrongMovesForPosition
            // 
            resources.ApplyResources(this.numNumberOfMaxWrongMovesForPosition, "numNumberOfMaxWrongMovesForPosition");
            this.numNumberOfMaxWrongMovesForPosition.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numNumberOfMaxWrongMovesForPosition.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numNumberOfMaxWrongMovesForPosition.Name = "numNumberOfMaxWrongMovesForPosition";
            this.toolTip1.SetToolTip(this.numNumberOfMaxWrongMovesForPosition, resources.GetString("numNumberOfMaxWrongMovesForPosition.ToolTip"));
            this.numNumberOfMaxWrongMovesForPosition.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // chkWaitForSpaceAfterWrongMove
            // 
            resources.ApplyResources(this.chkWaitForSpaceAfterWrongMove, "chkWaitForSpaceAfterWrongMove");
            this.chkWaitForSpaceAfterWrongMove.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.chkWaitForSpaceAfterWrongMove.Name = "chkWaitForSpaceAfterWrongMove";
            this.toolTip1.SetToolTip(this.chkWaitForSpaceAfterWrongMove, resources.GetString("chkWaitForSpaceAfterWrongMove.ToolTip"));
            this.chkWaitForSpaceAfterWrongMove.CheckedChanged += new System.EventHandler(this.chkWaitForSpaceAfterWrongMove_CheckedChanged);
            // 
            // numWaitTime
            // 
            resources.ApplyResources(this.numWaitTime, "numWaitTime");
            this.numWaitTime.Maximum = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.numWaitTime.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numWaitTime.Name = "numWaitTime";
            this.toolTip1.SetToolTip(this.numWaitTime, resources.GetString("numWaitTime.ToolTip"));
            this.numWaitTime.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
            // 
            // chkShowCorrectMove
            // 
            resources.ApplyResources(this.chkShowCorrectMove, "chkShowCorrectMove");
            this.chkShowCorrectMove.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.chkShowCorrectMove.Name = "chkShowCorrectMove";
            this.toolTip1.SetToolTip(this.chkShowCorrectMove, resources.GetString("chkShowCorrectMove.ToolTip"));
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            this.toolTip1.SetToolTip(this.label2, resources.GetString("label2.ToolTip"));
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            this.toolTip1.SetToolTip(this.label1, resources.GetString("label1.ToolTip"));
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            this.toolTip1.SetToolTip(this.label6, resources.GetString("label6.ToolTip"));
            // 
            // dockControl3
            // 
            resources.ApplyResources(this.dockControl3, "dockControl3");
            this.dockControl3.Controls.Add(this.label21);
            this.dockControl3.Controls.Add(this.label20);
            this.dockControl3.Controls.Add(this.grpPreCalculating);
            this.dockControl3.Guid = new System.Guid("bfd2ee2d-ddcd-476c-93b3-116a91f158c8");
            this.dockControl3.Name = "dockControl3";
            this.dockControl3.Closing += new System.ComponentModel.CancelEventHandler(this.dockControl3_Closing);
            this.dockControl3.TabText = resources.GetString("dockControl3.TabText");
            this.toolTip1.SetToolTip(this.dockControl3, resources.GetString("dockControl3.ToolTip"));
            this.dockControl3.ToolTipText = resources.GetString("dockControl3.ToolTipText");
            // 
            // label21
            // 
            resources.ApplyResources(this.label21, "label21");
            this.label21.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.label21.Name = "label21";
            this.toolTip1.SetToolTip(this.label21, resources.GetString("label21.ToolTip"));
            // 
            // label20
            // 
            resources.ApplyResources(this.label20, "label20");
            this.label20.BackColor = System.Drawing.SystemColors.Info;
            this.label20.ForeColor = System.Drawing.SystemColors.Highlight;
            this.label20.Name = "label20";
            this.label20.UseMnemonic = false;
            this.toolTip1.SetToolTip(this.label20, resources.GetString("label20.ToolTip"));
            // 
            // grpPreCalculating
            // 
            resources.ApplyResources(this.grpPreCalculating, "grpPreCalculating");
            this.grpPreCalculating.Controls.Add(this.groupBox10);
            this.grpPreCalculating.Controls.Add(this.grpPreCalculatingUserColor);
            this.grpPreCalculating.Controls.Add(this.grpCorrectMove);
            this.grpPreCalculating.Controls.Add(this.grpContinue);
            this.grpPreCalculating.Name = "grpPreCalculating";
            this.grpPreCalculating.TabStop = false;
            this.toolTip1.SetToolTip(this.grpPreCalculating, resources.GetString("grpPreCalculating.ToolTip"));
            // 
            // groupBox10
            // 
            resources.ApplyResources(this.groupBox10, "groupBox10");
            this.groupBox10.Controls.Add(this.optPreCaculateOppositeColorAllMoves);
            this.groupBox10.Controls.Add(this.optPreCaculateOppositeColorAllNonNegativeMoves);
            this.groupBox10.Controls.Add(this.optPreCaculateOppositeColorAllBestMoves);
            this.groupBox10.Controls.Add(this.optPreCaculateOppositeColorOnlyTopRankedMove);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.TabStop = false;
            this.toolTip1.SetToolTip(this.groupBox10, resources.GetString("groupBox10.ToolTip"));
            // 
            // optPreCaculateOppositeColorAllMoves
            // 
            resources.ApplyResources(this.optPreCaculateOppositeColorAllMoves, "optPreCaculateOppositeColorAllMoves");
            this.optPreCaculateOppositeColorAllMoves.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.optPreCaculateOppositeColorAllMoves.Name = "optPreCaculateOppositeColorAllMoves";
            this.toolTip1.SetToolTip(this.optPreCaculateOppositeColorAllMoves, resources.GetString("optPreCaculateOppositeColorAllMoves.ToolTip"));
            // 
            // optPreCaculateOppositeColorAllNonNegativeMoves
            // 
            resources.ApplyResources(this.optPreCaculateOppositeColorAllNonNegativeMoves, "optPreCaculateOppositeColorAllNonNegativeMoves");
            this.optPreCaculateOppositeColorAllNonNegativeMoves.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.optPreCaculateOppositeColorAllNonNegativeMoves.Name = "optPreCaculateOppositeColorAllNonNegativeMoves";
            this.toolTip1.SetToolTip(this.optPreCaculateOppositeColorAllNonNegativeMoves, resources.GetString("optPreCaculateOppositeColorAllNonNegativeMoves.ToolTip"));
            // 
            // optPreCaculateOppositeColorAllBestMoves
            // 
            resources.ApplyResources(this.optPreCaculateOppositeColorAllBestMoves, "optPreCaculateOppositeColorAllBestMoves");
            this.optPreCaculateOppositeColorAllBestMoves.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.optPreCaculateOppositeColorAllBestMoves.Name = "optPreCaculateOppositeColorAllBestMoves";
            this.toolTip1.SetToolTip(this.optPreCaculateOppositeColorAllBestMoves, resources.GetString("optPreCaculateOppositeColorAllBestMoves.ToolTip"));
            // 
            // optPreCaculateOppositeColorOnlyTopRankedMove
            // 
            resources.ApplyResources(this.optPreCaculateOppositeColorOnlyTopRankedMove, "optPreCaculateOppositeColorOnlyTopRankedMove");
            this.optPreCaculateOppositeColorOnlyTopRankedMove.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.optPreCaculateOppositeColorOnlyTopRankedMove.Name = "optPreCaculateOppositeColorOnlyTopRankedMove";
            this.toolTip1.SetToolTip(this.optPreCaculateOppositeColorOnlyTopRankedMove, resources.GetString("optPreCaculateOppositeColorOnlyTopRankedMove.ToolTip"));
            // 
            // grpPreCalculatingUserColor
            // 
            resources.ApplyResources(this.grpPreCalculatingUserColor, "grpPreCalculatingUserColor");
            this.grpPreCalculatingUserColor.Controls.Add(this.optPreCaculateUserColorAllNonNegativeMoves);
            this.grpPreCalculatingUserColor.Controls.Add(this.optPreCaculateUserColorAllBestMoves);
            this.grpPreCalculatingUserColor.Controls.Add(this.optPreCaculateUserColorOnlyTopRankedMove);
            this.grpPreCalculatingUserColor.Name = "grpPreCalculatingUserColor";
            this.grpPreCalculatingUserColor.TabStop = false;
            this.toolTip1.SetToolTip(this.grpPreCalculatingUserColor, resources.GetString("grpPreCalculatingUserColor.ToolTip"));
            // 
            // optPreCaculateUserColorAllNonNegativeMoves
            // 
            resources.ApplyResources(this.optPreCaculateUserColorAllNonNegativeMoves, "optPreCaculateUserColorAllNonNegativeMoves");
            this.optPreCaculateUserColorAllNonNegativeMoves.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.optPreCaculateUserColorAllNonNegativeMoves.Name = "optPreCaculateUserColorAllNonNegativeMoves";
            this.toolTip1.SetToolTip(this.optPreCaculateUserColorAllNonNegativeMoves, resources.GetString("optPreCaculateUserColorAllNonNegativeMoves.ToolTip"));
            // 
            // optPreCaculateUserColorAllBestMoves
            // 
            resources.ApplyResources(this.optPreCaculateUserColorAllBestMoves, "optPreCaculateUserColorAllBestMoves");
            this.optPreCaculateUserColorAllBestMoves.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.optPreCaculateUserColorAllBestMoves.Name = "optPreCaculateUserColorAllBestMoves";
            this.toolTip1.SetToolTip(this.optPreCaculateUserColorAllBestMoves, resources.GetString("optPreCaculateUserColorAllBestMoves.ToolTip"));
            // 
            // optPreCaculateUserColorOnlyTopRankedMove
            // 
            resources.ApplyResources(this.optPreCaculateUserColorOnlyTopRankedMove, "optPreCaculateUserColorOnlyTopRankedMove");
            this.optPreCaculateUserColorOnlyTopRankedMove.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.optPreCaculateUserColorOnlyTopRankedMove.Name = "optPreCaculateUserColorOnlyTopRankedMove";
            this.toolTip1.SetToolTip(this.optPreCaculateUserColorOnlyTopRankedMove, resources.GetString("optPreCaculateUserColorOnlyTopRankedMove.ToolTip"));
            // 
            // grpCorrectMove
            // 
            resources.ApplyResources(this.grpCorrectMove, "grpCorrectMove");
            this.grpCorrectMove.Controls.Add(this.optCorrectMoveAllNonNegativeMoves);
            this.grpCorrectMove.Controls.Add(this.optCorrectMoveAllBestMoves);
            this.grpCorrectMove.Controls.Add(this.optCorrectMoveTopRankedOnly);
            this.grpCorrectMove.Name = "grpCorrectMove";
            this.grpCorrectMove.TabStop = false;
            this.toolTip1.SetToolTip(this.grpCorrectMove, resources.GetString("grpCorrectMove.ToolTip"));
            // 
            // optCorrectMoveAllNonNegativeMoves
            // 
            resources.ApplyResources(this.optCorrectMoveAllNonNegativeMoves, "optCorrectMoveAllNonNegativeMoves");
            this.optCorrectMoveAllNonNegativeMoves.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.optCorrectMoveAllNonNegativeMoves.Name = "optCorrectMoveAllNonNegativeMoves";
            this.optCorrectMoveAllNonNegativeMoves.CheckedChanged += new System.EventHandler(this.optCorrectMoveAllNonNegativeMoves_CheckedChanged);
            this.toolTip1.SetToolTip(this.optCorrectMoveAllNonNegativeMoves, resources.GetString("optCorrectMoveAllNonNegativeMoves.ToolTip"));
            // 
            // optCorrectMoveAllBestMoves
            // 
            resources.ApplyResources(this.optCorrectMoveAllBestMoves, "optCorrectMoveAllBestMoves");
            this.optCorrectMoveAllBestMoves.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.optCorrectMoveAllBestMoves.Name = "optCorrectMoveAllBestMoves";
            this.optCorrectMoveAllBestMoves.CheckedChanged += new System.EventHandler(this.optCorrectMoveAllBestMoves_CheckedChanged);
            this.toolTip1.SetToolTip(this.optCorrectMoveAllBestMoves, resources.GetString("optCorrectMoveAllBestMoves.ToolTip"));
            // 
            // optCorrectMoveTopRankedOnly
            // 
            resources.ApplyResources(this.optCorrectMoveTopRankedOnly, "optCorrectMoveTopRankedOnly");
            this.optCorrectMoveTopRankedOnly.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.optCorrectMoveTopRankedOnly.Name = "optCorrectMoveTopRankedOnly";
            this.optCorrectMoveTopRankedOnly.CheckedChanged += new System.EventHandler(this.optCorrectMoveTopRankedOnly_CheckedChanged);
            this.toolTip1.SetToolTip(this.optCorrectMoveTopRankedOnly, resources.GetString("optCorrectMoveTopRankedOnly.ToolTip"));
            // 
            // grpContinue
            // 
            resources.ApplyResources(this.grpContinue, "grpContinue");
            this.grpContinue.Controls.Add(this.optContinueOnlyPreCalculatedMove);
            this.grpContinue.Controls.Add(this.optContinueAllCorrectMoves);
            this.grpContinue.Name = "grpContinue";
            this.grpContinue.TabStop = false;
            this.toolTip1.SetToolTip(this.grpContinue, resources.GetString("grpContinue.ToolTip"));
            // 
            // optContinueOnlyPreCalculatedMove
            // 
            resources.ApplyResources(this.optContinueOnlyPreCalculatedMove, "optContinueOnlyPreCalculatedMove");
            this.optContinueOnlyPreCalculatedMove.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.optContinueOnlyPreCalculatedMove.Name = "optContinueOnlyPreCalculatedMove";
            this.optContinueOnlyPreCalculatedMove.CheckedChanged += new System.EventHandler(this.optContinueOnlyPreCalculatedMove_CheckedChanged);
            this.toolTip1.SetToolTip(this.optContinueOnlyPreCalculatedMove, resources.GetString("optContinueOnlyPreCalculatedMove.ToolTip"));
            // 
            // optContinueAllCorrectMoves
            // 
            resources.ApplyResources(this.optContinueAllCorrectMoves, "optContinueAllCorrectMoves");
            this.optContinueAllCorrectMoves.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.optContinueAllCorrectMoves.Name = "optContinueAllCorrectMoves";
            this.optContinueAllCorrectMoves.CheckedChanged += new System.EventHandler(this.optContinueAllCorrectMoves_CheckedChanged);
            this.toolTip1.SetToolTip(this.optContinueAllCorrectMoves, resources.GetString("optContinueAllCorrectMoves.ToolTip"));
            // 
            // dockControl7
            // 
            resources.ApplyResources(this.dockControl7, "dockControl7");
            this.dockControl7.Controls.Add(this.label24);
            this.dockControl7.Controls.Add(this.chkHideDragging);
            this.dockControl7.Controls.Add(this.label23);
            this.dockControl7.Controls.Add(this.label22);
            this.dockControl7.Controls.Add(this.cboHidePieces);
            this.dockControl7.Controls.Add(this.cboHideArea);
            this.dockControl7.Guid = new System.Guid("d2a1152c-6eb9-4828-8a4c-3e486e64dd07");
            this.dockControl7.Name = "dockControl7";
            this.toolTip1.SetToolTip(this.dockControl7, resources.GetString("dockControl7.ToolTip"));
            // 
            // label24
            // 
            resources.ApplyResources(this.label24, "label24");
            this.label24.BackColor = System.Drawing.SystemColors.Info;
            this.label24.ForeColor = System.Drawing.SystemColors.Highlight;
            this.label24.Name = "label24";
            this.label24.UseMnemonic = false;
            this.toolTip1.SetToolTip(this.label24, resources.GetString("label24.ToolTip"));
            // 
            // chkHideDragging
            // 
            resources.ApplyResources(this.chkHideDragging, "chkHideDragging");
            this.chkHideDragging.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.chkHideDragging.Name = "chkHideDragging";
            this.toolTip1.SetToolTip(this.chkHideDragging, resources.GetString("chkHideDragging.ToolTip"));
            // 
            // label23
            // 
            resources.ApplyResources(this.label23, "label23");
            this.label23.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.label23.Name = "label23";
            this.toolTip1.SetToolTip(this.label23, resources.GetString("label23.ToolTip"));
            // 
            // label22
            // 
            resources.ApplyResources(this.label22, "label22");
            this.label22.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.label22.Name = "label22";
            this.toolTip1.SetToolTip(this.label22, resources.GetString("label22.ToolTip"));
            // 
            // cboHidePieces
            // 
            this.cboHidePieces.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboHidePieces, "cboHidePieces");
            this.cboHidePieces.Name = "cboHidePieces";
            this.toolTip1.SetToolTip(this.cboHidePieces, resources.GetString("cboHidePieces.ToolTip"));
            // 
            // cboHideArea
            // 
            this.cboHideArea.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboHideArea, "cboHideArea");
            this.cboHideArea.Name = "cboHideArea";
            this.toolTip1.SetToolTip(this.cboHideArea, resources.GetString("cboHideArea.ToolTip"));
            // 
            // imagePiecesClassic
            // 
            this.imagePiecesClassic.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imagePiecesClassic.ImageSize = new System.Drawing.Size(16, 16);
            this.imagePiecesClassic.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // imagePiecesChessmaster
            // 
            this.imagePiecesChessmaster.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imagePiecesChessmaster.ImageSize = new System.Drawing.Size(16, 16);
            this.imagePiecesChessmaster.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // imageBoard
            // 
            this.imageBoard.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageBoard.ImageSize = new System.Drawing.Size(16, 16);
            this.imageBoard.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // Options
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.Controls.Add(this.documentContainer1);
            this.Controls.Add(this.panel2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Options";
            this.ShowInTaskbar = false;
            this.Deactivate += new System.EventHandler(this.Options_Deactivate);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.Options_Closing);
            this.Load += new System.EventHandler(this.Options_Load);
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
