/*
 * Reads and writes chess positions through two separate stores: a Firebird POSITION table, reached
 * through DatabaseHelper adapters and commands, and an XML file cached in _dsPosition. Each method
 * that uses the cache calls LoadDataset first, which reads the schema and the data only on the
 * first call per instance. Later edits stay in memory until Commit or ResetAllTrainingScores
 * writes the file back. The training methods instead build a fresh DataSet on every call, joining
 * the position file to a candidate-move file by FEN string, so candidate moves can be filtered and
 * sorted by their parent position's training fields.
 */
using System;
using System.Collections;
using System.Data;
using System.Threading;
using ChessPositionTrainer.Utilities;
using FirebirdSql.Data.FirebirdClient;

namespace ChessPositionTrainer.BusinessObjects.Firebird
{
	/// <summary>
	/// Summary description for PositionManager.
	/// </summary>
	public class PositionManager
	{		
		#region Datafields
        //--------------
        // private datafields
        //--------------
        private string _strPositionTable = string.Empty;
        /// <summary>
        /// Schema file read before the position data, so the data is loaded into the columns it
        /// defines; the position file itself is written without a schema.
        /// </summary>
        private string _strPositionXSD = string.Empty;
        /// <summary>
        /// Candidate-move XML file; its schema path is derived from _strPositionTable by replacing
        /// the last four characters with ".xsc", e.g. "rep.xml" becomes "rep.xsc".
        /// </summary>
        private string _strCandidateMoveTable = string.Empty;        
        /// <summary>
        /// Cached copy of the position file, used by every method that calls LoadDataset;
        /// LoadDataset replaces it and Commit writes it back.
        /// </summary>
        private DataSet _dsPosition = new DataSet();
        /// <summary>
        /// Stays true until LoadDataset has run once; while it is true, Commit writes nothing.
        /// </summary>
        private bool _bLoadPosition = true;
        private string _strXpathExpression = string.Empty;
		#endregion

		#region Constructors
        public PositionManager()
        {                        
        }        
		#endregion

		#region Interface Functions
        /// <summary>
        /// Returns a Position only when the query yields exactly one row; no match and several
        /// matches both give null. The GUID goes into the SQL text in its default hyphenated form.
        /// </summary>
        public Position GetPosition(System.Guid gidPosition)
        {
            Position bo = null;            
            FbDataAdapter da = DatabaseHelper.GetDataUpdater("SELECT * FROM POSITION WHERE POSITIONGUID='" + gidPosition.ToString() + "'");
            DataTable dt = new DataTable();

            da.Fill(dt);
            if (dt.Rows.Count == 1)
            {
                bo = new Position();
                bo.Data = dt.Rows[0];
                // isNew false sends this object down the update path of SavePosition.
                bo.isNew = false;
                return bo;
            }

            return null;
        }

        /// <summary>
        /// checks weather a position belongs to a repertoire or not
        /// </summary>
        /// <param name="gidRepertoire"></param>
        /// <param name="FEN"></param>
        /// <returns></returns>
        public Position GetPosition(System.Guid gidRepertoire, string FEN)
        {
            Position bo = null;

            string strSelectStatement = "SELECT * FROM \"POSITION\" WHERE REPERTOIREGUID='" + gidRepertoire.ToString() + "' AND FEN = @FEN";
            FbDataAdapter da = DatabaseHelper.GetDataUpdater(strSelectStatement);
            // A null FEN is sent as an empty string. Unlike GetPosition(string) and
            // CheckPositionExists, the value is not padded to 70 characters here.
            da.SelectCommand.Parameters.Add("@FEN", FEN == null ? string.Empty : FEN);
            DataTable dt = new DataTable();

            da.Fill(dt);
            if (dt.Rows.Count == 1)
            {
                bo = new Position();
                bo.Data = dt.Rows[0];
                bo.isNew = false;
                return bo;
            }

            return null;
        }
        
        /// <summary>
        /// Wraps each cached row in a Position; returns null, not an empty array, when the file has
        /// no table or no rows.
        /// </summary>
        public Position[] GetPositions()
        {
            Position[] boArray = null;

            LoadDataset();
            if (_dsPosition.Tables.Count > 0 && _dsPosition.Tables[0].Rows.Count > 0)
            {
                boArray = new Position[_dsPosition.Tables[0].Rows.Count];

                for (int i = 0; i < _dsPosition.Tables[0].Rows.Count; i++)
                {
                    boArray[i] = new Position();
                    boArray[i].Data = _dsPosition.Tables[0].Rows[i];
                    boArray[i].isNew = false;
                }
            }

            return boArray;
        }

        public Guid GetNextPositionGUID(enmPositionToDo udtPositionToDo, Guid gidLastPosition)
        {
            LoadDataset();

            if (_dsPosition.Tables.Count > 0)
            {
                DataRow[] dRows = _dsPosition.Tables[0].Select("ToDo=" + ((int)udtPositionToDo).ToString());
                if (dRows.Length > 0)
                {
                    for (int i = 0; i < dRows.Length; i++)
                    {
                        if (TypConvert.ConvertToGuid(dRows[i]["PositionGUID"]) == gidLastPosition || gidLastPosition == Guid.Empty)
                        {
                            if (gidLastPosition == Guid.Empty)
                            {
                                return (TypConvert.ConvertToGuid(dRows[i]["PositionGUID"]));
                            }
                            else if (i < dRows.Length - 1)
                            {
                                return (TypConvert.ConvertToGuid(dRows[i + 1]["PositionGUID"]));
                            }
                            return Guid.Empty;
                        }
                    }
                }
            }

            return Guid.Empty;
        }

        /// <summary>
        /// Mirror of GetNextPositionGUID one row backwards: with rows A, B, C, last B gives A and
        /// last A gives Guid.Empty. A Guid.Empty start still gives the first row, A, not the last.
        /// </summary>
        public System.Guid GetPreviousPositionGUID(enmPositionToDo udtPositionToDo, Guid gidLastPosition)
        {
            LoadDataset();

            if (_dsPosition.Tables.Count > 0)
            {
                DataRow[] dRows = _dsPosition.Tables[0].Select("ToDo=" + ((int)udtPositionToDo).ToString());

                if (dRows.Length > 0)
                {
                    for (int i = 0; i < dRows.Length; i++)
                    {
                        if (TypConvert.ConvertToGuid(dRows[i]["PositionGUID"]) == gidLastPosition || gidLastPosition == Guid.Empty)
                        {
                            if (gidLastPosition == Guid.Empty)
                            {
                                return (TypConvert.ConvertToGuid(dRows[i]["PositionGUID"]));
                            }
                            else if (i > 0)
                            {
                                return (TypConvert.ConvertToGuid(dRows[i - 1]["PositionGUID"]));
                            }
                            return Guid.Empty;
                        }
                    }
                }
            }

            return Guid.Empty;
        }

        /// <summary>
        /// Returns up to nNumberOfTrainingPosition FEN strings of the weakest training positions
        /// for one side, as a Stack. The ranking is the same as in GetWorstTrainingPosition. A
        /// count of zero or less gives an empty stack.
        /// </summary>
        public Stack GetTrainingPosition(enmColor udtColorToMove, bool bOnlyPositionsWithNames, int nNumberOfTrainingPosition)
        {
            Stack stackTrainingPositions = new Stack();

            // Expects a path that ends in a four-character extension such as ".xml"; a path
            // shorter than four characters makes Substring throw.
            string strPositionXSC = this._strPositionTable.Substring(0, this._strPositionTable.Length - 4) + ".xsc";
            DataSet dsCandidateMove = new DataSet();
            DataSet dsCanMovePosition = new DataSet();
            
            dsCanMovePosition.ReadXmlSchema(this._strPositionXSD);
            dsCanMovePosition.ReadXml(this._strPositionTable);
            dsCandidateMove.ReadXmlSchema(strPositionXSC);
            dsCandidateMove.ReadXml(this._strCandidateMoveTable);
            dsCandidateMove.Tables[0].TableName = "CandidateMove";
            // Case-sensitive comparison matters because FEN uses upper case for White pieces and
            // lower case for Black, so "K" and "k" must not match in the relation or in Select.
            dsCandidateMove.Tables[0].CaseSensitive = true;
            dsCanMovePosition.Tables[0].TableName = "Position";
            dsCanMovePosition.Tables[0].CaseSensitive = true;
            // Copy is needed because a DataTable can belong to only one DataSet at a time; adding
            // the original table would throw.
            dsCanMovePosition.Tables.Add(dsCandidateMove.Tables["CandidateMove"].Copy());

            // Links each candidate move to its position by FEN string. This constructor also
            // creates constraints, so FENnotation must be unique in the position table, or adding
            // the relation throws.
            DataRelation dRela1 = new DataRelation("PositionCandidateMove", dsCanMovePosition.Tables["Position"].Columns["FENnotation"], dsCanMovePosition.Tables["CandidateMove"].Columns["CurrentFENnotation"]);
            dRela1.Nested = true;
            dsCanMovePosition.Relations.Add(dRela1);
            // Expression columns of the form Parent.X read each value from the related position
            // row, so the filter and the sort below can use position fields on candidate-move
            // rows.
            dsCanMovePosition.Tables["CandidateMove"].Columns.Add("FENnotation", typeof(string), "Parent.FENnotation");
            dsCanMovePosition.Tables["CandidateMove"].Columns.Add("Lable", typeof(string), "Parent.Lable");
            dsCanMovePosition.Tables["CandidateMove"].Columns.Add("TrainingScore", typeof(int), "Parent.TrainingScore");            
            dsCanMovePosition.Tables["CandidateMove"].Columns.Add("ForTraining", typeof(bool), "Parent.ForTraining");
            dsCanMovePosition.Tables["CandidateMove"].Columns.Add("TraingLastDate", typeof(DateTime), "Parent.TraingLastDate");
            dsCanMovePosition.Tables["CandidateMove"].Columns.Add("ColorToMove", typeof(int), "Parent.ColorToMove");

            if (dsCanMovePosition.Tables.Count > 0)
            {
                DataRow[] dRows;

                if (bOnlyPositionsWithNames)
                {
                    // Keeps only moves with Order 1 or BestMove 1 from positions marked
                    // ForTraining for the given side, here also requiring a non-empty Lable.
                    // Sorting puts the lowest TrainingScore first, breaks ties by the oldest
                    // TraingLastDate, and then by FEN descending.
                    dRows = dsCanMovePosition.Tables["CandidateMove"].Select("(Order=1 OR BestMove=1) AND Lable<>'' AND ForTraining=true AND ColorToMove=" + ((int)udtColorToMove).ToString(), "TrainingScore ASC, TraingLastDate ASC, FENnotation DESC");
                }
                else
                {
                    dRows = dsCanMovePosition.Tables["CandidateMove"].Select("(Order=1 OR BestMove=1) AND ForTraining=true AND ColorToMove=" + ((int)udtColorToMove).ToString(), "TrainingScore ASC, TraingLastDate ASC, FENnotation DESC");
                }
                
                if (dRows.Length > 0)
                {
                    int nCounter = dRows.Length;

                    // Caps the count: with 5 matching moves and a request for 3, rows 0 to 2 are
                    // taken.
                    if (nCounter > nNumberOfTrainingPosition)
                    {
                        nCounter = nNumberOfTrainingPosition;
                    }

                    for (int i = 0; i < nCounter; i++)
                    {
                        // Rows are pushed worst first, so Pop returns them in reverse: with rows 0
                        // to 2 pushed, row 2 comes off first and the worst row comes off last.
                        stackTrainingPositions.Push(TypConvert.ConvertToString(dRows[i]["CurrentFENnotation"]));
                    }
                }                
            }

            return stackTrainingPositions;                        
        }

        /// <summary>
        /// Reports the score for one side as nCurrentScore out of nMaxScore. Example: 4 training
        /// candidate moves give a maximum of 40; parent scores of 3, 5, 0 and 7 give a current
        /// score of 15.
        /// </summary>
        public void GetTrainingScore(enmColor udtColorToMove, out int nMaxScore, out int nCurrentScore)
        {
            try
            {
                string strPositionXSC = this._strPositionTable.Substring(0, this._strPositionTable.Length - 4) + ".xsc";
                DataSet dsCanMovePosition = new DataSet();
                DataSet dsCandidateMove = new DataSet();

                dsCanMovePosition.ReadXmlSchema(this._strPositionXSD);
                dsCanMovePosition.ReadXml(this._strPositionTable);
                dsCandidateMove.ReadXmlSchema(strPositionXSC);
                dsCandidateMove.ReadXml(this._strCandidateMoveTable);
                dsCandidateMove.Tables[0].TableName = "CandidateMove";
                dsCandidateMove.Tables[0].CaseSensitive = true;
                dsCanMovePosition.Tables[0].TableName = "Position";
                dsCanMovePosition.Tables[0].CaseSensitive = true;
                dsCanMovePosition.Tables.Add(dsCandidateMove.Tables["CandidateMove"].Copy());

                DataRelation dRela1 = new DataRelation("PositionCandidateMove", dsCanMovePosition.Tables["Position"].Columns["FENnotation"], dsCanMovePosition.Tables["CandidateMove"].Columns["CurrentFENnotation"]);
                dRela1.Nested = true;
                dsCanMovePosition.Relations.Add(dRela1);
                dsCanMovePosition.Tables["CandidateMove"].Columns.Add("TrainingScore", typeof(int), "Parent.TrainingScore");
                dsCanMovePosition.Tables["CandidateMove"].Columns.Add("ForTraining", typeof(bool), "Parent.ForTraining");
                dsCanMovePosition.Tables["CandidateMove"].Columns.Add("TraingLastDate", typeof(DateTime), "Parent.TraingLastDate");
                dsCanMovePosition.Tables["CandidateMove"].Columns.Add("ColorToMove", typeof(int), "Parent.ColorToMove");

                nMaxScore = 0;
                nCurrentScore = 0;

                if (dsCanMovePosition.Tables["CandidateMove"].Rows.Count > 0)
                {
                    // The maximum is 10 per candidate-move row, not per position, so a position
                    // with two candidate moves counts twice.
                    nMaxScore = Convert.ToInt32(dsCanMovePosition.Tables["CandidateMove"].Compute("Count(ColorToMove)", "ForTraining=true AND ColorToMove=" + ((int)udtColorToMove).ToString())) * 10;
                    if (nMaxScore > 0)
                    {
                        // The parent's TrainingScore is repeated on each of its candidate-move
                        // rows, so it is summed once per move, matching how the maximum is
                        // counted.
                        nCurrentScore = Convert.ToInt32(dsCanMovePosition.Tables["CandidateMove"].Compute("Sum(TrainingScore)", "ForTraining=true AND ColorToMove=" + ((int)udtColorToMove).ToString()));
                    }
                }
                dsCanMovePosition.Dispose();
            }
            catch (Exception)
            {
                // Any failure, such as a missing .xsc file, reports 0 out of 0 instead of
                // throwing.
                nMaxScore = 0;
                nCurrentScore = 0;
            }
        }

        public void GetPositionNumbers(out int nWhitePositions, out int nBlackPositions)
        {
            LoadDataset();

            nWhitePositions = 0;
            nBlackPositions = 0;

            if (this._dsPosition.Tables[0].Rows.Count > 0)
            {                
                nBlackPositions = Convert.ToInt32(this._dsPosition.Tables[0].Compute("Count(ColorToMove)", "ColorToMove=" + ((int)enmColor.Black).ToString()));
                nWhitePositions = Convert.ToInt32(this._dsPosition.Tables[0].Compute("Count(ColorToMove)", "ColorToMove=" + ((int)enmColor.White).ToString()));                
            }
        }

        /// <summary>
        /// Create a new position object
        /// </summary>
        /// <returns></returns>
        public Position NewPosition(System.Guid gidRepertoire)
        {
            // The freshly generated GUID matches no row, so Fill returns an empty table that only
            // carries the POSITION column layout for NewRow.
            FbDataAdapter da = DatabaseHelper.GetDataUpdater("SELECT * FROM \"POSITION\" WHERE POSITIONGUID='" + System.Guid.NewGuid().ToString() + "'");
            DataTable dt = new DataTable();

            da.Fill(dt);
            Position bo = new Position();
            // The row is never added to dt; it only holds values until SavePosition inserts them.
            DataRow dr = dt.NewRow();
            dr["REPERTOIREGUID"] = gidRepertoire.ToString();
            dr["FORTRAINING"] = 1;            
            // A second new GUID becomes the key, separate from the one used in the query.
            dr["POSITIONGUID"] = System.Guid.NewGuid();
            bo.Data = dr;
            bo.isNew = true;
            return bo;
        }

        /// <summary>
        /// A new position is inserted through the NEW_PROCEDURE stored procedure. An existing one
        /// is sent through the adapter's update path as a modified row.
        /// </summary>
        public void SavePosition(Position boPosition)
        {
            FbCommand cmd;
            if (boPosition.isNew == true)
            {
                cmd = DatabaseHelper.GetCommand("NEW_PROCEDURE");

                for (int i = 0; i < boPosition.Data.Table.Columns.Count; i++)
                {
                    // One parameter per column, named "@" plus the column name and added in column
                    // order, so the procedure's parameters must follow the row's columns.
                    cmd.Parameters.Add("@" + boPosition.Data.Table.Columns[i].ColumnName, boPosition.Data[i]);
                }

                cmd.Connection.Open();
                try
                {
                    cmd.ExecuteNonQuery();
                }
                finally
                {
                    cmd.Connection.Close();
                    // Because it is in the finally block, isNew is cleared after any insert
                    // attempt, whether or not ExecuteNonQuery threw.
                    boPosition.isNew = false;
                }                
            }
            else
            {
                // As in NewPosition, a GUID that matches nothing yields an empty table with the
                // column layout.
                FbDataAdapter da = DatabaseHelper.GetDataUpdater("SELECT * FROM \"POSITION\" WHERE POSITIONGUID='" + System.Guid.NewGuid().ToString() + "'");
                DataTable dt = new DataTable();

                da.Fill(dt);
                DataRow dr = dt.NewRow();

                for (int i = 0; i < dt.Columns.Count; i++)
                {
                    // Copies by column index, so boPosition.Data must have the same columns in the
                    // same order as the POSITION table.
                    dr[i] = boPosition.Data[i];
                }

                dt.Rows.Add(dr);
                dr.AcceptChanges();
                // AcceptChanges followed by SetModified turns the row from Added into Modified, so
                // da.Update issues an update rather than an insert.
                dr.SetModified();
                boPosition.isNew = false;
                da.Update(dt);
            }
        }
        
        /// <summary>
        /// Writes the cached positions back to the position file, but only after a load has
        /// happened.
        /// </summary>
        public void Commit()
        {
            if (_bLoadPosition == false)
            {
                ReaderWriterLock rwLock = new ReaderWriterLock();
                // AcquireWriterLock throws ApplicationException if the lock is not granted within
                // 20 seconds.
                rwLock.AcquireWriterLock(TimeSpan.FromSeconds(20));
                _dsPosition.AcceptChanges();
                // IgnoreSchema writes data only; LoadDataset reads the structure from the separate
                // schema file.
                _dsPosition.WriteXml(_strPositionTable, XmlWriteMode.IgnoreSchema);
                rwLock.ReleaseWriterLock();
            }
        }        
        
        /// <summary>
        /// Sets every cached position to a results string of ten '0' characters and a score of 0,
        /// then writes the file directly rather than through Commit.
        /// </summary>
        public void ResetAllTrainingScores()
        {
            this.LoadDataset();
            for (int i = 0; i < _dsPosition.Tables[0].Rows.Count; i++)
            {
                this._dsPosition.Tables[0].Rows[i]["TrainingResults"] = "0000000000";
                this._dsPosition.Tables[0].Rows[i]["TrainingScore"] = 0;
            }
            this._dsPosition.AcceptChanges();
            this._dsPosition.WriteXml(_strPositionTable, XmlWriteMode.IgnoreSchema);
        }

        /// <summary>
        /// Removes the first cached row with this GUID; a GUID that is not found changes nothing.
        /// The file is written only when bCommit is true; otherwise the change lives in memory
        /// until a later Commit.
        /// </summary>
        public void DeletePosition(Guid gidPositionGUID, bool bCommit)
        {            
            this.LoadDataset();
            DataRow[] drFind = _dsPosition.Tables[0].Select("PositionGUID='" + gidPositionGUID.ToString() + "'");
            if (drFind.Length > 0)
            {
                drFind[0].Delete();
                // AcceptChanges drops the deleted row from Rows; otherwise it would stay in the
                // table, and loops that read Rows[i] fields would throw on it.
                this._dsPosition.AcceptChanges();
                if (bCommit)
                {
                    this.Commit();
                }
            }
        }

        public void RemoveInconsistentPositions()
        {            
        }

        /// <summary>
        /// Returns the cached positions with a non-empty Lable, sorted by Lable, or null when none
        /// match.
        /// </summary>
        public Position[] GetPositionWithName()
        {
            Position[] boArray = null;

            this.LoadDataset();
            if (this._dsPosition.Tables[0].Rows.Count > 0)
            {
                // This cached table keeps DataTable's default case-insensitive comparison, so the
                // Lable sort ignores case.
                DataRow[] drFind = _dsPosition.Tables[0].Select("Lable IS NOT NULL AND Lable <>''", "Lable");
                if (drFind.Length > 0)
                {
                    boArray = new Position[drFind.Length];

                    for (int i = 0; i < drFind.Length; i++)
                    {
                        boArray[i] = new Position();
                        boArray[i].Data = drFind[i];
                        boArray[i].isNew = false;
                    }
                }
            }

            return boArray;
        }

        /// <summary>
        /// Same stepping as GetNextPositionGUID, over the named positions in Lable order.
        /// </summary>
        public Guid GetNextPositionWithNameGUID(Guid gidLastPosition)
        {
            this.LoadDataset();

            if (this._dsPosition.Tables[0].Rows.Count > 0)
            {
                DataRow[] drFind = _dsPosition.Tables[0].Select("Lable IS NOT NULL AND Lable <>''", "Lable");
                if (drFind.Length > 0)
                {
                    for (int i = 0; i < drFind.Length; i++)
                    {
                        if (TypConvert.ConvertToGuid(drFind[i]["PositionGUID"]) == gidLastPosition || gidLastPosition == Guid.Empty)
                        {
                            if (gidLastPosition == Guid.Empty)
                            {
                                return (TypConvert.ConvertToGuid(drFind[i]["PositionGUID"]));
                            }
                            else if (i < drFind.Length - 1)
                            {
                                return (TypConvert.ConvertToGuid(drFind[i + 1]["PositionGUID"]));
                            }
                            return Guid.Empty;
                        }
                    }
                }
            }

            return Guid.Empty;
        }

        /// <summary>
        /// Same stepping as GetPreviousPositionGUID, over the named positions in Lable order; a
        /// Guid.Empty start gives the first name alphabetically.
        /// </summary>
        public Guid GetPreviousPositionWithNameGUID(Guid gidLastPosition)
        {
            this.LoadDataset();

            if (this._dsPosition.Tables[0].Rows.Count > 0)
            {
                DataRow[] drFind = _dsPosition.Tables[0].Select("Lable IS NOT NULL AND Lable <>''", "Lable");
                if (drFind.Length > 0)
                {
                    for (int i = 0; i < drFind.Length; i++)
                    {
                        if (TypConvert.ConvertToGuid(drFind[i]["PositionGUID"]) == gidLastPosition || gidLastPosition == Guid.Empty)
                        {
                            if (gidLastPosition == Guid.Empty)
                            {
                                return (TypConvert.ConvertToGuid(drFind[i]["PositionGUID"]));
                            }
                            else if (i > 0)
                            {
                                return (TypConvert.ConvertToGuid(drFind[i - 1]["PositionGUID"]));
                            }
                            return Guid.Empty;
                        }
                    }
                }
            }

            return Guid.Empty;
        }

        /// <summary>
        /// Adds the position to the cached table; it reaches the file only when bCommit is true or
        /// a later Commit runs.
        /// </summary>
        public void AddPosition(Position boPosition, bool bCommit)
        {
            this.LoadDataset();

            // ImportRow copies the row's values and state into the cached table and leaves the
            // source row in its own table.
            this._dsPosition.Tables[0].ImportRow(boPosition.Data);

            if (bCommit)
            {
                this.Commit();
            }
        }
		#endregion

		#region Private Functions
        /// <summary>
        /// load the Dataset if necessary
        /// </summary>
        private void LoadDataset()
        {            
            // Loads at most once per instance; after that, changes made to the file by other means
            // are not seen through this cache.
            if (_bLoadPosition == true)
            {
                this._dsPosition = new DataSet();                
                this._dsPosition.ReadXmlSchema(_strPositionXSD);
                // IgnoreSchema skips any schema inside the file and fills the tables defined by
                // the schema read above.
                this._dsPosition.ReadXml(_strPositionTable, XmlReadMode.IgnoreSchema);                
                this._bLoadPosition = false;
            }
        }

        /// <summary>
        /// Looks the FEN up across all repertoires and returns a Position only on exactly one
        /// match. The FEN is padded with spaces to 70 characters; a longer FEN is passed unchanged,
        /// and a null FEN throws on PadRight.
        /// </summary>
        public Position GetPosition(string strFENnotation)
        {
            Position bo = null;

            FbDataAdapter da = DatabaseHelper.GetDataUpdater("SELECT * FROM POSITION WHERE FEN = @FEN");
            da.SelectCommand.Parameters.Add("@FEN", strFENnotation.PadRight(70, ' '));
            DataTable dt = new DataTable();

            da.Fill(dt);
            if (dt.Rows.Count == 1)
            {
                bo = new Position();
                bo.Data = dt.Rows[0];
                bo.isNew = false;
                return bo;
            }

            return null;
        }

        /// <summary>
        /// True for one or more matching rows in the repertoire; the FEN is padded to 70 characters
        /// as in GetPosition(string).
        /// </summary>
        public bool CheckPositionExists(string strFENnotation, Guid gidRepertoire)
        {
            FbDataAdapter da = DatabaseHelper.GetDataUpdater("SELECT * FROM POSITION WHERE REPERTOIREGUID='" + gidRepertoire.ToString() + "' AND FEN=@FEN");
            da.SelectCommand.Parameters.Add("@FEN", strFENnotation.PadRight(70, ' '));
            DataTable dt = new DataTable();

            da.Fill(dt);
            return dt.Rows.Count > 0;
        }

		#endregion

		/// <summary>
		/// Searches the cached XML positions, not the database, and returns the first row whose
		/// FENnotation equals the argument exactly, with case counted and no padding. Returns null
		/// when nothing matches.
		/// </summary>
		public Position GetPositionFastQuery(string strFENnotation)
		{
			this.LoadDataset();
			if (this._dsPosition.Tables.Count > 0)
			{
				for (int i = 0; i < this._dsPosition.Tables[0].Rows.Count; i++)
				{
					if (TypConvert.ConvertToString(this._dsPosition.Tables[0].Rows[i]["FENnotation"]) == strFENnotation)
					{
						Position bo = new Position();
						bo.Data = this._dsPosition.Tables[0].Rows[i];
						bo.isNew = false;
						return bo;
					}
				}
			}
			return null;
		}

        public string GetWorstTrainingPosition(enmColor udtColorToMove)
        {
            // Defaults to including positions without a Lable.
            return this.GetWorstTrainingPosition(udtColorToMove, false);
        }

        /// <summary>
        /// Builds the same joined data and applies the same filter and ranking as
        /// GetTrainingPosition, but returns only the top row's FEN, or an empty string when nothing
        /// qualifies.
        /// </summary>
        public string GetWorstTrainingPosition(enmColor udtColorToMove, bool bOnlyPositionsWithNames)
        {
            string strWorstPosition = string.Empty;

            string strPositionXSC = this._strPositionTable.Substring(0, this._strPositionTable.Length - 4) + ".xsc";
            DataSet dsCandidateMove = new DataSet();
            DataSet dsCanMovePosition = new DataSet();

            dsCanMovePosition.ReadXmlSchema(this._strPositionXSD);
            dsCanMovePosition.ReadXml(this._strPositionTable);
            dsCandidateMove.ReadXmlSchema(strPositionXSC);
            dsCandidateMove.ReadXml(this._strCandidateMoveTable);
            dsCandidateMove.Tables[0].TableName = "CandidateMove";
            dsCandidateMove.Tables[0].CaseSensitive = true;
            dsCanMovePosition.Tables[0].TableName = "Position";
            dsCanMovePosition.Tables[0].CaseSensitive = true;
            dsCanMovePosition.Tables.Add(dsCandidateMove.Tables["CandidateMove"].Copy());

            DataRelation dRela1 = new DataRelation("PositionCandidateMove", dsCanMovePosition.Tables["Position"].Columns["FENnotation"], dsCanMovePosition.Tables["CandidateMove"].Columns["CurrentFENnotation"]);
            dRela1.Nested = true;
            dsCanMovePosition.Relations.Add(dRela1);
            dsCanMovePosition.Tables["CandidateMove"].Columns.Add("FENnotation", typeof(string), "Parent.FENnotation");
            dsCanMovePosition.Tables["CandidateMove"].Columns.Add("Lable", typeof(string), "Parent.Lable");
            dsCanMovePosition.Tables["CandidateMove"].Columns.Add("TrainingScore", typeof(int), "Parent.TrainingScore");
            dsCanMovePosition.Tables["CandidateMove"].Columns.Add("ForTraining", typeof(bool), "Parent.ForTraining");
            dsCanMovePosition.Tables["CandidateMove"].Columns.Add("TraingLastDate", typeof(DateTime), "Parent.TraingLastDate");
            dsCanMovePosition.Tables["CandidateMove"].Columns.Add("ColorToMove", typeof(int), "Parent.ColorToMove");            

            if (dsCanMovePosition.Tables.Count > 0)
            {                
                DataRow[] dRows;

                if (bOnlyPositionsWithNames)
                {
                    dRows = dsCanMovePosition.Tables["CandidateMove"].Select("(Order=1 OR BestMove=1) AND Lable<>'' AND ForTraining=true AND ColorToMove=" + ((int)udtColorToMove).ToString(), "TrainingScore ASC, TraingLastDate ASC, FENnotation DESC");
                }
                else
                {
                    dRows = dsCanMovePosition.Tables["CandidateMove"].Select("(Order=1 OR BestMove=1) AND ForTraining=true AND ColorToMove=" + ((int)udtColorToMove).ToString(), "TrainingScore ASC, TraingLastDate ASC, FENnotation DESC");
                }

                if (dRows.Length > 0)
                {
                    return TypConvert.ConvertToString(dRows[0]["CurrentFENnotation"]);
                }

                return string.Empty;
            }
            return string.Empty;  
        }
    }
}
