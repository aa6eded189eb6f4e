using System;

namespace ChessPositionTrainer.Training
{
	/// <summary>
	/// A candidate move with the date its resulting position was last trained. Sorted, the least
	/// recently trained come first, so that the search of the worst line tries them first and, on
	/// equal scores, keeps the line trained longest ago.
	/// </summary>
	public class TrainingCandidateMove : IComparable
	{
		private CandidateMove _boCandidateMove;
		private DateTime _udtLastTrainingDate;

		public TrainingCandidateMove(CandidateMove boCandidateMove, DateTime udtLastTrainingDate)
		{
			_boCandidateMove = boCandidateMove;
			_udtLastTrainingDate = udtLastTrainingDate;
		}

		public CandidateMove CandidateMove
		{
			get { return _boCandidateMove; }
		}

		/// <summary>
		/// Earlier training date first.
		/// </summary>
		public int CompareTo(object obj)
		{
			return _udtLastTrainingDate.CompareTo(((TrainingCandidateMove)obj)._udtLastTrainingDate);
		}
	}
}
