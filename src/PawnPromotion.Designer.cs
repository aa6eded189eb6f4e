using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Resources;
namespace ChessPositionTrainer {
	public class PawnPromotion : System.Windows.Forms.Form {
		public ChessPositionTrainer.Utilities.enmPiece Piece { get { return _udtPiece; } }
		private ChessPositionTrainer.Utilities.enmPiece _udtPiece = ChessPositionTrainer.Utilities.enmPiece.Queen;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.RadioButton optKnight;
		private System.Windows.Forms.RadioButton optBishop;
		private System.Windows.Forms.RadioButton optRook;
		private System.Windows.Forms.RadioButton optQueen;
		public PawnPromotion() {
			InitializeComponent();
		}
		protected override void Dispose(bool disposing) {
			if(disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		private void InitializeComponent() {
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(PawnPromotion));
			this.optKnight = new System.Windows.Forms.RadioButton();
			this.optBishop = new System.Windows.Forms.RadioButton();
			this.optRook = new System.Windows.Forms.RadioButton();
			this.optQueen = new System.Windows.Forms.RadioButton();
			this.SuspendLayout();
			// optKnight
			this.optKnight.AccessibleDescription = resources.GetString("optKnight.AccessibleDescription");
			this.optKnight.AccessibleName = resources.GetString("optKnight.AccessibleName");
			this.optKnight.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("optKnight.Anchor")));
			this.optKnight.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("optKnight.Appearance")));
			this.optKnight.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("optKnight.BackgroundImage")));
			this.optKnight.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("optKnight.CheckAlign")));
			this.optKnight.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("optKnight.Dock")));
			this.optKnight.Enabled = ((bool)(resources.GetObject("optKnight.Enabled")));
			this.optKnight.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("optKnight.FlatStyle")));
			this.optKnight.Font = ((System.Drawing.Font)(resources.GetObject("optKnight.Font")));
			this.optKnight.Image = ((System.Drawing.Image)(resources.GetObject("optKnight.Image")));
			this.optKnight.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("optKnight.ImageAlign")));
			this.optKnight.ImageIndex = ((int)(resources.GetObject("optKnight.ImageIndex")));
			this.optKnight.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("optKnight.ImeMode")));
			this.optKnight.Location = ((System.Drawing.Point)(resources.GetObject("optKnight.Location")));
			this.optKnight.Name = "optKnight";
			this.optKnight.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("optKnight.RightToLeft")));
			this.optKnight.Size = ((System.Drawing.Size)(resources.GetObject("optKnight.Size")));
			this.optKnight.TabIndex = ((int)(resources.GetObject("optKnight.TabIndex")));
			this.optKnight.Text = resources.GetString("optKnight.Text");
			this.optKnight.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("optKnight.TextAlign")));
			this.optKnight.Visible = ((bool)(resources.GetObject("optKnight.Visible")));
			this.optKnight.MouseClick += new System.Windows.Forms.MouseEventHandler(this.optKnight_MouseClick);
			// optBishop
			this.optBishop.AccessibleDescription = resources.GetString("optBishop.AccessibleDescription");
			this.optBishop.AccessibleName = resources.GetString("optBishop.AccessibleName");
			this.optBishop.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("optBishop.Anchor")));
			this.optBishop.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("optBishop.Appearance")));
			this.optBishop.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("optBishop.BackgroundImage")));
			this.optBishop.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("optBishop.CheckAlign")));
			this.optBishop.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("optBishop.Dock")));
			this.optBishop.Enabled = ((bool)(resources.GetObject("optBishop.Enabled")));
			this.optBishop.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("optBishop.FlatStyle")));
			this.optBishop.Font = ((System.Drawing.Font)(resources.GetObject("optBishop.Font")));
			this.optBishop.Image = ((System.Drawing.Image)(resources.GetObject("optBishop.Image")));
			this.optBishop.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("optBishop.ImageAlign")));
			this.optBishop.ImageIndex = ((int)(resources.GetObject("optBishop.ImageIndex")));
			this.optBishop.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("optBishop.ImeMode")));
			this.optBishop.Location = ((System.Drawing.Point)(resources.GetObject("optBishop.Location")));
			this.optBishop.Name = "optBishop";
			this.optBishop.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("optBishop.RightToLeft")));
			this.optBishop.Size = ((System.Drawing.Size)(resources.GetObject("optBishop.Size")));
			this.optBishop.TabIndex = ((int)(resources.GetObject("optBishop.TabIndex")));
			this.optBishop.Text = resources.GetString("optBishop.Text");
			this.optBishop.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("optBishop.TextAlign")));
			this.optBishop.Visible = ((bool)(resources.GetObject("optBishop.Visible")));
			this.optBishop.MouseClick += new System.Windows.Forms.MouseEventHandler(this.optBishop_MouseClick);
			// optRook
			this.optRook.AccessibleDescription = resources.GetString("optRook.AccessibleDescription");
			this.optRook.AccessibleName = resources.GetString("optRook.AccessibleName");
			this.optRook.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("optRook.Anchor")));
			this.optRook.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("optRook.Appearance")));
			this.optRook.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("optRook.BackgroundImage")));
			this.optRook.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("optRook.CheckAlign")));
			this.optRook.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("optRook.Dock")));
			this.optRook.Enabled = ((bool)(resources.GetObject("optRook.Enabled")));
			this.optRook.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("optRook.FlatStyle")));
			this.optRook.Font = ((System.Drawing.Font)(resources.GetObject("optRook.Font")));
			this.optRook.Image = ((System.Drawing.Image)(resources.GetObject("optRook.Image")));
			this.optRook.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("optRook.ImageAlign")));
			this.optRook.ImageIndex = ((int)(resources.GetObject("optRook.ImageIndex")));
			this.optRook.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("optRook.ImeMode")));
			this.optRook.Location = ((System.Drawing.Point)(resources.GetObject("optRook.Location")));
			this.optRook.Name = "optRook";
			this.optRook.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("optRook.RightToLeft")));
			this.optRook.Size = ((System.Drawing.Size)(resources.GetObject("optRook.Size")));
			this.optRook.TabIndex = ((int)(resources.GetObject("optRook.TabIndex")));
			this.optRook.Text = resources.GetString("optRook.Text");
			this.optRook.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("optRook.TextAlign")));
			this.optRook.Visible = ((bool)(resources.GetObject("optRook.Visible")));
			this.optRook.MouseClick += new System.Windows.Forms.MouseEventHandler(this.optRook_MouseClick);
			// optQueen
			this.optQueen.AccessibleDescription = resources.GetString("optQueen.AccessibleDescription");
			this.optQueen.AccessibleName = resources.GetString("optQueen.AccessibleName");
			this.optQueen.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("optQueen.Anchor")));
			this.optQueen.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("optQueen.Appearance")));
			this.optQueen.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("optQueen.BackgroundImage")));
			this.optQueen.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("optQueen.CheckAlign")));
			this.optQueen.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("optQueen.Dock")));
			this.optQueen.Enabled = ((bool)(resources.GetObject("optQueen.Enabled")));
			this.optQueen.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("optQueen.FlatStyle")));
			this.optQueen.Font = ((System.Drawing.Font)(resources.GetObject("optQueen.Font")));
			this.optQueen.Image = ((System.Drawing.Image)(resources.GetObject("optQueen.Image")));
			this.optQueen.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("optQueen.ImageAlign")));
			this.optQueen.ImageIndex = ((int)(resources.GetObject("optQueen.ImageIndex")));
			this.optQueen.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("optQueen.ImeMode")));
			this.optQueen.Location = ((System.Drawing.Point)(resources.GetObject("optQueen.Location")));
			this.optQueen.Name = "optQueen";
			this.optQueen.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("optQueen.RightToLeft")));
			this.optQueen.Size = ((System.Drawing.Size)(resources.GetObject("optQueen.Size")));
			this.optQueen.TabIndex = ((int)(resources.GetObject("optQueen.TabIndex")));
			this.optQueen.Text = resources.GetString("optQueen.Text");
			this.optQueen.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("optQueen.TextAlign")));
			this.optQueen.Visible = ((bool)(resources.GetObject("optQueen.Visible")));
			this.optQueen.MouseClick += new System.Windows.Forms.MouseEventHandler(this.optQueen_MouseClick);
			// PawnPromotion
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.ControlBox = false;
			this.Controls.Add(this.optQueen);
			this.Controls.Add(this.optRook);
			this.Controls.Add(this.optBishop);
			this.Controls.Add(this.optKnight);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.MinimizeBox = false;
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "PawnPromotion";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.ResumeLayout(false);
		}
		private void optKnight_MouseClick(object sender, System.EventArgs e) {
			_udtPiece = ChessPositionTrainer.Utilities.enmPiece.Knight;
			Close();
		}
		private void optBishop_MouseClick(object sender, System.EventArgs e) {
			_udtPiece = ChessPositionTrainer.Utilities.enmPiece.Bishop;
			Close();
		}
		private void optRook_MouseClick(object sender, System.EventArgs e) {
			_udtPiece = ChessPositionTrainer.Utilities.enmPiece.Rook;
			Close();
		}
		private void optQueen_MouseClick(object sender, System.EventArgs e) {
			_udtPiece = ChessPositionTrainer.Utilities.enmPiece.Queen;
			Close();
		}
		public void Init(Color colBackgroundColor) {
			BackColor = colBackgroundColor;
			optBishop.BackColor = colBackgroundColor;
			optKnight.BackColor = colBackgroundColor;
			optRook.BackColor	= colBackgroundColor;
			optQueen.BackColor	= colBackgroundColor;
		}
	}
}
