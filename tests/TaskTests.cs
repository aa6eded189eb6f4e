/*
 * Tests build a sub-repertoire "Open" (four positions and four candidate moves) in a fresh
 * temporary folder with its own ini table, then run the export and import tasks on it. A PGN
 * export is checked against expected text, an EPD export is imported into a second, empty
 * sub-repertoire and read back from its files, and a PGN export is stopped from its own progress
 * event. RunOnWindowThread starts a task under a window-thread context, pumps messages until the
 * status leaves Running, and fails if any event came from another thread. Dispose deletes the
 * folder.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using ChessPositionTrainer;
using ChessPositionTrainer.components;
using ChessPositionTrainer.Tasks;
using ChessPositionTrainer.Utilities;
using Xunit;

namespace ChessPositionTrainer.Tests
{
	/// <summary>
	/// The export and import tasks as the progress windows start them, on a small sub-repertoire:
	/// 1. e4 e5 (best move, with a comment) and 1. d4 d5.
	/// </summary>
	public class TaskTests : IDisposable
	{
		/// <summary>
		/// The FENs carry no move counters; positions are stored under these strings and looked up
		/// by them again.
		/// </summary>
		private const string FEN_E4 = "rnbqkbnr/pppppppp/8/8/4P3/8/PPPP1PPP/RNBQKBNR b KQkq e3";
		private const string FEN_E4E5 = "rnbqkbnr/pppp1ppp/8/4p3/4P3/8/PPPP1PPP/RNBQKBNR w KQkq e6";
		private const string FEN_D4 = "rnbqkbnr/pppppppp/8/8/3P4/8/PPP1PPPP/RNBQKBNR b KQkq d3";
		private const string FEN_D4D5 = "rnbqkbnr/ppp1pppp/8/3p4/3P4/8/PPP1PPPP/RNBQKBNR w KQkq d6";

		/// <summary>
		/// Each test instance gets its own folder, named from a hyphen-free Guid, so tests never
		/// share repertoire or export files.
		/// </summary>
		private readonly string _strFolder = Path.Combine(Path.GetTempPath(), "cpt-" + Guid.NewGuid().ToString("N"));
		private readonly Ini _boIni;
		private readonly PositionManager _bomPositionManager;
		private readonly CandidateMoveManager _bomCandidateMoveManager;

		public TaskTests()
		{
			Directory.CreateDirectory(_strFolder);
			IniManager bomIniManager = new IniManager();
			bomIniManager.CreateNewIniTable(Path.Combine(_strFolder, "ini.xmi"));
			_boIni = bomIniManager.NewIni();
			// The PGN test expects one game with the other first move as a variation, which
			// depends on these two export settings.
			_boIni.ExportType = enmExportType.OneGame;
			_boIni.ExportMoveNumber = 0;

			// The out field must be set here, before AddPosition and AddMove, since both save
			// through the two manager fields.
			_bomPositionManager = NewSubRepertoire("Open", out _bomCandidateMoveManager);
			// The e4 position is worth 0.35 with Black to move; the EPD test expects "ce -35" for
			// it (35 centipawns, negated for the side to move).
			AddPosition(FEN_E4, enmColor.Black, 0.35, "²", string.Empty);
			// double.MinValue makes AddPosition leave the evaluation unset.
			AddPosition(FEN_E4E5, enmColor.White, double.MinValue, string.Empty, "Open game");
			AddPosition(FEN_D4, enmColor.Black, double.MinValue, string.Empty, string.Empty);
			AddPosition(FEN_D4D5, enmColor.White, -0.1, "=", string.Empty);
			// d4 has Order 1 but is not the best move, while e4 has Order 2 and is. The PGN test
			// expects e4 as the main line, so the best move leads regardless of order.
			AddMove(Consts.FEN_START_POSITION, "d4", FEN_D4, 1, false, string.Empty);
			AddMove(Consts.FEN_START_POSITION, "e4", FEN_E4, 2, true, "King's pawn");
			AddMove(FEN_E4, "e5", FEN_E4E5, 1, false, string.Empty);
			AddMove(FEN_D4, "d5", FEN_D4D5, 1, false, string.Empty);
		}

		public void Dispose()
		{
			// The recursive delete removes the ini table, both sub-repertoires' files and every
			// exported file.
			Directory.Delete(_strFolder, true);
		}

		[Fact]
		public void PgnExportWritesTheTreeAsOneGameWithAVariation()
		{
			string strFile = Path.Combine(_strFolder, "open.pgn");
			PgnExport coTask = new PgnExport();
			// "Open" is the name that appears as the Event header in the PGN.
			Assert.Equal(TaskStatus.Completed, RunOnWindowThread(coTask, () => coTask.StartTask(_bomPositionManager, _bomCandidateMoveManager, strFile, _boIni, "Open")));

			string strPgn = File.ReadAllText(strFile);
			Assert.Contains("[Event \"Open\"]", strPgn);
			// The assessment "²" becomes $14 and "=" becomes $10. Comments go in braces and the d4
			// line goes in parentheses. "1... e5" resumes the main line after the variation, and
			// "*" ends the game.
			Assert.Contains("1. e4 $14 {King's pawn} (1. d4 d5 $10) 1... e5 {Open game} *", strPgn);
		}

		[Fact]
		public void EpdExportedAndImportedGivesThePositionsBack()
		{
			string strFile = Path.Combine(_strFolder, "open.epd");
			EpdExport coExport = new EpdExport();
			Assert.Equal(TaskStatus.Completed, RunOnWindowThread(coExport, () => coExport.StartTask(_bomPositionManager, _bomCandidateMoveManager, strFile, _boIni)));
			// ce is from the side to move.
			Assert.Contains(FEN_E4 + " ce -35; c1 \"²\";", File.ReadAllText(strFile));

			// Two records with moves (the illegal "Ke2" is passed over) and a line that is no record.
			File.AppendAllText(strFile, FEN_D4D5 + " bm c4 Ke2; pm Nf3;\n" + FEN_E4E5 + " bm Nf3; pm Nc3;\nthis is not an epd line\n");
			// The import takes all moves, adds positions it does not have and overwrites both
			// assessments. It reads ce from the side to move, so -35 for e4 comes back as 0.35.
			_boIni.ImportAddNewMoves = enmImportMoves.AllMoves;
			_boIni.ImportAddNewPosition = true;
			_boIni.ImportUpdateComputerAssessment = true;
			_boIni.ImportUpdateNotatorAssessment = true;
			_boIni.ImportPointOfView = enmImportPointOfView.SideToMove;
			CandidateMoveManager bomCandidateMoveManager;
			// The import target is a second, empty sub-repertoire with its own files in the same
			// folder.
			PositionManager bomPositionManager = NewSubRepertoire("Empty", out bomCandidateMoveManager);
			EpdImport coImport = new EpdImport();
			Assert.Equal(TaskStatus.Completed, RunOnWindowThread(coImport, () => coImport.StartTask(bomPositionManager, bomCandidateMoveManager, strFile, _boIni)));

			// Read back from the file the import committed.
			PositionManager bomReadBack = new PositionManager(Path.Combine(_strFolder, "Empty.xmp"));
			// Four of the nine positions are the ones reached by the appended legal moves: c4 and
			// Nf3 after 1.d4 d5, and Nf3 and Nc3 after 1.e4 e5. Ke2 adds none.
			Assert.Equal(9, bomReadBack.GetPositions().Length);
			CandidateMove[] arrboMoves = new CandidateMoveManager(Path.Combine(_strFolder, "Empty.xmc")).GetCandidateMoves(FEN_D4D5);
			// The bm move comes first and the pm move after it, with the illegal Ke2 skipped
			// between them.
			Assert.Equal(new[] { "c4", "Nf3" }, Array.ConvertAll(arrboMoves, m => m.SANMove));
			Assert.Equal(2, arrboMoves[1].Order);
			// A position created from an imported move takes its side to move from its FEN, here
			// Black after Nf3.
			Assert.Equal(enmColor.Black, bomReadBack.GetPosition(arrboMoves[1].AfterMoveFENnotation).ColorToMove);
			// Every original position must come back with the same colour, evaluation, assessment
			// and comment, including e4 e5's "Open game" and d4's unset evaluation.
			foreach (Position boPosition in _bomPositionManager.GetPositions())
			{
				Position boImported = bomReadBack.GetPosition(boPosition.FENnotation);
				Assert.Equal(boPosition.ColorToMove, boImported.ColorToMove);
				Assert.Equal(boPosition.ComputerEvaluation, boImported.ComputerEvaluation);
				Assert.Equal(boPosition.PositionEvaluation, boImported.PositionEvaluation);
				Assert.Equal(boPosition.Comment, boImported.Comment);
			}
		}

		[Fact]
		public void StopTaskEndsARunningTaskAsCancelled()
		{
			PgnExport coTask = new PgnExport();
			TaskStatus udtStatus = TaskStatus.Running;
			ManualResetEvent coDone = new ManualResetEvent(false);
			// Without a context the events come on the worker thread, so the stop lands mid-run.
			coTask.TaskProgressChanged += new PgnExport.TaskProgressEventHandler((sender, e) => coTask.StopTask());
			// The status is recorded on every change, and the wait is released at the first status
			// other than Running.
			coTask.TaskStatusChanged += new PgnExport.TaskStatusEventHandler((sender, e) => { udtStatus = e.Status; if (e.Status != TaskStatus.Running) coDone.Set(); });
			// The current context is saved so it can be put back once StartTask has returned.
			SynchronizationContext coContext = SynchronizationContext.Current;
			SynchronizationContext.SetSynchronizationContext(null);
			coTask.StartTask(_bomPositionManager, _bomCandidateMoveManager, Path.Combine(_strFolder, "stop.pgn"), _boIni, "Open");
			SynchronizationContext.SetSynchronizationContext(coContext);

			// The wait is bounded at 20 seconds, so a task that never ends fails the test instead
			// of hanging it.
			Assert.True(coDone.WaitOne(20000));
			Assert.Equal(TaskStatus.Cancelled, udtStatus);
			// The file must exist, and the main line's e5 must be missing from it, so the stop
			// took effect before the export finished.
			Assert.DoesNotContain("e5", File.ReadAllText(Path.Combine(_strFolder, "stop.pgn")));
		}

		/// <summary>
		/// Starts the task under a window thread's context, as from a window's Load, and pumps
		/// messages until it ends; every event must arrive on this thread.
		/// </summary>
		private static TaskStatus RunOnWindowThread(BaseTask coTask, Action actStart)
		{
			TaskStatus udtStatus = TaskStatus.Running;
			Thread coThread = Thread.CurrentThread;
			bool bOtherThread = false;
			// Events are compared against the thread that called this method; one event from
			// another thread is enough to set the flag.
			coTask.TaskProgressChanged += (sender, e) => bOtherThread |= Thread.CurrentThread != coThread;
			coTask.TaskStatusChanged += (sender, e) => { bOtherThread |= Thread.CurrentThread != coThread; udtStatus = e.Status; };
			SynchronizationContext coContext = SynchronizationContext.Current;
			// The previous context is saved and restored in the finally block, even if actStart
			// throws.
			SynchronizationContext.SetSynchronizationContext(new ThreadContext());
			try
			{
				actStart();
				DateTime dtEnd = DateTime.Now.AddSeconds(20);
				// DoEvents lets posted events run on this thread, and the sleep keeps the loop
				// from spinning. After 20 seconds the loop gives up and returns Running, which
				// fails the caller's assertion.
				while (udtStatus == TaskStatus.Running && DateTime.Now < dtEnd)
				{
					Application.DoEvents();
					Thread.Sleep(10);
				}
			}
			finally
			{
				SynchronizationContext.SetSynchronizationContext(coContext);
			}
			// The thread check comes after the loop, so a Completed status still fails if any
			// event arrived elsewhere.
			Assert.False(bOtherThread);
			return udtStatus;
		}

		/// <summary>
		/// The .xmr, .xmc and .xmp files share one base name; the import test reopens them by that
		/// name.
		/// </summary>
		private PositionManager NewSubRepertoire(string strName, out CandidateMoveManager bomCandidateMoveManager)
		{
			new RepertoireManager().CreateNewRepertoireTable(Path.Combine(_strFolder, strName + ".xmr"), strName, enmColor.White, string.Empty, true);
			bomCandidateMoveManager = new CandidateMoveManager(Path.Combine(_strFolder, strName + ".xmc"));
			return new PositionManager(Path.Combine(_strFolder, strName + ".xmp"));
		}

		private void AddPosition(string strFEN, enmColor udtColor, double dblComputerEvaluation, string strAssessment, string strComment)
		{
			Position boPosition = _bomPositionManager.NewPosition();
			boPosition.FENnotation = strFEN;
			boPosition.ColorToMove = udtColor;
			// double.MinValue marks "no evaluation", so the property is left as the new position
			// has it.
			if (dblComputerEvaluation != double.MinValue)
			{
				boPosition.ComputerEvaluation = dblComputerEvaluation;
			}
			boPosition.PositionEvaluation = strAssessment;
			boPosition.Comment = strComment;
			_bomPositionManager.SavePosition(boPosition, true);
		}

		private void AddMove(string strFEN, string strSAN, string strAfterFEN, int nOrder, bool bBestMove, string strComment)
		{
			CandidateMove boCandidateMove = _bomCandidateMoveManager.NewCandidateMove();
			boCandidateMove.CurrentFENnotation = strFEN;
			boCandidateMove.SANMove = strSAN;
			boCandidateMove.AfterMoveFENnotation = strAfterFEN;
			boCandidateMove.Order = nOrder;
			boCandidateMove.BestMove = bBestMove;
			boCandidateMove.Comment = strComment;
			_bomCandidateMoveManager.SaveCandidateMove(boCandidateMove, true);
		}
	}
}
