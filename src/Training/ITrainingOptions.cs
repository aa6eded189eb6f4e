using System;
using ChessPositionTrainer.Utilities;
using Cafechess.General.Chess;

namespace ChessPositionTrainer.Training
{
	/// <summary>
	/// The training settings as the engine, the session, the wizard and the options dialog read and
	/// change them; TrainingOptions holds them.
	/// </summary>
	public interface ITrainingOptions
	{
		#region What to train
		Guid TrainingRepertoire { get; set; }
		bool CheckAllSubRepertoires { get; set; }
		enmTrainingSelectionType SelectionType { get; set; }
		enmTrainingQueryType QueryType { get; set; }
		enmTrainingVariationMode TrainingVariationMode { get; set; }
		bool PlayWholeLine { get; set; }
		int PlayNumberOfMoves { get; set; }
		int LookAheadNumberOfMoves { get; set; }
		int NumberOfCorrectRuns { get; set; }
		enmCorrectMove CorrectMove { get; set; }
		enmContinueVariation ContinueVariation { get; set; }
		enmPreCalculateUserColor PreCalculateUserColor { get; set; }
		enmPreCalculateOpponentColor PreCalculateOpponentColor { get; set; }
		/// <summary>
		/// The search depth in half-moves for a line.
		/// </summary>
		int GetMaxCalculationDepth(int currentHalfMoves, enmColor repertoireColor);
		#endregion

		#region Wrong moves
		int MaxNumberOfWrongMovesForPosition { get; set; }
		int MaxNumberOfWrongMovesForVariation { get; set; }
		int MaxNumberOfWrongMovesForHighlightPiece { get; set; }
		int MaxNumberOfWrongMovesForShowCorrectMove { get; set; }
		int MaxNumberOfWrongMovesForShowPositionComment { get; set; }
		bool HighlightCorrectPiece { get; set; }
		bool ShowCorrectMove { get; set; }
		bool StartFromStartPositionAfterWrongMove { get; set; }
		bool ShowPositionLabelAfterWrongMove { get; set; }
		bool ShowPositionCommentAfterWrongMove { get; set; }
		int WrongMovePenalty { get; set; }
		bool WaitForSpaceAfterWrongMove { get; set; }
		int WaitForSecondsAfterWrongMove { get; set; }
		#endregion

		#region Display
		bool HighlightLastOpponentMove { get; set; }
		bool ShowMoveList { get; set; }
		bool ShowPositionLabelAlways { get; set; }
		bool ShowPositionCommentAlways { get; set; }
		bool ShowPositionLabelAfterLastMoveOfLine { get; set; }
		bool ShowPositionCommentAfterLastMoveOfLine { get; set; }
		bool WaitForSpaceAfterLastMoveOfLine { get; set; }
		bool ShowMovesPerSecond { get; set; }
		bool ActivateTimer { get; set; }
		int SecondsForEachMove { get; set; }
		/// <summary>
		/// Write-only; read back as the pause between demonstrated moves, DemoWaitMilliSeconds.
		/// </summary>
		int DemoMovesPerMinute { set; }
		int DemoWaitMilliSeconds { get; }
		bool ShowWizardAlways { get; set; }
		enmRepertoireType WizardRepertoireType { get; set; }
		#endregion

		#region Blindfold
		Pieces HidePieces { get; set; }
		CompassHeading HideArea { get; set; }
		bool HideDragging { get; set; }
		/// <summary>
		/// True when pieces are hidden while the user answers.
		/// </summary>
		bool IsBlindfoldMode();
		#endregion
	}
}
