using System;
using System.Collections;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using Cafechess.Control.Chessboard;
using Cafechess.General.Chess;
using Cafechess.Validation;
using ChessPositionTrainer.components;
using ChessPositionTrainer.controls;
using ChessPositionTrainer.Utilities;

namespace ChessPositionTrainer.Training.WindowsForms
{
	/// <summary>
	/// The training window: the main window hands it the sub-repertoires and their managers, the
	/// wizard or the options dialog fills the training options, and a TrainingSession asks the moves
	/// on its board. The options are kept where the main window keeps them, "training.ini" in
	/// isolated storage, with this window's place and size.
	/// </summary>
	public class TrainingCenter : Form, ITrainingSessionEvents, IValidationEvents
	{
		#region Declarations

		private ResourceManager _coResourceManager = new ResourceManager("ChessPositionTrainer.Languages.strings", typeof(ChessPositionTrainerConsole).Assembly);
		private Ini _boIni;
		private BassRecord _rBassRecording;
		private TrainingOptions _boTrainingOptions;
		private TrainingRepertoireManager _bomTrainingRepertoireManager = new TrainingRepertoireManager();
		private ITrainingSession _iTrainingSession = new TrainingSession();
		/// <summary>
		/// The board's position before the user's move, to tell a real move from a rejected one.
		/// </summary>
		private string _strPreviousFEN = string.Empty;
		/// <summary>
		/// True while the session waits for the user's answer; moves made on the board otherwise
		/// are not sent to the session.
		/// </summary>
		private bool _bUserInteraction = false;
		private bool _bSpacePressed = false;
		/// <summary>
		/// True during a wait or blink; a move made on the board meanwhile is not an answer.
		/// </summary>
		private bool _bWaiting = false;
		/// <summary>
		/// The last position the session showed; the highlights stay while it stays.
		/// </summary>
		private string _strLastFEN = string.Empty;
		private bool _bClosing = false;
		private int _nSecondsLeft;

		private ChessBoardII _objChessboard;
		private MoveListView _ctlMoveList;
		private ToolStrip tbTraining;
		private Label lblStatus;
		private Label lblInfo;
		private Label lblStatistic;
		private Label lblPositionLabel;
		private Label lblTimer;
		private TextBox txtComment;
		private Timer timerMove;

		#endregion

		public TrainingCenter()
		{
			InitializeComponent();
			_iTrainingSession.addEvents(this);
		}

		/// <summary>
		/// Lays the window out: toolbar on top, the board, and on the right the moves, the label,
		/// the statistic and the comment; status and info text at the bottom.
		/// </summary>
		private void InitializeComponent()
		{
			this.tbTraining = new ToolStrip();
			this.tbTraining.Name = "tbTraining";
			enmToolbarImage[] arrudtButton = { enmToolbarImage.Play, enmToolbarImage.Pause, enmToolbarImage.Stop,
				enmToolbarImage.RestartLine, enmToolbarImage.Show, enmToolbarImage.Options, enmToolbarImage.Close };
			for (int i = 0; i < arrudtButton.Length; i++)
			{
				ToolStripButton btn = new ToolStripButton(GetLocalization("TrainingCenter." + arrudtButton[i]));
				btn.Tag = arrudtButton[i];
				btn.Click += new EventHandler(this.tbTraining_Click);
				this.tbTraining.Items.Add(btn);
			}
			// No image of enmToolbarImage stands for marking a position; it gets a text button.
			this.tbTraining.Items.Add(new ToolStripButton(GetLocalization("TrainingCenter.ToDo"), null, new EventHandler(this.tbTraining_Click)));

			this._objChessboard = new ChessBoardII();
			this._objChessboard.Name = "chessBoard";
			this._objChessboard.ChessBoardGui.Validation = new StandardValidation();
			this._objChessboard.ChessBoardGui.Validation.AddEvents(this);
			this._objChessboard.AllowDrop = true;
			this._objChessboard.Dock = DockStyle.Fill;
			this._objChessboard.ChessBoardGui.IsEditting = false;
			this._objChessboard.ChessBoardGui.IsDrawing = false;
			this._objChessboard.ChessBoardGui.FenFormat = "{0} {1} {2} {3}";
			this._objChessboard.Enabled = false;

			this._ctlMoveList = new MoveListView();
			this._ctlMoveList.Name = "moveList";
			this._ctlMoveList.Dock = DockStyle.Fill;
			this.lblPositionLabel = NewLabel("lblPositionLabel", DockStyle.Top);
			this.lblStatistic = NewLabel("lblStatistic", DockStyle.Top);
			this.lblStatistic.Height = 40;
			this.lblTimer = NewLabel("lblTimer", DockStyle.Top);
			this.txtComment = new TextBox();
			this.txtComment.Name = "txtComment";
			this.txtComment.Multiline = true;
			this.txtComment.ReadOnly = true;
			this.txtComment.Height = 100;
			this.txtComment.Dock = DockStyle.Bottom;
			Panel pnlRight = new Panel();
			pnlRight.Dock = DockStyle.Right;
			pnlRight.Width = 220;
			pnlRight.Controls.Add(this._ctlMoveList);
			pnlRight.Controls.Add(this.txtComment);
			pnlRight.Controls.Add(this.lblTimer);
			pnlRight.Controls.Add(this.lblStatistic);
			pnlRight.Controls.Add(this.lblPositionLabel);

			this.lblStatus = NewLabel("lblStatus", DockStyle.Bottom);
			this.lblInfo = NewLabel("lblInfo", DockStyle.Bottom);

			this.timerMove = new Timer();
			this.timerMove.Interval = 1000;
			this.timerMove.Tick += new EventHandler(this.timerMove_Tick);

			this.Controls.Add(this._objChessboard);
			this.Controls.Add(pnlRight);
			this.Controls.Add(this.lblInfo);
			this.Controls.Add(this.lblStatus);
			this.Controls.Add(this.tbTraining);
			this.ClientSize = new Size(700, 520);
			this.KeyPreview = true;
			this.Name = "TrainingCenter";
			this.Text = GetLocalization("TrainingCenter.Title");
			this.KeyDown += new KeyEventHandler(this.TrainingCenter_KeyDown);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.TrainingCenter_Closing);
		}

		private static Label NewLabel(string strName, DockStyle udtDock)
		{
			Label lbl = new Label();
			lbl.Name = strName;
			lbl.Dock = udtDock;
			lbl.Height = 20;
			return lbl;
		}

		#region Public Methods

		/// <summary>
		/// Takes the main window's parallel lists of sub-repertoires and their position and
		/// candidate-move managers, and loads the stored training options.
		/// </summary>
		public void Set(ArrayList arrboSubRepertoire, ArrayList arrbomPositionManager, ArrayList arrbomCandidateMoveManager, Ini boIni, BassRecord rBassRecording)
		{
			_boIni = boIni;
			_rBassRecording = rBassRecording;
			TrainingRepertoire[] arrTrainingRepertoire = new TrainingRepertoire[arrboSubRepertoire.Count];
			for (int i = 0; i < arrTrainingRepertoire.Length; i++)
			{
				arrTrainingRepertoire[i] = new TrainingRepertoire((Repertoire)arrboSubRepertoire[i],
					(PositionManager)arrbomPositionManager[i], (CandidateMoveManager)arrbomCandidateMoveManager[i]);
			}
			_bomTrainingRepertoireManager.AddRepertoires(arrTrainingRepertoire);
			_objChessboard.ChessBoardGui.ColorBoarder(_boIni.BoardBorderColor);
			_objChessboard.ChessBoardGui.ColorSquares(_boIni.ChessboardWhiteSquareColor, _boIni.ChessBoardBlackSquareColor);
			_boTrainingOptions = TrainingOptions.Load();
			if (_boTrainingOptions.WindowWidth > 0 && _boTrainingOptions.WindowHeight > 0)
			{
				this.Size = new Size(_boTrainingOptions.WindowWidth, _boTrainingOptions.WindowHeight);
			}
		}

		/// <summary>
		/// Lets the wizard fill the options, unless the user switched it off, and starts training;
		/// a cancelled wizard closes the window. It runs once the caller has returned, because the
		/// main window listens to Closed only after this call.
		/// </summary>
		public void ShowWizard()
		{
			this.BeginInvoke(new MethodInvoker(this.RunWizard));
		}

		#endregion

		#region Private Methods

		private void RunWizard()
		{
			if (_boTrainingOptions.ShowWizardAlways)
			{
				TrainingWizard frmWizard = new TrainingWizard();
				frmWizard.SetOptions(_boTrainingOptions, _bomTrainingRepertoireManager, _boIni);
				frmWizard.ShowDialog(this);
				_boTrainingOptions.ShowWizardAlways = frmWizard.ShowAlways;
				bool bAbort = frmWizard.Abort;
				frmWizard.Dispose();
				if (bAbort)
				{
					this.Close();
					return;
				}
			}
			StartTraining();
		}

		/// <summary>
		/// (Re)starts the session with the current options from the first line.
		/// </summary>
		private void StartTraining()
		{
			_iTrainingSession.Set(_bomTrainingRepertoireManager, _boTrainingOptions);
			_iTrainingSession.Reset();
			SetPlaying(true);
			_iTrainingSession.Play();
		}

		/// <summary>
		/// The grey images of enmToolbarImage: while training plays, Play is greyed, else Pause and
		/// Stop.
		/// </summary>
		private void SetPlaying(bool bPlaying)
		{
			foreach (ToolStripItem btn in tbTraining.Items)
			{
				if (enmToolbarImage.Play.Equals(btn.Tag))
				{
					btn.Enabled = !bPlaying;
				}
				else if (enmToolbarImage.Pause.Equals(btn.Tag) || enmToolbarImage.Stop.Equals(btn.Tag))
				{
					btn.Enabled = bPlaying;
				}
			}
		}

		private void ShowOptions()
		{
			Options frmOptions = new Options();
			frmOptions.PopupWindowsBackgroundColor = _boIni.PopupWindowsBackgroundColor;
			frmOptions.SetOptions(_boTrainingOptions, _bomTrainingRepertoireManager, _boIni);
			frmOptions.ShowDialog(this);
			bool bAbort = frmOptions.Abort;
			if (!bAbort)
			{
				frmOptions.GetOptions();
			}
			frmOptions.Dispose();
			if (!bAbort)
			{
				StartTraining();
			}
		}

		/// <summary>
		/// Waits, keeping the window alive, for the given time or, with bForSpace, for the space
		/// key; the squares given blink meanwhile. Closing the window ends the wait.
		/// </summary>
		private void Wait(int nMilliseconds, bool bForSpace, params string[] arrSquares)
		{
			_bSpacePressed = false;
			_bWaiting = true;
			DateTime udtEnd = DateTime.Now.AddMilliseconds(nMilliseconds);
			int nBlink = 0;
			while (!_bClosing && !this.IsDisposed && (bForSpace ? !_bSpacePressed : DateTime.Now < udtEnd))
			{
				if (arrSquares.Length > 0 && nBlink++ % 15 == 0)
				{
					HighlightSquares(nBlink % 2 == 1, arrSquares);
				}
				Application.DoEvents();
				System.Threading.Thread.Sleep(20);
			}
			_bWaiting = false;
			if (arrSquares.Length > 0 && !this.IsDisposed)
			{
				HighlightSquares(false);
			}
		}

		/// <summary>
		/// Clears the highlighting layer and, with bShow, marks the squares in the colour of the
		/// last move.
		/// </summary>
		private void HighlightSquares(bool bShow, params string[] arrSquares)
		{
			IChessboardGui igui = _objChessboard.ChessBoardGui;
			igui.ActiveLayer = Layers.Highlighting;
			igui.ClearLayer();
			if (bShow)
			{
				foreach (string strSquare in arrSquares)
				{
					igui.Highlight(_boIni.HighlightLastMoveColor, _boIni.HighlightingBoxBorderWidth, strSquare);
				}
			}
			_objChessboard.Invalidate();
		}

		/// <summary>
		/// With the timer on, gives the user SecondsForEachMove for the answer asked now; the
		/// seconds left are shown if ShowMovesPerSecond says so.
		/// </summary>
		private void StartMoveTimer()
		{
			timerMove.Stop();
			lblTimer.Text = string.Empty;
			lblTimer.Visible = _boTrainingOptions.ShowMovesPerSecond;
			if (_bUserInteraction && _boTrainingOptions.ActivateTimer)
			{
				_nSecondsLeft = _boTrainingOptions.SecondsForEachMove;
				lblTimer.Text = _nSecondsLeft.ToString();
				timerMove.Start();
			}
		}

		private void PlaySound(SoundEffects udtSound)
		{
			Sound.SoundEngine.PlayGameEventSound(udtSound, _rBassRecording, _boIni.NoTrainingSounds);
		}

		#endregion

		#region Window Events

		private void tbTraining_Click(object sender, EventArgs e)
		{
			if (((ToolStripItem)sender).Tag == null)
			{
				_iTrainingSession.MarkPositionAsToDo();
				return;
			}
			switch ((enmToolbarImage)((ToolStripItem)sender).Tag)
			{
				case enmToolbarImage.Play:
					SetPlaying(true);
					_iTrainingSession.Play();
					break;
				case enmToolbarImage.Pause:
					// Ends a demonstration at the next move the user is to answer.
					SetPlaying(false);
					_iTrainingSession.Stop();
					break;
				case enmToolbarImage.Stop:
					SetPlaying(false);
					_iTrainingSession.Stop();
					disableUserInteraction();
					updateStatusDisplay(string.Empty);
					break;
				case enmToolbarImage.RestartLine:
					_iTrainingSession.RestartLine();
					_iTrainingSession.Play();
					break;
				case enmToolbarImage.Show:
					_iTrainingSession.ShowCorrectMove();
					break;
				case enmToolbarImage.Options:
					ShowOptions();
					break;
				case enmToolbarImage.Close:
					this.Close();
					break;
			}
		}

		private void TrainingCenter_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Space)
			{
				_bSpacePressed = true;
			}
		}

		/// <summary>
		/// Stops the session and stores the options with the window's place and size; the main
		/// window shows itself again on Closed.
		/// </summary>
		private void TrainingCenter_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			_bClosing = true;
			timerMove.Stop();
			_iTrainingSession.Stop();
			_iTrainingSession.removeEvents(this);
			_iTrainingSession.Dispose();
			_boTrainingOptions.WindowStartPositionX = this.Location.X;
			_boTrainingOptions.WindowStartPositionY = this.Location.Y;
			_boTrainingOptions.WindowWidth = this.Width;
			_boTrainingOptions.WindowHeight = this.Height;
			_boTrainingOptions.Save();
		}

		/// <summary>
		/// Counts down the seconds for a move; at zero the move counts as wrong.
		/// </summary>
		private void timerMove_Tick(object sender, EventArgs e)
		{
			_nSecondsLeft--;
			lblTimer.Text = _nSecondsLeft.ToString();
			if (_nSecondsLeft <= 0)
			{
				timerMove.Stop();
				_iTrainingSession.ForfeitOnTime();
				StartMoveTimer();
			}
		}

		#endregion

		#region ITrainingSessionEvents Members

		/// <summary>
		/// Shows the position; the highlight of the opponent's move stays when the same position
		/// is then asked.
		/// </summary>
		public void newPosition(string FEN, int trainingScore)
		{
			if (FEN != _strLastFEN)
			{
				HighlightSquares(false);
			}
			_strLastFEN = FEN;
			_objChessboard.ChessBoardGui.FenNotation = FEN;
			_objChessboard.Refresh();
		}

		public void newMove(Move newMove)
		{
			_ctlMoveList.Add(newMove);
		}

		public void wrongMove()
		{
			PlaySound(SoundEffects.WRONG_TRAINING_MOVE);
		}

		public void correctMove()
		{
			PlaySound(SoundEffects.CORRECT_TRAINING_MOVE);
		}

		public void correctLine()
		{
			PlaySound(SoundEffects.TRAINING_CORRECT_ROW);
		}

		public void correctLongRun()
		{
			PlaySound(SoundEffects.TRAINING_LONG_RUN);
		}

		public void finished()
		{
			disableUserInteraction();
		}

		public void NoPositionExists()
		{
			disableUserInteraction();
			updateStatusDisplay(GetLocalization("TrainingCenter.NoPositionLeft"));
		}

		public void flipBoard(bool whiteAtBottom)
		{
			_objChessboard.ChessBoardGui.IsFlipped = !whiteAtBottom;
		}

		public void playMoveSound(Move newMove)
		{
			PlaySound(newMove.SAN.ToUpper().IndexOf("X") >= 0 ? SoundEffects.CAPTURE : SoundEffects.MOVE);
		}

		public void disableUserInteraction()
		{
			timerMove.Stop();
			_bUserInteraction = false;
			_objChessboard.Enabled = false;
		}

		/// <summary>
		/// Opens the board for the answer and, with the timer on, starts the seconds for it.
		/// </summary>
		public void enableUserInteraction()
		{
			_bUserInteraction = true;
			_objChessboard.Enabled = true;
			StartMoveTimer();
		}

		public void updateStatusDisplay(string statusText)
		{
			lblStatus.Text = statusText;
		}

		public void updateInfoDisplay(string infoText)
		{
			lblInfo.Text = infoText;
		}

		/// <summary>
		/// The board shows every piece: hiding pieces or areas needs a board that can hide them.
		/// </summary>
		public void updateBoardVisualization(Pieces piecesVisualization, CompassHeading compassHeading)
		{
		}

		public void blinkMove(string pieceSquare, string squareTo, int waitMilliseconds, bool waitForSpace)
		{
			Wait(waitMilliseconds, waitForSpace, pieceSquare, squareTo);
		}

		public void highlightMove(string squareFrom, string squareTo)
		{
			HighlightSquares(true, squareFrom, squareTo);
		}

		public void blinkSquare(string pieceSquare, int waitMilliseconds, bool waitForSpace)
		{
			Wait(waitMilliseconds, waitForSpace, pieceSquare);
		}

		public void waitForSpace()
		{
			Wait(0, true);
		}

		public void waitForMilliseconds(int waitMilliseconds)
		{
			Wait(waitMilliseconds, false);
		}

		/// <summary>
		/// Shows asked, right and wrong answers and the score (0 to 10) of the position asked.
		/// </summary>
		public void updateStatistic(ITrainingStatistic iTrainingStatistic, int positionScore)
		{
			lblStatistic.Text = string.Format(GetLocalization("TrainingCenter.Statistic"), iTrainingStatistic.NumberOfQuestionsAsked,
				iTrainingStatistic.NumberOfCorrectAnswers, iTrainingStatistic.NumberOfWrongAnswers, positionScore);
		}

		public void resetMoveList()
		{
			_ctlMoveList.Clear();
		}

		public void showPositionComment(string comment)
		{
			txtComment.Text = comment;
		}

		public void showPositionLabel(string label)
		{
			lblPositionLabel.Text = label;
		}

		#endregion

		#region IValidationEvents Members

		public void BeforeMove(Pieces piece, string from, string to)
		{
			_strPreviousFEN = _objChessboard.ChessBoardGui.FenNotation;
		}

		/// <summary>
		/// A legal move the user made on the board is the answer to the session's question; after
		/// a wrong one the session may ask the same position again, with new time for it.
		/// </summary>
		public void AfterMove(Pieces piece, string from, string to)
		{
			if (_bUserInteraction && !_bWaiting && _objChessboard.ChessBoardGui.Validation.IsValidMove
				&& _strPreviousFEN != _objChessboard.ChessBoardGui.FenNotation)
			{
				timerMove.Stop();
				_iTrainingSession.Move(_objChessboard.ChessBoardGui.Validation.Notation);
				StartMoveTimer();
			}
		}

		public void KingIsStaleMated()
		{
		}

		public void KingIsInCheck()
		{
		}

		public void KingIsMated()
		{
		}

		public void KingIsFree()
		{
		}

		public void updateBoard(Operation op, string FromSquare, string ToSquare, Pieces aPiece)
		{
		}

		public void Promotion(bool color, string square, ref Pieces piece)
		{
		}

		public void finishedMove()
		{
		}

		#endregion

		private string GetLocalization(string key)
		{
			return _coResourceManager.GetString(key);
		}
	}
}
