namespace ChessPositionTrainer.Training
{
	/// <summary>
	/// What a training window does with a session: start and stop it, hand it the user's moves
	/// and listen to it through ITrainingSessionEvents.
	/// </summary>
	public interface ITrainingSession : System.IDisposable
	{
		void Set(TrainingRepertoireManager trainingRepertoireManager, ITrainingOptions iTrainingOptions);
		void Reset();
		void Play();
		void Stop();
		/// <summary>
		/// The user's answer in SAN.
		/// </summary>
		void Move(string algebraic);
		void ForfeitOnTime();
		void RestartLine();
		void ShowCorrectMove();
		void MarkPositionAsToDo();
		void addEvents(ITrainingSessionEvents ievents);
		void removeEvents(ITrainingSessionEvents ievents);
	}
}
