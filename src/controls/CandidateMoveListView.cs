/*
 * A user control that lists the candidate moves for the position currently shown in a repertoire.
 * Initialize hooks it to the application's repertoire collection, and each added repertoire's move
 * list is hooked in turn. Showing a repertoire or a move reloads the grid from
 * CandidateMoveManager for the resulting position, and clearing either collection empties the
 * grid. Hovering over a row shows a tooltip chosen by column. A left click on the move column
 * appends that candidate as a new move to the active repertoire's move list, then selects and
 * shows it.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using GlacialComponents.Controls;
using ChessPositionTrainer.ObjectModel;
using ChessPositionTrainer.ObjectModel.BusinessObjects;
using ChessPositionTrainer.components;
using ChessPositionTrainer.Utilities;
using Application = ChessPositionTrainer.ObjectModel.Application;

namespace ChessPositionTrainer.controls
{
	using Repertoire = ChessPositionTrainer.BusinessObjects.Firebird.Repertoire;
	using RepertoireMove = ChessPositionTrainer.BusinessObjects.Firebird.RepertoireMove;
	using RepertoirePositionManager = ChessPositionTrainer.BusinessObjects.Firebird.RepertoirePositionManager;
	using CandidateMove = ChessPositionTrainer.BusinessObjects.Firebird.CandidateMove;
	using CandidateMoveManager = ChessPositionTrainer.BusinessObjects.Firebird.CandidateMoveManager;
	using Move = ChessPositionTrainer.ObjectModel.BusinessObjects.Move;

	/// <summary>
	/// The constructor only builds the layout; no handlers are attached until Initialize is called.
	/// </summary>
	public class CandidateMoveListView : UserControl
	{
		#region member variables
		/// <summary>
		/// Columns are added in a fixed order: BM, Move, Score, Evaluation, Repertoire, Comment,
		/// Delete (indexes 0 to 6). Sub-item indexes in RepertoireMoveItem and the column checks in
		/// the hover and click handlers depend on this order.
		/// </summary>
		private GlacialComponents.Controls.GlacialList lvCandidateMoves;
		/// <summary>
		/// Disposed and replaced by the hover handler whenever it is inactive, so other code must
		/// not keep a reference to it.
		/// </summary>
		private System.Windows.Forms.ToolTip toolTipDynamic;
		private System.Windows.Forms.ToolTip toolTip1;
        private System.ComponentModel.IContainer components;
		#endregion

		#region constructor
		public CandidateMoveListView()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}
		#endregion

		#region protected members
		/// <summary>
		/// Disposing the container also disposes both tooltips, including a replacement tooltip,
		/// because each one is created with this.components.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
                {
                    components.Dispose();
                }
			}
			base.Dispose(disposing);
		}
		#endregion

		#region private methods

		#region generated code
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            GlacialComponents.Controls.GLColumn colNumber = new GlacialComponents.Controls.GLColumn();
            GlacialComponents.Controls.GLColumn colMove = new GlacialComponents.Controls.GLColumn();
            GlacialComponents.Controls.GLColumn colScore = new GlacialComponents.Controls.GLColumn();
            GlacialComponents.Controls.GLColumn colPositionEvaluation = new GlacialComponents.Controls.GLColumn();
            GlacialComponents.Controls.GLColumn colRepertoire = new GlacialComponents.Controls.GLColumn();
            GlacialComponents.Controls.GLColumn colComment = new GlacialComponents.Controls.GLColumn();
            GlacialComponents.Controls.GLColumn colDelete = new GlacialComponents.Controls.GLColumn();
            this.lvCandidateMoves = new GlacialComponents.Controls.GlacialList();
            this.toolTipDynamic = new System.Windows.Forms.ToolTip(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            this.lvCandidateMoves.AlternateBackground = System.Drawing.Color.LightYellow;
            this.lvCandidateMoves.AlternatingColors = true;
            this.lvCandidateMoves.BackColor = System.Drawing.SystemColors.ControlLightLight;
            colNumber.Name = "colNumber";
            colNumber.SortType = GlacialComponents.Controls.Common.SortTypes.None;
            colNumber.Text = "BM";
            colNumber.Width = 40;
            colMove.Name = "colMove";
            colMove.SortType = GlacialComponents.Controls.Common.SortTypes.None;
            colMove.Text = "Move";
            colScore.Name = "colScore";
            colScore.SortType = GlacialComponents.Controls.Common.SortTypes.None;
            colScore.Text = "Score";
            colScore.Width = 120;
            colPositionEvaluation.Name = "colPositionEvaluation";
            colPositionEvaluation.Text = "Evaluation";
            colPositionEvaluation.Width = 160;
            colRepertoire.Name = "colRepertoire";
            colRepertoire.Text = "Repertoire";
            colComment.ActivatedEmbeddedType = GlacialComponents.Controls.Common.ActivatedEmbeddedTypes.TextBox;
            colComment.Name = "colComment";
            colComment.SortType = GlacialComponents.Controls.Common.SortTypes.None;
            colComment.Text = "Comment";
            colComment.Width = 315;
            colDelete.Name = "colDelete";
            colDelete.SortType = GlacialComponents.Controls.Common.SortTypes.None;
            colDelete.Text = "";
            colDelete.Width = 30;
            this.lvCandidateMoves.Columns.AddRange(new GlacialComponents.Controls.GLColumn[] {
            colNumber,
            colMove,
            colScore,
            colPositionEvaluation,
            colRepertoire,
            colComment,
            colDelete});
            this.lvCandidateMoves.ControlStyle = GlacialComponents.Controls.GLControlStyles.SuperFlat;
            this.lvCandidateMoves.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvCandidateMoves.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.lvCandidateMoves.FullRowSelect = false;
            this.lvCandidateMoves.HeaderHeight = 22;
            this.lvCandidateMoves.HotItemTracking = true;
            this.lvCandidateMoves.HotTrackingColor = System.Drawing.Color.LightGray;
            this.lvCandidateMoves.ImageList = null;
            this.lvCandidateMoves.ItemHeight = 20;
            this.lvCandidateMoves.ItemWordWrap = true;
            this.lvCandidateMoves.Location = new System.Drawing.Point(0, 0);
            this.lvCandidateMoves.Name = "lvCandidateMoves";
            this.lvCandidateMoves.SelectedTextColor = System.Drawing.Color.Black;
            this.lvCandidateMoves.SelectionColor = System.Drawing.Color.Khaki;
            this.lvCandidateMoves.Size = new System.Drawing.Size(888, 208);
            this.lvCandidateMoves.SuperFlatHeaderColor = System.Drawing.Color.LightSteelBlue;
            this.lvCandidateMoves.TabIndex = 56;
            this.lvCandidateMoves.Text = "dd";
            this.lvCandidateMoves.UnfocusedSelectionColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.Controls.Add(this.lvCandidateMoves);
            this.Name = "CandidateMoveListView";
            this.Size = new System.Drawing.Size(888, 208);
            this.ResumeLayout(false);
		}
		#endregion
        /// <summary>
        /// Calling this more than once subscribes every handler again, so each event would then be
        /// handled several times.
        /// </summary>
        public void Initialize()
        {
            InitListView();
        }

		private void InitListView()
        {			
			this.lvCandidateMoves.MouseDown += new System.Windows.Forms.MouseEventHandler(lvCandidateMoves_MouseDown);
			this.lvCandidateMoves.HoverEvent += new GlacialComponents.Controls.GlacialList.HoverEventDelegate(lvCandidateMoves_HoverEvent);
			this.lvCandidateMoves.ItemChangedEvent += new GlacialComponents.Controls.GLChangedEventHandler(lvCandidateMoves_ItemChanged);
			this.lvCandidateMoves.Items.Clear();

            // Subscribing to the application-wide collection lets the grid follow whichever
            // repertoire is added, shown or cleared.
            Application.Repertoires.OnItemCollectionAdd += new CollectionAddHandler(Repertoires_OnItemCollectionAdd);
            Application.Repertoires.OnItemCollectionRemove += new CollectionRemoveHandler(Repertoires_OnItemCollectionRemove);
            Application.Repertoires.OnItemCollectionClear += new CollectionClearHandler(Repertoires_OnItemCollectionClear);
            Application.Repertoires.OnItemShow += new ItemShowHandler(Repertoires_OnShow);
		}
        
        #region handling CandidateMoveCollection
        private void Repertoires_OnItemCollectionAdd(ChessPositionTrainer.ObjectModel.CollectionBase collection, ChessPositionTrainer.ObjectModel.ItemEventArgs e)
        {
            // Only Repertoire items added to a RepertoireCollection are hooked. Its move list's
            // show and clear events keep the grid in step with navigation inside that repertoire.
            // LastSelectedIndex -1 marks that no row is selected.
            if (collection is RepertoireCollection && e.Item is Repertoire)
            {
                Repertoire item = e.Item as Repertoire;
                item.MoveList.OnItemShow += new ItemShowHandler(MoveList_OnItemShow);
                item.MoveList.OnItemCollectionClear += new CollectionClearHandler(MoveList_OnItemCollectionClear);

                this.lvCandidateMoves.LastSelectedIndex = -1;
                this.lvCandidateMoves.Refresh();
            }
        }

        private void Repertoires_OnItemCollectionRemove(ChessPositionTrainer.ObjectModel.CollectionBase collection, ChessPositionTrainer.ObjectModel.ItemEventArgs e)
        {
        }

        /// <summary>
        /// Resets the selection marker as well as the rows, unlike the move list clear handler
        /// below.
        /// </summary>
        private void Repertoires_OnItemCollectionClear(ChessPositionTrainer.ObjectModel.CollectionBase collection, EventArgs e)
        {
            this.lvCandidateMoves.Items.Clear();
            this.lvCandidateMoves.LastSelectedIndex = -1;
        }
        #endregion
        
        #region handling repertoirePositionItem
        
        private void Repertoires_OnShow(ItemBase item, System.EventArgs e)
        {
            if (item is Repertoire)
            {
                Repertoire repertoire = item as Repertoire;
               
                    RepertoirePosition repertoirePosition;
                    // A repertoire with no half moves is shown at the start position, looked up by
                    // its FEN. Otherwise the position after the selected move is used, which
                    // assumes Selected is set whenever at least one half move exists.
                    if (repertoire.MoveList.GetNumberOfHalfMoves() == 0)
                    {
                        repertoirePosition = new RepertoirePositionManager().GetRepertoirePosition(repertoire.RepertoireGUID, Consts.FEN_START_POSITION);
                    }
                    else
                    {
                        repertoirePosition = repertoire.MoveList.Selected.RepertoireMovePly.RepertoirePositionAfterMove;                        
                    }
                    // A null position makes ShowListView throw inside its try block, so the
                    // failure is reported in a message box rather than propagated.
                    ShowListView(repertoirePosition);
            }
        }
        private void MoveList_OnItemShow(ItemBase item, System.EventArgs e)
        {
            if (item is Move)
            {
                Move move = item as Move;
                // Uses the same source as the board control: the position reached after the shown
                // move.
                ShowListView(move.RepertoireMovePly.RepertoirePositionAfterMove);
            }
        }
        private void MoveList_OnItemCollectionClear(ChessPositionTrainer.ObjectModel.CollectionBase collection, EventArgs e)
        {
            // Empties only the rows; LastSelectedIndex keeps its old value.
            this.lvCandidateMoves.Items.Clear();
        }

        
        // laadt betreffende RepertoireZet objecten in de lijst
        private void ShowListView(RepertoirePosition repertoirePosition)
        {
            // Rebuilds the grid from scratch each time. Any exception, including a null position
            // or a failed lookup, is caught and shown in a message box, which can leave the grid
            // empty.
            try
            {
                this.lvCandidateMoves.Items.Clear();

                // HoverTime 1 makes hover events, and with them the tooltips, fire almost
                // immediately.
                this.lvCandidateMoves.HoverEvents = true;
                this.lvCandidateMoves.HoverTime = 1;
                // Rows are added in the order the manager returns them, and the row index is
                // passed so that row 0 is always starred.
                CandidateMove[] candidateMoves = CandidateMoveManager.GetCandidateMovesForPositionId(repertoirePosition.RepertoirePositionGUID);
                // An empty array leaves the grid empty with nothing selected.
                if (candidateMoves.Length > 0)
                {
                    // The first row is always the one selected. With three candidates, rows 0 to 2
                    // are added, row 0 is selected and scrolled into view, and the scrollbar
                    // maximum becomes 2.
                    int selectedIndex=0;
                    for (int i = 0; i < candidateMoves.Length; i++)
                    {
                        this.lvCandidateMoves.Items.Add(new RepertoireMoveItem(candidateMoves[i], i));
                    }
                    ((GLItem)(this.lvCandidateMoves.Items[selectedIndex])).Selected = true;
                    this.lvCandidateMoves.LastSelectedIndex = selectedIndex;
                    this.lvCandidateMoves.EnsureVisible(selectedIndex);
                    this.lvCandidateMoves.vPanelScrollBar.Maximum = this.lvCandidateMoves.Items.Count - 1;
                }
                this.lvCandidateMoves.Update();
                this.lvCandidateMoves.Refresh();
            }
            catch (System.Exception ex)
            {
                MessageBox.Show("An error occured while updating the candidate move list: " + ex.Message, "Application error", MessageBoxButtons.OK);
            }
        }
        #endregion

        private void lvCandidateMoves_HoverEvent(object source, GLHoverEventArgs e)
        {
            // Tooltip text is only set when the pointer is over an item row, not over the header
            // or empty space.
            if ((e.HoverType == GLHoverTypes.HoverOver) && (e.Region == GLListRegions.ItemRegion))
            {
                // An inactive tooltip is discarded and recreated in the container, so texts set on
                // it earlier are dropped.
                if (!this.toolTipDynamic.Active)
                {
                    this.toolTipDynamic.Dispose();
                    this.toolTipDynamic = new ToolTip(this.components);
                }
                // This tooltip is attached to the whole list, so it is replaced by whichever
                // column was hovered last.
                if (e.ColumnIndex == 0)
                {
                    this.toolTipDynamic.SetToolTip(
                        this.lvCandidateMoves,
                        "* indicates that this move is considered to be a 'best move' which will be accepted during a training session");
                }
                else if (e.ColumnIndex == 2)
                {
                    // Attached to the progress bar control inside the hovered row's score cell.
                    // The figure is read back from that bar's Value.
                    this.toolTipDynamic.SetToolTip(
                        this.lvCandidateMoves.Items[e.ItemIndex].SubItems[2].Control,
                        "training score of the follow-up position of this candidate move: " +
                        TypConvert.ConvertToString(((ColorProgressBar.ColorProgressBar)(this.lvCandidateMoves.Items[e.ItemIndex].SubItems[2].Control)).Value * 10) + "%");
                }
                else if (e.ColumnIndex == 4)
                {
                    // Shows the text of sub-item 4, which RepertoireMoveItem fills with the
                    // candidate's title.
                    this.toolTipDynamic.SetToolTip(
                        this.lvCandidateMoves,
                        this.lvCandidateMoves.Items[e.ItemIndex].SubItems[4].Text);
                }
                else if (e.ColumnIndex == 5)
                {
                    this.toolTipDynamic.SetToolTip(
                        this.lvCandidateMoves,
                        "delete this candidate move");
                }
                // toolTip1 pops up and reshows with no delay and hides after 5 seconds. The
                // dynamic tooltip is set to show even when the form is not active.
                this.toolTip1.InitialDelay = 0;
                this.toolTip1.ReshowDelay = 0;
                this.toolTip1.AutoPopDelay = 5000;
                this.toolTipDynamic.ShowAlways = true;
                this.toolTipDynamic.Active = true;
            }
            this.toolTip1.Active = true;

            // Deactivating here makes the next hover over a row dispose this tooltip and create a
            // fresh one.
            if (e.HoverType == GLHoverTypes.HoverOut)
            {
                this.toolTipDynamic.Active = false;
            }
        }

        private void lvCandidateMoves_ItemChanged(object sender, GLChangedEventArgs e)
        {
            // Only item text changes are looked at; every other change type is ignored.
            if (e.ChangedType == GLChangedTypes.itemTextChanged)
            {
                int itemIndex=this.lvCandidateMoves.Items.IndexOf(e.Item);
            }
        }

        private void lvCandidateMoves_MouseDown(object sender, MouseEventArgs e)
        {
            // Only left clicks act, and GetItemAt returns null for a click outside the rows.
            if (e.Button == MouseButtons.Left)
            {
                int mouseX = e.X;
                int mouseY = e.Y;
                GLItem item = this.lvCandidateMoves.GetItemAt(mouseX, mouseY);
                if (item != null && this.lvCandidateMoves.Items.IndexOf(item) >= 0)
                {
                    int index = this.lvCandidateMoves.Items.IndexOf(item);
                    RepertoireMoveItem repertoireMoveItem = (RepertoireMoveItem)(this.lvCandidateMoves.Items[index]);
                    // Column bounds come from screen X positions. The range [col0, col1) is the BM
                    // column. The second test, [col0, col2), can then only match the Move column.
                    if (mouseX >= this.lvCandidateMoves.GetColumnScreenX(0) && mouseX < this.lvCandidateMoves.GetColumnScreenX(1))
                    {
                        // Re-applies the constructor's rule: a star for a best move or the first
                        // row, and blank otherwise.
                        if (repertoireMoveItem.CandidateMove.BestMove ||(index==0))
                        {
                            item.SubItems[0].Text = @"*";
                        }
                        else item.SubItems[0].Text = string.Empty;
                    }
                    else if (mouseX >= this.lvCandidateMoves.GetColumnScreenX(0) && mouseX < this.lvCandidateMoves.GetColumnScreenX(2))
                    {

                        //goto selected move in the move list
                        RepertoirePly pgn = new RepertoirePly(null);
                        // A ply is rebuilt from the candidate's ids and ply number and marked not
                        // dirty. The position and move are loaded separately from their managers.
                        pgn.RepertoireMoveGUID = repertoireMoveItem.CandidateMove.RepertoireMoveGUID;
                        pgn.RepertoireGUID = repertoireMoveItem.CandidateMove.RepertoireGUID;
                        pgn.Ply = repertoireMoveItem.CandidateMove.Ply;
                        pgn.IsDirty = false;
                        RepertoirePosition pos = new RepertoirePositionManager().GetRepertoirePosition(repertoireMoveItem.CandidateMove.RepertoirePositionGUID);
                        RepertoireMove rm = RepertoireMoveManager.GetRepertoireMove(repertoireMoveItem.CandidateMove.RepertoireMoveGUID);
                       
                        RepertoireMovePly rmp = new RepertoireMovePly(pgn, rm, pos, null);

                        // Requires an active repertoire; the new move is appended to the end of
                        // its move list and then selected and shown.
                        Move move = new Move(rmp, null);
                        Application.ActiveRepertoire.MoveList.Add(move);
                        move.Selected = true;
                        move.Show();
                    }
                }
            }
        }

        private void DeleteCandidateMove(int nSelectedCandidateMove)
        {
        }

        #endregion

        #region sub classes
        /// <summary>
        /// One grid row per candidate move, with its cells filled in column order.
        /// </summary>
        class RepertoireMoveItem : GLItem
        {
            /// <summary>
            /// The same object is also exposed through the read-only CandidateMove property.
            /// </summary>
            public CandidateMove _candidateMove;
            public CandidateMove CandidateMove
            {
                get { return _candidateMove; }
            }
            public RepertoireMoveItem(CandidateMove itemCandidateMove, int index)
            {
                _candidateMove = itemCandidateMove;
                ColorProgressBar.ColorProgressBar itemBar = new ColorProgressBar.ColorProgressBar();
                itemBar.BorderColor = Color.Black;
                // The cast binds before the multiplication, so a fractional score is truncated
                // first. For example, 7.6 becomes 7 and then 70.
                itemBar.Value = (int)itemCandidateMove.TrainingScore * 10;
                // The bands are checked in order: below 3 red, below 5 yellow, below 8 orange,
                // below 10 yellow-green, and anything else green-yellow. For example, 4.5 gives
                // yellow and 10 gives green-yellow.
                if (itemCandidateMove.TrainingScore < 3)
                {
                    itemBar.BarColor = Color.Red;
                }
                else if (itemCandidateMove.TrainingScore < 5)
                {
                    itemBar.BarColor = Color.Yellow;
                }
                else if (itemCandidateMove.TrainingScore < 8)
                {
                    itemBar.BarColor = Color.Orange;
                }
                else if (itemCandidateMove.TrainingScore < 10)
                {
                    itemBar.BarColor = Color.YellowGreen;
                }
                else
                {
                    itemBar.BarColor = Color.GreenYellow;
                }
                itemBar.Step = 1;
                // With a maximum of 100, a score of 10 fills the bar.
                itemBar.Maximum = 100;
                itemBar.FillStyle = ColorProgressBar.ColorProgressBar.FillStyles.Solid;
                itemBar.Enabled = true;
                
                // The first row is starred even when it is not flagged as a best move.
                if (itemCandidateMove.BestMove || index==0)
                {
                    this.Text = @"*";
                }
                else
                {
                    this.Text = string.Empty;
                }
                this.SubItems.Add(string.Empty);
                this.SubItems.Add(string.Empty);
                this.SubItems.Add(string.Empty);
                this.SubItems.Add(string.Empty);
                this.SubItems.Add(string.Empty);
                // SAN and move evaluation are joined with no separator.
                this.SubItems[1].Text = itemCandidateMove.SAN + itemCandidateMove.MoveEvaluation;

                this.SubItems[2].Control = itemBar;
                this.SubItems[3].Text = itemCandidateMove.PositionEvaluation;
                // double.MinValue marks a missing computer evaluation. Any other value is appended
                // to the position evaluation in parentheses.
                if (itemCandidateMove.ComputerEvaluation!=double.MinValue)
                {
                    this.SubItems[3].Text += "(" + TypConvert.ConvertToStringPositionEvaluation(itemCandidateMove.ComputerEvaluation) + ")";
                }
                
                this.SubItems[4].Text = itemCandidateMove.Title;
                
                this.SubItems[5].Text = itemCandidateMove.Comment;
                this.SubItems[6].ImageIndex = 0;

                BindEvents();
            }
   
            private void BindEvents()
            {
            }
            /// <summary>
            /// Sets the row's text to the repertoire's title; non-Repertoire items are ignored.
            /// </summary>
            private void Repertoire_OnChange(ItemBase item, StringArgs s)
            {
                if (item is Repertoire)
                {
                    Repertoire repertoire = (Repertoire)item;
                    this.Text = repertoire.Title;
                }
            }

            /// <summary>
            /// Mirrors the repertoire's selection state onto the row, and only assigns when the two
            /// differ.
            /// </summary>
            private void Repertoire_OnSelect(ItemBase item, EventArgs e)
            {
                if (item is Repertoire)
                {
                    if (item.Selected)
                    {
                        if (!this.Selected)
                        {
                            this.Selected = true;
                        }
                    }
                    else
                    {
                        if (this.Selected)
                        {
                            this.Selected = false;
                        }
                    }
                }
            }
        }
        #endregion
    }
}
