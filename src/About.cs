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
		public About() : base("About", Consts.APPLICATION_TITLE + Environment.NewLine + Environment.NewLine
			+ "Version " + Consts.APPLICATION_RELEASE_VERSION + Environment.NewLine + "Beta version " + Consts.APPLICATION_BETA_VERSION, 160)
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
