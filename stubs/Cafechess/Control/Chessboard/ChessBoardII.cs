// Stand-in for the Cafechess board control library's board control (no registry serves that library).
using System;
using System.Drawing;
using System.Windows.Forms;
using Cafechess.General.Chess;
using Cafechess.Validation;

namespace Cafechess.Control.Chessboard
{
	/// <summary>
	/// A board on the screen. It shows the position of its <see cref="Validation"/> (read again at
	/// every paint, so a move played on the validation shows after Refresh) and lets the user move
	/// a piece by dragging it or by clicking its square and then the target; the move goes to
	/// Validation.Move(piece, from, to), whose callbacks report it to the program. While
	/// <see cref="IsEditting"/>, a drag moves a piece anywhere (off the board: away), a click puts
	/// <see cref="EditPiece"/> on the square (or takes it off when it stands there already) and a
	/// right click empties the square.
	/// </summary>
	public class ChessBoardII : UserControl, IChessboardGui
	{
		#region Declarations
		private ChessSurface _udtSurface = new ChessSurface(Rectangle.Empty, Color.Transparent);
		private StandardValidation _udtValidation = new StandardValidation();
		private bool _bEditting = false;
		private bool _bDrawing = false;
		private Layers _udtActiveLayer = Layers.Topmost;
		/// <summary>The square the mouse went down on, -1 for none.</summary>
		private int _nMouseFrom = -1;
		/// <summary>The square of a first click waiting for the target's click, -1 for none.</summary>
		private int _nSelected = -1;
		private bool _bDragging = false;
		private Point _udtMouse;
		#endregion

		public ChessBoardII()
		{
			DoubleBuffered = true;
			ResizeRedraw = true;
		}

		#region Properties
		/// <summary>The board's program interface: the control itself.</summary>
		public IChessboardGui ChessBoardGui
		{
			get { return this; }
		}

		/// <summary>Kept for the designer; the board takes no keys.</summary>
		public bool EnableAltKeys { get; set; }

		/// <summary>The piece a click puts on a square while editing; Pieces.None empties it.</summary>
		public Pieces EditPiece { get; set; }

		public string FenNotation
		{
			get
			{
				if (!_bEditting)
					return _udtValidation.FenNotation;
				string[] arrField = _udtValidation.FenNotation.Split(' ');
				arrField[0] = _udtSurface.FenNotation;
				return string.Join(" ", arrField);
			}
			set
			{
				Cafechess.Parsers.FenNotation coFen = new Cafechess.Parsers.FenNotation();
				coFen.AddEvents(_udtValidation);
				coFen.Parse(value);
				_udtSurface.FenNotation = value;
				_nSelected = -1;
				Invalidate();
			}
		}

		public string FenFormat
		{
			get { return _udtValidation.FenFormat; }
			set { _udtValidation.FenFormat = value; }
		}

		public string ImageFenNotation
		{
			get
			{
				Sync();
				char[] arrPlacement = _udtSurface.FenNotation.ToCharArray();
				// Read backwards, a placement shows the board turned half round.
				if (_udtSurface.IsFlipped)
					Array.Reverse(arrPlacement);
				return new string(arrPlacement);
			}
		}

		public StandardValidation Validation
		{
			get { return _udtValidation; }
			set { _udtValidation = value; Invalidate(); }
		}

		public bool IsFlipped
		{
			get { return _udtSurface.IsFlipped; }
			set { _udtSurface.IsFlipped = value; Invalidate(); }
		}

		public bool IsEditting
		{
			get { return _bEditting; }
			set
			{
				Sync();
				_bEditting = value;
				_nSelected = -1;
				Invalidate();
			}
		}

		public bool IsDrawing
		{
			get { return _bDrawing; }
			set { _bDrawing = value; }
		}

		public int BoarderWidth
		{
			get { return _udtSurface.BoarderWidth; }
			set { _udtSurface.BoarderWidth = value; Invalidate(); }
		}

		public Layers ActiveLayer
		{
			get { return _udtActiveLayer; }
			set { _udtActiveLayer = value; }
		}

		public string LayerNotation
		{
			get { return Layer().Notation(_udtSurface.IsFlipped); }
		}
		#endregion

		#region Public methods
		public void ColorSquares(Color white, Color black)
		{
			_udtSurface.ColorSquares(white, black);
			Invalidate();
		}

		public void ColorBoarder(Color boarder)
		{
			_udtSurface.ColorBoarder(boarder);
			Invalidate();
		}

		public void ClearLayer()
		{
			Layer().Clear();
			Invalidate();
		}

		public void Highlight(Color color, int width, string square)
		{
			Layer().Highlight(color, width, square);
			Invalidate();
		}

		public void Arrow(Color color, int width, string from, string to)
		{
			Layer().Arrow(color, width, from, to);
			Invalidate();
		}

		public void Circle(Color color, int width, string square)
		{
			Layer().Circle(color, width, square);
			Invalidate();
		}
		#endregion

		#region Drawing and mouse
		/// <summary>Outside editing, the picture takes over the validation's placement.</summary>
		private void Sync()
		{
			if (!_bEditting)
				_udtSurface.FenNotation = _udtValidation.FenNotation;
		}

		private DrawingLayer Layer()
		{
			return _udtActiveLayer == Layers.Topmost ? _udtSurface.TopDrawingLayer : _udtSurface.MidDrawingLayer;
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			Sync();
			_udtSurface.Square = ClientRectangle;
			_udtSurface.Draw(e.Graphics, _bDragging ? _nMouseFrom : -1);
			// Files under the bottom row, ranks left of the left column, when the border has room.
			if (BoarderWidth >= 10)
				using (Font font = new Font(FontFamily.GenericSansSerif, BoarderWidth * 0.6f, GraphicsUnit.Pixel))
				using (StringFormat sf = new StringFormat())
				{
					sf.Alignment = StringAlignment.Center;
					sf.LineAlignment = StringAlignment.Center;
					for (int i = 0; i < 8; i++)
					{
						RectangleF rcFile = _udtSurface.SquareRect(IsFlipped ? 56 + i : i), rcRank = _udtSurface.SquareRect(i * 8 + (IsFlipped ? 7 : 0));
						e.Graphics.DrawString(((char)('a' + i)).ToString(), font, Brushes.White, new RectangleF(rcFile.X, rcFile.Bottom, rcFile.Width, BoarderWidth), sf);
						e.Graphics.DrawString(((char)('1' + i)).ToString(), font, Brushes.White, new RectangleF(rcRank.X - BoarderWidth, rcRank.Y, BoarderWidth, rcRank.Height), sf);
					}
				}
			if (_nSelected >= 0)
				using (Pen pen = new Pen(Color.Yellow, 3))
					e.Graphics.DrawRectangle(pen, Rectangle.Round(RectangleF.Inflate(_udtSurface.SquareRect(_nSelected), -2, -2)));
			if (_bDragging)
			{
				RectangleF rc = _udtSurface.SquareRect(_nMouseFrom);
				rc.Offset(_udtMouse.X - rc.X - rc.Width / 2, _udtMouse.Y - rc.Y - rc.Height / 2);
				_udtSurface.DrawPiece(e.Graphics, _udtSurface.Board[_nMouseFrom], rc);
			}
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			int nSquare = _udtSurface.SquareAt(e.Location);
			if (e.Button == MouseButtons.Right && _bEditting && nSquare >= 0)
			{
				_udtSurface.Board[nSquare] = Pieces.None;
				Invalidate();
			}
			else if (e.Button == MouseButtons.Left)
			{
				_nMouseFrom = nSquare;
				_udtMouse = e.Location;
			}
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			if (_nMouseFrom < 0 || e.Button != MouseButtons.Left || _bDrawing)
				return;
			_bDragging = _udtSurface.Board[_nMouseFrom] != Pieces.None;
			_udtMouse = e.Location;
			Invalidate();
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			if (e.Button != MouseButtons.Left || _nMouseFrom < 0)
				return;
			int nFrom = _nMouseFrom, nTo = _udtSurface.SquareAt(e.Location);
			_nMouseFrom = -1;
			_bDragging = false;
			if (nTo != nFrom)
			{
				if (_bDrawing || _udtSurface.Board[nFrom] != Pieces.None)
					Drop(nFrom, nTo);
			}
			else if (_bEditting)
				_udtSurface.Board[nTo] = _udtSurface.Board[nTo] == EditPiece ? Pieces.None : EditPiece;
			else if (_nSelected == nTo)
				_nSelected = -1;
			else if (_nSelected >= 0)
				Drop(_nSelected, nTo);
			else if (_udtSurface.Board[nTo] != Pieces.None)
				_nSelected = nTo;
			Invalidate();
		}

		/// <summary>
		/// A piece taken from nFrom is put down on nTo (-1 off the board): moved freely while
		/// editing, else played through the validation; while drawing, an arrow is drawn instead.
		/// </summary>
		private void Drop(int nFrom, int nTo)
		{
			_nSelected = -1;
			if (_bEditting)
			{
				if (nTo >= 0)
					_udtSurface.Board[nTo] = _udtSurface.Board[nFrom];
				_udtSurface.Board[nFrom] = Pieces.None;
			}
			else if (nTo >= 0 && _bDrawing)
				Arrow(ForeColor, 4, ChessSurface.SquareName(nFrom), ChessSurface.SquareName(nTo));
			else if (nTo >= 0)
				_udtValidation.Move(_udtSurface.Board[nFrom], ChessSurface.SquareName(nFrom), ChessSurface.SquareName(nTo));
			Invalidate();
		}
		#endregion
	}
}
