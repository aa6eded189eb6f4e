using System.Drawing;
using System.Windows.Forms;
using ChessPositionTrainer.components;

namespace ChessPositionTrainer
{
	/// <summary>
	/// Information dialog on how to support the project.
	/// </summary>
	public class Support : Form
	{
		public Support()
		{
			this.Text = "Support the project";
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.ClientSize = new Size(340, 130);

			Label lblText = new Label();
			lblText.Text = Consts.APPLICATION_TITLE + " is developed in spare time. You can support the project"
				+ " by telling others about it and by sending ideas and reports. More on http://www.position-trainer.example";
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
