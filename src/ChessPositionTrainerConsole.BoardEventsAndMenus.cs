/*
 * Menu commands, list actions and chess-board callbacks for the trainer's main window, all working
 * against the repertoire selected by _nActiveRepertoireIndex. That index picks matching entries
 * from _arrbomPositionManager, _arrbomCandidateMoveManager and _arrboSubRepertoire, which are cast
 * on every use. Most navigation handlers follow the same sequence: ask a PositionManager for a
 * target, call SavePositionInfo only once a target exists, then call NewGame with the target's FEN
 * and side to move and refresh with UpdateChessboardUI. Each kind of navigation keeps its own Guid
 * cursor field, so stepping forward and back works independently per category. Modal helper
 * windows are wrapped in Enabled false/true so the main form takes no input while they run.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.IO;
using System.Xml.Serialization;
using Cafechess.General.Chess;
using Cafechess.Engines;
using Cafechess.Parsers;
using Cafechess.Validation;

using TD.SandDock;
using GlacialComponents.Controls;

using ChessPositionTrainer.Utilities;
using ChessPositionTrainer.components;
using ChessPositionTrainer.Forms;
using Cafechess.Control.Chessboard;
using DgtElectronicBoardCpt;



namespace ChessPositionTrainer
{
	/// <summary>
	/// This is the main form.
	/// </summary>
	public partial class ChessPositionTrainerConsole : System.Windows.Forms.Form, IValidationEvents, IChessEngineEvents, IDgtEvents
	{
        /// <summary>
        /// Removes the candidate move at the given index of _boCandidateMove from the active
        /// repertoire through a DBactionWindow running enmDBaction.DeleteMoves, then rebuilds the
        /// candidate list and the board. The index is assumed to match the row index in
        /// lvCandidateMoves, as the caller in menuMainMoveDelete_Activate passes the selected row
        /// index.
        /// </summary>
        private void DeleteCandidateMove(int nSelectedCandidateMove)
        {
            // DBactionWindow.Init takes an array of moves, so the single selected move is wrapped
            // in a one-element array.
            CandidateMove[] boDeleteCandidateMoves = new CandidateMove[1];
            boDeleteCandidateMoves[0] = _boCandidateMove[nSelectedCandidateMove];

            // Short-circuit: if no candidate moves are stored for the position this move leads to,
            // the move is deleted without a prompt. The confirmation box appears only when the
            // move has follow-up moves.
            if (((CandidateMoveManager)this._arrbomCandidateMoveManager[_nActiveRepertoireIndex]).GetCandidateMoves(boDeleteCandidateMoves[0].AfterMoveFENnotation) == null ||
                MessageBox.Show(GetLocalization("Message.DeleteMoveConfirmation"), GetLocalization("Message.DeleteMoveConfirmationTitel"), MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                // The form stays disabled until the modal delete window closes, so nothing can
                // change the repertoire while the delete runs.
                this.Enabled = false;

                DBactionWindow objFrmDBActionWindow = new DBactionWindow();

                objFrmDBActionWindow.Init("Delete positions and moves",
                                          enmDBaction.DeleteMoves,
                                          (PositionManager)this._arrbomPositionManager[_nActiveRepertoireIndex],
                                          null,
                                          (CandidateMoveManager)this._arrbomCandidateMoveManager[_nActiveRepertoireIndex],
                                          null,
                                          boDeleteCandidateMoves,
                                          this._boIni);

                objFrmDBActionWindow.ShowDialog();

                // Released right after ShowDialog returns because a form shown modally is not
                // disposed when it closes.
                objFrmDBActionWindow.Dispose();
                objFrmDBActionWindow = null;

                this.Enabled = true;

                // Both views are rebuilt because the deleted move and the positions hanging off it
                // may have been visible.
                this.UpdateCandidateListView();
                this.UpdateChessboardUI();
            }
        }

        /// <summary>
        /// Swaps the selected candidate move with the one below it by rewriting both Order values
        /// and saving each move. For example, with row 1 selected, that move gets Order 3 and the
        /// move in row 2 gets Order 2, so it moves down one place.
        /// </summary>
        void MoveDown()
        {
            if (lvCandidateMoves.Items.SelectedIndicies.Count > 0)
            {
                // Does nothing on the last row, because there is no move below it to swap with.
                if (TypConvert.ConvertToInt(lvCandidateMoves.Items.SelectedIndicies[0]) + 1 < lvCandidateMoves.Items.Count)
                {
                    int nIndex = TypConvert.ConvertToInt(lvCandidateMoves.Items.SelectedIndicies[0]);

                    // The two Order values come from the row indexes (nIndex + 2 and nIndex + 1)
                    // rather than from the moves' stored Order, so the stored order becomes
                    // consecutive around the swapped pair.
                    _boCandidateMove[nIndex].Order = nIndex + 2;
                    // Records the position reached by the moved move in _strLastPosition before
                    // the list view is rebuilt below.
                    _strLastPosition               = _boCandidateMove[nIndex].AfterMoveFENnotation;

                    ((CandidateMoveManager)this._arrbomCandidateMoveManager[_nActiveRepertoireIndex]).SaveCandidateMove(_boCandidateMove[nIndex], true);

                    _boCandidateMove[nIndex + 1].Order = nIndex + 1;

                    ((CandidateMoveManager)this._arrbomCandidateMoveManager[_nActiveRepertoireIndex]).SaveCandidateMove(_boCandidateMove[nIndex + 1], true);

                    this.UpdateCandidateListView();
                }
            }
        }
        /// <summary>
        /// Mirror of MoveDown: swaps the selected candidate move with the one above it. For
        /// example, with row 2 selected, that move gets Order 2 and the move in row 1 gets Order 3.
        /// </summary>
        void MoveUp()
        {
            if (lvCandidateMoves.Items.SelectedIndicies.Count > 0)
            {
                // Row 0 is skipped because there is no move above it.
                if (TypConvert.ConvertToInt(lvCandidateMoves.Items.SelectedIndicies[0]) > 0)
                {
                    int nIndex = TypConvert.ConvertToInt(lvCandidateMoves.Items.SelectedIndicies[0]);

                    _boCandidateMove[nIndex].Order = nIndex;
                    _strLastPosition               = _boCandidateMove[nIndex].AfterMoveFENnotation;

                    ((CandidateMoveManager)this._arrbomCandidateMoveManager[_nActiveRepertoireIndex]).SaveCandidateMove(_boCandidateMove[nIndex], true);

                    _boCandidateMove[nIndex - 1].Order = nIndex + 1;

                    ((CandidateMoveManager)this._arrbomCandidateMoveManager[_nActiveRepertoireIndex]).SaveCandidateMove(_boCandidateMove[nIndex - 1], true);

                    this.UpdateCandidateListView();
                }
            }
        }

        /// <summary>
        /// Callbacks required by the validation events interface; this form takes no action when a
        /// check, mate or stalemate is reported.
        /// </summary>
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

        /// <summary>
        /// Board update notification from the chess library; no work is done here.
        /// </summary>
        public void updateBoard(Cafechess.General.Chess.Operation op, string FromSquare, string ToSquare, Cafechess.General.Chess.Pieces aPiece)
        {
            
        }

        /// <summary>
        /// Fills in the promotion piece whenever a pawn reaches the last rank. color true means
        /// White. When _IgnorePromotion is set, piece is left exactly as the caller passed it.
        /// </summary>
        public void Promotion(bool color, string square, ref Cafechess.General.Chess.Pieces piece)
        {
            if (!_IgnorePromotion)
            {
                // With DGT support enabled and a piece already recorded from the electronic board,
                // that piece is used and no dialog is shown.
                if (_boIni.DgtSupport && _coDgtElectronicBoard != null && _DgtPromotionPiece != Cafechess.General.Chess.Pieces.NONE)
                {
                    _bSurpressDgtMoveEvent = true;

                    piece = _DgtPromotionPiece;

                    _bSurpressDgtMoveEvent = false;
                    // The recorded DGT piece is cleared after use, so it applies to one promotion
                    // only and the next one falls back to the dialog unless a new piece is
                    // recorded.
                    _DgtPromotionPiece     = Cafechess.General.Chess.Pieces.NONE;
                }
                else
                {
                    // Without a DGT piece, the user picks the piece in a PawnPromotion dialog
                    // shown with the configured popup background colour.
                    PawnPromotion objPawnPromotion = new PawnPromotion();

                    objPawnPromotion.Init(_boIni.PopupWindowsBackgroundColor);

                    this.Enabled = false;

                    objPawnPromotion.ShowDialog();

                    // Maps the dialog's colour-neutral enmPiece to the coloured library piece,
                    // e.g. Knight with color false gives BN. Any other dialog result matches no
                    // case and leaves piece unchanged.
                    switch (objPawnPromotion.Piece)
                    {
                        case enmPiece.Knight: piece = (color ? Cafechess.General.Chess.Pieces.WN : Cafechess.General.Chess.Pieces.BN); break;
                        case enmPiece.Bishop: piece = (color ? Cafechess.General.Chess.Pieces.WB : Cafechess.General.Chess.Pieces.BB); break;
                        case enmPiece.Rook:   piece = (color ? Cafechess.General.Chess.Pieces.WR : Cafechess.General.Chess.Pieces.BR); break;
                        case enmPiece.Queen:  piece = (color ? Cafechess.General.Chess.Pieces.WQ : Cafechess.General.Chess.Pieces.BQ); break;
                    }

                    this.Enabled = true;
                }
            }
        }


        /// <summary>
        /// Move-completed callback; no work is done here.
        /// </summary>
        public void finishedMove()
        {
            
        }
	               

		/// <summary>
		/// Repertoire menu handlers only forward to the matching form methods.
		/// </summary>
		private void menuMainRepertoireNew_Activate(object sender, System.EventArgs e)
		{
			this.NewRepertoire();
		}

		private void menuMainRepertoireLoad_Activate(object sender, System.EventArgs e)
		{
			this.OpenFileDialogForOpeningRepertoire();
		}

		private void menuMainRepertoireClose_Activate(object sender, System.EventArgs e)
		{
            this.CloseRepertoire();
		}

		/// <summary>
		/// The repertoire is closed before the window, so closing the repertoire finishes before
		/// the form goes away.
		/// </summary>
		private void menuMainRepertoireExit_Activate(object sender, System.EventArgs e)
		{
            this.CloseRepertoire();
			this.CloseWindow();
		}

		/// <summary>
		/// The current sub-repertoire is saved before another one is added, so pending edits are
		/// not lost when the active sub-repertoire changes.
		/// </summary>
		private void menuMainSubRepertoireAddNewRepertoire_Activate(object sender, System.EventArgs e)
		{
            this.SaveSubRepertoire();
			this.AddNewSubRepertoire();
		}

		private void menuMainSubRepertoireAddExisting_Activate(object sender, System.EventArgs e)
		{
            this.SaveSubRepertoire();
			this.AddExistingSubRepertoire();
		}

		/// <summary>
		/// Saves, then puts the board back on the standard start position with White to move.
		/// </summary>
		private void menuMainSubRepertoireRestart_Activate(object sender, System.EventArgs e)
		{
            this.SaveSubRepertoire();
			
			this.NewGame(Consts.FEN_START_POSITION, enmColor.White);

			this.UpdateChessboardUI();
		}

		private void menuMainSubRepertoireInfo_Activate(object sender, System.EventArgs e)
		{
			this.SubRepertoireInfo();
		}

		/// <summary>
		/// Recomputes the repertoire training score and reloads the position list without changing
		/// the board.
		/// </summary>
		private void menuMainSubRepertoireRefresh_Activate(object sender, System.EventArgs e)
		{
            this.UpdateRepertoireTrainingScore();
            this.UpdatePositionList();
		}

		private void menuMainSubRepertoireSave_Activate(object sender, System.EventArgs e)
		{
			this.SavePositionInfo();
		}

	    /// <summary>
	    /// Closes the active document tab only when at least one document is open.
	    /// </summary>
	    private void menuMainSubRepertoireClose_Activate(object sender, System.EventArgs e)
		{
            if (docMain.Documents.Length > 0)
	        {
                docMain.ActiveDocument.Close();
	        }
		}

		private void menuMainSubRepertoireRemove_Activate(object sender, System.EventArgs e)
		{
            // Saved first, so the last position and move list that go with it are the current ones.
            this.SaveSubRepertoire();
            this.RemoveSubRepertoire();
		}
        
        /// <summary>
        /// The confirmation text is a format string filled with the active sub-repertoire's Name.
        /// </summary>
        private void menuMainSubRepertoireDelete_Activate(object sender, System.EventArgs e)
        {
            if (MessageBox.Show(string.Format(this.GetLocalization("Message.DeleteSubRepertoireConfirmation"), ((Repertoire)this._arrboSubRepertoire[_nActiveRepertoireIndex]).Name), 
                                this.GetLocalization("Message.DeleteSubRepertoireConfirmationTitel"), MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                this.DeleteSubRepertoire();
            }
        }
        
        private void menuMainSubRepertoireImportIntoCurrent_Activate(object sender, System.EventArgs e)
        {
            ImportPGN();
        }

        /// <summary>
        /// AddNewSubRepertoire returns an empty string when no sub-repertoire was created, and in
        /// that case no import is started.
        /// </summary>
        private void menuMainSubRepertoireImportIntoNew_Activate(object sender, System.EventArgs e)
        {
            string strNewRepertoireFilename = this.AddNewSubRepertoire();

            if (strNewRepertoireFilename != string.Empty)
            {
                ImportPGN();
            }
        }

        /// <summary>
        /// Imports games from a file into the active sub-repertoire. The steps are: import options
        /// dialog, file dialog, then a modal ImportGames window fed with the active position and
        /// candidate-move managers and the settings. Afterwards the position list is reloaded and
        /// the board is reset to the start position. Nothing happens when no repertoire is active,
        /// when the options dialog is aborted, or when the file dialog is cancelled.
        /// </summary>
        private void ImportPGN()
        {
            try
            {
                if (_nActiveRepertoireIndex >= 0)
                {
                    // ShowImportOptions returns false when the user aborts, so no file is asked
                    // for.
                    if (ShowImportOptions())
                    {
                        ImportGames objFrmImportGames;
                        string strFilename = string.Empty;

                        openFileDialog1.Filter           = this.GetLocalization("Filter.ImportFile");
                        openFileDialog1.FileName         = string.Empty;
                        openFileDialog1.CheckFileExists  = true;
                        openFileDialog1.CheckPathExists  = true;

                        // The file dialog opens in the last folder used for games, when one is
                        // stored.
                        if (this._boIni.GameFolder != string.Empty)
                        {
                            openFileDialog1.InitialDirectory = this._boIni.GameFolder;
                        }

                        if (openFileDialog1.ShowDialog() == DialogResult.OK)
                        {
                            FileInfo boFileInfo = new FileInfo(openFileDialog1.FileName);
                            // The chosen file's folder is stored in the settings object so the
                            // next import starts there.
                            this._boIni.GameFolder           = boFileInfo.Directory.FullName;
                            strFilename                      = openFileDialog1.FileName;

                            // The main form is disabled while the modal import window works on the
                            // repertoire's managers.
                            this.Enabled = false;

                            objFrmImportGames                = new ImportGames();
                            objFrmImportGames.Init((PositionManager)this._arrbomPositionManager[_nActiveRepertoireIndex],
                                                   (CandidateMoveManager)this._arrbomCandidateMoveManager[_nActiveRepertoireIndex],
                                                   strFilename,
                                                   _boIni);
                            objFrmImportGames.ShowDialog();

                            objFrmImportGames.Dispose();
                            this.Enabled = true;

                            // The board is reset after the refresh because the import may have
                            // changed the positions and moves stored for the current position.
                            UpdatePositionList();

                            this.NewGame(Consts.FEN_START_POSITION, enmColor.White);
                        }
                    }
                }
                
            }
            catch (Exception exc)
            {
                // Any exception re-enables the form so it does not stay locked, then shows the
                // message text.
                this.Enabled = true;
                MessageBox.Show("Error occured: " + exc.Message);
            }
        }

        /// <summary>
        /// The four leaf-node commands map onto GetPositionLeafNode: the first flag limits the
        /// search to positions without an evaluation, the second picks next (true) or last (false).
        /// </summary>
        private void menuMainPositionLastLeafNode_Activate(object sender, System.EventArgs e)
        {
            GetPositionLeafNode(false, false);
        }

        private void menuMainPositionNextLeafNode_Activate(object sender, System.EventArgs e)
        {
            GetPositionLeafNode(false, true);
        }

        private void menuMainPositionLastLeafNodeWOeval_Activate(object sender, System.EventArgs e)
        {
            GetPositionLeafNode(true, false);
        }

        private void menuMainPositionNextLeafNodeWOeval_Activate(object sender, System.EventArgs e)
        {
            GetPositionLeafNode(true, true);
        }

        /// <summary>
        /// Jumps to a leaf position, meaning a stored position with no candidate moves. The search
        /// walks the position array from its end toward its start. The cursor
        /// (_gidLastPositionLeafNodeWOeval or _gidLastPositionLeafNode, depending on the mode)
        /// marks the leaf shown last time. Example with leaves at indexes 9, 6 and 3 and the cursor
        /// on 6: next gives 3, last gives 9. With no cursor set, both directions give index 9. When
        /// nothing qualifies, or the cursor's leaf is never reached, a no-more-positions message is
        /// shown.
        /// </summary>
        private void GetPositionLeafNode(bool bWithoutEvaluation, bool bNextPosition)
        {
            Position[]         boPositions = ((PositionManager)this._arrbomPositionManager[_nActiveRepertoireIndex]).GetPositions();
            Position           boPosition  = null;
            Position           boPositionPrevious  = null;
            bool               bFound      = false;
            bool               bIdMatch    = false;
            CandidateMoveManager boObj;


            if (boPositions != null)
            {
                // Saves the current position's info before the board may be replaced, but only
                // when there is a position list to search.
                this.SavePositionInfo();

                // The loop counts down, so next means a lower array index and last means a higher
                // one. It stops as soon as a result is set.
                for (int i = boPositions.Length - 1; i >= 0 && !bFound; i--)
                {
                    boObj = (CandidateMoveManager)this._arrbomCandidateMoveManager[_nActiveRepertoireIndex];

                    // A position counts as a leaf only when no candidate move is stored for its
                    // FEN.
                    if (!boObj.ExistsCandidateMove(boPositions[i].FENnotation))
                    {
                        // In without-evaluation mode, leaves with a non-empty PositionEvaluation
                        // fall through both branches and are skipped entirely.
                        if (bWithoutEvaluation && boPositions[i].PositionEvaluation == string.Empty)
                        {
                            #region // no evaluation at all

                            // First use of this mode: the leaf with the highest index is taken and
                            // becomes the cursor.
                            if (_gidLastPositionLeafNodeWOeval == Guid.Empty)
                            {
                                _gidLastPositionLeafNodeWOeval = boPositions[i].GUID;
                                boPosition = boPositions[i];
                                bFound     = true;
                            }
                            else
                            {
                                if (boPositions[i].GUID != _gidLastPositionLeafNodeWOeval)
	                            {
                                    // Remembers the most recently passed leaf, which sits one step
                                    // above the cursor when the cursor is reached.
                                    boPositionPrevious = boPositions[i];

                                    // A leaf passed after the cursor was matched is the next one
                                    // toward index 0, and it becomes the new cursor.
                                    if (bNextPosition && bIdMatch)
                                    {
                                        _gidLastPositionLeafNodeWOeval = boPositions[i].GUID;
                                        boPosition                     = boPositions[i];
                                        bFound                         = true;
                                    }
	                            }
                                else
	                            {
                                    // Cursor found. For next, the loop keeps going to the
                                    // following leaf. For last, the result is decided right here.
                                    bIdMatch = true;

                                    if (!bNextPosition)
                                    {
                                        // Last picks the leaf passed just before the cursor. If
                                        // the cursor is the highest-index leaf, it shows the
                                        // cursor's own position again and leaves the cursor
                                        // unchanged.
                                        if (boPositionPrevious != null)
                                        {
                                            _gidLastPositionLeafNodeWOeval = boPositionPrevious.GUID;
                                            boPosition                     = boPositionPrevious;
                                            bFound                         = true;
                                        }
                                        else
                                        {
                                            boPosition = boPositions[i];
                                            bFound     = true;
                                        }
                                    }
	                            }
                            }

                            #endregion
                        }
                        else if (!bWithoutEvaluation)
                        {
                            #region // regardless of whether evaluation exists or not

                            // Same cursor logic as the block above, applied to every leaf whether
                            // or not it has an evaluation, using _gidLastPositionLeafNode as the
                            // cursor.
                            if (_gidLastPositionLeafNode == Guid.Empty)
                            {
                                _gidLastPositionLeafNode = boPositions[i].GUID;
                                boPosition = boPositions[i];
                                bFound     = true;
                            }
                            else
                            {
                                if (boPositions[i].GUID != _gidLastPositionLeafNode)
	                            {
                                    boPositionPrevious = boPositions[i];

                                    if (bNextPosition && bIdMatch)
                                    {
                                        _gidLastPositionLeafNode = boPositions[i].GUID;
                                        boPosition               = boPositions[i];
                                        bFound                   = true;
                                    }
	                            }
                                else
	                            {
                                    bIdMatch = true;

                                    if (!bNextPosition)
                                    {
                                        if (boPositionPrevious != null)
                                        {
                                            _gidLastPositionLeafNode = boPositionPrevious.GUID;
                                            boPosition               = boPositionPrevious;
                                            bFound                   = true;
                                        }
                                        else
                                        {
                                            boPosition = boPositions[i];
                                            bFound     = true;
                                        }
                                    }
	                            }
                            }

                            #endregion
                        }
                    }
                }

                // Null here means no leaf matched the rules above, e.g. next was asked from the
                // lowest-index leaf.
                if (boPosition == null)
                {
                    MessageBox.Show(GetLocalization("Message.NoMorePositionsExist"), GetLocalization("Message.NoMorePositionsExistTitel"), MessageBoxButtons.OK);
                }
                else
                {
                    NewGame(boPosition.FENnotation, boPosition.ColorToMove);
                    UpdateChessboardUI();
                }
            }
            else
            {
                MessageBox.Show(GetLocalization("Message.NoMorePositionsExist"), GetLocalization("Message.NoMorePositionsExistTitel"), MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Steps back to the previous position that has a name, relative to
        /// _gidLastPositionWithName. The manager returns Guid.Empty when there is none, and then
        /// the board and cursor stay as they are.
        /// </summary>
        private void menuMainPositionPreviousWithName_Activate(object sender, System.EventArgs e)
        {
            System.Guid gidResult = ((PositionManager)this._arrbomPositionManager[_nActiveRepertoireIndex]).GetPreviousPositionWithNameGUID(this._gidLastPositionWithName);
            Position    boPosition;

            if (gidResult != System.Guid.Empty)
            {
                // The current position is saved only once a target is known, so a failed step does
                // not trigger a save.
                this.SavePositionInfo();

                _gidLastPositionWithName = gidResult;
                // The target is loaded by GUID so that NewGame gets its stored FEN and side to
                // move.
                boPosition               = ((PositionManager)this._arrbomPositionManager[_nActiveRepertoireIndex]).GetPosition(_gidLastPositionWithName);

                NewGame(boPosition.FENnotation, boPosition.ColorToMove);
                UpdateChessboardUI();
            }
            else
            {
                MessageBox.Show(GetLocalization("Message.NoMorePositionsExist"), GetLocalization("Message.NoMorePositionsExistTitel"), MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Forward counterpart of menuMainPositionPreviousWithName_Activate, sharing the same
        /// _gidLastPositionWithName cursor.
        /// </summary>
        private void menuMainPositionNextWithName_Activate(object sender, System.EventArgs e)
        {
            System.Guid gidResult = ((PositionManager)this._arrbomPositionManager[_nActiveRepertoireIndex]).GetNextPositionWithNameGUID(this._gidLastPositionWithName);
            Position    boPosition;

            if (gidResult != System.Guid.Empty)
            {
                this.SavePositionInfo();

                _gidLastPositionWithName = gidResult;
                boPosition               = ((PositionManager)this._arrbomPositionManager[_nActiveRepertoireIndex]).GetPosition(_gidLastPositionWithName);

                NewGame(boPosition.FENnotation, boPosition.ColorToMove);
                UpdateChessboardUI();
            }
            else
            {
                MessageBox.Show(GetLocalization("Message.NoMorePositionsExist"), GetLocalization("Message.NoMorePositionsExistTitel"), MessageBoxButtons.OK);
            }
        }

        private void menuMainPositionLastBranch_Activate(object sender, System.EventArgs e)
        {
            this.GoToPreviousBranch();
        }

        private void menuMainPositionNextBranch_Activate(object sender, System.EventArgs e)
        {
            this.GoToNextBranch();
        }

        /// <summary>
        /// Steps back to a position flagged as input not complete. The manager gets the flag, the
        /// category's cursor _gidLastPositionToDo and the board's current FEN, and returns
        /// Guid.Empty when nothing qualifies.
        /// </summary>
        private void menuMainPositionPreviousToDo_Activate(object sender, System.EventArgs e)
        {
            System.Guid gidResult = ((PositionManager)this._arrbomPositionManager[_nActiveRepertoireIndex]).GetPreviousPositionGUID(enmPositionToDo.InputNotCompleteYet, 
                                                                                                                     this._gidLastPositionToDo, 
                                                                                                                     this._objChessboard.ChessBoardGui.FenNotation);
            Position    boPosition;

            if (gidResult != System.Guid.Empty)
            {
                this.SavePositionInfo();

                _gidLastPositionToDo = gidResult;
                boPosition           = ((PositionManager)this._arrbomPositionManager[_nActiveRepertoireIndex]).GetPosition(_gidLastPositionToDo);

                NewGame(boPosition.FENnotation, boPosition.ColorToMove);
                UpdateChessboardUI();
            }
            else
            {
                MessageBox.Show(GetLocalization("Message.NoMorePositionsExist"), GetLocalization("Message.NoMorePositionsExistTitel"), MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Forward counterpart of the previous-to-do handler, sharing the _gidLastPositionToDo
        /// cursor.
        /// </summary>
        private void menuMainPositionNextToDo_Activate(object sender, System.EventArgs e)
        {
            System.Guid gidResult = ((PositionManager)this._arrbomPositionManager[_nActiveRepertoireIndex]).GetNextPositionGUID(enmPositionToDo.InputNotCompleteYet, 
                                                                                                                 this._gidLastPositionToDo, 
                                                                                                                 this._objChessboard.ChessBoardGui.FenNotation);
            Position    boPosition;

            if (gidResult != System.Guid.Empty)
            {
                this.SavePositionInfo();

                _gidLastPositionToDo = gidResult;
                boPosition           = ((PositionManager)this._arrbomPositionManager[_nActiveRepertoireIndex]).GetPosition(_gidLastPositionToDo);

                NewGame(boPosition.FENnotation, boPosition.ColorToMove);
                UpdateChessboardUI();
            }
            else
            {
                MessageBox.Show(GetLocalization("Message.NoMorePositionsExist"), GetLocalization("Message.NoMorePositionsExistTitel"), MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Same pattern as the to-do navigation, for positions flagged as critical lines, using its
        /// own cursor _gidLastPositionCritical.
        /// </summary>
        private void menuMainPositionPreviousCritical_Activate(object sender, System.EventArgs e)
        {
            System.Guid gidResult = ((PositionManager)this._arrbomPositionManager[_nActiveRepertoireIndex]).GetPreviousPositionGUID(enmPositionToDo.CriticalLine, 
                                                                                                                     this._gidLastPositionCritical, 
                                                                                                                     this._objChessboard.ChessBoardGui.FenNotation);
            Position    boPosition;

            if (gidResult != System.Guid.Empty)
            {
                this.SavePositionInfo();

                _gidLastPositionCritical = gidResult;
                boPosition               = ((PositionManager)this._arrbomPositionManager[_nActiveRepertoireIndex]).GetPosition(_gidLastPositionCritical);

                NewGame(boPosition.FENnotation, boPosition.ColorToMove);
                UpdateChessboardUI();
            }
            else
            {
                MessageBox.Show(GetLocalization("Message.NoMorePositionsExist"), GetLocalization("Message.NoMorePositionsExistTitel"), MessageBoxButtons.OK);
            }
        }

        private void menuMainPositionNextCritical_Activate(object sender, System.EventArgs e)
        {
            System.Guid gidResult = ((PositionManager)this._arrbomPositionManager[_nActiveRepertoireIndex]).GetNextPositionGUID(enmPositionToDo.CriticalLine, 
                                                                                                              this._gidLastPositionCritical, 
                                                                                                              this._objChessboard.ChessBoardGui.FenNotation);
            Position    boPosition;

            if (gidResult != System.Guid.Empty)
            {
                this.SavePositionInfo();

                _gidLastPositionCritical = gidResult;
                boPosition               = ((PositionManager)this._arrbomPositionManager[_nActiveRepertoireIndex]).GetPosition(_gidLastPositionCritical);

                NewGame(boPosition.FENnotation, boPosition.ColorToMove);
                UpdateChessboardUI();
            }
            else
            {
                MessageBox.Show(GetLocalization("Message.NoMorePositionsExist"), GetLocalization("Message.NoMorePositionsExistTitel"), MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Same pattern for positions flagged as needing further investigation, with its own cursor
        /// _gidLastPositionUnclear.
        /// </summary>
        private void menuMainPositionPreviousUnclear_Activate(object sender, System.EventArgs e)
        {
            System.Guid gidResult = ((PositionManager)this._arrbomPositionManager[_nActiveRepertoireIndex]).GetPreviousPositionGUID(enmPositionToDo.FurtherInvestigationsNecessary, 
                                                                                                                     this._gidLastPositionUnclear, 
                                                                                                                     this._objChessboard.ChessBoardGui.FenNotation);
            Position    boPosition;

            if (gidResult != System.Guid.Empty)
            {
                this.SavePositionInfo();

                _gidLastPositionUnclear = gidResult;
                boPosition              = ((PositionManager)this._arrbomPositionManager[_nActiveRepertoireIndex]).GetPosition(_gidLastPositionUnclear);

                NewGame(boPosition.FENnotation, boPosition.ColorToMove);
                UpdateChessboardUI();
            }
            else
            {
                MessageBox.Show(GetLocalization("Message.NoMorePositionsExist"), GetLocalization("Message.NoMorePositionsExistTitel"), MessageBoxButtons.OK);
            }
        }

        private void menuMainPositionNextUnclear_Activate(object sender, System.EventArgs e)
        {
            System.Guid gidResult = ((PositionManager)this._arrbomPositionManager[_nActiveRepertoireIndex]).GetNextPositionGUID(enmPositionToDo.FurtherInvestigationsNecessary, 
                                                                                                             this._gidLastPositionUnclear, 
                                                                                                             this._objChessboard.ChessBoardGui.FenNotation);
            Position boPosition;

            if (gidResult != System.Guid.Empty)
            {
                this.SavePositionInfo();

                _gidLastPositionUnclear = gidResult;
                boPosition              = ((PositionManager)this._arrbomPositionManager[_nActiveRepertoireIndex]).GetPosition(_gidLastPositionUnclear);

                NewGame(boPosition.FENnotation, boPosition.ColorToMove);
                UpdateChessboardUI();
            }
            else
            {
                MessageBox.Show(GetLocalization("Message.NoMorePositionsExist"), GetLocalization("Message.NoMorePositionsExistTitel"), MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Copies the board's current FEN to the clipboard as text, and only when
        /// ArrowNavigationAllowed returns true. The second argument keeps the data on the clipboard
        /// after the application exits.
        /// </summary>
        private void menuMainPositionCopy_Activate(object sender, System.EventArgs e)
        {
            if (this.ArrowNavigationAllowed())
            {
			    Clipboard.SetDataObject(_objChessboard.ChessBoardGui.FenNotation, true); 
            }
        }

        /// <summary>
        /// Loads a position from clipboard text. A FEN already stored in the active repertoire is
        /// opened directly. Otherwise the text is checked as a FEN and, after confirmation, stored
        /// as a new position and opened.
        /// </summary>
        private void menuMainPositionPaste_Activate(object sender, System.EventArgs e)
        {
            try
            {
                if (this.ArrowNavigationAllowed())
                {
			        if(Clipboard.GetDataObject().GetDataPresent(DataFormats.Text))
			        {
                        string          strFen     = Clipboard.GetDataObject().GetData(DataFormats.Text).ToString();
                        // The lookup uses the clipboard text exactly as given, so a FEN that
                        // differs only in formatting is not matched.
                        Position        boPosition = ((PositionManager)this._arrbomPositionManager[_nActiveRepertoireIndex]).GetPosition(strFen);
                        
                        if (boPosition != null)
	                    {
                            this.SavePositionInfo();

		                    this.NewGame(boPosition.FENnotation, boPosition.ColorToMove);
                            this.UpdateChessboardUI();
	                    }
	                    else
	                    {
                            // check if fen is valid
                            StandardValidation objValidation = new StandardValidation();
                            // The parser reports to the validator and the validator reports to
                            // this form, which is why the form implements the validation events
                            // interface.
                            FenNotation        objFenNotation = new FenNotation();

                            objValidation.AddEvents(this);
                            objFenNotation.AddEvents(objValidation);

                            objValidation.FenFormat = "{0} {1} {2} {3}";

                            bool bResult = true;

                            // A parse exception marks the text as invalid instead of leaving the
                            // method.
                            try
                            {
                                objFenNotation.Parse(strFen);
                            }
                            catch
                            {
                                bResult = false;
                            }

                            if (bResult)
                            {
                                if (MessageBox.Show(GetLocalization("Message.AddingNewPositionConfirmation"), 
                                                    GetLocalization("Message.AddingNewPositionConfirmationTitel"), 
                                                    MessageBoxButtons.YesNo) == DialogResult.Yes)
                                {
                                    // The FEN is loaded into the board first so the board's
                                    // validation can report whose turn it is: true becomes White.
                                    _objChessboard.ChessBoardGui.FenNotation = strFen;
                                    _udtColorToMove = _objChessboard.ChessBoardGui.Validation.SideToMove == true ? enmColor.White : enmColor.Black;

                                    // Stores the FEN as read back from the board, labelled with
                                    // the localized name for new positions, then starts a game on
                                    // it.
                                    this.SaveNewPosition(_objChessboard.ChessBoardGui.FenNotation, GetLocalization("PositionLabelNew"));

		                            this.NewGame(strFen, _udtColorToMove);
                                    this.UpdateChessboardUI();
                                }
                            }
                            else
                            {
                                MessageBox.Show(GetLocalization("Message.NoValidNewPosition"), GetLocalization("Message.NoValidNewPositionTitel"), MessageBoxButtons.OK);
                            }
	                    }
			        }
                }
            }
            catch
            {
                // Any other failure, including clipboard access errors, is reported as an invalid
                // position.
                MessageBox.Show(GetLocalization("Message.NoValidNewPosition"), GetLocalization("Message.NoValidNewPositionTitel"), MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Only flips which side is drawn at the bottom; the position and move state are untouched.
        /// </summary>
        private void menuMainPositionSwitchSide_Activate(object sender, System.EventArgs e)
        {
            this._objChessboard.ChessBoardGui.IsFlipped = !this._objChessboard.ChessBoardGui.IsFlipped;
        }

        private void menuMainPositionDelete_Activate(object sender, System.EventArgs e)
        {
            // The start position is found by exact FEN string comparison and is never deleted.
            if (this._objChessboard.ChessBoardGui.FenNotation == Consts.FEN_START_POSITION)
            {
                MessageBox.Show(GetLocalization("Message.CantDeleteStartPosition"), GetLocalization("Message.CantDeleteStartPositionTitel"), MessageBoxButtons.OK);
                return;
            }

            if (MessageBox.Show(GetLocalization("Message.DeletePositionConfirmation"), GetLocalization("Message.DeletePositionConfirmationTitel"), MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                this.DeletePosition();
            }
        }

        /// <summary>
        /// Resets the current position's training data: score 0, last date DateTime.MinValue, and
        /// ten zero result flags.
        /// </summary>
        private void menuMainPositionResetTrainingScore_Activate(object sender, System.EventArgs e)
        {
            // Applies only when a repertoire is active and the board's FEN matches a stored
            // position. Otherwise the confirmed reset does nothing and shows no message.
            if (MessageBox.Show(GetLocalization("Message.ResetPositionTrainingScoresConfirmation"), GetLocalization("Message.ResetPositionTrainingScoresConfirmationTitel"), MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                if (_nActiveRepertoireIndex >= 0)
                {
                    Position boPosition = ((PositionManager)this._arrbomPositionManager[_nActiveRepertoireIndex]).GetPosition(this._objChessboard.ChessBoardGui.FenNotation);

                    if (boPosition != null)
                    {
                        boPosition.TrainingScore   = 0;
                        boPosition.TraingLastDate  = DateTime.MinValue;
                        boPosition.TrainingResults = "0000000000";

                        ((PositionManager)this._arrbomPositionManager[_nActiveRepertoireIndex]).SavePosition(boPosition, true);

                        this.UpdatePositionUI();
                    }
                }
            }
        }

        /// <summary>
        /// Copies the move list as numbered lines, taking the moves from columns 1 and 2 of each
        /// row. Example: a row holding e4 and e5 becomes "1. e4 e5". The number comes from the row
        /// index, not from the list text.
        /// </summary>
        private void menuMainMoveCopyToClipboard_Activate(object sender, System.EventArgs e)
        {
            string strMoveText = string.Empty;

            for (int i = 0; i < lvMoves.Items.Count; i++)
		    {
			    if (strMoveText != string.Empty)
			    {
				    strMoveText += Environment.NewLine;
			    }

			    strMoveText += TypConvert.ConvertToString(i + 1) + ". " + lvMoves.Items[i].SubItems[1].Text;

			    // Column 2 is appended only when column 1 has text; a row with an empty column 1
			    // gives just the number and period.
			    if (lvMoves.Items[i].SubItems[1].Text != string.Empty) 
			    {
				    strMoveText += " " + lvMoves.Items[i].SubItems[2].Text;
			    }
		    }
		
		    // An empty move list leaves the clipboard untouched.
		    if (strMoveText != string.Empty)
		    {
			    Clipboard.SetDataObject(strMoveText, true);
		    }
        }

        private void menuMainMoveBackward_Activate(object sender, System.EventArgs e)
        {
            this.MoveBackward(true);
        }

        private void menuMainMoveForward_Activate(object sender, System.EventArgs e)
        {
            this.MoveForward();
        }

        private void menuMainMoveUp_Activate(object sender, System.EventArgs e)
        {
            this.MoveUp();
        }

        private void menuMainMoveDown_Activate(object sender, System.EventArgs e)
        {
            this.MoveDown();
        }

        private void menuMainMoveDelete_Activate(object sender, System.EventArgs e)
        {
            if (lvCandidateMoves.Items.SelectedIndicies.Count > 0)
            {
                this.DeleteCandidateMove(TypConvert.ConvertToInt(lvCandidateMoves.Items.SelectedIndicies[0]));
            }
            else
            {
                MessageBox.Show(GetLocalization("Message.NoMoveSelected"), GetLocalization("Message.NoMoveSelectedTitel"), MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// The sub-repertoire is saved before training mode is switched.
        /// </summary>
        private void menuMainTrainingStart_Activate(object sender, System.EventArgs e)
        {
            this.SaveSubRepertoire();
            this.ToggleTrainingMode();
        }

		
		
		

		/// <summary>
		/// View menu handlers reopen the matching docked tabs.
		/// </summary>
		private void menuMainViewPositionData_Activate(object sender, System.EventArgs e)
		{
			tabPosition.Open();
		}

		private void menuMainViewPositionList_Activate(object sender, System.EventArgs e)
		{
			tabPositionList.Open();
		}

		private void menuMainViewPositionComment_Activate(object sender, System.EventArgs e)
		{
			tabPositionComment.Open();
		}

		private void menuMainViewPositionTree_Activate(object sender, System.EventArgs e)
		{
			tabPositionTree.Open();
		}

		private void menuMainViewMoveList_Activate(object sender, System.EventArgs e)
		{
			tabMoveList.Open();
		}

		private void menuMainViewCandidateMoves_Activate(object sender, System.EventArgs e)
		{
			tabCandidateMoves.Open();
		}

		private void menuMainViewRepertoireScore_Activate(object sender, System.EventArgs e)
		{
			tabRepertoireScore.Open();
		}

		private void menuMainViewTraining_Activate(object sender, System.EventArgs e)
		{
			tabTrainingResult.Open();
		}

		private void menuMainViewSubRepertoires_Activate(object sender, System.EventArgs e)
		{
			tabSubRepertoires.Open();
			// Unlike the other tabs, the sub-repertoire tab's layout system is collapsed right
			// after opening.
			tabSubRepertoires.LayoutSystem.Collapsed = true;
		}

        private void menuMainExtraOptions_Activate(object sender, System.EventArgs e)
		{
			this.ShowOptions(enmOptionTab.Interface);
		}

        /// <summary>
        /// Shows the import options dialog pre-filled from the settings. Unless it is aborted, the
        /// chosen values are copied back and saved with SaveIni. Returns true only when the import
        /// should go ahead. The background colour is passed in but not read back.
        /// </summary>
        private bool ShowImportOptions()
        {
            ImportOptions objFrmImportOptions = new ImportOptions();
               
            objFrmImportOptions.PopupWindowsBackgroundColor      = _boIni.PopupWindowsBackgroundColor;
            objFrmImportOptions.ImportNumberOfMoves              = _boIni.ImportNumberOfMoves;
            objFrmImportOptions.ImportSkipVariations             = _boIni.ImportSkipVariations;
            objFrmImportOptions.ImportUseGameResults             = _boIni.ImportUseGameResults;
            objFrmImportOptions.ImportCommentsAsMoveComments     = _boIni.ImportCommentsAsMoveComments;
            objFrmImportOptions.ImportAppendComments             = _boIni.ImportAppendComments;

            objFrmImportOptions.ShowDialog();

            // On abort the settings keep their previous values and nothing is written.
            if (!objFrmImportOptions.Abort)
            {
                _boIni.ImportNumberOfMoves          = objFrmImportOptions.ImportNumberOfMoves;
                _boIni.ImportNumberOfMoves          = objFrmImportOptions.ImportNumberOfMoves;
                _boIni.ImportSkipVariations         = objFrmImportOptions.ImportSkipVariations;
                _boIni.ImportUseGameResults         = objFrmImportOptions.ImportUseGameResults;
                _boIni.ImportCommentsAsMoveComments = objFrmImportOptions.ImportCommentsAsMoveComments;
                _boIni.ImportAppendComments         = objFrmImportOptions.ImportAppendComments;
          
                // The settings are saved here, before the import starts, so the chosen options are
                // kept even if the import is later cancelled at the file dialog.
                _bomIniManager.SaveIni(_boIni);

                return true;
            }
            else
            {
                return false;
            }
        }
	}
}
