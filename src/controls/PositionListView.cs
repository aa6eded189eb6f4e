/*
 * Fills the control with a flat three-column list for a position label, a right-aligned score and
 * a comment, with sorting disabled on every column. Rows are 32 pixels high with word wrap on, so
 * longer comments can span two lines.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using GlacialComponents.Controls;

namespace ChessPositionTrainer.controls
{
	/// <summary>
	/// Zusammenfassung für PositionListView.
	/// </summary>
	public class PositionListView : System.Windows.Forms.UserControl
	{
		private GlacialComponents.Controls.GlacialList lvPositionList;
		private System.ComponentModel.Container components = null;

		public PositionListView()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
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

		#region Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			GlacialComponents.Controls.GLColumn glColumn1 = new GlacialComponents.Controls.GLColumn();
			GlacialComponents.Controls.GLColumn glColumn2 = new GlacialComponents.Controls.GLColumn();
			GlacialComponents.Controls.GLColumn glColumn3 = new GlacialComponents.Controls.GLColumn();
			this.lvPositionList = new GlacialComponents.Controls.GlacialList();
			this.SuspendLayout();
			// 
			// lvPositionList
			// 
			this.lvPositionList.AlternateBackground = System.Drawing.Color.LightYellow;
			this.lvPositionList.AlternatingColors = true;
			this.lvPositionList.AutoHeight = false;
			this.lvPositionList.BackColor = System.Drawing.SystemColors.ControlLightLight;
			glColumn1.Name = "colPositionLabel";
			glColumn1.SortType = GlacialComponents.Controls.Common.SortTypes.None;
			glColumn1.Text = "Label";
			glColumn2.Name = "colTrainingScore";
			glColumn2.SortType = GlacialComponents.Controls.Common.SortTypes.None;
			glColumn2.Text = "Score";
			glColumn2.TextAlignment = System.Drawing.ContentAlignment.MiddleRight;
			glColumn2.Width = 50;
			glColumn3.Name = "colComment";
			glColumn3.SortType = GlacialComponents.Controls.Common.SortTypes.None;
			glColumn3.Text = "Comment";
			glColumn3.Width = 134;
			this.lvPositionList.Columns.AddRange(new GlacialComponents.Controls.GLColumn[] {
																							   glColumn1,
																							   glColumn2,
																							   glColumn3});
			this.lvPositionList.ControlStyle = GlacialComponents.Controls.GLControlStyles.Flat;
			this.lvPositionList.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lvPositionList.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
			this.lvPositionList.FullRowSelect = false;
			this.lvPositionList.HeaderHeight = 22;
			this.lvPositionList.HotItemTracking = true;
			this.lvPositionList.HotTrackingColor = System.Drawing.Color.LightGray;
			this.lvPositionList.ImageList = null;
			this.lvPositionList.ItemHeight = 32;
			this.lvPositionList.ItemWordWrap = true;
			this.lvPositionList.Location = new System.Drawing.Point(0, 0);
			this.lvPositionList.Name = "lvPositionList";
			this.lvPositionList.SelectedTextColor = System.Drawing.Color.Black;
			this.lvPositionList.SelectionColor = System.Drawing.Color.Khaki;
			this.lvPositionList.Size = new System.Drawing.Size(312, 304);
			this.lvPositionList.SuperFlatHeaderColor = System.Drawing.Color.LightSteelBlue;
			this.lvPositionList.TabIndex = 56;
			this.lvPositionList.Text = "dd";
			this.lvPositionList.UnfocusedSelectionColor = System.Drawing.SystemColors.Highlight;
			// 
			// PositionListView
			// 
			this.Controls.Add(this.lvPositionList);
			this.Name = "PositionListView";
			this.Size = new System.Drawing.Size(312, 304);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
