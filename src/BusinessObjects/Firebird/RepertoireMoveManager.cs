/*
 * Reads and writes rows of the REPERTOIREMOVE table for RepertoireMove objects, using commands
 * from DatabaseHelper. NewRepertoireMove builds an unsaved move with a new comb Guid and isNew
 * set. SaveRepertoireMove then chooses INSERT or UPDATE from that flag and clears it once the
 * statement has run. ExistsRepertoireMove lets a caller test for a move with the same SAN from the
 * same position before adding one. CheckAndAddRepertoireMove instead fills a command that the
 * caller has already prepared, so one command can be run for many moves, with a CHECKEXIST value
 * of 1 or 0 passed alongside each move.
 */
using System;
using FirebirdSql.Data.FirebirdClient;
using System.Data;
using ChessPositionTrainer.Utilities;

namespace ChessPositionTrainer.BusinessObjects.Firebird
{
    /// <summary>
    /// Zusammenfassungsbeschreibung für RepertoireMoveManager
    /// </summary>
    public class RepertoireMoveManager
    {
        public RepertoireMoveManager()
        {
            
        }

        /// <summary>
        /// A move is treated as existing when any row matches all three values: the repertoire, the
        /// position before, and the exact SAN text.
        /// </summary>
        public bool ExistsRepertoireMove(Guid gidRepertoire, Guid gidRepertoirePositionBefore, string strSAN)
        {
            FbCommand cmd;
            cmd = DatabaseHelper.GetCommand("SELECT COUNT(*) FROM REPERTOIREMOVE WHERE REPERTOIREGUID = @REPERTOIREGUID AND REPERTOIREPOSITIONBEFOREGUID = @REPERTOIREPOSITIONBEFOREGUID AND SAN = @SAN");

            cmd.Parameters.Add("@REPERTOIREGUID", gidRepertoire);
            cmd.Parameters.Add("@REPERTOIREPOSITIONBEFOREGUID", gidRepertoirePositionBefore);
            cmd.Parameters.Add("@SAN", strSAN);

            return (Convert.ToInt16(cmd.ExecuteScalar()) > 0);
        }

        public RepertoireMove GetRepertoireMove()
        {
            return null;
        }


        /// <summary>
        /// Comment and MoveEvaluation stay null and Ply stays 0, because this method does not set
        /// them.
        /// </summary>
        public RepertoireMove NewRepertoireMove(Guid gidRepertoireGUID, Guid gidRepertoirePositionBeforeGUID, Guid gidRepertoirePositionAfterGUID, string SAN, int nRank, bool bBestMove)
        {
            RepertoireMove boRepertoireMove = new RepertoireMove();
            boRepertoireMove.RepertoireMoveGUID = ChessPositionTrainer.Utilities.TypConvert.NewCombGuid();
            boRepertoireMove.RepertoireGUID = gidRepertoireGUID;
            boRepertoireMove.RepertoirePositionBeforeGUID = gidRepertoirePositionBeforeGUID;
            boRepertoireMove.RepertoirePositionAfterGUID = gidRepertoirePositionAfterGUID;
            boRepertoireMove.SAN = SAN;
            boRepertoireMove.Rank = nRank;
            boRepertoireMove.BestMove = bBestMove;

            boRepertoireMove.isNew = true;
            return boRepertoireMove;
        }
        
        /// <summary>
        /// Writes the move with the statement chosen by isNew. The UPDATE finds its row by
        /// REPERTOIREMOVEGUID, and neither statement writes Ply.
        /// </summary>
        public void SaveRepertoireMove(RepertoireMove boRepertoireMove)
        {
            FbCommand cmd;

            if (boRepertoireMove.isNew == true)
            {
                cmd = DatabaseHelper.GetCommand("INSERT INTO REPERTOIREMOVE (REPERTOIREMOVEGUID, REPERTOIREGUID, REPERTOIREPOSITIONBEFOREGUID, REPERTOIREPOSITIONAFTERGUID, SAN, COMMENT, MOVEEVALUATION, RANK, BESTMOVE) VALUES (@REPERTOIREMOVEGUID, @REPERTOIREGUID, @REPERTOIREPOSITIONBEFOREGUID, @RepertoirePositionAfterGUID, @SAN, @COMMENT, @MOVEEVALUATION, @RANK, @BESTMOVE)");
            }
            else
            {
                cmd = DatabaseHelper.GetCommand("UPDATE REPERTOIREMOVE SET REPERTOIREMOVEGUID = @REPERTOIREMOVEGUID, REPERTOIREGUID = @REPERTOIREGUID, REPERTOIREPOSITIONBEFOREGUID = @REPERTOIREPOSITIONBEFOREGUID, RepertoirePositionAfterGUID = @RepertoirePositionAfterGUID, SAN = @SAN, COMMENT = @COMMENT, MOVEEVALUATION = @MOVEEVALUATION, RANK = @RANK, BESTMOVE = @BESTMOVE WHERE REPERTOIREMOVEGUID = @REPERTOIREMOVEGUID");
            }

            cmd.CommandType = CommandType.Text;
            cmd.Parameters.Add("@REPERTOIREMOVEGUID", boRepertoireMove.RepertoireMoveGUID);
            cmd.Parameters.Add("@REPERTOIREGUID", boRepertoireMove.RepertoireGUID);
            cmd.Parameters.Add("@REPERTOIREPOSITIONBEFOREGUID", boRepertoireMove.RepertoirePositionBeforeGUID);
            cmd.Parameters.Add("@REPERTOIREPOSITIONAFTERGUID", boRepertoireMove.RepertoirePositionAfterGUID);
            cmd.Parameters.Add("@SAN", boRepertoireMove.SAN);
            cmd.Parameters.Add("@COMMENT", boRepertoireMove.Comment);
            cmd.Parameters.Add("@MOVEEVALUATION", boRepertoireMove.MoveEvaluation);
            cmd.Parameters.Add("@RANK", boRepertoireMove.Rank);
            cmd.Parameters.Add("@BESTMOVE", boRepertoireMove.BestMove);
            cmd.ExecuteNonQuery();

            // This is reached only after ExecuteNonQuery returns, so a failed insert leaves the
            // move still marked as new.
            boRepertoireMove.isNew = false;
        }

        /// <summary>
        /// Removes the single move row with this Guid. The positions it refers to are not touched
        /// by this method.
        /// </summary>
        public void DeleteRepertoireMove(Guid gidRepertoireMove)
        {
            FbCommand cmd;
            cmd = DatabaseHelper.GetCommand("DELETE FROM REPERTOIREMOVE WHERE REPERTOIREMOVEGUID = @REPERTOIREMOVEGUID");

            FbParameter parm1 = new FbParameter("@REPERTOIREMOVEGUID",FbDbType.Guid);
            parm1.Value = gidRepertoireMove;
            cmd.Parameters.Add(parm1);

            cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// Builds a move from one row, marked as stored. Ply is not read from the row, so it keeps
        /// its default of 0.
        /// </summary>
        private RepertoireMove ConvertDataRowToRepertoireMove(DataRow dtRow)
        {
            RepertoireMove boRepertoireMove = new RepertoireMove();

            boRepertoireMove.isNew = false;

            boRepertoireMove.RepertoireMoveGUID = ChessPositionTrainer.Utilities.TypConvert.ConvertToGuid(dtRow["REPERTOIREMOVEGUID"]);
            boRepertoireMove.RepertoireGUID = ChessPositionTrainer.Utilities.TypConvert.ConvertToGuid(dtRow["REPERTOIREGUID"]);
            boRepertoireMove.RepertoirePositionBeforeGUID = ChessPositionTrainer.Utilities.TypConvert.ConvertToGuid(dtRow["REPERTOIREPOSITIONBEFOREGUID"]);
            boRepertoireMove.RepertoirePositionAfterGUID = ChessPositionTrainer.Utilities.TypConvert.ConvertToGuid(dtRow["REPERTOIREPOSITIONAFTERGUID"]);
            boRepertoireMove.SAN = ChessPositionTrainer.Utilities.TypConvert.ConvertToString(dtRow["SAN"]);
            boRepertoireMove.Comment = ChessPositionTrainer.Utilities.TypConvert.ConvertToString(dtRow["COMMENT"]);
            boRepertoireMove.MoveEvaluation = ChessPositionTrainer.Utilities.TypConvert.ConvertToString(dtRow["MOVEEVALUATION"]);
            boRepertoireMove.Rank = ChessPositionTrainer.Utilities.TypConvert.ConvertToInt(dtRow["RANK"]);
            boRepertoireMove.BestMove = ChessPositionTrainer.Utilities.TypConvert.ConvertToBool(dtRow["BESTMOVE"]);

            return boRepertoireMove;
        }

        public void UpdateComment(string comment, FbCommand cmd)
        {
        }
        
        public void CheckAndAddRepertoireMove(RepertoireMove boRepertoireMove, FbCommand cmd, bool checkExist)
        {
            // Every exception, including a missing parameter or a failed execute, goes on to the
            // caller. isNew is left unchanged.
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
                cmd.Parameters["@PLY"].Value = boRepertoireMove.Ply;
                // The flag is sent as an integer, 1 for true and 0 for false.
                if (checkExist)
                {
                    cmd.Parameters["@CHECKEXIST"].Value = 1;
                }
                else
                {
                    cmd.Parameters["@CHECKEXIST"].Value = 0;
                }

                cmd.ExecuteNonQuery();
            }
            catch(Exception)
            {
                throw;
            }
        }
    }
}
