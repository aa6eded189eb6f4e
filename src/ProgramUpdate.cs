using System;
using System.Drawing;
using ChessPositionTrainer.components;

namespace ChessPositionTrainer
{
	/// <summary>
	/// Information dialog that shows the version information read from the update feed next to
	/// the installed version.
	/// </summary>
	public class ProgramUpdate : InfoDialog
	{
		public ProgramUpdate() : base(GetLocalization("ProgramUpdate.Title"), string.Empty, 300)
		{
		}

		/// <summary>
		/// Fills the dialog with the given version information and sets the background colour.
		/// </summary>
		public void Init(string strVersion, string strVersionNote, string strVersionReleaseDate, string strPreviousVersions,
			string strBetaVersion, string strBetaVersionNote, string strBetaVersionReleaseDate, Color udtBackgroundColor)
		{
			Init(udtBackgroundColor);
			string nl = Environment.NewLine;
			txtInfo.Text = GetLocalization("ProgramUpdate.InstalledVersion") + " " + Consts.APPLICATION_RELEASE_VERSION + " (beta " + Consts.APPLICATION_BETA_VERSION + ")" + nl + nl
				+ GetLocalization("ProgramUpdate.CurrentVersion") + " " + strVersion + " (" + strVersionReleaseDate + ")" + nl + strVersionNote + nl + nl
				+ GetLocalization("ProgramUpdate.BetaVersion") + " " + strBetaVersion + " (" + strBetaVersionReleaseDate + ")" + nl + strBetaVersionNote + nl + nl
				+ GetLocalization("ProgramUpdate.PreviousVersions") + nl + strPreviousVersions;
		}
	}
}
