/*
 * Runs a modal progress dialog that feeds a PGN file through a parser on a worker thread and, for
 * each game, either copies its moves and annotations into one position/candidate-move store or
 * checks them against several sub-repertoires. An Init overload must run before the form is shown:
 * it stores the managers and settings, counts the games for the progress bar and connects the FEN
 * parser to the board. Loading the form calls StartImport, which starts the parser thread and
 * pumps UI messages until Finished or an abort sets the state back to Pending, then commits every
 * manager and shows a report. The parser calls back NewGame, TagParsed, MoveParsed,
 * Enter/ExitVariation, CommentParsed, NagParsed and EndMarker, which share the board, the per-game
 * fields and the variation stacks. A timer on the UI thread repaints the counters while the worker
 * thread writes them.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.IO;
using System.Resources;
using System.Threading;
using Cafechess.Parsers;
using Cafechess.Validation;
using Cafechess.General.Chess;

using ChessPositionTrainer.Utilities;
using ChessPositionTrainer.components;

namespace ChessPositionTrainer.Forms
{
	/// <summary>
	/// Dialog that imports games from a PGN file or checks them against repertoires.
	/// </summary>
	public class ImportGames : System.Windows.Forms.Form, IGameParserEvents, IValidationEvents
	{
		/// <summary>
		/// Looks up the localized message and caption texts read through GetLocalization.
		/// </summary>
		private System.Resources.ResourceManager _coResourceManager = new System.Resources.ResourceManager("ChessPositionTrainer.Languages.strings", typeof(ChessPositionTrainerConsole).Assembly);
		/// <summary>
		/// Import settings passed to Init; many handlers read it without a null check, so Init must
		/// run first.
		/// </summary>
		private Ini _boIni = null;
		private Thread _threadImport = null;
		/// <summary>
		/// Parses FEN strings; after Init registers coBitBoard as its event sink, parsing a FEN
		/// sets up the board.
		/// </summary>
		FenNotation coFen = new FenNotation();
		/// <summary>
		/// Board that plays SAN moves and reports the current FEN and side to move; its FEN strings
		/// are the keys for every position lookup.
		/// </summary>
		StandardValidation coBitBoard = new StandardValidation();

		/// <summary>
		/// Manager lists are index-aligned: entry i of this list, of the position list and of the
		/// repertoire arrays all belong to the same sub-repertoire. The CopyMoves overload holds
		/// exactly one entry, at index 0.
		/// </summary>
		ArrayList _arrbomCandidateMoveManager = new ArrayList();
		ArrayList _arrbomPositionManager = new ArrayList();

		/// <summary>
		/// The last deviation found in the current game: the stored position, the index of its
		/// repertoire and the note to attach. EndMarker acts on it once the game ends, and NewGame
		/// clears it.
		/// </summary>
		Position boPositionMissedMove = null;
		int indexMissedMoveRepertoire = -1;
		string missedMoveComment = string.Empty;

		/// <summary>
		/// One flag and one color per sub-repertoire. These arrays are only allocated by the
		/// list-based Init, so in CopyMoves mode they stay null.
		/// </summary>
		bool[] _bCheckRepertoire = null;
		enmColor[] _udtRepertoireColor = null;
		enmColor _udtGameColor;

		/// <summary>
		/// Set when a move fails. _nParsingErrorDepth is the variation depth of that failure, so
		/// the error blocks that line and anything deeper until ExitVariation returns above it.
		/// </summary>
		enmParsingStatus _udtParsingStatus = enmParsingStatus.OK;
		int _nParsingErrorDepth = -1;
		/// <summary>
		/// Board FEN before the most recent move, and the FEN after it; EnterVariation rewinds to
		/// the first.
		/// </summary>
		string _strFENbeforeLastMove = string.Empty;
		string _strCurrentFEN = string.Empty;
		string _strImportErrorLog = string.Empty;
		/// <summary>
		/// Chosen by Init and selects which branch of move, NagParsed and EndMarker runs.
		/// </summary>
		enmImportMode _udtImportMode;

		//Header information
		string _strPlayerWhite = string.Empty;
		string _strPlayerBlack = string.Empty;
		string _strGameResult = string.Empty;
		string _strGameResultNumbers = string.Empty;
		string _strPlayerWhiteElo = string.Empty;
		string _strPlayerBlackElo = string.Empty;
		string _strGameDate = string.Empty;
		string _strEvent = string.Empty;

		//Last Values
		CandidateMove _boLastCandidateMove = null;
		/// <summary>
		/// Most recent position touched in any line, and the most recent one reached on the main
		/// line (depth 0); the game result is written onto the latter.
		/// </summary>
		Position _boLastPosition = null;
		Position _boLastPositionOfMainLine = null;
		GameParserState.State lastState = GameParserState.State.START;
		int moveNumber = 0;
		bool _bSkipVariation = false;
		string _strFilterPlayerName = string.Empty;

		/// <summary>
		/// Active while the worker thread parses. StartImport's wait loop spins until Finished,
		/// Closing or Abort sets it back to Pending.
		/// </summary>
		enmState _statePGNparsing = enmState.Pending;
		/// <summary>
		/// Per variation, _positionStack holds two FENs and _currentMovesStack holds the ply
		/// counter, so ExitVariation can restore the line it left.
		/// </summary>
		Stack _positionStack = new Stack();
		Stack _currentMovesStack = new Stack();
		private StandardValidation objStandardValidation = new StandardValidation();

		int _nNumberOfGames = 0;
		/// <summary>
		/// count is the 1-based number of the game being parsed; NewGame increments it. depth is
		/// the variation nesting (0 is the main line). _nCurrentMoves counts plies along the
		/// current line and is compared with _nImportMaxMoves. _nMoves counts the moves processed
		/// in this game.
		/// </summary>
		int count = 0;
		int depth = 0;
		int _nMoves = 0;
		int _nMovesCopied = 0;
		int _nCurrentMoves = 0;
		int _nMovesOverall = 0;
		int _nMovesWrong = 0;
		int _nMovesCorrect = 0;
		int _nErrors = 0;
		int _nImportMaxMoves = 0;
		bool _bCheckGame = false;
		bool _bAbort = false;
		private System.Windows.Forms.Button bttnAbort;
		private System.Windows.Forms.Label lblPatient;
		private System.Windows.Forms.GroupBox grpImport;
		private System.Windows.Forms.TextBox txtMoves;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ProgressBar progBar;
		private System.Windows.Forms.TextBox txtImportGameNumber;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.TextBox txtImportFile;
		private System.Windows.Forms.Label lblFile;
		private System.Windows.Forms.Timer timer1;
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Constructor
		/// </summary>
		public ImportGames()
		{
			// Only builds the controls; the import state is set later by one of the Init
			// overloads.
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Disposes the designer components container, which owns timer1, before the base form
			// disposes its controls.
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region initialize

		/// <summary>
		/// Reads nearly every control property from the form's resources so the layout can be
		/// localized. Hooks up the abort button click, the timer tick and the form's Closing and
		/// Load events.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ImportGames));
			this.bttnAbort = new System.Windows.Forms.Button();
			this.lblPatient = new System.Windows.Forms.Label();
			this.grpImport = new System.Windows.Forms.GroupBox();
			this.txtMoves = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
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
			this.bttnAbort.AccessibleDescription = ((string)(resources.GetObject("bttnAbort.AccessibleDescription")));
			this.bttnAbort.AccessibleName = ((string)(resources.GetObject("bttnAbort.AccessibleName")));
			this.bttnAbort.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("bttnAbort.Anchor")));
			this.bttnAbort.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("bttnAbort.BackgroundImage")));
			this.bttnAbort.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.bttnAbort.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("bttnAbort.Dock")));
			this.bttnAbort.Enabled = ((bool)(resources.GetObject("bttnAbort.Enabled")));
			this.bttnAbort.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("bttnAbort.FlatStyle")));
			this.bttnAbort.Font = ((System.Drawing.Font)(resources.GetObject("bttnAbort.Font")));
			this.bttnAbort.Image = ((System.Drawing.Image)(resources.GetObject("bttnAbort.Image")));
			this.bttnAbort.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("bttnAbort.ImageAlign")));
			this.bttnAbort.ImageIndex = ((int)(resources.GetObject("bttnAbort.ImageIndex")));
			this.bttnAbort.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("bttnAbort.ImeMode")));
			this.bttnAbort.Location = ((System.Drawing.Point)(resources.GetObject("bttnAbort.Location")));
			this.bttnAbort.Name = "bttnAbort";
			this.bttnAbort.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("bttnAbort.RightToLeft")));
			this.bttnAbort.Size = ((System.Drawing.Size)(resources.GetObject("bttnAbort.Size")));
			this.bttnAbort.TabIndex = ((int)(resources.GetObject("bttnAbort.TabIndex")));
			this.bttnAbort.Text = resources.GetString("bttnAbort.Text");
			this.bttnAbort.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("bttnAbort.TextAlign")));
			this.bttnAbort.Visible = ((bool)(resources.GetObject("bttnAbort.Visible")));
			this.bttnAbort.Click += new System.EventHandler(this.bttnAbort_Click);
			// 
			// lblPatient
			// 
			this.lblPatient.AccessibleDescription = ((string)(resources.GetObject("lblPatient.AccessibleDescription")));
			this.lblPatient.AccessibleName = ((string)(resources.GetObject("lblPatient.AccessibleName")));
			this.lblPatient.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblPatient.Anchor")));
			this.lblPatient.AutoSize = ((bool)(resources.GetObject("lblPatient.AutoSize")));
			this.lblPatient.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblPatient.Dock")));
			this.lblPatient.Enabled = ((bool)(resources.GetObject("lblPatient.Enabled")));
			this.lblPatient.Font = ((System.Drawing.Font)(resources.GetObject("lblPatient.Font")));
			this.lblPatient.Image = ((System.Drawing.Image)(resources.GetObject("lblPatient.Image")));
			this.lblPatient.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblPatient.ImageAlign")));
			this.lblPatient.ImageIndex = ((int)(resources.GetObject("lblPatient.ImageIndex")));
			this.lblPatient.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblPatient.ImeMode")));
			this.lblPatient.Location = ((System.Drawing.Point)(resources.GetObject("lblPatient.Location")));
			this.lblPatient.Name = "lblPatient";
			this.lblPatient.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblPatient.RightToLeft")));
			this.lblPatient.Size = ((System.Drawing.Size)(resources.GetObject("lblPatient.Size")));
			this.lblPatient.TabIndex = ((int)(resources.GetObject("lblPatient.TabIndex")));
			this.lblPatient.Text = resources.GetString("lblPatient.Text");
			this.lblPatient.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblPatient.TextAlign")));
			this.lblPatient.Visible = ((bool)(resources.GetObject("lblPatient.Visible")));
			// 
			// grpImport
			// 
			this.grpImport.AccessibleDescription = ((string)(resources.GetObject("grpImport.AccessibleDescription")));
			this.grpImport.AccessibleName = ((string)(resources.GetObject("grpImport.AccessibleName")));
			this.grpImport.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("grpImport.Anchor")));
			this.grpImport.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("grpImport.BackgroundImage")));
			this.grpImport.Controls.Add(this.txtMoves);
			this.grpImport.Controls.Add(this.label3);
			this.grpImport.Controls.Add(this.label2);
			this.grpImport.Controls.Add(this.progBar);
			this.grpImport.Controls.Add(this.txtImportGameNumber);
			this.grpImport.Controls.Add(this.label8);
			this.grpImport.Controls.Add(this.txtImportFile);
			this.grpImport.Controls.Add(this.lblFile);
			this.grpImport.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("grpImport.Dock")));
			this.grpImport.Enabled = ((bool)(resources.GetObject("grpImport.Enabled")));
			this.grpImport.Font = ((System.Drawing.Font)(resources.GetObject("grpImport.Font")));
			this.grpImport.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("grpImport.ImeMode")));
			this.grpImport.Location = ((System.Drawing.Point)(resources.GetObject("grpImport.Location")));
			this.grpImport.Name = "grpImport";
			this.grpImport.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("grpImport.RightToLeft")));
			this.grpImport.Size = ((System.Drawing.Size)(resources.GetObject("grpImport.Size")));
			this.grpImport.TabIndex = ((int)(resources.GetObject("grpImport.TabIndex")));
			this.grpImport.TabStop = false;
			this.grpImport.Text = resources.GetString("grpImport.Text");
			this.grpImport.Visible = ((bool)(resources.GetObject("grpImport.Visible")));
			// 
			// txtMoves
			// 
			this.txtMoves.AccessibleDescription = ((string)(resources.GetObject("txtMoves.AccessibleDescription")));
			this.txtMoves.AccessibleName = ((string)(resources.GetObject("txtMoves.AccessibleName")));
			this.txtMoves.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtMoves.Anchor")));
			this.txtMoves.AutoSize = ((bool)(resources.GetObject("txtMoves.AutoSize")));
			this.txtMoves.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtMoves.BackgroundImage")));
			this.txtMoves.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtMoves.Dock")));
			this.txtMoves.Enabled = ((bool)(resources.GetObject("txtMoves.Enabled")));
			this.txtMoves.Font = ((System.Drawing.Font)(resources.GetObject("txtMoves.Font")));
			this.txtMoves.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtMoves.ImeMode")));
			this.txtMoves.Location = ((System.Drawing.Point)(resources.GetObject("txtMoves.Location")));
			this.txtMoves.MaxLength = ((int)(resources.GetObject("txtMoves.MaxLength")));
			this.txtMoves.Multiline = ((bool)(resources.GetObject("txtMoves.Multiline")));
			this.txtMoves.Name = "txtMoves";
			this.txtMoves.PasswordChar = ((char)(resources.GetObject("txtMoves.PasswordChar")));
			this.txtMoves.ReadOnly = true;
			this.txtMoves.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtMoves.RightToLeft")));
			this.txtMoves.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txtMoves.ScrollBars")));
			this.txtMoves.Size = ((System.Drawing.Size)(resources.GetObject("txtMoves.Size")));
			this.txtMoves.TabIndex = ((int)(resources.GetObject("txtMoves.TabIndex")));
			this.txtMoves.Text = resources.GetString("txtMoves.Text");
			this.txtMoves.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtMoves.TextAlign")));
			this.txtMoves.Visible = ((bool)(resources.GetObject("txtMoves.Visible")));
			this.txtMoves.WordWrap = ((bool)(resources.GetObject("txtMoves.WordWrap")));
			// 
			// label3
			// 
			this.label3.AccessibleDescription = ((string)(resources.GetObject("label3.AccessibleDescription")));
			this.label3.AccessibleName = ((string)(resources.GetObject("label3.AccessibleName")));
			this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label3.Anchor")));
			this.label3.AutoSize = ((bool)(resources.GetObject("label3.AutoSize")));
			this.label3.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label3.Dock")));
			this.label3.Enabled = ((bool)(resources.GetObject("label3.Enabled")));
			this.label3.Font = ((System.Drawing.Font)(resources.GetObject("label3.Font")));
			this.label3.Image = ((System.Drawing.Image)(resources.GetObject("label3.Image")));
			this.label3.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label3.ImageAlign")));
			this.label3.ImageIndex = ((int)(resources.GetObject("label3.ImageIndex")));
			this.label3.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label3.ImeMode")));
			this.label3.Location = ((System.Drawing.Point)(resources.GetObject("label3.Location")));
			this.label3.Name = "label3";
			this.label3.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label3.RightToLeft")));
			this.label3.Size = ((System.Drawing.Size)(resources.GetObject("label3.Size")));
			this.label3.TabIndex = ((int)(resources.GetObject("label3.TabIndex")));
			this.label3.Text = resources.GetString("label3.Text");
			this.label3.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label3.TextAlign")));
			this.label3.Visible = ((bool)(resources.GetObject("label3.Visible")));
			// 
			// label2
			// 
			this.label2.AccessibleDescription = ((string)(resources.GetObject("label2.AccessibleDescription")));
			this.label2.AccessibleName = ((string)(resources.GetObject("label2.AccessibleName")));
			this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label2.Anchor")));
			this.label2.AutoSize = ((bool)(resources.GetObject("label2.AutoSize")));
			this.label2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label2.Dock")));
			this.label2.Enabled = ((bool)(resources.GetObject("label2.Enabled")));
			this.label2.Font = ((System.Drawing.Font)(resources.GetObject("label2.Font")));
			this.label2.Image = ((System.Drawing.Image)(resources.GetObject("label2.Image")));
			this.label2.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label2.ImageAlign")));
			this.label2.ImageIndex = ((int)(resources.GetObject("label2.ImageIndex")));
			this.label2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label2.ImeMode")));
			this.label2.Location = ((System.Drawing.Point)(resources.GetObject("label2.Location")));
			this.label2.Name = "label2";
			this.label2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label2.RightToLeft")));
			this.label2.Size = ((System.Drawing.Size)(resources.GetObject("label2.Size")));
			this.label2.TabIndex = ((int)(resources.GetObject("label2.TabIndex")));
			this.label2.Text = resources.GetString("label2.Text");
			this.label2.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label2.TextAlign")));
			this.label2.Visible = ((bool)(resources.GetObject("label2.Visible")));
			// 
			// progBar
			// 
			this.progBar.AccessibleDescription = ((string)(resources.GetObject("progBar.AccessibleDescription")));
			this.progBar.AccessibleName = ((string)(resources.GetObject("progBar.AccessibleName")));
			this.progBar.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("progBar.Anchor")));
			this.progBar.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("progBar.BackgroundImage")));
			this.progBar.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("progBar.Dock")));
			this.progBar.Enabled = ((bool)(resources.GetObject("progBar.Enabled")));
			this.progBar.Font = ((System.Drawing.Font)(resources.GetObject("progBar.Font")));
			this.progBar.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("progBar.ImeMode")));
			this.progBar.Location = ((System.Drawing.Point)(resources.GetObject("progBar.Location")));
			this.progBar.Name = "progBar";
			this.progBar.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("progBar.RightToLeft")));
			this.progBar.Size = ((System.Drawing.Size)(resources.GetObject("progBar.Size")));
			this.progBar.Step = 1;
			this.progBar.TabIndex = ((int)(resources.GetObject("progBar.TabIndex")));
			this.progBar.Text = resources.GetString("progBar.Text");
			this.progBar.Visible = ((bool)(resources.GetObject("progBar.Visible")));
			// 
			// txtImportGameNumber
			// 
			this.txtImportGameNumber.AccessibleDescription = ((string)(resources.GetObject("txtImportGameNumber.AccessibleDescription")));
			this.txtImportGameNumber.AccessibleName = ((string)(resources.GetObject("txtImportGameNumber.AccessibleName")));
			this.txtImportGameNumber.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtImportGameNumber.Anchor")));
			this.txtImportGameNumber.AutoSize = ((bool)(resources.GetObject("txtImportGameNumber.AutoSize")));
			this.txtImportGameNumber.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtImportGameNumber.BackgroundImage")));
			this.txtImportGameNumber.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtImportGameNumber.Dock")));
			this.txtImportGameNumber.Enabled = ((bool)(resources.GetObject("txtImportGameNumber.Enabled")));
			this.txtImportGameNumber.Font = ((System.Drawing.Font)(resources.GetObject("txtImportGameNumber.Font")));
			this.txtImportGameNumber.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtImportGameNumber.ImeMode")));
			this.txtImportGameNumber.Location = ((System.Drawing.Point)(resources.GetObject("txtImportGameNumber.Location")));
			this.txtImportGameNumber.MaxLength = ((int)(resources.GetObject("txtImportGameNumber.MaxLength")));
			this.txtImportGameNumber.Multiline = ((bool)(resources.GetObject("txtImportGameNumber.Multiline")));
			this.txtImportGameNumber.Name = "txtImportGameNumber";
			this.txtImportGameNumber.PasswordChar = ((char)(resources.GetObject("txtImportGameNumber.PasswordChar")));
			this.txtImportGameNumber.ReadOnly = true;
			this.txtImportGameNumber.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtImportGameNumber.RightToLeft")));
			this.txtImportGameNumber.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txtImportGameNumber.ScrollBars")));
			this.txtImportGameNumber.Size = ((System.Drawing.Size)(resources.GetObject("txtImportGameNumber.Size")));
			this.txtImportGameNumber.TabIndex = ((int)(resources.GetObject("txtImportGameNumber.TabIndex")));
			this.txtImportGameNumber.Text = resources.GetString("txtImportGameNumber.Text");
			this.txtImportGameNumber.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtImportGameNumber.TextAlign")));
			this.txtImportGameNumber.Visible = ((bool)(resources.GetObject("txtImportGameNumber.Visible")));
			this.txtImportGameNumber.WordWrap = ((bool)(resources.GetObject("txtImportGameNumber.WordWrap")));
			// 
			// label8
			// 
			this.label8.AccessibleDescription = ((string)(resources.GetObject("label8.AccessibleDescription")));
			this.label8.AccessibleName = ((string)(resources.GetObject("label8.AccessibleName")));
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
			// 
			// txtImportFile
			// 
			this.txtImportFile.AccessibleDescription = ((string)(resources.GetObject("txtImportFile.AccessibleDescription")));
			this.txtImportFile.AccessibleName = ((string)(resources.GetObject("txtImportFile.AccessibleName")));
			this.txtImportFile.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtImportFile.Anchor")));
			this.txtImportFile.AutoSize = ((bool)(resources.GetObject("txtImportFile.AutoSize")));
			this.txtImportFile.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtImportFile.BackgroundImage")));
			this.txtImportFile.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtImportFile.Dock")));
			this.txtImportFile.Enabled = ((bool)(resources.GetObject("txtImportFile.Enabled")));
			this.txtImportFile.Font = ((System.Drawing.Font)(resources.GetObject("txtImportFile.Font")));
			this.txtImportFile.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtImportFile.ImeMode")));
			this.txtImportFile.Location = ((System.Drawing.Point)(resources.GetObject("txtImportFile.Location")));
			this.txtImportFile.MaxLength = ((int)(resources.GetObject("txtImportFile.MaxLength")));
			this.txtImportFile.Multiline = ((bool)(resources.GetObject("txtImportFile.Multiline")));
			this.txtImportFile.Name = "txtImportFile";
			this.txtImportFile.PasswordChar = ((char)(resources.GetObject("txtImportFile.PasswordChar")));
			this.txtImportFile.ReadOnly = true;
			this.txtImportFile.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtImportFile.RightToLeft")));
			this.txtImportFile.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txtImportFile.ScrollBars")));
			this.txtImportFile.Size = ((System.Drawing.Size)(resources.GetObject("txtImportFile.Size")));
			this.txtImportFile.TabIndex = ((int)(resources.GetObject("txtImportFile.TabIndex")));
			this.txtImportFile.TabStop = false;
			this.txtImportFile.Text = resources.GetString("txtImportFile.Text");
			this.txtImportFile.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtImportFile.TextAlign")));
			this.txtImportFile.Visible = ((bool)(resources.GetObject("txtImportFile.Visible")));
			this.txtImportFile.WordWrap = ((bool)(resources.GetObject("txtImportFile.WordWrap")));
			// 
			// lblFile
			// 
			this.lblFile.AccessibleDescription = ((string)(resources.GetObject("lblFile.AccessibleDescription")));
			this.lblFile.AccessibleName = ((string)(resources.GetObject("lblFile.AccessibleName")));
			this.lblFile.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblFile.Anchor")));
			this.lblFile.AutoSize = ((bool)(resources.GetObject("lblFile.AutoSize")));
			this.lblFile.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblFile.Dock")));
			this.lblFile.Enabled = ((bool)(resources.GetObject("lblFile.Enabled")));
			this.lblFile.Font = ((System.Drawing.Font)(resources.GetObject("lblFile.Font")));
			this.lblFile.Image = ((System.Drawing.Image)(resources.GetObject("lblFile.Image")));
			this.lblFile.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblFile.ImageAlign")));
			this.lblFile.ImageIndex = ((int)(resources.GetObject("lblFile.ImageIndex")));
			this.lblFile.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblFile.ImeMode")));
			this.lblFile.Location = ((System.Drawing.Point)(resources.GetObject("lblFile.Location")));
			this.lblFile.Name = "lblFile";
			this.lblFile.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblFile.RightToLeft")));
			this.lblFile.Size = ((System.Drawing.Size)(resources.GetObject("lblFile.Size")));
			this.lblFile.TabIndex = ((int)(resources.GetObject("lblFile.TabIndex")));
			this.lblFile.Text = resources.GetString("lblFile.Text");
			this.lblFile.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblFile.TextAlign")));
			this.lblFile.Visible = ((bool)(resources.GetObject("lblFile.Visible")));
			// 
			// timer1
			// 
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// ImportGames
			// 
			this.AccessibleDescription = ((string)(resources.GetObject("$this.AccessibleDescription")));
			this.AccessibleName = ((string)(resources.GetObject("$this.AccessibleName")));
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Controls.Add(this.bttnAbort);
			this.Controls.Add(this.lblPatient);
			this.Controls.Add(this.grpImport);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "ImportGames";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.Closing += new System.ComponentModel.CancelEventHandler(this.ImportGames_Closing);
			this.Load += new System.EventHandler(this.ImportGames_Load);
			this.grpImport.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region Implementation of IGameParserEvents
		/// <summary>
		/// Starting event
		/// </summary>
		public void Starting(IGameParser iParser)
		{
		}

		/// <summary>
		/// NewGame event
		/// </summary>
		public void NewGame(IGameParser iParser)
		{
			// Clears everything scoped to one game; a missed move from the previous game must not
			// be reported again by the next EndMarker.
			boPositionMissedMove = null;
			indexMissedMoveRepertoire = -1;
			missedMoveComment = string.Empty;

			_nMoves = 0;
			_nCurrentMoves = 0;
			_strGameResult = string.Empty;
			_strGameResultNumbers = string.Empty;
			_strPlayerWhiteElo = string.Empty;
			_strPlayerBlackElo = string.Empty;
			_strGameDate = string.Empty;

			// Each game starts without a parsing error, whatever the previous game ended with.
			_udtParsingStatus = enmParsingStatus.OK;
			_nParsingErrorDepth = -1;
			depth = 0;
			// Copying checks every game. The checking modes start each game unchecked until a
			// White or Black tag matches the player filter, and re-enable every sub-repertoire for
			// that game.
			if (_udtImportMode == enmImportMode.CopyMoves)
				_bCheckGame = true;
			else
			{
				_bCheckGame = false;
				for (int i = 0; i < _bCheckRepertoire.Length; i++)
				{
					_bCheckRepertoire[i] = true;
				}
			}

			_boLastCandidateMove = null;
			_boLastPosition = null;
			_boLastPositionOfMainLine = null;

			// Puts the board on the standard start position; a FEN tag that follows replaces it
			// through TagParsed.
			_strCurrentFEN = Consts.FEN_START_POSITION;
			SetFENnotation(Consts.FEN_START_POSITION);

			lastState = iParser.State;
			// count is incremented here, before the game's moves, so during a game it is the
			// number of that game.
			count++;

		}

		/// <summary>
		/// Runs on the UI thread from the timer and reads counters written by the parser thread.
		/// The bar shows count - 1 because the current game is still in progress: with 10 games,
		/// while game 3 parses the bar stands at 2 of 10.
		/// </summary>
		private void ShowStatus()
		{
			txtImportGameNumber.Text = "# " + count.ToString() + " / " + _nNumberOfGames.ToString();
			txtMoves.Text = _nMoves.ToString();
			if (count > 0)
				progBar.Value = count - 1;
			else
				progBar.Value = count;
		}

		/// <summary>
		/// EnterVariation event
		/// </summary>
		public void EnterVariation(IGameParser iParser)
		{
			// The variation replaces the last move, so the board rewinds to the FEN before that
			// move. Pushes the current FEN first and the pre-move FEN second, because
			// ExitVariation pops them in reverse order.
			_positionStack.Push(coBitBoard.FenNotation);
			_positionStack.Push(_strFENbeforeLastMove);
			_currentMovesStack.Push(_nCurrentMoves);

			SetFENnotation(_strFENbeforeLastMove);

			lastState = iParser.State;
			depth++;

			// The alternative move takes the same ply as the move it replaces, so the ply counter
			// steps back by one.
			_nCurrentMoves--;
		}

		/// <summary>
		/// ExitVariation event
		/// </summary>
		public void ExitVariation(IGameParser iParser)
		{
			// Hands the parser's current token to MoveParsed while the board is still in the
			// variation, and only then restores the outer line.
			MoveParsed(iParser);
			lastState = iParser.State;
			depth--;
			// Pops in reverse of EnterVariation's push order: first the pre-move FEN, then the
			// board position to restore.
			_strFENbeforeLastMove = TypConvert.ConvertToString(_positionStack.Pop());
			string strFen = TypConvert.ConvertToString(_positionStack.Pop());
			SetFENnotation(strFen);
			_nCurrentMoves = TypConvert.ConvertToInt(_currentMovesStack.Pop());

			// Clears an error that arose deeper than the line being returned to. For example, an
			// error at depth 2 with depth now 1 gives 2 > 1, so the outer line resumes. An error
			// on the main line (depth 0) is never cleared here, only by NewGame.
			if (_udtParsingStatus != enmParsingStatus.OK && _nParsingErrorDepth > depth)
			{
				_udtParsingStatus = enmParsingStatus.OK;
				_nParsingErrorDepth = -1;
			}
		}

		/// <summary>
		/// ExitHeader event
		/// </summary>
		public void ExitHeader(IGameParser iParser)
		{
		}

		/// <summary>
		/// Finished Event
		/// </summary>
		public void Finished(IGameParser iParser)
		{
			// Setting Pending releases StartImport's wait loop on the UI thread.
			lastState = iParser.State;
			_statePGNparsing = enmState.Pending;
		}

		/// <summary>
		/// TagParsed Event
		/// </summary>
		public void TagParsed(IGameParser iParser)
		{
			lastState = iParser.State;
			// Tag names are compared case-insensitively.
			if (iParser.Tag.ToLower() == "fen")
			{
				SetFENnotation(iParser.Value);
				_strCurrentFEN = GetFEN();

				// A game with a FEN tag starts from that position. It is added to the first
				// position manager only if its FEN is not stored yet, and it becomes the game's
				// main-line anchor.
				if (((PositionManager)_arrbomPositionManager[0]).CheckPositionExists(_strCurrentFEN) == false)
				{
					_boLastPosition = ((PositionManager)_arrbomPositionManager[0]).NewPosition();

					// Sets the side to move, the FEN and the default training fields of the new
					// position.
					_boLastPosition.ColorToMove = coBitBoard.SideToMove == true ? enmColor.White : enmColor.Black;
					_boLastPosition.FENnotation = _strCurrentFEN;
					_boLastPosition.ForTraining = true;
					_boLastPosition.ToDo = enmPositionToDo.Nothing;
					_boLastPosition.TraingLastDate = DateTime.MinValue;

					// The label joins the game number with the player names held when this tag is
					// read.
					_boLastPosition.Lable = count.ToString() + ". " + _strPlayerWhite;
					if (_strPlayerBlack != string.Empty)
						_boLastPosition.Lable += " - " + _strPlayerBlack;

					_boLastPosition.TrainingScore = 0;
					_boLastPosition.TrainingResults = "0000000000";
					_boLastPosition.TraingLastDate = DateTime.MinValue;
					_boLastPositionOfMainLine = _boLastPosition;
				}
			}
			else if (iParser.Tag.ToLower() == "white")
			{
				// Case-insensitive match with the player filter. The matching side fixes the
				// game's color and enables checking, which limits the sub-repertoires to those of
				// that color.
				if (_strFilterPlayerName.ToLower() == iParser.Value.ToLower())
				{
					_bCheckGame = true;
					_udtGameColor = enmColor.White;
					UpdateSubRepertoiresToCheck();
				}
				_strPlayerWhite = iParser.Value;
			}
			else if (iParser.Tag.ToLower() == "black")
			{
				if (_strFilterPlayerName.ToLower() == iParser.Value.ToLower())
				{
					_bCheckGame = true;
					_udtGameColor = enmColor.Black;
					UpdateSubRepertoiresToCheck();
				}
				_strPlayerBlack = iParser.Value;
			}
			else if (iParser.Tag.ToLower() == "result")
			{
				// Keeps the raw result text for reports and maps the three decisive and drawn
				// results to short forms; EndMarker writes these onto the last main-line position.
				_strGameResultNumbers = iParser.Value;
				if (iParser.Value == "1-0")
					_strGameResult = "+-";
				else if (iParser.Value == "0-1")
					_strGameResult = "-+";
				else if (iParser.Value == "1/2-1/2")
					_strGameResult = "=";
			}
			else if (iParser.Tag.ToLower() == "event")
				_strEvent = iParser.Value;
			else if (iParser.Tag.ToLower() == "date")
				_strGameDate = iParser.Value;
			else if (iParser.Tag.ToLower() == "whiteelo")
				_strPlayerWhiteElo = iParser.Value;
			else if (iParser.Tag.ToLower() == "blackelo")
				_strPlayerBlackElo = iParser.Value;
		}

		/// <summary>
		/// Marks a sub-repertoire for checking only when its color equals the filtered player's
		/// color in this game.
		/// </summary>
		private void UpdateSubRepertoiresToCheck()
		{
			// Skipped in CopyMoves mode, where the repertoire arrays are null.
			if (_udtImportMode != enmImportMode.CopyMoves)
			{
				for (int i = 0; i < _bCheckRepertoire.Length; i++)
				{
					_bCheckRepertoire[i] = _udtGameColor == this._udtRepertoireColor[i] ? true : false;
				}
			}
		}

		/// <summary>
		/// CommentParsed Event
		/// </summary>
		/// <param name="iParser"></param>
		public void CommentParsed(Cafechess.Parsers.IGameParser iParser)
		{
			try
			{
				// A comment is imported only when all of these hold: no parsing error, the game is
				// checked, no abort, the comment is on the main line or variations are not
				// skipped, and the ply limit is not yet reached.
				if (_udtParsingStatus == enmParsingStatus.OK && _bCheckGame == true && _bAbort == false)
				{
					if (depth == 0 || _bSkipVariation == false)
					{
						if (_nCurrentMoves < _nImportMaxMoves)
						{
							lastState = iParser.State;
							// With ImportCommentsAsMoveComments on, the comment goes to the last
							// candidate move; otherwise it goes to the last position. Text already
							// contained in the existing comment is not added again.
							if (_boLastCandidateMove != null && _boIni.ImportCommentsAsMoveComments == true && _boLastCandidateMove.Comment.IndexOf(iParser.Value.Trim()) == -1)
							{
								// ImportAppendComments adds the text on a new line after an
								// existing comment; otherwise the comment is replaced.
								if (_boIni.ImportAppendComments == true && _boLastCandidateMove.Comment != string.Empty)
									_boLastCandidateMove.Comment += Environment.NewLine + iParser.Value.Trim();
								else
									_boLastCandidateMove.Comment = TypConvert.ConvertToString(iParser.Value).Trim();
							}
							else if (_boLastPosition != null && _boIni.ImportCommentsAsMoveComments == false && _boLastPosition.Comment.IndexOf(iParser.Value.Trim()) == -1)
							{
								if (_boIni.ImportAppendComments == true && _boLastPosition.Comment != string.Empty)
									_boLastPosition.Comment += Environment.NewLine + iParser.Value.Trim();
								else
									_boLastPosition.Comment = TypConvert.ConvertToString(iParser.Value).Trim();
							}
						}
					}
				}
			}
			catch (Exception error)
			{
				// A failed comment is reported to the user and does not stop parsing.
				MessageBox.Show("An error occured while trying to import a comment: " + error.Message);
			}

		}

		/// <summary>
		/// NagParsed Event
		/// </summary>
		/// <param name="iParser"></param>
		public void NagParsed(Cafechess.Parsers.IGameParser iParser)
		{
			try
			{
				lastState = iParser.State;
				// The NAG value is read as an integer before the guards, so a conversion failure
				// reaches the catch below.
				int a = TypConvert.ConvertToInt(iParser.Value);

				// NAGs are applied only in CopyMoves mode, under the same guards used for
				// comments.
				if (_udtParsingStatus == enmParsingStatus.OK && _udtImportMode == enmImportMode.CopyMoves && _bCheckGame == true && _bAbort == false)
				{
					if (depth == 0 || _bSkipVariation == false)
					{
						if (_nCurrentMoves < _nImportMaxMoves)
						{
							// Codes 1 to 6 set an annotation on the last candidate move. Any other
							// code, and codes 1 to 6 when no candidate move exists yet, go to the
							// position-evaluation table.
							if (a >= 1 && a <= 6 && _boLastCandidateMove != null)
							{
								switch (a)
								{
									case 1:
										_boLastCandidateMove.MoveEvaluation = "!";
										break;
									case 2:
										_boLastCandidateMove.MoveEvaluation = "?";
										break;
									case 3:
										_boLastCandidateMove.MoveEvaluation = "!!";
										break;
									case 4:
										_boLastCandidateMove.MoveEvaluation = "??";
										break;
									case 5:
										_boLastCandidateMove.MoveEvaluation = "!?";
										break;
									case 6:
										_boLastCandidateMove.MoveEvaluation = "?!";
										break;
								}
							}
							else
							{
								// Codes missing from the table give an empty string and leave the
								// position's evaluation unchanged.
								if (_boLastPosition != null)
								{
									string strPosition = string.Empty;
									switch (a)
									{
										case 14: strPosition = "²"; break;
										case 16: strPosition = "±"; break;
										case 18: strPosition = "+-"; break;
										case 10:
										case 11:
										case 12: strPosition = "="; break;
										case 15: strPosition = "³"; break;
										case 17: strPosition = "µ"; break;
										case 19: strPosition = "-+"; break;
										case 13: strPosition = "÷"; break;

										case 130:
										case 131:
										case 132:
										case 133:
										case 134:
										case 135: strPosition = "„"; break;

										case 44:
										case 45:
										case 46:
										case 47: strPosition = "©"; break;

										case 36:
										case 37:
										case 38:
										case 39: strPosition = "ƒ"; break;

										case 22:
										case 23: strPosition = "‡"; break;

										case 24:
										case 25:
										case 26:
										case 27:
										case 28:
										case 29: strPosition = "†"; break;

										case 40:
										case 41: strPosition = "‚"; break;
										default:
											strPosition = string.Empty;
											break;
									}

									if (strPosition != string.Empty && _boLastPosition != null)
									{
										_boLastPosition.PositionEvaluation = strPosition;
									}
								}
							}
						}
					}
				}
			}
			catch (Exception error)
			{
				MessageBox.Show("An error occured while trying to import a NAG: " + error.Message);
			}
		}

		/// <summary>
		/// EndMarker Event
		/// </summary>
		/// <param name="iParser"></param>
		public void EndMarker(Cafechess.Parsers.IGameParser iParser)
		{
			// Needs ImportUseGameResults, a result mapped in TagParsed and a position reached on
			// the main line.
			if (_boIni.ImportUseGameResults == true && _strGameResult != string.Empty && _boLastPositionOfMainLine != null)
				_boLastPositionOfMainLine.PositionEvaluation = _strGameResult;

			// Only the last deviation recorded in the game is acted on, because move overwrites
			// the index and the position each time.
			if (indexMissedMoveRepertoire > -1 && boPositionMissedMove != null)
			{
				if (_udtImportMode == enmImportMode.MarkMissedPositions)
				{
					// A position already marked as missed is not changed again, and the same game
					// note is not appended twice.
					if (boPositionMissedMove.ToDo != enmPositionToDo.CandidateMoveMissed)
					{
						if (boPositionMissedMove.Comment.IndexOf(missedMoveComment) == -1)
						{
							_nMovesWrong++;
							boPositionMissedMove.ToDo = enmPositionToDo.CandidateMoveMissed;
							if (boPositionMissedMove.Comment == string.Empty)
								boPositionMissedMove.Comment = missedMoveComment;
							else
								boPositionMissedMove.Comment += Environment.NewLine + missedMoveComment;
							((PositionManager)_arrbomPositionManager[indexMissedMoveRepertoire]).SavePosition(boPositionMissedMove, false);
						}
					}
				}
				else if (_udtImportMode == enmImportMode.UpdateTrainingScores)
				{
					// In UpdateTrainingScores a deviation counts as a failed try: a "0" is put in
					// front and the history keeps its 10 newest characters. For example,
					// "1100000000" becomes "0110000000", with a score of 2.
					boPositionMissedMove.TraingLastDate = DateTime.Now;
					boPositionMissedMove.TrainingResults = "0" + boPositionMissedMove.TrainingResults.Substring(0, 9);
					boPositionMissedMove.TrainingScore = GetTrainingScore(boPositionMissedMove.TrainingResults);
					boPositionMissedMove.TraingLastDate = DateTime.Now;
					((PositionManager)_arrbomPositionManager[indexMissedMoveRepertoire]).SavePosition(boPositionMissedMove, false);
					_nMovesWrong++;
				}

			}
		}
		#endregion

		/// <summary>
		/// Returns the board's current FEN, which is the key used to store and look up positions.
		/// </summary>
		private string GetFEN()
		{
			return coBitBoard.FenNotation;
		}

		//Setting FEN of new position
		public void SetFENnotation(string strFEN)
		{
			// Parsing through coFen puts the board on this position, because Init registered
			// coBitBoard with coFen. An invalid FEN is shown to the user and leaves the board as
			// it was.
			try
			{

				coFen.Parse(strFEN);

			}
			catch (Exception error)
			{
				MessageBox.Show("Error in FEN string: " + error.Message, "Error in FEN string");
			}

		}

		/// <summary>
		/// Counts the "1" characters among the first 10 characters of the result history, so it
		/// needs a string of at least 10 characters. For example, "1011000000" gives 3.
		/// </summary>
		private int GetTrainingScore(string strScore)
		{
			int a = 0;
			for (int i = 0; i < 10; i++)
			{
				if (strScore[i].ToString() == "1")
				{
					a++;
				}
			}
			return a;
		}


		/// <summary>
		/// MoveParsed Event
		/// </summary>
		public void MoveParsed(IGameParser iParser)
		{
			try
			{
				// The tokens "1/2-1/2" and "*" are ignored, so they never reach move.
				string strResultGame = TypConvert.ConvertToString(iParser.Value);
				if (strResultGame != "1/2-1/2" && strResultGame != "*")
				{
					if (iParser.State == GameParserState.State.MOVENUMBER)
					{
						// Stores move-number tokens; move does not use them.
						moveNumber = int.Parse(iParser.Value);
					}
					else if (iParser.State == GameParserState.State.WHITEMOVE)
					{
						move(iParser.Value, enmColor.White);
					}
					else if (iParser.State == GameParserState.State.BLACKMOVE)
					{
						move(iParser.Value, enmColor.Black);
					}
				}
			}
			catch
			{

			}
			// Any exception from a move token is discarded here, and lastState is still updated.
			lastState = iParser.State;
		}

		#region Implementation of IValidationEvents
		/// <summary>
		/// The board's validation callbacks have no effect in this dialog.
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

		private void ImportGames_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{

			// Closing while the parser is running asks for confirmation. Yes aborts the worker
			// thread and sets Pending so StartImport's loop ends; No cancels the close.
			if (_statePGNparsing == enmState.Active)
			{
				if (MessageBox.Show(GetLocalization("Message.ImportAbortConfirm"), GetLocalization("Message.ImportAbortConfirmTitle"), MessageBoxButtons.YesNo) == DialogResult.Yes)
				{
					_threadImport.Abort();
					_statePGNparsing = enmState.Pending;
				}
				else
					e.Cancel = true;
			}

		}

		/// <summary>
		/// Asks for confirmation, then aborts the parser thread and sets Pending, which ends the
		/// wait in StartImport.
		/// </summary>
		private void bttnAbort_Click(object sender, System.EventArgs e)
		{
			if (MessageBox.Show(GetLocalization("Message.ImportAbortConfirm"), GetLocalization("Message.ImportAbortConfirmTitle"), MessageBoxButtons.YesNo) == DialogResult.Yes)
			{
				_threadImport.Abort();
				_statePGNparsing = enmState.Pending;
			}
		}
		/// <summary>
		/// The whole import runs inside Load, which stays in StartImport until parsing ends.
		/// </summary>
		private void ImportGames_Load(object sender, System.EventArgs e)
		{
			StartImport();
		}

		/// <summary>
		/// Prepares a CopyMoves import into a single position store and candidate-move store.
		/// </summary>
		public void Init(PositionManager bomPositionManager, CandidateMoveManager bomCandidateMoveManager, string strImportfile, Ini boIni)
		{
			try
			{
				_boIni = boIni;
				this.BackColor = _boIni.PopupWindowsBackgroundColor;
				//buttons
				bttnAbort.BackColor = _boIni.PopupWindowsBackgroundColor;

				// This overload always copies moves and does not set the player filter or the
				// repertoire arrays.
				_udtImportMode = enmImportMode.CopyMoves;
				txtImportFile.Text = strImportfile;
				_bSkipVariation = _boIni.ImportSkipVariations;


				// The managers are wrapped in lists so move can address them at index 0, as in the
				// multi-repertoire overload.
				_arrbomCandidateMoveManager.Add(bomCandidateMoveManager);
				_arrbomPositionManager.Add(bomPositionManager);

				// A setting below 1 means a limit of 1000 plies per line.
				if (_boIni.ImportNumberOfMoves < 1)
				{
					_nImportMaxMoves = 1000;
				}
				else
				{
					_nImportMaxMoves = _boIni.ImportNumberOfMoves;
				}

				// The whole file is read once only to count games for the progress bar; the parser
				// later opens the file by name.
				StreamReader coStreamReader = File.OpenText(strImportfile);
				string strText = coStreamReader.ReadToEnd();
				coStreamReader.Close();

				_bAbort = false;
				_bCheckGame = true;
				_nNumberOfGames = 0;
				// Counts the occurrences of "[Event ". With tags at offsets 0 and 100, the loop
				// finds 0, then 100, then -1 (which makes a 0 and ends the loop). That gives 3,
				// and the decrement gives 2. A file without the tag gives 0.
				int a = 0;
				do
				{
					a = strText.IndexOf("[Event ", a);
					_nNumberOfGames++;
					a++;
				} while (a > 0);
				_nNumberOfGames--;
				progBar.Maximum = _nNumberOfGames;

				// Setup parserevents
				coBitBoard.AddEvents(this);
				// The board is its own validation sink and the sink of coFen, so SetFENnotation
				// drives the board.
				coFen.AddEvents(coBitBoard);
				coBitBoard.FenFormat = "{0} {1} {2} {3}";

				count = 0;
			}
			catch (Exception error)
			{
				MessageBox.Show("Error occured: " + error.Message);
			}
		}

		/// <summary>
		/// Prepares a run in the given mode over several sub-repertoires. The three lists must be
		/// index-aligned, and the managers must have a position list at least as long as the
		/// candidate-move list, because StartImport commits both by the same index.
		/// </summary>
		public void Init(ArrayList arrbomPositionManager, ArrayList arrbomCandidateMoveManager, ArrayList arrboSubRepertoire, string strImportfile, string strFilterPlayerName, enmImportMode udtImportMode, Ini boIni)
		{
			try
			{
				_boIni = boIni;
				this.BackColor = _boIni.PopupWindowsBackgroundColor;

				_udtImportMode = udtImportMode;
				_strFilterPlayerName = strFilterPlayerName;

				txtImportFile.Text = strImportfile;

				if (_boIni.ImportNumberOfMoves < 1)
				{
					_nImportMaxMoves = 1000;
				}
				else
				{
					_nImportMaxMoves = _boIni.ImportNumberOfMoves;
				}
				_bSkipVariation = _boIni.ImportSkipVariations;

				// The caller's lists are kept as given, not copied.
				_arrbomCandidateMoveManager = arrbomCandidateMoveManager;
				_arrbomPositionManager = arrbomPositionManager;

				// Takes each sub-repertoire's color. Every repertoire is enabled until a filter
				// match in TagParsed narrows the check to one color.
				_udtRepertoireColor = new enmColor[arrboSubRepertoire.Count];
				_bCheckRepertoire = new bool[arrboSubRepertoire.Count];
				for (int i = 0; i < arrboSubRepertoire.Count; i++)
				{
					_udtRepertoireColor[i] = ((Repertoire)arrboSubRepertoire[i]).Color;
					_bCheckRepertoire[i] = true;
				}

				// Both checking modes ignore variations and relabel the dialog as an update; only
				// CopyMoves keeps the ImportSkipVariations setting.
				if (_udtImportMode == enmImportMode.UpdateTrainingScores)
				{
					_bSkipVariation = true;
					grpImport.Text = "Update-Status";
					lblPatient.Text = GetLocalization("Import.UpdatePatient");
					lblFile.Text = GetLocalization("Import.WatchFile");
					this.Text = GetLocalization("Import.UpdatingSubRepertoire");
				}
				else if (_udtImportMode == enmImportMode.MarkMissedPositions)
				{
					_bSkipVariation = true;
					grpImport.Text = "Update-Status";
					lblPatient.Text = GetLocalization("Import.UpdatePatient");
					lblFile.Text = GetLocalization("Import.WatchFile");
					this.Text = GetLocalization("Import.UpdatingSubRepertoire");
				}
				else
				{
					grpImport.Text = "Import-Status";
					lblPatient.Text = GetLocalization("Import.ImportPatient");
					lblFile.Text = GetLocalization("Import.File");
					this.Text = "Import";
				}

				StreamReader coStreamReader = File.OpenText(strImportfile);
				string strText = coStreamReader.ReadToEnd();
				coStreamReader.Close();

				_nNumberOfGames = 0;
				int a = 0;
				do
				{
					a = strText.IndexOf("[Event ", a);
					_nNumberOfGames++;
					a++;
				} while (a > 0);
				_nNumberOfGames--;
				progBar.Maximum = _nNumberOfGames;

				// Setup parserevents
				coBitBoard.AddEvents(this);
				coFen.AddEvents(coBitBoard);
				coBitBoard.FenFormat = "{0} {1} {2} {3}";

				count = 0;
			}
			catch (Exception error)
			{
				MessageBox.Show("Error occured: " + error.Message);
			}
		}

		/// <summary>
		/// Runs the parse on a worker thread while this UI thread pumps messages, then commits and
		/// reports. Counters shown in the report start from zero on each call.
		/// </summary>
		public void StartImport()
		{
			DateTime time = DateTime.Now;

			this.Show();

			_strImportErrorLog = string.Empty;

			_nMovesOverall = 0;
			_nErrors = 0;
			_nMovesWrong = 0;
			_nMovesCorrect = 0;
			_nMovesCopied = 0;

			DateTime dteStart = DateTime.Now;
			PGNparser coParser = new PGNparser();
			// Specify the file
			coParser.Filename = txtImportFile.Text;

			// Specify the parserevent
			coParser.AddEvents(this);

			//Starting timer
			timer1.Interval = 500;
			// The timer refreshes the counters every 500 ms while the loop below pumps messages.
			timer1.Enabled = true;

			// Start parsing the file 
			_threadImport = new Thread(new ThreadStart(coParser.Parse));
			// Set before the thread starts, so the wait loop cannot miss an early Finished.
			_statePGNparsing = enmState.Active;
			_threadImport.Start();

			// Spins with DoEvents so the timer, the abort button and closing stay responsive. It
			// ends when the state becomes Pending, either from Finished or from an abort.
			while (_statePGNparsing == enmState.Active)
			{
				Application.DoEvents();
			}

			int i;
			// Commits each candidate-move manager and the position manager with the same index,
			// including after an abort, so the changes made so far are kept.
			for (i = 0; i < _arrbomCandidateMoveManager.Count; i++)
			{
				((CandidateMoveManager)_arrbomCandidateMoveManager[i]).Commit();
				((PositionManager)_arrbomPositionManager[i]).Commit();
			}
			// Moves count past the last game so ShowStatus sets the bar to its maximum: with 10
			// games, count 11 gives a value of 10.
			count++;

			timer1.Enabled = false;
			ShowStatus();
			TimeSpan _elapsedTime;

			_elapsedTime = DateTime.Now.Subtract(dteStart);

			string strMessage = string.Empty;

			// The report depends on the mode. With errors, the error log is also placed on the
			// clipboard and the message says so.
			if (_udtImportMode == enmImportMode.CopyMoves)
			{
				strMessage = string.Format(GetLocalization("Import.ReportImportStarted"), time.ToShortTimeString(), DateTime.Now.ToShortTimeString() + Environment.NewLine);
				strMessage += string.Format(GetLocalization("Import.ReportImportMoves"), _nMovesOverall.ToString(), _nMovesCopied.ToString(), _nErrors.ToString());
				if (_nErrors > 0)
				{
					Clipboard.SetDataObject(_strImportErrorLog, true);
					strMessage += Environment.NewLine + GetLocalization("Import.ImportError");
				}

				MessageBox.Show(strMessage, GetLocalization("Message.ImportStatisticTitle"), MessageBoxButtons.OK);
			}
			else if (_udtImportMode == enmImportMode.UpdateTrainingScores)
			{
				strMessage = string.Format(GetLocalization("Import.ReportUpdateStarted"), time.ToShortTimeString(), DateTime.Now.ToShortTimeString() + Environment.NewLine);
				strMessage += string.Format(GetLocalization("Import.ReportUpdateMovesChecked"), _nMovesOverall.ToString(), TypConvert.ConvertToString(_nMovesCorrect + _nMovesWrong), _nMovesCorrect.ToString(), _nMovesWrong.ToString());
				if (_nErrors > 0)
				{
					Clipboard.SetDataObject(_strImportErrorLog, true);
					strMessage += Environment.NewLine + GetLocalization("Import.ImportError");
				}

				MessageBox.Show(strMessage, GetLocalization("Message.UpdateTrainingScoreTitle"), MessageBoxButtons.OK);
			}
			else if (_udtImportMode == enmImportMode.MarkMissedPositions)
			{
				strMessage = string.Format(GetLocalization("Import.ReportMarkPositionsStarted"), time.ToShortTimeString(), DateTime.Now.ToShortTimeString() + Environment.NewLine);
				strMessage += string.Format(GetLocalization("Import.ReportMarkPositionsMovesChecked"), _nMovesOverall.ToString(), _nMovesWrong.ToString());
				if (_nErrors > 0)
				{
					Clipboard.SetDataObject(_strImportErrorLog, true);
					strMessage += Environment.NewLine + GetLocalization("Import.ImportError");
				}

				MessageBox.Show(strMessage, GetLocalization("Message.UpdateSubRepertoiresTitle"), MessageBoxButtons.OK);
			}

			// Closed only: the callers dispose the window after ShowDialog, which fails on a
			// window disposed inside its Load.
			this.Close();
		}

		#region IMove Members
		/// <summary>
		/// find out if given move is correct
		/// </summary>
		public bool move(string algebraic, enmColor udtColor)
		{
			// Returns true when the move was processed or deliberately skipped. It returns false
			// when the board rejects the move or an exception occurs.
			try
			{
				// Skipped moves still advance _nCurrentMoves (see below), so the ply limit holds
				// along lines that are not imported.
				if (_udtParsingStatus == enmParsingStatus.OK && algebraic != string.Empty && _bCheckGame == true && _bAbort == false)
				{
					if (depth == 0 || _bSkipVariation == false)
					{
						if (_nCurrentMoves < this._nImportMaxMoves)
						{
							switch (_udtImportMode)
							{
								case enmImportMode.CopyMoves:
									bool bValidMove;
									int order;

									// The FEN before the move is kept both as the candidate move's
									// source and for rewinding in EnterVariation.
									_strFENbeforeLastMove = coBitBoard.FenNotation;
									bValidMove = coBitBoard.Move(algebraic);
									// A rejected move is logged and sets the error status at this
									// depth. Later moves in this line and deeper ones are then
									// ignored until ExitVariation leaves it or a new game starts.
									if (bValidMove == false)
									{
										_nErrors++;
										_strImportErrorLog += "move: " + algebraic + ", position: " + _strFENbeforeLastMove + ", variation depth: " + depth.ToString() + ", game: " + count.ToString() + ", move: " + _nCurrentMoves + "(" + _nMoves + "), white: " + _strPlayerWhite + ", black: " + _strPlayerBlack + ", event: " + Environment.NewLine;
										_udtParsingStatus = enmParsingStatus.ErrorMove;
										_nParsingErrorDepth = depth;
										return (false);
									}


									_strCurrentFEN = GetFEN();

									_boLastPosition = new Position();
									// Positions and candidate moves are always written to the
									// first store only.
									_boLastPosition = ((PositionManager)_arrbomPositionManager[0]).GetPositionFastQuery(_strCurrentFEN);
									// An unknown resulting position is created with the side the
									// board reports to move and default training fields, together
									// with a new candidate move leading to it.
									if (_boLastPosition == null)
									{
										_boLastPosition = ((PositionManager)_arrbomPositionManager[0]).NewPosition();

										udtColor = coBitBoard.SideToMove == true ? enmColor.White : enmColor.Black;
										_boLastPosition.ColorToMove = udtColor;
										_boLastPosition.FENnotation = _strCurrentFEN;
										_boLastPosition.ForTraining = true;
										_boLastPosition.ToDo = enmPositionToDo.Nothing;
										_boLastPosition.TraingLastDate = DateTime.MinValue;
										_boLastPosition.TrainingScore = 0;
										_boLastPosition.TrainingResults = "0000000000";
										_boLastPosition.TraingLastDate = DateTime.MinValue;

										//determine next move number
										order = ((CandidateMoveManager)_arrbomCandidateMoveManager[0]).GetNumberOfCandidateMoves(_strFENbeforeLastMove, algebraic, _strCurrentFEN);

										_boLastCandidateMove = new CandidateMove();
										_boLastCandidateMove = ((CandidateMoveManager)_arrbomCandidateMoveManager[0]).NewCandidateMove();

										_boLastCandidateMove.SANMove = algebraic;
										_boLastCandidateMove.CurrentFENnotation = _strFENbeforeLastMove;
										// The new move's order is one more than the count returned
										// by the manager, so it is ranked after the moves stored
										// before it.
										_boLastCandidateMove.Order = order + 1;
										_boLastCandidateMove.AfterMoveFENnotation = _strCurrentFEN;

										_nMovesCopied++;
									}
									else
									{
										_boLastCandidateMove = new CandidateMove();
										// The position exists already. A new candidate move is
										// created only if this exact move from the same source FEN
										// is not found; the order comes from the out parameter.
										_boLastCandidateMove = ((CandidateMoveManager)_arrbomCandidateMoveManager[0]).GetCandidateMoveFastQuery(_strFENbeforeLastMove, algebraic, _strCurrentFEN, out order);
										if (_boLastCandidateMove == null)
										{
											_boLastCandidateMove = ((CandidateMoveManager)_arrbomCandidateMoveManager[0]).NewCandidateMove();

											_boLastCandidateMove.SANMove = algebraic;
											_boLastCandidateMove.CurrentFENnotation = _strFENbeforeLastMove;
											_boLastCandidateMove.Order = order + 1;
											_boLastCandidateMove.AfterMoveFENnotation = _strCurrentFEN;

											_nMovesCopied++;
										}
									}
									// Only main-line positions become the anchor for the game
									// result.
									if (depth == 0 && _boLastPosition != null)
										_boLastPositionOfMainLine = _boLastPosition;
									break;

								// Plays the move, then, for each sub-repertoire still being
								// checked, compares it with the stored candidate moves of the
								// position before it.
								case enmImportMode.UpdateTrainingScores:
									//Update training status

									_strFENbeforeLastMove = coBitBoard.FenNotation;

									bool _bvalidMove = coBitBoard.Move(algebraic);
									if (_bvalidMove == false)
									{
										return (false);
									}
									_strCurrentFEN = GetFEN();
									// udtColor is overwritten with the side the board reports to
									// move after this move, not the color passed in.
									udtColor = coBitBoard.SideToMove == true ? enmColor.White : enmColor.Black;

									// Each sub-repertoire is dropped from checking for the rest of
									// the game once the game leaves it.
									for (int i = 0; i < _arrbomPositionManager.Count; i++)
									{
										if (_bCheckRepertoire[i] == true)
										{
											// If the position before the move is not in this
											// sub-repertoire, the game has left it and checking
											// stops.
											Position boPosition = ((PositionManager)_arrbomPositionManager[i]).GetPosition(_strFENbeforeLastMove);
											if (boPosition != null)
											{
												CandidateMove[] arrboCandidateMove = ((CandidateMoveManager)_arrbomCandidateMoveManager[i]).GetCandidateMoves(_strFENbeforeLastMove);
												bool matching = false;
												if (arrboCandidateMove != null)
												{
													for (int j = 0; j < arrboCandidateMove.Length; j++)
													{
														// A stored move matches by SAN or by resulting FEN.
														// It counts when the repertoire color equals
														// udtColor, or when it is ranked first, or when it
														// is marked best.
														if (arrboCandidateMove[j].SANMove == algebraic || arrboCandidateMove[j].AfterMoveFENnotation == _strCurrentFEN)
														{
															if (_udtRepertoireColor[i] == udtColor || arrboCandidateMove[j].Order == 1 || arrboCandidateMove[j].BestMove == true)
															{
																matching = true;
															}
														}
													}
													// With no match while udtColor differs from the
													// repertoire color, the position is recorded for
													// EndMarker to score as a failure; in every no-match
													// case checking of this repertoire stops.
													if (matching == false && udtColor != _udtRepertoireColor[i])
													{
														//in moves of game opponent does not match candidate move set for repertoire
														indexMissedMoveRepertoire = i;
														boPositionMissedMove = boPosition;
														_bCheckRepertoire[i] = false;
													}
													else if (matching == false)
													{ //repertoire player is already on the wrong way. nothing to do
														indexMissedMoveRepertoire = -1;
														boPositionMissedMove = null;
														_bCheckRepertoire[i] = false;
													}
													else if (matching == true && udtColor != _udtRepertoireColor[i])
													{ //candidate move had match
														boPosition.TraingLastDate = DateTime.Now;
														// A match while udtColor differs from the repertoire
														// color scores a success: "1" is put in front of the
														// history, which keeps 10 characters, and the
														// position is saved at once.
														boPosition.TrainingResults = "1" + boPosition.TrainingResults.Substring(0, 9);
														boPosition.TrainingScore = GetTrainingScore(boPosition.TrainingResults);
														boPosition.TraingLastDate = DateTime.Now;

														((PositionManager)_arrbomPositionManager[i]).SavePosition(boPosition, false);
														_nMovesCorrect++;

													}
													// In this mode _nMovesCopied counts the positions
													// where candidate moves were compared.
													_nMovesCopied++;
												}
												else
												{
													// A stored position without candidate moves ends
													// checking of this repertoire and clears any
													// recorded deviation.
													indexMissedMoveRepertoire = -1;
													boPositionMissedMove = null;
													_bCheckRepertoire[i] = false;
												}
											}
											else
											{
												_bCheckRepertoire[i] = false;
											}
										}
									}

									break;
								// Same comparison as the training update, but no successes are
								// scored. A deviation is recorded together with a note built from
								// the game's headers and the move, and EndMarker adds both to the
								// position.
								case enmImportMode.MarkMissedPositions:
									//Mark missed candidate moves in repertoire

									_strFENbeforeLastMove = coBitBoard.FenNotation;

									bool _bvalid = coBitBoard.Move(algebraic);
									if (_bvalid == false)
									{
										return (false);
									}
									_strCurrentFEN = GetFEN();
									udtColor = coBitBoard.SideToMove == true ? enmColor.White : enmColor.Black;

									for (int i = 0; i < _arrbomPositionManager.Count; i++)
									{
										if (_bCheckRepertoire[i] == true)
										{
											Position boPosition = ((PositionManager)_arrbomPositionManager[i]).GetPosition(_strFENbeforeLastMove);
											if (boPosition != null)
											{
												CandidateMove[] arrboCandidateMove = ((CandidateMoveManager)_arrbomCandidateMoveManager[i]).GetCandidateMoves(_strFENbeforeLastMove);
												bool matching = false;
												if (arrboCandidateMove != null)
												{
													for (int j = 0; j < arrboCandidateMove.Length; j++)
													{
														if (arrboCandidateMove[j].SANMove == algebraic || arrboCandidateMove[j].AfterMoveFENnotation == _strCurrentFEN) //matching because of move
														{
															if (_udtRepertoireColor[i] == udtColor || arrboCandidateMove[j].Order == 1 || arrboCandidateMove[j].BestMove == true) //reason for matching
															{
																matching = true;
															}
														}
													}
													if (matching == false && udtColor != _udtRepertoireColor[i])
													{
														//in moves of game opponent does not match candidate move set for repertoire
														indexMissedMoveRepertoire = i;
														// The note is a localized format string filled with
														// the players and ratings, the result, the event and
														// the date as {0} and the move as {1}.
														missedMoveComment = string.Format(GetLocalization("CandidateMoveMissed"), _strPlayerWhite + "(" + _strPlayerWhiteElo + ") - " + _strPlayerBlack + "(" + _strPlayerBlackElo + ") (" + _strGameResultNumbers + ", " + _strEvent + ", " + _strGameDate + ")", algebraic);
														boPositionMissedMove = boPosition;
														_bCheckRepertoire[i] = false;
													}
													else if (matching == false)
													{ //repertoire player is already on the wrong way. nothing to do
														indexMissedMoveRepertoire = -1;
														boPositionMissedMove = null;
														_bCheckRepertoire[i] = false;
													}
												}
												else
												{
													indexMissedMoveRepertoire = -1;
													boPositionMissedMove = null;
													_bCheckRepertoire[i] = false;
												}
											}
											else
											{
												_bCheckRepertoire[i] = false;
											}
										}
									}
									break;


							}
							// Counters advance only for moves that passed every guard and the
							// board accepted.
							_nMoves++;
							_nCurrentMoves++;
							_nMovesOverall++;
							return (true);
						}
					}
				}

				// Skipped non-empty moves still use up a ply of the current line.
				if (algebraic != string.Empty)
					_nCurrentMoves++;

				return (true);
			}
			catch (Exception)
			{
				// Exceptions are logged only while parsing is active, so errors raised after an
				// abort add nothing. A "--" token is logged as a null move under its own status;
				// both block the line at this depth.
				if (_statePGNparsing == enmState.Active)
				{
					if (algebraic != "--")
					{
						_nErrors++;
						_strImportErrorLog += algebraic + " , position: " + _strFENbeforeLastMove + ", variation depth: " + depth.ToString() + ", game: " + count.ToString() + ", move: " + _nCurrentMoves + "(" + _nMoves + "), white: " + _strPlayerWhite + ", black: " + _strPlayerBlack + ", event: " + Environment.NewLine;
						_udtParsingStatus = enmParsingStatus.ErrorMove;
						_nParsingErrorDepth = depth;
					}
					else
					{
						_nErrors++;
						_strImportErrorLog += "NULL MOVE, position: " + _strFENbeforeLastMove + ", variation depth: " + depth.ToString() + ", game: " + count.ToString() + ", move: " + _nCurrentMoves + "(" + _nMoves + "), white: " + _strPlayerWhite + ", black: " + _strPlayerBlack + ", event: " + _strEvent + Environment.NewLine;
						_udtParsingStatus = enmParsingStatus.ErrorNullMove;
						_nParsingErrorDepth = depth;
					}
				}
				return (false);
			}
		}
		#endregion

		/// <summary>
		/// Looks up a key in the localized strings resources; ResourceManager returns null for a
		/// key it does not hold.
		/// </summary>
		private string GetLocalization(string key)
		{
			return _coResourceManager.GetString(key);

		}

		/// <summary>
		/// Keeps the counters visible while StartImport's loop pumps messages.
		/// </summary>
		private void timer1_Tick(object sender, System.EventArgs e)
		{
			this.ShowStatus();
		}

	}
}
