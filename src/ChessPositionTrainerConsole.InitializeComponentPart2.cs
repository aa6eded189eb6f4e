/*
 * Continues the form's setup. It builds the Position, Move, Training, Extra, View and help menus
 * and the main toolbar from the form's resources, then wires each item's handler.
 */
using System;
using System.Text;
using System.Drawing;
using System.Resources;
using System.Data.SqlClient;
using System.Windows.Forms;

using FirebirdSql.Data.FirebirdClient;

using Cafechess.Engines;
using Cafechess.Validation;

using DgtElectronicBoardCpt;

namespace ChessPositionTrainer
{
  public partial class ChessPositionTrainerConsole : System.Windows.Forms.Form, IValidationEvents, IChessEngineEvents, IDgtEvents
  {
        private void InitializeComponentPart2()
        {
            ResourceManager resources = new System.Resources.ResourceManager(typeof(ChessPositionTrainerConsole));

            this.menuMainSubRepertoireRunBacksolvingInformator.Activate += new System.EventHandler(this.menuMainSubRepertoireRunBacksolvingInformator_Activate);

            this.menuMainSubRepertoireRunBacksolvingComputer.Text = resources.GetString("menuMainSubRepertoireRunBacksolvingComputer.Text");
            this.menuMainSubRepertoireRunBacksolvingComputer.ToolTipText = resources.GetString("menuMainSubRepertoireRunBacksolvingComputer.ToolTipText");

            this.menuMainSubRepertoireRunBacksolvingComputer.Activate += new System.EventHandler(this.menuMainSubRepertoireRunBacksolvingComputer_Activate);

            this.menuMainPosition.MenuItems.AddRange(new TD.SandBar.MenuButtonItem[] {
            this.menuMainPositionEditMode,
            this.menuMainPositionDelete,
            this.menuMainPositionLastBranch,
            this.menuMainPositionNextBranch,
            this.menuButtonItem3,
            this.menuButtonItem4,
            this.menuMainPositionGoToWithMoreThanOneCandidateMove,
            this.menuMainPositionCopy,
            this.menuMainPositionPaste,
            this.menuMainPositionResetTrainingScore,
            this.menuMainPositionSwitchSide,
            this.menuMainPositionTakeSnapshot});

            this.menuMainPosition.Text = resources.GetString("menuMainPosition.Text");
            this.menuMainPosition.ToolTipText = resources.GetString("menuMainPosition.ToolTipText");
            this.menuMainPosition.BeforePopup += new TD.SandBar.MenuItemBase.BeforePopupEventHandler(this.menuMainPosition_BeforePopup);

            this.menuMainPositionEditMode.Image = ((System.Drawing.Image)(resources.GetObject("menuMainPositionEditMode.Image")));
            this.menuMainPositionEditMode.MenuItems.AddRange(new TD.SandBar.MenuButtonItem[] {
            this.menuMainPositionEditModeNewPosition,
            this.menuMainPositionEditModeCurrentPosition});

            this.menuMainPositionEditMode.Text = resources.GetString("menuMainPositionEditMode.Text");
            this.menuMainPositionEditMode.ToolTipText = resources.GetString("menuMainPositionEditMode.ToolTipText");
            this.menuMainPositionEditModeNewPosition.Shortcut = ((System.Windows.Forms.Shortcut)(System.Windows.Forms.Shortcut.CtrlShiftP));
            this.menuMainPositionEditModeNewPosition.Text = resources.GetString("menuMainPositionEditModeNewPosition.Text");
            this.menuMainPositionEditModeNewPosition.ToolTipText = resources.GetString("menuMainPositionEditModeNewPosition.ToolTipText");
            this.menuMainPositionEditModeNewPosition.Activate += new System.EventHandler(this.menuMainPositionEditModeNewPosition_Activate);
            this.menuMainPositionEditModeCurrentPosition.Shortcut = ((System.Windows.Forms.Shortcut)(System.Windows.Forms.Shortcut.CtrlP));
            this.menuMainPositionEditModeCurrentPosition.Text = resources.GetString("menuMainPositionEditModeCurrentPosition.Text");
            this.menuMainPositionEditModeCurrentPosition.ToolTipText = resources.GetString("menuMainPositionEditModeCurrentPosition.ToolTipText");
            this.menuMainPositionEditModeCurrentPosition.Activate += new System.EventHandler(this.menuMainPositionEditModeCurrentPosition_Activate);
            this.menuMainPositionDelete.Image = ((System.Drawing.Image)(resources.GetObject("menuMainPositionDelete.Image")));
            this.menuMainPositionDelete.Text = resources.GetString("menuMainPositionDelete.Text");
            this.menuMainPositionDelete.ToolTipText = resources.GetString("menuMainPositionDelete.ToolTipText");
            this.menuMainPositionDelete.Activate += new System.EventHandler(this.menuMainPositionDelete_Activate);
            this.menuMainPositionLastBranch.BeginGroup = true;
            this.menuMainPositionLastBranch.Image = ((System.Drawing.Image)(resources.GetObject("menuMainPositionLastBranch.Image")));
            this.menuMainPositionLastBranch.Shortcut = ((System.Windows.Forms.Shortcut)(System.Windows.Forms.Shortcut.F1));
            this.menuMainPositionLastBranch.Tag = "7";
            this.menuMainPositionLastBranch.Text = resources.GetString("menuMainPositionLastBranch.Text");
            this.menuMainPositionLastBranch.ToolTipText = resources.GetString("menuMainPositionLastBranch.ToolTipText");
            this.menuMainPositionLastBranch.Activate += new System.EventHandler(this.menuMainPositionLastBranch_Activate);
            this.menuMainPositionNextBranch.Image = ((System.Drawing.Image)(resources.GetObject("menuMainPositionNextBranch.Image")));
            this.menuMainPositionNextBranch.Shortcut = ((System.Windows.Forms.Shortcut)(System.Windows.Forms.Shortcut.F2));
            this.menuMainPositionNextBranch.Tag = "8";
            this.menuMainPositionNextBranch.Text = resources.GetString("menuMainPositionNextBranch.Text");
            this.menuMainPositionNextBranch.ToolTipText = resources.GetString("menuMainPositionNextBranch.ToolTipText");
            this.menuMainPositionNextBranch.Activate += new System.EventHandler(this.menuMainPositionNextBranch_Activate);
            this.menuButtonItem3.BeginGroup = true;
            this.menuButtonItem3.Image = ((System.Drawing.Image)(resources.GetObject("menuButtonItem3.Image")));
            this.menuButtonItem3.MenuItems.AddRange(new TD.SandBar.MenuButtonItem[] {
            this.menuMainPositionPreviousToDo,
            this.menuMainPositionPreviousCritical,
            this.menuMainPositionPreviousUnclear,
            this.menuMainPositionPreviousWithName,
            this.menuMainPositionLastLeafNode,
            this.menuMainPositionLastLeafNodeWOeval,
            this.menuMainPositionPreviousMissedMove,
            this.menuMainPositionPreviousNewPosition});

            this.menuButtonItem3.Text = resources.GetString("menuButtonItem3.Text");
            this.menuButtonItem3.ToolTipText = resources.GetString("menuButtonItem3.ToolTipText");
            this.menuMainPositionPreviousToDo.Shortcut = ((System.Windows.Forms.Shortcut)(System.Windows.Forms.Shortcut.ShiftF5));
            this.menuMainPositionPreviousToDo.Tag = "9";
            this.menuMainPositionPreviousToDo.Text = resources.GetString("menuMainPositionPreviousToDo.Text");
            this.menuMainPositionPreviousToDo.ToolTipText = resources.GetString("menuMainPositionPreviousToDo.ToolTipText");
            this.menuMainPositionPreviousToDo.Activate += new System.EventHandler(this.menuMainPositionPreviousToDo_Activate);
            this.menuMainPositionPreviousCritical.Shortcut = ((System.Windows.Forms.Shortcut)(System.Windows.Forms.Shortcut.ShiftF6));
            this.menuMainPositionPreviousCritical.Tag = "11";
            this.menuMainPositionPreviousCritical.Text = resources.GetString("menuMainPositionPreviousCritical.Text");
            this.menuMainPositionPreviousCritical.ToolTipText = resources.GetString("menuMainPositionPreviousCritical.ToolTipText");
            this.menuMainPositionPreviousCritical.Activate += new System.EventHandler(this.menuMainPositionPreviousCritical_Activate);
            this.menuMainPositionPreviousUnclear.Shortcut = ((System.Windows.Forms.Shortcut)(System.Windows.Forms.Shortcut.ShiftF7));
            this.menuMainPositionPreviousUnclear.Tag = "13";
            this.menuMainPositionPreviousUnclear.Text = resources.GetString("menuMainPositionPreviousUnclear.Text");
            this.menuMainPositionPreviousUnclear.ToolTipText = resources.GetString("menuMainPositionPreviousUnclear.ToolTipText");
            this.menuMainPositionPreviousUnclear.Activate += new System.EventHandler(this.menuMainPositionPreviousUnclear_Activate);
            this.menuMainPositionPreviousWithName.Shortcut = ((System.Windows.Forms.Shortcut)(System.Windows.Forms.Shortcut.ShiftF8));
            this.menuMainPositionPreviousWithName.Text = resources.GetString("menuMainPositionPreviousWithName.Text");
            this.menuMainPositionPreviousWithName.ToolTipText = resources.GetString("menuMainPositionPreviousWithName.ToolTipText");
            this.menuMainPositionPreviousWithName.Activate += new System.EventHandler(this.menuMainPositionPreviousWithName_Activate);
            this.menuMainPositionLastLeafNode.Shortcut = ((System.Windows.Forms.Shortcut)(System.Windows.Forms.Shortcut.ShiftF9));
            this.menuMainPositionLastLeafNode.Text = resources.GetString("menuMainPositionLastLeafNode.Text");
            this.menuMainPositionLastLeafNode.ToolTipText = resources.GetString("menuMainPositionLastLeafNode.ToolTipText");
            this.menuMainPositionLastLeafNode.Activate += new System.EventHandler(this.menuMainPositionLastLeafNode_Activate);
            this.menuMainPositionLastLeafNodeWOeval.Shortcut = ((System.Windows.Forms.Shortcut)(System.Windows.Forms.Shortcut.ShiftF10));
            this.menuMainPositionLastLeafNodeWOeval.Text = resources.GetString("menuMainPositionLastLeafNodeWOeval.Text");
            this.menuMainPositionLastLeafNodeWOeval.ToolTipText = resources.GetString("menuMainPositionLastLeafNodeWOeval.ToolTipText");
            this.menuMainPositionLastLeafNodeWOeval.Activate += new System.EventHandler(this.menuMainPositionLastLeafNodeWOeval_Activate);
            this.menuMainPositionPreviousMissedMove.Shortcut = ((System.Windows.Forms.Shortcut)(System.Windows.Forms.Shortcut.ShiftF11));
            this.menuMainPositionPreviousMissedMove.Text = resources.GetString("menuMainPositionPreviousMissedMove.Text");
            this.menuMainPositionPreviousMissedMove.ToolTipText = resources.GetString("menuMainPositionPreviousMissedMove.ToolTipText");
            this.menuMainPositionPreviousMissedMove.Activate += new System.EventHandler(this.menuMainPositionPreviousMissedMove_Activate);
            this.menuMainPositionPreviousNewPosition.Shortcut = ((System.Windows.Forms.Shortcut)(System.Windows.Forms.Shortcut.ShiftF12));
            this.menuMainPositionPreviousNewPosition.Text = resources.GetString("menuMainPositionPreviousNewPosition.Text");
            this.menuMainPositionPreviousNewPosition.ToolTipText = resources.GetString("menuMainPositionPreviousNewPosition.ToolTipText");
            this.menuMainPositionPreviousNewPosition.Activate += new System.EventHandler(this.menuMainPositionPreviousNewPosition_Activate);
            this.menuButtonItem4.Image = ((System.Drawing.Image)(resources.GetObject("menuButtonItem4.Image")));
            this.menuButtonItem4.MenuItems.AddRange(new TD.SandBar.MenuButtonItem[] {
            this.menuMainPositionNextToDo,
            this.menuMainPositionNextCritical,
            this.menuMainPositionNextUnclear,
            this.menuMainPositionNextWithName,
            this.menuMainPositionNextLeafNode,
            this.menuMainPositionNextLeafNodeWOeval,
            this.menuMainPositionNextMissedMove,
            this.menuMainPositionNextNewPosition});

            this.menuButtonItem4.Text = resources.GetString("menuButtonItem4.Text");
            this.menuButtonItem4.ToolTipText = resources.GetString("menuButtonItem4.ToolTipText");
            this.menuMainPositionNextToDo.Shortcut = ((System.Windows.Forms.Shortcut)(System.Windows.Forms.Shortcut.F5));
            this.menuMainPositionNextToDo.Tag = "10";
            this.menuMainPositionNextToDo.Text = resources.GetString("menuMainPositionNextToDo.Text");
            this.menuMainPositionNextToDo.ToolTipText = resources.GetString("menuMainPositionNextToDo.ToolTipText");
            this.menuMainPositionNextToDo.Activate += new System.EventHandler(this.menuMainPositionNextToDo_Activate);
            this.menuMainPositionNextCritical.Shortcut = ((System.Windows.Forms.Shortcut)(System.Windows.Forms.Shortcut.F6));
            this.menuMainPositionNextCritical.Tag = "12";
            this.menuMainPositionNextCritical.Text = resources.GetString("menuMainPositionNextCritical.Text");
            this.menuMainPositionNextCritical.ToolTipText = resources.GetString("menuMainPositionNextCritical.ToolTipText");
            this.menuMainPositionNextCritical.Activate += new System.EventHandler(this.menuMainPositionNextCritical_Activate);
            this.menuMainPositionNextUnclear.Shortcut = ((System.Windows.Forms.Shortcut)(System.Windows.Forms.Shortcut.F7));
            this.menuMainPositionNextUnclear.Tag = "14";
            this.menuMainPositionNextUnclear.Text = resources.GetString("menuMainPositionNextUnclear.Text");
            this.menuMainPositionNextUnclear.ToolTipText = resources.GetString("menuMainPositionNextUnclear.ToolTipText");
            this.menuMainPositionNextUnclear.Activate += new System.EventHandler(this.menuMainPositionNextUnclear_Activate);
            this.menuMainPositionNextWithName.Shortcut = ((System.Windows.Forms.Shortcut)(System.Windows.Forms.Shortcut.F8));
            this.menuMainPositionNextWithName.Text = resources.GetString("menuMainPositionNextWithName.Text");
            this.menuMainPositionNextWithName.ToolTipText = resources.GetString("menuMainPositionNextWithName.ToolTipText");
            this.menuMainPositionNextWithName.Activate += new System.EventHandler(this.menuMainPositionNextWithName_Activate);
            this.menuMainPositionNextLeafNode.Shortcut = ((System.Windows.Forms.Shortcut)(System.Windows.Forms.Shortcut.F9));
            this.menuMainPositionNextLeafNode.Text = resources.GetString("menuMainPositionNextLeafNode.Text");
            this.menuMainPositionNextLeafNode.ToolTipText = resources.GetString("menuMainPositionNextLeafNode.ToolTipText");
            this.menuMainPositionNextLeafNode.Activate += new System.EventHandler(this.menuMainPositionNextLeafNode_Activate);
            this.menuMainPositionNextLeafNodeWOeval.Shortcut = ((System.Windows.Forms.Shortcut)(System.Windows.Forms.Shortcut.F10));
            this.menuMainPositionNextLeafNodeWOeval.Text = resources.GetString("menuMainPositionNextLeafNodeWOeval.Text");
            this.menuMainPositionNextLeafNodeWOeval.ToolTipText = resources.GetString("menuMainPositionNextLeafNodeWOeval.ToolTipText");
            this.menuMainPositionNextLeafNodeWOeval.Activate += new System.EventHandler(this.menuMainPositionNextLeafNodeWOeval_Activate);
            this.menuMainPositionNextMissedMove.Shortcut = ((System.Windows.Forms.Shortcut)(System.Windows.Forms.Shortcut.F11));
            this.menuMainPositionNextMissedMove.Text = resources.GetString("menuMainPositionNextMissedMove.Text");
            this.menuMainPositionNextMissedMove.ToolTipText = resources.GetString("menuMainPositionNextMissedMove.ToolTipText");
            this.menuMainPositionNextMissedMove.Activate += new System.EventHandler(this.menuMainPositionNextMissedMove_Activate);
            this.menuMainPositionNextNewPosition.Shortcut = ((System.Windows.Forms.Shortcut)(System.Windows.Forms.Shortcut.F12));
            this.menuMainPositionNextNewPosition.Text = resources.GetString("menuMainPositionNextNewPosition.Text");
            this.menuMainPositionNextNewPosition.ToolTipText = resources.GetString("menuMainPositionNextNewPosition.ToolTipText");
            this.menuMainPositionNextNewPosition.Activate += new System.EventHandler(this.menuMainPositionNextNewPosition_Activate);
            this.menuMainPositionGoToWithMoreThanOneCandidateMove.BeginGroup = true;
            this.menuMainPositionGoToWithMoreThanOneCandidateMove.Shortcut = ((System.Windows.Forms.Shortcut)(System.Windows.Forms.Shortcut.CtrlM));
            this.menuMainPositionGoToWithMoreThanOneCandidateMove.Text = resources.GetString("menuMainPositionGoToWithMoreThanOneCandidateMove.Text");
            this.menuMainPositionGoToWithMoreThanOneCandidateMove.ToolTipText = resources.GetString("menuMainPositionGoToWithMoreThanOneCandidateMove.ToolTipText");
            this.menuMainPositionGoToWithMoreThanOneCandidateMove.Activate += new System.EventHandler(this.menuMainPositionGoToWithMoreThanOneCandidateMove_Activate);
            this.menuMainPositionCopy.BeginGroup = true;
            this.menuMainPositionCopy.Image = ((System.Drawing.Image)(resources.GetObject("menuMainPositionCopy.Image")));
            this.menuMainPositionCopy.Shortcut = ((System.Windows.Forms.Shortcut)(System.Windows.Forms.Shortcut.CtrlC));
            this.menuMainPositionCopy.Tag = "15";
            this.menuMainPositionCopy.Text = resources.GetString("menuMainPositionCopy.Text");
            this.menuMainPositionCopy.ToolTipText = resources.GetString("menuMainPositionCopy.ToolTipText");
            this.menuMainPositionCopy.Activate += new System.EventHandler(this.menuMainPositionCopy_Activate);
            this.menuMainPositionPaste.Image = ((System.Drawing.Image)(resources.GetObject("menuMainPositionPaste.Image")));
            this.menuMainPositionPaste.Shortcut = ((System.Windows.Forms.Shortcut)(System.Windows.Forms.Shortcut.CtrlV));
            this.menuMainPositionPaste.Tag = "16";
            this.menuMainPositionPaste.Text = resources.GetString("menuMainPositionPaste.Text");
            this.menuMainPositionPaste.ToolTipText = resources.GetString("menuMainPositionPaste.ToolTipText");
            this.menuMainPositionPaste.Activate += new System.EventHandler(this.menuMainPositionPaste_Activate);
            this.menuMainPositionResetTrainingScore.BeginGroup = true;
            this.menuMainPositionResetTrainingScore.Image = ((System.Drawing.Image)(resources.GetObject("menuMainPositionResetTrainingScore.Image")));
            this.menuMainPositionResetTrainingScore.Text = resources.GetString("menuMainPositionResetTrainingScore.Text");
            this.menuMainPositionResetTrainingScore.ToolTipText = resources.GetString("menuMainPositionResetTrainingScore.ToolTipText");
            this.menuMainPositionResetTrainingScore.Activate += new System.EventHandler(this.menuMainPositionResetTrainingScore_Activate);
            this.menuMainPositionSwitchSide.BeginGroup = true;
            this.menuMainPositionSwitchSide.Shortcut = ((System.Windows.Forms.Shortcut)(System.Windows.Forms.Shortcut.CtrlX));
            this.menuMainPositionSwitchSide.Tag = "17";
            this.menuMainPositionSwitchSide.Text = resources.GetString("menuMainPositionSwitchSide.Text");
            this.menuMainPositionSwitchSide.ToolTipText = resources.GetString("menuMainPositionSwitchSide.ToolTipText");
            this.menuMainPositionSwitchSide.Activate += new System.EventHandler(this.menuMainPositionSwitchSide_Activate);
            this.menuMainPositionTakeSnapshot.BeginGroup = true;
            this.menuMainPositionTakeSnapshot.Image = ((System.Drawing.Image)(resources.GetObject("menuMainPositionTakeSnapshot.Image")));
            this.menuMainPositionTakeSnapshot.Shortcut = ((System.Windows.Forms.Shortcut)(System.Windows.Forms.Shortcut.CtrlShiftC));
            this.menuMainPositionTakeSnapshot.Text = resources.GetString("menuMainPositionTakeSnapshot.Text");
            this.menuMainPositionTakeSnapshot.ToolTipText = resources.GetString("menuMainPositionTakeSnapshot.ToolTipText");
            this.menuMainPositionTakeSnapshot.Activate += new System.EventHandler(this.menuMainPositionTakeSnapshot_Activate);
            this.menuMainMove.MenuItems.AddRange(new TD.SandBar.MenuButtonItem[] {
            this.menuMainMoveBackward,
            this.menuMainMoveForward,
            this.menuMainMoveUp,
            this.menuMainMoveDown,
            this.menuMainMoveDelete,
            this.menuMainMoveCopyToClipboard});

            this.menuMainMove.Text = resources.GetString("menuMainMove.Text");
            this.menuMainMove.ToolTipText = resources.GetString("menuMainMove.ToolTipText");
            this.menuMainMoveBackward.Image = ((System.Drawing.Image)(resources.GetObject("menuMainMoveBackward.Image")));
            this.menuMainMoveBackward.Shortcut = ((System.Windows.Forms.Shortcut)(System.Windows.Forms.Shortcut.F3));
            this.menuMainMoveBackward.Tag = "18";
            this.menuMainMoveBackward.Text = resources.GetString("menuMainMoveBackward.Text");
            this.menuMainMoveBackward.ToolTipText = resources.GetString("menuMainMoveBackward.ToolTipText");
            this.menuMainMoveBackward.Activate += new System.EventHandler(this.menuMainMoveBackward_Activate);
            this.menuMainMoveForward.Image = ((System.Drawing.Image)(resources.GetObject("menuMainMoveForward.Image")));
            this.menuMainMoveForward.Shortcut = ((System.Windows.Forms.Shortcut)(System.Windows.Forms.Shortcut.F4));
            this.menuMainMoveForward.Tag = "19";
            this.menuMainMoveForward.Text = resources.GetString("menuMainMoveForward.Text");
            this.menuMainMoveForward.ToolTipText = resources.GetString("menuMainMoveForward.ToolTipText");
            this.menuMainMoveForward.Activate += new System.EventHandler(this.menuMainMoveForward_Activate);
            this.menuMainMoveUp.BeginGroup = true;
            this.menuMainMoveUp.Image = ((System.Drawing.Image)(resources.GetObject("menuMainMoveUp.Image")));
            this.menuMainMoveUp.Shortcut = ((System.Windows.Forms.Shortcut)(System.Windows.Forms.Shortcut.CtrlShiftU));
            this.menuMainMoveUp.Tag = "20";
            this.menuMainMoveUp.Text = resources.GetString("menuMainMoveUp.Text");
            this.menuMainMoveUp.ToolTipText = resources.GetString("menuMainMoveUp.ToolTipText");
            this.menuMainMoveUp.Activate += new System.EventHandler(this.menuMainMoveUp_Activate);
            this.menuMainMoveDown.Image = ((System.Drawing.Image)(resources.GetObject("menuMainMoveDown.Image")));
            this.menuMainMoveDown.Shortcut = ((System.Windows.Forms.Shortcut)(System.Windows.Forms.Shortcut.CtrlShiftD));
            this.menuMainMoveDown.Tag = "21";
            this.menuMainMoveDown.Text = resources.GetString("menuMainMoveDown.Text");
            this.menuMainMoveDown.ToolTipText = resources.GetString("menuMainMoveDown.ToolTipText");
            this.menuMainMoveDown.Activate += new System.EventHandler(this.menuMainMoveDown_Activate);
            this.menuMainMoveDelete.BeginGroup = true;
            this.menuMainMoveDelete.Image = ((System.Drawing.Image)(resources.GetObject("menuMainMoveDelete.Image")));
            this.menuMainMoveDelete.Tag = "22";
            this.menuMainMoveDelete.Text = resources.GetString("menuMainMoveDelete.Text");
            this.menuMainMoveDelete.ToolTipText = resources.GetString("menuMainMoveDelete.ToolTipText");
            this.menuMainMoveDelete.Activate += new System.EventHandler(this.menuMainMoveDelete_Activate);
            this.menuMainMoveCopyToClipboard.BeginGroup = true;
            this.menuMainMoveCopyToClipboard.Image = ((System.Drawing.Image)(resources.GetObject("menuMainMoveCopyToClipboard.Image")));
            this.menuMainMoveCopyToClipboard.Shortcut = ((System.Windows.Forms.Shortcut)(System.Windows.Forms.Shortcut.CtrlShiftM));
            this.menuMainMoveCopyToClipboard.Text = resources.GetString("menuMainMoveCopyToClipboard.Text");
            this.menuMainMoveCopyToClipboard.ToolTipText = resources.GetString("menuMainMoveCopyToClipboard.ToolTipText");
            this.menuMainMoveCopyToClipboard.Activate += new System.EventHandler(this.menuMainMoveCopyToClipboard_Activate);
            this.menuMainTraining.MenuItems.AddRange(new TD.SandBar.MenuButtonItem[] {
            this.menuMainTrainingStart});
            this.menuMainTraining.Text = resources.GetString("menuMainTraining.Text");
            this.menuMainTraining.ToolTipText = resources.GetString("menuMainTraining.ToolTipText");
            this.menuMainTrainingStart.Image = ((System.Drawing.Image)(resources.GetObject("menuMainTrainingStart.Image")));
            this.menuMainTrainingStart.Shortcut = ((System.Windows.Forms.Shortcut)(System.Windows.Forms.Shortcut.CtrlT));
            this.menuMainTrainingStart.Tag = "23";
            this.menuMainTrainingStart.Text = resources.GetString("menuMainTrainingStart.Text");
            this.menuMainTrainingStart.ToolTipText = resources.GetString("menuMainTrainingStart.ToolTipText");
            this.menuMainTrainingStart.Activate += new System.EventHandler(this.menuMainTrainingStart_Activate);
            this.menuMainExtra.MenuItems.AddRange(new TD.SandBar.MenuButtonItem[] {
            this.menuMainExtraCheckMyGames,
            this.menuMainExtraOptions,
            this.menuMainExtraEngine,
            this.mnDgtSupport,
            this.menuMainExtraFixPositionNotations,
            this.menuMainExtraResetLayout,
            this.menuButtonItem1});
            this.menuMainExtra.Text = resources.GetString("menuMainExtra.Text");
            this.menuMainExtra.ToolTipText = resources.GetString("menuMainExtra.ToolTipText");
            this.menuMainExtraCheckMyGames.Image = ((System.Drawing.Image)(resources.GetObject("menuMainExtraCheckMyGames.Image")));
            this.menuMainExtraCheckMyGames.MenuItems.AddRange(new TD.SandBar.MenuButtonItem[] {
            this.menuMainExtraCheckGamesShowNovelities,
            this.menuMainExtraUpdateTrainingScores,
            this.menuMainExtraMarkPositionsOfMissedMoves,
            this.menuMainExtraCheckGamesMoveToArchive});
            this.menuMainExtraCheckMyGames.Text = resources.GetString("menuMainExtraCheckMyGames.Text");
            this.menuMainExtraCheckMyGames.ToolTipText = resources.GetString("menuMainExtraCheckMyGames.ToolTipText");
            this.menuMainExtraCheckGamesShowNovelities.Image = ((System.Drawing.Image)(resources.GetObject("menuMainExtraCheckGamesShowNovelities.Image")));
            this.menuMainExtraCheckGamesShowNovelities.Text = resources.GetString("menuMainExtraCheckGamesShowNovelities.Text");
            this.menuMainExtraCheckGamesShowNovelities.ToolTipText = resources.GetString("menuMainExtraCheckGamesShowNovelities.ToolTipText");
            this.menuMainExtraCheckGamesShowNovelities.Activate += new System.EventHandler(this.menuMainExtraCheckGamesShowNovelities_Activate);
            this.menuMainExtraUpdateTrainingScores.Image = ((System.Drawing.Image)(resources.GetObject("menuMainExtraUpdateTrainingScores.Image")));
            this.menuMainExtraUpdateTrainingScores.Text = resources.GetString("menuMainExtraUpdateTrainingScores.Text");
            this.menuMainExtraUpdateTrainingScores.ToolTipText = resources.GetString("menuMainExtraUpdateTrainingScores.ToolTipText");
            this.menuMainExtraUpdateTrainingScores.Activate += new System.EventHandler(this.menuMainExtraUpdateTrainingScores_Activate);
            this.menuMainExtraMarkPositionsOfMissedMoves.Image = ((System.Drawing.Image)(resources.GetObject("menuMainExtraMarkPositionsOfMissedMoves.Image")));
            this.menuMainExtraMarkPositionsOfMissedMoves.Text = resources.GetString("menuMainExtraMarkPositionsOfMissedMoves.Text");
            this.menuMainExtraMarkPositionsOfMissedMoves.ToolTipText = resources.GetString("menuMainExtraMarkPositionsOfMissedMoves.ToolTipText");
            this.menuMainExtraMarkPositionsOfMissedMoves.Activate += new System.EventHandler(this.menuMainExtraMarkPositionsOfMissedMoves_Activate);
            this.menuMainExtraCheckGamesMoveToArchive.Image = ((System.Drawing.Image)(resources.GetObject("menuMainExtraCheckGamesMoveToArchive.Image")));
            this.menuMainExtraCheckGamesMoveToArchive.Text = resources.GetString("menuMainExtraCheckGamesMoveToArchive.Text");
            this.menuMainExtraCheckGamesMoveToArchive.ToolTipText = resources.GetString("menuMainExtraCheckGamesMoveToArchive.ToolTipText");
            this.menuMainExtraCheckGamesMoveToArchive.Activate += new System.EventHandler(this.menuMainExtraCheckGamesMoveToArchive_Activate);
            this.menuMainExtraOptions.Image = ((System.Drawing.Image)(resources.GetObject("menuMainExtraOptions.Image")));
            this.menuMainExtraOptions.Shortcut = ((System.Windows.Forms.Shortcut)(System.Windows.Forms.Shortcut.CtrlO));
            this.menuMainExtraOptions.Text = resources.GetString("menuMainExtraOptions.Text");
            this.menuMainExtraOptions.ToolTipText = resources.GetString("menuMainExtraOptions.ToolTipText");
            this.menuMainExtraOptions.Activate += new System.EventHandler(this.menuMainExtraOptions_Activate);
            this.menuMainExtraEngine.BeginGroup = true;
            this.menuMainExtraEngine.Image = ((System.Drawing.Image)(resources.GetObject("menuMainExtraEngine.Image")));
            this.menuMainExtraEngine.Text = resources.GetString("menuMainExtraEngine.Text");
            this.menuMainExtraEngine.ToolTipText = resources.GetString("menuMainExtraEngine.ToolTipText");
            this.menuMainExtraEngine.Activate += new System.EventHandler(this.menuMainExtraEngine_Activate);
            this.mnDgtSupport.Text = resources.GetString("mnDgtSupport.Text");
            this.mnDgtSupport.ToolTipText = resources.GetString("mnDgtSupport.ToolTipText");
            this.mnDgtSupport.Activate += new System.EventHandler(this.mnDgtSupport_Activate);
            this.menuMainExtraFixPositionNotations.BeginGroup = true;
            this.menuMainExtraFixPositionNotations.Image = ((System.Drawing.Image)(resources.GetObject("menuMainExtraFixPositionNotations.Image")));
            this.menuMainExtraFixPositionNotations.Text = resources.GetString("menuMainExtraFixPositionNotations.Text");
            this.menuMainExtraFixPositionNotations.ToolTipText = resources.GetString("menuMainExtraFixPositionNotations.ToolTipText");
            this.menuMainExtraFixPositionNotations.Activate += new System.EventHandler(this.menuMainExtraFixPositionNotations_Activate);
            this.menuMainExtraResetLayout.BeginGroup = true;
            this.menuMainExtraResetLayout.Image = ((System.Drawing.Image)(resources.GetObject("menuMainExtraResetLayout.Image")));
            this.menuMainExtraResetLayout.Text = resources.GetString("menuMainExtraResetLayout.Text");
            this.menuMainExtraResetLayout.ToolTipText = resources.GetString("menuMainExtraResetLayout.ToolTipText");
            this.menuMainExtraResetLayout.Activate += new System.EventHandler(this.menuMainExtraResetLayout_Activate);
            this.menuButtonItem1.MenuItems.AddRange(new TD.SandBar.MenuButtonItem[] {
            this.menuMainExtraLanguageEnglish,
            this.menuMainExtraLanguageGerman});
            this.menuButtonItem1.Text = resources.GetString("menuButtonItem1.Text");
            this.menuButtonItem1.ToolTipText = resources.GetString("menuButtonItem1.ToolTipText");
            this.menuMainExtraLanguageEnglish.Text = resources.GetString("menuMainExtraLanguageEnglish.Text");
            this.menuMainExtraLanguageEnglish.ToolTipText = resources.GetString("menuMainExtraLanguageEnglish.ToolTipText");
            this.menuMainExtraLanguageEnglish.Activate += new System.EventHandler(this.menuMainExtraLanguageEnglish_Activate);
            this.menuMainExtraLanguageGerman.Text = resources.GetString("menuMainExtraLanguageGerman.Text");
            this.menuMainExtraLanguageGerman.ToolTipText = resources.GetString("menuMainExtraLanguageGerman.ToolTipText");
            this.menuMainExtraLanguageGerman.Activate += new System.EventHandler(this.menuMainExtraLanguageGerman_Activate);
            this.menuMainView.MenuItems.AddRange(new TD.SandBar.MenuButtonItem[] {
            this.menuMainViewPositionData,
            this.menuMainViewPositionList,
            this.menuMainViewPositionTree,
            this.menuMainViewPositionComment,
            this.menuMainViewMoveList,
            this.menuMainViewCandidateMoves,
            this.menuMainViewRepertoireScore,
            this.menuMainViewTraining,
            this.menuMainViewSubRepertoires,
            this.menuMainViewXboardEngine});
            this.menuMainView.Text = resources.GetString("menuMainView.Text");
            this.menuMainView.ToolTipText = resources.GetString("menuMainView.ToolTipText");
            this.menuMainView.BeforePopup += new TD.SandBar.MenuItemBase.BeforePopupEventHandler(this.menuMainView_BeforePopup);
            this.menuMainViewPositionData.Tag = "25";
            this.menuMainViewPositionData.Text = resources.GetString("menuMainViewPositionData.Text");
            this.menuMainViewPositionData.ToolTipText = resources.GetString("menuMainViewPositionData.ToolTipText");
            this.menuMainViewPositionData.Activate += new System.EventHandler(this.menuMainViewPositionData_Activate);
            this.menuMainViewPositionList.Tag = "26";
            this.menuMainViewPositionList.Text = resources.GetString("menuMainViewPositionList.Text");
            this.menuMainViewPositionList.ToolTipText = resources.GetString("menuMainViewPositionList.ToolTipText");
            this.menuMainViewPositionList.Activate += new System.EventHandler(this.menuMainViewPositionList_Activate);
            this.menuMainViewPositionTree.Image = ((System.Drawing.Image)(resources.GetObject("menuMainViewPositionTree.Image")));
            this.menuMainViewPositionTree.Tag = "27";
            this.menuMainViewPositionTree.Text = resources.GetString("menuMainViewPositionTree.Text");
            this.menuMainViewPositionTree.ToolTipText = resources.GetString("menuMainViewPositionTree.ToolTipText");
            this.menuMainViewPositionTree.Activate += new System.EventHandler(this.menuMainViewPositionTree_Activate);
            this.menuMainViewPositionComment.Image = ((System.Drawing.Image)(resources.GetObject("menuMainViewPositionComment.Image")));
            this.menuMainViewPositionComment.Text = resources.GetString("menuMainViewPositionComment.Text");
            this.menuMainViewPositionComment.ToolTipText = resources.GetString("menuMainViewPositionComment.ToolTipText");
            this.menuMainViewPositionComment.Activate += new System.EventHandler(this.menuMainViewPositionComment_Activate);
            this.menuMainViewMoveList.BeginGroup = true;
            this.menuMainViewMoveList.Image = ((System.Drawing.Image)(resources.GetObject("menuMainViewMoveList.Image")));
            this.menuMainViewMoveList.Tag = "28";
            this.menuMainViewMoveList.Text = resources.GetString("menuMainViewMoveList.Text");
            this.menuMainViewMoveList.ToolTipText = resources.GetString("menuMainViewMoveList.ToolTipText");
            this.menuMainViewMoveList.Activate += new System.EventHandler(this.menuMainViewMoveList_Activate);
            this.menuMainViewCandidateMoves.Image = ((System.Drawing.Image)(resources.GetObject("menuMainViewCandidateMoves.Image")));
            this.menuMainViewCandidateMoves.Tag = "29";
            this.menuMainViewCandidateMoves.Text = resources.GetString("menuMainViewCandidateMoves.Text");
            this.menuMainViewCandidateMoves.ToolTipText = resources.GetString("menuMainViewCandidateMoves.ToolTipText");
            this.menuMainViewCandidateMoves.Activate += new System.EventHandler(this.menuMainViewCandidateMoves_Activate);
            this.menuMainViewRepertoireScore.BeginGroup = true;
            this.menuMainViewRepertoireScore.Image = ((System.Drawing.Image)(resources.GetObject("menuMainViewRepertoireScore.Image")));
            this.menuMainViewRepertoireScore.Tag = "30";
            this.menuMainViewRepertoireScore.Text = resources.GetString("menuMainViewRepertoireScore.Text");
            this.menuMainViewRepertoireScore.ToolTipText = resources.GetString("menuMainViewRepertoireScore.ToolTipText");
            this.menuMainViewRepertoireScore.Activate += new System.EventHandler(this.menuMainViewRepertoireScore_Activate);
            this.menuMainViewTraining.Image = ((System.Drawing.Image)(resources.GetObject("menuMainViewTraining.Image")));
            this.menuMainViewTraining.Text = resources.GetString("menuMainViewTraining.Text");
            this.menuMainViewTraining.ToolTipText = resources.GetString("menuMainViewTraining.ToolTipText");
            this.menuMainViewTraining.Visible = false;
            this.menuMainViewTraining.Activate += new System.EventHandler(this.menuMainViewTraining_Activate);
            this.menuMainViewSubRepertoires.BeginGroup = true;
            this.menuMainViewSubRepertoires.Image = ((System.Drawing.Image)(resources.GetObject("menuMainViewSubRepertoires.Image")));
            this.menuMainViewSubRepertoires.Text = resources.GetString("menuMainViewSubRepertoires.Text");
            this.menuMainViewSubRepertoires.ToolTipText = resources.GetString("menuMainViewSubRepertoires.ToolTipText");
            this.menuMainViewSubRepertoires.Activate += new System.EventHandler(this.menuMainViewSubRepertoires_Activate);
            this.menuMainViewXboardEngine.BeginGroup = true;
            this.menuMainViewXboardEngine.Image = ((System.Drawing.Image)(resources.GetObject("menuMainViewXboardEngine.Image")));
            this.menuMainViewXboardEngine.Text = resources.GetString("menuMainViewXboardEngine.Text");
            this.menuMainViewXboardEngine.ToolTipText = resources.GetString("menuMainViewXboardEngine.ToolTipText");
            this.menuMainViewXboardEngine.Activate += new System.EventHandler(this.menuMainViewXboardEngine_Activate);

            this.menuBarItem5.MenuItems.AddRange(new TD.SandBar.MenuButtonItem[] {
            this.menuMainHelpAbout,
            this.menuMainHelpCheckForNewVersion,
            this.menuMainHelpBugReport,
            this.menuMainHelpSupportProject,
            this.menuMainHelpDocumentation,
            this.menuTestPerst,
            this.mniTestFirebird,
            this.mniTestNHibernate});

            this.menuBarItem5.Text = resources.GetString("menuBarItem5.Text");
            this.menuBarItem5.ToolTipText = resources.GetString("menuBarItem5.ToolTipText");
            this.menuMainHelpAbout.Image = ((System.Drawing.Image)(resources.GetObject("menuMainHelpAbout.Image")));
            this.menuMainHelpAbout.Text = resources.GetString("menuMainHelpAbout.Text");
            this.menuMainHelpAbout.ToolTipText = resources.GetString("menuMainHelpAbout.ToolTipText");
            this.menuMainHelpAbout.Activate += new System.EventHandler(this.menuMainHelpAbout_Activate);
            this.menuMainHelpCheckForNewVersion.Image = ((System.Drawing.Image)(resources.GetObject("menuMainHelpCheckForNewVersion.Image")));
            this.menuMainHelpCheckForNewVersion.Text = resources.GetString("menuMainHelpCheckForNewVersion.Text");
            this.menuMainHelpCheckForNewVersion.ToolTipText = resources.GetString("menuMainHelpCheckForNewVersion.ToolTipText");
            this.menuMainHelpCheckForNewVersion.Activate += new System.EventHandler(this.menuMainHelpCheckForNewVersion_Activate);
            this.menuMainHelpBugReport.Image = ((System.Drawing.Image)(resources.GetObject("menuMainHelpBugReport.Image")));
            this.menuMainHelpBugReport.Text = resources.GetString("menuMainHelpBugReport.Text");
            this.menuMainHelpBugReport.ToolTipText = resources.GetString("menuMainHelpBugReport.ToolTipText");
            this.menuMainHelpBugReport.Activate += new System.EventHandler(this.menuMainHelpBugReport_Activate);
            this.menuMainHelpSupportProject.Image = ((System.Drawing.Image)(resources.GetObject("menuMainHelpSupportProject.Image")));
            this.menuMainHelpSupportProject.Text = resources.GetString("menuMainHelpSupportProject.Text");
            this.menuMainHelpSupportProject.ToolTipText = resources.GetString("menuMainHelpSupportProject.ToolTipText");
            this.menuMainHelpSupportProject.Activate += new System.EventHandler(this.menuMainHelpSupportProject_Activate);
            this.menuMainHelpDocumentation.Image = ((System.Drawing.Image)(resources.GetObject("menuMainHelpDocumentation.Image")));
            this.menuMainHelpDocumentation.Text = resources.GetString("menuMainHelpDocumentation.Text");
            this.menuMainHelpDocumentation.ToolTipText = resources.GetString("menuMainHelpDocumentation.ToolTipText");
            this.menuMainHelpDocumentation.Activate += new System.EventHandler(this.menuMainHelpDocumentation_Activate);

            this.menuTestPerst.Text = resources.GetString("menuTestPerst.Text");
            this.menuTestPerst.ToolTipText = resources.GetString("menuTestPerst.ToolTipText");
            this.menuTestPerst.Visible = false;
            this.menuTestPerst.Activate += new System.EventHandler(this.menuTestPerst_Activate);

            this.mniTestFirebird.Text = resources.GetString("mniTestFirebird.Text");
            this.mniTestFirebird.ToolTipText = resources.GetString("mniTestFirebird.ToolTipText");
            this.mniTestFirebird.Visible = false;
            this.mniTestFirebird.Activate += new System.EventHandler(this.mniTestFirebird_Activate);

            this.mniTestNHibernate.Text = resources.GetString("mniTestNHibernate.Text");
            this.mniTestNHibernate.ToolTipText = resources.GetString("mniTestNHibernate.ToolTipText");
            this.mniTestNHibernate.Visible = false;
            this.mniTestNHibernate.Activate += new System.EventHandler(this.mniTestNHibernate_Activate);

            this.toolBarMain.AccessibleDescription = resources.GetString("toolBarMain.AccessibleDescription");
            this.toolBarMain.AccessibleName = resources.GetString("toolBarMain.AccessibleName");
            this.toolBarMain.AddRemoveButtonsVisible = false;
            this.toolBarMain.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("toolBarMain.Anchor")));
            this.toolBarMain.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("toolBarMain.BackgroundImage")));
            this.toolBarMain.Buttons.AddRange(new TD.SandBar.ToolbarItemBase[] {
            this.tbbtnNewRepertoire,
            this.tbbtnLoadRepertoire,
            this.tbbtnTraining,
            this.tbbtnRestart,
            this.tbbtnPositionLastBranch,
            this.tbbtnMoveBack,
            this.tbbtnColorToMove,
            this.tbbtnMoveForward,
            this.tbbtnPositionNextBranch,
            this.tbbtnSwitchSides,
            this.buttonItem1,
            this.tbbtnOptions,
            this.btnTakeSnapshot,
            this.tbbtnClose,
            this.buttonItem2});
            this.toolBarMain.Closable = false;
            this.toolBarMain.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("toolBarMain.Dock")));
            this.toolBarMain.DockLine = 1;
            this.toolBarMain.DrawActionsButton = false;
            this.toolBarMain.Enabled = ((bool)(resources.GetObject("toolBarMain.Enabled")));
            this.toolBarMain.Font = ((System.Drawing.Font)(resources.GetObject("toolBarMain.Font")));
            this.toolBarMain.Guid = new System.Guid("ab965de0-c59d-49bc-93ea-14beda67de09");
            this.toolBarMain.ImageList = this.imgListIcons;
            this.toolBarMain.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("toolBarMain.ImeMode")));
            this.toolBarMain.Location = ((System.Drawing.Point)(resources.GetObject("toolBarMain.Location")));
            this.toolBarMain.Name = "toolBarMain";
            this.toolBarMain.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("toolBarMain.RightToLeft")));
            this.toolBarMain.Size = ((System.Drawing.Size)(resources.GetObject("toolBarMain.Size")));
            this.toolBarMain.TabIndex = ((int)(resources.GetObject("toolBarMain.TabIndex")));
            this.toolBarMain.Text = resources.GetString("toolBarMain.Text");
            this.toolBarMain.TextAlign = TD.SandBar.ToolBarTextAlign.Right;
            this.toolTip1.SetToolTip(this.toolBarMain, resources.GetString("toolBarMain.ToolTip"));
            this.toolTipDynamic.SetToolTip(this.toolBarMain, resources.GetString("toolBarMain.ToolTip1"));
            this.toolBarMain.Visible = ((bool)(resources.GetObject("toolBarMain.Visible")));
            this.toolBarMain.ButtonClick += new TD.SandBar.ToolBar.ButtonClickEventHandler(this.toolBarMain_ButtonClick);

            this.tbbtnNewRepertoire.BuddyMenu = this.menuMainRepertoireNew;
            this.tbbtnNewRepertoire.Image = ((System.Drawing.Image)(resources.GetObject("tbbtnNewRepertoire.Image")));
            this.tbbtnNewRepertoire.Tag = "0";
            this.tbbtnNewRepertoire.Text = resources.GetString("tbbtnNewRepertoire.Text");
            this.tbbtnNewRepertoire.ToolTipText = resources.GetString("tbbtnNewRepertoire.ToolTipText");

            this.tbbtnLoadRepertoire.BuddyMenu = this.menuMainRepertoireLoad;
            this.tbbtnLoadRepertoire.Image = ((System.Drawing.Image)(resources.GetObject("tbbtnLoadRepertoire.Image")));
            this.tbbtnLoadRepertoire.Tag = "1";
            this.tbbtnLoadRepertoire.Text = resources.GetString("tbbtnLoadRepertoire.Text");
            this.tbbtnLoadRepertoire.ToolTipText = resources.GetString("tbbtnLoadRepertoire.ToolTipText");

            this.tbbtnTraining.BeginGroup = true;
            this.tbbtnTraining.Image = ((System.Drawing.Image)(resources.GetObject("tbbtnTraining.Image")));
            this.tbbtnTraining.Tag = "6";
            this.tbbtnTraining.Text = resources.GetString("tbbtnTraining.Text");
            this.tbbtnTraining.ToolTipText = resources.GetString("tbbtnTraining.ToolTipText");

            this.tbbtnRestart.BeginGroup = true;
            this.tbbtnRestart.BuddyMenu = this.menuMainSubRepertoireRestart;
            this.tbbtnRestart.Image = ((System.Drawing.Image)(resources.GetObject("tbbtnRestart.Image")));
            this.tbbtnRestart.Tag = "2";
            this.tbbtnRestart.Text = resources.GetString("tbbtnRestart.Text");
            this.tbbtnRestart.ToolTipText = resources.GetString("tbbtnRestart.ToolTipText");

            this.tbbtnPositionLastBranch.Image = ((System.Drawing.Image)(resources.GetObject("tbbtnPositionLastBranch.Image")));
            this.tbbtnPositionLastBranch.Text = resources.GetString("tbbtnPositionLastBranch.Text");
            this.tbbtnPositionLastBranch.ToolTipText = resources.GetString("tbbtnPositionLastBranch.ToolTipText");
            this.tbbtnPositionLastBranch.Activate += new System.EventHandler(this.tbbtnPositionLastBranch_Activate);

            this.tbbtnMoveBack.BuddyMenu = this.menuMainMoveBackward;
            this.tbbtnMoveBack.Image = ((System.Drawing.Image)(resources.GetObject("tbbtnMoveBack.Image")));
            this.tbbtnMoveBack.Tag = "8";
            this.tbbtnMoveBack.Text = resources.GetString("tbbtnMoveBack.Text");
            this.tbbtnMoveBack.ToolTipText = resources.GetString("tbbtnMoveBack.ToolTipText");

            this.tbbtnColorToMove.ImageIndex = 0;
            this.tbbtnColorToMove.Tag = "12";
            this.tbbtnColorToMove.Text = resources.GetString("tbbtnColorToMove.Text");
            this.tbbtnColorToMove.ToolTipText = resources.GetString("tbbtnColorToMove.ToolTipText");

            this.tbbtnMoveForward.BuddyMenu = this.menuMainMoveForward;
            this.tbbtnMoveForward.Image = ((System.Drawing.Image)(resources.GetObject("tbbtnMoveForward.Image")));
            this.tbbtnMoveForward.Tag = "9";
            this.tbbtnMoveForward.Text = resources.GetString("tbbtnMoveForward.Text");
            this.tbbtnMoveForward.ToolTipText = resources.GetString("tbbtnMoveForward.ToolTipText");

            this.tbbtnPositionNextBranch.Image = ((System.Drawing.Image)(resources.GetObject("tbbtnPositionNextBranch.Image")));
            this.tbbtnPositionNextBranch.Text = resources.GetString("tbbtnPositionNextBranch.Text");
            this.tbbtnPositionNextBranch.ToolTipText = resources.GetString("tbbtnPositionNextBranch.ToolTipText");
            this.tbbtnPositionNextBranch.Activate += new System.EventHandler(this.tbbtnPositionNextBranch_Activate);

            this.tbbtnSwitchSides.BeginGroup = true;
            this.tbbtnSwitchSides.Image = ((System.Drawing.Image)(resources.GetObject("tbbtnSwitchSides.Image")));
            this.tbbtnSwitchSides.Tag = "3";
            this.tbbtnSwitchSides.Text = resources.GetString("tbbtnSwitchSides.Text");
            this.tbbtnSwitchSides.ToolTipText = resources.GetString("tbbtnSwitchSides.ToolTipText");
            this.tbbtnSwitchSides.Activate += new System.EventHandler(this.tbbtnSwitchSides_Activate);

            this.buttonItem1.BeginGroup = true;
            this.buttonItem1.BuddyMenu = this.menuMainExtraEngine;
            this.buttonItem1.Image = ((System.Drawing.Image)(resources.GetObject("buttonItem1.Image")));
            this.buttonItem1.Text = resources.GetString("buttonItem1.Text");
            this.buttonItem1.ToolTipText = resources.GetString("buttonItem1.ToolTipText");

            this.tbbtnOptions.BeginGroup = true;
            this.tbbtnOptions.BuddyMenu = this.menuMainExtraOptions;
            this.tbbtnOptions.Image = ((System.Drawing.Image)(resources.GetObject("tbbtnOptions.Image")));
            this.tbbtnOptions.Tag = "4";
            this.tbbtnOptions.Text = resources.GetString("tbbtnOptions.Text");
            this.tbbtnOptions.ToolTipText = resources.GetString("tbbtnOptions.ToolTipText");

            this.btnTakeSnapshot.BeginGroup = true;
            this.btnTakeSnapshot.Image = ((System.Drawing.Image)(resources.GetObject("btnTakeSnapshot.Image")));
            this.btnTakeSnapshot.Text = resources.GetString("btnTakeSnapshot.Text");
            this.btnTakeSnapshot.ToolTipText = resources.GetString("btnTakeSnapshot.ToolTipText");
            this.btnTakeSnapshot.Visible = false;
            this.btnTakeSnapshot.Activate += new System.EventHandler(this.btnTakeSnapshot_Activate);

            this.tbbtnClose.BeginGroup = true;
            this.tbbtnClose.Image = ((System.Drawing.Image)(resources.GetObject("tbbtnClose.Image")));
            this.tbbtnClose.Tag = "7";
            this.tbbtnClose.Text = resources.GetString("tbbtnClose.Text");
            this.tbbtnClose.ToolTipText = resources.GetString("tbbtnClose.ToolTipText");
            this.tbbtnClose.Activate += new System.EventHandler(this.tbbtnClose_Activate);

            this.sandDockManager1.OwnerForm = this;

            this.leftSandDock.AccessibleDescription = resources.GetString("leftSandDock.AccessibleDescription");
            this.leftSandDock.AccessibleName = resources.GetString("leftSandDock.AccessibleName");
            this.leftSandDock.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("leftSandDock.Anchor")));
            this.leftSandDock.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("leftSandDock.BackgroundImage")));
            this.leftSandDock.Controls.Add(this.tabRepertoireScore);
            this.leftSandDock.Controls.Add(this.tabMoveList);
            this.leftSandDock.Controls.Add(this.tabPositionList);
        }
    }
}
