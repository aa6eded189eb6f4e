using System.Drawing;
using System.Windows.Forms;
using ChessPositionTrainer.components;

namespace ChessPositionTrainer
{
	/// <summary>
	/// Information dialog that says where to report bugs and send suggestions.
	/// </summary>
	public class BugReport : Form
	{
		public BugReport()
		{
			this.Text = "Bugs and suggestions";
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.ClientSize = new Size(340, 130);

			Label lblText = new Label();
			lblText.Text = "Please send bug reports and suggestions for " + Consts.APPLICATION_TITLE + " to support@trainer-app.example."
				+ " For a bug, describe the steps that lead to it and add the error protocol if the program copied one to the clipboard.";
			lblText.SetBounds(12, 12, 316, 70);
			Button bttnOK = new Button();
			bttnOK.Text = "OK";
			bttnOK.DialogResult = DialogResult.OK;
			bttnOK.SetBounds(253, 95, 75, 23);
			this.AcceptButton = bttnOK;
			this.Controls.AddRange(new Control[] { lblText, bttnOK });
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
