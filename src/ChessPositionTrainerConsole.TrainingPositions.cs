/*
 * Drives the trainer's question-and-answer training mode and the editing and saving of repertoire
 * positions. Questions come from a stack of FEN strings: SetTrainingPosition pops the next one
 * onto the board, and when the stack is empty GetNextTrainingPositions refills it according to the
 * configured query and selection types. In some modes the refill runs the recursive
 * GetWorstVariation search on a worker thread, while the UI thread pumps messages until the shared
 * state flag turns Pending. A correct answer shifts a "1" into the position's ten-character result
 * history, rescores it as the count of ones and advances to the next question. The editing
 * handlers mostly just set a dirty flag that SavePositionInfo later consumes to update the store
 * and the labelled position list.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using System.Xml.Serialization;
using System.Threading;
using ICSharpCode.SharpZipLib.Zip;
using Cafechess;
using Cafechess.Engines;
using Cafechess.Validation;
using DgtElectronicBoardCpt;
using ChessPositionTrainer.components;
using ChessPositionTrainer.Forms;
using ChessPositionTrainer.Forms.Helpers;
using ChessPositionTrainer.Sound;
using ChessPositionTrainer.Utilities;

namespace ChessPositionTrainer
{
	public partial class ChessPositionTrainerConsole : Form, IValidationEvents, IChessEngineEvents, DgtElectronicBoardCpt.IDgtEvents
	{
		/// <summary>
		/// Records a correct answer for the position last asked (_strTrainingLastPosition), updates
		/// the counters, plays a sound and moves on to the next question. The empty loop below
		/// spins until _stateTrainingScore is Pending, so the score update starts only after
		/// whatever holds that state has finished.
		/// </summary>
		private void TrainingCorrectMove()
		{
			//don't let any other thread touch the code below!
			do
			{
			}
			while(_stateTrainingScore != enmState.Pending);

			Position objPosition;
			objPosition		= ((PositionManager)_arrbomPositionManager[_nActiveRepertoireIndex]).GetPosition(_strTrainingLastPosition);
 
			_nTrainingStatisticCorrectAnswersInARow++;

			objPosition.TraingLastDate	= DateTime.Now;

			// TrainingResults is a ten-character history with the newest result first: a "1" is
			// prepended and the oldest character dropped. For example, "0110000000" becomes
			// "1011000000", which GetTrainingScore counts as 3. The string must hold at least nine
			// characters for Substring(0, 9).
			objPosition.TrainingResults = "1" + objPosition.TrainingResults.Substring(0, 9);
			objPosition.TrainingScore	= GetTrainingScore(objPosition.TrainingResults);
			objPosition.TraingLastDate	= DateTime.Now;
			((PositionManager)_arrbomPositionManager[_nActiveRepertoireIndex]).SavePosition(objPosition, true);

			_nTrainingStatisticNumberOfPositions++;
			_nTrainingStatisticCorrectAnswers++;
			UpdateCandidateListView();

			// Every run of 20 consecutive correct answers gets the special message and the
			// long-run sound. The streak then restarts at zero, so the next award needs another
			// 20.
			if (_nTrainingStatisticCorrectAnswersInARow >= 20)
			{
				lblTrainingSpecialEvent.Text	= _nTrainingStatisticCorrectAnswersInARow.ToString() + " answers in a row correct - AWESOME!";
				SoundEngine.PlayGameEventSound(SoundEffects.TRAINING_LONG_RUN, rBassRecording, _boIni.NoBoardSounds);
				_nTrainingStatisticCorrectAnswersInARow = 0;
			}
			else
			{
				lblTrainingSpecialEvent.Text	= string.Empty;
				SoundEngine.PlayGameEventSound(SoundEffects.CORRECT_TRAINING_MOVE, rBassRecording, _boIni.NoBoardSounds);
			}

			// The next question is set before the statistic and position panels are refreshed, so
			// those panels describe the new question.
			SetTrainingPosition();
			UpdateTrainingStatistic();
			UpdatePositionUI();

			lblTrainingLastMoveResult.Text		= "Last move was correct";
			lblTrainingLastMoveResult.ForeColor	= Color.Green;
		}

		/// <summary>
		/// Returns the FEN of the weakest position reached by the given candidate moves: lowest
		/// training score first, then the older last training date. It returns an empty string when
		/// none qualifies. The start value 11 is above the highest possible score of 10, so the
		/// first qualifying position always wins. A position qualifies only if it has candidate
		/// moves of its own, so it can be asked as a question. Example: follow-ups scored 4, 2
		/// (trained today) and 2 (trained last week) give the last-week position.
		/// </summary>
		private string GetWorstFollowUpPosition(CandidateMove[] boCurrentCandidateMoves)
		{
			string strFollowUpPosition		= string.Empty;
			int nCurrentPositionTrainingScore;
			DateTime odtTrainingLastDate	= DateTime.MaxValue;
			
			nCurrentPositionTrainingScore	= 11;
			//----------------------------------------------------
			foreach(CandidateMove move in boCurrentCandidateMoves)
			{
				Position objPosition = ((PositionManager)_arrbomPositionManager[_nActiveRepertoireIndex]).GetPosition(move.AfterMoveFENnotation);
				CandidateMove[] boCandidateMoves = ((CandidateMoveManager)_arrbomCandidateMoveManager[_nActiveRepertoireIndex]).GetCandidateMoves(objPosition.FENnotation);

				if (objPosition.TrainingScore < nCurrentPositionTrainingScore ||
					objPosition.TrainingScore == nCurrentPositionTrainingScore &&
					objPosition.TraingLastDate < odtTrainingLastDate)
				{	//only for restart after "last quistion"
					if (boCandidateMoves != null)
					{
						nCurrentPositionTrainingScore	= objPosition.TrainingScore;
						odtTrainingLastDate				= objPosition.TraingLastDate;
						strFollowUpPosition				= objPosition.FENnotation;
					}
				}
			}
			return strFollowUpPosition;
		}

		/// <summary>
		/// Refills _stackTrainingPosition. RandomSequence takes up to ten positions from the
		/// position manager, or one random entry of the recorded line. The sequence modes build,
		/// continue or replay a line, and they also decide whether a flawless pass is celebrated.
		/// </summary>
		private void GetNextTrainingPositions()
		{
			if (_boIni.TrainingQueryType == enmTrainingQueryType.RandomSequence)
			{	 //get missing move position
				if (_boIni.TrainingSelectionType == enmTrainingSelectionType.AnyPosition)
				{
					_stackTrainingPosition	= ((PositionManager)_arrbomPositionManager[_nActiveRepertoireIndex]).GetTrainingPosition(_udtRepertoireColor, false, 10);
				}
				else if (_boIni.TrainingSelectionType == enmTrainingSelectionType.CurrentLineOnly)
				{
					if (_strTrainingPosition != null)
					{
						// Random.Next excludes its upper bound, so any index of the recorded line
						// can be picked.
						_stackTrainingPosition.Push(_strTrainingPosition[_objRandom.Next(0, _strTrainingPosition.Length)]);
					}
				}
				else
				{	//plus get name position from which training position should be derived from
					_stackTrainingPosition	= ((PositionManager)_arrbomPositionManager[_nActiveRepertoireIndex]).GetTrainingPosition(_udtRepertoireColor, true, 10);
				}
			}
			else
			{
				// On the first question of a session in this mode, the worst-variation search runs
				// on a worker thread. The form is disabled and DoEvents keeps it painting until
				// the worker sets the state to Pending.
				if (_boIni.TrainingSelectionType == enmTrainingSelectionType.VariationLeadingToWorstPosition &&
					_nTrainingStatisticNumberOfPositions == 0)
				{	//we sometimes can end in a position where you can only backward - this should be the next training line			
					_stateGetVariationLeadingToWorstPosition = enmState.Active;
					//----------------------------------------------------
					Enabled							= false;
					_threadGetVariationLeadingToWorstPosition	= new Thread(new ThreadStart(GetVariationLeadingToWorstPosition));
					_threadGetVariationLeadingToWorstPosition.Start();
					this.Cursor						= Cursors.WaitCursor;

					while (_stateGetVariationLeadingToWorstPosition != enmState.Pending)
					{
						Application.DoEvents();
					}

					this.Cursor						= Cursors.Default;
					Enabled							= true;
				}
				else if (_boIni.TrainingSelectionType == enmTrainingSelectionType.CurrentLineOnly)
				{	//repeat the whole line
					if (_strTrainingPosition != null)
					{
						// Pushing from the last element down to the first leaves element 0 on top,
						// so the line is replayed in the order it was recorded.
						for(int nIndex = _strTrainingPosition.Length - 1; nIndex >= 0 ; nIndex--)
						{
							_stackTrainingPosition.Push(_strTrainingPosition[nIndex]);
						}
					}

					// A nonzero streak when the line is refilled is treated as a pass through the
					// whole variation without a mistake.
					if (_nTrainingStatisticCorrectAnswersInARow > 0)
					{
						lblTrainingSpecialEvent.Text	= "Whole variation without any mistake - congratulation!";
						SoundEngine.PlayGameEventSound(SoundEffects.TRAINING_CORRECT_ROW, rBassRecording, _boIni.NoBoardSounds);

						if (_boIni.TrainingWaitForSpaceAfterLastMoveOfLine)
						{
							TrainingWaitForSpace();
						}
					}
				}
				else
				{
					// The remaining sequence modes continue the line from the current position by
					// stepping to its weakest follow-up.
					_stackTrainingPosition.Clear();

					//continue with the line of the user who makes the last mistake
					if (lvCandidateMoves.Items.Count > 0 &&
						_nTrainingStatisticNumberOfPositions > 0)
					{
						string strPosition	= GetWorstFollowUpPosition(_boCandidateMove);

						// _strTrainingAllLastPositions concatenates the FENs already used in this
						// line. The IndexOf check stops a position from being asked twice, which
						// breaks cycles through transpositions. When no new follow-up exists, the
						// line counts as finished: the first-run flag is cleared and the history
						// is reset.
						if (strPosition != string.Empty &&
							_strTrainingAllLastPositions.IndexOf(strPosition, 0) == -1)
						{
							_stackTrainingPosition.Push(strPosition);
							_strTrainingAllLastPositions	+= strPosition;
						}
						else
						{
							_bTrainingModeFirstRun			= false;
							_strTrainingAllLastPositions	= string.Empty;
						}
					}
					else if (lvCandidateMoves.Items.Count == 0)
					{
						_bTrainingModeFirstRun			= false;
						_strTrainingAllLastPositions	= string.Empty;
					}

					if (_stackTrainingPosition.Count == 0)
					{
						// The congratulation needs three things: no mistake recorded for the line,
						// not the first run, and at least one question asked.
						if (!_bTrainingLineNotCorrect &&
							!_bTrainingModeFirstRun &&
							_nTrainingStatisticNumberOfPositions > 0)
						{
							lblTrainingSpecialEvent.Text = "Whole variation without any mistake - congratulation!";
							SoundEngine.PlayGameEventSound(SoundEffects.TRAINING_CORRECT_ROW, rBassRecording, _boIni.NoBoardSounds);

							if (_boIni.TrainingWaitForSpaceAfterLastMoveOfLine)
							{
								TrainingWaitForSpace();
							}
						}
						// Rerun mode. With TrainingNumberOfCorrectRuns = 3, the recorded line is
						// replayed while _nTrainingNumberOfCorrectRuns is below 2, and again after
						// any pass with a mistake. Trace: counter 0 gives a replay and counter 1;
						// counter 1 gives a replay and counter 2; counter 2 stops unless there was
						// a mistake. The early return keeps the replayed line on the stack.
						if (_boIni.TrainingNumberOfCorrectRuns > 0)
						{
							if (!_bTrainingModeFirstRun &
								(_nTrainingNumberOfCorrectRuns <  _boIni.TrainingNumberOfCorrectRuns - 1 ||
								 _bTrainingLineNotCorrect))
							{
								if (_strTrainingPosition != null)
								{
									for(int nIndex = _strTrainingPosition.Length - 1; nIndex >= 0 ; nIndex--)
									{
										_stackTrainingPosition.Push(_strTrainingPosition[nIndex]);
									}
								}

								_nTrainingNumberOfCorrectRuns++;
								_bTrainingLineNotCorrect	= false;
								return;
							}
						}
						// Once the reruns are used up, training returns to first-run mode with the
						// recorded line discarded, so a new line is collected.
						if (_boIni.TrainingNumberOfCorrectRuns > 0 &&
							!_bTrainingModeFirstRun)
						{
							_bTrainingModeFirstRun			= true;
							_strTrainingPosition			= null;
							_bTrainingLineNotCorrect		= false;
						}

						// The next line then starts from the start position, the training start
						// position or a position picked by the manager, depending on the selection
						// type.
						if (_boIni.TrainingSelectionType == enmTrainingSelectionType.CurrentLineOnly)
						{
							//already done
							;
						}
						else if (_boIni.TrainingSelectionType == enmTrainingSelectionType.AlwaysFromStart)
						{	//get startposition
							_stackTrainingPosition.Push(_strStartPosition);
						}
						else if (_boIni.TrainingSelectionType == enmTrainingSelectionType.AlwaysFromCurrentPosition)
						{
							_stackTrainingPosition.Push(_strTrainingStartPosition);
						}
						else if (_boIni.TrainingSelectionType == enmTrainingSelectionType.AnyPosition)
						{	//get pos for training
							_stackTrainingPosition	= ((PositionManager)_arrbomPositionManager[_nActiveRepertoireIndex]).GetTrainingPosition(_udtRepertoireColor, false, 1);
						}
						else if (_boIni.TrainingSelectionType == enmTrainingSelectionType.OnlyPositionsWithNames)
						{	//get next name position where a candidate should be missing
							_stackTrainingPosition	= ((PositionManager)_arrbomPositionManager[_nActiveRepertoireIndex]).GetTrainingPosition(_udtRepertoireColor, true, 1);
						}
						else if (_boIni.TrainingSelectionType == enmTrainingSelectionType.VariationLeadingToWorstPosition)
						{	//get variation where training position is in the middle of the worst thought out variation
							_stateGetVariationLeadingToWorstPosition = enmState.Active;
							//----------------------------------------------------
							Enabled							= false;
							_threadGetVariationLeadingToWorstPosition	= new Thread(new ThreadStart(GetVariationLeadingToWorstPosition));
							_threadGetVariationLeadingToWorstPosition.Start();
							this.Cursor						= Cursors.WaitCursor;

							while (_stateGetVariationLeadingToWorstPosition != enmState.Pending)
							{
								Application.DoEvents();
							}

							this.Cursor						= Cursors.Default;
							Enabled							= true;
						}
					}
				}
			}
		}

		/// <summary>
		/// Worker-thread body. It seeds the stack with one training position and searches the
		/// variations leading to it, leaving in _stackTrainingPosition the path with the lowest
		/// average score. Both the normal path and the catch path set the state to Pending, which
		/// is what releases the waiting UI loop.
		/// </summary>
		private void GetVariationLeadingToWorstPosition()
		{
			try
			{
				Position objPosition;

				_stackTrainingPosition					= ((PositionManager)_arrbomPositionManager[_nActiveRepertoireIndex]).GetTrainingPosition(_udtRepertoireColor, false, 1);	//get position from current variation
				_nTrainingNumberOfMovesOfWorstVariation	= 0;

				if (_stackTrainingPosition.Count > 0)
				{
					// Setting the counter to 1 makes GetWorstVariation accept the first complete
					// path it finds, without comparing averages.
					_nTrainingNumberOfMovesOfWorstVariation = 1;

					objPosition	= ((PositionManager)_arrbomPositionManager[_nActiveRepertoireIndex]).GetPosition((string)_stackTrainingPosition.Peek());

					// A clone is passed so that pushes during the search never touch the seed
					// stack until a better path replaces it.
					GetWorstVariation(objPosition.ColorToMove,
									  objPosition.FENnotation,
									  objPosition.FENnotation,
									  (Stack)_stackTrainingPosition.Clone(),
									  objPosition.TrainingScore,
									  1);
				}
				
				_stateGetVariationLeadingToWorstPosition	= enmState.Pending;
			}
			catch(Exception)
			{
				MessageBox.Show("An error occured while retrieving the variation leading to the worst position.", "An error occured", MessageBoxButtons.OK);
				Enabled		= true;	//if you remove this statement once and press the yellow arrow button (training) then user has to press it twice - strange...
				_stateGetVariationLeadingToWorstPosition	= enmState.Pending;
			}
		}

		/// <summary>
		/// Walks backwards through the candidate moves that lead into strFEN. A predecessor with
		/// the given colour to move is pushed and its score added; any other predecessor is passed
		/// through without counting. strLastFENs collects visited FENs to avoid loops. A position
		/// with no move leading to it ends the path, and its average (integer division) replaces
		/// the stored best if lower. Example: a total of 6 over 3 moves (average 2) replaces a
		/// stored 9 over 3 (average 3).
		/// </summary>
		private void GetWorstVariation(enmColor udtRepertoireColor, string strFEN, string strLastFENs, Stack stackPositions, int nOverallTrainingScore, int nNumberOfMoves)
		{
			CandidateMove[] boCandidateMoves = ((CandidateMoveManager)_arrbomCandidateMoveManager[_nActiveRepertoireIndex]).GetCandidateMovesLeadingToPosition(strFEN);

			if (boCandidateMoves != null)
			{
				for(int nIndex = 0 ; nIndex < boCandidateMoves.Length ; nIndex++)
				{
					// Predecessors already on this path are skipped, which prevents endless
					// recursion through repeated positions.
					if (strLastFENs.IndexOf(boCandidateMoves[nIndex].CurrentFENnotation, 0) == -1)
					{
						Position objPosition = ((PositionManager)_arrbomPositionManager[_nActiveRepertoireIndex]).GetPosition(boCandidateMoves[nIndex].CurrentFENnotation);

						if (objPosition != null &&
							objPosition.ColorToMove == udtRepertoireColor)
						{	//search further
							// Push, recurse on a clone, then pop: the recursion gets its own copy,
							// and Pop restores stackPositions for the next sibling candidate.
							stackPositions.Push(objPosition.FENnotation);
							GetWorstVariation(udtRepertoireColor,
											  boCandidateMoves[nIndex].CurrentFENnotation,
											  strLastFENs + boCandidateMoves[nIndex].CurrentFENnotation,
											  (Stack)stackPositions.Clone(),
											  nOverallTrainingScore + objPosition.TrainingScore,
											  nNumberOfMoves + 1);
							stackPositions.Pop();
						}
						else
						{	//do not add training score and do not search further
							GetWorstVariation(udtRepertoireColor,
											  boCandidateMoves[nIndex].CurrentFENnotation,
											  strLastFENs + boCandidateMoves[nIndex].CurrentFENnotation,
											  (Stack)stackPositions.Clone(),
											  nOverallTrainingScore,
											  nNumberOfMoves);
						}
					}
				}
			}
			else
			{
				// Positions are pushed while walking back towards the start, so the stored stack
				// pops from the earliest position forward. Averages truncate, so 7 over 3 counts
				// as 2.
				if (_nTrainingNumberOfMovesOfWorstVariation == 1 ||
					nOverallTrainingScore/nNumberOfMoves < _nTrainingOverallScoreOfWorstVariation/_nTrainingNumberOfMovesOfWorstVariation)
				{
					_nTrainingOverallScoreOfWorstVariation	= nOverallTrainingScore;
					_nTrainingNumberOfMovesOfWorstVariation	= nNumberOfMoves;
					_stackTrainingPosition					= stackPositions;
				}
			}
		}

		/// <summary>
		/// Pops the next FEN onto the board. If the opponent is to move there, it jumps to the
		/// weakest follow-up reached by the opponent's candidate moves, so the user always answers
		/// for the repertoire colour. An empty stack is refilled, and the method calls itself once
		/// the refill produced something. When nothing is left, or there is no follow-up, training
		/// mode is switched off.
		/// </summary>
		private void SetTrainingPosition()
		{
			if (_stackTrainingPosition.Count > 0)
			{
				_strTrainingLastPosition				= TypConvert.ConvertToString(_stackTrainingPosition.Pop());
				_objChessboard.ChessBoardGui.FenNotation= (string)_strTrainingLastPosition;
				// SideToMove true means White is to move.
				_udtColorToMove							= (_objChessboard.ChessBoardGui.Validation.SideToMove == true) ? enmColor.White : enmColor.Black;

				if ( _udtColorToMove != _udtRepertoireColor)
				{	//take worst pos first...
					CandidateMove[] boCandidateMoves	= ((CandidateMoveManager)_arrbomCandidateMoveManager[_nActiveRepertoireIndex]).GetCandidateMoves((string)_strTrainingLastPosition);

					if (boCandidateMoves != null)
					{
						string strPos	= GetWorstFollowUpPosition(boCandidateMoves);

						if (strPos != string.Empty)
						{
							_strTrainingLastPosition				= strPos;
							_objChessboard.ChessBoardGui.FenNotation= strPos;
							_udtColorToMove							= _udtRepertoireColor;
							UpdateCandidateListView();
							// Only the position actually asked is recorded for later reruns.
							AddTrainingPosition(strPos);
						}
						else 
						{
							MessageBox.Show("No more training position available.", "Training mode failed", MessageBoxButtons.OK);
							_bTrainingMode	= false;
							ToggleTrainingMode();
						}
					}
					else 
					{
						MessageBox.Show("No more training position available.", "Training mode failed", MessageBoxButtons.OK);
						_bTrainingMode	= false;
						ToggleTrainingMode();
					}
				}
				else
				{
					UpdateCandidateListView();
					AddTrainingPosition(_strTrainingLastPosition);
				}
			}
			else
			{
				GetNextTrainingPositions();

				if (_stackTrainingPosition.Count == 0)
				{
					MessageBox.Show("No more training position available.", "Training mode failed", MessageBoxButtons.OK);
					_bTrainingMode	= false;
					ToggleTrainingMode();
				}
				else
				{
					SetTrainingPosition();
				}
			}
		}

		/// <summary>
		/// Appends the FEN to _strTrainingPosition, the line replayed in rerun mode. The array is
		/// rebuilt one element longer with the earlier entries kept in order, and the new FEN goes
		/// in the last slot; a null array starts with a single element.
		/// </summary>
		private void AddTrainingPosition(string strFENnotation)
		{
			//add these positions to training positions - so next questions can be out of this list
			//only add positions of repertoire color when first question of this repertoire is asked!!!
			//only add positions for whole variation question
			//take only positions for direct rerun if wanted
			if (_boIni.TrainingNumberOfCorrectRuns > 0 &&
				_bTrainingModeFirstRun &&
				_udtColorToMove == ((Repertoire)_arrboSubRepertoire[_nActiveRepertoireIndex]).Color &&
				_boIni.TrainingSelectionType != enmTrainingSelectionType.CurrentLineOnly)
			{
				if (_strTrainingPosition != null)
				{
					string[] arrNew = new string[_strTrainingPosition.Length + 1];
					_strTrainingPosition.CopyTo(arrNew, 0);
					_strTrainingPosition = new string[arrNew.Length];
					arrNew.CopyTo(_strTrainingPosition, 0);
				}
				else
				{
					_strTrainingPosition = new string[1];
				}
				_strTrainingPosition[_strTrainingPosition.Length - 1] = strFENnotation;
			}
		}

		/// <summary>
		/// Counts the '1' characters among the first ten of the history, giving a score from 0 to
		/// 10; "1010000001" scores 3. The string needs at least ten characters.
		/// </summary>
		private int GetTrainingScore(string strScore)
		{
			int nScore = 0;

			for(int j=0; j<10; j++)
			{
				if (strScore[j].ToString() == "1")
				{
					nScore++;
				}
			}

			return nScore;
		}

		/// <summary>
		/// The percentages use integer division and truncate: 2 correct out of 3 shows 66%. With
		/// zero questions both labels show 0%, which avoids dividing by zero.
		/// </summary>
		private void UpdateTrainingStatistic()
		{
			lblTrainingNumberOfQuestions.Text	= (_nTrainingStatisticNumberOfPositions).ToString();

			if (_nTrainingStatisticNumberOfPositions == 0)
			{
				lblTrainingNumberOfCorrectAnswers.Text	= "0%";
				lblTrainingNumberOfWrongAnswers.Text	= "0%";
			}
			else
			{
				lblTrainingNumberOfCorrectAnswers.Text	= TypConvert.ConvertToString(((_nTrainingStatisticCorrectAnswers * 100) / _nTrainingStatisticNumberOfPositions)) + "%";
				lblTrainingNumberOfWrongAnswers.Text	= TypConvert.ConvertToString(((_nTrainingStatisticWrongAnswers * 100) / _nTrainingStatisticNumberOfPositions)) + "%";
			}
		}

		/// <summary>
		/// Deletes the candidate moves leading into the board position and then runs the
		/// DeleteMoves database dialog with the form disabled. Next it removes matching list
		/// entries and the stored position, then resets to the start position. The board FEN is
		/// read again after the dialog, so the list and store are matched against the same
		/// position.
		/// </summary>
		private void DeletePosition()
		{
			CandidateMove[] boCandidateMoves	= ((CandidateMoveManager)_arrbomCandidateMoveManager[_nActiveRepertoireIndex]).GetCandidateMovesLeadingToPosition(_objChessboard.ChessBoardGui.FenNotation);

			if (boCandidateMoves != null)
			{
				for(int nIndex = 0; nIndex < boCandidateMoves.Length; nIndex++)
				{
					((CandidateMoveManager)_arrbomCandidateMoveManager[_nActiveRepertoireIndex]).DeleteCandidateMove(boCandidateMoves[nIndex].GUID, true);
				}
			}

			Enabled		= false;
			DBactionWindow frmDBactionWindow = new DBactionWindow();
			frmDBactionWindow.Init(GetLocalization("Message.DeletePositionsAndMoves"),
								   enmDBaction.DeleteMoves,
								   (PositionManager)_arrbomPositionManager[_nActiveRepertoireIndex],
								   null,
								   (CandidateMoveManager)_arrbomCandidateMoveManager[_nActiveRepertoireIndex],
								   null,
								   _boCandidateMove,
								   _boIni);
			frmDBactionWindow.ShowDialog();
			frmDBactionWindow.Dispose();
			Enabled		= true;

			// List entries are matched by their Tag, which holds the FEN.
			for(int nIndex = 0; nIndex < lvPositionList.Count; nIndex++)
			{
				if (lvPositionList.Items[nIndex].Tag.ToString() == _objChessboard.ChessBoardGui.FenNotation)
				{
					lvPositionList.Items.Remove(nIndex);
					lvPositionList.LastSelectedIndex = lvPositionList.Items.Count - 1;
					lvPositionList.EnsureVisible(lvPositionList.Items.Count - 1);
				}
			}

			Position objPosition = ((PositionManager)_arrbomPositionManager[_nActiveRepertoireIndex]).GetPosition(_objChessboard.ChessBoardGui.FenNotation);

			if (objPosition != null)
			{	//may occur if user hits delete for empty board
				((PositionManager)_arrbomPositionManager[_nActiveRepertoireIndex]).DeletePosition(objPosition.GUID, true);
			}

			NewGame(Consts.FEN_START_POSITION, enmColor.White);
			UpdateChessboardUI();
		}

		/// <summary>
		/// Pending edits are saved first, because the board is about to change. DGT move events are
		/// suppressed while the dialog is open, so changes on the physical board during editing are
		/// not taken as moves.
		/// </summary>
		private void menuMainPositionEditModeNewPosition_Activate(object sender, System.EventArgs e)
		{
			SavePositionInfo();
		
			//--------------------------
			EditPosition	objEditPosition = new EditPosition();

			objEditPosition.Init(_boIni.PopupWindowsBackgroundColor);
			objEditPosition.FEN	= Consts.FEN_START_POSITION;
			objEditPosition.SetColors(_boIni.ChessboardWhiteSquareColor, _boIni.ChessBoardBlackSquareColor, _boIni.BoardBorderColor);
			_bSurpressDgtMoveEvent	= true;

			if (objEditPosition.ShowDialog() == DialogResult.OK)
			{
				EditPosition(true, Consts.FEN_START_POSITION, objEditPosition.FEN);
			}

			_bSurpressDgtMoveEvent	= false;
			UpdateChessboardUI();
		}

		/// <summary>
		/// For a new position, it stores the FEN if it is unknown and starts a game from it. For an
		/// edited position, an unused new FEN renames the old record and resets its training
		/// history; if the new FEN is already stored, the old record is deleted instead. When the
		/// FEN is unchanged, only the UI is refreshed.
		/// </summary>
		private void EditPosition(bool isNewPosition, string oldFEN, string newFEN)
		{
			_objChessboard.ChessBoardGui.FenNotation= newFEN;
			_udtColorToMove							= (_objChessboard.ChessBoardGui.Validation.SideToMove == true) ? enmColor.White : enmColor.Black;

			//if new FEN postion exists already just change to the position...
			if (isNewPosition)
			{	//old position is the startposition
				Position			objPosition	= ((PositionManager)_arrbomPositionManager[_nActiveRepertoireIndex]).GetPosition(_objChessboard.ChessBoardGui.FenNotation);

				if (objPosition == null)
				{	//does not exist yet so save
					SaveNewPosition(_objChessboard.ChessBoardGui.FenNotation, GetLocalization("PositionLabelNew"));
				}

				NewGame(_objChessboard.ChessBoardGui.FenNotation, _udtColorToMove);
			}
			else if (oldFEN != newFEN)
			{	//not start position
				Position			objPositionOld		= ((PositionManager)_arrbomPositionManager[_nActiveRepertoireIndex]).GetPosition(oldFEN);

				if (objPositionOld != null)
				{	//save and push...
					Position		objPositionNew		= ((PositionManager)_arrbomPositionManager[_nActiveRepertoireIndex]).GetPosition(newFEN);

					if (objPositionNew == null)	//doesn't exist so rename and push
					{
						objPositionOld.FENnotation		= newFEN;
						// The stored ColorToMove is the opposite of the board's side to move, the
						// same convention SaveNewPosition uses.
						objPositionOld.ColorToMove		= (_udtColorToMove == enmColor.Black) ? enmColor.White : enmColor.Black;
						objPositionOld.TraingLastDate	= DateTime.MinValue;
						objPositionOld.TrainingScore	= 0;
						objPositionOld.TraingLastDate	= DateTime.MinValue;
						objPositionOld.TrainingResults	= "0000000000";
						((PositionManager)_arrbomPositionManager[_nActiveRepertoireIndex]).SavePosition(objPositionOld, true);
					}
					else	//(position exists already) just delete the old position
					{
						((PositionManager)_arrbomPositionManager[_nActiveRepertoireIndex]).DeletePosition(objPositionOld.GUID, true);
					}
				}

				NewGame(_objChessboard.ChessBoardGui.FenNotation, _udtColorToMove);
			}

			UpdateUI();
		}

		/// <summary>
		/// Editing is allowed only when no candidate move leads to or leaves the board position, so
		/// an edit never alters a position that candidate moves refer to.
		/// </summary>
		private void menuMainPositionEditModeCurrentPosition_Activate(object sender, System.EventArgs e)
		{
			CandidateMove[] boCandidateMoves	= ((CandidateMoveManager)_arrbomCandidateMoveManager[_nActiveRepertoireIndex]).GetCandidateMovesLeadingToPosition(_objChessboard.ChessBoardGui.FenNotation);

			if (boCandidateMoves == null)
			{
				boCandidateMoves		= ((CandidateMoveManager)_arrbomCandidateMoveManager[_nActiveRepertoireIndex]).GetCandidateMoves(_objChessboard.ChessBoardGui.FenNotation);

				if (boCandidateMoves == null)
				{
					SavePositionInfo();
					//--------------------------
					EditPosition objEditPosition = new EditPosition();

					objEditPosition.Init(_boIni.PopupWindowsBackgroundColor);
					objEditPosition.FEN	= _objChessboard.ChessBoardGui.FenNotation;
					objEditPosition.SetColors(_boIni.ChessboardWhiteSquareColor, _boIni.ChessBoardBlackSquareColor, _boIni.BoardBorderColor);
					_bSurpressDgtMoveEvent	= true;

					if (objEditPosition.ShowDialog() == DialogResult.OK)
					{
						EditPosition(false, _objChessboard.ChessBoardGui.FenNotation, objEditPosition.FEN);
					}

					_bSurpressDgtMoveEvent	= false;
					UpdateChessboardUI();
				}
				else
				{
					MessageBox.Show(GetLocalization("Message.CantEditPositionCandidateMoveAssigned"), GetLocalization("Message.CantEditPositionCandidateMoveAssignedTitel"), MessageBoxButtons.OK);
				}
			}
			else
			{
				MessageBox.Show(GetLocalization("Message.CantEditPositionCandidateMoveLeadingTo"), GetLocalization("Message.CantEditPositionCandidateMoveLeadingToTitel"), MessageBoxButtons.OK);
			}
		}

		private void btnPositionSave_Click(object sender, EventArgs e)
		{
			SavePositionInfo();
		}

		/// <summary>
		/// Does nothing if the FEN is already stored. Otherwise it creates the position with an
		/// empty training history and marks it for training. It also records the FEN as the
		/// repertoire's last position, along with the start colour and start position, and saves
		/// the repertoire. Only a labelled position is added to the list and selected.
		/// </summary>
		private void SaveNewPosition(string strFEN, string strLabel)
		{
			Position		objPosition	= ((PositionManager)_arrbomPositionManager[_nActiveRepertoireIndex]).GetPosition(strFEN);
				
			if (objPosition == null)
			{
				objPosition = ((PositionManager)_arrbomPositionManager[_nActiveRepertoireIndex]).NewPosition();
				objPosition.ColorToMove			= (_udtColorToMove == enmColor.Black) ? enmColor.White : enmColor.Black;
				objPosition.FENnotation			= strFEN;
				objPosition.Lable				= strLabel;
				objPosition.ForTraining			= true;
				objPosition.ToDo				= enmPositionToDo.Nothing;
				objPosition.TraingLastDate		= DateTime.MinValue;
				objPosition.TrainingScore		= 0;
				objPosition.TraingLastDate		= DateTime.MinValue;
				objPosition.TrainingResults		= "0000000000";
				((PositionManager)_arrbomPositionManager[this._nActiveRepertoireIndex]).SavePosition(objPosition, true);
		
				((Repertoire)_arrboSubRepertoire[this._nActiveRepertoireIndex]).LastFENnotation = strFEN;
				((Repertoire)_arrboSubRepertoire[this._nActiveRepertoireIndex]).ColorToStart	  = _udtColorToStart;
				((Repertoire)_arrboSubRepertoire[this._nActiveRepertoireIndex]).StartPosition	  = _strStartPosition;

				_bomMainRepertoireManager.SaveRepertoire(((Repertoire)_arrboSubRepertoire[this._nActiveRepertoireIndex]));

				if (strLabel != string.Empty)
				{
					PositionListAddItem(objPosition);
					lvPositionList.Items[lvPositionList.Items.Count - 1].Selected	= true;
					lvPositionList.LastSelectedIndex	= lvPositionList.Items.Count - 1;
					lvPositionList.EnsureVisible(lvPositionList.Items.Count - 1);
					lvPositionList.vPanelScrollBar.Maximum	= lvPositionList.Items.Count - 1;
				}
			}
		}

		/// <summary>
		/// Writes the edit panel into the stored board position, but only when a repertoire is
		/// active and the dirty flag is set. The flag is cleared first, so a repeated call does
		/// nothing until a handler sets it again.
		/// </summary>
		private void SavePositionInfo()
		{
			if (_nActiveRepertoireIndex >= 0 &&
				_bPositionUpdate)	//sometimes avx.SelectionChanged called and _bPositionUpdate = true
			{					//avoid this
				_bPositionUpdate	= false;

				 Position objPosition = ((PositionManager)_arrbomPositionManager[_nActiveRepertoireIndex]).GetPosition(_objChessboard.ChessBoardGui.FenNotation);
		
				if (objPosition != null)
				{
					bool	boUpdateListView = false;

					if (objPosition.Comment != txtPositionCommentWindow.Text ||
						objPosition.Lable != txtPositionLabel.Text)
					{
						boUpdateListView = true;
					}

					objPosition.Comment			= txtPositionCommentWindow.Text;
					objPosition.Lable			= txtPositionLabel.Text;
					objPosition.ForTraining		= chkTrainingPosition.Checked;

					objPosition.PositionEvaluation	= cboPositionEvaluation.Text;

					// An evaluation is written only when its text is empty or numeric, so invalid
					// input leaves the stored value unchanged.
					if (txtPositionPersonalEvaluation.Text == string.Empty ||
						TypComparison.IsDouble(txtPositionPersonalEvaluation.Text))
					{
						objPosition.PositionPersonalEvaluation = TypConvert.ConvertStringToDouble(txtPositionPersonalEvaluation.Text);
					}

					if (txtPositionComputerEvaluation.Text == string.Empty ||
						TypComparison.IsDouble(txtPositionComputerEvaluation.Text))
					{
						objPosition.ComputerEvaluation = TypConvert.ConvertStringToDouble(txtPositionComputerEvaluation.Text);
					}


					// Marking index mapping: 1 InputNotCompleteYet, 2 CriticalLine, 3
					// FurtherInvestigationsNecessary, 4 CandidateMoveMissed, 5 New; any other
					// index, including 0 or -1, becomes Nothing.
					if (cboPositionMarking.SelectedIndex == 2)
					{
						objPosition.ToDo	= enmPositionToDo.CriticalLine;
					}
					else if (cboPositionMarking.SelectedIndex == 3)
					{
						objPosition.ToDo	= enmPositionToDo.FurtherInvestigationsNecessary;
					}
					else if (cboPositionMarking.SelectedIndex == 1)
					{
						objPosition.ToDo	= enmPositionToDo.InputNotCompleteYet;
					}
					else if (cboPositionMarking.SelectedIndex == 4)
					{
						objPosition.ToDo	= enmPositionToDo.CandidateMoveMissed;
					}
					else if (cboPositionMarking.SelectedIndex == 5)
					{
						objPosition.ToDo	= enmPositionToDo.New;
					}
					else
					{
						objPosition.ToDo	= enmPositionToDo.Nothing;
					}

					((PositionManager)_arrbomPositionManager[_nActiveRepertoireIndex]).SavePosition(objPosition, true);

					//update list view
					if (boUpdateListView)
					{
						// The list is synced only when the label or comment changed. An emptied
						// label removes the entry; otherwise the text and comment column (sub-item
						// 2) are updated. A labelled position that is not yet listed is appended
						// and selected.
						bool boFound	= false;
						for(int nIndex = 0; nIndex < lvPositionList.Items.Count; nIndex++)
						{
							if (objPosition.FENnotation == TypConvert.ConvertToString(lvPositionList.Items[nIndex].Tag))
							{
								boFound	= true;
								if (objPosition.Lable == string.Empty)
								{
									lvPositionList.Items.Remove(nIndex);
									break;
								}
								else
								{
									lvPositionList.Items[nIndex].Text				= objPosition.Lable;
									lvPositionList.Items[nIndex].SubItems[2].Text	= objPosition.Comment;
								}
							}
						}

						if (boFound == false)
						{
							PositionListAddItem(objPosition);
							lvPositionList.Items[lvPositionList.Items.Count - 1].Selected = true;
							lvPositionList.LastSelectedIndex = lvPositionList.Items.Count - 1;
							lvPositionList.EnsureVisible(lvPositionList.Items.Count - 1);
							lvPositionList.vPanelScrollBar.Maximum = lvPositionList.Items.Count - 1;
						}
					}
				}
			}
		}

		private void chkTrainingPosition_CheckedChanged(object sender, EventArgs e)
		{
			// Marks the panel dirty so the next SavePositionInfo writes the change; the handlers
			// below work the same way.
			_bPositionUpdate	= true;
		}

		private void txtPositionComment_TextChanged(object sender, EventArgs e)
		{
			txtPositionCommentWindow.Text		= txtPositionCommentWindow.Text;	//resets caret and selection of the window...
			_bPositionUpdate	= true;
		}

		private void txtPositionLabel_TextChanged(object sender, EventArgs e)
		{
			_bPositionUpdate	= true;
		}

		private void cboPositionEvaluation_SelectedIndexChanged(object sender, EventArgs e)
		{
			_bPositionUpdate	= true;
		}

		private void cboPositionMarking_SelectedIndexChanged(object sender, EventArgs e)
		{
			_bPositionUpdate	= true;
		}
	}
}
