// Stand-in for the ColorProgressBar control library: a progress bar drawn in a chosen colour.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ColorProgressBar
{
	/// <summary>
	/// A bar filled in BarColor from the left, in proportion to Value between Minimum and Maximum,
	/// inside a BorderColor frame.
	/// </summary>
	public class ColorProgressBar : Control
	{
		/// <summary>Solid: the bar is one block of colour.</summary>
		public enum FillStyles
		{
			Solid
		}

		private int _nValue;
		private int _nMinimum;
		private int _nMaximum = 100;
		private Color _udtBarColor = Color.Blue;
		private Color _udtBorderColor = Color.Black;

		public ColorProgressBar()
		{
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
		}

		public int Value
		{
			get { return _nValue; }
			set { _nValue = value; Invalidate(); }
		}

		public int Minimum
		{
			get { return _nMinimum; }
			set { _nMinimum = value; Invalidate(); }
		}

		public int Maximum
		{
			get { return _nMaximum; }
			set { _nMaximum = value; Invalidate(); }
		}

		/// <summary>The step of the bar's scale; the bar itself shows Value.</summary>
		public int Step { get; set; } = 10;

		public Color BarColor
		{
			get { return _udtBarColor; }
			set { _udtBarColor = value; Invalidate(); }
		}

		public Color BorderColor
		{
			get { return _udtBorderColor; }
			set { _udtBorderColor = value; Invalidate(); }
		}

		public FillStyles FillStyle { get; set; }

		protected override void OnPaint(PaintEventArgs e)
		{
			Rectangle rc = new Rectangle(0, 0, ClientSize.Width - 1, ClientSize.Height - 1);
			int nRange = Math.Max(1, _nMaximum - _nMinimum);
			int nValue = Math.Max(_nMinimum, Math.Min(_nMaximum, _nValue)) - _nMinimum;
			int nFillWidth = (rc.Width - 1) * nValue / nRange;
			using (SolidBrush brBar = new SolidBrush(_udtBarColor))
			{
				e.Graphics.FillRectangle(brBar, 1, 1, nFillWidth, rc.Height - 1);
			}
			using (Pen penBorder = new Pen(_udtBorderColor))
			{
				e.Graphics.DrawRectangle(penBorder, rc);
			}
			base.OnPaint(e);
		}
	}
}
