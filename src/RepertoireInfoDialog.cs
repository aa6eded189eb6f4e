/*
 * Builds a fixed-size dialog in code for a sub-repertoire's name, colour and comment, plus
 * read-only labels for its position and move counts. The caller fills the properties, shows the
 * dialog, then reads Abort and the edited values. Only the OK button clears Abort; Cancel, Escape
 * or the close box all leave it true.
 */
using System;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using ChessPositionTrainer.Utilities;

namespace ChessPositionTrainer
{
	/// <summary>
	/// Dialog that shows and edits a sub-repertoire's name, colour and comment, with its numbers
	/// of positions and moves. Abort stays true unless the user closes it with OK.
	/// </summary>
	public class RepertoireInfoDialog : Form
	{
		private ResourceManager _coResourceManager = new ResourceManager("ChessPositionTrainer.Languages.strings", typeof(ChessPositionTrainerConsole).Assembly);
		/// <summary>
		/// Starting true means every way of closing except OK reports an abort.
		/// </summary>
		private bool _bAbort = true;
		private TextBox txtName = new TextBox();
		private RadioButton optWhite = new RadioButton();
		private RadioButton optBlack = new RadioButton();
		private TextBox txtComment = new TextBox();
		private Label lblPositions = new Label();
		private Label lblMoves = new Label();

		public RepertoireInfoDialog()
		{
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.ClientSize = new Size(360, 270);

			// Each row has a caption placed by AddLabel at x=12 and its control at x=100. Rows
			// start at 12, 42 and 70, and the 90-high comment box ends at 160, before the count
			// rows at 172 and 198.
			AddLabel(GetLocalization("RepertoireInfoDialog.Name"), 12);
			txtName.SetBounds(100, 12, 248, 20);
			AddLabel(GetLocalization("RepertoireInfoDialog.Colour"), 42);
			optWhite.Text = GetLocalization("Label.White");
			// White is the default until Color is set. Both radio buttons sit in the form, so
			// checking one unchecks the other.
			optWhite.Checked = true;
			optWhite.SetBounds(100, 40, 80, 20);
			optBlack.Text = GetLocalization("Label.Black");
			optBlack.SetBounds(190, 40, 80, 20);
			AddLabel(GetLocalization("RepertoireInfoDialog.Comment"), 70);
			txtComment.Multiline = true;
			txtComment.ScrollBars = ScrollBars.Vertical;
			txtComment.SetBounds(100, 70, 248, 90);
			AddLabel(GetLocalization("RepertoireInfoDialog.Positions"), 172);
			lblPositions.SetBounds(100, 172, 248, 20);
			AddLabel(GetLocalization("RepertoireInfoDialog.Moves"), 198);
			lblMoves.SetBounds(100, 198, 248, 20);

			Button bttnOK = new Button();
			bttnOK.Text = "OK";
			bttnOK.SetBounds(192, 235, 75, 23);
			// OK has no DialogResult, so its Click handler is what closes the dialog.
			bttnOK.Click += new EventHandler(this.bttnOK_Click);
			Button bttnAbort = new Button();
			bttnAbort.Text = GetLocalization("Button.Cancel");
			// With this DialogResult and as CancelButton, Cancel and Escape close a modal dialog
			// without code and leave Abort true.
			bttnAbort.DialogResult = DialogResult.Cancel;
			bttnAbort.SetBounds(273, 235, 75, 23);
			this.AcceptButton = bttnOK;
			this.CancelButton = bttnAbort;
			// The caption labels were already added by AddLabel.
			this.Controls.AddRange(new Control[] { txtName, optWhite, optBlack, txtComment, lblPositions, lblMoves, bttnOK, bttnAbort });
		}

		private void AddLabel(string strText, int nTop)
		{
			Label lbl = new Label();
			lbl.Text = strText;
			lbl.SetBounds(12, nTop, 85, 20);
			this.Controls.Add(lbl);
		}

		private void bttnOK_Click(object sender, EventArgs e)
		{
			// Abort is cleared before Close, so it is already false when the caller reads it after
			// the dialog returns.
			_bAbort = false;
			this.Close();
		}

		/// <summary>
		/// True unless the dialog was closed with OK.
		/// </summary>
		public bool Abort
		{
			get { return _bAbort; }
		}

		public string WindowTitle
		{
			get { return this.Text; }
			set { this.Text = value; }
		}

		public Color PopupWindowsBackgroundColor
		{
			get { return this.BackColor; }
			set { this.BackColor = value; }
		}

		/// <summary>
		/// Name of the sub-repertoire; it also names its files.
		/// </summary>
		public string RepertoireName
		{
			// Trimmed, so "  Main  " gives "Main" and a name of only spaces gives an empty string.
			get { return txtName.Text.Trim(); }
			set { txtName.Text = value; }
		}

		public enmColor Color
		{
			// Black only when its button is checked; otherwise, including when neither is checked,
			// White.
			get { return optBlack.Checked ? enmColor.Black : enmColor.White; }
			set
			{
				// Both buttons are set explicitly. A value that is neither White nor Black
				// unchecks both, and the getter then reports White.
				optWhite.Checked = value == enmColor.White;
				optBlack.Checked = value == enmColor.Black;
			}
		}

		public string Comment
		{
			get { return txtComment.Text; }
			set { txtComment.Text = value; }
		}

		/// <summary>
		/// Text with the number of positions.
		/// </summary>
		public string RepertoireNumberPositions
		{
			get { return lblPositions.Text; }
			set { lblPositions.Text = value; }
		}

		/// <summary>
		/// Text with the number of moves.
		/// </summary>
		public string RepertoireNumberMoves
		{
			get { return lblMoves.Text; }
			set { lblMoves.Text = value; }
		}

		private string GetLocalization(string key)
		{
			// Looks the key up in the strings resource for the current UI culture.
			return _coResourceManager.GetString(key);
		}
	}
}
