// Stand-in for the Cafechess board control library's off-screen board drawing (no registry serves that library).
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Cafechess.General.Chess;
using Cafechess.Parsers;

namespace Cafechess.Control.Chessboard
{
	/// <summary>
	/// Draws a board with its border, a position and two layers of marks into the rectangle
	/// <see cref="Square"/>: <see cref="Render"/> into the bitmap <see cref="Drawing"/>, and a
	/// ChessBoardII on the screen. A piece is drawn from <see cref="ChessImages"/> when it holds
	/// twelve images (in the order of the Pieces flags, white pawn first), else as its letter in
	/// a circle, white or black.
	/// </summary>
	public class ChessSurface : IFenNotationEvents
	{
		#region Declarations
		private Rectangle _udtSquare;
		private Color _udtBackground;
		private Color _udtWhiteSquare = Color.FromArgb(240, 217, 181);
		private Color _udtBlackSquare = Color.FromArgb(181, 136, 99);
		private Color _udtBoarder = Color.FromArgb(90, 60, 40);
		private int _nBoarderWidth = 16;
		/// <summary>The 64 squares, a1 = 0, b1 = 1 … h8 = 63.</summary>
		private Pieces[] _arrBoard = new Pieces[64];
		private Pieces _udtHidePieces = Pieces.None;
		private CompassHeading _udtHideArea = CompassHeading.None;
		private ImageList _arrChessImages;
		private DrawingLayer _udtTopLayer = new DrawingLayer();
		private DrawingLayer _udtMidLayer = new DrawingLayer();
		private Bitmap _udtDrawing;
		#endregion

		/// <summary>A surface drawing into the rectangle, its bitmap's free corners filled with the background colour.</summary>
		public ChessSurface(Rectangle square, Color background)
		{
			_udtSquare = square;
			_udtBackground = background;
		}

		#region Properties
		/// <summary>The rectangle the board is drawn into; the board is the largest square in it.</summary>
		public Rectangle Square
		{
			get { return _udtSquare; }
			set { _udtSquare = value; }
		}

		public ImageList ChessImages
		{
			get { return _arrChessImages; }
			set { _arrChessImages = value; }
		}

		/// <summary>Width in pixels of the border round the squares (a ChessBoardII writes the files and ranks there).</summary>
		public int BoarderWidth
		{
			get { return _nBoarderWidth; }
			set { _nBoarderWidth = value; }
		}

		/// <summary>The piece placement (the first field of a FEN); set takes a placement or a whole FEN.</summary>
		public string FenNotation
		{
			get
			{
				StringBuilder sbPlacement = new StringBuilder();
				for (int nRank = 7; nRank >= 0; nRank--)
				{
					int nEmpty = 0;
					for (int nFile = 0; nFile < 8; nFile++)
					{
						int nPiece = Kind(_arrBoard[nRank * 8 + nFile]);
						if (nPiece < 0)
							nEmpty++;
						else
						{
							if (nEmpty > 0) sbPlacement.Append(nEmpty);
							nEmpty = 0;
							sbPlacement.Append("PNBRQKpnbrqk"[nPiece]);
						}
					}
					if (nEmpty > 0) sbPlacement.Append(nEmpty);
					if (nRank > 0) sbPlacement.Append('/');
				}
				return sbPlacement.ToString();
			}
			set
			{
				FenNotation coFen = new FenNotation();
				coFen.AddEvents(this);
				coFen.Parse(value);
			}
		}

		/// <summary>The marks drawn over the pieces.</summary>
		public DrawingLayer TopDrawingLayer
		{
			get { return _udtTopLayer; }
		}

		/// <summary>The marks drawn under the pieces.</summary>
		public DrawingLayer MidDrawingLayer
		{
			get { return _udtMidLayer; }
		}

		/// <summary>The bitmap the last <see cref="Render"/> drew.</summary>
		public Image Drawing
		{
			get { return _udtDrawing; }
		}

		/// <summary>Whether the board is seen from Black's side (a1 top right).</summary>
		internal bool IsFlipped { get; set; }

		/// <summary>The squares the position is read from and written to.</summary>
		internal Pieces[] Board
		{
			get { return _arrBoard; }
		}
		#endregion

		#region Public methods
		public void ColorSquares(Color white, Color black)
		{
			_udtWhiteSquare = white;
			_udtBlackSquare = black;
		}

		public void ColorBoarder(Color boarder)
		{
			_udtBoarder = boarder;
		}

		/// <summary>Leaves out of the drawing the pieces of the set (flags may be combined) that stand in the area.</summary>
		public void Hide(Pieces pieces, CompassHeading area)
		{
			_udtHidePieces = pieces;
			_udtHideArea = area;
		}

		/// <summary>Draws the board into a new bitmap of the size of <see cref="Square"/>.</summary>
		public void Render()
		{
			_udtDrawing = new Bitmap(Math.Max(1, _udtSquare.Width), Math.Max(1, _udtSquare.Height));
			using (Graphics g = Graphics.FromImage(_udtDrawing))
			{
				g.Clear(_udtBackground);
				g.TranslateTransform(-_udtSquare.X, -_udtSquare.Y);
				Draw(g, -1);
			}
		}

		void IFenNotationEvents.SetPosition(Pieces[] arrBoard, bool bWhiteToMove, string strCastling, string strEnPassant, int nHalfMoves, int nMoveNumber)
		{
			_arrBoard = arrBoard;
		}
		#endregion

		#region Drawing
		/// <summary>Draws border, squares, the middle layer, the pieces (but the one on nLeaveOut) and the top layer.</summary>
		internal void Draw(Graphics g, int nLeaveOut)
		{
			RectangleF rcBoard = BoardRect();
			float fSide = rcBoard.Width + 2 * _nBoarderWidth;
			using (Brush brush = new SolidBrush(_udtBoarder))
				g.FillRectangle(brush, rcBoard.X - _nBoarderWidth, rcBoard.Y - _nBoarderWidth, fSide, fSide);
			using (Brush brWhite = new SolidBrush(_udtWhiteSquare), brBlack = new SolidBrush(_udtBlackSquare))
				for (int n = 0; n < 64; n++)
					g.FillRectangle((n / 8 + n % 8) % 2 == 0 ? brBlack : brWhite, SquareRect(n));
			_udtMidLayer.Draw(g, this);
			for (int n = 0; n < 64; n++)
				if (n != nLeaveOut && !((_arrBoard[n] & _udtHidePieces) != 0 && InArea(n, _udtHideArea)))
					DrawPiece(g, _arrBoard[n], SquareRect(n));
			_udtTopLayer.Draw(g, this);
		}

		/// <summary>Draws the piece (nothing for Pieces.None) filling the rectangle.</summary>
		internal void DrawPiece(Graphics g, Pieces udtPiece, RectangleF rc)
		{
			int nPiece = Kind(udtPiece);
			if (nPiece < 0)
				return;
			if (_arrChessImages != null && _arrChessImages.Images.Count >= 12)
			{
				g.DrawImage(_arrChessImages.Images[nPiece], rc);
				return;
			}
			bool bWhite = nPiece < 6;
			RectangleF rcCircle = RectangleF.Inflate(rc, -rc.Width * 0.12f, -rc.Height * 0.12f);
			g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
			g.FillEllipse(bWhite ? Brushes.White : Brushes.Black, rcCircle);
			g.DrawEllipse(bWhite ? Pens.Black : Pens.White, rcCircle);
			g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.Default;
			using (Font font = new Font(FontFamily.GenericSansSerif, Math.Max(1, rc.Height * 0.45f), FontStyle.Bold, GraphicsUnit.Pixel))
			using (StringFormat sf = new StringFormat())
			{
				sf.Alignment = StringAlignment.Center;
				sf.LineAlignment = StringAlignment.Center;
				g.DrawString("PNBRQK"[nPiece % 6].ToString(), font, bWhite ? Brushes.Black : Brushes.White, rcCircle, sf);
			}
		}

		/// <summary>The eight by eight squares: the largest square in <see cref="Square"/> less the border.</summary>
		private RectangleF BoardRect()
		{
			float fSide = Math.Max(8, Math.Min(_udtSquare.Width, _udtSquare.Height) - 2 * _nBoarderWidth);
			return new RectangleF(_udtSquare.X + _nBoarderWidth, _udtSquare.Y + _nBoarderWidth, fSide, fSide);
		}

		/// <summary>Where the square (a1 = 0 … h8 = 63) is drawn.</summary>
		internal RectangleF SquareRect(int nSquare)
		{
			RectangleF rcBoard = BoardRect();
			float fCell = rcBoard.Width / 8;
			int nColumn = IsFlipped ? 7 - nSquare % 8 : nSquare % 8;
			int nRow = IsFlipped ? nSquare / 8 : 7 - nSquare / 8;
			return new RectangleF(rcBoard.X + nColumn * fCell, rcBoard.Y + nRow * fCell, fCell, fCell);
		}

		/// <summary>The square (a1 = 0 … h8 = 63) under the point, -1 off the squares.</summary>
		internal int SquareAt(Point p)
		{
			RectangleF rcBoard = BoardRect();
			if (!rcBoard.Contains(p))
				return -1;
			int nColumn = Math.Min(7, (int)((p.X - rcBoard.X) * 8 / rcBoard.Width));
			int nRow = Math.Min(7, (int)((p.Y - rcBoard.Y) * 8 / rcBoard.Height));
			return IsFlipped ? nRow * 8 + 7 - nColumn : (7 - nRow) * 8 + nColumn;
		}
		#endregion

		#region Helpers
		/// <summary>0 … 5 white pawn … king, 6 … 11 black pawn … king, -1 for none.</summary>
		private static int Kind(Pieces udtPiece)
		{
			return udtPiece == Pieces.None ? -1 : (int)Math.Round(Math.Log((int)udtPiece, 2));
		}

		/// <summary>Whether the square lies in the area, seen from White's side (North: ranks 5 to 8).</summary>
		private static bool InArea(int nSquare, CompassHeading udtArea)
		{
			int f = nSquare % 8, r = nSquare / 8;
			bool bNorth = r >= 4, bEast = f >= 4;
			switch (udtArea)
			{
				case CompassHeading.All: return true;
				case CompassHeading.North: return bNorth;
				case CompassHeading.South: return !bNorth;
				case CompassHeading.East: return bEast;
				case CompassHeading.West: return !bEast;
				case CompassHeading.NorthEast: return bNorth && bEast;
				case CompassHeading.NorthWest: return bNorth && !bEast;
				case CompassHeading.SouthEast: return !bNorth && bEast;
				case CompassHeading.SouthWest: return !bNorth && !bEast;
				case CompassHeading.SmallCenter: return Math.Min(f, r) >= 3 && Math.Max(f, r) <= 4;
				case CompassHeading.BigCenter: return Math.Min(f, r) >= 2 && Math.Max(f, r) <= 5;
				case CompassHeading.BiggerCenter: return Math.Min(f, r) >= 1 && Math.Max(f, r) <= 6;
				default: return false;
			}
		}

		internal static string SquareName(int nSquare)
		{
			return ((char)('a' + nSquare % 8)).ToString() + (char)('1' + nSquare / 8);
		}

		/// <summary>The square's number for a name such as "e4" or "E4", -1 for anything else.</summary>
		internal static int SquareIndex(string strSquare)
		{
			string s = strSquare == null ? string.Empty : strSquare.ToLower();
			return s.Length == 2 && s[0] >= 'a' && s[0] <= 'h' && s[1] >= '1' && s[1] <= '8' ? (s[1] - '1') * 8 + s[0] - 'a' : -1;
		}
		#endregion
	}
}
