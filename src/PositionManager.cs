/*
 * Keeps chess positions in an XML file through an ADO.NET DataSet, and answers lookups, browsing,
 * training selection and score queries against them. The position file path fixes the paths of a
 * schema file and a candidate-move file, which get the same base name with other extensions. Most
 * methods call LoadDataset first. It reads the position table into the cached `_dsPosition` once,
 * and edits then stay in that cache until SavePosition, Commit or a reset writes the whole table
 * back to disk. The training methods instead read the position and candidate-move files fresh on
 * each call and join them by FEN string, so they see only what has already been written. A table
 * path must be set through the string constructor, SetTableNames or CreateNewPositionTable before
 * anything else is called.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Xml.XPath;
using System.Collections;
using ChessPositionTrainer.components;
using ChessPositionTrainer.Utilities;

namespace ChessPositionTrainer
{
    /// <summary>
    /// Most file reads and writes are wrapped in `lock (this)`, so any outside code that locks the
    /// same instance shares that lock.
    /// </summary>
    public class PositionManager
    {
        private XPathNavigator _xpathNav;
        private string _strPositionTable = string.Empty;
        private string _strPositionXSD = string.Empty;
        private string _strCandidateMoveTable = string.Empty;
        /// <summary>
        /// Cached copy of the position table. LoadDataset replaces it wholesale. Every lookup, edit
        /// and commit except the training queries works on it rather than on the file.
        /// </summary>
        private DataSet _dsPosition = new DataSet();
        /// <summary>
        /// True while the cache must be read from disk before use. LoadDataset clears it and
        /// CreateNewPositionTable sets it again. While it is true Commit writes nothing, because no
        /// cached data exists to save.
        /// </summary>
        private bool _bLoadPosition = true;

        private XPathDocument _xpathDoc = null;
        private string _strXpathExpression = string.Empty;

        /// <summary>
        /// Goes through SetTableNames, which opens the file at once, so construction fails if the
        /// position file does not exist yet.
        /// </summary>
        public PositionManager(string strPositionTable)
        {
            SetTableNames(strPositionTable);
            _bLoadPosition = true;
        }

        /// <summary>
        /// Leaves every path empty. Any call that derives a path or reads a file fails until
        /// SetTableNames or CreateNewPositionTable has supplied a table name.
        /// </summary>
        public PositionManager()
        {
            _strPositionTable = string.Empty;
            _strPositionXSD = string.Empty;
            _strCandidateMoveTable = string.Empty;
            _bLoadPosition = true;
        }

        public void SetTableNames(string strPositionTable)
        {
            _strPositionTable = strPositionTable;
            // The last four characters of the table path are cut off, so the path must be at least
            // four characters long or Substring throws. For example "openings.xml" gives
            // "openings.xsp" here and "openings.xmc" below.
            _strPositionXSD = strPositionTable.Substring(0, strPositionTable.Length - 4) + ".xsp";
            _strCandidateMoveTable = strPositionTable.Substring(0, strPositionTable.Length - 4) + ".xmc";

            // XPathDocument parses the whole file now, so this throws when the file is missing;
            // new tables go through CreateNewPositionTable instead. The load flag is left
            // unchanged, so rows already cached stay in use.
            XPathDocument xpathDoc = new XPathDocument(_strPositionTable);
            _xpathNav = xpathDoc.CreateNavigator();
        }

        public void CreateNewPositionTable(string strPositionTable)
        {
            _strPositionTable = strPositionTable;
            _strPositionXSD = strPositionTable.Substring(0, strPositionTable.Length - 4) + ".xsp";
            _strCandidateMoveTable = strPositionTable.Substring(0, strPositionTable.Length - 4) + ".xmc";
            // Writes the schema and an empty position file, replacing any file at that path.
            // Setting the flag afterwards makes the next access read this new empty table instead
            // of any previously cached rows.
            SavePositionDTS(true);
            _bLoadPosition = true;

            // create candidate move table
            CandidateMoveManager boCandidateMoveManager = new CandidateMoveManager();
            // The candidate-move file gets the same base name as the position file, which the
            // training queries rely on when they read both.
            boCandidateMoveManager.CreateNewCandidateMoveTable(_strCandidateMoveTable);

            Position boPosition = new Position();
            // NewPosition loads the freshly written empty table and adds a row with a new GUID.
            // The assignments below fill that row in as the starting position.
            boPosition = NewPosition();
            boPosition.ColorToMove = enmColor.White;
            boPosition.FENnotation = Consts.FEN_START_POSITION;
            boPosition.TrainingScore = 0;
            // Ten '0' characters paired with score 0. This is the same pairing
            // ResetAllTrainingScores writes for a zero percentage.
            boPosition.TrainingResults = "0000000000";
            boPosition.TraingLastDate = DateTime.Now;
            boPosition.ForTraining = true;
            // Committing writes the cache, so the new file on disk holds exactly this one start
            // position.
            SavePosition(boPosition, true);
        }

        /// <summary>
        /// Builds the position schema in code rather than reading it, and overwrites the schema
        /// file on every call. With writeXMLfile true, the data file is also replaced by an empty
        /// table carrying an inline schema.
        /// </summary>
        public void SavePositionDTS(bool writeXMLfile)
        {
            lock (this)
            {

                // Create the dataset               
                DataSet dataSet1 = new DataSet();
                dataSet1.DataSetName = "Positions";

                // Create the datatable, naming it Position
                DataTable positionTable = new DataTable("Position");

                // Create columns & rows
                DataColumn colAutoincFENnotation = new DataColumn("FENnotation", typeof(string));
                DataColumn colColorToMove = new DataColumn("ColorToMove", typeof(int));
                DataColumn colPositionEvaluation = new DataColumn("PositionEvaluation", typeof(string));
                DataColumn colComment = new DataColumn("Comment", typeof(string));
                DataColumn colLable = new DataColumn("Lable", typeof(string));
                DataColumn colTrainingResults = new DataColumn("TrainingResults", typeof(string));
                DataColumn colTrainingScore = new DataColumn("TrainingScore", typeof(int));
                DataColumn colToDo = new DataColumn("ToDo", typeof(int));
                DataColumn colForTraining = new DataColumn("ForTraining", typeof(bool));
                DataColumn colStartPosition = new DataColumn("StartPosition", typeof(bool));
                DataColumn colTraingLastDate = new DataColumn("TraingLastDate", typeof(DateTime));
                DataColumn colCE = new DataColumn("CE", typeof(double));
                DataColumn colPE = new DataColumn("PE", typeof(double));

                // Add the table to the dataset
                DataColumn colPositionGUID = positionTable.Columns.Add("PositionGUID", typeof(Guid));
                positionTable.PrimaryKey = new DataColumn[] { colPositionGUID };
                positionTable.Columns.Add(colAutoincFENnotation);
                positionTable.Columns.Add(colColorToMove);
                positionTable.Columns.Add(colPositionEvaluation);
                positionTable.Columns.Add(colComment);
                positionTable.Columns.Add(colLable);
                positionTable.Columns.Add(colTrainingResults);
                positionTable.Columns.Add(colTrainingScore);
                positionTable.Columns.Add(colToDo);
                positionTable.Columns.Add(colForTraining);
                positionTable.Columns.Add(colStartPosition);
                positionTable.Columns.Add(colTraingLastDate);
                positionTable.Columns.Add(colCE);
                positionTable.Columns.Add(colPE);


                // Add the table to the dataset
                dataSet1.Tables.Add(positionTable);
                dataSet1.AcceptChanges();

                // create xml schema file
                dataSet1.WriteXmlSchema(_strPositionXSD);

                // create xml position file
                if (writeXMLfile == true)
                {
                    dataSet1.WriteXml(_strPositionTable, XmlWriteMode.WriteSchema);
                }
            }
        }

        /// <summary>
        /// Looks up one position by GUID in the cached table. It returns null when there are no
        /// tables or no matching row. Because PositionGUID is the primary key, at most one row can
        /// match.
        /// </summary>
        public Position GetPosition(Guid gidPosition)
        {
            Position boPosition = null;

            LoadDataset();

            if (_dsPosition.Tables.Count > 0)
            {
                DataRow[] arrDrPosition = _dsPosition.Tables[0].Select("PositionGUID='" + gidPosition.ToString() + "'");
                if (arrDrPosition.Length > 0)
                {
                    boPosition = new Position();

                    if (arrDrPosition.Length > 0)
                    {
                        boPosition.Data = arrDrPosition[0];
                        boPosition.isNew = false;
                    }

                    return boPosition;
                }

                return null;
            }
            return null;
        }

        /// <summary>
        /// Returns the cached rows in table order: file order, followed by rows added since the
        /// load. It returns null rather than an empty array when the table has no rows.
        /// </summary>
        public Position[] GetPositions()
        {
            Position[] arrPosition = null;

            LoadDataset();

            if (_dsPosition.Tables.Count > 0 && _dsPosition.Tables[0].Rows.Count > 0)
            {
                arrPosition = new Position[_dsPosition.Tables[0].Rows.Count];

                for (int i = 0; i < _dsPosition.Tables[0].Rows.Count; i++)
                {
                    arrPosition[i] = new Position();
                    arrPosition[i].Data = _dsPosition.Tables[0].Rows[i];
                    arrPosition[i].isNew = false;
                }
            }
            return arrPosition;
        }

        public Guid GetNextPositionGUID(enmPositionToDo udtPositionToDo, Guid gidLastPosition, string fen)
        {
            LoadDataset();

            if (_dsPosition.Tables.Count > 0)
            {
                DataRow[] arrDrPosition = _dsPosition.Tables[0].Select("ToDo=" + (int)udtPositionToDo);
                if (arrDrPosition.Length > 0)
                {
                    for (int i = 0; i < arrDrPosition.Length; i++)
                    {
                        //when the guids are equal we need to take the next one
                        if (TypConvert.ConvertToGuid(arrDrPosition[i]["PositionGUID"]) == gidLastPosition || gidLastPosition == Guid.Empty)
                        {
                            //when the gidCurrentPosition is empty we take the first ; if not we need to compare the FEN for timeshifted move lists
                            if (gidLastPosition == Guid.Empty || TypConvert.ConvertToString(arrDrPosition[i]["FENnotation"]) != fen)
                            {
                                //here take the next - the position in the movelist has changed but the position is the same
                                return (TypConvert.ConvertToGuid(arrDrPosition[i]["PositionGUID"]));
                            }
                            // Reached only when the matched row's FEN equals `fen`. For marked
                            // rows A, B, C with last = B, this returns C; with last = C it falls
                            // through to Guid.Empty.
                            if (i < arrDrPosition.Length - 1)
                            {
                                return (TypConvert.ConvertToGuid(arrDrPosition[i + 1]["PositionGUID"]));
                            }

                            return (Guid.Empty);
                        }
                    }
                    // Reached when the last GUID is not among the rows with this mark, for example
                    // after the mark was cleared. Browsing then restarts at the first marked row.
                    if (arrDrPosition.Length > 0)
                    {
                        return (TypConvert.ConvertToGuid(arrDrPosition[0]["PositionGUID"]));
                    }

                    return (Guid.Empty);
                }

                return (Guid.Empty);
            }
            return (Guid.Empty);
        }

        /// <summary>
        /// Mirror of GetNextPositionGUID that steps backward. An unknown last GUID still restarts
        /// at the first marked row, not the last one.
        /// </summary>
        public Guid GetPreviousPositionGUID(enmPositionToDo udtPositionToDo, Guid gidLastPosition, string fen)
        {
            LoadDataset();

            if (_dsPosition.Tables.Count > 0)
            {
                DataRow[] arrDrPosition = _dsPosition.Tables[0].Select("ToDo=" + (int)udtPositionToDo);
                if (arrDrPosition.Length > 0)
                {
                    for (int i = 0; i < arrDrPosition.Length; i++)
                    {
                        //when the guids are equal we need to take the next one
                        if (TypConvert.ConvertToGuid(arrDrPosition[i]["PositionGUID"]) == gidLastPosition || gidLastPosition == Guid.Empty)
                        {
                            //when the gidCurrentPosition is empty we take the first ; if not we need to compare the FEN for timeshifted move lists
                            if (gidLastPosition == Guid.Empty || TypConvert.ConvertToString(arrDrPosition[i]["FENnotation"]) != fen)
                            {
                                //here take the next - the position in the movelist has changed but the position is the same
                                return (TypConvert.ConvertToGuid(arrDrPosition[i]["PositionGUID"]));
                            }

                            // For marked rows A, B, C with last = B and an equal FEN, this returns
                            // A. With last = A it falls through to Guid.Empty.
                            if (i > 0)
                            {
                                return (TypConvert.ConvertToGuid(arrDrPosition[i - 1]["PositionGUID"]));
                            }

                            return (Guid.Empty);
                        }
                    }
                    if (arrDrPosition.Length > 0)
                    {
                        return (TypConvert.ConvertToGuid(arrDrPosition[0]["PositionGUID"]));
                    }

                    return (Guid.Empty);
                }

                return (Guid.Empty);
            }
            return (Guid.Empty);
        }

        /// <summary>
        /// Picks up to nNumberOfTrainingPosition FEN strings for training. It reads both files
        /// fresh inside the lock, so unsaved changes in the cache are not seen.
        /// </summary>
        public Stack GetTrainingPosition(enmColor udtColorToMove, bool bOnlyPositionsWithNames, int nNumberOfTrainingPosition)
        {
            Stack stackTP = new Stack();

            lock (this)
            {
                // The candidate-move schema file name is derived from the position path, like the
                // other file names.
                string strTableCM = _strPositionTable.Substring(0, _strPositionTable.Length - 4) + ".xsc";
                DataSet dsPosition = new DataSet();
                DataSet dsCM = new DataSet();

                // create DataSet
                dsPosition.ReadXmlSchema(_strPositionXSD);
                dsPosition.ReadXml(_strPositionTable);
                dsCM.ReadXmlSchema(strTableCM);
                dsCM.ReadXml(_strCandidateMoveTable);
                // Renaming both tables fixes the names that the relation, the expression columns
                // and the filters below use, whatever the names inside the files are.
                dsCM.Tables[0].TableName = "CandidateMove";
                dsCM.Tables[0].CaseSensitive = true;
                dsPosition.Tables[0].TableName = "Position";
                // Both tables are made case-sensitive because FEN tells white and black pieces
                // apart by letter case. Strings that differ only in case must therefore stay
                // distinct in the join and in the filters.
                dsPosition.Tables[0].CaseSensitive = true;

                //now merge CandidateMove and Position into one dataset 
                dsPosition.Tables.Add(dsCM.Tables["CandidateMove"].Copy());
                // Joins each candidate move to its position: the position's FENnotation is matched
                // to the candidate's CurrentFENnotation.
                DataRelation relPositionCandidateMove = new DataRelation("PositionCandidateMove", dsPosition.Tables["Position"].Columns["FENnotation"], dsPosition.Tables["CandidateMove"].Columns["CurrentFENnotation"]);
                relPositionCandidateMove.Nested = true;
                dsPosition.Relations.Add(relPositionCandidateMove);
                // These expression columns copy parent position values onto each candidate-move
                // row. That lets the filter and sort below run on the candidate table alone.
                dsPosition.Tables["CandidateMove"].Columns.Add("FENnotation", typeof(string), "Parent.FENnotation");
                dsPosition.Tables["CandidateMove"].Columns.Add("Lable", typeof(string), "Parent.Lable");
                dsPosition.Tables["CandidateMove"].Columns.Add("TrainingScore", typeof(int), "Parent.TrainingScore");
                dsPosition.Tables["CandidateMove"].Columns.Add("ForTraining", typeof(bool), "Parent.ForTraining");
                dsPosition.Tables["CandidateMove"].Columns.Add("TraingLastDate", typeof(DateTime), "Parent.TraingLastDate");
                dsPosition.Tables["CandidateMove"].Columns.Add("ColorToMove", typeof(int), "Parent.ColorToMove");

                if (dsPosition.Tables.Count > 0)
                {
                    DataRow[] arrDrPosition;
                    // training position = position for training with name
                    if (bOnlyPositionsWithNames == true)
                    {
                        // Keeps candidate rows with Order 1 or BestMove 1 whose position is
                        // labelled, marked for training and of the requested colour. They are
                        // sorted by lowest score first, then oldest training date, then FEN
                        // descending.
                        arrDrPosition = dsPosition.Tables["CandidateMove"].Select("(Order=1 OR BestMove=1) AND Lable<>'' AND ForTraining=true AND ColorToMove=" + (int)udtColorToMove, "TrainingScore ASC, TraingLastDate ASC, FENnotation DESC");
                    }
                    // training position = position for training or without name
                    else
                    {
                        arrDrPosition = dsPosition.Tables["CandidateMove"].Select("(Order=1 OR BestMove=1) AND ForTraining=true AND ColorToMove=" + (int)udtColorToMove, "TrainingScore ASC, TraingLastDate ASC, FENnotation DESC");
                    }

                    if (arrDrPosition.Length > 0)
                    {
                        int nPositions = arrDrPosition.Length;
                        // Caps the count at the requested number. A request of 0 or less pushes
                        // nothing.
                        if (arrDrPosition.Length > nNumberOfTrainingPosition)
                            nPositions = nNumberOfTrainingPosition;

                        for (int i = 0; i < nPositions; i++)
                        {
                            // Rows are pushed best-ranked first, so the stack pops them in
                            // reverse. For ranked rows R1, R2, R3 and a limit of 2, Pop returns R2
                            // and then R1.
                            stackTP.Push(TypConvert.ConvertToString(arrDrPosition[i]["CurrentFENnotation"]));
                        }
                    }
                }
            }
            return (stackTP);
        }

        /// <summary>
        /// Reports the training progress for one colour, counted over candidate-move rows joined to
        /// their positions. A position with several candidate moves counts once for each of them.
        /// </summary>
        public void GetTrainingScore(enmColor udtColorToMove, out int nMaxScore, out int nCurrentScore)
        {
            try
            {
                lock (this)
                {
                    string strTableCM = _strPositionTable.Substring(0, _strPositionTable.Length - 4) + ".xsc";
                    DataSet dsPosition = new DataSet();
                    DataSet dsCM = new DataSet();

                    // create DataSet
                    dsPosition.ReadXmlSchema(_strPositionXSD);
                    dsPosition.ReadXml(_strPositionTable);
                    dsCM.ReadXmlSchema(strTableCM);
                    dsCM.ReadXml(_strCandidateMoveTable);
                    dsCM.Tables[0].TableName = "CandidateMove";
                    dsCM.Tables[0].CaseSensitive = true;
                    dsPosition.Tables[0].TableName = "Position";
                    dsPosition.Tables[0].CaseSensitive = true;

                    //now merge CandidateMove and Position into one dataset 
                    dsPosition.Tables.Add(dsCM.Tables["CandidateMove"].Copy());
                    DataRelation relPositionCandidateMove = new DataRelation("PositionCandidateMove", dsPosition.Tables["Position"].Columns["FENnotation"], dsPosition.Tables["CandidateMove"].Columns["CurrentFENnotation"]);
                    relPositionCandidateMove.Nested = true;
                    dsPosition.Relations.Add(relPositionCandidateMove);
                    dsPosition.Tables["CandidateMove"].Columns.Add("TrainingScore", typeof(int), "Parent.TrainingScore");
                    dsPosition.Tables["CandidateMove"].Columns.Add("ForTraining", typeof(bool), "Parent.ForTraining");
                    dsPosition.Tables["CandidateMove"].Columns.Add("TraingLastDate", typeof(DateTime), "Parent.TraingLastDate");
                    dsPosition.Tables["CandidateMove"].Columns.Add("ColorToMove", typeof(int), "Parent.ColorToMove");

                    nMaxScore = 0;
                    nCurrentScore = 0;

                    if (dsPosition.Tables["CandidateMove"].Rows.Count > 0)
                    {
                        //get max score
                        nMaxScore = Convert.ToInt32(dsPosition.Tables["CandidateMove"].Compute("Count(ColorToMove)", "ForTraining=true AND ColorToMove=" + (int)udtColorToMove)) * 10;

                        //get current score
                        if (nMaxScore > 0)
                        {
                            nCurrentScore = Convert.ToInt32(dsPosition.Tables["CandidateMove"].Compute("Sum(TrainingScore)", "ForTraining=true AND ColorToMove=" + (int)udtColorToMove));
                        }
                    }
                    dsPosition.Dispose();
                }
            }
            catch (Exception)
            {
                nMaxScore = 0;
                nCurrentScore = 0;
            };
        }

        /// <summary>
        /// Counts positions in the cached table by the side to move. The code puts ColorToMove
        /// value 0 into the white count and value 1 into the black count.
        /// </summary>
        public void GetPositionNumbers(out int nWhitePositions, out int nBlackPositions)
        {
            LoadDataset();

            nWhitePositions = 0;
            nBlackPositions = 0;

            // Indexes Tables[0] without checking Tables.Count, unlike the GUID and FEN lookups.
            if (_dsPosition.Tables[0].Rows.Count > 0)
            {
                //This query will only select each position once regardless if there are
                // candidate moves for white and black
                nBlackPositions = Convert.ToInt32(_dsPosition.Tables[0].Compute("Count(ColorToMove)", "ColorToMove=" + 1));
                nWhitePositions = Convert.ToInt32(_dsPosition.Tables[0].Compute("Count(ColorToMove)", "ColorToMove=" + 0));
            }
        }

        /// <summary>
        /// The new row goes into the cached table straight away with a fresh GUID in the key
        /// column. It is on disk only after a later write, but any write before then includes it
        /// even if it was never filled in.
        /// </summary>
        public Position NewPosition()
        {
            LoadDataset();

            Position boPosition = new Position();

            DataRow dr = _dsPosition.Tables[0].NewRow();
            //every new position gets a new guid
            dr[0] = Guid.NewGuid();
            _dsPosition.Tables[0].Rows.Add(dr);
            boPosition.Data = dr;
            boPosition.isNew = true;
            return (boPosition);
        }

        public void SavePosition(Position boPosition, bool bCommit)
        {
            LoadDataset();

            boPosition.isNew = false;

            lock (this)
            {
                // Merging with preserveChanges false lets the incoming row values overwrite cached
                // ones with the same key. MissingSchemaAction.Add adds any columns or tables the
                // cache lacks.
                _dsPosition.Merge(boPosition.Data.Table.DataSet, false, MissingSchemaAction.Add);
            }
            if (bCommit)
            {
                lock (this)
                {
                    // Writes the whole cached table with an inline schema. Unlike Commit it does
                    // not call AcceptChanges, so row states stay as they are.
                    _dsPosition.WriteXml(_strPositionTable, XmlWriteMode.WriteSchema);
                }
            }
        }

        /// <summary>
        /// Accepts pending changes and writes the whole cache to the position file, but only once
        /// the cache has been loaded.
        /// </summary>
        public void Commit()
        {
            if (_bLoadPosition == false)
            {
                lock (this)
                {
                    _dsPosition.AcceptChanges();
                    _dsPosition.WriteXml(_strPositionTable, XmlWriteMode.WriteSchema);
                }
            }
        }

        public void ResetAllTrainingScores(bool bToZeroPercentage)
        {
            LoadDataset();

            lock (this)
            {
                for (int i = 0; i < _dsPosition.Tables[0].Rows.Count; i++)
                {
                    if (bToZeroPercentage == true)
                    {
                        // Both presets pair a ten-character results string with a score equal to
                        // its count of '1' characters: ten zeros with 0, ten ones with 10.
                        _dsPosition.Tables[0].Rows[i]["TrainingResults"] = "0000000000";
                        _dsPosition.Tables[0].Rows[i]["TrainingScore"] = 0;
                    }
                    else
                    {
                        _dsPosition.Tables[0].Rows[i]["TrainingResults"] = "1111111111";
                        _dsPosition.Tables[0].Rows[i]["TrainingScore"] = 10;
                    }
                }

                _dsPosition.AcceptChanges();
                // Every position is changed and written to disk at once. No separate Commit is
                // needed.
                _dsPosition.WriteXml(_strPositionTable, XmlWriteMode.WriteSchema);
            }
        }

        public void DeletePosition(Guid gidPositionGUID, bool bCommit)
        {
            LoadDataset();
            DataRow[] arrDrPosition = _dsPosition.Tables[0].Select("PositionGUID='" + gidPositionGUID.ToString() + "'");
            if (arrDrPosition.Length > 0)
            {
                arrDrPosition[0].Delete();
                // After AcceptChanges the deleted row is gone from the cached table entirely. When
                // bCommit is false, the file still holds it until some later write.
                _dsPosition.AcceptChanges();

                if (bCommit == true)
                {
                    Commit();
                }
            }
        }

        public void RemoveInconsistentPositions()
        {
        }

        /// <summary>
        /// Returns the positions whose label is neither null nor empty, sorted by label text. It
        /// returns null rather than an empty array when there are none.
        /// </summary>
        public Position[] GetPositionWithName()
        {
            Position[] arrPosition = null;

            LoadDataset();

            if (_dsPosition.Tables[0].Rows.Count > 0)
            {
                DataRow[] arrDrPosition = _dsPosition.Tables[0].Select("Lable IS NOT NULL AND Lable <>''", "Lable");
                if (arrDrPosition.Length > 0)
                {
                    arrPosition = new Position[arrDrPosition.Length];

                    for (int i = 0; i < arrDrPosition.Length; i++)
                    {
                        arrPosition[i] = new Position();
                        arrPosition[i].Data = arrDrPosition[i];
                        arrPosition[i].isNew = false;
                    }
                }
            }
            return arrPosition;
        }

        public Guid GetNextPositionWithNameGUID(Guid gidLastPosition)
        {
            LoadDataset();

            if (_dsPosition.Tables[0].Rows.Count > 0)
            {
                DataRow[] arrDrPosition = _dsPosition.Tables[0].Select("Lable IS NOT NULL AND Lable <>''", "Lable");
                if (arrDrPosition.Length > 0)
                {
                    for (int i = 0; i < arrDrPosition.Length; i++)
                    {
                        //when the guids are equal we need to take the next one
                        if (TypConvert.ConvertToGuid(arrDrPosition[i]["PositionGUID"]) == gidLastPosition ||
                            gidLastPosition == Guid.Empty)
                        {
                            if (gidLastPosition == Guid.Empty)
                            {
                                return (TypConvert.ConvertToGuid(arrDrPosition[i]["PositionGUID"]));
                            }
                            if (i < arrDrPosition.Length - 1)
                            {
                                return (TypConvert.ConvertToGuid(arrDrPosition[i + 1]["PositionGUID"]));
                            }

                            return (Guid.Empty);
                        }
                    }
                }
            }
            return (Guid.Empty);
        }

        /// <summary>
        /// Steps backward through labelled positions in label order. An empty last GUID still gives
        /// the first one, and the first or an unknown GUID yields Guid.Empty.
        /// </summary>
        public Guid GetPreviousPositionWithNameGUID(Guid gidLastPosition)
        {
            LoadDataset();

            if (_dsPosition.Tables[0].Rows.Count > 0)
            {
                DataRow[] arrDrPosition = _dsPosition.Tables[0].Select("Lable IS NOT NULL AND Lable <>''", "Lable");
                if (arrDrPosition.Length > 0)
                {
                    for (int i = 0; i < arrDrPosition.Length; i++)
                    {
                        //when the guids are equal we need to take the next one
                        if (TypConvert.ConvertToGuid(arrDrPosition[i]["PositionGUID"]) == gidLastPosition ||
                            gidLastPosition == Guid.Empty)
                        {
                            if (gidLastPosition == Guid.Empty)
                            {
                                return (TypConvert.ConvertToGuid(arrDrPosition[i]["PositionGUID"]));
                            }

                            if (i > 0)
                            {
                                return (TypConvert.ConvertToGuid(arrDrPosition[i - 1]["PositionGUID"]));
                            }

                            return (Guid.Empty);
                        }
                    }
                }
            }
            return (Guid.Empty);
        }

        public void AddPosition(Position boPosition, bool bCommit)
        {
            LoadDataset();
            // ImportRow copies the row's values and row state into the cached table, so the
            // Position's own row stays outside the cache.
            _dsPosition.Tables[0].ImportRow(boPosition.Data);
            if (bCommit)
                Commit();
        }

        /// <summary>
        /// Reads the position table into the cache only while the flag is set. After that the cache
        /// is the working copy, and later changes to the file on disk are not picked up.
        /// </summary>
        private void LoadDataset()
        {
            if (_bLoadPosition)
            {
                lock (this)
                {
                    _dsPosition = new DataSet();
                    _dsPosition.ReadXmlSchema(_strPositionXSD);
                    // IgnoreSchema takes the structure from the separate schema file read above.
                    // The inline schema in the data file is skipped, and data that does not fit
                    // that structure is dropped.
                    _dsPosition.ReadXml(_strPositionTable, XmlReadMode.IgnoreSchema);
                    _bLoadPosition = false;
                }
            }
        }

        public Position GetPosition(string strFENnotation)
        {
            Position boPosition = null;

            LoadDataset();

            if (_dsPosition.Tables.Count > 0)
            {
                // Set before filtering so that FEN strings differing only in letter case, which
                // encodes piece colour, do not match each other.
                _dsPosition.Tables[0].CaseSensitive = true;

                // The FEN text is placed inside single quotes in the filter expression and
                // compared with FENnotation. The first matching row is returned.
                DataRow[] arrDrPosition = _dsPosition.Tables[0].Select("FENnotation='" + strFENnotation + "'");
                if (arrDrPosition.Length > 0)
                {
                    boPosition = new Position();

                    if (arrDrPosition.Length > 0)
                    {
                        boPosition.Data = arrDrPosition[0];
                        boPosition.isNew = false;
                    }

                    return boPosition;
                }

                return null;
            }
            return null;
        }

        /// <summary>
        /// Checks existence by scanning every cached row. String == is ordinal, so the match is
        /// case-sensitive whatever the table setting is.
        /// </summary>
        public bool CheckPositionExists(string strFENnotation)
        {
            LoadDataset();

            if (_dsPosition.Tables.Count > 0)
            {
                for (int i = 0; i < _dsPosition.Tables[0].Rows.Count; i++)
                {
                    if (TypConvert.ConvertToString(_dsPosition.Tables[0].Rows[i]["FENnotation"]) == strFENnotation)
                        return true;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// Uses the same linear scan as CheckPositionExists instead of building a filter
        /// expression. It returns the first row whose FEN is exactly equal, or null.
        /// </summary>
        public Position GetPositionFastQuery(string strFENnotation)
        {
            LoadDataset();

            if (_dsPosition.Tables.Count > 0)
            {
                for (int i = 0; i < _dsPosition.Tables[0].Rows.Count; i++)
                {
                    if (TypConvert.ConvertToString(_dsPosition.Tables[0].Rows[i]["FENnotation"]) == strFENnotation)
                    {
                        Position boPosition;
                        boPosition = new Position();
                        boPosition.Data = _dsPosition.Tables[0].Rows[i];
                        boPosition.isNew = false;
                        return (boPosition);
                    }
                }

                return null;
            }
            return null;
        }

        public string GetWorstTrainingPosition(enmColor udtColorToMove)
        {
            // With no criteria given, all positions marked for training and of the requested
            // colour compete.
            return (GetWorstTrainingPosition(udtColorToMove, enmTrainingWorstPositionCriteria.Any));
        }

        /// <summary>
        /// Returns the candidate-move FEN of the single weakest training position. It reads both
        /// files fresh and joins them as GetTrainingPosition does, but without taking the lock.
        /// </summary>
        public string GetWorstTrainingPosition(enmColor udtColorToMove, enmTrainingWorstPositionCriteria udtTrainingWorstPositionCriteria)
        {
            string strTableCM = _strPositionTable.Substring(0, _strPositionTable.Length - 4) + ".xsc";
            DataSet dsPosition = new DataSet();
            DataSet dsCM = new DataSet();

            // create DataSet
            dsPosition.ReadXmlSchema(_strPositionXSD);
            dsPosition.ReadXml(_strPositionTable);
            dsCM.ReadXmlSchema(strTableCM);
            dsCM.ReadXml(_strCandidateMoveTable);
            dsCM.Tables[0].TableName = "CandidateMove";
            dsCM.Tables[0].CaseSensitive = true;
            dsPosition.Tables[0].TableName = "Position";
            dsPosition.Tables[0].CaseSensitive = true;

            //now merge CandidateMove and Position into one dataset 
            dsPosition.Tables.Add(dsCM.Tables["CandidateMove"].Copy());
            DataRelation relPositionCandidateMove = new DataRelation("PositionCandidateMove", dsPosition.Tables["Position"].Columns["FENnotation"], dsPosition.Tables["CandidateMove"].Columns["CurrentFENnotation"]);
            relPositionCandidateMove.Nested = true;
            dsPosition.Relations.Add(relPositionCandidateMove);
            dsPosition.Tables["CandidateMove"].Columns.Add("FENnotation", typeof(string), "Parent.FENnotation");
            dsPosition.Tables["CandidateMove"].Columns.Add("Lable", typeof(string), "Parent.Lable");
            dsPosition.Tables["CandidateMove"].Columns.Add("ToDo", typeof(int), "Parent.ToDo");
            dsPosition.Tables["CandidateMove"].Columns.Add("TrainingScore", typeof(int), "Parent.TrainingScore");
            dsPosition.Tables["CandidateMove"].Columns.Add("ForTraining", typeof(bool), "Parent.ForTraining");
            dsPosition.Tables["CandidateMove"].Columns.Add("TraingLastDate", typeof(DateTime), "Parent.TraingLastDate");
            dsPosition.Tables["CandidateMove"].Columns.Add("ColorToMove", typeof(int), "Parent.ColorToMove");

            if (dsPosition.Tables.Count > 0)
            {
                DataRow[] arrDrPosition;


                if (enmTrainingWorstPositionCriteria.WithLabel == udtTrainingWorstPositionCriteria)
                {
                    arrDrPosition = dsPosition.Tables["CandidateMove"].Select("(Order=1 OR BestMove=1) AND Lable<>'' AND ForTraining=true AND ColorToMove=" + (int)udtColorToMove, "TrainingScore ASC, TraingLastDate ASC, FENnotation DESC");
                }
                else if (enmTrainingWorstPositionCriteria.MarkedAsCandidateMoveMissed == udtTrainingWorstPositionCriteria)
                {
                    arrDrPosition = dsPosition.Tables["CandidateMove"].Select("(Order=1 OR BestMove=1) AND ToDo=" + TypConvert.ConvertToInt(enmPositionToDo.CandidateMoveMissed) + " AND ForTraining=true AND ColorToMove=" + (int)udtColorToMove, "TrainingScore ASC, TraingLastDate ASC, FENnotation DESC");
                }
                else
                {
                    arrDrPosition = dsPosition.Tables["CandidateMove"].Select("(Order=1 OR BestMove=1) AND ForTraining=true AND ColorToMove=" + (int)udtColorToMove, "TrainingScore ASC, TraingLastDate ASC, FENnotation DESC");
                }

                if (arrDrPosition.Length > 0)
                {
                    // The top row after sorting wins. For example, between scores 2 and 5 the 2
                    // wins; at equal scores the older TraingLastDate wins. An empty string means
                    // no row matched.
                    return TypConvert.ConvertToString(arrDrPosition[0]["CurrentFENnotation"]);
                }
                else
                {
                    return (string.Empty);
                }
            }
            return (string.Empty);
        }

        public int RemovePositionMarks(enmPositionToDo udtPositionToDo)
        {
            LoadDataset();

            if (_dsPosition.Tables.Count > 0)
            {
                // The filtered array is a fixed snapshot, so clearing each row's mark inside the
                // loop does not disturb the iteration.
                DataRow[] arrDrPosition = _dsPosition.Tables[0].Select("ToDo=" + (int)udtPositionToDo);
                if (arrDrPosition.Length > 0)
                {
                    for (int nCount = 0; nCount < arrDrPosition.Length; nCount++)
                    {
                        Position boPosition;

                        boPosition = new Position();
                        boPosition.Data = arrDrPosition[nCount];
                        boPosition.isNew = false;
                        boPosition.ToDo = enmPositionToDo.Nothing;
                        // Each change is only merged into the cache here. The single Commit after
                        // the loop writes the file once for all rows.
                        SavePosition(boPosition, false);
                    }
                    Commit();
                }
                // Returns how many rows had the mark. With no tables it returns 0.
                return arrDrPosition.Length;
            }
            else
            {
                return 0;
            }
        }
    }
}
