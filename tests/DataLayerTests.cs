/*
 * Writes settings, a repertoire, a position and candidate moves through one manager instance, then
 * reads them back through a new manager opened on the same path, so each assertion checks what
 * reached the files rather than what an instance still holds. Each test gets its own folder under
 * the temp path, made in the constructor and deleted in Dispose. Creating a repertoire also
 * creates sibling files that differ only in extension, and the position and candidate-move
 * managers are opened on those.
 */
using System;
using System.IO;
using ChessPositionTrainer;
using ChessPositionTrainer.components;
using ChessPositionTrainer.Utilities;
using Xunit;

namespace ChessPositionTrainer.Tests
{
	/// <summary>
	/// The XML data layer as the main window drives it: settings, repertoires, positions and
	/// candidate moves written by one manager and read back by a new one over the same files.
	/// </summary>
	public class DataLayerTests : IDisposable
	{
		/// <summary>
		/// The "N" format gives a GUID as 32 hex digits without dashes, and xUnit builds a new
		/// instance for each test, so no two tests share a folder.
		/// </summary>
		private readonly string _strFolder = Path.Combine(Path.GetTempPath(), "cpt-" + Guid.NewGuid().ToString("N"));

		public DataLayerTests()
		{
			Directory.CreateDirectory(_strFolder);
		}

		public void Dispose()
		{
			// This delete is recursive because the managers leave files behind, and deleting a
			// directory that is not empty without recursion throws.
			Directory.Delete(_strFolder, true);
		}

		[Fact]
		public void SettingsAreCreatedWithDefaultsAndReadBackAfterAChange()
		{
			// First start, as LoadIniFile does it.
			string strIniPath = Path.Combine(_strFolder, "ini.xmi");
			IniManager bomIniManager = new IniManager();
			// The settings file must exist before NewIni and SaveIni. SaveIni also leaves a file
			// with the .xsi extension next to the .xmi path.
			bomIniManager.CreateNewIniTable(strIniPath);
			Ini boIni = bomIniManager.NewIni();
			boIni.TrainingWaitTime = 2;
			boIni.Renderer = enmRenderer.WhidbeyRenderer;
			bomIniManager.SaveIni(boIni);
			Assert.True(File.Exists(Path.Combine(_strFolder, "ini.xsi")));

			// A new manager reads the file, so fields never set must come back as defaults:
			// culture Default, ExplicitSaving false and an empty player name.
			boIni = new IniManager(strIniPath).GetIni();
			Assert.Equal(2, boIni.TrainingWaitTime);
			Assert.Equal(enmCulture.Default, boIni.Culture);
			Assert.False(boIni.ExplicitSaving);
			Assert.Equal(string.Empty, boIni.PlayerName);

			boIni.Culture = enmCulture.German;
			boIni.PlayerName = "Anna";
			boIni.ExplicitSaving = true;
			// The second manager opens the existing file and calls SaveIniDTS before SaveIni. The
			// read-back expects the three changed fields and the untouched wait time of 2.
			IniManager bomSecondManager = new IniManager(strIniPath);
			bomSecondManager.SaveIniDTS();
			bomSecondManager.SaveIni(boIni);

			Ini boReadBack = new IniManager(strIniPath).GetIni();
			Assert.Equal(enmCulture.German, boReadBack.Culture);
			Assert.Equal("Anna", boReadBack.PlayerName);
			Assert.True(boReadBack.ExplicitSaving);
			Assert.Equal(2, boReadBack.TrainingWaitTime);
		}

		[Fact]
		public void NewRepertoireIsReadBackByANewManager()
		{
			string strFile = Path.Combine(_strFolder, "Sicilian.xmr");
			// Per the asserts below, this one call writes the .xmr file and its .xsr, .xmp and
			// .xmc siblings.
			new RepertoireManager().CreateNewRepertoireTable(strFile, "Sicilian", enmColor.Black, "Najdorf lines", true);

			Assert.True(File.Exists(Path.Combine(_strFolder, "Sicilian.xsr")));
			Assert.True(File.Exists(Path.Combine(_strFolder, "Sicilian.xmp")));
			Assert.True(File.Exists(Path.Combine(_strFolder, "Sicilian.xmc")));

			Repertoire[] arrboRepertoire = new RepertoireManager(strFile).GetAllRepertoires();
			Assert.Single(arrboRepertoire);
			Assert.Equal("Sicilian", arrboRepertoire[0].Name);
			Assert.Equal(enmColor.Black, arrboRepertoire[0].Color);
			Assert.Equal("Najdorf lines", arrboRepertoire[0].Comment);
			Assert.Equal(Consts.DATABASE_VERSION, arrboRepertoire[0].Version);

			// The new position table starts with the start position.
			Position boStart = new PositionManager(Path.Combine(_strFolder, "Sicilian.xmp")).GetPosition(Consts.FEN_START_POSITION);
			Assert.NotNull(boStart);
			// The seeded start position carries ten '0' characters as its training results.
			Assert.Equal("0000000000", boStart.TrainingResults);
		}

		[Fact]
		public void PositionWithTwoCandidateMovesIsReadBackInOrder()
		{
			string strFile = Path.Combine(_strFolder, "Open.xmr");
			new RepertoireManager().CreateNewRepertoireTable(strFile, "Open", enmColor.White, string.Empty, true);
			string strPositionFile = Path.Combine(_strFolder, "Open.xmp");
			string strAfterE4 = "rnbqkbnr/pppppppp/8/8/4P3/8/PPPP1PPP/RNBQKBNR b KQkq e3";

			PositionManager bomPositionManager = new PositionManager(strPositionFile);
			Position boPosition = bomPositionManager.NewPosition();
			boPosition.FENnotation = strAfterE4;
			boPosition.ColorToMove = enmColor.Black;
			boPosition.Comment = "King's pawn";
			boPosition.PositionPersonalEvaluation = 0.3;
			boPosition.TrainingResults = "0000000000";
			bomPositionManager.SavePosition(boPosition, true);

			CandidateMoveManager bomCandidateMoveManager = new CandidateMoveManager(Path.Combine(_strFolder, "Open.xmc"));
			AddCandidateMove(bomCandidateMoveManager, strAfterE4, "e5", 2, "=", "classical");
			// The moves are saved out of order: e5 with Order 2 first, then c5 with Order 1. The
			// read-back at index 0 being c5 therefore shows that GetCandidateMoves orders by
			// Order, not by saving sequence.
			AddCandidateMove(bomCandidateMoveManager, strAfterE4, "c5", 1, "+=", "Sicilian");

			Position boReadBack = new PositionManager(strPositionFile).GetPosition(strAfterE4);
			Assert.Equal("King's pawn", boReadBack.Comment);
			Assert.Equal(enmColor.Black, boReadBack.ColorToMove);
			Assert.Equal(0.3, boReadBack.PositionPersonalEvaluation);
			// No computer evaluation was given: the candidate list shows none.
			Assert.Equal(double.MinValue, boReadBack.ComputerEvaluation);
			Assert.Equal(string.Empty, TypConvert.ConvertToStringPositionEvaluation(boReadBack.ComputerEvaluation));

			CandidateMove[] arrboCandidateMove = new CandidateMoveManager(Path.Combine(_strFolder, "Open.xmc")).GetCandidateMoves(strAfterE4);
			Assert.Equal(2, arrboCandidateMove.Length);
			Assert.Equal("c5", arrboCandidateMove[0].SANMove);
			Assert.Equal("+=", arrboCandidateMove[0].MoveEvaluation);
			Assert.Equal("Sicilian", arrboCandidateMove[0].Comment);
			Assert.Equal("e5", arrboCandidateMove[1].SANMove);
			Assert.Equal(2, arrboCandidateMove[1].Order);
		}

		private static void AddCandidateMove(CandidateMoveManager bomCandidateMoveManager, string strFEN, string strSAN, int nOrder, string strEvaluation, string strComment)
		{
			CandidateMove boCandidateMove = bomCandidateMoveManager.NewCandidateMove();
			boCandidateMove.CurrentFENnotation = strFEN;
			boCandidateMove.SANMove = strSAN;
			// Appending the SAN to the current FEN gives each move a distinct after-move value
			// without playing it. No assertion in this file reads it.
			boCandidateMove.AfterMoveFENnotation = strFEN + " " + strSAN;
			boCandidateMove.Order = nOrder;
			boCandidateMove.MoveEvaluation = strEvaluation;
			boCandidateMove.Comment = strComment;
			bomCandidateMoveManager.SaveCandidateMove(boCandidateMove, true);
		}
	}
}
