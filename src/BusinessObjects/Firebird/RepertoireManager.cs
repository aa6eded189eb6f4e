/*
 * Maps rows of the REPERTOIRE table to Repertoire objects and back through the Firebird client,
 * with DatabaseHelper supplying the adapters and commands. Reads fill a DataTable from a SELECT,
 * and ConvertDataRowToRepertoire turns each row into an object marked as not new. NewRepertoire
 * builds an unsaved object with a fresh Guid and isNew set. SaveRepertoire picks INSERT or UPDATE
 * from that flag and then clears it, so a second save of the same object updates the row it just
 * inserted. Existence checks, single reads and deletes all filter on the repertoire Guid.
 */
using System;
using System.Data;
using System.Text;
using FirebirdSql.Data.FirebirdClient;
using ChessPositionTrainer.Utilities;

namespace ChessPositionTrainer.BusinessObjects.Firebird
{
    /// <summary>
    /// Summary description for RepertoireManager.
    /// </summary>
    public class RepertoireManager
    {
        public RepertoireManager()
        { 
        }

        

        /// <summary>
        /// Looks up one repertoire by its Guid and returns it as an object marked as already
        /// stored.
        /// </summary>
        public Repertoire GetRepertoire(Guid gidRepertoire)
        {
            FbDataAdapter da = DatabaseHelper.GetDataUpdater("SELECT * FROM REPERTOIRE WHERE REPERTOIREGUID = @REPERTOIREGUID");
            da.SelectCommand.CommandType = CommandType.Text;
            // Clearing first leaves the select command with exactly the one parameter that the
            // query names.
            da.SelectCommand.Parameters.Clear();

            // The parameter is typed as FbDbType.Guid, so the value goes to the server as a Guid
            // rather than as text.
            FbParameter parm1 = new FbParameter("@REPERTOIREGUID",FbDbType.Guid);
            parm1.Value = gidRepertoire;
            parm1.Charset = FbCharset.Ascii;
            parm1.Direction = System.Data.ParameterDirection.Input;
            da.SelectCommand.Parameters.Add(parm1);

            DataTable dt = new DataTable();
            da.Fill(dt);

            // Exactly one matching row gives an object. No row gives null, and so do two or more,
            // so callers must check for null.
            if (dt.Rows.Count == 1)
            {
                return ConvertDataRowToRepertoire(dt.Rows[0]);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Reads each column by name, mostly through TypConvert, and sets isNew to false so that a
        /// later SaveRepertoire issues an UPDATE. If a named column is missing from the row, the
        /// DataRow indexer throws.
        /// </summary>
        private Repertoire ConvertDataRowToRepertoire(DataRow dtRow)
        {
            Repertoire boRepertoire = new Repertoire();

            boRepertoire.isNew = false;

            boRepertoire.RepertoireGUID = ChessPositionTrainer.Utilities.TypConvert.ConvertToGuid(dtRow["REPERTOIREGUID"]);
            boRepertoire.Title = ChessPositionTrainer.Utilities.TypConvert.ConvertToString(dtRow["TITLE"]);
            // The stored integer is cast straight to the enum, so the column holds the enum's
            // numeric value, for example 0 or 1.
            boRepertoire.Color = (ChessPositionTrainer.Utilities.enmColor)ChessPositionTrainer.Utilities.TypConvert.ConvertToInt(dtRow["COLOR"]);
            boRepertoire.ColorToStart = (ChessPositionTrainer.Utilities.enmColor)ChessPositionTrainer.Utilities.TypConvert.ConvertToInt(dtRow["COLORTOSTART"]);
            boRepertoire.RepertoireType = (ChessPositionTrainer.Utilities.enmRepertoireType)ChessPositionTrainer.Utilities.TypConvert.ConvertToInt(dtRow["REPERTOIRETYPE"]);
            boRepertoire.Hide = ChessPositionTrainer.Utilities.TypConvert.ConvertToBool(dtRow["HIDE"]);
            boRepertoire.ActiveRepertoire = ChessPositionTrainer.Utilities.TypConvert.ConvertToBool(dtRow["ACTIVEREPERTOIRE"]);
            boRepertoire.StartPosition = ChessPositionTrainer.Utilities.TypConvert.ConvertToString(dtRow["STARTPOSITION"]);
            boRepertoire.TrainingScore = ChessPositionTrainer.Utilities.TypConvert.ConvertToInt(dtRow["TRAININGSCORE"]);
            boRepertoire.Version  = Convert.ToDouble(dtRow["VERSION"]);
            boRepertoire.Comment = ChessPositionTrainer.Utilities.TypConvert.ConvertToString(dtRow["COMMENT"]);
            boRepertoire.NumberOfPositions = ChessPositionTrainer.Utilities.TypConvert.ConvertToInt(dtRow["NUMBEROFPOSITIONS"]);
            boRepertoire.AllPositionTrainingScores = ChessPositionTrainer.Utilities.TypConvert.ConvertToInt(dtRow["ALLPOSITIONTRAININGSCORES"]);
            boRepertoire.CreateDate = ChessPositionTrainer.Utilities.TypConvert.ConvertToDateTime(dtRow["CREATEDATE"]);

            return boRepertoire;
        }

        /// <summary>
        /// Reads the whole table in the order the server returns it, with no filter and no ORDER
        /// BY.
        /// </summary>
        public Repertoire[] GetAllRepertoires()
        {
            FbDataAdapter da = DatabaseHelper.GetDataUpdater("SELECT * FROM REPERTOIRE");
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.Parameters.Clear();

            DataTable dt = new DataTable();
            da.Fill(dt);

            // An empty table gives null, not an empty array, so callers must test for null before
            // looping.
            if (dt.Rows.Count > 0)
            {
                Repertoire[] boRepertoireS;
                boRepertoireS = new Repertoire[dt.Rows.Count];

                for (int i=0; i < dt.Rows.Count; i++)
                {
                    boRepertoireS[i] = ConvertDataRowToRepertoire(dt.Rows[i]);
                }
                return boRepertoireS;
            }
            else
            {
                return null;
            }
        }
        
        /// <summary>
        /// Writes the object with the statement chosen by isNew. Both statements bind the same
        /// fourteen parameters by name, and the UPDATE finds its row by REPERTOIREGUID.
        /// </summary>
        public void SaveRepertoire(Repertoire boRepertoire)
        {
            FbCommand cmd;

            if (boRepertoire.isNew == true)
            {
                cmd = DatabaseHelper.GetCommand("INSERT INTO REPERTOIRE (REPERTOIREGUID, TITLE, COLOR, COLORTOSTART, REPERTOIRETYPE, HIDE, ACTIVEREPERTOIRE, STARTPOSITION, TRAININGSCORE, VERSION, COMMENT, NUMBEROFPOSITIONS, ALLPOSITIONTRAININGSCORES, CREATEDATE) VALUES (@REPERTOIREGUID, @TITLE, @COLOR, @COLORTOSTART, @REPERTOIRETYPE, @HIDE, @ACTIVEREPERTOIRE, @STARTPOSITION, @TRAININGSCORE, @VERSION, @COMMENT, @NUMBEROFPOSITIONS, @ALLPOSITIONTRAININGSCORES, @CREATEDATE)");
            }
            else
            {
                cmd = DatabaseHelper.GetCommand("UPDATE REPERTOIRE SET REPERTOIREGUID = @REPERTOIREGUID, TITLE = @TITLE, COLOR = @COLOR, COLORTOSTART = @COLORTOSTART, REPERTOIRETYPE = @REPERTOIRETYPE, HIDE = @HIDE, ACTIVEREPERTOIRE = @ACTIVEREPERTOIRE, STARTPOSITION = @STARTPOSITION, TRAININGSCORE = @TRAININGSCORE, VERSION = @VERSION, COMMENT = @COMMENT, NUMBEROFPOSITIONS = @NUMBEROFPOSITIONS, ALLPOSITIONTRAININGSCORES = @ALLPOSITIONTRAININGSCORES, CREATEDATE = @CREATEDATE WHERE REPERTOIREGUID = @REPERTOIREGUID");
            }

            cmd.CommandType = CommandType.Text;
            cmd.Parameters.Add("@REPERTOIREGUID", boRepertoire.RepertoireGUID);
            cmd.Parameters.Add("@TITLE", boRepertoire.Title);
            cmd.Parameters.Add("@COLOR", boRepertoire.Color);
            cmd.Parameters.Add("@COLORTOSTART", boRepertoire.ColorToStart);
            cmd.Parameters.Add("@REPERTOIRETYPE", boRepertoire.RepertoireType);
            cmd.Parameters.Add("@HIDE", boRepertoire.Hide);
            cmd.Parameters.Add("@ACTIVEREPERTOIRE", boRepertoire.ActiveRepertoire);
            cmd.Parameters.Add("@STARTPOSITION", boRepertoire.StartPosition);
            cmd.Parameters.Add("@TRAININGSCORE", boRepertoire.TrainingScore);
            cmd.Parameters.Add("@VERSION", boRepertoire.Version);
            cmd.Parameters.Add("@COMMENT", boRepertoire.Comment);
            cmd.Parameters.Add("@NUMBEROFPOSITIONS", boRepertoire.NumberOfPositions);
            cmd.Parameters.Add("@ALLPOSITIONTRAININGSCORES", boRepertoire.AllPositionTrainingScores);
            cmd.Parameters.Add("@CREATEDATE", boRepertoire.CreateDate);
            // If this throws, isNew stays as it was, so a retry on a new object attempts the
            // INSERT again.
            cmd.ExecuteNonQuery();

            boRepertoire.isNew = false;
        }

        /// <summary>
        /// Counts the rows with this Guid. Any exception, including a failed connection, returns
        /// false, so false means either that no row was found or that the query could not run.
        /// </summary>
        public bool CheckRepertoireExists(Guid gidRepertoire)
        {
            try
            {
                FbCommand cmd;
                cmd = DatabaseHelper.GetCommand("SELECT COUNT(*) FROM REPERTOIRE WHERE REPERTOIREGUID = @REPERTOIREGUID");

                FbParameter parm1 = new FbParameter("@REPERTOIREGUID",FbDbType.Guid);
                parm1.Value = gidRepertoire;
                cmd.Parameters.Add(parm1);

                return (Convert.ToInt16(cmd.ExecuteScalar()) > 0);
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Builds the object in memory only. Nothing reaches the database until SaveRepertoire.
        /// Properties not set here keep the values the Repertoire constructor gives them.
        /// </summary>
        public Repertoire NewRepertoire(string strRepertoireTitle, enmRepertoireType udtRepertoireType, enmColor udtColor)
        {
            Repertoire boRepertoire = new Repertoire();

            boRepertoire.RepertoireGUID = System.Guid.NewGuid();
            boRepertoire.Title = strRepertoireTitle;
            boRepertoire.RepertoireType = udtRepertoireType;
            boRepertoire.Color = udtColor;
            boRepertoire.ActiveRepertoire = false;
            boRepertoire.Hide = false;

            // This makes the first SaveRepertoire call use the INSERT statement.
            boRepertoire.isNew = true;

            return boRepertoire;
        }

        /// <summary>
        /// Removes the row with this Guid. If no row matches, nothing is deleted and no error is
        /// raised. The method issues no delete against any other table.
        /// </summary>
        public void DeleteRepertoire(Guid gidRepertoire)
        {
            FbCommand cmd;
            cmd = DatabaseHelper.GetCommand("DELETE FROM REPERTOIRE WHERE REPERTOIREGUID = @REPERTOIREGUID");
            FbParameter parm1 = new FbParameter("@REPERTOIREGUID",FbDbType.Guid);
            parm1.Value = gidRepertoire;
            cmd.Parameters.Add(parm1);

            cmd.ExecuteNonQuery();
        }
        
    }
}
