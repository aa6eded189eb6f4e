using System;
using System.IO;
using System.Windows.Forms;
using Cafechess.Control.Chessboard;
using Cafechess.General.Chess;
using ChessPositionTrainer.components;
using Xunit;

namespace ChessPositionTrainer.Tests
{
	/// <summary>
	/// The main window's jobs, driven through its menus, dialogs and board as the user drives them.
	/// </summary>
	public class MainWindowTests : IDisposable
	{
		private const string FEN_AFTER_E4 = "rnbqkbnr/pppppppp/8/8/4P3/8/PPPP1PPP/RNBQKBNR b KQkq e3";

		private readonly string _strFolder = Path.Combine(Path.GetTempPath(), "cpt-" + Guid.NewGuid().ToString("N"));
		private MainWindow _coWindow;

		public MainWindowTests()
		{
			Directory.CreateDirectory(_strFolder);
		}

		public void Dispose()
		{
			_coWindow.Dispose();
			Directory.Delete(_strFolder, true);
		}

		/// <summary>
		/// A new repertoire with its first sub-repertoire, made through the New menu, its file
		/// dialog and the sub-repertoire dialog.
		/// </summary>
		private void NewRepertoire()
		{
			_coWindow = new MainWindow(string.Empty);
			_coWindow.NewRepertoire(Path.Combine(_strFolder, "Mine.xmr"), "Italian");
		}

		[Fact]
		public void MovesEnteredOnTheBoardOfANewRepertoireAreStoredAsCandidateMoves()
		{
			NewRepertoire();
			Assert.True(File.Exists(Path.Combine(_strFolder, "Mine.xmr")));
			Assert.True(File.Exists(Path.Combine(_strFolder, "Italian.xmc")));

			IChessboardGui igui = _coWindow.Get<ChessBoardII>("_objChessboard").ChessBoardGui;
			igui.Validation.Move(Pieces.WhitePawn, "e2", "e4");
			igui.Validation.Move(Pieces.BlackPawn, "d7", "d5");
			_coWindow.Pump(300);

			CandidateMove[] arrboMoves = new CandidateMoveManager(Path.Combine(_strFolder, "Italian.xmc")).GetCandidateMoves(Consts.FEN_START_POSITION);
			Assert.Equal("e4", Assert.Single(arrboMoves).SANMove);
			arrboMoves = new CandidateMoveManager(Path.Combine(_strFolder, "Italian.xmc")).GetCandidateMoves(FEN_AFTER_E4);
			Assert.Equal("d5", Assert.Single(arrboMoves).SANMove);

			// One move back shows the position after 1.e4 with its candidate move.
			_coWindow.Click("menuMainMoveBackward");
			Assert.Equal(FEN_AFTER_E4, igui.FenNotation);
			Assert.Equal("d5", _coWindow.Get<GlacialComponents.Controls.GlacialList>("lvCandidateMoves").Items[0].SubItems[1].Text);
		}
	}
}
