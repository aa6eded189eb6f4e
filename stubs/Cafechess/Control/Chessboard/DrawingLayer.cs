// Stand-in for the Cafechess board control library's drawing layers (no registry serves that library).
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Cafechess.Control.Chessboard
{
	/// <summary>
	/// The drawing layers of a board. The program's files name each layer several ways; one value
	/// carries each spelling. Marks on the middle layer lie under the pieces, those on the topmost
	/// layer over them.
	/// </summary>
	public enum Layers
	{
		Topmost = 0,
		DragAndDrop = Topmost,
		Arrow = Topmost,
		Middle = 1,
		Gui = Middle,
		Highlighting = Middle
	}

	/// <summary>
	/// The marks of one layer: highlighted squares, arrows and circles, each with its colour and
	/// line width. Its notation (<see cref="ToString"/>, <see cref="FromString"/>) holds one mark
	/// per ';': the kind (H, A, C), the colour as ARGB hex, the width and the squares,
	/// as "A FF00FF00 4 e2 e4".
	/// </summary>
	public class DrawingLayer
	{
		private ArrayList _arrMarks = new ArrayList();

		private class Mark
		{
			public char Kind;
			public Color Color;
			public int Width;
			public int From;
			public int To;
		}

		/// <summary>Frames the square ("e4"); a square name the board does not know is left out.</summary>
		public void Highlight(Color color, int width, string square)
		{
			Add('H', color, width, square, square);
		}

		/// <summary>An arrow from one square's centre to the other's.</summary>
		public void Arrow(Color color, int width, string from, string to)
		{
			Add('A', color, width, from, to);
		}

		/// <summary>A circle inside the square.</summary>
		public void Circle(Color color, int width, string square)
		{
			Add('C', color, width, square, square);
		}

		public void Clear()
		{
			_arrMarks.Clear();
		}

		/// <summary>Replaces the marks by those of a notation made by <see cref="ToString"/>.</summary>
		public void FromString(string notation)
		{
			_arrMarks.Clear();
			foreach (string strMark in notation.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
			{
				string[] arrField = strMark.Split(' ');
				Add(arrField[0][0], Color.FromArgb(Convert.ToInt32(arrField[1], 16)), int.Parse(arrField[2]), arrField[3], arrField[4]);
			}
		}

		public override string ToString()
		{
			return Notation(false);
		}

		/// <summary>The notation, with every square turned half round (a1 as h8) when bMirror is set.</summary>
		internal string Notation(bool bMirror)
		{
			string strNotation = string.Empty;
			foreach (Mark udtMark in _arrMarks)
				strNotation += string.Format("{0} {1:X8} {2} {3} {4};", udtMark.Kind, udtMark.Color.ToArgb(), udtMark.Width,
					ChessSurface.SquareName(bMirror ? 63 - udtMark.From : udtMark.From), ChessSurface.SquareName(bMirror ? 63 - udtMark.To : udtMark.To));
			return strNotation;
		}

		private void Add(char cKind, Color color, int nWidth, string strFrom, string strTo)
		{
			Mark udtMark = new Mark();
			udtMark.Kind = cKind;
			udtMark.Color = color;
			udtMark.Width = nWidth;
			udtMark.From = ChessSurface.SquareIndex(strFrom);
			udtMark.To = ChessSurface.SquareIndex(strTo);
			if (udtMark.From >= 0 && udtMark.To >= 0)
				_arrMarks.Add(udtMark);
		}

		/// <summary>Draws the marks on the squares of the surface.</summary>
		internal void Draw(Graphics g, ChessSurface udtSurface)
		{
			foreach (Mark udtMark in _arrMarks)
			{
				RectangleF rcFrom = udtSurface.SquareRect(udtMark.From), rcTo = udtSurface.SquareRect(udtMark.To);
				using (Pen pen = new Pen(udtMark.Color, udtMark.Width))
				using (Brush brush = new SolidBrush(udtMark.Color))
				{
					float w = udtMark.Width;
					if (udtMark.Kind == 'H')
						g.DrawRectangle(pen, rcFrom.X + w / 2, rcFrom.Y + w / 2, rcFrom.Width - w, rcFrom.Height - w);
					else if (udtMark.Kind == 'C')
						g.DrawEllipse(pen, rcFrom.X + w / 2 + 1, rcFrom.Y + w / 2 + 1, rcFrom.Width - w - 2, rcFrom.Height - w - 2);
					else
					{
						// The line ends where the head starts; the head is a triangle on the target's centre.
						PointF p1 = new PointF(rcFrom.X + rcFrom.Width / 2, rcFrom.Y + rcFrom.Height / 2);
						PointF p2 = new PointF(rcTo.X + rcTo.Width / 2, rcTo.Y + rcTo.Height / 2);
						float fLength = (float)Math.Sqrt((p2.X - p1.X) * (p2.X - p1.X) + (p2.Y - p1.Y) * (p2.Y - p1.Y));
						if (fLength < 1)
							continue;
						float dx = (p2.X - p1.X) / fLength, dy = (p2.Y - p1.Y) / fLength;
						float fHead = Math.Min(fLength, Math.Max(3 * w, rcTo.Width / 3));
						PointF pBase = new PointF(p2.X - dx * fHead, p2.Y - dy * fHead);
						g.SmoothingMode = SmoothingMode.AntiAlias;
						g.DrawLine(pen, p1, pBase);
						g.FillPolygon(brush, new PointF[] { p2, new PointF(pBase.X - dy * fHead / 2, pBase.Y + dx * fHead / 2), new PointF(pBase.X + dy * fHead / 2, pBase.Y - dx * fHead / 2) });
						g.SmoothingMode = SmoothingMode.Default;
					}
				}
			}
		}
	}
}
