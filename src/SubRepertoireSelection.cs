using System;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

namespace ChessPositionTrainer
{
	/// <summary>
	/// Dialog that picks the target sub-repertoire of a split, merge or copy. Abort stays true
	/// unless the user closes it with OK.
	/// </summary>
	public class SubRepertoireSelection : Form
	{
		private ResourceManager _coResourceManager = new ResourceManager("ChessPositionTrainer.Languages.strings", typeof(ChessPositionTrainerConsole).Assembly);
		private bool _bAbort = true;
		private Label lblComment = new Label();
		private ComboBox cboSubRepertoire = new ComboBox();

		public SubRepertoireSelection()
		{
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.ClientSize = new Size(340, 140);

			lblComment.SetBounds(12, 12, 316, 50);
			cboSubRepertoire.DropDownStyle = ComboBoxStyle.DropDownList;
			cboSubRepertoire.DisplayMember = "Name";
			cboSubRepertoire.SetBounds(12, 68, 316, 21);
			Button bttnOK = new Button();
			bttnOK.Text = "OK";
			bttnOK.SetBounds(172, 105, 75, 23);
			bttnOK.Click += new EventHandler(this.bttnOK_Click);
			Button bttnAbort = new Button();
			bttnAbort.Text = GetLocalization("Button.Cancel");
			bttnAbort.DialogResult = DialogResult.Cancel;
			bttnAbort.SetBounds(253, 105, 75, 23);
			this.AcceptButton = bttnOK;
			this.CancelButton = bttnAbort;
			this.Controls.AddRange(new Control[] { lblComment, cboSubRepertoire, bttnOK, bttnAbort });
		}

		private void bttnOK_Click(object sender, EventArgs e)
		{
			_bAbort = false;
			this.Close();
		}

		/// <summary>
		/// Lists the sub-repertoires to choose from; the first is selected.
		/// </summary>
		public void SetComboBox(Repertoire[] arrboRepertoire)
		{
			cboSubRepertoire.Items.Clear();
			cboSubRepertoire.Items.AddRange(arrboRepertoire);
			if (arrboRepertoire.Length > 0)
				cboSubRepertoire.SelectedIndex = 0;
		}

		/// <summary>
		/// GUID of the chosen sub-repertoire.
		/// </summary>
		public Guid SubRepertoireGUID
		{
			get { return ((Repertoire)cboSubRepertoire.SelectedItem).GUID; }
		}

		/// <summary>
		/// True unless the dialog was closed with OK.
		/// </summary>
		public bool Abort
		{
			get { return _bAbort; }
		}

		/// <summary>
		/// Text above the list that says what the chosen sub-repertoire is used for.
		/// </summary>
		public string Comment
		{
			get { return lblComment.Text; }
			set { lblComment.Text = value; }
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

		private string GetLocalization(string key)
		{
			return _coResourceManager.GetString(key);
		}
	}
}
