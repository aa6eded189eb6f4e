/*
 * Keeps all candidate moves in one DataSet cache, filled lazily from an XML data file whose typed
 * schema sits in a sibling .xsc file. Every public query or edit first loads the cache if
 * _bLoadCandidateMove is set, then works on the cached first table. Queries wrap matching DataRows
 * in CandidateMove objects that share those rows, so edits made through them change the cache.
 * Disk is written only by Commit, by the create and schema methods, or when a save, delete or add
 * is asked to commit. Both paths must be set before the first load.
 */
using System;
using System.Data;
using ChessPositionTrainer.Utilities;

namespace ChessPositionTrainer
{
    public class CandidateMoveManager
    {
        /// <summary>
        /// Path of the XML data file: every load reads it, and every commit overwrites it with the
        /// whole cached DataSet plus an inline schema.
        /// </summary>
        private string _strCandidateMoveTable = string.Empty;
        /// <summary>
        /// Path of the schema file written by SaveCandidateMoveDTS and read before each load, so
        /// the table gets typed columns and its GUID primary key.
        /// </summary>
        private string _strCandidateMoveXSD = string.Empty;

        /// <summary>
        /// Shared cache that all queries and edits work on; rows handed out in CandidateMove
        /// objects belong to its first table.
        /// </summary>
        private DataSet _dsCandidateMove = new DataSet();

        /// <summary>
        /// True means the cache must be read from disk before use. Each loader clears it and only
        /// the constructors set it, so after the first load this instance does not read the file
        /// again.
        /// </summary>
        private bool _bLoadCandidateMove = true;

        /// <summary>
        /// Derives both paths, then writes the schema file, so the .xsc file is recreated on every
        /// construction; the cache stays unloaded until first use.
        /// </summary>
        public CandidateMoveManager(string strCandidateMoveTable)
        {
            SetTableNames(strCandidateMoveTable);

            _bLoadCandidateMove = true;
            SaveCandidateMoveDTS();
        }

        /// <summary>
        /// Leaves both paths empty. SetTableNames or CreateNewCandidateMoveTable must run before
        /// any query, or loading the schema from an empty path fails.
        /// </summary>
        public CandidateMoveManager()
        {
            _strCandidateMoveTable = string.Empty;
            _bLoadCandidateMove = true;
        }

        /// <summary>
        /// Doubles each single quote so a value can sit inside a quoted DataTable.Select literal,
        /// e.g. O'Neil becomes O''Neil; a null value is compared as an empty string instead of
        /// throwing.
        /// </summary>
        private static string EscapeFilterValue(string strValue)
        {
            if (strValue == null)
            {
                return string.Empty;
            }
            return strValue.Replace("'", "''");
        }

        /// <summary>
        /// Sets the data path and derives the schema path by cutting off the last four characters:
        /// Games.gcn (9 chars) gives Games plus .xsc, which is Games.xsc. A name shorter than four
        /// characters makes Substring throw ArgumentOutOfRangeException. The schema is not written
        /// and the cache is not reset.
        /// </summary>
        public void SetTableNames(string strCandidateMoveTable)
        {
            _strCandidateMoveTable = strCandidateMoveTable;

            //Assume the xsd file has following format: "GameCollection.gcn" -> "GameCollection.xsc".
            //This implies that the file's extension will always have the same length
            _strCandidateMoveXSD = strCandidateMoveTable.Substring(0, strCandidateMoveTable.Length - 4) + ".xsc";
           

        }

        /// <summary>
        /// Builds the empty CandidateMoves schema and writes it to the .xsc path; the DataSet
        /// itself is discarded, and only the schema file is kept.
        /// </summary>
        public void SaveCandidateMoveDTS()
        {

            DataSet ds;
            System.Data.DataTable t;
            DataColumn cFENnotation, cSAN, cFENAfterMove, cEvaluation, cComment, cOrder, cBest;

            lock (this)
            {
                ds = new DataSet();

                ds.DataSetName = "CandidateMoves";

                t = new System.Data.DataTable("CandidateMove");

                cFENnotation = new DataColumn("CurrentFENnotation", typeof(String));
                cSAN      = new DataColumn("SANMove", typeof(String));
                cFENAfterMove = new DataColumn("AfterMoveFENnotation", typeof(String));
                cEvaluation= new DataColumn("MoveEvaluation", typeof(String));
                cComment = new DataColumn("Comment", typeof(String));
                cOrder = new DataColumn("Order", typeof(short));

                cBest = new DataColumn("BestMove", typeof(bool));

                // Added first, so the GUID is column 0, which NewCandidateMove relies on when it
                // writes row[0]. As primary key it also lets Merge match rows and forbids
                // duplicate GUIDs.
                DataColumn guiColumn = t.Columns.Add("CandidateMoveGUID");
                guiColumn.DataType = typeof(Guid);

                t.PrimaryKey = new DataColumn[] { guiColumn };
               
                t.Columns.Add(cFENnotation);
                t.Columns.Add(cSAN);
                t.Columns.Add(cFENAfterMove);
                t.Columns.Add(cEvaluation);
                t.Columns.Add(cComment);
                t.Columns.Add(cOrder);
                t.Columns.Add(cBest);

                ds.Tables.Add(t);

                ds.AcceptChanges();

                ds.WriteXmlSchema(_strCandidateMoveXSD);
            }

        }

        /// <summary>
        /// Creates an empty data file: it rewrites the schema, reads it back into a fresh DataSet
        /// and writes that DataSet with the schema inline, so the file holds columns but no rows.
        /// The four-character extension rule of SetTableNames applies, and the cache and load flag
        /// are left as they are.
        /// </summary>
        public void CreateNewCandidateMoveTable(string strCandidateMoveTable)
        {
            DataSet ds;

            lock (this)
            {
                ds = new DataSet();

                _strCandidateMoveTable = strCandidateMoveTable;
                _strCandidateMoveXSD = strCandidateMoveTable.Substring(0, strCandidateMoveTable.Length - 4) + ".xsc";

                SaveCandidateMoveDTS();

                ds.ReadXmlSchema(_strCandidateMoveXSD);
                ds.WriteXml(strCandidateMoveTable, XmlWriteMode.WriteSchema);
            }
        }


        /// <summary>
        /// Returns every row of the first table in stored order, each wrapped as a non-new
        /// CandidateMove sharing that row. Returns null, not an empty array, when the table is
        /// missing or empty.
        /// </summary>
        public CandidateMove[] GetCandidateMoves()
        {
            CandidateMove[] oCandMoves = null;

            if (_bLoadCandidateMove)
            {
                lock (this)
                {
                    _dsCandidateMove = new DataSet();
                    // The schema is read before the data so that ReadXml fills typed columns; the
                    // same lazy-load block appears in the other methods.
                    _dsCandidateMove.ReadXmlSchema(_strCandidateMoveXSD);
                    _dsCandidateMove.ReadXml(_strCandidateMoveTable);

                    _bLoadCandidateMove = false;
                }
            }

            if ((_dsCandidateMove.Tables.Count > 0) && (_dsCandidateMove.Tables[0].Rows.Count > 0))
            {
                oCandMoves = new CandidateMove[_dsCandidateMove.Tables[0].Rows.Count];

                for (int i = 0; i < _dsCandidateMove.Tables[0].Rows.Count; i++)
                {
                    oCandMoves[i] = new CandidateMove();
                    oCandMoves[i].Data = _dsCandidateMove.Tables[0].Rows[i];
                    oCandMoves[i].isNew = false;
                }
            }

            return oCandMoves;

        }
      
        /// <summary>
        /// Defaults to ascending by the Order column, so moves come back in rank order.
        /// </summary>
        public CandidateMove[] GetCandidateMoves(string strCurrentFENnotation)
        {
            return GetCandidateMoves(strCurrentFENnotation, "Order ASC");
    
        }
        /// <summary>
        /// strOrder is passed unescaped as the Select sort expression, e.g. Order DESC, while the
        /// FEN is escaped. Returns null when nothing matches or the table is missing.
        /// </summary>
        public CandidateMove[] GetCandidateMoves(string strCurrentFENnotation, string strOrder)
        {
            DataRow[] foundRows;
            CandidateMove[] oCandMoves = null;
          

            if (_bLoadCandidateMove)
            {
                lock (this)
                {
                    _dsCandidateMove = new DataSet();
                    _dsCandidateMove.ReadXmlSchema(_strCandidateMoveXSD);
                    _dsCandidateMove.ReadXml(_strCandidateMoveTable);

                    _bLoadCandidateMove = false;
                }
            }

            if (_dsCandidateMove.Tables.Count > 0)
            {
                // Makes the match exact in case. FEN uses upper case for White pieces and lower
                // case for Black, so a case-insensitive match could join different positions.
                _dsCandidateMove.Tables[0].CaseSensitive = true;

                foundRows = _dsCandidateMove.Tables[0].Select("CurrentFENnotation='" + EscapeFilterValue(strCurrentFENnotation) + "'", strOrder);

                if (foundRows.Length > 0)
                {
                    oCandMoves = new CandidateMove[foundRows.Length];

                    for (int i = 0; i < foundRows.Length; i++)
                    {
                        oCandMoves[i] = new CandidateMove();
                        oCandMoves[i].Data = foundRows[i];
                        oCandMoves[i].isNew = false;
                    }
                    return oCandMoves;
                }
				else
				{
					return null;
				}
            }
			else
			{
				return null;
			}
        }

        /// <summary>
        /// Finds moves whose resulting position equals the given FEN, that is, moves leading into
        /// that position, with no sort order given; returns null when none match.
        /// </summary>
        public CandidateMove[] GetCandidateMovesLeadingToPosition(string strFENnotation)
        {
            DataRow[] foundRows;
            CandidateMove[] oCandMoves = null;
            
            if (_bLoadCandidateMove)
            {
                lock (this)
                {
                    _dsCandidateMove = new DataSet();
                    _dsCandidateMove.ReadXmlSchema(_strCandidateMoveXSD);
                    _dsCandidateMove.ReadXml(_strCandidateMoveTable);

                    _bLoadCandidateMove = false;
                }
            }

            if (_dsCandidateMove.Tables.Count > 0)
            {
                _dsCandidateMove.Tables[0].CaseSensitive = true;
                foundRows = _dsCandidateMove.Tables[0].Select("AfterMoveFENnotation='" + EscapeFilterValue(strFENnotation) + "'");

                if (foundRows.Length > 0)
                {
                    oCandMoves = new CandidateMove[foundRows.Length];

                    for (int i = 0; i < foundRows.Length; i++)
                    {
                        oCandMoves[i] = new CandidateMove();
                        oCandMoves[i].Data = foundRows[i];
                        oCandMoves[i].isNew = false;
                    }
                }

            }
            return oCandMoves;
        }

        /// <summary>
        /// True when the position already has a move with this SAN; both values are escaped and
        /// compared case-sensitively.
        /// </summary>
        public bool ExistsCandidateMove(string strCurrentFENnotation, string strSAN)
        {
            DataRow[] foundRows;
           
            if (_bLoadCandidateMove)
            {
                lock (this)
                {
                    _dsCandidateMove = new DataSet();
                    _dsCandidateMove.ReadXmlSchema(_strCandidateMoveXSD);
                    _dsCandidateMove.ReadXml(_strCandidateMoveTable);

                    _bLoadCandidateMove = false;
                }
            }
            if (_dsCandidateMove.Tables.Count > 0)
            {

               _dsCandidateMove.Tables[0].CaseSensitive = true;

                foundRows = _dsCandidateMove.Tables[0].Select("CurrentFENnotation='" + EscapeFilterValue(strCurrentFENnotation) + "' AND SANMove='" + EscapeFilterValue(strSAN) + "'");
                if (foundRows.Length > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// True when at least one stored move starts from this position.
        /// </summary>
        public bool ExistsCandidateMove(string strCurrentFENnotation)
        {
            DataRow[] foundRows;
            if (_bLoadCandidateMove)
            {
                _dsCandidateMove = new DataSet();
                _dsCandidateMove.ReadXmlSchema(_strCandidateMoveXSD);
                _dsCandidateMove.ReadXml(_strCandidateMoveTable);

                _bLoadCandidateMove = false;
            }
            if (_dsCandidateMove.Tables.Count > 0)
            {

                _dsCandidateMove.Tables[0].CaseSensitive = true;

                foundRows = _dsCandidateMove.Tables[0].Select("CurrentFENnotation='" + EscapeFilterValue(strCurrentFENnotation) + "'");
                if (foundRows.Length > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Looks the row up by its GUID text and returns null when no row has that GUID; the
        /// primary key allows at most one match.
        /// </summary>
        public CandidateMove GetCandidateMove(Guid gidCandidateMove)
        {
            CandidateMove oCandidateMove = null;

            DataRow[] foundRows;
            if (_bLoadCandidateMove)
            {
                lock (this)
                {
                    _dsCandidateMove = new DataSet();
                    _dsCandidateMove.ReadXmlSchema(_strCandidateMoveXSD);
                    _dsCandidateMove.ReadXml(_strCandidateMoveTable);

                    _bLoadCandidateMove = false;
                }
            }
            if (_dsCandidateMove.Tables.Count > 0)
            {
                foundRows = _dsCandidateMove.Tables[0].Select("CandidateMoveGUID='" + gidCandidateMove.ToString() + "'");
                if (foundRows.Length > 0)
                {
                    oCandidateMove = new CandidateMove();

                    if (foundRows.Length > 0)
                    {
                        oCandidateMove.Data = foundRows[0];
                        oCandidateMove.isNew = false;
                    }
                }
            }

            return oCandidateMove;
        }

        /// <summary>
        /// Appends a fresh row with a new GUID to the cached table at once, so it already shows up
        /// in queries before SaveCandidateMove. Its other fields stay DBNull, which the string
        /// properties read as empty text but the Order getter cannot convert, so set Order before
        /// reading it. The row reaches disk only on a later commit.
        /// </summary>
        public CandidateMove NewCandidateMove()
        {
            CandidateMove oCandidateMove;
            DataRow row;

            if (_bLoadCandidateMove)
            {
                lock (this)
                {
                    _dsCandidateMove = new DataSet();
                    _dsCandidateMove.ReadXmlSchema(_strCandidateMoveXSD);
                    _dsCandidateMove.ReadXml(_strCandidateMoveTable);

                    _bLoadCandidateMove = false;
                }
            }

            oCandidateMove = new CandidateMove();
            row = _dsCandidateMove.Tables[0].NewRow();
            row[0] = Guid.NewGuid();

            _dsCandidateMove.Tables[0].Rows.Add(row);

            oCandidateMove.Data = row;
            oCandidateMove.isNew = true;

            return oCandidateMove;
        }

        /// <summary>
        /// Merges the DataSet owning the object's row into the cache without preserving cached
        /// changes, so a row with the same GUID key takes the incoming values and unknown tables or
        /// columns are added. Then writes the whole cache to disk if bCommit is set.
        /// </summary>
        public void SaveCandidateMove(CandidateMove boCandidateMove, bool bCommit)
        {
            if (_bLoadCandidateMove)
            {
                lock (this)
                {
                    _dsCandidateMove = new DataSet();
                    _dsCandidateMove.ReadXmlSchema(_strCandidateMoveXSD);
                    _dsCandidateMove.ReadXml(_strCandidateMoveTable);

                    _bLoadCandidateMove = false;
                }
            }
            _dsCandidateMove.Merge(boCandidateMove.Data.Table.DataSet,false, System.Data.MissingSchemaAction.Add);

            boCandidateMove.isNew = false;

            if (bCommit)
            {
                lock (this)
                {
                    _dsCandidateMove.WriteXml(_strCandidateMoveTable, XmlWriteMode.WriteSchema);
                }
            }

        }

        /// <summary>
        /// Writes the cache with inline schema only once it has been loaded, so an instance that
        /// never read the file cannot overwrite it with an empty DataSet.
        /// </summary>
        public void Commit()
        {
            if (!_bLoadCandidateMove)
            {
                lock (this)
                {
                    _dsCandidateMove.WriteXml(_strCandidateMoveTable, XmlWriteMode.WriteSchema);
                }
            }
        }

        /// <summary>
        /// Deletes the row with that GUID and calls AcceptChanges, which removes the row for good
        /// and also clears the pending state of every other cached row. An unknown GUID does
        /// nothing and skips the commit.
        /// </summary>
        public void DeleteCandidateMove(Guid gidCandidateMoveGUID, bool bCommit)
        {
            DataRow[] foundRows;

            if (_bLoadCandidateMove)
            {
                lock (this)
                {
                    _dsCandidateMove = new DataSet();
                    _dsCandidateMove.ReadXmlSchema(_strCandidateMoveXSD);
                    _dsCandidateMove.ReadXml(_strCandidateMoveTable);

                    _bLoadCandidateMove = false;
                }
            }

            foundRows = _dsCandidateMove.Tables[0].Select("CandidateMoveGUID='" + gidCandidateMoveGUID.ToString() + "'");
            if (foundRows.Length > 0)
            {
                foundRows[0].Delete();
                _dsCandidateMove.AcceptChanges();
                if (bCommit)
                {
                    Commit();
                }
            }
        }

        /// <summary>
        /// ImportRow gives the cached table its own copy of the object's row, so the object's row
        /// is not the stored one. The copy is then found by GUID and its Order is set to nRank
        /// before the optional commit.
        /// </summary>
        public void AddCandidateMove(CandidateMove boCandidateMove, int nRank, bool bCommit)
        {
            DataRow[] foundRows;

            if (_bLoadCandidateMove)
            {
                lock (this)
                {
                    _dsCandidateMove = new DataSet();
                    _dsCandidateMove.ReadXmlSchema(_strCandidateMoveXSD);
                    _dsCandidateMove.ReadXml(_strCandidateMoveTable);

                    _bLoadCandidateMove = false;
                }
            }
            _dsCandidateMove.Tables[0].ImportRow(boCandidateMove.Data);

            foundRows = _dsCandidateMove.Tables[0].Select("CandidateMoveGUID='" + boCandidateMove.GUID.ToString() + "'");
            if (foundRows.Length > 0)
            {
                // Only the cached copy changes; boCandidateMove.Order still shows the old value.
                foundRows[0]["Order"] = nRank;
            }
           
            if (bCommit)
            {
                Commit();
            }
        }

        /// <summary>
        /// Linear scan using plain string equality, which is case-sensitive and needs no quote
        /// escaping; it returns at the first row whose starting FEN matches.
        /// </summary>
        public bool CheckCandidateMoveExists(string strFENnotation)
        {
            if (_bLoadCandidateMove)
            {
                _dsCandidateMove = new DataSet();
                _dsCandidateMove.ReadXmlSchema(_strCandidateMoveXSD);
                _dsCandidateMove.ReadXml(_strCandidateMoveTable);

                _bLoadCandidateMove = false;
            }

            if (_dsCandidateMove.Tables.Count > 0)
            {
                for (int row = 0; row < _dsCandidateMove.Tables[0].Rows.Count; row++)
                {
                    if (TypConvert.ConvertToString(_dsCandidateMove.Tables[0].Rows[row]["CurrentFENnotation"]) == strFENnotation)
                    {
                        return true;
                    }
                }
                return false;
            }
            else
            {
                return false;
            }


        }
        /// <summary>
        /// Counts the moves already stored for the position, but returns -1 as soon as one has the
        /// same SAN or leads to the same FEN. With e4 and d4 stored, asking about c4 with a new
        /// target gives 2, while asking about d4 gives -1 even if e4 was already counted.
        /// </summary>
        public int GetNumberOfCandidateMoves(string strFENnotation, string strSAN, string strFENAfterMove)
        {
            int number,nhelp;

            if (_bLoadCandidateMove)
            {
                lock (this)
                {
                    _dsCandidateMove = new DataSet();
                    _dsCandidateMove.ReadXmlSchema(_strCandidateMoveXSD);
                    _dsCandidateMove.ReadXml(_strCandidateMoveTable);

                    _bLoadCandidateMove = false;
                }
            }

            if (_dsCandidateMove.Tables.Count > 0)
            {
                number = 0;
                for (nhelp = 0; nhelp < _dsCandidateMove.Tables[0].Rows.Count; nhelp++)
                {
                    if (TypConvert.ConvertToString(_dsCandidateMove.Tables[0].Rows[nhelp]["CurrentFENnotation"]) == strFENnotation)
                    {
                        if (TypConvert.ConvertToString(_dsCandidateMove.Tables[0].Rows[nhelp]["SANMove"]) == strSAN ||
                            TypConvert.ConvertToString(_dsCandidateMove.Tables[0].Rows[nhelp]["AfterMoveFENnotation"]) == strFENAfterMove)
                        {
                            return -1;
                        }
                        else
                        {
                            number++;
                        }

                    }
                }
                return number;
            }
            else
            {
                return 0;
            }


        }

        /// <summary>
        /// Counts the moves leaving this position, returning 0 when there are none or the table is
        /// missing.
        /// </summary>
        public int GetNumberOfCandidateMoves(string strCurrentFENnotation)
        {
            DataRow[] foundRows;
            if (_bLoadCandidateMove)
            {
                lock (this)
                {
                    _dsCandidateMove = new DataSet();
                    _dsCandidateMove.ReadXmlSchema(_strCandidateMoveXSD);
                    _dsCandidateMove.ReadXml(_strCandidateMoveTable);

                    _bLoadCandidateMove = false;
                }
            }
            if (_dsCandidateMove.Tables.Count > 0)
            {

                _dsCandidateMove.Tables[0].CaseSensitive = true;

                foundRows = _dsCandidateMove.Tables[0].Select("CurrentFENnotation='" + EscapeFilterValue(strCurrentFENnotation) + "'");
                if (foundRows.Length > 0)
                {
                    return foundRows.Length;
                }
                else
                {
                    return 0;
                }
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Scans all rows once. The out count gets every row starting from the position, and the
        /// returned object wraps a row there whose SAN or resulting FEN matches. The loop keeps
        /// going after a match so the count is complete, which means the last matching row wins;
        /// returns null when none match.
        /// </summary>
        public CandidateMove GetCandidateMoveFastQuery(string strFENnotation, string strSAN, string strFENAfterMove, out int nNumberOfCandidateMoves)
        {
            int rowhelp;
            CandidateMove oCandidateMove = null;

            if (_bLoadCandidateMove)
            {
                lock (this)
                {
                    _dsCandidateMove = new DataSet();
                    _dsCandidateMove.ReadXmlSchema(_strCandidateMoveXSD);
                    _dsCandidateMove.ReadXml(_strCandidateMoveTable);

                    _bLoadCandidateMove = false;
                }
            }
            nNumberOfCandidateMoves = 0;

            if (_dsCandidateMove.Tables.Count > 0)
            {
                for (rowhelp = 0; rowhelp < _dsCandidateMove.Tables[0].Rows.Count; rowhelp++)
                {
                    if (TypConvert.ConvertToString(_dsCandidateMove.Tables[0].Rows[rowhelp]["CurrentFENnotation"]) == strFENnotation)
                    {

                        nNumberOfCandidateMoves += 1;

                        if (TypConvert.ConvertToString(_dsCandidateMove.Tables[0].Rows[rowhelp]["SANMove"]) == strSAN ||
                           TypConvert.ConvertToString(_dsCandidateMove.Tables[0].Rows[rowhelp]["AfterMoveFENnotation"]) == strFENAfterMove)
                        {
                            oCandidateMove = new CandidateMove();
                            oCandidateMove.Data = (DataRow)_dsCandidateMove.Tables[0].Rows[rowhelp];
                            oCandidateMove.isNew = false;
                        }
                    }
                }
                return oCandidateMove;
            }
            else
            {
                return oCandidateMove;
            }

        }

        /// <summary>
        /// Counts stored moves, not positions, by side to move: a row counts as White when its FEN
        /// contains a lower-case w anywhere. In standard FEN only the side-to-move field holds that
        /// letter, since pieces, castling flags and en-passant squares never use it, so every other
        /// row, including an empty FEN, counts as Black.
        /// </summary>
        public void GetCandidateMoveNumber(out int nNumberofWhiteMoves,out int nNumberofBlackMoves)
        {
            int nHelp;

            if (_bLoadCandidateMove)
            {
                lock (this)
                {
                    _dsCandidateMove = new DataSet();
                    _dsCandidateMove.ReadXmlSchema(_strCandidateMoveXSD);
                    _dsCandidateMove.ReadXml(_strCandidateMoveTable);

                    _bLoadCandidateMove = false;
                }
            }

            nNumberofWhiteMoves = 0;
            nNumberofBlackMoves = 0;
            if (_dsCandidateMove.Tables.Count > 0)
            {
              for (nHelp = 0; nHelp < _dsCandidateMove.Tables[0].Rows.Count; nHelp++)
                {
                    if (TypConvert.ConvertToString(_dsCandidateMove.Tables[0].Rows[nHelp]["CurrentFENnotation"]).IndexOf("w")>-1)
                    {
                        nNumberofWhiteMoves++;
                    }
                    else
                    {
                        nNumberofBlackMoves++;
                    }
                }
            }
           
        }

    }
}
