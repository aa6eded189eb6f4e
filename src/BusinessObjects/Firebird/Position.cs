/*
 * Exposes one DataRow from the position table as a repertoire position: setters write values into
 * named columns, and getters convert them back. Enums are stored as their integer values, and
 * flags as 0 or 1 small integers. FEN is trimmed on read, matching the padded text the column
 * holds.
 */
using System;
using FirebirdSql.Data.FirebirdClient;
using ChessPositionTrainer.Utilities;

namespace ChessPositionTrainer.BusinessObjects.Firebird
{
	public class Position : BusinessObject
	{
		public Position()
		{
		}
		#region Fields

		public Guid GUID  
		{
			set{ Data["POSITIONGUID"] = value;}
			get{ return TypConvert.ConvertToGuid(Data["POSITIONGUID"]);}
		} 

		public Guid RepertoireGUID 
		{
			set{ Data["REPERTOIREGUID"] = value;}
			get{ return TypConvert.ConvertToGuid(Data["REPERTOIREGUID"]);}
		} 
		public string FEN 
		{
			set{ Data["FEN"] = value;}
			get{ return Convert.ToString(Data["FEN"]).Trim();}
		} 
		public ChessPositionTrainer.Utilities.enmColor ColorToMove 
		{
			// Stored as the enum's integer value and read back through Convert.ToInt16 before the
			// cast.
			set{ Data["COLORTOMOVE"] = (int)value;}
			get{ return (enmColor)Convert.ToInt16(Data["COLORTOMOVE"]);}
		}
		public string Comment 
		{
			set{ Data["COMMENT"] = value;}
			get{ return Convert.ToString(Data["COMMENT"]);}
		} 
		public string PositionEvaluation
		{
			set{ Data["POSITIONEVALUATION"] = value;}
			get{ return Convert.ToString(Data["POSITIONEVALUATION"]);}
		} 
		public string ComputerEvaluation 
		{
			set{Data["COMPUTEREVALUATION"] = value;}
			// Read as text here, while CandidateMove reads the same column name through
			// TypConvert.ConvertToDouble.
			get{return Convert.ToString(Data["COMPUTEREVALUATION"]);}
		} 
		public string Lable 
		{
			set{Data["LABLE"] = value;}
			get{return Convert.ToString(Data["LABLE"]);}
		} 
		public string TrainingResults 
		{
			set{Data["TRAININGRESULTS"] = value;}
			get{return Convert.ToString(Data["TRAININGRESULTS"]);}
		} 
		public enmPositionToDo ToDo 
		{
			set{Data["TODO"] = (int)value;}
			get
			{
				if (Data["TODO"] == DBNull.Value)
				{
					return enmPositionToDo.Nothing;
				}
				else
				{
					return (enmPositionToDo)Convert.ToInt16(Data["TODO"]);
				}
			}
		}
		public bool ForTraining 
		{
			// Stored as 1 for true and 0 for false.
			set{Data["FORTRAINING"] = Convert.ToInt16(value);}
			get{return TypConvert.ConvertToBool(Data["FORTRAINING"]);}
		}
		public bool StartPosition 
		{
			set{Data["STARTPOSITION"] = Convert.ToInt16(value);}
			// Read with TypConvert.ConvertToBool, the same way as FORTRAINING.
			get{return TypConvert.ConvertToBool(Data["STARTPOSITION"]);}
		}
		public DateTime TraingLastDate
		{
			set{Data["TRAININGLASTDATE"] = value;}
			get{return TypConvert.ConvertToDateTime(Data["TRAININGLASTDATE"]);}
		}
		public int TrainingScore 
		{
			set{Data["TRAININGSCORE"] = value;}
			get{return Convert.ToInt32(Data["TRAININGSCORE"]);}
		}
		#endregion



	}
}
