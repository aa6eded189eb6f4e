// Stand-in for the Cafechess chess library's Huffman position code (no registry serves that library).
using Cafechess.General.Chess;

namespace Cafechess.Parsers
{
	/// <summary>
	/// A link in the FEN event chain of the Firebird import, which gives it its FenNotation and
	/// gives it to that FenNotation. The program reads nothing from it, so it keeps nothing.
	/// </summary>
	public class HuffmanNotation : IFenNotationEvents
	{
		/// <summary>Names the FenNotation this object works with.</summary>
		public void AddEvents(FenNotation coFen)
		{
		}

		/// <summary>Receives each position the FenNotation parses.</summary>
		public void SetPosition(Pieces[] arrBoard, bool bWhiteToMove, string strCastling, string strEnPassant, int nHalfMoves, int nMoveNumber)
		{
		}
	}
}
