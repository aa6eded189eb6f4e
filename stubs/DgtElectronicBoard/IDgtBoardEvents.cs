// Stand-in for the DGT electronic chess board library's callback interface (a device; no registry serves it).
namespace DgtElectronicBoardCpt
{
	/// <summary>
	/// What the board reports, each as a string; the return value is the receiver's answer to the board
	/// (1 = taken).
	/// </summary>
	public interface IDgtBoardEvents
	{
		int StartSetup(string data);
		/// <summary>The clock of the white player runs.</summary>
		int WhiteMoveNow(string data);
		/// <summary>The black player moved on the board; data is piece, from, separator, to: "PE7-E5" (see <see cref="DgtElectronicBoard.PlayMove"/>).</summary>
		int BlackMoveInput(string data);
		/// <summary>New_Game, White_Win, Black_Win or Draw_Game.</summary>
		int NewResult(string data);
		int StopSetupWTM(string data);
		/// <summary>The clock of the black player runs.</summary>
		int BlackMoveNow(string data);
		int StopSetupBTM(string data);
		/// <summary>The pieces stand in the starting position.</summary>
		int NewGame(string data);
		/// <summary>The white player moved on the board; data is piece, from, separator, to: "PE2-E4".</summary>
		int WhiteMoveInput(string data);
		/// <summary>The position on the board in FEN.</summary>
		int NewStatus(string data);
		int Scan(string data);
	}
}
