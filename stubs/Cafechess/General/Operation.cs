// Stand-in for the Cafechess chess library's kinds of board update (no registry serves that library).
namespace Cafechess.General.Chess
{
	/// <summary>
	/// What an <c>IValidationEvents.updateBoard(op, from, to, piece)</c> call asks a board display
	/// to do. Replaying the calls in order keeps a display equal to the validation's position.
	/// </summary>
	public enum Operation
	{
		/// <summary>Take every piece off the board (a new position follows). Squares are null.</summary>
		ClearBoard,
		/// <summary>Put the piece on the square (from and to are the same square), replacing what stands there.</summary>
		AddPiece,
		/// <summary>Take the piece off the square (from and to are the same square): a pawn taken en passant.</summary>
		RemovePiece,
		/// <summary>The piece goes from one square to the other; a piece on the target square is taken.</summary>
		GeneralMove,
		/// <summary>Castling: one call for the king, then one for the rook, each from one square to the other.</summary>
		CastleMove
	}
}
