/*
 * Backs the training options dialog. SetOptions copies an ITrainingOptions object and a repertoire
 * list into the controls, and the CheckedChanged handlers keep dependent controls enabled or
 * disabled to match. GetOptions writes the controls back into that same stored object and returns
 * it. OK checks that a selection type and a query type are chosen, then clears the abort flag and
 * closes. Abort sets the flag and closes. SetOptions must run before GetOptions and before the
 * form loads, because both read the fields it stores.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using ChessPositionTrainer;
using ChessPositionTrainer.components;
using ChessPositionTrainer.Training.WindowsForms;
using ChessPositionTrainer.Utilities;
using Cafechess.General;
using Cafechess.General.Chess;

namespace ChessPositionTrainer.Training.WindowsForms
{
	public partial class Options : System.Windows.Forms.Form
	{
		#region EventHandlers

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			// Radio buttons in a group can all be unchecked, for example when SetOptions gets a
			// value that matches none of them. This check makes the user pick one selection type
			// before the dialog can close with OK.
			if (!this.optAlwaysFromCurrentPosition.Checked && !this.optRandomPosition.Checked && !this.optOnlyPositionsWithNames.Checked && !this.optAlwaysFromStart.Checked && !this.optOnlyCurrentLine.Checked && ! this.optOnlyPositionsOfMissedCandidateMoves.Checked)
			{
				MessageBox.Show(GetLocalization("Message.TrainingOptionsNoSelectionTypeSelected"), GetLocalization("Message.TrainingOptionsNoSelectionTypeSelectedTitle"));
			}
			else if (!this.optQueryRandom.Checked && !this.optQueryWholeVariation.Checked && !this.optQueryPlayAllSubVariations.Checked)
			{
				MessageBox.Show(GetLocalization("Message.TrainingOptionsNoQueryTypeSelected"), GetLocalization("Message.TrainingOptionsNoQueryTypeSelectedTitle"));
			}
			else
			{
				// The caller reads the abort flag to decide whether to use GetOptions; OK is the
				// only place that clears it.
				_bAbort = false;
				this.Close();
			}
		}

		private void btnAbort_Click(object sender, System.EventArgs e)
		{
			_bAbort = true;
			this.Close();
		}

		private void optAlwaysFromStart_CheckedChanged(object sender, System.EventArgs e)
		{
			// Starting from the start or the current position allows only whole-variation queries,
			// so the random query is turned off. Checking optQueryWholeVariation also runs its
			// handler when the value changes, which enables the variation tab and the hide
			// controls.
			if (this.optAlwaysFromStart.Checked)
			{
				this.optQueryRandom.Enabled = false;
				this.optQueryRandom.Checked = false;
				this.optQueryWholeVariation.Checked = true;
			}
			else
			{
				// Clearing this option only re-enables the random query. The whole-variation
				// choice forced above stays checked until the user changes it.
				this.optQueryRandom.Enabled = true;
			}
		}

		private void optAlwaysFromCurrentPosition_CheckedChanged(object sender, System.EventArgs e)
		{
			// Same rule as optAlwaysFromStart_CheckedChanged: a fixed start point forces
			// whole-variation queries and disables the random query.
			if (this.optAlwaysFromCurrentPosition.Checked)
			{
				this.optQueryRandom.Enabled = false;
				this.optQueryRandom.Checked = false;
				this.optQueryWholeVariation.Checked = true;
			}
			else
			{
				this.optQueryRandom.Enabled = true;
			}
		}

		private void optPlayTillMoveX_CheckedChanged(object sender, System.EventArgs e)
		{
			// optPlayTillMoveX and optPlayWholeLine form a pair, so either handler sets the move
			// count box. The box is editable only when play stops at move X.
			this.numPlayTillMove.Enabled = this.optPlayTillMoveX.Checked;
		}

		private void optQueryWholeVariation_CheckedChanged(object sender, System.EventArgs e)
		{
			// The variation-mode tab and the hiding options apply only to whole-variation queries,
			// so all four controls follow that one radio button.
			this.tabVariationMode.Enabled = this.optQueryWholeVariation.Checked;
			
			this.chkHideDragging.Enabled = this.optQueryWholeVariation.Checked;
			this.cboHideArea.Enabled = this.optQueryWholeVariation.Checked;
			this.cboHidePieces.Enabled = this.optQueryWholeVariation.Checked;
		}

		private void chkActivateTimer_CheckedChanged(object sender, System.EventArgs e)
		{
			this.numMaxSecondsPerMove.Enabled = this.chkActivateTimer.Checked;
		}

		private void chkShowPositionCommentAlways_CheckedChanged(object sender, System.EventArgs e)
		{
			// When the comment is always shown, the two per-event comment options have no effect
			// and are disabled. Their checked values are kept and are still saved by GetOptions.
			this.chkShowPositionCommentAfterLastMoveOfLine.Enabled = !this.chkShowPositionCommentAlways.Checked;
			this.chkWrongMoveShowPositionComment.Enabled = !this.chkShowPositionCommentAlways.Checked;
		}

		private void optPlayWholeLine_CheckedChanged(object sender, System.EventArgs e)
		{
			this.numPlayTillMove.Enabled = !this.optPlayWholeLine.Checked;
		}

		/// <summary>
		/// The check box, the timer's seconds and the wait for space are read in GetOptions; a change
		/// needs no other control changed.
		/// </summary>
		private void chkShowMovesPerSecondIndicator_Click(object sender, System.EventArgs e)
		{
		}

		private void numMaxSecondsPerMove_ValueChanged(object sender, System.EventArgs e)
		{
		}

		private void chkWaitForSpaceAfterWrongMove_CheckedChanged(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// SetOptions runs before the dialog is shown, and a CheckedChanged handler runs only when a
		/// value changes; so the dependent controls are enabled here from the loaded values.
		/// </summary>
		private void Options_Load(object sender, System.EventArgs e)
		{
			optQueryWholeVariation_CheckedChanged(sender, e);
			optPlayTillMoveX_CheckedChanged(sender, e);
			chkActivateTimer_CheckedChanged(sender, e);
			chkShowPositionCommentAlways_CheckedChanged(sender, e);
			// Repeats the rule from the two start-point handlers without forcing the
			// whole-variation choice, because SetOptions has already loaded the saved query type.
			if (this.optAlwaysFromStart.Checked || this.optAlwaysFromCurrentPosition.Checked)
			{
				this.optQueryRandom.Enabled = false;
			}
			// Only two of the three correct-move choices are replayed. The handler for the third
			// choice only enables controls and disables nothing.
			if (this.optCorrectMoveTopRankedOnly.Checked)
			{
				optCorrectMoveTopRankedOnly_CheckedChanged(sender, e);
			}
			else if (this.optCorrectMoveAllBestMoves.Checked)
			{
				optCorrectMoveAllBestMoves_CheckedChanged(sender, e);
			}
		}

		/// <summary>
		/// Closing by the title bar leaves Abort true, as only OK clears it.
		/// </summary>
		private void Options_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
		}

		private void Options_Deactivate(object sender, System.EventArgs e)
		{
		}
		#endregion

		#region Public Methods

		/// <summary>
		/// Keeps both arguments in fields: GetOptions writes into this same options instance, and
		/// UpdateChessboard looks up repertoires through the manager.
		/// </summary>
		public void SetOptions(ITrainingOptions trainingOptions, TrainingRepertoireManager oTrainingRepertoireManager, Ini boIni)
		{
			this.iTrainingOptions = trainingOptions;
			this.coTrainingRepertoireManager = oTrainingRepertoireManager;

			// Each radio button is checked only if its value equals the stored one. If the stored
			// value matches none, the group stays empty and the OK check catches it.
			this.optQueryWholeVariation.Checked = (iTrainingOptions.QueryType == enmTrainingQueryType.WholeVariation);
			this.optQueryRandom.Checked = (iTrainingOptions.QueryType == enmTrainingQueryType.RandomSequence);
			this.optQueryPlayAllSubVariations.Checked = (iTrainingOptions.QueryType == enmTrainingQueryType.AllSubVariations);

			this.optAlwaysFromCurrentPosition.Checked = (enmTrainingSelectionType.AlwaysFromCurrentPosition == iTrainingOptions.SelectionType);
			this.optAlwaysFromStart.Checked = (enmTrainingSelectionType.AlwaysFromStart == iTrainingOptions.SelectionType);
			this.optRandomPosition.Checked = (enmTrainingSelectionType.AnyPosition == iTrainingOptions.SelectionType);
			this.optOnlyPositionsWithNames.Checked = (enmTrainingSelectionType.OnlyPositionsWithNames == iTrainingOptions.SelectionType);
			this.optOnlyPositionsOfMissedCandidateMoves.Checked = (enmTrainingSelectionType.OnlyPositionsOfMissedCandidateMoves == iTrainingOptions.SelectionType);
			this.optOnlyCurrentLine.Checked = (enmTrainingSelectionType.CurrentLineOnly == iTrainingOptions.SelectionType) ;

			// NumericUpDown.Value throws ArgumentOutOfRangeException when a stored count lies
			// outside the control's Minimum and Maximum.
			this.numNumberOfMaxWrongMovesForPosition.Value = iTrainingOptions.MaxNumberOfWrongMovesForPosition;
			this.numNumberOfMaxWrongMovesForVariation.Value = iTrainingOptions.MaxNumberOfWrongMovesForVariation;
			this.numNumberOfMaxWrongMovesForShowCorrectMove.Value = iTrainingOptions.MaxNumberOfWrongMovesForShowCorrectMove;
			this.numNumberOfMaxWrongMovesForShowPositionComment.Value = iTrainingOptions.MaxNumberOfWrongMovesForShowPositionComment;
			this.numNumberOfMaxWrongMovesForHighlightPiece.Value = iTrainingOptions.MaxNumberOfWrongMovesForHighlightPiece;
			this.chkHighlightCorrectPiece.Checked = iTrainingOptions.HighlightCorrectPiece;
			this.chkShowCorrectMove.Checked = iTrainingOptions.ShowCorrectMove;
			this.chkWrongMoveShowPositionComment.Checked = iTrainingOptions.ShowPositionCommentAfterWrongMove;
			this.chkWrongMoveStartFromBeginningAgain.Checked = iTrainingOptions.StartFromStartPositionAfterWrongMove;
			this.numWrongMovePenalty.Value = iTrainingOptions.WrongMovePenalty;
			this.chkWaitForSpaceAfterWrongMove.Checked = iTrainingOptions.WaitForSpaceAfterWrongMove;
			this.numWaitTime.Value = iTrainingOptions.WaitForSecondsAfterWrongMove;

			this.optCorrectMoveAllBestMoves.Checked = enmCorrectMove.AllBestMoves == iTrainingOptions.CorrectMove;
			this.optCorrectMoveAllNonNegativeMoves.Checked = enmCorrectMove.AllNonNegativeMoves == iTrainingOptions.CorrectMove;
			this.optCorrectMoveTopRankedOnly.Checked = enmCorrectMove.TopRankedOnly == iTrainingOptions.CorrectMove;
			this.optContinueAllCorrectMoves.Checked = enmContinueVariation.AllCorrectMoves == iTrainingOptions.ContinueVariation;
			this.optContinueOnlyPreCalculatedMove.Checked = enmContinueVariation.OnlyPreCalculatedMove == iTrainingOptions.ContinueVariation;

			this.optPreCaculateUserColorAllBestMoves.Checked = enmPreCalculateUserColor.AllBestMoves == iTrainingOptions.PreCalculateUserColor;
			this.optPreCaculateUserColorAllNonNegativeMoves.Checked = enmPreCalculateUserColor.AllNonNegativeMoves == iTrainingOptions.PreCalculateUserColor;
			this.optPreCaculateUserColorOnlyTopRankedMove.Checked = enmPreCalculateUserColor.TopRankedOnly == iTrainingOptions.PreCalculateUserColor;
			this.optPreCaculateOppositeColorAllBestMoves.Checked = enmPreCalculateOpponentColor.AllBestMoves == iTrainingOptions.PreCalculateOpponentColor;
			this.optPreCaculateOppositeColorAllMoves.Checked = enmPreCalculateOpponentColor.AllMoves == iTrainingOptions.PreCalculateOpponentColor;
			this.optPreCaculateOppositeColorAllNonNegativeMoves.Checked = enmPreCalculateOpponentColor.AllNonNegativeMoves == iTrainingOptions.PreCalculateOpponentColor;
			this.optPreCaculateOppositeColorOnlyTopRankedMove.Checked = enmPreCalculateOpponentColor.TopRankedOnly == iTrainingOptions.PreCalculateOpponentColor;

			this.optPlayWholeLine.Checked = iTrainingOptions.PlayWholeLine;
			this.optPlayTillMoveX.Checked = ! iTrainingOptions.PlayWholeLine;
			this.numPlayTillMove.Value = iTrainingOptions.PlayNumberOfMoves;
			this.numLookAheadMoves.Value = iTrainingOptions.LookAheadNumberOfMoves;
			this.numNumberOfCorrectRuns.Value = iTrainingOptions.NumberOfCorrectRuns;
			this.chkHighlightLastMove.Checked = iTrainingOptions.HighlightLastOpponentMove;
			this.chkShowPositionCommentAfterLastMoveOfLine.Checked = iTrainingOptions.ShowPositionCommentAfterLastMoveOfLine;
			this.chkShowMoveList.Checked = iTrainingOptions.ShowMoveList;
			this.chkWaitForSpaceAfterLastMoveOfLine.Checked = iTrainingOptions.WaitForSpaceAfterLastMoveOfLine;

			this.optVariationPlayMovesMyself.Checked = iTrainingOptions.TrainingVariationMode == enmTrainingVariationMode.UserPlaysLine;
			this.optVariationShowsMovesFirstAndPlayAfterwards.Checked = iTrainingOptions.TrainingVariationMode == enmTrainingVariationMode.CPTAndThenUserPlaysLine;
			this.optVariationOnlyShowMoves.Checked = iTrainingOptions.TrainingVariationMode == enmTrainingVariationMode.CPTPlaysLine;

			this.chkActivateTimer.Checked = iTrainingOptions.ActivateTimer;
			this.numMaxSecondsPerMove.Value = iTrainingOptions.SecondsForEachMove;
			// Enabled is set directly as well, because chkActivateTimer raises CheckedChanged only
			// when its value actually changes.
			this.numMaxSecondsPerMove.Enabled = iTrainingOptions.ActivateTimer;
			this.chkShowPositionCommentAlways.Checked = iTrainingOptions.ShowPositionCommentAlways;
			this.chkShowMovesPerSecondIndicator.Checked = iTrainingOptions.ShowMovesPerSecond;
			this.chkCheckAllSubRepertoires.Checked = iTrainingOptions.CheckAllSubRepertoires;

			// The hide settings are enums stored as ints in the combo boxes. GetOptions casts them
			// back to CompassHeading and Pieces.
			this.cboHideArea.SelectedValue = TypConvert.ConvertToInt(iTrainingOptions.HideArea);
			this.cboHidePieces.SelectedValue = TypConvert.ConvertToInt(iTrainingOptions.HidePieces);
			this.chkHideDragging.Checked = iTrainingOptions.HideDragging;

			this.coChessBoard.Refresh();
			// The board is only a preview of the selected repertoire's position, so it is disabled
			// to block moves. Its colours come from the Ini settings.
			this.coChessBoard.Enabled = false;

			this.coChessBoard.ChessBoardGui.ColorBoarder(boIni.BoardBorderColor);
			this.coChessBoard.ChessBoardGui.ColorSquares(boIni.ChessboardWhiteSquareColor, boIni.ChessBoardBlackSquareColor);

			// Binding may raise SelectedIndexChanged and so call UpdateChessboard. The manager is
			// stored in the field above first, so that lookup can use it.
			this.cboSubRepertoire.DataSource = oTrainingRepertoireManager.GetAllTrainingRepertoires();
			this.cboSubRepertoire.DisplayMember = "Name";
			this.cboSubRepertoire.ValueMember = "GUID";

			// With Guid.Empty stored, the combo keeps whatever item the binding selected.
			if (Guid.Empty != iTrainingOptions.TrainingRepertoire) 
			{
				this.cboSubRepertoire.SelectedValue = iTrainingOptions.TrainingRepertoire;
				// A GUID that is not in the list leaves SelectedValue null. The first repertoire
				// is then chosen, and the index change updates the board.
				if (null == this.cboSubRepertoire.SelectedValue && cboSubRepertoire.Items.Count > 0)
				{
					this.cboSubRepertoire.SelectedIndex = 0;	// Default to first item
				}
				else if (null == this.cboSubRepertoire.SelectedValue)
				{
					// An empty list has no item to select, so the selection is cleared.
					this.cboSubRepertoire.SelectedIndex = -1;
				}
				else
				{
					// The saved repertoire was found. The board is refreshed here because the
					// index may not have changed, and then no SelectedIndexChanged would fire.
					UpdateChessboard();
				}
			}
		}


		/// <summary>
		/// Mutates and returns the instance passed to SetOptions. Each group is written as a series
		/// of independent ifs, so if no button in a group is checked, the loaded value stays. For
		/// example, a QueryType of WholeVariation stays WholeVariation when no query radio is
		/// checked.
		/// </summary>
		public ITrainingOptions GetOptions()
		{
			if (this.optQueryWholeVariation.Checked)
			{
				iTrainingOptions.QueryType = enmTrainingQueryType.WholeVariation;
			}

			if (this.optQueryRandom.Checked)
			{
				iTrainingOptions.QueryType = enmTrainingQueryType.RandomSequence;
			}
			if (this.optQueryPlayAllSubVariations.Checked)
			{
				iTrainingOptions.QueryType = enmTrainingQueryType.AllSubVariations;
			}

			// Six separate tests: if several selection buttons were checked, the last matching
			// test would win.
			if (this.optAlwaysFromCurrentPosition.Checked)
			{
				iTrainingOptions.SelectionType = enmTrainingSelectionType.AlwaysFromCurrentPosition;
			}
			if (this.optAlwaysFromStart.Checked)
			{
				iTrainingOptions.SelectionType = enmTrainingSelectionType.AlwaysFromStart;
			}
			if (this.optRandomPosition.Checked)
			{
				iTrainingOptions.SelectionType = enmTrainingSelectionType.AnyPosition;
			}
			if (this.optOnlyPositionsWithNames.Checked)
			{
				iTrainingOptions.SelectionType = enmTrainingSelectionType.OnlyPositionsWithNames;
			}
			if (this.optOnlyCurrentLine.Checked)
			{
				iTrainingOptions.SelectionType = enmTrainingSelectionType.CurrentLineOnly;
			}

            if (this.optOnlyPositionsOfMissedCandidateMoves.Checked)
            {
                iTrainingOptions.SelectionType = enmTrainingSelectionType.OnlyPositionsOfMissedCandidateMoves;
            }

			// NumericUpDown values are decimals and are turned into ints for the options object.
			iTrainingOptions.MaxNumberOfWrongMovesForPosition = TypConvert.ConvertToInt(this.numNumberOfMaxWrongMovesForPosition.Value);
			iTrainingOptions.MaxNumberOfWrongMovesForVariation = TypConvert.ConvertToInt(this.numNumberOfMaxWrongMovesForVariation.Value);
			iTrainingOptions.MaxNumberOfWrongMovesForShowCorrectMove = TypConvert.ConvertToInt(this.numNumberOfMaxWrongMovesForShowCorrectMove.Value);
			iTrainingOptions.MaxNumberOfWrongMovesForShowPositionComment = TypConvert.ConvertToInt(this.numNumberOfMaxWrongMovesForShowPositionComment.Value);
			iTrainingOptions.MaxNumberOfWrongMovesForHighlightPiece = TypConvert.ConvertToInt(this.numNumberOfMaxWrongMovesForHighlightPiece.Value);
			iTrainingOptions.HighlightCorrectPiece = this.chkHighlightCorrectPiece.Checked;
			iTrainingOptions.ShowCorrectMove = this.chkShowCorrectMove.Checked;
			iTrainingOptions.ShowPositionCommentAfterWrongMove = this.chkWrongMoveShowPositionComment.Checked;
			iTrainingOptions.StartFromStartPositionAfterWrongMove = this.chkWrongMoveStartFromBeginningAgain.Checked;
			iTrainingOptions.WrongMovePenalty = TypConvert.ConvertToInt(this.numWrongMovePenalty.Value);
			iTrainingOptions.WaitForSpaceAfterWrongMove = this.chkWaitForSpaceAfterWrongMove.Checked;
			iTrainingOptions.WaitForSecondsAfterWrongMove = TypConvert.ConvertToInt(this.numWaitTime.Value);

			// Same pattern for the correct-move, continue and pre-calculate groups: one assignment
			// per checked button, and unchanged when none is checked.
			if (this.optCorrectMoveAllBestMoves.Checked) iTrainingOptions.CorrectMove = enmCorrectMove.AllBestMoves;
			if (this.optCorrectMoveAllNonNegativeMoves.Checked) iTrainingOptions.CorrectMove = enmCorrectMove.AllNonNegativeMoves;
			if (this.optCorrectMoveTopRankedOnly.Checked) iTrainingOptions.CorrectMove = enmCorrectMove.TopRankedOnly;
			if (this.optContinueAllCorrectMoves.Checked) iTrainingOptions.ContinueVariation = enmContinueVariation.AllCorrectMoves;
			if (this.optContinueOnlyPreCalculatedMove.Checked) iTrainingOptions.ContinueVariation = enmContinueVariation.OnlyPreCalculatedMove;

			if (this.optPreCaculateUserColorAllBestMoves.Checked) iTrainingOptions.PreCalculateUserColor = enmPreCalculateUserColor.AllBestMoves;
			if (this.optPreCaculateUserColorAllNonNegativeMoves.Checked) iTrainingOptions.PreCalculateUserColor = enmPreCalculateUserColor.AllNonNegativeMoves;
			if (this.optPreCaculateUserColorOnlyTopRankedMove.Checked) iTrainingOptions.PreCalculateUserColor = enmPreCalculateUserColor.TopRankedOnly;
			if (this.optPreCaculateOppositeColorAllBestMoves.Checked) iTrainingOptions.PreCalculateOpponentColor = enmPreCalculateOpponentColor.AllBestMoves;
			if (this.optPreCaculateOppositeColorAllMoves.Checked) iTrainingOptions.PreCalculateOpponentColor = enmPreCalculateOpponentColor.AllMoves;
			if (this.optPreCaculateOppositeColorAllNonNegativeMoves.Checked) iTrainingOptions.PreCalculateOpponentColor = enmPreCalculateOpponentColor.AllNonNegativeMoves;
			if (this.optPreCaculateOppositeColorOnlyTopRankedMove.Checked) iTrainingOptions.PreCalculateOpponentColor = enmPreCalculateOpponentColor.TopRankedOnly;

			iTrainingOptions.PlayWholeLine = this.optPlayWholeLine.Checked;
			iTrainingOptions.PlayWholeLine = ! this.optPlayTillMoveX.Checked;
			// The move count is saved even when the whole line is played, so it survives switching
			// back to playing until move X.
			iTrainingOptions.PlayNumberOfMoves = TypConvert.ConvertToInt(this.numPlayTillMove.Value);
			iTrainingOptions.LookAheadNumberOfMoves = TypConvert.ConvertToInt(this.numLookAheadMoves.Value);
			iTrainingOptions.NumberOfCorrectRuns = TypConvert.ConvertToInt(this.numNumberOfCorrectRuns.Value);
			iTrainingOptions.HighlightLastOpponentMove = this.chkHighlightLastMove.Checked;
			iTrainingOptions.ShowPositionCommentAfterLastMoveOfLine = this.chkShowPositionCommentAfterLastMoveOfLine.Checked;
			iTrainingOptions.ShowMoveList = this.chkShowMoveList.Checked;
			iTrainingOptions.WaitForSpaceAfterLastMoveOfLine = this.chkWaitForSpaceAfterLastMoveOfLine.Checked;

			// The variation mode is saved whether or not the variation tab is enabled.
			if (this.optVariationPlayMovesMyself.Checked) {
				iTrainingOptions.TrainingVariationMode = enmTrainingVariationMode.UserPlaysLine;
			}
			if (this.optVariationShowsMovesFirstAndPlayAfterwards.Checked) {
				iTrainingOptions.TrainingVariationMode = enmTrainingVariationMode.CPTAndThenUserPlaysLine;
			}
			if (this.optVariationOnlyShowMoves.Checked) {
				iTrainingOptions.TrainingVariationMode = enmTrainingVariationMode.CPTPlaysLine;
			}

			iTrainingOptions.ActivateTimer = this.chkActivateTimer.Checked;
			// The seconds are saved even when the timer is off, so the value is kept for the next
			// time the timer is switched on.
			iTrainingOptions.SecondsForEachMove = TypConvert.ConvertToInt(this.numMaxSecondsPerMove.Value);
			iTrainingOptions.ShowPositionCommentAlways = this.chkShowPositionCommentAlways.Checked;
			iTrainingOptions.ShowMovesPerSecond = this.chkShowMovesPerSecondIndicator.Checked;
			iTrainingOptions.CheckAllSubRepertoires = this.chkCheckAllSubRepertoires.Checked;

			// The GUID comes from the combo's ValueMember, which SetOptions bound to each
			// repertoire's GUID.
			iTrainingOptions.TrainingRepertoire = TypConvert.ConvertToGuid(this.cboSubRepertoire.SelectedValue);

			// These casts reverse the int conversion done in SetOptions.
			iTrainingOptions.HideArea = (CompassHeading)TypConvert.ConvertToInt(this.cboHideArea.SelectedValue);
			iTrainingOptions.HidePieces = (Pieces) TypConvert.ConvertToInt(this.cboHidePieces.SelectedValue);
			iTrainingOptions.HideDragging = this.chkHideDragging.Checked;

			return iTrainingOptions;
		}
		#endregion

		private void cboSubRepertoire_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Keeps the preview board in step with the chosen repertoire. This also runs when
			// SetOptions binds or selects an item.
			UpdateChessboard();
		}

		private void UpdateChessboard()
		{
			// Looks up the repertoire by the selected GUID. If nothing is found, the board is left
			// as it was.
			TrainingRepertoire oRepertoire = this.coTrainingRepertoireManager.GetTrainingRepertoire(TypConvert.ConvertToGuid(this.cboSubRepertoire.SelectedValue));
			if (null != oRepertoire) 
			{
				// A repertoire that has not been trained yet has no stored position, so the board
				// shows the standard start position instead.
				if (oRepertoire.LastFENnotation != string.Empty) 
				{
					this.coChessBoard.ChessBoardGui.FenNotation = oRepertoire.LastFENnotation;
				}
				else 
				{
					this.coChessBoard.ChessBoardGui.FenNotation = Consts.FEN_START_POSITION;
				}
			}
		}

		private void dockControl3_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
		
		}

		private void optCorrectMoveTopRankedOnly_CheckedChanged(object sender, System.EventArgs e)
		{
			// With only the top-ranked move counted as correct, continuing works only with the
			// pre-calculated move. Both groups are locked to their top-ranked or pre-calculated
			// choice. The handler does not test Checked, so it also runs when this button is
			// cleared.
			this.optContinueOnlyPreCalculatedMove.Checked = true;
			this.grpContinue.Enabled = false;

			this.grpPreCalculatingUserColor.Enabled = false;
			this.optPreCaculateUserColorOnlyTopRankedMove.Checked = true;
		}

		private void optCorrectMoveAllBestMoves_CheckedChanged(object sender, System.EventArgs e)
		{
			// Re-enables both groups after the top-ranked choice locked them.
			this.grpContinue.Enabled = true;

			this.grpPreCalculatingUserColor.Enabled = true;
			// Counting only best moves as correct does not allow pre-calculating every
			// non-negative user move. A selected non-negative choice is moved to all best moves,
			// and that button is disabled.
			if (this.optPreCaculateUserColorAllNonNegativeMoves.Checked)
			{
				this.optPreCaculateUserColorAllBestMoves.Checked = true;
			}
			this.optPreCaculateUserColorAllNonNegativeMoves.Enabled = false;
		}

		private void optCorrectMoveAllNonNegativeMoves_CheckedChanged(object sender, System.EventArgs e)
		{
			// The widest correct-move rule allows every continue and pre-calculate choice, so both
			// groups are enabled. The non-negative user choice is enabled again after
			// optCorrectMoveAllBestMoves disabled it.
			this.grpContinue.Enabled = true;

			this.grpPreCalculatingUserColor.Enabled = true;
			this.optPreCaculateUserColorAllNonNegativeMoves.Enabled = true;
		}

		private void optContinueAllCorrectMoves_CheckedChanged(object sender, System.EventArgs e)
		{
		
		}

		private void optContinueOnlyPreCalculatedMove_CheckedChanged(object sender, System.EventArgs e)
		{
		
		}
	}
}
