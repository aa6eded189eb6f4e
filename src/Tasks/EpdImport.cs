using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using Cafechess.Parsers;
using Cafechess.Validation;
using ChessPositionTrainer.Utilities;

namespace ChessPositionTrainer.Tasks
{
	/// <summary>
	/// Reads EPD lines (as EpdExport writes them) into the sub-repertoire's positions. A position
	/// not yet there is added with Ini.ImportAddNewPosition; "ce" goes into the computer
	/// evaluation with ImportUpdateComputerAssessment (read from the side to move or from White's
	/// side, Ini.ImportPointOfView), "c1" into the assessment with ImportUpdateNotatorAssessment.
	/// A new position takes all of them; "c0" fills an empty comment. The moves of "bm" and "pm"
	/// become candidate moves as Ini.ImportAddNewMoves chooses them. A line whose board field is
	/// no FEN placement is passed over.
	/// </summary>
	public class EpdImport : BaseTask
	{
		/// <summary>
		/// One operation: the opcode, then a quoted string or the operands up to ';'.
		/// </summary>
		private static readonly Regex _coOperation = new Regex("([A-Za-z]\\w*)\\s+(?:\"([^\"]*)\"|([^;\"]*))");

		public void StartTask(PositionManager bomPositionManager, CandidateMoveManager bomCandidateMoveManager, string strFile, Ini boIni)
		{
			Start(bomPositionManager, bomCandidateMoveManager, strFile, boIni);
		}

		protected override void Run()
		{
			Dictionary<string, Position> dicPositions = GetPositionsByFEN();
			StandardValidation coBitBoard = new StandardValidation();
			FenNotation coFen = new FenNotation();
			coFen.AddEvents(coBitBoard);
			coBitBoard.FenFormat = "{0} {1} {2} {3}";
			try
			{
				foreach (string strLine in File.ReadAllLines(_strFile))
				{
					if (Stopped)
					{
						return;
					}
					string[] arrFields = strLine.Split(new char[] { ' ', '\t' }, 5, StringSplitOptions.RemoveEmptyEntries);
					if (arrFields.Length < 4)
					{
						continue;
					}
					string strFEN = string.Join(" ", arrFields, 0, 4);
					try
					{
						coFen.Parse(strFEN);
					}
					catch (FormatException)
					{
						continue;
					}
					Dictionary<string, string> dicOperations = new Dictionary<string, string>();
					if (arrFields.Length == 5)
					{
						foreach (Match coMatch in _coOperation.Matches(arrFields[4]))
						{
							dicOperations[coMatch.Groups[1].Value] = coMatch.Groups[2].Success ? coMatch.Groups[2].Value : coMatch.Groups[3].Value.Trim();
						}
					}

					Position boPosition;
					bool bNew = !dicPositions.TryGetValue(strFEN, out boPosition);
					if (bNew)
					{
						if (!_boIni.ImportAddNewPosition)
						{
							continue;
						}
						// As CreateNewPositionTable sets up the start position.
						boPosition = _bomPositionManager.NewPosition();
						boPosition.FENnotation = strFEN;
						boPosition.ColorToMove = IsBlackToMove(strFEN) ? enmColor.Black : enmColor.White;
						boPosition.TrainingScore = 0;
						boPosition.TrainingResults = "0000000000";
						boPosition.TraingLastDate = DateTime.Now;
						boPosition.ForTraining = true;
						dicPositions.Add(strFEN, boPosition);
					}

					string strValue;
					if ((bNew || _boIni.ImportUpdateComputerAssessment) && dicOperations.TryGetValue("ce", out strValue))
					{
						double dblPawns = double.Parse(strValue, NumberStyles.Float, CultureInfo.InvariantCulture) / 100;
						if (_boIni.ImportPointOfView == enmImportPointOfView.SideToMove && IsBlackToMove(strFEN))
						{
							dblPawns = -dblPawns;
						}
						boPosition.ComputerEvaluation = dblPawns;
					}
					if ((bNew || _boIni.ImportUpdateNotatorAssessment) && dicOperations.TryGetValue("c1", out strValue))
					{
						boPosition.PositionEvaluation = strValue;
					}
					if (boPosition.Comment == string.Empty && dicOperations.TryGetValue("c0", out strValue))
					{
						boPosition.Comment = strValue;
					}
					_bomPositionManager.SavePosition(boPosition, false);
					AddMoves(coFen, coBitBoard, strFEN, dicOperations, dicPositions);
					Progress();
				}
			}
			finally
			{
				// What was read before a stop is kept.
				_bomPositionManager.Commit();
				_bomCandidateMoveManager.Commit();
			}
		}

		/// <summary>
		/// Adds the moves of "bm" and then "pm" (all, the first one, those of "bm" or none) that
		/// the rules allow and the position doesn't have yet as its candidate moves, each with the
		/// position after it, as a move entered on the board (AfterMove, SaveNewPosition).
		/// </summary>
		private void AddMoves(FenNotation coFen, StandardValidation coBitBoard, string strFEN, Dictionary<string, string> dicOperations, Dictionary<string, Position> dicPositions)
		{
			if (_boIni.ImportAddNewMoves == enmImportMoves.None)
			{
				return;
			}
			List<string> arrMoves = new List<string>();
			string strValue;
			if (dicOperations.TryGetValue("bm", out strValue))
			{
				arrMoves.AddRange(strValue.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries));
			}
			if (_boIni.ImportAddNewMoves != enmImportMoves.BestMove && dicOperations.TryGetValue("pm", out strValue))
			{
				arrMoves.AddRange(strValue.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries));
			}
			if (_boIni.ImportAddNewMoves == enmImportMoves.OnlyFirstMove && arrMoves.Count > 1)
			{
				arrMoves.RemoveRange(1, arrMoves.Count - 1);
			}
			foreach (string strSAN in arrMoves)
			{
				coFen.Parse(strFEN);
				CandidateMove[] arrboMoves = _bomCandidateMoveManager.GetCandidateMoves(strFEN);
				if (!coBitBoard.Move(strSAN) || (arrboMoves != null && Array.Exists(arrboMoves, delegate(CandidateMove boMove) { return boMove.SANMove == strSAN || boMove.AfterMoveFENnotation == coBitBoard.FenNotation; })))
				{
					continue;
				}
				CandidateMove boCandidateMove = _bomCandidateMoveManager.NewCandidateMove();
				boCandidateMove.SANMove = strSAN;
				boCandidateMove.CurrentFENnotation = strFEN;
				boCandidateMove.Order = (arrboMoves == null ? 0 : arrboMoves.Length) + 1;
				boCandidateMove.AfterMoveFENnotation = coBitBoard.FenNotation;
				_bomCandidateMoveManager.SaveCandidateMove(boCandidateMove, false);
				if (!dicPositions.ContainsKey(boCandidateMove.AfterMoveFENnotation))
				{
					Position boPosition = _bomPositionManager.NewPosition();
					boPosition.ColorToMove = coBitBoard.SideToMove ? enmColor.White : enmColor.Black;
					boPosition.FENnotation = boCandidateMove.AfterMoveFENnotation;
					boPosition.Lable = string.Empty;
					boPosition.ForTraining = true;
					boPosition.ToDo = enmPositionToDo.Nothing;
					boPosition.TraingLastDate = DateTime.MinValue;
					boPosition.TrainingScore = 0;
					boPosition.TrainingResults = "0000000000";
					_bomPositionManager.SavePosition(boPosition, false);
					dicPositions.Add(boPosition.FENnotation, boPosition);
				}
			}
		}
	}
}
