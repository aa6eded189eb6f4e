// Stand-in for the Cafechess chess library's move validation (no registry serves that library).
using System;
using System.Collections;
using System.Text;
using Cafechess.General.Chess;
using Cafechess.Parsers;

namespace Cafechess.Validation
{
	/// <summary>
	/// The rules of chess on one position. A FenNotation given this object in its AddEvents sets
	/// the position up; Move plays legal moves only (check, castling, en passant, promotion) and
	/// reports to every IValidationEvents given to AddEvents, in the order described there.
	/// A new object holds the start position.
	/// </summary>
	public class StandardValidation : IFenNotationEvents
	{
		#region Declarations
		/// <summary>The eight directions as file and rank steps: four straight ones, then four diagonal ones.</summary>
		private static readonly int[,] _arrDirection = { { 1, 0 }, { -1, 0 }, { 0, 1 }, { 0, -1 }, { 1, 1 }, { 1, -1 }, { -1, 1 }, { -1, -1 } };
		private static readonly int[,] _arrKnightJump = { { 1, 2 }, { 2, 1 }, { 2, -1 }, { 1, -2 }, { -1, -2 }, { -2, -1 }, { -2, 1 }, { -1, 2 } };

		private ArrayList _arrEvents = new ArrayList();
		/// <summary>The 64 squares, a1 = 0, b1 = 1 … h8 = 63.</summary>
		private Pieces[] _arrBoard = new Pieces[64];
		private bool _bWhiteToMove = true;
		/// <summary>Castling rights: 1 White short, 2 White long, 4 Black short, 8 Black long.</summary>
		private int _nCastling = 0;
		/// <summary>The square a pawn passed over in the last move, or -1.</summary>
		private int _nEnPassant = -1;
		private int _nHalfMoves = 0;
		private int _nMoveNumber = 1;
		private string _strFenFormat = "{0} {1} {2} {3} {4} {5}";
		private bool _bIsValidMove = false;
		private string _strNotation = string.Empty;
		private string _strMovedFrom = string.Empty;
		private string _strMovedTo = string.Empty;
		#endregion

		public StandardValidation()
		{
			FenNotation coFen = new FenNotation();
			coFen.AddEvents(this);
			coFen.Parse("rnbqkbnr/pppppppp/8/8/8/8/PPPPPPPP/RNBQKBNR w KQkq - 0 1");
		}

		#region Properties
		/// <summary>
		/// The layout of <see cref="FenNotation"/>: {0} piece placement, {1} side to move (w/b),
		/// {2} castling rights ("KQkq", "-"), {3} en passant square ("e3", "-"), {4} half moves
		/// since the last pawn move or capture, {5} move number. Default: all six fields.
		/// </summary>
		public string FenFormat
		{
			get { return _strFenFormat; }
			set { _strFenFormat = value; }
		}

		/// <summary>The position as FEN, laid out by <see cref="FenFormat"/>. The en passant square is given after every double pawn step.</summary>
		public string FenNotation
		{
			get
			{
				StringBuilder sbPlacement = new StringBuilder();
				for (int nRank = 7; nRank >= 0; nRank--)
				{
					int nEmpty = 0;
					for (int nFile = 0; nFile < 8; nFile++)
					{
						Pieces udtPiece = _arrBoard[nRank * 8 + nFile];
						if (udtPiece == Pieces.None)
							nEmpty++;
						else
						{
							if (nEmpty > 0) sbPlacement.Append(nEmpty);
							nEmpty = 0;
							sbPlacement.Append("PNBRQKpnbrqk"[Kind(udtPiece) + (IsWhite(udtPiece) ? 0 : 6)]);
						}
					}
					if (nEmpty > 0) sbPlacement.Append(nEmpty);
					if (nRank > 0) sbPlacement.Append('/');
				}
				string strCastling = string.Empty;
				for (int i = 0; i < 4; i++)
					if ((_nCastling & (1 << i)) != 0) strCastling += "KQkq"[i];
				return string.Format(_strFenFormat, sbPlacement, _bWhiteToMove ? "w" : "b", strCastling == string.Empty ? "-" : strCastling,
					_nEnPassant < 0 ? "-" : Square(_nEnPassant), _nHalfMoves, _nMoveNumber);
			}
		}

		/// <summary>True when White is to move.</summary>
		public bool SideToMove
		{
			get { return _bWhiteToMove; }
		}

		/// <summary>Whether the last call of Move played its move.</summary>
		public bool IsValidMove
		{
			get { return _bIsValidMove; }
		}

		/// <summary>The SAN of the last move played, with "+" or "#" ("Nbd2", "exd6", "O-O", "e8=Q+"); empty after a refused move.</summary>
		public string Notation
		{
			get { return _strNotation; }
		}

		/// <summary>The square the last move played came from ("e2"); for castling the king's square.</summary>
		public string MovedFrom
		{
			get { return _strMovedFrom; }
		}

		/// <summary>The square the last move played went to ("e4"); for castling the king's square.</summary>
		public string MovedTo
		{
			get { return _strMovedTo; }
		}
		#endregion

		#region Public methods
		/// <summary>Adds a receiver of the callbacks.</summary>
		public void AddEvents(IValidationEvents iEvents)
		{
			_arrEvents.Add(iEvents);
		}

		/// <summary>
		/// Plays a move given as SAN ("e4", "Nbd2", "exd6", "O-O", "0-0-0", "e8=N", "Qh4+"; for a pawn also
		/// "e2e4"). Returns false, without any callback, when no legal move or more than one fits.
		/// </summary>
		public bool Move(string strSan)
		{
			string strMove = strSan.Trim().TrimEnd('+', '#', '!', '?').Replace('0', 'O');
			int nFound = -1;
			Pieces udtPromotion = Pieces.None;
			if (strMove == "O-O" || strMove == "O-O-O")
			{
				int nKing = _bWhiteToMove ? 4 : 60;
				int nMove = nKing * 64 + nKing + (strMove.Length == 3 ? 2 : -2);
				if (_arrBoard[nKing] == Piece(5, _bWhiteToMove) && LegalMoves().Contains(nMove))
					nFound = nMove;
			}
			else if (strMove.Length >= 2)
			{
				int nKind = "NBRQK".IndexOf(strMove[0]) + 1;
				if (nKind > 0)
					strMove = strMove.Substring(1);
				char cLast = strMove.Length > 0 ? strMove[strMove.Length - 1] : ' ';
				if (char.IsLetter(cLast))
				{
					int nPromotion = "NBRQ".IndexOf(char.ToUpper(cLast)) + 1;
					udtPromotion = Piece(nPromotion, _bWhiteToMove);
					strMove = nPromotion == 0 ? string.Empty : strMove.Substring(0, strMove.Length - 1).TrimEnd('=');
				}
				int nTo = strMove.Length >= 2 ? Square(strMove.Substring(strMove.Length - 2)) : -1;
				string strHint = nTo < 0 ? string.Empty : strMove.Substring(0, strMove.Length - 2).Replace("x", "").Replace(":", "").Replace("-", "");
				foreach (int nMove in LegalMoves())
				{
					int nFrom = nMove / 64;
					bool bFits = nMove % 64 == nTo && Kind(_arrBoard[nFrom]) == nKind;
					foreach (char c in strHint)
						bFits &= c == 'a' + nFrom % 8 || c == '1' + nFrom / 8;
					if (bFits)
						nFound = nFound == -1 ? nMove : -2;
				}
			}
			if (nFound < 0)
			{
				SetResult(false, string.Empty, -1, -1);
				return false;
			}
			return Play(_arrBoard[nFound / 64], Square(nFound / 64), Square(nFound % 64), nFound / 64, nFound % 64, true, udtPromotion);
		}

		/// <summary>
		/// Plays the piece standing on from to the square to (squares such as "e2" or "E2"; castling
		/// as the king's move, "e1" to "g1"). A pawn reaching the last rank asks Promotion. A
		/// refused move gets BeforeMove and AfterMove with IsValidMove false.
		/// </summary>
		public bool Move(Pieces piece, string from, string to)
		{
			int nFrom = Square(from), nTo = Square(to);
			bool bLegal = nFrom >= 0 && nTo >= 0 && _arrBoard[nFrom] == piece && LegalMoves().Contains(nFrom * 64 + nTo);
			return Play(piece, from, to, nFrom, nTo, bLegal, Pieces.None);
		}

		/// <summary>Takes over a position parsed by a FenNotation and reports it through updateBoard.</summary>
		public void SetPosition(Pieces[] arrBoard, bool bWhiteToMove, string strCastling, string strEnPassant, int nHalfMoves, int nMoveNumber)
		{
			_arrBoard = arrBoard;
			_bWhiteToMove = bWhiteToMove;
			_nCastling = 0;
			for (int i = 0; i < 4; i++)
				if (strCastling.IndexOf("KQkq"[i]) >= 0) _nCastling |= 1 << i;
			_nEnPassant = Square(strEnPassant);
			_nHalfMoves = nHalfMoves;
			_nMoveNumber = nMoveNumber;
			SetResult(false, string.Empty, -1, -1);
			foreach (IValidationEvents iEvents in _arrEvents)
			{
				iEvents.updateBoard(Operation.ClearBoard, null, null, Pieces.None);
				for (int i = 0; i < 64; i++)
					if (_arrBoard[i] != Pieces.None) iEvents.updateBoard(Operation.AddPiece, Square(i), Square(i), _arrBoard[i]);
			}
		}
		#endregion

		#region Playing a move
		/// <summary>Plays a move known to be legal (bLegal) or reports a refused one; see IValidationEvents for the order of callbacks.</summary>
		private bool Play(Pieces udtPiece, string strFrom, string strTo, int nFrom, int nTo, bool bLegal, Pieces udtPromotion)
		{
			foreach (IValidationEvents iEvents in _arrEvents)
				iEvents.BeforeMove(udtPiece, strFrom, strTo);
			SetResult(false, string.Empty, -1, -1);
			if (bLegal)
			{
				bool bWhite = _bWhiteToMove;
				int nKind = Kind(udtPiece);
				if (nKind == 0 && (nTo / 8 == 7 || nTo / 8 == 0))
				{
					if (udtPromotion == Pieces.None) udtPromotion = Piece(4, bWhite);
					foreach (IValidationEvents iEvents in _arrEvents)
						iEvents.Promotion(bWhite, Square(nTo), ref udtPromotion);
					if (udtPromotion == Pieces.None || IsWhite(udtPromotion) != bWhite || Kind(udtPromotion) == 0 || Kind(udtPromotion) == 5)
						udtPromotion = Piece(4, bWhite);
				}
				else
					udtPromotion = Pieces.None;
				string strSan = San(nFrom, nTo, udtPromotion);
				bool bCapture = _arrBoard[nTo] != Pieces.None || (nKind == 0 && nFrom % 8 != nTo % 8);

				if (nKind == 5 && Math.Abs(nTo - nFrom) == 2)
				{
					int nRook = nTo > nFrom ? nFrom + 3 : nFrom - 4;
					Update(Operation.CastleMove, nFrom, nTo, udtPiece);
					Update(Operation.CastleMove, nRook, (nFrom + nTo) / 2, _arrBoard[nRook]);
				}
				else
				{
					Update(Operation.GeneralMove, nFrom, nTo, udtPiece);
					if (nKind == 0 && nTo == _nEnPassant && nFrom % 8 != nTo % 8)
						Update(Operation.RemovePiece, nFrom / 8 * 8 + nTo % 8, nFrom / 8 * 8 + nTo % 8, Piece(0, !bWhite));
					if (udtPromotion != Pieces.None)
						Update(Operation.AddPiece, nTo, nTo, udtPromotion);
				}
				_arrBoard = After(nFrom, nTo, udtPromotion);
				_nCastling &= ~(CastlingLost(nFrom) | CastlingLost(nTo));
				_nEnPassant = nKind == 0 && Math.Abs(nTo - nFrom) == 16 ? (nFrom + nTo) / 2 : -1;
				_nHalfMoves = nKind == 0 || bCapture ? 0 : _nHalfMoves + 1;
				if (!bWhite) _nMoveNumber++;
				_bWhiteToMove = !bWhite;

				bool bCheck = IsInCheck(_arrBoard, _bWhiteToMove);
				bool bCanMove = LegalMoves().Count > 0;
				SetResult(true, strSan + (bCheck ? (bCanMove ? "+" : "#") : string.Empty), nFrom, nTo);
				foreach (IValidationEvents iEvents in _arrEvents)
				{
					if (bCheck && !bCanMove) iEvents.KingIsMated();
					else if (!bCanMove) iEvents.KingIsStaleMated();
					else if (bCheck) iEvents.KingIsInCheck();
					else iEvents.KingIsFree();
				}
				foreach (IValidationEvents iEvents in _arrEvents)
					iEvents.finishedMove();
			}
			foreach (IValidationEvents iEvents in _arrEvents)
				iEvents.AfterMove(udtPiece, strFrom, strTo);
			return bLegal;
		}

		private void SetResult(bool bValid, string strNotation, int nFrom, int nTo)
		{
			_bIsValidMove = bValid;
			_strNotation = strNotation;
			_strMovedFrom = nFrom < 0 ? string.Empty : Square(nFrom);
			_strMovedTo = nTo < 0 ? string.Empty : Square(nTo);
		}

		private void Update(Operation udtOperation, int nFrom, int nTo, Pieces udtPiece)
		{
			foreach (IValidationEvents iEvents in _arrEvents)
				iEvents.updateBoard(udtOperation, Square(nFrom), Square(nTo), udtPiece);
		}

		/// <summary>The castling rights a move from or to the square takes away.</summary>
		private static int CastlingLost(int nSquare)
		{
			switch (nSquare)
			{
				case 4: return 3;
				case 7: return 1;
				case 0: return 2;
				case 60: return 12;
				case 63: return 4;
				case 56: return 8;
				default: return 0;
			}
		}

		/// <summary>The SAN of a legal move in the current position, without the check sign.</summary>
		private string San(int nFrom, int nTo, Pieces udtPromotion)
		{
			Pieces udtPiece = _arrBoard[nFrom];
			int nKind = Kind(udtPiece);
			if (nKind == 5 && Math.Abs(nTo - nFrom) == 2)
				return nTo > nFrom ? "O-O" : "O-O-O";
			bool bCapture = _arrBoard[nTo] != Pieces.None || (nKind == 0 && nFrom % 8 != nTo % 8);
			string strSan = string.Empty;
			if (nKind == 0)
				strSan = bCapture ? Square(nFrom).Substring(0, 1) : string.Empty;
			else
			{
				// Another piece of the same kind reaching the square is told apart by file, else
				// by rank, else by both.
				bool bOther = false, bSameFile = false, bSameRank = false;
				foreach (int nMove in LegalMoves())
				{
					int nOther = nMove / 64;
					if (nMove % 64 == nTo && nOther != nFrom && _arrBoard[nOther] == udtPiece)
					{
						bOther = true;
						bSameFile |= nOther % 8 == nFrom % 8;
						bSameRank |= nOther / 8 == nFrom / 8;
					}
				}
				strSan = "NBRQK"[nKind - 1].ToString();
				if (bOther)
					strSan += !bSameFile ? Square(nFrom).Substring(0, 1) : !bSameRank ? Square(nFrom).Substring(1) : Square(nFrom);
			}
			strSan += (bCapture ? "x" : string.Empty) + Square(nTo);
			if (udtPromotion != Pieces.None)
				strSan += "=" + "PNBRQK"[Kind(udtPromotion)];
			return strSan;
		}
		#endregion

		#region Move generation
		/// <summary>The legal moves of the side to move, each as from * 64 + to.</summary>
		private ArrayList LegalMoves()
		{
			ArrayList arrMoves = new ArrayList();
			for (int nFrom = 0; nFrom < 64; nFrom++)
			{
				if (_arrBoard[nFrom] == Pieces.None || IsWhite(_arrBoard[nFrom]) != _bWhiteToMove)
					continue;
				foreach (int nTo in Targets(nFrom))
					if (!IsInCheck(After(nFrom, nTo, Pieces.None), _bWhiteToMove))
						arrMoves.Add(nFrom * 64 + nTo);
			}
			return arrMoves;
		}

		/// <summary>The squares the piece on nFrom can go to, leaving aside whether its own king is left in check.</summary>
		private ArrayList Targets(int nFrom)
		{
			ArrayList arrTargets = new ArrayList();
			Pieces udtPiece = _arrBoard[nFrom];
			bool bWhite = IsWhite(udtPiece);
			int nKind = Kind(udtPiece), nFile = nFrom % 8, nRank = nFrom / 8;
			if (nKind == 0)
			{
				int nStep = bWhite ? 1 : -1;
				if (IsOn(nFile, nRank + nStep) && _arrBoard[nFrom + 8 * nStep] == Pieces.None)
				{
					arrTargets.Add(nFrom + 8 * nStep);
					if (nRank == (bWhite ? 1 : 6) && _arrBoard[nFrom + 16 * nStep] == Pieces.None)
						arrTargets.Add(nFrom + 16 * nStep);
				}
				for (int nSide = -1; nSide <= 1; nSide += 2)
				{
					int nTo = nFrom + 8 * nStep + nSide;
					if (IsOn(nFile + nSide, nRank + nStep) && (nTo == _nEnPassant || (_arrBoard[nTo] != Pieces.None && IsWhite(_arrBoard[nTo]) != bWhite)))
						arrTargets.Add(nTo);
				}
				return arrTargets;
			}
			int[,] arrStep = nKind == 1 ? _arrKnightJump : _arrDirection;
			int nFirst = nKind == 2 ? 4 : 0, nLast = nKind == 3 ? 4 : 8;
			for (int d = nFirst; d < nLast; d++)
			{
				int f = nFile + arrStep[d, 0], r = nRank + arrStep[d, 1];
				while (IsOn(f, r))
				{
					Pieces udtTarget = _arrBoard[r * 8 + f];
					if (udtTarget == Pieces.None || IsWhite(udtTarget) != bWhite)
						arrTargets.Add(r * 8 + f);
					// Knight and king take one step; the others slide up to the first piece.
					if (udtTarget != Pieces.None || nKind == 1 || nKind == 5)
						break;
					f += arrStep[d, 0];
					r += arrStep[d, 1];
				}
			}
			// Castling: the right, an empty way, the rook in its corner, and neither the king's
			// square nor the one it passes attacked (the target square is checked with every move).
			int nRight = bWhite ? 1 : 4;
			if (nKind == 5 && nFrom == (bWhite ? 4 : 60) && !IsAttacked(_arrBoard, nFrom, !bWhite))
			{
				if ((_nCastling & nRight) != 0 && _arrBoard[nFrom + 1] == Pieces.None && _arrBoard[nFrom + 2] == Pieces.None
					&& _arrBoard[nFrom + 3] == Piece(3, bWhite) && !IsAttacked(_arrBoard, nFrom + 1, !bWhite))
					arrTargets.Add(nFrom + 2);
				if ((_nCastling & nRight * 2) != 0 && _arrBoard[nFrom - 1] == Pieces.None && _arrBoard[nFrom - 2] == Pieces.None
					&& _arrBoard[nFrom - 3] == Pieces.None && _arrBoard[nFrom - 4] == Piece(3, bWhite) && !IsAttacked(_arrBoard, nFrom - 1, !bWhite))
					arrTargets.Add(nFrom - 2);
			}
			return arrTargets;
		}

		/// <summary>A copy of the board after the move: en passant takes the pawn, castling moves the rook, a pawn on the last rank becomes udtPromotion (the queen if None).</summary>
		private Pieces[] After(int nFrom, int nTo, Pieces udtPromotion)
		{
			Pieces[] arrBoard = (Pieces[])_arrBoard.Clone();
			Pieces udtPiece = arrBoard[nFrom];
			int nKind = Kind(udtPiece);
			arrBoard[nTo] = udtPiece;
			arrBoard[nFrom] = Pieces.None;
			if (nKind == 0 && nTo == _nEnPassant && nFrom % 8 != nTo % 8)
				arrBoard[nFrom / 8 * 8 + nTo % 8] = Pieces.None;
			if (nKind == 0 && (nTo / 8 == 7 || nTo / 8 == 0))
				arrBoard[nTo] = udtPromotion == Pieces.None ? Piece(4, IsWhite(udtPiece)) : udtPromotion;
			if (nKind == 5 && Math.Abs(nTo - nFrom) == 2)
			{
				int nRook = nTo > nFrom ? nFrom + 3 : nFrom - 4;
				arrBoard[(nFrom + nTo) / 2] = arrBoard[nRook];
				arrBoard[nRook] = Pieces.None;
			}
			return arrBoard;
		}

		/// <summary>Whether the king of the colour stands attacked; a board without that king is never in check.</summary>
		private static bool IsInCheck(Pieces[] arrBoard, bool bWhite)
		{
			int nKing = Array.IndexOf(arrBoard, Piece(5, bWhite));
			return nKing >= 0 && IsAttacked(arrBoard, nKing, !bWhite);
		}

		/// <summary>Whether a piece of the colour (bByWhite) attacks the square.</summary>
		private static bool IsAttacked(Pieces[] arrBoard, int nSquare, bool bByWhite)
		{
			int nFile = nSquare % 8, nRank = nSquare / 8;
			int nPawnRank = nRank + (bByWhite ? -1 : 1);
			for (int nSide = -1; nSide <= 1; nSide += 2)
				if (IsOn(nFile + nSide, nPawnRank) && arrBoard[nPawnRank * 8 + nFile + nSide] == Piece(0, bByWhite))
					return true;
			for (int d = 0; d < 8; d++)
			{
				int f = nFile + _arrKnightJump[d, 0], r = nRank + _arrKnightJump[d, 1];
				if (IsOn(f, r) && arrBoard[r * 8 + f] == Piece(1, bByWhite))
					return true;
				f = nFile + _arrDirection[d, 0];
				r = nRank + _arrDirection[d, 1];
				if (IsOn(f, r) && arrBoard[r * 8 + f] == Piece(5, bByWhite))
					return true;
				// Straight lines are the rook's, diagonals the bishop's; both are the queen's.
				Pieces udtSlider = Piece(d < 4 ? 3 : 2, bByWhite);
				while (IsOn(f, r))
				{
					Pieces udtPiece = arrBoard[r * 8 + f];
					if (udtPiece == udtSlider || udtPiece == Piece(4, bByWhite))
						return true;
					if (udtPiece != Pieces.None)
						break;
					f += _arrDirection[d, 0];
					r += _arrDirection[d, 1];
				}
			}
			return false;
		}
		#endregion

		#region Helpers
		private static bool IsOn(int nFile, int nRank)
		{
			return nFile >= 0 && nFile < 8 && nRank >= 0 && nRank < 8;
		}

		/// <summary>0 pawn, 1 knight, 2 bishop, 3 rook, 4 queen, 5 king.</summary>
		private static int Kind(Pieces udtPiece)
		{
			int n = 0;
			for (int v = (int)udtPiece; v > 1; v >>= 1)
				n++;
			return n % 6;
		}

		private static bool IsWhite(Pieces udtPiece)
		{
			return udtPiece != Pieces.None && udtPiece < Pieces.BlackPawn;
		}

		private static Pieces Piece(int nKind, bool bWhite)
		{
			return (Pieces)(1 << (nKind + (bWhite ? 0 : 6)));
		}

		private static string Square(int nSquare)
		{
			return ((char)('a' + nSquare % 8)).ToString() + (char)('1' + nSquare / 8);
		}

		/// <summary>The square's number, or -1 for no square ("-").</summary>
		private static int Square(string strSquare)
		{
			string s = strSquare == null ? string.Empty : strSquare.ToLower();
			return s.Length == 2 && IsOn(s[0] - 'a', s[1] - '1') ? (s[1] - '1') * 8 + s[0] - 'a' : -1;
		}
		#endregion
	}
}
