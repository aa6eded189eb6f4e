namespace ChessPositionTrainer.Training
{
	/// <summary>
	/// Summary description for ValidateMove.
	/// </summary>
	public class ValidateMove
	{
		/// <summary>
		/// Has no members. Constructing it does nothing.
		/// </summary>
		public ValidateMove()
		{
			
		}
	}
}
