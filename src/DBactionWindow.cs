/*
 * Runs one long database job over chess repertoire data on a worker thread while this window shows
 * live counts, then reports a summary and closes itself. One of the two Init overloads fills the
 * fields for the job before the window is shown. Load calls StartDBaction, which starts the worker
 * for the chosen job and pumps messages until the worker sets the shared state back to Pending. It
 * then commits where needed, shows the statistics and closes. The jobs are: copying moves and
 * positions between stores, deleting moves with their follow-ups, rewriting stored FEN strings by
 * replaying moves, and back-solving evaluations from leaf positions up to the start position. A
 * half-second timer copies the shared counters into the two text boxes, and the closing handler
 * refuses to close while the state is Active.
 */
namespace ChessPositionTrainer
{
	using System;
	using System.Drawing;
	using System.Collections;
	using System.Threading;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Resources;
	using Cafechess.Parsers;
	using Cafechess.Validation;
	using Cafechess.General.Chess;
	using ChessPositionTrainer.Utilities;
	using ChessPositionTrainer.components;

	/// <summary>
	/// Zusammenfassung für DBactionWindow.
	/// </summary>
	public class DBactionWindow : System.Windows.Forms.Form, IValidationEvents
	{
		#region Declaration Section

		/// <summary>
		/// Looks up localized texts through GetLocalization, from the
		/// "ChessPositionTrainer.Languages.strings" resources in the assembly that contains
		/// ChessPositionTrainerConsole.
		/// </summary>
		private System.Resources.ResourceManager _coResourceManager = new System.Resources.ResourceManager("ChessPositionTrainer.Languages.strings",typeof(ChessPositionTrainerConsole).Assembly);

		private System.Windows.Forms.TextBox	txtMoves;
		private System.Windows.Forms.Label		label1;
		private System.Windows.Forms.Label		lblActionInfoText;
		private System.Windows.Forms.Label		label2;
		private System.Windows.Forms.TextBox	txtPositions;

		/// <summary>
		/// Erforderliche Designervariable.
		/// </summary>
		private System.Windows.Forms.Timer timer1;
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Used only by the FEN fix job, to save the repertoire records it resets or re-versions.
		/// </summary>
		private RepertoireManager		_bomMainRepertoireManager = null;
 
		/// <summary>
		/// Single source and target stores, set by the first Init overload and used by the copy,
		/// delete and back-solving jobs. Deleting and back-solving work on the source stores only.
		/// </summary>
		private PositionManager			_bomTargetPositionManager = null;
		private PositionManager			_bomSourcePositionManager = null;
		private CandidateMoveManager	_bomTargetCandidateMoveManager = null;
		private CandidateMoveManager	_bomSourceCandidateMoveManager = null;

		/// <summary>
		/// Root moves for CopyMoves and DeleteMoves. When this is null, both jobs do nothing but
		/// signal Pending.
		/// </summary>
		private CandidateMove[]			_boStartCandidateMove = null;

		/// <summary>
		/// These four lists run in parallel by index: entry i of each belongs to the same
		/// repertoire. FixPositionFENbug loops over the count of the candidate move manager list
		/// and indexes the others with it.
		/// </summary>
		private ArrayList				_arrbomCandidateMoveManager = new ArrayList();
		private ArrayList				_arrbomPositionManager = new ArrayList();
		private ArrayList				_arrboSubRepertoire = new ArrayList();
		private ArrayList				_arrbomSubRepertoireManager = new ArrayList();

		/// <summary>
		/// coFen.Parse feeds its events to coBitBoard once FixPositionFENbug has wired them, so
		/// after a Parse the board holds that position, and coBitBoard.FenNotation or Move work on
		/// it. SavePosition and FixPositionAndMoves depend on that wiring.
		/// </summary>
		private FenNotation coFen = new FenNotation();
		private StandardValidation coBitBoard = new StandardValidation();
		/// <summary>
		/// Resulting FENs already examined in the current delete run. DeleteMoves clears it before
		/// each run.
		/// </summary>
		private Hashtable _visitedPositions = new Hashtable();

		/// <summary>
		/// Shared between the UI thread and the worker. StartDBaction sets Active, the worker sets
		/// Pending when it ends, the UI loop waits for Pending, and the closing handler blocks
		/// closing while the state is Active.
		/// </summary>
		private enmState	_stateDBaction = enmState.Pending;
		private enmDBaction	_udtDBaction = enmDBaction.CopyAllMoves;
		/// <summary>
		/// Written by the worker and read on the UI thread by the timer and the summary. Depending
		/// on the job they count moves and positions that were added, deleted or changed; the two
		/// Checked counters count visits during the FEN fix and back-solving jobs.
		/// </summary>
		private int			_nMoves = 0;
		private int			_nMovesChecked = 0;
		private int			_nPositions = 0;
		private int			_nPositionsChecked = 0;

		#endregion

		/// <summary>
		/// Builds only the controls; the data for the job comes from Init.
		/// </summary>
		public DBactionWindow()
		{
			// Für die Unterstützung des Windows Form-Designers
			InitializeComponent();
		}

		/// <summary>
		/// Bereinigung der verwendeten Ressourcen.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// The designer container owns the timer, so disposing it also stops and releases the
			// timer.
			if (disposing)
			{
				if ( components != null ) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form-Designer generierter Code
		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung. 
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(DBactionWindow));
			this.txtMoves = new System.Windows.Forms.TextBox();
			this.lblActionInfoText = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.txtPositions = new System.Windows.Forms.TextBox();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.SuspendLayout();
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
			// lblActionInfoText
			// 
			this.lblActionInfoText.AccessibleDescription = ((string)(resources.GetObject("lblActionInfoText.AccessibleDescription")));
			this.lblActionInfoText.AccessibleName = ((string)(resources.GetObject("lblActionInfoText.AccessibleName")));
			this.lblActionInfoText.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblActionInfoText.Anchor")));
			this.lblActionInfoText.AutoSize = ((bool)(resources.GetObject("lblActionInfoText.AutoSize")));
			this.lblActionInfoText.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblActionInfoText.Dock")));
			this.lblActionInfoText.Enabled = ((bool)(resources.GetObject("lblActionInfoText.Enabled")));
			this.lblActionInfoText.Font = ((System.Drawing.Font)(resources.GetObject("lblActionInfoText.Font")));
			this.lblActionInfoText.Image = ((System.Drawing.Image)(resources.GetObject("lblActionInfoText.Image")));
			this.lblActionInfoText.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblActionInfoText.ImageAlign")));
			this.lblActionInfoText.ImageIndex = ((int)(resources.GetObject("lblActionInfoText.ImageIndex")));
			this.lblActionInfoText.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblActionInfoText.ImeMode")));
			this.lblActionInfoText.Location = ((System.Drawing.Point)(resources.GetObject("lblActionInfoText.Location")));
			this.lblActionInfoText.Name = "lblActionInfoText";
			this.lblActionInfoText.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblActionInfoText.RightToLeft")));
			this.lblActionInfoText.Size = ((System.Drawing.Size)(resources.GetObject("lblActionInfoText.Size")));
			this.lblActionInfoText.TabIndex = ((int)(resources.GetObject("lblActionInfoText.TabIndex")));
			this.lblActionInfoText.Text = resources.GetString("lblActionInfoText.Text");
			this.lblActionInfoText.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblActionInfoText.TextAlign")));
			this.lblActionInfoText.Visible = ((bool)(resources.GetObject("lblActionInfoText.Visible")));
			// 
			// label1
			// 
			this.label1.AccessibleDescription = ((string)(resources.GetObject("label1.AccessibleDescription")));
			this.label1.AccessibleName = ((string)(resources.GetObject("label1.AccessibleName")));
			this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label1.Anchor")));
			this.label1.AutoSize = ((bool)(resources.GetObject("label1.AutoSize")));
			this.label1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label1.Dock")));
			this.label1.Enabled = ((bool)(resources.GetObject("label1.Enabled")));
			this.label1.Font = ((System.Drawing.Font)(resources.GetObject("label1.Font")));
			this.label1.Image = ((System.Drawing.Image)(resources.GetObject("label1.Image")));
			this.label1.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label1.ImageAlign")));
			this.label1.ImageIndex = ((int)(resources.GetObject("label1.ImageIndex")));
			this.label1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label1.ImeMode")));
			this.label1.Location = ((System.Drawing.Point)(resources.GetObject("label1.Location")));
			this.label1.Name = "label1";
			this.label1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label1.RightToLeft")));
			this.label1.Size = ((System.Drawing.Size)(resources.GetObject("label1.Size")));
			this.label1.TabIndex = ((int)(resources.GetObject("label1.TabIndex")));
			this.label1.Text = resources.GetString("label1.Text");
			this.label1.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label1.TextAlign")));
			this.label1.Visible = ((bool)(resources.GetObject("label1.Visible")));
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
			// txtPositions
			// 
			this.txtPositions.AccessibleDescription = ((string)(resources.GetObject("txtPositions.AccessibleDescription")));
			this.txtPositions.AccessibleName = ((string)(resources.GetObject("txtPositions.AccessibleName")));
			this.txtPositions.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtPositions.Anchor")));
			this.txtPositions.AutoSize = ((bool)(resources.GetObject("txtPositions.AutoSize")));
			this.txtPositions.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtPositions.BackgroundImage")));
			this.txtPositions.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtPositions.Dock")));
			this.txtPositions.Enabled = ((bool)(resources.GetObject("txtPositions.Enabled")));
			this.txtPositions.Font = ((System.Drawing.Font)(resources.GetObject("txtPositions.Font")));
			this.txtPositions.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtPositions.ImeMode")));
			this.txtPositions.Location = ((System.Drawing.Point)(resources.GetObject("txtPositions.Location")));
			this.txtPositions.MaxLength = ((int)(resources.GetObject("txtPositions.MaxLength")));
			this.txtPositions.Multiline = ((bool)(resources.GetObject("txtPositions.Multiline")));
			this.txtPositions.Name = "txtPositions";
			this.txtPositions.PasswordChar = ((char)(resources.GetObject("txtPositions.PasswordChar")));
			this.txtPositions.ReadOnly = true;
			this.txtPositions.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtPositions.RightToLeft")));
			this.txtPositions.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txtPositions.ScrollBars")));
			this.txtPositions.Size = ((System.Drawing.Size)(resources.GetObject("txtPositions.Size")));
			this.txtPositions.TabIndex = ((int)(resources.GetObject("txtPositions.TabIndex")));
			this.txtPositions.Text = resources.GetString("txtPositions.Text");
			this.txtPositions.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtPositions.TextAlign")));
			this.txtPositions.Visible = ((bool)(resources.GetObject("txtPositions.Visible")));
			this.txtPositions.WordWrap = ((bool)(resources.GetObject("txtPositions.WordWrap")));
			// 
			// timer1
			// 
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// DBactionWindow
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
			this.Controls.Add(this.txtPositions);
			this.Controls.Add(this.txtMoves);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.lblActionInfoText);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximizeBox = false;
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.MinimizeBox = false;
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "DBactionWindow";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.Closing += new System.ComponentModel.CancelEventHandler(this.DBactionWindow_Closing);
			this.Load += new System.EventHandler(this.DBactionWindow_Load);
			this.ResumeLayout(false);

		}
		#endregion

		#region Form Functions

		/// <summary>
		/// Runs on the UI thread from the timer tick and shows the counters as the worker last left
		/// them.
		/// </summary>
		private void ShowStatus()
		{
			txtMoves.Text = _nMoves.ToString();
			txtPositions.Text = _nPositions.ToString();
		}

		/// <summary>
		/// The whole job runs inside this handler: StartDBaction does not return until the worker
		/// has finished and the window has been closed.
		/// </summary>
		private void DBactionWindow_Load(object sender, System.EventArgs e)
		{
			StartDBaction();
		}

		private void DBactionWindow_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Don't close while the job runs; StartDBaction closes the window when it has ended.
			if (_stateDBaction == enmState.Active)
			{
				// Shows a message and cancels the close. Closes made by StartDBaction come after
				// the state is Pending, so they pass.
				MessageBox.Show(GetLocalization("Message.DatabaseActionWindowNotClosable"), GetLocalization("Message.DatabaseActionWindowNotClosableTitle"), MessageBoxButtons.OK);
				e.Cancel = true;
			}
		}

		#endregion

		#region Public Functions

		/// <summary>
		/// Sets up the copy, delete and back-solving jobs. A null start move array leaves the
		/// current value in place, which is null unless an earlier call set it.
		/// </summary>
		public void Init(string strWindowsTitle, enmDBaction udtDBaction,
			PositionManager bomSourcePositionManger, PositionManager bomTargetPositionManger,
			CandidateMoveManager bomSourceCandidateMoveManager, CandidateMoveManager bomTargetCandidateMoveManager,
			CandidateMove[] boStartCandidateMove, Ini boIni)
		{
			this.Text = strWindowsTitle;
			this.BackColor = boIni.PopupWindowsBackgroundColor;
			_udtDBaction = udtDBaction;
			_bomSourceCandidateMoveManager = bomSourceCandidateMoveManager;
			_bomTargetCandidateMoveManager = bomTargetCandidateMoveManager;
			_bomSourcePositionManager = bomSourcePositionManger;
			_bomTargetPositionManager = bomTargetPositionManger;
			if(boStartCandidateMove != null) _boStartCandidateMove = boStartCandidateMove;
		}

		/// <summary>
		/// Sets up the FEN fix job. All three lists must hold the entries for the same repertoire
		/// at the same index.
		/// </summary>
		public void Init(string strWindowsTitle, enmDBaction udtDBaction,
			ArrayList arrbomCandidateMoveManager, ArrayList arrbomPositionManager, Ini boIni,
			ArrayList arrboSubRepertoire, ArrayList arrbomSubRepertoireManager,
			RepertoireManager bomMainRepertoireManager)
		{
			this.Text = strWindowsTitle;
			this.BackColor = boIni.PopupWindowsBackgroundColor;
			_udtDBaction = udtDBaction;
			_arrbomCandidateMoveManager = arrbomCandidateMoveManager;
			_arrbomPositionManager = arrbomPositionManager;
			_arrboSubRepertoire = arrboSubRepertoire;
			_arrbomSubRepertoireManager = arrbomSubRepertoireManager;
			_bomMainRepertoireManager = bomMainRepertoireManager;
		}
		#endregion

		#region Action Functions

		/// <summary>
		/// Resets the move and position counters, starts the worker for _udtDBaction and waits for
		/// it by pumping messages. It then commits the stores the job changed, shows a summary
		/// built from the counters, and closes the window. An action value that matches no case
		/// just closes the window.
		/// </summary>
		private void StartDBaction()
		{
			System.DateTime datCalculationTimeStart = System.DateTime.Now;
			string		strText = string.Empty;
			_nMoves = 0;
			_nPositions = 0;
			// Makes the window visible before the loop below starts pumping messages.
			Show();

			// Refreshes the counters every 500 ms while the worker runs.
			timer1.Interval = 500;
			timer1.Enabled = true;

			switch(_udtDBaction)
			{
				case enmDBaction.CopyAllMoves:
					_stateDBaction = enmState.Active;
					lblActionInfoText.Text = GetLocalization("Lable.CopiedMoves");
					Thread threadCopyAllMovesToAnotherSubRepertoire = new Thread(new ThreadStart(CopyAllMovesToAnotherSubRepertoire));
					threadCopyAllMovesToAnotherSubRepertoire.Start();
					Cursor = Cursors.WaitCursor;
					// Keeps the window responsive (timer ticks, repaint, close attempts) until the
					// worker sets the state back to Pending. The worker must reach Pending on
					// every path, or this loop never ends.
					while(_stateDBaction != enmState.Pending)
						Application.DoEvents();
					Cursor = Cursors.Default;

					// CopyAllMovesToAnotherSubRepertoire has already committed its managers; these
					// calls come after the worker has finished.
					_bomTargetCandidateMoveManager.Commit();
					_bomTargetPositionManager.Commit();
					// The format arguments are the start time, the end time, the move count and
					// the position count, each of the last three followed by a line break.
					strText = string.Format(GetLocalization("DBAction.ReportCopiedMoves"), 
						datCalculationTimeStart.ToShortTimeString(), System.DateTime.Now.ToShortTimeString() + System.Environment.NewLine,
						TypConvert.ConvertToString(_nMoves) + System.Environment.NewLine,
						TypConvert.ConvertToString(_nPositions) + System.Environment.NewLine);
					MessageBox.Show(strText, GetLocalization("Message.CopyStatisticTitle"), MessageBoxButtons.OK);
					break;
				case enmDBaction.CopyMoves:
					_stateDBaction = enmState.Active;
					lblActionInfoText.Text = GetLocalization("Lable.CopiedMoves");
					Thread threadCopyMovesToAnotherSubRepertoire = new Thread(new ThreadStart(CopyMovesToAnotherSubRepertoire));
					threadCopyMovesToAnotherSubRepertoire.Start();
					Cursor = Cursors.WaitCursor;
					while(_stateDBaction != enmState.Pending)
						Application.DoEvents();
					Cursor = Cursors.Default;

					// CopyMovesToAnotherSubRepertoire does not commit, so this is where the target
					// stores receive the copied moves and positions.
					_bomTargetCandidateMoveManager.Commit();
					_bomTargetPositionManager.Commit();
					strText = string.Format(GetLocalization("DBAction.ReportCopiedMoves"),
						datCalculationTimeStart.ToShortTimeString(), System.DateTime.Now.ToShortTimeString() + System.Environment.NewLine,
						TypConvert.ConvertToString(_nMoves) + System.Environment.NewLine,
						TypConvert.ConvertToString(_nPositions) + System.Environment.NewLine);
					MessageBox.Show(strText, GetLocalization("Message.CopyStatisticTitle"), MessageBoxButtons.OK);
					break;
				case enmDBaction.DeleteMoves:
					_stateDBaction = enmState.Active;
					lblActionInfoText.Text = GetLocalization("Lable.DeletedMoves");
					Thread threadDeleteMoves = new Thread(new ThreadStart(DeleteMoves));
					threadDeleteMoves.Start();
					Cursor = Cursors.WaitCursor;
					while(_stateDBaction != enmState.Pending)
						Application.DoEvents();
					Cursor = Cursors.Default;

					_bomSourceCandidateMoveManager.Commit();
					_bomSourcePositionManager.Commit();
					strText = string.Format(GetLocalization("DBAction.ReportDeletedPositionsMoves"),
						datCalculationTimeStart.ToShortTimeString(), System.DateTime.Now.ToShortTimeString() + System.Environment.NewLine,
						TypConvert.ConvertToString(_nMoves) + System.Environment.NewLine,
						TypConvert.ConvertToString(_nPositions) + System.Environment.NewLine);
					// The summary appears only when more than one move or more than one position
					// was deleted. Deleting a single move that leaves one orphaned position (1 and
					// 1) shows nothing.
					if(_nMoves > 1 || _nPositions > 1) MessageBox.Show(strText, GetLocalization("Message.DeleteStatisticTitle"), MessageBoxButtons.OK);
					break;
				case enmDBaction.FixPositionFENbug:
					_stateDBaction = enmState.Active;
					lblActionInfoText.Text = GetLocalization("Label.UpdateMoves");
					Thread threadFixPositionFENbug = new Thread(new ThreadStart(FixPositionFENbug));
					threadFixPositionFENbug.Start();
					Cursor = Cursors.WaitCursor;
					while(_stateDBaction != enmState.Pending)
						Application.DoEvents();
					Cursor = Cursors.Default;
					// No commit here: FixPositionFENbug commits each repertoire itself. The report
					// also uses the checked counters, which StartDBaction does not reset.
					strText = string.Format(GetLocalization("DBAction.ReportFixedPositions"),
						datCalculationTimeStart.ToShortTimeString(), System.DateTime.Now.ToShortTimeString() + System.Environment.NewLine,
						TypConvert.ConvertToString(_nMovesChecked) + System.Environment.NewLine,
						TypConvert.ConvertToString(_nMoves) + System.Environment.NewLine,
						TypConvert.ConvertToString(_nPositionsChecked) + System.Environment.NewLine,
						TypConvert.ConvertToString(_nPositions) + System.Environment.NewLine);
					MessageBox.Show(strText, GetLocalization("Message.UpdateStatisticTitle"), MessageBoxButtons.OK);
					break;
				// Both back-solving actions share one worker, and BackSolving reads _udtDBaction
				// to choose the variant.
				case enmDBaction.BackSolvingInformatorSymbols:
				case enmDBaction.BackSolvingComputerEvaluation:
					_stateDBaction = enmState.Active;
					lblActionInfoText.Text = GetLocalization("Label.UpdatePositions");
					Thread BackSolving = new Thread(new ThreadStart(this.BackSolving));
					BackSolving.Start();
					Cursor = Cursors.WaitCursor;
					while(_stateDBaction != enmState.Pending)
						Application.DoEvents();
					Cursor = Cursors.Default;
					strText = string.Format(GetLocalization("DBAction.ReportBacksolving"),
						datCalculationTimeStart.ToShortTimeString(), System.DateTime.Now.ToShortTimeString() + System.Environment.NewLine,
						TypConvert.ConvertToString(_nPositionsChecked) + System.Environment.NewLine,
						TypConvert.ConvertToString(_nPositions) + System.Environment.NewLine);
					MessageBox.Show(strText, GetLocalization("Message.BacksolvingStatisticTitle"), MessageBoxButtons.OK);
					break;
			}

			//Setzen des Timers
			timer1.Enabled = false;

			// By now the state is Pending, so the closing handler lets this close through.
			Close();
		}

		/// <summary>
		/// Deletes every start move with its follow-ups, then signals Pending. No exception handler
		/// is present, so Pending is set only if every deletion returns normally.
		/// </summary>
		private void DeleteMoves()
		{
			_visitedPositions.Clear();
			if(_boStartCandidateMove != null)
				for(int anz=0; anz<_boStartCandidateMove.Length; anz++)
					DeleteCandidateMoveAndFollowUps(_boStartCandidateMove[anz]);
			_stateDBaction = enmState.Pending;
		}
		/// <summary>
		/// Deletes one move and renumbers the moves that remain at its start position. If no other
		/// move still leads to its resulting position, it also deletes every move from that
		/// position, recursively, and then the position record itself.
		/// </summary>
		private void DeleteCandidateMoveAndFollowUps(CandidateMove boCandidateMoveToDelete)
		{
			string strFENcode = boCandidateMoveToDelete.CurrentFENnotation;
			string strResultingFENcode = boCandidateMoveToDelete.AfterMoveFENnotation;

			_bomSourceCandidateMoveManager.DeleteCandidateMove(boCandidateMoveToDelete.GUID, false);
			// Counts each deleted move, including those removed by the recursion.
			_nMoves++;

			CandidateMove[] arrboOtherCandidateMovesToCurrentPosition = _bomSourceCandidateMoveManager.GetCandidateMoves(strFENcode);
			if(arrboOtherCandidateMovesToCurrentPosition != null)
				for(int anz=0; anz<arrboOtherCandidateMovesToCurrentPosition.Length; anz++)
				{
					// Renumbers the remaining moves from the same position as 1..n in the order
					// they are returned, closing the gap. For example, with orders 1, 2, 3 and
					// move 2 deleted, the other two become 1 and 2.
					CandidateMove boOtherCandidateMovesToCurrentPosition = _bomSourceCandidateMoveManager.GetCandidateMove(arrboOtherCandidateMovesToCurrentPosition[anz].GUID);
					boOtherCandidateMovesToCurrentPosition.Order = anz+1;
					_bomSourceCandidateMoveManager.SaveCandidateMove(boOtherCandidateMovesToCurrentPosition, true);
				}

			// The set is keyed by the resulting position of the deleted move, so each resulting
			// position is checked once, whichever deleted move leads to it.
			if(!_visitedPositions.ContainsKey(strResultingFENcode))
			{
				// Diese Position für das Löschen notieren
				_visitedPositions.Add(strResultingFENcode, strResultingFENcode);

				// Nachsehen, ob von der Zielposition noch andere Züge ausgehen
				CandidateMove[] arrboOtherCandidateMovesLeadingToPosition = _bomSourceCandidateMoveManager.GetCandidateMovesLeadingToPosition(strResultingFENcode);
				// The move itself has already been deleted, so null here means no remaining move
				// reaches this position and the whole subtree below it is orphaned.
				if(arrboOtherCandidateMovesLeadingToPosition == null)
				{
					// Dann alle Züge mit Ursprungsposition Zielposition löschen
					CandidateMove[] arrboCandidateMoveToDelete = _bomSourceCandidateMoveManager.GetCandidateMoves(strResultingFENcode);
					if(arrboCandidateMoveToDelete != null)
						for(int anz=0; anz<arrboCandidateMoveToDelete.Length; anz++)
							DeleteCandidateMoveAndFollowUps(arrboCandidateMoveToDelete[anz]);
					// Die durch die Züge angelegte Zielposition löschen
					Position boPositionToDelete = _bomSourcePositionManager.GetPosition(strResultingFENcode);
					// The position record is removed only after every move leaving it has been
					// removed.
					if(boPositionToDelete != null)
					{
						_bomSourcePositionManager.DeletePosition(boPositionToDelete.GUID, false);
						_nPositions++;
					}
				}
			}
		}

		/// <summary>
		/// Copies each start move with its follow-up tree. The path string starts with that move's
		/// resulting FEN.
		/// </summary>
		private void CopyMovesToAnotherSubRepertoire()
		{
			if(_boStartCandidateMove != null)
				for(int anz=0; anz<_boStartCandidateMove.Length; anz++)
					CopyCandidateMoveAndPositionsAndAllFollowUps(_boStartCandidateMove[anz], _boStartCandidateMove[anz].AfterMoveFENnotation);
			_stateDBaction = enmState.Pending;
		}
		/// <summary>
		/// strLastFENs is the concatenation of the resulting FENs on the current path. A follow-up
		/// whose resulting FEN already occurs in it as a substring is skipped, which stops
		/// recursion when a line returns to a position already on the path.
		/// </summary>
		private void CopyCandidateMoveAndPositionsAndAllFollowUps(CandidateMove boCandidateMoveToCopy, string strLastFENs)
		{
			try
			{
				// Target
				CandidateMove[] arrCandidateBlackMoves, boCandidateWhiteMoves;
				bool boIdenticalMoveAlreadyExists = false;

				// Position anlegen
				Position boPosition = _bomSourcePositionManager.GetPosition(boCandidateMoveToCopy.AfterMoveFENnotation);
				if(boPosition != null)
				{
					if(_bomTargetPositionManager.GetPosition(boPosition.FENnotation) == null)
					{
						_bomTargetPositionManager.AddPosition(boPosition, false);
						_nPositions++;
					}
					// Nachsehen, ob bereits ein Zug auf die Ursprungsposition zeigt
					boCandidateWhiteMoves = _bomTargetCandidateMoveManager.GetCandidateMoves(boCandidateMoveToCopy.CurrentFENnotation);
					// Moves at a position that has none in the target get order 1. Otherwise a
					// move is appended with order count+1 unless one with the same SAN already
					// exists: with 2 target moves, a new one gets order 3.
					if(boCandidateWhiteMoves == null)
					{
						_bomTargetCandidateMoveManager.AddCandidateMove(boCandidateMoveToCopy, 1, false);
						_nMoves++;
					}
					else
					{
						// Nachsehen, ob der anzulegende Zug bereits existiert
						for(int anz=0; anz<boCandidateWhiteMoves.Length; anz++)
							if(boCandidateWhiteMoves[anz].SANMove == boCandidateMoveToCopy.SANMove) boIdenticalMoveAlreadyExists = true;
						if(!boIdenticalMoveAlreadyExists)
						{
							_bomTargetCandidateMoveManager.AddCandidateMove(boCandidateMoveToCopy, boCandidateWhiteMoves.Length + 1, false);
							_nMoves++;
						}
					}

					// Nachsehen, ob die Zielposition weitere Halb-/Züge zur Folge hat
					arrCandidateBlackMoves = _bomSourceCandidateMoveManager.GetCandidateMoves(boCandidateMoveToCopy.AfterMoveFENnotation);
					if(arrCandidateBlackMoves != null)
					{
						for(int anz=0; anz<arrCandidateBlackMoves.Length; anz++)
						{
							// Recurses only into follow-ups whose resulting FEN is not on the
							// current path.
							if(strLastFENs.IndexOf(arrCandidateBlackMoves[anz].AfterMoveFENnotation, 0) == -1)
							{
								CopyCandidateMoveAndPositionsAndAllFollowUps(arrCandidateBlackMoves[anz], strLastFENs + arrCandidateBlackMoves[anz].AfterMoveFENnotation);
							}
						}
					}
				}
			}
			catch(System.Exception ex)
			{
				// The exception is caught at this level, so only the current branch stops; the
				// caller's loop continues with the next sibling move.
				MessageBox.Show("An error occured while copying the moves: " + ex.Message, "Copying moves failed", MessageBoxButtons.OK);
			}
		}

		/// <summary>
		/// Copies every source move whose SAN is not already stored for the same starting FEN in
		/// the target, then every source position whose FEN the target lacks. Each store is
		/// committed after its own phase.
		/// </summary>
		private void CopyAllMovesToAnotherSubRepertoire()
		{
			try
			{
				// Targetrepertoire
				CandidateMove[] boSourceMoves = null, boTargetMoves = null;
				bool boIdenticalMoveAlreadyExists;

				// Züge in die Zielreihe kopieren
				boSourceMoves = _bomSourceCandidateMoveManager.GetCandidateMoves();
				if(boSourceMoves != null)
				{
					for(int anz=0; anz<boSourceMoves.Length; anz++)
					{
						// Target moves are matched by starting FEN, and a duplicate is recognised
						// only by SAN within that position.
						boTargetMoves = _bomTargetCandidateMoveManager.GetCandidateMoves(boSourceMoves[anz].CurrentFENnotation);
						if(boTargetMoves == null)
						{
							_bomTargetCandidateMoveManager.AddCandidateMove(boSourceMoves[anz], 1, false);
							_nMoves++;
						}
						else
						{
							boIdenticalMoveAlreadyExists = false;
							for(int nTargetMoves=0; nTargetMoves<boTargetMoves.Length; nTargetMoves++)
								if(boTargetMoves[nTargetMoves].SANMove == boSourceMoves[anz].SANMove) boIdenticalMoveAlreadyExists = true;
							if(!boIdenticalMoveAlreadyExists)
							{
								_bomTargetCandidateMoveManager.AddCandidateMove(boSourceMoves[anz], boTargetMoves.Length + 1, false);
								_nMoves++;
							}
						}
					}
					_bomTargetCandidateMoveManager.Commit();
				}

				// Positionen in die Zielreihe kopieren
				Position[] boSourcePositions = _bomSourcePositionManager.GetPositions();
				if(boSourcePositions != null)
				{
					for(int anz=0; anz<boSourcePositions.Length; anz++)
					{
						if(_bomTargetPositionManager.GetPosition(boSourcePositions[anz].FENnotation) == null)
						{
							_bomTargetPositionManager.AddPosition(boSourcePositions[anz], false);
							_nPositions++;
						}
					}
					_bomTargetPositionManager.Commit();
				}

				// Set on both the success and the error path so the UI wait loop ends.
				_stateDBaction = enmState.Pending;
			}
			catch(System.Exception ex)
			{
				MessageBox.Show("An error occured while copying the moves: " + ex.Message, "Copying moves failed", MessageBoxButtons.OK);
				_stateDBaction = enmState.Pending;
			}
		}

		#endregion

		#region IValidationEvents Members

		/// <summary>
		/// The board reports its events to this form after AddEvents in FixPositionFENbug. These
		/// handlers are empty, so the FEN jobs rely only on return values and FenNotation.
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

		#region Methods to fix old FEN bugs

		/// <summary>
		/// Works over all repertoires in four passes. First it creates a position record for every
		/// FEN that a move starts from or leads to but that is missing. Next it rewrites FENs down
		/// from the start position and then from each named position. Finally it raises every
		/// repertoire to the current database version. A repertoire is committed only when the
		/// counters changed for it.
		/// </summary>
		private void FixPositionFENbug()
		{
			try
			{
				// This wiring must exist before any Parse below, or the board would not receive
				// the parsed position.
				coBitBoard.AddEvents(this);
				coFen.AddEvents(coBitBoard);

				// The FEN strings read back from the board in this job have four space-separated
				// fields.
				coBitBoard.FenFormat = "{0} {1} {2} {3}";

				// Alle Positionen mit Tippfehlern aktualisieren
				for(int anzRepertoire=0; anzRepertoire<_arrbomCandidateMoveManager.Count; anzRepertoire++)
				{
					CandidateMove[] arrboCandidateMove = ((CandidateMoveManager)_arrbomCandidateMoveManager[anzRepertoire]).GetCandidateMoves();
					// Commit only repertoires in which this pass created at least one position.
					bool boPositionCommited = false;
					if(arrboCandidateMove != null)
					{
						for(int anz=0; anz<arrboCandidateMove.Length; anz++)
						{
							// Position nach einem Zug
							if(((PositionManager)_arrbomPositionManager[anzRepertoire]).GetPosition(arrboCandidateMove[anz].AfterMoveFENnotation) == null)
							{
								SavePosition(arrboCandidateMove[anz].AfterMoveFENnotation, (PositionManager)_arrbomPositionManager[anzRepertoire]);
								boPositionCommited = true;
								_nPositions++;
							}
							// Position vor einem Zug
							if(((PositionManager)_arrbomPositionManager[anzRepertoire]).GetPosition(arrboCandidateMove[anz].CurrentFENnotation) == null)
							{
								SavePosition(arrboCandidateMove[anz].CurrentFENnotation, (PositionManager)_arrbomPositionManager[anzRepertoire]);
								boPositionCommited = true;
								_nPositions++;
							}
						}
						if(boPositionCommited)
						{
							((CandidateMoveManager)_arrbomCandidateMoveManager[anzRepertoire]).Commit();
							((PositionManager)_arrbomPositionManager[anzRepertoire]).Commit();
						}
					}
				}
				
				// Alle Moves mit Tippfehlern aktualisieren
				for(int anzRepertoire=0; anzRepertoire<_arrbomCandidateMoveManager.Count; anzRepertoire++)
				{
					// Counter snapshots show whether this repertoire changed during the pass.
					int nOldMoves = _nMoves;
					int nOldPositions = _nPositions;
					// Alle Datensätze mit altem Startposition-FEN ändern
					if(((PositionManager)_arrbomPositionManager[anzRepertoire]).GetPosition(Consts.FEN_START_POSITION_CORRUPTED) != null)
						FixPositionAndMoves(Consts.FEN_START_POSITION, Consts.FEN_START_POSITION_CORRUPTED, anzRepertoire, Consts.FEN_START_POSITION);
					else if(((PositionManager)_arrbomPositionManager[anzRepertoire]).GetPosition(Consts.FEN_START_POSITION_OLD) != null)
						FixPositionAndMoves(Consts.FEN_START_POSITION, Consts.FEN_START_POSITION_OLD, anzRepertoire, Consts.FEN_START_POSITION);
					// Irgendeine falsche FEN-Notation
					else FixPositionAndMoves(Consts.FEN_START_POSITION, Consts.FEN_START_POSITION, anzRepertoire, Consts.FEN_START_POSITION);
					
					// With no stored start position in either variant, the start position FEN is
					// passed as both old and new, which makes FixPositionAndMoves re-render it
					// through the board.
					if(nOldMoves != _nMoves)
						((CandidateMoveManager)_arrbomCandidateMoveManager[anzRepertoire]).Commit();
					if(nOldPositions != _nPositions)
						((PositionManager)_arrbomPositionManager[anzRepertoire]).Commit();

					// Repertoire aktualisieren
					if(nOldPositions != _nPositions || nOldMoves != _nMoves)
					{
						((Repertoire)_arrboSubRepertoire[anzRepertoire]).LastFENnotation = string.Empty;
						((Repertoire)_arrboSubRepertoire[anzRepertoire]).LastMovesBlack = string.Empty;
						((Repertoire)_arrboSubRepertoire[anzRepertoire]).LastMovesWhite = string.Empty;
						((Repertoire)_arrboSubRepertoire[anzRepertoire]).LastPositionsBlack = string.Empty;
						((Repertoire)_arrboSubRepertoire[anzRepertoire]).LastPositionsWhite = string.Empty;
						((Repertoire)_arrboSubRepertoire[anzRepertoire]).StartPosition = Consts.FEN_START_POSITION;
						// Saves the cleared Last fields and reset StartPosition, but only for
						// repertoires whose counters moved in this pass.
						_bomMainRepertoireManager.SaveRepertoire((Repertoire)_arrboSubRepertoire[anzRepertoire]);
					}
				}				

				// Alle benannten Positionen und ihre Folgezüge aktualisieren
				for(int anzRepertoire=0; anzRepertoire<_arrbomCandidateMoveManager.Count; anzRepertoire++)
				{
					int nOldMoves = _nMoves;
					int nOldPositions = _nPositions;
					// Each named position is passed as both old and new FEN, so it is re-rendered
					// through the board and its subtree is walked like the start position.
					Position[] arrboNamedPosition = ((PositionManager)_arrbomPositionManager[anzRepertoire]).GetPositionWithName();
					if(arrboNamedPosition != null)
						for(int anz=0; anz<arrboNamedPosition.Length; anz++)
							FixPositionAndMoves(arrboNamedPosition[anz].FENnotation, arrboNamedPosition[anz].FENnotation, anzRepertoire, arrboNamedPosition[anz].FENnotation);

					if(nOldMoves != _nMoves)
						((CandidateMoveManager)_arrbomCandidateMoveManager[anzRepertoire]).Commit();
					if(nOldPositions != _nPositions)
						((PositionManager)_arrbomPositionManager[anzRepertoire]).Commit();

					// Repertoire aktualisieren
					if(nOldPositions != _nPositions || nOldMoves != _nMoves)
					{
						((Repertoire)_arrboSubRepertoire[anzRepertoire]).LastFENnotation = string.Empty;
						((Repertoire)_arrboSubRepertoire[anzRepertoire]).LastMovesBlack = string.Empty;
						((Repertoire)_arrboSubRepertoire[anzRepertoire]).LastMovesWhite = string.Empty;
						((Repertoire)_arrboSubRepertoire[anzRepertoire]).LastPositionsBlack = string.Empty;
						((Repertoire)_arrboSubRepertoire[anzRepertoire]).LastPositionsWhite = string.Empty;
						((Repertoire)_arrboSubRepertoire[anzRepertoire]).StartPosition = Consts.FEN_START_POSITION;
						_bomMainRepertoireManager.SaveRepertoire((Repertoire)_arrboSubRepertoire[anzRepertoire]);
					}
				}

				// Alle Repertoires auf die aktuelle Versionsnummer anheben.
				for(int anzRepertoire=0; anzRepertoire<_arrbomCandidateMoveManager.Count; anzRepertoire++)
				{
					// Raises the version whether or not anything else changed for the repertoire.
					if(((Repertoire)_arrboSubRepertoire[anzRepertoire]).Version != Consts.DATABASE_VERSION)
					{
						((Repertoire)_arrboSubRepertoire[anzRepertoire]).Version = Consts.DATABASE_VERSION;
						_bomMainRepertoireManager.SaveRepertoire((Repertoire)_arrboSubRepertoire[anzRepertoire]);					
					}
				}


				// Reached only when every pass finishes; the catch below also sets Pending.
				_stateDBaction = enmState.Pending;
			}
			catch(System.Exception ex)
			{
				MessageBox.Show("An error occured while updating the moves and positions: " + ex.Message, "Copying moves failed", MessageBoxButtons.OK);
				_stateDBaction = enmState.Pending;
				return;
			}
		}

		/// <summary>
		/// Creates and saves a new position record for a FEN with default training fields. The side
		/// to move comes from the parsed board: enmColor value 0 when SideToMove is true, 1
		/// otherwise.
		/// </summary>
		private void SavePosition(string FEN, PositionManager bomPositionManager)
		{
			Position boResultingPosition = bomPositionManager.NewPosition();
			coFen.Parse(FEN);
			boResultingPosition.ColorToMove = (enmColor)(coBitBoard.SideToMove ? 0 : 1);
			boResultingPosition.FENnotation = FEN;
			boResultingPosition.Lable = string.Empty;
			boResultingPosition.ForTraining = true;
			boResultingPosition.ToDo = enmPositionToDo.Nothing;
			boResultingPosition.TraingLastDate = System.DateTime.MinValue;
			boResultingPosition.TrainingScore = 0;
			boResultingPosition.TraingLastDate = System.DateTime.MinValue;
			// Stored as ten zero characters.
			boResultingPosition.TrainingResults = "0000000000";
			bomPositionManager.SavePosition(boResultingPosition, true);
		}

		/// <summary>
		/// Finds the moves stored under strOldFEN and gives each the canonical strNewFEN as its
		/// starting position. It then replays the move on the board to recompute its resulting FEN
		/// and saves the move if either value changed. Finally it recurses into the resulting
		/// position with its stored FEN as old and the replayed FEN as new, and renames the stored
		/// position record from strOldFEN to strNewFEN.
		/// </summary>
		private void FixPositionAndMoves(string strNewFEN, string strOldFEN, int nRepertoire, string strLastFENs)
		{
			try
			{
				// With equal FENs there is no new form yet, so one is produced by parsing and
				// reading the FEN back from the board.
				if(strNewFEN == strOldFEN)
				{
					coFen.Parse(strNewFEN);
					strNewFEN = coBitBoard.FenNotation;
				}

				// Nachsehen, welche Züge die alte FEN hatten
				CandidateMove[] arrboCandidateMove = ((CandidateMoveManager)_arrbomCandidateMoveManager[nRepertoire]).GetCandidateMoves(strOldFEN);
				// Counts each visit, so a position reached along several paths is counted several
				// times.
				_nPositionsChecked++;
				if(strOldFEN != strNewFEN)
				{
					Position boPositionToDelete = ((PositionManager)_arrbomPositionManager[nRepertoire]).GetPosition(strOldFEN);
					if(boPositionToDelete != null)
					{
						boPositionToDelete.FENnotation = strNewFEN;
						((PositionManager)_arrbomPositionManager[nRepertoire]).SavePosition(boPositionToDelete, false);
						_nPositions++;
					}
				}
				if(arrboCandidateMove != null)
				{
					for(int anzCandidateMove=0; anzCandidateMove<arrboCandidateMove.Length; anzCandidateMove++)
					{
						_nMovesChecked++;
						// Both values start as the stored resulting FEN. If the replay fails, the
						// recursion gets equal FENs and re-renders the position itself.
						string _strConvertedFEN = arrboCandidateMove[anzCandidateMove].AfterMoveFENnotation;
						string _strOldFEN = arrboCandidateMove[anzCandidateMove].AfterMoveFENnotation;
						bool boCandidateMoveCommitted = false;

						// Falls sich die FEN-Kette des aktuellen Zuges geändert hat, ggf. die FEN setzen und speichern
						if(arrboCandidateMove[anzCandidateMove].CurrentFENnotation != strNewFEN)
						{
							arrboCandidateMove[anzCandidateMove].CurrentFENnotation = strNewFEN;
							boCandidateMoveCommitted = true;
							_nMoves++;
						}
						
						// Damit auch die Ergebnisstellung nach Anwendung des Zuges wieder gestimmt werden kann,
						// muss nach Änderung der FEN-Kette der Zug neu angewendet werden.
						coFen.Parse(strNewFEN);
						// Parsing again before each move resets the board, because Move changes
						// the board's position.
						bool boValidMove = coBitBoard.Move(arrboCandidateMove[anzCandidateMove].SANMove);

						// Falls der Zug nach Anwendung auf die richtige Stellung gültig ist, die Daten aktualisieren
						if(boValidMove)
						{
							_strConvertedFEN = coBitBoard.FenNotation;
							// Nachsehen, ob sich die Resultatstellung geändert hat.
							if(arrboCandidateMove[anzCandidateMove].AfterMoveFENnotation != _strConvertedFEN)
							{
								arrboCandidateMove[anzCandidateMove].AfterMoveFENnotation = _strConvertedFEN;
								boCandidateMoveCommitted = true;
								_nMoves++;
							}
						}
						if(boCandidateMoveCommitted)
						{
							((CandidateMoveManager)_arrbomCandidateMoveManager[nRepertoire]).SaveCandidateMove(arrboCandidateMove[anzCandidateMove], false);
						}
						// The path guard uses the stored resulting FENs, so a line that returns to
						// a position already on the path is not followed again.
						if(strLastFENs.IndexOf(_strOldFEN, 0) == -1)
							FixPositionAndMoves(_strConvertedFEN, _strOldFEN, nRepertoire, strLastFENs + _strOldFEN);
					}
				}
			}
			catch(System.Exception ex)
			{
				// Only this subtree stops; the caller's loop goes on with its next move.
				MessageBox.Show("An error occured while updating the moves and positions: " + ex.Message, "Copying moves failed", MessageBoxButtons.OK);
				return;
			}
		}
		#endregion

		#region Methods to recalculate auto generated values
		
		/// <summary>
		/// Starts from the start position, walks the whole tree of the source store, and commits
		/// the source positions afterwards.
		/// </summary>
		private void BackSolving()
		{
			try
			{
				if(_udtDBaction == enmDBaction.BackSolvingInformatorSymbols)
				{
					DoBackSolvingNotatorSymbols(Consts.FEN_START_POSITION, Consts.FEN_START_POSITION);
					_bomSourcePositionManager.Commit();
				}
				else if(_udtDBaction == enmDBaction.BackSolvingComputerEvaluation)
				{
					DoBackSolvingComputerEvaluation(Consts.FEN_START_POSITION, Consts.FEN_START_POSITION);
					_bomSourcePositionManager.Commit();
				}

				_stateDBaction = enmState.Pending;
			}
			catch(System.Exception ex)
			{
				MessageBox.Show("An error occured while updating the moves and positions: " + ex.Message, "Copying moves failed", MessageBoxButtons.OK);
				_stateDBaction = enmState.Pending;
				return;
			}
		}
		
		/// <summary>
		/// Depth-first minimax over the move tree. A position with no followed children keeps its
		/// stored ComputerEvaluation and returns it; any other position takes the best child value
		/// for its side to move. For example, children 0.3 and 0.8 give 0.8 with White to move and
		/// 0.3 with Black to move. A FEN with no stored position returns double.MinValue.
		/// </summary>
		private double DoBackSolvingComputerEvaluation(string strFEN, string strLastFENs)
		{
			double double_PositionBestEvaluation = double.MinValue, double_CandidateMoveEvaluation = double.MinValue;
			try
			{
				Position boPosition = _bomSourcePositionManager.GetPosition(strFEN);
				_nPositionsChecked++;
				if(boPosition != null)
				{
					bool boEvaluationSet = false;
					CandidateMove[] boCandidateMove = _bomSourceCandidateMoveManager.GetCandidateMoves(strFEN);
					if(boCandidateMove != null)
					{
						for(int anzCandidateMove=0; anzCandidateMove<boCandidateMove.Length; anzCandidateMove++)
						{
							if(strLastFENs.IndexOf(boCandidateMove[anzCandidateMove].AfterMoveFENnotation, 0) == -1)
							{
								double_CandidateMoveEvaluation = DoBackSolvingComputerEvaluation(boCandidateMove[anzCandidateMove].AfterMoveFENnotation, strLastFENs + boCandidateMove[anzCandidateMove].AfterMoveFENnotation);
								// The first evaluated child is always taken, and so is any child
								// while the best is still a missing position's double.MinValue.
								// After that, a child replaces the best only if it is strictly
								// better for the side to move, so ties keep the earlier move.
								if(!boEvaluationSet || double_PositionBestEvaluation == double.MinValue || ComputerEvaluationIsBetter(double_CandidateMoveEvaluation, double_PositionBestEvaluation, boPosition.ColorToMove))
								{
									double_PositionBestEvaluation = double_CandidateMoveEvaluation;
									boEvaluationSet = true;
								}
							}
						}
					}
					if(boEvaluationSet)
					{
						// Sets the value on the fetched record; BackSolving commits the source
						// position manager after the walk.
						boPosition.ComputerEvaluation = double_PositionBestEvaluation;
						_nPositions++;
					}
					else double_PositionBestEvaluation = boPosition.ComputerEvaluation;
				}

				return double_PositionBestEvaluation;
			}
			catch(System.Exception ex)
			{
				MessageBox.Show("An error occured while backsolving: " + ex.Message, "Backsolving failed", MessageBoxButtons.OK);
				return double.MinValue;
			}
		}
		/// <summary>
		/// A candidate of double.MinValue (a missing position) is treated as 0. With Black to move,
		/// lower wins: candidate MinValue against a best of 0.5 becomes 0 &lt; 0.5, so true.
		/// Otherwise higher wins.
		/// </summary>
		private bool ComputerEvaluationIsBetter(double evaluation, double bestEvaluation, enmColor udtColor)
		{
			if(evaluation == double.MinValue)
				evaluation = 0;
			if(udtColor == enmColor.Black)
				return evaluation < bestEvaluation;
			else 
				return evaluation > bestEvaluation;
		}

		/// <summary>
		/// Same walk as the computer evaluation, but over evaluation symbol strings ranked by
		/// GetEvaluationRanking. Ties keep the earlier move, and a missing position returns an
		/// empty string. An unknown symbol ranks -1, so it can stay best only if it comes first and
		/// nothing later ranks higher.
		/// </summary>
		private string DoBackSolvingNotatorSymbols(string strFEN, string strLastFENs)
		{
			string strPositionBestEvaluation = string.Empty, strCandidateMoveEvaluation = string.Empty;
			try
			{
				Position boPosition = _bomSourcePositionManager.GetPosition(strFEN);
				_nPositionsChecked++;
				if(boPosition != null)
				{
					bool boEvaluationSet = false;
					CandidateMove[] boCandidateMove = _bomSourceCandidateMoveManager.GetCandidateMoves(strFEN);
					if(boCandidateMove != null)
					{
						for(int anzCandidateMove=0; anzCandidateMove<boCandidateMove.Length; anzCandidateMove++)
						{
							if(strLastFENs.IndexOf(boCandidateMove[anzCandidateMove].AfterMoveFENnotation, 0) == -1)
							{
								strCandidateMoveEvaluation = DoBackSolvingNotatorSymbols(boCandidateMove[anzCandidateMove].AfterMoveFENnotation, strLastFENs + boCandidateMove[anzCandidateMove].AfterMoveFENnotation);

								// first time evaluation or new evaluation is better than previous one -> take new one
								if(!boEvaluationSet || GetEvaluationRanking(strCandidateMoveEvaluation, boPosition.ColorToMove) > GetEvaluationRanking(strPositionBestEvaluation, boPosition.ColorToMove))
								{
									strPositionBestEvaluation = strCandidateMoveEvaluation;
									boEvaluationSet = true;
								}
							}
						}
					}
					if(boEvaluationSet)
					{
						boPosition.PositionEvaluation = strPositionBestEvaluation;
						_nPositions++;
					}
					else strPositionBestEvaluation = boPosition.PositionEvaluation;
				}

				return strPositionBestEvaluation;
			}
			catch(System.Exception ex)
			{
				MessageBox.Show("An error occured while updating the moves and positions: " + ex.Message, "Copying moves failed", MessageBoxButtons.OK);
				return string.Empty;
			}
		}

		/// <summary>
		/// Evaluates the ranking of the position evaluation for a specific color.
		/// Black's position is best for position evaluation -+ while white is best for position evaluation +-.
		/// </summary>
		/// <param name="strPositionEvaluation">Position Evaluation</param>
		/// <param name="udtColor">Side</param>
		/// <returns>Ranking of the evaluation: 1 (worst) to 9 (best), -1 for an unknown evaluation</returns>
		private int GetEvaluationRanking(string strPositionEvaluation, enmColor udtColor)
		{
			// The Black table is the White table in reverse for the end symbols, "-+" ranking 9
			// for Black and 1 for White, with "+-" the other way round. Both tables rank "=" as 4
			// and the empty evaluation as 5, and both give two symbols rank 6.
			if(udtColor == enmColor.Black)
				switch(strPositionEvaluation)
				{
					case "-+": return 9;
					case "µ": return 8;
					case "³": return 7;
					case "÷": return 6;
					case "©": return 6;
					case "": return 5;
					case "=": return 4;
					case "²": return 3;
					case "±": return 2;
					case "+-": return 1;
					default: return -1;
				}
			else
				switch(strPositionEvaluation)
				{
					case "-+": return 1;
					case "µ": return 2;
					case "³": return 3;
					case "=": return 4;
					case "": return 5;
					case "÷": return 6;
					case "©": return 6;
					case "²": return 7;
					case "±": return 8;
					case "+-": return 9;
					default: return -1;
				}
		}
		#endregion

		#region Misc Functions

		/// <summary>
		/// ResourceManager.GetString uses the current UI culture and returns null for a key it
		/// cannot find.
		/// </summary>
		private string GetLocalization(string key)
		{
			return _coResourceManager.GetString(key);
		}

		#endregion

		#region Events

		/// <summary>
		/// Runs on the UI thread while the wait loop pumps messages, so the counters keep updating
		/// during the job.
		/// </summary>
		private void timer1_Tick(object sender, System.EventArgs e)
		{
			ShowStatus();
		}
		#endregion
	}
}
