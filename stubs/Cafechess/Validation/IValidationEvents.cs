// Stand-in for the Cafechess chess library's validation callbacks (no registry serves that library).
using Cafechess.General.Chess;

namespace Cafechess.Validation
{
	/// <summary>
	/// Callbacks of a <see cref="StandardValidation"/> to every object given to its AddEvents.
	/// For a legal move they come in this order: BeforeMove, Promotion (pawn reaching the last
	/// rank only), updateBoard (one call per change of the board), one of KingIsMated,
	/// KingIsStaleMated, KingIsInCheck or KingIsFree (for the side now to move), finishedMove,
	/// AfterMove. A move refused by Move(piece, from, to) gets BeforeMove and AfterMove only, with
	/// IsValidMove false. Setting up a position (FenNotation.Parse) gives updateBoard calls only.
	/// Squares are lower-case names such as "e4".
	/// </summary>
	public interface IValidationEvents
	{
		/// <summary>A move is about to be played; the position is still the one before it.</summary>
		void BeforeMove(Pieces piece, string from, string to);

		/// <summary>
		/// A pawn of the given colour (true: White) reaches the square; piece holds the piece it
		/// becomes (from the SAN, else the queen) and may be changed to a knight, bishop, rook or
		/// queen of that colour.
		/// </summary>
		void Promotion(bool color, string square, ref Pieces piece);

		/// <summary>One change of the board; see <see cref="Operation"/>.</summary>
		void updateBoard(Operation op, string FromSquare, string ToSquare, Pieces aPiece);

		/// <summary>The side to move is mated.</summary>
		void KingIsMated();

		/// <summary>The side to move has no legal move and is not in check.</summary>
		void KingIsStaleMated();

		/// <summary>The side to move is in check and has a legal move.</summary>
		void KingIsInCheck();

		/// <summary>The side to move is not in check and has a legal move.</summary>
		void KingIsFree();

		/// <summary>The move is done; Notation, MovedFrom, MovedTo and FenNotation tell the new state.</summary>
		void finishedMove();

		/// <summary>A move attempt is over; IsValidMove tells whether it was played.</summary>
		void AfterMove(Pieces piece, string from, string to);
	}
}
