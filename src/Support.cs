using System;
using ChessPositionTrainer.components;

namespace ChessPositionTrainer
{
	/// <summary>
	/// Information dialog on how to support the project.
	/// </summary>
	public class Support : InfoDialog
	{
		public Support() : base(GetLocalization("Support.Title"), String.Format(GetLocalization("Support.Text"), Consts.APPLICATION_TITLE), 160)
		{
		}
	}
}
