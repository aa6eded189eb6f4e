/*
 * Imports the sub-repertoires listed in a repertoire file into a Firebird database, one checked
 * list row at a time. Initialize reads the main repertoire, drops sub-repertoires whose .xmp file
 * is missing, and fills parallel ArrayLists so that index i matches list row i. For each checked
 * row, StartImport runs a parse thread and then a database thread. The parse thread walks the
 * position tree into hashtables split by side to move, and the database thread writes them in one
 * transaction. The UI thread spins on Application.DoEvents, polling the shared state fields and
 * abortImport, while a timer shows the shared visit counter.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Resources;
using System.Threading;
using System.Collections.Generic;
using System.Text;
using FirebirdSql.Data.FirebirdClient;
using ChessPositionTrainer.ObjectModel.BusinessObjects;
using ChessPositionTrainer.BusinessObjects.Firebird;
using ChessPositionTrainer.Forms.PGN.Firebird;
using ChessPositionTrainer.Utilities;
using ChessPositionTrainer.components;
using System.Data;

namespace ChessPositionTrainer
{
	/// <summary>
	/// Initialize must run before Start Import is clicked, because StartImport reads the lists and
	/// managers it fills, indexed by list row.
	/// </summary>
	public class ImportRepertoire : Form
	{
		/// <summary>
		/// Set by StartImport before the database thread starts; that thread stamps it on every
		/// position and move it inserts.
		/// </summary>
		private Guid _gidRepertoire;
		private RepertoireManager _bomMainRepertoireManager;
		private Thread _threadInsertIntoDatabase;
		private Thread _threadParseXmlFile;
		/// <summary>
		/// Shared between the UI thread and the worker threads without locking. Active means
		/// running; the parse state becomes Pending when parsing ends or fails; the insert state
		/// becomes Pending after commit and Cancel after a rollback.
		/// </summary>
		private Utilities.enmState _stateInsertingIntoDatabase;
		private Utilities.enmState _stateParsing;
		private ListView lvRepertoires;
		private ColumnHeader colName;
		private Button btnStartImport;
		private StatusBar statusBar1;
		/// <summary>
		/// Map a FEN string to an ImportPosition; white holds positions with White to move, black
		/// those with Black to move. FixPositionAndMoves fills them and
		/// InsertPositionsAndMovesIntoDatabase reads them.
		/// </summary>
		private Hashtable _whitePositions = new Hashtable();
		private Hashtable _blackPositions = new Hashtable();
		private Hashtable _whiteMoves = new Hashtable();
		private Hashtable _blackMoves = new Hashtable();
		private string _strRepertoireName = string.Empty;
		private string _strRepertoireFile = string.Empty;
		private string _strRepertoireFolder = string.Empty;
		/// <summary>
		/// These four lists are parallel: entry i in each belongs to list view row i, and
		/// StartImport and ParseXmlRepertoire use a row index to pick the matching managers.
		/// </summary>
		private ArrayList _arrboSubRepertoire = new ArrayList();
		private ArrayList _arrbomSubRepertoireManager = new ArrayList();
		private ArrayList _arrbomPositionManager = new ArrayList();
		private ArrayList _arrbomCandidateMoveManager = new ArrayList();
		private Cafechess.Parsers.FenNotation coFen = new Cafechess.Parsers.FenNotation();
		private Cafechess.Validation.StandardValidation coBitBoard = new Cafechess.Validation.StandardValidation();
		/// <summary>
		/// Row index handed to the parse thread through a field, because a ThreadStart delegate
		/// takes no arguments.
		/// </summary>
		private int _nRepertoire = 0;
		private System.Windows.Forms.Timer timer1;
		private Label lblImportLabel;
		private Label lblImportCounter;
		/// <summary>
		/// Counts calls to FixPositionAndMoves for the current sub-repertoire; reset per row and
		/// shown by the timer.
		/// </summary>
		private int _counter = 0;
		private IContainer components;
		/// <summary>
		/// Becomes true once any sub-repertoire commits and is never reset, so it reports whether
		/// at least one import succeeded.
		/// </summary>
		private bool _repertoireImported = false;
        private Button btnClose;
        /// <summary>
        /// Set by a stop click or by a failure in either worker; the wait loops, the row loop and
        /// the recursive walk all stop on it.
        /// </summary>
        private bool abortImport = false;

		public bool RepertoireImported
		{
			get { return _repertoireImported; }
		}

		public ImportRepertoire()
		{
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.lvRepertoires = new System.Windows.Forms.ListView();
            this.colName = new System.Windows.Forms.ColumnHeader();
            this.btnStartImport = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.statusBar1 = new System.Windows.Forms.StatusBar();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.lblImportLabel = new System.Windows.Forms.Label();
            this.lblImportCounter = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lvRepertoires
            // 
            this.lvRepertoires.CheckBoxes = true;
            this.lvRepertoires.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colName});
            this.lvRepertoires.FullRowSelect = true;
            this.lvRepertoires.Location = new System.Drawing.Point(8, 8);
            this.lvRepertoires.MultiSelect = false;
            this.lvRepertoires.Name = "lvRepertoires";
            this.lvRepertoires.Size = new System.Drawing.Size(408, 320);
            this.lvRepertoires.TabIndex = 0;
            this.lvRepertoires.View = System.Windows.Forms.View.Details;
            // 
            // colName
            // 
            this.colName.Text = "Name";
            this.colName.Width = 390;
            // 
            // btnStartImport
            // 
            this.btnStartImport.Location = new System.Drawing.Point(176, 336);
            this.btnStartImport.Name = "btnStartImport";
            this.btnStartImport.TabIndex = 1;
            this.btnStartImport.Text = "Start Import";
            this.btnStartImport.Click += new System.EventHandler(this.btnStartImport_Click);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnClose.Location = new System.Drawing.Point(272, 336);
            this.btnClose.Name = "btnClose";
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnAbort_Click);
            // 
            // statusBar1
            // 
            this.statusBar1.Location = new System.Drawing.Point(0, 376);
            this.statusBar1.Name = "statusBar1";
            this.statusBar1.Size = new System.Drawing.Size(424, 22);
            this.statusBar1.TabIndex = 3;
            this.statusBar1.Text = "statusBar1";
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // lblImportLabel
            // 
            this.lblImportLabel.Location = new System.Drawing.Point(8, 344);
            this.lblImportLabel.Name = "lblImportLabel";
            this.lblImportLabel.Size = new System.Drawing.Size(112, 16);
            this.lblImportLabel.TabIndex = 8;
            this.lblImportLabel.Text = "#Positions checked:";
            // 
            // lblImportCounter
            // 
            this.lblImportCounter.Location = new System.Drawing.Point(112, 344);
            this.lblImportCounter.Name = "lblImportCounter";
            this.lblImportCounter.Size = new System.Drawing.Size(48, 24);
            this.lblImportCounter.TabIndex = 9;
            this.lblImportCounter.Text = "100";
            // 
            // ImportRepertoire
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(424, 398);
            this.Controls.Add(this.lblImportCounter);
            this.Controls.Add(this.lblImportLabel);
            this.Controls.Add(this.statusBar1);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnStartImport);
            this.Controls.Add(this.lvRepertoires);
            this.Name = "ImportRepertoire";
            this.Text = "ImportRepertoire";
            this.ResumeLayout(false);

		}

		#region Event Methods

		/// <summary>
		/// This handler normally runs inside the DoEvents loop in StartImport, so after it sets
		/// abortImport and returns, that loop sees the flag and stops waiting. The insert state is
		/// checked first because the parse state can remain Active from an earlier row.
		/// </summary>
		private void btnStartImport_Click(object sender, EventArgs e)
		{
			if (_stateInsertingIntoDatabase == Utilities.enmState.Active)
			{
				this.abortImport = true;
				this.btnStartImport.Text = "Start Import";
				_stateInsertingIntoDatabase = Utilities.enmState.Cancel;
				// Aborting raises ThreadAbortException in the database thread, whose catch rolls
				// the transaction back.
				_threadInsertIntoDatabase.Abort();
			}
			else if (_stateParsing == Utilities.enmState.Active)
			{
				this.abortImport = true;
				_stateParsing = Utilities.enmState.Cancel;
				this.btnStartImport.Text = "Start Import";
				_threadParseXmlFile.Abort();
			}
			else
			{
				// StartImport runs on the UI thread and returns only after every checked row is
				// done; later clicks reach this handler through its DoEvents calls.
				this.btnStartImport.Text = "Stop Import";
				StartImport();
			}
		}

		#endregion

		/// <summary>
		/// The Close button closes the dialog through its DialogResult of OK set in
		/// InitializeComponent, not through this handler.
		/// </summary>
		private void btnAbort_Click(object sender, EventArgs e)
		{

		}

		public void Initialize(string repertoirePath)
		{
			// The path is the main repertoire file; its folder is where the sub-repertoire files
			// are looked up.
			_strRepertoireFile = repertoirePath;
			InitializeListView();
		}

		private void InitializeListView()
		{
			try
			{
				bool bRemove = false;
				System.IO.FileInfo finfo = new FileInfo(_strRepertoireFile);
				// Drops the last four characters of the file name, so a file named Openings.xmp
				// yields Openings. A name shorter than four characters throws, which the catch
				// below reports.
				_strRepertoireName = finfo.Name.Substring(0, finfo.Name.Length - 4);
				_strRepertoireFolder = finfo.Directory.FullName;

				_bomMainRepertoireManager = null;
				_bomMainRepertoireManager = new RepertoireManager(_strRepertoireFile);
				_bomMainRepertoireManager.SaveRepertoireDTS();

				_arrboSubRepertoire.AddRange(_bomMainRepertoireManager.GetAllRepertoires());

				for (int i = 0; i < _arrboSubRepertoire.Count; i++)
				{
                    // A sub-repertoire counts as present only when a file named after it with the
                    // .xmp extension exists in the main file's folder.
                    if (!File.Exists(this._strRepertoireFolder + "\\" + ((Repertoire)this._arrboSubRepertoire[i]).Name + ".xmp"))
					{
						System.Windows.Forms.MessageBox.Show(string.Format(GetLocalization("Message.SubRepertoireNotFound"), ((Repertoire)_arrboSubRepertoire[i]).Name),
							GetLocalization("Message.SubRepertoireNotFoundTitel"), MessageBoxButtons.OK);
						// Only the manager is changed here, so the list being looped over keeps
						// its indexes; it is reloaded after the loop.
						_bomMainRepertoireManager.RemoveRepertoire(((Repertoire)_arrboSubRepertoire[i]).GUID);
						bRemove = true;
					}
				}
				if (bRemove)
				{
					// Reloaded so rows and managers are built only for the sub-repertoires that
					// remain.
					_arrboSubRepertoire.Clear();
					_arrboSubRepertoire.AddRange(_bomMainRepertoireManager.GetAllRepertoires());
				}

				lvRepertoires.Items.Clear();

				// Each pass adds the list row and the three managers at the same index, which
				// keeps the parallel lists aligned with the rows.
				for (int i = 0; i < _arrboSubRepertoire.Count; i++)
				{
					ListViewItem item = new ListViewItem(((Repertoire)_arrboSubRepertoire[i]).Name);
					item.Tag = ((Repertoire)_arrboSubRepertoire[i]).GUID;
					lvRepertoires.Items.Add(item);

					_arrbomPositionManager.Add(new PositionManager(_strRepertoireFolder + "\\" + ((Repertoire)_arrboSubRepertoire[i]).PositionFileName));
					((PositionManager)_arrbomPositionManager[i]).SavePositionDTS(false);

					_arrbomCandidateMoveManager.Add(new CandidateMoveManager(_strRepertoireFolder + "\\" + ((Repertoire)_arrboSubRepertoire[i]).CandidateMoveFileName));

					_arrbomSubRepertoireManager.Add(new RepertoireManager(_strRepertoireFolder + "\\" + ((Repertoire)_arrboSubRepertoire[i]).RepertoireFileName));
				}
			}
			catch (Exception ex)
			{
				// On failure the lists keep whatever entries were added before the exception, and
				// the dialog stays open.
				MessageBox.Show("An error occured while loading the repertoire: " + ex.Message, " Loading repertoire failed", MessageBoxButtons.OK);
			}
		}


		private void Localize()
		{

		}

		private string GetLocalization(string key)
		{
			// A new ResourceManager is built on each call; GetString returns null when the key is
			// missing.
			ResourceManager rm = new ResourceManager("ChessPositionTrainer.Languages.strings", typeof(ChessPositionTrainerConsole).Assembly);

			return rm.GetString(key);
		}

		private void StartImport()
		{
			// Cleared at the start so a stop from an earlier run does not skip every row.
			this.abortImport = false;
			for (int nRepertoire = 0; nRepertoire < lvRepertoires.Items.Count; nRepertoire++)
			{
				// After an abort the loop keeps running but skips every remaining row.
				if (lvRepertoires.Items[nRepertoire].Checked && !this.abortImport)
				{
					lvRepertoires.Items[nRepertoire].Selected = true;
					_counter = 0;

					// This is the database-side manager, distinct from the file-based
					// RepertoireManager used in InitializeListView.
					BusinessObjects.Firebird.RepertoireManager bomRepertoireManager = new BusinessObjects.Firebird.RepertoireManager();
					BusinessObjects.Firebird.Repertoire boSubRepertoire;
					Repertoire oboRepertoireInfo = (Repertoire)_arrboSubRepertoire[nRepertoire];

					// Get GUID of sub-repertoire
					_gidRepertoire = oboRepertoireInfo.GUID;

					// Add sub-repertoire descrier to database
					if (!bomRepertoireManager.CheckRepertoireExists(oboRepertoireInfo.GUID))
					{
						boSubRepertoire = bomRepertoireManager.NewRepertoire(oboRepertoireInfo.Name, Utilities.enmRepertoireType.Opening, oboRepertoireInfo.Color);
						boSubRepertoire.RepertoireGUID = oboRepertoireInfo.GUID;
						boSubRepertoire.Hide = false;
						boSubRepertoire.ColorToStart = oboRepertoireInfo.ColorToStart;
						boSubRepertoire.ActiveRepertoire = oboRepertoireInfo.Active;

						bomRepertoireManager.SaveRepertoire(boSubRepertoire);
						statusBar1.Text = "Sub-repertoire added: " + oboRepertoireInfo.Name;
					}

					((PositionManager)_arrbomPositionManager[nRepertoire]).GetPositions();
					// Cleared for each row so a sub-repertoire inserts only positions found by its
					// own walk.
					_whitePositions.Clear();
					_whiteMoves.Clear();
					_blackPositions.Clear();
					_blackMoves.Clear();

					statusBar1.Text = "Parse sub-repertoire";
					// Refreshes the visit counter every 50 ms while the row is processed.
					timer1.Interval = 50;
					timer1.Enabled = true;
					_stateParsing = Utilities.enmState.Active;
					statusBar1.Text = "Importing sub-repertoire: " + lvRepertoires.Items[nRepertoire].Text;
					// Must be set before the parse thread starts, because ParseXmlRepertoire reads
					// it to pick the managers.
					_nRepertoire = nRepertoire;

					_threadParseXmlFile = new Thread(new ThreadStart(ParseXmlRepertoire));
					_threadParseXmlFile.Start();

					this.Cursor = Cursors.WaitCursor;
					// A busy wait that pumps messages, keeping the window responsive and letting
					// the stop click and the timer run. It ends on Pending from the parse thread
					// or on abortImport.
					while (_stateParsing != Utilities.enmState.Pending && !this.abortImport)
					{
						Application.DoEvents();
					}
					this.Cursor = Cursors.Default;

					statusBar1.Text = "Import sub-repertoire";
					_threadInsertIntoDatabase = new Thread(new ThreadStart(InsertPositionsAndMovesIntoDatabase));

					// A stop click or a failure while parsing leaves the parsed data out of the
					// database.
					if (!this.abortImport)
					{
						_stateInsertingIntoDatabase = Utilities.enmState.Active;
						_threadInsertIntoDatabase.Start();
					}

					// Ends when the database thread sets Pending after commit or Cancel after
					// rollback, or when a stop click sets abortImport.
					while (_stateInsertingIntoDatabase == Utilities.enmState.Active && !this.abortImport)
					{
						Application.DoEvents();
					}

					if (_stateInsertingIntoDatabase == Utilities.enmState.Cancel || this.abortImport)
					{
						statusBar1.Text = "Import canceled";
					}
					else
					{
						_repertoireImported = true;
						statusBar1.Text = "Sub-repertoire successfully imported";
					}

					timer1.Enabled = false;
				}
			}
			this.btnStartImport.Text = "Start Import";
			// The state fields keep their values across rows, so an abort on any row reports the
			// whole run as aborted.
			if (_stateParsing == Utilities.enmState.Cancel || _stateInsertingIntoDatabase == Utilities.enmState.Cancel || this.abortImport)
			{
				System.Windows.Forms.MessageBox.Show("Import was aborted");
			}
			else
			{
				System.Windows.Forms.MessageBox.Show("Import has finished");
			}
		}

		/// <summary>
		/// Runs on the parse thread. It walks from the standard start position, then from each
		/// position returned by GetPositionWithName for which GetCandidateMovesLeadingToPosition
		/// returns null. Those positions are not reached by any candidate move, so they would be
		/// missed by the first walk.
		/// </summary>
		private void ParseXmlRepertoire()
		{
			try
			{
				// The path string starts with the start FEN itself, so a move back to that
				// position is not followed; the walk begins at ply 1.
				FixPositionAndMoves(Consts.FEN_START_POSITION, _nRepertoire, Consts.FEN_START_POSITION, 1);
				Position[] arrboPosition = ((PositionManager)_arrbomPositionManager[_nRepertoire]).GetPositionWithName();
				if (arrboPosition != null)
				{
					for (int i = 0; i < arrboPosition.Length; i++)
					{
						//check if old position in repertoire position tree
						if (((CandidateMoveManager)_arrbomCandidateMoveManager[_nRepertoire]).GetCandidateMovesLeadingToPosition(arrboPosition[i].FENnotation) == null)
						{
							FixPositionAndMoves(arrboPosition[i].FENnotation, _nRepertoire, arrboPosition[i].FENnotation, 1);
						}
					}
				}
				// Setting Pending ends the wait loop in StartImport. The catch sets it too, so
				// that loop cannot wait forever after a failure, and abortImport keeps the
				// partly parsed data out of the database.
				_stateParsing = Utilities.enmState.Pending;
			}
			catch (Exception ex)
			{
				System.Windows.Forms.MessageBox.Show("An error occured while import the sub-repertoire: " + ex.Message, "Import failed", MessageBoxButtons.OK);
				this.abortImport = true;
				_stateParsing = Utilities.enmState.Pending;
			}
		}


		/// <summary>
		/// fix position and moves to the hash tables
		/// </summary>
		private void FixPositionAndMoves(string strFEN, int nRepertoire, string strLastFENs, int ply)
		{
			try
			{
				if (!this.abortImport)
				{
					// Counted on every call that is not aborted, including calls for FENs the
					// position manager does not know. The timer reads it from the UI thread.
					this._counter++;
					Position boPosition = ((PositionManager)_arrbomPositionManager[nRepertoire]).GetPosition(strFEN);
					// A FEN with no stored position is skipped together with any moves from it.
					if (boPosition != null)
					{
						// A position met again keeps the comment and evaluation from its first
						// visit.
						if (boPosition.ColorToMove == (byte)Utilities.enmColor.White)
						{
							if (!_whitePositions.ContainsKey(boPosition.FENnotation))
							{
								ImportPosition oboPosition = new ImportPosition(boPosition.FENnotation);
								oboPosition.Comment = boPosition.Comment;
								oboPosition.Evaluation = boPosition.PositionEvaluation;

								_whitePositions.Add(boPosition.FENnotation, oboPosition);
							}
						}
						else
						{
							if (!_blackPositions.ContainsKey(boPosition.FENnotation))
							{
								ImportPosition oboPosition = new ImportPosition(boPosition.FENnotation);
								oboPosition.Comment = boPosition.Comment;
								oboPosition.Evaluation = boPosition.PositionEvaluation;

								_blackPositions.Add(boPosition.FENnotation, oboPosition);
							}
						}

						//Handle all candidate moves
						CandidateMove[] arrboCandidateMove = ((CandidateMoveManager)_arrbomCandidateMoveManager[nRepertoire]).GetCandidateMoves(strFEN);
						if (arrboCandidateMove != null)
						{
							for (int i = 0; i < arrboCandidateMove.Length; i++)
							{
								if (boPosition.ColorToMove == (byte)Utilities.enmColor.White)
								{
									ImportPosition oboPosition = (ImportPosition)_whitePositions[boPosition.FENnotation];
									// A move is keyed by SAN and ply, so the same SAN reached at a
									// different ply is added as a separate move.
									if (!oboPosition.MoveExists(arrboCandidateMove[i].SANMove, ply))
									{
										ImportMove oboMove = new ImportMove(arrboCandidateMove[i].SANMove, arrboCandidateMove[i].AfterMoveFENnotation, ply);
										oboMove.Comment = arrboCandidateMove[i].Comment;
										oboMove.Evaluation = arrboCandidateMove[i].MoveEvaluation;

										((ImportPosition)_whitePositions[strFEN]).AddMove(oboMove);
									}
								}
								else
								{
									ImportPosition oboPosition = (ImportPosition)_blackPositions[boPosition.FENnotation];

									if (!oboPosition.MoveExists(arrboCandidateMove[i].SANMove, ply))
									{
										ImportMove oboMove = new ImportMove(arrboCandidateMove[i].SANMove, arrboCandidateMove[i].AfterMoveFENnotation, ply);
										oboMove.Comment = arrboCandidateMove[i].Comment;
										oboMove.Evaluation = arrboCandidateMove[i].MoveEvaluation;

										((ImportPosition)_blackPositions[boPosition.FENnotation]).AddMove(oboMove);
									}
								}
								// The move itself is always recorded, but it is followed only if
								// its resulting FEN is not already in the path string. For
								// example, on the path start, A, B, a move from B back to A is
								// stored but not walked again.
								if (strLastFENs.IndexOf(arrboCandidateMove[i].AfterMoveFENnotation, 0) == -1)
								{
									FixPositionAndMoves(arrboCandidateMove[i].AfterMoveFENnotation, nRepertoire, strLastFENs + arrboCandidateMove[i].AfterMoveFENnotation, ply + 1);
								}
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				// A failure in a nested call sets abortImport; the outer frames keep looping, but
				// each further call returns at the abortImport check above.
				System.Windows.Forms.MessageBox.Show("An error occured while updating the moves and positions: " + ex.Message, "Copying moves failed", MessageBoxButtons.OK);
				// This ends the walk and keeps the partly parsed data out of the database.
				this.abortImport = true;
				_stateParsing = Utilities.enmState.Pending;
			}
		}

		/// <summary>
		/// Runs on the database thread inside one transaction. White positions are written first so
		/// their ids exist when Black's moves, which lead to White-to-move positions, are written.
		/// Black positions come next, each inserted together with its first move, followed by that
		/// position's remaining moves. White moves come last, because they need the ids of the
		/// Black positions.
		/// </summary>
		public void InsertPositionsAndMovesIntoDatabase()
		{
			int nNumberOfMoves = 0;
			FbCommand svCmdAddRepertoirePosition = null;
			FbCommand svCmdCheckAndAddRepertoireMove = null;
			FbCommand svCmdAddRepertoirePositionAndMove = null;
			RepertoirePositionManager bomRepertoirePositionManager = new RepertoirePositionManager();

			try
			{
				// First start database transaction
				DatabaseHelper.BeginTransaction();

				// Save all moves
				// this optimizes so checking only must be done on primary key (repertoire_move_guid)
				// otherwhise to move must be checked: 1 black and 1 white move can lead to the same position:
				// so the same position and black move guids will occur twice, the primary key is 
				// repertoire_move_guid == fk_repertoire_position_before_guid + fk_repertoire_position_after_guid
				// 
				// Since there can only be used one transaction, two FbCommands must be instantiated
				// otherwise: command and data reader must be closed
				svCmdAddRepertoirePosition = DatabaseHelper.GetCommand("ADDREPERTOIREPOSITION");
				svCmdAddRepertoirePosition.CommandType = CommandType.StoredProcedure;
				// Only the repertoire GUID is given a value here; every other parameter is added
				// without a value.
				svCmdAddRepertoirePosition.Parameters.Add("@REPERTOIREGUID", FbDbType.Guid).Value = _gidRepertoire;
				svCmdAddRepertoirePosition.Parameters.Add("@REPERTOIREPOSITIONGUID", FbDbType.Guid);
				svCmdAddRepertoirePosition.Parameters.Add("@TRAININGRESULTS", FbDbType.Char);
				svCmdAddRepertoirePosition.Parameters.Add("@FORTRAINING", FbDbType.SmallInt);
				svCmdAddRepertoirePosition.Parameters.Add("@POSITIONEVALUATION", FbDbType.Char);
				svCmdAddRepertoirePosition.Parameters.Add("@TODO", FbDbType.SmallInt);
				svCmdAddRepertoirePosition.Parameters.Add("@COLORTOMOVE", FbDbType.SmallInt);
				svCmdAddRepertoirePosition.Parameters.Add("@COMMENT", FbDbType.VarChar);
				svCmdAddRepertoirePosition.Parameters.Add("@TRAININGSCORE", FbDbType.SmallInt);
				svCmdAddRepertoirePosition.Parameters.Add("@LABLE", FbDbType.VarChar);
				svCmdAddRepertoirePosition.Parameters.Add("@COMPUTEREVALUATION", FbDbType.Float);
				svCmdAddRepertoirePosition.Parameters.Add("@FEN", FbDbType.Char);
				svCmdAddRepertoirePosition.Parameters.Add("@TRAININGLASTDATE", FbDbType.Date);

				svCmdCheckAndAddRepertoireMove = DatabaseHelper.GetCommand("CHECKANDADDREPERTOIREMOVE");
				svCmdCheckAndAddRepertoireMove.CommandType = CommandType.StoredProcedure;
				svCmdCheckAndAddRepertoireMove.Parameters.Add("@REPERTOIREMOVEGUID", FbDbType.Guid);
				svCmdCheckAndAddRepertoireMove.Parameters.Add("@REPERTOIREPOSITIONBEFOREGUID", FbDbType.Guid);
				svCmdCheckAndAddRepertoireMove.Parameters.Add("@REPERTOIREPOSITIONAFTERGUID", FbDbType.Guid);
				svCmdCheckAndAddRepertoireMove.Parameters.Add("@REPERTOIREGUID", FbDbType.Guid);
				svCmdCheckAndAddRepertoireMove.Parameters.Add("@SAN", FbDbType.Char);
				svCmdCheckAndAddRepertoireMove.Parameters.Add("@COMMENT", FbDbType.VarChar);
				svCmdCheckAndAddRepertoireMove.Parameters.Add("@MOVEEVALUATION", FbDbType.VarChar);
				svCmdCheckAndAddRepertoireMove.Parameters.Add("@RANK", FbDbType.SmallInt);
				svCmdCheckAndAddRepertoireMove.Parameters.Add("@BESTMOVE", FbDbType.SmallInt);
				svCmdCheckAndAddRepertoireMove.Parameters.Add("@PLY", FbDbType.SmallInt);
				svCmdCheckAndAddRepertoireMove.Parameters.Add("@CHECKEXIST", FbDbType.SmallInt);

				svCmdAddRepertoirePositionAndMove = DatabaseHelper.GetCommand("ADDREPERTOIREPOSITIONANDMOVE");
				svCmdAddRepertoirePositionAndMove.CommandType = CommandType.StoredProcedure;
				svCmdAddRepertoirePositionAndMove.Parameters.Add("@REPERTOIREGUID", FbDbType.Guid);
				svCmdAddRepertoirePositionAndMove.Parameters.Add("@REPERTOIREPOSITIONGUID", FbDbType.Guid);
				svCmdAddRepertoirePositionAndMove.Parameters.Add("@TRAININGRESULTS", FbDbType.Char);
				svCmdAddRepertoirePositionAndMove.Parameters.Add("@FORTRAINING", FbDbType.SmallInt);
				svCmdAddRepertoirePositionAndMove.Parameters.Add("@POSITIONEVALUATION", FbDbType.Char);
				svCmdAddRepertoirePositionAndMove.Parameters.Add("@TODO", FbDbType.SmallInt);
				svCmdAddRepertoirePositionAndMove.Parameters.Add("@COLORTOMOVE", FbDbType.SmallInt);
				svCmdAddRepertoirePositionAndMove.Parameters.Add("@COMMENT", FbDbType.VarChar);
				svCmdAddRepertoirePositionAndMove.Parameters.Add("@TRAININGSCORE", FbDbType.SmallInt);
				svCmdAddRepertoirePositionAndMove.Parameters.Add("@LABLE", FbDbType.VarChar);
				svCmdAddRepertoirePositionAndMove.Parameters.Add("@COMPUTEREVALUATION", FbDbType.Float);
				svCmdAddRepertoirePositionAndMove.Parameters.Add("@FEN", FbDbType.Char);
				svCmdAddRepertoirePositionAndMove.Parameters.Add("@TRAININGLASTDATE", FbDbType.Date);
				svCmdAddRepertoirePositionAndMove.Parameters.Add("@REPERTOIREMOVEGUID", FbDbType.Guid);
				svCmdAddRepertoirePositionAndMove.Parameters.Add("@REPERTOIREPOSITIONAFTERGUID", FbDbType.Guid);
				svCmdAddRepertoirePositionAndMove.Parameters.Add("@SAN", FbDbType.Char);
				svCmdAddRepertoirePositionAndMove.Parameters.Add("@COMMENTMOVE", FbDbType.VarChar);
				svCmdAddRepertoirePositionAndMove.Parameters.Add("@MOVEEVALUATION", FbDbType.VarChar);
				svCmdAddRepertoirePositionAndMove.Parameters.Add("@RANK", FbDbType.SmallInt);
				svCmdAddRepertoirePositionAndMove.Parameters.Add("@BESTMOVE", FbDbType.SmallInt);
				svCmdAddRepertoirePositionAndMove.Parameters.Add("@PLY", FbDbType.SmallInt);

				RepertoireMove oboRepertoireMove;
				RepertoirePosition oboRepertoirePosition;
				ImportMove oboMove;
				ImportPosition oboPosition;
				Guid gidLastPositionId;
				int nCounter = 0;

				// Invoke blocks until the UI thread runs the delegate; that thread is pumping
				// messages in the StartImport wait loop, so the call completes.
				this.Invoke(new MethodInvoker(delegate { statusBar1.Text = GetLocalization("Info.InsertingWhitePositions"); }));

				// White positions
				ICollection svWhitePositions = _whitePositions.Values;
				foreach (ImportPosition whitePosition in svWhitePositions)
				{
					// First insert position and check if exists else correct position position and move 
					// so then the parameter values for stored procedure are the correct position guids
					oboRepertoirePosition = bomRepertoirePositionManager.NewRepertoirePosition(whitePosition.Fen, _gidRepertoire, enmColor.White);

					// The id is saved before the check, so NewPosition is true only when
					// CheckAndAddRepertoirePosition returns a different id from the one the
					// position already had.
					gidLastPositionId = whitePosition.PositionId;

					whitePosition.PositionId = bomRepertoirePositionManager.CheckAndAddRepertoirePosition(oboRepertoirePosition, svCmdAddRepertoirePosition);
					whitePosition.NewPosition = (whitePosition.PositionId != gidLastPositionId);

					oboRepertoirePosition.Comment = whitePosition.Comment;
					oboRepertoirePosition.PositionEvaluation = whitePosition.Evaluation;
					nCounter++;
				}

				this.Invoke(new MethodInvoker(delegate { statusBar1.Text = GetLocalization("Info.InsertingBlackPositions"); }));

				// Black positions
				ICollection svBlackPositions = _blackPositions.Values;
				foreach (ImportPosition blackPosition in svBlackPositions)
				{
					if (_stateInsertingIntoDatabase == Utilities.enmState.Active)
					{
						oboRepertoirePosition = bomRepertoirePositionManager.NewRepertoirePosition(blackPosition.Fen, _gidRepertoire, enmColor.Black);
						oboRepertoirePosition.Comment = blackPosition.Comment;
						oboRepertoirePosition.PositionEvaluation = blackPosition.Evaluation;

						gidLastPositionId = blackPosition.PositionId;

						nNumberOfMoves = blackPosition.GetNumberOfMoves();
						// The first move is written together with its position in one
						// stored-procedure call; moves from index 1 on are written singly in the
						// loop below.
						if (nNumberOfMoves > 0)
						{
	                        // First to insert position and move at the same time, rest of the moves singles
	                        // now check for possible transposition of position synchronizing with white!!!
							oboMove = blackPosition.GetMove(0);
							// A Black move leads to a position with White to move, so its target
							// is found in the white table, whose ids were set by the first loop.
							oboPosition = (ImportPosition)_whitePositions[oboMove.FenAfter];
							oboRepertoireMove = RepertoireMoveManager.NewRepertoireMove(_gidRepertoire, blackPosition.PositionId, oboPosition.PositionId, oboMove.San, 0, true);
							oboRepertoireMove.Ply = oboMove.Ply;
							oboRepertoireMove.Comment = oboMove.Comment;
							oboRepertoireMove.MoveEvaluation = oboMove.Evaluation;

							blackPosition.PositionId = bomRepertoirePositionManager.CheckAndAddRepertoirePositionAndMove(oboRepertoirePosition, oboRepertoireMove, svCmdAddRepertoirePositionAndMove);
						}
						else
						{
							blackPosition.PositionId = bomRepertoirePositionManager.CheckAndAddRepertoirePosition(oboRepertoirePosition, svCmdAddRepertoirePosition);
						}
						blackPosition.NewPosition = (blackPosition.PositionId != gidLastPositionId);

						nCounter++;
					}

					for (int nIndex = 1; nIndex < nNumberOfMoves; nIndex++)
					{
						if (_stateInsertingIntoDatabase == Utilities.enmState.Active)
						{
							oboMove = blackPosition.GetMove(nIndex);
							oboPosition = (ImportPosition)_whitePositions[oboMove.FenAfter];
							oboRepertoireMove = RepertoireMoveManager.NewRepertoireMove(_gidRepertoire, blackPosition.PositionId, oboPosition.PositionId, oboMove.San, 0, true);
							oboRepertoireMove.Ply = oboMove.Ply;
							oboRepertoireMove.Comment = oboMove.Comment;
							oboRepertoireMove.MoveEvaluation = oboMove.Evaluation;

							// When position is new, then move is new too, 
							// else if position is in database then move could be in database too

							// to speed up database; retrieving white move is not necessary, because it will be added or checked later
							if (blackPosition.NewPosition || oboPosition.NewPosition)
							{
								RepertoireMoveManager.CheckAndAddRepertoireMove(oboRepertoireMove, svCmdCheckAndAddRepertoireMove, false);
							}
							else
							{
								RepertoireMoveManager.CheckAndAddRepertoireMove(oboRepertoireMove, svCmdCheckAndAddRepertoireMove, true);
							}
						}
					}
				}

				nCounter = 0;
				this.Invoke(new MethodInvoker(delegate { statusBar1.Text = GetLocalization("Info.InsertingWhiteMoves"); }));

				// White moves
				foreach (ImportPosition whitePosition in svWhitePositions)
				{
					// A White move leads to a Black-to-move position, whose id was set in the
					// black loop above.
					for (int valueIndex = 0; valueIndex < whitePosition.GetNumberOfMoves(); valueIndex++)
					{
						if (_stateInsertingIntoDatabase == Utilities.enmState.Active)
						{
							oboMove = whitePosition.GetMove(valueIndex);
							oboPosition = (ImportPosition)_blackPositions[oboMove.FenAfter];
							oboRepertoireMove = RepertoireMoveManager.NewRepertoireMove(_gidRepertoire, whitePosition.PositionId, oboPosition.PositionId, oboMove.San, 0, true);
							oboRepertoireMove.Ply = oboMove.Ply;
							oboRepertoireMove.Comment = oboMove.Comment;
							oboRepertoireMove.MoveEvaluation = oboMove.Evaluation;

							// When position is new, then move is new too, 
							// else if position is in database then move could be in database too
							if (whitePosition.NewPosition || oboPosition.NewPosition)
							{
								RepertoireMoveManager.CheckAndAddRepertoireMove(oboRepertoireMove, svCmdCheckAndAddRepertoireMove, false);
							}
							else
							{
								RepertoireMoveManager.CheckAndAddRepertoireMove(oboRepertoireMove, svCmdCheckAndAddRepertoireMove, true);
							}

							nCounter++;
						}
					}
				}

				this.Invoke(new MethodInvoker(delegate { statusBar1.Text = GetLocalization("Info.CommittingInserts"); }));

				// Commit comes before Pending, so StartImport reports success only after the
				// transaction is written.
				DatabaseHelper.Commit();

				_stateInsertingIntoDatabase = Utilities.enmState.Pending;
			}
			catch (Exception ex)
			{
				// A failure, or a stop click that aborts this thread, rolls the open transaction
				// back. Cancel and abortImport end the wait in StartImport and report the import as
				// aborted; only a failure is shown.
				DatabaseHelper.Rollback();
				// A stop click aborts this thread, which arrives here as ThreadAbortException;
				// that case is rolled back without a message box.
				if (!(ex is ThreadAbortException))
				{
					System.Windows.Forms.MessageBox.Show("An error occured while inserting the sub-repertoire: " + ex.Message, "Import failed", MessageBoxButtons.OK);
				}
				this.abortImport = true;
				_stateInsertingIntoDatabase = Utilities.enmState.Cancel;
			}
		}

		/// <summary>
		/// Fires on the UI thread, which here means during the DoEvents calls in StartImport.
		/// </summary>
		private void timer1_Tick(object sender, EventArgs e)
		{
			UpdateUI();
		}

		private void UpdateUI()
		{
			// Read without locking while the parse thread increments it, so the shown number can
			// lag slightly.
			lblImportCounter.Text = this._counter.ToString();
		}
	}
}
