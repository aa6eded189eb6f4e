using System;

using ChessPositionTrainer.Utilities;

namespace ChessPositionTrainer.components
{
	/// <summary>
	/// Class represents one chess move with:
	///		- Name of move (SAN, e.g. Nf3)
	///		- Chess position before move (FEN notation e.g. rnbqkbnr/pppppppp/8/8/8/8/PPPPPPPP/RNBQKBNR w KQkq)
	///		- Chess position afterwards move (FEN notation e.g. rnbqkbnr/pppppppp/8/8/8/5N2/PPPPPPPP/RNBQKB1R b KQkq - 1 1))
	///		- Colour of side to move (enmColour)
	/// </summary>
	public class Move : ICloneable
	{
		/// <summary>
		/// Name of move (SAN, e.g. Nf3).
		/// </summary>
		private string	coSAN;
		
		/// <summary>
		/// Chess position before move (FEN notation e.g. rnbqkbnr/pppppppp/8/8/8/8/PPPPPPPP/RNBQKBNR w KQkq)
		/// </summary>
		private string	coPreviousPosition;
        
        /// <summary>
		/// Training score of the position before the move.
		/// </summary>
		private int coTrainingScorePreviousPosition = 0;        
		
		/// <summary>
		/// Chess position afterwards move (FEN notation e.g. rnbqkbnr/pppppppp/8/8/8/5N2/PPPPPPPP/RNBQKB1R b KQkq - 1 1)).
		/// </summary>
		private string	coAfterwardsPosition;
		
		/// <summary>
		/// Colour of side to move (enmColour).
		/// </summary>
		private enmColor coColor;
		
		/// <summary>
		/// Move type, e.g. normal or dummy.
		/// </summary>
		private enmMoveType coMoveType;

		#region Properties
		/// <summary>
		/// Name of move (SAN, e.g. Nf3).
		/// </summary>
        public string SAN
        {
            get
            {
                if (coMoveType == enmMoveType.Dummy)
                {
                    // Dummy moves only pad the white column when a list starts with a black move,
                    // and they always display as "...".
                    return "...";
                }

                return coSAN;
            }
            set
            {
                coSAN = value;
            }
        }

		/// <summary>
		/// Chess position before move (FEN notation e.g. rnbqkbnr/pppppppp/8/8/8/8/PPPPPPPP/RNBQKBNR w KQkq).
		/// </summary>
		public string PositionBeforeMove
		{
			get
			{
				return coPreviousPosition;
			}
			set
			{
                coPreviousPosition = value;
			}
		}

        /// <summary>
        /// Training score of the position before the move.
        /// </summary>
        public int TrainingScorePreviousPosition
        {
            get
            {
                return coTrainingScorePreviousPosition;
            }
            set
            {
                coTrainingScorePreviousPosition = value;
            }
        }

	
		/// <summary>
		/// Chess position afterwards move (FEN notation e.g. rnbqkbnr/pppppppp/8/8/8/5N2/PPPPPPPP/RNBQKB1R b KQkq - 1 1)).
		/// </summary>
		public string AfterwardsPosition
		{
			get
			{
				return coAfterwardsPosition;
			}
			set
			{
				coAfterwardsPosition = value;
			}
		}
	
		/// <summary>
		/// Colour of side to move (enmColour).
		/// </summary>
		public enmColor Color
		{
			get
			{
                return coColor;
			}
			set
			{
				coColor = value;
			}
		}

		/// <summary>
		/// Move type, e.g. normal or dummy.
		/// </summary>
		public enmMoveType MoveType
		{
			get
			{
                return coMoveType;
			}
			set
			{
				coMoveType = value;
			}
		}
		#endregion

		#region Implementation of ICloneable
		/// <summary>
		/// <seealso cref="System.ICloneable"/>
		/// </summary>
		/// <returns></returns>
		public object Clone()
		{
			// This is a shallow copy, but every field is a string, int or enum, so the copy does
			// not share any mutable state.
			return this.MemberwiseClone();
		}
		#endregion

		#region Constructors
		/// <summary>
		/// Creates a new instance of this class.
		/// </summary>
		/// <param name="moveSAN">Writing of move</param>
		/// <param name="previousPosition">Chess position before move</param>
		/// <param name="afterwardsPosition">Chess position afterwards move</param>
		/// <param name="moveColor">Color of move</param>
		public Move(string moveSAN, string previousPosition, string afterwardsPosition, enmColor moveColor)
		{
			coSAN				= moveSAN;
			coPreviousPosition	= previousPosition;
			coAfterwardsPosition = afterwardsPosition;
			coColor				= moveColor;
            coMoveType          = enmMoveType.Normal;
		}

		public Move(enmMoveType oMoveType)
		{
            // Only the type is set here. SAN, positions and Color keep their defaults (null, null
            // and the enum's zero value).
            coMoveType          = oMoveType;
		}

		/// <summary>
		/// This constructor represents a dummy move.
		/// </summary>
		/// <param name="oMoveType">Move type, e.g. normal or dummy</param>
		/// <param name="dummyobject">Any object to clarify the dummy move</param>
		public Move(enmMoveType oMoveType, object dummyobject)
		{
            coMoveType          = oMoveType;
		}
		#endregion
	}
}
