/*
 * Drives the main window's repertoire jobs end to end through the MainWindow helper, then checks
 * the result on screen and by reading the repertoire files back with fresh managers. Each test
 * gets its own temporary folder, made in the constructor and deleted in Dispose. Open installs one
 * OnDialog handler that fills each modal dialog from the fields _strPath, _strName and _strFen, so
 * a test sets those fields before the click that opens the dialog. Play, ClickCell and
 * ContextMenuOn stand in for the user's input, and StoredMoves, StoredPosition and
 * SubRepertoiresIn read the files named after a sub-repertoire in the folder.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Cafechess.Control.Chessboard;
using ChessPositionTrainer.components;
using ChessPositionTrainer.Utilities;
using GlacialComponents.Controls;
using ICSharpCode.SharpZipLib.Zip;
using Xunit;

namespace ChessPositionTrainer.Tests
{
	/// <summary>
	/// The main window's repertoire jobs (repertoires, sub-repertoires, candidate moves, the
	/// position data), driven through its menus, dialogs, lists and board as the user drives them.
	/// </summary>
	public class RepertoireJobTests : IDisposable
	{
		/// <summary>
		/// FENs without the move counters, in the form Board.FenNotation and the stored files are
		/// compared against; the last field is the en passant square left by the double pawn step.
		/// </summary>
		private const string FEN_AFTER_E4 = "rnbqkbnr/pppppppp/8/8/4P3/8/PPPP1PPP/RNBQKBNR b KQkq e3";
		private const string FEN_AFTER_E4_E5 = "rnbqkbnr/pppp1ppp/8/4p3/4P3/8/PPPP1PPP/RNBQKBNR w KQkq e6";

		/// <summary>
		/// xunit makes a new instance for each test, so each test writes its repertoire files into
		/// a folder of its own.
		/// </summary>
		private readonly string _strFolder = Path.Combine(Path.GetTempPath(), "cpt-" + Guid.NewGuid().ToString("N"));
		/// <summary>
		/// Stays null until Open runs; tests that start the window again dispose the previous one
		/// and call Open, which replaces it.
		/// </summary>
		private MainWindow _coWindow;
		/// <summary>What the next dialogs are filled with: a file path, a sub-repertoire name, a FEN.</summary>
		private string _strPath, _strName, _strFen;

		public RepertoireJobTests()
		{
			Directory.CreateDirectory(_strFolder);
		}

		public void Dispose()
		{
			// A test that failed before Open has no window to dispose; the window goes before the
			// folder it has files in.
			if (_coWindow != null)
			{
				_coWindow.Dispose();
			}
			Directory.Delete(_strFolder, true);
		}

		private string InFolder(string strFile)
		{
			return Path.Combine(_strFolder, strFile);
		}

		/// <summary>
		/// Opens the window on the given last repertoire, its dialogs filled in from the fields.
		/// </summary>
		private void Open(string strLastRepertoire)
		{
			// A fresh MainWindow rewrites the settings file with this last repertoire; an empty
			// string opens the window on no repertoire.
			_coWindow = new MainWindow(strLastRepertoire);
			// The handler reads the fields when a dialog opens, not when Open runs, so a value set
			// just before a Click is the one used.
			_coWindow.OnDialog = delegate(Form frmDialog)
			{
				if (frmDialog is RepertoireInfoDialog)
				{
					((RepertoireInfoDialog)frmDialog).RepertoireName = _strName;
					MainWindow.Press(frmDialog, "OK");
				}
				else if (frmDialog is SubRepertoireSelection)
				{
					// The first combo box of the selection dialog; an item is chosen by its Name,
					// and if no name matches, the dialog's own selection is confirmed with OK.
					ComboBox cbo = (ComboBox)MainWindow.Find(frmDialog, delegate(Control ctl) { return ctl is ComboBox; });
					// The loop does not stop at a match, so with two equal names the last one is
					// selected.
					foreach (Repertoire boRepertoire in cbo.Items)
					{
						if (boRepertoire.Name == _strName)
						{
							cbo.SelectedItem = boRepertoire;
						}
					}
					MainWindow.Press(frmDialog, "OK");
				}
				else if (frmDialog is EditPosition)
				{
					((EditPosition)frmDialog).FEN = _strFen;
					// The FEN is set on the dialog before OK, so the board and the files take
					// _strFen.
					MainWindow.Press(frmDialog, "OK");
				}
				else if (!(frmDialog is DBactionWindow))
				{
					// DBactionWindow gets no input here; every other modal dialog is taken for a
					// file dialog and given _strPath.
					MainWindow.FillFileDialog(frmDialog, _strPath);
				}
			};
		}

		/// <summary>
		/// A new repertoire Mine.xmr whose first sub-repertoire is named as given.
		/// </summary>
		private void NewRepertoire(string strSubRepertoire)
		{
			// NewRepertoire in MainWindow swaps in its own handler for the New menu and then
			// restores the one Open set, so later dialogs are again filled from the fields.
			Open(string.Empty);
			_strPath = InFolder("Mine.xmr");
			_strName = strSubRepertoire;
			_coWindow.NewRepertoire(_strPath, strSubRepertoire);
		}

		private void AddSubRepertoire(string strName)
		{
			// The name must be set first: the info dialog opens and is answered during Click,
			// which pumps messages for 300 ms.
			_strName = strName;
			_coWindow.Click("menuMainSubRepertoireAddNewRepertoire");
		}

		private IChessboardGui Board
		{
			// Read from the window's field on each use rather than kept, so it is the board of
			// whatever window _coWindow is now.
			get { return _coWindow.Get<ChessBoardII>("_objChessboard").ChessBoardGui; }
		}

		/// <summary>
		/// Plays moves on the board (SAN), as the user drags them: the board takes the focus.
		/// </summary>
		private void Play(params string[] arrstrMoves)
		{
			// The board is given the focus first, as a drag would give it; Validation.Move returns
			// false for a move it refuses, and the assertion then names that move.
			_coWindow.Get<ChessBoardII>("_objChessboard").Select();
			foreach (string strMove in arrstrMoves)
			{
				Assert.True(Board.Validation.Move(strMove), strMove);
				_coWindow.Pump(50);
			}
		}

		private GlacialList List(string strName)
		{
			return _coWindow.Get<GlacialList>(strName);
		}

		/// <summary>
		/// Clicks a cell of one of the window's lists with the given mouse button.
		/// </summary>
		private void ClickCell(GlacialList lv, int nRow, int nColumn, MouseButtons udtButton)
		{
			// The point lies 2 pixels inside the column's left edge and in the middle of the row:
			// with a header 20 high and rows 16 high, row 1 gives y = 20 + 16 + 8 = 44.
			MouseEventArgs e = new MouseEventArgs(udtButton, 1, lv.GetColumnScreenX(nColumn) + 2, lv.HeaderHeight + nRow * lv.ItemHeight + lv.ItemHeight / 2, 0);
			// The protected handlers are invoked through Control's methods, which reach the list's
			// overrides, in the order a real click raises them: down, up, click.
			typeof(Control).GetMethod("OnMouseDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(lv, new object[] { e });
			typeof(Control).GetMethod("OnMouseUp", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(lv, new object[] { e });
			typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(lv, new object[] { e });
			_coWindow.Pump(100);
		}

		/// <summary>
		/// Right-clicks a row of a list and picks an item of the context menu that opens.
		/// </summary>
		private void ContextMenuOn(GlacialList lv, int nRow, int nColumn, string strMenuItem)
		{
			// The right click selects the row and sets up the list's context menu before the item
			// is picked.
			ClickCell(lv, nRow, nColumn, MouseButtons.Right);
			MenuItem mni = _coWindow.Get<MenuItem>(strMenuItem);
			// Checks that the item belongs to this list's context menu, so the click acts on the
			// row just selected.
			Assert.Same(lv.ContextMenu, mni.Parent);
			mni.PerformClick();
			_coWindow.Pump(100);
		}

		/// <summary>
		/// A new manager for each call reads the file from disk, so what the window saved is
		/// checked, not what it holds in memory; tests below expect null for a position without
		/// moves.
		/// </summary>
		private CandidateMove[] StoredMoves(string strSubRepertoire, string strFen)
		{
			return new CandidateMoveManager(InFolder(strSubRepertoire + ".xmc")).GetCandidateMoves(strFen);
		}

		private Position StoredPosition(string strSubRepertoire, string strFen)
		{
			return new PositionManager(InFolder(strSubRepertoire + ".xmp")).GetPosition(strFen);
		}

		private Repertoire[] SubRepertoiresIn(string strFile)
		{
			return new RepertoireManager(InFolder(strFile)).GetAllRepertoires();
		}

		[Fact]
		public void ARepertoireOpenedThroughTheMenuIsReopenedAtTheNextStart()
		{
			NewRepertoire("Italian");
			Play("e4");
			// The window is closed, and a fresh one with no last repertoire loads Mine.xmr through
			// the Load menu's file dialog.
			_coWindow.Dispose();

			Open(string.Empty);
			_strPath = InFolder("Mine.xmr");
			_coWindow.Click("menuMainRepertoireLoad");
			Assert.Equal(FEN_AFTER_E4, Board.FenNotation);
			_coWindow.Dispose();

			// Started with Mine.xmr as the last repertoire, the window brings back the
			// sub-repertoire's tab, its board at 1.e4 and the move list.
			Open(InFolder("Mine.xmr"));
			Assert.Equal("Italian", Assert.Single(_coWindow.Get<TD.SandDock.DocumentContainer>("docMain").Documents).Text);
			Assert.Equal(FEN_AFTER_E4, Board.FenNotation);
			Assert.Equal("e4", List("lvMoves").Items[0].SubItems[1].Text);
		}

		[Fact]
		public void ClosingARepertoireTakesItsTabsAwayAndDeletingItRemovesItsFiles()
		{
			NewRepertoire("Italian");
			Play("e4");
			// Closing takes the tabs away but leaves the files on disk.
			_coWindow.Click("menuMainRepertoireClose");
			Assert.Empty(_coWindow.Get<TD.SandDock.DocumentContainer>("docMain").Documents);
			Assert.True(File.Exists(InFolder("Italian.xmc")));

			_strPath = InFolder("Mine.xmr");
			_coWindow.Click("menuMainRepertoireLoad");
			// Closed and opened once more, the Moves panel is still shown in its dock, with a height.
			_coWindow.Click("menuMainRepertoireClose");
			_coWindow.Click("menuMainRepertoireLoad");
			Control ctlMoves = _coWindow.Get<Control>("tabMoveList");
			Control ctlDock = _coWindow.Get<Control>("leftSandDock");
			Assert.True(ctlMoves.Visible);
			// A positive height of the overlap means part of the Moves panel lies inside the left
			// dock, not beyond it.
			Assert.True(System.Drawing.Rectangle.Intersect(ctlMoves.RectangleToScreen(ctlMoves.ClientRectangle), ctlDock.RectangleToScreen(ctlDock.ClientRectangle)).Height > 0);
			// The right strip lies inside the window, and a taller window leaves the Score panel at its height.
			Assert.True(_coWindow.Form.ClientRectangle.Contains(_coWindow.Get<Control>("rightSandDock").Bounds));
			int nMovesTop = ctlMoves.RectangleToScreen(ctlMoves.ClientRectangle).Top;
			// 100 pixels taller, the window must not move the Moves panel's top.
			_coWindow.Form.Height += 100;
			_coWindow.Pump(200);
			Assert.Equal(nMovesTop, ctlMoves.RectangleToScreen(ctlMoves.ClientRectangle).Top);
			// The delete confirmation is answered Yes; afterwards no file is left in the folder
			// and the title falls back to the application's.
			_coWindow.Answer = "Yes";
			_coWindow.Click("menuMainRepertoireDelete");
			Assert.Empty(Directory.GetFiles(_strFolder));
			Assert.Equal(Consts.APPLICATION_TITLE, _coWindow.Form.Text);
		}

		[Fact]
		public void TheZipBackupHoldsTheFilesOfTheRepertoireAndItsSubRepertoires()
		{
			NewRepertoire("Italian");
			Play("e4");
			// The save dialog of the ZIP backup gets this path.
			_strPath = InFolder("Backup.zip");
			_coWindow.Click("menuMainRepertoireZIP");

			using (ZipFile zip = new ZipFile(InFolder("Backup.zip")))
			{
				Assert.NotNull(zip.GetEntry("Mine.xmr"));
				ZipEntry entry = zip.GetEntry("Italian.xmc");
				using (StreamReader sr = new StreamReader(zip.GetInputStream(entry)))
				{
					// The zipped file holds the same text as the candidate move file on disk.
					Assert.Equal(File.ReadAllText(InFolder("Italian.xmc")), sr.ReadToEnd());
				}
			}
		}

		[Fact]
		public void SubRepertoiresAreAddedSwitchedClosedAndRenamed()
		{
			NewRepertoire("Italian");
			Play("e4");
			AddSubRepertoire("Spanish");
			TD.SandDock.DocumentContainer docMain = _coWindow.Get<TD.SandDock.DocumentContainer>("docMain");
			Assert.Equal(2, docMain.Documents.Length);
			// A newly added sub-repertoire opens on the start position in its own tab.
			Assert.Equal(Consts.FEN_START_POSITION, Board.FenNotation);
			Play("d4");

			// Back to the first tab: its board, its moves.
			docMain.Documents[0].Activate();
			_coWindow.Pump(200);
			Assert.Equal(FEN_AFTER_E4, Board.FenNotation);
			// Switching tabs marks the first sub-repertoire as active in the stored repertoire.
			Assert.True(SubRepertoiresIn("Mine.xmr")[0].Active);

			// Closed after a move on its board: the tab goes, the one left shows its board, the
			// sub-repertoire stays in the repertoire, hidden.
			Play("e5");
			// The e5 played just before is kept: shown again, the tab returns at 1.e4 e5.
			_coWindow.Click("menuMainSubRepertoireClose");
			Assert.Equal("Spanish", Assert.Single(docMain.Documents).Text);
			Assert.True(_coWindow.Get<ChessBoardII>("_objChessboard").Visible);
			Assert.True(Array.Find(SubRepertoiresIn("Mine.xmr"), r => r.Name == "Italian").Hide);
			// Picked in the sub-repertoire list, it is shown again.
			ClickCell(List("lvSubRepertoires"), 0, 0, MouseButtons.Left);
			Assert.Equal(2, docMain.Documents.Length);
			Assert.Equal(FEN_AFTER_E4_E5, Board.FenNotation);

			// Renamed through its info dialog: files and tab follow the name.
			_strName = "Giuoco Piano";
			_coWindow.Click("menuMainSubRepertoireInfo");
			Assert.Equal("Giuoco Piano", docMain.ActiveDocument.Text);
			Assert.Equal("e4", Assert.Single(StoredMoves("Giuoco Piano", Consts.FEN_START_POSITION)).SANMove);
			Assert.False(File.Exists(InFolder("Italian.xmc")));
		}

		[Fact]
		public void AnExistingRepertoireIsAddedAsSubRepertoireAndRemovedAgainAsARepertoireOfItsOwn()
		{
			NewRepertoire("Italian");
			Play("e4");
			// Removing takes the sub-repertoire out of Mine.xmr and leaves it as a repertoire of
			// its own, Italian.xmr.
			_coWindow.Click("menuMainSubRepertoireRemove");
			Assert.Empty(_coWindow.Get<TD.SandDock.DocumentContainer>("docMain").Documents);
			Assert.Empty(SubRepertoiresIn("Mine.xmr"));
			Assert.True(File.Exists(InFolder("Italian.xmr")));

			_strPath = InFolder("Italian.xmr");
			// Added back, the file Italian.xmr no longer exists and the board returns to 1.e4.
			_coWindow.Click("menuMainSubRepertoireAddExisting");
			Assert.Equal("Italian", Assert.Single(SubRepertoiresIn("Mine.xmr")).Name);
			Assert.Equal(FEN_AFTER_E4, Board.FenNotation);
			Assert.False(File.Exists(InFolder("Italian.xmr")));
		}

		[Fact]
		public void DeletingASubRepertoireRemovesItsFiles()
		{
			NewRepertoire("Italian");
			AddSubRepertoire("Spanish");
			Play("e4");
			// Spanish is the active tab after AddSubRepertoire, so it is the one deleted once Yes
			// confirms.
			_coWindow.Answer = "Yes";
			_coWindow.Click("menuMainSubRepertoireDelete");
			Assert.Equal("Italian", Assert.Single(SubRepertoiresIn("Mine.xmr")).Name);
			Assert.False(File.Exists(InFolder("Spanish.xmc")));
			Assert.False(File.Exists(InFolder("Spanish.xmp")));
		}

		[Fact]
		public void SaveKeepsThePositionDataAndRestartGoesBackToTheStart()
		{
			NewRepertoire("Italian");
			Play("e4");
			_coWindow.Get<TextBox>("txtPositionLabel").Text = "King's pawn";
			// Index 2 of the marking list is stored as CriticalLine, as checked below.
			_coWindow.Get<ComboBox>("cboPositionMarking").SelectedIndex = 2;
			_coWindow.Get<CheckBox>("chkTrainingPosition").Checked = false;
			_coWindow.Get<TextBox>("txtPositionPersonalEvaluation").Text = "0.3";
			_coWindow.Get<TextBox>("txtPositionComputerEvaluation").Text = "-0.25";
			_coWindow.Get<ComboBox>("cboPositionEvaluation").SelectedIndex = 3;
			// The evaluation's text is read back from the list rather than written out in the
			// test.
			string strEvaluation = _coWindow.Get<ComboBox>("cboPositionEvaluation").Text;
			_coWindow.Click("menuMainSubRepertoireSave");

			Position boPosition = StoredPosition("Italian", FEN_AFTER_E4);
			Assert.Equal("King's pawn", boPosition.Lable);
			Assert.Equal(enmPositionToDo.CriticalLine, boPosition.ToDo);
			Assert.False(boPosition.ForTraining);
			Assert.Equal(0.3, boPosition.PositionPersonalEvaluation);
			Assert.Equal(-0.25, boPosition.ComputerEvaluation);
			Assert.Equal(strEvaluation, boPosition.PositionEvaluation);

			_coWindow.Click("menuMainSubRepertoireRestart");
			Assert.Equal(Consts.FEN_START_POSITION, Board.FenNotation);
			// After Restart, Refresh lists the one labelled position.
			_coWindow.Click("menuMainSubRepertoireRefresh");
			Assert.Equal(1, List("lvPositionList").Items.Count);
			Assert.Equal("King's pawn", List("lvPositionList").Items[0].Text);
		}

		[Fact]
		public void CopyingALineTakesItsMovesIntoTheOtherSubRepertoire()
		{
			NewRepertoire("Italian");
			AddSubRepertoire("Spanish");
			// The moves go to Spanish, the active tab; _strName then picks Italian in the
			// selection dialog of the copy.
			Play("e4", "e5", "Nf3");
			_strName = "Italian";
			_coWindow.Click("menuMainSubRepertoireCopy");
			Assert.Equal("e4", Assert.Single(StoredMoves("Italian", Consts.FEN_START_POSITION)).SANMove);
			Assert.Equal("e5", Assert.Single(StoredMoves("Italian", FEN_AFTER_E4)).SANMove);
			Assert.Equal("Nf3", Assert.Single(StoredMoves("Italian", FEN_AFTER_E4_E5)).SANMove);
		}

		[Fact]
		public void SplittingMovesTheLineFromHereToTheOtherSubRepertoire()
		{
			NewRepertoire("Italian");
			AddSubRepertoire("Spanish");
			Play("e4", "e5", "Nf3");
			// One move back, the current position is the one after 1.e4 e5; Italian gets Nf3 from
			// it, and Spanish keeps 1.e4 but loses e5.
			_coWindow.Click("menuMainMoveBackward");
			_strName = "Italian";
			_coWindow.Click("menuMainSubRepertoireSplit");
			Assert.Equal("Nf3", Assert.Single(StoredMoves("Italian", FEN_AFTER_E4_E5)).SANMove);
			Assert.Null(StoredMoves("Spanish", FEN_AFTER_E4));
			Assert.Equal("e4", Assert.Single(StoredMoves("Spanish", Consts.FEN_START_POSITION)).SANMove);
		}

		[Fact]
		public void MergingMovesAllMovesIntoTheOtherSubRepertoireAndDropsThisOne()
		{
			NewRepertoire("Italian");
			Play("d4");
			AddSubRepertoire("Spanish");
			Play("e4", "e5");
			// Spanish is merged into Italian after Yes: Italian then holds both first moves, d4
			// and e4.
			_strName = "Italian";
			_coWindow.Answer = "Yes";
			_coWindow.Click("menuMainSubRepertoireMerge");
			Assert.Equal("Italian", Assert.Single(SubRepertoiresIn("Mine.xmr")).Name);
			Assert.Equal(2, StoredMoves("Italian", Consts.FEN_START_POSITION).Length);
			Assert.Equal("e5", Assert.Single(StoredMoves("Italian", FEN_AFTER_E4)).SANMove);
			Assert.Equal("Italian", Assert.Single(_coWindow.Get<TD.SandDock.DocumentContainer>("docMain").Documents).Text);
		}

		[Fact]
		public void CandidateMovesAreOrderedAnnotatedMarkedCommentedAndDeleted()
		{
			NewRepertoire("Italian");
			// Three lines from the start position, e4 e5, e4 c5 and d4; the list shows e4 first
			// and d4 in row 1.
			Play("e4", "e5");
			_coWindow.Click("menuMainSubRepertoireRestart");
			Play("e4", "c5");
			_coWindow.Click("menuMainSubRepertoireRestart");
			Play("d4");
			_coWindow.Click("menuMainSubRepertoireRestart");
			GlacialList lv = List("lvCandidateMoves");
			Assert.Equal("d4", lv.Items[1].SubItems[1].Text);

			// Up: d4 becomes the first candidate.
			ClickCell(lv, 1, 2, MouseButtons.Left);
			_coWindow.Click("menuMainMoveUp");
			Assert.Equal(1, Array.Find(StoredMoves("Italian", Consts.FEN_START_POSITION), m => m.SANMove == "d4").Order);
			Assert.Equal("d4", lv.Items[0].SubItems[1].Text);
			ContextMenuOn(lv, 0, 1, "menuCandidateMoveDown");
			ContextMenuOn(lv, 1, 1, "menuCandidateMoveUp");
			Assert.Equal("d4", lv.Items[0].SubItems[1].Text);

			// Annotation from the context menu, best-move mark and comment in the list.
			ContextMenuOn(lv, 1, 1, "menuCandidateMoveInterestingMove");
			Assert.Equal("e4!?", lv.Items[1].SubItems[1].Text);
			// A click in column 0 marks the best move; setting the comment cell's text is saved at
			// once, as the read-back shows.
			ClickCell(lv, 1, 0, MouseButtons.Left);
			lv.Items[1].SubItems[4].Text = "open game";
			CandidateMove boE4 = Array.Find(StoredMoves("Italian", Consts.FEN_START_POSITION), m => m.SANMove == "e4");
			Assert.Equal("!?", boE4.MoveEvaluation);
			Assert.True(boE4.BestMove);
			Assert.Equal("open game", boE4.Comment);

			// Delete e4, which has two replies after it: confirmed, then gone with both lines.
			_coWindow.Answer = "Yes";
			// Deleting e4 after Yes also removes the positions after 1.e4 e5 and 1.e4 c5.
			ContextMenuOn(lv, 1, 1, "menuCandidateMoveDelete");
			Assert.Equal("d4", Assert.Single(StoredMoves("Italian", Consts.FEN_START_POSITION)).SANMove);
			Assert.Null(StoredMoves("Italian", FEN_AFTER_E4));
			Assert.Null(StoredPosition("Italian", FEN_AFTER_E4_E5));
			Assert.Null(StoredPosition("Italian", "rnbqkbnr/pp1ppppp/8/2p5/4P3/8/PPPP1PPP/RNBQKBNR w KQkq c6"));
			Assert.Single(lv.Items);
		}

		[Fact]
		public void TheMoveListIsCopiedToTheClipboard()
		{
			NewRepertoire("Italian");
			Play("e4", "e5", "Nf3");
			_coWindow.Click("menuMainMoveCopyToClipboard");
			// Each full move gets its own numbered line; a lone white move is followed by a space.
			Assert.Equal("1. e4 e5" + Environment.NewLine + "2. Nf3 ", Clipboard.GetText());
		}

		[Fact]
		public void MarkedNamedAndLeafPositionsAreFoundAndMarksAndAScoreReset()
		{
			NewRepertoire("Italian");
			Play("e4");
			_coWindow.Get<TextBox>("txtPositionLabel").Text = "King's pawn";
			// Index 2 marks the position after 1.e4 as critical, which NextCritical then finds
			// from the start.
			_coWindow.Get<ComboBox>("cboPositionMarking").SelectedIndex = 2;
			Play("e5");
			_coWindow.Click("menuMainSubRepertoireRestart");

			_coWindow.Click("menuMainPositionNextCritical");
			Assert.Equal(FEN_AFTER_E4, Board.FenNotation);
			_coWindow.Click("menuMainSubRepertoireRestart");
			_coWindow.Click("menuMainPositionNextWithName");
			Assert.Equal(FEN_AFTER_E4, Board.FenNotation);
			// From the position after 1.e4, the next leaf node is the one after 1.e4 e5, which has
			// no candidate move.
			_coWindow.Click("menuMainPositionNextLeafNode");
			Assert.Equal(FEN_AFTER_E4_E5, Board.FenNotation);

			_coWindow.Answer = "Yes";
			_coWindow.Click("menuMainPositionRemoveMarkCritical");
			Assert.Equal(enmPositionToDo.Nothing, StoredPosition("Italian", FEN_AFTER_E4).ToDo);

			// All scores set to 100%, then the current position's reset: the others keep theirs.
			_coWindow.Click("menuMainSubRepertoireResetAllTrainingScores100Percent");
			_coWindow.Click("menuMainPositionResetTrainingScore");
			Assert.Equal(0, StoredPosition("Italian", FEN_AFTER_E4_E5).TrainingScore);
			Assert.Equal(10, StoredPosition("Italian", FEN_AFTER_E4).TrainingScore);
		}

		[Fact]
		public void APositionIsEnteredEditedCopiedPastedAndDeleted()
		{
			const string FEN_ENDGAME = "4k3/8/8/8/8/8/4P3/4K3 w - -";
			const string FEN_OTHER = "4k3/8/8/8/8/8/3P4/4K3 w - -";
			NewRepertoire("Italian");
			_strFen = FEN_ENDGAME;
			// The edit dialog gets _strFen; the new position is stored in the active
			// sub-repertoire and shown on the board.
			_coWindow.Click("menuMainPositionEditModeNewPosition");
			Assert.Equal(FEN_ENDGAME, Board.FenNotation);
			Assert.NotNull(StoredPosition("Italian", FEN_ENDGAME));
			_coWindow.Click("menuMainPositionCopy");
			Assert.Equal(FEN_ENDGAME, Clipboard.GetText());

			// Edited, the current position takes the new FEN, and keeps it after a switch to another
			// sub-repertoire and back.
			_strFen = FEN_OTHER;
			// Editing the current position replaces its FEN in the file, so the old one is no
			// longer found.
			_coWindow.Click("menuMainPositionEditModeCurrentPosition");
			Assert.Equal(FEN_OTHER, Board.FenNotation);
			Assert.NotNull(StoredPosition("Italian", FEN_OTHER));
			Assert.Null(StoredPosition("Italian", FEN_ENDGAME));
			AddSubRepertoire("Spanish");
			_coWindow.Get<TD.SandDock.DocumentContainer>("docMain").Documents[0].Activate();
			_coWindow.Pump(200);
			Assert.Equal(FEN_OTHER, Board.FenNotation);

			// A position not in the repertoire (any more) is added after the user agrees.
			_coWindow.Answer = "Yes";
			// The clipboard still holds FEN_ENDGAME from Copy; that position is no longer stored,
			// and Yes lets the paste add it.
			_coWindow.Click("menuMainPositionPaste");
			Assert.Equal(FEN_ENDGAME, Board.FenNotation);
			Assert.NotNull(StoredPosition("Italian", FEN_ENDGAME));

			// Deleting the current position leaves the board on the start position.
			_coWindow.Click("menuMainPositionDelete");
			Assert.Null(StoredPosition("Italian", FEN_ENDGAME));
			Assert.Equal(Consts.FEN_START_POSITION, Board.FenNotation);
		}

		[Fact]
		public void TheSnapshotDrawsTheBoardForTheClipboard()
		{
			NewRepertoire("Italian");
			_coWindow.Click("menuMainPositionTakeSnapshot");
			// Mono's X11 clipboard holds no pictures, so the picture is read where it was drawn.
			System.Drawing.Bitmap bmp = (System.Drawing.Bitmap)_coWindow.Get<ChessSurface>("savePosition").Drawing;
			// The snapshot is drawn at the board's own size, and no message box tells of a failed
			// copy.
			Assert.Equal(_coWindow.Get<ChessBoardII>("_objChessboard").Size, bmp.Size);
			Assert.DoesNotContain(_coWindow.Messages, s => s.Contains("Couldn't copy"));
		}
	}
}
