/*
 * Creates and configures the form's menus, toolbars, docks and image lists from resources, then
 * continues in later setup parts.
 */
using System;

namespace ChessPositionTrainer
{
	public partial class ChessPositionTrainerConsole : System.Windows.Forms.Form, Cafechess.Validation.IValidationEvents, Cafechess.Engines.IChessEngineEvents, DgtElectronicBoardCpt.IDgtEvents
	{
		/// <summary>
		/// All controls are created first, so the AddRange calls never receive null items.
		/// </summary>
		private void InitializeComponent() 
		{
			Type eType = typeof(ChessPositionTrainerConsole);
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(eType);
			this.components = new System.ComponentModel.Container();
			this.imgListIcons = new System.Windows.Forms.ImageList(this.components);
			this.imgList = new System.Windows.Forms.ImageList(this.components);
			this.sandBarManager1 = new TD.SandBar.SandBarManager();
			this.bottomSandBarDock = new TD.SandBar.ToolBarContainer();
			this.leftSandBarDock = new TD.SandBar.ToolBarContainer();
			this.rightSandBarDock = new TD.SandBar.ToolBarContainer();
			this.topSandBarDock = new TD.SandBar.ToolBarContainer();
			this.menuMain = new TD.SandBar.MenuBar();
			this.menuMainRepertoire = new TD.SandBar.MenuBarItem();
			this.menuMainRepertoireNew = new TD.SandBar.MenuButtonItem();
			this.menuMainRepertoireLoad = new TD.SandBar.MenuButtonItem();
			this.menuMainRepertoireClose = new TD.SandBar.MenuButtonItem();
			this.menuMainRepertoireDelete = new TD.SandBar.MenuButtonItem();
			this.menuMainRepertoireZIP = new TD.SandBar.MenuButtonItem();
			this.menuMainRepertoireExit = new TD.SandBar.MenuButtonItem();
			this.menuMainSubRepertoire = new TD.SandBar.MenuBarItem();
			this.menuMainSubRepertoireSave = new TD.SandBar.MenuButtonItem();
			this.menuMainRepertoireAdd = new TD.SandBar.MenuButtonItem();
			this.menuMainSubRepertoireAddNewRepertoire = new TD.SandBar.MenuButtonItem();
			this.menuMainSubRepertoireAddExisting = new TD.SandBar.MenuButtonItem();
			this.menuMainSubRepertoireRemove = new TD.SandBar.MenuButtonItem();
			this.menuMainSubRepertoireDelete = new TD.SandBar.MenuButtonItem();
			this.menuMainSubRepertoireClose = new TD.SandBar.MenuButtonItem();
			this.menuMainSubRepertoireInfo = new TD.SandBar.MenuButtonItem();
			this.menuMainSubRepertoireRefresh = new TD.SandBar.MenuButtonItem();
			this.menuMainSubRepertoireRestart = new TD.SandBar.MenuButtonItem();
			this.menuMainSubRepertoireCopy = new TD.SandBar.MenuButtonItem();
			this.menuMainSubRepertoireSplit = new TD.SandBar.MenuButtonItem();
			this.menuMainSubRepertoireMerge = new TD.SandBar.MenuButtonItem();
			this.menuMainSubRepertoireImport = new TD.SandBar.MenuButtonItem();
			this.menuMainSubRepertoireImportIntoCurrent = new TD.SandBar.MenuButtonItem();
			this.menuMainSubRepertoireImportIntoNew = new TD.SandBar.MenuButtonItem();
			this.menuMainSubRepertoireExport = new TD.SandBar.MenuButtonItem();
			this.menuMainSubRepertoireImportEPD = new TD.SandBar.MenuButtonItem();
			this.menuMainSubRepertoireExportEPD = new TD.SandBar.MenuButtonItem();
			this.menuMainSubRepertoireRemoveMarks = new TD.SandBar.MenuButtonItem();
			this.menuMainPositionRemoveMarkToDo = new TD.SandBar.MenuButtonItem();
			this.menuMainPositionRemoveMarkUnclear = new TD.SandBar.MenuButtonItem();
			this.menuMainPositionRemoveMarkCritical = new TD.SandBar.MenuButtonItem();
			this.menuMainPositionRemoveMarkMissedMoves = new TD.SandBar.MenuButtonItem();
			this.menuMainPositionRemoveMarkNewPositions = new TD.SandBar.MenuButtonItem();
			this.menuMainSubRepertoireResetAllTrainingScores = new TD.SandBar.MenuButtonItem();
			this.menuMainSubRepertoireResetAllTrainingScoresZero = new TD.SandBar.MenuButtonItem();
			this.menuMainSubRepertoireResetAllTrainingScores100Percent = new TD.SandBar.MenuButtonItem();
			this.menuMainSubRepertoireRunBacksolving = new TD.SandBar.MenuButtonItem();
			this.menuMainSubRepertoireRunBacksolvingInformator = new TD.SandBar.MenuButtonItem();
			this.menuMainSubRepertoireRunBacksolvingComputer = new TD.SandBar.MenuButtonItem();
			this.menuMainPosition = new TD.SandBar.MenuBarItem();
			this.menuMainPositionEditMode = new TD.SandBar.MenuButtonItem();
			this.menuMainPositionEditModeNewPosition = new TD.SandBar.MenuButtonItem();
			this.menuMainPositionEditModeCurrentPosition = new TD.SandBar.MenuButtonItem();
			this.menuMainPositionDelete = new TD.SandBar.MenuButtonItem();
			this.menuMainPositionLastBranch = new TD.SandBar.MenuButtonItem();
			this.menuMainPositionNextBranch = new TD.SandBar.MenuButtonItem();
			this.menuButtonItem3 = new TD.SandBar.MenuButtonItem();
			this.menuMainPositionPreviousToDo = new TD.SandBar.MenuButtonItem();
			this.menuMainPositionPreviousCritical = new TD.SandBar.MenuButtonItem();
			this.menuMainPositionPreviousUnclear = new TD.SandBar.MenuButtonItem();
			this.menuMainPositionPreviousWithName = new TD.SandBar.MenuButtonItem();
			this.menuMainPositionLastLeafNode = new TD.SandBar.MenuButtonItem();
			this.menuMainPositionLastLeafNodeWOeval = new TD.SandBar.MenuButtonItem();
			this.menuMainPositionPreviousMissedMove = new TD.SandBar.MenuButtonItem();
			this.menuMainPositionPreviousNewPosition = new TD.SandBar.MenuButtonItem();
			this.menuButtonItem4 = new TD.SandBar.MenuButtonItem();
			this.menuMainPositionNextToDo = new TD.SandBar.MenuButtonItem();
			this.menuMainPositionNextCritical = new TD.SandBar.MenuButtonItem();
			this.menuMainPositionNextUnclear = new TD.SandBar.MenuButtonItem();
			this.menuMainPositionNextWithName = new TD.SandBar.MenuButtonItem();
			this.menuMainPositionNextLeafNode = new TD.SandBar.MenuButtonItem();
			this.menuMainPositionNextLeafNodeWOeval = new TD.SandBar.MenuButtonItem();
			this.menuMainPositionNextMissedMove = new TD.SandBar.MenuButtonItem();
			this.menuMainPositionNextNewPosition = new TD.SandBar.MenuButtonItem();
			this.menuMainPositionGoToWithMoreThanOneCandidateMove = new TD.SandBar.MenuButtonItem();
			this.menuMainPositionCopy = new TD.SandBar.MenuButtonItem();
			this.menuMainPositionPaste = new TD.SandBar.MenuButtonItem();
			this.menuMainPositionResetTrainingScore = new TD.SandBar.MenuButtonItem();
			this.menuMainPositionSwitchSide = new TD.SandBar.MenuButtonItem();
			this.menuMainPositionTakeSnapshot = new TD.SandBar.MenuButtonItem();
			this.menuMainMove = new TD.SandBar.MenuBarItem();
			this.menuMainMoveBackward = new TD.SandBar.MenuButtonItem();
			this.menuMainMoveForward = new TD.SandBar.MenuButtonItem();
			this.menuMainMoveUp = new TD.SandBar.MenuButtonItem();
			this.menuMainMoveDown = new TD.SandBar.MenuButtonItem();
			this.menuMainMoveDelete = new TD.SandBar.MenuButtonItem();
			this.menuMainMoveCopyToClipboard = new TD.SandBar.MenuButtonItem();
			this.menuMainTraining = new TD.SandBar.MenuBarItem();
			this.menuMainTrainingStart = new TD.SandBar.MenuButtonItem();
			this.menuMainExtra = new TD.SandBar.MenuBarItem();
			this.menuMainExtraCheckMyGames = new TD.SandBar.MenuButtonItem();
			this.menuMainExtraCheckGamesShowNovelities = new TD.SandBar.MenuButtonItem();
			this.menuMainExtraUpdateTrainingScores = new TD.SandBar.MenuButtonItem();
			this.menuMainExtraMarkPositionsOfMissedMoves = new TD.SandBar.MenuButtonItem();
			this.menuMainExtraCheckGamesMoveToArchive = new TD.SandBar.MenuButtonItem();
			this.menuMainExtraOptions = new TD.SandBar.MenuButtonItem();
			this.menuMainExtraEngine = new TD.SandBar.MenuButtonItem();
			this.mnDgtSupport = new TD.SandBar.MenuButtonItem();
			this.menuMainExtraFixPositionNotations = new TD.SandBar.MenuButtonItem();
			this.menuMainExtraResetLayout = new TD.SandBar.MenuButtonItem();
			this.menuButtonItem1 = new TD.SandBar.MenuButtonItem();
			this.menuMainExtraLanguageEnglish = new TD.SandBar.MenuButtonItem();
			this.menuMainExtraLanguageGerman = new TD.SandBar.MenuButtonItem();
			this.menuMainView = new TD.SandBar.MenuBarItem();
			this.menuMainViewPositionData = new TD.SandBar.MenuButtonItem();
			this.menuMainViewPositionList = new TD.SandBar.MenuButtonItem();
			this.menuMainViewPositionTree = new TD.SandBar.MenuButtonItem();
			this.menuMainViewPositionComment = new TD.SandBar.MenuButtonItem();
			this.menuMainViewMoveList = new TD.SandBar.MenuButtonItem();
			this.menuMainViewCandidateMoves = new TD.SandBar.MenuButtonItem();
			this.menuMainViewRepertoireScore = new TD.SandBar.MenuButtonItem();
			this.menuMainViewTraining = new TD.SandBar.MenuButtonItem();
			this.menuMainViewSubRepertoires = new TD.SandBar.MenuButtonItem();
			this.menuMainViewXboardEngine = new TD.SandBar.MenuButtonItem();
			this.menuBarItem5 = new TD.SandBar.MenuBarItem();
			this.menuMainHelpAbout = new TD.SandBar.MenuButtonItem();
			this.menuMainHelpCheckForNewVersion = new TD.SandBar.MenuButtonItem();
			this.menuMainHelpBugReport = new TD.SandBar.MenuButtonItem();
			this.menuMainHelpSupportProject = new TD.SandBar.MenuButtonItem();
			this.menuMainHelpDocumentation = new TD.SandBar.MenuButtonItem();
			this.menuTestPerst = new TD.SandBar.MenuButtonItem();
			this.mniTestFirebird = new TD.SandBar.MenuButtonItem();
			this.mniTestNHibernate = new TD.SandBar.MenuButtonItem();
			this.toolBarMain = new TD.SandBar.ToolBar();
			this.tbbtnNewRepertoire = new TD.SandBar.ButtonItem();
			this.tbbtnLoadRepertoire = new TD.SandBar.ButtonItem();
			this.tbbtnTraining = new TD.SandBar.ButtonItem();
			this.tbbtnRestart = new TD.SandBar.ButtonItem();
			this.tbbtnPositionLastBranch = new TD.SandBar.ButtonItem();
			this.tbbtnMoveBack = new TD.SandBar.ButtonItem();
			this.tbbtnColorToMove = new TD.SandBar.ButtonItem();
			this.tbbtnMoveForward = new TD.SandBar.ButtonItem();
			this.tbbtnPositionNextBranch = new TD.SandBar.ButtonItem();
			this.tbbtnSwitchSides = new TD.SandBar.ButtonItem();
			this.buttonItem1 = new TD.SandBar.ButtonItem();
			this.tbbtnOptions = new TD.SandBar.ButtonItem();
			this.btnTakeSnapshot = new TD.SandBar.ButtonItem();
			this.tbbtnClose = new TD.SandBar.ButtonItem();
			this.sandDockManager1 = new TD.SandDock.SandDockManager();
			this.leftSandDock = new TD.SandDock.DockContainer();
			this.tabRepertoireScore = new TD.SandDock.DockControl();
			this.progPositionScore = new ColorProgressBar.ColorProgressBar();
			this.progTrainingScore = new ColorProgressBar.ColorProgressBar();
			this.label5 = new System.Windows.Forms.Label();
			this.lblTrainingPosition = new System.Windows.Forms.Label();
			this.tabMoveList = new TD.SandDock.DockControl();
			this.lvMoves = new GlacialComponents.Controls.GlacialList();
			this.tabPositionList = new TD.SandDock.DockControl();
			this.lvPositionList = new GlacialComponents.Controls.GlacialList();
			this.bottomSandDock = new TD.SandDock.DockContainer();
			this.tabPositionTree = new TD.SandDock.DockControl();
			this.treePosition = new System.Windows.Forms.TreeView();
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.panPositionTreeBottom = new System.Windows.Forms.Panel();
			this.btnPositionTreeAbort = new System.Windows.Forms.Button();
			this.btnUpdatePositionTree = new System.Windows.Forms.Button();
			this.label7 = new System.Windows.Forms.Label();
			this.txtNumberOfAddedMoves = new System.Windows.Forms.TextBox();
			this.btnPositionTreeCollapseAll = new System.Windows.Forms.Button();
			this.btnPositionTreeExpandAll = new System.Windows.Forms.Button();
			this.tabTrainingResult = new TD.SandDock.DockControl();
			this.lblTrainingCorrectMoveSAN = new System.Windows.Forms.Label();
			this.lblTrainingCorrectMove = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.lblTrainingAverageTimePerMove = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.txtTrainingPositionLabel = new System.Windows.Forms.TextBox();
			this.lblTrainingTimeLeftForMove = new System.Windows.Forms.Label();
			this.lblTrainingPressSpace = new System.Windows.Forms.Label();
			this.lblTrainingSpecialEvent = new System.Windows.Forms.Label();
			this.lblTrainingNumberOfCorrectAnswers = new System.Windows.Forms.Label();
			this.lblTrainingNumberOfWrongAnswers = new System.Windows.Forms.Label();
			this.lblTrainingNumberOfQuestions = new System.Windows.Forms.Label();
			this.lblTrainingWrongAnswers = new System.Windows.Forms.Label();
			this.lblTrainingCorrectAnswers = new System.Windows.Forms.Label();
			this.lblTrainingNumberQuestions = new System.Windows.Forms.Label();
			this.lblTrainingLastMoveResult = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.tabPosition = new TD.SandDock.DockControl();
			this.txtPositionPersonalEvaluation = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.btnFirebirdImport = new System.Windows.Forms.Button();
			this.btnStartPlaying = new System.Windows.Forms.Button();
			this.btnStopPlaying = new System.Windows.Forms.Button();
			this.btnStopRecording = new System.Windows.Forms.Button();
			this.btnStartRecord = new System.Windows.Forms.Button();
			this.label9 = new System.Windows.Forms.Label();
			this.txtPositionComputerEvaluation = new System.Windows.Forms.TextBox();
			this.lblPositionTrainingScore = new System.Windows.Forms.Label();
			this.cboPositionEvaluation = new System.Windows.Forms.ComboBox();
			this.label4 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.lblPositionMarkingAs = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.txtPositionLabel = new System.Windows.Forms.TextBox();
			this.chkTrainingPosition = new System.Windows.Forms.CheckBox();
			this.cboPositionMarking = new System.Windows.Forms.ComboBox();
			this.tabCandidateMoves = new TD.SandDock.DockControl();
			this.lvCandidateMoves = new GlacialComponents.Controls.GlacialList();
			this.cmnCandidateMove = new System.Windows.Forms.ContextMenu();
			this.menuCandidateMoveNoNotation = new System.Windows.Forms.MenuItem();
			this.menuCandidateMoveGoodMove = new System.Windows.Forms.MenuItem();
			this.menuCandidateMoveInterestingMove = new System.Windows.Forms.MenuItem();
			this.menuCandidateMoveExcellentMove = new System.Windows.Forms.MenuItem();
			this.menuCandidateMoveBadMove = new System.Windows.Forms.MenuItem();
			this.menuCandidateMoveDubiousMove = new System.Windows.Forms.MenuItem();
			this.menuCandidateMoveBlunder = new System.Windows.Forms.MenuItem();
			this.menuItem3 = new System.Windows.Forms.MenuItem();
			this.menuCandidateMoveUp = new System.Windows.Forms.MenuItem();
			this.menuCandidateMoveDown = new System.Windows.Forms.MenuItem();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.menuCandidateMoveDelete = new System.Windows.Forms.MenuItem();
			this.topSandDock = new TD.SandDock.DockContainer();
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
			this.cmnMoveList = new System.Windows.Forms.ContextMenu();
			this.mniMoveListNoMoveNotation = new System.Windows.Forms.MenuItem();
			this.mniMoveListGoodMove = new System.Windows.Forms.MenuItem();
			this.mniMoveListInterestingMove = new System.Windows.Forms.MenuItem();
			this.mniMoveListExcellentMove = new System.Windows.Forms.MenuItem();
			this.mniMoveListBadMove = new System.Windows.Forms.MenuItem();
			this.mniMoveListDubiousMove = new System.Windows.Forms.MenuItem();
			this.mniMoveListBlunder = new System.Windows.Forms.MenuItem();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.docMain = new TD.SandDock.DocumentContainer();
			this.tabSubRepertoires = new TD.SandDock.DockControl();
			this.lvSubRepertoires = new GlacialComponents.Controls.GlacialList();
			this.rightSandDock = new TD.SandDock.DockContainer();
			this.tabPositionComment = new TD.SandDock.DockControl();
			this.txtPositionCommentWindow = new System.Windows.Forms.TextBox();
			this.tabXboardEngine = new TD.SandDock.DockControl();
			this.txtXboardAnalysis = new System.Windows.Forms.TextBox();
			this.toolTipDynamic = new System.Windows.Forms.ToolTip(this.components);
			this.imageHighlights = new System.Windows.Forms.ImageList(this.components);
			this.imagePiecesClassic = new System.Windows.Forms.ImageList(this.components);
			this.imageBoard = new System.Windows.Forms.ImageList(this.components);
			this.imagePiecesChessmaster = new System.Windows.Forms.ImageList(this.components);
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.cmnPositionEvaluation = new System.Windows.Forms.ContextMenu();
			this.cmnPositionEvaluationNone = new System.Windows.Forms.MenuItem();
			this.cmnPositionEvaluationWhiteDecisive = new System.Windows.Forms.MenuItem();
			this.cmnPositionEvaluationWhiteClear = new System.Windows.Forms.MenuItem();
			this.cmnPositionEvaluationWhiteSlight = new System.Windows.Forms.MenuItem();
			this.cmnPositionEvaluationBalanced = new System.Windows.Forms.MenuItem();
			this.cmnPositionEvaluationBlackSlight = new System.Windows.Forms.MenuItem();
			this.cmnPositionEvaluationBlackClear = new System.Windows.Forms.MenuItem();
			this.cmnPositionEvaluationBlackDecisive = new System.Windows.Forms.MenuItem();
			this.cmnPositionEvaluationBlackUnclear = new System.Windows.Forms.MenuItem();
			this.cmnPositionEvaluationBlackCompensation = new System.Windows.Forms.MenuItem();
			this.timerTraining = new System.Windows.Forms.Timer(this.components);
			this.updateAnalysis = new System.Windows.Forms.Timer(this.components);
			this.timerWaitingForSpace = new System.Windows.Forms.Timer(this.components);
			this.timerShowCorrectMove = new System.Windows.Forms.Timer(this.components);
			this.buttonItem2 = new TD.SandBar.ButtonItem();
			this.treeRepertoire = new System.Windows.Forms.TreeView();
			this.tabAnalysisEngine = new TD.SandDock.DockControl();
			this.panAnalysisTop = new System.Windows.Forms.Panel();
			this.tabLearnComment = new TD.SandDock.DockControl();
			this.tabTrainingFeedbackEngine = new TD.SandDock.DockControl();
			this.gamePanel = new System.Windows.Forms.Panel();
			this.panLearnNavEditAddSequence = new System.Windows.Forms.Panel();
			this.panLearnBottom = new System.Windows.Forms.Panel();
			this.panLearnNavButtons = new System.Windows.Forms.Panel();
			this.panTrainingMode = new System.Windows.Forms.Panel();
			this.panTrainingNext = new System.Windows.Forms.Panel();
			this.topSandBarDock.SuspendLayout();
			this.leftSandDock.SuspendLayout();
			this.tabRepertoireScore.SuspendLayout();
			this.tabMoveList.SuspendLayout();
			this.tabPositionList.SuspendLayout();
			this.bottomSandDock.SuspendLayout();
			this.tabPositionTree.SuspendLayout();
			this.panPositionTreeBottom.SuspendLayout();
			this.tabTrainingResult.SuspendLayout();
			this.tabPosition.SuspendLayout();
			this.tabCandidateMoves.SuspendLayout();
			this.tabSubRepertoires.SuspendLayout();
			this.rightSandDock.SuspendLayout();
			this.tabPositionComment.SuspendLayout();
			this.tabXboardEngine.SuspendLayout();
			this.SuspendLayout();

			// 
			// imgListIcons
			// 
			this.imgListIcons.ImageSize = ((System.Drawing.Size)(resources.GetObject("imgListIcons.ImageSize")));
			this.imgListIcons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgListIcons.ImageStream")));
			this.imgListIcons.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// imgList
			// 
			this.imgList.ImageSize = ((System.Drawing.Size)(resources.GetObject("imgList.ImageSize")));
			this.imgList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgList.ImageStream")));
			this.imgList.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// sandBarManager1
			// 
			this.sandBarManager1.BottomContainer = this.bottomSandBarDock;
			this.sandBarManager1.LeftContainer = this.leftSandBarDock;
			this.sandBarManager1.OwnerForm = this;
			this.sandBarManager1.RightContainer = this.rightSandBarDock;
			this.sandBarManager1.TopContainer = this.topSandBarDock;
			// 
			// bottomSandBarDock
			// 
			this.bottomSandBarDock.AccessibleDescription = ((string)(resources.GetObject("bottomSandBarDock.AccessibleDescription")));
			this.bottomSandBarDock.AccessibleName = ((string)(resources.GetObject("bottomSandBarDock.AccessibleName")));
			this.bottomSandBarDock.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("bottomSandBarDock.Anchor")));
			this.bottomSandBarDock.AutoScroll = ((bool)(resources.GetObject("bottomSandBarDock.AutoScroll")));
			this.bottomSandBarDock.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("bottomSandBarDock.AutoScrollMargin")));
			this.bottomSandBarDock.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("bottomSandBarDock.AutoScrollMinSize")));
			this.bottomSandBarDock.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("bottomSandBarDock.BackgroundImage")));
			this.bottomSandBarDock.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("bottomSandBarDock.Dock")));
			this.bottomSandBarDock.Enabled = ((bool)(resources.GetObject("bottomSandBarDock.Enabled")));
			this.bottomSandBarDock.Font = ((System.Drawing.Font)(resources.GetObject("bottomSandBarDock.Font")));
			this.bottomSandBarDock.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("bottomSandBarDock.ImeMode")));
			this.bottomSandBarDock.Location = ((System.Drawing.Point)(resources.GetObject("bottomSandBarDock.Location")));
			this.bottomSandBarDock.Manager = this.sandBarManager1;
			this.bottomSandBarDock.Name = "bottomSandBarDock";
			this.bottomSandBarDock.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("bottomSandBarDock.RightToLeft")));
			this.bottomSandBarDock.Size = ((System.Drawing.Size)(resources.GetObject("bottomSandBarDock.Size")));
			this.bottomSandBarDock.TabIndex = ((int)(resources.GetObject("bottomSandBarDock.TabIndex")));
			this.bottomSandBarDock.Text = resources.GetString("bottomSandBarDock.Text");
			this.toolTipDynamic.SetToolTip(this.bottomSandBarDock, resources.GetString("bottomSandBarDock.ToolTip"));
			this.toolTip1.SetToolTip(this.bottomSandBarDock, resources.GetString("bottomSandBarDock.ToolTip1"));
			this.bottomSandBarDock.Visible = ((bool)(resources.GetObject("bottomSandBarDock.Visible")));
			// 
			// leftSandBarDock
			// 
			this.leftSandBarDock.AccessibleDescription = ((string)(resources.GetObject("leftSandBarDock.AccessibleDescription")));
			this.leftSandBarDock.AccessibleName = ((string)(resources.GetObject("leftSandBarDock.AccessibleName")));
			this.leftSandBarDock.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("leftSandBarDock.Anchor")));
			this.leftSandBarDock.AutoScroll = ((bool)(resources.GetObject("leftSandBarDock.AutoScroll")));
			this.leftSandBarDock.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("leftSandBarDock.AutoScrollMargin")));
			this.leftSandBarDock.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("leftSandBarDock.AutoScrollMinSize")));
			this.leftSandBarDock.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("leftSandBarDock.BackgroundImage")));
			this.leftSandBarDock.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("leftSandBarDock.Dock")));
			this.leftSandBarDock.Enabled = ((bool)(resources.GetObject("leftSandBarDock.Enabled")));
			this.leftSandBarDock.Font = ((System.Drawing.Font)(resources.GetObject("leftSandBarDock.Font")));
			this.leftSandBarDock.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("leftSandBarDock.ImeMode")));
			this.leftSandBarDock.Location = ((System.Drawing.Point)(resources.GetObject("leftSandBarDock.Location")));
			this.leftSandBarDock.Manager = this.sandBarManager1;
			this.leftSandBarDock.Name = "leftSandBarDock";
			this.leftSandBarDock.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("leftSandBarDock.RightToLeft")));
			this.leftSandBarDock.Size = ((System.Drawing.Size)(resources.GetObject("leftSandBarDock.Size")));
			this.leftSandBarDock.TabIndex = ((int)(resources.GetObject("leftSandBarDock.TabIndex")));
			this.leftSandBarDock.Text = resources.GetString("leftSandBarDock.Text");
			this.toolTip1.SetToolTip(this.leftSandBarDock, resources.GetString("leftSandBarDock.ToolTip"));
			this.toolTipDynamic.SetToolTip(this.leftSandBarDock, resources.GetString("leftSandBarDock.ToolTip1"));
			this.leftSandBarDock.Visible = ((bool)(resources.GetObject("leftSandBarDock.Visible")));
			// 
			// rightSandBarDock
			// 
			this.rightSandBarDock.AccessibleDescription = ((string)(resources.GetObject("rightSandBarDock.AccessibleDescription")));
			this.rightSandBarDock.AccessibleName = ((string)(resources.GetObject("rightSandBarDock.AccessibleName")));
			this.rightSandBarDock.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rightSandBarDock.Anchor")));
			this.rightSandBarDock.AutoScroll = ((bool)(resources.GetObject("rightSandBarDock.AutoScroll")));
			this.rightSandBarDock.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("rightSandBarDock.AutoScrollMargin")));
			this.rightSandBarDock.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("rightSandBarDock.AutoScrollMinSize")));
			this.rightSandBarDock.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rightSandBarDock.BackgroundImage")));
			this.rightSandBarDock.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rightSandBarDock.Dock")));
			this.rightSandBarDock.Enabled = ((bool)(resources.GetObject("rightSandBarDock.Enabled")));
			this.rightSandBarDock.Font = ((System.Drawing.Font)(resources.GetObject("rightSandBarDock.Font")));
			this.rightSandBarDock.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rightSandBarDock.ImeMode")));
			this.rightSandBarDock.Location = ((System.Drawing.Point)(resources.GetObject("rightSandBarDock.Location")));
			this.rightSandBarDock.Manager = this.sandBarManager1;
			this.rightSandBarDock.Name = "rightSandBarDock";
			this.rightSandBarDock.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rightSandBarDock.RightToLeft")));
			this.rightSandBarDock.Size = ((System.Drawing.Size)(resources.GetObject("rightSandBarDock.Size")));
			this.rightSandBarDock.TabIndex = ((int)(resources.GetObject("rightSandBarDock.TabIndex")));
			this.rightSandBarDock.Text = resources.GetString("rightSandBarDock.Text");
			this.toolTip1.SetToolTip(this.rightSandBarDock, resources.GetString("rightSandBarDock.ToolTip"));
			this.toolTipDynamic.SetToolTip(this.rightSandBarDock, resources.GetString("rightSandBarDock.ToolTip1"));
			this.rightSandBarDock.Visible = ((bool)(resources.GetObject("rightSandBarDock.Visible")));
			// 
			// topSandBarDock
			// 
			this.topSandBarDock.AccessibleDescription = ((string)(resources.GetObject("topSandBarDock.AccessibleDescription")));
			this.topSandBarDock.AccessibleName = ((string)(resources.GetObject("topSandBarDock.AccessibleName")));
			this.topSandBarDock.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("topSandBarDock.Anchor")));
			this.topSandBarDock.AutoScroll = ((bool)(resources.GetObject("topSandBarDock.AutoScroll")));
			this.topSandBarDock.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("topSandBarDock.AutoScrollMargin")));
			this.topSandBarDock.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("topSandBarDock.AutoScrollMinSize")));
			this.topSandBarDock.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("topSandBarDock.BackgroundImage")));
			this.topSandBarDock.Controls.Add(this.menuMain);
			this.topSandBarDock.Controls.Add(this.toolBarMain);
			this.topSandBarDock.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("topSandBarDock.Dock")));
			this.topSandBarDock.Enabled = ((bool)(resources.GetObject("topSandBarDock.Enabled")));
			this.topSandBarDock.Font = ((System.Drawing.Font)(resources.GetObject("topSandBarDock.Font")));
			this.topSandBarDock.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("topSandBarDock.ImeMode")));
			this.topSandBarDock.Location = ((System.Drawing.Point)(resources.GetObject("topSandBarDock.Location")));
			this.topSandBarDock.Manager = this.sandBarManager1;
			this.topSandBarDock.Name = "topSandBarDock";
			this.topSandBarDock.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("topSandBarDock.RightToLeft")));
			this.topSandBarDock.Size = ((System.Drawing.Size)(resources.GetObject("topSandBarDock.Size")));
			this.topSandBarDock.TabIndex = ((int)(resources.GetObject("topSandBarDock.TabIndex")));
			this.topSandBarDock.Text = resources.GetString("topSandBarDock.Text");
			this.toolTipDynamic.SetToolTip(this.topSandBarDock, resources.GetString("topSandBarDock.ToolTip"));
			this.toolTip1.SetToolTip(this.topSandBarDock, resources.GetString("topSandBarDock.ToolTip1"));
			this.topSandBarDock.Visible = ((bool)(resources.GetObject("topSandBarDock.Visible")));
			// 
			// menuMain
			// 
			this.menuMain.AccessibleDescription = ((string)(resources.GetObject("menuMain.AccessibleDescription")));
			this.menuMain.AccessibleName = ((string)(resources.GetObject("menuMain.AccessibleName")));
			this.menuMain.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("menuMain.Anchor")));
			this.menuMain.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("menuMain.BackgroundImage")));
			this.menuMain.Buttons.AddRange(new TD.SandBar.ToolbarItemBase[] {
				this.menuMainRepertoire,
				this.menuMainSubRepertoire,
				this.menuMainPosition,
				this.menuMainMove,
				this.menuMainTraining,
				this.menuMainExtra,
				this.menuMainView,
				this.menuBarItem5});
			this.menuMain.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("menuMain.Dock")));
			this.menuMain.Enabled = ((bool)(resources.GetObject("menuMain.Enabled")));
			this.menuMain.Font = ((System.Drawing.Font)(resources.GetObject("menuMain.Font")));
			this.menuMain.Guid = new System.Guid("3587c5b9-1a94-4883-9e3d-e6910506e8ac");
			this.menuMain.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("menuMain.ImeMode")));
			this.menuMain.Location = ((System.Drawing.Point)(resources.GetObject("menuMain.Location")));
			this.menuMain.Name = "menuMain";
			this.menuMain.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("menuMain.RightToLeft")));
			this.menuMain.ShowShortcutsInToolTips = true;
			this.menuMain.Size = ((System.Drawing.Size)(resources.GetObject("menuMain.Size")));
			this.menuMain.TabIndex = ((int)(resources.GetObject("menuMain.TabIndex")));
			this.menuMain.Text = resources.GetString("menuMain.Text");
			this.toolTip1.SetToolTip(this.menuMain, resources.GetString("menuMain.ToolTip"));
			this.toolTipDynamic.SetToolTip(this.menuMain, resources.GetString("menuMain.ToolTip1"));
			this.menuMain.Visible = ((bool)(resources.GetObject("menuMain.Visible")));
			// 
			// menuMainRepertoire
			// 
			this.menuMainRepertoire.MenuItems.AddRange(new TD.SandBar.MenuButtonItem[] {
				this.menuMainRepertoireNew,
				this.menuMainRepertoireLoad,
				this.menuMainRepertoireClose,
				this.menuMainRepertoireDelete,
				this.menuMainRepertoireZIP,
				this.menuMainRepertoireExit});
			this.menuMainRepertoire.Text = resources.GetString("menuMainRepertoire.Text");
			this.menuMainRepertoire.ToolTipText = resources.GetString("menuMainRepertoire.ToolTipText");
			// 
			// menuMainRepertoireNew
			// 
			this.menuMainRepertoireNew.Image = ((System.Drawing.Image)(resources.GetObject("menuMainRepertoireNew.Image")));
			this.menuMainRepertoireNew.Shortcut = System.Windows.Forms.Shortcut.AltF1;
			this.menuMainRepertoireNew.Tag = "0";
			this.menuMainRepertoireNew.Text = resources.GetString("menuMainRepertoireNew.Text");
			this.menuMainRepertoireNew.ToolTipText = resources.GetString("menuMainRepertoireNew.ToolTipText");
			this.menuMainRepertoireNew.Activate += new System.EventHandler(this.menuMainRepertoireNew_Activate);
			// 
			// menuMainRepertoireLoad
			// 
			this.menuMainRepertoireLoad.Image = ((System.Drawing.Image)(resources.GetObject("menuMainRepertoireLoad.Image")));
			this.menuMainRepertoireLoad.Shortcut = System.Windows.Forms.Shortcut.AltF2;
			this.menuMainRepertoireLoad.Tag = "1";
			this.menuMainRepertoireLoad.Text = resources.GetString("menuMainRepertoireLoad.Text");
			this.menuMainRepertoireLoad.ToolTipText = resources.GetString("menuMainRepertoireLoad.ToolTipText");
			this.menuMainRepertoireLoad.Activate += new System.EventHandler(this.menuMainRepertoireLoad_Activate);
			// 
			// menuMainRepertoireClose
			// 
			this.menuMainRepertoireClose.Image = ((System.Drawing.Image)(resources.GetObject("menuMainRepertoireClose.Image")));
			this.menuMainRepertoireClose.Shortcut = System.Windows.Forms.Shortcut.AltF3;
			this.menuMainRepertoireClose.Tag = "4";
			this.menuMainRepertoireClose.Text = resources.GetString("menuMainRepertoireClose.Text");
			this.menuMainRepertoireClose.ToolTipText = resources.GetString("menuMainRepertoireClose.ToolTipText");
			this.menuMainRepertoireClose.Activate += new System.EventHandler(this.menuMainRepertoireClose_Activate);
			// 
			// menuMainRepertoireDelete
			// 
			this.menuMainRepertoireDelete.Image = ((System.Drawing.Image)(resources.GetObject("menuMainRepertoireDelete.Image")));
			this.menuMainRepertoireDelete.Text = resources.GetString("menuMainRepertoireDelete.Text");
			this.menuMainRepertoireDelete.ToolTipText = resources.GetString("menuMainRepertoireDelete.ToolTipText");
			this.menuMainRepertoireDelete.Activate += new System.EventHandler(this.menuMainRepertoireDelete_Activate);
			// 
			// menuMainRepertoireZIP
			// 
			this.menuMainRepertoireZIP.BeginGroup = true;
			this.menuMainRepertoireZIP.Image = ((System.Drawing.Image)(resources.GetObject("menuMainRepertoireZIP.Image")));
			this.menuMainRepertoireZIP.Text = resources.GetString("menuMainRepertoireZIP.Text");
			this.menuMainRepertoireZIP.ToolTipText = resources.GetString("menuMainRepertoireZIP.ToolTipText");
			this.menuMainRepertoireZIP.Activate += new System.EventHandler(this.menuMainRepertoireZIP_Activate);
			// 
			// menuMainRepertoireExit
			// 
			this.menuMainRepertoireExit.BeginGroup = true;
			this.menuMainRepertoireExit.Image = ((System.Drawing.Image)(resources.GetObject("menuMainRepertoireExit.Image")));
			this.menuMainRepertoireExit.Shortcut = System.Windows.Forms.Shortcut.AltF4;
			this.menuMainRepertoireExit.Tag = "6";
			this.menuMainRepertoireExit.Text = resources.GetString("menuMainRepertoireExit.Text");
			this.menuMainRepertoireExit.ToolTipText = resources.GetString("menuMainRepertoireExit.ToolTipText");
			this.menuMainRepertoireExit.Activate += new System.EventHandler(this.menuMainRepertoireExit_Activate);
			// 
			// menuMainSubRepertoire
			// 
			this.menuMainSubRepertoire.MenuItems.AddRange(new TD.SandBar.MenuButtonItem[] {
				this.menuMainSubRepertoireSave,
				this.menuMainRepertoireAdd,
				this.menuMainSubRepertoireRemove,
				this.menuMainSubRepertoireDelete,
				this.menuMainSubRepertoireClose,
				this.menuMainSubRepertoireInfo,
				this.menuMainSubRepertoireRefresh,
				this.menuMainSubRepertoireRestart,
				this.menuMainSubRepertoireCopy,
				this.menuMainSubRepertoireSplit,
				this.menuMainSubRepertoireMerge,
				this.menuMainSubRepertoireImport,
				this.menuMainSubRepertoireExport,
				this.menuMainSubRepertoireImportEPD,
				this.menuMainSubRepertoireExportEPD,
				this.menuMainSubRepertoireRemoveMarks,
				this.menuMainSubRepertoireResetAllTrainingScores,
				this.menuMainSubRepertoireRunBacksolving});
			this.menuMainSubRepertoire.Text = resources.GetString("menuMainSubRepertoire.Text");
			this.menuMainSubRepertoire.ToolTipText = resources.GetString("menuMainSubRepertoire.ToolTipText");
			// 
			// menuMainSubRepertoireSave
			// 
			this.menuMainSubRepertoireSave.Image = ((System.Drawing.Image)(resources.GetObject("menuMainSubRepertoireSave.Image")));
			this.menuMainSubRepertoireSave.Shortcut = System.Windows.Forms.Shortcut.CtrlS;
			this.menuMainSubRepertoireSave.Text = resources.GetString("menuMainSubRepertoireSave.Text");
			this.menuMainSubRepertoireSave.ToolTipText = resources.GetString("menuMainSubRepertoireSave.ToolTipText");
			this.menuMainSubRepertoireSave.Activate += new System.EventHandler(this.menuMainSubRepertoireSave_Activate);
			// 
			// menuMainRepertoireAdd
			// 
			this.menuMainRepertoireAdd.Image = ((System.Drawing.Image)(resources.GetObject("menuMainRepertoireAdd.Image")));
			this.menuMainRepertoireAdd.MenuItems.AddRange(new TD.SandBar.MenuButtonItem[] {
				this.menuMainSubRepertoireAddNewRepertoire,
				this.menuMainSubRepertoireAddExisting});
			this.menuMainRepertoireAdd.Text = resources.GetString("menuMainRepertoireAdd.Text");
			this.menuMainRepertoireAdd.ToolTipText = resources.GetString("menuMainRepertoireAdd.ToolTipText");
			// 
			// menuMainSubRepertoireAddNewRepertoire
			// 
			this.menuMainSubRepertoireAddNewRepertoire.Shortcut = System.Windows.Forms.Shortcut.CtrlShiftN;
			this.menuMainSubRepertoireAddNewRepertoire.Text = resources.GetString("menuMainSubRepertoireAddNewRepertoire.Text");
			this.menuMainSubRepertoireAddNewRepertoire.ToolTipText = resources.GetString("menuMainSubRepertoireAddNewRepertoire.ToolTipText");
			this.menuMainSubRepertoireAddNewRepertoire.Activate += new System.EventHandler(this.menuMainSubRepertoireAddNewRepertoire_Activate);
			// 
			// menuMainSubRepertoireAddExisting
			// 
			this.menuMainSubRepertoireAddExisting.Shortcut = System.Windows.Forms.Shortcut.CtrlShiftE;
			this.menuMainSubRepertoireAddExisting.Text = resources.GetString("menuMainSubRepertoireAddExisting.Text");
			this.menuMainSubRepertoireAddExisting.ToolTipText = resources.GetString("menuMainSubRepertoireAddExisting.ToolTipText");
			this.menuMainSubRepertoireAddExisting.Activate += new System.EventHandler(this.menuMainSubRepertoireAddExisting_Activate);
			// 
			// menuMainSubRepertoireRemove
			// 
			this.menuMainSubRepertoireRemove.Image = ((System.Drawing.Image)(resources.GetObject("menuMainSubRepertoireRemove.Image")));
			this.menuMainSubRepertoireRemove.Shortcut = System.Windows.Forms.Shortcut.CtrlR;
			this.menuMainSubRepertoireRemove.Text = resources.GetString("menuMainSubRepertoireRemove.Text");
			this.menuMainSubRepertoireRemove.ToolTipText = resources.GetString("menuMainSubRepertoireRemove.ToolTipText");
			this.menuMainSubRepertoireRemove.Activate += new System.EventHandler(this.menuMainSubRepertoireRemove_Activate);
			// 
			// menuMainSubRepertoireDelete
			// 
			this.menuMainSubRepertoireDelete.Image = ((System.Drawing.Image)(resources.GetObject("menuMainSubRepertoireDelete.Image")));
			this.menuMainSubRepertoireDelete.Text = resources.GetString("menuMainSubRepertoireDelete.Text");
			this.menuMainSubRepertoireDelete.ToolTipText = resources.GetString("menuMainSubRepertoireDelete.ToolTipText");
			this.menuMainSubRepertoireDelete.Activate += new System.EventHandler(this.menuMainSubRepertoireDelete_Activate);
			// 
			// menuMainSubRepertoireClose
			// 
			this.menuMainSubRepertoireClose.Image = ((System.Drawing.Image)(resources.GetObject("menuMainSubRepertoireClose.Image")));
			this.menuMainSubRepertoireClose.Text = resources.GetString("menuMainSubRepertoireClose.Text");
			this.menuMainSubRepertoireClose.ToolTipText = resources.GetString("menuMainSubRepertoireClose.ToolTipText");
			this.menuMainSubRepertoireClose.Activate += new System.EventHandler(this.menuMainSubRepertoireClose_Activate);
			// 
			// menuMainSubRepertoireInfo
			// 
			this.menuMainSubRepertoireInfo.BeginGroup = true;
			this.menuMainSubRepertoireInfo.Image = ((System.Drawing.Image)(resources.GetObject("menuMainSubRepertoireInfo.Image")));
			this.menuMainSubRepertoireInfo.Shortcut = System.Windows.Forms.Shortcut.CtrlI;
			this.menuMainSubRepertoireInfo.Tag = "3";
			this.menuMainSubRepertoireInfo.Text = resources.GetString("menuMainSubRepertoireInfo.Text");
			this.menuMainSubRepertoireInfo.ToolTipText = resources.GetString("menuMainSubRepertoireInfo.ToolTipText");
			this.menuMainSubRepertoireInfo.Activate += new System.EventHandler(this.menuMainSubRepertoireInfo_Activate);
			// 
			// menuMainSubRepertoireRefresh
			// 
			this.menuMainSubRepertoireRefresh.Image = ((System.Drawing.Image)(resources.GetObject("menuMainSubRepertoireRefresh.Image")));
			this.menuMainSubRepertoireRefresh.Shortcut = System.Windows.Forms.Shortcut.CtrlU;
			this.menuMainSubRepertoireRefresh.Text = resources.GetString("menuMainSubRepertoireRefresh.Text");
			this.menuMainSubRepertoireRefresh.ToolTipText = resources.GetString("menuMainSubRepertoireRefresh.ToolTipText");
			this.menuMainSubRepertoireRefresh.Activate += new System.EventHandler(this.menuMainSubRepertoireRefresh_Activate);
			// 
			// menuMainSubRepertoireRestart
			// 
			this.menuMainSubRepertoireRestart.Image = ((System.Drawing.Image)(resources.GetObject("menuMainSubRepertoireRestart.Image")));
			this.menuMainSubRepertoireRestart.Shortcut = System.Windows.Forms.Shortcut.ShiftF1;
			this.menuMainSubRepertoireRestart.Tag = "2";
			this.menuMainSubRepertoireRestart.Text = resources.GetString("menuMainSubRepertoireRestart.Text");
			this.menuMainSubRepertoireRestart.ToolTipText = resources.GetString("menuMainSubRepertoireRestart.ToolTipText");
			this.menuMainSubRepertoireRestart.Activate += new System.EventHandler(this.menuMainSubRepertoireRestart_Activate);
			// 
			// menuMainSubRepertoireCopy
			// 
			this.menuMainSubRepertoireCopy.BeginGroup = true;
			this.menuMainSubRepertoireCopy.Image = ((System.Drawing.Image)(resources.GetObject("menuMainSubRepertoireCopy.Image")));
			this.menuMainSubRepertoireCopy.Text = resources.GetString("menuMainSubRepertoireCopy.Text");
			this.menuMainSubRepertoireCopy.ToolTipText = resources.GetString("menuMainSubRepertoireCopy.ToolTipText");
			this.menuMainSubRepertoireCopy.Activate += new System.EventHandler(this.menuMainSubRepertoireCopy_Activate);
			// 
			// menuMainSubRepertoireSplit
			// 
			this.menuMainSubRepertoireSplit.Image = ((System.Drawing.Image)(resources.GetObject("menuMainSubRepertoireSplit.Image")));
			this.menuMainSubRepertoireSplit.Text = resources.GetString("menuMainSubRepertoireSplit.Text");
			this.menuMainSubRepertoireSplit.ToolTipText = resources.GetString("menuMainSubRepertoireSplit.ToolTipText");
			this.menuMainSubRepertoireSplit.Activate += new System.EventHandler(this.menuMainSubRepertoireSplit_Activate);
			// 
			// menuMainSubRepertoireMerge
			// 
			this.menuMainSubRepertoireMerge.Image = ((System.Drawing.Image)(resources.GetObject("menuMainSubRepertoireMerge.Image")));
			this.menuMainSubRepertoireMerge.Text = resources.GetString("menuMainSubRepertoireMerge.Text");
			this.menuMainSubRepertoireMerge.ToolTipText = resources.GetString("menuMainSubRepertoireMerge.ToolTipText");
			this.menuMainSubRepertoireMerge.Activate += new System.EventHandler(this.menuMainSubRepertoireMerge_Activate);
			// 
			// menuMainSubRepertoireImport
			// 
			this.menuMainSubRepertoireImport.BeginGroup = true;
			this.menuMainSubRepertoireImport.Image = ((System.Drawing.Image)(resources.GetObject("menuMainSubRepertoireImport.Image")));
			this.menuMainSubRepertoireImport.MenuItems.AddRange(new TD.SandBar.MenuButtonItem[] {
				this.menuMainSubRepertoireImportIntoCurrent,
				this.menuMainSubRepertoireImportIntoNew});
			this.menuMainSubRepertoireImport.Tag = "5";
			this.menuMainSubRepertoireImport.Text = resources.GetString("menuMainSubRepertoireImport.Text");
			this.menuMainSubRepertoireImport.ToolTipText = resources.GetString("menuMainSubRepertoireImport.ToolTipText");
			// 
			// menuMainSubRepertoireImportIntoCurrent
			// 
			this.menuMainSubRepertoireImportIntoCurrent.Shortcut = System.Windows.Forms.Shortcut.CtrlShiftI;
			this.menuMainSubRepertoireImportIntoCurrent.Text = resources.GetString("menuMainSubRepertoireImportIntoCurrent.Text");
			this.menuMainSubRepertoireImportIntoCurrent.ToolTipText = resources.GetString("menuMainSubRepertoireImportIntoCurrent.ToolTipText");
			this.menuMainSubRepertoireImportIntoCurrent.Activate += new System.EventHandler(this.menuMainSubRepertoireImportIntoCurrent_Activate);
			// 
			// menuMainSubRepertoireImportIntoNew
			// 
			this.menuMainSubRepertoireImportIntoNew.Shortcut = System.Windows.Forms.Shortcut.CtrlShiftR;
			this.menuMainSubRepertoireImportIntoNew.Text = resources.GetString("menuMainSubRepertoireImportIntoNew.Text");
			this.menuMainSubRepertoireImportIntoNew.ToolTipText = resources.GetString("menuMainSubRepertoireImportIntoNew.ToolTipText");
			this.menuMainSubRepertoireImportIntoNew.Activate += new System.EventHandler(this.menuMainSubRepertoireImportIntoNew_Activate);
			// 
			// menuMainSubRepertoireExport
			// 
			this.menuMainSubRepertoireExport.Image = ((System.Drawing.Image)(resources.GetObject("menuMainSubRepertoireExport.Image")));
			this.menuMainSubRepertoireExport.Text = resources.GetString("menuMainSubRepertoireExport.Text");
			this.menuMainSubRepertoireExport.ToolTipText = resources.GetString("menuMainSubRepertoireExport.ToolTipText");
			this.menuMainSubRepertoireExport.Activate += new System.EventHandler(this.menuMainSubRepertoireExport_Activate);
			// 
			// menuMainSubRepertoireImportEPD
			// 
			this.menuMainSubRepertoireImportEPD.BeginGroup = true;
			this.menuMainSubRepertoireImportEPD.Image = ((System.Drawing.Image)(resources.GetObject("menuMainSubRepertoireImportEPD.Image")));
			this.menuMainSubRepertoireImportEPD.Text = resources.GetString("menuMainSubRepertoireImportEPD.Text");
			this.menuMainSubRepertoireImportEPD.ToolTipText = resources.GetString("menuMainSubRepertoireImportEPD.ToolTipText");
			this.menuMainSubRepertoireImportEPD.Activate += new System.EventHandler(this.menuMainSubRepertoireImportEPD_Activate);
			// 
			// menuMainSubRepertoireExportEPD
			// 
			this.menuMainSubRepertoireExportEPD.Image = ((System.Drawing.Image)(resources.GetObject("menuMainSubRepertoireExportEPD.Image")));
			this.menuMainSubRepertoireExportEPD.Text = resources.GetString("menuMainSubRepertoireExportEPD.Text");
			this.menuMainSubRepertoireExportEPD.ToolTipText = resources.GetString("menuMainSubRepertoireExportEPD.ToolTipText");
			this.menuMainSubRepertoireExportEPD.Activate += new System.EventHandler(this.menuMainSubRepertoireExportEPD_Activate);
			// 
			// menuMainSubRepertoireRemoveMarks
			// 
			this.menuMainSubRepertoireRemoveMarks.BeginGroup = true;
			this.menuMainSubRepertoireRemoveMarks.Image = ((System.Drawing.Image)(resources.GetObject("menuMainSubRepertoireRemoveMarks.Image")));
			this.menuMainSubRepertoireRemoveMarks.MenuItems.AddRange(new TD.SandBar.MenuButtonItem[] {
				this.menuMainPositionRemoveMarkToDo,
				this.menuMainPositionRemoveMarkUnclear,
				this.menuMainPositionRemoveMarkCritical,
				this.menuMainPositionRemoveMarkMissedMoves,
				this.menuMainPositionRemoveMarkNewPositions});
			this.menuMainSubRepertoireRemoveMarks.Text = resources.GetString("menuMainSubRepertoireRemoveMarks.Text");
			this.menuMainSubRepertoireRemoveMarks.ToolTipText = resources.GetString("menuMainSubRepertoireRemoveMarks.ToolTipText");
			// 
			// menuMainPositionRemoveMarkToDo
			// 
			this.menuMainPositionRemoveMarkToDo.Text = resources.GetString("menuMainPositionRemoveMarkToDo.Text");
			this.menuMainPositionRemoveMarkToDo.ToolTipText = resources.GetString("menuMainPositionRemoveMarkToDo.ToolTipText");
			this.menuMainPositionRemoveMarkToDo.Activate += new System.EventHandler(this.menuMainPositionRemoveMarkToDo_Activate);
			// 
			// menuMainPositionRemoveMarkUnclear
			// 
			this.menuMainPositionRemoveMarkUnclear.Text = resources.GetString("menuMainPositionRemoveMarkUnclear.Text");
			this.menuMainPositionRemoveMarkUnclear.ToolTipText = resources.GetString("menuMainPositionRemoveMarkUnclear.ToolTipText");
			this.menuMainPositionRemoveMarkUnclear.Activate += new System.EventHandler(this.menuMainPositionRemoveMarkUnclear_Activate);
			// 
			// menuMainPositionRemoveMarkCritical
			// 
			this.menuMainPositionRemoveMarkCritical.Text = resources.GetString("menuMainPositionRemoveMarkCritical.Text");
			this.menuMainPositionRemoveMarkCritical.ToolTipText = resources.GetString("menuMainPositionRemoveMarkCritical.ToolTipText");
			this.menuMainPositionRemoveMarkCritical.Activate += new System.EventHandler(this.menuMainPositionRemoveMarkCritical_Activate);
			// 
			// menuMainPositionRemoveMarkMissedMoves
			// 
			this.menuMainPositionRemoveMarkMissedMoves.Text = resources.GetString("menuMainPositionRemoveMarkMissedMoves.Text");
			this.menuMainPositionRemoveMarkMissedMoves.ToolTipText = resources.GetString("menuMainPositionRemoveMarkMissedMoves.ToolTipText");
			this.menuMainPositionRemoveMarkMissedMoves.Activate += new System.EventHandler(this.menuMainPositionRemoveMarkMissedMoves_Activate);
			// 
			// menuMainPositionRemoveMarkNewPositions
			// 
			this.menuMainPositionRemoveMarkNewPositions.Text = resources.GetString("menuMainPositionRemoveMarkNewPositions.Text");
			this.menuMainPositionRemoveMarkNewPositions.ToolTipText = resources.GetString("menuMainPositionRemoveMarkNewPositions.ToolTipText");
			this.menuMainPositionRemoveMarkNewPositions.Activate += new System.EventHandler(this.menuMainPositionRemoveMarkNewPositions_Activate);
			// 
			// menuMainSubRepertoireResetAllTrainingScores
			// 
			this.menuMainSubRepertoireResetAllTrainingScores.BeginGroup = true;
			this.menuMainSubRepertoireResetAllTrainingScores.Image = ((System.Drawing.Image)(resources.GetObject("menuMainSubRepertoireResetAllTrainingScores.Image")));
			this.menuMainSubRepertoireResetAllTrainingScores.MenuItems.AddRange(new TD.SandBar.MenuButtonItem[] {
				this.menuMainSubRepertoireResetAllTrainingScoresZero,
				this.menuMainSubRepertoireResetAllTrainingScores100Percent});
			this.menuMainSubRepertoireResetAllTrainingScores.Text = resources.GetString("menuMainSubRepertoireResetAllTrainingScores.Text");
			this.menuMainSubRepertoireResetAllTrainingScores.ToolTipText = resources.GetString("menuMainSubRepertoireResetAllTrainingScores.ToolTipText");
			// 
			// menuMainSubRepertoireResetAllTrainingScoresZero
			// 
			this.menuMainSubRepertoireResetAllTrainingScoresZero.Text = resources.GetString("menuMainSubRepertoireResetAllTrainingScoresZero.Text");
			this.menuMainSubRepertoireResetAllTrainingScoresZero.ToolTipText = resources.GetString("menuMainSubRepertoireResetAllTrainingScoresZero.ToolTipText");
			this.menuMainSubRepertoireResetAllTrainingScoresZero.Activate += new System.EventHandler(this.menuMainSubRepertoireResetAllTrainingScoresZero_Activate);
			// 
			// menuMainSubRepertoireResetAllTrainingScores100Percent
			// 
			this.menuMainSubRepertoireResetAllTrainingScores100Percent.Text = resources.GetString("menuMainSubRepertoireResetAllTrainingScores100Percent.Text");
			this.menuMainSubRepertoireResetAllTrainingScores100Percent.ToolTipText = resources.GetString("menuMainSubRepertoireResetAllTrainingScores100Percent.ToolTipText");
			this.menuMainSubRepertoireResetAllTrainingScores100Percent.Activate += new System.EventHandler(this.menuMainSubRepertoireResetAllTrainingScores100Percent_Activate);
			// 
			// menuMainSubRepertoireRunBacksolving
			// 
			this.menuMainSubRepertoireRunBacksolving.BeginGroup = true;
			this.menuMainSubRepertoireRunBacksolving.Image = ((System.Drawing.Image)(resources.GetObject("menuMainSubRepertoireRunBacksolving.Image")));
			this.menuMainSubRepertoireRunBacksolving.MenuItems.AddRange(new TD.SandBar.MenuButtonItem[] {
				this.menuMainSubRepertoireRunBacksolvingInformator,
				this.menuMainSubRepertoireRunBacksolvingComputer});
			this.menuMainSubRepertoireRunBacksolving.Text = resources.GetString("menuMainSubRepertoireRunBacksolving.Text");
			this.menuMainSubRepertoireRunBacksolving.ToolTipText = resources.GetString("menuMainSubRepertoireRunBacksolving.ToolTipText");
			this.menuMainSubRepertoireRunBacksolvingInformator.Text = resources.GetString("menuMainSubRepertoireRunBacksolvingInformator.Text");
			this.menuMainSubRepertoireRunBacksolvingInformator.ToolTipText = resources.GetString("menuMainSubRepertoireRunBacksolvingInformator.ToolTipText");
			this.InitializeComponentPart2();
			this.InitializeComponentPart3();
			this.InitializeComponentPart4();
			this.InitializeComponentPart5();
			this.InitializeComponentPart6();
			this.InitializeComponentPart7();
		}
	}
}
