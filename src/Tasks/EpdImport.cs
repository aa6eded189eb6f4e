using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using ChessPositionTrainer.Utilities;

namespace ChessPositionTrainer.Tasks
{
	/// <summary>
	/// Reads EPD lines (as EpdExport writes them) into the sub-repertoire's positions. A position
	/// not yet there is added with Ini.ImportAddNewPosition; "ce" goes into the computer
	/// evaluation with ImportUpdateComputerAssessment (read from the side to move or from White's
	/// side, Ini.ImportPointOfView), "c1" into the assessment with ImportUpdateNotatorAssessment.
	/// A new position takes all of them; "c0" fills an empty comment.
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
					Progress();
				}
			}
			finally
			{
				// What was read before a stop is kept.
				_bomPositionManager.Commit();
			}
		}
	}
}
