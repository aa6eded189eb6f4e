using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using Cafechess.Control.Chessboard;
using Cafechess.General.Chess;
using ChessPositionTrainer;
using ChessPositionTrainer.components;
using ChessPositionTrainer.Training;
using ChessPositionTrainer.Training.WindowsForms;
using ChessPositionTrainer.Utilities;
using Xunit;

namespace ChessPositionTrainer.Tests
{
	/// <summary>
	/// Training as the main window starts it: the training window gets the sub-repertoire with its
	/// managers, trains with the stored options (as the wizard leaves them, the wizard switched
	/// off) and the user answers on its board.
	/// </summary>
	public class TrainingTests : IDisposable
	{
		private const string FEN_AFTER_E4 = "rnbqkbnr/pppppppp/8/8/4P3/8/PPPP1PPP/RNBQKBNR b KQkq e3";
		private const string FEN_AFTER_E5 = "rnbqkbnr/pppp1ppp/8/4p3/4P3/8/PPPP1PPP/RNBQKBNR w KQkq e6";
		private const string FEN_AFTER_NF3 = "rnbqkbnr/pppp1ppp/8/4p3/4P3/5N2/PPPP1PPP/RNBQKB1R b KQkq -";
		private const string FEN_AFTER_NC6 = "r1bqkbnr/pppp1ppp/2n5/4p3/4P3/5N2/PPPP1PPP/RNBQKB1R w KQkq -";
		private const string FEN_AFTER_BB5 = "r1bqkbnr/pppp1ppp/2n5/1B2p3/4P3/5N2/PPPP1PPP/RNBQK2R b KQkq -";

		private readonly string _strFolder = Path.Combine(Path.GetTempPath(), "cpt-" + Guid.NewGuid().ToString("N"));
		private readonly TrainingOptions _boStoredOptions = TrainingOptions.Load();
		private PositionManager _bomPositionManager;
		private TrainingCenter _frmTrainingCenter;

		/// <summary>
		/// A White repertoire of one line, 1.e4 e5 2.Nf3 Nc6 3.Bb5, the start position with five of
		/// its last ten answers right; the training window opened on it.
		/// </summary>
		public TrainingTests()
		{
			Directory.CreateDirectory(_strFolder);
			string strFile = Path.Combine(_strFolder, "Ruy.xmr");
			new RepertoireManager().CreateNewRepertoireTable(strFile, "Ruy", enmColor.White, string.Empty, true);
			_bomPositionManager = new PositionManager(Path.Combine(_strFolder, "Ruy.xmp"));
			CandidateMoveManager bomCandidateMoveManager = new CandidateMoveManager(Path.Combine(_strFolder, "Ruy.xmc"));
			Position boStart = _bomPositionManager.GetPosition(Consts.FEN_START_POSITION);
			boStart.ColorToMove = enmColor.White;
			boStart.TrainingResults = "1111100000";
			_bomPositionManager.SavePosition(boStart, true);
			string[] arrstrFEN = { Consts.FEN_START_POSITION, FEN_AFTER_E4, FEN_AFTER_E5, FEN_AFTER_NF3, FEN_AFTER_NC6, FEN_AFTER_BB5 };
			string[] arrstrSAN = { "e4", "e5", "Nf3", "Nc6", "Bb5" };
			for (int i = 0; i < arrstrSAN.Length; i++)
			{
				Position boPosition = _bomPositionManager.NewPosition();
				boPosition.FENnotation = arrstrFEN[i + 1];
				boPosition.ColorToMove = i % 2 == 0 ? enmColor.Black : enmColor.White;
				boPosition.TrainingResults = "0000000000";
				boPosition.TrainingScore = 0;
				_bomPositionManager.SavePosition(boPosition, true);
				CandidateMove boCandidateMove = bomCandidateMoveManager.NewCandidateMove();
				boCandidateMove.CurrentFENnotation = arrstrFEN[i];
				boCandidateMove.SANMove = arrstrSAN[i];
				boCandidateMove.AfterMoveFENnotation = arrstrFEN[i + 1];
				boCandidateMove.Order = 1;
				bomCandidateMoveManager.SaveCandidateMove(boCandidateMove, true);
			}

			// The wizard's settings for a player who knows a third of the repertoire (trackbar 30
			// to 39), stored with the wizard switched off and no pause after a wrong move.
			TrainingOptions boOptions = new TrainingOptions();
			boOptions.QueryType = enmTrainingQueryType.WholeVariation;
			boOptions.SelectionType = enmTrainingSelectionType.AlwaysFromStart;
			boOptions.TrainingVariationMode = enmTrainingVariationMode.UserPlaysLine;
			boOptions.PlayNumberOfMoves = 12;
			boOptions.PlayWholeLine = false;
			boOptions.MaxNumberOfWrongMovesForVariation = 3;
			boOptions.MaxNumberOfWrongMovesForPosition = 2;
			boOptions.ShowWizardAlways = false;
			boOptions.WaitForSecondsAfterWrongMove = 0;
			boOptions.Save();

			IniManager bomIniManager = new IniManager();
			bomIniManager.CreateNewIniTable(Path.Combine(_strFolder, "ini.xmi"));
			Ini boIni = bomIniManager.NewIni();
			bomIniManager.SaveIni(boIni);

			_frmTrainingCenter = new TrainingCenter();
			_frmTrainingCenter.Set(new ArrayList { new RepertoireManager(strFile).GetAllRepertoires()[0] },
				new ArrayList { _bomPositionManager }, new ArrayList { bomCandidateMoveManager }, boIni, new BassRecord());
			_frmTrainingCenter.Show();
			_frmTrainingCenter.ShowWizard();
			Application.DoEvents();
		}

		public void Dispose()
		{
			_frmTrainingCenter.Close();
			_frmTrainingCenter.Dispose();
			_boStoredOptions.Save();
			Directory.Delete(_strFolder, true);
		}

		private ChessBoardII Board
		{
			get { return (ChessBoardII)_frmTrainingCenter.Controls.Find("chessBoard", true)[0]; }
		}

		private string Statistic
		{
			get { return _frmTrainingCenter.Controls.Find("lblStatistic", true)[0].Text; }
		}

		[Fact]
		public void FirstMoveIsAskedAndTheRightAnswerCountsAndRaisesTheScore()
		{
			Assert.Equal(Consts.FEN_START_POSITION, Board.ChessBoardGui.FenNotation);
			Assert.True(Board.Enabled);

			Board.ChessBoardGui.Validation.Move(Pieces.WhitePawn, "e2", "e4");

			Assert.StartsWith("1 / 1 / 0", Statistic);
			Position boStart = _bomPositionManager.GetPosition(Consts.FEN_START_POSITION);
			Assert.Equal("1111110000", boStart.TrainingResults);
			Assert.Equal(6, boStart.TrainingScore);
			// Black's answer is played, and the next move asked is White's second.
			Assert.Equal(FEN_AFTER_E5, Board.ChessBoardGui.FenNotation);
		}

		[Fact]
		public void WrongAnswerCountsWrongAndAsksThePositionAgain()
		{
			Board.ChessBoardGui.Validation.Move(Pieces.WhitePawn, "d2", "d4");

			Assert.StartsWith("1 / 0 / 1", Statistic);
			Position boStart = _bomPositionManager.GetPosition(Consts.FEN_START_POSITION);
			Assert.Equal("0111110000", boStart.TrainingResults);
			Assert.Equal(5, boStart.TrainingScore);
			Assert.Equal(Consts.FEN_START_POSITION, Board.ChessBoardGui.FenNotation);
		}
	}
}
