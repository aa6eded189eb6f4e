/*
 * Reads, saves, deletes and navigates chess repertoire positions kept in two places: a Firebird
 * table reached through parameterised SQL from DatabaseHelper, and XML files loaded into DataSets.
 * The GUID-based lookups, SaveRepertoirePosition, DeleteRepertoirePosition and the existence
 * checks go to the database, and ConvertDataRowToRepertoirePosition maps fetched rows into
 * RepertoirePosition objects. The navigation, statistics and named-position methods share one
 * cached positions DataSet that LoadDataset fills on first use. The training methods instead
 * rebuild a fresh DataSet on every call, joining positions to their candidate moves by FEN. The
 * two CheckAndAdd methods only fill values into a command the caller has already built and then
 * run it.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Data;
using FirebirdSql.Data.FirebirdClient;
using ChessPositionTrainer.Utilities;
using System.Windows.Forms;

namespace ChessPositionTrainer.BusinessObjects.Firebird
{
    using RepertoirePosition = ChessPositionTrainer.ObjectModel.BusinessObjects.RepertoirePosition;

    /// <summary>
    /// Each instance keeps its own cached position DataSet and never reloads it after the first
    /// successful load. Changes made to the position XML file from outside this instance afterwards
    /// are not seen by the cached methods, though the training methods reread the files on every
    /// call.
    /// </summary>
    public class RepertoirePositionManager
    {
        #region Field(s)

        /// <summary>
        /// Path of the positions XML file. The training methods also derive the candidate-move
        /// schema path from it by replacing its last four characters with ".xsc", so "pos.xml"
        /// becomes "pos.xsc". ResetAllTrainingScores writes back to this path.
        /// </summary>
        private string _strPositionTable = System.String.Empty;
        /// <summary>
        /// Path of the XSD read before the position data, so column names and types come from this
        /// schema rather than from the data file.
        /// </summary>
        private string _strPositionXSD = System.String.Empty;
        /// <summary>
        /// Path of the candidate-move XML data, read only by the methods that join positions with
        /// their candidate moves.
        /// </summary>
        private string _strCandidateMoveTable = System.String.Empty;
        /// <summary>
        /// Cached positions, filled by LoadDataset, with table 0 holding one row per position.
        /// Position objects handed out by this class wrap live rows of this table, so edits made
        /// through Position.Data change the cache that ResetAllTrainingScores later writes to disk.
        /// </summary>
        private DataSet _dsPosition = new DataSet();
        /// <summary>
        /// Stays true until LoadDataset has read the files successfully; afterwards the cache in
        /// _dsPosition is reused.
        /// </summary>
        private bool _bLoadPosition = true;
        private String _strXpathExpression = System.String.Empty;

        #endregion
        
        #region Constructor(s)

        /// <summary>
        /// Does no setup; the XML data is read lazily on the first call that needs it.
        /// </summary>
        public RepertoirePositionManager()
		{
        }

        #endregion

        #region Method(s)

        #region Public Method(s)

        /// <summary>
        /// Retreives a RepertoirePosition from Firebird
        /// </summary>
        /// <param name="gidRepertoirePosition">RepertoirePosition GUID</param>
        /// <returns></returns>
        public RepertoirePosition GetRepertoirePosition(Guid gidRepertoirePosition)
        {
            // The adapter is built per call and not kept, so every lookup queries the database
            // again.
            FbDataAdapter daRepertoirePosition;
            DataTable dtbRepertoirePosition = new DataTable();

            
            // GetDataUpdater supplies an adapter whose SelectCommand carries this query; the GUID
            // is bound as a parameter rather than pasted into the SQL text.
            daRepertoirePosition = DatabaseHelper.GetDataUpdater("SELECT * FROM REPERTOIREPOSITION WHERE REPERTOIREPOSITIONGUID = @REPERTOIREPOSITIONGUID");

            daRepertoirePosition.SelectCommand.CommandType = CommandType.Text;
            // Clearing first guarantees the command holds only the single parameter added below.
            daRepertoirePosition.SelectCommand.Parameters.Clear();

                
            // Add parameters (id)
            FbParameter param = new FbParameter("@REPERTOIREPOSITIONGUID", FbDbType.Guid);
            // The parameter is typed explicitly as FbDbType.Guid, whereas the other overloads let
            // Parameters.Add infer the type from the value.
            param.Value = gidRepertoirePosition;
            param.Direction = ParameterDirection.Input;
            daRepertoirePosition.SelectCommand.Parameters.Add(param);

            // Retrieve RepertoirePosition
            daRepertoirePosition.Fill(dtbRepertoirePosition);

            // If RepertoirePosition found
            if (dtbRepertoirePosition.Rows.Count == 1)
            {
                // Exactly one row is required. Zero rows, or several rows for the same GUID, fall
                // through to null.
                return ConvertDataRowToRepertoirePosition(dtbRepertoirePosition.Rows[0]);
            }

            // Callers must handle null as the not-found result.
            return null;            
        }

        /// <summary>
        /// Retreives a RepertoirePosition from Firebird
        /// </summary>
        /// <param name="gidRepertoirePosition">RepertoirePosition GUID</param>
        /// <returns></returns>
        public RepertoirePosition GetRepertoirePosition(Guid gidRepertoirePosition, FbCommand cmd)
        {
            FbDataAdapter daRepertoirePosition;
            DataTable dtbRepertoirePosition = new DataTable();


            // Same query and mapping as the single-argument overload; the FbCommand argument takes
            // no part in the lookup.
            daRepertoirePosition = DatabaseHelper.GetDataUpdater("SELECT * FROM REPERTOIREPOSITION WHERE REPERTOIREPOSITIONGUID = @REPERTOIREPOSITIONGUID");

            daRepertoirePosition.SelectCommand.CommandType = CommandType.Text;
            daRepertoirePosition.SelectCommand.Parameters.Clear();

            // Here the provider infers the parameter type from the Guid value instead of being
            // told FbDbType.Guid.
            daRepertoirePosition.SelectCommand.Parameters.Add("@REPERTOIREPOSITIONGUID", gidRepertoirePosition);
            // Retrieve RepertoirePosition
            daRepertoirePosition.Fill(dtbRepertoirePosition);

            // If RepertoirePosition found
            if (dtbRepertoirePosition.Rows.Count == 1)
            {
                // As in the other overloads, only a single matching row produces an object.
                return ConvertDataRowToRepertoirePosition(dtbRepertoirePosition.Rows[0]);
            }

            return null;
        }

        /// <summary>
        /// Retreives a RepertoirePosition from Firebird
        /// </summary>
        /// <param name="gidRepertoire">Repertoire GUID</param>
        /// <param name="FEN">FEN of the position</param>
        /// <returns></returns>
        public RepertoirePosition GetRepertoirePosition(Guid gidRepertoire, string FEN)
        {
            FbDataAdapter daRepertoirePosition;
            DataTable dtbRepertoirePosition = new DataTable();


            // Finds a position by repertoire and exact FEN text. Two FEN strings describing the
            // same board but differing in any character will not match.
            daRepertoirePosition = DatabaseHelper.GetDataUpdater("SELECT * FROM REPERTOIREPOSITION WHERE REPERTOIREGUID = @REPERTOIREGUID AND FEN = @FEN");

            daRepertoirePosition.SelectCommand.CommandType = CommandType.Text;
            daRepertoirePosition.SelectCommand.Parameters.Clear();

            // Both parameters are bound by name, so the order in which they are added does not
            // matter to the SQL.
            daRepertoirePosition.SelectCommand.Parameters.Add("@REPERTOIREGUID", gidRepertoire);
            daRepertoirePosition.SelectCommand.Parameters.Add("@FEN", FEN);
            // Retrieve RepertoirePosition
            daRepertoirePosition.Fill(dtbRepertoirePosition);

            // If RepertoirePosition found
            if (dtbRepertoirePosition.Rows.Count == 1)
            {
                // If the repertoire holds the same FEN twice, the row count is 2 and the method
                // returns null rather than picking one.
                return ConvertDataRowToRepertoirePosition(dtbRepertoirePosition.Rows[0]);
            }

            return null;
        }
        /// <summary>
        /// Retreives all positions of the position dataset
        /// </summary>
        /// <returns></returns>
        public Position[] GetRepertoirePosition()
        {
            // Returns null, not an empty array, when the cache has no tables or no rows.
            Position[] boPosition = null;
            
            // Triggers the one-time XML load; later calls reuse the same rows.
            this.LoadDataset();
            if (this._dsPosition.Tables.Count > 0)
            {
                if (_dsPosition.Tables[0].Rows.Count > 0)
                {
                    // The array is sized from the row count, so its indices line up with the
                    // table's row order.
                    boPosition = new Position[_dsPosition.Tables[0].Rows.Count];
                    for(int i=0; i<_dsPosition.Tables[0].Rows.Count;i++)
                    {
                        boPosition[i] = new Position();
                        // The Position wraps the live cached row rather than a copy, and isNew
                        // false marks it as an existing position.
                        boPosition[i].Data = _dsPosition.Tables[0].Rows[i];
                        boPosition[i].isNew = false;
                    }
                }
            }

            return boPosition;
        }

        public Guid GetNextRepertoirePositionGUID(enmPositionToDo udtPositionToDo, Guid gidLastPosition)
        {
            this.LoadDataset();
            if (this._dsPosition.Tables.Count > 0)
            {
                DataRow[] rows;

                // The enum is compared by its integer value. No sort expression is given, so the
                // order is the table's own row order.
                rows = this._dsPosition.Tables[0].Select("ToDo=" + ((int)udtPositionToDo).ToString());

                if ((rows != null))
                {
                    if (rows.Length > 0)
                    {
                        for (int i = 0; i < rows.Length; i++ )
                        {
                            // When gidLastPosition is Guid.Empty this condition is true for the
                            // first row, and the loop returns at once.
                            if (TypConvert.ConvertToGuid(rows[i]["PositionGUID"]) == gidLastPosition || gidLastPosition == Guid.Empty)
                            {
                                if (gidLastPosition == Guid.Empty)
                                {
                                    return TypConvert.ConvertToGuid(rows[i]["PositionGUID"]);
                                }
                                else
                                {
                                    // The last row has no successor, so reaching it ends the walk
                                    // with Guid.Empty instead of wrapping around.
                                    if (i < (rows.Length-1))
                                    {
                                        return TypConvert.ConvertToGuid(rows[i + 1]["PositionGUID"]);
                                    }
                                    else
                                    {
                                        return Guid.Empty;
                                    }
                                }
                            }
                        }

                    }

                }
            }

            return Guid.Empty;
        }

        /// <summary>
        /// Mirror of GetNextRepertoirePositionGUID that steps backwards. With matching rows A, B, C
        /// and last B it returns A, and with last A it returns Guid.Empty. Passing Guid.Empty still
        /// returns the first row, A, not the last.
        /// </summary>
        public Guid GetPreviousRepertoirePositionGUID(enmPositionToDo udtPositionToDo, Guid gidLastPosition)
        {

            this.LoadDataset();
            if (this._dsPosition.Tables.Count > 0)
            {
                DataRow[] rows;

                // Uses the same filter and unsorted order as the forward walk, so the two walks
                // step over the same sequence.
                rows = this._dsPosition.Tables[0].Select("ToDo=" + ((int)udtPositionToDo).ToString());

                if ((rows != null))
                {
                    if (rows.Length > 0)
                    {
                        for (int i = 0; i < rows.Length; i++)
                        {
                            if (TypConvert.ConvertToGuid(rows[i]["PositionGUID"]) == gidLastPosition || gidLastPosition == Guid.Empty)
                            {
                                if (gidLastPosition == Guid.Empty)
                                {
                                    return TypConvert.ConvertToGuid(rows[i]["PositionGUID"]);
                                }
                                else
                                {
                                    // The first row has no predecessor, so the method returns
                                    // Guid.Empty rather than wrapping to the end.
                                    if (i > 0)
                                    {
                                        return TypConvert.ConvertToGuid(rows[i-1]["PositionGUID"]);
                                    }
                                    else
                                    {
                                        return Guid.Empty;
                                    }
                                }
                            }
                        }

                    }

                }
            }

            return Guid.Empty;
        }

        /// <summary>
        /// Picks up to nNumberOfTrainingPosition FENs to train, weakest first, and returns them on
        /// a Stack. It joins each candidate move to its position, keeps moves with Order=1 or
        /// BestMove=1 that belong to positions marked ForTraining with the requested side to move,
        /// and optionally only those with a label. Because several candidate moves of one position
        /// can pass the filter, the same FEN can be pushed more than once.
        /// </summary>
        public Stack GetTrainingRepertoirePosition(enmColor udtColorToMove, bool bOnlyPositionsWithNames, int nNumberOfTrainingPosition)
        {
            Stack stkTraingPosition = new Stack();
            // The candidate-move schema path is the position file path with its last four
            // characters replaced by ".xsc".
            String strPositionSchema = this._strPositionTable.Substring(0, this._strPositionTable.Length - 4) + ".xsc";
            DataSet dstPosition = new DataSet();
            DataSet dstCandidateMove = new DataSet();
            dstPosition.ReadXmlSchema(this._strPositionXSD);
            // No read mode is given here, unlike LoadDataset's IgnoreSchema, so ReadXml uses its
            // default mode for any schema found inside the file.
            dstPosition.ReadXml(this._strPositionTable);
            dstCandidateMove.ReadXmlSchema(strPositionSchema);
            dstCandidateMove.ReadXml(this._strCandidateMoveTable);
            // The tables are renamed so that the relation, the expression columns and the filters
            // below can refer to them as "Position" and "CandidateMove".
            dstCandidateMove.Tables[0].TableName = "CandidateMove";
            // Case-sensitive comparison matters because FEN uses upper and lower case letters to
            // tell white pieces from black ones.
            dstCandidateMove.Tables[0].CaseSensitive = true;
            

            dstPosition.Tables[0].TableName = "Position";
            dstPosition.Tables[0].CaseSensitive = true;
            // A DataTable can belong to only one DataSet, so a copy of the candidate table is
            // added to the position DataSet.
            dstPosition.Tables.Add(dstCandidateMove.Tables["CandidateMove"].Copy());

            // Links each position's FENnotation to the candidate moves whose CurrentFENnotation
            // holds the same text. Because constraints are created by default, duplicate position
            // FENs, or candidate moves whose FEN has no matching position, make adding the
            // relation throw.
            DataRelation dtrPositionCandidateMove = new DataRelation("PositionCandidateMove",dstPosition.Tables["Position"].Columns["FENnotation"], dstPosition.Tables["CandidateMove"].Columns["CurrentFENnotation"]);
            // Nested only changes how the DataSet would be written as XML; it does not change the
            // filtering below.
            dtrPositionCandidateMove.Nested = true;
            dstPosition.Relations.Add(dtrPositionCandidateMove);

            // These expression columns read values from the related parent Position row through
            // "Parent.", so one Select on CandidateMove can filter and sort by position data.
            // Their values are computed, not stored.
            dstPosition.Tables["CandidateMove"].Columns.Add("FENnotation", typeof(System.String), "Parent.FENnotation");
            dstPosition.Tables["CandidateMove"].Columns.Add("Lable", typeof(System.String), "Parent.Lable");
            dstPosition.Tables["CandidateMove"].Columns.Add("TrainingScore", typeof(System.Int32), "Parent.TrainingScore");
            dstPosition.Tables["CandidateMove"].Columns.Add("ForTraining", typeof(System.Boolean), "Parent.ForTraining");
            dstPosition.Tables["CandidateMove"].Columns.Add("TraingLastDate", typeof(System.DateTime), "Parent.TraingLastDate");
            dstPosition.Tables["CandidateMove"].Columns.Add("ColorToMove", typeof(System.Int32), "Parent.ColorToMove");

            if (dstPosition.Tables.Count > 0)
            {
                DataRow[] rows;

                if (bOnlyPositionsWithNames)
                {
                    // Keeps the first-ordered or best candidate moves of labelled, trainable
                    // positions for one side. The sort puts the lowest TrainingScore first, breaks
                    // ties by the oldest training date, and then by FEN in descending order.
                    rows = dstPosition.Tables["CandidateMove"].Select("(Order=1 OR BestMove=1) AND Lable<>'' AND ForTraining=true AND ColorToMove=" + ((int)udtColorToMove).ToString(), "TrainingScore ASC, TraingLastDate ASC, FENnotation DESC");
                }
                else
                {
                    // Same filter without the label test, so positions with an empty or missing
                    // label are included.
                    rows = dstPosition.Tables["CandidateMove"].Select("(Order=1 OR BestMove=1) AND ForTraining=true AND ColorToMove=" + ((int)udtColorToMove).ToString(), "TrainingScore ASC, TraingLastDate ASC, FENnotation DESC");
                }
                    
                if ((rows != null))
                {
                    if (rows.Length > 0)
                    {
                        // Caps the count at the request. A request of zero or less leaves the loop
                        // unrun and returns an empty stack.
                        int nUpperBound = rows.Length;
                        if (nUpperBound > nNumberOfTrainingPosition)
                            nUpperBound = nNumberOfTrainingPosition;

                        for (int i = 0; i < nUpperBound; i++)
                        {
                            // Rows are pushed weakest first, so Pop hands them out in reverse.
                            // With sorted rows R1, R2, R3 and a limit of 2, R1 and R2 are pushed
                            // and Pop returns R2 before R1.
                            stkTraingPosition.Push(TypConvert.ConvertToString(rows[i]["CurrentFENnotation"]));
                        }
                    }

                }


            }

            return stkTraingPosition;

        }



        /// <summary>
        /// Reports training progress for one side. The maximum is 10 points per matching
        /// candidate-move row, and the current score sums the parent TrainingScore over those same
        /// rows, so positions with several candidates count several times. Example: P1 scores 4
        /// with two candidates and P2 scores 10 with one; max = 3 × 10 = 30 and current = 4 + 4 +
        /// 10 = 18. Any exception yields 0 and 0.
        /// </summary>
        public void GetTrainingScore(enmColor udtColorToMove, out Int32 nMaxScore, out Int32 nCurrentScore)
        {
            try
            {
                // Builds the same position and candidate-move join as
                // GetTrainingRepertoirePosition. Only the parent columns needed for counting and
                // summing are added here.
                String strPositionSchema = this._strPositionTable.Substring(0, this._strPositionTable.Length - 4) + ".xsc";
                DataSet dstPosition = new DataSet();
                DataSet dstCandidateMove = new DataSet();
                dstPosition.ReadXmlSchema(this._strPositionXSD);
                dstPosition.ReadXml(this._strPositionTable);
                dstCandidateMove.ReadXmlSchema(strPositionSchema);
                dstCandidateMove.ReadXml(this._strCandidateMoveTable);
                dstCandidateMove.Tables[0].TableName = "CandidateMove";
                dstCandidateMove.Tables[0].CaseSensitive = true;
                

                dstPosition.Tables[0].TableName = "Position";
                dstPosition.Tables[0].CaseSensitive = true;
                dstPosition.Tables.Add(dstCandidateMove.Tables["CandidateMove"].Copy());

                DataRelation dtrPositionCandidateMove = new DataRelation("PositionCandidateMove", dstPosition.Tables["Position"].Columns["FENnotation"], dstPosition.Tables["CandidateMove"].Columns["CurrentFENnotation"]);
                dtrPositionCandidateMove.Nested = true;
                dstPosition.Relations.Add(dtrPositionCandidateMove);


                dstPosition.Tables["CandidateMove"].Columns.Add("TrainingScore", typeof(System.Int32), "Parent.TrainingScore");
                dstPosition.Tables["CandidateMove"].Columns.Add("ForTraining", typeof(System.Boolean), "Parent.ForTraining");
                dstPosition.Tables["CandidateMove"].Columns.Add("TraingLastDate", typeof(System.DateTime), "Parent.TraingLastDate");
                dstPosition.Tables["CandidateMove"].Columns.Add("ColorToMove", typeof(System.Int32), "Parent.ColorToMove");

                // The out parameters are set before any early exit, so an empty candidate table
                // reports 0 and 0.
                nMaxScore = 0;
                nCurrentScore = 0;

                if (dstPosition.Tables["CandidateMove"].Rows.Count > 0)
                {
                    // Count(ColorToMove) counts candidate rows that pass the filter, not distinct
                    // positions.
                    nMaxScore = Convert.ToInt32(dstPosition.Tables["CandidateMove"].Compute("Count(ColorToMove)", "ForTraining=true AND ColorToMove=" + ((int)udtColorToMove).ToString())) * 10;

                    // The sum is computed only when at least one row matches, so Sum always has
                    // rows to add.
                    if (nMaxScore > 0)
                    {
                        nCurrentScore = Convert.ToInt32(dstPosition.Tables["CandidateMove"].Compute("Sum(TrainingScore)", "ForTraining=true AND ColorToMove=" + ((int)udtColorToMove).ToString()));
                    }
                }

                dstPosition.Dispose();

            }
            catch (System.Exception)
            {
                // Missing files, schema mismatches or relation failures all end here, and callers
                // cannot tell them apart from an empty repertoire.
                nMaxScore = 0;
                nCurrentScore = 0;
            }

        }

        /// <summary>
        /// Counts the cached positions for each side to move by comparing the ColorToMove column
        /// with the integer values of enmColor.White and enmColor.Black. Both counts stay 0 when
        /// the table has no rows.
        /// </summary>
        public void GetRepertoirePositionNumbers(out Int32 nWhitePositions, out Int32 nBlackPositions)
        {

            this.LoadDataset();
            nWhitePositions = 0;
            nBlackPositions = 0;
            if (this._dsPosition.Tables[0].Rows.Count > 0)
            {
                nBlackPositions = Convert.ToInt32(this._dsPosition.Tables[0].Compute("Count(ColorToMove)", "ColorToMove=" + ((int)enmColor.Black).ToString()));
                nWhitePositions = Convert.ToInt32(this._dsPosition.Tables[0].Compute("Count(ColorToMove)", "ColorToMove=" + ((int)enmColor.White).ToString()));
            }
        }

        public RepertoirePosition NewRepertoirePosition(String FEN,Guid gidRepertoire, enmColor udtColorToMove)
        {
            RepertoirePosition boRepertoirePosition = new RepertoirePosition(null);
            boRepertoirePosition.RepertoirePositionGUID = ChessPositionTrainer.Utilities.TypConvert.NewCombGuid();
            boRepertoirePosition.RepertoireGUID = gidRepertoire;
            boRepertoirePosition.ForTraining = true;
            boRepertoirePosition.TrainingScore = 0;
            boRepertoirePosition.TrainingResults = "00000000";
            boRepertoirePosition.TrainingLastDate = DateTime.MinValue;
            boRepertoirePosition.ColorToMove = udtColorToMove;
            boRepertoirePosition.ToDo = enmPositionToDo.Nothing;
            boRepertoirePosition.FEN = FEN;
            boRepertoirePosition.isNew = true;
            return boRepertoirePosition;
        }
        /// <summary>
        /// Writes a position to Firebird, choosing INSERT when isNew is set and UPDATE keyed by the
        /// GUID otherwise. Both statements use the same thirteen named parameters, so one parameter
        /// block serves either case. An UPDATE for a GUID that is not in the table changes no rows
        /// and raises no error.
        /// </summary>
        public void SaveRepertoirePosition(RepertoirePosition boRepertoirePosition)
        {
            FbCommand cmd;

            if (boRepertoirePosition.isNew)
                cmd = DatabaseHelper.GetCommand("INSERT INTO REPERTOIREPOSITION (REPERTOIREPOSITIONGUID, REPERTOIREGUID, FEN, COMMENT, TRAININGRESULTS, LABLE, POSITIONEVALUATION, FORTRAINING, COLORTOMOVE, TODO, TRAININGSCORE, COMPUTEREVALUATION, TRAININGLASTDATE) VALUES (@REPERTOIREPOSITIONGUID, @REPERTOIREGUID, @FEN, @COMMENT, @TRAININGRESULTS, @LABLE, @POSITIONEVALUATION, @FORTRAINING, @COLORTOMOVE, @TODO, @TRAININGSCORE, @COMPUTEREVALUATION, @TRAININGLASTDATE)");
            else
                cmd = DatabaseHelper.GetCommand("UPDATE REPERTOIREPOSITION SET REPERTOIREPOSITIONGUID = @REPERTOIREPOSITIONGUID, REPERTOIREGUID = @REPERTOIREGUID, FEN = @FEN, COMMENT = @COMMENT, TRAININGRESULTS = @TRAININGRESULTS, LABLE = @LABLE, POSITIONEVALUATION = @POSITIONEVALUATION, FORTRAINING = @FORTRAINING, COLORTOMOVE = @COLORTOMOVE, TODO = @TODO, TRAININGSCORE = @TRAININGSCORE, COMPUTEREVALUATION = @COMPUTEREVALUATION, TRAININGLASTDATE = @TRAININGLASTDATE WHERE REPERTOIREPOSITIONGUID = @REPERTOIREPOSITIONGUID");

            cmd.CommandType = CommandType.Text;

            // The UPDATE also assigns REPERTOIREPOSITIONGUID from this same value, so the key
            // column is rewritten with itself.
            cmd.Parameters.Add("@REPERTOIREPOSITIONGUID", boRepertoirePosition.RepertoirePositionGUID);
            cmd.Parameters.Add("@REPERTOIREGUID", boRepertoirePosition.RepertoireGUID);
            cmd.Parameters.Add("@FEN", boRepertoirePosition.FEN);
            cmd.Parameters.Add("@COMMENT", boRepertoirePosition.Comment);
            cmd.Parameters.Add("@TRAININGRESULTS", boRepertoirePosition.TrainingResults);
            cmd.Parameters.Add("@LABLE", boRepertoirePosition.Lable);
            cmd.Parameters.Add("@POSITIONEVALUATION", boRepertoirePosition.PositionEvaluation);
            cmd.Parameters.Add("@FORTRAINING", boRepertoirePosition.ForTraining);
            cmd.Parameters.Add("@COLORTOMOVE", boRepertoirePosition.ColorToMove);
            cmd.Parameters.Add("@TODO", boRepertoirePosition.ToDo);
            cmd.Parameters.Add("@TRAININGSCORE", boRepertoirePosition.TrainingScore);
            cmd.Parameters.Add("@COMPUTEREVALUATION", boRepertoirePosition.ComputerEvaluation);
            cmd.Parameters.Add("@TRAININGLASTDATE", boRepertoirePosition.TrainingLastDate);
            // If ExecuteNonQuery throws, the flag below is not cleared, and a retry will still
            // INSERT.
            cmd.ExecuteNonQuery();

            // Clearing the flag makes any later save of the same object an UPDATE instead of a
            // second INSERT.
            boRepertoirePosition.isNew = false;

        }

        /// <summary>
        /// Resets the results string to ten zero characters and the score to 0 on every cached
        /// position, then overwrites the positions XML file. Only the XML store is changed;
        /// Firebird rows are not touched.
        /// </summary>
        public void ResetAllTrainingScores()
        {

            this.LoadDataset();
            if (this._dsPosition.Tables[0].Rows.Count > 0)
            {
                for (int i = 0; i < this._dsPosition.Tables[0].Rows.Count; i++)
                {
                    this._dsPosition.Tables[0].Rows[i]["TrainingResults"] = "0000000000";
                    this._dsPosition.Tables[0].Rows[i]["TrainingScore"] = 0;
                }
            }

            // AcceptChanges clears the row states so the cache no longer reports these edits as
            // pending.
            this._dsPosition.AcceptChanges();
            // The file is written without an inline schema, matching LoadDataset, which reads the
            // data with the schema ignored and takes the columns from the XSD.
            this._dsPosition.WriteXml(this._strPositionTable, XmlWriteMode.IgnoreSchema);
        }

        /// <summary>
        /// Deletes a RepertoirePosition
        /// </summary>
        /// <param name="gidRepertoirePosition"></param>
        public void DeleteRepertoirePosition(Guid gidRepertoirePosition)
        {
            // Deleting a GUID that does not exist affects no rows and raises no error.
            FbCommand cmd;
            FbParameter param;

            cmd = DatabaseHelper.GetCommand("DELETE FROM REPERTOIREPOSITION WHERE REPERTOIREPOSITIONGUID = @REPERTOIREPOSITION");

            // Delete RepertoirePosition
            param = new FbParameter("@REPERTOIREPOSITION", FbDbType.Guid);
            param.Value = gidRepertoirePosition;
            cmd.Parameters.Add(param);
            cmd.ExecuteNonQuery();
        }
        /// <summary>
        /// Returns the cached positions with a non-empty label, in alphabetical order of the label,
        /// or null when none exist. Each Position wraps a live cached row.
        /// </summary>
        public Position[] GetRepertoirePositionWithName()
        {
            Position[] boPosition = null;

            this.LoadDataset();
            if (this._dsPosition.Tables[0].Rows.Count > 0)
            {

                DataRow[] rows;

                rows = this._dsPosition.Tables[0].Select("Lable IS NOT NULL AND Lable <>''","Lable");

                if ((rows != null))
                {
                    if (rows.Length > 0)
                    {
                        boPosition = new Position[rows.Length];
                        for (int i = 0; i < rows.Length; i++)
                        {
                            boPosition[i] = new Position();
                            boPosition[i].Data = rows[i];
                            boPosition[i].isNew = false;
                        }
                    }
                }
            }

            return boPosition;
        }

        /// <summary>
        /// Forward walk like GetNextRepertoirePositionGUID, but over labelled positions sorted by
        /// label. With labels "A", "B", "C" and last "B" it returns the position labelled "C".
        /// Guid.Empty as input returns the first in label order.
        /// </summary>
        public Guid GetNextRepertoirePositionWithNameGUID(Guid gidLastPosition)
        {
            this.LoadDataset();
            if (this._dsPosition.Tables[0].Rows.Count > 0)
            {
                DataRow[] rows;

                // The explicit sort by Lable gives a stable order that matches
                // GetRepertoirePositionWithName, so both show the same sequence.
                rows = this._dsPosition.Tables[0].Select("Lable IS NOT NULL AND Lable <>''", "Lable");

                if ((rows != null))
                {
                    if (rows.Length > 0)
                    {
                        for (int i = 0; i < rows.Length; i++)
                        {
                            if (TypConvert.ConvertToGuid(rows[i]["PositionGUID"]) == gidLastPosition || gidLastPosition == Guid.Empty)
                            {
                                if (gidLastPosition == Guid.Empty)
                                {
                                    return TypConvert.ConvertToGuid(rows[i]["PositionGUID"]);
                                }
                                else
                                {
                                    if (i < (rows.Length - 1))
                                    {
                                        return TypConvert.ConvertToGuid(rows[i + 1]["PositionGUID"]);
                                    }
                                    else
                                    {
                                        return Guid.Empty;
                                    }
                                }
                            }
                        }

                    }

                }
            }

            return Guid.Empty;
        }

        /// <summary>
        /// Backward walk over the same label-sorted list. It returns Guid.Empty at the first entry
        /// and, when the input is Guid.Empty, returns the first entry rather than the last.
        /// </summary>
        public Guid GetPreviousRepertoirePositionWithNameGUID(Guid gidLastPosition)
        {
            this.LoadDataset();
            if (this._dsPosition.Tables[0].Rows.Count > 0)
            {
                DataRow[] rows;

                rows = this._dsPosition.Tables[0].Select("Lable IS NOT NULL AND Lable <>''", "Lable");

                if ((rows != null))
                {
                    if (rows.Length > 0)
                    {
                        for (int i = 0; i < rows.Length; i++)
                        {
                            if (TypConvert.ConvertToGuid(rows[i]["PositionGUID"]) == gidLastPosition || gidLastPosition == Guid.Empty)
                            {
                                if (gidLastPosition == Guid.Empty)
                                {
                                    return TypConvert.ConvertToGuid(rows[i]["PositionGUID"]);
                                }
                                else
                                {
                                    if (i > 0)
                                    {
                                        return TypConvert.ConvertToGuid(rows[i - 1]["PositionGUID"]);
                                    }
                                    else
                                    {
                                        return Guid.Empty;
                                    }
                                }
                            }
                        }

                    }

                }
            }

            return Guid.Empty;
        }

        #endregion


        #region Private Method(s)

        /// <summary>
        /// Loads the cached positions once. The schema is read first and the data is then read with
        /// IgnoreSchema, so the columns come from the XSD and any schema inside the data file is
        /// skipped. The flag is cleared only after both reads succeed, so a failed load is tried
        /// again on the next call.
        /// </summary>
        private void LoadDataset()
        {
            if (this._bLoadPosition)
            {
                this._dsPosition = new DataSet();
                this._dsPosition.ReadXmlSchema(this._strPositionXSD);
                this._dsPosition.ReadXml(this._strPositionTable, XmlReadMode.IgnoreSchema);
                this._bLoadPosition = false;
            }
        }

        #endregion

        #region Public Method(s)

        public Position GetRepertoirePosition(String strFENnotation)
        {
            return null;
        }

        /// <summary>
        /// Tests existence by GUID with COUNT(*); any count above zero means the position exists.
        /// </summary>
        public bool CheckRepertoirePositionExists(Guid gidRepertoirePosition, String FEN)
        {
            FbCommand cmd;

            cmd = DatabaseHelper.GetCommand("SELECT COUNT(*) FROM REPERTOIREPOSITION WHERE REPERTOIREPOSITIONGUID = @REPERTOIREPOSITION");
            cmd.Parameters.Add("@REPERTOIREPOSITION", gidRepertoirePosition);
            cmd.Parameters.Add("@FEN", FEN);

            return Convert.ToInt16(cmd.ExecuteScalar()) > 0;
        }

        /// <summary>
        /// ExecuteScalar yields the first column of the first matching row, or null when none
        /// match. The returned GUID is whatever TypConvert.ConvertToGuid makes of that value.
        /// </summary>
        public Guid GetRepertoirePositionGUID(Guid gidRepertoire, String FEN)
        {
           
            FbCommand cmd;

            cmd = DatabaseHelper.GetCommand("SELECT REPERTOIREPOSITIONGUID FROM REPERTOIREPOSITION WHERE REPERTOIREGUID = @REPERTOIREGUID AND FEN = @FEN");
            cmd.Parameters.Add("@REPERTOIREGUID", gidRepertoire);
            cmd.Parameters.Add("@FEN", FEN);

            Guid gidRepertoirePosition = TypConvert.ConvertToGuid(cmd.ExecuteScalar());
            
            return gidRepertoirePosition;
        }

        /// <summary>
        /// Runs the same query as GetRepertoirePositionGUID and treats Guid.Empty as not found, so
        /// it relies on ConvertToGuid turning a missing result into Guid.Empty.
        /// </summary>
        public bool CheckPositionExists(Guid gidRepertoire, String FEN)
        {

            FbCommand cmd;

            cmd = DatabaseHelper.GetCommand("SELECT REPERTOIREPOSITIONGUID FROM REPERTOIREPOSITION WHERE REPERTOIREGUID = @REPERTOIREGUID AND FEN = @FEN");
            cmd.Parameters.Add("@REPERTOIREGUID", gidRepertoire);
            cmd.Parameters.Add("@FEN", FEN);

            Guid gidRepertoirePosition = TypConvert.ConvertToGuid(cmd.ExecuteScalar());

            if (gidRepertoirePosition != Guid.Empty)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Scans the cached rows in order and returns the first whose FENnotation equals the given
        /// text exactly and case-sensitively, wrapped as an existing Position. It returns null when
        /// nothing matches or when no table was loaded. The cost grows linearly with the number of
        /// positions.
        /// </summary>
        public Position GetRepertoirePositionFastQuery(String strFENnotation)
        {
            this.LoadDataset();
            if (this._dsPosition.Tables.Count > 0)
            {

                for (int i = 0; i < this._dsPosition.Tables[0].Rows.Count; i++)
                {
                    if (TypConvert.ConvertToString(this._dsPosition.Tables[0].Rows[i]["FENnotation"]) == strFENnotation)
                    {
                        Position boPosition = new Position();

                        boPosition.Data = this._dsPosition.Tables[0].Rows[i];
                        boPosition.isNew = false;

                        return boPosition;

                    }

                }

                return null;
            }
            else
            {
                return null;
            }
        }

        #endregion

        #endregion

        /// <summary>
        /// Convenience overload that does not restrict the result to labelled positions.
        /// </summary>
        public string GetWorstTrainingRepertoirePosition(enmColor udtColorToMove)
        {
            return GetWorstTrainingRepertoirePosition(udtColorToMove, false);
        }

        /// <summary>
        /// Runs the same join, filter and sort as GetTrainingRepertoirePosition but returns only
        /// the first row's FEN, which is the lowest-scored and least recently trained candidate. It
        /// returns an empty string when nothing qualifies.
        /// </summary>
        public string GetWorstTrainingRepertoirePosition(enmColor udtColorToMove, bool bOnlyPositionsWithNames)
        {
            String strPositionSchema = this._strPositionTable.Substring(0, this._strPositionTable.Length - 4) + ".xsc";
            DataSet dstPosition = new DataSet();
            DataSet dstCandidateMove = new DataSet();
            dstPosition.ReadXmlSchema(this._strPositionXSD);
            dstPosition.ReadXml(this._strPositionTable);
            dstCandidateMove.ReadXmlSchema(strPositionSchema);
            dstCandidateMove.ReadXml(this._strCandidateMoveTable);
            dstCandidateMove.Tables[0].TableName = "CandidateMove";
            dstCandidateMove.Tables[0].CaseSensitive = true;
            

            dstPosition.Tables[0].TableName = "Position";
            dstPosition.Tables[0].CaseSensitive = true;
            dstPosition.Tables.Add(dstCandidateMove.Tables["CandidateMove"].Copy());

            DataRelation dtrPositionCandidateMove = new DataRelation("PositionCandidateMove", dstPosition.Tables["Position"].Columns["FENnotation"], dstPosition.Tables["CandidateMove"].Columns["CurrentFENnotation"]);
            dtrPositionCandidateMove.Nested = true;
            dstPosition.Relations.Add(dtrPositionCandidateMove);

            dstPosition.Tables["CandidateMove"].Columns.Add("FENnotation", typeof(System.String), "Parent.FENnotation");
            dstPosition.Tables["CandidateMove"].Columns.Add("Lable", typeof(System.String), "Parent.Lable");
            dstPosition.Tables["CandidateMove"].Columns.Add("TrainingScore", typeof(System.Int32), "Parent.TrainingScore");
            dstPosition.Tables["CandidateMove"].Columns.Add("ForTraining", typeof(System.Boolean), "Parent.ForTraining");
            dstPosition.Tables["CandidateMove"].Columns.Add("TraingLastDate", typeof(System.DateTime), "Parent.TraingLastDate");
            dstPosition.Tables["CandidateMove"].Columns.Add("ColorToMove", typeof(System.Int32), "Parent.ColorToMove");

            if (dstPosition.Tables.Count > 0)
            {
                DataRow[] rows;

                if (bOnlyPositionsWithNames)
                {
                    rows = dstPosition.Tables["CandidateMove"].Select("(Order=1 OR BestMove=1) AND Lable<>'' AND ForTraining=true AND ColorToMove=" + ((int)udtColorToMove).ToString(), "TrainingScore ASC, TraingLastDate ASC, FENnotation DESC");
                }
                else
                {
                    rows = dstPosition.Tables["CandidateMove"].Select("(Order=1 OR BestMove=1) AND ForTraining=true AND ColorToMove=" + ((int)udtColorToMove).ToString(), "TrainingScore ASC, TraingLastDate ASC, FENnotation DESC");
                }
                    
                if ((rows != null))
                {
                    if (rows.Length > 0)
                    {
                        // Row 0 is the weakest entry under the sort "TrainingScore ASC,
                        // TraingLastDate ASC, FENnotation DESC".
                        return TypConvert.ConvertToString(rows[0]["CurrentFENnotation"]);
                    }
                    else
                    {
                        return string.Empty;
                    }

                }
                else
                {
                    return string.Empty;
                }


            }
            else
            {
                return string.Empty;
            }

        }

        /// <summary>
        /// Maps a REPERTOIREPOSITION row onto a RepertoirePosition marked as existing. Column names
        /// are given in mixed case, and DataRow's string indexer matches them case-insensitively
        /// when no two columns differ only by case.
        /// </summary>
        private RepertoirePosition ConvertDataRowToRepertoirePosition(DataRow dtRow)
        {
            RepertoirePosition boRepertoirePosition = new RepertoirePosition(null);
            boRepertoirePosition.isNew = false;
            boRepertoirePosition.RepertoirePositionGUID = TypConvert.ConvertToGuid(dtRow["RepertoirePositionGUID"]);
            boRepertoirePosition.RepertoireGUID = TypConvert.ConvertToGuid(dtRow["RepertoireGUID"]);
            boRepertoirePosition.FEN = TypConvert.ConvertToString(dtRow["FEN"]);
            boRepertoirePosition.Comment = TypConvert.ConvertToString(dtRow["COMMENT"]);
            boRepertoirePosition.TrainingResults = TypConvert.ConvertToString(dtRow["TRAININGRESULTS"]);
            boRepertoirePosition.Lable = TypConvert.ConvertToString(dtRow["LABLE"]);
            boRepertoirePosition.PositionEvaluation = TypConvert.ConvertToString(dtRow["POSITIONEVALUATION"]);
            boRepertoirePosition.ForTraining = TypConvert.ConvertToBool(dtRow["FORTRAINING"]);
            boRepertoirePosition.ColorToMove = (enmColor)TypConvert.ConvertToInt(dtRow["COLORTOMOVE"]);
            boRepertoirePosition.ToDo = (enmPositionToDo)TypConvert.ConvertToInt(dtRow["TODO"]);
            boRepertoirePosition.TrainingScore = TypConvert.ConvertToInt(dtRow["TRAININGSCORE"]);
            // Unlike the TypConvert calls above, these two use Convert directly, so both columns
            // must hold non-null values or the conversion throws.
            boRepertoirePosition.ComputerEvaluation = Convert.ToDouble(dtRow["COMPUTEREVALUATION"]);
            boRepertoirePosition.TrainingLastDate = Convert.ToDateTime(dtRow["TRAININGLASTDATE"]);

            return boRepertoirePosition;
        }

        public Guid CheckAndAddRepertoirePosition(RepertoirePosition boRepertoirePosition, FbCommand cmd)
        {
            try
            {
                cmd.Parameters["@REPERTOIREPOSITIONGUID"].Value = boRepertoirePosition.RepertoirePositionGUID;
                cmd.Parameters["@TRAININGRESULTS"].Value = boRepertoirePosition.TrainingResults;
                cmd.Parameters["@FORTRAINING"].Value = boRepertoirePosition.ForTraining;
                cmd.Parameters["@POSITIONEVALUATION"].Value = boRepertoirePosition.PositionEvaluation;
                cmd.Parameters["@TODO"].Value = boRepertoirePosition.ToDo;
                cmd.Parameters["@COLORTOMOVE"].Value = boRepertoirePosition.ColorToMove;
                cmd.Parameters["@COMMENT"].Value = boRepertoirePosition.Comment;
                cmd.Parameters["@TRAININGSCORE"].Value = boRepertoirePosition.TrainingScore;
                cmd.Parameters["@LABLE"].Value = boRepertoirePosition.Lable;
                cmd.Parameters["@COMPUTEREVALUATION"].Value = boRepertoirePosition.ComputerEvaluation;
                cmd.Parameters["@FEN"].Value = boRepertoirePosition.FEN;
                cmd.Parameters["@TRAININGLASTDATE"].Value = boRepertoirePosition.TrainingLastDate;
                // Retrieve RepertoirePosition
                Guid gidRepertoirePosition = TypConvert.ConvertToGuid(cmd.ExecuteScalar());

                return gidRepertoirePosition;
            }
            catch (System.Exception)
            {
                return Guid.Empty;
            }

        }

        public Guid CheckAndAddRepertoirePositionAndMove(RepertoirePosition boRepertoirePosition, RepertoireMove boRepertoireMove, FbCommand cmd)
        {
            try
            {
                cmd.Parameters["@REPERTOIREGUID"].Value = boRepertoirePosition.RepertoireGUID;
                cmd.Parameters["@REPERTOIREPOSITIONGUID"].Value = boRepertoirePosition.RepertoirePositionGUID;
                cmd.Parameters["@TRAININGRESULTS"].Value = boRepertoirePosition.TrainingResults;
                cmd.Parameters["@FORTRAINING"].Value = boRepertoirePosition.ForTraining;
                cmd.Parameters["@POSITIONEVALUATION"].Value = boRepertoirePosition.PositionEvaluation;
                cmd.Parameters["@TODO"].Value = boRepertoirePosition.ToDo;
                cmd.Parameters["@COLORTOMOVE"].Value = boRepertoirePosition.ColorToMove;
                cmd.Parameters["@COMMENT"].Value = boRepertoirePosition.Comment;
                cmd.Parameters["@TRAININGSCORE"].Value = boRepertoirePosition.TrainingScore;
                cmd.Parameters["@LABLE"].Value = boRepertoirePosition.Lable;
                cmd.Parameters["@COMPUTEREVALUATION"].Value = boRepertoirePosition.ComputerEvaluation;
                cmd.Parameters["@FEN"].Value = boRepertoirePosition.FEN;
                cmd.Parameters["@TRAININGLASTDATE"].Value = boRepertoirePosition.TrainingLastDate;

                // RepertoirePositionAfterGUID identifies the position reached by the move, while
                // the position parameters above describe the position the move starts from.
                cmd.Parameters["@REPERTOIREMOVEGUID"].Value = boRepertoireMove.RepertoireMoveGUID;
                cmd.Parameters["@REPERTOIREPOSITIONAFTERGUID"].Value = boRepertoireMove.RepertoirePositionAfterGUID;
                cmd.Parameters["@SAN"].Value = boRepertoireMove.SAN;
                cmd.Parameters["@COMMENTMOVE"].Value = boRepertoireMove.Comment;
                cmd.Parameters["@MOVEEVALUATION"].Value = boRepertoireMove.MoveEvaluation;
                cmd.Parameters["@RANK"].Value = boRepertoireMove.Rank;
                cmd.Parameters["@BESTMOVE"].Value = boRepertoireMove.BestMove;
                cmd.Parameters["@PLY"].Value = boRepertoireMove.Ply;
                


                // Retrieve RepertoirePosition
                Guid gidRepertoirePosition = TypConvert.ConvertToGuid(cmd.ExecuteScalar());

                return gidRepertoirePosition;
            }
            catch (System.Exception)
            {
                return Guid.Empty;
            }

        }


    }
}
