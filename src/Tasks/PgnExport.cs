using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using ChessPositionTrainer.components;
using ChessPositionTrainer.Utilities;

namespace ChessPositionTrainer.Tasks
{
	/// <summary>
	/// Writes a sub-repertoire's tree of candidate moves as PGN: from each start position (a
	/// position with moves that no move leads to) either one game with variations or one game per
	/// line (Ini.ExportType). The main line follows the best move, else the lowest Order.
	/// </summary>
	public class PgnExport : BaseTask
	{
		/// <summary>
		/// Assessment symbols as the program stores them (ImportGames reads NAGs into them) and
		/// the NAG written for each.
		/// </summary>
		private static readonly Dictionary<string, int> _arrNags = new Dictionary<string, int>
		{
			{ "!", 1 }, { "?", 2 }, { "!!", 3 }, { "??", 4 }, { "!?", 5 }, { "?!", 6 },
			{ "=", 10 }, { "÷", 13 }, { "²", 14 }, { "³", 15 }, { "±", 16 }, { "µ", 17 },
			{ "+-", 18 }, { "-+", 19 }, { "‡", 22 }, { "†", 24 }, { "ƒ", 36 }, { "‚", 40 },
			{ "©", 44 }, { "„", 132 }
		};

		#region Vars
		private string _strSubRepertoireName = string.Empty;
		private Dictionary<string, Position> _dicPositions = null;
		private TextWriter _coWriter = null;
		private StringBuilder _sbLine = new StringBuilder();
		/// <summary>No space before the next token (after "(", before ")").</summary>
		private bool _bGlue = false;
		/// <summary>A black move needs its number ("5...") at the start of a line and after a comment or variation.</summary>
		private bool _bNumber = true;
		private bool _bRootBlack = false;
		private int _nGame = 0;
		#endregion

		public void StartTask(PositionManager bomPositionManager, CandidateMoveManager bomCandidateMoveManager, string strFile, Ini boIni, string subRepertoireName)
		{
			_strSubRepertoireName = subRepertoireName;
			Start(bomPositionManager, bomCandidateMoveManager, strFile, boIni);
		}

		protected override void Run()
		{
			_dicPositions = GetPositionsByFEN();
			using (_coWriter = new StreamWriter(_strFile, false))
			{
				foreach (string strRoot in GetStartPositions())
				{
					_bRootBlack = IsBlackToMove(strRoot);
					HashSet<string> arrPath = new HashSet<string>();
					arrPath.Add(strRoot);
					if (_boIni.ExportType == enmExportType.ManyGames)
					{
						WriteGames(strRoot, new List<CandidateMove>(), arrPath);
					}
					else
					{
						BeginGame(strRoot);
						WriteLine(strRoot, 0, arrPath);
						EndGame();
					}
				}
			}
		}

		#region Tree
		/// <summary>
		/// FENs that have candidate moves but are reached by none, in the order of the move table.
		/// </summary>
		private List<string> GetStartPositions()
		{
			List<string> arrRoots = new List<string>();
			CandidateMove[] arrboMoves = _bomCandidateMoveManager.GetCandidateMoves();
			if (arrboMoves != null)
			{
				HashSet<string> arrReached = new HashSet<string>();
				foreach (CandidateMove boMove in arrboMoves)
				{
					arrReached.Add(boMove.AfterMoveFENnotation);
				}
				foreach (CandidateMove boMove in arrboMoves)
				{
					if (!arrReached.Contains(boMove.CurrentFENnotation) && !arrRoots.Contains(boMove.CurrentFENnotation))
					{
						arrRoots.Add(boMove.CurrentFENnotation);
					}
				}
			}
			return arrRoots;
		}

		/// <summary>
		/// The moves from strFEN, best move first, or null past the ExportMoveNumber limit
		/// (half-moves, as ImportGames counts them; 0 is no limit).
		/// </summary>
		private CandidateMove[] GetMoves(string strFEN, int nPly)
		{
			if (Stopped || (_boIni.ExportMoveNumber > 0 && nPly >= _boIni.ExportMoveNumber))
			{
				return null;
			}
			return _bomCandidateMoveManager.GetCandidateMoves(strFEN, "BestMove DESC, Order ASC");
		}

		/// <summary>
		/// One game: the main move, each other move as a variation, then the main line goes on.
		/// arrPath holds the FENs on the way here; a move back to one of them ends its line.
		/// </summary>
		private void WriteLine(string strFEN, int nPly, HashSet<string> arrPath)
		{
			CandidateMove[] arrboMoves = GetMoves(strFEN, nPly);
			if (arrboMoves == null)
			{
				return;
			}
			WriteMove(arrboMoves[0], nPly);
			for (int i = 1; i < arrboMoves.Length; i++)
			{
				Token("(");
				_bGlue = true;
				_bNumber = true;
				WriteMove(arrboMoves[i], nPly);
				FollowMove(arrboMoves[i], nPly, arrPath);
				_bGlue = true;
				Token(")");
				_bNumber = true;
			}
			FollowMove(arrboMoves[0], nPly, arrPath);
		}

		private void FollowMove(CandidateMove boMove, int nPly, HashSet<string> arrPath)
		{
			if (arrPath.Add(boMove.AfterMoveFENnotation))
			{
				WriteLine(boMove.AfterMoveFENnotation, nPly + 1, arrPath);
				arrPath.Remove(boMove.AfterMoveFENnotation);
			}
		}

		/// <summary>
		/// One game per line: each leaf (no moves, the move limit, or a move back into the line)
		/// writes the moves that lead to it.
		/// </summary>
		private void WriteGames(string strFEN, List<CandidateMove> arrboLine, HashSet<string> arrPath)
		{
			CandidateMove[] arrboMoves = GetMoves(strFEN, arrboLine.Count);
			if (arrboMoves == null)
			{
				if (!Stopped)
				{
					WriteGame(arrboLine);
				}
				return;
			}
			foreach (CandidateMove boMove in arrboMoves)
			{
				arrboLine.Add(boMove);
				if (arrPath.Add(boMove.AfterMoveFENnotation))
				{
					WriteGames(boMove.AfterMoveFENnotation, arrboLine, arrPath);
					arrPath.Remove(boMove.AfterMoveFENnotation);
				}
				else
				{
					WriteGame(arrboLine);
				}
				arrboLine.RemoveAt(arrboLine.Count - 1);
			}
		}

		private void WriteGame(List<CandidateMove> arrboLine)
		{
			BeginGame(arrboLine[0].CurrentFENnotation);
			for (int i = 0; i < arrboLine.Count; i++)
			{
				WriteMove(arrboLine[i], i);
			}
			EndGame();
		}
		#endregion

		#region PGN
		private void BeginGame(string strRoot)
		{
			_nGame++;
			WriteTag("Event", _strSubRepertoireName);
			WriteTag("Site", "?");
			WriteTag("Date", "????.??.??");
			WriteTag("Round", _boIni.ExportType == enmExportType.ManyGames ? _nGame.ToString() : "?");
			WriteTag("White", "?");
			WriteTag("Black", "?");
			WriteTag("Result", "*");
			if (strRoot != Consts.FEN_START_POSITION)
			{
				// The stored FENs have no move counters.
				WriteTag("SetUp", "1");
				WriteTag("FEN", strRoot + " 0 1");
			}
			_coWriter.WriteLine();
			_bNumber = true;
			Position boPosition;
			if (!_boIni.ExportExcludePositionComments && _dicPositions.TryGetValue(strRoot, out boPosition))
			{
				Comment(boPosition.Comment);
			}
		}

		private void EndGame()
		{
			Token("*");
			_coWriter.WriteLine(_sbLine.ToString());
			_coWriter.WriteLine();
			_sbLine.Length = 0;
		}

		private void WriteTag(string strName, string strValue)
		{
			_coWriter.WriteLine("[" + strName + " \"" + strValue.Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"]");
		}

		/// <summary>
		/// The move with its number, its assessment, the assessment of the position it leads to,
		/// and the comments of both, as far as the ExportExclude* settings let them.
		/// </summary>
		private void WriteMove(CandidateMove boMove, int nPly)
		{
			int nMove = 1 + (nPly + (_bRootBlack ? 1 : 0)) / 2;
			if (!IsBlackToMove(boMove.CurrentFENnotation))
			{
				Token(nMove + ".");
			}
			else if (_bNumber)
			{
				Token(nMove + "...");
			}
			Token(boMove.SANMove);
			_bNumber = false;

			Position boPosition;
			_dicPositions.TryGetValue(boMove.AfterMoveFENnotation, out boPosition);
			if (!_boIni.ExportExcludeMoveAssessments)
			{
				Assessment(boMove.MoveEvaluation);
			}
			if (boPosition != null && !_boIni.ExportExcludePositionAssessments)
			{
				Assessment(boPosition.PositionEvaluation);
			}
			if (!_boIni.ExportExcludeMoveComments)
			{
				Comment(boMove.Comment);
			}
			if (boPosition != null && !_boIni.ExportExcludePositionComments)
			{
				Comment(boPosition.Comment);
			}
			Progress();
		}

		/// <summary>
		/// A known symbol as its NAG; any other text (a game result, say) as a comment.
		/// </summary>
		private void Assessment(string strSymbol)
		{
			int nNag;
			if (_arrNags.TryGetValue(strSymbol, out nNag))
			{
				Token("$" + nNag);
			}
			else
			{
				Comment(strSymbol);
			}
		}

		private void Comment(string strComment)
		{
			string[] arrWords = strComment.Replace('}', ')').Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
			if (arrWords.Length == 0)
			{
				return;
			}
			arrWords[0] = "{" + arrWords[0];
			arrWords[arrWords.Length - 1] += "}";
			foreach (string strWord in arrWords)
			{
				Token(strWord);
			}
			_bNumber = true;
		}

		/// <summary>
		/// Adds a token to the move text, starting a new line before 80 characters.
		/// </summary>
		private void Token(string strToken)
		{
			if (_sbLine.Length > 0 && !_bGlue)
			{
				if (_sbLine.Length + strToken.Length >= 79)
				{
					_coWriter.WriteLine(_sbLine.ToString());
					_sbLine.Length = 0;
				}
				else
				{
					_sbLine.Append(' ');
				}
			}
			_bGlue = false;
			_sbLine.Append(strToken);
		}
		#endregion
	}
}
