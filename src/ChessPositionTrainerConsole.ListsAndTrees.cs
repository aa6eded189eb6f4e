/*
 * Handles the mouse, hover and keyboard events of the trainer form's candidate-move list, move
 * list, position list, position tree, sub-repertoire list and toolbar. Every lookup and save goes
 * through the managers at _nActiveRepertoireIndex in _arrbomPositionManager and
 * _arrbomCandidateMoveManager. The right-click handlers store the clicked row (and column) in
 * fields, and the context-menu handlers read those fields later. The position tree is built on a
 * worker thread that recurses from the start position and hands each node to the UI thread through
 * Invoke. _statePositionTree tells the worker whether to keep adding nodes. Arrow and Home keys
 * move through the game unless an editing field holds focus.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using DgtElectronicBoardCpt;
using System.Media;
using Cafechess.Engines;
using Cafechess.Control;
using Cafechess.Control.Chessboard;
using Cafechess.General;
using Cafechess.Validation;
using ChessPositionTrainer.Utilities;
using ChessPositionTrainer.components;
using GlacialComponents.Controls;

namespace ChessPositionTrainer
{
	/// <summary>
	/// Summary description for ChessPositionTrainerConsole.
	/// </summary>
	public partial class ChessPositionTrainerConsole : System.Windows.Forms.Form, IValidationEvents, IChessEngineEvents, IDgtEvents
	{
		#region ContextMenus context "PositionEvaluation"
		
		/// <summary>
		/// Applies an evaluation string to the position reached by the selected candidate move. The
		/// right-clicked row is selected first. The first selected row's index then picks the
		/// _boCandidateMove entry, whose after-move FEN is loaded, updated and saved. Column 3
		/// shows the new text, followed by the computer evaluation in parentheses when one is
		/// stored, e.g. "=" becomes "=(" plus the converted number plus ")".
		/// </summary>
		private void ChangePositionEvaluation(string strNewPositionEvaluation)
		{
			// -1 means the last right-click hit no row, so the existing selection is used instead.
			if (_nCandidateMovesContextMenuSelectedRow >= 0)
			{
				lvCandidateMoves.Items[_nCandidateMovesContextMenuSelectedRow].Selected = true;
			}
		
			if (lvCandidateMoves.Items.SelectedIndicies.Count > 0)
			{
				int nIndex = TypConvert.ConvertToInt(lvCandidateMoves.Items.SelectedIndicies[0]);
				// Assumes list rows and _boCandidateMove share the same index order.
				Position boPosition = ((PositionManager) _arrbomPositionManager[_nActiveRepertoireIndex]).GetPosition(_boCandidateMove[nIndex].AfterMoveFENnotation);
				boPosition.PositionEvaluation = strNewPositionEvaluation;
				((PositionManager) _arrbomPositionManager[_nActiveRepertoireIndex]).SavePosition(boPosition, true);
				lvCandidateMoves.Items[nIndex].SubItems[3].Text = strNewPositionEvaluation;
				// double.MinValue marks a position without a stored computer evaluation.
				if (boPosition.ComputerEvaluation != double.MinValue)
				{
					lvCandidateMoves.Items[nIndex].SubItems[3].Text = lvCandidateMoves.Items[nIndex].SubItems[3].Text + "(" + TypConvert.ConvertToStringPositionEvaluation(boPosition.ComputerEvaluation) + ")";
				}
			}
		}

		#endregion

		#region ContextMenus context "CandidateMove"
		
		/// <summary>
		/// Builds a tooltip for the hovered cell of the candidate list: the best-move hint in
		/// column 0, the follow-up training score in column 2, the full comment in column 4 and the
		/// delete hint in column 5. Other columns keep whatever tip was set last.
		/// </summary>
		private void lvCandidateMoves_HoverEvent(object source, GLHoverEventArgs e)
		{
			if (e.HoverType == GLHoverTypes.HoverOver && e.Region == GLListRegions.Cell)
			{
				// HoverLeft deactivates the tooltip, so the next hover disposes it and creates a
				// fresh one in the form's component container.
				if (! toolTipDynamic.Active)
				{
					toolTipDynamic.Dispose();
					toolTipDynamic = new ToolTip(this.components);
				}
                
				if (e.ColumnIndex == 0)
				{
					toolTipDynamic.SetToolTip(lvCandidateMoves, GetLocalization("Tooltip.BestMove"));
				}
				else if (e.ColumnIndex == 2)
				{
					// Column 2 holds a ColorProgressBar control, so the tip is attached to that
					// control rather than to the list. Its Value times 10 gives the percent, e.g.
					// Value 7 shows "70%".
					toolTipDynamic.SetToolTip(lvCandidateMoves.Items[e.ItemIndex].SubItems[2].Control, "training score of the follow-up position of this candidate move: " + TypConvert.ConvertToString(((ColorProgressBar.ColorProgressBar) lvCandidateMoves.Items[e.ItemIndex].SubItems[2].Control).Value * 10) + "%");
				}
				else if (e.ColumnIndex == 4)
				{
					toolTipDynamic.SetToolTip(lvCandidateMoves, lvCandidateMoves.Items[e.ItemIndex].SubItems[4].Text);
				}
				else if (e.ColumnIndex == 5)
				{
					toolTipDynamic.SetToolTip(lvCandidateMoves, GetLocalization("Tooltip.DeleteCandidateMove"));
				}
				toolTip1.InitialDelay = 0;
				toolTip1.ReshowDelay = 0;
				toolTip1.AutoPopDelay = 5000;  
				toolTipDynamic.ShowAlways = true;
				toolTipDynamic.Active = true;
			}
			toolTip1.Active = true;
			// Deactivating here makes the next HoverOver take the recreation branch above.
			if (e.HoverType == GLHoverTypes.HoverLeft)
			{
				toolTipDynamic.Active = false;
			}					
		}

		/// <summary>
		/// Saves an edited comment in column 4 only when the text differs from the stored comment.
		/// Edits in other columns and events raised while _bIgnoreCandidateListViewEvents is set
		/// are not saved.
		/// </summary>
		private void lvCandidateMoves_ItemChanged(object sender, GlacialComponents.Controls.GLChangedEventArgs e)
		{
			if (! _bIgnoreCandidateListViewEvents) 
			{ 
				if (e.ChangedType == GLChangedTypes.ItemChanged)
				{
					int nIndex = lvCandidateMoves.Items.IndexOf(e.Item);
					int nColumnIndex = lvCandidateMoves.Items[nIndex].SubItems.IndexOf(e.SubItem);
					if (nColumnIndex == 4 && e.SubItem.Text != _boCandidateMove[nIndex].Comment)
					{
						_boCandidateMove[nIndex].Comment = e.SubItem.Text;
						((CandidateMoveManager) _arrbomCandidateMoveManager[_nActiveRepertoireIndex]).SaveCandidateMove(_boCandidateMove[nIndex], true);
					}
				}
			} 
		}

		/// <summary>
		/// Right button: chooses the context menu by x position and remembers the row for the menu
		/// handlers. Left of column 2 gives the candidate-move menu, inside column 3 gives the
		/// position-evaluation menu, and anything else gives no menu. Left button: column 0 toggles
		/// the best-move flag, column 1 plays the move, and column 5 or beyond deletes it.
		/// </summary>
		private void lvCandidateMoves_MouseDown(object sender, MouseEventArgs e)
		{
			if (! _bIgnoreCandidateListViewEvents) 
			{ 
				if (e.Button == MouseButtons.Right) 
				{
                    GLItem objItem = lvCandidateMoves.GetItemAt(e.X, e.Y);
					if (objItem != null && lvCandidateMoves.Items.IndexOf(objItem) >= 0)
					{
						int nMouseX = e.X; 
						if (nMouseX < lvCandidateMoves.GetColumnScreenX(2)) 
						{ 
							lvCandidateMoves.ContextMenu = cmnCandidateMove;
						} 
						else if (nMouseX >= (lvCandidateMoves.GetColumnScreenX(4) - lvCandidateMoves.Columns[3].Width) && nMouseX < lvCandidateMoves.GetColumnScreenX(4)) 
						{ 
							lvCandidateMoves.ContextMenu = cmnPositionEvaluation;
						} 
						else 
						{ 
							lvCandidateMoves.ContextMenu = null;
						} 
						_nCandidateMovesContextMenuSelectedRow = lvCandidateMoves.Items.IndexOf(objItem); 
						objItem.Selected = true;
					}
					else
					{
						// A right-click outside any row clears the remembered row, so
						// ChangePositionEvaluation falls back to the current selection.
						_nCandidateMovesContextMenuSelectedRow = -1; 
					}
				} 
				else 
				{ 
					_nCandidateMovesContextMenuSelectedRow = -1;
				} 
				if (e.Button == MouseButtons.Left) 
				{
					int nMouseX = e.X;
					int nMouseY = e.Y;
					GLItem objItem = lvCandidateMoves.GetItemAt(nMouseX, nMouseY);
					if (objItem != null && lvCandidateMoves.Items.IndexOf(objItem) >= 0)
					{
						int nIndex = lvCandidateMoves.Items.IndexOf(objItem); 
						if (nMouseX >= lvCandidateMoves.GetColumnScreenX(0) && nMouseX < lvCandidateMoves.GetColumnScreenX(1)) 
						{ 
							_boCandidateMove[nIndex].BestMove= !_boCandidateMove[nIndex].BestMove; 
							// Row 0 keeps its "*" even when its flag is switched off, so the first
							// candidate always shows the mark.
							if (_boCandidateMove[nIndex].BestMove || nIndex ==0)
							{
                                objItem.SubItems[0].Text = "*";
							}
							else
							{
                                objItem.SubItems[0].Text = string.Empty;
							}
							((CandidateMoveManager) _arrbomCandidateMoveManager[_nActiveRepertoireIndex]).SaveCandidateMove(_boCandidateMove[nIndex], true);
						}
						else if (nMouseX >= lvCandidateMoves.GetColumnScreenX(0) && nMouseX < lvCandidateMoves.GetColumnScreenX(2)) 
						{ 
							// Stores the current position's details before the board advances to
							// the chosen move.
							SavePositionInfo();  
							MoveAdvanceByCandidateMove(nIndex, true); 
						} 
						else if (nMouseX >= lvCandidateMoves.GetColumnScreenX(5)) 
						{ 
							DeleteCandidateMove(nIndex);
						}
					}
				}
			}
		}

		#endregion
		
		#region Events on lvMoves

		/// <summary>
		/// change the candidate move according to the move list
		/// </summary>
		private void lvMoves_MouseDown(object sender, MouseEventArgs e)
		{
			// Right-click on a white or black move cell records the row and the column (1 or 2)
			// for ChangeListMoveEvaluation. Left-click on a cell takes moves back until that move
			// is the last one played. Any exception is swallowed, so a failed click leaves the
			// board as it is.
			try 
			{ 
				object strFENnotation = string.Empty;
				if (e.Button == MouseButtons.Right) 
				{
					int nMouseX = e.X; 
					int nMouseY = e.Y;
					GLItem objItem = lvMoves.GetItemAt(nMouseX, nMouseY);
					if (objItem != null && lvMoves.Items.IndexOf(objItem) >= 0)
					{
						_nMoveListContextMenuSelectedRow = lvMoves.Items.IndexOf(objItem); 
						int nWhiteHorizontalStartPosition = lvMoves.GetColumnScreenX(1); 
						int nBlackHorizontalStartPosition = lvMoves.GetColumnScreenX(2); 
						int nBlackHorizontalWidth = lvMoves.Columns[2].Width; 
						if (nMouseX >= nWhiteHorizontalStartPosition && nMouseX < nBlackHorizontalStartPosition) 
						{ 
							lvMoves.ContextMenu = cmnMoveList;
							_nMoveListContextMenuSelectedColumn = 1; 
						} 
						else if (nMouseX >= nBlackHorizontalStartPosition && nMouseX < (nBlackHorizontalStartPosition + nBlackHorizontalWidth)) 
						{
							lvMoves.ContextMenu = cmnMoveList;
							_nMoveListContextMenuSelectedColumn = 2; 
						} 
						else 
						{
							// Clicks outside the two move columns keep the previously recorded
							// column but show no menu.
							lvMoves.ContextMenu = null;
						}
					}
					else
					{
						lvMoves.ContextMenu = null;
					}
				} 
				else 
				{ 
					lvMoves.ContextMenu = null;
				} 
				if (e.Button == MouseButtons.Left) 
				{ 
					int nMouseX = e.X; 
					int nMouseY = e.Y;
					GLItem objItem = lvMoves.GetItemAt(nMouseX, nMouseY);
					if (objItem != null && lvMoves.Items.IndexOf(objItem) >= 0)
					{
						int nWhiteHorizontalStartPosition = lvMoves.GetColumnScreenX(1); 
						int nBlackHorizontalStartPosition = lvMoves.GetColumnScreenX(2); 
						int nBlackHorizontalWidth = lvMoves.Columns[2].Width; 
						if (nMouseX >= nWhiteHorizontalStartPosition && nMouseX < nBlackHorizontalStartPosition) 
						{ 
							SavePositionInfo(); 
							strFENnotation = objItem.SubItems[1].Tag;
							// For a white move it is not enough that the last row's white tag
							// matches. Black may also have replied in that row, so the loop keeps
							// stepping back while White is to move. It stops right after the
							// clicked white move, when Black is to move.
							while (lvMoves.Items[lvMoves.Items.Count - 1].SubItems[1].Tag != strFENnotation || _udtColorToMove == enmColor.White) 
							{ 
								MoveBackward(false); 
							} 
							UpdateUI(); 
							UpdateChessboardUI();
						}
						else if (nMouseX >= nBlackHorizontalStartPosition && nMouseX < (nBlackHorizontalStartPosition + nBlackHorizontalWidth)) 
						{ 
							SavePositionInfo(); 
							strFENnotation = objItem.SubItems[2].Tag;
							// After a black move the row is complete, so matching the last row's
							// black tag is enough.
							while (lvMoves.Items[lvMoves.Items.Count - 1].SubItems[2].Tag != strFENnotation) 
							{ 
								MoveBackward(false); 
							} 
							UpdateUI(); 
							UpdateChessboardUI();
						}
						// Clears the selection so the clicked row does not stay highlighted.
						objItem.Selected = false;
					}
				}
			}
			catch 
			{
				// nothing
			}
		}

		private void mniMoveListNoMoveNotation_Click(object sender, System.EventArgs e)
		{
			ChangeListMoveEvaluation(string.Empty);
		}

		private void mniMoveListGoodMove_Click(object sender, System.EventArgs e)
		{
			ChangeListMoveEvaluation("!");
		}

		private void mniMoveListInterestingMove_Click(object sender, System.EventArgs e)
		{
			ChangeListMoveEvaluation("!?");
		}

		private void mniMoveListExcellentMove_Click(object sender, System.EventArgs e)
		{
			ChangeListMoveEvaluation("!!");
		}

		private void mniMoveListBadMove_Click(object sender, System.EventArgs e)
		{
			ChangeListMoveEvaluation("?");
		}

		private void mniMoveListDubiousMove_Click(object sender, System.EventArgs e)
		{
			ChangeListMoveEvaluation("?!");
		}

		private void mniMoveListBlunder_Click(object sender, System.EventArgs e)
		{
			ChangeListMoveEvaluation("??");
		}
		/// <summary>
		/// Finds the candidate moves leading to the FEN in the recorded cell's tag and picks the
		/// one whose SAN plus old evaluation equals the cell text. For example, cell "Nf3!?"
		/// matches SANMove "Nf3" with MoveEvaluation "!?". That move gets the new evaluation, is
		/// saved, and the cell is rewritten, e.g. to "Nf3!!".
		/// </summary>
		private void ChangeListMoveEvaluation(string strNewMoveEvaluation)
		{
			if (_nMoveListContextMenuSelectedColumn >= 0 && _nMoveListContextMenuSelectedRow >= 0)
			{
				CandidateMove[] arrboCandidateMove = ((CandidateMoveManager) _arrbomCandidateMoveManager[_nActiveRepertoireIndex]).GetCandidateMovesLeadingToPosition(TypConvert.ConvertToString(lvMoves.Items[_nMoveListContextMenuSelectedRow].SubItems[_nMoveListContextMenuSelectedColumn].Tag));

				for (int i = 0; i < arrboCandidateMove.Length; i++)
				{
					if (arrboCandidateMove[i].SANMove + arrboCandidateMove[i].MoveEvaluation == lvMoves.Items[_nMoveListContextMenuSelectedRow].SubItems[_nMoveListContextMenuSelectedColumn].Text)
					{
						arrboCandidateMove[i].MoveEvaluation = strNewMoveEvaluation; 
						((CandidateMoveManager) _arrbomCandidateMoveManager[_nActiveRepertoireIndex]).SaveCandidateMove(arrboCandidateMove[i], true);
						lvMoves.Items[_nMoveListContextMenuSelectedRow].SubItems[_nMoveListContextMenuSelectedColumn].Text = arrboCandidateMove[i].SANMove + arrboCandidateMove[i].MoveEvaluation;
					}
				}
			}
			else
			{
				// Shown when no row or column has been recorded by a right-click.
				MessageBox.Show(GetLocalization("Message.NoMoveSelected"), GetLocalization("Message.NoMoveSelectedTitel"), MessageBoxButtons.OK);
			}
		}

	#endregion

	#region Events on lvPositionList

		private void CreatePositionList()
		{
			// Without an active repertoire (index below 0) the list is left untouched.
			if (_nActiveRepertoireIndex >= 0)
			{
				Position[] arrboPosition = ((PositionManager) _arrbomPositionManager[_nActiveRepertoireIndex]).GetPositionWithName();
				ShowPositionList(arrboPosition);
			}
		}

		private delegate void ShowPositionListDelegate(Position[] boPosition);
		/// <summary>
		/// May be called off the UI thread. Then it waits for the form's window handle, because
		/// Invoke needs one, and re-runs itself synchronously on the UI thread.
		/// </summary>
		private void ShowPositionList(Position[] boPosition)
		{
			if (lblPositionTrainingScore.InvokeRequired)  
   			{  
				 ShowPositionListDelegate del = new ShowPositionListDelegate (ShowPositionList);  
				 while (! IsHandleCreated)
				 {
					 // wait until the handle has been created
				 }
				 this.Invoke(del, new object[] {boPosition});  
				 return;   
   			}  
			
			// A null array leaves the list empty.
			lvPositionList.Items.Clear();
			if(boPosition !=null) 
			{
				for (int i = 0; i < boPosition.Length; i++) 
				{
					PositionListAddItem(boPosition[i]);
				}
			}
			lvPositionList.HoverEvents = true;
			lvPositionList.HoverTime = 1;
			
			// Processes pending messages before selecting the first row.
			Application.DoEvents();
			
			if (lvPositionList.Items.Count > 0)
			{
				lvPositionList.Items[0].Selected = true;
				// Keeps the control's LastSelectedIndex in step with the selected first row.
				lvPositionList.LastSelectedIndex = 0;
			}
			lvPositionList.Refresh();
		}

		/// <summary>
		/// The tag holds the position's FEN, which lvPositionList_MouseDown uses to load it. The
		/// training score is shown times 10 as a percent with a colour band: below 4 red, below 7
		/// orange-red, below 10 orange, otherwise green. For example, a score of 6 shows "60%" in
		/// orange-red.
		/// </summary>
		private void PositionListAddItem(Position boPosition)
		{
			GLItem objItem = new GLItem();
			objItem.Text = boPosition.Lable;
			objItem.Tag = boPosition.FENnotation;
			objItem.SubItems.Add(string.Empty);
			objItem.SubItems.Add(string.Empty);
			// The two empty subitems exist before the item is added, and their texts are filled in
			// afterwards.
			lvPositionList.Items.Add(objItem);
			objItem.SubItems[1].Text = (boPosition.TrainingScore * 10).ToString() + "%";
			objItem.SubItems[2].Text = boPosition.Comment; 
			if (boPosition.TrainingScore < 4)
			{
                objItem.SubItems[1].ForeColor = Color.Red;
			}
			else if (boPosition.TrainingScore < 7)
			{
                objItem.SubItems[1].ForeColor = Color.OrangeRed;
			}
			else if (boPosition.TrainingScore < 10)
			{
                objItem.SubItems[1].ForeColor = Color.Orange;
			}
			else
			{
                objItem.SubItems[1].ForeColor = Color.Green;
			}
		}

		/// <summary>
		/// Loads the clicked position by the FEN in the row's tag and starts a new game from it
		/// with its side to move. If the position no longer exists, the list is reloaded and a
		/// message is shown. Exceptions are ignored.
		/// </summary>
		private void lvPositionList_MouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left) 
			{
				try 
				{ 
					GLItem objItem = lvPositionList.GetItemAt(e.X, e.Y);
					if (objItem != null && lvPositionList.Items.IndexOf(objItem) >= 0)
					{
						SavePositionInfo();
						Position boPosition = ((PositionManager) _arrbomPositionManager[_nActiveRepertoireIndex]).GetPosition(TypConvert.ConvertToString(objItem.Tag));
						if (boPosition == null)
						{
							UpdatePositionList();
							MessageBox.Show(GetLocalization("Message.PositionNotExists"), GetLocalization("Message.PositionNotExistsTitel"), MessageBoxButtons.OK); 
						}
						else
						{
							NewGame(boPosition.FENnotation, boPosition.ColorToMove);
							UpdateChessboardUI();
						}
					}
				}
				catch 
				{
					// nothing
				}
			}
		}

		private void lvPositionList_HoverEvent(object source, GLHoverEventArgs e)
		{
			if (e.HoverType == GLHoverTypes.HoverOver && e.Region == GLListRegions.Cell)
			{
				if (! toolTipDynamic.Active)
				{
					toolTipDynamic.Dispose();
					toolTipDynamic = new ToolTip(this.components);
				}
                
				if (e.ColumnIndex == 1)
				{
					// Column 1 gets a descriptive prefix; every other column shows its cell text
					// as the tip.
					toolTipDynamic.SetToolTip(lvPositionList, "training score for this position: " + lvPositionList.Items[e.ItemIndex].SubItems[e.ColumnIndex].Text);
				}
				else
				{
					toolTipDynamic.SetToolTip(lvPositionList, lvPositionList.Items[e.ItemIndex].SubItems[e.ColumnIndex].Text);
				}
				toolTip1.InitialDelay = 0;
				toolTip1.ReshowDelay = 0;
				toolTip1.AutoPopDelay = 5000;  
				toolTipDynamic.ShowAlways = true;
				toolTipDynamic.Active = true;
			}
			toolTip1.Active = true;
			if (e.HoverType == GLHoverTypes.HoverLeft)
			{
				toolTipDynamic.Active = false;
			}					
		}

		#endregion
		
		#region Events on treePosition

		private void btnPositionTreeExpandAll_Click(object sender, System.EventArgs e)
		{
			treePosition.ExpandAll();
		}

		private void btnPositionTreeCollapseAll_Click(object sender, System.EventArgs e)
		{
			treePosition.CollapseAll();
		}

		private void btnPositionTreeAbort_Click(object sender, System.EventArgs e)
		{
			if (_threadPositionTree != null && _threadPositionTree.IsAlive)
			{
				_threadPositionTree.Abort();
			}
		}

		private void btnUpdatePositionTree_Click(object sender, System.EventArgs e)
		{
			UpdateTree();
		}

		/// <summary>
		/// Resets the tree to a single root "-", zeroes the added-moves counter and starts FillTree
		/// on a new worker thread with the state set to Active.
		/// </summary>
		private void UpdateTree()
		{
			treePosition.Nodes.Clear();
			TreeNode treeNode = new TreeNode("-");
			treePosition.Nodes.Add(treeNode);
			treePosition.ExpandAll();
			_nPositionTreeMovesAdded = 0;
			// FillTree sets Pending when it finishes, so only a worker that may still be running
			// is aborted.
			if (_statePositionTree != enmState.Pending)
			{
				_threadPositionTree.Abort();
			}
			_threadPositionTree = new Thread(new ThreadStart(FillTree));
			_statePositionTree = enmState.Active;
			_threadPositionTree.Start();
		}
		
		/// <summary>
		/// treeRepertoire is never shown (see its declaration), so its events have nothing to do.
		/// </summary>
		private void treeRepertoire_AfterCollapse(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
		}

		private void treeRepertoire_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
		}

		private void treeRepertoire_AfterExpand(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
		}

		/// <summary>
		/// Only nodes carrying a FEN in their tag load a position. A FEN that no longer exists
		/// triggers a tree rebuild and a message.
		/// </summary>
		private void treePosition_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			string strFEN = TypConvert.ConvertToString(e.Node.Tag);
			if (strFEN != string.Empty)
			{
				Position boPosition = ((PositionManager) _arrbomPositionManager[_nActiveRepertoireIndex]).GetPosition(strFEN);
				if (boPosition == null)
				{
					UpdateTree();
					MessageBox.Show(GetLocalization("Message.PositionNotExists"), GetLocalization("Message.PositionNotExistsTitel"), MessageBoxButtons.OK); 
				}
				else
				{
					NewGame(boPosition.FENnotation, boPosition.ColorToMove);
					UpdateChessboardUI();
				}
			}
		}

		/// <summary>
		/// Runs on the worker thread, starting from the start position with White to move under the
		/// root node. It sets Pending once the recursion returns, which tells UpdateTree that no
		/// abort is needed.
		/// </summary>
		private void FillTree()
		{
			TreeAddCandidateMoves(Consts.FEN_START_POSITION, treePosition.Nodes[0], enmColor.White, string.Empty);
			_statePositionTree = enmState.Pending;
		}

		/// <summary>
		/// Depth-first walk of the repertoire. For each candidate move from strFEN it adds a child
		/// node, then recurses into the after-move FEN with the other colour to move. strLastFENs
		/// is the concatenation of FENs on the current path, e.g. the positions after e4 and after
		/// e5. A move that returns to one of them is added but not expanded, so cycles end. The
		/// walk stops once the state leaves Active.
		/// </summary>
		private void TreeAddCandidateMoves(string strFEN, TreeNode treeNode, enmColor udtColorToMove, string strLastFENs)
		{
			try 
			{
				if (_statePositionTree == enmState.Active)
				{
					CandidateMove[] arrboCandidateMoves = ((CandidateMoveManager) _arrbomCandidateMoveManager[_nActiveRepertoireIndex]).GetCandidateMoves(strFEN);
					if (arrboCandidateMoves != null)
					{
						for (int i = 0; i < arrboCandidateMoves.Length; i++)
						{
							// The node text is the SAN plus its evaluation, e.g. "e4!". The tag is
							// the position before the move, so selecting the node loads the
							// position where the move is played.
							AddTreeNode(treeNode, arrboCandidateMoves[i].SANMove + arrboCandidateMoves[i].MoveEvaluation, arrboCandidateMoves[i].CurrentFENnotation, udtColorToMove);
							if (strLastFENs.IndexOf(arrboCandidateMoves[i].AfterMoveFENnotation,0) == -1 && _statePositionTree == enmState.Active )
							{
								if (udtColorToMove == enmColor.White)
								{
									// Child i is the node just added for move i, because
									// AddTreeNode appends one node per move in loop order. If an
									// add is skipped, the index fails and the empty catch ends
									// this branch.
									TreeAddCandidateMoves(arrboCandidateMoves[i].AfterMoveFENnotation, treeNode.Nodes[i], enmColor.Black, strLastFENs + arrboCandidateMoves[i].AfterMoveFENnotation);
								}
								else
								{
									TreeAddCandidateMoves(arrboCandidateMoves[i].AfterMoveFENnotation, treeNode.Nodes[i], enmColor.White, strLastFENs + arrboCandidateMoves[i].AfterMoveFENnotation);
								}
							}
						}
					}
				}
			}
			catch 
			{
			}
		}
        		
		private delegate void AddTreeNodeDelegate(TreeNode treeNode, string strSANMove, string strCurrentFENnotation, enmColor udtColorToMove);
		/// <summary>
		/// On the worker thread it re-invokes itself synchronously on the UI thread, so the worker
		/// waits for each node. For moves by the repertoire colour, the node is coloured with the
		/// same bands as the position list and gets the score as an integer percent, e.g. 7.5 gives
		/// " (75%)". A stored position evaluation is appended after it.
		/// </summary>
		private void AddTreeNode(TreeNode treeNode, string strSANMove, string strCurrentFENnotation, enmColor udtColorToMove)
		{
			try 
			{
				if (_statePositionTree == enmState.Active )
				{
					if (treePosition.InvokeRequired)  
					{  
						AddTreeNodeDelegate del = new AddTreeNodeDelegate (AddTreeNode);  
						this.Invoke(del, new object[] {treeNode, strSANMove, strCurrentFENnotation, udtColorToMove});  
					}  
					else 
					{
						_nPositionTreeMovesAdded = _nPositionTreeMovesAdded + 1; 
						TreeNode treeNodeNew = new TreeNode(strSANMove);
						treeNodeNew.Tag = strCurrentFENnotation;
						// If no position exists for this FEN, the property access below throws and
						// the empty catch drops the node.
						Position boPosition = ((PositionManager) _arrbomPositionManager[_nActiveRepertoireIndex]).GetPosition(strCurrentFENnotation);
						if (udtColorToMove == _udtRepertoireColor)
						{
							if (boPosition.TrainingScore < 4)
							{
								treeNodeNew.ForeColor = Color.Red;
							}
							else if (boPosition.TrainingScore < 7)
							{
								treeNodeNew.ForeColor = Color.OrangeRed;
							}
							else if (boPosition.TrainingScore < 10)
							{
								treeNodeNew.ForeColor = Color.Orange;
							}
							else
							{
								treeNodeNew.ForeColor = Color.Green;
							}
							treeNodeNew.Text = treeNodeNew.Text + " (" + ((int) (boPosition.TrainingScore * 10)).ToString() + "%)";
						}
						if (boPosition.PositionEvaluation != string.Empty)
						{
							treeNodeNew.Text = treeNodeNew.Text + " " + boPosition.PositionEvaluation; 
						}
						// Checked again before adding, so a stop requested while the node was
						// being built discards it.
						if (_statePositionTree == enmState.Active )
						{
							treeNode.Nodes.Add(treeNodeNew);
							txtNumberOfAddedMoves.Text = "# " + _nPositionTreeMovesAdded.ToString();
						}
					}
				}
			}
			catch 
			{
			}
		}
		
		#endregion

		#region Events on lvSubRepertoires
		
		/// <summary>
		/// Deactivates and saves the current sub-repertoire, stops its threads, then looks up the
		/// clicked entry by its GUID. A hidden entry is unhidden, activated, saved and added as a
		/// new last dock document whose chessboard becomes _objChessboard. For a visible entry, its
		/// existing document is activated when it is not already the active one.
		/// </summary>
		private void lvSubRepertoires_Click(object sender, System.EventArgs e)
		{
			if (lvSubRepertoires.SelectedIndicies.Count > 0)
			{
				Guid guidNewSelectedSubRepertoireGuid = TypConvert.ConvertToGuid(lvSubRepertoires.Items[TypConvert.ConvertToInt(lvSubRepertoires.SelectedIndicies[0])].Tag);
				if (_nActiveRepertoireIndex >= 0)
				{
					((Repertoire) _arrboSubRepertoire[_nActiveRepertoireIndex]).Active = false;
					_bomMainRepertoireManager.SaveRepertoire((Repertoire) _arrboSubRepertoire[_nActiveRepertoireIndex]);
				}
				StopSubRepertoireThreads();
				SaveSubRepertoire();
				for (int i = 0; i < _arrboSubRepertoire.Count; i++)
				{
					if (((Repertoire) _arrboSubRepertoire[i]).GUID == guidNewSelectedSubRepertoireGuid)
					{
						if (((Repertoire) _arrboSubRepertoire[i]).Hide)
						{
							((Repertoire) _arrboSubRepertoire[i]).Active = true;
							((Repertoire) _arrboSubRepertoire[i]).Hide = false;
							_bomMainRepertoireManager.SaveRepertoire((Repertoire) _arrboSubRepertoire[i]);
							// The handler is detached while the new document is added and
							// activated, so docMain_ActiveDocumentChanged does not run before
							// _nActiveRepertoireIndex points at the new entry.
							docMain.ActiveDocumentChanged -= new TD.SandDock.ActiveDocumentEventHandler(this.docMain_ActiveDocumentChanged);
							AddSubRepertoireToDockControl((Repertoire) _arrboSubRepertoire[i], docMain.Documents.Length);
							docMain.Documents[docMain.Documents.Length - 1].Activate();
							_objChessboard = (ChessBoardII) docMain.Documents[docMain.Documents.Length - 1].Controls[0];
							_objChessboard.Refresh();
							docMain.ActiveDocumentChanged += new TD.SandDock.ActiveDocumentEventHandler(this.docMain_ActiveDocumentChanged);
							_nActiveRepertoireIndex = i;
							ShowSubRepertoire();
						}
						else
						{
							for (int j = 0; j < docMain.Documents.Length; j++)
							{
								if (docMain.Documents[j].Guid == ((Repertoire) _arrboSubRepertoire[i]).GUID && docMain.Documents[j] != docMain.ActiveDocument)
								{
									docMain.Documents[j].Activate();
								}
							}
						}
					}
				}
				docMain.Focus();
			}
		}
		#endregion

		#region Events on toolBarMain

		private void toolBarMain_ButtonClick(object sender, TD.SandBar.ToolBarItemEventArgs e)
		{
			// Only tag 6 is handled: it saves the sub-repertoire, then toggles training mode.
			// Other buttons do nothing here.
			short nTag = Convert.ToInt16(e.Item.Tag); 
			switch (nTag)
			{
				case 6:
					SaveSubRepertoire();
					ToggleTrainingMode();
					break;
			}
		}
		#endregion

		#region Events on other components and methods

		/// <summary>
		/// Left steps back one move, and Shift+Left saves and returns to the start position. Right
		/// (without Shift) plays the selected candidate, selecting row 0 first if none is selected.
		/// Up and Down move the candidate selection by one row, and with no selection they pick row
		/// 0. Every case is gated by ArrowNavigationAllowed.
		/// </summary>
		private void Key_Up(object sender, KeyEventArgs e)
		{
			try 
			{ 
				// Releasing Shift clears the flag that Key_Down sets.
				if (e.KeyCode == Keys.ShiftKey)
				{
					_ShiftKeyPressed = false;
				}
				switch (e.KeyCode)
				{
					case Keys.Left:
						if (e.Shift)
						{
							if (ArrowNavigationAllowed())
							{
								SaveSubRepertoire();
								NewGame(Consts.FEN_START_POSITION, enmColor.White);
								UpdateChessboardUI();
								e.Handled = true;
							}
						}
						else
						{
							if (ArrowNavigationAllowed())
							{
								MoveBackward(true);
								e.Handled = true;
							}
						}
						break;
					case Keys.Right:
						if (! e.Shift)
						{
							if (lvCandidateMoves.Items.Count > 0 && ArrowNavigationAllowed()) 
							{
								if (lvCandidateMoves.Items.SelectedIndicies.Count == 0)
								{
									lvCandidateMoves.Items[0].Selected = true;
								}
								MoveForward();
								e.Handled = true;
							}
						}
						break;
					case Keys.Up:
						if (lvCandidateMoves.Items.Count > 0 && ArrowNavigationAllowed()) 
						{
							if (lvCandidateMoves.Items.SelectedIndicies.Count == 0)
							{
								lvCandidateMoves.Items[0].Selected = true;
							}
							else if (TypConvert.ConvertToInt(lvCandidateMoves.Items.SelectedIndicies[0]) > 0)
							{
								int iIndex = TypConvert.ConvertToInt(lvCandidateMoves.Items.SelectedIndicies[0]);
								lvCandidateMoves.Items[iIndex].Selected = false;
								lvCandidateMoves.Items[iIndex - 1].Selected = true;
								e.Handled = true;
							}
						}
						break;
					case Keys.Down:
						if (lvCandidateMoves.Items.Count > 0 && ArrowNavigationAllowed()) 
						{
							if (lvCandidateMoves.Items.SelectedIndicies.Count == 0)
							{
								lvCandidateMoves.Items[0].Selected = true;
							}
							else if (TypConvert.ConvertToInt(lvCandidateMoves.Items.SelectedIndicies[0]) + 1 < lvCandidateMoves.Items.Count)
							{
								int iIndex = TypConvert.ConvertToInt(lvCandidateMoves.Items.SelectedIndicies[0]);
								lvCandidateMoves.Items[iIndex].Selected = false;
								lvCandidateMoves.Items[iIndex + 1].Selected = true;
								e.Handled = true;
							} 
						} 
						break;
				}
			}
			catch (Exception)
			{
				MessageBox.Show("An error occured while checking arrow navigation", "Application error");
			}
		}

		/// <summary>
		/// Returns false while a candidate comment cell (column 4) is selected or one of the
		/// position editing fields has focus, so arrow keys there do not move on the board. An
		/// exception shows a message and also returns false.
		/// </summary>
		private bool ArrowNavigationAllowed()
		{
			try 
			{ 
				if (lvCandidateMoves != null) 
				{ 
					for (int i = 0; i < lvCandidateMoves.Items.Count; i++) 
					{ 
						if (lvCandidateMoves.Items[i].SubItems[4].Selected)
						{
							return false;
						}
					} 
				}
				if (cboPositionMarking.Focused)
				{
					return false;
				}
				if (txtPositionLabel.Focused)
				{
					return false;
				}
				if (cboPositionEvaluation.Focused)
				{
					return false;
				}
				if (txtPositionPersonalEvaluation.Focused)
				{
					return false;
				}
				if (txtPositionComputerEvaluation.Focused)
				{
					return false;
				}
				if (txtPositionCommentWindow.Focused)
				{
					return false;
				}
				return true;
			}
			catch (Exception)
			{
				MessageBox.Show("An error occured while checking arrow navigation", "Application error");
				return false;
			}
		}

		private void Key_Down(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.ShiftKey)
			{
				_ShiftKeyPressed = true;
			}

			// Matches on KeyData, so Home with a modifier such as Shift does not match.
			switch (e.KeyData)
			{
				case Keys.Home:
					if (ArrowNavigationAllowed())
					{
						SaveSubRepertoire();
						NewGame(Consts.FEN_START_POSITION, enmColor.White);
						UpdateChessboardUI();
						e.Handled = true;
					}
					break;
				case Keys.Space:
					// Space is consumed only in training mode, where it sets the training wait
					// state to Pending; otherwise it passes on.
					if (_bTrainingMode) 
					{ 
						_stateTrainingWaitForSpace = enmState.Pending; 
						e.Handled = true;
					}
					break;
			}
		}
		
		#endregion
	}
}
