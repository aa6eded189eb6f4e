/*
 * Reads, creates, stores and deletes rows of the Firebird REPERTOIREMOVE table, converting between
 * those rows and RepertoireMove objects through commands and adapters obtained from
 * DatabaseHelper. NewRepertoireMove builds an unsaved object with a fresh comb GUID and isNew set.
 * SaveRepertoireMove uses that flag to pick INSERT or UPDATE and clears it once the statement has
 * run, so saving the same object again updates the row. Objects loaded through GetRepertoireMove
 * come back with isNew false. CheckAndAddRepertoireMove works differently: it only fills and runs
 * a command the caller has already prepared, so many moves can be written through one command
 * object.
 */
using System;
using System.Data;
using ChessPositionTrainer.Utilities;
using FirebirdSql.Data.FirebirdClient;
using ChessPositionTrainer.BusinessObjects.Firebird;

namespace ChessPositionTrainer.ObjectModel.BusinessObjects
{
	/// <summary>
	/// Summary description for RepertoireMove.
	/// </summary>
	public class RepertoireMoveManager
	{
		public RepertoireMoveManager()
		{
		}

		#region Public Methods
		/// <summary>
		/// Counts the rows that match all three values (repertoire, position before the move, and
		/// SAN text) and returns true when the count is above zero, so any match at all counts as
		/// existing.
		/// </summary>
		public static bool ExistsRepertoireMove(Guid gidRepertoire, Guid gidRepertoirePositionBefore,
			string strSAN)
		{
			FbCommand cmd = DatabaseHelper.GetCommand("SELECT COUNT(*) FROM REPERTOIREMOVE WHERE REPERTOIREGUID = @REPERTOIREGUID AND REPERTOIREPOSITIONBEFOREGUID = @REPERTOIREPOSITIONBEFOREGUID AND SAN = @SAN");
			cmd.Parameters.Add("@REPERTOIREGUID", gidRepertoire);
			cmd.Parameters.Add("@REPERTOIREPOSITIONBEFOREGUID", gidRepertoirePositionBefore);
			cmd.Parameters.Add("@SAN", strSAN);
			return (Convert.ToInt16(cmd.ExecuteScalar()) > 0);
		}

		public static RepertoireMove GetRepertoireMove(Guid repertoireMoveId)
		{
			// The adapter's select command is cleared and given one explicitly typed parameter
			// before Fill, so only the move key filters the query.
			FbDataAdapter da = DatabaseHelper.GetDataUpdater("SELECT * FROM REPERTOIREMOVE WHERE REPERTOIREMOVEGUID = @REPERTOIREMOVEGUID");
			da.SelectCommand.CommandType = CommandType.Text;
			da.SelectCommand.Parameters.Clear();
			FbParameter parRepertoireMoveGUID = new FbParameter("@REPERTOIREMOVEGUID", FbDbType.Char);
			parRepertoireMoveGUID.Value = repertoireMoveId;
			// Octets makes the provider send the Guid as raw bytes instead of text in a character
			// set.
			parRepertoireMoveGUID.Charset = FbCharset.Octets;
			parRepertoireMoveGUID.Direction = ParameterDirection.Input;
			da.SelectCommand.Parameters.Add(parRepertoireMoveGUID);
			DataTable dt = new DataTable();
			da.Fill(dt);
			// A missing key gives an empty table and the method returns null; if several rows
			// matched, only the first would be mapped.
			if (dt.Rows.Count > 0)
			{
				return (ConvertDataRowToRepertoireMove(dt.Rows[0]));
			}
			return null;
		}

		/// <summary>
		/// Builds the object in memory only; nothing is written until SaveRepertoireMove is called.
		/// Comment and MoveEvaluation stay unset here and are stored as whatever those properties
		/// hold at save time.
		/// </summary>
		public static RepertoireMove NewRepertoireMove(Guid gidRepertoireGUID, Guid gidRepertoirePositionBeforeGUID,
			Guid gidRepertoirePositionAfterGUID, string SAN, int nRank, bool bBestMove)
		{
			RepertoireMove boRepertoireMove = new RepertoireMove();
			boRepertoireMove.RepertoireMoveGUID = TypConvert.NewCombGuid();
			boRepertoireMove.RepertoireGUID = gidRepertoireGUID;
			boRepertoireMove.RepertoirePositionBeforeGUID = gidRepertoirePositionBeforeGUID;
			boRepertoireMove.RepertoirePositionAfterGUID = gidRepertoirePositionAfterGUID;
			boRepertoireMove.SAN = SAN;
			boRepertoireMove.Rank = nRank;
			boRepertoireMove.BestMove = bBestMove;
			// isNew true is what makes the next SaveRepertoireMove issue an INSERT rather than an
			// UPDATE.
			boRepertoireMove.isNew = true;
			return boRepertoireMove;
		}

		public static void SaveRepertoireMove(RepertoireMove boRepertoireMove)
		{
			FbCommand cmdRepertoireMove;
			if (boRepertoireMove.isNew)
			{
				cmdRepertoireMove = DatabaseHelper.GetCommand("INSERT INTO REPERTOIREMOVE (REPERTOIREMOVEGUID, REPERTOIREGUID, REPERTOIREPOSITIONBEFOREGUID, " +
					"REPERTOIREPOSITIONAFTERGUID, SAN, COMMENT, MOVEEVALUATION, RANK, BESTMOVE) VALUES " +
					"(@REPERTOIREMOVEGUID, @REPERTOIREGUID, @REPERTOIREPOSITIONBEFOREGUID, @RepertoirePositionAfterGUID, " +
					"@SAN, @COMMENT, @MOVEEVALUATION, @RANK, @BESTMOVE)");
			}
			else
			{
				// The UPDATE assigns the key column its own value and matches on it, so both
				// statements can share the one parameter list added below.
				cmdRepertoireMove = DatabaseHelper.GetCommand("UPDATE REPERTOIREMOVE SET " +
					"REPERTOIREMOVEGUID = @REPERTOIREMOVEGUID, REPERTOIREGUID = @REPERTOIREGUID, REPERTOIREPOSITIONBEFOREGUID = @REPERTOIREPOSITIONBEFOREGUID, " +
					"RepertoirePositionAfterGUID = @RepertoirePositionAfterGUID, SAN = @SAN, COMMENT = @COMMENT, MOVEEVALUATION = @MOVEEVALUATION, " +
					"RANK = @RANK, BESTMOVE = @BESTMOVE WHERE REPERTOIREMOVEGUID = @REPERTOIREMOVEGUID");
			}
			cmdRepertoireMove.CommandType = CommandType.Text;
			cmdRepertoireMove.Parameters.Add("@REPERTOIREMOVEGUID", boRepertoireMove.RepertoireMoveGUID);
			cmdRepertoireMove.Parameters.Add("@REPERTOIREGUID", boRepertoireMove.RepertoireGUID);
			cmdRepertoireMove.Parameters.Add("@REPERTOIREPOSITIONBEFOREGUID", boRepertoireMove.RepertoirePositionBeforeGUID);
			cmdRepertoireMove.Parameters.Add("@REPERTOIREPOSITIONAFTERGUID", boRepertoireMove.RepertoirePositionAfterGUID);
			cmdRepertoireMove.Parameters.Add("@SAN", boRepertoireMove.SAN);
			cmdRepertoireMove.Parameters.Add("@COMMENT", boRepertoireMove.Comment); 
			cmdRepertoireMove.Parameters.Add("@MOVEEVALUATION", boRepertoireMove.MoveEvaluation);
			cmdRepertoireMove.Parameters.Add("@RANK", boRepertoireMove.Rank);
			cmdRepertoireMove.Parameters.Add("@BESTMOVE", boRepertoireMove.BestMove);
			cmdRepertoireMove.ExecuteNonQuery();
			// The flag is cleared only after ExecuteNonQuery returns; if the statement throws, the
			// object stays marked new and a later save tries the INSERT again.
			boRepertoireMove.isNew = false;
		}

		public static void DeleteRepertoireMove(Guid gidRepertoireMove)
		{
			// The affected-row count is not checked, so deleting a key that has no row completes
			// without any error.
			FbCommand cmd = DatabaseHelper.GetCommand("DELETE FROM REPERTOIREMOVE WHERE REPERTOIREMOVEGUID = @REPERTOIREMOVEGUID");
			FbParameter parRepertoireMoveGUID = new FbParameter("@REPERTOIREMOVEGUID", FbDbType.Char);
			parRepertoireMoveGUID.Value = gidRepertoireMove;
			parRepertoireMoveGUID.Charset = FbCharset.Octets;
			cmd.Parameters.Add(parRepertoireMoveGUID);
			cmd.ExecuteNonQuery();
		}
		#endregion

		#region Private Methods
		/// <summary>
		/// Maps one REPERTOIREMOVE row to an object that is marked as already stored.
		/// RepertoireGUID is read from the row as well.
		/// </summary>
		private static RepertoireMove ConvertDataRowToRepertoireMove(DataRow dtRow)
		{
			RepertoireMove boRepertoireMove = new RepertoireMove();
  
			// Marked as already stored, so passing this object to SaveRepertoireMove issues an
			// UPDATE.
			boRepertoireMove.isNew = false;
			boRepertoireMove.RepertoireMoveGUID = TypConvert.ConvertToGuid(dtRow["REPERTOIREMOVEGUID"]);
			boRepertoireMove.RepertoireGUID = TypConvert.ConvertToGuid(dtRow["REPERTOIREGUID"]);
			boRepertoireMove.RepertoirePositionBeforeGUID = TypConvert.ConvertToGuid(dtRow["REPERTOIREPOSITIONBEFOREGUID"]);
			boRepertoireMove.RepertoirePositionAfterGUID = TypConvert.ConvertToGuid(dtRow["REPERTOIREPOSITIONAFTERGUID"]);
			boRepertoireMove.SAN = TypConvert.ConvertToString(dtRow["SAN"]);
			boRepertoireMove.Comment = TypConvert.ConvertToString(dtRow["COMMENT"]);
			boRepertoireMove.MoveEvaluation = TypConvert.ConvertToString(dtRow["MOVEEVALUATION"]);
			// Ply is not read from the row, so the Ply of a loaded move keeps its initial value.
			boRepertoireMove.Rank = TypConvert.ConvertToInt(dtRow["RANK"]);
			boRepertoireMove.BestMove = TypConvert.ConvertToBool(dtRow["BESTMOVE"]);
			return boRepertoireMove;
		}
		#endregion

		// SAME AS ABOVE JUST WITH A COMMAND OBJECT - USED FOR INSERT BULK OPERATIONS

		#region Public Methods
		public static void UpdateComment(string comment,FbCommand cmd)
		{
		
		}

		
		
		/// <summary>
		/// fills the parameters of the given command with the RepertoireMove and executes it;
		/// checkExist tells the command whether to check for an existing move first
		/// </summary>
		/// <param name="boRepertoireMove"></param>
		/// <param name="cmd"></param>
		/// <param name="checkExist"></param>
		public static void CheckAndAddRepertoireMove(RepertoireMove boRepertoireMove,FbCommand cmd, bool checkExist)
		{

			// The command must already hold every parameter named below, including @PLY and
			// @CHECKEXIST; otherwise the lookup throws and the exception goes on to the caller.
			try
			{
				cmd.Parameters["@REPERTOIREMOVEGUID"].Value = boRepertoireMove.RepertoireMoveGUID;

				cmd.Parameters["@REPERTOIREGUID"].Value = boRepertoireMove.RepertoireGUID;
				cmd.Parameters["@REPERTOIREPOSITIONBEFOREGUID"].Value = boRepertoireMove.RepertoirePositionBeforeGUID;
				cmd.Parameters["@REPERTOIREPOSITIONAFTERGUID"].Value = boRepertoireMove.RepertoirePositionAfterGUID;
				cmd.Parameters["@SAN"].Value = boRepertoireMove.SAN;
				cmd.Parameters["@COMMENT"].Value = boRepertoireMove.Comment; 
				cmd.Parameters["@MOVEEVALUATION"].Value = boRepertoireMove.MoveEvaluation;
				cmd.Parameters["@RANK"].Value = boRepertoireMove.Rank;
				cmd.Parameters["@BESTMOVE"].Value = boRepertoireMove.BestMove;
				// Unlike the single-row save, this path also writes the move's Ply value.
				cmd.Parameters["@PLY"].Value = boRepertoireMove.Ply;

				// The boolean is passed to the command as the integer 1 or 0.
				if (checkExist)
					cmd.Parameters["@CHECKEXIST"].Value = 1;
				else
					cmd.Parameters["@CHECKEXIST"].Value = 0;

				// Any database error during this call goes on to the caller, so a bulk insert
				// does not go on as if the move were stored.
				cmd.ExecuteNonQuery();
			}
			catch (Exception )
			{
				// A bare throw rethrows the same exception with its original stack trace.
				throw;
			}


		}
		#endregion
	}
}
