/*
 * Builds RepertoirePly objects for the REPERTOIREMOVEPLY table. NewRepertoirePly only builds one
 * in memory from the repertoire, move and ply values and does not touch the database.
 * GetRepertoirePly queries by those same three values and maps the matching row through
 * ConvertDataRowToRepertoirePly. Every object this manager creates has a null parent.
 */
using System;
using System.Data;
using FirebirdSql.Data.FirebirdClient;
using ChessPositionTrainer.BusinessObjects.Firebird;

namespace ChessPositionTrainer.ObjectModel.BusinessObjects
{
	/// <summary>
	/// Summary description for RepertoirePly.
	/// </summary>
	public class RepertoirePlyManager
	{
		public RepertoirePlyManager()
		{
		}

		#region Public Methods
		public static RepertoirePly NewRepertoirePly(Guid repertoireId, Guid repertoireMoveId, int ply)
		{
			RepertoirePly repertoirePly = new RepertoirePly(null);
			repertoirePly.RepertoireGUID = repertoireId;
			repertoirePly.RepertoireMoveGUID = repertoireMoveId;
			repertoirePly.Ply = ply;
			return repertoirePly;
		}


		public static RepertoirePly GetRepertoirePly(Guid repertoireId, Guid repertoireMoveId, int ply)
		{
			// Existing adapter parameters are cleared first, and the three typed parameters are
			// then added and given values by name.
			FbDataAdapter da = DatabaseHelper.GetDataUpdater("SELECT * FROM REPERTOIREMOVEPLY WHERE REPERTOIREGUID = @REPERTOIREGUID AND REPERTOIREMOVEGUID = @REPERTOIREMOVEGUID AND PLY = @PLY");
			da.SelectCommand.CommandType = CommandType.Text;
			da.SelectCommand.Parameters.Clear();
			da.SelectCommand.Parameters.Add("@REPERTOIREGUID", FbDbType.Char);
			da.SelectCommand.Parameters["@REPERTOIREGUID"].Value = repertoireId;
			da.SelectCommand.Parameters.Add("@REPERTOIREMOVEGUID", FbDbType.Char);
			da.SelectCommand.Parameters["@REPERTOIREMOVEGUID"].Value = repertoireMoveId;
			da.SelectCommand.Parameters.Add("@PLY", FbDbType.Integer);
			da.SelectCommand.Parameters["@PLY"].Value = ply;
			DataTable dt = new DataTable();
			da.Fill(dt);
			// An object is returned only when exactly one row matches; both zero and several
			// matching rows give null.
			if (dt.Rows.Count == 1)
			{
				return (ConvertDataRowToRepertoirePly(dt.Rows[0]));
			}
			return null;
		}


		public static void UpdateRepertoirePly(RepertoirePly boRepertoirePly)
		{
			
		}

		public static void SaveRepertoirePly(RepertoirePly boRepertoirePly)
		{
			
		}

		public static void SaveUpdateRepertoirePly(RepertoirePly boRepertoirePly)
		{
			
		}
		#endregion
		
		#region Private Methods
		private static RepertoirePly ConvertDataRowToRepertoirePly(DataRow dtRow)
		{
			// Maps only the three key columns; other columns in the row are ignored.
			RepertoirePly repertoirePly = new RepertoirePly(null);
			repertoirePly.RepertoireGUID = ChessPositionTrainer.Utilities.TypConvert.ConvertToGuid(dtRow["REPERTOIREGUID"]);
			repertoirePly.RepertoireMoveGUID = ChessPositionTrainer.Utilities.TypConvert.ConvertToGuid(dtRow["REPERTOIREMOVEGUID"]);
			repertoirePly.Ply = ChessPositionTrainer.Utilities.TypConvert.ConvertToInt(dtRow["PLY"]);
			return repertoirePly;
		}
		#endregion
	}
}
