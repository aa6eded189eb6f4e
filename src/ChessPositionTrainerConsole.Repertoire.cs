/*
 * Runs the main window's lifecycle and its repertoire files. It restores and saves the window
 * state, opens, creates, closes and deletes a main repertoire, and adds, switches and closes its
 * sub-repertoires, each shown as a dock document holding a chessboard. The records from
 * _bomMainRepertoireManager fill five parallel ArrayLists: sub-repertoire records, highlighted
 * squares, and position, candidate-move and sub-repertoire managers. These lists are matched by
 * index, and _nActiveRepertoireIndex points into them. Opening or creating a repertoire first
 * calls CloseRepertoire, which saves, removes the documents and clears the lists that
 * LoadRepertoire then appends to. While documents are added or removed in code, the
 * ActiveDocumentChanged handler is detached, so its save-and-switch logic does not run for those
 * changes.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Xml.Serialization;

using Cafechess;
using Cafechess.Validation;
using Cafechess.Control.Chessboard;
using Cafechess.Engines;

using TD.SandBar;
using TD.SandDock;


using ChessPositionTrainer.Sound;
using ChessPositionTrainer.components;

namespace ChessPositionTrainer
{
    public partial class ChessPositionTrainerConsole : System.Windows.Forms.Form,
                                                        Cafechess.Validation.IValidationEvents,
                                                        Cafechess.Engines.IChessEngineEvents,
                                                        DgtElectronicBoardCpt.IDgtEvents
	{      
        #region events

        /// <summary>
        /// Set on the first CloseWindow call; CloseWindow itself never clears it.
        /// </summary>
        private bool _bWindowClosing = false;

        private void CloseWindow()
        {
            // Application.Exit below raises Closing again, which calls this method once more. The
            // second call has nothing left to do; under Mono, which has no guard against that
            // re-entry, it would otherwise call Application.Exit without end.
            if (_bWindowClosing)
            {
                return;
            }
            // Set before any saving starts, so a Closing raised while the steps below are still
            // running also returns at once.
            _bWindowClosing = true;
            try
            {
                XboardChessEngine_Stop();

                // Skipped after a reset to the factory layout, so this session's window location
                // is not written to the ini then.
                if (!_bLayoutSetBackToFactory)
                {
                    _boIni.WindowStartPositionMainX = this.Location.X;
                    _boIni.WindowStartPositionMainY = this.Location.Y;
                    _bomIniManager.SaveIni(_boIni);
                }

                // These saving steps run before CloseRepertoire, because that call clears the file
                // names, the active index and every per-sub-repertoire manager list.
                StopSubRepertoireThreads();
                SavePositionInfo();
                SaveLastPositionAndMoveList();

                CloseRepertoire();
                DgtEletronicBoardDisable();
            }
            catch (Exception ex)
            {
                // A failure skips the remaining steps; the user sees only this message, and the
                // finally block still exits.
                MessageBox.Show("An error occured while saving the last position: " + ex.Message.ToString());
            }
            finally
            {
                // Runs after an error as well, so the sound engine is released and
                // Application.Exit is reached on every path.
                SoundEngine.Free();
                Application.Exit();
            }
        }

        private void ChessPositionTrainer_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The event is never cancelled here, so every close of the form goes through
            // CloseWindow and then exits the application.
            CloseWindow();
        }

        private void Main_Layout(object sender, System.Windows.Forms.LayoutEventArgs e)
        {
            // Layout fires many times; only the first call records m_dt, hands the splash screen
            // to this form and activates it.
            if (!m_bLayoutCalled)
            {
                m_bLayoutCalled = true;
                m_dt = System.DateTime.Now;

                if (SplashScreen.SplashForm != null)
                {
                    // An owned form stays above its owner and minimizes with it, which keeps the
                    // splash on top of the main window while loading finishes.
                    SplashScreen.SplashForm.Owner = this;
                }
                this.Activate();
            }
        }

        
        #endregion

        #region loading

        private void ChessPositionTrainer_Load(object sender, System.EventArgs e)
        {
            try
            {
                // A saved position is applied only when both coordinates are zero or more;
                // otherwise the form keeps its designer start position.
                if (_boIni.WindowStartPositionMainX >= 0 && _boIni.WindowStartPositionMainY >= 0)
                {
                    this.Location = new Point(_boIni.WindowStartPositionMainX, _boIni.WindowStartPositionMainY);
                    // Manual makes Windows Forms use Location as set, instead of choosing a start
                    // position itself.
                    this.StartPosition = FormStartPosition.Manual;
                }

                // Stays true only while Init runs, so a LoadRepertoire call during startup reports
                // its progress on the splash screen.
                _bLoadingApplication = true;
                Init();

                // When Init left no repertoire file open, the interface is refreshed here.
                if (_strRepertoireFile == String.Empty)
                {
                    SplashScreen.SetStatus(GetLocalization("Splash.UpdateInterface"));
                    UpdateUI();
                }

                _bLoadingApplication = false;
                SplashScreen.CloseForm();
                timer1.Start();

                mnDgtSupport.Checked = _boIni.DgtSupport;
            }
            catch (Exception ex)
            {
                // An exception skips the remaining steps, so the splash screen is not closed and
                // timer1 is not started in that case.
                string strError = "Source: " + ex.Source + System.Environment.NewLine + "Error message: " + System.Environment.NewLine + ex.Message;
                // Passing true keeps the text on the clipboard after the application exits.
                System.Windows.Forms.Clipboard.SetDataObject(strError, true); 
                System.Windows.Forms.MessageBox.Show("An error occured in the application. The error protocol has been copied to your clipboard. Please send this error protocol and additional information which might be helpful to reproduce the problem to support@trainer-app.example. ", "Error in the application", MessageBoxButtons.OK);
            }
        }

        #endregion

        #region repertoire loading / closing

        /// <summary>
        /// Returns true only when the user chose a file and LoadRepertoire was called. Cancelling
        /// returns false and leaves the current repertoire open. LoadRepertoire shows its own
        /// errors, so true does not prove that the load succeeded.
        /// </summary>
        private bool OpenFileDialogForOpeningRepertoire()
        {
            //set filter
            openFileDialog1.Filter = GetLocalization("Filter.RepertoireFile");
            //set filename
            openFileDialog1.FileName = String.Empty;

            if (_boIni.RepertoireFolder != String.Empty)
            {
                this.openFileDialog1.InitialDirectory = _boIni.RepertoireFolder;
            }

            if (this.openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                if (openFileDialog1.FileName == String.Empty)
                {
                    MessageBox.Show(GetLocalization("Message.NoRepertoireSelected"), GetLocalization("Message.NoRepertoireSelectedTitel"), MessageBoxButtons.OK);
                    return false;
                }

                // Saves and closes the old repertoire and empties the parallel lists that
                // LoadRepertoire appends to. It also resets _strRepertoireFile, which is why the
                // new name is assigned only afterwards.
                CloseRepertoire();
                
                _strRepertoireFile = openFileDialog1.FileName;
                FileInfo fileInfo = new FileInfo(openFileDialog1.FileName);

                //remeber folder for this session and save to inihandler for next session    
                _strRepertoireFolder = fileInfo.Directory.FullName;
                // Stored in _boIni here and written to disk by SaveIni below, together with
                // LastRepertoire.
                _boIni.RepertoireFolder = fileInfo.Directory.FullName;

                _bRepertoireLoaded = true;
                LoadRepertoire();

                //Save Ini
                _boIni.LastRepertoire = _strRepertoireFile;
                _bomIniManager.SaveIni(_boIni);

                return true;
            }
            return false;
        }

        /// <summary>
        /// Builds all in-memory state for _strRepertoireFile. It reads the main file, drops
        /// sub-repertoires whose files are gone, creates one manager set per sub-repertoire, adds
        /// dock documents and activates one. Callers must have emptied the parallel lists, because
        /// they are only appended to here.
        /// </summary>
        private void LoadRepertoire()
        {
            try
            {
                bool bItemRemoved = false;

                //load main repertoire
                FileInfo fileInfo = new FileInfo(_strRepertoireFile);
                // Removes a three-character extension and its dot, e.g. "Openings.xmr" becomes
                // "Openings".
                _strRepertoireName = fileInfo.Name.Substring(0, fileInfo.Name.Length - 4);
                _strRepertoireFolder = fileInfo.Directory.FullName;
                _bomMainRepertoireManager = null;
                _bomMainRepertoireManager = new RepertoireManager(_strRepertoireFile);

                //convert database if it has the old format (xsr -> xmr)
                _bomMainRepertoireManager.SaveRepertoireDTS();

                //initialize subrepertoire management
                _bSubRepertoireActive = false;

                // AddRange appends, so the list must be empty here; CloseRepertoire and
                // DeleteRepertoire clear it.
                _arrboSubRepertoire.AddRange(_bomMainRepertoireManager.GetAllRepertoires());
                // A sub-repertoire is removed from the main file when Name.xmp is missing from the
                // folder. The loop keeps reading the unchanged list, which is rebuilt from the
                // manager only after the loop ends.
                for (int i = 0; i < _arrboSubRepertoire.Count; i++)
                {
                    if (!File.Exists(_strRepertoireFolder + "\\" + ((Repertoire)_arrboSubRepertoire[i]).Name + ".xmp"))
                    {
                        MessageBox.Show(String.Format(GetLocalization("Message.SubRepertoireNotFound"), ((Repertoire)_arrboSubRepertoire[i]).Name), GetLocalization("Message.SubRepertoireNotFoundTitel"), MessageBoxButtons.OK);
                        _bomMainRepertoireManager.RemoveRepertoire(((Repertoire)_arrboSubRepertoire[i]).GUID);
                        bItemRemoved = true;
                    }
                }
                if (bItemRemoved)
                {
                    _arrboSubRepertoire.Clear();
                    _arrboSubRepertoire.AddRange(_bomMainRepertoireManager.GetAllRepertoires());
                }

                // Every index i gets exactly one entry in each parallel list, in
                // _arrboSubRepertoire order, so index i in any list belongs to the same
                // sub-repertoire.
                for (int i = 0; i < _arrboSubRepertoire.Count; i++)
                {
                    ArrayList arrboHighlightedSquares = new ArrayList();
                    _arrHighlightedSquares.Add(arrboHighlightedSquares);

                    //position manager
                    _arrbomPositionManager.Add(new PositionManager(_strRepertoireFolder + "\\" + ((Repertoire)_arrboSubRepertoire[i]).PositionFileName));
                    ((PositionManager)_arrbomPositionManager[i]).SavePositionDTS(false); //needed to convert from old file format to new one xsp to xmp

                    //candidatemove manager
                    _arrbomCandidateMoveManager.Add(new CandidateMoveManager(_strRepertoireFolder + "\\" + ((Repertoire)_arrboSubRepertoire[i]).CandidateMoveFileName));

                    //subrepertoiremanager
                    _arrbomSubRepertoireManager.Add(new RepertoireManager(_strRepertoireFolder + "\\" + ((Repertoire)_arrboSubRepertoire[i]).RepertoireFileName));
                }


                // -1 means no sub-repertoire has been picked yet; the loop below also uses it as a
                // flag.
                _nActiveRepertoireIndex = -1;

                //detach event; otherwise docMain_Activated would be called while adding subrepertoires
                this.docMain.ActiveDocumentChanged -= new TD.SandDock.ActiveDocumentEventHandler(this.docMain_ActiveDocumentChanged);
                //add subrepertoires to dock control
                for (int i = 0; i < _arrboSubRepertoire.Count; i++)
                {
                    // A document is added when its record is not hidden, is Active, or when
                    // nothing has been picked yet, so the first sub-repertoire always gets one.
                    // Example: A hidden and inactive, B visible and inactive, C visible and
                    // Active. i=0 adds A and sets the index to 0; i=1 adds B and keeps 0; i=2 adds
                    // C and sets 2. The last Active record wins.
                    if (((Repertoire)_arrboSubRepertoire[i]).Hide == false || ((Repertoire)_arrboSubRepertoire[i]).Active == true || _nActiveRepertoireIndex < 0)
                    {
                        AddSubRepertoireToDockControl((Repertoire)_arrboSubRepertoire[i], i);

                        //ausgeblendete Repertoires auch aktivieren (beim Starten der Applikation)
                        if (((Repertoire)_arrboSubRepertoire[i]).Active == true || _nActiveRepertoireIndex < 0)
                        {
                            _nActiveRepertoireIndex = i;
                        }
                    }
                }

                // The index is still -1 only when there are no sub-repertoires, since index 0 is
                // always taken otherwise.
                if (_nActiveRepertoireIndex >= 0)
                {
                    for (int i = 0; i < docMain.Documents.Length; i++)
                    {
                        // Documents are matched through their Guid against the record's GUID, not
                        // by position in Documents.
                        if (docMain.Documents[i].Guid == ((Repertoire)_arrboSubRepertoire[_nActiveRepertoireIndex]).GUID)
                        {
                            docMain.Documents[i].Activate();
                            // The rest of the form works through _objChessboard, so it is pointed
                            // at the board inside the document just activated. The cast expects
                            // Controls[0] to be a ChessBoardII.
                            _objChessboard = (ChessBoardII)docMain.Documents[i].Controls[0];
                            _objChessboard.Refresh();
                        }
                    }
                }

                //attach event
                this.docMain.ActiveDocumentChanged += new TD.SandDock.ActiveDocumentEventHandler(this.docMain_ActiveDocumentChanged);

                //set infotext
                this.Text = _strWindowTitle + ": " + _strRepertoireName;

                //show repertoire
                if (_bLoadingApplication)
                {
                    // Splash status is set only during startup; later loads run without a splash
                    // screen.
                    SplashScreen.SetStatus(GetLocalization("Splash.LoadLastSubRepertoire"));
                }
                ShowSubRepertoire();
                UpdateSubRepertoireList();
            }
                
            catch (Exception ex)
            {
                // An error part-way leaves the lists and documents filled up to that point.
                MessageBox.Show("An error occured while loading the repertoire: " + ex.Message, " Loading repertoire failed", MessageBoxButtons.OK);
            }

        }

        /// <summary>
        /// Saves and tears down the open repertoire, then resets every repertoire field and list.
        /// With no file or no documents, the saving and removal are skipped and only the reset
        /// runs, so it can be called when nothing is open.
        /// </summary>
        private void CloseRepertoire()
        {
            //stop calculation if active and hide engine window
            XboardChessEngine_Stop();

            // Without documents there is no active sub-repertoire to save.
            if (_strRepertoireFile != String.Empty  && docMain.Documents.Length > 0)
            {
                SaveSubRepertoire();

                //save layout und sandbar settings
                if (_bTrainingMode && !_bLayoutSetBackToFactory)
                {
					_boIni.LayoutTraining = sandDockManager1.GetLayout();
					_boIni.SandbarTraining =  sandBarManager1.GetLayout(true);
                }
                else if (!_bLayoutSetBackToFactory)
                {
                    _boIni.LayoutInput = sandDockManager1.GetLayout();
                    _boIni.SandbarInput = sandBarManager1.GetLayout(true);
                    _boIni.WindowHeight = this.Height;
                    _boIni.WindowWidth = this.Width;
                }
                // Written even after a factory reset, in which case the layout slots are left
                // unchanged.
                _bomIniManager.SaveIni(_boIni);

                //remove docs
                //detach event; otherwise docMain_Activated would be called while adding subrepertoires
                this.docMain.ActiveDocumentChanged -= new TD.SandDock.ActiveDocumentEventHandler(this.docMain_ActiveDocumentChanged);
                // Always removes the current last document until none remain, so the loop never
                // depends on indexes that shift as documents go.
                while (docMain.Documents.Length > 0)
                {
                    docMain.RemoveDocument(docMain.Documents[docMain.Documents.Length - 1]);
                }
                //attach event
                this.docMain.ActiveDocumentChanged += new TD.SandDock.ActiveDocumentEventHandler(this.docMain_ActiveDocumentChanged);
            }

            //reset filenames, filenfolder, filenname
            _strRepertoireFile = String.Empty;
            // This reset runs whether or not anything was saved above.
            _strSubRepertoireFile = String.Empty;
            _strRepertoireFolder = String.Empty;
            _strRepertoireName = String.Empty;

            _bRepertoireLoaded = false;

            _nActiveRepertoireIndex = -1;

            //Form Title
            this.Text = _strWindowTitle;

            //clear repertoire management
            _arrboSubRepertoire.Clear();
            _arrbomSubRepertoireManager.Clear();
            _arrbomPositionManager.Clear();
            _arrbomCandidateMoveManager.Clear();
            _arrHighlightedSquares.Clear();

            UpdateUI();
        }

        /// <summary>
        /// Returns true only when a new main repertoire file was created and loaded. Cancelling, an
        /// empty name, declining to overwrite or an error return false; the first three keep the
        /// current repertoire open.
        /// </summary>
        private bool NewRepertoire()
        {
            try
            {
                //set filter
                saveFileDialog1.Filter = GetLocalization("Filter.RepertoireFile");
                // CheckFileExists false lets the user type a name that does not exist yet;
                // CheckPathExists still requires an existing folder.
                saveFileDialog1.CheckFileExists  = false;
                saveFileDialog1.CheckPathExists = true;
                //set filename
                if (_boIni.RepertoireFolder != String.Empty)
                {
                    this.saveFileDialog1.InitialDirectory = _boIni.RepertoireFolder; 
                }

                if (this.saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    if (saveFileDialog1.FileName == String.Empty)
                    {
                        MessageBox.Show(GetLocalization("Message.NoRepertoireName"), GetLocalization("Message.NoRepertoireNameTitel"), MessageBoxButtons.OK);
                    }
                    else
                    {
                        FileInfo fileInfo = new FileInfo(saveFileDialog1.FileName);
                        // The folder is stored in _boIni before the overwrite question, so it is
                        // kept in memory even when the user declines.
                        _boIni.RepertoireFolder = fileInfo.Directory.FullName;

                        // Both branches run the same creation steps, the first only after the user
                        // agrees to overwrite; declining falls through to return false.
                        if (File.Exists(saveFileDialog1.FileName))
                        {
                            //if the file already exists, ask, if it should be overwritten; if yes create new repertoire and if not do nothing
                            if (MessageBox.Show(GetLocalization("Message.RepertoireExistsAlready"), GetLocalization("Message.RepertoireExistsAlreadyTitel"), MessageBoxButtons.YesNo) == DialogResult.Yes)
                            {
                                CloseRepertoire();

                                _strRepertoireFile = saveFileDialog1.FileName;
                                _strRepertoireFolder = fileInfo.Directory.FullName;
                                _bomMainRepertoireManager = new RepertoireManager();
                                // The table is written to disk first, because LoadRepertoire reads
                                // everything from _strRepertoireFile.
                                _bomMainRepertoireManager.CreateNewRepertoireTable(_strRepertoireFile);
                                _bRepertoireLoaded = true;
                                LoadRepertoire();
                                //Save Ini
                                _boIni.LastRepertoire = _strRepertoireFile;
                                _bomIniManager.SaveIni(_boIni);

                                // After this message the user goes straight into creating the
                                // first sub-repertoire; if that dialog is cancelled, the
                                // repertoire stays open with none.
                                MessageBox.Show(GetLocalization("Message.RepertoireCreated"), GetLocalization("Message.RepertoireCreatedTitel"), MessageBoxButtons.OK);

                                //add first sub repertoire
                                AddNewSubRepertoire();
                                // Returned even when the first sub-repertoire was not created.
                                return true;
                            }
                        }
                        else
                        {
                            CloseRepertoire();

                            _strRepertoireFile = saveFileDialog1.FileName;
                            _strRepertoireFolder = fileInfo.Directory.FullName;
                            _bomMainRepertoireManager = new RepertoireManager();
                            _bomMainRepertoireManager.CreateNewRepertoireTable(_strRepertoireFile);
                            _bRepertoireLoaded = true; 
                            LoadRepertoire();
                            //Save Ini
                            _boIni.LastRepertoire = _strRepertoireFile;
                            _bomIniManager.SaveIni(_boIni);

                            MessageBox.Show(GetLocalization("Message.RepertoireCreated"), GetLocalization("Message.RepertoireCreatedTitel"), MessageBoxButtons.OK);

                            //add first sub repertoire
                            AddNewSubRepertoire();

                            return true;
                        }
                    }
                }
                return false;
            }
            catch (Exception ex)
            {
                // If the failure comes after CloseRepertoire, the previous repertoire is already
                // closed.
                MessageBox.Show("New repertoire file could not created: " + ex.Message.Trim());
                return false;
            }
        }

        private void menuMainRepertoireDelete_Activate(object sender, System.EventArgs e)
        {
			// Nothing is removed unless the user answers Yes; the files are deleted from disk by
			// DeleteRepertoire.
			if (MessageBox.Show(GetLocalization("Message.DeleteRepertoireConfirmation"), GetLocalization("Message.DeleteRepertoireConfirmationTitel"), MessageBoxButtons.YesNo) == DialogResult.Yes)
			{
				DeleteRepertoire();
			}		
        }

        /// <summary>
        /// Saves like CloseRepertoire and then deletes every sub-repertoire's files through the
        /// main manager, followed by the main .xsr and .xmr files. Unlike CloseRepertoire, it stops
        /// the sub-repertoire threads instead of the engine and does not store the window size.
        /// </summary>
        private void DeleteRepertoire()
        {
            StopSubRepertoireThreads();

            if (_strRepertoireFile != String.Empty && docMain.Documents.Length > 0)
            {
                SaveSubRepertoire();

                //save layout und sandbar settings
                if (_bTrainingMode && !_bLayoutSetBackToFactory)
                {
					_boIni.LayoutTraining = sandDockManager1.GetLayout();
					_boIni.SandbarTraining =  sandBarManager1.GetLayout(true);
                }
                else if (!_bLayoutSetBackToFactory)
                {
                    _boIni.LayoutInput = sandDockManager1.GetLayout();
                    _boIni.SandbarInput = sandBarManager1.GetLayout(true);
                }
                _bomIniManager.SaveIni(_boIni);

                //remove docs
                //detach event; otherwise docMain_Activated would be called while removing documents
                this.docMain.ActiveDocumentChanged -= new TD.SandDock.ActiveDocumentEventHandler(this.docMain_ActiveDocumentChanged);
                while (docMain.Documents.Length > 0)
                {
                    docMain.RemoveDocument(docMain.Documents[docMain.Documents.Length - 1]);
                }
                //attach event
                this.docMain.ActiveDocumentChanged += new TD.SandDock.ActiveDocumentEventHandler(this.docMain_ActiveDocumentChanged);
            }

            // Runs after the documents are gone but before the reset, because these calls need
            // _strRepertoireFolder and each record's GUID.
            for (int i = 0; i < _arrboSubRepertoire.Count; i++)
            {
                _bomMainRepertoireManager.DeleteRepertoire(_strRepertoireFolder, ((Repertoire)_arrboSubRepertoire[i]).GUID);
            }

            //delete *.xsr and *.xmr and reset related members
            string strFilelname = _strRepertoireFolder + "\\" + _strRepertoireName;
            // File.Delete does not throw for a missing file, so both extensions are tried without
            // checking. Example: folder "C:\Rep" and name "Openings" give "C:\Rep\Openings.xsr"
            // and "C:\Rep\Openings.xmr".
            File.Delete(strFilelname + ".xsr");
            File.Delete(strFilelname + ".xmr");
            // Same reset as in CloseRepertoire, done only after the file names were used for
            // deletion.
            _strRepertoireFile = String.Empty;
            _strSubRepertoireFile = String.Empty;
            _strRepertoireFolder = String.Empty;
            _strRepertoireName = String.Empty;
            _bRepertoireLoaded = false;
            _nActiveRepertoireIndex = -1;

            //Form Title
            this.Text = _strWindowTitle;

            //clear repertoire management
            _arrboSubRepertoire.Clear();
            _arrbomSubRepertoireManager.Clear();
            _arrbomPositionManager.Clear();
            _arrbomCandidateMoveManager.Clear();
            _arrHighlightedSquares.Clear();

            UpdateUI();
        }

        #endregion

        #region Statistics (Sub)Repertoire

        private void btnRepertoireStatsUpdate_Click(object sender, System.EventArgs e)
        {
            // Recomputes the training score and the position list only when the button is pressed.
            UpdateRepertoireTrainingScore();
            UpdatePositionList();
        }

        #endregion

        #region sub repertoire loading / closing	
	
        /// <summary>
        /// Handles tab switches. It saves the outgoing sub-repertoire with Active cleared, finds
        /// the incoming one by GUID, marks it Active and shows it. Nothing happens in training mode
        /// or while a new position is being entered.
        /// </summary>
        private void docMain_ActiveDocumentChanged(object sender, TD.SandDock.ActiveDocumentEventArgs e)
        {
            try
            {
                if (!_bTrainingMode && !_bEnterNewPosition)
                {
                    this.Cursor = Cursors.WaitCursor;

                    // _nActiveRepertoireIndex still points at the outgoing sub-repertoire here,
                    // which is why it is changed only after these saves.
                    if (e.PreviousActiveDocument != null &&  _nActiveRepertoireIndex >= 0)
                    {
                        StopSubRepertoireThreads();

                        //set Active flag to false
                        ((Repertoire)_arrboSubRepertoire[_nActiveRepertoireIndex]).Active = false;
                        _bomMainRepertoireManager.SaveRepertoire((Repertoire)_arrboSubRepertoire[_nActiveRepertoireIndex]);
                        SaveSubRepertoire();
                    }

                    // Null when the last document was closed; the index then becomes -1.
                    if (e.NewActiveDocument != null)
                    {
                        for (int i = 0; i < _arrboSubRepertoire.Count; i++)
                        {
                            if (e.NewActiveDocument.Guid == ((Repertoire)_arrboSubRepertoire[i]).GUID)
                            {
                                // Clears the tree, so no nodes from the previous sub-repertoire
                                // remain before ShowSubRepertoire runs.
                                treePosition.Nodes.Clear();
                                _nActiveRepertoireIndex = i;
                                //set Active flag
                                ((Repertoire)_arrboSubRepertoire[_nActiveRepertoireIndex]).Active = true;
                                // Persisting Active true makes this the sub-repertoire that
                                // LoadRepertoire activates the next time the repertoire is opened.
                                _bomMainRepertoireManager.SaveRepertoire((Repertoire)_arrboSubRepertoire[_nActiveRepertoireIndex]);

                                _objChessboard = (ChessBoardII)e.NewActiveDocument.Controls[0];
                                _objChessboard.Refresh(); 
                            }
                        }
                    }
                    else
                    {
                        _nActiveRepertoireIndex = -1;
                    }

                    //show subrepertoire
                    ShowSubRepertoire();
                    this.Cursor = Cursors.Default;
                }
            }
            catch (Exception ex) 
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void docMain_DocumentClosing(object sender, TD.SandDock.DocumentClosingEventArgs e)
        {
            // Closing a tab is refused while a position is being edited; otherwise
            // CloseSubRepertoire runs before the document goes.
            if (_bPositionEditOn)
            {
                MessageBox.Show(GetLocalization("Message.NoSubRepertoireClosingDuringEditMode"), GetLocalization("Message.NoSubRepertoireClosingDuringEditModeTitel"), MessageBoxButtons.OK);
                e.Cancel = true;
                return;
            }
            
            CloseSubRepertoire();
        }

        #endregion

        #region subrepertoire handling

        /// <summary>
        /// Asks for a name, colour and comment, then creates Name.xmr in the repertoire folder. It
        /// appends the new manager only to _arrbomSubRepertoireManager and points
        /// _nActiveRepertoireIndex at it, so the caller must fill the other lists or remove that
        /// entry. Returns the path, or an empty string on cancel, an existing file or an error.
        /// </summary>
        private string CreateNewSubRepertoire()
        {
            try
            {
                RepertoireInfoDialog dlg = new RepertoireInfoDialog();
                dlg.WindowTitle = "Creating a new sub-repertoire";
                dlg.PopupWindowsBackgroundColor = _boIni.PopupWindowsBackgroundColor;  
                dlg.ShowDialog();

                if (dlg.Abort == false)
                {
                    string strFilename = _strRepertoireFolder + "\\" + dlg.RepertoireName + ".xmr";
                    // A name already used in the folder is refused, e.g. "French" fails when
                    // French.xmr exists.
                    if (File.Exists(strFilename))
                    {
                        MessageBox.Show(GetLocalization("Message.SubRepertoireExistsAlready"), GetLocalization("Message.SubRepertoireExistsAlreadyTitel"), MessageBoxButtons.OK);
                        return String.Empty;
                    }
                    else
                    {
                        RepertoireManager objRepertoireManager = new RepertoireManager();
                        objRepertoireManager.CreateNewRepertoireTable(strFilename, dlg.RepertoireName, dlg.Color, dlg.Comment, true);
                        _arrbomSubRepertoireManager.Add(objRepertoireManager);
                        _nActiveRepertoireIndex = _arrbomSubRepertoireManager.Count - 1;
                        return strFilename;
                    }
                }
                else
                {
                    return String.Empty;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("New sub-repertoire file could not be created: " + ex.Message.Trim(), "Creating new sub-repertoire failed", MessageBoxButtons.OK);
                return String.Empty;
            }
        }

        /// <summary>
        /// Moves a repertoire's position and candidate-move files next to the target and deletes
        /// its own repertoire files. Example: source "C:\A\Sicilian.xmr" with target
        /// "C:\B\Main.xmr" gives strSourceFile "C:\A\Sicilian" and strTargetFile "C:\B\Sicilian".
        /// Returns the target .xmr path, or an empty string when a name clash blocks the move.
        /// </summary>
        private string ConvertRepertoireIntoSubRepertoire(string strSourceRepertoire, string strTargetRepertoire)
        {
            string strSourceFile = strSourceRepertoire.Substring(0, strSourceRepertoire.Length - 4);
            FileInfo fileInfoSource = new FileInfo(strSourceRepertoire);

            // Only the directory of the target is used below, so with no target given, the folder
            // of the first sub-repertoire serves.
            if (strTargetRepertoire == String.Empty && _arrboSubRepertoire.Count > 0)
            {
                strTargetRepertoire = _strRepertoireFolder + "\\" + ((Repertoire)_arrboSubRepertoire[0]).Name;
            }
            FileInfo fileInfoTarget = new FileInfo(strTargetRepertoire);  
            string strTargetFile = fileInfoTarget.Directory.FullName + "\\" + fileInfoSource.Name.Substring(0, fileInfoSource.Name.Length - 4);

            // Nothing moves when both files share a folder. Otherwise any of six existing target
            // names blocks the move, so no file is overwritten. File.Move throws on a missing
            // source file and leaves earlier moves done.
            if (fileInfoSource.Directory.FullName != fileInfoTarget.Directory.FullName)
            {
                if (File.Exists(strTargetFile + ".xsc") || File.Exists(strTargetFile+ ".xsp") || File.Exists(strTargetFile + ".xsr")
                    || File.Exists(strTargetFile + ".xmc") || File.Exists(strTargetFile+ ".xmp") || File.Exists(strTargetFile + ".xmr"))
                {
                    MessageBox.Show(String.Format(GetLocalization("Message.ImportingRepertoireFailed"), fileInfoSource.Name), GetLocalization("Message.ImportingRepertoireFailedTitel"), MessageBoxButtons.OK);
                    return String.Empty;
                }
                //Für Position und Candidate Move Datei
                //Position und CandidateMove
                File.Move(strSourceFile + ".xsp", strTargetFile + ".xsp");
                File.Move(strSourceFile + ".xmp", strTargetFile + ".xmp");
                //Target File
                File.Move(strSourceFile + ".xsc", strTargetFile + ".xsc");
                File.Move(strSourceFile + ".xmc", strTargetFile + ".xmc");
            }

            //*.xsr löschen
            if (File.Exists(strSourceFile + ".xsr"))
            {
                File.Delete(strSourceFile + ".xsr");
            }
            if (File.Exists(strSourceFile + ".xmr"))
            {
                File.Delete(strSourceFile + ".xmr");
            }

            // Returns a path ending in .xmr, e.g. "C:\B\Sicilian.xmr", although no .xmr file was
            // moved there.
            return strTargetFile + ".xmr";
        }

        /// <summary>
        /// Creates a sub-repertoire file through the dialog, records it in the main repertoire,
        /// completes all parallel lists, and adds and activates its document. Returns the dialog's
        /// file name, or an empty string when creation was cancelled or failed.
        /// </summary>
        private string AddNewSubRepertoire()
        {
            string strFilename = CreateNewSubRepertoire();

            if (strFilename != String.Empty)
            {
                Repertoire objRepertoire = _bomMainRepertoireManager.NewRepertoire();
                //read new repertorie info like Name, Color and Comment from new subrepertoire
                Repertoire objSubRepertoire = ((RepertoireManager)_arrbomSubRepertoireManager[_nActiveRepertoireIndex]).GetAllRepertoires()[0];
                objRepertoire.Color = objSubRepertoire.Color;
                objRepertoire.Comment = objSubRepertoire.Comment;
                objRepertoire.Name = objSubRepertoire.Name;
                objRepertoire.Version = Consts.DATABASE_VERSION;
 
                // strFilename and _strRepertoireFile share _strRepertoireFolder, so nothing is
                // moved; only the source's .xsr and .xmr are deleted.
                string strFileSystemInfoTarget = ConvertRepertoireIntoSubRepertoire(strFilename, _strRepertoireFile);

                if (strFileSystemInfoTarget != String.Empty)
                {
                    objRepertoire.Hide = false;
                    objRepertoire.Active = true;

                    _bomMainRepertoireManager.SaveRepertoire(objRepertoire);

                    // The sub-repertoire manager list already got its entry in
                    // CreateNewSubRepertoire; appending to the other four lists brings all five
                    // back to the same length.
                    _arrboSubRepertoire.Add(objRepertoire);
                    _arrbomPositionManager.Add(new PositionManager(_strRepertoireFolder + "\\" + objRepertoire.PositionFileName));
                    _arrbomCandidateMoveManager.Add(new CandidateMoveManager(_strRepertoireFolder + "\\" + objRepertoire.CandidateMoveFileName));

                    //highlighted squares
                    _arrHighlightedSquares.Add(new ArrayList());
                    

                    //detach event; otherwise docMain_Activated would be called while adding subrepertoires
                    this.docMain.ActiveDocumentChanged -= new TD.SandDock.ActiveDocumentEventHandler(this.docMain_ActiveDocumentChanged);

                    // The index passed is the document count before adding. Activation runs with
                    // the handler detached, so the previous sub-repertoire is neither saved nor
                    // marked inactive here.
                    AddSubRepertoireToDockControl(objRepertoire, docMain.Documents.Length);
                    docMain.Documents[docMain.Documents.Length - 1].Activate();
                    _objChessboard = (ChessBoardII)docMain.Documents[docMain.Documents.Length - 1].Controls[0];
                    _objChessboard.Refresh();
                    //attach event
                    this.docMain.ActiveDocumentChanged += new TD.SandDock.ActiveDocumentEventHandler(this.docMain_ActiveDocumentChanged);
                    //clear tree view
                    treePosition.Nodes.Clear();

                }
                else
                {
                    //adding sub repertoire failed
                    _arrbomSubRepertoireManager.RemoveAt(_arrbomSubRepertoireManager.Count - 1);
                }

                //last added sub repertoire
                _nActiveRepertoireIndex = _arrbomSubRepertoireManager.Count - 1;
                // Runs with _nActiveRepertoireIndex set just above to the last entry; after a
                // failed conversion, that is the previously last sub-repertoire rather than a new
                // one.
                SaveNewPosition(Consts.FEN_START_POSITION, String.Empty);
                UpdateSubRepertoireList();
                ShowSubRepertoire();
            }
            // The dialog's file name is returned even when the conversion failed.
            return strFilename;
        }

        /// <summary>
        /// Imports a repertoire file chosen by the user. Each record it holds becomes a
        /// sub-repertoire of the open main repertoire, with entries in all parallel lists and its
        /// own document. Errors are reported in a message box.
        /// </summary>
        private void AddExistingSubRepertoire()
        {
            try
            {
                string strFilename = LoadSubRepertoire();

                if (strFilename != String.Empty)
                {
                    RepertoireManager objRepertoireManager = new RepertoireManager(strFilename);
                    // A file may hold several records; each successful pass appends one entry to
                    // every list.
                    Repertoire[] objRepertoire = objRepertoireManager.GetAllRepertoires();

                    //get path from sub-repertoirefile (target)
                    //problem in ConvertRepertoireIntoSubRepertoire; override of filename when same filename exists in target
                    FileInfo fileInfo = new FileInfo(strFilename);

                    for (int i = 0; i < objRepertoire.Length; i++)
                    {
                        //move files and change repertoire location
                        string strFileSystemInfoTarget = ConvertRepertoireIntoSubRepertoire(strFilename, _strRepertoireFile);
                        if (strFileSystemInfoTarget != String.Empty)
                        {
                            objRepertoire[i].Hide = false;
                            objRepertoire[i].Active = true;
                            _bomMainRepertoireManager.AddSubRepertoire(objRepertoire[i]);
                            //change reperoire file management
                            _arrboSubRepertoire.Add(objRepertoire[i]);
                            // nIndex is the new record's position, which is also the index of the
                            // entries appended to the other lists next.
                            int nIndex = _arrboSubRepertoire.Count - 1;

                            _arrHighlightedSquares.Add(new ArrayList());
                            _arrbomPositionManager.Add(new PositionManager(_strRepertoireFolder + "\\" + ((Repertoire)_arrboSubRepertoire[nIndex]).PositionFileName));
                            _arrbomCandidateMoveManager.Add(new CandidateMoveManager(_strRepertoireFolder + "\\" + ((Repertoire)_arrboSubRepertoire[nIndex]).CandidateMoveFileName));

                            // The managers are built from folder plus file names, so they read the
                            // files as placed after the move.
                            _arrbomSubRepertoireManager.Add(new RepertoireManager(_strRepertoireFolder + "\\" + ((Repertoire)_arrboSubRepertoire[nIndex]).RepertoireFileName));

                            //detach event; otherwise docMain_Activated would be called while adding subrepertoires
                            this.docMain.ActiveDocumentChanged -= new TD.SandDock.ActiveDocumentEventHandler(this.docMain_ActiveDocumentChanged);

                            AddSubRepertoireToDockControl((Repertoire)_arrboSubRepertoire[nIndex], docMain.Documents.Length);
                            docMain.Documents[docMain.Documents.Length - 1].Activate();
                            _objChessboard = (ChessBoardII)docMain.Documents[docMain.Documents.Length - 1].Controls[0];
                            _objChessboard.Refresh();
                            //attach event
                            this.docMain.ActiveDocumentChanged += new TD.SandDock.ActiveDocumentEventHandler(this.docMain_ActiveDocumentChanged);
                            //clear tree view
                            treePosition.Nodes.Clear();
                        }
                    }

                    //last added sub repertoire
                    _nActiveRepertoireIndex = _arrbomSubRepertoireManager.Count - 1;
                    // _nActiveRepertoireIndex now points at the last sub-repertoire appended.
                    UpdateSubRepertoireList();
                    ShowSubRepertoire();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("An error occured while adding an existing sub-repertoire: " + ex.Message.Trim(), "Adding sub-repertoire failed", MessageBoxButtons.OK);
            }

        }

        /// <summary>
        /// Returns the chosen path, or an empty string on cancel, an empty name, the open main
        /// repertoire or a sub-repertoire that is already loaded. The folder is stored in _boIni in
        /// memory only; SaveIni is not called here.
        /// </summary>
        private string LoadSubRepertoire()
        {
            //set filter
            openFileDialog1.Filter = GetLocalization("Filter.RepertoireFile");
            //set filename
            openFileDialog1.FileName = String.Empty;

            if (_boIni.RepertoireFolder != String.Empty)
            {
                this.openFileDialog1.InitialDirectory = _boIni.RepertoireFolder;
            }

            if (this.openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                if (openFileDialog1.FileName == String.Empty)
                {
                    MessageBox.Show(GetLocalization("Message.NoRepertoireSelected"), GetLocalization("Message.NoRepertoireSelectedTitel"), MessageBoxButtons.OK);
                    return String.Empty;
                }

                FileInfo fileInfo = new FileInfo(openFileDialog1.FileName);

                //remeber folder for this session   
                _boIni.RepertoireFolder = fileInfo.Directory.FullName;

                //check if repertoire is not loaded already
                bool bRepertoireLoaded = false;
                for (int i = 0; i < _arrboSubRepertoire.Count; i++)
                {
                    // Compares the chosen path with folder plus the sub-repertoire file name; the
                    // check against _strRepertoireFile below stops loading the open main
                    // repertoire itself.
                    if (_strRepertoireFolder + "\\" + ((Repertoire)_arrboSubRepertoire[i]).RepertoireFileName == openFileDialog1.FileName)
                    {
                        bRepertoireLoaded = true;
                    }
                }
                if (bRepertoireLoaded || openFileDialog1.FileName == _strRepertoireFile)
                {
                    MessageBox.Show(GetLocalization("Message.SubRepertoireAlreadyLoaded"), GetLocalization("Message.SubRepertoireAlreadyLoadedTitel"), MessageBoxButtons.OK);
                    return String.Empty;
                }

                return openFileDialog1.FileName;
            }
            return String.Empty;
        }

#endregion
	}
}
