using System.Drawing;
using System.Resources;
using System.Windows.Forms;

namespace ChessPositionTrainer
{
	/// <summary>
	/// A plain information dialog: a title, a read-only text and an OK button. About, Support,
	/// BugReport and ProgramUpdate show their information through it.
	/// </summary>
	public class InfoDialog : Form
	{
		private static readonly ResourceManager _coResourceManager =
			new ResourceManager("ChessPositionTrainer.Languages.strings", typeof(ChessPositionTrainerConsole).Assembly);
		protected TextBox txtInfo = new TextBox();

		public InfoDialog(string strTitle, string strText, int nHeight)
		{
			this.Text = strTitle;
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.ClientSize = new Size(420, nHeight);

			txtInfo.Multiline = true;
			txtInfo.ReadOnly = true;
			txtInfo.ScrollBars = ScrollBars.Vertical;
			txtInfo.Text = strText;
			txtInfo.SetBounds(12, 12, 396, nHeight - 60);
			Button bttnOK = new Button();
			bttnOK.Text = "OK";
			bttnOK.DialogResult = DialogResult.OK;
			bttnOK.SetBounds(333, nHeight - 35, 75, 23);
			this.AcceptButton = bttnOK;
			this.Controls.AddRange(new Control[] { txtInfo, bttnOK });
		}

		/// <summary>
		/// The text of the key in the language chosen; the dialogs build their titles and texts with it.
		/// </summary>
		protected static string GetLocalization(string key)
		{
			return _coResourceManager.GetString(key);
		}

		/// <summary>
		/// Sets the background colour.
		/// </summary>
		public void Init(Color udtBackgroundColor)
		{
			this.BackColor = udtBackgroundColor;
		}
	}
}
