using System;
using System.Collections;
using System.Windows.Forms;
using System.IO;
using System.Resources;
using Cafechess.General;
using Cafechess.Control.Chessboard;
using ChessPositionTrainer.Forms;
using ChessPositionTrainer.Utilities;
using GlacialComponents.Controls;
using TD.SandBar;
using TD.SandDock;
using Cafechess.General.Chess;
using DgtElectronicBoardCpt;

namespace ChessPositionTrainer
{
	/// <summary>
	/// A application to learn your openings so that you know your position by heart
	/// </summary>
	public partial class ChessPositionTrainerConsole : System.Windows.Forms.Form, Cafechess.Validation.IValidationEvents, Cafechess.Engines.IChessEngineEvents, DgtElectronicBoardCpt.IDgtEvents
	{
		private delegate void ShowTrainingScoreDelegate(int nCurrentScore, int nMaxScore);

		/// <summary>
		/// Remove the mark unclear/missed from all positions
		/// </summary>
		private void menuMainPositionRemoveMarkUnclear_Activate(object sender, System.EventArgs e)
		{
			
			if (MessageBox.Show(this.GetLocalization("Message.RemoveMarkConfirmation"), this.GetLocalization("Message.RemoveMarkConfirmationTitle"), MessageBoxButtons.YesNo) == DialogResult.Yes)
			{
				// The count is the number of positions that lost this mark, and it is shown to the
				// user below.
				int nCount = ((PositionManager)this._arrbomPositionManager[this._nActiveRepertoireIndex]).RemovePositionMarks(enmPositionToDo.FurtherInvestigationsNecessary);

				// The position UI is refreshed before the result box, so the cleared marks are
				// already visible while it is open.
				this.UpdatePositionUI();
				MessageBox.Show(String.Format(this.GetLocalization("Message.RemoveMarkResult"), nCount), this.GetLocalization("Message.RemoveMarkResultTitle"));
			}
		}

		/// <summary>
		/// Remove the mark critical from all positions
		/// </summary>
		private void menuMainPositionRemoveMarkCritical_Activate(object sender, System.EventArgs e)
		{
			
			if (MessageBox.Show(this.GetLocalization("Message.RemoveMarkConfirmation"), this.GetLocalization("Message.RemoveMarkConfirmationTitle"), MessageBoxButtons.YesNo) == DialogResult.Yes)
			{
				int nCount = ((PositionManager)this._arrbomPositionManager[this._nActiveRepertoireIndex]).RemovePositionMarks(enmPositionToDo.CriticalLine);

				this.UpdatePositionUI();
				MessageBox.Show(String.Format(this.GetLocalization("Message.RemoveMarkResult"), nCount), this.GetLocalization("Message.RemoveMarkResultTitle"));
			}
		}

		/// <summary>
		/// Remove the mark missed from all positions
		/// </summary>
		private void menuMainPositionRemoveMarkMissedMoves_Activate(object sender, System.EventArgs e)
		{
			
			if (MessageBox.Show(this.GetLocalization("Message.RemoveMarkConfirmation"), this.GetLocalization("Message.RemoveMarkConfirmationTitle"), MessageBoxButtons.YesNo) == DialogResult.Yes)
			{
				int nCount = ((PositionManager)this._arrbomPositionManager[this._nActiveRepertoireIndex]).RemovePositionMarks(enmPositionToDo.CandidateMoveMissed);

				this.UpdatePositionUI();
				MessageBox.Show(String.Format(this.GetLocalization("Message.RemoveMarkResult"), nCount), this.GetLocalization("Message.RemoveMarkResultTitle"));
			}
		}

		/// <summary>
		/// Remove the mark New from all positions
		/// </summary>
		private void menuMainPositionRemoveMarkNewPositions_Activate(object sender, System.EventArgs e)
		{
			
			if (MessageBox.Show(this.GetLocalization("Message.RemoveMarkConfirmation"), this.GetLocalization("Message.RemoveMarkConfirmationTitle"), MessageBoxButtons.YesNo) == DialogResult.Yes)
			{
				int nCount = ((PositionManager)this._arrbomPositionManager[this._nActiveRepertoireIndex]).RemovePositionMarks(enmPositionToDo.New);

				this.UpdatePositionUI();
				MessageBox.Show(String.Format(this.GetLocalization("Message.RemoveMarkResult"), nCount), this.GetLocalization("Message.RemoveMarkResultTitle"));
			}
		}

		/// <summary>
		/// Move to the previous position what was marked missed
		/// </summary>
		private void menuMainPositionPreviousMissedMove_Activate(object sender, System.EventArgs e)
		{
			System.Guid gidPositionPrevious = ((PositionManager)this._arrbomPositionManager[this._nActiveRepertoireIndex]).GetPreviousPositionGUID(enmPositionToDo.CandidateMoveMissed, this._gidLastPositionMissedMove, this._objChessboard.ChessBoardGui.FenNotation);

			if (gidPositionPrevious != System.Guid.Empty)
			{
				// The edits to the position being left are saved before the board is replaced,
				// otherwise they would be lost.
				this.SavePositionInfo();

				// The found position becomes the cursor, so the next Previous or Next search for
				// missed moves starts from here.
				this._gidLastPositionMissedMove = gidPositionPrevious;

				Position objPosition = ((PositionManager)this._arrbomPositionManager[this._nActiveRepertoireIndex]).GetPosition(this._gidLastPositionMissedMove);

				this.NewGame(objPosition.FENnotation, objPosition.ColorToMove);

				this.UpdateChessboardUI();
			}
			else
			{
				MessageBox.Show(this.GetLocalization("Message.NoMorePositionsExist"), this.GetLocalization("Message.NoMorePositionsExistTitel"));
			}
		}


		/// <summary>
		/// Move to the previous position what was marked new
		/// </summary>
		private void menuMainPositionPreviousNewPosition_Activate(object sender, System.EventArgs e)
		{
			System.Guid gidPositionPrevious = ((PositionManager)this._arrbomPositionManager[this._nActiveRepertoireIndex]).GetPreviousPositionGUID(enmPositionToDo.New, this._gidLastPositionNew, this._objChessboard.ChessBoardGui.FenNotation);

			if (gidPositionPrevious != System.Guid.Empty)
			{
				this.SavePositionInfo();

				// The new-position cursor is kept apart from the missed-move cursor, so the two
				// searches never move each other.
				this._gidLastPositionNew = gidPositionPrevious;

				Position objPosition = ((PositionManager)this._arrbomPositionManager[this._nActiveRepertoireIndex]).GetPosition(this._gidLastPositionNew);

				this.NewGame(objPosition.FENnotation, objPosition.ColorToMove);

				this.UpdateChessboardUI();
			}
			else
			{
				MessageBox.Show(this.GetLocalization("Message.NoMorePositionsExist"), this.GetLocalization("Message.NoMorePositionsExistTitel"));
			}
		}


		/// <summary>
		/// Move to the next position what was marked missed
		/// </summary>
		private void menuMainPositionNextMissedMove_Activate(object sender, System.EventArgs e)
		{
			System.Guid gidPositionNext = ((PositionManager)this._arrbomPositionManager[this._nActiveRepertoireIndex]).GetNextPositionGUID(enmPositionToDo.CandidateMoveMissed, this._gidLastPositionMissedMove, this._objChessboard.ChessBoardGui.FenNotation);

			if (gidPositionNext != System.Guid.Empty)
			{
				this.SavePositionInfo();

				this._gidLastPositionMissedMove = gidPositionNext;

				Position objPosition = ((PositionManager)this._arrbomPositionManager[this._nActiveRepertoireIndex]).GetPosition(this._gidLastPositionMissedMove);

				this.NewGame(objPosition.FENnotation, objPosition.ColorToMove);

				this.UpdateChessboardUI();
			}
			else
			{
				MessageBox.Show(this.GetLocalization("Message.NoMorePositionsExist"), this.GetLocalization("Message.NoMorePositionsExistTitel"));
			}
		}


		/// <summary>
		/// Move to the next position what was marked new
		/// </summary>
		private void menuMainPositionNextNewPosition_Activate(object sender, System.EventArgs e)
		{
			System.Guid gidPositionNext = ((PositionManager)this._arrbomPositionManager[this._nActiveRepertoireIndex]).GetNextPositionGUID(enmPositionToDo.New, this._gidLastPositionNew, this._objChessboard.ChessBoardGui.FenNotation);

			if (gidPositionNext != System.Guid.Empty)
			{
				this.SavePositionInfo();

				this._gidLastPositionNew = gidPositionNext;

				Position objPosition = ((PositionManager)this._arrbomPositionManager[this._nActiveRepertoireIndex]).GetPosition(this._gidLastPositionNew);

				this.NewGame(objPosition.FENnotation, objPosition.ColorToMove);

				this.UpdateChessboardUI();
			}
			else
			{
				MessageBox.Show(this.GetLocalization("Message.NoMorePositionsExist"), this.GetLocalization("Message.NoMorePositionsExistTitel"));
			}
		}

		private void tbbtnSwitchSides_Activate(object sender, System.EventArgs e)
		{
			this._objChessboard.ChessBoardGui.IsFlipped = !this._objChessboard.ChessBoardGui.IsFlipped;
		}

		/// <summary>
		/// The options dialog opens on the PGN tab first. If the player name or the watch file is
		/// still missing, the user is told and the dialog opens once more.
		/// </summary>
		private void ImportPgnMarkPositionsOfMissedMoves()
		{
			if (ShowOptions(ChessPositionTrainer.Utilities.enmOptionTab.PGN) == true)
			{
				if (this._boIni.PlayerName == string.Empty)
				{
					MessageBox.Show(this.GetLocalization("Message.NoPlayerName"), this.GetLocalization("Message.NoPlayerNameTitel"));
					ShowOptions(ChessPositionTrainer.Utilities.enmOptionTab.PGN);
				}
				else if (this._boIni.WatchFile == string.Empty || File.Exists(this._boIni.WatchFile) == false)
				{
					MessageBox.Show(this.GetLocalization("Message.NoPgnFile"), this.GetLocalization("Message.NoPgnFileTitel"));
					ShowOptions(ChessPositionTrainer.Utilities.enmOptionTab.PGN);
				}

				// The settings are checked again because the user may have filled them in during
				// the second options dialog. The import only runs when the name is set and the
				// file exists.
				if (this._boIni.WatchFile != string.Empty && File.Exists(this._boIni.WatchFile) == true && this._boIni.PlayerName != string.Empty)
				{
					// The main form stays disabled while the import dialog runs, so the repertoire
					// it marks is not changed from here at the same time.
					this.Enabled = false;
					ImportGames fImportGames = new ImportGames();
					fImportGames.Init(this._arrbomPositionManager, this._arrbomCandidateMoveManager, this._arrboSubRepertoire, this._boIni.WatchFile, this._boIni.PlayerName, enmImportMode.MarkMissedPositions, this._boIni);
					fImportGames.ShowDialog();
					fImportGames.Dispose();

					this.Enabled = true;

					// The whole UI is refreshed because the import may have marked positions in
					// any repertoire it was given.
					this.UpdateUI();
				}
			}
		}

		private void menuMainExtraMarkPositionsOfMissedMoves_Activate(object sender, System.EventArgs e)
		{
			ImportPgnMarkPositionsOfMissedMoves();
		}


		/// <summary>
		/// Go to the next valid brach
		/// </summary>
		private void GoToNextBranch()
		{
			// The FENs of the positions passed on this walk are kept here. A FEN seen twice means
			// the line has looped back on itself.
			Hashtable htPath = new Hashtable();

			// Only if a candidate move is selected for go forward
			if (this.lvCandidateMoves.Items.SelectedIndicies.Count > 0)
			{
				this.SavePositionInfo();
				// The loop plays moves while the position has exactly one candidate, and stops at
				// a branch (two or more moves), at a dead end (none), or at a repeated FEN. The
				// loop condition checks for a repeat before the next Add, so Add never meets a
				// duplicate key.
				do
				{
					// Collect the current fen notation for preventing a cycle
					htPath.Add(this._objChessboard.ChessBoardGui.FenNotation, this._objChessboard.ChessBoardGui.FenNotation);

					// The selected candidate is played with the UI update left out, and the UI is
					// refreshed once after the loop.
					MoveAdvanceByCandidateMove(TypConvert.ConvertToInt(this.lvCandidateMoves.Items.SelectedIndicies[0]), false);
					
					UpdateCandidateListView();

				} while (this.lvCandidateMoves.Items.Count == 1 && htPath.ContainsKey(this._objChessboard.ChessBoardGui.FenNotation) == false);

				this.UpdateUI();
				this.UpdateChessboardUI();

				// Have we land in a dead end?
				if (this.lvCandidateMoves.Items.Count == 0)
				{
					MessageBox.Show(this.GetLocalization("Message.NoMorePositionsExist"), this.GetLocalization("Message.NoMorePositionsExistTitel"));
				}
			}
			else
			{
				MessageBox.Show(this.GetLocalization("Message.NoMorePositionsExist"), this.GetLocalization("Message.NoMorePositionsExistTitel"));
			}
		}

		/// <summary>
		/// Go to the last branch before current position
		/// </summary>
		private void GoToPreviousBranch()
		{
			// This is the same cycle guard as in GoToNextBranch. Walking back stops at the first
			// position with more than one candidate.
			Hashtable htPath = new Hashtable();

			if (this.lvMoves.Items.Count > 0)
			{
				// At the start position (move 1, White to move) there is nothing to go back to.
				if (this._nMoveNumber > 1 || this._udtColorToMove == enmColor.Black)
				{
					do
					{
						htPath.Add(this._objChessboard.ChessBoardGui.FenNotation, this._objChessboard.ChessBoardGui.FenNotation);

						this.MoveBackward(false);

						this.UpdateCandidateListView();

						// This stops at the start position or when no moves are left, even if the
						// position has only one candidate.
						if (this.lvMoves.Items.Count <= 0 || (this._nMoveNumber <= 1 && this._udtColorToMove != enmColor.Black))
						{
							break;
						}

					} while (this.lvCandidateMoves.Items.Count == 1 && htPath.ContainsKey(this._objChessboard.ChessBoardGui.FenNotation) == false);

					this.UpdateUI();
					this.UpdateChessboardUI();
				}
			}
		}

		private void tbbtnPositionLastBranch_Activate(object sender, System.EventArgs e)
		{
			GoToPreviousBranch();
		}

		private void tbbtnPositionNextBranch_Activate(object sender, System.EventArgs e)
		{
			GoToNextBranch();
		}

		private void mnDgtSupport_Activate(object sender, System.EventArgs e)
		{
			this.mnDgtSupport.Checked = !this.mnDgtSupport.Checked;

			// The setting is saved first. DgtEletronicBoardEnable may turn it off and save it
			// again if no board can be created.
			this._boIni.DgtSupport = this.mnDgtSupport.Checked;
			this._bomIniManager.SaveIni(this._boIni);

			if (this._boIni.DgtSupport == true)
			{
				// Enable the DGT event handling
				this.DgtEletronicBoardEnable();

				// Write the current position to the board
				this.SetDgtPosition(this._objChessboard.ChessBoardGui.FenNotation);
			}
			else
			{
				this.DgtEletronicBoardDisable();
			}
		}

		#region IDgtEvents Member

		/// <summary>
		/// HELLO Event
		/// </summary>
		/// <param name="data">Empty</param>
		public int StartSetup(string data)
		{
			return 1;
		}

		/// <summary>
		/// The clock for white player runs
		/// </summary>
		/// <param name="data">Empty</param>
		public int WhiteMoveNow(string data)
		{
			// This does nothing when there is no candidate move, or while a position is being
			// written to the board.
			if (this._boCandidateMove.Length > 0 && this._bSurpressDgtMoveEvent == false)
			{
				// This is for forcing the DGT board
				// Why? The DGT board do not accept the move
				// until me make a move on chessboard
				// So me play the first candidate move
				MoveAdvanceByCandidateMove(0, true);
			}

			return 1;
		}

		/// <summary>
		/// Move over DGT board from black player
		/// </summary>
		/// <param name="data">Form = [Pieces][from][to] e.g. PE2E4; Promotion = PE7XD8XD</param>
		public int BlackMoveInput(string data)
		{
			if (this._bSurpressDgtMoveEvent == false)
			{
				// data must be at least 6 characters long: piece, from square, index 3, to square.
				// A shorter string makes Substring throw.
				Pieces udtMovePiece = this.GetChessPiece(data.Substring(0, 1).ToLower(), false);

				// The promotion piece is reset on every move so that an earlier promotion is not
				// carried over to a normal move.
				this._DgtPromotionPiece = Pieces.Empty;
				// A black pawn moving from rank 2 to rank 1 is a promotion. The character at index
				// 3 names the piece it becomes. An unknown letter leaves the promotion piece
				// Empty.
				if (udtMovePiece == Pieces.BlackPawn && data.Substring(2, 1) == "2" && data.Substring(5, 1) == "1")
				{
					this._DgtPromotionPiece = this.GetChessPiece(data.Substring(3, 1), false);
				}

				// An unrecognised piece letter gives Empty, and the move is then ignored.
				if (udtMovePiece != Pieces.Empty)
			{
				this._objChessboard.ChessBoardGui.Validation.Move(udtMovePiece, data.Substring(1, 2), data.Substring(4, 2));
			}
			}

			return 1;
		}

		/// <summary>
		/// New query
		/// </summary>
		/// <param name="data">New_Game, White_Win, Black_Win or Draw_Game</param>
		public int NewResult(string data)
		{
			return 1;
		}

		/// <summary>
		/// RESET all DGTLIB variables EXEPT STATUS and STATUSREPLY, create new link to port.
		/// Only for configuration WTM
		/// </summary>
		/// <param name="data">Empty</param>
		public int StopSetupWTM(string data)
		{
			return 1;
		}

		/// <summary>
		/// The clock for black player runs
		/// </summary>
		/// <param name="data">Empty</param>
		public int BlackMoveNow(string data)
		{
			if (this._boCandidateMove.Length > 0 && this._bSurpressDgtMoveEvent == false)
			{
				// This is for forcing the DGT board
				// Why? The DGT board do not accept the move
				// until me make a move on chessboard
				// So me play the first candidate move
				MoveAdvanceByCandidateMove(0, true);
			}

			return 1;
		}

		/// <summary>
		/// RESET all DGTLIB variables EXEPT STATUS and STATUSREPLY, create new link to port.
		/// Only for configuration BTM
		/// </summary>
		/// <param name="data">Empty</param>
		public int StopSetupBTM(string data)
		{
			return 1;
		}

		/// <summary>
		/// New Game
		/// </summary>
		/// <param name="data">Empty</param>
		public int NewGame(string data)
		{
			// A new-game event from the board is ignored while this program writes a position to
			// it.
			if (this._bSurpressDgtMoveEvent == false)
			{
				this.NewGame();
			}

			return 1;
		}
		
		/// <summary>
		/// Move over DGT board from white player
		/// </summary>
		/// <param name="data">Form = [Pieces][from][to] e.g. PE2E4; Promotion = PE7XD8XD</param>
		public int WhiteMoveInput(string data)
		{
			if (this._bSurpressDgtMoveEvent == false)
			{
				Pieces udtMovePiece = this.GetChessPiece(data.Substring(0, 1).ToLower(), true);

				this._DgtPromotionPiece = Pieces.Empty;
				// A white pawn moving from rank 7 to rank 8 is a promotion. The character at index
				// 3 names the piece it becomes.
				if (udtMovePiece == Pieces.WhitePawn && data.Substring(2, 1) == "7" && data.Substring(5, 1) == "8")
				{
					this._DgtPromotionPiece = this.GetChessPiece(data.Substring(3, 1), true);
				}

				if (udtMovePiece != Pieces.Empty)
				{
					this._objChessboard.ChessBoardGui.Validation.Move(udtMovePiece, data.Substring(1, 2), data.Substring(4, 2));
				}
			}

			return 1;
		}

		/// <summary>
		/// Event for SETUPBRD, A new chess setup modus for determining the chess board status without moves
		/// </summary>
		/// <param name="data">String in FEN format</param>
		public int NewStatus(string data)
		{
			return 1;
		}

		public int Scan(string data)
		{
			return 1;
		}

		/// <summary>
		/// Enables the DGT support if DgtSupport is set in the ini file
		/// </summary>
		public void DgtEletronicBoardEnable()
		{
			// A board object is created when the setting is on and no board is attached.
			if (this._boIni.DgtSupport == true && this._coDgtElectronicBoard == null)
			{
				// Add the DGT board event handling
				try
				{
					this._coDgtElectronicBoard = new DgtElectronicBoard();
					this._coDgtElectronicBoard.AddEvents(this);
				}
				catch (System.Exception)
				{
					// No board installed -> disable the support
					this.mnDgtSupport.Checked = false;

					this._boIni.DgtSupport = false;
					this._bomIniManager.SaveIni(this._boIni);

					// Inform the user
					MessageBox.Show(this.GetLocalization("Message.NoDgtBoardExist"), this.GetLocalization("Message.NoDgtBoardExistTitel"));
				}
			}
		}

		/// <summary>
		/// Disable the DGT support if DGT support was installed
		/// </summary>
		public void DgtEletronicBoardDisable()
		{
			if (this._coDgtElectronicBoard != null)
			{
				// Remove the DGT board event handling; DgtEletronicBoardEnable attaches a new board
				this._coDgtElectronicBoard.RemoveEvents(this);
				this._coDgtElectronicBoard = null;
			}
		}

		/// <summary>
		/// The board reports whether it could be started; a failure is shown to the user.
		/// </summary>
		public void DgtEngineStartInfo(object sender, DgtStartInfoArgs eventArgs)
		{
			if (!eventArgs.Success)
			{
				MessageBox.Show(eventArgs.ErrorMessage, this.GetLocalization("Message.NoDgtBoardExistTitel"));
			}
		}

		public void DgtEngineEndInfo(object sender, DgtEndInfoArgs eventArgs)
		{
		}

		public void DgtEngineDgtDebug(object sender, string DgtDebug)
		{
			System.Diagnostics.Debug.WriteLine(DgtDebug);
		}

		public void DgtEngineError(object sender, DgtErrorArgs eventArgs)
		{
			MessageBox.Show(String.Join(Environment.NewLine, eventArgs.ErrorMessages), this.GetLocalization("Message.NoDgtBoardExistTitel"));
		}

		public void DgtEngineSignalError(object sender, string ErrorMessage)
		{
			MessageBox.Show(ErrorMessage, this.GetLocalization("Message.NoDgtBoardExistTitel"));
		}
		
		#endregion

		/// <summary>
		/// Sets the position on the dgt electronic board
		/// </summary>
		/// <param name="positionFen"></param>
		private void SetDgtPosition(string positionFen)
		{
			if (this._boIni.DgtSupport == true && this._coDgtElectronicBoard != null)
			{
				// Suppress the dgt board event handling
				this._bSurpressDgtMoveEvent = true;

				// Write the new position to the board
				this._coDgtElectronicBoard.WritePosition(positionFen);

				// Enable the dgt board event handling
				this._bSurpressDgtMoveEvent = false;
			}
		}

		private Pieces GetChessPiece(string piece, bool white)
		{
			// The letter is lower-cased so that "P" and "p" give the same piece. The colour comes
			// from the caller, not from the case of the letter.
			piece = piece.ToLower();

			switch (piece)
			{
				case "p":
					return (white == true) ? Pieces.WhitePawn : Pieces.BlackPawn;
				case "n":
					return (white == true) ? Pieces.WhiteKnight : Pieces.BlackKnight;
				case "r":
					return (white == true) ? Pieces.WhiteRook : Pieces.BlackRook;
				case "b":
					return (white == true) ? Pieces.WhiteBishop : Pieces.BlackBishop;
				case "q":
					return (white == true) ? Pieces.WhiteQueen : Pieces.BlackQueen;
				case "k":
					return (white == true) ? Pieces.WhiteKing : Pieces.BlackKing;
			}

			// Any other letter gives Empty. The callers treat Empty as a move that is not played.
			return Pieces.Empty;
		}
	}
}
