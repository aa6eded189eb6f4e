using System.Drawing;
using System.Windows.Forms;
using ChessPositionTrainer.components;

namespace ChessPositionTrainer
{
	/// <summary>
	/// Information dialog with the program's title and version.
	/// </summary>
	public class About : Form
	{
		public About()
		{
			this.Text = "About";
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.ClientSize = new Size(340, 130);

			Label lblTitle = new Label();
			lblTitle.Text = Consts.APPLICATION_TITLE;
			lblTitle.Font = new Font(this.Font, FontStyle.Bold);
			lblTitle.SetBounds(12, 12, 316, 20);
			Label lblVersion = new Label();
			lblVersion.Text = "Version " + Consts.APPLICATION_RELEASE_VERSION + "\nBeta version " + Consts.APPLICATION_BETA_VERSION;
			lblVersion.SetBounds(12, 40, 316, 40);
			Button bttnOK = new Button();
			bttnOK.Text = "OK";
			bttnOK.DialogResult = DialogResult.OK;
			bttnOK.SetBounds(253, 95, 75, 23);
			this.AcceptButton = bttnOK;
			this.Controls.AddRange(new Control[] { lblTitle, lblVersion, bttnOK });
		}

		/// <summary>
		/// Background colour of the dialog.
		/// </summary>
		public Color PopupWindowsBackgroundColor
		{
			get { return this.BackColor; }
			set { this.BackColor = value; }
		}
	}
}
