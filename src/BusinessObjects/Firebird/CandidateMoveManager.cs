using System;
using System.Data;
using ChessPositionTrainer.BusinessObjects.Firebird;
using System.Threading;
using FirebirdSql.Data.FirebirdClient;
using ChessPositionTrainer.Utilities;

namespace ChessPositionTrainer.BusinessObjects.Firebird
{
	/// <summary>
	/// Holds one repertoire's candidate moves loaded from an XML file plus its schema, and also
	/// queries the CANDIDATEMOVE database table directly for some lookups.
	/// </summary>
	public class CandidateMoveManager
	{
		private string _strCandidateMoveTable = string.Empty; 
		private string _strCandidateMoveXSD = string.Empty;
		private DataSet _dsCandidateMove = new DataSet();
		/// <summary>
		/// While true, the next read reloads the dataset from disk and discards any uncommitted
		/// in-memory changes; Commit only writes once this is false.
		/// </summary>
		private bool _bLoadCandidateMove = true;

		public CandidateMoveManager(string strCandidateMoveTable)
		{
			SetTableNames(strCandidateMoveTable);
			_bLoadCandidateMove = true;
			//Need to create and saved the xsc file to match the table structure.
			SaveCandidateMoveDTS();
		}
		public  CandidateMoveManager()
		{
			_strCandidateMoveTable = string.Empty;
			_bLoadCandidateMove = true;
		}

		public void SetTableNames(string strCandidateMoveTable)
		{
			_strCandidateMoveTable = strCandidateMoveTable;
			// Replaces the last four characters of the file name, so "moves.xml" gives
			// "moves.xsc"; names shorter than four characters throw.
			_strCandidateMoveXSD =  strCandidateMoveTable.Substring(0, strCandidateMoveTable.Length-4) + ".xsc";
		}

		//Save the standard datatable. This in used if a new file is required .
		public void SaveCandidateMoveDTS()
		{
			DataSet  ds   = new DataSet();
			ds.DataSetName = "CandidateMoves";
			DataTable tble = new DataTable("CandidateMove");
			DataColumn col11 = new DataColumn("CurrentFENnotation",System.Type.GetType("System.String"));
			DataColumn col12 = new DataColumn("SANMove", System.Type.GetType("System.String"));
			DataColumn col13 = new DataColumn("AfterMoveFENnotation", System.Type.GetType("System.String"));
			DataColumn col14 = new DataColumn("MoveEvaluation", System.Type.GetType("System.String"));
			DataColumn col15 = new DataColumn("Comment", System.Type.GetType("System.String"));
			DataColumn col16 = new DataColumn("Order", System.Type.GetType("System.Int16"));
			DataColumn col17 = new DataColumn("BestMove", System.Type.GetType("System.Boolean"));

			// CandidateMoveGUID is the primary key, so importing a row whose GUID is already
			// present throws a constraint error.
			DataColumn col = tble.Columns.Add("CandidateMoveGUID", System.Type.GetType("System.Guid"));
			tble.PrimaryKey = new DataColumn[]{ col };
			tble.Columns.Add(col11);
			tble.Columns.Add(col12);
			tble.Columns.Add(col13);
			tble.Columns.Add(col14);
			tble.Columns.Add(col15);
			tble.Columns.Add(col16);
			tble.Columns.Add(col17);

			ds.Tables.Add(tble);
			ds.AcceptChanges();
			ReaderWriterLock rwl = new ReaderWriterLock();
			// The lock is a new local instance, so it only orders this call against itself; it
			// never blocks another thread or process writing the same file.
			rwl.AcquireWriterLock(TimeSpan.FromSeconds(20));
			ds.WriteXmlSchema(_strCandidateMoveXSD);
			rwl.ReleaseWriterLock();
		}

		//Create XSD which is the standard with a new filename. This is used when
		//user wants to move moves to new repertoire.
		public void CreateNewCandidateMoveTable(string strCandidateMoveTable)
		{
			DataSet  ds   = new DataSet();
			_strCandidateMoveTable = strCandidateMoveTable;
			_strCandidateMoveXSD =  strCandidateMoveTable.Substring(0, strCandidateMoveTable.Length-4) + ".xsc";
			SaveCandidateMoveDTS();
			ds.ReadXmlSchema(_strCandidateMoveXSD);
			ReaderWriterLock rwl = new ReaderWriterLock();
			rwl.AcquireWriterLock(TimeSpan.FromSeconds(20));
			// Writes an empty table with no inline schema; readers rely on the separate .xsc file
			// for column types.
			ds.WriteXml(strCandidateMoveTable, XmlWriteMode.IgnoreSchema);
			rwl.ReleaseWriterLock();
		}

		public CandidateMove[] GetCandidateMoves()
		{
			// Returns null rather than an empty array when there are no rows.
			CandidateMove[] bos = null;

			if (_bLoadCandidateMove)
			{
				_dsCandidateMove = new DataSet();
				_dsCandidateMove.ReadXmlSchema(_strCandidateMoveXSD);
				_dsCandidateMove.ReadXml(_strCandidateMoveTable);
				_bLoadCandidateMove = false;
			}

			if (_dsCandidateMove.Tables.Count > 0 && _dsCandidateMove.Tables[0].Rows.Count > 0)
			{
				bos = new CandidateMove[_dsCandidateMove.Tables[0].Rows.Count];

				for (int i = 0; i < _dsCandidateMove.Tables[0].Rows.Count; i++)
				{
					bos[i] = new CandidateMove();
					bos[i].Data = _dsCandidateMove.Tables[0].Rows[i];
					bos[i].isNew = false;
				}

			}

			return bos;
		}

		//Return all of the candidate moves by the ord the user has set.
		public CandidateMove[] GetCandidateMoves(string strCurrentFENnotation)
		{
			// "Order" holds the rank set through AddCandidateMove, so this returns moves by their
			// user-set rank.
			return GetCandidateMoves(strCurrentFENnotation,"Order ASC");
		}
		//Return all of the candidate moves by order fo query sent.
		public CandidateMove[] GetCandidateMoves(string strCurrentFENnotation, string strOrder)
		{
			CandidateMove [] bos = null;

			if (_bLoadCandidateMove)
			{
				_dsCandidateMove = new DataSet();
				_dsCandidateMove.ReadXmlSchema(_strCandidateMoveXSD);
				_dsCandidateMove.ReadXml(_strCandidateMoveTable);
				_bLoadCandidateMove = false;
			}
			if (_dsCandidateMove.Tables.Count > 0)
			{
				// FEN strings differ in case between white and black pieces, so the filter must
				// compare case-sensitively.
				_dsCandidateMove.Tables[0].CaseSensitive = true;
				// The FEN is spliced into the filter expression, so a value containing a single
				// quote breaks the expression.
				DataRow [] rows = _dsCandidateMove.Tables[0].Select("CurrentFENnotation='" + strCurrentFENnotation + "'",strOrder);

				if (rows.Length > 0)
				{
					bos = new CandidateMove[rows.Length];
					for (int i = 0; i < rows.Length; i++)
					{
						bos[i] = new CandidateMove();
						bos[i].Data = rows[i];
						bos[i].isNew = false;
					}
					return bos;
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

		//Return all of the candidate moves that lead to the given position.
		public CandidateMove[] GetCandidateMovesLeadingToPosition(string strFENnotation)
		{
			CandidateMove [] bos = null;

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
				DataRow [] rows = _dsCandidateMove.Tables[0].Select("AfterMoveFENnotation='" + strFENnotation + "'");

				if (rows.Length > 0)
				{
					bos = new CandidateMove[rows.Length];
					for (int i = 0; i < rows.Length; i++)
					{
						bos[i] = new CandidateMove();
						bos[i].Data = rows[i];
						bos[i].isNew = false;
					}
				}
			}
			// Null when no move reaches the position.
			return bos;
		}

		//Return BOOL if there is already a candidate move exict based on the current FEN notation and the SAN move.
		public bool ExistsCandidateMove(string strCurrentFENnotation,string strSAN)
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
				_dsCandidateMove.Tables[0].CaseSensitive = true;
				DataRow [] rows = _dsCandidateMove.Tables[0].Select("CurrentFENnotation='" + strCurrentFENnotation + "' AND SANMove='" + strSAN + "'");
				if (rows.Length > 0)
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

		//Return BOOL if there is already a candidate move exict based on the current FEN notation.
		public bool ExistsCandidateMove(string strCurrentFENnotation)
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
				_dsCandidateMove.Tables[0].CaseSensitive = true;
				DataRow [] rows = _dsCandidateMove.Tables[0].Select("CurrentFENnotation='" + strCurrentFENnotation + "'");
				if (rows.Length > 0)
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

		//Get specific Candidate Move for a candidate move.
		public CandidateMove GetCandidateMove(Guid gidCandidateMove)
		{
			CandidateMove  bos = null;

			if (_bLoadCandidateMove)
			{
				_dsCandidateMove = new DataSet();
				_dsCandidateMove.ReadXmlSchema(_strCandidateMoveXSD);
				_dsCandidateMove.ReadXml(_strCandidateMoveTable);
				_bLoadCandidateMove = false;
			}

			if (_dsCandidateMove.Tables.Count > 0)
			{
				// At most one row can match because the GUID is the primary key.
				DataRow [] rows = _dsCandidateMove.Tables[0].Select("CandidateMoveGUID='" + gidCandidateMove.ToString() + "'");
				
				if (rows.Length > 0)
				{
					bos = new CandidateMove();
					if (rows.Length > 0)
					{
						bos.Data = rows[0];
						bos.isNew = false;
					}
				}
			}

			return bos;
		}

		//Return a new CandidateMove object.
		public CandidateMove NewCandidateMove()
		{
			// Queries with a fresh random GUID so the result is empty and only the column layout
			// is loaded; the new row is never added to the table.
			FbDataAdapter myCommand = DatabaseHelper.GetDataUpdater("SELECT * FROM CANDIDATEMOVE WHERE CANDIDATEMOVEGUID='" + Guid.NewGuid().ToString() + "'");
			DataTable dataTable = new DataTable();
			myCommand.Fill(dataTable);

			CandidateMove boCandidateMove = new CandidateMove();
			DataRow row = dataTable.NewRow();
			// A second GUID is created here; it is the one the returned row carries.
			row["CANDIDATEMOVEGUID"] = System.Guid.NewGuid();
			boCandidateMove.Data = row;
			boCandidateMove.isNew = true;
			return boCandidateMove;
		}

		//Save a CandidateMove object to the database.
		public void SaveCandidateMove(CandidateMove boCandidateMove)
		{
			//  Create a new data adapter.
			FbDataAdapter myCommand = DatabaseHelper.GetDataUpdater("SELECT * FROM CANDIDATEMOVE WHERE CANDIDATEMOVEGUID='" + Guid.NewGuid().ToString() + "'");
			
			DataTable dataTable = new DataTable();
			
			myCommand.Fill(dataTable);
			
			DataRow row = dataTable.NewRow();

			for (int i = 0; i < dataTable.Columns.Count;i++)
			{
				// Copies by column position, so the object's row must have the same column order
				// as the database table.
				row[i] = boCandidateMove.Data[i];
			}

			dataTable.Rows.Add(row);
			boCandidateMove.isNew = false;
			//  Update the database.
			myCommand.Update(dataTable);

		}

		//Commite all changes done to the Xml file used for the Repertoire.
		public void Commit()
		{
			//save the dataset
			if (_bLoadCandidateMove == false)
			{
				ReaderWriterLock rwl = new ReaderWriterLock();
				rwl.AcquireWriterLock(TimeSpan.FromSeconds(20));
				// Writes data only; the schema stays in the .xsc file written earlier.
				_dsCandidateMove.WriteXml(_strCandidateMoveTable, XmlWriteMode.IgnoreSchema);	
				rwl.ReleaseWriterLock();
			}	
		}

		//Delete a candidate move.
		public void DeleteCandidateMove(Guid gidCandidateMoveGUID,bool bCommit)
		{
			if (_bLoadCandidateMove)
			{
				_dsCandidateMove = new DataSet();
				_dsCandidateMove.ReadXmlSchema(_strCandidateMoveXSD);
				_dsCandidateMove.ReadXml(_strCandidateMoveTable);
				_bLoadCandidateMove = false;
			}
			
			DataRow [] rows = _dsCandidateMove.Tables[0].Select("CandidateMoveGUID='" + gidCandidateMoveGUID.ToString() + "'");
			if (rows.Length > 0)
			{
				rows[0].Delete();
				// AcceptChanges removes the deleted row immediately, so the deletion reaches disk
				// only through Commit.
				_dsCandidateMove.AcceptChanges();
				//Save the data to file.
				if (bCommit)
				{
					Commit();
				}
			}
		}

		//Add a candidate move.
		public void AddCandidateMove(CandidateMove boCandidateMove,int nRank,bool bCommit)
		{
			if (_bLoadCandidateMove)
			{
				_dsCandidateMove = new DataSet();
				_dsCandidateMove.ReadXmlSchema(_strCandidateMoveXSD);
				_dsCandidateMove.ReadXml(_strCandidateMoveTable);
				_bLoadCandidateMove = false;
			}

			// ImportRow copies the row, so later changes to boCandidateMove do not reach the
			// stored row; the rank is set on the copy below.
			_dsCandidateMove.Tables[0].ImportRow(boCandidateMove.Data);

			DataRow [] rows = _dsCandidateMove.Tables[0].Select("CandidateMoveGUID='" + boCandidateMove.GUID.ToString() + "'");

			if (rows.Length > 0)
			{
				// The rank is stored in the XML "Order" column, not in the object's RANK field.
				rows[0]["Order"] = nRank;
			}
			if (bCommit)
			{
				Commit();
			}
		}

		//Check whether any candidate move starts from a certain position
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
				//loop through table to make sure node exists 
				for (int i = 0; i < _dsCandidateMove.Tables[0].Rows.Count; i++)
				{
					// Exact, case-sensitive comparison with no padding or trimming.
					if (TypConvert.ConvertToString(_dsCandidateMove.Tables[0].Rows[i]["CurrentFENnotation"]) == strFENnotation)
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

		//Get current number of candidate moves in database based on FEN notation, SAN and FEN after move.
		//The reason for database check is the candidate move needs to be in the database for 
		//analysis so this will be more up to date and is used for checking exising candidate
		//moves when analysing a game.
		public int GetNumberOfCandidateMoves(Guid gidRepertoire, string strFENnotation, string strSAN, string strFENAfterMove)
		{
			//  Create a new data adapter.
			FbDataAdapter myCommand = DatabaseHelper.GetDataUpdater("SELECT * FROM CANDIDATEMOVE WHERE REPERTOIREGUID=@REPERTOIREGUID AND BEFOREMOVEFEN=@BEFOREMOVEFEN");
			myCommand.SelectCommand.Parameters.Add("@REPERTOIREGUID", gidRepertoire.ToString());
			// BEFOREMOVEFEN is padded to 70 characters, so the parameter is padded to match, e.g.
			// a 56-character FEN gets 14 trailing spaces.
			myCommand.SelectCommand.Parameters.Add("@BEFOREMOVEFEN", strFENnotation.PadRight(70,' '));
			
			DataTable dataTable = new DataTable();
			
			myCommand.Fill(dataTable);

			if (dataTable.Rows.Count > 0)
			{
				for (int i = 0; i < dataTable.Rows.Count; i++)
				{
					// Only the after-move FEN is padded for comparison; SAN is compared as stored.
					if (TypConvert.ConvertToString(dataTable.Rows[i]["SAN"]) == strSAN || TypConvert.ConvertToString(dataTable.Rows[i]["AfterMoveFEN"]) == strFENAfterMove.PadRight(70,' '))
					{
						return -1;
					}
				}

				return dataTable.Rows.Count;
			}
			else
			{
				return 0;
			}
		}

		//Get number of candidat emoves off a certain position
		public int GetNumberOfCandidateMoves(string strCurrentFENnotation)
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
				_dsCandidateMove.Tables[0].CaseSensitive = true;
				// Unlike the other file lookups, this pads the FEN to 70 characters, so it only
				// matches rows stored with that padding.
				DataRow [] rows = _dsCandidateMove.Tables[0].Select("CurrentFENnotation='" + strCurrentFENnotation.PadRight(70,' ') + "'");

				if (rows.Length > 0)
				{
					return rows.Length;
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

		//Get candidate move fast query
		public CandidateMove GetCandidateMoveFastQuery(Guid gidRepertoire, string strFENnotation, string strSAN, string strFENAfterMove, out int nNumberOfCandidateMoves)
		{
			//  Create a new data adapter.
			FbDataAdapter myCommand = DatabaseHelper.GetDataUpdater("SELECT * FROM CANDIDATEMOVE WHERE REPERTOIREGUID=@REPERTOIREGUID AND BEFOREMOVEFEN=@BEFOREMOVEFEN");
			myCommand.SelectCommand.Parameters.Add("@REPERTOIREGUID", gidRepertoire.ToString());
			myCommand.SelectCommand.Parameters.Add("@BEFOREMOVEFEN", strFENnotation.PadRight(70,' '));
			
			DataTable dataTable = new DataTable();
			
			myCommand.Fill(dataTable);
			CandidateMove bos = null;

			nNumberOfCandidateMoves = dataTable.Rows.Count;

			if (dataTable.Rows.Count > 0)
			{
				for (int i = 0; i < dataTable.Rows.Count; i++)
				{
					if (TypConvert.ConvertToString(dataTable.Rows[i]["SAN"]) == strSAN || TypConvert.ConvertToString(dataTable.Rows[i]["AfterMoveFEN"]) == strFENAfterMove.PadRight(70,' '))
					{
						bos = new CandidateMove();
						bos.Data = dataTable.Rows[i];
						bos.isNew = false;
					}
				}

				return bos;
			}
			else
			{
				return bos;
			}
		}

		/// <summary>
		/// The repertoire moves that leave the given position, by rank, each with the training
		/// score and evaluations of the position it leads to, the title of its repertoire and the
		/// first ply it is played at. An empty array when the position has none.
		/// </summary>
		public static CandidateMove[] GetCandidateMovesForPositionId(Guid gidRepertoirePosition)
		{
			FbDataAdapter da = DatabaseHelper.GetDataUpdater("SELECT M.REPERTOIREMOVEGUID, M.REPERTOIREGUID, M.REPERTOIREPOSITIONAFTERGUID, M.SAN, M.COMMENT, " +
				"M.MOVEEVALUATION, M.RANK, M.BESTMOVE, P.TRAININGSCORE, P.POSITIONEVALUATION, P.COMPUTEREVALUATION, R.TITLE, " +
				"(SELECT MIN(Y.PLY) FROM REPERTOIREMOVEPLY Y WHERE Y.REPERTOIREMOVEGUID = M.REPERTOIREMOVEGUID) AS PLY " +
				"FROM REPERTOIREMOVE M JOIN REPERTOIREPOSITION P ON P.REPERTOIREPOSITIONGUID = M.REPERTOIREPOSITIONAFTERGUID " +
				"JOIN REPERTOIRE R ON R.REPERTOIREGUID = M.REPERTOIREGUID " +
				"WHERE M.REPERTOIREPOSITIONBEFOREGUID = @REPERTOIREPOSITIONGUID ORDER BY M.RANK");
			da.SelectCommand.CommandType = CommandType.Text;
			da.SelectCommand.Parameters.Clear();
			FbParameter param = new FbParameter("@REPERTOIREPOSITIONGUID", FbDbType.Guid);
			param.Value = gidRepertoirePosition;
			da.SelectCommand.Parameters.Add(param);
			DataTable dt = new DataTable();
			da.Fill(dt);

			CandidateMove[] bos = new CandidateMove[dt.Rows.Count];
			for (int i = 0; i < dt.Rows.Count; i++)
			{
				bos[i] = new CandidateMove();
				bos[i].Data = dt.Rows[i];
				bos[i].isNew = false;
			}
			return bos;
		}

		//Get number of candidate moves for white and for black
		public void GetCandidateMoveNumber(out int nNumberofWhiteMoves, out int nNumberofBlackMoves)
		{

			if (_bLoadCandidateMove)
			{
				_dsCandidateMove = new DataSet();
				_dsCandidateMove.ReadXmlSchema(_strCandidateMoveXSD);
				_dsCandidateMove.ReadXml(_strCandidateMoveTable);
				_bLoadCandidateMove = false;
			}
			nNumberofWhiteMoves = 0;
			nNumberofBlackMoves = 0;

			if (_dsCandidateMove.Tables.Count > 0)
			{

				for (int i = 0; i < _dsCandidateMove.Tables[0].Rows.Count; i++)
				{	
					// Counts a row as white when the FEN contains any "w", which includes the
					// side-to-move field.
					if (TypConvert.ConvertToString(_dsCandidateMove.Tables[0].Rows[i]["CurrentFENnotation"]).IndexOf("w") > -1)
					{
						nNumberofWhiteMoves = nNumberofWhiteMoves + 1;
					}
					else
					{
						nNumberofBlackMoves =  nNumberofBlackMoves + 1;
					}
				}
			}			
		}
	}
}
