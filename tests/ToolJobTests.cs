/*
 * Drives the main window through its menu items, looked up by name, the way a user would.
 * NewRepertoire builds a fresh repertoire in a private temp folder, plays 1.e4 e5 on its board and
 * only then installs the test's handler for every modal dialog. The handler fills or presses each
 * dialog in turn. Results are read back from the stored files through the position, candidate-move
 * and ini managers rather than from the screen. Every helper that touches _coWindow needs
 * NewRepertoire to have run first, and Dispose tears down the window before the folder.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Cafechess.Control.Chessboard;
using Cafechess.General.Chess;
using ChessPositionTrainer.components;
using ChessPositionTrainer.Forms;
using ChessPositionTrainer.Forms.Helpers;
using ChessPositionTrainer.Training;
using ChessPositionTrainer.Utilities;
using Xunit;

namespace ChessPositionTrainer.Tests
{
	/// <summary>
	/// The main window's tools (training, PGN and EPD import and export, checking the player's
	/// games, options, language, engine, DGT board, help and maintenance), each driven through its
	/// menu, dialogs and board as the user drives it.
	/// </summary>
	public class ToolJobTests : IDisposable
	{
		/// <summary>
		/// Both FENs stop after the en-passant field, which is the form the asserts compare against
		/// the board's FenNotation and the stored positions; e3 and e6 are the squares the double
		/// pawn steps passed over.
		/// </summary>
		private const string FEN_AFTER_E4 = "rnbqkbnr/pppppppp/8/8/4P3/8/PPPP1PPP/RNBQKBNR b KQkq e3";
		private const string FEN_AFTER_E5 = "rnbqkbnr/pppp1ppp/8/4p3/4P3/8/PPPP1PPP/RNBQKBNR w KQkq e6";

		/// <summary>
		/// xUnit builds a new instance for each test, so each test gets its own folder; the "N"
		/// format gives the Guid as 32 hex digits without hyphens.
		/// </summary>
		private readonly string _strFolder = Path.Combine(Path.GetTempPath(), "cpt-" + Guid.NewGuid().ToString("N"));
		/// <summary>
		/// Stays null until NewRepertoire runs, which is why Dispose checks it.
		/// </summary>
		private MainWindow _coWindow;

		public ToolJobTests()
		{
			// The folder must exist before NewRepertoire writes Mine.xmr and the Italian
			// sub-repertoire files into it.
			Directory.CreateDirectory(_strFolder);
		}

		public void Dispose()
		{
			if (_coWindow != null)
			{
				_coWindow.Dispose();
			}
			// Runs after the window is disposed and removes the folder recursively, together with
			// every repertoire, PGN and EPD file the test made.
			Directory.Delete(_strFolder, true);
		}

		private string PathOf(string strFile)
		{
			return Path.Combine(_strFolder, strFile);
		}

		/// <summary>
		/// A new repertoire "Mine" with the White sub-repertoire "Italian", made through the New
		/// menu, with 1.e4 e5 entered on its board; then each dialog goes to the given handler.
		/// </summary>
		private IChessboardGui NewRepertoire(Action<Form> fnDialog)
		{
			_coWindow = new MainWindow(string.Empty);
			// The sub-repertoire's files become Italian.xmp and Italian.xmc beside Mine.xmr, which
			// StoredPosition and MovesIn read back.
			_coWindow.NewRepertoire(PathOf("Mine.xmr"), "Italian");
			IChessboardGui igui = Board.ChessBoardGui;
			// The moves go through the board's validation, as a user's move would, so the window
			// stores them; the import test later finds e5 under the position after 1.e4.
			igui.Validation.Move(Pieces.WhitePawn, "e2", "e4");
			igui.Validation.Move(Pieces.BlackPawn, "e7", "e5");
			// The handler is installed only after the pump, so no dialog raised while the moves
			// are processed can reach it.
			_coWindow.Pump(300);
			_coWindow.OnDialog = fnDialog;
			return igui;
		}

		private ChessBoardII Board
		{
			get { return _coWindow.Get<ChessBoardII>("_objChessboard"); }
		}

		private static void Type(Control ctlParent, string strName, string strText)
		{
			// Sets the text directly, with no key events, and leaves the dialog open for the
			// handler to press OK.
			MainWindow.Find(ctlParent, delegate(Control ctl) { return ctl.Name == strName; }).Text = strText;
		}

		private static Ini StoredSettings()
		{
			// Reads the settings file afresh, so an assert sees what the window saved rather than
			// its in-memory Ini.
			return new IniManager(MainWindow.IniFile).GetIni();
		}

		private Position StoredPosition(string strFEN)
		{
			return new PositionManager(PathOf("Italian.xmp")).GetPosition(strFEN);
		}

		/// <summary>
		/// Pumps until the condition holds, at most the given time.
		/// </summary>
		private void WaitFor(Func<bool> fnDone, int nMilliseconds)
		{
			// Checks the condition before each pump and pumps at most nMilliseconds/100 times: 250
			// gives two pumps, about 200 ms, and anything under 100 gives none.
			for (int i = 0; i < nMilliseconds / 100 && !fnDone(); i++)
			{
				_coWindow.Pump(100);
			}
		}

		/// <summary>
		/// The candidate moves stored in the file for the position, sorted, comma-separated.
		/// </summary>
		private static string MovesIn(string strFile, string strFEN)
		{
			// A null result counts as no moves and yields an empty string; sorting makes the text
			// independent of stored order, so e5 and c5 give "c5,e5".
			string[] arrstrSAN = Array.ConvertAll(new CandidateMoveManager(strFile).GetCandidateMoves(strFEN) ?? new CandidateMove[0], m => m.SANMove);
			Array.Sort(arrstrSAN);
			return string.Join(",", arrstrSAN);
		}

		private static Form OpenForm<T>()
		{
			// Returns the first open form of type T, or null when none is open.
			foreach (Form frm in Application.OpenForms)
			{
				if (frm is T)
				{
					return frm;
				}
			}
			return null;
		}

		[Fact]
		public void TrainingStartsFromTheMenuThroughItsWizardAndClosingItShowsTheMainWindowAgain()
		{
			// The options are global, so they are loaded before the test changes them and written
			// back in the finally block even if an assert fails.
			TrainingOptions boStoredOptions = TrainingOptions.Load();
			try
			{
				TrainingOptions boOptions = new TrainingOptions();
				// Forces the wizard to show when training starts, so its pages run through the
				// handler below.
				boOptions.ShowWizardAlways = true;
				boOptions.Save();
				int nWizardPages = 0;
				bool bTrainingOptions = false;
				NewRepertoire(delegate(Form frmDialog)
				{
					if (frmDialog is Training.WindowsForms.Options)
					{
						bTrainingOptions = true;
						frmDialog.Close();
					}
					else if (frmDialog is TrainingWizard)
					{
						Divelements.WizardFramework.Wizard wiz = (Divelements.WizardFramework.Wizard)MainWindow.Find(frmDialog, delegate(Control ctl) { return ctl is Divelements.WizardFramework.Wizard; });
						// A player who knows a third of the repertoire: the user plays the line.
						((TrackBar)frmDialog.Controls.Find("trackBarKnowledge", true)[0]).Value = 35;
						// Presses Next until the finish page and then Finish. The counter grows
						// only while the wizard is visible, so it ends as the number of presses,
						// capped at 20; the later assert that it exceeds one shows at least Next
						// and Finish were pressed.
						while (frmDialog.Visible && nWizardPages++ < 20)
						{
							// The mnemonic ampersand is removed so the caption passed to Press
							// matches the button text.
							MainWindow.Press(wiz, wiz.SelectedPage is Divelements.WizardFramework.FinishPage ? wiz.FinishText.Replace("&", "") : wiz.NextText.Replace("&", ""));
						}
					}
				});
				_coWindow.Click("menuMainTrainingStart");
				_coWindow.Pump(1000);

				Form frmTraining = OpenForm<Training.WindowsForms.TrainingCenter>();
				Assert.NotNull(frmTraining);
				Assert.True(nWizardPages > 1);
				Assert.False(_coWindow.Form.Visible);
				ChessBoardII ctlTrainingBoard = (ChessBoardII)frmTraining.Controls.Find("chessBoard", true)[0];
				// Training starts from the initial position even though the main board stood after
				// 1.e4 e5.
				Assert.Equal(Consts.FEN_START_POSITION, ctlTrainingBoard.ChessBoardGui.FenNotation);
				// Its options dialog opens on the training options.
				foreach (ToolStripItem tsiItem in ((ToolStrip)frmTraining.Controls.Find("tbTraining", true)[0]).Items)
				{
					// The item is matched by its English caption.
					if (tsiItem.Text == "Options")
					{
						tsiItem.PerformClick();
					}
				}
				Assert.True(bTrainingOptions);

				// Closing the training window must bring the hidden main window back.
				frmTraining.Close();
				_coWindow.Pump(500);
				Assert.True(_coWindow.Form.Visible);
				Assert.Null(OpenForm<Training.WindowsForms.TrainingCenter>());
			}
			finally
			{
				boStoredOptions.Save();
			}
		}

		[Fact]
		public void GamesImportedIntoTheCurrentAndANewSubRepertoireBecomeTheirCandidateMoves()
		{
			// One game, 1.e4 c5 2.Nf3; after 1.e4 the setup already holds e5.
			File.WriteAllText(PathOf("games.pgn"), "[Event \"Club\"]\n[White \"A\"]\n[Black \"B\"]\n[Result \"*\"]\n\n1. e4 c5 2. Nf3 *\n");
			NewRepertoire(delegate(Form frmDialog)
			{
				if (frmDialog is ImportOptions)
				{
					MainWindow.Press(frmDialog, "btnOK");
				}
				else if (frmDialog is RepertoireInfoDialog)
				{
					((RepertoireInfoDialog)frmDialog).RepertoireName = "Sicilian";
					MainWindow.Press(frmDialog, "OK");
				}
				else if (!(frmDialog is ImportGames))
				{
					MainWindow.FillFileDialog(frmDialog, PathOf("games.pgn"));
				}
			});

			_coWindow.Click("menuMainSubRepertoireImportIntoCurrent");
			// Importing into the current sub-repertoire adds c5 beside e5 and resets the board to
			// the start.
			Assert.Equal("c5,e5", MovesIn(PathOf("Italian.xmc"), FEN_AFTER_E4));
			Assert.Equal(Consts.FEN_START_POSITION, Board.ChessBoardGui.FenNotation);

			_coWindow.Click("menuMainSubRepertoireImportIntoNew");
			// The new sub-repertoire takes its files from the name given in RepertoireInfoDialog
			// and holds only the game's c5.
			Assert.Equal("c5", MovesIn(PathOf("Sicilian.xmc"), FEN_AFTER_E4));
		}
		[Fact]
		public void ThePlayersGamesUpdateTrainingScoresShowNoveltiesAndGoToTheArchive()
		{
			string strGames = "[Event \"Club\"]\n[White \"Me\"]\n[Black \"X\"]\n[Result \"*\"]\n\n1. e4 e5 *\n\n" +
				"[Event \"Club\"]\n[White \"Me\"]\n[Black \"Y\"]\n[Result \"*\"]\n\n1. e4 c5 *\n";
			File.WriteAllText(PathOf("watched.pgn"), strGames);
			// The archive starts empty, so afterwards it must equal the watched games exactly.
			File.WriteAllText(PathOf("archive.pgn"), string.Empty);
			NewRepertoire(delegate(Form frmDialog)
			{
				if (frmDialog is Options)
				{
					Type(frmDialog, "txtWatchFile", PathOf("watched.pgn"));
					Type(frmDialog, "txtArchiveFile", PathOf("archive.pgn"));
					Type(frmDialog, "txtPlayerName", "Me");
					MainWindow.Press(frmDialog, "btnOK");
				}
			});

			// The first game played the repertoire's 1.e4, the second met 1...c5, not in it.
			_coWindow.Click("menuMainExtraUpdateTrainingScores");
			// The newest result is the first character of TrainingResults.
			Assert.StartsWith("1", StoredPosition(Consts.FEN_START_POSITION).TrainingResults);
			Assert.StartsWith("0", StoredPosition(FEN_AFTER_E4).TrainingResults);
			Assert.Equal("Me", StoredSettings().PlayerName);

			_coWindow.Click("menuMainExtraCheckGamesShowNovelities");
			Form frmNovelties = OpenForm<PGNGames>();
			ListView lvGames = (ListView)MainWindow.Find(frmNovelties, delegate(Control ctl) { return ctl is ListView; });
			ListViewItem lviNovelty = Assert.Single(lvGames.Items.Cast<ListViewItem>());
			// Only the second game leaves the repertoire, so there is one row, and column 6 shows
			// the novelty as "1... c5".
			Assert.Equal("1... c5", lviNovelty.SubItems[6].Text);
			lviNovelty.Selected = true;
			// OnItemActivate is protected, so reflection raises ItemActivate as a double-click
			// would; the board then goes to the position before the novelty.
			typeof(ListView).GetMethod("OnItemActivate", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(lvGames, new object[] { EventArgs.Empty });
			_coWindow.Pump(300);
			Assert.Equal(FEN_AFTER_E4, Board.ChessBoardGui.FenNotation);
			frmNovelties.Close();

			_coWindow.Click("menuMainExtraCheckGamesMoveToArchive");
			Assert.Equal(strGames, File.ReadAllText(PathOf("archive.pgn")));
			// The watched file is emptied once its games are moved.
			Assert.Equal(string.Empty, File.ReadAllText(PathOf("watched.pgn")));
		}

		[Fact]
		public void TheSubRepertoireIsExportedAsPgnAndEpdAndTheEpdImportedIntoANewOne()
		{
			// Captured by the handler and set before each menu click, so one handler answers every
			// step's file dialog with a different name.
			string strFile = null;
			NewRepertoire(delegate(Form frmDialog)
			{
				if (frmDialog is ImportEpdOptions)
				{
					((CheckBox)frmDialog.Controls.Find("chkAddNewPositions", true)[0]).Checked = true;
					MainWindow.Press(frmDialog, "btnOK");
				}
				else if (frmDialog is ExportOptions)
				{
					MainWindow.Press(frmDialog, "btnOK");
				}
				else if (frmDialog is ExportEpdOptions)
				{
					MainWindow.Press(frmDialog, "OK");
				}
				else if (frmDialog is RepertoireInfoDialog)
				{
					((RepertoireInfoDialog)frmDialog).RepertoireName = "Copy";
					MainWindow.Press(frmDialog, "OK");
				}
				else if (!(frmDialog is Export || frmDialog is ExportEpd || frmDialog is ImportEpd))
				{
					MainWindow.FillFileDialog(frmDialog, PathOf(strFile));
				}
			});

			strFile = "mine.pgn";
			_coWindow.Click("menuMainSubRepertoireExport");
			Assert.Contains("1. e4 e5", File.ReadAllText(PathOf("mine.pgn")));

			strFile = "mine.epd";
			_coWindow.Click("menuMainSubRepertoireExportEPD");
			Assert.Contains(FEN_AFTER_E4, File.ReadAllText(PathOf("mine.epd")));

			// The new sub-repertoire "Copy" is the one the EPD import then fills, reusing the path
			// mine.epd.
			_coWindow.Click("menuMainSubRepertoireAddNewRepertoire");
			_coWindow.Click("menuMainSubRepertoireImportEPD");
			Assert.NotNull(new PositionManager(PathOf("Copy.xmp")).GetPosition(FEN_AFTER_E4));
		}

		[Fact]
		public void AChangedOptionLandsInTheSettingsAndRecoloursTheBoardAndTheLanguageSwitches()
		{
			// The language items change the thread's UI culture, so it is saved here and restored
			// in finally.
			CultureInfo coCulture = Thread.CurrentThread.CurrentUICulture;
			try
			{
				NewRepertoire(delegate(Form frmDialog)
				{
					if (frmDialog is Options)
					{
						// As the colour dialog behind the button sets it.
						((Options)frmDialog).ChessboardWhiteSquareColor = Color.FromArgb(255, 0, 0);
						((Options)frmDialog).HighlightLastMove = true;
						MainWindow.Press(frmDialog, "btnOK");
					}
				});
				_coWindow.Click("menuMainExtraOptions");
				// Compared as ARGB values because Color equality also compares names.
				Assert.Equal(Color.FromArgb(255, 0, 0).ToArgb(), StoredSettings().ChessboardWhiteSquareColor.ToArgb());
				using (Bitmap bmpBoard = new Bitmap(Board.Width, Board.Height))
				{
					Board.DrawToBitmap(bmpBoard, new Rectangle(Point.Empty, Board.Size));
					bool bRed = false;
					// Samples every fourth pixel each way, a sixteenth of the board, and stops at
					// the first pure red one.
					for (int x = 0; x < bmpBoard.Width && !bRed; x += 4)
					{
						for (int y = 0; y < bmpBoard.Height && !bRed; y += 4)
						{
							bRed = bmpBoard.GetPixel(x, y).ToArgb() == Color.FromArgb(255, 0, 0).ToArgb();
						}
					}
					Assert.True(bRed);
				}

				// The last move is framed, White's with Black to move and Black's with White to move.
				Board.ChessBoardGui.Validation.Move(Pieces.WhiteKnight, "g1", "f3");
				_coWindow.Pump(300);
				Assert.Contains(" f3 f3", Board.ChessBoardGui.LayerNotation);
				Board.ChessBoardGui.Validation.Move(Pieces.BlackKnight, "b8", "c6");
				_coWindow.Pump(300);
				Assert.Contains(" c6 c6", Board.ChessBoardGui.LayerNotation);

				GlacialComponents.Controls.GlacialList lvCandidateMoves = _coWindow.Get<GlacialComponents.Controls.GlacialList>("lvCandidateMoves");
				_coWindow.Click("menuMainExtraLanguageGerman");
				Assert.Equal(enmCulture.German, StoredSettings().Culture);
				// The German header is read before switching back, so it can be shown to differ
				// from the English "Move".
				string strGerman = lvCandidateMoves.Columns[1].Text;
				_coWindow.Click("menuMainExtraLanguageEnglish");
				Assert.Equal(enmCulture.English, StoredSettings().Culture);
				Assert.Equal("Move", lvCandidateMoves.Columns[1].Text);
				Assert.NotEqual("Move", strGerman);
			}
			finally
			{
				Thread.CurrentThread.CurrentUICulture = coCulture;
			}
		}

		[Fact]
		public void EngineAnalysisShowsTheEnginesLinesForTheBoard()
		{
			NewRepertoire(null);
			// The engine the options dialog names: Debian's gnuchess, which speaks xboard.
			_coWindow.Get<Ini>("_boIni").XboardEnginePath = "/usr/games/gnuchess";
			_coWindow.Click("menuMainExtraEngine");
			TextBox txtAnalysis = _coWindow.Get<TextBox>("txtXboardAnalysis");
			// Up to 100 pumps of 200 ms, about 20 seconds, ending at the first non-blank text.
			for (int i = 0; i < 100 && txtAnalysis.Text.Trim() == string.Empty; i++)
			{
				_coWindow.Pump(200);
			}
			// A line of the engine: depth, score, time, nodes and moves from the position after 1.e4 e5.
			Assert.Matches(@"\d+\s+[-+]\d+\.\d+\s+[\d.]+\s+\d+\s+[KQRBN]?[a-h]", txtAnalysis.Text);
			_coWindow.Click("menuMainExtraEngine");
			// The same menu item toggles the engine off, leaving the window's XboardEngine field
			// null.
			Assert.Null(_coWindow.Get<object>("XboardEngine"));
		}

		[Fact]
		public void MovesOnTheDgtBoardLandInTurnAsCandidateMovesNotWhenSwitchedOffAndAgainAfterTraining()
		{
			// The position the four DGT moves lead to from 1.e4 e5.
			const string FEN_AFTER_A6 = "r1bqkbnr/1ppp1ppp/p1n5/1B2p3/4P3/5N2/PPPP1PPP/RNBQK2R w KQkq -";
			NewRepertoire(delegate(Form frmDialog) { frmDialog.Close(); });
			_coWindow.Click("mnDgtSupport");
			DgtElectronicBoardCpt.DgtElectronicBoard coBoard = _coWindow.Get<DgtElectronicBoardCpt.DgtElectronicBoard>("_coDgtElectronicBoard");
			// Each move is the piece letter, the from-square and the to-square, pumped separately
			// so the window handles them one by one.
			foreach (string strMove in new string[] { "NG1-F3", "NB8-C6", "BF1-B5", "PA7-A6" })
			{
				coBoard.PlayMove(strMove);
				_coWindow.Pump(300);
			}
			// Nf3 is stored under the position after 1...e5.
			Assert.Equal("Nf3", MovesIn(PathOf("Italian.xmc"), FEN_AFTER_E5));
			Assert.Equal(FEN_AFTER_A6, Board.ChessBoardGui.FenNotation);

			// Switched off, Bc4 is ignored; switched on, after a training session, Ba4 lands.
			_coWindow.Click("mnDgtSupport");
			coBoard.PlayMove("BB5-C4");
			// Clicking twice switches support off and back on, so Bc4 is played only while it is
			// off.
			_coWindow.Click("mnDgtSupport");
			_coWindow.Click("menuMainTrainingStart");
			_coWindow.Pump(1000);
			OpenForm<Training.WindowsForms.TrainingCenter>().Close();
			_coWindow.Pump(500);
			_coWindow.Get<DgtElectronicBoardCpt.DgtElectronicBoard>("_coDgtElectronicBoard").PlayMove("BB5-A4");
			_coWindow.Pump(300);
			// Only Ba4 is stored after 3...a6, showing the earlier Bc4 was ignored.
			Assert.Equal("Ba4", MovesIn(PathOf("Italian.xmc"), FEN_AFTER_A6));
		}

		[Fact]
		public void HelpDialogsOpenAndClose()
		{
			string strDialogs = string.Empty;
			NewRepertoire(delegate(Form frmDialog)
			{
				// Records each dialog's type name in order with a trailing space, then closes it.
				strDialogs += frmDialog.GetType().Name + " ";
				frmDialog.Close();
			});
			_coWindow.Click("menuMainHelpAbout");
			_coWindow.Click("menuMainHelpSupportProject");
			_coWindow.Click("menuMainHelpBugReport");
			Assert.Equal("About Support BugReport ", strDialogs);
			// The window must not stay disabled once the dialogs close.
			Assert.True(_coWindow.Form.Enabled);
		}

		[Fact]
		public void MaintenanceRunsOnTheSubRepertoireAndTheLayoutIsReset()
		{
			IChessboardGui igui = NewRepertoire(null);
			// 1...c5 beside 1...e5, and only the position after c5 has a computer evaluation.
			_coWindow.Click("menuMainMoveBackward");
			igui.Validation.Move(Pieces.BlackPawn, "c7", "c5");
			_coWindow.Pump(300);
			// The first position manager in the window's list is the one for the sub-repertoire
			// just made.
			PositionManager bomPositionManager = (PositionManager)_coWindow.Get<System.Collections.ArrayList>("_arrbomPositionManager")[0];
			Position boPosition = bomPositionManager.GetPosition("rnbqkbnr/pp1ppppp/8/2p5/4P3/8/PPPP1PPP/RNBQKBNR w KQkq c6");
			boPosition.ComputerEvaluation = -0.5;
			// Only the position after c5 gets an evaluation before the maintenance items run.
			bomPositionManager.SavePosition(boPosition, true);
			_coWindow.Click("menuMainExtraFixPositionNotations");
			_coWindow.Click("menuMainSubRepertoireRunBacksolvingComputer");
			_coWindow.Click("menuMainSubRepertoireRunBacksolvingInformator");
			Assert.Equal("e4", MovesIn(PathOf("Italian.xmc"), Consts.FEN_START_POSITION));
			// The -0.5 reached the position after 1.e4, whose only evaluated child is c5.
			Assert.Equal(-0.5, StoredPosition(FEN_AFTER_E4).ComputerEvaluation);
			Assert.True(_coWindow.Form.Enabled);

			_coWindow.Click("menuMainViewPositionList");
			Assert.True(_coWindow.Get<TD.SandDock.DockControl>("tabPositionList").IsInContainer);
			_coWindow.Click("menuMainExtraResetLayout");
			// The layout reset stores -1 as the window width.
			Assert.Equal(-1, StoredSettings().WindowWidth);
		}
	}
}
