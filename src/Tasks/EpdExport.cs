using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace ChessPositionTrainer.Tasks
{
	/// <summary>
	/// Writes the sub-repertoire's positions as EPD, one line each: the four FEN fields, then
	/// "ce" (computer evaluation in centipawns from the side to move, as EPD has it; the program
	/// keeps it in pawns from White's side), "c0" (the comment) and "c1" (the assessment symbol).
	/// With Ini.ExportEpdOnlyLeavesNodes only positions without candidate moves are written.
	/// </summary>
	public class EpdExport : BaseTask
	{
		public void StartTask(PositionManager bomPositionManager, CandidateMoveManager bomCandidateMoveManager, string strFile, Ini boIni)
		{
			Start(bomPositionManager, bomCandidateMoveManager, strFile, boIni);
		}

		protected override void Run()
		{
			HashSet<string> arrWithMoves = new HashSet<string>();
			CandidateMove[] arrboMoves = _bomCandidateMoveManager.GetCandidateMoves();
			if (arrboMoves != null)
			{
				foreach (CandidateMove boMove in arrboMoves)
				{
					arrWithMoves.Add(boMove.CurrentFENnotation);
				}
			}

			Position[] arrboPositions = _bomPositionManager.GetPositions();
			using (StreamWriter coWriter = new StreamWriter(_strFile, false))
			{
				if (arrboPositions == null)
				{
					return;
				}
				foreach (Position boPosition in arrboPositions)
				{
					if (Stopped)
					{
						return;
					}
					if (_boIni.ExportEpdOnlyLeavesNodes && arrWithMoves.Contains(boPosition.FENnotation))
					{
						continue;
					}
					StringBuilder sbLine = new StringBuilder(boPosition.FENnotation);
					if (boPosition.ComputerEvaluation != double.MinValue)
					{
						double dblCentipawns = boPosition.ComputerEvaluation * (IsBlackToMove(boPosition.FENnotation) ? -100 : 100);
						sbLine.Append(" ce " + Math.Round(dblCentipawns).ToString(CultureInfo.InvariantCulture) + ";");
					}
					AppendString(sbLine, "c0", boPosition.Comment);
					AppendString(sbLine, "c1", boPosition.PositionEvaluation);
					coWriter.WriteLine(sbLine.ToString());
					Progress();
				}
			}
		}

		/// <summary>
		/// A string operand may hold neither a double quote nor a line break.
		/// </summary>
		private static void AppendString(StringBuilder sbLine, string strOpcode, string strValue)
		{
			if (strValue != string.Empty)
			{
				sbLine.Append(" " + strOpcode + " \"" + strValue.Replace('"', '\'').Replace("\r", "").Replace('\n', ' ') + "\";");
			}
		}
	}
}
