using System;
using System.Threading;
using System.Drawing;
using System.Windows.Forms;

using TD.SandDock;
using DgtElectronicBoardCpt;

namespace ChessPositionTrainer
{
    public partial class ChessPositionTrainerConsole : System.Windows.Forms.Form, Cafechess.Validation.IValidationEvents, Cafechess.Engines.IChessEngineEvents, DgtElectronicBoardCpt.IDgtEvents
    {
        #region UI functions

        private void UpdatePositionUI()
        {
            try
            {
                // A negative index means no repertoire is active. Nothing is updated then, not
                // even _bPositionUpdate.
                if (_nActiveRepertoireIndex >= 0)
                {
                    Position boCurrentPosition = ((PositionManager)_arrbomPositionManager[_nActiveRepertoireIndex]).GetPosition(_objChessboard.ChessBoardGui.FenNotation);

                    if (boCurrentPosition != null)
                    {
                        // _udtColorToMove, kept by the move handling, wins over the stored value.
                        // A mismatch is overwritten and saved at once.
                        if (boCurrentPosition.ColorToMove != _udtColorToMove)
                        {
                            boCurrentPosition.ColorToMove = _udtColorToMove;
                            ((PositionManager)_arrbomPositionManager[_nActiveRepertoireIndex]).SavePosition(boCurrentPosition, true);
                        }

                        tabPosition.Enabled = true;
                        txtPositionCommentWindow.Text = boCurrentPosition.Comment;
                        txtPositionLabel.Text = boCurrentPosition.Lable;
                        chkTrainingPosition.Checked = boCurrentPosition.ForTraining;

                        // Combo indices: 0 default, 1 InputNotCompleteYet, 2 CriticalLine, 3
                        // FurtherInvestigationsNecessary, 4 CandidateMoveMissed, 5 New. They must
                        // match the item order of cboPositionMarking.
                        if (boCurrentPosition.ToDo == ChessPositionTrainer.Utilities.enmPositionToDo.CriticalLine)
                        {
                            cboPositionMarking.SelectedIndex = 2;
                        }
                        else if (boCurrentPosition.ToDo == ChessPositionTrainer.Utilities.enmPositionToDo.FurtherInvestigationsNecessary)
                        {
                            cboPositionMarking.SelectedIndex = 3;
                        }
                        else if (boCurrentPosition.ToDo == ChessPositionTrainer.Utilities.enmPositionToDo.InputNotCompleteYet)
                        {
                            cboPositionMarking.SelectedIndex = 1;
                        }
                        else if (boCurrentPosition.ToDo == ChessPositionTrainer.Utilities.enmPositionToDo.CandidateMoveMissed)
                        {
                            cboPositionMarking.SelectedIndex = 4;
                        }
                        else if (boCurrentPosition.ToDo == ChessPositionTrainer.Utilities.enmPositionToDo.New)
                        {
                            cboPositionMarking.SelectedIndex = 5;
                        }
                        else
                        {
                            cboPositionMarking.SelectedIndex = 0;
                        }

                        System.Globalization.NumberFormatInfo nfi = new System.Globalization.NumberFormatInfo();
                        nfi.NumberDecimalSeparator = ".";
                        nfi.NumberGroupSeparator = "";

                        cboPositionEvaluation.Text = boCurrentPosition.PositionEvaluation;
                        txtPositionPersonalEvaluation.Text = ChessPositionTrainer.Utilities.TypConvert.ConvertToStringPositionEvaluation(boCurrentPosition.PositionPersonalEvaluation);
                        txtPositionComputerEvaluation.Text = ChessPositionTrainer.Utilities.TypConvert.ConvertToStringPositionEvaluation(boCurrentPosition.ComputerEvaluation);
                        // The score is shown as a percentage; 7 gives "70%".
                        lblPositionTrainingScore.Text = ChessPositionTrainer.Utilities.TypConvert.ConvertToString(boCurrentPosition.TrainingScore * 100 / 10) + "%";

                        // Bands: below 3 Red, below 5 Yellow, below 8 Orange, below 10
                        // YellowGreen, 10 and above GreenYellow.
                        if (boCurrentPosition.TrainingScore < 3)
                        {
                            lblPositionTrainingScore.ForeColor = System.Drawing.Color.Red;
                            progPositionScore.BarColor = System.Drawing.Color.Red;
                        }
                        else if (boCurrentPosition.TrainingScore < 5)
                        {
                            lblPositionTrainingScore.ForeColor = System.Drawing.Color.Yellow;
                            progPositionScore.BarColor = System.Drawing.Color.Yellow;
                        }
                        else if (boCurrentPosition.TrainingScore < 8)
                        {
                            lblPositionTrainingScore.ForeColor = System.Drawing.Color.Orange;
                            progPositionScore.BarColor = System.Drawing.Color.Orange;
                        }
                        else if (boCurrentPosition.TrainingScore < 10)
                        {
                            lblPositionTrainingScore.ForeColor = System.Drawing.Color.YellowGreen;
                            progPositionScore.BarColor = System.Drawing.Color.YellowGreen;
                        }
                        else
                        {
                            lblPositionTrainingScore.ForeColor = System.Drawing.Color.GreenYellow;
                            progPositionScore.BarColor = System.Drawing.Color.GreenYellow;
                        }

                        // A score of 7 gives a bar value of 70.
                        progPositionScore.Value = boCurrentPosition.TrainingScore*10;
                    }
                    else
                    {
                        // The current FEN has no stored position, so the tab is disabled and the
                        // bar is shown empty.
                        tabPosition.Enabled = false;
                        txtPositionCommentWindow.Text = string.Empty;
                        txtPositionLabel.Text = string.Empty;
                        progPositionScore.BarColor = System.Drawing.Color.Red;
                        progPositionScore.Value = 0;
                    }
                    // Cleared whether or not a position was found.
                    _bPositionUpdate = false;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("An error occured while updating position UI: " + ex.Message, "Application error", MessageBoxButtons.OK);
            }
        }
        private void UpdatePositionList()
        {
            // A worker is started only in the Pending state; in any other state the call does
            // nothing.
            if (_statePositionList == ChessPositionTrainer.Utilities.enmState.Pending)
            {
                _threadPositionList = new Thread(new ThreadStart(CreatePositionList));
                _threadPositionList.Start();
            }
        }
        private void UpdateRepertoireTrainingScore()
        {
            // Same rule as UpdatePositionList: a worker is started only while the state is
            // Pending.
            if (_stateTrainingScore == ChessPositionTrainer.Utilities.enmState.Pending)
            {
                _threadTrainingScore = new Thread(new ThreadStart(GetTrainingScore));
                _threadTrainingScore.Start();
            }
        }
        private void UpdateSubRepertoireList()
        {
            lvSubRepertoires.Items.Clear();

            if (_arrboSubRepertoire.Count > 0)
            {
                Repertoire boRepertoire;

                for (int nRepertoire = 0; nRepertoire < _arrboSubRepertoire.Count; nRepertoire++)
                {
                    boRepertoire = (Repertoire)_arrboSubRepertoire[nRepertoire];
                    GlacialComponents.Controls.GLItem boListViewItem = new GlacialComponents.Controls.GLItem();
                    boListViewItem.Text = boRepertoire.Name;
                    // The GUID in Tag identifies the repertoire behind the row.
                    boListViewItem.Tag = boRepertoire.GUID;
                    boListViewItem.SubItems.Add(string.Empty);
                    boListViewItem.SubItems.Add(string.Empty);
                    lvSubRepertoires.Items.Add(boListViewItem);
                    // Image 0 for White, 1 for any other colour.
                    boListViewItem.SubItems[1].ImageIndex = boRepertoire.Color == ChessPositionTrainer.Utilities.enmColor.White ? 0 : 1;
                    boListViewItem.SubItems[2].Text = boRepertoire.Comment;
                }
            }
            if (lvSubRepertoires.Items.Count > 0)
            {
                // The first row is selected whenever the list is not empty.
                lvSubRepertoires.LastSelectedIndex = 0;
            }
            lvSubRepertoires.Refresh();
        }
        /// <summary>
        /// Runs on the thread started by UpdateRepertoireTrainingScore. The result reaches the
        /// controls through ShowTrainingScore.
        /// </summary>
        private void GetTrainingScore()
        {
            try
            {
                int nCurrentScore;
                int nMaxScore;

                ((PositionManager)_arrbomPositionManager[_nActiveRepertoireIndex]).GetTrainingScore(
                    _udtRepertoireColor,
                    out nMaxScore,
                    out nCurrentScore);

                ShowTrainingScore(nCurrentScore, nMaxScore);
                // Set back to Pending only after a successful display; an exception skips this.
                _stateTrainingScore = ChessPositionTrainer.Utilities.enmState.Pending;
            }
            catch (Exception)
            {
                System.Windows.Forms.MessageBox.Show("An error occured while calculating the training score. Please use the admin tool to fix inconsistant data entries.", 
                    "An error occured", 
                    System.Windows.Forms.MessageBoxButtons.OK);
            }
        }
        private void ShowTrainingScore(int nCurrentScore, int nMaxScore)
        {
            try
            {
                if (progTrainingScore.InvokeRequired)
                {
                    // When called from the worker started in UpdateRepertoireTrainingScore, the
                    // method re-enters itself on the UI thread. Invoke blocks the worker until
                    // that call has returned.
                    ShowTrainingScoreDelegate showTrainingScoreDelegate = new ShowTrainingScoreDelegate(this.ShowTrainingScore);
                    // Control.Invoke needs a created window handle, so the worker thread spins
                    // here until the form's handle exists before it marshals the call.
                    while (!this.IsHandleCreated) { }
                    this.Invoke(showTrainingScoreDelegate, new Object[] { nCurrentScore, nMaxScore });
                }
                else
                {
                    // A zero maximum shows 0 instead of dividing by zero.
                    if (nMaxScore > 0)
                    {
                        // Integer percentage; 45 of 60 gives 75, which falls in the YellowGreen
                        // band.
                        progTrainingScore.Value = nCurrentScore * 100 / nMaxScore;
                    }
                    else
                    {
                        progTrainingScore.Value = 0;
                    }

                    // Bands in percent: below 30 Red, below 50 Yellow, below 75 Orange, below 100
                    // YellowGreen, 100 GreenYellow.
                    if (progTrainingScore.Value < 30)
                    {
                        progTrainingScore.BarColor = System.Drawing.Color.Red;
                    }
                    else if (progTrainingScore.Value < 50)
                    {
                        progTrainingScore.BarColor = System.Drawing.Color.Yellow;
                    }
                    else if (progTrainingScore.Value < 75)
                    {
                        progTrainingScore.BarColor = System.Drawing.Color.Orange;
                    }
                    else if (progTrainingScore.Value < 100)
                    {
                        progTrainingScore.BarColor = System.Drawing.Color.YellowGreen;
                    }
                    else
                    {
                        progTrainingScore.BarColor = System.Drawing.Color.GreenYellow;
                    }
                }
            }
            catch (Exception)
            {
                System.Windows.Forms.MessageBox.Show("An error occured while calculating the training score. Please use the admin tool to fix inconsistant data entries.", 
                    "An error occured", 
                    System.Windows.Forms.MessageBoxButtons.OK);
            }
        }
        private void UpdateCandidateListView()
        {
            int nOnlySelected = 0;
            // Suppresses the list view's event handling while the rows are rebuilt. The flag is
            // cleared only when the rebuild finishes without an exception.
            _bIgnoreCandidateListViewEvents = true;

            try
            {
                lvCandidateMoves.Items.Clear();
                lvCandidateMoves.HoverEvents = true;
                lvCandidateMoves.HoverTime = 1;

                _boCandidateMove = ((CandidateMoveManager)_arrbomCandidateMoveManager[_nActiveRepertoireIndex]).GetCandidateMoves(_objChessboard.ChessBoardGui.FenNotation);

                if (_boCandidateMove != null)
                {
                    Position boPosition;
                    for (int i = 0; i < _boCandidateMove.Length; i++)
                    {
                        ColorProgressBar.ColorProgressBar boTrainingScoreProgressBar = new ColorProgressBar.ColorProgressBar();
                        boTrainingScoreProgressBar.BorderColor = System.Drawing.Color.Black;
                        boPosition = ((PositionManager)_arrbomPositionManager[_nActiveRepertoireIndex]).GetPosition(_boCandidateMove[i].AfterMoveFENnotation);
                        // The 0..10 score maps onto the 0..100 bar; 6 gives 60 and Orange. The
                        // bands are the same as in UpdatePositionUI.
                        boTrainingScoreProgressBar.Value = boPosition.TrainingScore * 10;

                        if (boPosition.TrainingScore < 3)
                        {
                            boTrainingScoreProgressBar.BarColor = System.Drawing.Color.Red;
                        }
                        else if (boPosition.TrainingScore < 5)
                        {
                            boTrainingScoreProgressBar.BarColor = System.Drawing.Color.Yellow;
                        }
                        else if (boPosition.TrainingScore < 8)
                        {
                            boTrainingScoreProgressBar.BarColor = System.Drawing.Color.Orange;
                        }
                        else if (boPosition.TrainingScore < 10)
                        {
                            boTrainingScoreProgressBar.BarColor = System.Drawing.Color.YellowGreen;
                        }
                        else
                        {
                            boTrainingScoreProgressBar.BarColor = System.Drawing.Color.GreenYellow;
                        }
                        boTrainingScoreProgressBar.Step = 1;
                        boTrainingScoreProgressBar.Maximum = 100;
                        boTrainingScoreProgressBar.FillStyle = ColorProgressBar.ColorProgressBar.FillStyles.Solid;
                        boTrainingScoreProgressBar.Enabled = true;

                        GlacialComponents.Controls.GLItem boListViewItem = new GlacialComponents.Controls.GLItem();
                        // Row 0 and any BestMove get "*"; AfterMove treats exactly these as
                        // correct in training.
                        if (_boCandidateMove[i].BestMove == true || i == 0)
                        {
                            boListViewItem.Text = "*";
                        }
                        else
                        {
                            boListViewItem.Text = string.Empty;
                        }
                        boListViewItem.SubItems.Add(string.Empty);
                        boListViewItem.SubItems.Add(string.Empty);
                        boListViewItem.SubItems.Add(string.Empty);
                        boListViewItem.SubItems.Add(string.Empty);

                        lvCandidateMoves.Items.Add(boListViewItem);
                        boListViewItem.SubItems[1].Font = _boIni.CandidateMoveListFont;
                        boListViewItem.SubItems[1].Text = _boCandidateMove[i].SANMove + _boCandidateMove[i].MoveEvaluation;
                        boListViewItem.SubItems[2].Control = boTrainingScoreProgressBar;
                        boListViewItem.SubItems[3].Font = _boIni.CandidateMoveListFont;
                        boListViewItem.SubItems[3].Text = boPosition.PositionEvaluation;
                        // double.MinValue marks a position without a computer evaluation, so
                        // nothing is appended for it.
                        if (boPosition.ComputerEvaluation != double.MinValue)
                        {
                            boListViewItem.SubItems[3].Text += "(" + ChessPositionTrainer.Utilities.TypConvert.ConvertToStringPositionEvaluation(boPosition.ComputerEvaluation) + ")";
                        }
                        boListViewItem.SubItems[4].Text = _boCandidateMove[i].Comment;
                        boListViewItem.SubItems[5].ImageIndex = 0;
                        // MoveBackward sets _strLastPosition, so after stepping back the move just
                        // taken back is selected. Otherwise row 0 is selected, and with several
                        // matches the last one wins.
                        if (_boCandidateMove[i].AfterMoveFENnotation == _strLastPosition)
                        {
                            nOnlySelected = i;
                        }
                    }
                    if (lvCandidateMoves.Items.Count > 0)
                    {
                        lvCandidateMoves.Items[nOnlySelected].Selected = true;
                        lvCandidateMoves.LastSelectedIndex = nOnlySelected;
                        lvCandidateMoves.EnsureVisible(nOnlySelected);
                        lvCandidateMoves.vPanelScrollBar.Maximum = lvCandidateMoves.Items.Count - 1;
                    }
                }
                lvCandidateMoves.Update();
                lvCandidateMoves.Refresh();
                _bIgnoreCandidateListViewEvents = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show("An error occured while updating the candidate move list: " + ex.Message, "Application error", MessageBoxButtons.OK);
            }
        }
        /// <summary>
        /// Stores the start position and colour, then resets through NewGame().
        /// </summary>
        private void NewGame(string strStartPosition, ChessPositionTrainer.Utilities.enmColor udtColorToStart)
        {
            _udtColorToStart = udtColorToStart;
            _strStartPosition = strStartPosition;
            NewGame();
        }
        private void NewGame()
        {
            // Runs while the board still shows the old position.
            SavePositionInfo();
            _nMoveNumber = 1;
            _udtColorToMove = _udtColorToStart;

            _strPreviousFEN = string.Empty;
            lvMoves.Items.Clear();
            lvMoves.Refresh();
            // When Black starts, a "1." row with "..." in White's column is added so Black's first
            // move lands in column 2. MoveBackward relies on its empty Tag.
            if (_udtColorToStart == ChessPositionTrainer.Utilities.enmColor.Black)
            {
                GlacialComponents.Controls.GLItem boListViewItem = new GlacialComponents.Controls.GLItem();
                boListViewItem.Text = _nMoveNumber.ToString() + ".";
                boListViewItem.Tag = _objChessboard.ChessBoardGui.FenNotation;
                boListViewItem.SubItems.Add(string.Empty);
                boListViewItem.SubItems.Add(string.Empty);
                lvMoves.Items.Add(boListViewItem);
                lvMoves.Items[lvMoves.Items.Count - 1].SubItems[1].Text = "...";
                lvMoves.Items[lvMoves.Items.Count - 1].SubItems[1].Tag = string.Empty;
                _udtColorToMove = ChessPositionTrainer.Utilities.enmColor.Black;
            }

            // An empty start position falls back to the standard start FEN.
            if (_strStartPosition == string.Empty)
            {
                _strStartPosition = ChessPositionTrainer.components.Consts.FEN_START_POSITION;
            }
            _objChessboard.ChessBoardGui.FenNotation = _strStartPosition;

            if (lvMoves.Items.Count > 0)
            {
                lvMoves.LastSelectedIndex = lvMoves.Items.Count - 1;
            }

            UpdateXboardEngine();
            UpdateUI();
        }
        private void MoveAdvanceByCandidateMove(int nSelectedCandidateMove, bool bUpdateUI)
        {
            // The board moves even in training mode. The move list and side to move are updated
            // only outside training.
            _objChessboard.ChessBoardGui.FenNotation = _boCandidateMove[nSelectedCandidateMove].AfterMoveFENnotation;

            if (_udtColorToMove == ChessPositionTrainer.Utilities.enmColor.White)
            {
                if (_bTrainingMode == false)
                {
                    if (bUpdateUI == true)
                    {
                        // A capture is recognised by an "x" in the SAN, compared
                        // case-insensitively.
                        if (_boCandidateMove[nSelectedCandidateMove].SANMove.ToUpper().IndexOf("X") >= 0)
                        {
                            Sound.SoundEngine.PlayGameEventSound(ChessPositionTrainer.Utilities.SoundEffects.CAPTURE, rBassRecording, _boIni.NoBoardSounds);
                        }
                        else
                        {
                            Sound.SoundEngine.PlayGameEventSound(ChessPositionTrainer.Utilities.SoundEffects.MOVE, rBassRecording, _boIni.NoBoardSounds);
                        }
                    }
                    // White's move opens a new row. Black's move fills column 2 of the last row
                    // and advances the move number.
                    lvMoves.BeginUpdate();
                    GlacialComponents.Controls.GLItem boListViewItem = new GlacialComponents.Controls.GLItem();
                    boListViewItem.Text = _nMoveNumber.ToString() + ".";
                    boListViewItem.SubItems.Add(string.Empty);
                    boListViewItem.SubItems.Add(string.Empty);
                    lvMoves.Items.Add(boListViewItem);
                    lvMoves.Items[lvMoves.Items.Count - 1].SubItems[1].Text = _boCandidateMove[nSelectedCandidateMove].SANMove + _boCandidateMove[nSelectedCandidateMove].MoveEvaluation;
                    lvMoves.Items[lvMoves.Items.Count - 1].SubItems[1].Tag = _boCandidateMove[nSelectedCandidateMove].AfterMoveFENnotation;

                    _udtColorToMove = ChessPositionTrainer.Utilities.enmColor.Black;
                    lvMoves.EndUpdate();
                    MoveListHighlightMove(lvMoves.Items.Count - 1, 1);
                    lvMoves.LastSelectedIndex = lvMoves.Items.Count - 1;
                    lvMoves.EnsureVisible(lvMoves.Items.Count - 1);
                    lvMoves.vPanelScrollBar.Maximum = lvMoves.Items.Count - 1;
                }
            }
            else
            {
                if (_bTrainingMode == false)
                {
                    if (bUpdateUI == true)
                    {
                        if (_boCandidateMove[nSelectedCandidateMove].SANMove.ToUpper().IndexOf("X") >= 0)
                        {
                            Sound.SoundEngine.PlayGameEventSound(ChessPositionTrainer.Utilities.SoundEffects.CAPTURE, rBassRecording, _boIni.NoBoardSounds);
                        }
                        else
                        {
                            Sound.SoundEngine.PlayGameEventSound(ChessPositionTrainer.Utilities.SoundEffects.MOVE, rBassRecording, _boIni.NoBoardSounds);
                        }
                    }
                    // A row for this move number must already exist, either from White's move or
                    // from the "..." placeholder.
                    lvMoves.Items[lvMoves.Items.Count - 1].SubItems[2].Text = _boCandidateMove[nSelectedCandidateMove].SANMove + _boCandidateMove[nSelectedCandidateMove].MoveEvaluation;
                    lvMoves.Items[lvMoves.Items.Count - 1].SubItems[2].Tag = _boCandidateMove[nSelectedCandidateMove].AfterMoveFENnotation;

                    _udtColorToMove = ChessPositionTrainer.Utilities.enmColor.White;
                    MoveListHighlightMove(lvMoves.Items.Count - 1, 2);
                    _nMoveNumber++;
                }
            }
            // With bUpdateUI false there is no sound, UI refresh or engine update; only the board
            // and move list change.
            if (bUpdateUI == true)
            {
                UpdateUI();
                UpdateChessboardUI();

                XboardChessEngine_SetPosition(_objChessboard.ChessBoardGui.FenNotation);
            }
        }
        #endregion
        #region Chessboard events
        public void BeforeMove(Cafechess.General.Chess.Pieces piece, string from, string to)
        {
            // AfterMove compares this FEN with the new one, stores it as a new candidate's origin,
            // and restores it when Shift is held.
            _strPreviousFEN = _objChessboard.ChessBoardGui.FenNotation;
            // Runs while the board still shows the position being left.
            SavePositionInfo();
        }
        public void AfterMove(Cafechess.General.Chess.Pieces piece, string from, string to)
        {
            // Only a valid move that changed the FEN recorded in BeforeMove is handled. A pending
            // wrong-move state or highlighting mode also makes this a no-op.
            if (_objChessboard.ChessBoardGui.Validation.IsValidMove
                && _strPreviousFEN != _objChessboard.ChessBoardGui.FenNotation
                && _bTrainingMoveWrong == false
                && _bHighlightingMode == false)
            {
                if (_bTrainingMode == false)
                {
                    if (_objChessboard.ChessBoardGui.Validation.Notation.ToUpper().IndexOf("X") >= 0)
                    {
                        Sound.SoundEngine.PlayGameEventSound(ChessPositionTrainer.Utilities.SoundEffects.CAPTURE, rBassRecording, _boIni.NoBoardSounds);
                    }
                    else
                    {
                        Sound.SoundEngine.PlayGameEventSound(ChessPositionTrainer.Utilities.SoundEffects.MOVE, rBassRecording, _boIni.NoBoardSounds);
                    }
                }

                bool bCandidateMoveAlreadyExist = false;
                int nCandidateMove = -1;
                // The loop bound comes from the list view but indexes _boCandidateMove.
                // UpdateCandidateListView adds exactly one row per array element, in order, so the
                // two must stay in step. If several candidates match, the last one wins.
                for (int i = 0; i < lvCandidateMoves.Items.Count; i++)
                {
                    // A candidate counts as played when its SAN equals the board's notation or
                    // when it leads to the same resulting position.
                    if (_boCandidateMove[i].SANMove == _objChessboard.ChessBoardGui.Validation.Notation ||
                        _boCandidateMove[i].AfterMoveFENnotation == _objChessboard.ChessBoardGui.FenNotation)
                    {
                        bCandidateMoveAlreadyExist = true;
                        nCandidateMove = i;
                    }
                }
                if (_bTrainingMode == true)
                {
                    SavePositionInfo();
                }

                if (bCandidateMoveAlreadyExist == false)
                {
                    if (_bTrainingMode == true)
                    {
                        // In training, any move that is not among the candidates is wrong, and
                        // candidate 0 is reported as the expected move.
                        TrainingWrongMove(_boCandidateMove[0].SANMove);
                    }
                    else
                    {
                        CandidateMove boNewCandidateMove = ((CandidateMoveManager)_arrbomCandidateMoveManager[_nActiveRepertoireIndex]).NewCandidateMove();
                        boNewCandidateMove.SANMove = _objChessboard.ChessBoardGui.Validation.Notation;
                        boNewCandidateMove.CurrentFENnotation = _strPreviousFEN;
                        // Order is 1-based and places the new move after the existing ones; with 3
                        // rows it gets Order 4. Its origin is the FEN captured in BeforeMove.
                        boNewCandidateMove.Order = lvCandidateMoves.Items.Count + 1;
                        boNewCandidateMove.AfterMoveFENnotation = _objChessboard.ChessBoardGui.FenNotation;

                        ((CandidateMoveManager)_arrbomCandidateMoveManager[_nActiveRepertoireIndex]).SaveCandidateMove(boNewCandidateMove, true);
                        SaveNewPosition(boNewCandidateMove.AfterMoveFENnotation, string.Empty);
                    }
                }
                else if (_bTrainingMode == true)
                {
                    if (nCandidateMove == -1)
                    {
                        TrainingWrongMove(_boCandidateMove[0].SANMove);
                    }
                    else
                    {
                        if (_boIni.TrainingSelectionType == Utilities.enmTrainingSelectionType.CurrentLineOnly)
                        {

                            bool bFound = false;
                            // CurrentLineOnly accepts only a move whose resulting position is in
                            // _strTrainingPositionForOpponent. The loop runs to
                            // _strTrainingPosition.Length, so that array must be at least as long.
                            for (int i = 0; i < _strTrainingPosition.Length; i++)
                            {
                                if (_boCandidateMove[nCandidateMove].AfterMoveFENnotation == _strTrainingPositionForOpponent[i])
                                {
                                    bFound = true;
                                }
                            }

                            if (bFound == true)
                            {
                                TrainingCorrectMove();
                            }
                            else
                            {
                                // The hint is the first candidate, in list order, that leads into
                                // the training line. If none does, an empty SAN is passed on.
                                string strSanMove = string.Empty;
                                for (int i = 0; i < _boCandidateMove.Length; i++)
                                {
                                    if (strSanMove == string.Empty)
                                    {
                                        for (int j = 0; j < _strTrainingPosition.Length; j++)
                                        {
                                            if (_boCandidateMove[i].AfterMoveFENnotation == _strTrainingPositionForOpponent[j])
                                            {
                                                strSanMove = _boCandidateMove[i].SANMove;
                                                break;
                                            }
                                        }
                                    }
                                }
                                TrainingWrongMove(strSanMove);
                            }
                        }

                        // For every other selection type a move is correct only when it is the
                        // first candidate or is flagged BestMove. This is the same rule that puts
                        // "*" in UpdateCandidateListView. For a wrong move, candidate 0 is always
                        // given as the hint.
                        if (_boIni.TrainingSelectionType != Utilities.enmTrainingSelectionType.CurrentLineOnly)
                        {
                            if (nCandidateMove == 0)
                            {
                                TrainingCorrectMove();
                            }
                            else if (_boCandidateMove[nCandidateMove].BestMove == true)
                            {
                                TrainingCorrectMove();
                            }
                            else
                            {
                                TrainingWrongMove(_boCandidateMove[0].SANMove);
                            }
                        }
                    }
                }              

                if (_bTrainingMode == false)
                {
                    // With Shift held, the move has already been stored as a new candidate above,
                    // but the board is put back to the previous position. The move list and the
                    // side to move are left unchanged.
                    if (_ShiftKeyPressed)
                    {
                        _objChessboard.ChessBoardGui.FenNotation = _strPreviousFEN;
                    }
                    else
                    {
                        if (_udtColorToMove == ChessPositionTrainer.Utilities.enmColor.White)
                        {
                            GlacialComponents.Controls.GLItem boListViewItem = new GlacialComponents.Controls.GLItem();
                            boListViewItem.Text = _nMoveNumber.ToString() + ".";
                            boListViewItem.Tag = _objChessboard.ChessBoardGui.FenNotation;
                            boListViewItem.SubItems.Add(string.Empty);
                            boListViewItem.SubItems.Add(string.Empty);
                            lvMoves.Items.Add(boListViewItem);
                            lvMoves.Items[lvMoves.Items.Count - 1].SubItems[1].Text = _objChessboard.ChessBoardGui.Validation.Notation;
                            lvMoves.Items[lvMoves.Items.Count - 1].SubItems[1].Tag = _objChessboard.ChessBoardGui.FenNotation;

                            _udtColorToMove = ChessPositionTrainer.Utilities.enmColor.Black;
                            MoveListHighlightMove(lvMoves.Items.Count - 1, 1);
                            lvMoves.LastSelectedIndex = lvMoves.Items.Count - 1;
                            lvMoves.EnsureVisible(lvMoves.Items.Count - 1);
                            lvMoves.vPanelScrollBar.Maximum = lvMoves.Items.Count - 1;
                        }
                        else
                        {
                            // Black's move normally fills column 2 of the last row. If the list is
                            // empty, a row for this move number is created first.
                            if (lvMoves.Items.Count == 0)
                            {
                                GlacialComponents.Controls.GLItem boListViewItem = new GlacialComponents.Controls.GLItem();
                                boListViewItem.Text = _nMoveNumber.ToString() + ".";
                                boListViewItem.Tag = _objChessboard.ChessBoardGui.FenNotation;
                                boListViewItem.SubItems.Add(string.Empty);
                                boListViewItem.SubItems.Add(string.Empty);
                                lvMoves.Items.Add(boListViewItem);
                            }
                            lvMoves.Items[lvMoves.Items.Count - 1].SubItems[2].Text = _objChessboard.ChessBoardGui.Validation.Notation;
                            lvMoves.Items[lvMoves.Items.Count - 1].SubItems[2].Tag = _objChessboard.ChessBoardGui.FenNotation;
                            // The move number advances only after Black's move.
                            _nMoveNumber++;
                            _udtColorToMove = ChessPositionTrainer.Utilities.enmColor.White;
                            MoveListHighlightMove(lvMoves.Items.Count - 1, 2);
                        }
                    }

                    UpdateUI();
                    UpdateChessboardUI();
                }
                // The engine gets the new position only outside training and only when analysis is
                // enabled.
                if (_bTrainingMode == false && _boIni.RunXboardEngineAnalysis == true)
                {
                    XboardChessEngine_SetPosition(_objChessboard.ChessBoardGui.FenNotation);
                }
            }
        }
        #endregion
        #region move list

        /// <summary>
        /// Resets columns 1 and 2 of every row to column 0's colour, then marks one cell. A
        /// negative index only clears.
        /// </summary>
        private void MoveListHighlightMove(int nIndex, int nColumn)
        {
            for (int i = 0; i < lvMoves.Items.Count; i++)
            {
                lvMoves.Items[i].SubItems[1].BackColor = lvMoves.Items[i].SubItems[0].BackColor;
                lvMoves.Items[i].SubItems[2].BackColor = lvMoves.Items[i].SubItems[0].BackColor;
            }
            if (nIndex >= 0)
            {
                lvMoves.Items[nIndex].SubItems[nColumn].BackColor = Color.Khaki;
            }
        }
        #endregion
        #region game buttons
        private void btnBackward_Click(object sender, System.EventArgs e)
        {
            MoveBackward(true);
        }
        private void MoveBackward(bool bUpdateUI)
        {
            SavePositionInfo();
            if (lvMoves.Items.Count > 0)
            {
                // At move 1 with White to move there is nothing to undo. With Black to move,
                // White's half of the last row can still be taken back.
                if (_nMoveNumber > 1 || _udtColorToMove == ChessPositionTrainer.Utilities.enmColor.Black)
                {
                    // UpdateCandidateListView preselects the candidate that leads back to this
                    // position.
                    _strLastPosition = _objChessboard.ChessBoardGui.FenNotation;
                    if (_udtColorToMove == ChessPositionTrainer.Utilities.enmColor.White)
                    {
                        if (bUpdateUI == true)
                        {
                            Sound.SoundEngine.PlayGameEventSound(ChessPositionTrainer.Utilities.SoundEffects.MOVE, rBassRecording, _boIni.NoBoardSounds);
                        }

                        // White to move means the last row is complete, so only its Black half is
                        // cleared and the row stays.
                        _nMoveNumber--;
                        lvMoves.Items[lvMoves.Items.Count - 1].SubItems[2].Text = string.Empty;
                        // When Black started, column 1 of the first row is the "..." placeholder
                        // with an empty Tag, so the stored start position is restored instead.
                        if (_nMoveNumber == 1 && _udtColorToStart == ChessPositionTrainer.Utilities.enmColor.Black)
                        {
                            _objChessboard.ChessBoardGui.FenNotation = _strStartPosition;
                        }
                        else
                        {
                            _objChessboard.ChessBoardGui.FenNotation = (string)lvMoves.Items[lvMoves.Items.Count - 1].SubItems[1].Tag;
                        }
                        _udtColorToMove = ChessPositionTrainer.Utilities.enmColor.Black;
                        MoveListHighlightMove(lvMoves.Items.Count - 1, 1);
                        lvMoves.LastSelectedIndex = lvMoves.Items.Count - 1;
                        lvMoves.EnsureVisible(lvMoves.Items.Count - 1);
                        lvMoves.vPanelScrollBar.Maximum = lvMoves.Items.Count - 1;
                    }
                    else
                    {
                        // With Black to move at the start position, the only row is the
                        // placeholder from NewGame. This check keeps that row from being removed.
                        if (lvMoves.Items.Count > 0 && _strStartPosition != _objChessboard.ChessBoardGui.FenNotation)
                        {
                            if (bUpdateUI == true)
                            {
                                Sound.SoundEngine.PlayGameEventSound(ChessPositionTrainer.Utilities.SoundEffects.MOVE, rBassRecording, _boIni.NoBoardSounds);
                            }

                            // Black to move means the last row holds only White's move, so the
                            // whole row goes.
                            lvMoves.Items.Remove(lvMoves.Items.Count - 1);
                            if (_nMoveNumber == 1)
                            {
                                // Taking back White's first move resets through NewGame. NewGame
                                // also saves position info and rebuilds the placeholder row when
                                // Black starts.
                                NewGame();
                            }
                            else
                            {
                                // The previous row is complete, so its column 2 Tag holds the
                                // position after Black's last move.
                                _objChessboard.ChessBoardGui.FenNotation = (string)lvMoves.Items[lvMoves.Items.Count - 1].SubItems[2].Tag;
                                _udtColorToMove = ChessPositionTrainer.Utilities.enmColor.White;
                            }
                            // After the only row has been removed, Count - 1 is -1, which only
                            // clears the highlight.
                            MoveListHighlightMove(lvMoves.Items.Count - 1, 2);
                            if (lvMoves.Items.Count > 0)
                            {
                                lvMoves.LastSelectedIndex = lvMoves.Items.Count - 1;
                                lvMoves.EnsureVisible(lvMoves.Items.Count - 1);
                                lvMoves.vPanelScrollBar.Maximum = lvMoves.Items.Count - 1;
                            }
                        }
                    }

                    // The current board position, start colour and start position are saved with
                    // the active sub-repertoire. _arrboSubRepertoire is indexed by the same
                    // _nActiveRepertoireIndex as the manager lists.
                    if (bUpdateUI == true)
                    {
                        ((Repertoire)_arrboSubRepertoire[_nActiveRepertoireIndex]).LastFENnotation = _objChessboard.ChessBoardGui.FenNotation;
                        ((Repertoire)_arrboSubRepertoire[_nActiveRepertoireIndex]).ColorToStart = _udtColorToStart;
                        ((Repertoire)_arrboSubRepertoire[_nActiveRepertoireIndex]).StartPosition = _strStartPosition;
                        _bomMainRepertoireManager.SaveRepertoire((Repertoire)_arrboSubRepertoire[_nActiveRepertoireIndex]);
                        UpdateUI();
                        UpdateChessboardUI();

                        XboardChessEngine_SetPosition(_objChessboard.ChessBoardGui.FenNotation);
                    }
                }
            }
        }
        private void btnForward_Click(object sender, System.EventArgs e)
        {
            MoveForward();
        }
        private void MoveForward()
        {
            // Advances along the first selected candidate. Without a selection the user is told
            // there is nothing to advance to.
            if (lvCandidateMoves.Items.SelectedIndicies.Count > 0)
            {
                SavePositionInfo();
                MoveAdvanceByCandidateMove(Utilities.TypConvert.ConvertToInt(lvCandidateMoves.Items.SelectedIndicies[0]), true);
            }
            else
            {
                MessageBox.Show(GetLocalization("Message.NoCandidateMoveExistsToAdvance"),
                    GetLocalization("Message.NoCandidateMoveExistsToAdvanceTitel"),
                    MessageBoxButtons.OK);
            }
        }
        #endregion
    }
}
