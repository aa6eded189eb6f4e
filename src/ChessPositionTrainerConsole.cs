/*
 * Builds the trainer's main window as a partial Windows Forms class, and receives validation,
 * chess-engine and DGT board events through the three interfaces it implements. The constructor
 * runs in a fixed order. It sets the zip code page, then loads or creates the settings file and
 * sets the UI culture, then builds the controls. After that it connects the FEN parser to the
 * validation board and the board to this form, checks for the figurine font, starts the recorder,
 * enables the board link and configures the window. Settings live in the shared _boIni object and
 * are saved through _bomIniManager. The one-shot timer1 tick reads them later to decide whether to
 * look for a newer version.
 */
using System;
using System.Collections;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.Globalization;
using System.Resources;
using System.Reflection;
using TD.SandDock;
using Cafechess;
using Cafechess.Validation;
using Cafechess.Control;
using Cafechess.Parsers;
using Cafechess.Engines;
using ChessPositionTrainer.components;
using DgtElectronicBoardCpt;
using ChessPositionTrainer.Training.WindowsForms;
using ChessPositionTrainer.Training;
using ColorProgressBar;

namespace ChessPositionTrainer {
    public partial class ChessPositionTrainerConsole : System.Windows.Forms.Form, Cafechess.Validation.IValidationEvents, Cafechess.Engines.IChessEngineEvents, DgtElectronicBoardCpt.IDgtEvents {

        #region Deklarationen

        private DgtElectronicBoardCpt.DgtElectronicBoard _coDgtElectronicBoard = null;
        private Cafechess.Control.Chessboard.IChessboardGui _igui = null;
        /// <summary>
        /// Starts false, so DGT move events are not suppressed until something sets it.
        /// </summary>
        private bool _bSurpressDgtMoveEvent = false;
        /// <summary>
        /// Starts as Pieces.Nothing, the empty value of the piece enumeration.
        /// </summary>
        private Cafechess.General.Chess.Pieces _DgtPromotionPiece = Cafechess.General.Chess.Pieces.Nothing;
        /// <summary>
        /// The constructor creates this as a 100 by 100 transparent surface drawn with the classic
        /// piece images.
        /// </summary>
        private Cafechess.Control.Chessboard.ChessSurface savePosition;   
        /// <summary>
        /// One validation board serves the whole form. The constructor registers this form for its
        /// events and points the FEN parser at it, so parsed positions reach the board and its
        /// results return through IValidationEvents.
        /// </summary>
        private Cafechess.Validation.StandardValidation _coBitBoard = new Cafechess.Validation.StandardValidation();
        /// <summary>
        /// The constructor sends this parser's events to _coBitBoard, not to the form.
        /// </summary>
        private Cafechess.Parsers.FenNotation _coFen = new Cafechess.Parsers.FenNotation();
        /// <summary>
        /// Looks up strings under the base name ChessPositionTrainer.Languages.strings in the
        /// running assembly. It is created by a field initializer, before LoadIniFile runs. A plain
        /// lookup uses the thread's UI culture at the moment of the call, and LoadIniFile sets that
        /// culture.
        /// </summary>
        private System.Resources.ResourceManager _coResourceManager = new ResourceManager("ChessPositionTrainer.Languages.strings", System.Reflection.Assembly.GetExecutingAssembly());
        private ChessPositionTrainer.components.CptFilterAnalysis rawEngineOutputFilter = new CptFilterAnalysis();
        /// <summary>
        /// Starts as the application title constant.
        /// </summary>
        private string _strWindowTitle = ChessPositionTrainer.components.Consts.APPLICATION_TITLE;
        private bool _ShiftKeyPressed = false;
        private bool _bHighlightingMode = false;
        /// <summary>
        /// Null until the constructor creates the recorder and initialises it with the window
        /// handle.
        /// </summary>
        private BassRecord rBassRecording = null;
        /// <summary>
        /// The PGN window, engine and analysis objects below start as null.
        /// </summary>
        private PGNGames _frmPGNgames = null;
        private Cafechess.Engines.Xboard XboardEngine = null;
        private Cafechess.Engines.CraftyAnalysis AnalysisInfo = null;

        //Training
        private ChessPositionTrainer.Training.TrainingOptions coTrainingOptions = null;
        /// <summary>
        /// Null at construction, like the training options above.
        /// </summary>
        private ChessPositionTrainer.Training.WindowsForms.TrainingCenter _frmTrainingCenter = null;

        //Other objects
        private Cafechess.Control.Chessboard.ChessBoardII _objChessboard = new Cafechess.Control.Chessboard.ChessBoardII();
        /// <summary>
        /// These non-generic ArrayLists start empty and hold plain object entries, so code reading
        /// them must cast each element.
        /// </summary>
        private ArrayList _arrSquareHighlight = new ArrayList();
        private ArrayList _arrSquareColors = new ArrayList();
        private ArrayList _arrboSubRepertoire = new ArrayList();
        private ArrayList _arrbomSubRepertoireManager = new ArrayList();
        private ArrayList _arrbomPositionManager = new ArrayList();
        private ArrayList _arrbomCandidateMoveManager = new ArrayList();

        /// <summary>
        /// Null until an array of candidate moves is assigned.
        /// </summary>
        private CandidateMove[] _boCandidateMove = null;
        private ArrayList _arrHighlightedSquares = new ArrayList(); // Speichert Squares, die im Commentarfenster markiert wurden
        /// <summary>
        /// The seed is the current millisecond, a value from 0 to 999. Only a thousand distinct
        /// sequences can come out of it, and two instances seeded in the same millisecond produce
        /// the same sequence.
        /// </summary>
        private Random _objRandom = new Random(DateTime.Now.Millisecond);
        /// <summary>
        /// A non-generic Stack, so popped positions come back as object and need a cast.
        /// </summary>
        private Stack _stackTrainingPosition = new Stack();

        //Managers
        private IniManager _bomIniManager;
        /// <summary>
        /// Null at construction. LoadIniFile also clears the repertoire file names and
        /// _bRepertoireLoaded, so the form starts with no repertoire counted as loaded.
        /// </summary>
        private RepertoireManager _bomMainRepertoireManager = null;

        //Threads, Invokes, Delegates
        private System.Threading.Thread _threadPositionTree = null;
        /// <summary>
        /// The worker thread fields, including the position-tree one above, are null at
        /// construction.
        /// </summary>
        private System.Threading.Thread _threadPositionList = null;
        private System.Threading.Thread _threadTrainingScore = null;
        private System.Threading.Thread _threadGetVariationLeadingToWorstPosition = null;

        //Boolean
        private Ini _boIni = null;
        private bool m_bLayoutCalled = false;
        /// <summary>
        /// Starts false. LoadIniFile is the constructor's first call after the field initializers,
        /// so on that call the splash status line is skipped.
        /// </summary>
        private bool _bLoadingApplication = false;
        private bool _bRepertoireLoaded = false;
        private bool _bSubRepertoireActive = false;
        private bool _bTrainingMode = false;
        /// <summary>
        /// These flags start false; only _bTrainingModeFirstRun below starts true.
        /// </summary>
        private bool _bPositionUpdate = false;
        private bool _bPositionEditOn = false;
        private bool _bShowNovelty = false;
        private bool _bEnterNewPosition = false;
        private bool _bCancelEdit = false;
        private bool _bIgnoreCandidateListViewEvents = false;
        /// <summary>
        /// The one flag in this block that starts true.
        /// </summary>
        private bool _bTrainingModeFirstRun = true;
        private bool _bTrainingLineNotCorrect = false;
        private bool _bTrainingMoveWrong = false;
        private bool _bLayoutSetBackToFactory = false;
        private bool _bCheckForUpdate = false;
        private bool _bTrainingWaitingForSpaceShow = false;

        //Enumeration
        private ChessPositionTrainer.Utilities.enmColor _udtColorToMove = ChessPositionTrainer.Utilities.enmColor.White;
        /// <summary>
        /// Like _udtColorToMove above, the start colour and the repertoire colour begin as White.
        /// </summary>
        private ChessPositionTrainer.Utilities.enmColor _udtColorToStart = ChessPositionTrainer.Utilities.enmColor.White;
        private ChessPositionTrainer.Utilities.enmColor _udtRepertoireColor = ChessPositionTrainer.Utilities.enmColor.White;
        /// <summary>
        /// Each of these state fields starts as Pending.
        /// </summary>
        private ChessPositionTrainer.Utilities.enmState _stateTrainingScore = ChessPositionTrainer.Utilities.enmState.Pending;
        private ChessPositionTrainer.Utilities.enmState _statePositionList = ChessPositionTrainer.Utilities.enmState.Pending;
        private ChessPositionTrainer.Utilities.enmState _statePositionTree = ChessPositionTrainer.Utilities.enmState.Pending;
        private ChessPositionTrainer.Utilities.enmState _stateTrainingWaitForSpace = ChessPositionTrainer.Utilities.enmState.Pending;
        private ChessPositionTrainer.Utilities.enmState _stateInternetConnectivity = ChessPositionTrainer.Utilities.enmState.Pending;
        private ChessPositionTrainer.Utilities.enmState _stateGetVariationLeadingToWorstPosition = ChessPositionTrainer.Utilities.enmState.Pending;
        
        //Guids
        private Guid _gidLastPositionCritical = Guid.Empty;
        /// <summary>
        /// All nine last-position ids, from _gidLastPositionCritical down, start as Guid.Empty.
        /// </summary>
        private Guid _gidLastPositionToDo = Guid.Empty;
        private Guid _gidLastPositionUnclear = Guid.Empty;
        private Guid _gidLastPositionNew = Guid.Empty;
        private Guid _gidLastPositionMissedMove = Guid.Empty;
        private Guid _gidLastPositionWithManyCandidateMoves = Guid.Empty;
        private Guid _gidLastPositionWithName = Guid.Empty;
        private Guid _gidLastPositionLeafNode = Guid.Empty;
        private Guid _gidLastPositionLeafNodeWOeval = Guid.Empty;

        //Integer
        private int _nTargetSubRepertoireIndex = -1;
        private int _nPositionTreeMovesAdded = 0;
        /// <summary>
        /// The training counters start at zero, while the move number below starts at 1.
        /// </summary>
        private int _nTrainingStatisticWrongAnswers = 0;
        private int _nTrainingStatisticNumberOfPositions = 0;
        private int _nTrainingStatisticCorrectAnswers = 0;
        private int _nTrainingStatisticCorrectAnswersInARow = 0;
        private int _nMoveListContextMenuSelectedRow = -1;
        private int _nMoveListContextMenuSelectedColumn = -1;
        private int _nCandidateMovesContextMenuSelectedRow = -1;
        /// <summary>
        /// Starts at 1, not 0.
        /// </summary>
        private int _nMoveNumber = 1;
        private int _nActiveRepertoireIndex = -1;
        private int _nTrainingNumberOfCorrectRuns = 0;
        private int _nTrainingNumberOfMovesOfWorstVariation = 0;
        private int _nTrainingOverallScoreOfWorstVariation = 0;

        //String
        private string _strRepertoireFile = string.Empty;
        /// <summary>
        /// File, folder and position strings start empty. LoadIniFile empties the two repertoire
        /// file names again on each call.
        /// </summary>
        private string _strSubRepertoireFile = string.Empty;
        private string _strRepertoireName = string.Empty;
        private string _strRepertoireFolder = string.Empty;
        private string _strLastFile =string.Empty;
        private string _strLastPosition = string.Empty;
        private string _strLastPositionBeforeEdit = string.Empty;
        /// <summary>
        /// Both the normal and the training start position begin as the FEN start-position
        /// constant.
        /// </summary>
        private string _strStartPosition = ChessPositionTrainer.components.Consts.FEN_START_POSITION;
        private string _strTrainingStartPosition = ChessPositionTrainer.components.Consts.FEN_START_POSITION;
        private string _strTrainingLastPosition = string.Empty;
        private string _strTrainingAllLastPositions = string.Empty;
        private string _strTrainingCorrectMoveSquareSource = string.Empty;
        private string _strTrainingCorrectMoveSquareTarget = string.Empty;
        /// <summary>
        /// The two position arrays stay null until filled.
        /// </summary>
        private string[] _strTrainingPosition = null;
        private string[] _strTrainingPositionForOpponent = null;
        private string _strPreviousFEN = string.Empty;
        /// <summary>
        /// Starts false, like the promotion flag below.
        /// </summary>
        private bool _bTrainingShowCorrectMove = false;

        private bool _IgnorePromotion = false;

        private TD.SandDock.DockControl tabPositionComment;
        private TD.SandBar.MenuButtonItem menuMainViewPositionComment;
        private System.Windows.Forms.TextBox txtPositionCommentWindow;
        private System.Windows.Forms.Timer timerTraining;
        private System.Windows.Forms.Timer updateAnalysis;
        /// <summary>
        /// Both DateTime fields are unassigned structs, so they hold DateTime.MinValue until set.
        /// </summary>
        private DateTime m_dt;
        private DateTime _dtTrainingTimer;
        private TD.SandDock.DockControl tabXboardEngine;
        private TD.SandBar.MenuButtonItem menuMainHelpBugReport;
        private System.Windows.Forms.TextBox txtXboardAnalysis;
        private TD.SandBar.MenuButtonItem menuMainExtraResetLayout;
        private TD.SandBar.MenuButtonItem menuMainSubRepertoireRunBacksolving;
        private System.Windows.Forms.ContextMenu cmnPositionEvaluation;
        private System.Windows.Forms.MenuItem cmnPositionEvaluationNone;
        private System.Windows.Forms.MenuItem cmnPositionEvaluationWhiteDecisive;
        private System.Windows.Forms.MenuItem cmnPositionEvaluationWhiteClear;
        private System.Windows.Forms.MenuItem cmnPositionEvaluationWhiteSlight;
        private System.Windows.Forms.MenuItem cmnPositionEvaluationBalanced;
        private System.Windows.Forms.MenuItem cmnPositionEvaluationBlackSlight;
        private System.Windows.Forms.MenuItem cmnPositionEvaluationBlackClear;
        private System.Windows.Forms.MenuItem cmnPositionEvaluationBlackDecisive;
        private System.Windows.Forms.MenuItem cmnPositionEvaluationBlackUnclear;
        private System.Windows.Forms.MenuItem cmnPositionEvaluationBlackCompensation;
        private TD.SandBar.MenuButtonItem menuTestPerst;
        private System.Windows.Forms.Label lblTrainingSpecialEvent;
        private System.Windows.Forms.Label lblTrainingPressSpace;
        private System.Windows.Forms.ImageList imgListIcons;
        private System.Windows.Forms.ImageList imgList;
        private TD.SandBar.SandBarManager sandBarManager1;
        private TD.SandBar.ToolBarContainer leftSandBarDock;
        private TD.SandBar.ToolBarContainer rightSandBarDock;
        private TD.SandBar.ToolBarContainer bottomSandBarDock;
        private TD.SandBar.ToolBarContainer topSandBarDock;
        private TD.SandBar.MenuBarItem menuBarItem5;
        private TD.SandDock.SandDockManager sandDockManager1;
        private TD.SandDock.DockContainer leftSandDock;
        private TD.SandDock.DockContainer bottomSandDock;
        private TD.SandDock.DockContainer topSandDock;
        private TD.SandDock.DockControl tabPositionList;
        private TD.SandDock.DockControl tabMoveList;
        private TD.SandDock.DockControl tabRepertoireScore;
        private TD.SandDock.DockControl tabCandidateMoves;
        private TD.SandDock.DockControl tabPosition;
        private TD.SandBar.ToolBar toolBarMain;
        private TD.SandBar.MenuBarItem menuMainRepertoire;
        private TD.SandBar.MenuBarItem menuMainView;
        private TD.SandBar.MenuBarItem menuMainMove;
        private TD.SandBar.MenuButtonItem menuMainRepertoireNew;
        private TD.SandBar.MenuButtonItem menuMainRepertoireLoad;
        private TD.SandBar.MenuButtonItem menuMainRepertoireClose;
        private TD.SandBar.MenuButtonItem menuMainRepertoireExit;
        private TD.SandBar.MenuButtonItem menuMainViewPositionList;
        private TD.SandBar.MenuButtonItem menuMainViewPositionTree;
        private TD.SandBar.MenuButtonItem menuMainViewMoveList;
        private TD.SandBar.MenuButtonItem menuMainViewPositionData;
        private TD.SandBar.MenuButtonItem menuMainViewRepertoireScore;
        private TD.SandBar.MenuButtonItem menuMainViewCandidateMoves;
        private TD.SandBar.MenuButtonItem menuMainMoveBackward;
        private TD.SandBar.MenuButtonItem menuMainMoveForward;
        private TD.SandBar.MenuButtonItem menuMainMoveDelete;
        private TD.SandBar.MenuButtonItem menuMainMoveUp;
        private TD.SandBar.MenuButtonItem menuMainMoveDown;
        private TD.SandBar.MenuBarItem menuMainTraining;
        private TD.SandBar.MenuButtonItem menuMainTrainingStart;
        private TD.SandBar.ButtonItem tbbtnNewRepertoire;
        private TD.SandBar.ButtonItem tbbtnLoadRepertoire;
        private TD.SandBar.ButtonItem tbbtnRestart;
        private TD.SandBar.ButtonItem tbbtnSwitchSides;
        private TD.SandBar.ButtonItem tbbtnOptions;
        private TD.SandBar.ButtonItem tbbtnTraining;
        private TD.SandBar.ButtonItem tbbtnColorToMove;
        private TD.SandBar.ButtonItem tbbtnMoveForward;
        private TD.SandBar.ButtonItem tbbtnClose;
        private GlacialComponents.Controls.GlacialList lvMoves;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lblTrainingPosition;
        private GlacialComponents.Controls.GlacialList lvCandidateMoves;
        private System.Windows.Forms.ComboBox cboPositionEvaluation;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblPositionMarkingAs;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtPositionLabel;
        private System.Windows.Forms.CheckBox chkTrainingPosition;
        private System.Windows.Forms.ComboBox cboPositionMarking;
        private System.Windows.Forms.Label lblPositionTrainingScore;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;        
        private TD.SandBar.MenuBar menuMain;
        private TD.SandDock.DockControl tabTrainingResult;
        private System.Windows.Forms.Label lblTrainingLastMoveResult;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label lblTrainingNumberOfCorrectAnswers;
        private System.Windows.Forms.Label lblTrainingNumberOfWrongAnswers;
        private System.Windows.Forms.Label lblTrainingNumberOfQuestions;
        private System.Windows.Forms.Label lblTrainingWrongAnswers;
        private System.Windows.Forms.Label lblTrainingCorrectAnswers;
        private System.Windows.Forms.Label lblTrainingNumberQuestions;

        private TD.SandBar.ButtonItem tbbtnMoveBack;
        private System.Windows.Forms.ContextMenu cmnMoveList;
        private System.Windows.Forms.MenuItem mniMoveListNoMoveNotation;
        private System.Windows.Forms.MenuItem mniMoveListGoodMove;
        private System.Windows.Forms.MenuItem mniMoveListInterestingMove;
        private System.Windows.Forms.MenuItem mniMoveListExcellentMove;
        private System.Windows.Forms.MenuItem mniMoveListBadMove;
        private System.Windows.Forms.MenuItem mniMoveListDubiousMove;
        private System.Windows.Forms.MenuItem mniMoveListBlunder;
        private System.Windows.Forms.ContextMenu cmnCandidateMove;
        private System.Windows.Forms.MenuItem menuItem3;
        private TD.SandBar.MenuButtonItem menuMainHelpAbout;
        private TD.SandBar.MenuButtonItem menuMainHelpDocumentation;
        private System.Windows.Forms.MenuItem menuCandidateMoveNoNotation;
        private System.Windows.Forms.MenuItem menuCandidateMoveGoodMove;
        private System.Windows.Forms.MenuItem menuCandidateMoveInterestingMove;
        private System.Windows.Forms.MenuItem menuCandidateMoveExcellentMove;
        private System.Windows.Forms.MenuItem menuCandidateMoveBadMove;
        private System.Windows.Forms.MenuItem menuCandidateMoveDubiousMove;
        private System.Windows.Forms.MenuItem menuCandidateMoveBlunder;
        private System.Windows.Forms.MenuItem menuCandidateMoveUp;
        private System.Windows.Forms.MenuItem menuCandidateMoveDown;
        private System.Windows.Forms.MenuItem menuCandidateMoveDelete;
        private TD.SandBar.MenuButtonItem menuMainViewTraining;
        private System.Windows.Forms.MenuItem menuItem1;
        private System.Windows.Forms.ToolTip toolTip1;
        private GlacialComponents.Controls.GlacialList lvPositionList;
        private System.Windows.Forms.ToolTip toolTipDynamic;
        private TD.SandDock.DockControl tabPositionTree;
        private System.Windows.Forms.Button btnUpdatePositionTree;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtNumberOfAddedMoves;
        private System.Windows.Forms.Button btnPositionTreeCollapseAll;
        private System.Windows.Forms.Button btnPositionTreeExpandAll;
        private System.Windows.Forms.Button btnPositionTreeAbort;
        private System.Windows.Forms.Panel panPositionTreeBottom;
        private TD.SandBar.MenuButtonItem menuMainRepertoireAdd;
        private TD.SandBar.MenuButtonItem menuMainViewSubRepertoires;
        private TD.SandBar.MenuButtonItem menuMainSubRepertoireAddNewRepertoire;
        private TD.SandBar.MenuButtonItem menuMainSubRepertoireAddExisting;
        private TD.SandBar.MenuButtonItem menuMainSubRepertoireRemove;
        private TD.SandBar.MenuButtonItem menuMainSubRepertoireSave;
        private TD.SandBar.MenuButtonItem menuMainSubRepertoireInfo;
        private TD.SandBar.MenuButtonItem menuMainSubRepertoireRefresh;
        private TD.SandBar.MenuButtonItem menuMainSubRepertoireRestart;
        private TD.SandBar.MenuButtonItem menuMainSubRepertoireImport;
        private TD.SandBar.MenuButtonItem menuMainSubRepertoireImportIntoCurrent;
        private TD.SandBar.MenuButtonItem menuMainSubRepertoireClose;
        private TD.SandBar.MenuButtonItem menuMainSubRepertoireDelete;
        private TD.SandBar.MenuButtonItem menuMainSubRepertoireImportIntoNew;
        private TD.SandDock.DocumentContainer docMain;
        private TD.SandBar.MenuBarItem menuMainSubRepertoire;
        private ColorProgressBar.ColorProgressBar progTrainingScore;
        private ColorProgressBar.ColorProgressBar progPositionScore;
        private TD.SandBar.MenuButtonItem menuMainMoveCopyToClipboard;
        private System.Windows.Forms.ImageList imageHighlights;
        private TD.SandBar.MenuBarItem menuMainExtra;
        private TD.SandBar.MenuButtonItem menuMainExtraOptions;
        private TD.SandBar.MenuButtonItem menuMainSubRepertoireSplit;
        private TD.SandBar.MenuButtonItem menuMainSubRepertoireMerge;
        private TD.SandBar.MenuButtonItem menuMainSubRepertoireResetAllTrainingScores;
        private TD.SandBar.MenuButtonItem menuMainSubRepertoireCopy;
        private TD.SandDock.DockControl tabSubRepertoires;
        private GlacialComponents.Controls.GlacialList lvSubRepertoires;
        private TD.SandDock.DockContainer rightSandDock;
        private TD.SandBar.MenuButtonItem menuMainExtraCheckMyGames;
        private TD.SandBar.MenuButtonItem menuMainExtraUpdateTrainingScores;
        private TD.SandBar.MenuButtonItem menuMainExtraCheckGamesShowNovelities;
        private TD.SandBar.MenuButtonItem menuMainExtraCheckGamesMoveToArchive;
        private TD.SandBar.MenuButtonItem menuMainRepertoireDelete;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.TreeView treePosition;
        // Part3 (ChessPositionTrainerConsole.Designer.cs) suspends and sets up these controls of
        // a later layout; the window shows none of them.
        private System.Windows.Forms.TreeView treeRepertoire;
        private TD.SandDock.DockControl tabAnalysisEngine;
        private System.Windows.Forms.Panel panAnalysisTop;
        private TD.SandDock.DockControl tabLearnComment;
        private TD.SandDock.DockControl tabTrainingFeedbackEngine;
        private System.Windows.Forms.Panel gamePanel;
        private System.Windows.Forms.Panel panLearnNavEditAddSequence;
        private System.Windows.Forms.Panel panLearnBottom;
        private System.Windows.Forms.Panel panLearnNavButtons;
        private System.Windows.Forms.Panel panTrainingMode;
        private System.Windows.Forms.Panel panTrainingNext;
        private TD.SandBar.MenuButtonItem menuMainExtraFixPositionNotations;
        /// <summary>
        /// The classic piece images are the set the constructor gives to savePosition.
        /// </summary>
        private System.Windows.Forms.ImageList imagePiecesClassic;
        private System.Windows.Forms.ImageList imageBoard;
        private System.Windows.Forms.ImageList imagePiecesChessmaster;
        /// <summary>
        /// Its Tick handler, timer1_Tick, detaches itself on the first tick.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        private TD.SandBar.MenuButtonItem menuMainHelpSupportProject;
        private TD.SandBar.MenuButtonItem menuMainHelpCheckForNewVersion;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label lblTrainingTimeLeftForMove;
        private System.Windows.Forms.Label lblTrainingAverageTimePerMove;
        private System.Windows.Forms.TextBox txtTrainingPositionLabel;
        private System.Windows.Forms.Timer timerWaitingForSpace;
        private System.Windows.Forms.Timer timerShowCorrectMove;
        private System.Windows.Forms.Label lblTrainingCorrectMove;
        private System.Windows.Forms.Label lblTrainingCorrectMoveSAN;
        private TD.SandBar.MenuButtonItem menuMainExtraEngine;
        private TD.SandBar.ButtonItem tbbtnPositionLastBranch;
        private TD.SandBar.ButtonItem tbbtnPositionNextBranch;
        private TD.SandBar.MenuButtonItem menuMainViewXboardEngine;
        private TD.SandBar.MenuButtonItem menuButtonItem1;
        private TD.SandBar.MenuButtonItem menuMainExtraLanguageEnglish;
        private TD.SandBar.MenuButtonItem menuMainExtraLanguageGerman;
        private TD.SandBar.ButtonItem buttonItem1;
        private TD.SandBar.MenuButtonItem menuMainRepertoireZIP;
        private System.Windows.Forms.TextBox txtPositionComputerEvaluation;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Button btnStartRecord;
        private System.Windows.Forms.Button btnStopRecording;
        private System.Windows.Forms.Button btnStopPlaying;
        private System.Windows.Forms.Button btnStartPlaying;
        private System.Windows.Forms.Button btnFirebirdImport;
        private TD.SandBar.MenuButtonItem mniTestFirebird;
        private TD.SandBar.MenuButtonItem mniTestNHibernate;
        private TD.SandBar.MenuButtonItem menuMainSubRepertoireRunBacksolvingInformator;
        private TD.SandBar.MenuButtonItem menuMainSubRepertoireRunBacksolvingComputer;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtPositionPersonalEvaluation;
        private TD.SandBar.MenuButtonItem menuMainSubRepertoireResetAllTrainingScoresZero;
        private TD.SandBar.MenuButtonItem menuMainSubRepertoireResetAllTrainingScores100Percent;
        private TD.SandBar.ButtonItem btnTakeSnapshot;
        private TD.SandBar.MenuButtonItem menuMainSubRepertoireExport;
        private TD.SandBar.MenuButtonItem menuMainSubRepertoireImportEPD;
        private TD.SandBar.MenuButtonItem menuMainSubRepertoireExportEPD;
        private TD.SandBar.MenuButtonItem menuMainPositionEditMode;
        private TD.SandBar.MenuButtonItem menuMainPositionEditModeNewPosition;
        private TD.SandBar.MenuButtonItem menuMainPositionEditModeCurrentPosition;
        private TD.SandBar.MenuButtonItem menuMainPositionDelete;
        private TD.SandBar.MenuButtonItem menuMainPositionLastBranch;
        private TD.SandBar.MenuButtonItem menuMainPositionNextBranch;
        private TD.SandBar.MenuButtonItem menuMainPositionPreviousToDo;
        private TD.SandBar.MenuButtonItem menuMainPositionNextToDo;
        private TD.SandBar.MenuButtonItem menuMainPositionPreviousCritical;
        private TD.SandBar.MenuButtonItem menuMainPositionNextCritical;
        private TD.SandBar.MenuButtonItem menuMainPositionPreviousUnclear;
        private TD.SandBar.MenuButtonItem menuMainPositionNextUnclear;
        private TD.SandBar.MenuButtonItem menuMainPositionPreviousWithName;
        private TD.SandBar.MenuButtonItem menuMainPositionNextWithName;
        private TD.SandBar.MenuButtonItem menuMainPositionLastLeafNode;
        private TD.SandBar.MenuButtonItem menuMainPositionNextLeafNode;
        private TD.SandBar.MenuButtonItem menuMainPositionLastLeafNodeWOeval;
        private TD.SandBar.MenuButtonItem menuMainPositionNextLeafNodeWOeval;
        private TD.SandBar.MenuButtonItem menuMainPositionGoToWithMoreThanOneCandidateMove;
        private TD.SandBar.MenuButtonItem menuMainPositionCopy;
        private TD.SandBar.MenuButtonItem menuMainPositionPaste;
        private TD.SandBar.MenuButtonItem menuMainPositionResetTrainingScore;
        private TD.SandBar.MenuButtonItem menuMainPositionSwitchSide;
        private TD.SandBar.MenuButtonItem menuMainPositionTakeSnapshot;
        private TD.SandBar.MenuBarItem menuMainPosition;
        private TD.SandBar.MenuButtonItem menuMainPositionRemoveMarkToDo;
        private TD.SandBar.MenuButtonItem menuMainPositionRemoveMarkUnclear;
        private TD.SandBar.MenuButtonItem menuMainPositionRemoveMarkCritical;
        private TD.SandBar.MenuButtonItem menuMainPositionRemoveMarkMissedMoves;
        private TD.SandBar.MenuButtonItem menuMainSubRepertoireRemoveMarks;
        private TD.SandBar.MenuButtonItem menuButtonItem3;
        private TD.SandBar.MenuButtonItem menuButtonItem4;
        private TD.SandBar.MenuButtonItem menuMainPositionRemoveMarkNewPositions;
        private TD.SandBar.MenuButtonItem menuMainPositionPreviousMissedMove;
        private TD.SandBar.MenuButtonItem menuMainPositionPreviousNewPosition;
        private TD.SandBar.MenuButtonItem menuMainPositionNextMissedMove;
        private TD.SandBar.MenuButtonItem menuMainPositionNextNewPosition;
        private TD.SandBar.MenuButtonItem menuMainExtraMarkPositionsOfMissedMoves;
        private TD.SandBar.MenuButtonItem mnDgtSupport;
        private TD.SandBar.ButtonItem buttonItem2;

        //Container
        private System.ComponentModel.IContainer components;

        #endregion Deklarationen

        /// <summary>
        /// The order of steps matters. Settings and culture come before InitializeComponent. The
        /// board wiring, recorder and DGT setup come after it, because they use designer-created
        /// controls or the window handle.
        /// </summary>
        public ChessPositionTrainerConsole() {
            // Use the OEM United States code page (437) for zip archives.
            ICSharpCode.SharpZipLib.Zip.ZipStrings.CodePage = 437;

            // Runs before InitializeComponent, so the thread's UI culture is already set while the
            // controls are built. It also clears the repertoire file names and the loaded flag.
            LoadIniFile();

            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            //Chessboard
            savePosition = new Cafechess.Control.Chessboard.ChessSurface(new Rectangle(0, 0, 100, 100), Color.Transparent);
            // imagePiecesClassic is created in InitializeComponent, so this line must follow it;
            // before that the field is still null.
            savePosition.ChessImages = imagePiecesClassic;
            // Drops the ChessBoardII made by the field initializer, leaving this field null after
            // construction.
            _objChessboard = null;

            // Registers this form as the listener for validation events. The next line makes the
            // FEN parser report to the board, so a parsed position travels from parser to board to
            // form. The board's FEN format is then set to four space-separated placeholders.
            _coBitBoard.AddEvents(this);
            _coFen.AddEvents(_coBitBoard);
            _coBitBoard.FenFormat = "{0} {1} {2} {3}";

            // The sub-repertoire dock starts collapsed.
            tabSubRepertoires.LayoutSystem.Collapsed = true;

            // check for figurine font being installed
            System.Drawing.Font objFigurineFont = new Font("FigurineSymbol T1", 16);
            // GDI+ substitutes a default family when the requested one is not installed, so a Name
            // different from the one requested shows the font is missing. The check only warns
            // with an OK box, and startup continues either way.
            if (objFigurineFont.Name != "FigurineSymbol T1") {
                MessageBox.Show(GetLocalization("Message.FigurineFontMissing"), GetLocalization("Message.FigurineFontMissingTitel"), System.Windows.Forms.MessageBoxButtons.OK);
            }
            // Reading this.Handle creates the window handle if the form has none yet. The recorder
            // is initialised with that handle as an int.
            rBassRecording = new BassRecord();
            rBassRecording.Init(this.Handle.ToInt32());
            // The DGT board link and Configure run last, after the controls, board wiring and
            // recorder are in place.
            DgtEletronicBoardEnable();
            Configure();
        }

        #region Methoden

        /// <summary>
        /// After the main form is shown check is a new version of the program
        /// is available?
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e) {
            // The handler detaches itself, so its body runs at most once even if the timer keeps
            // ticking. _bCheckForUpdate is a second guard that stays true afterwards.
            timer1.Tick -= new EventHandler(timer1_Tick);
            // UpdateChessboardUI runs at the end of this first pass whatever the update settings
            // are, including NoCheck.
            if (_bCheckForUpdate == false) {
                _bCheckForUpdate = true;

                // first time initialization
                if (_boIni.LastUpdateDateCheck == DateTime.MinValue) {
                    // On the first run there is no stored check date, so the current time is
                    // stored and saved. deltaTime below then comes out near zero, so of the
                    // intervals only EveryProgramStart can fire on that run.
                    _boIni.LastUpdateDateCheck = DateTime.Now;
                    _bomIniManager.SaveIni(_boIni);
                }

                // check only if user wants to see update reminder or to run the update
                if (_boIni.UpdateCheckMode != Utilities.enmUpdateCheckMode.NoCheck) {
                    // do the actual check?
                    bool bDoCheck = false;
                    // Time elapsed since the stored check date. For example, a check 8 days ago
                    // gives TotalDays of about 8. EveryDay (1 or more) and EveryWeek (7 or more)
                    // would fire; EveryMonth (30 or more) would not.
                    TimeSpan deltaTime = DateTime.Now.Subtract(_boIni.LastUpdateDateCheck);
                    // With EveryProgramStart, every start of the application runs the check, whatever time
                    // has passed.
                    if (_boIni.UpdateCheckInterval == Utilities.enmUpdateCheckInterval.EveryProgramStart) { bDoCheck = true; }
                    // The thresholds compare the fractional TotalDays, so 23 hours after the last
                    // check does not yet count as a day.
                    if (_boIni.UpdateCheckInterval == Utilities.enmUpdateCheckInterval.EveryDay && deltaTime.TotalDays >= 1) { bDoCheck = true; }
                    if (_boIni.UpdateCheckInterval == Utilities.enmUpdateCheckInterval.EveryWeek && deltaTime.TotalDays >= 7) { bDoCheck = true; }
                    // A month counts as a flat 30 days, whatever the calendar month's length.
                    if (_boIni.UpdateCheckInterval == Utilities.enmUpdateCheckInterval.EveryMonth && deltaTime.TotalDays >= 30) { bDoCheck = true; }
                    // do the check
                    if (bDoCheck == true) {
                        // ShowReminder asks first, passing deltaTime.Days, the whole days elapsed
                        // (8 in the example), into the localized message. Any other mode that
                        // reaches this point runs the update check without asking.
                        if (_boIni.UpdateCheckMode == Utilities.enmUpdateCheckMode.ShowReminder) {
                            if (MessageBox.Show(string.Format(GetLocalization("Message.UpdateReminder"), deltaTime.Days.ToString()), GetLocalization("Message.UpdateReminderTitel"), MessageBoxButtons.YesNo) == DialogResult.Yes) {
                                // start updating
                                this.UpdateCheckForLatestVersion();
                            }
                        } else {
                            // don't ask, just go and update
                            this.UpdateCheckForLatestVersion();
                        }
                    }
                }
                // do some additional informational display purposes
                UpdateChessboardUI();
            }
        }

        #region LoadIniFile
        ///<summary>
        /// This procedure opens a ini.xmi file and loads it into a global Ini object.
        /// If the ini.xmi file cannot be found a new ini.xmi file is created with default settings.
        /// </summary>
        private void LoadIniFile() {
            // The splash status is only updated while _bLoadingApplication is set; on the
            // constructor's call the flag is still false.
            if (_bLoadingApplication == true) {
                SplashScreen.SetStatus(GetLocalization("Splah.LoadingApplicationSettings"));
            }

            // The settings file sits in the application start-up folder. The path is joined with a
            // literal backslash, so it relies on the Windows path separator.
            string strIniPath = Application.StartupPath + @"\ini.xmi";
            // Each call starts with no repertoire file and the loaded flag cleared.
            _strRepertoireFile = string.Empty;
            _strSubRepertoireFile = string.Empty;
            _bRepertoireLoaded = false;

            // Is this the first time the application is starting up?
            if (System.IO.File.Exists(strIniPath) == false) {
                // A missing file means a first start. A new table is created at the path, filled
                // with a fresh Ini plus the defaults below, and saved. Settings not set here keep
                // whatever NewIni gives them.
                _bomIniManager = new IniManager();
                _bomIniManager.CreateNewIniTable(strIniPath);
                _boIni = _bomIniManager.NewIni();
                // make some default settings, use default values and all new intriduced settings must be set
                _boIni.HighlightCandidateMoves = ChessPositionTrainer.Utilities.enmMoveHighlighting.HighlightOnlyTopRankedCandidateMove;
                _boIni.TrainingWaitTime = 2;
                _boIni.Renderer = Utilities.enmRenderer.WhidbeyRenderer;

                _bomIniManager.SaveIni(_boIni);
            } else {
                // An existing file is opened, and SaveIniDTS is called on it before the settings
                // are read.
                _bomIniManager = new IniManager(strIniPath);
                _bomIniManager.SaveIniDTS();
            }
            // Both branches then re-read the settings through GetIni, so the object built in the
            // first-start branch is replaced by what the manager returns.
            _boIni = _bomIniManager.GetIni();

            // check for setting application cuture first time startup
            if (_boIni.Culture == Utilities.enmCulture.Default) {
                // A Default culture is resolved here from the UI culture's two-letter code. "de"
                // picks German, and every other language, for example "fr", picks English. The
                // choice is saved next, so later starts skip this step.
                if (Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName == "de") {
                    _boIni.Culture = Utilities.enmCulture.German;
                } else {
                    _boIni.Culture = Utilities.enmCulture.English;
                }
            }
            // Saved on every call, whether or not the culture changed.
            _bomIniManager.SaveIni(_boIni);

            // Now, set the thread wide culture
            if (_boIni.Culture == Utilities.enmCulture.English) {
                // Only English maps to en-US. German, or any other stored value, falls through to
                // de-DE.
                Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("en-US");
            } else {
                Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("de-DE");
            }
        }

        #endregion LoadIniFile
        #endregion Methoden

    }
}
