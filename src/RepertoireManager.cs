/*
 * Keeps a list of repertoires in an XML data file with a separate schema file, and loads it lazily
 * into one cached DataSet. SaveRepertoireDTS builds the schema in code and writes it to the .xsr
 * path, and every load reads that schema before the data, so the schema file must exist before any
 * lookup. The _bLoadRepertoire flag decides whether the next call rereads the files. After that,
 * lookups and edits work on the cache, and the methods that change data write the whole cache back
 * to the .xmr path. Returned Repertoire objects wrap live rows of that cache.
 */
using System;
using System.Data;
using System.Threading;
using System.IO;

namespace ChessPositionTrainer
{
	/// <summary>
	///		Datenbank für Repertoires
	/// </summary>
	public class RepertoireManager : BusinessObject
	{
		/// <summary>
		/// Path of repertoire table.
		/// </summary>
		private string _strRepertoireTable = string.Empty;
	
		/// <summary>
		/// Stuktur of repertoire table.
		/// </summary>
		private string _strRepertoireXSD = string.Empty;

		/// <summary>
		/// Path of position table.
		/// </summary>
		private string _strPositionTable = string.Empty;
	
		/// <summary>
		/// Data set of repertoire table.
		/// </summary>
		private DataSet _dsRepertoire = new DataSet();

		/// <summary>
		/// When true, the next data method rereads both files into a new _dsRepertoire and clears
		/// the flag; creating a table sets it again so the new files replace any earlier cache.
		/// </summary>
		private bool _bLoadRepertoire = true;

		#region Constructor
		/// <summary>
		///	Constructor for easy initialisation of repertoire table path.
		/// </summary>
		/// <param name="strRepertoireTable">Path to a repertoire table</param>
		public RepertoireManager(string strRepertoireTable)
		{
			_strRepertoireTable = strRepertoireTable;
			// The last four characters are taken as the extension and replaced: "Main.xmr" gives
			// "Main.xsr" for the schema and "Main.xmp" for positions. A path shorter than four
			// characters makes Substring throw ArgumentOutOfRangeException.
			_strRepertoireXSD = strRepertoireTable.Substring(0, strRepertoireTable.Length-4) + ".xsr";
			_strPositionTable = _strPositionTable = strRepertoireTable.Substring(0, strRepertoireTable.Length - 4) + ".xmp";
			_bLoadRepertoire = true;
		}

		public RepertoireManager()
		{
			_strRepertoireTable = string.Empty;
			_strRepertoireXSD = string.Empty;
			_strPositionTable = string.Empty;
			_bLoadRepertoire = true;
		}
		#endregion	

		#region Interface methods

		/// <summary>
		/// Create a new repertoire table.
		/// </summary>
		/// <param name="strRepertoireTable">Path to new repertoire table</param>
		/// <param name="strName">Name of new repertoire</param>
		/// <param name="udtColor">Color of new repertoire</param>
		/// <param name="strComment">Comment for new repertoire</param>
		/// <param name="bCreatePositionTable">
		///		Create a new position table for this repertoire with the same path 
		///		and same name but different file extension (xmp).
		///		True create a new position table, false do not create a new position table.
		///	</param>
		public void CreateNewRepertoireTable(string strRepertoireTable, 
											 string strName,
											 ChessPositionTrainer.Utilities.enmColor udtColor, 
											 string strComment,
											 bool bCreatePositionTable)
		{
			DataSet dsNewRepertoire = new DataSet();
	
			_strRepertoireTable = strRepertoireTable;
			// Both the schema path and the cached table path swap the extension, so
			// _strRepertoireTable ends in .xmr whatever the argument ends in.
			_strRepertoireXSD = strRepertoireTable.Substring(0, strRepertoireTable.Length - 4) + ".xsr";
			_strRepertoireTable = strRepertoireTable.Substring(0, strRepertoireTable.Length - 4) + ".xmr";

			// The schema is written first; reading it back gives an empty DataSet that contains
			// the repertoire table, and this is written as the initial data file. That file goes
			// to the argument path as given, while NewRepertoire loads the .xmr path; the two are
			// the same file when the argument already ends in .xmr.
			SaveRepertoireDTS();
			dsNewRepertoire.ReadXmlSchema(_strRepertoireXSD);
			dsNewRepertoire.WriteXml(strRepertoireTable, XmlWriteMode.IgnoreSchema);

			// This forces NewRepertoire to load the freshly written empty table rather than an
			// older cache, so the new row becomes the first row, which GetMainRepertoire returns.
			_bLoadRepertoire = true;
			Repertoire boNewRepertoire = new Repertoire();
			// NewRepertoire adds a row with a fresh GUID to the cache. The assignments below fill
			// that row in place, and SaveRepertoire then writes it out. ColorToStart and
			// StartPosition stay unset.
			boNewRepertoire = NewRepertoire();

			boNewRepertoire.Color				= udtColor;
			boNewRepertoire.Name				= strName;
			boNewRepertoire.Version				= ChessPositionTrainer.components.Consts.DATABASE_VERSION;
			boNewRepertoire.Comment				= strComment;
			boNewRepertoire.CreatedDate			= System.DateTime.Now;
			boNewRepertoire.Hide				= false;
			boNewRepertoire.LastFENnotation		= string.Empty;
			boNewRepertoire.LastMovesWhite		= string.Empty;
			boNewRepertoire.LastMovesBlack		= string.Empty;
			boNewRepertoire.LastPositionsWhite	= string.Empty;
			boNewRepertoire.LastPositionsBlack	= string.Empty;
			boNewRepertoire.Version				= ChessPositionTrainer.components.Consts.DATABASE_VERSION;
			boNewRepertoire.SubRepertoire		= false;
			boNewRepertoire.Active = true;
			SaveRepertoire(boNewRepertoire);
			
			// Create position file
			if (bCreatePositionTable)
			{
				PositionManager posManager = new PositionManager();
				_strPositionTable = strRepertoireTable.Substring(0, strRepertoireTable.Length - 4) + ".xmp";
				posManager.CreateNewPositionTable(_strPositionTable);
			}
		}

		/// <summary>
		/// Writes only the schema and an empty data file, with no row, and resets the flag so the
		/// next call loads the empty table.
		/// </summary>
		public void CreateNewRepertoireTable(string strRepertoireTable)
		{
			DataSet dsNewRepertoire = new DataSet();

			_strRepertoireTable = strRepertoireTable;
			_strRepertoireXSD = strRepertoireTable.Substring(0, strRepertoireTable.Length - 4) + ".xsr";
			_strRepertoireTable = strRepertoireTable.Substring(0, strRepertoireTable.Length - 4) + ".xmr";

			SaveRepertoireDTS();
			dsNewRepertoire.ReadXmlSchema(_strRepertoireXSD);

			ReaderWriterLock rwlRepertoire = new ReaderWriterLock();
			rwlRepertoire.AcquireWriterLock(TimeSpan.FromSeconds(20));
			dsNewRepertoire.WriteXml(strRepertoireTable, XmlWriteMode.IgnoreSchema);
			rwlRepertoire.ReleaseWriterLock();
			_bLoadRepertoire = true;
		}

		/// <summary>
		///  Save repertoire table xml DataSet.
		/// </summary>
		public void SaveRepertoireDTS()
		{
			DataSet dsRepertoireTemp;

			lock(this)
			{
				dsRepertoireTemp = new DataSet();
				dsRepertoireTemp.DataSetName = "Repertoires";
        
				DataTable dtbl = new DataTable("Repertoire");

				DataColumn dcName =	new DataColumn("Name",							typeof(string));
				DataColumn dcComment =	new DataColumn("Comment",							typeof(string));
				DataColumn dcColor =		new DataColumn("Color",								typeof(int));
				DataColumn dcColorToStart =	new DataColumn("ColorToStart",					typeof(int));
				DataColumn dcVersion =		new DataColumn("Version",						typeof(string));
				DataColumn dcFENnotation =	new DataColumn("LastFENnotation",				typeof(string));
				DataColumn dcMovesWhite =	new DataColumn("LastMovesWhite",					typeof(string));
				DataColumn dcMovesBlack =	new DataColumn("LastMovesBlack",					typeof(string));
				DataColumn dcPositionsWhite =	new DataColumn("LastPositionsWhite",			typeof(string));
				DataColumn dcPositionsBlack =	new DataColumn("LastPositionsBlack",			typeof(string));
				DataColumn dcStartPosition =	new DataColumn("StartPosition",					typeof(string));
				DataColumn dcCreatedDate =	new DataColumn("CreatedDate",						typeof(DateTime));
				DataColumn dcSubRepertoire =	new DataColumn("SubRepertoire",					typeof(bool));
				DataColumn dcHide =		new DataColumn("Hide",							typeof(bool));
				DataColumn dcActive =		new DataColumn("Active",							typeof(bool));

				// RepertoireGUID is added before the other columns, so it is column 0, which
				// NewRepertoire relies on when it writes dr[0]. As primary key it keeps GUID
				// lookups unique, and adding a second row with an existing GUID throws
				// ConstraintException.
				DataColumn dcGUID =	dtbl.Columns.Add("RepertoireGUID",				typeof(Guid));
				dtbl.PrimaryKey = new DataColumn[] {dcGUID};

				
				// The order of these Add calls, not the order of the declarations above, sets the
				// column order.
				dtbl.Columns.Add(dcName);	
				dtbl.Columns.Add(dcVersion);	
				dtbl.Columns.Add(dcColor);	
				dtbl.Columns.Add(dcColorToStart);							
				dtbl.Columns.Add(dcComment);	
				dtbl.Columns.Add(dcSubRepertoire);	
				dtbl.Columns.Add(dcFENnotation);													
				dtbl.Columns.Add(dcMovesWhite);																						
				dtbl.Columns.Add(dcMovesBlack);																			
				dtbl.Columns.Add(dcPositionsWhite);																													
				dtbl.Columns.Add(dcPositionsBlack);																											
				dtbl.Columns.Add(dcStartPosition);
				dtbl.Columns.Add(dcHide);													
				dtbl.Columns.Add(dcActive);																																												
				dtbl.Columns.Add(dcCreatedDate);																									
												
				dsRepertoireTemp.Tables.Add(dtbl);
				dsRepertoireTemp.AcceptChanges();

				ReaderWriterLock rwlRepertoire = new ReaderWriterLock();
				rwlRepertoire.AcquireWriterLock(TimeSpan.FromSeconds(20));
				// Only the schema is written; the data files are written with
				// XmlWriteMode.IgnoreSchema, so column types come from this file on every load.
				dsRepertoireTemp.WriteXmlSchema(_strRepertoireXSD);
				rwlRepertoire.ReleaseWriterLock();
				dsRepertoireTemp.Dispose();
				dsRepertoireTemp = null;
			}
		}

		/// <summary>
		/// Returns main repertoire.
		/// </summary>
		/// <returns>Main repertoire</returns>
		public Repertoire GetMainRepertoire()
		{
			Repertoire boMainRepertoire = new Repertoire();

			// Load only once
			if (_bLoadRepertoire)
			{
				// The same lazy-load block appears in every data method: it reads the schema first
				// so the columns get their types, then reads the data into the cache.
				_dsRepertoire = new DataSet();
				_dsRepertoire.ReadXmlSchema(_strRepertoireXSD);
				_dsRepertoire.ReadXml(_strRepertoireTable);
				_bLoadRepertoire = false;
			}

			// The main repertoire is simply the first row in file order. With an empty table, a
			// Repertoire with no row attached is returned instead of null.
			if (_dsRepertoire.Tables.Count > 0)
			{
				if (_dsRepertoire.Tables[0].Rows.Count > 0)
				{
					boMainRepertoire.Data = _dsRepertoire.Tables[0].Rows[0];
					boMainRepertoire.isNew = false;
				}
			}

			return boMainRepertoire;
		}
		
		/// <summary>
		/// Get repertoire in array list.
		/// </summary>
		/// <param name="gidRepertoire">GUID of repertoire</param>
		/// <returns>Repertoire</returns>
		public Repertoire GetRepertoire(Guid gidRepertoire)
		{
			Repertoire boRepertoire = null;
			
			// Load only once
			if (_bLoadRepertoire)
			{
				_dsRepertoire = new DataSet();
				_dsRepertoire.ReadXmlSchema(_strRepertoireXSD);
				_dsRepertoire.ReadXml(_strRepertoireTable);
				_bLoadRepertoire = false;
			}

			if (_dsRepertoire.Tables.Count > 0)
			{
				// The filter compares the Guid column with the Guid's string form. Because the
				// column is the primary key, at most one row matches; with no match, or with no
				// table, null is returned.
				DataRow[] drAr= _dsRepertoire.Tables[0].Select("RepertoireGUID='" + gidRepertoire.ToString() + "'");

				if (drAr.Length > 0)
				{
					boRepertoire = new Repertoire();
				
					if (drAr.Length > 0)
					{
						boRepertoire.Data = drAr[0];
						boRepertoire.isNew = false;
					}
					return boRepertoire;
				}
				else
					return null;
			}
			else
				return null;
		}

		/// <summary>
		/// Get repertoire array.
		/// </summary>
		/// <returns>Repertoire array</returns>
		public Repertoire[] GetAllRepertoires()
		{
			Repertoire[] boRepertoires = null;

			// Load only once
			if (_bLoadRepertoire)
			{
				_dsRepertoire = new DataSet();
				_dsRepertoire.ReadXmlSchema(_strRepertoireXSD);
				_dsRepertoire.ReadXml(_strRepertoireTable);
				_bLoadRepertoire = false;
			}

			if (_dsRepertoire.Tables.Count > 0)
			{
				// There is one wrapper per row, in table order. An empty table gives an empty
				// array, while null means the DataSet has no table.
				boRepertoires	= new Repertoire[_dsRepertoire.Tables[0].Rows.Count];

				for (int i=0; i < _dsRepertoire.Tables[0].Rows.Count; i++)
				{
					boRepertoires[i] = new Repertoire(); 
					boRepertoires[i].Data	= _dsRepertoire.Tables[0].Rows[i];
					boRepertoires[i].isNew	= false;
				}
				return boRepertoires;
			}
			else
				return null;
		}

		/// <summary>
		/// Returns sub-repertoire.
		/// </summary>
		/// <param name="gidSubRepertoire">GUID of sub-repertoire</param>
		/// <returns>Sub-repertoire</returns>
		public Repertoire GetSubRepertoires(Guid gidSubRepertoire)
		{
			Repertoire boSubRepertoire = null;
			
			// Load only once
			if (_bLoadRepertoire)
			{
				_dsRepertoire = new DataSet();
				_dsRepertoire.ReadXmlSchema(_strRepertoireXSD);
				_dsRepertoire.ReadXml(_strRepertoireTable);
				_bLoadRepertoire = false;
			}

			if (_dsRepertoire.Tables.Count > 0)
			{
				DataRow[] drAr= _dsRepertoire.Tables[0].Select("RepertoireGUID='" + gidSubRepertoire.ToString() + "'");

				if (drAr.Length > 0)
				{
					boSubRepertoire = new Repertoire();
				
					if (drAr.Length > 0)
					{
						boSubRepertoire.Data = drAr[0];
						boSubRepertoire.isNew = false;
					}
					return boSubRepertoire;
				}
				else
					return null;
			}
			else
				return null;
		}

		/// <summary>
		/// Create a new repertoire.
		/// </summary>
		/// <returns>New repertoire</returns>
		public Repertoire NewRepertoire()
		{
			#region This block is new and experimentally !
			// Load only once
			if (_bLoadRepertoire)
			{
				_dsRepertoire = new DataSet();
				_dsRepertoire.ReadXmlSchema(_strRepertoireXSD);
				_dsRepertoire.ReadXml(_strRepertoireTable);
				_bLoadRepertoire = false;
			}
			#endregion
			
			Repertoire boRepertoire = new Repertoire();
			// The row goes into the cached table at once, with only its GUID set, so
			// GetAllRepertoires already lists it. It reaches the file on the next write of the
			// cache.
			DataRow dr = _dsRepertoire.Tables[0].NewRow();
			
			dr[0] = Guid.NewGuid();

			_dsRepertoire.Tables[0].Rows.Add(dr);

			boRepertoire.Data = dr;
			boRepertoire.isNew = true;

			return boRepertoire;
		}

		/// <summary>
		/// Save repertoire.
		/// </summary>
		/// <param name="boRepertoire">Repertoire</param>
		public void SaveRepertoire(Repertoire boRepertoire)
		{
			lock(this)
			{
				#region This block is new and experimentally !
				// Load only once
				if (_bLoadRepertoire)
				{
					_dsRepertoire = new DataSet();
					_dsRepertoire.ReadXmlSchema(_strRepertoireXSD);
					_dsRepertoire.ReadXml(_strRepertoireTable);
					_bLoadRepertoire = false;
				}
				#endregion

				// isNew is cleared before the merge, so the object counts as saved even if the
				// write below throws.
				boRepertoire.isNew = false;
		
				// Merge matches rows by the RepertoireGUID primary key: source rows whose GUID is
				// already in the cache update that row, and the others are added.
				// MissingSchemaAction.Add adds any columns or tables the cache lacks. A repertoire
				// handed out by this manager already has its row in _dsRepertoire.
				_dsRepertoire.Merge(boRepertoire.Data.Table.DataSet, false, MissingSchemaAction.Add);  
				
				// The whole cache is written over the file, so any other pending change in the
				// cache is saved as well.
				_dsRepertoire.WriteXml(_strRepertoireTable, XmlWriteMode.IgnoreSchema);
			}
		}

		/// <summary>
		/// Add sub-repertoire.
		/// </summary>
		/// <param name="boRepertoire">Sub-repertoire</param>
		public void AddSubRepertoire(Repertoire boRepertoire)
		{
			lock(this)
			{
				#region This block is new and experimentally !
				// Load only once
				if (_bLoadRepertoire)
				{
					_dsRepertoire = new DataSet();
					_dsRepertoire.ReadXmlSchema(_strRepertoireXSD);
					_dsRepertoire.ReadXml(_strRepertoireTable);
					_bLoadRepertoire = false;
				}
				#endregion
			
				// ImportRow copies the row's values into the cached table, so later edits made
				// through boRepertoire do not reach the cache.
				_dsRepertoire.Tables[0].ImportRow(boRepertoire.Data);
				
				_dsRepertoire.WriteXml(_strRepertoireTable, XmlWriteMode.IgnoreSchema);
			}
		}

		/// <summary>
		/// Remove repertoire from repertoire file.
		/// </summary>
		/// <param name="gidRepertoireGUID">GUID of repertoire</param>
		public void RemoveRepertoire(Guid gidRepertoireGUID)
		{				
			lock(this)
			{
				#region This block is new and experimentally !
				// Load only once
				if (_bLoadRepertoire)
				{
					_dsRepertoire = new DataSet();
					_dsRepertoire.ReadXmlSchema(_strRepertoireXSD);
					_dsRepertoire.ReadXml(_strRepertoireTable);
					_bLoadRepertoire = false;
				}
				#endregion

				DataRow[] dataRows = _dsRepertoire.Tables[0].Select("RepertoireGUID='" + gidRepertoireGUID.ToString() + "'");

				if (dataRows.Length>0)
				{
					// Delete only marks the row; AcceptChanges then removes it from the table so
					// the written file leaves it out. AcceptChanges also commits every other
					// pending change in the cache. When no row matches, nothing is written.
					dataRows[0].Delete();

					_dsRepertoire.AcceptChanges();
					_dsRepertoire.WriteXml(_strRepertoireTable);
				}				
			}
		}

		/// <summary>
		/// Delete a repertoire (xsr, xmr and xmp file) and remove a repertoire from main repertoire.
		/// </summary>
		/// <param name="strRepertoireFolder">Repertoire folder with physical path</param>
		/// <param name="gidRepertoireGUID">GUID of repertoire</param>
		public void DeleteRepertoire(string strRepertoireFolder, Guid gidRepertoireGUID)
		{
			lock (this)
			{
				#region This block is new and experimentally !
				// Load only once
				if (_bLoadRepertoire)
				{
					_dsRepertoire = new DataSet();
					_dsRepertoire.ReadXmlSchema(_strRepertoireXSD);
					_dsRepertoire.ReadXml(_strRepertoireTable);
					_bLoadRepertoire = false;
				}
				#endregion


				DataRow[] dataRows = _dsRepertoire.Tables[0].Select("RepertoireGUID='" + gidRepertoireGUID.ToString() + "'");

                if (dataRows.Length > 0)
                {
                    // The files are named after the repertoire's Name inside the given folder:
                    // folder "Reps" and Name "French" give the base "Reps\French", and the .xsp,
                    // .xmp, .xsc and .xmc files with that base are deleted. File.Delete does not
                    // throw when a file is missing.
                    string fileName = strRepertoireFolder + "\\" + ChessPositionTrainer.Utilities.TypConvert.ConvertToString(dataRows[0]["Name"]);

                    // Delete position schema file
                    File.Delete(fileName + ".xsp");

                    // Delete position file
                    File.Delete(fileName + ".xmp");

                    // Delete candidate move schema file
                    File.Delete(fileName + ".xsc");

                    // Delete candidate move file
                    File.Delete(fileName + ".xmc");

                    // Remove repertoire from main repertoire
                    dataRows[0].Delete();
                    // The row is removed and the main file rewritten only after the four
                    // deletions, so if any of them throws, the repertoire stays listed.
                    _dsRepertoire.AcceptChanges();
                    _dsRepertoire.WriteXml(_strRepertoireTable);

                    // Delete xsr file
                    if (File.Exists(fileName + ".xsr"))
                    {
                        // The repertoire's own .xsr and .xmr files are deleted last, once the main
                        // list no longer contains the repertoire.
                        File.Delete(fileName + ".xsr");
                    }

                    // Delete xmr file
                    if (File.Exists(fileName + ".xmr"))
                    {
                        File.Delete(fileName + ".xmr");
                    }
                }
			}
		}

		#endregion
	}
}
