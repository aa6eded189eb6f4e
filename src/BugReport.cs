using ChessPositionTrainer.components;

namespace ChessPositionTrainer
{
	/// <summary>
	/// Information dialog that says where to report bugs and send suggestions.
	/// </summary>
	public class BugReport : InfoDialog
	{
		public BugReport() : base("Bugs and suggestions", "Please send bug reports and suggestions for " + Consts.APPLICATION_TITLE + " to support@trainer-app.example."
			+ " For a bug, describe the steps that lead to it and add the error protocol if the program copied one to the clipboard.", 160)
		{
		}
	}
}
