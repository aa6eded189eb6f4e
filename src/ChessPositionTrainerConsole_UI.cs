/*
 * Keeps the main window's docking renderer, and the enabled state of its menus, toolbar buttons
 * and docked tabs, in step with the console's current mode. UpdateRenderer copies the renderer
 * choice held in _boIni onto docMain and ignores any failure. UpdateUI reads its flags in a fixed
 * order: _bRepertoireLoaded, then _bPositionEditOn, then _bSubRepertoireActive, then
 * _bTrainingMode, and _strSubRepertoireFile further splits the non-training case. Each call sets
 * most controls anew from these flags, so it can be called again whenever a flag changes. With a
 * sub-repertoire active and a file set, it finishes by refreshing the candidate list and the
 * position display.
 */
using System;
using System.Resources;
using System.Windows.Forms;
using Cafechess.Validation;
using ICSharpCode.SharpZipLib.Zip;
using TD.SandBar;
using TD.SandDock;
using TD.SandDock.Rendering;
using DgtElectronicBoardCpt;

namespace ChessPositionTrainer
{
    /// <summary>
    /// UI-related methods of ChessPositionTrainerConsole
    /// </summary>
    public partial class ChessPositionTrainerConsole
    {
        /// <summary>
        /// Sets the renderer
        /// </summary>
        private void UpdateRenderer()
        {
            // Any exception thrown while creating or assigning a renderer is swallowed. A failure
            // leaves docMain with whatever renderer it already had, and nothing is reported.
            try
            {
                // _boIni.Renderer is a Utilities.enmRenderer value. Each of the three handled
                // values creates a new renderer object and assigns it to docMain.
                switch (_boIni.Renderer)
                {
                    case Utilities.enmRenderer.WhidbeyRenderer:
                        docMain.Renderer = new TD.SandDock.Rendering.WhidbeyRenderer();
                        break;
                    case Utilities.enmRenderer.EverettRenderer:
                        docMain.Renderer = new TD.SandDock.Rendering.EverettRenderer();
                        break;
                    case Utilities.enmRenderer.Office2003Renderer:
                        docMain.Renderer = new TD.SandDock.Rendering.Office2003Renderer();
                        break;
                    // Any other enum value ends up here and leaves the current renderer unchanged.
                    default:
                        break;
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Updates the UI
        /// </summary>
        private void UpdateUI()
        {
            // An exception from any assignment below stops the method at that point, so controls
            // after it keep their earlier state. The error text is shown in a message box and is
            // not passed on to the caller.
            try
            {
                // This check comes first, so the edit flag and the sub-repertoire flags have no
                // effect until a repertoire is loaded.
                if (!_bRepertoireLoaded)
                {
                    // Every docked tab this method handles is closed in this state. That includes
                    // the comment and engine tabs, which the edit branch leaves alone.
                    tabPosition.Close();
                    tabPositionList.Close();
                    tabPositionComment.Close();
                    tabXboardEngine.Close();
                    tabPositionTree.Close();
                    tabRepertoireScore.Close();
                    tabTrainingResult.Close();
                    tabSubRepertoires.Close();
                    tabMoveList.Close();
                    tabCandidateMoves.Close();

                    tbbtnTraining.Enabled = false;

                    menuMainMoveBackward.Enabled = false;
                    menuMainMoveForward.Enabled = false;

                    menuMainRepertoireClose.Enabled = false;
                    menuMainRepertoireDelete.Enabled = false;
                    menuMainRepertoireZIP.Enabled = false;

                    // The parent menus menuMainSubRepertoire, menuMainView, menuMainPosition,
                    // menuMainMove and menuMainTraining are disabled along with many of their
                    // items. The items keep their own Enabled values, which matter again once a
                    // later call enables the parent.
                    menuMainSubRepertoire.Enabled = false;
                    menuMainExtraFixPositionNotations.Enabled = false;
                    menuMainSubRepertoireSave.Enabled = false;
                    menuMainSubRepertoireInfo.Enabled = false;
                    menuMainSubRepertoireRefresh.Enabled = false;
                    menuMainSubRepertoireRestart.Enabled = false;
                    menuMainSubRepertoireImportIntoCurrent.Enabled = false;
                    menuMainSubRepertoireCopy.Enabled = false;
                    menuMainSubRepertoireSplit.Enabled = false;
                    menuMainSubRepertoireMerge.Enabled = false;
                    menuMainSubRepertoireRunBacksolving.Enabled = false;
                    menuMainSubRepertoireResetAllTrainingScores.Enabled = false;
                    menuMainSubRepertoireImport.Enabled = false;
                    menuMainSubRepertoireExport.Enabled = false;
                    menuMainSubRepertoireImportEPD.Enabled = false;
                    menuMainSubRepertoireExportEPD.Enabled = false;
                    menuMainSubRepertoireRemoveMarks.Enabled = false;
                
                    menuMainPositionSwitchSide.Enabled = false;
                    menuMainTrainingStart.Enabled = false;
                    menuMainTraining.Enabled = false;
                    menuMainPosition.Enabled = false;
                    menuMainMove.Enabled = false;

                    menuMainExtraCheckMyGames.Enabled = false;

                    menuMainView.Enabled = false;

                    menuMainExtraEngine.Enabled = false;
                    menuMainExtraFixPositionNotations.Enabled = false;

                    // On the toolbar, only close, load and new repertoire stay available.
                    // tbbtnOptions is not assigned in this branch and keeps its current state.
                    tbbtnClose.Enabled = true;
                    tbbtnLoadRepertoire.Enabled = true;
                    tbbtnMoveBack.Enabled = false;
                    tbbtnMoveForward.Enabled = false;
                    tbbtnNewRepertoire.Enabled = true;
                    tbbtnRestart.Enabled = false;
                    tbbtnSwitchSides.Enabled = false;
                    tbbtnTraining.Enabled = false;
                    tbbtnColorToMove.Enabled = false;
                    btnTakeSnapshot.Enabled = false;
                    tbbtnPositionLastBranch.Enabled = false;
                    tbbtnPositionNextBranch.Enabled = false;
                    // DGT board support is disabled here and in the edit branch. It is enabled
                    // only in the branch where a sub-repertoire is active.
                    mnDgtSupport.Enabled = false;
                }
                else if (_bPositionEditOn)
                {
                    // Position-edit mode, reached only with a repertoire loaded. The toolbar is
                    // reduced to switching sides and choosing the side to move.
                    tbbtnClose.Enabled = false;
                    tbbtnLoadRepertoire.Enabled = false;
                    tbbtnMoveBack.Enabled = false;
                    tbbtnMoveForward.Enabled = false;
                    tbbtnNewRepertoire.Enabled = false;
                    tbbtnRestart.Enabled = false;
                    tbbtnSwitchSides.Enabled = true;
                    tbbtnTraining.Enabled = false;
                    tbbtnColorToMove.Enabled = true;
                    // tbbtnOptions here and menuMainExtraOptions below are assigned in no other
                    // branch of this method. Their disabled state therefore carries over into
                    // later calls of UpdateUI.
                    tbbtnOptions.Enabled = false;
                    btnTakeSnapshot.Enabled = false;
                
                    // The comment tab and the engine tab are not closed in this mode, so if they
                    // were open before editing they stay open.
                    tabPosition.Close();
                    tabPositionList.Close();
                    tabPositionTree.Close();
                    tabRepertoireScore.Close();
                    tabTrainingResult.Close();
                    tabSubRepertoires.Close();
                    tabMoveList.Close();
                    tabCandidateMoves.Close();

                    menuMainMoveBackward.Enabled = false;
                    menuMainMoveForward.Enabled = false;

                    menuMainSubRepertoire.Enabled = false;
                    menuMainExtraFixPositionNotations.Enabled = false;
                    menuMainSubRepertoireSave.Enabled = false;
                    menuMainSubRepertoireInfo.Enabled = false;
                    menuMainSubRepertoireImportIntoCurrent.Enabled = false;
                    menuMainSubRepertoireCopy.Enabled = false;
                    menuMainSubRepertoireSplit.Enabled = false;
                    menuMainSubRepertoireMerge.Enabled = false;
                    menuMainSubRepertoireResetAllTrainingScores.Enabled = false;
                    menuMainSubRepertoireImport.Enabled = false;
                    menuMainSubRepertoireExport.Enabled = false;
                    menuMainSubRepertoireImportEPD.Enabled = false;
                    menuMainSubRepertoireExportEPD.Enabled = false;
                    menuMainSubRepertoireRemoveMarks.Enabled = false;
                
                    menuMainRepertoireClose.Enabled = false;
                    menuMainRepertoireZIP.Enabled = false;
                    menuMainRepertoireDelete.Enabled = false;
                    menuMainSubRepertoireRefresh.Enabled = false;
                    menuMainSubRepertoireRestart.Enabled = false;
                    // menuMainPositionSwitchSide is the only menu item this branch enables.
                    menuMainPositionSwitchSide.Enabled = true;
                    menuMainTrainingStart.Enabled = false;
                    menuMainTraining.Enabled = false;
                    menuMainPosition.Enabled = false;
                    menuMainPositionTakeSnapshot.Enabled = false;
                    menuMainMove.Enabled = false;

                    menuMainView.Enabled = false;

                    menuMainExtraCheckMyGames.Enabled = false;
                    menuMainExtraOptions.Enabled = false;
                    mnDgtSupport.Enabled = false;
                }
                else
                {
                    // Normal mode: a repertoire is loaded and no position is being edited. The
                    // toolbar is first fully enabled and then narrowed by the sub-repertoire and
                    // file checks below, so the order of these assignments decides the final
                    // state.
                    tbbtnClose.Enabled = true;
                    tbbtnLoadRepertoire.Enabled = true;
                    tbbtnMoveBack.Enabled = true;
                    tbbtnMoveForward.Enabled = true;
                    tbbtnNewRepertoire.Enabled = true;
                    tbbtnRestart.Enabled = true;
                    tbbtnSwitchSides.Enabled = true;
                    tbbtnTraining.Enabled = true;
                    tbbtnColorToMove.Enabled = true;
                    btnTakeSnapshot.Enabled = true;

                    // _bSubRepertoireActive splits the rest. With a sub-repertoire active, the
                    // board, training and navigation controls are offered. Otherwise only
                    // repertoire management and the sub-repertoire tab remain.
                    if (_bSubRepertoireActive)
                    {
                        // When SideToMove is true, image 0 is selected; when it is false, image 1
                        // is selected. The value is read through _objChessboard, so a null board
                        // raises an exception here. The outer catch reports it, and every later
                        // assignment is skipped.
                        tbbtnColorToMove.ImageIndex = (_objChessboard.ChessBoardGui.Validation.SideToMove) ? 0 : 1;

                        tbbtnTraining.Enabled = true;

                        menuMainPositionSwitchSide.Enabled = true;
                        menuMainRepertoireClose.Enabled = true;
                        menuMainRepertoireZIP.Enabled = true;
                        menuMainRepertoireDelete.Enabled = true;

                        menuMainView.Enabled = true;

                        menuMainTraining.Enabled = true;

                        mnDgtSupport.Enabled = true;

                        // Training mode hides the browsing tabs, opens only the training result
                        // tab, and disables the menus that edit or navigate the repertoire.
                        if (_bTrainingMode)
                        {
                            tabPosition.Close();
                            tabPositionList.Close();
                            tabPositionTree.Close();
                            tabSubRepertoires.Close();
                            // IsInContainer is checked so that Open is called only when the tab is
                            // not already docked. The Close calls on the other tabs have no such
                            // guard.
                            if (!tabTrainingResult.IsInContainer) tabTrainingResult.Open();
                            tabMoveList.Close();
                            tabCandidateMoves.Close();

                            // The same tbbtnTraining button both starts and stops training. Its
                            // caption and tooltip are set back in the non-training branch below.
                            tbbtnTraining.Text = "Stop";
                            tbbtnTraining.ToolTipText = "Stop training mode";

                            // Starting training again is disabled while training runs; the toolbar
                            // button offers stopping instead.
                            menuMainTrainingStart.Enabled = false;

                            menuMainMoveBackward.Enabled = false;
                            menuMainMoveForward.Enabled = false;

                            menuMainSubRepertoireSave.Enabled = false;
                            menuMainSubRepertoireInfo.Enabled = false;
                            menuMainSubRepertoireImportIntoCurrent.Enabled = false;
                            menuMainSubRepertoireCopy.Enabled = false;
                            menuMainSubRepertoireSplit.Enabled = false;
                            menuMainSubRepertoireMerge.Enabled = false;
                            menuMainSubRepertoireResetAllTrainingScores.Enabled = false;
                            menuMainSubRepertoireImport.Enabled = false;
                            menuMainSubRepertoireExport.Enabled = false;
                            menuMainSubRepertoireImportEPD.Enabled = false;
                            menuMainSubRepertoireExportEPD.Enabled = false;
                            menuMainSubRepertoireRemoveMarks.Enabled = false;

                            menuMainPosition.Enabled = false;
                            menuMainMove.Enabled = false;

                            // Of the view items assigned here, only the training and repertoire
                            // score views are left selectable.
                            menuMainViewTraining.Enabled = true;
                            menuMainViewSubRepertoires.Enabled = true;
                            menuMainViewPositionData.Enabled = false;
                            menuMainViewPositionList.Enabled = false;
                            menuMainViewPositionTree.Enabled = false;
                            menuMainViewCandidateMoves.Enabled = false;
                            menuMainViewRepertoireScore.Enabled = true;
                            menuMainViewMoveList.Enabled = false;
                            // This assignment follows the one above, so the sub-repertoire view
                            // item ends up disabled during training.
                            menuMainViewSubRepertoires.Enabled = false;
                        
                            menuMainSubRepertoireRestart.Enabled = false;
                            menuMainSubRepertoireImport.Enabled = false;

                            // The whole sub-repertoire menu, the notation-fix item and the
                            // game-check item are disabled for as long as training runs.
                            menuMainSubRepertoire.Enabled = false;
                            menuMainExtraFixPositionNotations.Enabled = false;
                            menuMainExtraCheckMyGames.Enabled = false;
                        }
                        else
                        {
                            // Leaving training closes the result tab and restores the button's
                            // start-training caption and tooltip.
                            tabTrainingResult.Close();

                            tbbtnTraining.Text = "Training";
                            tbbtnTraining.ToolTipText = "Start training mode";

                            menuMainTrainingStart.Enabled = true;

                            menuMainMoveBackward.Enabled = true;
                            menuMainMoveForward.Enabled = true;

                            menuMainSubRepertoire.Enabled = true;
                            // The file check decides whether the per-file controls are available.
                            // When _strSubRepertoireFile differs from string.Empty, the whole
                            // sub-repertoire item group, branch navigation, the engine, snapshot
                            // and side-to-move controls are enabled; otherwise every one of them
                            // is disabled.
                            if (_strSubRepertoireFile != string.Empty)
                            {
                                menuMainSubRepertoireRefresh.Enabled = true;

                                menuMainSubRepertoireSave.Enabled = true;
                                menuMainSubRepertoireInfo.Enabled = true;
                                menuMainSubRepertoireRestart.Enabled = true;
                                menuMainSubRepertoireClose.Enabled = true;
                                menuMainSubRepertoireRemove.Enabled = true;
                                menuMainSubRepertoireDelete.Enabled = true;
                                menuMainSubRepertoireAddExisting.Enabled = true;
                                menuMainSubRepertoireAddNewRepertoire.Enabled = true;
                                menuMainSubRepertoireImportIntoCurrent.Enabled = true;
                                menuMainSubRepertoireCopy.Enabled = true;
                                menuMainSubRepertoireSplit.Enabled = true;
                                menuMainSubRepertoireMerge.Enabled = true;
                                menuMainSubRepertoireResetAllTrainingScores.Enabled = true;
                                menuMainSubRepertoireRunBacksolving.Enabled = true;
                                menuMainSubRepertoireImport.Enabled = true;
                                menuMainSubRepertoireExport.Enabled = true;
                                menuMainSubRepertoireImportEPD.Enabled = true;
                                menuMainSubRepertoireExportEPD.Enabled = true;
                                menuMainSubRepertoireRemoveMarks.Enabled = true;

                                menuMainExtraCheckMyGames.Enabled = true;

                                menuMainExtraEngine.Enabled = true;
                                tbbtnPositionLastBranch.Enabled = true;
                                tbbtnPositionNextBranch.Enabled = true;
                                menuMainExtraEngine.Enabled = true;
                                menuMainExtraFixPositionNotations.Enabled = true;
                            
                                tbbtnColorToMove.Enabled = true;
                                btnTakeSnapshot.Enabled = true;
                            }
                            else
                            {
                                menuMainSubRepertoireRefresh.Enabled = false;

                                menuMainSubRepertoireSave.Enabled = false;
                                menuMainSubRepertoireInfo.Enabled = false;
                                menuMainSubRepertoireRestart.Enabled = false;
                                menuMainSubRepertoireClose.Enabled = false;
                                menuMainSubRepertoireRemove.Enabled = false;
                                menuMainSubRepertoireDelete.Enabled = false;
                                menuMainSubRepertoireAddExisting.Enabled = false;
                                menuMainSubRepertoireAddNewRepertoire.Enabled = false;
                                menuMainSubRepertoireImportIntoCurrent.Enabled = false;
                                menuMainSubRepertoireCopy.Enabled = false;
                                menuMainSubRepertoireSplit.Enabled = false;
                                menuMainSubRepertoireMerge.Enabled = false;
                                menuMainSubRepertoireResetAllTrainingScores.Enabled = false;
                                menuMainSubRepertoireRunBacksolving.Enabled = false;
                                menuMainSubRepertoireImport.Enabled = false;
                                menuMainSubRepertoireExport.Enabled = false;
                                menuMainSubRepertoireImportEPD.Enabled = false;
                                menuMainSubRepertoireExportEPD.Enabled = false;
                                menuMainSubRepertoireRemoveMarks.Enabled = false;

                                menuMainExtraCheckMyGames.Enabled = false;

                                menuMainExtraEngine.Enabled = false;
                                tbbtnPositionLastBranch.Enabled = false;
                                tbbtnPositionNextBranch.Enabled = false;
                                menuMainExtraEngine.Enabled = false;
                                menuMainExtraFixPositionNotations.Enabled = false;
                            
                                tbbtnColorToMove.Enabled = false;
                                btnTakeSnapshot.Enabled = false;
                            }

                            // This runs after both file branches, so the import item is enabled
                            // whenever training is off, even when no sub-repertoire file is set.
                            menuMainSubRepertoireImport.Enabled = true;

                            menuMainPosition.Enabled = true;
                            menuMainMove.Enabled = true;

                            // Outside training, every view item except the training view is
                            // enabled.
                            menuMainView.Enabled = true;
                            menuMainViewSubRepertoires.Enabled = true;
                            menuMainViewRepertoireScore.Enabled = true;
                            menuMainViewPositionData.Enabled = true;
                            menuMainViewPositionList.Enabled = true;
                            menuMainViewPositionTree.Enabled = true;
                            menuMainViewPositionComment.Enabled = true;
                            menuMainViewCandidateMoves.Enabled = true;
                            menuMainViewMoveList.Enabled = true;
                            menuMainViewXboardEngine.Enabled = true;
                            menuMainViewTraining.Enabled = false;

                            // Refresh makes lvMoves repaint at once rather than waiting for the
                            // next paint message.
                            lvMoves.Refresh();
                        }
                        // Runs in both the training and non-training states, but only when a
                        // sub-repertoire file is set. The candidate list is updated before the
                        // position display.
                        if (_strSubRepertoireFile != string.Empty)
                        {
                            UpdateCandidateListView();
                            UpdatePositionUI();
                        }
                    }
                    else
                    {
                        // No active sub-repertoire: every tab is closed except the sub-repertoire
                        // tab. That tab is opened if it is not already docked.
                        tabPosition.Close();
                        tabPositionList.Close();
                        tabPositionTree.Close();
                        tabPositionComment.Close();
                        tabXboardEngine.Close();
                        tabRepertoireScore.Close();
                        tabTrainingResult.Close();
                        tabMoveList.Close();
                        tabCandidateMoves.Close();
                        if (!tabSubRepertoires.IsInContainer)
                        {
                            tabSubRepertoires.Open();
                        }

                        // Training, branch navigation and move navigation are all disabled in this
                        // state.
                        tbbtnTraining.Enabled = false;

                        menuMainExtraEngine.Enabled = false;
                        tbbtnPositionLastBranch.Enabled = false;
                        tbbtnPositionNextBranch.Enabled = false;
                        menuMainMoveBackward.Enabled = false;
                        menuMainMoveForward.Enabled = false;

                        // menuMainSubRepertoire stays enabled. Of its items, only AddExisting and
                        // AddNewRepertoire are switched on further down.
                        menuMainSubRepertoire.Enabled = true;
                        menuMainExtraFixPositionNotations.Enabled = true;
                        menuMainSubRepertoireSave.Enabled = false;
                        menuMainSubRepertoireInfo.Enabled = false;

                        // Repertoire-level close, ZIP and delete stay available, since this branch
                        // is reached only with a repertoire loaded.
                        menuMainRepertoireClose.Enabled = true;
                        menuMainRepertoireZIP.Enabled = true;
                        menuMainRepertoireDelete.Enabled = true;
                        menuMainSubRepertoireRefresh.Enabled = false;
                        menuMainSubRepertoireRestart.Enabled = false;
                        menuMainSubRepertoireImportIntoCurrent.Enabled = false;
                        menuMainSubRepertoireCopy.Enabled = false;
                        menuMainSubRepertoireSplit.Enabled = false;
                        menuMainSubRepertoireMerge.Enabled = false;
                        menuMainSubRepertoireResetAllTrainingScores.Enabled = false;
                        menuMainSubRepertoireRunBacksolving.Enabled = false;
                        menuMainSubRepertoireImport.Enabled = false;
                        menuMainSubRepertoireExport.Enabled = false;
                        menuMainSubRepertoireImportEPD.Enabled = false;
                        menuMainSubRepertoireExportEPD.Enabled = false;
                        menuMainSubRepertoireRemoveMarks.Enabled = false;

                        menuMainPositionSwitchSide.Enabled = false;
                        menuMainTrainingStart.Enabled = false;
                        menuMainTraining.Enabled = false;
                        menuMainPosition.Enabled = false;
                        menuMainMove.Enabled = false;

                        menuMainExtraCheckMyGames.Enabled = false;

                        menuMainExtraEngine.Enabled = false;
                        // This assignment follows the earlier true one, so
                        // menuMainExtraFixPositionNotations ends up disabled in this state.
                        menuMainExtraFixPositionNotations.Enabled = false;

                        // The view menu stays enabled, but only its sub-repertoire item can be
                        // selected.
                        menuMainView.Enabled = true;
                        menuMainViewSubRepertoires.Enabled = true;
                        menuMainViewMoveList.Enabled = false;
                        menuMainViewCandidateMoves.Enabled = false;
                        menuMainViewPositionData.Enabled = false;
                        menuMainViewTraining.Enabled = false;
                        menuMainViewPositionList.Enabled = false;
                        menuMainViewPositionTree.Enabled = false;
                        menuMainViewPositionComment.Enabled = false;
                        menuMainViewRepertoireScore.Enabled = false;
                        menuMainViewXboardEngine.Enabled = false;

                        menuMainSubRepertoireAddExisting.Enabled = true;
                        menuMainSubRepertoireAddNewRepertoire.Enabled = true;
                        menuMainSubRepertoireRemove.Enabled = false;
                        menuMainSubRepertoireDelete.Enabled = false;
                        menuMainSubRepertoireClose.Enabled = false;

                        tbbtnColorToMove.Enabled = false;
                        btnTakeSnapshot.Enabled = false;

                        // DGT support is disabled whenever no sub-repertoire is active.
                        mnDgtSupport.Enabled = false;
                    }
                }
            }
            catch (Exception e)
            {
                // Only the exception's message is shown, not its type or stack trace. The method
                // then returns normally, leaving whatever state the controls had reached.
                MessageBox.Show("An error occured while updating the UI: " + e.Message, "Application error");
            }
        }
    }
}
