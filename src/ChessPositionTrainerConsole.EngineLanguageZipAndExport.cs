/*
 * Menu, toolbar and button handlers for the main trainer form. They turn an xboard engine's
 * analysis on and off and feed it the current board, switch the UI culture between English and
 * German, pack a repertoire's files into a zip archive, and keep training options in isolated
 * storage. They also run export, import, backsolving and score-reset dialogs for the active
 * sub-repertoire. _boIni holds the settings and most changes are saved at once through
 * _bomIniManager. _nActiveRepertoireIndex picks matching entries from _arrbomPositionManager,
 * _arrbomCandidateMoveManager and _arrboSubRepertoire. Handlers that run a modal worker dialog
 * disable the form until it closes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.IO;
using System.Threading;
using System.Globalization;
using System.Resources;
using System.Windows.Forms;

using Cafechess.Control.Chessboard;
using Cafechess.Engines;
using Cafechess.Validation;

using DgtElectronicBoardCpt;

using GlacialComponents.Controls;
using TD.SandBar;
using TD.SandDock;

using ChessPositionTrainer.components;
using ChessPositionTrainer.Forms;
using ChessPositionTrainer.Forms.PGN;
using ChessPositionTrainer.Utilities;
using ChessPositionTrainer.Training;

namespace ChessPositionTrainer
{
	public partial class ChessPositionTrainerConsole : System.Windows.Forms.Form, IValidationEvents, IChessEngineEvents, IDgtEvents
	{
		#region Events
		/// <summary>
		/// Event sets up a new chess position for xboard engine evaluation
		/// </summary>
		/// <param name="strFEN">Side to move, castling availability, and en passant target square</param>
		private void XboardChessEngine_SetPosition(string strFEN)
		{
			// The position is ignored unless an engine object exists and the analysis setting is
			// on, so board changes cost nothing while analysis is off.
			if (XboardEngine != null && _boIni.RunXboardEngineAnalysis)
			{
				// Side to move, the reset of AnalysisInfo and the new board are all set under one
				// lock on AnalysisInfo, so code locking the same object never sees a half-updated
				// analysis.
				lock (AnalysisInfo)
				{
					// Side to move is read from the board's validation object, not parsed from the
					// FEN string that was passed in.
					AnalysisInfo.SideToMove = _objChessboard.ChessBoardGui.Validation.SideToMove;
					AnalysisInfo.Clear();

					// Adds the two FEN counters the incoming string lacks: a halfmove clock that
					// is always 0, then the full-move number. For example "… w KQkq -" with
					// _nMoveNumber 12 becomes "… w KQkq - 0 12".
					strFEN = strFEN + " 0 " + _nMoveNumber.ToString();
					// The board is sent before Analyze(true), so the engine starts analysing the
					// new position and not the previous one.
					XboardEngine.SetBoard(strFEN);
					XboardEngine.Analyze(true);
				}
			}
		}
		
		/// <summary>
		/// Event shuts down engine analysis if user has chosen to exit chessboard system.
		/// </summary>
		private void XboardChessEngine_Stop()
		{
			// Analysis is stopped before the engine object is disposed.
			if (XboardEngine != null)
			{
				XboardEngine.Analyze(false);
			}	
			if (XboardEngine != null)
			{
				XboardEngine.Dispose();
				// With XboardEngine null, later calls to XboardChessEngine_SetPosition fail the
				// null check and do nothing until analysis is started again.
				XboardEngine = null;
                AnalysisInfo = null;
			}
		}

		#endregion
		#region Extra MenuEvents

		/// <summary>
		/// Event gets fired if the Run Xboard engine flag changes.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void menuMainExtraEngine_Activate(object sender, System.EventArgs e)
		{
			//Clear engine log
			this.txtXboardAnalysis.Text = string.Empty;

			// The toggled flag is saved right away. UpdateXboardEngine then starts or stops the
			// engine to match it.
			this._boIni.RunXboardEngineAnalysis = !this._boIni.RunXboardEngineAnalysis;
			_bomIniManager.SaveIni(this._boIni);
			this.UpdateXboardEngine();
		}

		/// <summary>
		/// Keeps the menu check mark, the engine and the analysis tab in line with
		/// _boIni.RunXboardEngineAnalysis. It is reached from the menu toggle.
		/// </summary>
		private void UpdateXboardEngine()
		{
			menuMainExtraEngine.Checked = this._boIni.RunXboardEngineAnalysis;
			if (this._boIni.RunXboardEngineAnalysis)
			{
				XboardChessEngine_StartAnalysis();
				this.tabXboardEngine.Open();
				// An index of -1 means no sub-repertoire is active, so the engine is started but
				// given no board yet.
				if (this._nActiveRepertoireIndex > -1)
				{
					XboardChessEngine_SetPosition(_objChessboard.ChessBoardGui.FenNotation);
				}
			}
			else
			{
				XboardChessEngine_Stop();	
			}
		}
		
		/// <summary>
		/// Event gets fired when user wants to open engine analysis tab.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void menuMainViewXboardEngine_Activate(object sender, System.EventArgs e)
		{
			this.tabXboardEngine.Open();
		}

		/// <summary>
		/// Event changes culture to english.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void menuMainExtraLanguageEnglish_Activate(object sender, System.EventArgs e)
		{
			// Picking the language already in use does nothing: nothing is saved, no message is
			// shown and the labels are not refreshed.
			if (this._boIni.Culture != enmCulture.English)
			{
				menuMainExtraLanguageEnglish.Checked = true;
				menuMainExtraLanguageGerman.Checked = false;
				this._boIni.Culture = enmCulture.English;
				_bomIniManager.SaveIni(this._boIni);
				// Only the current thread's UI culture changes. The message box and Localize run
				// after this line, so they already read text for the new language.
				Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-US");

				// Shown after the culture change, so the notice appears in the newly chosen
				// language.
				MessageBox.Show(GetLocalization("Message.CultureSettingChanged"), GetLocalization("Message.CultureSettingChangedTitel"));
				Localize();
			}
		}
		
		/// <summary>
		/// Event changes culture to German.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void menuMainExtraLanguageGerman_Activate(object sender, System.EventArgs e)
		{
			if (this._boIni.Culture != enmCulture.German)
			{
				// The two language menu items are kept mutually exclusive by setting both check
				// marks by hand.
				menuMainExtraLanguageEnglish.Checked = false;
				menuMainExtraLanguageGerman.Checked = true;
				this._boIni.Culture = enmCulture.German;
				_bomIniManager.SaveIni(this._boIni);
				// Mirrors the English handler, with culture "de-DE" and the opposite check marks.
				Thread.CurrentThread.CurrentUICulture = new CultureInfo("de-DE");

				MessageBox.Show(GetLocalization("Message.CultureSettingChanged"), GetLocalization("Message.CultureSettingChangedTitel"));
				Localize();
			}
		}

		/// <summary>
		/// Updates all static gui string to selected culture.
		/// </summary>
		private void Localize()
		{
            // Builds its own ResourceManager over the same string resources. GetString without a
            // culture argument uses the current UI culture, so this must run after the culture has
            // been switched.
            ResourceManager rm = new ResourceManager("ChessPositionTrainer.Languages.strings", typeof(ChessPositionTrainerConsole).Assembly);
		
			// Only list-view column headers are relabelled here. Column 0 of lvSubRepertoires is
			// not touched.
			this.lvSubRepertoires.Columns[1].Text = rm.GetString("lvSubRepertoires.Color");
			this.lvSubRepertoires.Columns[2].Text = rm.GetString("lvSubRepertoires.Comment");

			this.lvPositionList.Columns[0].Text= rm.GetString("lvPositionList.Label");
			this.lvPositionList.Columns[1].Text= rm.GetString("lvPositionList.Score");
			this.lvPositionList.Columns[2].Text= rm.GetString("lvPositionList.Comment");

			this.lvMoves.Columns[0].Text= rm.GetString("lvMoves.Number");
			this.lvMoves.Columns[1].Text= rm.GetString("lvMoves.White");
			this.lvMoves.Columns[2].Text= rm.GetString("lvMoves.Black");
			
			this.lvCandidateMoves.Columns[0].Text= rm.GetString("lvCandidateMoves.BestMove");
			this.lvCandidateMoves.Columns[1].Text= rm.GetString("lvCandidateMoves.Move");
			this.lvCandidateMoves.Columns[2].Text= rm.GetString("lvCandidateMoves.Score");
			this.lvCandidateMoves.Columns[3].Text= rm.GetString("lvCandidateMoves.Evaluation");
			this.lvCandidateMoves.Columns[4].Text= rm.GetString("lvCandidateMoves.Comment");
		}

		/// <summary>
		/// Gets the string for the given locaization key.
		/// </summary>
		/// <param name="key">Localization key.</param>
		/// <returns>Localized text.</returns>
		private string GetLocalization(string key)
		{
			// Lookup uses the current UI culture. A key with no entry in the resources gives null.
			return this._coResourceManager.GetString(key);
		}

		private void menuMainView_BeforePopup(object sender, MenuPopupEventArgs e)
		{
		}

		#endregion
        #region Repertoire MenuEvents

        /// <summary>
        /// Asks for a target file, confirms an overwrite if needed, and then calls
        /// CreateRepertoireZipFile. None of this is wrapped in try/catch, so errors from the zip
        /// code reach the caller.
        /// </summary>
        private void ZipRepertoire()
		{
			this.saveFileDialog1.Filter = GetLocalization("Filter.ZipFile");			//Sets filter for zip files
			this.saveFileDialog1.FileName = this._strRepertoireName;					//Sets filename to repertoire name
			this.saveFileDialog1.CheckFileExists = false;                               //No file check
			this.saveFileDialog1.CheckPathExists = true;                                //Check if path exists
			// The dialog opens in the remembered repertoire folder only when one has been stored.
			if(this._boIni.RepertoireFolder!=String.Empty)
			{
				this.saveFileDialog1.InitialDirectory=this._boIni.RepertoireFolder;
			}
			if(this.saveFileDialog1.ShowDialog()==DialogResult.OK)
			{
                // Guards the later FileInfo and zip calls against an empty name.
                if(this.saveFileDialog1.FileName == String.Empty)
                {
                    MessageBox.Show(GetLocalization("Message.NoZipName"), GetLocalization("Message.NoZipNameTitel"));
                    return;
                }
				
				System.IO.FileInfo ofFile = new System.IO.FileInfo(this.saveFileDialog1.FileName);		//Get current directory
                // The chosen folder is remembered in _boIni in memory only; SaveIni is not called
                // here.
                this._boIni.RepertoireFolder=ofFile.Directory.FullName;									//Update new directory

                // If the user answers No to the overwrite question, the existing file is left
                // alone and no success message is shown.
                if(System.IO.File.Exists(this.saveFileDialog1.FileName))
                {
                    if (MessageBox.Show(GetLocalization("Message.ZipFileExistsAlready"), GetLocalization("Message.ZipFileExistsAlreadyTitel"), MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
						this.CreateRepertoireZipFile(this.saveFileDialog1.FileName);
						MessageBox.Show(GetLocalization("Message.RepertoireZipSuccessfull"), GetLocalization("Message.RepertoireZipSuccessfullTitel"));
					}
                }
                else
                {
                    this.CreateRepertoireZipFile(this.saveFileDialog1.FileName);
                    MessageBox.Show(GetLocalization("Message.RepertoireZipSuccessfull"), GetLocalization("Message.RepertoireZipSuccessfullTitel"));
                }
			}
		}

		/// <summary>
		/// Method creates and writs zip file for the given filename.
		/// </summary>
		/// <param name="fileName">Zip archive name.</param>
		private void CreateRepertoireZipFile(string fileName)
		{
			string strFileIn;
			string strFileOut;
			// GetZipOutputStream uses File.Create, which truncates an existing file. That is how a
			// confirmed overwrite replaces the old archive.
			ICSharpCode.SharpZipLib.Zip.ZipOutputStream osZipStream = this.GetZipOutputStream(fileName);
				
			
			//Package all files to zip
			for(int i = 0; i < this._arrboSubRepertoire.Count; i++)
			{
				//Variant files
				strFileIn = this._strRepertoireFolder + "\\" + ((Repertoire)this._arrboSubRepertoire[i]).Name;
				// Entry names are bare file names without folders, so the archive is flat.
				strFileOut = ((Repertoire)this._arrboSubRepertoire[i]).Name;

				// These four files are added for every sub-repertoire without an existence check.
				// File.OpenRead in AddFileToZip throws if one is missing, and nothing in this
				// chain catches that.
				this.AddFileToZip(osZipStream, strFileIn + ".xsp", strFileOut + ".xsp");
				this.AddFileToZip(osZipStream, strFileIn + ".xmp", strFileOut + ".xmp");
				this.AddFileToZip(osZipStream, strFileIn + ".xsc", strFileOut + ".xsc");
				this.AddFileToZip(osZipStream, strFileIn + ".xmc", strFileOut + ".xmc");
                // The .xsr and .xmr files are optional per sub-repertoire and are packed only if
                // present.
                if(System.IO.File.Exists(strFileIn + ".xsr"))
                {
                    this.AddFileToZip(osZipStream, strFileIn + ".xsr", strFileOut + ".xsr");
                }
                if(System.IO.File.Exists(strFileIn + ".xmr"))
                {
                    this.AddFileToZip(osZipStream, strFileIn + ".xmr", strFileOut + ".xmr");
                }
			}
			//Repertoire files
			strFileIn = this._strRepertoireFolder + "\\" + this._strRepertoireName;

			// The repertoire-level .xsr and .xmr files are taken from the same folder under the
			// repertoire's own name. They are added without an existence check.
			this.AddFileToZip(osZipStream, strFileIn + ".xsr", this._strRepertoireName + ".xsr");
			this.AddFileToZip(osZipStream, strFileIn + ".xmr", this._strRepertoireName + ".xmr");
				
			//Write and close zip-archive
			osZipStream.Finish();
			osZipStream.Close();
		}

		/// <summary>
		/// Method gets zip stream for the given file name.
		/// </summary>
		/// <param name="fileName">File name for the zip file.</param>
		/// <returns>ZipOutputStream object for the given file name.</returns>
		private ICSharpCode.SharpZipLib.Zip.ZipOutputStream GetZipOutputStream(string fileName)
		{
			ICSharpCode.SharpZipLib.Zip.ZipOutputStream oOutStream = new ICSharpCode.SharpZipLib.Zip.ZipOutputStream(File.Create(fileName));
			// Compression level runs from 0 (store only) to 9 (best). 6 is the middle setting used
			// for every entry.
			oOutStream.SetLevel(6); // 0 - store only to 9 - means best compression
			return oOutStream;
		}

		/// <summary>
		/// Method adds the an byte sequence with the file name to zip stream.
		/// </summary>
		/// <param name="s">ZipOutputStream object to write into.</param>
		/// <param name="fileNameFullPath">Full qualified file name.</param>
		/// <param name="fileName">The file name which should be used in the zip archive.</param>
		private void AddFileToZip(ICSharpCode.SharpZipLib.Zip.ZipOutputStream s, string fileNameFullPath, string fileName)
		{
			// The whole file is buffered in memory so that its size and CRC-32 can be set on the
			// entry before any data is written.
			ICSharpCode.SharpZipLib.Checksum.Crc32 objCrc32 = new ICSharpCode.SharpZipLib.Checksum.Crc32();
			FileStream osStream = File.OpenRead(fileNameFullPath);
			byte[] buffer = new byte[osStream.Length];
			// The buffer is sized from the stream length and filled in one Read call.
			osStream.Read(buffer, 0, buffer.Length);
				
			ICSharpCode.SharpZipLib.Zip.ZipEntry entry = new ICSharpCode.SharpZipLib.Zip.ZipEntry(fileName);
			// Entries are stamped with the time of zipping, not the source file's modification
			// time.
			entry.DateTime = DateTime.Now;
			entry.Size = osStream.Length;
			osStream.Close();

			// Each call creates a fresh Crc32, so the Reset only makes the zero start explicit.
			// The checksum covers exactly the bytes written below.
			objCrc32.Reset();
			objCrc32.Update(buffer);
				
			entry.Crc = objCrc32.Value;
			// PutNextEntry must come before Write, so that the bytes are stored under this entry's
			// name, size and CRC.
			s.PutNextEntry(entry);
			s.Write(buffer, 0, buffer.Length);
		}

		private void ZipSubRepertoire()
		{
		}

		#endregion


        #region TrainingOptions

        /// <summary>
        /// Method loads training options from local application folder.
        /// </summary>
        private void LoadTrainingOptions()
		{
            //Load trainings settings
			try
			{
                // The options file lives in the per-user, per-assembly isolated store.
                // OpenOrCreate makes an empty file on first use; deserializing it throws, the
                // exception is swallowed, and the finally block supplies defaults.
                System.IO.IsolatedStorage.IsolatedStorageFile isoFile = System.IO.IsolatedStorage.IsolatedStorageFile.GetUserStoreForAssembly();
                using (System.IO.Stream s = new System.IO.IsolatedStorage.IsolatedStorageFileStream("training.ini", System.IO.FileMode.OpenOrCreate, isoFile))
                {
                    System.Runtime.Serialization.IFormatter formatter =
                        new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                    this.coTrainingOptions = (TrainingOptions)formatter.Deserialize(s);
                }
			}
			catch(System.Exception)
			{}

            finally
            {
                //Make sure training options isn't null
                if (this.coTrainingOptions == null)
                {
                    // Runs whether loading worked or not, so coTrainingOptions is never null after
                    // this method.
                    this.coTrainingOptions = new TrainingOptions();
                }
            }
		}

        /// <summary>
        /// Method saves training options to local application folder.
        /// </summary>
        private void SaveTrainingOptions()
		{
			//Save training settings
			try
			{
 				System.IO.IsolatedStorage.IsolatedStorageFile isoFile = System.IO.IsolatedStorage.IsolatedStorageFile.GetUserStoreForAssembly();
                // FileMode.Create truncates any earlier file before writing. Any exception is
                // swallowed, so a failed save leaves the earlier options file in whatever state it
                // reached, with no message.
                using (System.IO.Stream s = new System.IO.IsolatedStorage.IsolatedStorageFileStream("training.ini", System.IO.FileMode.Create, isoFile))
                {
                    System.Runtime.Serialization.IFormatter formatter =
                        new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                    formatter.Serialize(s, this.coTrainingOptions);
                }
			}
			catch(System.Exception)
			{}
		}

		#endregion
        #region TabClients

        private void menuMainRepertoireZIP_Activate(object sender, System.EventArgs e)
        {
            // The menu item is a thin entry point into ZipRepertoire.
            this.ZipRepertoire();
        }

		#endregion

        
        private void tbbtnFinish_Activate(object sender, System.EventArgs e)
        {
        }

        private void btnStartRecord_Click(object sender, EventArgs e)
        {
            // Recording always goes to this fixed path.
            rBassRecording.StartRecording(@"c:\test.wav");
        }

        private void btnStopRecording_Click(object sender, EventArgs e)
        {
            rBassRecording.StopRecording();
        }

        private void btnStartPlaying_Click(object sender, EventArgs e)
        {
        }

        private void btnStopPlaying_Click(object sender, EventArgs e)
        {
            // Only stopping playback is wired up; the start-playing handler is empty.
            rBassRecording.StopPlaying();
        }

        private void btnFirebirdImport_Click(object sender, EventArgs e)
        {
            ChessPositionTrainer.Forms.PGN.Firebird.ImportIDictionary frmImport = new ChessPositionTrainer.Forms.PGN.Firebird.ImportIDictionary();
            // Opens the import dialog for a fixed repertoire GUID, a fixed PGN path and the
            // current settings.
            frmImport.Init(new Guid("aaa4d3fb-077d-43f4-8457-d1ef62e5e3fd"), @"C:\test.pgn", this._boIni);
            frmImport.ShowDialog();
        }

        private void mniTestFirebird_Activate(object sender, EventArgs e)
        {
            ChessPositionTrainer.Forms.PGN.Firebird.ImportIDictionary frmImport = new ChessPositionTrainer.Forms.PGN.Firebird.ImportIDictionary();
            // Same call as the Firebird import button handler.
            frmImport.Init(new Guid("aaa4d3fb-077d-43f4-8457-d1ef62e5e3fd"), @"C:\test.pgn", this._boIni);
            frmImport.ShowDialog();
        }

        public void Configure()
        {
        }

        private void mniTestNHibernate_Activate(object sender, EventArgs e)
        {
            this.TestNHibernate();
        }

        private void TestNHibernate()
        {
            ChessPositionTrainer.Forms.PGN.Firebird.ImportIDictionary frmImport = new ChessPositionTrainer.Forms.PGN.Firebird.ImportIDictionary();
            ChessPositionTrainer.BusinessObjects.Firebird.RepertoireManager objManager;
            objManager = new ChessPositionTrainer.BusinessObjects.Firebird.RepertoireManager();

            ChessPositionTrainer.BusinessObjects.Firebird.Repertoire objRepertoire;
            // Creates and saves a repertoire under the fixed GUID only if none exists. Then it
            // loads it, renames it, saves it again, runs the import dialog and closes the window.
            if (!objManager.CheckRepertoireExists(new Guid("aaa4d3fb-077d-43f4-8457-d1ef62e5e3fd")))
            {
                objRepertoire = objManager.NewRepertoire("Test", ChessPositionTrainer.Utilities.enmRepertoireType.Opening, ChessPositionTrainer.Utilities.enmColor.White);
                objRepertoire.RepertoireGUID = new Guid("aaa4d3fb-077d-43f4-8457-d1ef62e5e3fd");
                objManager.SaveRepertoire(objRepertoire);
            }

            objRepertoire = objManager.GetRepertoire(new Guid("aaa4d3fb-077d-43f4-8457-d1ef62e5e3fd"));
            objRepertoire.Title = "new title";
            objManager.SaveRepertoire(objRepertoire);

            frmImport.Init(new Guid("aaa4d3fb-077d-43f4-8457-d1ef62e5e3fd"), @"C:\test.pgn", this._boIni);
            frmImport.ShowDialog();
            // CloseWindow runs once the import dialog has been closed.
            this.CloseWindow();
        }

        private void menuMainSubRepertoireRunBacksolvingComputer_Activate(object sender, EventArgs e)
        {
            if (MessageBox.Show(GetLocalization("Message.BacksolvingConfirmation"), GetLocalization("Message.BacksolvingConfirmationTitel"), MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                // The main form is disabled while the worker dialog runs and enabled again after
                // it is disposed. The candidate list and position panel are then refreshed to show
                // the new evaluations.
                this.Enabled = false;
                DBactionWindow dbActionWindow = new DBactionWindow();
                // Passes the active repertoire's position and candidate-move managers, null in the
                // two other manager slots, the current candidate move and the settings. The enum
                // chooses computer-evaluation backsolving.
                dbActionWindow.Init(GetLocalization("Message.BacksolvingConfirmationTitel"), enmDBaction.BackSolvingComputerEvaluation, (PositionManager)this._arrbomPositionManager[this._nActiveRepertoireIndex], null, (CandidateMoveManager)this._arrbomCandidateMoveManager[this._nActiveRepertoireIndex], null, this._boCandidateMove, this._boIni);
                dbActionWindow.ShowDialog();
                dbActionWindow.Dispose();
                this.Enabled = true;
                this.UpdateCandidateListView();
                this.UpdatePositionUI();
            }
        }

        private void menuMainSubRepertoireRunBacksolvingInformator_Activate(object sender, EventArgs e)
        {
            if (MessageBox.Show(GetLocalization("Message.BacksolvingConfirmation"), GetLocalization("Message.BacksolvingConfirmationTitel"), MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                this.Enabled = false;
                DBactionWindow dbActionWindow = new DBactionWindow();
                // Same flow as the computer backsolving handler; only the enum differs, asking for
                // backsolving from informator symbols.
                dbActionWindow.Init(GetLocalization("Message.BacksolvingConfirmationTitel"), enmDBaction.BackSolvingInformatorSymbols, (PositionManager)this._arrbomPositionManager[this._nActiveRepertoireIndex], null, (CandidateMoveManager)this._arrbomCandidateMoveManager[this._nActiveRepertoireIndex], null, this._boCandidateMove, this._boIni);
                dbActionWindow.ShowDialog();
                dbActionWindow.Dispose();
                this.Enabled = true;
                this.UpdateCandidateListView();
                this.UpdatePositionUI();
            }
        }

        private void txtPositionComputerEvaluation_TextChanged(object sender, System.EventArgs e)
        {
            // Any edit sets _bPositionUpdate, marking the position as having unsaved changes.
            this._bPositionUpdate = true;
        }

        private void txtPositionPersonalEvaluation_TextChanged(object sender, System.EventArgs e)
        {
            this._bPositionUpdate = true;
        }

        private void txtPositionPersonalEvaluation_Validating(object sender, CancelEventArgs e)
        {
            // An empty box or text that TypComparison.IsDouble accepts passes. For example "1.5"
            // and "" pass, while "abc" sets Cancel, which keeps focus in the box and shows the
            // message.
            e.Cancel = !TypComparison.IsDouble(this.txtPositionPersonalEvaluation.Text) && this.txtPositionPersonalEvaluation.Text != string.Empty;
            if (e.Cancel)
            {
                MessageBox.Show(GetLocalization("Message.InvalidDouble"), GetLocalization("Message.InvalidDoubleTitle"), MessageBoxButtons.OK);
            }
        }

        private void txtPositionComputerEvaluation_Validating(object sender, CancelEventArgs e)
        {
            // Same rule as the personal evaluation box: empty or a parseable double.
            e.Cancel = !TypComparison.IsDouble(this.txtPositionComputerEvaluation.Text) && this.txtPositionComputerEvaluation.Text != string.Empty;
            if (e.Cancel)
            {
                MessageBox.Show(GetLocalization("Message.InvalidDouble"), GetLocalization("Message.InvalidDoubleTitle"), MessageBoxButtons.OK);
            }
        }

        private void menuMainSubRepertoireResetAllTrainingScoresZero_Activate(object sender, EventArgs e)
        {
            if (MessageBox.Show(GetLocalization("Message.ResetTrainingScoresConfirmation"), GetLocalization("Message.ResetTrainingScoresConfirmationTitel"), MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                // Nothing happens without an active sub-repertoire. This handler passes true to
                // ResetAllTrainingScores; the 100-percent handler passes false.
                if (this._nActiveRepertoireIndex >= 0)
                {
                    ((PositionManager)this._arrbomPositionManager[this._nActiveRepertoireIndex]).ResetAllTrainingScores(true);
                    // After the reset, the repertoire score, the position list, the general UI and
                    // the position panel are refreshed in that order.
                    this.UpdateRepertoireTrainingScore();
                    this.UpdatePositionList();
                    this.UpdateUI();
                    this.UpdatePositionUI();
                }
            }
        }

        private void menuMainSubRepertoireResetAllTrainingScores100Percent_Activate(object sender, EventArgs e)
        {
            if (MessageBox.Show(GetLocalization("Message.ResetTrainingScoresConfirmation"), GetLocalization("Message.ResetTrainingScoresConfirmationTitel"), MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                if (this._nActiveRepertoireIndex >= 0)
                {
                    ((PositionManager)this._arrbomPositionManager[this._nActiveRepertoireIndex]).ResetAllTrainingScores(false);
                    this.UpdateRepertoireTrainingScore();
                    this.UpdatePositionList();
                    this.UpdateUI();
                    this.UpdatePositionUI();
                }
            }
        }

        private void SaveChesboardImage()
        {
        }

        private void menuMainPosition_BeforePopup(object sender, MenuPopupEventArgs e)
        {
        }

        private void menuMainPositionTakeSnapshot_Activate(object sender, EventArgs e)
        {
            this.TakeSnapshot();
        }

        private void btnTakeSnapshot_Activate(object sender, EventArgs e)
        {
            this.TakeSnapshot();
        }

        /// <summary>
        /// Method takes snapshot and copies image to clipboard.
        /// </summary>
        private void TakeSnapshot()
        {
            try
            {
                // savePosition is a separate board drawing, sized to the on-screen board and
                // coloured with the configured square colours.
                this.savePosition.Square = new System.Drawing.Rectangle(0, 0, System.Convert.ToInt32(this._objChessboard.Size.Width), System.Convert.ToInt32(this._objChessboard.Size.Height));
                this.savePosition.ColorSquares(this._boIni.ChessboardWhiteSquareColor, this._boIni.ChessBoardBlackSquareColor);
                this.savePosition.FenNotation = this._objChessboard.ChessBoardGui.ImageFenNotation;
                // The GUI board shows only its active layer's notation. The code switches to
                // DragAndDrop to read the top layer, then to Gui for the middle layer, which
                // leaves Gui active afterwards.
                this._objChessboard.ChessBoardGui.ActiveLayer = Layers.DragAndDrop;
                this.savePosition.TopDrawingLayer.FromString(this._objChessboard.ChessBoardGui.LayerNotation);
                this._objChessboard.ChessBoardGui.ActiveLayer = Layers.Gui;
                this.savePosition.MidDrawingLayer.FromString(this._objChessboard.ChessBoardGui.LayerNotation);
                // Called with Pieces.None and CompassHeading.None.
                this.savePosition.Hide(Cafechess.General.Chess.Pieces.None, Cafechess.General.Chess.CompassHeading.None);
                this.savePosition.BoarderWidth = this._objChessboard.ChessBoardGui.BoarderWidth;
                this.savePosition.Render();
                // Passing true to SetDataObject keeps the image on the clipboard after the program
                // exits.
                Clipboard.SetDataObject(this.savePosition.Drawing, true);
            }
            catch (System.Exception)
            {
                // Any exception from building or copying the image ends in this fixed English
                // message box.
                MessageBox.Show("Snapshop failed", "Couldn't copy the chessboard image to the clipboard.", MessageBoxButtons.OK);
            }
        }

        private void tbbtnClose_Activate(object sender, System.EventArgs e)
		{
			// The repertoire is closed before the window closes.
			this.CloseRepertoire();
            CloseWindow();
        }
        
        private void menuMainSubRepertoireExport_Activate(object sender, EventArgs e)
        {
            try
            {
                // Thanks to && short-circuiting, the options dialog only appears when a
                // sub-repertoire is active. If the user aborts it, no file dialog opens.
                if (this._nActiveRepertoireIndex >= 0 && this.ShowExortOptions())
                {
                    ChessPositionTrainer.Forms.Helpers.Export frmExport;
                    string strExportFile = string.Empty;

                    this.saveFileDialog1.Filter = GetLocalization("Filter.ExportFile");
                    this.saveFileDialog1.CheckFileExists = false;
                    this.saveFileDialog1.CheckPathExists = true;
                    if (this._boIni.GameFolder != string.Empty)
                    {
                        this.saveFileDialog1.InitialDirectory = this._boIni.GameFolder;
                    }
                    if (this.saveFileDialog1.ShowDialog() == DialogResult.OK)
                    {
                        if (this.saveFileDialog1.FileName != string.Empty)
                        {
                            System.IO.FileInfo ofFile = new System.IO.FileInfo(this.saveFileDialog1.FileName);
                            // The export folder is remembered in _boIni in memory only. The
                            // options were saved earlier, in ShowExortOptions.
                            this._boIni.GameFolder = ofFile.Directory.FullName;
                            strExportFile = this.saveFileDialog1.FileName;

                            this.Enabled = false;
                            frmExport = new ChessPositionTrainer.Forms.Helpers.Export();
                            // The export gets the active repertoire's managers, the target file,
                            // the settings and the sub-repertoire name.
                            frmExport.Init((PositionManager)this._arrbomPositionManager[this._nActiveRepertoireIndex],
                                (CandidateMoveManager)this._arrbomCandidateMoveManager[this._nActiveRepertoireIndex],
                                strExportFile, this._boIni, ((Repertoire)this._arrboSubRepertoire[this._nActiveRepertoireIndex]).Name);
                            frmExport.ShowDialog();
                            frmExport.Dispose();
                            this.Enabled = true;
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Any failure inside the export is reported here, and the form is enabled again
                // first.
                this.Enabled = true;
                MessageBox.Show("Error occured: " + ex.Message);
            }
        }

        /// <summary>
        /// Shows export options dialog.
        /// </summary>
        /// <returns>True if export should be run.</returns>
        private bool ShowExortOptions()
        {
            // The dialog is filled from the stored export settings. They are copied back and saved
            // only when the dialog reports no abort; its Abort property decides this, not a
            // DialogResult.
            ExportOptions frmOptions = new ExportOptions();
            frmOptions.PopupWindowsBackgroundColor = this._boIni.PopupWindowsBackgroundColor;
            frmOptions.ExcludeMoveAssessments = this._boIni.ExportExcludeMoveAssessments;
            frmOptions.ExcludeMoveComments = this._boIni.ExportExcludeMoveComments;
            frmOptions.ExcludePositionAssessments = this._boIni.ExportExcludePositionAssessments;
            frmOptions.ExcludePositionComments = this._boIni.ExportExcludePositionComments;
            frmOptions.ExportMoveNumber = this._boIni.ExportMoveNumber;
            frmOptions.ExportType = this._boIni.ExportType;

            frmOptions.ShowDialog();
            if (!frmOptions.Abort)
            {
                this._boIni.ExportExcludeMoveAssessments = frmOptions.ExcludeMoveAssessments;
                this._boIni.ExportExcludeMoveComments = frmOptions.ExcludeMoveComments;
                this._boIni.ExportExcludePositionAssessments = frmOptions.ExcludePositionAssessments;
                this._boIni.ExportExcludePositionComments = frmOptions.ExcludePositionComments;
                this._boIni.ExportMoveNumber = frmOptions.ExportMoveNumber;
                this._boIni.ExportType = frmOptions.ExportType;

                this._bomIniManager.SaveIni(this._boIni);
                return true;
            }
            return false;
        }

        private void menuMainSubRepertoireImportEPD_Activate(object sender, EventArgs e)
        {
            try
            {
                // Import options are asked for first. Only when that dialog returns OK is a source
                // file chosen.
                if (this._nActiveRepertoireIndex >= 0 && this.ShowImportEpdOptions())
                {
                    ChessPositionTrainer.Forms.Helpers.ImportEpd frmImport;
                    string strImportFile = string.Empty;

                    this.openFileDialog1.Filter = GetLocalization("Filter.ImportEpdFile");
                    this.openFileDialog1.FileName = string.Empty;
                    // CheckFileExists makes the open dialog accept only existing files.
                    this.openFileDialog1.CheckFileExists = true;
                    this.openFileDialog1.CheckPathExists = true;
                    if (this._boIni.GameFolder != string.Empty)
                    {
                        this.openFileDialog1.InitialDirectory = this._boIni.GameFolder;
                    }
                    if (this.openFileDialog1.ShowDialog() == DialogResult.OK)
                    {
                        System.IO.FileInfo ofFile = new System.IO.FileInfo(this.openFileDialog1.FileName);		//Get current directory
                        this._boIni.GameFolder = ofFile.Directory.FullName;

                        strImportFile = this.openFileDialog1.FileName;

                        this.Enabled = false;
                        frmImport = new ChessPositionTrainer.Forms.Helpers.ImportEpd();
                        // Unlike export, there is no empty-name check after OK.
                        frmImport.Init((PositionManager)this._arrbomPositionManager[this._nActiveRepertoireIndex],
                            (CandidateMoveManager)this._arrbomCandidateMoveManager[this._nActiveRepertoireIndex],
                            strImportFile, this._boIni);
                        frmImport.ShowDialog();
                        frmImport.Dispose();
                        this.Enabled = true;
                        // After the import the position list is reloaded and the board restarts
                        // from the initial position with White.
                        this.UpdatePositionList();
                        this.NewGame(ChessPositionTrainer.components.Consts.FEN_START_POSITION, enmColor.White);
                    }
                }
            }
            catch (System.Exception ex)
            {
                this.Enabled = true;
                MessageBox.Show("Error occured: " + ex.Message);
            }
        }

        private void menuMainSubRepertoireExportEPD_Activate(object sender, EventArgs e)
        {
            try
            {
                // Same flow as the standard export, but the options come from ShowExportEpdOptions
                // and the work is done by the EPD export dialog.
                if (this._nActiveRepertoireIndex >= 0 && this.ShowExportEpdOptions())
                {
                    ChessPositionTrainer.Forms.Helpers.ExportEpd frmExport;
                    string strExportFile = string.Empty;

                    this.saveFileDialog1.Filter = GetLocalization("Filter.ExportEpdFile");
                    this.saveFileDialog1.CheckFileExists = false;
                    this.saveFileDialog1.CheckPathExists = true;
                    if (this._boIni.GameFolder != string.Empty)
                    {
                        this.saveFileDialog1.InitialDirectory = this._boIni.GameFolder;
                    }
                    if (this.saveFileDialog1.ShowDialog() == DialogResult.OK)
                    {
                        if (this.saveFileDialog1.FileName != string.Empty)
                        {
                            System.IO.FileInfo ofFile = new System.IO.FileInfo(this.saveFileDialog1.FileName);
                            this._boIni.GameFolder = ofFile.Directory.FullName;
                            strExportFile = this.saveFileDialog1.FileName;

                            this.Enabled = false;
                            frmExport = new ChessPositionTrainer.Forms.Helpers.ExportEpd();
                            frmExport.Init((PositionManager)this._arrbomPositionManager[this._nActiveRepertoireIndex],
                                (CandidateMoveManager)this._arrbomCandidateMoveManager[this._nActiveRepertoireIndex],
                                strExportFile, this._boIni, ((Repertoire)this._arrboSubRepertoire[this._nActiveRepertoireIndex]).Name);
                            frmExport.ShowDialog();
                            frmExport.Dispose();
                            this.Enabled = true;
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                this.Enabled = true;
                MessageBox.Show("Error occured: " + ex.Message);
            }
        }

        /// <summary>
        /// Shows export EPD options dialog.
        /// </summary>
        /// <returns>True if export should be run.</returns>
        public bool ShowExportEpdOptions()
        {
            ChessPositionTrainer.Forms.Helpers.ExportEpdOptions frmOptions = new ChessPositionTrainer.Forms.Helpers.ExportEpdOptions();
            // The only option is whether to export leaf nodes only. It is saved and true is
            // returned only when the dialog closes with OK.
            frmOptions.ExportLeaveNodes = this._boIni.ExportEpdOnlyLeavesNodes;

            if (frmOptions.ShowDialog() == DialogResult.OK)
            {
                this._boIni.ExportEpdOnlyLeavesNodes = frmOptions.ExportLeaveNodes;

                this._bomIniManager.SaveIni(this._boIni);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Shows import EPD options dialog.
        /// </summary>
        /// <returns>True if import should be run.</returns>
        public bool ShowImportEpdOptions()
        {
            ChessPositionTrainer.Forms.Helpers.ImportEpdOptions frmOptions = new ChessPositionTrainer.Forms.Helpers.ImportEpdOptions();
            frmOptions.SetOptions(this._boIni);

            if (frmOptions.ShowDialog() == DialogResult.OK)
            {
                // GetOptions returns the settings object, and _boIni is replaced by it before
                // saving.
                this._boIni = frmOptions.GetOptions(this._boIni);
                this._bomIniManager.SaveIni(this._boIni);
                return true;
            }
            return false;
        }

        private void menuMainPositionRemoveMarkToDo_Activate(object sender, EventArgs e)
        {
            if (MessageBox.Show(GetLocalization("Message.RemoveMarkConfirmation"), GetLocalization("Message.RemoveMarkConfirmationTitle"), MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                // Removes every "input not complete yet" mark in the active repertoire. The count
                // returned is inserted into the localized result text with string.Format.
                int nCount = ((PositionManager)this._arrbomPositionManager[this._nActiveRepertoireIndex]).RemovePositionMarks(enmPositionToDo.InputNotCompleteYet);
                this.UpdatePositionUI();
                MessageBox.Show(string.Format(GetLocalization("Message.RemoveMarkResult"), nCount), GetLocalization("Message.RemoveMarkResultTitle"));
            }
        }
    }
}
