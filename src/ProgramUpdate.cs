using System;
using System.Drawing;
using System.Windows.Forms;
using ChessPositionTrainer.components;

namespace ChessPositionTrainer
{
	/// <summary>
	/// Information dialog that shows the version information read from the update feed next to
	/// the installed version.
	/// </summary>
	public class ProgramUpdate : Form
	{
		private TextBox txtInfo = new TextBox();

		public ProgramUpdate()
		{
			this.Text = "Program versions";
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.ClientSize = new Size(420, 300);

			txtInfo.Multiline = true;
			txtInfo.ReadOnly = true;
			txtInfo.ScrollBars = ScrollBars.Vertical;
			txtInfo.SetBounds(12, 12, 396, 240);
			Button bttnOK = new Button();
			bttnOK.Text = "OK";
			bttnOK.DialogResult = DialogResult.OK;
			bttnOK.SetBounds(333, 265, 75, 23);
			this.AcceptButton = bttnOK;
			this.Controls.AddRange(new Control[] { txtInfo, bttnOK });
		}

		/// <summary>
		/// Fills the dialog with the given version information and sets the background colour.
		/// </summary>
		public void Init(string strVersion, string strVersionNote, string strVersionReleaseDate, string strPreviousVersions,
			string strBetaVersion, string strBetaVersionNote, string strBetaVersionReleaseDate, Color udtBackgroundColor)
		{
			this.BackColor = udtBackgroundColor;
			string nl = Environment.NewLine;
			txtInfo.Text = "Installed version: " + Consts.APPLICATION_RELEASE_VERSION + " (beta " + Consts.APPLICATION_BETA_VERSION + ")" + nl + nl
				+ "Current version: " + strVersion + " (" + strVersionReleaseDate + ")" + nl + strVersionNote + nl + nl
				+ "Beta version: " + strBetaVersion + " (" + strBetaVersionReleaseDate + ")" + nl + strBetaVersionNote + nl + nl
				+ "Previous versions:" + nl + strPreviousVersions;
		}
	}
}
