/*
 * Lays out a user control with a tree of positions filling the area above a bottom strip. The
 * strip holds expand all, collapse all, update and abort buttons, plus a text box labelled with
 * the number of added moves.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


using ChessPositionTrainer.Utilities;
using ChessPositionTrainer.ObjectModel.BusinessObjects;
using ChessPositionTrainer.ObjectModel;

namespace ChessPositionTrainer.controls
{
	/// <summary>
	/// Summary description for PositionTree.
	/// </summary>
	public class PositionTree : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.Panel panTop;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button btnPositionTreeAbort;
		private System.Windows.Forms.Button btnUpdatePositionTree;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.TextBox txtNumberOfAddedMoves;
		private System.Windows.Forms.Button btnPositionTreeCollapseAll;
		private System.Windows.Forms.Button btnPositionTreeExpandAll;
		/// <summary>
		/// Drawn in an 18-point figurine font with 28-pixel rows and a 19-pixel indent per level,
		/// so the rows have room for piece symbols.
		/// </summary>
		private System.Windows.Forms.TreeView treePosition;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public PositionTree()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The components container is only released on a disposing call, and it stays null
			// here because InitializeComponent never creates it.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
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
			this.panTop = new System.Windows.Forms.Panel();
			this.treePosition = new System.Windows.Forms.TreeView();
			this.panel1 = new System.Windows.Forms.Panel();
			this.btnPositionTreeAbort = new System.Windows.Forms.Button();
			this.btnUpdatePositionTree = new System.Windows.Forms.Button();
			this.label7 = new System.Windows.Forms.Label();
			this.txtNumberOfAddedMoves = new System.Windows.Forms.TextBox();
			this.btnPositionTreeCollapseAll = new System.Windows.Forms.Button();
			this.btnPositionTreeExpandAll = new System.Windows.Forms.Button();
			this.panTop.SuspendLayout();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// panTop
			// 
			this.panTop.Controls.Add(this.treePosition);
			this.panTop.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panTop.Name = "panTop";
			this.panTop.TabIndex = 0;
			this.panTop.Size = new System.Drawing.Size(496, 304);
			this.panTop.Location = new System.Drawing.Point(0, 0);
			// 
			// treePosition
			// 
			this.treePosition.Dock = System.Windows.Forms.DockStyle.Fill;
			this.treePosition.Font = new System.Drawing.Font("FigurineSymbol T1", 18F);
			this.treePosition.ImageIndex = -1;
			this.treePosition.Indent = 19;
			this.treePosition.ItemHeight = 28;
			this.treePosition.Name = "treePosition";
			this.treePosition.SelectedImageIndex = -1;
			this.treePosition.TabIndex = 4;
			this.treePosition.Size = new System.Drawing.Size(496, 304);
			this.treePosition.Location = new System.Drawing.Point(0, 0);
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.btnPositionTreeAbort);
			this.panel1.Controls.Add(this.btnUpdatePositionTree);
			this.panel1.Controls.Add(this.label7);
			this.panel1.Controls.Add(this.txtNumberOfAddedMoves);
			this.panel1.Controls.Add(this.btnPositionTreeCollapseAll);
			this.panel1.Controls.Add(this.btnPositionTreeExpandAll);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Name = "panel1";
			this.panel1.TabIndex = 1;
			this.panel1.Size = new System.Drawing.Size(496, 48);
			this.panel1.Location = new System.Drawing.Point(0, 256);
			// 
			// btnPositionTreeAbort
			// 
			this.btnPositionTreeAbort.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnPositionTreeAbort.Name = "btnPositionTreeAbort";
			this.btnPositionTreeAbort.TabIndex = 22;
			this.btnPositionTreeAbort.Text = "&Abort";
			this.btnPositionTreeAbort.Location = new System.Drawing.Point(408, 16);
			// 
			// btnUpdatePositionTree
			// 
			this.btnUpdatePositionTree.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnUpdatePositionTree.Name = "btnUpdatePositionTree";
			this.btnUpdatePositionTree.TabIndex = 21;
			this.btnUpdatePositionTree.Text = "&Update";
			this.btnUpdatePositionTree.Size = new System.Drawing.Size(72, 23);
			this.btnUpdatePositionTree.Location = new System.Drawing.Point(168, 16);
			// 
			// label7
			// 
			this.label7.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label7.Name = "label7";
			this.label7.TabIndex = 20;
			this.label7.Text = "Moves added:";
			this.label7.Size = new System.Drawing.Size(80, 18);
			this.label7.Location = new System.Drawing.Point(248, 22);
			// 
			// txtNumberOfAddedMoves
			// 
			this.txtNumberOfAddedMoves.Name = "txtNumberOfAddedMoves";
			this.txtNumberOfAddedMoves.TabIndex = 19;
			this.txtNumberOfAddedMoves.Text = "";
			this.txtNumberOfAddedMoves.Size = new System.Drawing.Size(72, 20);
			this.txtNumberOfAddedMoves.Location = new System.Drawing.Point(328, 16);
			// 
			// btnPositionTreeCollapseAll
			// 
			this.btnPositionTreeCollapseAll.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnPositionTreeCollapseAll.Name = "btnPositionTreeCollapseAll";
			this.btnPositionTreeCollapseAll.TabIndex = 18;
			this.btnPositionTreeCollapseAll.Text = "Collapse All";
			this.btnPositionTreeCollapseAll.Location = new System.Drawing.Point(88, 16);
			// 
			// btnPositionTreeExpandAll
			// 
			this.btnPositionTreeExpandAll.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.btnPositionTreeExpandAll.Name = "btnPositionTreeExpandAll";
			this.btnPositionTreeExpandAll.TabIndex = 17;
			this.btnPositionTreeExpandAll.Text = "Expand All";
			this.btnPositionTreeExpandAll.Location = new System.Drawing.Point(8, 16);
			// 
			// PositionTree
			// 
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.panTop);
			this.Name = "PositionTree";
			this.Size = new System.Drawing.Size(496, 304);
			this.panTop.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
