using System;
using System.Collections;

namespace ChessPositionTrainer.Forms.PGN.Firebird
{
	/// <summary>
	/// A position read from the PGN games during the import, with the moves that leave it; the
	/// import writes them to the database once all games are read.
	/// </summary>
	internal class ImportPosition
	{
		private ArrayList _arrMoves = new ArrayList();

		public string Fen;
		/// <summary>
		/// The database key, set when the position is written.
		/// </summary>
		public Guid PositionId = Guid.Empty;
		/// <summary>
		/// True when writing the position added it, so its moves need no existence check.
		/// </summary>
		public bool NewPosition = false;
		public string Comment = string.Empty;
		public string Evaluation = string.Empty;

		public ImportPosition(string strFen)
		{
			Fen = strFen;
		}

		public int GetNumberOfMoves()
		{
			return _arrMoves.Count;
		}

		public ImportMove GetMove(int nIndex)
		{
			return (ImportMove)_arrMoves[nIndex];
		}

		public void AddMove(ImportMove boMove)
		{
			_arrMoves.Add(boMove);
		}

		public bool MoveExists(string strSan, int nPly)
		{
			return FindMove(strSan, nPly) != null;
		}

		public void UpdateMoveComment(string strSan, int nPly, string strComment)
		{
			ImportMove boMove = FindMove(strSan, nPly);
			if (boMove != null)
			{
				boMove.Comment = strComment;
			}
		}

		public void UpdateMoveEvaluation(string strSan, int nPly, string strEvaluation)
		{
			ImportMove boMove = FindMove(strSan, nPly);
			if (boMove != null)
			{
				boMove.Evaluation = strEvaluation;
			}
		}

		private ImportMove FindMove(string strSan, int nPly)
		{
			foreach (ImportMove boMove in _arrMoves)
			{
				if (boMove.San == strSan && boMove.Ply == nPly)
				{
					return boMove;
				}
			}
			return null;
		}
	}

	/// <summary>
	/// A move of an ImportPosition: its SAN, the position it leads to and its ply in the game.
	/// </summary>
	internal class ImportMove
	{
		public string San;
		public string FenAfter;
		public int Ply;
		public string Comment = string.Empty;
		public string Evaluation = string.Empty;

		public ImportMove(string strSan, string strFenAfter, int nPly)
		{
			San = strSan;
			FenAfter = strFenAfter;
			Ply = nPly;
		}
	}
}
