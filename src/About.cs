using System;
using System.Drawing;
using ChessPositionTrainer.components;

namespace ChessPositionTrainer
{
	/// <summary>
	/// Information dialog with the program's title and version.
	/// </summary>
	public class About : InfoDialog
	{
		public About() : base(GetLocalization("About.Title"), Consts.APPLICATION_TITLE + Environment.NewLine + Environment.NewLine
			+ GetLocalization("About.Version") + " " + Consts.APPLICATION_RELEASE_VERSION + Environment.NewLine
			+ GetLocalization("About.BetaVersion") + " " + Consts.APPLICATION_BETA_VERSION, 160)
		{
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
