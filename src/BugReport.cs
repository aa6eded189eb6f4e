using System;
using ChessPositionTrainer.components;

namespace ChessPositionTrainer
{
	/// <summary>
	/// Information dialog that says where to report bugs and send suggestions.
	/// </summary>
	public class BugReport : InfoDialog
	{
		public BugReport() : base(GetLocalization("BugReport.Title"), String.Format(GetLocalization("BugReport.Text"), Consts.APPLICATION_TITLE), 160)
		{
		}
	}
}
