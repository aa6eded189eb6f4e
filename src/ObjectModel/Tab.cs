namespace ChessPositionTrainer.ObjectModel
{
	/// <summary>
	/// The tab page a board is shown in (ChessBoard.Tab, ChessBoardController.Tab).
	/// </summary>
	public class Tab
	{
	}
}
