namespace ChessPositionTrainer.Training.Engine
{
	/// <summary>
	/// Summary description for TrainingMoves.
	/// </summary>
	public class TrainingMoves
	{
		/// <summary>
		/// Has no members. Constructing it does nothing.
		/// </summary>
		public TrainingMoves()
		{
			
		}
	}
}
