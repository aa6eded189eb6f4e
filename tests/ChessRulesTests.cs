using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using ChessPositionTrainer;
using ChessPositionTrainer.components;
using ChessPositionTrainer.Forms;
using ChessPositionTrainer.Utilities;
using Xunit;

// Windows Forms under Mono runs one message queue for the process: tests that pump messages
// (a modal form here, the task windows elsewhere) must not run side by side.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ChessPositionTrainer.Tests
{
	/// <summary>
	/// PGN import into a sub-repertoire as the main window runs it (ImportPGN): the PGN parser
	/// feeds the import form, which replays every move on the chess rules and files the
	/// positions and candidate moves under their FENs.
	/// </summary>
	public class ChessRulesTests : IDisposable
	{
		private const string FEN_E4 = "rnbqkbnr/pppppppp/8/8/4P3/8/PPPP1PPP/RNBQKBNR b KQkq e3";
		private const string FEN_E5 = "rnbqkbnr/pppp1ppp/8/4p3/4P3/8/PPPP1PPP/RNBQKBNR w KQkq e6";
		private const string FEN_NF3 = "rnbqkbnr/pppp1ppp/8/4p3/4P3/5N2/PPPP1PPP/RNBQKB1R b KQkq -";
		private const string FEN_BC5 = "rnbqk1nr/pppp1ppp/8/2b1p3/4P3/5N2/PPPP1PPP/RNBQKB1R w KQkq -";
		private const string FEN_NC6 = "r1bqkbnr/pppp1ppp/2n5/4p3/4P3/5N2/PPPP1PPP/RNBQKB1R w KQkq -";
		private const string FEN_A6 = "r1bqkbnr/1ppp1ppp/p1n5/1B2p3/4P3/5N2/PPPP1PPP/RNBQK2R w KQkq -";
		private const string FEN_SETUP = "4k3/1P1p4/8/4P3/8/8/8/4K2R b K -";
		private const string FEN_KXD6 = "1N6/8/3k4/8/8/8/8/4K2R w K -";
		private const string FEN_CASTLED = "1N6/8/3k4/8/8/8/8/5RK1 b - -";

		private readonly string _strFolder = Path.Combine(Path.GetTempPath(), "cpt-" + Guid.NewGuid().ToString("N"));

		public ChessRulesTests()
		{
			Directory.CreateDirectory(_strFolder);
		}

		public void Dispose()
		{
			Directory.Delete(_strFolder, true);
		}

		[Fact]
		public void PgnGamesWithVariationCommentAndSetUpPositionLandInTheRepertoire()
		{
			// Game 1: a variation whose castling is illegal (bishop on f1), a comment and a NAG.
			// Game 2: a set-up position with en passant, an under-promotion with check and castling.
			string strPgn = Path.Combine(_strFolder, "games.pgn");
			File.WriteAllText(strPgn,
				"[Event \"Club\"]\n[White \"Anna\"]\n[Black \"Ben\"]\n[Result \"1-0\"]\n\n" +
				"1. e4 e5 2. Nf3 {Main line} Nc6 (2... Bc5 3. O-O) 3. Bb5 $1 a6 1-0\n\n" +
				"[Event \"Study\"]\n[White \"Anna\"]\n[Black \"Ben\"]\n[Result \"*\"]\n[FEN \"" + FEN_SETUP + " 0 1\"]\n\n" +
				"1... d5 2. exd6 Kd7 3. b8=N+ Kxd6 4. O-O *\n");
			string strRepertoire = Path.Combine(_strFolder, "Open.xmr");
			new RepertoireManager().CreateNewRepertoireTable(strRepertoire, "Open", enmColor.White, string.Empty, true);
			IniManager bomIniManager = new IniManager();
			bomIniManager.CreateNewIniTable(Path.Combine(_strFolder, "ini.xmi"));
			Ini boIni = bomIniManager.NewIni();
			boIni.ImportNumberOfMoves = 0;
			boIni.ImportSkipVariations = false;
			boIni.ImportUseGameResults = true;
			boIni.ImportCommentsAsMoveComments = true;

			ImportGames frmImportGames = new ImportGames();
			frmImportGames.Init(new PositionManager(Path.Combine(_strFolder, "Open.xmp")), new CandidateMoveManager(Path.Combine(_strFolder, "Open.xmc")), strPgn, boIni);
			// The import ends with a report box: its text is kept and it is closed as soon as it shows.
			string strReport = null;
			Timer timer = new Timer();
			timer.Interval = 100;
			timer.Tick += delegate
			{
				foreach (Form frm in Application.OpenForms)
					if (!(frm is ImportGames)) { strReport = (string)frm.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(frm); frm.Close(); break; }
			};
			timer.Start();
			frmImportGames.ShowDialog();
			frmImportGames.Dispose();
			timer.Stop();
			// 13 legal moves; the illegal castling is no move read.
			Assert.Contains("Moves read: 13", strReport);

			// Read back from the files, as on the next start.
			PositionManager bomPositionManager = new PositionManager(Path.Combine(_strFolder, "Open.xmp"));
			CandidateMoveManager bomCandidateMoveManager = new CandidateMoveManager(Path.Combine(_strFolder, "Open.xmc"));
			CandidateMove[] arrboMove = bomCandidateMoveManager.GetCandidateMoves(Consts.FEN_START_POSITION);
			Assert.Equal("e4", Assert.Single(arrboMove).SANMove);
			Assert.Equal(FEN_E4, arrboMove[0].AfterMoveFENnotation);
			Assert.Equal(enmColor.Black, bomPositionManager.GetPosition(FEN_E4).ColorToMove);
			Assert.Equal("Main line", bomCandidateMoveManager.GetCandidateMoves(FEN_E5)[0].Comment);

			// The variation's move comes second; its illegal castling is refused and the main line goes on.
			arrboMove = bomCandidateMoveManager.GetCandidateMoves(FEN_NF3);
			Assert.Equal(new[] { "Nc6", "Bc5" }, Array.ConvertAll(arrboMove, m => m.SANMove));
			Assert.Equal(2, arrboMove[1].Order);
			Assert.Equal(FEN_BC5, arrboMove[1].AfterMoveFENnotation);
			Assert.Null(bomCandidateMoveManager.GetCandidateMoves(FEN_BC5));
			Assert.Equal("!", bomCandidateMoveManager.GetCandidateMoves(FEN_NC6)[0].MoveEvaluation);
			Assert.Equal("+-", bomPositionManager.GetPosition(FEN_A6).PositionEvaluation);

			// The set-up game: en passant, promotion to a knight with check, the king takes, castling.
			Assert.Equal("2. Anna - Ben", bomPositionManager.GetPosition(FEN_SETUP).Lable);
			arrboMove = bomCandidateMoveManager.GetCandidateMoves(FEN_KXD6);
			Assert.Equal("O-O", Assert.Single(arrboMove).SANMove);
			Assert.Equal(FEN_CASTLED, arrboMove[0].AfterMoveFENnotation);
		}
	}
}
