/*
 * Manages sub-repertoires inside the main trainer form. Each open sub-repertoire gets a chessboard
 * tab in docMain, found by its GUID, and its data sits at the same index in the parallel lists
 * _arrboSubRepertoire, _arrHighlightedSquares, _arrbomSubRepertoireManager, _arrbomPositionManager
 * and _arrbomCandidateMoveManager, chosen by _nActiveRepertoireIndex. ShowSubRepertoire makes the
 * indexed entry current and restores its last move list and board through
 * LoadLastPositionAndMovesList. CloseSubRepertoire stops the worker threads, stores layout and
 * state, then clears the index. Remove and Delete drop an entry from every list in one sequence,
 * and training hands the shared lists to a separate TrainingCenter form and comes back through its
 * Closed handler.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using Cafechess.Control.Chessboard;
using TD.SandDock;
using ChessPositionTrainer.components;
using ChessPositionTrainer.Utilities;
using ChessPositionTrainer.Training.WindowsForms;

namespace ChessPositionTrainer
{
    public partial class ChessPositionTrainerConsole : Form
    {
        /// <summary>
        /// Opens a chessboard tab for the given repertoire, or activates the existing tab whose
        /// Guid matches its GUID, so this method never gives one repertoire a second tab. nTabIndex
        /// is written straight to the new DockControl's TabIndex. Any exception ends in a message
        /// box instead of reaching the caller.
        /// </summary>
        private void AddSubRepertoireToDockControl(Repertoire boRepertoireToAdd, int nTabIndex)
        {
            try
            {
                // Add new chessboard to thr this
                bool bAdd = false;
                // The loop has no early exit, so every tab whose Guid matches is activated, and
                // bAdd records that at least one was found.
                for (int i = 0; i < this.docMain.Documents.Length; i++)
                {
                    if (this.docMain.Documents[i].Guid == boRepertoireToAdd.GUID)
                    {
                        this.docMain.Documents[i].Activate();
                        bAdd = true;
                    }
                }
                // A new board is created only when no tab matched. Its Guid is what
                // UpdateDockControlsUI and the rename in SubRepertoireInfo use later to find this
                // tab again.
                if (!bAdd)
                {
                    ChessBoardII chessBoardNew = GetNewChessboard();
                    DockControl dockNewDockingWindow = new DockControl(chessBoardNew, boRepertoireToAdd.Name);
                    dockNewDockingWindow.Guid = boRepertoireToAdd.GUID;
                    dockNewDockingWindow.TabIndex = nTabIndex;
                    dockNewDockingWindow.AllowDrop = true;
                    // layout without colors, use blue as default for the tabs
                    _boIni.LayoutNoColorForSubRepertoireTabs = true;
                    if (_boIni.LayoutNoColorForSubRepertoireTabs)
                    {
                        dockNewDockingWindow.BackColor = Color.LightSteelBlue;
                        dockNewDockingWindow.ForeColor = Color.LightSteelBlue;
                    }
                    else
                    {
                        // In the colored style the tab mirrors the repertoire side: White gets a
                        // white background with black text, and any other color gets a black
                        // background with white text.
                        if (boRepertoireToAdd.Color == enmColor.White)
                        {
                            dockNewDockingWindow.BackColor = Color.White;
                            dockNewDockingWindow.ForeColor = Color.Black;
                        }
                        else
                        {
                            dockNewDockingWindow.BackColor = Color.Black;
                            dockNewDockingWindow.ForeColor = Color.White;
                        }
                    }
                    this.docMain.AddDocument(dockNewDockingWindow);
                }
                // Set layout for Input/Training
                if (this.docMain.Documents.Length == 1)
                {
                    // The saved input layout, sandbar layout and window size are applied only
                    // while exactly one document exists, that is right after the first tab is
                    // added; later tabs leave the current arrangement alone. An empty string means
                    // no layout was stored, and the setter is skipped.
                    if (_boIni.LayoutInput != String.Empty)
                    {
                        this.sandDockManager1.SetLayout(_boIni.LayoutInput);
                    }
                    if (_boIni.SandbarInput != String.Empty)
                    {
                        this.sandBarManager1.SetLayout(_boIni.SandbarInput);
                    }
                    // The size is restored only when both stored values are positive; for example
                    // a stored height of 0 with a width of 800 leaves the form size unchanged.
                    if (_boIni.WindowHeight > 0 && _boIni.WindowWidth > 0)
                    {
                        this.Height = _boIni.WindowHeight;
                        this.Width = _boIni.WindowWidth;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("An error occured while adding a dock control: " + ex.Message, "Application error", MessageBoxButtons.OK);
            }
        }
        /// <summary>
        /// Recolors every document tab. In the colored branch each tab is matched by Guid against
        /// the open sub-repertoires and painted by that repertoire's color, the same scheme
        /// AddSubRepertoireToDockControl uses for a new tab.
        /// </summary>
        private void UpdateDockControlsUI()
        {
            // layout without colors, use blue as default for the tabs
            _boIni.LayoutNoColorForSubRepertoireTabs = true;
            // Update all the chessboard tabs
            for (int i = 0; i < this.docMain.Documents.Length; i++)
            {
                if (_boIni.LayoutNoColorForSubRepertoireTabs)
                {
                    this.docMain.Documents[i].BackColor = Color.LightSteelBlue;
                    this.docMain.Documents[i].ForeColor = Color.LightSteelBlue;
                }
                else
                {
                    for (int j = 0; j < _arrboSubRepertoire.Count; j++)
                    {
                        if (((Repertoire)_arrboSubRepertoire[j]).GUID == this.docMain.Documents[i].Guid)
                        {
                            if (((Repertoire)_arrboSubRepertoire[j]).Color == enmColor.White)
                            {
                                this.docMain.Documents[j].BackColor = Color.White;
                                this.docMain.Documents[j].ForeColor = Color.Black;
                            }
                            else
                            {
                                this.docMain.Documents[j].BackColor = Color.Black;
                                this.docMain.Documents[j].ForeColor = Color.White;
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Closes the active sub-repertoire, if there is one, and in every case leaves the form
        /// with no active entry: index -1, an empty file path and the active flag off. The
        /// background threads are stopped before anything is written, and the layout is captured
        /// while the tool windows still show the closing repertoire's arrangement.
        /// </summary>
        private void CloseSubRepertoire()
        {
            if (_nActiveRepertoireIndex >= 0)
            {
                // Returns only when the position tree, position list and training score threads
                // all report Pending, so none of them is running while the repertoire is saved
                // below.
                StopSubRepertoireThreads();
                // Save layout for training / input
                if (_bTrainingMode && !_bLayoutSetBackToFactory)
                {
                    // Layout goes to the training slots or the input slots depending on the
                    // current mode. Nothing is stored while _bLayoutSetBackToFactory is set.
                    _boIni.LayoutTraining = this.sandDockManager1.GetLayout();
                    _boIni.SandbarTraining = this.sandBarManager1.GetLayout(true);
                }
                else if (!_bLayoutSetBackToFactory)
                {
                    _boIni.LayoutInput = this.sandDockManager1.GetLayout();
                    _boIni.SandbarInput = this.sandBarManager1.GetLayout(true);
                }
                // The ini is saved whichever layout branch ran, before the repertoire itself is
                // written.
                _bomIniManager.SaveIni(_boIni);
                // Save Repertoire status settings
                ((Repertoire)_arrboSubRepertoire[_nActiveRepertoireIndex]).Hide = true;
                ((Repertoire)_arrboSubRepertoire[_nActiveRepertoireIndex]).Active = false;
                // The repertoire is saved with Hide true and Active false. SaveSubRepertoire then
                // saves it again, together with the position info and the last move list.
                _bomMainRepertoireManager.SaveRepertoire((Repertoire)_arrboSubRepertoire[_nActiveRepertoireIndex]);
                SaveSubRepertoire();
            }
            // These resets run even when nothing was active, so a second call only repeats them.
            _nActiveRepertoireIndex = -1;
            _strSubRepertoireFile = String.Empty;
            _bSubRepertoireActive = false;
        }
        /// <summary>
        /// Turns the active sub-repertoire into an independent main repertoire. A new table is
        /// created as &lt;folder&gt;\&lt;Name&gt;.xmr, the sub-repertoire's settings and last
        /// position are copied into it and saved, and then the entry is removed from the library
        /// and from the open-repertoire lists. Any exception shows a generic message, and steps
        /// finished before the failure stay done.
        /// </summary>
        private void RemoveSubRepertoire()
        {
            try
            {
                // Check if a sub-repertoire is actived
                if (_nActiveRepertoireIndex >= 0)
                {
                    int nIndex = _nActiveRepertoireIndex;
                    string strName = ((Repertoire)_arrboSubRepertoire[nIndex]).Name;
                    string strComment = ((Repertoire)_arrboSubRepertoire[nIndex]).Comment;
                    // For example, a sub-repertoire named Sicilian becomes Sicilian.xmr inside
                    // _strRepertoireFolder.
                    string strFile = _strRepertoireFolder + @"\" + strName + ".xmr";
                    enmColor udtColor = ((Repertoire)_arrboSubRepertoire[nIndex]).Color;
                    RepertoireManager boRepertoireManager = new RepertoireManager();
                    boRepertoireManager.CreateNewRepertoireTable(strFile, strName, udtColor, strComment, false);
                    Repertoire boRepertoire = boRepertoireManager.GetMainRepertoire();
                    boRepertoire.ColorToStart = ((Repertoire)_arrboSubRepertoire[nIndex]).ColorToStart;
                    // The copy is marked active and visible, and keeps the creation date, start
                    // side, start position and last moves and positions of the sub-repertoire.
                    boRepertoire.Active = true;
                    boRepertoire.CreatedDate = ((Repertoire)_arrboSubRepertoire[nIndex]).CreatedDate;
                    boRepertoire.Hide = false;
                    boRepertoire.LastFENnotation = ((Repertoire)_arrboSubRepertoire[nIndex]).LastFENnotation;
                    boRepertoire.LastMovesBlack = ((Repertoire)_arrboSubRepertoire[nIndex]).LastMovesBlack;
                    boRepertoire.LastMovesWhite = ((Repertoire)_arrboSubRepertoire[nIndex]).LastMovesWhite;
                    boRepertoire.LastPositionsBlack = ((Repertoire)_arrboSubRepertoire[nIndex]).LastPositionsBlack;
                    boRepertoire.LastPositionsWhite = ((Repertoire)_arrboSubRepertoire[nIndex]).LastPositionsWhite;
                    boRepertoire.StartPosition = ((Repertoire)_arrboSubRepertoire[nIndex]).StartPosition;
                    boRepertoireManager.SaveRepertoire(boRepertoire);
                    // delete from library
                    _bomMainRepertoireManager.RemoveRepertoire(((Repertoire)_arrboSubRepertoire[nIndex]).GUID);
                    // Remove from open repertoires
                    _arrboSubRepertoire.RemoveAt(nIndex);
                    // This removal and the ones after it use the same nIndex as the
                    // _arrboSubRepertoire removal above, which keeps all five parallel lists
                    // aligned. Leaving one out would pair every later repertoire with the wrong
                    // highlights or managers.
                    _arrHighlightedSquares.RemoveAt(nIndex);
                    _arrbomSubRepertoireManager.RemoveAt(nIndex);
                    _arrbomPositionManager.RemoveAt(nIndex);
                    _arrbomCandidateMoveManager.RemoveAt(nIndex);
                    // The index is cleared before the tab is closed, so no active index is left
                    // pointing into the shortened lists.
                    _nActiveRepertoireIndex = -1;
                    docMain.ActiveDocument.Close();
                    // Update UI
                    UpdateSubRepertoireList();
                }
            }
            catch (Exception)
            {
                MessageBox.Show("An error occured while removing the sub-repertoire and making it independent.", "Removing sub-repertoire failed", MessageBoxButtons.OK);
            }
        }
        /// <summary>
        /// Deletes the active sub-repertoire's data through the main repertoire manager, identified
        /// by folder and GUID. It then drops the entry from the parallel lists, closes the active
        /// tab and refreshes the sub-repertoire list. With no active entry it does nothing, and
        /// unlike RemoveSubRepertoire it has no exception handler, so failures reach the caller.
        /// </summary>
        private void DeleteSubRepertoire()
        {
            if (_nActiveRepertoireIndex >= 0)
            {
                // The deletion runs before the in-memory removal. If it throws, the lists, the
                // index and the tab are left as they were.
                _bomMainRepertoireManager.DeleteRepertoire(_strRepertoireFolder, ((Repertoire)_arrboSubRepertoire[_nActiveRepertoireIndex]).GUID);
                _arrboSubRepertoire.RemoveAt(_nActiveRepertoireIndex);
                _arrHighlightedSquares.RemoveAt(_nActiveRepertoireIndex);
                _arrbomSubRepertoireManager.RemoveAt(_nActiveRepertoireIndex);
                _arrbomCandidateMoveManager.RemoveAt(_nActiveRepertoireIndex);
                _arrbomPositionManager.RemoveAt(_nActiveRepertoireIndex);
                _nActiveRepertoireIndex = -1;
                docMain.ActiveDocument.Close();
                UpdateSubRepertoireList();
            }
        }
        /// <summary>
        /// Makes the entry at _nActiveRepertoireIndex the current one. It sets the file path and
        /// color, flips the board for Black, rebuilds the default tool-window layout when no input
        /// layout is stored, leaves training mode, clears the remembered last-position GUIDs, and
        /// reloads the last position and all panels. With a negative index it only marks no
        /// sub-repertoire as active and refreshes the UI.
        /// </summary>
        private void ShowSubRepertoire()
        {
            try
            {
                // Check if a sub-repertoire is actived
                if (_nActiveRepertoireIndex >= 0)
                {
                    _bSubRepertoireActive = true;
                    // The path is <folder>\<Name>.xmr. SaveLastPositionAndMoveList tests this
                    // field for emptiness before it writes the move list.
                    _strSubRepertoireFile = _strRepertoireFolder + @"\" + ((Repertoire)_arrboSubRepertoire[_nActiveRepertoireIndex]).Name + ".xmr";
                    _udtRepertoireColor = ((Repertoire)_arrboSubRepertoire[_nActiveRepertoireIndex]).Color;
                    // The board is drawn from Black's side exactly when the repertoire is for
                    // Black.
                    _objChessboard.ChessBoardGui.IsFlipped = (_udtRepertoireColor == enmColor.Black);
                    _objChessboard.Update();
                    // Set layout back to factory
                    if (_boIni.LayoutInput == String.Empty)
                    {
                        // Factory layout: each tool window is opened only if it is not already in
                        // a container. The windows are then docked at fixed positions: the
                        // position list and tree go into the move list's layout system, the
                        // position window goes with the candidate moves, and the sub-repertoire
                        // list is collapsed.
                        if (!tabPosition.IsInContainer)
                        {
                            tabPosition.Open();
                        }
                        if (!tabPositionList.IsInContainer)
                        {
                            tabPositionList.Open();
                        }
                        if (!tabPositionTree.IsInContainer)
                        {
                            tabPositionTree.Open();
                        }
                        if (!tabRepertoireScore.IsInContainer)
                        {
                            tabRepertoireScore.Open();
                        }
                        if (!tabMoveList.IsInContainer)
                        {
                            tabMoveList.Open();
                        }
                        if (!tabCandidateMoves.IsInContainer)
                        {
                            tabCandidateMoves.Open();
                        }
                        if (!tabSubRepertoires.IsInContainer)
                        {
                            tabSubRepertoires.Open();
                        }
                        if (!tabPositionComment.IsInContainer)
                        {
                            tabPositionComment.Open();
                        }
                        tabPositionList.PerformDock(tabMoveList.LayoutSystem, 1);
                        tabPositionTree.PerformDock(tabMoveList.LayoutSystem, 2);
                        tabMoveList.Activate();
                        tabPosition.PerformDock(tabCandidateMoves.LayoutSystem, 1);
                        tabCandidateMoves.Activate();
                        tabSubRepertoires.LayoutSystem.Collapsed = true;
                    }
                    _bTrainingMode = false;
                    tbbtnTraining.Checked = false;
                    // Every remembered last-position GUID is reset to Guid.Empty, so nothing found
                    // in the previously shown sub-repertoire carries over to this one.
                    _gidLastPositionToDo = Guid.Empty;
                    _gidLastPositionUnclear = Guid.Empty;
                    _gidLastPositionNew = Guid.Empty;
                    _gidLastPositionMissedMove = Guid.Empty;
                    _gidLastPositionCritical = Guid.Empty;
                    _gidLastPositionWithName = Guid.Empty;
                    _gidLastPositionWithManyCandidateMoves = Guid.Empty;
                    _gidLastPositionLeafNode = Guid.Empty;
                    _gidLastPositionLeafNodeWOeval = Guid.Empty;
                    // The last position and move list are loaded before the panel updates below,
                    // which display the board and list this call sets.
                    LoadLastPositionAndMovesList();
                    // Update all the UI
                    UpdateRepertoireTrainingScore();
                    UpdatePositionList();
                    UpdateChessboardUI();
                    UpdateXboardEngine();
                    // A repertoire whose stored version differs from Consts.DATABASE_VERSION still
                    // opens; the user only gets a notice.
                    if (((Repertoire)_arrboSubRepertoire[_nActiveRepertoireIndex]).Version != Consts.DATABASE_VERSION)
                    {
                        MessageBox.Show(GetLocalization("Message.DatabaseSchemaOld"), GetLocalization("Message.DatabaseSchemaOldTitel"), MessageBoxButtons.OK);
                    }
                }
                else
                {
                    _bSubRepertoireActive = false;
                    UpdateUI();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("An error occured while trying to show the sub-repertoire: " + ex.Message, "Showing sub-repertoire failed", MessageBoxButtons.OK);
            }
        }
        /// <summary>
        /// Writes the active repertoire record, its position info and its last move list, and does
        /// nothing when no entry is active. SaveLastPositionAndMoveList may save the record a
        /// second time with its move fields filled in.
        /// </summary>
        private void SaveSubRepertoire()
        {
            if (_nActiveRepertoireIndex >= 0)
            {
                _bomMainRepertoireManager.SaveRepertoire((Repertoire)_arrboSubRepertoire[_nActiveRepertoireIndex]);
                SavePositionInfo();
                SaveLastPositionAndMoveList();
            }
        }
        /// <summary>
        /// Shows the info dialog for the active sub-repertoire and applies the edited color,
        /// comment and name. It indexes the lists directly, so _nActiveRepertoireIndex has to be
        /// valid before it is called. Counts are shown as a total plus White and Black parts; for
        /// example, 120 White and 80 Black positions are shown with a total of 200.
        /// </summary>
        private void SubRepertoireInfo()
        {
            int nNumPositionsWhite, nNumPositionsBlack;
            int nNumMovesWhite, nNumMovesBlack;
            RepertoireInfoDialog dlgInfo = new RepertoireInfoDialog();
            dlgInfo.RepertoireName = ((Repertoire)_arrboSubRepertoire[_nActiveRepertoireIndex]).Name;
            dlgInfo.Color = ((Repertoire)_arrboSubRepertoire[_nActiveRepertoireIndex]).Color;
            dlgInfo.Comment = ((Repertoire)_arrboSubRepertoire[_nActiveRepertoireIndex]).Comment;
            dlgInfo.WindowTitle = "Sub-Repertoire Info";
            dlgInfo.PopupWindowsBackgroundColor = _boIni.PopupWindowsBackgroundColor;
            ((PositionManager)_arrbomPositionManager[_nActiveRepertoireIndex]).GetPositionNumbers(out nNumPositionsWhite, out nNumPositionsBlack);
            ((CandidateMoveManager)_arrbomCandidateMoveManager[_nActiveRepertoireIndex]).GetCandidateMoveNumber(out nNumMovesWhite, out nNumMovesBlack);
            dlgInfo.RepertoireNumberPositions = String.Format(GetLocalization("Label.RepertoireInfoPositions"), TypConvert.ConvertToString(nNumPositionsWhite + nNumPositionsBlack), nNumPositionsWhite.ToString(), nNumPositionsBlack.ToString());
            dlgInfo.RepertoireNumberMoves = String.Format(GetLocalization("Label.RepertoireInfoPositions"), TypConvert.ConvertToString(nNumMovesWhite + nNumMovesBlack), nNumMovesWhite.ToString(), nNumMovesBlack.ToString());
            dlgInfo.ShowDialog();
            // Abort is set when the dialog was cancelled, and then nothing is changed or saved.
            if (!dlgInfo.Abort)
            {
                bool bScoreUpdate = false;
                // A color change resets the side to start to White and the start position to the
                // standard one. It also flips the board to the new side and marks the training
                // score for recalculation at the end.
                if (dlgInfo.Color != _udtRepertoireColor)
                {
                    // Change color for sub-repertoire
                    ((Repertoire)_arrboSubRepertoire[_nActiveRepertoireIndex]).Color = dlgInfo.Color;
                    _udtRepertoireColor = dlgInfo.Color;
                    ((Repertoire)_arrboSubRepertoire[_nActiveRepertoireIndex]).ColorToStart = enmColor.White;
                    _objChessboard.ChessBoardGui.IsFlipped = (_udtRepertoireColor == enmColor.Black);
                    ((Repertoire)_arrboSubRepertoire[_nActiveRepertoireIndex]).StartPosition = Consts.FEN_START_POSITION;
                    bScoreUpdate = true;
                }
                ((Repertoire)_arrboSubRepertoire[_nActiveRepertoireIndex]).Comment = dlgInfo.Comment;
                if (((Repertoire)_arrboSubRepertoire[_nActiveRepertoireIndex]).Name != dlgInfo.RepertoireName)
                {
                    // Change file name of sub-repertoire
                    string strNewRepertoire = _strRepertoireFolder + @"\" + dlgInfo.RepertoireName + ".xmp";
                    // If a file under the new name already exists, the rename is refused with a
                    // message. The comment and any color change are still saved below.
                    if (File.Exists(strNewRepertoire))
                    {
                        MessageBox.Show(GetLocalization("Message.SubRepertoireRenameFailed"), GetLocalization("Message.SubRepertoireRenameFailedTitel"), MessageBoxButtons.OK);
                    }
                    else
                    {
                        string strOldRepertoire = _strRepertoireFolder + @"\" + ((Repertoire)_arrboSubRepertoire[_nActiveRepertoireIndex]).Name;
                        strNewRepertoire = _strRepertoireFolder + @"\" + dlgInfo.RepertoireName;
                        // The four data files are moved one extension at a time. If one move
                        // throws, the earlier files stay moved and the exception leaves this
                        // method before the save.
                        File.Move(strOldRepertoire + ".xsp", strNewRepertoire + ".xsp");
                        File.Move(strOldRepertoire + ".xmp", strNewRepertoire + ".xmp");
                        File.Move(strOldRepertoire + ".xsc", strNewRepertoire + ".xsc");
                        File.Move(strOldRepertoire + ".xmc", strNewRepertoire + ".xmc");
                        ((Repertoire)_arrboSubRepertoire[_nActiveRepertoireIndex]).Name = dlgInfo.RepertoireName;
                        ((PositionManager)_arrbomPositionManager[_nActiveRepertoireIndex]).SetTableNames(_strRepertoireFolder + @"\" + ((Repertoire)_arrboSubRepertoire[_nActiveRepertoireIndex]).PositionFileName);
                        ((CandidateMoveManager)_arrbomCandidateMoveManager[_nActiveRepertoireIndex]).SetTableNames(_strRepertoireFolder + @"\" + ((Repertoire)_arrboSubRepertoire[_nActiveRepertoireIndex]).CandidateMoveFileName);
                        // The tab and the sub-repertoire list entry are found by GUID, not by
                        // position, and both take the new name.
                        for (int i = 0; i < this.docMain.Documents.Length; i++)
                        {
                            if (this.docMain.Documents[i].Guid == ((Repertoire)_arrboSubRepertoire[_nActiveRepertoireIndex]).GUID)
                            {
                                this.docMain.Documents[i].Text = ((Repertoire)_arrboSubRepertoire[_nActiveRepertoireIndex]).Name;
                            }
                        }
                        for (int i = 0; i < this.lvSubRepertoires.Items.Count; i++)
                        {
                            if (TypConvert.ConvertToGuid(this.lvSubRepertoires.Items[i].Tag) == ((Repertoire)_arrboSubRepertoire[_nActiveRepertoireIndex]).GUID)
                            {
                                this.lvSubRepertoires.Items[i].Text = ((Repertoire)_arrboSubRepertoire[_nActiveRepertoireIndex]).Name;
                                this.lvSubRepertoires.Items[i].SubItems[1].ImageIndex = (((Repertoire)_arrboSubRepertoire[i]).Color == enmColor.White ? 0 : 1);
                            }
                        }
                    }
                }
                // The record is saved in every non-cancelled case, including after a refused
                // rename.
                _bomMainRepertoireManager.SaveRepertoire((Repertoire)_arrboSubRepertoire[_nActiveRepertoireIndex]);
                if (bScoreUpdate)
                {
                    UpdateRepertoireTrainingScore();
                }
            }
        }
        /// <summary>
        /// Stores the move list as four comma-separated strings: White moves, Black moves, and the
        /// position tag of each move. It also stores the board FEN, the side to start and the start
        /// position. Each row's White and Black cells are appended only when not empty, so rows "1.
        /// e4 e5" and "2. Nf3" give White "e4,Nf3" and Black "e5". In training mode or with an
        /// empty list, only the FEN is cleared and the start settings are saved.
        /// </summary>
        private void SaveLastPositionAndMoveList()
        {
            if ((lvMoves.Items.Count > 0) && (_strSubRepertoireFile != String.Empty) && !_bTrainingMode)
            {
                String strMovesWhite = String.Empty;
                String strMovesBlack = String.Empty;
                String strPositionsWhite = String.Empty;
                String strPositionsBlack = String.Empty;
                for (int i = 0; i < lvMoves.Items.Count; i++)
                {
                    if (lvMoves.Items[i].SubItems[1].Text != String.Empty)
                    {
                        // The value from row 0 gets no leading comma, and every later value is
                        // prefixed with one.
                        if (i == 0)
                        {
                            strMovesWhite = lvMoves.Items[i].SubItems[1].Text;
                            strPositionsWhite = TypConvert.ConvertToString(lvMoves.Items[i].SubItems[1].Tag);
                        }
                        else
                        {
                            strMovesWhite = strMovesWhite + "," + lvMoves.Items[i].SubItems[1].Text;
                            strPositionsWhite = strPositionsWhite + "," + lvMoves.Items[i].SubItems[1].Tag;
                        }
                    }
                    if (lvMoves.Items[i].SubItems[2].Text != String.Empty)
                    {
                        if (i == 0)
                        {
                            strMovesBlack = lvMoves.Items[i].SubItems[2].Text;
                            strPositionsBlack = TypConvert.ConvertToString(lvMoves.Items[i].SubItems[2].Tag);
                        }
                        else
                        {
                            strMovesBlack = strMovesBlack + "," + lvMoves.Items[i].SubItems[2].Text;
                            strPositionsBlack = strPositionsBlack + "," + lvMoves.Items[i].SubItems[2].Tag;
                        }
                    }
                }
                ((Repertoire)_arrboSubRepertoire[_nActiveRepertoireIndex]).LastMovesWhite = strMovesWhite;
                ((Repertoire)_arrboSubRepertoire[_nActiveRepertoireIndex]).LastMovesBlack = strMovesBlack;
                ((Repertoire)_arrboSubRepertoire[_nActiveRepertoireIndex]).LastPositionsWhite = strPositionsWhite;
                ((Repertoire)_arrboSubRepertoire[_nActiveRepertoireIndex]).LastPositionsBlack = strPositionsBlack;
                ((Repertoire)_arrboSubRepertoire[_nActiveRepertoireIndex]).LastFENnotation = _objChessboard.ChessBoardGui.FenNotation;
                ((Repertoire)_arrboSubRepertoire[_nActiveRepertoireIndex]).ColorToStart = _udtColorToStart;
                ((Repertoire)_arrboSubRepertoire[_nActiveRepertoireIndex]).StartPosition = _strStartPosition;
                _bomMainRepertoireManager.SaveRepertoire((Repertoire)_arrboSubRepertoire[_nActiveRepertoireIndex]);
            }
            else
            {
                // An empty LastFENnotation is what LoadLastPositionAndMovesList treats as no saved
                // game, so the next load starts a new game from StartPosition.
                if (_strSubRepertoireFile != String.Empty)
                {
                    ((Repertoire)_arrboSubRepertoire[_nActiveRepertoireIndex]).LastFENnotation = String.Empty;
                    ((Repertoire)_arrboSubRepertoire[_nActiveRepertoireIndex]).ColorToStart = _udtColorToStart;
                    ((Repertoire)_arrboSubRepertoire[_nActiveRepertoireIndex]).StartPosition = _strStartPosition;
                    _bomMainRepertoireManager.SaveRepertoire((Repertoire)_arrboSubRepertoire[_nActiveRepertoireIndex]);
                }
            }
        }
        /// <summary>
        /// Rebuilds lvMoves and the board from the active repertoire's saved strings. This happens
        /// only when both a FEN and White moves were saved; otherwise a new game starts from the
        /// stored start position and side. The strings are split on commas, and index i of the
        /// moves pairs with index i of the positions, so each position list needs at least as many
        /// entries as its move list.
        /// </summary>
        private void LoadLastPositionAndMovesList()
        {
            if ((((Repertoire)_arrboSubRepertoire[_nActiveRepertoireIndex]).LastFENnotation != string.Empty) && (((Repertoire)_arrboSubRepertoire[_nActiveRepertoireIndex]).LastMovesWhite != String.Empty))
            {
                String[] strMovesWhite = (((Repertoire)_arrboSubRepertoire[_nActiveRepertoireIndex]).LastMovesWhite).Split(',');
                String[] strMovesBlack = (((Repertoire)_arrboSubRepertoire[_nActiveRepertoireIndex]).LastMovesBlack).Split(',');
                String[] strPositionsWhite = (((Repertoire)_arrboSubRepertoire[_nActiveRepertoireIndex]).LastPositionsWhite).Split(',');
                String[] strPositionsBlack = (((Repertoire)_arrboSubRepertoire[_nActiveRepertoireIndex]).LastPositionsBlack).Split(',');
                string strLastPosition = String.Empty;
                lvMoves.Items.Clear();
                _udtColorToStart = ((Repertoire)_arrboSubRepertoire[_nActiveRepertoireIndex]).ColorToStart;
                _strStartPosition = ((Repertoire)_arrboSubRepertoire[_nActiveRepertoireIndex]).StartPosition;
                // Rows are numbered i + 1 followed by a period. strLastPosition ends up as the
                // last tag written, which is Black's when that row has a Black move.
                for (int i = 0; i < strMovesWhite.Length; i++)
                {
                    GlacialComponents.Controls.GLItem item = new GlacialComponents.Controls.GLItem();
                    item.Text = (i + 1).ToString() + ".";
                    item.SubItems.Add(String.Empty);
                    item.SubItems.Add(String.Empty);
                    lvMoves.Items.Add(item);
                    lvMoves.Items[lvMoves.Items.Count - 1].SubItems[1].Text = strMovesWhite[i];
                    lvMoves.Items[lvMoves.Items.Count - 1].SubItems[1].Tag = strPositionsWhite[i];
                    strLastPosition = strPositionsWhite[i];
                    // Split always returns at least one element, so an empty Black string becomes
                    // one empty entry; it is skipped, or a lone White move would lose its position.
                    if (i < strMovesBlack.Length && strMovesBlack[i] != String.Empty)
                    {
                        lvMoves.Items[lvMoves.Items.Count - 1].SubItems[2].Text = strMovesBlack[i];
                        lvMoves.Items[lvMoves.Items.Count - 1].SubItems[2].Tag = strPositionsBlack[i];
                        strLastPosition = strPositionsBlack[i];
                    }
                }
                // The side to move and the move number come from the counts. White "e4,Nf3" with
                // Black "e5" gives 2 > 1, so Black is to move at move 2. Black "e5,Nc6" gives
                // White to move at move 3. White "e4" with an empty Black string splits to one
                // empty entry, so the second test sets Black to move at move 1.
                if ((strMovesWhite.Length > strMovesBlack.Length) || ((strMovesWhite[0] != String.Empty) && (strMovesBlack[0] == String.Empty)))
                {
                    _udtColorToMove = enmColor.Black;
                    _nMoveNumber = strMovesWhite.Length;
                }
                else
                {
                    _udtColorToMove = enmColor.White;
                    _nMoveNumber = strMovesWhite.Length + 1;
                }
                // Selects and scrolls to the last row, and sets the scrollbar maximum to the last
                // row index.
                if (lvMoves.Items.Count > 0)
                {
                    lvMoves.LastSelectedIndex = lvMoves.Items.Count - 1;
                    lvMoves.EnsureVisible(lvMoves.Items.Count - 1);
                    lvMoves.vPanelScrollBar.Maximum = lvMoves.Items.Count - 1;
                }
                // If the saved FEN is not the tag of the last move, the list and board disagree.
                // The game then restarts from the standard position with White, and that reset is
                // saved at once.
                if (((Repertoire)_arrboSubRepertoire[_nActiveRepertoireIndex]).LastFENnotation != strLastPosition)
                {
                    NewGame(Consts.FEN_START_POSITION, enmColor.White);
                    UpdateChessboardUI();
                    SaveSubRepertoire();
                }
                else
                {
                    // The saved FEN is loaded and its side to move is checked against the one
                    // derived from the move list. A true SideToMove with Black expected, or a
                    // false one with White expected, counts as a mismatch and also restarts from
                    // the standard position.
                    _objChessboard.ChessBoardGui.FenNotation = ((Repertoire)_arrboSubRepertoire[_nActiveRepertoireIndex]).LastFENnotation;
                    if ((_objChessboard.ChessBoardGui.Validation.SideToMove && _udtColorToMove == enmColor.Black) || (!_objChessboard.ChessBoardGui.Validation.SideToMove && (_udtColorToMove == enmColor.White)))
                    {
                        NewGame(Consts.FEN_START_POSITION, enmColor.White);
                        UpdateChessboardUI();
                        SaveSubRepertoire();
                    }
                    else
                    {
                        UpdateUI();
                    }
                }
            }
            else
            {
                NewGame(((Repertoire)_arrboSubRepertoire[_nActiveRepertoireIndex]).StartPosition, ((Repertoire)_arrboSubRepertoire[_nActiveRepertoireIndex]).ColorToStart);
            }
        }
        /// <summary>
        /// Aborts each of the three worker threads whose state is not Pending, then spins until all
        /// three report Pending. CloseSubRepertoire relies on this to return only when no worker is
        /// still running.
        /// </summary>
        private void StopSubRepertoireThreads()
        {
            // Abort is called only on threads that are still running (not Pending).
            if (_statePositionTree != enmState.Pending)
            {
                _threadPositionTree.Abort();
            }
            if (_statePositionList != enmState.Pending)
            {
                _threadPositionList.Abort();
            }
            if (_stateTrainingScore != enmState.Pending)
            {
                _threadTrainingScore.Abort();
            }
            // This busy-waits until all three worker threads report Pending. It only ends when each
            // thread sets its state to Pending itself, even after Abort.
            do
            {
            } while ((_stateTrainingScore != enmState.Pending) || (_statePositionList != enmState.Pending) || (_statePositionTree != enmState.Pending));
        }
        /// <summary>
        /// Runs when the training form closes. It shows the main form again, detaches this handler,
        /// disposes the form and clears the field, re-enables the electronic board, and calls
        /// ShowSubRepertoire so the active sub-repertoire's state and panels are reloaded.
        /// </summary>
        private void frmTrainingCenter_Closed(Object sender, EventArgs e)
        {
            this.Visible = true;
            _frmTrainingCenter.Closed -= new System.EventHandler(this.frmTrainingCenter_Closed);
            _frmTrainingCenter.Dispose();
            _frmTrainingCenter = null;
            DgtEletronicBoardEnable();
            ShowSubRepertoire();
        }
        /// <summary>
        /// Hands control from the main form to a new TrainingCenter form. The engine is stopped and
        /// the repertoire saved before the shared lists and ini are passed in, so the saved state
        /// includes the current move list. The main form stays hidden until
        /// frmTrainingCenter_Closed shows it again.
        /// </summary>
        private void ToggleTrainingMode()
        {
            // Disable DGT board
            DgtEletronicBoardDisable();
            // Open training dialog
            _frmTrainingCenter = new TrainingCenter();
            XboardChessEngine_Stop();
            // Save repertoire
            SaveSubRepertoire();
            // set training parameter
            _frmTrainingCenter.Set(_arrboSubRepertoire, _arrbomPositionManager, _arrbomCandidateMoveManager, _boIni, rBassRecording);
            // Load options
            LoadTrainingOptions();
            // A stored window position is used only when both coordinates are zero or more; any
            // negative value leaves the form at its default start position.
            if ((coTrainingOptions.WindowStartPositionX >= 0) && (coTrainingOptions.WindowStartPositionY >= 0))
            {
                _frmTrainingCenter.Location = new System.Drawing.Point(coTrainingOptions.WindowStartPositionX, coTrainingOptions.WindowStartPositionY);
                _frmTrainingCenter.StartPosition = FormStartPosition.Manual;
            }
            this.Visible = false;
            _frmTrainingCenter.Show();
            _frmTrainingCenter.ShowWizard();
            // The Closed handler is attached after Show and ShowWizard, and
            // frmTrainingCenter_Closed removes it again.
            _frmTrainingCenter.Closed += new System.EventHandler(this.frmTrainingCenter_Closed);
        }
        /// <summary>
        /// Records a wrong training answer. It resets the run counters, prepends a 0 to the
        /// position's training results, recomputes and saves its score, then replays the correct
        /// move, plays the wrong-move sound, holds the board for the configured wait time and moves
        /// on to the next training position. Any exception is shown with its source.
        /// </summary>
        private void TrainingWrongMove(string strCorrectSAN)
        {
            try
            {
                // Spins until the training score thread reports Pending before the position data
                // is read and changed.
                do
                {
                } while (_stateTrainingScore != enmState.Pending);
                _nTrainingNumberOfCorrectRuns = 0;
                _bTrainingLineNotCorrect = true;
                _nTrainingStatisticCorrectAnswersInARow = 0;
                Position boPosition = ((PositionManager)_arrbomPositionManager[_nActiveRepertoireIndex]).GetPosition(_strTrainingLastPosition);
                boPosition.TraingLastDate = DateTime.Now;
                // Results keep ten entries, newest first: "0" plus the first nine old characters,
                // so "1111100000" becomes "0111110000". A results string shorter than nine
                // characters makes Substring throw, and the catch below reports it.
                boPosition.TrainingResults = "0" + (boPosition.TrainingResults).Substring(0, 9);
                boPosition.TrainingScore = GetTrainingScore(boPosition.TrainingResults);
                boPosition.TraingLastDate = DateTime.Now;
                ((PositionManager)_arrbomPositionManager[_nActiveRepertoireIndex]).SavePosition(boPosition, true);
                // Update training UI
                lblTrainingLastMoveResult.Text = "Last move was wrong";
                lblTrainingSpecialEvent.Text = String.Empty;
                lblTrainingLastMoveResult.ForeColor = Color.Red;
                // The board goes back to the position before the wrong answer, so the correct SAN
                // move is played from that position.
                _objChessboard.ChessBoardGui.FenNotation = _strTrainingLastPosition;
                // The flag is true only while the correct move is being played.
                _bTrainingMoveWrong = true;
                _objChessboard.ChessBoardGui.Validation.Move(strCorrectSAN);
                _bTrainingMoveWrong = false;
                UpdateCandidateListView();
                // Update statistic
                _nTrainingStatisticNumberOfPositions++;
                _nTrainingStatisticWrongAnswers++;
                ((Control)_objChessboard).Refresh();
                Sound.SoundEngine.PlayGameEventSound(Utilities.SoundEffects.WRONG_TRAINING_MOVE, rBassRecording, _boIni.NoBoardSounds);
                // TrainingShowCorrectMove reads the from and to squares from the validation
                // object, so this call has to come after Validation.Move.
                TrainingShowCorrectMove(_boIni.TrainingWaitTime);
                if (_boIni.TrainingWaitForSpaceAfterWrongMove)
                {
                    TrainingWaitForSpace();
                }
                // The next position is set only after the wait, so the correct move stays on the
                // board until the wait ends.
                SetTrainingPosition();
                UpdateTrainingStatistic();
                UpdatePositionUI();
            }
            catch (Exception ex)
            {
                MessageBox.Show("An error occured in the application: Source:" + ex.Source + ", error: " + ex.Message, "Application error", MessageBoxButtons.OK);
            }
        }
        /// <summary>
        /// Holds the board on the correct move for nWaitTimeInSeconds seconds. It stores the move's
        /// from and to squares, disables the form, shows the press-space label and starts the label
        /// timer, and the finally block undoes all of these.
        /// </summary>
        private void TrainingShowCorrectMove(int nWaitTimeInSeconds)
        {
            try
            {
                try
                {
                    _strTrainingCorrectMoveSquareSource = _objChessboard.ChessBoardGui.Validation.MovedFrom;
                    _strTrainingCorrectMoveSquareTarget = _objChessboard.ChessBoardGui.Validation.MovedTo;
                    lblTrainingPressSpace.Visible = true;
                    this.Enabled = false;
                    this.Cursor = Cursors.WaitCursor;
                    _stateTrainingWaitForSpace = Utilities.enmState.Active;
                    timerWaitingForSpace.Enabled = true;
                    DateTime boStartTime = System.DateTime.Now;
                    TimeSpan boThinkTime;
                    // The loop polls the clock until the interval has passed, for example 3
                    // seconds after boStartTime. Window messages are pumped only once, after the
                    // loop ends.
                    do
                    {
                        boThinkTime = TimeSpan.FromSeconds(nWaitTimeInSeconds);
                    } while (boThinkTime > (System.DateTime.Now - boStartTime));
                    Application.DoEvents();
                }
                catch (Exception ex)
                {
                    MessageBox.Show("An error occured in the application: Source:" + ex.Source + ", error: " + ex.Message, "Application error", MessageBoxButtons.OK);
                }
                finally
                {
                    // The cursor, label, form and timer are restored even when the wait throws.
                    // Anything thrown past the inner handler is dropped by the empty outer catch.
                    this.Cursor = Cursors.Default;
                    lblTrainingPressSpace.Visible = false;
                    this.Enabled = true;
                    timerWaitingForSpace.Enabled = false;
                }
            }
            catch
            {
            }
        }
        private void TrainingWaitForSpace()
        {
        }
        /// <summary>
        /// Each tick sets the prompt either to empty or to the press-space text, depending on
        /// _bTrainingWaitingForSpaceShow, which this method does not change.
        /// </summary>
        private void timerWaitingForSpace_Tick(object sender, EventArgs e)
        {
            if (_bTrainingWaitingForSpaceShow)
            {
                lblTrainingPressSpace.Text = String.Empty;
            }
            else
            {
                lblTrainingPressSpace.Text = "--- PRESS SPACE TO CONTINUE ---";
            }
        }
        private void timerShowCorrectMove_Tick(object sender, EventArgs e)
        {
        }
    }
}
