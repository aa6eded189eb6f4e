/*
 * Shows the application's repertoire collection in a three-column list of title, color icon and
 * comment, and keeps it in step through the collection's add, remove and clear events. Initialize
 * must be called once after construction to clear the list and subscribe; until then no events
 * reach it. Each row is a RepertoireItem that wraps one repertoire and follows that repertoire's
 * change and select events to update its title and selection. Clicking a selected row calls Show
 * on its repertoire, and a selection change scrolls that row into view.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using ChessPositionTrainer.Utilities;
using ChessPositionTrainer.ObjectModel;
using ChessPositionTrainer.ObjectModel.BusinessObjects;

using GlacialComponents.Controls;

namespace ChessPositionTrainer.controls
{
	using Repertoire = ChessPositionTrainer.BusinessObjects.Firebird.Repertoire;

	/// <summary>
	/// Summary description for RepertoireListView.
	/// </summary>
	public class RepertoireListView : System.Windows.Forms.UserControl
	{
		private GlacialComponents.Controls.GlacialList lvSubRepertoires;
		/// <summary>
		/// Icons for the color column: the RepertoireItem constructor uses index 0 for white and 1
		/// otherwise, and the Color header shows index 1.
		/// </summary>
		private System.Windows.Forms.ImageList imgListIcons;
		private System.ComponentModel.IContainer components;

		public RepertoireListView()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(RepertoireListView));
			this.lvSubRepertoires = new GlacialComponents.Controls.GlacialList();
			this.imgListIcons = new System.Windows.Forms.ImageList(this.components);
			this.SuspendLayout();
			// 
			// lvSubRepertoires
			// 
			this.lvSubRepertoires.AlternateBackground = System.Drawing.Color.LightYellow;
			this.lvSubRepertoires.AlternatingColors = true;
			this.lvSubRepertoires.BackColor = System.Drawing.SystemColors.ControlLightLight;
            GlacialComponents.Controls.GLColumn colSubRepertoireName = new GlacialComponents.Controls.GLColumn();
			colSubRepertoireName.Name = "colSubRepertoireName";
			colSubRepertoireName.SortType = GlacialComponents.Controls.Common.SortTypes.None;
			colSubRepertoireName.Text = "Name";
            GlacialComponents.Controls.GLColumn colColor = new GlacialComponents.Controls.GLColumn();
			colColor.ImageIndex = 1;
			colColor.Name = "colColor";
			colColor.SortType = GlacialComponents.Controls.Common.SortTypes.None;
			colColor.Text = "Color";
			colColor.Width = 50;
            GlacialComponents.Controls.GLColumn colComment = new GlacialComponents.Controls.GLColumn();
			colComment.Name = "colComment";
			colComment.SortType = GlacialComponents.Controls.Common.SortTypes.None;
			colComment.Text = "Comment";
			colComment.Width = 134;
            GlacialComponents.Controls.GLColumn[] columns = new GlacialComponents.Controls.GLColumn[3];
			columns[0] = colSubRepertoireName;
			columns[1] = colColor;
			columns[2] = colComment;
			this.lvSubRepertoires.Columns.AddRange(columns);
			this.lvSubRepertoires.ControlStyle = GlacialComponents.Controls.GLControlStyles.SuperFlat;
			this.lvSubRepertoires.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lvSubRepertoires.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
			this.lvSubRepertoires.FullRowSelect = false;
			this.lvSubRepertoires.HeaderHeight = 22;
			this.lvSubRepertoires.HideSelection = true;
			this.lvSubRepertoires.HotTrackingColor = System.Drawing.Color.Transparent;
			this.lvSubRepertoires.ImageList = this.imgListIcons;
			this.lvSubRepertoires.ItemHeight = 20;
			this.lvSubRepertoires.ItemWordWrap = true;
			this.lvSubRepertoires.Location = new System.Drawing.Point(0, 0);
			this.lvSubRepertoires.Name = "lvSubRepertoires";
			this.lvSubRepertoires.Selectable = false;
			this.lvSubRepertoires.SelectedTextColor = System.Drawing.Color.Black;
			this.lvSubRepertoires.SelectionColor = System.Drawing.Color.CornflowerBlue;
			this.lvSubRepertoires.Size = new System.Drawing.Size(320, 352);
			this.lvSubRepertoires.SuperFlatHeaderColor = System.Drawing.Color.LightSteelBlue;
			this.lvSubRepertoires.TabIndex = 57;
			this.lvSubRepertoires.Text = "dd";
			this.lvSubRepertoires.UnfocusedSelectionColor = System.Drawing.Color.Transparent;
			this.lvSubRepertoires.Click += new System.EventHandler(this.lvSubRepertoires_Click);
			this.lvSubRepertoires.SelectedIndexChanged += new GlacialComponents.Controls.GlacialList.ClickedEventHandler(this.lvSubRepertoires_SelectedIndexChanged);
			// 
			// imgListIcons
			// 
			this.imgListIcons.ImageSize = new System.Drawing.Size(23, 23);
			this.imgListIcons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgListIcons.ImageStream")));
			this.imgListIcons.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// RepertoireListView
			// 
			this.Controls.Add(this.lvSubRepertoires);
			this.Name = "RepertoireListView";
			this.Size = new System.Drawing.Size(320, 352);
			this.ResumeLayout(false);
		}
		#endregion

        /// <summary>
        /// Initializes the list and subscribes to the repertoire
        /// collection events.
        /// </summary>
        public void Initialize()
        {
            // Each call subscribes the handlers again, so calling it twice would handle every
            // collection event twice and an add would insert two rows.
            this.InitListView();
        }

        /// <summary>
        /// Initializes RepertoireListView.
        /// </summary>
        private void InitListView()
        {
            // Rows are not filled from the existing collection, so only repertoires added after
            // this call appear in the list.
            this.lvSubRepertoires.Items.Clear();

			// Subscribe manager events.
            ChessPositionTrainer.ObjectModel.Application.Repertoires.OnItemCollectionAdd += new CollectionAddHandler(Repertoires_OnItemCollectionAdd);
            ChessPositionTrainer.ObjectModel.Application.Repertoires.OnItemCollectionRemove += new CollectionRemoveHandler(Repertoires_OnItemCollectionRemove);
            ChessPositionTrainer.ObjectModel.Application.Repertoires.OnItemCollectionClear += new CollectionClearHandler(Repertoires_OnItemCollectionClear);
        }

        /// <summary>
        /// Method handles OnItemCollectionAdd event.
        /// Adds a new repertoire item in list view.
        /// </summary>
        /// <param name="collection"></param>
        /// <param name="e"></param>
		private void Repertoires_OnItemCollectionAdd(ChessPositionTrainer.ObjectModel.CollectionBase collection, ItemEventArgs e)
        {
            // Only Firebird Repertoire objects added to a RepertoireCollection get a row; the same
            // event from other collections is ignored.
            if (collection is RepertoireCollection && e.Item is Repertoire)
			{
                Repertoire repertoire = (e.Item as Repertoire);
				// Add new listview item.
                lvSubRepertoires.Items.Add(new RepertoireItem(repertoire));
                // The new row is appended, so its index is Count-1; for example, with 3 rows after
                // the add it selects index 2 and records 2 as the last selected index.
                lvSubRepertoires.Items[this.lvSubRepertoires.Items.Count-1].Selected = true;
                lvSubRepertoires.LastSelectedIndex = this.lvSubRepertoires.Items.Count-1;
				this.lvSubRepertoires.Refresh();
            }
        }

        /// <summary>
        /// Method handles OnItemCollectionRemove event.
        /// Removes the removed repertoire item from list view.
        /// </summary>
        /// <param name="collection"></param>
        /// <param name="e"></param>
        private void Repertoires_OnItemCollectionRemove(ChessPositionTrainer.ObjectModel.CollectionBase collection, ItemEventArgs e)
        {
            // Unlike the add handler, the collection type is not checked; the row is found by
            // reference to the removed repertoire.
            if (e.Item is Repertoire)
            { 
				RepertoireItem myItem = null;
                
				// Get repertoire item for event.
				foreach(RepertoireItem item in this.lvSubRepertoires.Items) 
				{
					// The first row wrapping the same object wins, and removal waits until after
					// the loop so Items is not changed while it is being enumerated.
					if (item.Repertoire == e.Item)
					{
						myItem = item;
						break;
					}
				}
				// If no row wraps the repertoire, the list is left as it was.
				if(myItem != null) 
				{
					lvSubRepertoires.Items.Remove(myItem);
				}
            }
            // Reset even when the item was not a repertoire, so the stored last selection cannot
            // point at an index that shifted or vanished.
            this.lvSubRepertoires.LastSelectedIndex = -1;
        }

        /// <summary>
        /// Method handles OnItemCollectionClear event.
        /// Deletes all repertoire items in list view.
        /// </summary>
        /// <param name="collection"></param>
        /// <param name="e"></param>
		private void Repertoires_OnItemCollectionClear(ChessPositionTrainer.ObjectModel.CollectionBase collection, EventArgs e)
        {
			this.lvSubRepertoires.Items.Clear();
            // -1 marks no selection, the same value the remove handler uses.
            this.lvSubRepertoires.LastSelectedIndex = -1;
        }

        /// <summary>
        /// This class gives us custom item functionality.
        /// </summary>
		private class RepertoireItem : GLItem
		{
            /// <summary>
            /// The wrapped repertoire; the remove handler matches rows by it and the click handler
            /// calls Show on it.
            /// </summary>
            public Repertoire Repertoire;
            
			public RepertoireItem(Repertoire itemRepertoire)
			{
                this.Repertoire = itemRepertoire;

                // Initialize text.
                this.Text = itemRepertoire.Title;
                // Two empty subitems are added so indices 1 (color) and 2 (comment) exist before
                // they are set below, one per column.
                this.SubItems.Add(String.Empty);
                this.SubItems.Add(String.Empty);

				// Add color symbol.
                this.SubItems[1].ImageIndex = (int)itemRepertoire.Color == (int)(enmColor.White) ? 0 : 1;

                // Add comment.
                this.SubItems[2].Text = itemRepertoire.Comment;

				// Bind events.
                BindEvents();
			}

            /// <summary>
            /// Ties the row to its repertoire's events so the title and selection follow the object
            /// after the row is created.
            /// </summary>
            private void BindEvents()
            {
                // Subscribe to repertoire item events.
                Repertoire.OnChange += new ItemChangeHandler(this.Repertoire_OnChange);
                Repertoire.OnSelect += new ItemSelectHandler(this.Repertoire_OnSelect);
            }

            #region Repertoire Events
            /// <summary>
            /// Only the title is refreshed; the color icon and comment keep the values set in the
            /// constructor.
            /// </summary>
            private void Repertoire_OnChange(ItemBase item, StringArgs s)
            {
                if (item is Repertoire)
                {
                    Repertoire myRepertoire = (Repertoire)item;
                    this.Text = myRepertoire.Title;
                }
            }
			private void Repertoire_OnSelect(ItemBase item, EventArgs e)
			{
                if (item is Repertoire) 
				{
                    // Copies the repertoire's Selected flag onto the row, writing only when the
                    // two differ.
                    if (item.Selected)
                    {
                        if (this.Selected == false)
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
			#endregion
		}
		#region Event handling
		private void lvSubRepertoires_Click(object sender, System.EventArgs e)
		{
			// Only the first selected index is used: it is converted to int with TypConvert and
			// used to look up the row, so with several rows selected only the first is shown.
			if (lvSubRepertoires.SelectedIndicies.Count > 0)
			{
				// Show the selected repertoire.
				RepertoireItem myItem = (RepertoireItem)this.lvSubRepertoires.Items[Utilities.TypConvert.ConvertToInt(lvSubRepertoires.SelectedIndicies[0])];
                myItem.Repertoire.Show();
			}
		}

		private void lvSubRepertoires_SelectedIndexChanged(object sender, GlacialComponents.Controls.GLClickEventArgs e)
		{
			// An index of -1 means no item, so only a real row is scrolled into view.
			if (e.ItemIndex > -1) 
			{
				this.lvSubRepertoires.EnsureVisible(e.ItemIndex);
			}
		}
		#endregion

    }
}
