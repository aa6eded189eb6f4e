#region Using directives

using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using TD.SandDock;
using ChessPositionTrainer;
using ChessPositionTrainer.Training;
using ChessPositionTrainer.Forms;
using ChessPositionTrainer.Utilities;
using Cafechess.Control.Chessboard;
using Cafechess.Validation;
using Cafechess.Engines;
using GlacialComponents.Controls;
using DgtElectronicBoardCpt;

#endregion

namespace ChessPositionTrainer
{
	#region ChessPositionTrainWithExtendActionPlans

	/// <summary>
	/// Main Window (Mainform) of the ChessPositionTrainer.
	/// The Mainform contains all controls. In this form are all events of the controls are handled.
	/// </summary>
	public partial class ChessPositionTrainerConsole : System.Windows.Forms.Form, IValidationEvents, IChessEngineEvents, IDgtEvents
	{
		/// <summary>
        /// Open the options dialog. Retunr true if any setting has changed. Otherwise return false.
		/// </summary>
		/// <param name="udtOptionTab">Select the tab which should be open.</param>
		/// <returns>
		/// If any setting has changed returns true. Otherwise return false.
		/// </returns>
		private bool ShowOptions(ChessPositionTrainer.Utilities.enmOptionTab udtOptionTab)
		{
			//before open the option window, disconnect the xboard chess engine
			XboardChessEngine_Stop();

			// Every setting is copied into the dialog. When confirmed, the dialog's values are
			// copied back. A setting added to the dialog needs both a line here and a line in the
			// block below.
			Options frmOptions = new Options();
			frmOptions.HighlightLastMove = _boIni.HighlightLastMove;
			frmOptions.HighlightLastMoveColor = _boIni.HighlightLastMoveColor;
			frmOptions.HighlightingBoxBorderWidth = _boIni.HighlightingBoxBorderWidth;
			frmOptions.HighlightCorrectPieceColor = _boIni.HighlightCorrectPieceColor;
			frmOptions.HighlightCandidateMoves = _boIni.HighlightCandidateMoves;
			frmOptions.HighlightBasedOnMoveEvaluation = _boIni.HighlightBasedOnMoveEvaluation;
			frmOptions.HighlightCandidateMoveStandardColor = _boIni.HighlightCandidateMoveStandardColor;
			frmOptions.HighlightCandidateMoveNotFirstRankedColor = _boIni.HighlightCandidateMoveNotFirstRankedColor;
			frmOptions.HighlightCandidateMoveInterestingColor = _boIni.HighlightCandidateMoveInterestingColor;
			frmOptions.HighlightCandidateMoveDubiosColor = _boIni.HighlightCandidateMoveDubiosColor;
			frmOptions.HighlightCandidateMoveGoodColor = _boIni.HighlightCandidateMoveGoodColor;
			frmOptions.HighlightCandidateMoveBadColor = _boIni.HighlightCandidateMoveBadColor;
			frmOptions.ArrowWidthStandard = _boIni.ArrowWidthStandard;
			frmOptions.ArrowWidthNotFirstRanked = _boIni.ArrowWidthNotFirstRanked;
			frmOptions.ArrowWidthGood = _boIni.ArrowWidthGood;
			frmOptions.ArrowWidthInteresting = _boIni.ArrowWidthInteresting;
			frmOptions.ArrowWidthDubios = _boIni.ArrowWidthDubios;
			frmOptions.ArrowWidthBad = _boIni.ArrowWidthBad;
			frmOptions.CandidateMoveListFont = _boIni.CandidateMoveListFont;
			frmOptions.WatchFile = _boIni.WatchFile;
			frmOptions.ArchiveFile = _boIni.BackUpFile;
			frmOptions.PlayerName = _boIni.PlayerName;
			frmOptions.Renderer = _boIni.Renderer;
			frmOptions.PopupWindowsBackgroundColor = _boIni.PopupWindowsBackgroundColor;
			frmOptions.CandidateMoveListFont = _boIni.CandidateMoveListFont;
			frmOptions.ChessboardPieceSetType = _boIni.ChessBoardPieceSetType;
			frmOptions.ChessboardWhiteSquareColor = _boIni.ChessboardWhiteSquareColor;
			frmOptions.ChessboardBlackSquareColor = _boIni.ChessBoardBlackSquareColor;
			frmOptions.LayoutNoColorForSubRepertoireTabs = _boIni.LayoutNoColorForSubRepertoireTabs;
			frmOptions.OptionTab = udtOptionTab;
			frmOptions.UpdateCheckMode = _boIni.UpdateCheckMode;
			frmOptions.UpdateCheckInterval = _boIni.UpdateCheckInterval;
			frmOptions.NoCheckForBetaVersion = _boIni.NoCheckForBetaVersion;
			frmOptions.NoBoardSounds = _boIni.NoBoardSounds;
			frmOptions.NoTrainingSounds = _boIni.NoTrainingSounds;
			frmOptions.XboardEnginePath = _boIni.XboardEnginePath;
			frmOptions.RunXboardEngineAnalysis = _boIni.RunXboardEngineAnalysis;
			frmOptions.RunXboardEngineAnalysisRawOutput = _boIni.RunXboardEngineAnalysisRawOutput;
			frmOptions.RunXboardEngineAnalysisSorting = _boIni.RunXboardEngineAnalysisSorting;
			frmOptions.ChessboardBorderColor = _boIni.BoardBorderColor;
			frmOptions.HideRankFileNames = _boIni.HideRankFileNames;
			frmOptions.ShowDialog();

			//if the closed form setting wasn`t abort
			if (frmOptions.Abort == false)
			{
				// These flags record which settings changed. The old value has to be compared with
				// the dialog value before _boIni is overwritten, and the expensive refreshes run
				// only after the ini has been saved.
				bool bRendererChanged = false;
				bool bCandidateMoveFontChanged = false;
				bool bSubRepColorChanged = false;

				//store the options settings to the window object
				_boIni.HighlightLastMove = frmOptions.HighlightLastMove;
				_boIni.HighlightLastMoveColor = frmOptions.HighlightLastMoveColor;
				_boIni.HighlightingBoxBorderWidth = frmOptions.HighlightingBoxBorderWidth;
				_boIni.HighlightCorrectPieceColor = frmOptions.HighlightCorrectPieceColor;
				_boIni.HighlightCandidateMoves = frmOptions.HighlightCandidateMoves;
				_boIni.HighlightBasedOnMoveEvaluation = frmOptions.HighlightBasedOnMoveEvaluation;
				_boIni.HighlightCandidateMoveStandardColor = frmOptions.HighlightCandidateMoveStandardColor;
				_boIni.HighlightCandidateMoveNotFirstRankedColor = frmOptions.HighlightCandidateMoveNotFirstRankedColor;
				_boIni.HighlightCandidateMoveInterestingColor = frmOptions.HighlightCandidateMoveInterestingColor;
				_boIni.HighlightCandidateMoveDubiosColor = frmOptions.HighlightCandidateMoveDubiosColor;
				_boIni.HighlightCandidateMoveGoodColor = frmOptions.HighlightCandidateMoveGoodColor;
				_boIni.HighlightCandidateMoveBadColor = frmOptions.HighlightCandidateMoveBadColor;
				_boIni.ArrowWidthStandard = frmOptions.ArrowWidthStandard;
				_boIni.ArrowWidthNotFirstRanked = frmOptions.ArrowWidthNotFirstRanked;
				_boIni.ArrowWidthGood = frmOptions.ArrowWidthGood;
				_boIni.ArrowWidthInteresting = frmOptions.ArrowWidthInteresting;
				_boIni.ArrowWidthDubios = frmOptions.ArrowWidthDubios;
				_boIni.ArrowWidthBad = frmOptions.ArrowWidthBad;
				_boIni.WatchFile = frmOptions.WatchFile;
				_boIni.BackUpFile = frmOptions.ArchiveFile;
				_boIni.PlayerName = frmOptions.PlayerName;
				_boIni.PopupWindowsBackgroundColor = frmOptions.PopupWindowsBackgroundColor;
				_boIni.ChessBoardPieceSetType = frmOptions.ChessboardPieceSetType;
				_boIni.ChessboardWhiteSquareColor = frmOptions.ChessboardWhiteSquareColor;
				_boIni.ChessBoardBlackSquareColor = frmOptions.ChessboardBlackSquareColor;
				_boIni.UpdateCheckMode = frmOptions.UpdateCheckMode;
				_boIni.UpdateCheckInterval = frmOptions.UpdateCheckInterval;
				_boIni.NoCheckForBetaVersion = frmOptions.NoCheckForBetaVersion;
				_boIni.NoBoardSounds = frmOptions.NoBoardSounds;
				_boIni.NoTrainingSounds = frmOptions.NoTrainingSounds;
				_boIni.XboardEnginePath = frmOptions.XboardEnginePath;
				_boIni.RunXboardEngineAnalysis = frmOptions.RunXboardEngineAnalysis;
				_boIni.RunXboardEngineAnalysisRawOutput = frmOptions.RunXboardEngineAnalysisRawOutput;
				_boIni.RunXboardEngineAnalysisSorting = frmOptions.RunXboardEngineAnalysisSorting;
				_boIni.BoardBorderColor = frmOptions.ChessboardBorderColor;
				_boIni.HideRankFileNames = frmOptions.HideRankFileNames;

				//update all background colors with the new background color
				UpdateBackGroundColors();

				//update the xboard chess engine
				UpdateXboardEngine();

				//if the sub rep tab color setting has changed, update the dock controls later
				if (_boIni.LayoutNoColorForSubRepertoireTabs != frmOptions.LayoutNoColorForSubRepertoireTabs)
				{
					bSubRepColorChanged = true;
				}
				_boIni.LayoutNoColorForSubRepertoireTabs = frmOptions.LayoutNoColorForSubRepertoireTabs;

				//get and store the candidate move list font
				if (_boIni.CandidateMoveListFont != frmOptions.CandidateMoveListFont)
				{
					bCandidateMoveFontChanged = true;
				}
				_boIni.CandidateMoveListFont = frmOptions.CandidateMoveListFont;

				//if the chessboard renderer setting has changed, update the renderer after save the new setting
				if (_boIni.Renderer != frmOptions.Renderer)
				{
					bRendererChanged = true;
				}
				_boIni.Renderer = frmOptions.Renderer;

				// Saved before the renderer and chessboards are refreshed, so those refreshes read
				// the stored values.
				_bomIniManager.SaveIni(_boIni);

				//update the renderer
				if (bRendererChanged)
					UpdateRenderer();

				//if the candidate move list font has changed, update the current candidate move list
				if (bCandidateMoveFontChanged && (_nActiveRepertoireIndex >= 0))
					UpdateCandidateListView();

				//update the current chessboard with the new piece set
				for (int i = 0; i < docMain.Documents.Length; i++)
				{
					SetChessboardPiecesAndColors((ChessBoardII)docMain.Documents[i].Controls[0]);
				}

				//if the sub rep tab option has changed, update the ui
				if (bSubRepColorChanged)
				{
					UpdateDockControlsUI();
				}

				//update the chessboard user interface
				UpdateChessboardUI();

				// True only when the dialog was confirmed. The values may still be the same as
				// before.
				return true;
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// Update the background color of all controls.
		/// </summary>
		private void UpdateBackGroundColors()
		{
			//set the new background color to different controls
			this.BackColor = _boIni.PopupWindowsBackgroundColor;
			docMain.BackColor = _boIni.PopupWindowsBackgroundColor;

			//The panels of the sub repertoire tabs use the background color of the popup windows
			tabRepertoireScore.BackColor = _boIni.PopupWindowsBackgroundColor;
			tabPosition.BackColor = _boIni.PopupWindowsBackgroundColor;
		}

		#region "Menu Actions"

		/// <summary>
		/// Action for the Menu Item Extra > Update training scores
		/// Activates when first click on menu item
		/// </summary>
		private void menuMainExtraUpdateTrainingScores_Activate(object sender, System.EventArgs e)
		{
			ImportPGNUpdateTraingScores();
		}

		/// <summary>
		/// Update the training scores without adding or changing any sub repertoire.
		/// </summary>
		private void ImportPGNUpdateTraingScores()
		{
			//open the option dialog
			bool bOk = ShowOptions(ChessPositionTrainer.Utilities.enmOptionTab.PGN);

			//test if after close the option window the pgn watch and player name fields are empty - this 
			//can be true, if the import games form are open
						
			//if user closed the form with click on ok
			if (bOk == true)
			{
				//if player name is emypt
				if (_boIni.PlayerName == String.Empty)
				{
					MessageBox.Show(GetLocalization("Message.NoPlayerName"), GetLocalization("Message.NoPlayerNameTitel"), MessageBoxButtons.OK);
					//reopen the options window
					ShowOptions(enmOptionTab.PGN);
				}
					//if the watch file setting is empty or the file not exists
				else if ((_boIni.WatchFile == String.Empty) || (File.Exists(_boIni.WatchFile) == false))
				{
					MessageBox.Show(GetLocalization("Message.NoPgnFile"), GetLocalization("Message.NoPgnFileTitel"), MessageBoxButtons.OK);
					//reopen the options window
					ShowOptions(enmOptionTab.PGN);
				}

				//check one more time that the pgn file and the player name isn't empty
				if ((_boIni.WatchFile != String.Empty) && (File.Exists(_boIni.WatchFile)) && (_boIni.PlayerName != String.Empty))
				{
					//disable the mainform
					this.Enabled = false;

					ImportGames frmImportGames = new ImportGames();
					frmImportGames.Init(_arrbomPositionManager, _arrbomCandidateMoveManager, _arrboSubRepertoire, _boIni.WatchFile, _boIni.PlayerName, enmImportMode.UpdateTrainingScores, _boIni);
					frmImportGames.ShowDialog();
					frmImportGames.Dispose();

					this.Enabled = true;

					UpdateUI();
				}
				
			}
		}

		/// <summary>
		/// Move the content of the tempory pgn games copied (buffer) file into an othe rarchive file.
		/// This has the effect that games, which has been already used to update training scores
		/// will not consider once more.
		/// Action for the Menu Item Extra > Move games buffer content to archive
		/// Activates when first click on menu item
		/// </summary>
		private void menuMainExtraCheckGamesMoveToArchive_Activate(object sender, System.EventArgs e)
		{
			//test if pgn watch file setting is empty or the file not exists
			if ((_boIni.BackUpFile == String.Empty) || (_boIni.WatchFile == String.Empty) || (File.Exists(_boIni.BackUpFile) == false) || (File.Exists(_boIni.WatchFile) == false))
			{
				MessageBox.Show(GetLocalization("Message.NoPgnFileForBack"), GetLocalization("Message.NoPgnFileForBackTitel"), MessageBoxButtons.OK);
				ShowOptions(enmOptionTab.PGN);
			}

			//test if the pgn watch file exists and if the archive file exists
			if ((_boIni.BackUpFile != String.Empty) && (_boIni.WatchFile != String.Empty) && (File.Exists(_boIni.BackUpFile)) && (File.Exists(_boIni.WatchFile)))
			{
				//read the whole game buffer file
				StreamReader srdGamesBuffer = File.OpenText(_boIni.WatchFile);
				string strBuffer = srdGamesBuffer.ReadToEnd();
				srdGamesBuffer.Close();

				//if the buffert has not been empty
				if (strBuffer != String.Empty)
				{
					//creat or open the archive file
					StreamWriter swtGamesArchive;
					// The earlier check requires the archive file to exist, so AppendText is
					// always used here. New games go to the end of the existing archive content.
					if (File.Exists(_boIni.BackUpFile))
						swtGamesArchive = File.AppendText(_boIni.BackUpFile);
					else
						swtGamesArchive = File.CreateText(_boIni.BackUpFile);

					//append the game buffer to the end of the archive file and close the file
					swtGamesArchive.Write(strBuffer);
					swtGamesArchive.Close();

					//delete the buffer game file
					File.Delete(_boIni.WatchFile);

					//create a new and empty buffer game file and close the file
					swtGamesArchive = File.CreateText(_boIni.WatchFile);
					swtGamesArchive.Close();
				}

				//show a user message
				MessageBox.Show(GetLocalization("Message.GamesCopiedIntoArchive"), GetLocalization("Message.GamesCopiedIntoArchiveTitel"), MessageBoxButtons.OK);
			}
		}

		/// <summary>
		/// Show all lastes new novelty
		/// Action for the Menu Item Extra > Show all lastest novelty
		/// Activates when first click on menu item
		/// </summary>
		private void menuMainExtraCheckGamesShowNovelities_Activate(object sender, System.EventArgs e)
		{
			//if player name is emypt
			if (_boIni.PlayerName == String.Empty)
			{
				MessageBox.Show(GetLocalization("Message.NoPlayerName"), GetLocalization("Message.NoPlayerNameTitel"), MessageBoxButtons.OK);
				//reopen the options window
				ShowOptions(enmOptionTab.PGN);
			}
				//if the watch file setting is empty or the file not exists
			else if ((_boIni.WatchFile == String.Empty) || (File.Exists(_boIni.WatchFile) == false) || (File.Exists(_boIni.WatchFile) == false))
			{
				MessageBox.Show(GetLocalization("Message.NoPgnFile"), GetLocalization("Message.NoPgnFileTitel"), MessageBoxButtons.OK);
				//reopen the options window
				ShowOptions(enmOptionTab.PGN);
			}

			//test if the pgn watch file exists
			if ((_boIni.WatchFile != String.Empty) && (File.Exists(_boIni.WatchFile)) && (File.Exists(_boIni.WatchFile)) && (_boIni.PlayerName != String.Empty))
			{
				//dispose form object; this guarantee that only one PGN games form will be show if the user clicks more than one time the
				//check game menu item. otherwise the form will be open several times!
				if (_frmPGNgames == null)
				{
					_frmPGNgames = new PGNGames();
					_frmPGNgames.Game_Selected += new EventHandler(this.Game_Selected);
				}
				else if (_frmPGNgames.IsDisposed == true)
				{
					_frmPGNgames = new PGNGames();
					_frmPGNgames.Game_Selected += new EventHandler(this.Game_Selected);
				}
				else
				{
					_frmPGNgames.Dispose();
					_frmPGNgames = new PGNGames();
					_frmPGNgames.Game_Selected += new EventHandler(this.Game_Selected);
				}

				//set the position of the pgn files window
				if ((_boIni.WindowStartPositionNoveltyX >= 0) && (_boIni.WindowStartPositionNoveltyY >= 0))
				{
					_frmPGNgames.StartPosition = FormStartPosition.Manual;
					_frmPGNgames.Location = new System.Drawing.Point(_boIni.WindowStartPositionNoveltyX, _boIni.WindowStartPositionNoveltyY);
				}

				_frmPGNgames.Show();
				// LoadGames is called after Show, so the window is already visible while the games
				// are loaded.
				_frmPGNgames.LoadGames(_bomMainRepertoireManager, _boIni, _bomIniManager, _arrbomPositionManager, _arrbomCandidateMoveManager);
			}
		}

		/// <summary>
		/// Activate a new repertoire after the player clicked on move novelity with ctrl key
		/// </summary>
		/// <returns></returns>
		/// <param name="source">
		/// A <see cref="System.Object"/>
		/// </param>
		/// <param name="e">
		/// A <see cref="System.EventArgs"/>
		/// </param>
		public void Game_Selected(Object source, System.EventArgs e)
		{
			//activate the new repertoire
			//****************************************************************

			try
			{
				//cast the eventargs to gameeventargs
				gameEventArgs objData = (gameEventArgs)e;

				//save training score in the current loaded sub repertoire
				SavePositionInfo();
				SaveSubRepertoire();

				//repertoire id is not empty - in that case
				if (objData.Repertoire != Guid.Empty)
				{
					// _bShowNovelty is set while the novelty is shown and cleared at the end of
					// the try block. If an exception is thrown, it stays set.
					_bShowNovelty = true;

					//save the repertoire to search
					Guid objRepertoireToFind = objData.Repertoire;

					//deactivate the current loaded sub repertoire
					if (_nActiveRepertoireIndex >= 0)
					{
						((Repertoire)_arrboSubRepertoire[_nActiveRepertoireIndex]).Active = false;
						_bomMainRepertoireManager.SaveRepertoire((Repertoire)_arrboSubRepertoire[_nActiveRepertoireIndex]);
					}

					//check all stored subrepertoires
					for (int i = 0; i < _arrboSubRepertoire.Count; i++)
					{
						//if the new repertoire was found
						if (((Repertoire)_arrboSubRepertoire[i]).GUID == objRepertoireToFind)
						{
							//set the new sub repertoire to active
							((Repertoire)_arrboSubRepertoire[i]).Active = true;

							//if the sub repertoire has to show again if it`s already hidden									
							((Repertoire)_arrboSubRepertoire[i]).Hide = false;

							//update the repertoire with the new active setting
							_bomMainRepertoireManager.SaveRepertoire((Repertoire)_arrboSubRepertoire[i]);

							//store this a new repertoire as active
							_nActiveRepertoireIndex = i;

							// Detaching the handler keeps the activation of the new document from
							// running the normal tab-change logic before _objChessboard points to
							// it.
							docMain.ActiveDocumentChanged -= docMain_ActiveDocumentChanged;

							//add a new dockcontrol
							AddSubRepertoireToDockControl((Repertoire)_arrboSubRepertoire[i], docMain.Documents.Length);
							
							docMain.Documents[docMain.Documents.Length - 1].Activate();
							
							//store the chessboard with the repertoire
							_objChessboard = (ChessBoardII)docMain.Documents[docMain.Documents.Length - 1].Controls[0];
							_objChessboard.Refresh();

							// Reattached right away, so later user tab changes are handled again.
							docMain.ActiveDocumentChanged += docMain_ActiveDocumentChanged;
						}
					}

					//update the document container - show the selected repertoire with active sub repertoire information etc.
					ShowSubRepertoire();

					//start a new game on the board
					NewGame(objData.FENnovelity, objData.ColorToMove);
					
					//mark the novelty move				
					_objChessboard.ChessBoardGui.Arrow(this._boIni.HighlightCandidateMoveStandardColor, this._boIni.ArrowWidthStandard, objData.moveFrom, objData.moveTo);

					_bShowNovelty = false;
				}
			}
			catch (Exception exc)
			{
				MessageBox.Show("An error occured while selecting the novelity move: " + exc.Message, "Application error");
			}
		}


		/// <summary>
		/// Action for the Menu Item Extra > Reset Layout to factory setting
		/// Activates when first click on menu item
		/// </summary>
		private void menuMainExtraResetLayout_Activate(object sender, System.EventArgs e)
		{
			//ask for confirmation
			if (MessageBox.Show(GetLocalization("Message.ResetLayoutConfirmation"), GetLocalization("Message.ResetLayoutConfirmationTitel"), MessageBoxButtons.YesNo) == DialogResult.Yes)
			{
				//reset all layout strings
				_boIni.LayoutInput = String.Empty;
				_boIni.LayoutTraining = String.Empty;
				_boIni.SandbarInput = String.Empty;
				_boIni.SandbarTraining = String.Empty;
				_boIni.LayoutCheckPGNgame = String.Empty;
				_boIni.WindowHeight = -1;
				_boIni.WindowWidth = -1;
				_boIni.WindowStartPositionMainX = -1;
				_boIni.WindowStartPositionMainY = -1;
				_boIni.WindowStartPositionNoveltyX = -1;
				_boIni.WindowStartPositionNoveltyY = -1;
				_bomIniManager.SaveIni(_boIni);
				// The training options are loaded first so that only their window geometry is
				// reset; their other values are kept when saved.
				LoadTrainingOptions();
				coTrainingOptions.WindowHeight = -1;
				coTrainingOptions.WindowWidth = -1;
				coTrainingOptions.WindowStartPositionX = -1;
				coTrainingOptions.WindowStartPositionY = -1;
				SaveTrainingOptions();

				// This flag tells other code that the layout was reset. The saved ini values alone
				// do not show it.
				_bLayoutSetBackToFactory = true;

				//user information
				MessageBox.Show(GetLocalization("Message.LayoutResettet"), GetLocalization("Message.LayoutResettetTitel"), MessageBoxButtons.OK);
			}
		}


		/// <summary>
		/// Action for the Menu Item Help > About
		/// Activates when first click on menu item
		/// </summary>
		private void menuMainHelpAbout_Activate(object sender, System.EventArgs e)
		{
			About frmAbout = new About();
			frmAbout.PopupWindowsBackgroundColor = _boIni.PopupWindowsBackgroundColor;
			frmAbout.ShowDialog();
		}

		/// <summary>
		/// Action for the Menu Item help > Documentation
		/// Activates when first click on menu item
		/// </summary>
		private void menuMainHelpDocumentation_Activate(object sender, System.EventArgs e)
		{
			try
			{
				if (this._boIni.Culture == enmCulture.German)
				{
					System.Diagnostics.Process.Start(@"http://www.position-trainer.example/download/Manual_3_2_DEUTSCH.pdf");
				}
				else
				{
					System.Diagnostics.Process.Start(@"http://www.position-trainer.example/download/Manual_3_2_ENGLISH.pdf");
				}
			}
			catch {}
		}

		/// <summary>
		/// Action for the Menu Item help > Support Project
		/// Activates when first click on menu item
		/// </summary>
		private void menuMainHelpSupportProject_Activate(object sender, System.EventArgs e)
		{
			Support frmSupport = new Support();
			frmSupport.Init(_boIni.PopupWindowsBackgroundColor);
			frmSupport.ShowDialog();

			// The dialog may have been disposed already by its own closing logic, so it is
			// disposed here only if it is still alive.
			if (frmSupport.IsDisposed == false)
				frmSupport.Dispose();
		}

		/// <summary>
		/// Action for the Menu Item help > Check for new version
		/// Activates when first click on menu item
		/// </summary>
		private void menuMainHelpCheckForNewVersion_Activate(object sender, System.EventArgs e)
		{
			UpdateCheckForLatestVersion();
		}


		/// <summary>
		/// Action for the Menu Item help > Bugs and Suggestions
		/// Activates when first click on menu item
		/// </summary>
		private void menuMainHelpBugReport_Activate(object sender, System.EventArgs e)
		{
			BugReport frmBugReport = new BugReport();
			frmBugReport.Init(_boIni.PopupWindowsBackgroundColor);
			frmBugReport.ShowDialog();

			if (frmBugReport.IsDisposed == false)
				frmBugReport.Dispose();
		}

		/// <summary>
		/// Update Check for the latest version of the program.
		/// </summary>
		private void UpdateCheckForLatestVersion()
		{
			try
			{
				string strProgramVersion = String.Empty;
				string strProgramVersionReleaseDate = String.Empty;
				string strProgramVersionNote = String.Empty;
				string strProgramVersionBeta = String.Empty;
				string strProgramVersionBetaNote = String.Empty;
				string strProgramVersionBetaReleaseDate = String.Empty;
				string strProgramPreviousVersions = String.Empty;

				//start internet connection test: thread with 10 seconds timeout. if timeout happend the connectivity state is cancel
				this._stateInternetConnectivity = ChessPositionTrainer.Utilities.enmState.Active;
				// The reachability probe runs on its own thread so the wait below can be capped.
				// It reports back only through _stateInternetConnectivity; Active is set just
				// before the start so the wait loop cannot see a value left from an earlier check.
				System.Threading.Thread threadIsConnected = new System.Threading.Thread(new System.Threading.ThreadStart(this.IsConnectedToInternet));
				threadIsConnected.Start();

				//thread execution pending
				System.DateTime dateTimeCheckStart = System.DateTime.Now;
				
				// Busy-wait on the UI thread that polls the state flag the probe thread writes. It
				// ends early once IsConnectedToInternet leaves Active (Pending on HTTP 200, Cancel
				// otherwise), or after about ten seconds. The form does not repaint or handle
				// input while this loop runs.
				do
				{
					//wait for execution threat
					if (this._stateInternetConnectivity != ChessPositionTrainer.Utilities.enmState.Active)
						break;
				}
				while (System.DateTime.Now.Subtract(dateTimeCheckStart).Seconds <= 10);

				//if more than 10 seconds elapsed
				if (this._stateInternetConnectivity == ChessPositionTrainer.Utilities.enmState.Active)
					threadIsConnected.Abort();

				//if no internet connection available
				if ((this._stateInternetConnectivity == ChessPositionTrainer.Utilities.enmState.Cancel) || (this._stateInternetConnectivity == ChessPositionTrainer.Utilities.enmState.Active))
				{
					//show user information
					MessageBox.Show(GetLocalization("Message.UpdateCheckFailed"), GetLocalization("Message.UpdateCheckFailedTitel"), MessageBoxButtons.OK);
				}
				else
				{
					System.Xml.XmlTextReader txtReader = null;

					txtReader = new System.Xml.XmlTextReader(@"http://www.position-trainer.example/CPT_Updates.xml");
					// DTDs are refused, so a feed that declares a document type makes Read throw.
					// The outer catch then shows the same failure message as a missing connection.
					txtReader.DtdProcessing = System.Xml.DtdProcessing.Prohibit;

					string strNodeAdd = string.Empty;

					if (this._boIni.Culture == enmCulture.German)
						strNodeAdd = "German";

					while(txtReader.Read())
					{
						if (txtReader.NodeType == System.Xml.XmlNodeType.Element)
						{
							// Each tag is compared separately rather than with else-if. ReadString
							// moves the reader past the element text, and any tag not in this list
							// is skipped.
							if(txtReader.LocalName.Equals("CurrentVersion"))
								strProgramVersion = txtReader.ReadString();
							if(txtReader.LocalName.Equals("CurrentVersionReleaseDate"))
								strProgramVersionReleaseDate = txtReader.ReadString();
							if(txtReader.LocalName.Equals("CurrentVersionNote" + strNodeAdd))
								strProgramVersionNote = txtReader.ReadString();
							if(txtReader.LocalName.Equals("PreviousVersions" + strNodeAdd))
								strProgramPreviousVersions = txtReader.ReadString();
							if(txtReader.LocalName.Equals("BetaVersion"))
								strProgramVersionBeta = txtReader.ReadString();
							if(txtReader.LocalName.Equals("BetaVersionReleaseDate"))
								strProgramVersionBetaReleaseDate = txtReader.ReadString();
							if(txtReader.LocalName.Equals("BetaVersionNote" + strNodeAdd))
								strProgramVersionBetaNote = txtReader.ReadString();
						}
					}
					txtReader.Close();

					//compare with the installed version
					if (strProgramVersion != ChessPositionTrainer.components.Consts.APPLICATION_RELEASE_VERSION)
					{
						//show user information
						MessageBox.Show(string.Format(GetLocalization("Message.UpdateCheckNewVersion"), strProgramVersion, strProgramVersionReleaseDate), GetLocalization("Message.UpdateCheckNewVersionTitel"), MessageBoxButtons.OK);
					}
					else if ((strProgramVersionBeta != ChessPositionTrainer.components.Consts.APPLICATION_BETA_VERSION) && (!this._boIni.NoCheckForBetaVersion))
					{
						//show user information
						MessageBox.Show(string.Format(GetLocalization("Message.UpdateCheckNewVersion"), strProgramVersionBeta, strProgramVersionBetaReleaseDate), GetLocalization("Message.UpdateCheckNewVersionTitel"), MessageBoxButtons.OK);
					}
					else
					{
						//show user information
						MessageBox.Show(GetLocalization("Message.UpdateCheckNoNewVersion") + " " + strProgramVersionReleaseDate, GetLocalization("Message.UpdateCheckNoNewVersionTitel"), MessageBoxButtons.OK);
					}
	
					//save the last update date
					_boIni.LastUpdateDateCheck = System.DateTime.Now;
					_bomIniManager.SaveIni(_boIni);

					//show the version information window
					ProgramUpdate frmProgramUpdate = new ProgramUpdate();
					frmProgramUpdate.Init(strProgramVersion, strProgramVersionNote, strProgramVersionReleaseDate, strProgramPreviousVersions, strProgramVersionBeta,
						strProgramVersionBetaNote, strProgramVersionBetaReleaseDate, this._boIni.PopupWindowsBackgroundColor);
					frmProgramUpdate.ShowDialog();

					if (frmProgramUpdate.IsDisposed == false)
						frmProgramUpdate.Dispose();
				}
			}
			catch (Exception exc)
			{
				//show user information
				MessageBox.Show(GetLocalization("Message.UpdateCheckFailed"), GetLocalization("Message.UpdateCheckFailedTitel"), MessageBoxButtons.OK);
			}
		}

		/// <summary>
		/// Check if internet connection to the program homepage is available
		/// </summary>
		private void IsConnectedToInternet()
		{
			try
			{
				System.Net.HttpWebRequest req = (System.Net.HttpWebRequest)System.Net.WebRequest.Create("http://www.position-trainer.example");
				// GetResponse throws for error status codes and network failures. The catch turns
				// both into Cancel, so any result except 200 ends as Cancel.
				System.Net.HttpWebResponse res = (System.Net.HttpWebResponse)req.GetResponse();

				// if internet connetion avaiable webservice gets a response
				if ((int)res.StatusCode == 200)
				{
					//set imagelist to pending image
					this._stateInternetConnectivity = ChessPositionTrainer.Utilities.enmState.Pending;
				}
				else
				{
					//set imagelist to cancel image
					this._stateInternetConnectivity = ChessPositionTrainer.Utilities.enmState.Cancel;
				}
				res.Close();
			}
			catch
			{
				//set imagelist to cancel image
				this._stateInternetConnectivity = ChessPositionTrainer.Utilities.enmState.Cancel;
			}
		}

		#endregion

		#region "Candidate Move Context Menie Actions"

		/// <summary>
		/// Action for the context menue item "No Notation"
		/// </summary>
		/// <param name="sender">
		/// A <see cref="System.Object"/>
		/// </param>
		/// <param name="e">
		/// A <see cref="System.EventArgs"/>
		/// </param>
		private void menuCandidateMoveNoNotation_Click(object sender, System.EventArgs e)
		{
			// The row stored when the context menu opened is selected first, so the shared handler
			// acts on the row that was right-clicked. -1 means no row was under the cursor, and
			// the existing selection is used.
			if (_nCandidateMovesContextMenuSelectedRow >= 0)
				lvCandidateMoves.Items[_nCandidateMovesContextMenuSelectedRow].Selected = true;

			// An empty evaluation removes the annotation. The list then shows just the SAN move.
			ChangeCandidateMoveEvaluation(String.Empty);
		}

		/// <summary>
		/// Action for the context menue item "Good Move"
		/// </summary>
		/// <param name="sender">
		/// A <see cref="System.Object"/>
		/// </param>
		/// <param name="e">
		/// A <see cref="System.EventArgs"/>
		/// </param>
		private void menuCandidateMoveGoodMove_Click(object sender, System.EventArgs e)
		{
			if (_nCandidateMovesContextMenuSelectedRow >= 0)
				lvCandidateMoves.Items[_nCandidateMovesContextMenuSelectedRow].Selected = true;

			ChangeCandidateMoveEvaluation("!");
		}

		/// <summary>
		/// Action for the context menue item "Interesting Move"
		/// </summary>
		/// <param name="sender">
		/// A <see cref="System.Object"/>
		/// </param>
		/// <param name="e">
		/// A <see cref="System.EventArgs"/>
		/// </param>
		private void menuCandidateMoveInterestingMove_Click(object sender, System.EventArgs e)
		{
			if (_nCandidateMovesContextMenuSelectedRow >= 0)
				lvCandidateMoves.Items[_nCandidateMovesContextMenuSelectedRow].Selected = true;

			ChangeCandidateMoveEvaluation("!?");
		}

		/// <summary>
		/// Action for the context menue item "Excellent Move"
		/// </summary>
		/// <param name="sender">
		/// A <see cref="System.Object"/>
		/// </param>
		/// <param name="e">
		/// A <see cref="System.EventArgs"/>
		/// </param>
		private void menuCandidateMoveExcellentMove_Click(object sender, System.EventArgs e)
		{
			if (_nCandidateMovesContextMenuSelectedRow >= 0)
				lvCandidateMoves.Items[_nCandidateMovesContextMenuSelectedRow].Selected = true;

			ChangeCandidateMoveEvaluation("!!");
		}

		/// <summary>
		/// Action for the context menue item "Bad Move"
		/// </summary>
		/// <param name="sender">
		/// A <see cref="System.Object"/>
		/// </param>
		/// <param name="e">
		/// A <see cref="System.EventArgs"/>
		/// </param>
		private void menuCandidateMoveBadMove_Click(object sender, System.EventArgs e)
		{
			if (_nCandidateMovesContextMenuSelectedRow >= 0)
				lvCandidateMoves.Items[_nCandidateMovesContextMenuSelectedRow].Selected = true;

			ChangeCandidateMoveEvaluation("?");
		}

		/// <summary>
		/// Action for the context menue item "Dubiose Move"
		/// </summary>
		/// <param name="sender">
		/// A <see cref="System.Object"/>
		/// </param>
		/// <param name="e">
		/// A <see cref="System.EventArgs"/>
		/// </param>
		private void menuCandidateMoveDubiousMove_Click(object sender, System.EventArgs e)
		{
			if (_nCandidateMovesContextMenuSelectedRow >= 0)
				lvCandidateMoves.Items[_nCandidateMovesContextMenuSelectedRow].Selected = true;

			ChangeCandidateMoveEvaluation("?!");
		}

		/// <summary>
		/// Action for the context menue item "Blunder"
		/// </summary>
		/// <param name="sender">
		/// A <see cref="System.Object"/>
		/// </param>
		/// <param name="e">
		/// A <see cref="System.EventArgs"/>
		/// </param>
		private void menuCandidateMoveBlunder_Click(object sender, System.EventArgs e)
		{
			if (_nCandidateMovesContextMenuSelectedRow >= 0)
				lvCandidateMoves.Items[_nCandidateMovesContextMenuSelectedRow].Selected = true;

			ChangeCandidateMoveEvaluation("??");
		}

		/// <summary>
		/// Action for the context menue item "Move Up"
		/// </summary>
		/// <param name="sender">
		/// A <see cref="System.Object"/>
		/// </param>
		/// <param name="e">
		/// A <see cref="System.EventArgs"/>
		/// </param>
		private void menuCandidateMoveUp_Click(object sender, System.EventArgs e)
		{
			if (_nCandidateMovesContextMenuSelectedRow >= 0)
				lvCandidateMoves.Items[_nCandidateMovesContextMenuSelectedRow].Selected = true;

			MoveUp();
		}

		/// <summary>
		/// Action for the context menue item "Move Down"
		/// </summary>
		/// <param name="sender">
		/// A <see cref="System.Object"/>
		/// </param>
		/// <param name="e">
		/// A <see cref="System.EventArgs"/>
		/// </param>
		private void menuCandidateMoveDown_Click(object sender, System.EventArgs e)
		{
			if (_nCandidateMovesContextMenuSelectedRow >= 0)
				lvCandidateMoves.Items[_nCandidateMovesContextMenuSelectedRow].Selected = true;

			MoveDown();
		}

		/// <summary>
		/// Action for the context menue item "Delete"
		/// </summary>
		/// <param name="sender">
		/// A <see cref="System.Object"/>
		/// </param>
		/// <param name="e">
		/// A <see cref="System.EventArgs"/>
		/// </param>
		private void menuCandidateMoveDelete_Click(object sender, System.EventArgs e)
		{
			// Delete uses the stored right-clicked row directly, not the list selection, and warns
			// if no row was under the cursor.
			if (_nCandidateMovesContextMenuSelectedRow >= 0)
				DeleteCandidateMove(_nCandidateMovesContextMenuSelectedRow);
			else
				MessageBox.Show(GetLocalization("Message.NoMoveSelected"), GetLocalization("Message.NoMoveSelectedTitel"), MessageBoxButtons.OK);
		}

		/// <summary>
		/// Change the evaluation on the selected candidate move
		/// </summary>
		/// <param name="strNewMoveEvaluation">
		/// A <see cref="System.String"/>
		/// </param>
		private void ChangeCandidateMoveEvaluation(string strNewMoveEvaluation)
		{
			//if something has been selected
			if (lvCandidateMoves.Items.SelectedIndicies.Count > 0)
			{
				//get the currently selected list item as integer
				int nCurrentListIndex = Convert.ToInt16(lvCandidateMoves.Items.SelectedIndicies[0]);

				//Set the new user evaluation to the currently selected candidate move
				_boCandidateMove[nCurrentListIndex].MoveEvaluation = strNewMoveEvaluation;

				//save data in database
				((CandidateMoveManager)_arrbomCandidateMoveManager[_nActiveRepertoireIndex]).SaveCandidateMove(_boCandidateMove[nCurrentListIndex], true);

				//display the new notation in the listview
				lvCandidateMoves.Items[nCurrentListIndex].SubItems[1].Text = _boCandidateMove[nCurrentListIndex].SANMove + _boCandidateMove[nCurrentListIndex].MoveEvaluation;
			}
			else
			{
				MessageBox.Show(GetLocalization("Message.NoMoveSelected"), GetLocalization("Message.NoMoveSelectedTitel"), MessageBoxButtons.OK);
			}
		}
		#endregion

		#region "Position Evaluation Context Menü actions"

		/// <summary>
		/// Action for the context menue item "None"
		/// </summary>
		/// <param name="sender">
		/// A <see cref="System.Object"/>
		/// </param>
		/// <param name="e">
		/// A <see cref="System.EventArgs"/>
		/// </param>
		private void cmnPositionEvaluationNone_Click(object sender, System.EventArgs e)
		{
			// An empty string clears the position evaluation.
			ChangePositionEvaluation(String.Empty);
		}

		/// <summary>
		/// Action for the context menue item "White is winning"
		/// </summary>
		/// <param name="sender">
		/// A <see cref="System.Object"/>
		/// </param>
		/// <param name="e">
		/// A <see cref="System.EventArgs"/>
		/// </param>
		private void cmnPositionEvaluationWhiteDecisive_Click(object sender, System.EventArgs e)
		{
			ChangePositionEvaluation("+-");
		}

		/// <summary>
		/// Action for the context menue item "White has a big advantage"
		/// </summary>
		/// <param name="sender">
		/// A <see cref="System.Object"/>
		/// </param>
		/// <param name="e">
		/// A <see cref="System.EventArgs"/>
		/// </param>
		private void cmnPositionEvaluationWhiteClear_Click(object sender, System.EventArgs e)
		{
			ChangePositionEvaluation("±");
		}

		/// <summary>
		/// Action for the context menue item "White has a slightly advantage"
		/// </summary>
		/// <param name="sender">
		/// A <see cref="System.Object"/>
		/// </param>
		/// <param name="e">
		/// A <see cref="System.EventArgs"/>
		/// </param>
		private void cmnPositionEvaluationWhiteSlight_Click(object sender, System.EventArgs e)
		{
			ChangePositionEvaluation("²");
		}

		/// <summary>
		/// Action for the context menue item "The position is equal"
		/// </summary>
		/// <param name="sender">
		/// A <see cref="System.Object"/>
		/// </param>
		/// <param name="e">
		/// A <see cref="System.EventArgs"/>
		/// </param>
		private void cmnPositionEvaluationBalanced_Click(object sender, System.EventArgs e)
		{
			ChangePositionEvaluation("=");
		}

		/// <summary>
		/// Action for the context menue item "Black has a slightly advantage"
		/// </summary>
		/// <param name="sender">
		/// A <see cref="System.Object"/>
		/// </param>
		/// <param name="e">
		/// A <see cref="System.EventArgs"/>
		/// </param>
		private void cmnPositionEvaluationBlackSlight_Click(object sender, System.EventArgs e)
		{
			ChangePositionEvaluation("³");
		}

		/// <summary>
		/// Action for the context menue item "Black has a big advantage"
		/// </summary>
		/// <param name="sender">
		/// A <see cref="System.Object"/>
		/// </param>
		/// <param name="e">
		/// A <see cref="System.EventArgs"/>
		/// </param>
		private void cmnPositionEvaluationBlackClear_Click(object sender, System.EventArgs e)
		{
			ChangePositionEvaluation("µ");
		}

		/// <summary>
		/// Action for the context menue item "Black is winning"
		/// </summary>
		/// <param name="sender">
		/// A <see cref="System.Object"/>
		/// </param>
		/// <param name="e">
		/// A <see cref="System.EventArgs"/>
		/// </param>
		private void cmnPositionEvaluationBlackDecisive_Click(object sender, System.EventArgs e)
		{
			ChangePositionEvaluation("-+");
		}

		/// <summary>
		/// Action for the context menue item "The position is unclear"
		/// </summary>
		/// <param name="sender">
		/// A <see cref="System.Object"/>
		/// </param>
		/// <param name="e">
		/// A <see cref="System.EventArgs"/>
		/// </param>
		private void cmnPositionEvaluationBlackUnclear_Click(object sender, System.EventArgs e)
		{
			ChangePositionEvaluation("÷");
		}

		/// <summary>
		/// Action for the context menue item "Black has compensation for the material"
		/// </summary>
		/// <param name="sender">
		/// A <see cref="System.Object"/>
		/// </param>
		/// <param name="e">
		/// A <see cref="System.EventArgs"/>
		/// </param>
		private void cmnPositionEvaluationBlackCompensation_Click(object sender, System.EventArgs e)
		{
			ChangePositionEvaluation("©");
		}



		#endregion
	}
	#endregion
}
