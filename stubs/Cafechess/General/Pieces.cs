// Stand-in for the Cafechess chess library's piece flags (no registry serves that library).
// One value carries each spelling that the program's files use.
using System;

namespace Cafechess.General.Chess
{
	/// <summary>
	/// The twelve pieces as bit flags, so that a set of pieces (to hide, say) is one value.
	/// </summary>
	[Flags]
	public enum Pieces
	{
		None = 0,
		Nothing = None,
		NONE = None,
		Empty = None,
		NoPieces = None,

		WhitePawn = 1,
		WhiteKnight = 2,
		WhiteBishop = 4,
		WhiteRook = 8,
		WhiteQueen = 16,
		WhiteKing = 32,
		BlackPawn = 64,
		BlackKnight = 128,
		BlackBishop = 256,
		BlackRook = 512,
		BlackQueen = 1024,
		BlackKing = 2048,

		WN = WhiteKnight,
		WB = WhiteBishop,
		WR = WhiteRook,
		WQ = WhiteQueen,
		BN = BlackKnight,
		BB = BlackBishop,
		BR = BlackRook,
		BQ = BlackQueen,
		KnightWhite = WhiteKnight,
		BishopWhite = WhiteBishop,
		QueenWhite = WhiteQueen,
		KingWhite = WhiteKing,
		KnightBlack = BlackKnight,
		BishopBlack = BlackBishop,
		QueenBlack = BlackQueen,
		KingBlack = BlackKing,

		AllPawns = WhitePawn | BlackPawn,
		AllKnights = WhiteKnight | BlackKnight,
		AllBishops = WhiteBishop | BlackBishop,
		AllRooks = WhiteRook | BlackRook,
		AllQueens = WhiteQueen | BlackQueen,
		AllKings = WhiteKing | BlackKing,
		AllMinors = AllKnights | AllBishops,
		AllNonPawns = AllMinors | AllRooks | AllQueens | AllKings,
		All = AllPawns | AllNonPawns
	}

	/// <summary>
	/// An area of the board, seen from White's side: the quarters and halves named by the compass,
	/// three sizes of centre, the whole board or none of it.
	/// </summary>
	public enum CompassHeading
	{
		None = 0,
		All,
		North,
		NorthEast,
		East,
		SouthEast,
		South,
		SouthWest,
		West,
		NorthWest,
		SmallCenter,
		BigCenter,
		BiggerCenter
	}
}
