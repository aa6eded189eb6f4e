using ChessPositionTrainer.components;

namespace ChessPositionTrainer.Training
{
	/// <summary>
	/// What a training session asks of the engine: the next move of the line to train, whether an
	/// answer is right, and the training score of the position asked.
	/// </summary>
	public interface ITrainingEngine
	{
		TrainingRepertoire CurrentTrainingRepertoire { get; }
		bool IsLineRestarted { get; }
		void Set(TrainingRepertoireManager trainingRepertoireManager, ITrainingOptions iTrainingOptions);
		void Reset();
		/// <summary>
		/// The move the user is asked for next, or null once nothing is left to train.
		/// </summary>
		Move GetNextTrainingMove();
		void RestartLine();
		bool isRequestedMove(string SAN);
		bool isValidTrainingMove(string SAN);
		bool isEndOfLine();
		string GetCurrentMovePositionLabel();
		string GetCurrentMovePositionComment();
		/// <summary>
		/// Records 1 (right) or 0 (wrong) for the position asked and returns its new score.
		/// </summary>
		int UpdateCurrentMovePositionTrainingScore(int trainingResult);
	}
}
