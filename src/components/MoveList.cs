using System;
using System.Collections;

using ChessPositionTrainer.Utilities;

namespace ChessPositionTrainer.components
{
	/// <summary>
	/// Contains all move in a game. This contains a move list in SAN.
	/// <seealso cref="System.ICloneable"/>
	/// </summary>
	public class MoveList : ICloneable
	{
		/// <summary>
		/// Contains all white moves.
		/// </summary>
		private ArrayList whiteMoves;
		
		/// <summary>
		/// Contains all black moves.
		/// </summary>
		private ArrayList blackMoves;
		
		/// <summary>
		/// Current move number.
		/// </summary>
		private int coCurrentMoveNumber;

		/// <summary>
		/// Current color to move.
		/// </summary>
		private enmColor	coColorToMove = enmColor.White;

		/// <summary>
		/// Gets current color to move.
		/// </summary>
		public enmColor CurrentColorToMove
		{
			get
			{
				return coColorToMove;
			}

			set
			{
				coColorToMove = value; 
			}
		}

        /// <summary>
        /// Gets color of side to move next. 
        /// </summary>
        public enmColor NextColorToMove
        {
            get
            { 
                // Number 0 means an empty list, so White moves first. Otherwise, when the cursor
                // is on a white move, Black is next.
                if (coColorToMove == enmColor.White 
                   && coCurrentMoveNumber > 0)
                {
                    return enmColor.Black;
                }
				else
				{
					return enmColor.White;
				}
            }
        }

		/// <summary>
		/// Gets the current move number.
		/// </summary>
		public int CurrentMoveNumber
		{
			get
			{
				return coCurrentMoveNumber;
			}

			set
			{
				// Out-of-range values, including 0 and negative numbers, snap to the last move
				// number. On an empty list this gives 0.
				if (value > whiteMoves.Count || value < 1)
				{
					coCurrentMoveNumber = whiteMoves.Count;
				}
				else
				{
					coCurrentMoveNumber = value; 
				}
			}
		}

		/// <summary>
		/// Current move.
		/// </summary>
		public Move CurrentMove
		{
			get
			{
				return this.GetMove(this.coColorToMove, this.coCurrentMoveNumber);
			}
		}

        #region Move list handling (get, add, update, etc.)
        /// <summary>
		/// Creates an empty move list.
		/// </summary>
        public MoveList()
        {
            whiteMoves = new ArrayList();
            blackMoves = new ArrayList();

            // No moves in move list, means no move number exists too.
            coCurrentMoveNumber = 0;
            coColorToMove = enmColor.White;
        }

		/// <summary>
		/// If the move list was initialised with a dummy GUID then this constructor
		///  must be taken.
		/// </summary>
		/// <param name="dummy">Dummy GUID</param>
		public MoveList(Guid dummy)
		{
			whiteMoves = new ArrayList();
			blackMoves = new ArrayList();

			// No moves in move list, means no move number exists too.
			coCurrentMoveNumber = 0;
			coColorToMove = enmColor.White;
		}

        /// <summary>
        /// Clones an existing instance of the move list.
        /// <seealso cref="System.ICloneable"></seealso>
        /// </summary>
        /// <param name="existingMoveList">Existing move list to clone</param>
        public MoveList(MoveList existingMoveList)
        {
            whiteMoves = (ArrayList)existingMoveList.whiteMoves.Clone();
            // ArrayList.Clone is shallow, so both lists share the same Move objects. A move edited
            // in one list changes in the other too.
            blackMoves = (ArrayList)existingMoveList.blackMoves.Clone();
            coCurrentMoveNumber = existingMoveList.coCurrentMoveNumber;
            coColorToMove = existingMoveList.CurrentColorToMove;
        }

        /// <summary>
        /// Gets the move according to color and move number.
        /// </summary>
        /// <param name="colorToMove">Color side to move</param>
        /// <param name="moveNumber">Move number</param>
        /// <returns>Move</returns>
        public Move GetMove(enmColor colorToMove, int moveNumber)
        {
            switch (colorToMove)
            {
                case enmColor.White:
                    if (moveNumber > whiteMoves.Count || moveNumber < 1)
                    {
                        return null;
                    }
                    else
                    {
                        // Move numbers are 1-based: move n of each colour is at index n-1.
                        return (Move)whiteMoves[moveNumber - 1];
                    }

                case enmColor.Black:
                    if (moveNumber > blackMoves.Count || moveNumber < 1)
                    {
                        return null;
                    }
                    else
                    {
                        return (Move)blackMoves[moveNumber - 1];
                    }

                default:
                    return null;
            }
        }

        /// <summary>
        /// Returns the number of moves in the move list.
        /// </summary>
        /// <returns>Number of moves</returns>
        public int GetNumberOfMoves()
		{
			// A leading dummy white move is counted here, so this equals the number of full-move
			// rows.
			return whiteMoves.Count;
		}

		/// <summary>
		/// Returns number of half moves in the move list. Here a dummy move always counts as a half move!
		/// If only 1… Nf3 is played then it returns 1 even if it is actually a dummy move!
		/// </summary>
		/// <returns>Number of half moves</returns>
		public int GetNumberOfHalfMoves()
		{
			return whiteMoves.Count + blackMoves.Count;
		}

		/// <summary>
		/// Returns number of half moves in the move list. If the bWithoutDummyMove 
		/// parameter is true a dummy move doesn't count as a move. Otherwise this method
		/// returns nearly the same as GetNumberOfHalfMoves! :)
		/// </summary>
		/// <param name="bWithoutDummyMove">Dummy without counts (true, false)</param>
		/// <returns>Number of half moves</returns>
		public int GetNumberOfHalfMoves(bool bWithoutDummyMove)
		{
			if (bWithoutDummyMove == true)
			{
				if (whiteMoves.Count > 0)
				{
					if (((Move)whiteMoves[0]).MoveType == enmMoveType.Dummy)
					{
						// Only index 0 can be a dummy, because Add inserts one only while the move
						// number is 0.
						return whiteMoves.Count + blackMoves.Count - 1;
					}
					else
					{
						return whiteMoves.Count + blackMoves.Count;
					}
				}
				else
				{
					return whiteMoves.Count + blackMoves.Count;
				}
			}
			else
			{
				return GetNumberOfHalfMoves();
			}
		}

		/// <summary>
		/// Returns the last move.
		/// </summary>
		/// <returns>The last move</returns>
		public Move GetLastMove()
		{
			if (whiteMoves.Count > 0)
			{
				// Black's count never exceeds White's, so an equal count means Black made the last
				// half-move.
				if (blackMoves.Count >= whiteMoves.Count)
				{
					return (Move)blackMoves[blackMoves.Count - 1];
				}
				else
				{
					return (Move)whiteMoves[whiteMoves.Count - 1];
				}
			}
			else
			{
				return null;
			}
		}

		/// <summary>
		/// Returns the first move.
		/// </summary>
		/// <returns>The first move</returns>
		public Move GetFirstMove()
		{
			if (whiteMoves.Count > 0)
			{
				if (((Move)whiteMoves[0]).MoveType == enmMoveType.Normal)
				{
					return (Move)whiteMoves[0];
				}
				else
				{
					if (blackMoves.Count > 0)
					{
						return (Move)blackMoves[0];
					}
					else
					{
						return null;
					}
				}
			}
			else
			{
				return null;
			}
		}

		/// <summary>
		/// Removes the last move.
		/// </summary>
		public void Remove()
		{
			if (whiteMoves.Count > 0)
			{
				if (blackMoves.Count >= whiteMoves.Count)
				{
					// ArrayList.Remove removes the first element equal to the argument. Move does
					// not override Equals, so this is the last move object itself.
					blackMoves.Remove(GetLastMove());
				}
				else
				{
					whiteMoves.Remove(GetLastMove());
					coCurrentMoveNumber = whiteMoves.Count;
					coColorToMove = whiteMoves.Count > 0 ? enmColor.Black : enmColor.White;
				}
			}
		}

		/// <summary>
		/// Adds a new move. 
		/// </summary>
		/// <param name="newMove">New move inclusive side-color to move</param>
		public void Add(Move newMove)
		{
			// The move number counts white entries. A black move never increments it, except for
			// the dummy below.
			if (newMove.Color == enmColor.White)
			{
				whiteMoves.Add(newMove);
				coCurrentMoveNumber++;
				// The cursor ends on the move just added.
				coColorToMove = enmColor.White;
			}
			else
			{
				// Create a dummy move because the first move in move-list must be a white move cause that represents
				// the move number!
				if (coCurrentMoveNumber == 0)
				{
					coCurrentMoveNumber++;
					whiteMoves.Add(new Move(enmMoveType.Dummy)); 
				}

				blackMoves.Add(newMove);
				coColorToMove = enmColor.Black;
			}
		}

		/// <summary>
		/// Cleares the move list.
		/// </summary>
		public void Clear()
		{
			whiteMoves.Clear();
			blackMoves.Clear();

			// No moves in move list, that means no move number exists too.
			coCurrentMoveNumber = 0;
			coColorToMove = enmColor.White;
		}

		/// <summary>
		/// Sets properties to next move.
		/// </summary>
		public void NavigateToNextMove()
		{
			if (coColorToMove == enmColor.White)
			{
				// The cursor moves to Black's reply in the same move number only if that reply
				// exists.
				if (coCurrentMoveNumber <= blackMoves.Count)
				{
					coColorToMove = enmColor.Black;
				}
			}
			else
			{
				if (coCurrentMoveNumber < whiteMoves.Count)
				{
					coColorToMove = enmColor.White;
					coCurrentMoveNumber++;
				}
			}
		}

		/// <summary>
		/// Sets properties to previous move.
		/// </summary>
		public void NavigateToPreviousMove()
		{
			if (coColorToMove == enmColor.White)
			{
				if (coCurrentMoveNumber > 1)
				{
					coColorToMove = enmColor.Black;
					coCurrentMoveNumber--;
				}
			}
			else
			{
				// Cause of dummy move something strange type code here!
				if (whiteMoves.Count > 0)
				{
					// From Black's first move, stepping back is blocked when white move 1 is only
					// the "..." padding.
					if (!(coCurrentMoveNumber == 1 && ((Move)whiteMoves[0]).MoveType == enmMoveType.Dummy))
					{
						coColorToMove = enmColor.White;
					}
				}
			}
		}

		/// <summary>
		/// Sets properties to first move.
		/// </summary>
		public void NavigateToFirstMove()
		{
			// On an empty list this sets the number to 0, and the colour falls back to White.
			this.CurrentMoveNumber = 1;


			if (blackMoves.Count > 0)
			{
				// Cause of dummy move something strange type code here!
				if (((Move)whiteMoves[0]).MoveType == enmMoveType.Dummy)
				{
					coColorToMove = enmColor.Black;
				}
				else
				{
					coColorToMove = enmColor.White;
				}
			}
			else
			{
				coColorToMove = enmColor.White;
			}
		}

		/// <summary>
		/// Sets properties to the last move.
		/// </summary>
		public void NavigateToLastMove()
		{
			this.CurrentMoveNumber = whiteMoves.Count;

			// More white moves than black moves means the list ends on a white move. Otherwise it
			// ends on a black one.
			if (whiteMoves.Count > blackMoves.Count)
			{
				coColorToMove = enmColor.White;
			}
			else
			{
				coColorToMove = enmColor.Black;
			}
		}

		/// <summary>
		/// Placeholder for updating a move of the move list; currently has no effect.
		/// </summary>
		/// <param name="changedMove">Changed move</param>
		/// <param name="moveNumber">Move number to update</param>
		public void UpdateMove(Move changedMove, int moveNumber)
		{
		}

		/// <summary>
		/// Returns the move list in SAN.
		/// </summary>
		/// <returns>Move list in SAN</returns>
		public string GetMoveList()
		{
			string sMoveList = string.Empty;
			string sNewLine = Environment.NewLine;

			for (int i = 1; i <= whiteMoves.Count; i++)
			{
				if (sMoveList != string.Empty)
				{
					sMoveList = sMoveList + sNewLine;
				}

				// For example, "1. e4 e5", then a new line and "2. Nf3". A leading dummy shows as
				// "1. ... Nf3".
				sMoveList = sMoveList + i.ToString() + ". " + ((Move)whiteMoves[i - 1]).SAN;

				if (blackMoves.Count >= i)
				{
					sMoveList = sMoveList + " " + ((Move)blackMoves[i - 1]).SAN;
				}
			}

			return sMoveList;
		}

		/// <summary>
		/// Gets the positions before each move concatenated in one string.
		/// </summary>
		/// <returns>Positions before each move in a string</returns>
        public string GetFENs()
        {            
            string sMoveList = string.Empty;

            for (int i = 1; i <= whiteMoves.Count; i++)
            {
                // The FENs are joined with no separator, in play order. A dummy contributes null,
                // which adds nothing.
                sMoveList += ((Move)whiteMoves[i - 1]).PositionBeforeMove;

                if (blackMoves.Count >= i)
                {
					sMoveList += ((Move)blackMoves[i - 1]).PositionBeforeMove;
                }
            }

            return sMoveList;
        }

		/// <summary>
		/// Checks if the current move is the last move.
		/// </summary>
		/// <returns>True if current move is the last move</returns>
        public bool IsEndOfMoveList()
        {
            if (whiteMoves.Count == 0)
            {
                return true;
            }

            if (coCurrentMoveNumber == whiteMoves.Count)
            {
                if (coColorToMove == enmColor.White)
                {
                    // Even on the last move number, a white cursor still has Black's reply ahead
                    // if that reply exists.
                    if (blackMoves.Count == whiteMoves.Count)
                    {
                        return false;
                    }
                    else
                    {
                        return true;
                    }
                }
                else
                {
                    return true;
                }
            }
            else
            {
                return false;
            }
        }
        #endregion

        #region Implementation of ICloneable

        /// <summary>
		/// <seealso cref="System.ICloneable"/> 
		/// </summary>
		/// <returns>Object with deep copy of this object</returns>
		public object Clone()
		{
			// This copies through the copy constructor, which shares the Move objects.
			MoveList newMoveList = new MoveList(this);
			return newMoveList;
		}
		#endregion
	}
}
