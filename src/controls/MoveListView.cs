/*
 * Shows a game as rows of full moves in a three-column list (number, white, black) and keeps an
 * internal MoveList whose cursor marks the selected move. Add and Remove update the list and the
 * rows together. The Select methods move the cursor and then repaint a single khaki cell through
 * HighlightSelectedMove. A left click maps the clicked column to a colour, moves the cursor and
 * raises EventSelectedMove. Listeners subscribe to all three events at once through addEvents.
 * Column headers are replaced with localized strings after the designer setup.
 */
using System;
using System.Resources;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using GlacialComponents.Controls;
using ChessPositionTrainer.components;
using ChessPositionTrainer.Utilities;

namespace ChessPositionTrainer.controls
{
	/// <summary>
	/// Zusammenfassung für MoveListView.
	/// </summary>
	public class MoveListView : System.Windows.Forms.UserControl, IMoveListView
	{
		#region Private Properties
		private MoveList coMoveList;
		#endregion
		#region Private Properties
		private System.ComponentModel.Container components = null;
		private GlacialComponents.Controls.GlacialList lvMoves;
		#endregion

		public MoveListView()
		{
			coMoveList = new MoveList();

			// Dieser Aufruf ist für den Windows Form-Designer erforderlich.
			InitializeComponent();

			// Must run after InitializeComponent, because it overwrites the header texts of
			// columns that the designer creates.
			Localize();
		}

		/// <summary>
		/// Die verwendeten Ressourcen bereinigen.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Vom Komponenten-Designer generierter Code
		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung.
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(MoveListView));
			GlacialComponents.Controls.GLColumn glColumn1 = new GlacialComponents.Controls.GLColumn();
			GlacialComponents.Controls.GLColumn glColumn2 = new GlacialComponents.Controls.GLColumn();
			GlacialComponents.Controls.GLColumn glColumn3 = new GlacialComponents.Controls.GLColumn();
			this.lvMoves = new GlacialComponents.Controls.GlacialList();
			this.SuspendLayout();
			// 
			// lvMoves
			// 
			this.lvMoves.AccessibleDescription = resources.GetString("lvMoves.AccessibleDescription");
			this.lvMoves.AccessibleName = resources.GetString("lvMoves.AccessibleName");
			this.lvMoves.AlternateBackground = System.Drawing.Color.LightYellow;
			this.lvMoves.AlternatingColors = true;
			this.lvMoves.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lvMoves.Anchor")));
			this.lvMoves.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.lvMoves.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("lvMoves.BackgroundImage")));
			glColumn1.Name = "Column1";
			glColumn1.SortType = GlacialComponents.Controls.Common.SortTypes.None;
			glColumn1.Text = "Nr.";
			glColumn1.Width = 40;
			glColumn2.Name = "Column2";
			glColumn2.SortType = GlacialComponents.Controls.Common.SortTypes.None;
			glColumn2.Text = "Weiß";
			glColumn2.Width = 70;
			glColumn3.Name = "Column3";
			glColumn3.SortType = GlacialComponents.Controls.Common.SortTypes.None;
			glColumn3.Text = "Schwarz";
			glColumn3.Width = 70;
			this.lvMoves.Columns.AddRange(new GlacialComponents.Controls.GLColumn[] {
																						glColumn1,
																						glColumn2,
																						glColumn3});
			this.lvMoves.ControlStyle = GlacialComponents.Controls.GLControlStyles.Flat;
			this.lvMoves.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lvMoves.Dock")));
			this.lvMoves.Enabled = ((bool)(resources.GetObject("lvMoves.Enabled")));
			this.lvMoves.Font = ((System.Drawing.Font)(resources.GetObject("lvMoves.Font")));
			this.lvMoves.FullRowSelect = false;
			this.lvMoves.HeaderHeight = 22;
			this.lvMoves.HotTrackingColor = System.Drawing.Color.LightGray;
			this.lvMoves.ImageList = null;
			this.lvMoves.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lvMoves.ImeMode")));
			this.lvMoves.ItemHeight = 20;
			this.lvMoves.Location = ((System.Drawing.Point)(resources.GetObject("lvMoves.Location")));
			this.lvMoves.Name = "lvMoves";
			this.lvMoves.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lvMoves.RightToLeft")));
			this.lvMoves.SelectedTextColor = System.Drawing.Color.Black;
			this.lvMoves.SelectionColor = System.Drawing.Color.Khaki;
			this.lvMoves.Size = ((System.Drawing.Size)(resources.GetObject("lvMoves.Size")));
			this.lvMoves.SuperFlatHeaderColor = System.Drawing.Color.LightSteelBlue;
			this.lvMoves.TabIndex = ((int)(resources.GetObject("lvMoves.TabIndex")));
			this.lvMoves.Text = resources.GetString("lvMoves.Text");
			this.lvMoves.UnfocusedSelectionColor = System.Drawing.SystemColors.Highlight;
			this.lvMoves.Visible = ((bool)(resources.GetObject("lvMoves.Visible")));
			this.lvMoves.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lvMoves_MouseDown);
			// 
			// MoveListView
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.lvMoves);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "MoveListView";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Returns the internal list itself, not a copy of the field reference's target. Moving its
		/// cursor therefore changes what the next highlight shows.
		/// </summary>
		public MoveList GetMoveList()
		{
			return coMoveList;
		}

		/// <summary>
		/// Clears the view, then adds rows from move 1 onward up to and including the last move.
		/// Each move of the given list is added once to a fresh internal list.
		/// </summary>
		public void SetMoveList(MoveList newMoveList)
		{
			//clear old list and set new one
			lvMoves.Items.Clear();
			lvMoves.LastSelectedIndex = 0;
			coMoveList = new MoveList();

			//update view
			if(newMoveList.GetNumberOfMoves() > 0)
			{
				// Rewinds the caller's list to White's first move and walks it forward. As a side
				// effect, that list is left positioned on its last move.
				newMoveList.CurrentMoveNumber = 1;
				newMoveList.CurrentColorToMove = enmColor.White;
				// Each Add extends the rows. For example, 1.e4 e5 2.Nf3 gives row "1." with both
				// cells filled and row "2." with only the white cell filled.
				Add(newMoveList.CurrentMove);
				while(newMoveList.CurrentMove != newMoveList.GetLastMove())
				{
					newMoveList.NavigateToNextMove();
					Add(newMoveList.CurrentMove);
				}
			}
		}

		/// <summary>
		/// Like the other Select methods, this moves the cursor and repaints but does not raise
		/// EventSelectedMove. Only a mouse click raises it.
		/// </summary>
		public void SelectMove(int moveNumber, enmColor colorToMove)
		{
			coMoveList.CurrentMoveNumber = moveNumber;
			coMoveList.CurrentColorToMove = colorToMove;
			HighlightSelectedMove();
		}
		public void SelectNextMove()
		{
			coMoveList.NavigateToNextMove();
			HighlightSelectedMove();
		}

		public void SelectPreviousMove()
		{
			coMoveList.NavigateToPreviousMove();
			HighlightSelectedMove();
		}

		public void SelectFirstMove()
		{
			coMoveList.NavigateToFirstMove();
			HighlightSelectedMove();
		}

		public void SelectLastMove()
		{
			coMoveList.NavigateToLastMove();
			HighlightSelectedMove();
		}
		public int Count()
		{
			return coMoveList.GetNumberOfMoves();
		}


		/// <summary>
		/// A white move opens a new row and a black move fills column 2 of the last row, so a black
		/// move needs a row to exist. If the list is empty and the first move is black, a dummy
		/// white move is added first through a recursive call. Black's move then lands on row "1.".
		/// </summary>
		public void Add(Move newMove)
		{
			if(lvMoves.Items.Count == 0 && newMove.Color == enmColor.Black)
			{
				// there is a special situation that we have to consider: engine plays black and engine played first move
				Move dummyMove = new Move(enmMoveType.Dummy);
				dummyMove.Color = enmColor.White;
				this.Add(dummyMove);
			}

			coMoveList.Add(newMove);

			//update view
			if(newMove.Color == enmColor.White)
			{
				GLItem item = new GLItem();
				// The number comes from the row count. With two rows present, the new row is
				// labelled "3.".
				item.Text = (lvMoves.Items.Count + 1).ToString() + ".";
				item.SubItems.Add(String.Empty);
				item.SubItems.Add(String.Empty);
				lvMoves.Items.Add(item);
				lvMoves.Items[lvMoves.Items.Count - 1].SubItems[1].Text = newMove.SAN;
				lvMoves.Items[lvMoves.Items.Count - 1].SubItems[1].Tag = newMove;
			}
			else // black
			{
				lvMoves.Items[lvMoves.Items.Count - 1].SubItems[2].Text = newMove.SAN;
				lvMoves.Items[lvMoves.Items.Count - 1].SubItems[2].Tag = newMove;
			}

			lvMoves.LastSelectedIndex = this.lvMoves.Count;
			HighlightSelectedMove();
		}

		/// <summary>
		/// Does nothing on an empty list. If the last move is White's, its whole row is removed. If
		/// it is Black's, only the text of the black cell is cleared and the row stays.
		/// </summary>
		public void Remove()
		{
			if(coMoveList.GetNumberOfMoves() > 0)
			{
				if (coMoveList.GetLastMove().Color == enmColor.White)
				{
					lvMoves.Items.Remove(lvMoves.Items.Count - 1);
				}
				else // black
				{
					lvMoves.Items[lvMoves.Items.Count - 1].SubItems[2].Text = String.Empty;
				}

				coMoveList.Remove();

				lvMoves.LastSelectedIndex = this.lvMoves.Count;
				HighlightSelectedMove();
			}
		}

		/// <summary>
		/// Empties the rows and the list but neither repaints a highlight nor raises any event.
		/// </summary>
		public void Clear()
		{
			lvMoves.Items.Clear();
			coMoveList.Clear();
			lvMoves.LastSelectedIndex = 0;
		}

		public void addEvents(IMoveListViewEvents iMoveListEvents)
		{
			this.EventSelectedMove += new moveSelected(iMoveListEvents.moveSelected);
			this.EventUpdatedMove += new moveUpdated(iMoveListEvents.moveUpdated);
			this.EventDeletedMove += new moveDeleted(iMoveListEvents.moveDeleted);
		}

		/// <summary>
		/// Removal works with fresh delegate instances because delegate equality compares the
		/// target object and the method.
		/// </summary>
		public void removeEvents(IMoveListViewEvents iMoveListEvents)
		{
			this.EventSelectedMove -= new moveSelected(iMoveListEvents.moveSelected);
			this.EventUpdatedMove -= new moveUpdated(iMoveListEvents.moveUpdated);
			this.EventDeletedMove -= new moveDeleted(iMoveListEvents.moveDeleted);
		}

		/// <summary>
		/// Maps the cursor to a cell. Row is move number minus 1, and the column is 1 for White or
		/// 2 for Black. For example, move 3 with Black to move gives row 2, column 2. Every move
		/// cell first takes the number cell's back colour, which keeps the alternating row colours.
		/// A move number of 0 gives row -1, so nothing is highlighted.
		/// </summary>
		private void HighlightSelectedMove()
		{
			int row = coMoveList.CurrentMoveNumber - 1;
			int col = coMoveList.CurrentColorToMove == enmColor.White ? 1 : 2; // 0 is movenumber

			//clear all highlights
			for(int i = 0; i < lvMoves.Items.Count; ++i)
			{
				lvMoves.Items[i].SubItems[1].BackColor = lvMoves.Items[i].SubItems[0].BackColor;
				lvMoves.Items[i].SubItems[2].BackColor = lvMoves.Items[i].SubItems[0].BackColor;
			}

			if(row >= 0)
			{
				lvMoves.Items[row].SubItems[col].BackColor = Color.Khaki;
				lvMoves.EnsureVisible(row);
			}
		}

		#region EventHandling
		public delegate void moveSelected(Move selectedMove);
		public delegate void moveUpdated(Move updatedMove);
		public delegate void moveDeleted(Move deletedMove);
		#endregion

		#region Event own members here...
		public event moveSelected EventSelectedMove;
		public event moveUpdated EventUpdatedMove;
		public event moveDeleted EventDeletedMove;
		#endregion

		/// <summary>
		/// Only the left button counts. Column edges come from on-screen X positions, so clicks on
		/// the number column are ignored. A click on an empty black cell still selects Black on
		/// that move number.
		/// </summary>
		private void lvMoves_MouseDown(object sender, MouseEventArgs e)
		{
			if(e.Button == MouseButtons.Left)
			{
				int x = e.X;
				int y = e.Y;
				GLItem item = lvMoves.GetItemAt(x, y);

				if(item != null && lvMoves.Items.IndexOf(item) >= 0)
				{
					int col1left = lvMoves.GetColumnScreenX(1);
					int col2left = lvMoves.GetColumnScreenX(2);
					int col2width = lvMoves.Columns[2].Width;

					if(x >= col1left && x < col2left)
					{
						// white move
						coMoveList.CurrentMoveNumber = lvMoves.Items.IndexOf(item) + 1;
						coMoveList.CurrentColorToMove = enmColor.White;
						if(EventSelectedMove != null)
						{
							EventSelectedMove(coMoveList.CurrentMove);
						}
						HighlightSelectedMove();
					}
					else if(x >= col2left && x < col2left + col2width )
					{
						// black move
						coMoveList.CurrentMoveNumber = lvMoves.Items.IndexOf(item) + 1;
						coMoveList.CurrentColorToMove = enmColor.Black;
						if(EventSelectedMove != null)
						{
							EventSelectedMove(coMoveList.CurrentMove);
						}
						HighlightSelectedMove();
					}

					item.Selected = false; // that's a trick to enable the user to press the same item more than once after another.
				}
			}
		}

		/// <summary>
		/// Reads the three header texts from the "strings" resources in the assembly that contains
		/// ChessPositionTrainerConsole.
		/// </summary>
		private void Localize()
		{
			System.Resources.ResourceManager resources = 
				new ResourceManager("ChessPositionTrainer.Languages.strings", 
				typeof(ChessPositionTrainerConsole).Assembly);

			this.lvMoves.Columns[0].Text = resources.GetString("lvMoves.Number");
			this.lvMoves.Columns[1].Text = resources.GetString("lvMoves.White");
			this.lvMoves.Columns[2].Text = resources.GetString("lvMoves.Black");
		}
	}
}
