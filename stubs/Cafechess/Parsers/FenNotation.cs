// Stand-in for the Cafechess chess library's FEN parser (no registry serves that library).
using System;
using System.Collections;
using Cafechess.General.Chess;

namespace Cafechess.Parsers
{
	/// <summary>
	/// Receives the positions a <see cref="FenNotation"/> parses (a StandardValidation, a
	/// HuffmanNotation).
	/// </summary>
	public interface IFenNotationEvents
	{
		/// <summary>
		/// A parsed position: arrBoard holds 64 squares, a1 = 0, b1 = 1 … h8 = 63, Pieces.None for
		/// an empty square; strCastling is "-" or letters of "KQkq"; strEnPassant is "-" or a
		/// square such as "e3".
		/// </summary>
		void SetPosition(Pieces[] arrBoard, bool bWhiteToMove, string strCastling, string strEnPassant, int nHalfMoves, int nMoveNumber);
	}

	/// <summary>
	/// Reads a FEN string and sets the position up in every object given to AddEvents. The
	/// fields after the piece placement may be left out: White to move, no castling, no en
	/// passant square, clocks 0 and 1.
	/// </summary>
	public class FenNotation
	{
		private ArrayList _arrEvents = new ArrayList();

		/// <summary>Adds a receiver of the parsed positions.</summary>
		public void AddEvents(IFenNotationEvents iEvents)
		{
			_arrEvents.Add(iEvents);
		}

		/// <summary>
		/// Parses the FEN and passes the position on. Throws a FormatException, and passes
		/// nothing on, when the text is no FEN.
		/// </summary>
		public void Parse(string strFen)
		{
			string[] arrField = strFen.Trim().Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
			string[] arrRank = arrField.Length > 0 ? arrField[0].Split('/') : new string[0];
			if (arrRank.Length != 8)
				throw new FormatException("A FEN needs eight ranks: " + strFen);
			Pieces[] arrBoard = new Pieces[64];
			for (int r = 0; r < 8; r++)
			{
				int nFile = 0;
				foreach (char c in arrRank[r])
				{
					int nPiece = "PNBRQKpnbrqk".IndexOf(c);
					if (c >= '1' && c <= '8')
						nFile += c - '0';
					else if (nPiece >= 0 && nFile < 8)
						arrBoard[(7 - r) * 8 + nFile++] = (Pieces)(1 << nPiece);
					else
						throw new FormatException("Wrong piece or square in FEN: " + strFen);
				}
				if (nFile != 8)
					throw new FormatException("A rank of the FEN does not hold eight squares: " + strFen);
			}
			string strSide = arrField.Length > 1 ? arrField[1] : "w";
			string strCastling = arrField.Length > 2 ? arrField[2] : "-";
			string strEnPassant = arrField.Length > 3 ? arrField[3] : "-";
			if ((strSide != "w" && strSide != "b")
				|| (strCastling != "-" && strCastling.Trim("KQkq".ToCharArray()).Length > 0)
				|| (strEnPassant != "-" && (strEnPassant.Length != 2 || strEnPassant[0] < 'a' || strEnPassant[0] > 'h' || (strEnPassant[1] != '3' && strEnPassant[1] != '6'))))
				throw new FormatException("Wrong side to move, castling or en passant field in FEN: " + strFen);
			int nHalfMoves = arrField.Length > 4 ? int.Parse(arrField[4]) : 0;
			int nMoveNumber = arrField.Length > 5 ? int.Parse(arrField[5]) : 1;
			foreach (IFenNotationEvents iEvents in _arrEvents)
				iEvents.SetPosition((Pieces[])arrBoard.Clone(), strSide == "w", strCastling, strEnPassant, nHalfMoves, nMoveNumber);
		}
	}
}
