using ChessPositionTrainer.components;

namespace ChessPositionTrainer
{
	/// <summary>
	/// Information dialog on how to support the project.
	/// </summary>
	public class Support : InfoDialog
	{
		public Support() : base("Support the project", Consts.APPLICATION_TITLE + " is developed in spare time. You can support the project"
			+ " by telling others about it and by sending ideas and reports. More on http://www.position-trainer.example", 160)
		{
		}
	}
}
