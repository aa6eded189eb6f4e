namespace ChessPositionTrainer.ObjectModel
{
	/// <summary>
	/// The board a repertoire is shown on (Repertoire.ChessBoard); controls.ChessBoard is one.
	/// </summary>
	public interface IChessBoard
	{
	}
}
