/*
 * Reads a PGN file and copies its moves, comments, move annotations and, optionally, game results
 * into a repertoire stored in a Firebird database, while this small form shows progress. A PGN
 * parser runs on a worker thread and calls back into this form for each game, tag, move,
 * variation, comment and NAG. Each move is played on a validating board, and the positions before
 * and after it are collected in two hashtables keyed by FEN, one for White to move and one for
 * Black to move; the move itself is stored on the position it starts from. Once parsing ends, a
 * second worker thread writes all collected positions and moves to the database in one
 * transaction. One of the two Init overloads must run before the form loads, because loading
 * starts the import at once. The UI thread waits in a DoEvents loop on two state fields that the
 * workers set when they finish.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;
using ChessPositionTrainer.components;
using ChessPositionTrainer.BusinessObjects;
using ChessPositionTrainer.BusinessObjects.Firebird;
using ChessPositionTrainer.Utilities;
using Cafechess.Parsers;
using Cafechess.General.Chess;
using Cafechess.Validation;

namespace ChessPositionTrainer.Forms.PGN.Firebird
{
    using RepertoireMoveManager = ChessPositionTrainer.ObjectModel.BusinessObjects.RepertoireMoveManager;
    using RepertoirePosition = ChessPositionTrainer.ObjectModel.BusinessObjects.RepertoirePosition;

	/// <summary>
	/// Acts as the event sink of both the PGN parser and the move validator; only the parser events
	/// carry logic, and the validator events are accepted and ignored.
	/// </summary>
	public class ImportIDictionary : System.Windows.Forms.Form, IGameParserEvents, IValidationEvents
	{
        /// <summary>
        /// Only CopyMoves has a branch in move() and in NagParsed; the five-argument Init can set
        /// another mode, such as UpdateTrainingScores.
        /// </summary>
        private enmImportMode _udtImportMode = enmImportMode.CopyMoves;
        /// <summary>
        /// Init registers this object and coFen with each other; nothing else in this class calls
        /// it directly.
        /// </summary>
        private Cafechess.Parsers.HuffmanNotation _huffmanNotation = new Cafechess.Parsers.HuffmanNotation();
        /// <summary>
        /// One entry per target repertoire: the single-repertoire Init fills one entry, and the
        /// other Init fills one for every repertoire in the database.
        /// </summary>
        private ImportRepertoire[] boImportRepertoire = null;
        /// <summary>
        /// Repertoire that every inserted position and move is written to, in both Init overloads.
        /// </summary>
        private Guid _gidRepertoire = Guid.Empty;
        // hashtable of fen/moves database to avoid duff position and move inserts (throwing ex is VERY SLOW) 
        private Hashtable _whitePositions = new Hashtable();
        /// <summary>
        /// Same keying as _whitePositions, but for positions with Black to move. Black's moves hang
        /// on these entries, and each of their after-positions is a key in _whitePositions.
        /// </summary>
        private Hashtable _blackPositions = new Hashtable();
        private Hashtable _whiteMoves = new Hashtable();
        private Hashtable _blackMoves = new Hashtable();
        /// <summary>
        /// FEN of the position the most recent recorded move started from. CommentParsed and
        /// NagParsed find that move through it, and EnterVariation rewinds the board to it.
        /// </summary>
        private string _strFENbeforeLastMove = String.Empty;
        /// <summary>
        /// FEN of the board after the latest move; it is the key under which the next move is
        /// attached.
        /// </summary>
        private string _strCurrentFEN = String.Empty;
        /// <summary>
        /// Last position reached at variation depth 0, which EndMarker uses to store the game
        /// result; NewGame and a FEN tag reset it.
        /// </summary>
        private string _lastFenOfMainLine = String.Empty;
        private enmColor _udtGameColor = enmColor.White;
        /// <summary>
        /// Side that played the most recent recorded move, so the lookup for its comment or NAG
        /// goes to that side's table.
        /// </summary>
        private enmColor _beforeLastMoveColor = enmColor.White;
        /// <summary>
        /// Side of the last depth-0 move; EndMarker stores the result in the opposite side's table,
        /// because the final position has the other side to move.
        /// </summary>
        private enmColor _lastColorOfMainLine = enmColor.White;
        private string _lastMoveSan = String.Empty;
        /// <summary>
        /// Phase timings shown at the end of the run; each starts at TimeSpan.MinValue and is
        /// replaced when its phase completes.
        /// </summary>
        private TimeSpan tsParsing = TimeSpan.MinValue;
        private TimeSpan tsComitting = TimeSpan.MinValue;
        private TimeSpan tsInsertWhitePosition = TimeSpan.MinValue;
        private TimeSpan tsInsertBlackPosition = TimeSpan.MinValue;
        private TimeSpan tsInsertWhiteMoves = TimeSpan.MinValue;
        private TimeSpan tsInsertBlackMoves= TimeSpan.MinValue;
        /// <summary>
        /// InsertPositionsAndMovesIntoDatabase builds the three stored-procedure commands once per
        /// run and reuses them for every row.
        /// </summary>
        private FbCommand _cmdPosition = null;
        private FbCommand _cmdMove = null;
        private FbCommand _cmdPositionAndMove = null;
        /// <summary>
        /// Once a move fails, this stays non-OK and all later moves, comments and NAGs are ignored
        /// until the failing variation is left or the next game starts.
        /// </summary>
        private enmParsingStatus _udtParsingStatus = enmParsingStatus.OK;
        /// <summary>
        /// Variation depth at which the current error happened, or -1 for none; ExitVariation
        /// clears the error once the depth drops below this value.
        /// </summary>
        private int _nParsingErrorDepth = -1;
        /// <summary>
        /// Rows handled in the current insert step; ShowStatus reads it as the progress bar value.
        /// </summary>
        private int _insertCounter = 0;
        /// <summary>
        /// Counts moves newly added to the tables; the White count later serves as the progress
        /// maximum for the White move inserts.
        /// </summary>
        private int _uniqueWhiteMovesCounter = 0;
        private int _uniqueBlackMovesCounter = 0;
        /// <summary>
        /// Settings object supplied by Init; tag, NAG and end-marker handling read import options
        /// from it, so Init must run before parsing starts.
        /// </summary>
        private Ini _boIni = null;
        /// <summary>
        /// Created in StartImport; the Stop button and the closing handler call Abort on it.
        /// </summary>
        private Thread _threadImport = null;
        private Thread _threadInsertIntoDatabase = null;
        /// <summary>
        /// FEN parser whose events Init routes to coBitBoard, so SetFENnotation is how the board
        /// receives a new position.
        /// </summary>
        private FenNotation coFen = new FenNotation();
        /// <summary>
        /// Validating board that plays each SAN move, reports the side to move and produces the FEN
        /// keys; its validation callbacks come back to this form.
        /// </summary>
        private StandardValidation coBitBoard = new StandardValidation();
        /// <summary>
        /// Adds or finds positions in the database during the insert phase and returns their IDs.
        /// </summary>
        private RepertoirePositionManager bomPositionManager = new RepertoirePositionManager();
        /// <summary>
        /// One flag per repertoire, created only by the five-argument Init; outside CopyMoves mode,
        /// NewGame sets every flag back to true for each game.
        /// </summary>
        private bool[] _bCheckRepertoire = null;
        /// <summary>
        /// Collects one line per failed move; at the end it is copied to the clipboard when
        /// _nErrors is positive.
        /// </summary>
        private string _strImportErrorLog = String.Empty;
        /// <summary>
        /// Player names and event from the current game's tags; they are used only to identify the
        /// game in error log lines.
        /// </summary>
        private string _strPlayerWhite = String.Empty;
        private string _strPlayerBlack = String.Empty;
        /// <summary>
        /// Result mapped to an evaluation string by TagParsed. It is empty when result import is
        /// off or the tag holds none of the three decided results.
        /// </summary>
        private string _strGameResult = String.Empty;
        private string _strEvent = String.Empty;
        private GameParserState.State lastState = new GameParserState.State();
        /// <summary>
        /// Last move-number token; MoveParsed converts it with int.Parse.
        /// </summary>
        private int moveNumber = 0;
        /// <summary>
        /// When true, moves, comments and NAGs inside variations (depth above 0) are ignored; the
        /// update mode forces it on.
        /// </summary>
        private bool _bSkipVariation = false;
        /// <summary>
        /// Player name compared case-insensitively with the White and Black tags; a match marks the
        /// game for checking and records that player's colour.
        /// </summary>
        private string _strFilterPlayerName = String.Empty;
        /// <summary>
        /// Read by the UI loops in StartImport and written by the worker threads and the Stop
        /// button. Active means a phase is running, Pending that it ended normally, and Cancel that
        /// it was aborted or failed.
        /// </summary>
        private enmState _statePGNparsing = enmState.Pending;
        private enmState _stateInsertingIntoDatabase = enmState.Pending;
        /// <summary>
        /// Two FEN strings are pushed for each variation, the current position first and then the
        /// position before the last move; ExitVariation pops them in reverse order.
        /// </summary>
        private Stack _positionStack = new Stack();
        /// <summary>
        /// Saved ply count of the enclosing line, one entry per open variation.
        /// </summary>
        private Stack _currentMovesStack = new Stack();
        private Stack _positionGUIDStack = new Stack();
        /// <summary>
        /// Number of games found by counting "[Event " in the file; it is the progress maximum and
        /// the divisor for the percentage.
        /// </summary>
        private int _nNumberOfGames = 0;
        /// <summary>
        /// Games started so far; NewGame increments it, so during parsing it is the 1-based number
        /// of the game in progress.
        /// </summary>
        private int count = 0;
        /// <summary>
        /// Variation nesting level: 0 on the main line, raised by EnterVariation and lowered by
        /// ExitVariation.
        /// </summary>
        private int depth = 0;
        /// <summary>
        /// Moves recorded in the current game; NewGame resets it, and the form displays it.
        /// </summary>
        private int _nMoves = 0;
        private int _nMovesCopied = 0;
        /// <summary>
        /// Ply count along the line being parsed, including moves that were not recorded, so stored
        /// plies stay aligned with the game.
        /// </summary>
        private int _nCurrentMoves = 0;
        /// <summary>
        /// Moves recorded over the whole run; the final report subtracts _nErrors from it.
        /// </summary>
        private int _nMovesOverall = 0;
        private int _nMovesWrong = 0;
        private int _nMovesCorrect = 0;
        private int _nErrors = 0;
        /// <summary>
        /// Maximum ply imported per line. Init takes it from the settings, or uses 1000 when the
        /// setting is below 1.
        /// </summary>
        private int _nImportMaxMoves = 0;
        /// <summary>
        /// Gate for every recording handler. In CopyMoves mode NewGame sets it true for each game;
        /// otherwise only a player-name match in TagParsed sets it.
        /// </summary>
        private bool _bCheckGame = false;
        /// <summary>
        /// Checked by every recording handler; Init resets it to false.
        /// </summary>
        private bool _bAbort = false;
        private System.Windows.Forms.Button bttnAbort;
        private System.Windows.Forms.Label lblPatient;
        private System.Windows.Forms.GroupBox grpImport;
        private System.Windows.Forms.TextBox txtMoves;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ProgressBar progBar;
        private System.Windows.Forms.TextBox txtImportGameNumber;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtImportFile;
        private System.Windows.Forms.Label lblFile;
        private System.Windows.Forms.Label lblStatus;
        /// <summary>
        /// Refreshes the status display every 50 ms while a run is in progress.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        private System.ComponentModel.IContainer components;

		public ImportIDictionary()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// This method is required for Windows Form Designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.bttnAbort = new System.Windows.Forms.Button();
			this.lblPatient = new System.Windows.Forms.Label();
			this.grpImport = new System.Windows.Forms.GroupBox();
			this.txtMoves = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.lblStatus = new System.Windows.Forms.Label();
			this.progBar = new System.Windows.Forms.ProgressBar();
			this.txtImportGameNumber = new System.Windows.Forms.TextBox();
			this.label8 = new System.Windows.Forms.Label();
			this.txtImportFile = new System.Windows.Forms.TextBox();
			this.lblFile = new System.Windows.Forms.Label();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.grpImport.SuspendLayout();
			this.SuspendLayout();
			// 
			// bttnAbort
			// 
			this.bttnAbort.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.bttnAbort.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.bttnAbort.Location = new System.Drawing.Point(472, 168);
			this.bttnAbort.Name = "bttnAbort";
			this.bttnAbort.Size = new System.Drawing.Size(72, 24);
			this.bttnAbort.TabIndex = 46;
			this.bttnAbort.Text = "&Stop";
			this.bttnAbort.Click += new System.EventHandler(this.bttnAbort_Click);
			// 
			// lblPatient
			// 
			this.lblPatient.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
			this.lblPatient.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblPatient.Location = new System.Drawing.Point(16, 128);
			this.lblPatient.Name = "lblPatient";
			this.lblPatient.Size = new System.Drawing.Size(536, 32);
			this.lblPatient.TabIndex = 44;
			this.lblPatient.Text = "Depending on the number of games/lines and their complexity the import will take" +
				" several minutes. Please be patient!";
			// 
			// grpImport
			// 
			this.grpImport.Controls.Add(this.txtMoves);
			this.grpImport.Controls.Add(this.label3);
			this.grpImport.Controls.Add(this.lblStatus);
			this.grpImport.Controls.Add(this.progBar);
			this.grpImport.Controls.Add(this.txtImportGameNumber);
			this.grpImport.Controls.Add(this.label8);
			this.grpImport.Controls.Add(this.txtImportFile);
			this.grpImport.Controls.Add(this.lblFile);
			this.grpImport.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
			this.grpImport.Location = new System.Drawing.Point(8, 8);
			this.grpImport.Name = "grpImport";
			this.grpImport.Size = new System.Drawing.Size(544, 112);
			this.grpImport.TabIndex = 45;
			this.grpImport.TabStop = false;
			this.grpImport.Text = "Import-Status";
			// 
			// txtMoves
			// 
			this.txtMoves.Location = new System.Drawing.Point(320, 48);
			this.txtMoves.Name = "txtMoves";
			this.txtMoves.ReadOnly = true;
			this.txtMoves.Size = new System.Drawing.Size(56, 23);
			this.txtMoves.TabIndex = 7;
			this.txtMoves.Text = "";
			// 
			// label3
			// 
			this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
			this.label3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label3.Location = new System.Drawing.Point(256, 48);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(56, 23);
			this.label3.TabIndex = 6;
			this.label3.Text = "Moves:";
			// 
			// lblStatus
			// 
			this.lblStatus.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblStatus.Location = new System.Drawing.Point(496, 85);
			this.lblStatus.Name = "lblStatus";
			this.lblStatus.Size = new System.Drawing.Size(40, 23);
			this.lblStatus.TabIndex = 5;
			this.lblStatus.Text = "100%";
			// 
			// progBar
			// 
			this.progBar.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.progBar.Location = new System.Drawing.Point(8, 80);
			this.progBar.Name = "progBar";
			this.progBar.Size = new System.Drawing.Size(480, 24);
			this.progBar.Step = 1;
			this.progBar.TabIndex = 4;
			// 
			// txtImportGameNumber
			// 
			this.txtImportGameNumber.Location = new System.Drawing.Point(152, 48);
			this.txtImportGameNumber.Name = "txtImportGameNumber";
			this.txtImportGameNumber.ReadOnly = true;
			this.txtImportGameNumber.Size = new System.Drawing.Size(96, 23);
			this.txtImportGameNumber.TabIndex = 3;
			this.txtImportGameNumber.Text = "";
			// 
			// label8
			// 
			this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
			this.label8.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label8.Location = new System.Drawing.Point(16, 48);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(136, 23);
			this.label8.TabIndex = 2;
			this.label8.Text = "Game/line:";
			// 
			// txtImportFile
			// 
			this.txtImportFile.Location = new System.Drawing.Point(152, 24);
			this.txtImportFile.Name = "txtImportFile";
			this.txtImportFile.ReadOnly = true;
			this.txtImportFile.Size = new System.Drawing.Size(384, 23);
			this.txtImportFile.TabIndex = 2;
			this.txtImportFile.TabStop = false;
			this.txtImportFile.Text = "";
			// 
			// lblFile
			// 
			this.lblFile.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
			this.lblFile.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblFile.Location = new System.Drawing.Point(16, 24);
			this.lblFile.Name = "lblFile";
			this.lblFile.Size = new System.Drawing.Size(104, 23);
			this.lblFile.TabIndex = 0;
			this.lblFile.Text = "Import-File:";
			// 
			// timer1
			// 
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// Import
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(560, 206);
			this.Controls.Add(this.bttnAbort);
			this.Controls.Add(this.lblPatient);
			this.Controls.Add(this.grpImport);
			this.Name = "Import";
			this.Text = "Import";
			this.Load += new System.EventHandler(this.Import_Load);
			this.grpImport.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

        #region Methods

        /// <summary>
        /// Refreshes the progress display from the counters. It runs on the UI thread, called by
        /// timer1 and by StartImport, while the worker threads change those counters.
        /// </summary>
        private void ShowStatus()
        {
            if (this._statePGNparsing == enmState.Active)
            {
                this.txtImportGameNumber.Text = "# " + this.count.ToString() + " / " + this._nNumberOfGames.ToString();
                this.txtMoves.Text = this._nMoves.ToString();

                if (this.count > 0)
                {
                    // count was already raised when the current game began, so count - 1 is the
                    // number of finished games; at game 3 of 8 the bar shows 2.
                    this.progBar.Value = this.count - 1;
                }
                else
                {
                    this.progBar.Value = this.count;
                }
                // Integer percentage of games started: game 3 of 8 gives 300 / 8 = 37%.
                this.lblStatus.Text = (this.count * 100 / this._nNumberOfGames).ToString() + "%";

            }
            else if (this._stateInsertingIntoDatabase == enmState.Active)
            {
                // During the database phase, the bar follows _insertCounter against the maximum
                // set for the current insert step.
                this.progBar.Value = this._insertCounter;
                this.lblStatus.Text = (this._insertCounter * 100 / this.progBar.Maximum).ToString() + "%";
            }
            this.progBar.Refresh();
            this.txtImportGameNumber.Update();
            this.txtImportGameNumber.Refresh();
        }
        #endregion

        #region IGameParserEvents Members

        public void Starting(IGameParser iParser)
        {
        }

        /// <summary>
        /// Resets the per-game state before the parser reports the tags and moves of a new game.
        /// </summary>
        public void NewGame(IGameParser iParser)
        {
            this._nMoves = 0;
            this._nCurrentMoves = 0;
            this._strGameResult = String.Empty;
            this._udtParsingStatus = enmParsingStatus.OK;
            this._nParsingErrorDepth = -1;
            this.depth = 0;
            if (this._udtImportMode == enmImportMode.CopyMoves)
            {
                this._bCheckGame = true; // check game until we know the color of the player we want to copy into the repertoire
            }
            else
            {
                this._bCheckGame = false; // we want to update all repertoires 				
                // reset check boolean array to true
                for (int i = 0; i < this._bCheckRepertoire.Length; i++)
                {
                    this._bCheckRepertoire[i] = true;
                }
            }
            // Each game starts from the standard position unless a FEN tag in TagParsed replaces
            // it.
            this._strCurrentFEN = Consts.FEN_START_POSITION;
            this._lastFenOfMainLine = this._strCurrentFEN;
            // Loads the start position into the validating board so the first move is checked from
            // there.
            this.SetFENnotation(Consts.FEN_START_POSITION);
            this.lastState = iParser.State;
            this.count++;
        }

        /// <summary>
        /// A PGN variation is an alternative to the move just played, so the board is rewound to
        /// the position before that move while the main-line state is saved.
        /// </summary>
        public void EnterVariation(IGameParser iParser)
        {
            // Push order matters: ExitVariation pops _strFENbeforeLastMove first and the current
            // FEN second.
            this._positionStack.Push(this._strCurrentFEN);
            this._positionStack.Push(this._strFENbeforeLastMove);
            this._currentMovesStack.Push(this._nCurrentMoves);
            this._strCurrentFEN = this._strFENbeforeLastMove;
            this.SetFENnotation(this._strFENbeforeLastMove); // for taking back move
            this.lastState = iParser.State;
            this.depth++;
            // Takes back one ply. After 1.e4 e5 the count is 2; in the variation (1...c5) it drops
            // to 1, so c5 is stored with ply 2, like the move it replaces.
            this._nCurrentMoves--;
        }

        public void ExitVariation(IGameParser iParser)
        {
            // Passes the parser's current token to MoveParsed first. If the parser state is a
            // move, that move is applied to the variation's position before the saved main-line
            // position is restored.
            this.MoveParsed(iParser);
            this.lastState = iParser.State;
            this.depth--;
            this._strFENbeforeLastMove = TypConvert.ConvertToString(this._positionStack.Pop());
            this._strCurrentFEN = TypConvert.ConvertToString(this._positionStack.Pop());
            this.SetFENnotation(this._strCurrentFEN);
            // Restores the ply count of the enclosing line, undoing the decrement and any moves
            // made inside the variation.
            this._nCurrentMoves = TypConvert.ConvertToInt(this._currentMovesStack.Pop());
            // An error raised inside the variation just left (for example error depth 2, now back
            // at depth 1) is cleared so the enclosing line continues. An error at depth 0 is never
            // cleared here and lasts until the next game.
            if (this._udtParsingStatus != enmParsingStatus.OK && this._nParsingErrorDepth > this.depth)
            {
                this._udtParsingStatus = enmParsingStatus.OK;
                this._nParsingErrorDepth = -1;
            }
        }

        public void ExitHeader(IGameParser iParser)
        {

        }

        /// <summary>
        /// Called by the parser when the file is done; Pending ends the first wait loop in
        /// StartImport and lets the database phase start.
        /// </summary>
        public void Finished(IGameParser iParser)
        {
            this.lastState = iParser.State;
            this._statePGNparsing = enmState.Pending;
        }

        /// <summary>
        /// Handles the header tags of a game. They arrive before its moves, so a FEN tag or a
        /// player match here applies to the whole game.
        /// </summary>
        public void TagParsed(IGameParser iParser)
        {
            this.lastState = iParser.State;
            if (iParser.Tag.ToLower() == "fen")
            {
                // A FEN tag replaces the start position set by NewGame; the board is loaded with
                // it, and it is registered in the table of the side to move.
                this._strCurrentFEN = iParser.Value;
                this.SetFENnotation(this._strCurrentFEN);
                enmColor udtColor;
                // SideToMove is true when White is to move on the board just loaded.
                if (this.coBitBoard.SideToMove)
                {
                    udtColor = enmColor.White;
                }
                else
                {
                    udtColor = enmColor.Black;
                }

                if (udtColor == enmColor.White)
                {
                    if (!this._whitePositions.ContainsKey(this._strCurrentFEN))
                    {
                        this._whitePositions.Add(this._strCurrentFEN, new ImportPosition(this._strCurrentFEN));
                    }
                }
                else
                {
                    if (!this._blackPositions.ContainsKey(this._strCurrentFEN))
                    {
                        this._blackPositions.Add(this._strCurrentFEN, new ImportPosition(this._strCurrentFEN));
                    }
                }
                // The custom start position is also the last main-line position until a move is
                // made.
                this._lastFenOfMainLine = this._strCurrentFEN;
            }
            else if (iParser.Tag.ToLower() == "white")
            {
                // Case-insensitive match against the filter name; on a match the game is checked
                // and the filter player's colour is kept.
                if (this._strFilterPlayerName.ToLower() == iParser.Value.ToLower())
                {
                    this._bCheckGame = true;
                    this._udtGameColor = enmColor.White;
                }
                this._strPlayerWhite = iParser.Value;
            }
            else if (iParser.Tag.ToLower() == "black")
            {
                if (this._strFilterPlayerName.ToLower() == iParser.Value.ToLower())
                {
                    this._bCheckGame = true;
                    this._udtGameColor = enmColor.Black;
                }
                this._strPlayerBlack = iParser.Value;
            }
            else if (this._boIni.ImportUseGameResults && iParser.Tag.ToLower() == "result")
            {
                // Only decisive results and draws are mapped. Any other value, such as "*", leaves
                // _strGameResult empty, and EndMarker then stores nothing.
                if (iParser.Value == "1-0")
                {
                    // win
                    this._strGameResult = "+-";
                }
                else if (iParser.Value == "0-1")
                {
                    // lose
                    this._strGameResult = "-+";
                }
                else if (iParser.Value == "1/2-1/2")
                {
                    // draw
                    this._strGameResult = "=";
                }
            }
            else if (iParser.Tag.ToLower() == "event")
            {
                this._strEvent = iParser.Value;
            }
        }

        /// <summary>
        /// Attaches a comment to the most recently recorded move, found by its SAN and ply on the
        /// position it was played from.
        /// </summary>
        public void CommentParsed(IGameParser iParser)
        {
            try
            {
                // Same gate as move(): no pending error, game checked, no abort, and either the
                // main line or variations enabled.
                if (this._udtParsingStatus == enmParsingStatus.OK && this._bCheckGame && !this._bAbort && (this.depth == 0 || !this._bSkipVariation))
                {
                    if (this._nCurrentMoves < this._nImportMaxMoves)
                    {
                        this.lastState = iParser.State;
                        // Empty comments are dropped, as is any comment that comes before the
                        // first recorded move of the run.
                        if (iParser.Value != String.Empty && this._lastMoveSan != String.Empty)
                        {
                            // After move(), _nCurrentMoves equals the ply the move was stored
                            // with. 1.e4 is stored with ply 1 and the count is then 1, so
                            // UpdateMoveComment finds it.
                            if (this._beforeLastMoveColor == enmColor.White)
                            {
                                ((ImportPosition)this._whitePositions[this._strFENbeforeLastMove]).UpdateMoveComment(this._lastMoveSan, this._nCurrentMoves, iParser.Value);
                            }
                            else
                            {
                                ((ImportPosition)this._blackPositions[this._strFENbeforeLastMove]).UpdateMoveComment(this._lastMoveSan, this._nCurrentMoves, iParser.Value);
                            }
                        }
                    }
                }

            }
            catch (Exception error)
            {
                // Any exception during the lookup is shown in a message box, and parsing goes on
                // with the next event.
                MessageBox.Show("An error occured while trying to import a comment: " + error.Message);
            }
        }

        /// <summary>
        /// Turns a numeric annotation glyph from the PGN into the short text the repertoire stores,
        /// either on the last move or on the position after it.
        /// </summary>
        public void NagParsed(IGameParser iParser)
        {
            try
            {
                this.lastState = iParser.State;
                // The NAG text is converted to an integer with TypConvert before any check.
                int nagValue = TypConvert.ConvertToInt(iParser.Value);

                // Unlike comments, NAGs are recorded only in CopyMoves mode; apart from that, the
                // gate matches move().
                if (this._udtParsingStatus == enmParsingStatus.OK && this._udtImportMode == enmImportMode.CopyMoves && this._bCheckGame && !this._bAbort && (this.depth == 0 || !this._bSkipVariation))
                {
                    if (this._nCurrentMoves < this._nImportMaxMoves)
                    {
                        // Codes 1 to 6 are the PGN move annotations and go on the move itself,
                        // found by SAN and ply in the same way as a comment.
                        if (nagValue >= 1 && nagValue <= 6)
                        {
                            string strNagString = String.Empty;
                            switch (nagValue)
                            {
                                case 1:
                                    strNagString = "!";
                                    break;
                                case 2:
                                    strNagString = "?";
                                    break;
                                case 3:
                                    strNagString = "!!";
                                    break;
                                case 4:
                                    strNagString = "??";
                                    break;
                                case 5:
                                    strNagString = "!?";
                                    break;
                                case 6:
                                    strNagString = "?!";
                                    break;
                            }
                            if (strNagString != String.Empty && this._lastMoveSan != String.Empty)
                            {
                                if (this._beforeLastMoveColor == enmColor.White)
                                {
                                    ((ImportPosition)this._whitePositions[this._strFENbeforeLastMove]).UpdateMoveEvaluation(this._lastMoveSan, this._nCurrentMoves, strNagString);
                                }
                                else
                                {
                                    ((ImportPosition)this._blackPositions[this._strFENbeforeLastMove]).UpdateMoveEvaluation(this._lastMoveSan, this._nCurrentMoves, strNagString);
                                }
                            }
                        }
                        else
                        {
                            string strNagString = String.Empty;
                            // Other codes are position assessments mapped to a glyph. Several
                            // codes share one glyph, and any unlisted code gives an empty string
                            // and is ignored.
                            switch (nagValue)
                            {
                                case 14:
                                    strNagString = "²";
                                    break;
                                case 16:
                                    strNagString = "±";
                                    break;
                                case 18:
                                    strNagString = "+-";
                                    break;
                                case 10:
                                    strNagString = "=";
                                    break;
                                case 11:
                                    strNagString = "=";
                                    break;
                                case 12:
                                    strNagString = "=";
                                    break;
                                case 15:
                                    strNagString = "³";
                                    break;
                                case 17:
                                    strNagString = "µ";
                                    break;
                                case 19:
                                    strNagString = "-+";
                                    break;
                                case 13:
                                    strNagString = "÷";
                                    break;
                                case 44:
                                    strNagString = "©";
                                    break;
                                case 45:
                                    strNagString = "©";
                                    break;
                                case 46:
                                    strNagString = "©";
                                    break;
                                case 47:
                                    strNagString = "©";
                                    break;
                                case 130:
                                    strNagString = "„";
                                    break;
                                case 131:
                                    strNagString = "„";
                                    break;
                                case 132:
                                    strNagString = "„";
                                    break;
                                case 133:
                                    strNagString = "„";
                                    break;
                                case 134:
                                    strNagString = "„";
                                    break;
                                case 135:
                                    strNagString = "„";
                                    break;
                                case 40:
                                    strNagString = "‚";
                                    break;
                                case 41:
                                    strNagString = "‚";
                                    break;
                                case 36:
                                    strNagString = "ƒ";
                                    break;
                                case 37:
                                    strNagString = "ƒ";
                                    break;
                                case 38:
                                    strNagString = "ƒ";
                                    break;
                                case 39:
                                    strNagString = "ƒ";
                                    break;
                                case 22:
                                    strNagString = "‡";
                                    break;
                                case 23:
                                    strNagString = "‡";
                                    break;
                                case 24:
                                    strNagString = "†";
                                    break;
                                case 25:
                                    strNagString = "†";
                                    break;
                                case 26:
                                    strNagString = "†";
                                    break;
                                case 27:
                                    strNagString = "†";
                                    break;
                                case 28:
                                    strNagString = "†";
                                    break;
                                case 29:
                                    strNagString = "†";
                                    break;
                                default:
                                    strNagString = String.Empty;
                                    break;
                            }
                            if (strNagString != String.Empty && this._lastMoveSan != String.Empty)
                            {
                                // Position assessments are only stored when the last move was
                                // White's, on the position after it, which has Black to move.
                                if (this._beforeLastMoveColor == enmColor.White)
                                {
                                    ((ImportPosition)this._blackPositions[this._strCurrentFEN]).Evaluation = strNagString;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception error)
            {
                // Exceptions here are reported without stopping the parse.
                MessageBox.Show("An error occured while trying to import a NAG: " + error.Message);
            }
        }

        /// <summary>
        /// At game end, the result becomes the evaluation of the last main-line position. The
        /// colour of the last main-line move picks the table: after White's move the position has
        /// Black to move.
        /// </summary>
        public void EndMarker(IGameParser iParser)
        {
            // A result is stored only when result import is on and TagParsed mapped the Result tag
            // to a value.
            if (this._boIni.ImportUseGameResults && this._strGameResult != String.Empty && this._lastFenOfMainLine != null)
            {
                if (this._lastColorOfMainLine == enmColor.White)
                {
                    ((ImportPosition)this._blackPositions[this._lastFenOfMainLine]).Evaluation = this._strGameResult;
                }
                else
                {
                    ((ImportPosition)this._whitePositions[this._lastFenOfMainLine]).Evaluation = this._strGameResult;
                }
            }
        }

        /// <summary>
        /// Dispatches the parser's move tokens: move numbers are remembered, and White and Black
        /// moves go to move() with their colour.
        /// </summary>
        public void MoveParsed(IGameParser iParser)
        {
            try
            {
                string m_value = TypConvert.ConvertToString(iParser.Value);
                // The result tokens "1/2-1/2" and "*" are skipped without dispatch.
                if (!((m_value == "1/2-1/2") || (m_value == "*")))
                {
                    // int.Parse throws on a non-numeric token; the empty catch below swallows that
                    // and any exception from move().
                    if (iParser.State == GameParserState.State.MoveNumber)
                        this.moveNumber = int.Parse(iParser.Value);
                    else if (iParser.State == GameParserState.State.MoveWhite)
                    {												// If this is White's move, record it.
                        //check/copy/insert move from White's perspective
                        this.move(iParser.Value, enmColor.White);
                    }
                    else if (iParser.State == GameParserState.State.MoveBlack)
                    {                       // If this is Black's move, record it.
                        //check/copy/insert move from Black's perspective
                        this.move(iParser.Value, enmColor.Black);
                    }
                }
            }
            catch
            {
            }
            this.lastState = iParser.State;
        }

        #endregion

        #region MoveParsed-Methods

        /// <summary>
        /// Plays one SAN move from the current position and records it. Returns false when the move
        /// cannot be played, and true otherwise, including when the move is not recorded.
        /// </summary>
        public bool move(string algebraic, enmColor udtColor)
        {
            bool boReturnValue;
            try
            {
                // A move is recorded only with no pending error, a non-empty SAN, a checked game,
                // no abort, and either the main line or variations enabled.
                if (this._udtParsingStatus == enmParsingStatus.OK && algebraic != String.Empty && this._bCheckGame && !this._bAbort && (this.depth == 0 || !this._bSkipVariation))
                {
                    // Moves beyond the ply limit of their line are counted but not recorded.
                    if (this._nCurrentMoves < this._nImportMaxMoves)
                    {
                        // These three are set before the move is tried, so CommentParsed and
                        // NagParsed can later find the move through its SAN and starting FEN.
                        this._beforeLastMoveColor = udtColor;
                        this._lastMoveSan = algebraic;
                        this._strFENbeforeLastMove = this._strCurrentFEN;
                        // Only CopyMoves has a case. In any other mode the switch does nothing,
                        // the board is not moved, and only the counters below change.
                        switch (this._udtImportMode)
                        {
                            #region CopyMoves

                            case enmImportMode.CopyMoves:
                                // The standard start position is added here, before its first
                                // move. Other starting positions are already in a table, either
                                // from a FEN tag or as the after-position of an earlier move.
                                if (this._strCurrentFEN == Consts.FEN_START_POSITION && !this._whitePositions.ContainsKey(this._strCurrentFEN))
                                {
                                    this._whitePositions.Add(this._strCurrentFEN, new ImportPosition(this._strCurrentFEN));
                                }

                                // An illegal move stops the line at this depth: it is logged with
                                // the game's details, the error status is set, and the counters
                                // below are skipped.
                                if (!this.coBitBoard.Move(algebraic))
                                {
                                    this._nErrors++;
                                    this._strImportErrorLog += "move: " + algebraic + ", position: " + this._strCurrentFEN +
                                        ", variation depth: " + this.depth.ToString() + ", game: " + this.count.ToString() + ", move: " + this._nCurrentMoves +
                                        "(" + this._nMoves + "), white: " + this._strPlayerWhite + ", black: " + this._strPlayerBlack + ", event: " +
                                        this._strEvent + Environment.NewLine;
                                    this._udtParsingStatus = enmParsingStatus.ErrorMove;
                                    this._nParsingErrorDepth = this.depth;
                                    return false;
                                }
                                // The board's FEN after the move becomes the key of the new
                                // position and the starting point of the next move.
                                this._strCurrentFEN = this.GetFEN();
                                // After White's move the position has Black to move, so it goes
                                // into _blackPositions, and the move hangs on the White position
                                // it came from; Black's case mirrors this.
                                if (udtColor == enmColor.White)
                                {
                                    if (!this._blackPositions.ContainsKey(this._strCurrentFEN))
                                    {
                                        this._blackPositions.Add(this._strCurrentFEN, new ImportPosition(this._strCurrentFEN));
                                    }
                                    // A move is stored once per SAN and ply on each position.
                                    // Repeating it in another game or variation adds nothing, so
                                    // the unique counter grows only for new entries.
                                    if (!((ImportPosition)this._whitePositions[this._strFENbeforeLastMove]).MoveExists(algebraic, this._nCurrentMoves + 1))
                                    {
                                        ((ImportPosition)this._whitePositions[this._strFENbeforeLastMove]).AddMove(new ImportMove(algebraic, this._strCurrentFEN, this._nCurrentMoves + 1));
                                        this._uniqueWhiteMovesCounter++;
                                    }
                                }
                                else
                                {
                                    if (!this._whitePositions.ContainsKey(this._strCurrentFEN))
                                    {
                                        this._whitePositions.Add(this._strCurrentFEN, new ImportPosition(this._strCurrentFEN));
                                    }
                                    if (!((ImportPosition)this._blackPositions[this._strFENbeforeLastMove]).MoveExists(algebraic, this._nCurrentMoves + 1))
                                    {
                                        ((ImportPosition)this._blackPositions[this._strFENbeforeLastMove]).AddMove(new ImportMove(algebraic, this._strCurrentFEN, this._nCurrentMoves + 1));
                                        this._uniqueBlackMovesCounter++;
                                    }
                                }

                                // Only main-line moves update the position and colour that
                                // EndMarker uses for the result.
                                if (this.depth == 0)
                                {
                                    this._lastFenOfMainLine = this._strCurrentFEN;
                                    if (udtColor == enmColor.White)
                                    {
                                        this._lastColorOfMainLine = enmColor.White;
                                    }
                                    else
                                    {
                                        this._lastColorOfMainLine = enmColor.Black;
                                    }
                                }
                                break;

                            #endregion
                        }
                        this._nMoves++;
                        this._nCurrentMoves++;
                        this._nMovesOverall++;
                        return true;
                    }
                }
                // A move that is not recorded still advances the ply count of its line, so the ply
                // limit and later stored plies stay in step with the game.
                if (algebraic != String.Empty)
                {
                    this._nCurrentMoves++;
                }
                boReturnValue = true;
            }
            catch (Exception)
            {
                // Exceptions are logged only while parsing is active. A "--" token is logged as a
                // null move with its own error status; both kinds stop the line at the current
                // depth.
                if (this._statePGNparsing == enmState.Active)
                {
                    if (algebraic != "--")
                    {
                        this._nErrors++;
                        this._strImportErrorLog += algebraic + " , position: " + this._strCurrentFEN +
                            ", variation depth: " + this.depth.ToString() + ", game: " + this.count.ToString() + ", move: " + this._nCurrentMoves +
                            "(" + this._nMoves + "), white: " + this._strPlayerWhite + ", black: " + this._strPlayerBlack + ", event: " +
                            this._strEvent + Environment.NewLine;
                        this._udtParsingStatus = enmParsingStatus.ErrorMove;
                        this._nParsingErrorDepth = this.depth;
                    }
                    else
                    {
                        this._nErrors++;
                        this._strImportErrorLog += "NULL MOVE" + ", position: " + this._strCurrentFEN +
                            ", variation depth: " + this.depth.ToString() + ", game: " + this.count.ToString() + ", move: " + this._nCurrentMoves +
                            "(" + this._nMoves + "), white: " + this._strPlayerWhite + ", black: " + this._strPlayerBlack + ", event: " +
                            this._strEvent + Environment.NewLine;
                        this._udtParsingStatus = enmParsingStatus.ErrorNullMove;
                        this._nParsingErrorDepth = this.depth;
                    }
                }
                boReturnValue = false;
            }
            return boReturnValue;
        }

        /// <summary>
        /// Keys in both position tables come from here, in the FenFormat set in Init.
        /// </summary>
        private string GetFEN()
        {
            // use fen library... don't bloat up this app!
            return this.coBitBoard.FenNotation;
        }

        /// <summary>
        /// Loads a FEN through coFen, whose events Init routes to coBitBoard; a malformed FEN shows
        /// a message box.
        /// </summary>
        public void SetFENnotation(string strFEN)
        {
            try
            {
                this.coFen.Parse(strFEN);
            }
            catch (Exception error)
            {
                MessageBox.Show("Error in FEN string: " + error.Message, "Error in FEN string");
            }
        }

        /// <summary>
        /// Counts the '1' characters among the first ten characters of a training result string;
        /// "1101000001" gives 4. A string shorter than ten characters throws
        /// IndexOutOfRangeException.
        /// </summary>
        private int GetTrainingScore(string strScore)
        {
            int nResult = 0;
            for (int i = 0; i < 10; i++)
            {
                if (strScore[i].ToString() == "1")
                {
                    nResult++;
                }
            }
            return nResult;
        }

        /// <summary>
        /// Looks up a UI text by key in the string resources of the assembly containing
        /// ChessPositionTrainerConsole. A new ResourceManager is created on every call, and
        /// GetString returns null for an unknown key.
        /// </summary>
        private string GetLocalization(string strKey)
        {
            System.Resources.ResourceManager languageResourceManager = new System.Resources.ResourceManager("ChessPositionTrainer.Languages.strings", typeof(ChessPositionTrainerConsole).Assembly);
            return languageResourceManager.GetString(strKey);
        }

        #endregion

        #region IValidationEvents Members

        /// <summary>
        /// Validation callbacks from coBitBoard, which Init registers this form for. Every one is
        /// empty: Promotion leaves the ref piece unchanged, and the check, mate and board-update
        /// notices have no effect.
        /// </summary>
        public void Promotion(bool color, string square, ref Pieces piece)
        {
        }

        public void KingIsMated()
        {
        }

        public void KingIsStaleMated()
        {
        }

        public void KingIsInCheck()
        {
        }

        public void KingIsFree()
        {
        }

        public void finishedMove()
        {
        }

        public void updateBoard(Operation op, string FromSquare, string ToSquare, Pieces aPiece)
        {
        }

        public void BeforeMove(Pieces piece, string from, string to)
        {
        }

        public void AfterMove(Pieces piece, string from, string to)
        {
        }

        #endregion

        #region Methods

        /// <summary>
        /// Prepares a copy of the file's moves into one repertoire. No player filter is given, so
        /// every game is checked, and variations follow the skip setting.
        /// </summary>
        public void Init(Guid gidRepertoire, string strImportfile, Ini boIni)
        {
            try
            {
                this.boImportRepertoire = new ImportRepertoire[1];
                BusinessObjects.Firebird.RepertoireManager bomRepertoireManager = new BusinessObjects.Firebird.RepertoireManager();
                // The repertoire is loaded from the database by ID and wrapped for the import.
                this.boImportRepertoire[0] = new ImportRepertoire(bomRepertoireManager.GetRepertoire(gidRepertoire));
                this._gidRepertoire = gidRepertoire;
                // used in MoveParsed etc.
                this._boIni = boIni;
                this.BackColor = this._boIni.PopupWindowsBackgroundColor;
                this.bttnAbort.BackColor = this._boIni.PopupWindowsBackgroundColor;
                this._udtImportMode = enmImportMode.CopyMoves;
                this.txtImportFile.Text = strImportfile;
                this.lblFile.Text = this.GetLocalization("LableImportFile");
                this.lblPatient.Text = this.GetLocalization("Info.ParsingPgnFile");

                // import parameter
                this._bSkipVariation = this._boIni.ImportSkipVariations;
                // A setting below 1 falls back to 1000 plies per line.
                if (this._boIni.ImportNumberOfMoves < 1)
                {
                    this._nImportMaxMoves = 1000;
                }
                else
                {
                    this._nImportMaxMoves = this._boIni.ImportNumberOfMoves;
                }

                // determine number of games to be imported
                StreamReader myStreamReader = System.IO.File.OpenText(strImportfile);
                string strFileContent = myStreamReader.ReadToEnd();
                myStreamReader.Close();

                this._bAbort = false;
                this._bCheckGame = true;
                this._nNumberOfGames = 0;
                int nStringPosition = 0;
                // Counts occurrences of "[Event ". Each hit moves the search one character on;
                // when IndexOf returns -1 the position becomes 0 and the loop ends. With two
                // events the count reaches 3, and the decrement below brings it to 2; a file with
                // none gives 0.
                do
                {
                    nStringPosition = strFileContent.IndexOf("[Event ", nStringPosition);
                    this._nNumberOfGames++;
                    nStringPosition++;
                } while (nStringPosition > 0);
                this._nNumberOfGames--;
                this.progBar.Maximum = this._nNumberOfGames;
                // Event wiring: board events come to this form, FEN parse results go to the board,
                // and the Huffman notation object and the FEN parser are registered with each
                // other.
                this.coBitBoard.AddEvents(this);
                this.coFen.AddEvents(this.coBitBoard);
                this._huffmanNotation.AddEvents(this.coFen);
                this.coFen.AddEvents(this._huffmanNotation);
                // The board formats its FEN strings with this four-placeholder pattern, and those
                // strings become the keys of the position tables.
                this.coBitBoard.FenFormat = "{0} {1} {2} {3}";
                // Game counter restarts so ShowStatus and the error log number games from 1.
                this.count = 0;
            }

            catch (Exception error)
            {
                MessageBox.Show("Error occured: " + error.Message);
            }
        }

        /// <summary>
        /// Prepares an import with a player filter and a mode, targeting every repertoire in the
        /// database. Outside CopyMoves mode the filter decides which games are checked; in either
        /// mode it fixes the player's colour.
        /// </summary>
        public void Init(Guid gidRepertoire, string strImportfile, string strFilterPlayerName, enmImportMode udtImportMode, Ini boIni)
        {
            try
            {
                this._gidRepertoire = gidRepertoire;
                // used in MoveParsed etc.
                this._boIni = boIni;
                this.BackColor = this._boIni.PopupWindowsBackgroundColor;
                this._udtImportMode = udtImportMode;
                this._strFilterPlayerName = strFilterPlayerName;
                this.txtImportFile.Text = strImportfile;

                // import parameter
                if (this._boIni.ImportNumberOfMoves < 1)
                {
                    this._nImportMaxMoves = 1000;
                }
                else
                {
                    this._nImportMaxMoves = this._boIni.ImportNumberOfMoves;
                }
                this._bSkipVariation = this._boIni.ImportSkipVariations;

                BusinessObjects.Firebird.Repertoire[] boRepertoires;
                BusinessObjects.Firebird.RepertoireManager bomRepertoireManager = new BusinessObjects.Firebird.RepertoireManager();
                boRepertoires = bomRepertoireManager.GetAllRepertoires();
                this.boImportRepertoire = new ImportRepertoire[boRepertoires.Length];
                int i;
                for (i = 0; i < boRepertoires.Length; i++)
                {
                    this.boImportRepertoire[i] = new ImportRepertoire(boRepertoires[i]);
                }
                // One check flag per repertoire, set again by NewGame for each game.
                this._bCheckRepertoire = new bool[boRepertoires.Length];

                // Updating training scores always skips variations, whatever the setting says, and
                // relabels the form.
                if (this._udtImportMode == enmImportMode.UpdateTrainingScores)
                {
                    this._bSkipVariation = true;
                    this.grpImport.Text = "Update-Status";
                    this.lblFile.Text = this.GetLocalization("LableWatchFile");
                    this.lblPatient.Text = this.GetLocalization("Info.ParsingPgnFile");
                    this.Text = "Updating sub-repertoires";
                }
                else
                {
                    this.grpImport.Text = "Import-Status";
                    this.lblFile.Text = this.GetLocalization("LableImportFile");
                    this.lblPatient.Text = this.GetLocalization("Info.ParsingPgnFile");
                    this.Text = "Import";
                }

                // determine number of games to be imported
                StreamReader myStreamReader = System.IO.File.OpenText(strImportfile);
                string strFileContent = myStreamReader.ReadToEnd();
                myStreamReader.Close();

                // Same game count as in the other overload: the number of "[Event " occurrences.
                this._nNumberOfGames = 0;
                int nStringPosition = 0;
                do
                {
                    nStringPosition = strFileContent.IndexOf("[Event ", nStringPosition);
                    this._nNumberOfGames++;
                    nStringPosition++;
                } while (nStringPosition > 0);
                this._nNumberOfGames--;
                this.progBar.Maximum = this._nNumberOfGames;
                this.coBitBoard.AddEvents(this);
                this.coFen.AddEvents(this.coBitBoard);
                this._huffmanNotation.AddEvents(this.coFen);
                this.coFen.AddEvents(this._huffmanNotation);
                this.coBitBoard.FenFormat = "{0} {1} {2} {3}";
                this.count = 0;
            }
            catch (Exception error)
            {
                MessageBox.Show("Error occured: " + error.Message);
            }
        }


        #endregion

        #region Events

        /// <summary>
        /// Loading the form starts the whole run, so an Init overload has to be called before the
        /// form is shown.
        /// </summary>
        private void Import_Load(object sender, System.EventArgs e)
        {
            this.StartImport();
        }

        /// <summary>
        /// Runs the two phases one after the other and blocks the caller until both end, then
        /// reports timings and statistics and closes the form.
        /// </summary>
        public void StartImport()
        {
            DateTime dtStart = DateTime.Now;
            this.Show();
            this._strImportErrorLog = String.Empty;
            this._nMovesOverall = 0;
            this._nErrors = 0;
            this._nMovesWrong = 0;
            this._nMovesCorrect = 0;
            this._nMovesCopied = 0;
            Cafechess.Parsers.PGNparser pgnParser = new Cafechess.Parsers.PGNparser();
            // The parser reads the file named on the form, which Init set.
            pgnParser.Filename = this.txtImportFile.Text;
            pgnParser.AddEvents(this);

            // The parser runs on its own thread and calls this form's event handlers from that
            // thread.
            this._threadImport = new Thread(new ThreadStart(pgnParser.Parse));
            this._statePGNparsing = enmState.Active;
            // The status refreshes every 50 ms while the UI thread spins below.
            this.timer1.Interval = 50;
            this.timer1.Enabled = true;
            // The tables are cleared before the thread starts, so each run collects only the
            // positions of this file.
            this._whitePositions.Clear();
            this._whiteMoves.Clear();
            this._blackPositions.Clear();
            this._blackMoves.Clear();

            DateTime dtStartImport = DateTime.Now;
            this._threadImport.Start();
            // Busy-waits with DoEvents so timer ticks and the Stop button are still handled.
            // Finished sets Pending and the Stop button sets Cancel, and either ends the loop.
            while (this._statePGNparsing == enmState.Active)
            {
                Application.DoEvents();
            }
            this.tsParsing = DateTime.Now.Subtract(dtStartImport);

            // A cancelled parse skips the database phase entirely, so nothing from the file is
            // written.
            if (this._statePGNparsing != enmState.Cancel)
            {
                this.progBar.Value = this.progBar.Maximum;
                this.lblStatus.Text = "100%";
                this.ShowStatus();
                //Insert into Database
                this._threadInsertIntoDatabase = new Thread(new ThreadStart(this.InsertPositionsAndMovesIntoDatabase));
                this._stateInsertingIntoDatabase = enmState.Active;
                this._threadInsertIntoDatabase.Start();
                // Ends when the insert thread sets Pending after Commit or Cancel after a
                // rollback, or when the Stop button sets Cancel.
                while (this._stateInsertingIntoDatabase == enmState.Active)
                {
                    Application.DoEvents();
                }
                if (this._stateInsertingIntoDatabase != enmState.Cancel)
                {
                    this.progBar.Value = this.progBar.Maximum;
                    this.lblStatus.Text = "100%";
                }
            }

            this.timer1.Enabled = false;
            this.ShowStatus();

            // Timing report for each phase; a phase whose timer was never set still shows
            // TimeSpan.MinValue.
            MessageBox.Show("Runtime: " + (DateTime.Now.Subtract(dtStart)).TotalSeconds.ToString() + "\n(Parsing: " + this.tsParsing.TotalSeconds + "\n(Insert White Positions: " + this.tsInsertWhitePosition.TotalSeconds +
                "\n(Insert Black Positions: " + this.tsInsertBlackPosition.TotalSeconds + "\n(Insert White Moves: " + this.tsInsertWhiteMoves.TotalSeconds +
                "\n(Insert Black Moves: " + this.tsInsertBlackMoves.TotalSeconds + "\n(Comitting: " + this.tsComitting.TotalSeconds + "\n");


            String strMessage = String.Empty;
            if (this._udtImportMode == enmImportMode.CopyMoves)
            {
                strMessage = "Import start: " + dtStart.ToShortTimeString() + ", end: " + DateTime.Now.ToShortTimeString() + Environment.NewLine;
                // "Moves checked" subtracts the failed moves from all recorded ones. When errors
                // occurred, the error log goes to the clipboard and the message says so.
                strMessage = strMessage + "Moves checked: " + (this._nMovesOverall - this._nErrors).ToString() + Environment.NewLine + "Move imported: " + this._nMovesCopied.ToString() + ", Moves failed to import: " + this._nErrors;
                if (this._nErrors > 0)
                {
                    Clipboard.SetDataObject(this._strImportErrorLog, true);
                    strMessage += Environment.NewLine + "An error log has been created and added to your clipboard. Please paste this error log into an e-mail and send it to: support@trainer.example";
                }
                MessageBox.Show(strMessage, "Import statistic", MessageBoxButtons.OK);
            }
            else
            {
                strMessage = "Update training scores start: " + dtStart.ToShortTimeString() + ", end: " + DateTime.Now.ToShortTimeString() + Environment.NewLine;
                strMessage = strMessage + "Moves checked: " + this._nMovesOverall.ToString() + ", positions updated: " + (this._nMovesCorrect + this._nMovesWrong).ToString() + ", moves correct: " +
                    this._nMovesCorrect.ToString() + ", moves not correct: " + this._nMovesWrong.ToString();
                if (this._nErrors > 0)
                {
                    Clipboard.SetDataObject(this._strImportErrorLog, true);
                    strMessage += Environment.NewLine + "An error log has been created and added to your clipboard. Please paste this error log into an e-mail and send it to: support@trainer.example";
                }
                MessageBox.Show(strMessage, "Update training score statistic", MessageBoxButtons.OK);
            }
            // The form closes and disposes of itself at the end of the run.
            this.Close();
            this.Dispose();
        }

        /// <summary>
        /// All inserts run in one transaction, and the order matters. White positions first get
        /// their IDs. Black positions follow, with their first move, which needs those White IDs.
        /// Then come the remaining Black moves, then White moves, which need the Black IDs. A
        /// failure or an abort before Commit rolls the transaction back.
        /// </summary>
        public void InsertPositionsAndMovesIntoDatabase()
        {
            DateTime dtStart = DateTime.Now;
            try
            {
                // Every command below runs inside this transaction until Commit or Rollback.
                DatabaseHelper.BeginTransaction();

                // The commands get their parameter names and types here and are passed to the
                // manager calls below for every row.
                this._cmdPosition = DatabaseHelper.GetCommand("ADDREPERTOIREPOSITION");
                this._cmdPosition.CommandType = CommandType.StoredProcedure;
                this._cmdPosition.Parameters.Add("@REPERTOIREPOSITIONGUID", FbDbType.Guid);
                this._cmdPosition.Parameters.Add("@TRAININGRESULTS", FbDbType.Char);
                this._cmdPosition.Parameters.Add("@FORTRAINING", FbDbType.SmallInt);
                this._cmdPosition.Parameters.Add("@POSITIONEVALUATION", FbDbType.Char);
                this._cmdPosition.Parameters.Add("@TODO", FbDbType.SmallInt);
                this._cmdPosition.Parameters.Add("@COLORTOMOVE", FbDbType.SmallInt);
                this._cmdPosition.Parameters.Add("@COMMENT", FbDbType.VarChar);
                this._cmdPosition.Parameters.Add("@TRAININGSCORE", FbDbType.SmallInt);
                this._cmdPosition.Parameters.Add("@LABLE", FbDbType.VarChar);
                this._cmdPosition.Parameters.Add("@COMPUTEREVALUATION", FbDbType.Float);
                this._cmdPosition.Parameters.Add("@FEN", FbDbType.Char);
                this._cmdPosition.Parameters.Add("@TRAININGLASTDATE", FbDbType.Date);

                this._cmdMove = DatabaseHelper.GetCommand("CHECKANDADDREPERTOIREMOVE");
                this._cmdMove.CommandType = CommandType.StoredProcedure;
                this._cmdMove.Parameters.Add("@REPERTOIREMOVEGUID", FbDbType.Guid);
                this._cmdMove.Parameters.Add("@REPERTOIREPOSITIONBEFOREGUID", FbDbType.Guid);
                this._cmdMove.Parameters.Add("@REPERTOIREPOSITIONAFTERGUID", FbDbType.Guid);
                this._cmdMove.Parameters.Add("@REPERTOIREGUID", FbDbType.Guid);
                this._cmdMove.Parameters.Add("@SAN", FbDbType.Char);
                this._cmdMove.Parameters.Add("@COMMENT", FbDbType.VarChar);
                this._cmdMove.Parameters.Add("@MOVEEVALUATION", FbDbType.VarChar);
                this._cmdMove.Parameters.Add("@RANK", FbDbType.SmallInt);
                this._cmdMove.Parameters.Add("@BESTMOVE", FbDbType.SmallInt);
                this._cmdMove.Parameters.Add("@PLY", FbDbType.SmallInt);
                this._cmdMove.Parameters.Add("@CHECKEXIST", FbDbType.SmallInt);

                this._cmdPositionAndMove = DatabaseHelper.GetCommand("ADDREPERTOIREPOSITIONANDMOVE");
                this._cmdPositionAndMove.CommandType = CommandType.StoredProcedure;
                this._cmdPositionAndMove.Parameters.Add("@REPERTOIREGUID", FbDbType.Guid);
                this._cmdPositionAndMove.Parameters.Add("@REPERTOIREPOSITIONGUID", FbDbType.Guid);
                this._cmdPositionAndMove.Parameters.Add("@TRAININGRESULTS", FbDbType.Char);
                this._cmdPositionAndMove.Parameters.Add("@FORTRAINING", FbDbType.SmallInt);
                this._cmdPositionAndMove.Parameters.Add("@POSITIONEVALUATION", FbDbType.Char);
                this._cmdPositionAndMove.Parameters.Add("@TODO", FbDbType.SmallInt);
                this._cmdPositionAndMove.Parameters.Add("@COLORTOMOVE", FbDbType.SmallInt);
                this._cmdPositionAndMove.Parameters.Add("@COMMENT", FbDbType.VarChar);
                this._cmdPositionAndMove.Parameters.Add("@TRAININGSCORE", FbDbType.SmallInt);
                this._cmdPositionAndMove.Parameters.Add("@LABLE", FbDbType.VarChar);
                this._cmdPositionAndMove.Parameters.Add("@COMPUTEREVALUATION", FbDbType.Float);
                this._cmdPositionAndMove.Parameters.Add("@FEN", FbDbType.Char);
                this._cmdPositionAndMove.Parameters.Add("@TRAININGLASTDATE", FbDbType.Date);
                this._cmdPositionAndMove.Parameters.Add("@REPERTOIREMOVEGUID", FbDbType.Guid);
                this._cmdPositionAndMove.Parameters.Add("@REPERTOIREPOSITIONAFTERGUID", FbDbType.Guid);
                this._cmdPositionAndMove.Parameters.Add("@SAN", FbDbType.Char);
                this._cmdPositionAndMove.Parameters.Add("@COMMENTMOVE", FbDbType.VarChar);
                this._cmdPositionAndMove.Parameters.Add("@MOVEEVALUATION", FbDbType.VarChar);
                this._cmdPositionAndMove.Parameters.Add("@RANK", FbDbType.SmallInt);
                this._cmdPositionAndMove.Parameters.Add("@BESTMOVE", FbDbType.SmallInt);
                this._cmdPositionAndMove.Parameters.Add("@PLY", FbDbType.SmallInt);

                DateTime dtStartInsertPositions = DateTime.Now;

                this._insertCounter = 0;
                // This method runs on a worker thread, so form controls are changed through Invoke
                // on the UI thread.
                this.Invoke(new MethodInvoker(delegate
                {
                    this.lblPatient.Text = this.GetLocalization("Info.InsertingWhitePositions");
                    this.progBar.Maximum = this._whitePositions.Count;
                }));
                ICollection wpIC = this._whitePositions.Values;
                foreach (ImportPosition tempPos in wpIC)
                {
                    // Each White position is found or added, and the returned ID replaces the one
                    // held in the ImportPosition.
                    RepertoirePosition repTemp = this.bomPositionManager.NewRepertoirePosition(tempPos.Fen, this._gidRepertoire, enmColor.White);
                    Guid gidTemp = tempPos.PositionId;
                    tempPos.PositionId = this.bomPositionManager.CheckAndAddRepertoirePosition(repTemp, this._cmdPosition);
                    // NewPosition is true when the returned ID differs from the one held before
                    // the call; the move inserts below use it to decide whether to skip the
                    // existence check.
                    if (tempPos.PositionId != gidTemp)
                    {
                        tempPos.NewPosition = true;
                    }
                    else
                    {
                        tempPos.NewPosition = false;
                    }

                    repTemp.Comment = tempPos.Comment;
                    repTemp.PositionEvaluation = tempPos.Evaluation;
                    this._insertCounter++;
                }
                // Duration of the White position step, shown in the final report.
                this.tsInsertWhitePosition = DateTime.Now.Subtract(dtStartInsertPositions);

                dtStartInsertPositions = DateTime.Now;
                this._insertCounter = 0;
                RepertoireMove repTempMove;
                ImportMove impMoveTemp;
                ImportPosition impPosTemp;
                int i;
                int j;

                this.Invoke(new MethodInvoker(delegate
                {
                    this.lblPatient.Text = this.GetLocalization("Info.InsertingBlackPositions");
                    this.progBar.Maximum = this._blackPositions.Count;
                }));

                ICollection bpIC = this._blackPositions.Values;
                foreach (ImportPosition tempPos in bpIC)
                {
                    // Black positions follow only after every White position has its ID, because
                    // their moves lead to White positions.
                    RepertoirePosition repTemp = this.bomPositionManager.NewRepertoirePosition(tempPos.Fen, this._gidRepertoire, enmColor.Black);
                    repTemp.Comment = tempPos.Comment;
                    repTemp.PositionEvaluation = tempPos.Evaluation;

                    Guid gidTemp = tempPos.PositionId;

                    int nNumberOfMoves = tempPos.GetNumberOfMoves();
                    // The first move of a Black position is inserted together with it in one
                    // stored-procedure call; a position without moves uses the plain position
                    // command.
                    if (nNumberOfMoves > 0)
                    {
                        //insert position and move
                        impMoveTemp = tempPos.GetMove(0);
                        // The target of a Black move is a White-to-move position, looked up by FEN
                        // to get the ID assigned above.
                        impPosTemp = (ImportPosition)this._whitePositions[impMoveTemp.FenAfter];
                        repTempMove = RepertoireMoveManager.NewRepertoireMove(this._gidRepertoire, tempPos.PositionId,
                            impPosTemp.PositionId, impMoveTemp.San, 0, true);
                        // Ply, comment and evaluation collected while parsing are copied onto the
                        // database move.
                        repTempMove.Ply = impMoveTemp.Ply;
                        repTempMove.Comment = impMoveTemp.Comment;
                        repTempMove.MoveEvaluation = impMoveTemp.Evaluation;
                        //add move first check for position existance necessary
                        tempPos.PositionId = this.bomPositionManager.CheckAndAddRepertoirePositionAndMove(repTemp, repTempMove, this._cmdPositionAndMove);
                    }
                    else
                    {
                        //only position, no move existing
                        tempPos.PositionId = this.bomPositionManager.CheckAndAddRepertoirePosition(repTemp, this._cmdPosition);
                    }
                    if (tempPos.PositionId != gidTemp)
                    {
                        tempPos.NewPosition = true;
                    }
                    else
                    {
                        tempPos.NewPosition = false;
                    }
                    // Progress in this step counts positions, not moves.
                    this._insertCounter++;

                    // The remaining moves start at index 1 because index 0 went in with the
                    // position.
                    for (i = 1; i < nNumberOfMoves; i++)
                    {
                        impMoveTemp = tempPos.GetMove(i);
                        impPosTemp = (ImportPosition)this._whitePositions[impMoveTemp.FenAfter];
                        repTempMove = RepertoireMoveManager.NewRepertoireMove(this._gidRepertoire, tempPos.PositionId,
                            impPosTemp.PositionId, impMoveTemp.San, 0, true);
                        repTempMove.Ply = impMoveTemp.Ply;
                        repTempMove.Comment = impMoveTemp.Comment;
                        repTempMove.MoveEvaluation = impMoveTemp.Evaluation;
                        // The last argument turns the existence check off when either end position
                        // is marked new, and on otherwise.
                        if (tempPos.NewPosition || impPosTemp.NewPosition)
                        {
                            //position new, no check necessary
                            RepertoireMoveManager.CheckAndAddRepertoireMove(repTempMove, this._cmdMove, false);
                        }
                        else
                        {
                            RepertoireMoveManager.CheckAndAddRepertoireMove(repTempMove, this._cmdMove, true);
                        }
                    }//for
                }//foreach
                this.tsInsertBlackPosition = DateTime.Now.Subtract(dtStartInsertPositions);

                #region Insert White Moves

                // loops through positions with hastable with moves WHITE
                dtStartInsertPositions = DateTime.Now;
                this._insertCounter = 0;
                this.Invoke(new MethodInvoker(delegate
                {
                    this.lblPatient.Text = this.GetLocalization("Info.InsertingWhiteMoves");
                    this.progBar.Maximum = this._uniqueWhiteMovesCounter;
                }));


                // White moves come last because they point to Black positions, whose IDs were set
                // in the loop above.
                ICollection valuesWPIC = this._whitePositions.Values;
                foreach (ImportPosition tempPos in valuesWPIC)
                {
                    for (j = 0; j < tempPos.GetNumberOfMoves(); j++)
                    {
                        impMoveTemp = tempPos.GetMove(j);
                        impPosTemp = (ImportPosition)this._blackPositions[impMoveTemp.FenAfter];
                        repTempMove = RepertoireMoveManager.NewRepertoireMove(this._gidRepertoire, tempPos.PositionId,
                            impPosTemp.PositionId, impMoveTemp.San, 0, true);
                        repTempMove.Ply = impMoveTemp.Ply;
                        repTempMove.Comment = impMoveTemp.Comment;
                        repTempMove.MoveEvaluation = impMoveTemp.Evaluation;
                        if (tempPos.NewPosition || impPosTemp.NewPosition)
                        {
                            //position new, no check necessary
                            RepertoireMoveManager.CheckAndAddRepertoireMove(repTempMove, this._cmdMove, false);
                        }
                        else
                        {
                            RepertoireMoveManager.CheckAndAddRepertoireMove(repTempMove, this._cmdMove, true);
                        }
                        // Progress here counts moves, against the unique White move count set as
                        // the maximum.
                        this._insertCounter++;
                    }
                }
                this.tsInsertWhiteMoves = DateTime.Now.Subtract(dtStartInsertPositions);
                #endregion

                this.Invoke(new MethodInvoker(delegate { this.lblPatient.Text = this.GetLocalization("Info.CommittingInserts"); }));
                dtStartInsertPositions = DateTime.Now;
                // Nothing from this run is kept unless this Commit is reached.
                DatabaseHelper.Commit();
                this.tsComitting = DateTime.Now.Subtract(dtStartInsertPositions);

                // Pending tells StartImport that the phase finished normally.
                this._stateInsertingIntoDatabase = enmState.Pending;
            }
            catch (Exception error)
            {
                // A failure, or the abort button, rolls the open transaction back. Cancel ends the
                // waiting loop in StartImport; only a failure is shown.
                DatabaseHelper.Rollback();
                // Thread.Abort reaches this point as a ThreadAbortException, which the runtime
                // raises again when this catch block ends, after the state below has been set.
                if (!(error is ThreadAbortException))
                {
                    MessageBox.Show("An error occured while inserting into the database: " + error.Message);
                }
                this._stateInsertingIntoDatabase = enmState.Cancel;
            }
        }

        /// <summary>
        /// Asks for confirmation before closing during parsing: Yes aborts the parser thread, and
        /// No cancels the close. Outside parsing the form closes without asking.
        /// </summary>
        private void ImportGames_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (this._statePGNparsing == enmState.Active)
            {
                if (MessageBox.Show(this.GetLocalization("Message.AbortImport"), this.GetLocalization("Message.AbortImportTitel"), MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    this._threadImport.Abort();
                }
                else
                {
                    e.Cancel = true;
                }
            }
        }
        /// <summary>
        /// Stops whichever phase is running: both threads are aborted and both states set to
        /// Cancel, which ends the wait loop in StartImport and keeps it from starting the insert
        /// phase.
        /// </summary>
        private void bttnAbort_Click(object sender, System.EventArgs e)
        {
            this._threadImport.Abort();
            // The insert thread exists only after parsing has finished, hence the null check.
            if (this._threadInsertIntoDatabase != null)
            {
                this._threadInsertIntoDatabase.Abort();
            }
            this._statePGNparsing = enmState.Cancel;
            this._stateInsertingIntoDatabase = enmState.Cancel;
        }

        /// <summary>
        /// Each tick redraws the status from the counters that the worker threads update.
        /// </summary>
        private void timer1_Tick(object sender, System.EventArgs e)
        {
            this.ShowStatus();
        }

        #endregion
    }
}
