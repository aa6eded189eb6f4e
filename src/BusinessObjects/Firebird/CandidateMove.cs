/*
 * Exposes one DataRow as a candidate move: setters write raw values into named columns, and
 * getters convert them back through Convert or TypConvert. It serves two row shapes. One is a
 * CANDIDATEMOVE row, used by the members down to BestMove. The other is the joined repertoire-move
 * row built by CandidateMoveManager.GetCandidateMovesForPositionId, which also carries SAN,
 * COMMENT, MOVEEVALUATION, RANK, BESTMOVE and REPERTOIREGUID. A member whose column is absent from
 * the row throws ArgumentException, as DataRow does for a missing column.
 */
using System;
using ChessPositionTrainer.Utilities;

namespace ChessPositionTrainer.BusinessObjects.Firebird
{
	public class CandidateMove:BusinessObject
	{
		public CandidateMove()
		{
		}

		public Guid GUID   
		{
			set{ Data["CANDIDATEMOVEGUID"] = value;}
			get{ return TypConvert.ConvertToGuid(Data["CANDIDATEMOVEGUID"]);}
		} 
		public Guid PositionGUID
		{
			set{ Data["POSITIONGUID"] = value;}
			get{ return TypConvert.ConvertToGuid(Data["POSITIONGUID"]);}
		} 
		public Guid RepertoireGUID
		{
			set{ Data["REPERTOIREGUID"] = value;}
			get{ return TypConvert.ConvertToGuid(Data["REPERTOIREGUID"]);}
		}
		public string BeforeMoveFEN
		{
			set{ Data["BEFOREMOVEFEN"] = value;}
			// Trimmed because FEN columns hold space-padded text; the manager queries
			// BEFOREMOVEFEN with the FEN padded to 70 characters.
			get{ return Convert.ToString(Data["BEFOREMOVEFEN"]).Trim();}
		}
		public string SAN
		{
			set{ Data["SAN"] = value;}
			get{ return Convert.ToString(Data["SAN"]);}
		} 
		public string AfterMoveFEN
		{
			set{ Data["AFTERMOVEFEN"] = value;}
			get{ return Convert.ToString(Data["AFTERMOVEFEN"]).Trim();}
		} 
		public string MoveEvaluation
		{
			set{ Data["MOVEEVALUATION"] = value;}
			get{ return Convert.ToString(Data["MOVEEVALUATION"]);}
		} 
		public string Comment
		{
			set{ Data["COMMENT"] = value;}
			get{ return Convert.ToString(Data["COMMENT"]);}
		}  
		public int Rank
		{
			set{ Data["RANK"] = value;}
			// Convert.ToInt16 throws on a DBNull rank and on values outside -32768 to 32767, even
			// though the property is an int.
			get{ return Convert.ToInt16(Data["RANK"]);}
		}
		public bool BestMove
		{
			// Stored as a small integer, 1 for true and 0 for false.
			set{ Data["BESTMOVE"] = Convert.ToInt16(value);}
			get{ return TypConvert.ConvertToBool(Data["BESTMOVE"]);}
		}

		// The members below read a REPERTOIREMOVE row joined with the position the move leads to
		// and its repertoire (CandidateMoveManager.GetCandidateMovesForPositionId).
		public Guid RepertoireMoveGUID
		{
			get{ return TypConvert.ConvertToGuid(Data["REPERTOIREMOVEGUID"]);}
		}
		public Guid RepertoirePositionGUID
		{
			get{ return TypConvert.ConvertToGuid(Data["REPERTOIREPOSITIONAFTERGUID"]);}
		}
		public int Ply
		{
			// PLY comes from the query's subquery: the lowest ply recorded for this move in
			// REPERTOIREMOVEPLY.
			get{ return TypConvert.ConvertToInt(Data["PLY"]);}
		}
		public int TrainingScore
		{
			get{ return TypConvert.ConvertToInt(Data["TRAININGSCORE"]);}
		}
		public string PositionEvaluation
		{
			get{ return TypConvert.ConvertToString(Data["POSITIONEVALUATION"]).Trim();}
		}
		/// <summary>
		/// double.MinValue when the position has no computer evaluation.
		/// </summary>
		public double ComputerEvaluation
		{
			get{ return TypConvert.ConvertToDouble(Data["COMPUTEREVALUATION"]);}
		}
		public string Title
		{
			get{ return TypConvert.ConvertToString(Data["TITLE"]);}
		}
	}
}
