/*
 * Partial form code that builds and colours the chessboard control, draws candidate-move arrows
 * and last-move highlights, moves lines of play between sub-repertoires, runs a data repair pass,
 * cycles through positions that have several candidate moves, and starts an Xboard analysis
 * engine. Sub-repertoires live in parallel lists (_arrboSubRepertoire, _arrbomPositionManager,
 * _arrbomCandidateMoveManager) that share one index, chosen by _nActiveRepertoireIndex and
 * _nTargetSubRepertoireIndex. The split and copy menu handlers must set _nTargetSubRepertoireIndex
 * before they call CopyMovesToAnotherSubRepertoire, which reads it. Long database work runs in a
 * modal DBactionWindow while the form is disabled.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Graph = System.Drawing.Graphics;
using Rect = System.Drawing.Rectangle;
using System.Resources;

using TD.SandBar;
using TD.SandDock;
using GlacialComponents.Controls;


using Cafechess;
using Cafechess.Control;
using Cafechess.Control.Chessboard;
using Cafechess.Validation;
using Cafechess.Events;
using Cafechess.Engines;

using ICSharpCode.SharpZipLib.Zip;
using DgtElectronicBoardCpt;

using ChessPositionTrainer.Utilities;
using ChessPositionTrainer.components;

namespace ChessPositionTrainer
{
	public partial class ChessPositionTrainerConsole : System.Windows.Forms.Form, IValidationEvents, IChessEngineEvents, DgtElectronicBoardCpt.IDgtEvents
	{
		#region "GUI related methods"
		/// <summary>
		/// Builds a fresh board control that fills its parent, starts outside edit and drawing
		/// mode, and takes its border and square colours from the loaded settings in _boIni.
		/// </summary>
		private ChessBoardII GetNewChessboard()
		{
			ChessBoardII objChessboard = new ChessBoardII();
			objChessboard.ChessBoardGui.Validation = new StandardValidation();
			// Registers this form for validation events, which is why the class implements
			// IValidationEvents.
			objChessboard.ChessBoardGui.Validation.AddEvents(this);
			objChessboard.AllowDrop = true;
			objChessboard.Dock = DockStyle.Fill;
			objChessboard.ChessBoardGui.IsEditting = false;
			objChessboard.ChessBoardGui.IsDrawing = false;
			objChessboard.ChessBoardGui.ColorBoarder(_boIni.BoardBorderColor);
			objChessboard.ChessBoardGui.ColorSquares(_boIni.ChessboardWhiteSquareColor, _boIni.ChessBoardBlackSquareColor);
			// The format has four placeholders. Board FEN strings are later compared by plain
			// string equality with stored positions and with _strStartPosition, so they must keep
			// the same shape as the stored ones.
			objChessboard.ChessBoardGui.FenFormat = "{0} {1} {2} {3}";

			return objChessboard;
		}

		/// <summary>
		/// Reapplies only the border and square colours from _boIni to a board that already exists,
		/// so a settings change can be shown without creating a new control.
		/// </summary>
		private void SetChessboardPiecesAndColors(ChessBoardII objChessboard)
		{
			objChessboard.ChessBoardGui.ColorBoarder(_boIni.BoardBorderColor);
			objChessboard.ChessBoardGui.ColorSquares(_boIni.ChessboardWhiteSquareColor, _boIni.ChessBoardBlackSquareColor);
		}

		/// <summary>
		/// Clears every mark on the highlighting layer and repaints the board. Any exception is
		/// swallowed, so a failure leaves the board as it was.
		/// </summary>
		private void ResetHighlighting()
		{
			try
			{
				// After this call the active layer stays set to Highlighting; any later drawing
				// must pick its own layer first.
				IChessboardGui igui = (IChessboardGui)_objChessboard.ChessBoardGui;
				_objChessboard.SuspendLayout();
				igui.ActiveLayer = Cafechess.Control.Chessboard.Layers.Highlighting;
				igui.ClearLayer();
				_objChessboard.ResumeLayout();
				_objChessboard.Invalidate();
			}
			catch (System.Exception)
			{
			}
		}

		/// <summary>
		/// Redraws the arrow layer for the current position: candidate-move arrows first, then a
		/// highlight on the squares of the last move played, then the electronic board is synced
		/// with the shown FEN. _bHighlightingMode stays true for the whole redraw and is reset on
		/// both the normal path and the error path.
		/// </summary>
		private void UpdateChessboardUI()
		{
			try
			{
				_bHighlightingMode = true;
				// A value of -1 means no sub-repertoire is active, and nothing is redrawn.
				if (_nActiveRepertoireIndex >= 0)
				{
					if (_objChessboard.Visible)
					{
						CandidateMove[] arrCandidateMove;

						#region "draw arrows showing candidate moves"
						_igui = _objChessboard.ChessBoardGui;
						_objChessboard.SuspendLayout();
						_igui.ActiveLayer = Cafechess.Control.Chessboard.Layers.Arrow;
						_igui.ClearLayer();
						// The arrow layer is cleared before this check, so in training, position
						// editing or novelty display any old arrows disappear and no new ones are
						// drawn.
						if (!_bTrainingMode && !_bPositionEditOn && !_bShowNovelty)
						{
							if (!(_boIni.HighlightCandidateMoves == enmMoveHighlighting.NoHighlighting) && _boCandidateMove != null)
							{
								// The loop runs from the lowest-ranked candidate down to index 0,
								// so the top-ranked arrow is drawn last.
								for (int i = _boCandidateMove.Length - 1; i >= 0; i--)
								{
									_IgnorePromotion = true;
									// The shown position is parsed again for each candidate so
									// that every SAN move is replayed from the same position;
									// MovedFrom and MovedTo then give the squares for the arrow.
									_coFen.Parse(_objChessboard.ChessBoardGui.FenNotation);
									_coBitBoard.Move(_boCandidateMove[i].SANMove);
									_IgnorePromotion = false;
									// Only top-ranked draws index 0 alone. All-candidates draws
									// index 0 in the standard style and every other candidate in
									// the not-first-ranked style. All-best-moves does the same but
									// only for candidates flagged BestMove. For example, with
									// three candidates where only index 2 is BestMove, the
									// all-best mode draws indexes 2 and 0.
									if (_boIni.HighlightCandidateMoves == enmMoveHighlighting.HighlightOnlyTopRankedCandidateMove)
									{
										if (i == 0)
										{
											DrawArrow(_igui, _boIni.HighlightCandidateMoveStandardColor, _boIni.ArrowWidthStandard, _boCandidateMove[i].MoveEvaluation, _coBitBoard.MovedFrom, _coBitBoard.MovedTo);
										}
									}
									else if (_boIni.HighlightCandidateMoves == enmMoveHighlighting.HighlightAllCandidateMoves)
									{
										if (i == 0)
										{
											DrawArrow(_igui, _boIni.HighlightCandidateMoveStandardColor, _boIni.ArrowWidthStandard, _boCandidateMove[i].MoveEvaluation, _coBitBoard.MovedFrom, _coBitBoard.MovedTo);
										}
										else
										{
											DrawArrow(_igui, _boIni.HighlightCandidateMoveNotFirstRankedColor, _boIni.ArrowWidthNotFirstRanked, _boCandidateMove[i].MoveEvaluation, _coBitBoard.MovedFrom, _coBitBoard.MovedTo);
										}
									}
									else if (_boIni.HighlightCandidateMoves == enmMoveHighlighting.HighlightAllBestMoves)
									{
										if (i == 0)
										{
											DrawArrow(_igui, _boIni.HighlightCandidateMoveStandardColor, _boIni.ArrowWidthStandard, _boCandidateMove[i].MoveEvaluation, _coBitBoard.MovedFrom, _coBitBoard.MovedTo);
										}
										else
										{
											if (_boCandidateMove[i].BestMove)
											{
												DrawArrow(_igui, _boIni.HighlightCandidateMoveNotFirstRankedColor, _boIni.ArrowWidthNotFirstRanked, _boCandidateMove[i].MoveEvaluation, _coBitBoard.MovedFrom, _coBitBoard.MovedTo);
											}
										}
									}

								}
							}
							#endregion
							#region "draw arrow showing last move"
							// The last move is found again from the move list: the final row holds
							// White's move in column 1 and Black's in column 2.
							if (_boIni.HighlightLastMove)
							{
								if (lvMoves.Items.Count > 0)
								{
									// Nothing is highlighted before any move exists, that is, at
									// move 1 with White to move.
									if (_nMoveNumber > 1 || _udtColorToMove == enmColor.Black)
									{
										// With Black to move, the last move was White's, so column
										// 1 of the last row is matched.
										if (_udtColorToMove == enmColor.Black)
										{
											// At move 1 with Black to move, the highlight is drawn
											// only when the line started with Black.
											if (_nMoveNumber > 1 || _udtColorToStart == enmColor.Black)
											{
												// Each candidate move that reaches the shown
												// position is replayed from its own source FEN
												// (CurrentFENnotation), which gives the from and to
												// squares of the move that was played.
												arrCandidateMove = ((CandidateMoveManager)_arrbomCandidateMoveManager[_nActiveRepertoireIndex]).GetCandidateMovesLeadingToPosition(_objChessboard.ChessBoardGui.FenNotation);
												for (int i = 0; i < arrCandidateMove.Length; i++)
												{
													// StartsWith allows the list text to carry extra
													// characters after the SAN. Every candidate that
													// matches is highlighted.
													if (lvMoves.Items[lvMoves.Items.Count - 1].SubItems[1].Text.StartsWith(arrCandidateMove[i].SANMove))
													{
														_IgnorePromotion = true;
														_coFen.Parse(arrCandidateMove[i].CurrentFENnotation);
														_coBitBoard.Move(arrCandidateMove[i].SANMove);
														_IgnorePromotion = false;
														_igui.Highlight(_boIni.HighlightLastMoveColor, _boIni.HighlightingBoxBorderWidth, _coBitBoard.MovedFrom);
														_igui.Highlight(_boIni.HighlightLastMoveColor, _boIni.HighlightingBoxBorderWidth, _coBitBoard.MovedTo);
													}
												}
											}
										}
										else
										{
											// With White to move, the last move was Black's
											// (column 2). Nothing is highlighted while the board
											// is still on the start position.
											if (lvMoves.Items.Count > 0 && _strStartPosition != _objChessboard.ChessBoardGui.FenNotation)
											{
												arrCandidateMove = ((CandidateMoveManager)_arrbomCandidateMoveManager[_nActiveRepertoireIndex]).GetCandidateMovesLeadingToPosition(_objChessboard.ChessBoardGui.FenNotation);
												for (int i = 0; i < arrCandidateMove.Length; i++)
												{
													if (lvMoves.Items[lvMoves.Items.Count - 1].SubItems[2].Text.StartsWith(arrCandidateMove[i].SANMove))
													{
														_IgnorePromotion = true;
														_coFen.Parse(arrCandidateMove[i].CurrentFENnotation);
														_coBitBoard.Move(arrCandidateMove[i].SANMove);
														_IgnorePromotion = false;
														_igui.Highlight(_boIni.HighlightLastMoveColor, _boIni.HighlightingBoxBorderWidth, _coBitBoard.MovedFrom);
														_igui.Highlight(_boIni.HighlightLastMoveColor, _boIni.HighlightingBoxBorderWidth, _coBitBoard.MovedTo);
													}
												}
											}
										}
									}
								}
							}
							#endregion
						}
						_objChessboard.ResumeLayout();
						_objChessboard.Invalidate();
						// The shown FEN is passed to SetDgtPosition after every redraw, including
						// when no arrows were drawn.
						SetDgtPosition(_objChessboard.ChessBoardGui.FenNotation);
					}
				}
				_bHighlightingMode = false;
			}
			catch (System.Exception actex)
			{
				// The flag is also cleared on failure so that later calls do not see a redraw
				// still running.
				_bHighlightingMode = false;
				MessageBox.Show("Could not highlight square: " + actex.Message, "Error while trying to highlight moves", MessageBoxButtons.OK);
			}
		}


		/// <summary>
		/// Draws arrow with specified color and layer which will be shown on top of underlying chessboard depending on evaluation
		/// </summary>
		/// <param name="igui">Chessboard instance</param>
		/// <param name="oDefaultColor">standard default color</param>
		/// <param name="oWidth">standard default arrow width</param>
		/// <param name="oEvaluation">rating of move based on chess engine calculation</param>
		/// <param name="moveFrom">start position of move</param>
		/// <param name="moveTo">end position of move</param>
		private void DrawArrow(IChessboardGui igui, Color oDefaultColor, int oWidth, string oEvaluation, string moveFrom, string moveTo)
		{
			// With evaluation-based highlighting on, an empty evaluation gets the default style,
			// "!" and "!!" get the good style, "!?" interesting, "?!" dubious, and "?" or "??"
			// bad. Any other text, or null, draws no arrow at all.
			if (_boIni.HighlightBasedOnMoveEvaluation)
			{
				if (oEvaluation == string.Empty)
				{
					igui.Arrow(oDefaultColor, oWidth, moveFrom, moveTo);
				}
				else if (oEvaluation == "!" || oEvaluation == "!!")
				{
					igui.Arrow(_boIni.HighlightCandidateMoveGoodColor, _boIni.ArrowWidthGood, moveFrom, moveTo);
				}
				else if (oEvaluation == "!?")
				{
					igui.Arrow(_boIni.HighlightCandidateMoveInterestingColor, _boIni.ArrowWidthInteresting, moveFrom, moveTo);
				}
				else if (oEvaluation == "?!")
				{
					igui.Arrow(_boIni.HighlightCandidateMoveDubiosColor, _boIni.ArrowWidthDubios, moveFrom, moveTo);
				}
				else if (oEvaluation == "?" || oEvaluation == "??")
				{
					igui.Arrow(_boIni.HighlightCandidateMoveBadColor, _boIni.ArrowWidthBad, moveFrom, moveTo);
				}
			}
			else
			{
				// With evaluation highlighting off, every arrow uses the colour and width passed
				// in by the caller.
				igui.Arrow(oDefaultColor, oWidth, moveFrom, moveTo);
			}
		}

		private void AddShowArrow(string strFromSquare, string strFromTo)
		{
			try
			{
				int nHighlightCount = _arrSquareHighlight.Count;
			}
			catch (System.Exception)
			{

			}
		}
		#endregion
		#region "Sub-repertoire methods"
		/// <summary>
		/// Moves the line leading to the shown position out of the active sub-repertoire. It copies
		/// the moves and positions into a chosen target, steps the board back one move, and then
		/// deletes from the active sub-repertoire the candidate moves that lead to the split
		/// position.
		/// </summary>
		private void menuMainSubRepertoireSplit_Activate(object sender, System.EventArgs e)
		{
			try
			{
				SubRepertoireSelection objFRM = new SubRepertoireSelection();

				// At least one other sub-repertoire must exist to act as the target.
				if (_arrboSubRepertoire.Count > 1)
				{
					// Splitting from the start position is refused, because no move leads to it.
					if (_objChessboard.ChessBoardGui.FenNotation != _strStartPosition)
					{
						// The list offered in the dialog holds every sub-repertoire except the
						// active one. Its size of Count-1 requires _nActiveRepertoireIndex to name
						// one of the entries.
						Repertoire[] arrRepertoire = new Repertoire[_arrboSubRepertoire.Count - 1];
						int lNr = 0;
						for (int i = 0; i < _arrboSubRepertoire.Count; i++)
						{
							if (i != _nActiveRepertoireIndex)
							{
								arrRepertoire[lNr] = (Repertoire)_arrboSubRepertoire[i];
								lNr++;
							}
						}
						objFRM.Comment = GetLocalization("Message.SplitSubRepertoireComment");
						objFRM.PopupWindowsBackgroundColor = _boIni.PopupWindowsBackgroundColor;
						objFRM.SetComboBox(arrRepertoire);
						objFRM.WindowTitle = GetLocalization("Message.SplitSubRepertoireTitel");
						objFRM.ShowDialog();
						if (!objFRM.Abort)
						{
							// The chosen GUID is mapped back to a list index. If no entry matches,
							// _nTargetSubRepertoireIndex keeps its previous value.
							Guid gid = objFRM.SubRepertoireGUID;
							for (int i = 0; i < _arrboSubRepertoire.Count; i++)
							{
								if (((Repertoire)_arrboSubRepertoire[i]).GUID == gid)
								{
									_nTargetSubRepertoireIndex = i;
								}
							}

							CopyMovesToAnotherSubRepertoire();
							// The FEN is captured before stepping back, because it identifies the
							// candidate moves that must be deleted once the board shows the
							// previous position.
							string strFENnotation = _objChessboard.ChessBoardGui.FenNotation;
							MoveBackward(true);

							// A null result means no stored move leads to the split position, and
							// the delete step is skipped.
							CandidateMove[] arrCandidateMove = ((CandidateMoveManager)_arrbomCandidateMoveManager[_nActiveRepertoireIndex]).GetCandidateMovesLeadingToPosition(strFENnotation);
							if (arrCandidateMove != null)
							{
								// The form stays disabled while the modal database window runs, so
								// the user cannot change the board or the repertoire lists during
								// the delete.
								Enabled = false;
								DBactionWindow objDBA = new DBactionWindow();
								objDBA.Init(GetLocalization("Message.DeleteMovesAndPositions"), enmDBaction.DeleteMoves, (PositionManager)_arrbomPositionManager[_nActiveRepertoireIndex], null, (CandidateMoveManager)_arrbomCandidateMoveManager[_nActiveRepertoireIndex], null, arrCandidateMove, _boIni);
								objDBA.ShowDialog();
								objDBA.Dispose();
								Enabled = true;
							}
							UpdateCandidateListView();
							UpdateChessboardUI();
							MessageBox.Show(GetLocalization("Message.SplittingSuccessful"), GetLocalization("Message.SplittingSuccessfulTitel"), MessageBoxButtons.OK);
						}
					}
					else
					{
						MessageBox.Show(GetLocalization("Message.SplittingFailedNoWhiteMove"), GetLocalization("Message.SplittingFailedNoWhiteMoveTitel"), MessageBoxButtons.OK);
					}
				}
				else
				{
					MessageBox.Show(GetLocalization("Message.SplittingFailedNoSubRepertoire"), GetLocalization("Message.SplittingFailedNoSubRepertoireTitel"), MessageBoxButtons.OK);
				}
			}
			catch (System.Exception actEx)
			{
				MessageBox.Show("An error occured while splitting the sub-repertoire: " + actEx.Message, "Splitting sub-repertoire failed", MessageBoxButtons.OK);
			}
		}

		/// <summary>
		/// Copies every move and position of the active sub-repertoire into a chosen target,
		/// deletes the active sub-repertoire after the user confirms, and then makes the target the
		/// active one.
		/// </summary>
		private void menuMainSubRepertoireMerge_Activate(object sender, System.EventArgs e)
		{
			try
			{
				SubRepertoireSelection objFRM = new SubRepertoireSelection();
				if (_arrboSubRepertoire.Count > 1)
				{
					Repertoire[] arrRepertoire = new Repertoire[_arrboSubRepertoire.Count - 1];
					int lNr = 0;
					for (int i = 0; i < _arrboSubRepertoire.Count; i++)
					{
						if (i != _nActiveRepertoireIndex)
						{
							arrRepertoire[lNr] = (Repertoire)_arrboSubRepertoire[i];
							lNr++;
						}
					}
					objFRM.Comment = GetLocalization("Message.MergeSubRepertoiresComment");
					objFRM.PopupWindowsBackgroundColor = _boIni.PopupWindowsBackgroundColor;
					objFRM.SetComboBox(arrRepertoire);
					objFRM.WindowTitle = GetLocalization("Message.MergeSubRepertoiresTitel");
					objFRM.ShowDialog();
					if (!objFRM.Abort)
					{
						Guid gid = objFRM.SubRepertoireGUID;
						for (int i = 0; i < _arrboSubRepertoire.Count; i++)
						{
							if (((Repertoire)_arrboSubRepertoire[i]).GUID == gid)
							{
								_nTargetSubRepertoireIndex = i;
							}
						}
						if ((MessageBox.Show(string.Format(GetLocalization("Message.MergeSubRepertoiresConfirm"), ((Repertoire)_arrboSubRepertoire[_nActiveRepertoireIndex]).Name, ((Repertoire)_arrboSubRepertoire[_nTargetSubRepertoireIndex]).Name), GetLocalization("Message.MergeSubRepertoiresConfirmTitel"), MessageBoxButtons.YesNo) == DialogResult.Yes))
						{
							Enabled = false;
							DBactionWindow objDBA = new DBactionWindow();
							// The last argument is null because CopyAllMoves works on the whole
							// sub-repertoire, not on a list of candidate moves.
							objDBA.Init(GetLocalization("Message.MergeSubRepertoiresConfirm"), enmDBaction.CopyAllMoves, (PositionManager)_arrbomPositionManager[_nActiveRepertoireIndex], (PositionManager)_arrbomPositionManager[_nTargetSubRepertoireIndex], (CandidateMoveManager)_arrbomCandidateMoveManager[_nActiveRepertoireIndex], (CandidateMoveManager)_arrbomCandidateMoveManager[_nTargetSubRepertoireIndex], null, _boIni);
							objDBA.ShowDialog();
							objDBA.Dispose();
							Enabled = true;

							// After the active entry is removed, the entries above it move down
							// one place. For example, with active index 1 and target index 3, the
							// target becomes index 2 once index 1 is gone.
							if (_nTargetSubRepertoireIndex > _nActiveRepertoireIndex)
							{
								_nTargetSubRepertoireIndex--;
							}
							DeleteSubRepertoire();
							_nActiveRepertoireIndex = _nTargetSubRepertoireIndex;
							// The document tab is matched by GUID and not by position. The loop
							// reads docMain.Documents by the repertoire index, so docMain must
							// hold at least as many documents as there are sub-repertoires.
							for (int i = 0; i < _arrboSubRepertoire.Count; i++)
							{
								if (((Repertoire)_arrboSubRepertoire[_nActiveRepertoireIndex]).GUID == this.docMain.Documents[i].Guid)
								{
									this.docMain.Documents[i].Activate();
								}
							}
							MessageBox.Show(GetLocalization("Message.MergingMovesAndPositionSuccessful"), GetLocalization("Message.MergingMovesAndPositionSuccessfulTitel"), MessageBoxButtons.OK);
						}
					}
				}
				else
				{
					MessageBox.Show(GetLocalization("Message.MergingFailedNoSubRepertoire"), GetLocalization("Message.MergingFailedNoSubRepertoireTitel"), MessageBoxButtons.OK);
				}
			}
			catch (System.Exception actEx)
			{
				MessageBox.Show("An error occured while merging the two sub-repertoires: " + actEx.Message, "Merging sub-repertoires failed", MessageBoxButtons.OK);
			}
		}

		/// <summary>
		/// Same target selection as the split, but the moves are only copied, and the active
		/// sub-repertoire and the board are left unchanged.
		/// </summary>
		private void menuMainSubRepertoireCopy_Activate(object sender, System.EventArgs e)
		{
			try
			{
				SubRepertoireSelection objFRM = new SubRepertoireSelection();
				if (_arrboSubRepertoire.Count > 1)
				{
					Repertoire[] arrRepertoire = new Repertoire[_arrboSubRepertoire.Count - 1];
					int lNr = 0;
					for (int i = 0; i < _arrboSubRepertoire.Count; i++)
					{
						if (i != _nActiveRepertoireIndex)
						{
							arrRepertoire[lNr] = (Repertoire)_arrboSubRepertoire[i];
							lNr++;
						}
					}
					objFRM.Comment = GetLocalization("Message.CopySubRepertoireComment");
					objFRM.SetComboBox(arrRepertoire);
					objFRM.PopupWindowsBackgroundColor = _boIni.PopupWindowsBackgroundColor;
					objFRM.WindowTitle = GetLocalization("Message.CopySubRepertoireTitel");
					objFRM.ShowDialog();
					if (!objFRM.Abort)
					{
						Guid gid = objFRM.SubRepertoireGUID;
						for (int i = 0; i < _arrboSubRepertoire.Count; i++)
						{
							if (((Repertoire)_arrboSubRepertoire[i]).GUID == gid)
							{
								_nTargetSubRepertoireIndex = i;
							}
						}

						// The target index set just above is the one that
						// CopyMovesToAnotherSubRepertoire reads.
						CopyMovesToAnotherSubRepertoire();
						MessageBox.Show(GetLocalization("Message.CopyingSubRepertoireSuccessful"), GetLocalization("Message.CopyingSubRepertoireSuccessfulTitel"), MessageBoxButtons.OK);
					}
				}
				else
				{
					MessageBox.Show(GetLocalization("Message.CopyingSubRepertoireFailed"), GetLocalization("Message.CopyingSubRepertoireFailedTitel"), MessageBoxButtons.OK);
				}
			}
			catch (System.Exception actEx)
			{
				MessageBox.Show("An error occured while copying the moves: " + actEx.Message, "Copying moves failed", MessageBoxButtons.OK);
			}
		}

		/// <summary>
		/// Copies into the target sub-repertoire each position and move along the line shown in the
		/// move list, and then copies the candidate moves of the shown position through the
		/// CopyMoves database action. Both target managers are committed between these two steps.
		/// </summary>
		private void CopyMovesToAnotherSubRepertoire()
		{
			int nNrOfMoves;
			try
			{
				string strFromMove = string.Empty;
				// A negative target index makes the whole copy do nothing.
				if (_nTargetSubRepertoireIndex >= 0)
				{
					// Rows to walk: with Black to move, White has already played in the current
					// row, so _nMoveNumber rows are used; otherwise _nMoveNumber-1. For example,
					// at move 3 with Black to move, rows 0 to 2 are walked and row 2 has only
					// White's move.
					if (_udtColorToMove == enmColor.Black)
					{
						nNrOfMoves = _nMoveNumber;
					}
					else
					{
						nNrOfMoves = _nMoveNumber - 1;
					}
					for (int i1 = 0; i1 < nNrOfMoves; i1++)
					{
						// Column 1 holds White's move, and its Tag holds the FEN that serves as
						// the position key. Both must be present.
						if (lvMoves.Items[i1].SubItems[1].Text != string.Empty && TypConvert.ConvertToString(lvMoves.Items[i1].SubItems[1].Tag) != string.Empty)
						{
							// The row placeholder "..." stands for a missing White move and is
							// skipped.
							if (lvMoves.Items[i1].SubItems[1].Text != "...")
							{
								Position objPosition;
								objPosition = ((PositionManager)_arrbomPositionManager[_nActiveRepertoireIndex]).GetPosition(TypConvert.ConvertToString(lvMoves.Items[i1].SubItems[1].Tag));
								if (objPosition != null)
								{
									if (((PositionManager)_arrbomPositionManager[_nTargetSubRepertoireIndex]).GetPosition(TypConvert.ConvertToString(lvMoves.Items[i1].SubItems[1].Tag)) == null)
									{
										((PositionManager)_arrbomPositionManager[_nTargetSubRepertoireIndex]).AddPosition(objPosition, false);
									}
									// The position before White's move is Black's result in the
									// previous row, or _strStartPosition for the first row.
									if (i1 > 0)
									{
										CopyCandidateMoveLeadingToPositionIntoSubRepertoire(lvMoves.Items[i1].SubItems[1].Text, objPosition.FENnotation, TypConvert.ConvertToString(lvMoves.Items[i1 - 1].SubItems[2].Tag));
									}
									else
									{
										CopyCandidateMoveLeadingToPositionIntoSubRepertoire(lvMoves.Items[i1].SubItems[1].Text, objPosition.FENnotation, _strStartPosition);
									}

								}
							}
						}
						// Black's move is keyed by the column 2 Tag. The position before it is
						// White's result in the same row.
						if (lvMoves.Items[i1].SubItems[2].Text != string.Empty)
						{
							Position objPosition;
							objPosition = ((PositionManager)_arrbomPositionManager[_nActiveRepertoireIndex]).GetPosition(TypConvert.ConvertToString(lvMoves.Items[i1].SubItems[2].Tag));
							if (objPosition != null)
							{
								if (((PositionManager)_arrbomPositionManager[_nTargetSubRepertoireIndex]).GetPosition(TypConvert.ConvertToString(lvMoves.Items[i1].SubItems[2].Tag)) == null)
								{
									((PositionManager)_arrbomPositionManager[_nTargetSubRepertoireIndex]).AddPosition(objPosition, false);
								}
								// A position is added to the target only when the target lacks it,
								// and the move leading to it is copied either way. Duplicate moves
								// are filtered inside the called method.
								CopyCandidateMoveLeadingToPositionIntoSubRepertoire(lvMoves.Items[i1].SubItems[2].Text, objPosition.FENnotation, TypConvert.ConvertToString(lvMoves.Items[i1].SubItems[1].Tag));
							}
						}
					}
					((PositionManager)_arrbomPositionManager[_nTargetSubRepertoireIndex]).Commit();
					((CandidateMoveManager)_arrbomCandidateMoveManager[_nTargetSubRepertoireIndex]).Commit();
					// Without candidate moves for the shown position there is nothing further to
					// copy, so no database window is opened.
					if (_boCandidateMove != null)
					{
						Enabled = false;
						DBactionWindow objDBA = new DBactionWindow();
						objDBA.Init("Copy positions and moves", enmDBaction.CopyMoves, (PositionManager)_arrbomPositionManager[_nActiveRepertoireIndex], (PositionManager)_arrbomPositionManager[_nTargetSubRepertoireIndex], (CandidateMoveManager)_arrbomCandidateMoveManager[_nActiveRepertoireIndex], (CandidateMoveManager)_arrbomCandidateMoveManager[_nTargetSubRepertoireIndex], _boCandidateMove, _boIni);
						objDBA.ShowDialog();
						objDBA.Dispose();
						Enabled = true;
					}
				}
			}
			catch (System.Exception actEx)
			{
				MessageBox.Show("An error occured while copying the moves: " + actEx.Message, "Copying moves failed", MessageBoxButtons.OK);
			}
		}

		/// <summary>
		/// Copies into the target the active sub-repertoire's candidate move with SAN strSAN that
		/// leads to strFEN, attached below strFENbefore and ranked after the target's existing
		/// candidates. Errors are reported in a message box and not rethrown.
		/// </summary>
		private void CopyCandidateMoveLeadingToPositionIntoSubRepertoire(string strSAN, string strFEN, string strFENbefore)
		{
			CandidateMove[] arrCandidateMove;
			CandidateMove[] arrTargetCandiateMove;
			bool bAdd = false;
			try
			{
				// Moves are looked up by the position they reach, and strSAN then picks out the
				// one that was played.
				arrCandidateMove = ((CandidateMoveManager)_arrbomCandidateMoveManager[_nActiveRepertoireIndex]).GetCandidateMovesLeadingToPosition(strFEN);
				if (arrCandidateMove != null)
				{
					for (int i = 0; i < arrCandidateMove.Length; i++)
					{
						if (arrCandidateMove[i].SANMove == strSAN)
						{
							// The target's candidates from the position before the move decide the
							// rank given to the new move.
							arrTargetCandiateMove = ((CandidateMoveManager)_arrbomCandidateMoveManager[_nTargetSubRepertoireIndex]).GetCandidateMoves(strFENbefore);
							// Without any existing candidates, the move becomes rank 1.
							if (arrTargetCandiateMove == null)
							{
								((CandidateMoveManager)_arrbomCandidateMoveManager[_nTargetSubRepertoireIndex]).AddCandidateMove(arrCandidateMove[i], 1, false);
							}
							else
							{
								// bAdd turns true when the target already has this SAN, and then
								// nothing is added. For example, if the target holds e4 and d4,
								// copying c4 adds it at rank 3, while copying d4 adds nothing.
								bAdd = false;
								for (int j = 0; j < arrTargetCandiateMove.Length; j++)
								{
									if (arrTargetCandiateMove[j].SANMove == strSAN)
									{
										bAdd = true;
									}
								}
								if (!bAdd)
								{
									((CandidateMoveManager)_arrbomCandidateMoveManager[_nTargetSubRepertoireIndex]).AddCandidateMove(arrCandidateMove[i], arrTargetCandiateMove.Length + 1, false);
								}
							}
						}
					}
				}
			}
			catch (System.Exception actEx)
			{
				MessageBox.Show("An error occured while copying the moves: " + actEx.Message, "Copying moves failed", MessageBoxButtons.OK);
			}
		}
		#endregion
		#region "Extra methods"

		/// <summary>
		/// After the user confirms, runs the FixPositionFENbug repair over every sub-repertoire's
		/// position and candidate-move managers and over the repertoire managers, then reloads the
		/// display.
		/// </summary>
		private void menuMainExtraFixPositionNotations_Activate(object sender, System.EventArgs e)
		{
			if (System.Windows.Forms.MessageBox.Show(GetLocalization("Message.DataIntegrityCheckConfirm"), GetLocalization("Message.DataIntegrityCheckConfirmTitel"), MessageBoxButtons.YesNo) == DialogResult.Yes)
			{
				try
				{
					// Saving first writes pending edits of the open sub-repertoire before the
					// repair rewrites the stored data.
					SaveSubRepertoire();
					Enabled = false;
					DBactionWindow objDBA = new DBactionWindow();
					objDBA.Init(GetLocalization("Message.DataIntegrityCheckConfirm"), enmDBaction.FixPositionFENbug, _arrbomCandidateMoveManager, _arrbomPositionManager, _boIni, _arrboSubRepertoire, _arrbomSubRepertoireManager, _bomMainRepertoireManager);
					objDBA.ShowDialog();
					objDBA.Dispose();
					Enabled = true;
					// Reloads the sub-repertoire view so the board and lists show the repaired
					// data.
					ShowSubRepertoire();
				}
				catch (System.Exception actEx)
				{
					MessageBox.Show("An error occured while updating all moves and positions: " + actEx.Message, "Fixing en-passent positions failed", MessageBoxButtons.OK);
				}
			}
		}
		#endregion
		#region "Test methods"
		private void menuTestPerst_Activate(object sender, System.EventArgs e)
		{
			TrainingWizard objFRM = new TrainingWizard();
			objFRM.ShowDialog();
		}
		#endregion
		#region "Main Window event methods"
		/// <summary>
		/// Jumps to the next position in the active sub-repertoire where the repertoire's own
		/// colour is to move and more than one candidate move is stored. Repeated calls cycle
		/// through these positions.
		/// </summary>
		private void menuMainPositionGoToWithMoreThanOneCandidateMove_Activate(object sender, System.EventArgs e)
		{
			Position[] arrPosition;
			Position objPosition = null;
			bool bNext = false;
			bool bLastPositionFound = false;
			// Positions are scanned from the last one returned down to the first, and the scan
			// stops as soon as a position is chosen.
			arrPosition = ((PositionManager)_arrbomPositionManager[_nActiveRepertoireIndex]).GetPositions();
			if (arrPosition != null)
			{
				// Comment edits on the current position are saved before the board moves away from
				// it.
				SavePositionInfo();
				for (int i = arrPosition.Length - 1; i >= 0 && !bNext; i--)
				{
					if (arrPosition[i].ColorToMove == ((Repertoire)_arrboSubRepertoire[_nActiveRepertoireIndex]).Color)
					{
						if (((CandidateMoveManager)_arrbomCandidateMoveManager[_nActiveRepertoireIndex]).GetNumberOfCandidateMoves(arrPosition[i].FENnotation) > 1)
						{
							// On the first call of a cycle (GUID empty), the position already on
							// the board is passed over and the first other match is taken.
							if (_gidLastPositionWithManyCandidateMoves == Guid.Empty)
							{
								if (arrPosition[i].FENnotation == _objChessboard.ChessBoardGui.FenNotation)
								{
									bLastPositionFound = true;
								}
								else
								{
									_gidLastPositionWithManyCandidateMoves = arrPosition[i].GUID;
									objPosition = arrPosition[i];
									bNext = true;
								}
							}
							else
							{
								// Later calls skip matches until the remembered GUID is seen, then
								// take the next match. For example, with matches A, B and C in
								// scan order and B remembered, C is chosen; with C remembered,
								// nothing is found.
								if (arrPosition[i].GUID != _gidLastPositionWithManyCandidateMoves)
								{
									if (bLastPositionFound)
									{
										_gidLastPositionWithManyCandidateMoves = arrPosition[i].GUID;
										objPosition = arrPosition[i];
										bNext = true;
									}
								}
								else
								{
									bLastPositionFound = true;
								}
							}
						}
					}
				}
				// When nothing is found, which includes a remembered position that no longer
				// exists, the GUID is reset so the next call starts a new cycle from the end of
				// the list.
				if (objPosition == null)
				{
					_gidLastPositionWithManyCandidateMoves = Guid.Empty;
					MessageBox.Show(GetLocalization("Message.NoMorePositionsExist"), GetLocalization("Message.NoMorePositionsExistTitel"), MessageBoxButtons.OK);
				}
				else
				{
					// The chosen position is loaded as a new game with its own side to move, and
					// then the arrows are redrawn.
					NewGame(objPosition.FENnotation, objPosition.ColorToMove);
					UpdateChessboardUI();
				}
			}
			else
			{
				MessageBox.Show(GetLocalization("Message.NoMorePositionsExist"), GetLocalization("Message.NoMorePositionsExistTitel"), MessageBoxButtons.OK);
			}
		}
		#endregion
		/// <summary>
		/// Only marks the position comment as changed; saving is left to code that reads
		/// _bPositionUpdate.
		/// </summary>
		private void txtPositionCommentWindow_TextChanged(object sender, System.EventArgs e)
		{
			_bPositionUpdate = true;
		}
		#region "Training methods"
		private void timerTraining_Tick(object sender, System.EventArgs e)
		{
			TimeSpan objTimeSpan = DateTime.Now.Subtract(_dtTrainingTimer);
		}
		#endregion
		#region "Implementation of interface (events) of chess engines"
		public void Results(object sender, System.EventArgs e)
		{
		}
		public void TellUser(object sender, System.EventArgs e)
		{
		}
		public void AskUser(object sender, System.EventArgs e)
		{
		}
		public void TellUserError(object sender, System.EventArgs e)
		{
		}
		public void MakeMove(object sender, System.EventArgs e)
		{
		}
		public void Information(object sender, System.EventArgs e)
		{
			ChessEventArgs chessEvent = (ChessEventArgs)e;
		}
		public void TellIcs(object sender, System.EventArgs e)
		{
		}
		public void TellIcsNoAlias(object sender, System.EventArgs e)
		{
		}
		public void OfferDraw(object sender, System.EventArgs e)
		{
		}
		public void IllegalMove(object sender, System.EventArgs e)
		{
		}
		public void TellAll(object sender, System.EventArgs e)
		{
		}
		/// <summary>
		/// Engine analysis lines are appended to AnalysisInfo and redisplayed at once. The cast
		/// requires the engine to send ChessEventArgs.
		/// </summary>
		public void Analysis(object sender, System.EventArgs e)
		{
			ChessEventArgs chessEvent = (ChessEventArgs)e;
			// AnalysisInfo must exist before the engine starts, which is why
			// XboardChessEngine_StartAnalysis creates it before calling Start.
			AnalysisInfo.Add(chessEvent.Information);
			AnalysisInfo.DisplayAnalysis();
		}
		public void Error(object sender, System.EventArgs e)
		{
		}
		public void TellOthers(object sender, System.EventArgs e)
		{
		}
		public void TellOpponent(object sender, System.EventArgs e)
		{
		}

		private void updateAnalysis_Tick(object sender, System.EventArgs e)
		{

		}
		#endregion
		#region "Chess engine methods"

		/// <summary>
		/// Starts the Xboard analysis engine only when none is running and an engine path is set.
		/// If no path is set, analysis is switched off in the settings and in the menu, and the
		/// settings are saved.
		/// </summary>
		private void XboardChessEngine_StartAnalysis()
		{
			try
			{
				if (this.XboardEngine == null && this._boIni.XboardEnginePath != string.Empty)
				{
					// This form is passed as the event target, so engine output arrives in the
					// handlers above, such as Analysis.
					this.XboardEngine = new Cafechess.Engines.Xboard(this, true);
					this.XboardEngine.Filename = this._boIni.XboardEnginePath;

					// Create analysisinfo object to update txtbox with analysis info each time we recieve it.
					this.AnalysisInfo = new Cafechess.Engines.CraftyAnalysis(this.txtXboardAnalysis);
					// The sort and raw-output options are read from the settings once, at start,
					// and so is the side to move, which comes from the board's validation.
					this.AnalysisInfo.IsSorting = this._boIni.RunXboardEngineAnalysisSorting;
					this.AnalysisInfo.SideToMove = this._objChessboard.ChessBoardGui.Validation.SideToMove;
					if (this._boIni.RunXboardEngineAnalysisRawOutput)
					{
						// The raw-output filter is installed only when that option is on;
						// otherwise AnalysisInfo keeps its own default filtering.
						this.AnalysisInfo.Filter = this.rawEngineOutputFilter;
					}
					this.XboardEngine.Start();
				}
				else if (this._boIni.XboardEnginePath == string.Empty)
				{
					// The setting is turned off and saved, so analysis does not try to start again
					// with an empty path.
					MessageBox.Show(GetLocalization("Message.NoXboardEngineSelected"), GetLocalization("Message.NoXboardEngineSelectedTitle"), MessageBoxButtons.OK);
					this._boIni.RunXboardEngineAnalysis = false;
					this._bomIniManager.SaveIni(this._boIni);
					this.menuMainExtraEngine.Checked = false;
				}
			}
			catch (Exception)
			{
				// On failure the engine reference is cleared and analysis is turned off in the
				// saved settings, so a later start tries again with a new engine object.
				this.XboardEngine = null;
				this._boIni.RunXboardEngineAnalysis = false;
				this._bomIniManager.SaveIni(this._boIni);
				MessageBox.Show(GetLocalization("Message.StartXboardEngineFailed"), GetLocalization("Message.StartXboardEngineFailedTitel"), MessageBoxButtons.OK);
			}
		}


		#endregion
	}
}
