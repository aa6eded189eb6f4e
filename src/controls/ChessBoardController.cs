/*
 * Creates and configures a ChessBoardII control and draws annotations on it for the host, which
 * places the control through GetChessBoard. Both constructors apply the same setup: standard move
 * validation, a four-slot FEN format, the start position, blue squares, a goldenrod border, fill
 * docking, and editing, drawing and flipping switched off. Move highlights go on the Middle layer,
 * while arrows and circles go on the Topmost layer, so ResetHighlighting clears both. Each drawing
 * method suspends layout, draws, resumes layout and invalidates, and it swallows any exception so
 * that a bad square name leaves the board unchanged.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Cafechess.General;
using Cafechess.Control.Chessboard;
using ChessPositionTrainer.components;
using ChessPositionTrainer.ObjectModel;
using ChessPositionTrainer.Utilities;

namespace ChessPositionTrainer.controls
{
	public class ChessBoardController
	{
		#region Private Properties
		private enmChessboardPieceSetType coChessBoardPieceSetType;
		private Color coChessboardWhiteSquareColor;
		private Color coChessBoardBlackSquareColor;
		private Color coHighlightColor;
		private System.Collections.ArrayList _arrHighlightedSquares = new System.Collections.ArrayList();
		private int coHighlightingBoxBorderWidth;
		private ImageList imagePiecesClassic;
		private ImageList imagePiecesChessmaster;
		private ImageList imageBoard;
		private ChessBoardII coChessBoard;
		private Ini coIni;
		#endregion

		#region Public Properties
		public Tab Tab
		{
			get { return _tab; }
			set { _tab = value; }
		}
		private Tab _tab;

		/// <summary>
		/// Write-only. It forwards the colour straight to the board GUI, so the border changes at
		/// once.
		/// </summary>
		public Color ColorBorder
		{
			set { coChessBoard.ChessBoardGui.ColorBoarder(value); }
		}

		/// <summary>
		/// Only stores the value. The drawing methods below take their colour and width as
		/// arguments instead of reading this field or the width field.
		/// </summary>
		public Color HighlightColor
		{
			set { coHighlightColor = value; }
		}
		public int HighlightingBoxBorderWidth
		{
			set { coHighlightingBoxBorderWidth = value; }
		}
		public Ini BoardSettings
		{
			set { coIni = value; }
		}
		#endregion
		#region Constructor
		/// <summary>
		/// Same setup as the other constructor, but no validation listener is added and the three
		/// image list fields stay null.
		/// </summary>
		public ChessBoardController()
		{
			this.coChessBoard = new ChessBoardII();

			coChessBoard.ChessBoardGui.Validation = new Cafechess.Validation.StandardValidation();
			coChessBoard.ChessBoardGui.FenFormat = "{0} {1} {2} {3}";
			coChessBoard.ChessBoardGui.FenNotation = Consts.FEN_START_POSITION;

			coChessBoard.ChessBoardGui.ColorSquares(System.Drawing.Color.LightBlue, System.Drawing.Color.DarkBlue);
			coChessBoard.ChessBoardGui.ColorBoarder(System.Drawing.Color.DarkGoldenrod);
			coChessBoard.Dock = DockStyle.Fill;

			coChessBoard.ChessBoardGui.IsEditting = false;
			coChessBoard.ChessBoardGui.IsDrawing = false;
			coChessBoard.ChessBoardGui.IsFlipped = false;
			coChessBoard.Invalidate();
		}

		public ChessBoardController(ImageList oImageBoard, 
									ImageList oImagePiecesChessmaster, 
									ImageList oImagePiecesClassic,
									Cafechess.Validation.IValidationEvents iValidationEvents)
		{
			this.coChessBoard = new ChessBoardII();

			coChessBoard.ChessBoardGui.Validation = new Cafechess.Validation.StandardValidation();
			// Adds the caller's listener to the validation object created on the line above. It
			// must come after that assignment, or the listener would be attached to nothing or to
			// an object that is then replaced.
			coChessBoard.ChessBoardGui.Validation.AddEvents(iValidationEvents);
			coChessBoard.ChessBoardGui.FenFormat = "{0} {1} {2} {3}";
			coChessBoard.ChessBoardGui.FenNotation = Consts.FEN_START_POSITION;

			imageBoard = oImageBoard;
			imagePiecesChessmaster = oImagePiecesChessmaster;
			imagePiecesClassic = oImagePiecesClassic;

			coChessBoard.ChessBoardGui.ColorSquares(System.Drawing.Color.LightBlue, System.Drawing.Color.DarkBlue);
			coChessBoard.ChessBoardGui.ColorBoarder(System.Drawing.Color.DarkGoldenrod);
			coChessBoard.Dock = DockStyle.Fill;

			coChessBoard.ChessBoardGui.IsEditting = false;
			coChessBoard.ChessBoardGui.IsDrawing = false;
			coChessBoard.ChessBoardGui.IsFlipped = false;
			coChessBoard.Invalidate();
		}

		#endregion

		#region Public Methods
		public void ColorSquares(System.Drawing.Color whiteColor, 
								 System.Drawing.Color blackColor)
		{
			this.coChessBoard.ChessBoardGui.ColorSquares(whiteColor, blackColor);
		}

		public void SetChessBoardPieceSet(enmChessboardPieceSetType ChessBoardPieceSetType)
		{
		}

		public ChessBoardII GetChessBoard()
		{
			return coChessBoard;
		}

		/// <summary>
		/// Clears the Topmost layer (arrows, circles) and then the Middle layer (move highlights).
		/// The Middle layer is left active when it returns.
		/// </summary>
		public void ResetHighlighting()
		{
			try
			{
				IChessboardGui ChessBoardGui = coChessBoard.ChessBoardGui;
				this.coChessBoard.SuspendLayout();

				// ClearLayer takes no layer argument, so the layer to clear is chosen by setting
				// ActiveLayer first.
				ChessBoardGui.ActiveLayer = Layers.Topmost;
				ChessBoardGui.ClearLayer();
				ChessBoardGui.ActiveLayer = Layers.Middle;
				ChessBoardGui.ClearLayer();

				this.coChessBoard.ResumeLayout();
				this.coChessBoard.Invalidate();
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Marks both the source and target square with the same colour and border width. Earlier
		/// highlights stay in place, so call ResetHighlighting first if only this move should show.
		/// </summary>
		public void HighlightMove(Color oColor, int oWidth, string strSquareFrom, string strSquareTo)
		{
			try
			{
				IChessboardGui ChessBoardGui = coChessBoard.ChessBoardGui;
				this.coChessBoard.SuspendLayout();

				ChessBoardGui.ActiveLayer = Layers.Middle;
				ChessBoardGui.Highlight(oColor, oWidth, strSquareFrom);
				ChessBoardGui.Highlight(oColor, oWidth, strSquareTo);

				this.coChessBoard.ResumeLayout();
				this.coChessBoard.Invalidate();
			}
			catch
			{
			}
		}

		/// <summary>
		/// The arrow is drawn on the Topmost layer, so it appears above any square highlights on
		/// the Middle layer.
		/// </summary>
		public void ShowArrow(Color oColor, int oWidth, string strSquareFrom, string strSquareTo)
		{
			try
			{
				IChessboardGui ChessBoardGui = coChessBoard.ChessBoardGui;
				this.coChessBoard.SuspendLayout();

				ChessBoardGui.ActiveLayer = Layers.Topmost;
				ChessBoardGui.Arrow(oColor, oWidth, strSquareFrom, strSquareTo);

				this.coChessBoard.ResumeLayout();
				this.coChessBoard.Invalidate();
			}
			catch
			{
			}
		}

		/// <summary>
		/// Draws a circle on the given square in the Topmost layer. ResetHighlighting removes it
		/// along with any arrows.
		/// </summary>
		public void ShowPiece(Color oColor, int oWidth, string strSquare)
		{
			try
			{
				IChessboardGui ChessBoardGui = coChessBoard.ChessBoardGui;
				this.coChessBoard.SuspendLayout();

				ChessBoardGui.ActiveLayer = Layers.Topmost;
				ChessBoardGui.Circle(oColor, oWidth, strSquare);

				this.coChessBoard.ResumeLayout();
				this.coChessBoard.Invalidate();
			}
			catch
			{
			}
		}
		#endregion
		#region IValidationEvents Members

		/// <summary>
		/// These methods have the shape of validation callbacks, but the class does not declare
		/// IValidationEvents. The second constructor registers the caller's listener with the
		/// validator instead.
		/// </summary>
		public void KingIsStaleMated()
		{
		}

		public void KingIsInCheck()
		{
		}

		public void KingIsMated()
		{
		}

		public void KingIsFree()
		{
		}

		public void BeforeMove(Cafechess.General.Chess.Pieces piece, string from, string to)
		{
		}

		public void AfterMove(Cafechess.General.Chess.Pieces piece, string from, string to)
		{
		}

		/// <summary>
		/// The piece is passed by ref so that a handler can choose the promoted piece. This body
		/// leaves it unchanged.
		/// </summary>
		public void Promotion(bool color, string square, ref Cafechess.General.Chess.Pieces piece)
		{
		}

		#endregion
	}
}
