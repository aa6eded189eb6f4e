// Stand-in for the DGT electronic chess board library (a device; no registry serves it). No board is
// attached: of the position written only the side to move is kept, and moves come from PlayMove.
using System.Collections.Generic;

namespace DgtElectronicBoardCpt
{
	/// <summary>
	/// An electronic chess board: tells its listeners each move played on it, and sets up the
	/// positions written to it.
	/// </summary>
	public class DgtElectronicBoard
	{
		private readonly List<IDgtBoardEvents> _arrEvents = new List<IDgtBoardEvents>();
		private bool _bWhiteToMove = true;

		/// <summary>Adds a listener for the board's reports.</summary>
		public void AddEvents(IDgtBoardEvents events)
		{
			_arrEvents.Add(events);
		}

		public void RemoveEvents(IDgtBoardEvents events)
		{
			_arrEvents.Remove(events);
		}

		/// <summary>Sets up the position given in FEN on the board.</summary>
		public void WritePosition(string fen)
		{
			string[] arrFields = fen.Split(' ');
			_bWhiteToMove = arrFields.Length < 2 || arrFields[1] != "b";
		}

		/// <summary>
		/// A move made with the pieces on the board, for the side to move: piece letter, from square,
		/// a separator, to square ("PE2-E4"; a promotion has the new piece as separator: "PE7QE8").
		/// The listeners get it through WhiteMoveInput or BlackMoveInput.
		/// </summary>
		public void PlayMove(string data)
		{
			foreach (IDgtBoardEvents objEvents in _arrEvents.ToArray())
			{
				if (_bWhiteToMove)
				{
					objEvents.WhiteMoveInput(data);
				}
				else
				{
					objEvents.BlackMoveInput(data);
				}
			}
		}
	}
}
