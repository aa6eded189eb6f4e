// Stand-in for the GlacialComponents list control library: the list control, drawn by itself on a Control.
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using GlacialComponents.Controls.Common;

namespace GlacialComponents.Controls
{
	/// <summary>
	/// Rows of cells under column headers. A cell may hold a control (GLSubItem.Control); a click on a
	/// cell of a column with an ActivatedEmbeddedType opens an editor whose text goes back into the cell.
	/// One row at a time is selected.
	/// </summary>
	public class GlacialList : Control
	{
		public delegate void HoverEventDelegate(object source, GLHoverEventArgs e);
		public delegate void ClickedEventHandler(object source, GLClickEventArgs e);

		/// <summary>
		/// With HoverEvents on: HoverOver once the mouse rested HoverTime ms on a cell or a header
		/// column, HoverLeft when it leaves that place.
		/// </summary>
		public event HoverEventDelegate HoverEvent;
		/// <summary>Raised whenever the text of a cell of a listed row is set.</summary>
		public event GLChangedEventHandler ItemChangedEvent;
		/// <summary>Raised when a click selects a row.</summary>
		public event ClickedEventHandler SelectedIndexChanged;

		#region Private fields
		private readonly HScrollBar _hsbPanel = new HScrollBar();
		private readonly ArrayList _arrEmbedded = new ArrayList();
		private readonly Timer _tmrHover = new Timer();
		private bool _bVScroll;
		private bool _bHScroll;
		private int _nUpdateLevel;
		private int _nItemHeight = 18;
		private int _nHeaderHeight = 22;
		private int _nHotItem = -1;
		private bool _bHoverPlace;
		private bool _bHovering;
		private GLListRegions _udtHoverRegion;
		private int _nHoverItem = -1;
		private int _nHoverColumn = -1;
		private TextBox _txtEdit;
		private GLSubItem _objEditSubItem;
		private int _nSortColumn = -1;
		private bool _bSortDescending;
		#endregion

		public GlacialList()
		{
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
			Columns = new GLColumnCollection(this);
			Items = new GLItemCollection(this);
			vPanelScrollBar = new VScrollBar();
			vPanelScrollBar.ValueChanged += ScrollBar_ValueChanged;
			_hsbPanel.ValueChanged += ScrollBar_ValueChanged;
			Controls.Add(vPanelScrollBar);
			Controls.Add(_hsbPanel);
			_tmrHover.Tick += TmrHover_Tick;
			UpdateView();
		}

		#region Properties
		public GLColumnCollection Columns { get; }
		public GLItemCollection Items { get; }
		/// <summary>The vertical scroll bar; its Value is the top row, its Maximum the last row.</summary>
		public VScrollBar vPanelScrollBar { get; }
		public int Count => Items.Count;
		public ArrayList SelectedIndicies => Items.SelectedIndicies;
		/// <summary>The row last selected by a click (or set by the caller), -1 for none.</summary>
		public int LastSelectedIndex { get; set; } = -1;
		public ImageList ImageList { get; set; }
		public GLControlStyles ControlStyle { get; set; }
		public bool AlternatingColors { get; set; }
		/// <summary>Background of every second row when AlternatingColors is on.</summary>
		public Color AlternateBackground { get; set; } = Color.Gainsboro;
		/// <summary>Rows grow to the font's height when it is taller than ItemHeight.</summary>
		public bool AutoHeight { get; set; } = true;
		/// <summary>Selection paints the whole row; otherwise the first cell only.</summary>
		public bool FullRowSelect { get; set; } = true;
		/// <summary>No selection is painted while the list has no focus.</summary>
		public bool HideSelection { get; set; }
		/// <summary>The row under the mouse gets HotTrackingColor.</summary>
		public bool HotItemTracking { get; set; }
		public Color HotTrackingColor { get; set; } = Color.LightGray;
		public bool ItemWordWrap { get; set; }
		/// <summary>When false, selected rows are not painted as selected.</summary>
		public bool Selectable { get; set; } = true;
		public Color SelectedTextColor { get; set; } = SystemColors.HighlightText;
		public Color SelectionColor { get; set; } = SystemColors.Highlight;
		public Color UnfocusedSelectionColor { get; set; } = SystemColors.Highlight;
		/// <summary>Header background in the SuperFlat style.</summary>
		public Color SuperFlatHeaderColor { get; set; } = Color.White;
		public bool HoverEvents { get; set; }
		/// <summary>Milliseconds the mouse rests before HoverOver.</summary>
		public int HoverTime { get; set; } = 500;

		public int HeaderHeight
		{
			get { return _nHeaderHeight; }
			set { _nHeaderHeight = value; UpdateView(); }
		}

		public int ItemHeight
		{
			get { return _nItemHeight; }
			set { _nItemHeight = value; UpdateView(); }
		}

		private int RowHeight => AutoHeight ? Math.Max(_nItemHeight, Font.Height + 4) : _nItemHeight;
		private int TopRow => _bVScroll ? vPanelScrollBar.Value : 0;
		private int XOffset => _bHScroll ? _hsbPanel.Value : 0;

		/// <summary>The area of the rows: below the header, left of and above the scroll bars.</summary>
		private Rectangle DataRectangle
		{
			get
			{
				int nWidth = ClientSize.Width - (_bVScroll ? vPanelScrollBar.Width : 0);
				int nHeight = ClientSize.Height - _nHeaderHeight - (_bHScroll ? _hsbPanel.Height : 0);
				return new Rectangle(0, _nHeaderHeight, Math.Max(0, nWidth), Math.Max(0, nHeight));
			}
		}

		private int VisibleRows => Math.Max(1, DataRectangle.Height / RowHeight);
		#endregion

		#region Public methods
		public void BeginUpdate()
		{
			_nUpdateLevel++;
		}

		public void EndUpdate()
		{
			_nUpdateLevel--;
			UpdateView();
		}

		/// <summary>The row at a point of the list, null outside the rows.</summary>
		public GLItem GetItemAt(int x, int y)
		{
			Rectangle rcData = DataRectangle;
			if (!rcData.Contains(x, y))
			{
				return null;
			}
			int nItem = TopRow + (y - rcData.Top) / RowHeight;
			return nItem < Items.Count ? Items[nItem] : null;
		}

		/// <summary>The x of a column's left edge in the list's coordinates (after horizontal scrolling).</summary>
		public int GetColumnScreenX(int nColumn)
		{
			int x = -XOffset;
			for (int i = 0; i < nColumn && i < Columns.Count; i++)
			{
				x += Columns[i].Width;
			}
			return x;
		}

		/// <summary>Scrolls so that the row is shown.</summary>
		public void EnsureVisible(int nItem)
		{
			if (!_bVScroll)
			{
				return;
			}
			if (nItem < vPanelScrollBar.Value)
			{
				vPanelScrollBar.Value = Math.Max(0, nItem);
			}
			else if (nItem >= vPanelScrollBar.Value + VisibleRows)
			{
				vPanelScrollBar.Value = Math.Min(nItem - VisibleRows + 1, vPanelScrollBar.Maximum);
			}
		}
		#endregion

		#region Called by the rows and cells
		/// <summary>Sets the scroll bars for the rows and columns, places the cell controls and repaints.</summary>
		internal void UpdateView()
		{
			if (_nUpdateLevel > 0)
			{
				return;
			}
			int nTotalWidth = GetColumnScreenX(Columns.Count) + XOffset;
			int nBarWidth = SystemInformation.VerticalScrollBarWidth;
			int nBarHeight = SystemInformation.HorizontalScrollBarHeight;
			_bHScroll = false;
			_bVScroll = Items.Count > VisibleRows;
			_bHScroll = nTotalWidth > ClientSize.Width - (_bVScroll ? nBarWidth : 0);
			_bVScroll = Items.Count > VisibleRows;

			vPanelScrollBar.SetBounds(ClientSize.Width - nBarWidth, _nHeaderHeight, nBarWidth, Math.Max(0, ClientSize.Height - _nHeaderHeight - (_bHScroll ? nBarHeight : 0)));
			vPanelScrollBar.Maximum = Math.Max(0, Items.Count - 1);
			vPanelScrollBar.LargeChange = VisibleRows;
			vPanelScrollBar.Value = _bVScroll ? Math.Min(vPanelScrollBar.Value, Items.Count - VisibleRows) : 0;
			vPanelScrollBar.Visible = _bVScroll;

			int nDataWidth = DataRectangle.Width;
			_hsbPanel.SetBounds(0, ClientSize.Height - nBarHeight, nDataWidth, nBarHeight);
			_hsbPanel.Maximum = nTotalWidth;
			_hsbPanel.LargeChange = Math.Max(1, nDataWidth);
			_hsbPanel.Value = _bHScroll ? Math.Min(_hsbPanel.Value, nTotalWidth - nDataWidth) : 0;
			_hsbPanel.Visible = _bHScroll;

			LayoutEmbedded();
			Invalidate();
		}

		internal void OnSubItemTextChanged(GLItem objItem, GLSubItem objSubItem)
		{
			Invalidate();
			ItemChangedEvent?.Invoke(this, new GLChangedEventArgs(GLChangedTypes.ItemChanged, objItem, objSubItem));
		}

		/// <summary>Shows the cell's control in the list.</summary>
		internal void AdoptControl(GLSubItem objSubItem)
		{
			if (objSubItem.Control == null)
			{
				return;
			}
			_arrEmbedded.Add(objSubItem);
			objSubItem.Control.MouseMove += Embedded_MouseMove;
			objSubItem.Control.MouseDown += Embedded_MouseDown;
			Controls.Add(objSubItem.Control);
			LayoutEmbedded();
		}

		internal void ReleaseControl(GLSubItem objSubItem)
		{
			if (objSubItem.Control == null)
			{
				return;
			}
			_arrEmbedded.Remove(objSubItem);
			objSubItem.Control.MouseMove -= Embedded_MouseMove;
			objSubItem.Control.MouseDown -= Embedded_MouseDown;
			Controls.Remove(objSubItem.Control);
		}

		/// <summary>Closes the cell editor; with bCommit its text goes into the cell.</summary>
		internal void EndEdit(bool bCommit)
		{
			if (_txtEdit == null)
			{
				return;
			}
			TextBox txtEdit = _txtEdit;
			GLSubItem objSubItem = _objEditSubItem;
			_txtEdit = null;
			_objEditSubItem = null;
			objSubItem.Selected = false;
			Controls.Remove(txtEdit);
			BeginInvoke((Action) txtEdit.Dispose);
			if (bCommit)
			{
				objSubItem.Text = txtEdit.Text;
			}
		}
		#endregion

		#region Private methods
		private Rectangle CellRectangle(int nItem, int nColumn)
		{
			return new Rectangle(GetColumnScreenX(nColumn), _nHeaderHeight + (nItem - TopRow) * RowHeight, Columns[nColumn].Width, RowHeight);
		}

		private int ColumnAt(int x)
		{
			for (int i = 0; i < Columns.Count; i++)
			{
				if (x >= GetColumnScreenX(i) && x < GetColumnScreenX(i + 1))
				{
					return i;
				}
			}
			return -1;
		}

		/// <summary>Puts each cell control on its cell, hidden while the cell is scrolled out of view.</summary>
		private void LayoutEmbedded()
		{
			Rectangle rcData = DataRectangle;
			foreach (GLSubItem objSubItem in _arrEmbedded)
			{
				int nColumn = objSubItem._objItem.SubItems.IndexOf(objSubItem);
				Rectangle rc = nColumn < Columns.Count ? CellRectangle(Items.IndexOf(objSubItem._objItem), nColumn) : Rectangle.Empty;
				rc.Inflate(-2, -2);
				objSubItem.Control.Bounds = rc;
				objSubItem.Control.Visible = rc.Width > 0 && rcData.Contains(rc);
			}
		}

		private void Sort(int nColumn)
		{
			_bSortDescending = nColumn == _nSortColumn && !_bSortDescending;
			_nSortColumn = nColumn;
			int nSign = _bSortDescending ? -1 : 1;
			Items.Sort((objA, objB) => nSign * string.Compare(objA.SubItems[nColumn].Text, objB.SubItems[nColumn].Text, StringComparison.CurrentCulture));
		}

		private void BeginEdit(GLItem objItem, int nColumn)
		{
			EndEdit(true);
			_objEditSubItem = objItem.SubItems[nColumn];
			_objEditSubItem.Selected = true;
			_txtEdit = new TextBox();
			_txtEdit.Multiline = Columns[nColumn].ActivatedEmbeddedType == ActivatedEmbeddedTypes.MultiLineEdit;
			_txtEdit.Bounds = CellRectangle(Items.IndexOf(objItem), nColumn);
			_txtEdit.Font = _objEditSubItem.Font ?? Font;
			_txtEdit.Text = _objEditSubItem.Text;
			_txtEdit.SelectionStart = _txtEdit.TextLength;
			_txtEdit.Leave += (sender, e) => EndEdit(true);
			_txtEdit.KeyDown += TxtEdit_KeyDown;
			Controls.Add(_txtEdit);
			_txtEdit.Focus();
		}

		/// <summary>With bPlace false the mouse is on no cell or header column.</summary>
		private void MoveHover(bool bPlace, GLListRegions udtRegion, int nItem, int nColumn)
		{
			if (bPlace == _bHoverPlace && udtRegion == _udtHoverRegion && nItem == _nHoverItem && nColumn == _nHoverColumn)
			{
				return;
			}
			_tmrHover.Stop();
			if (_bHovering)
			{
				_bHovering = false;
				HoverEvent?.Invoke(this, new GLHoverEventArgs(GLHoverTypes.HoverLeft, _udtHoverRegion, _nHoverItem, _nHoverColumn));
			}
			_bHoverPlace = bPlace;
			_udtHoverRegion = udtRegion;
			_nHoverItem = nItem;
			_nHoverColumn = nColumn;
			if (bPlace)
			{
				_tmrHover.Interval = Math.Max(1, HoverTime);
				_tmrHover.Start();
			}
		}

		private void DrawCell(Graphics g, Rectangle rc, string strText, int nImageIndex, Font objFont, Color udtColor, ContentAlignment udtAlignment, bool bWrap)
		{
			rc.Inflate(-2, 0);
			if (ImageList != null && nImageIndex >= 0 && nImageIndex < ImageList.Images.Count)
			{
				Size sz = ImageList.ImageSize;
				ImageList.Draw(g, rc.X, rc.Y + (rc.Height - sz.Height) / 2, nImageIndex);
				rc = new Rectangle(rc.X + sz.Width + 2, rc.Y, rc.Width - sz.Width - 2, rc.Height);
			}
			TextFormatFlags udtFlags = TextFormatFlags.VerticalCenter | TextFormatFlags.NoPrefix | (bWrap ? TextFormatFlags.WordBreak : TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis);
			if (((int) udtAlignment & 0x444) != 0)
			{
				udtFlags |= TextFormatFlags.Right;
			}
			else if (((int) udtAlignment & 0x222) != 0)
			{
				udtFlags |= TextFormatFlags.HorizontalCenter;
			}
			TextRenderer.DrawText(g, strText, objFont, rc, udtColor, udtFlags);
		}
		#endregion

		#region Event handling
		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			Rectangle rcData = DataRectangle;
			int nRowHeight = RowHeight;
			g.SetClip(rcData);
			for (int nItem = TopRow, y = rcData.Top; nItem < Items.Count && y < rcData.Bottom; nItem++, y += nRowHeight)
			{
				GLItem objItem = Items[nItem];
				Color udtRowColor = HotItemTracking && nItem == _nHotItem ? HotTrackingColor : AlternatingColors && nItem % 2 == 1 ? AlternateBackground : BackColor;
				bool bHighlight = objItem.Selected && Selectable && (Focused || !HideSelection);
				for (int nColumn = 0; nColumn < Columns.Count; nColumn++)
				{
					GLSubItem objSubItem = objItem.SubItems[nColumn];
					Rectangle rc = new Rectangle(GetColumnScreenX(nColumn), y, Columns[nColumn].Width, nRowHeight);
					bool bCellHighlight = bHighlight && (FullRowSelect || nColumn == 0);
					Color udtBack = bCellHighlight ? (Focused ? SelectionColor : UnfocusedSelectionColor) : objSubItem.BackColor.IsEmpty ? udtRowColor : objSubItem.BackColor;
					using (SolidBrush brBack = new SolidBrush(udtBack))
					{
						g.FillRectangle(brBack, rc);
					}
					if (objSubItem.Control == null)
					{
						Color udtFore = bCellHighlight ? SelectedTextColor : objSubItem.ForeColor.IsEmpty ? ForeColor : objSubItem.ForeColor;
						DrawCell(g, rc, objSubItem.Text, objSubItem.ImageIndex, objSubItem.Font ?? Font, udtFore, Columns[nColumn].TextAlignment, ItemWordWrap);
					}
				}
			}
			g.ResetClip();

			Color udtHeader = ControlStyle == GLControlStyles.SuperFlat ? SuperFlatHeaderColor : SystemColors.Control;
			using (SolidBrush brHeader = new SolidBrush(udtHeader))
			{
				g.FillRectangle(brHeader, 0, 0, ClientSize.Width, _nHeaderHeight);
			}
			for (int nColumn = 0; nColumn < Columns.Count; nColumn++)
			{
				Rectangle rc = new Rectangle(GetColumnScreenX(nColumn), 0, Columns[nColumn].Width, _nHeaderHeight);
				if (ControlStyle == GLControlStyles.Normal)
				{
					ControlPaint.DrawButton(g, rc, ButtonState.Normal);
				}
				else
				{
					g.DrawLine(SystemPens.ControlDark, rc.Right - 1, 2, rc.Right - 1, rc.Bottom - 3);
				}
				DrawCell(g, rc, Columns[nColumn].Text, Columns[nColumn].ImageIndex, Font, ForeColor, Columns[nColumn].TextAlignment, false);
			}
			if (ControlStyle == GLControlStyles.Flat)
			{
				g.DrawLine(SystemPens.ControlDark, 0, _nHeaderHeight - 1, ClientSize.Width, _nHeaderHeight - 1);
			}
			base.OnPaint(e);
		}

		/// <summary>
		/// Selects the row clicked (or sorts by the header column clicked) before the MouseDown event,
		/// and opens a column's editor after it.
		/// </summary>
		protected override void OnMouseDown(MouseEventArgs e)
		{
			Focus();
			int nColumn = ColumnAt(e.X);
			GLItem objItem = GetItemAt(e.X, e.Y);
			if (e.Y < _nHeaderHeight && nColumn >= 0 && Columns[nColumn].SortType != SortTypes.None)
			{
				Sort(nColumn);
			}
			else if (objItem != null)
			{
				objItem.Selected = true;
				LastSelectedIndex = Items.IndexOf(objItem);
				SelectedIndexChanged?.Invoke(this, new GLClickEventArgs(LastSelectedIndex, nColumn));
			}
			base.OnMouseDown(e);
			// The MouseDown handlers may have rebuilt the rows, so the row is looked up again.
			objItem = GetItemAt(e.X, e.Y);
			if (e.Button == MouseButtons.Left && objItem != null && nColumn >= 0 && Columns[nColumn].ActivatedEmbeddedType != ActivatedEmbeddedTypes.None && objItem.SubItems[nColumn].Control == null)
			{
				BeginEdit(objItem, nColumn);
			}
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			GLItem objItem = GetItemAt(e.X, e.Y);
			int nItem = objItem == null ? -1 : Items.IndexOf(objItem);
			if (HotItemTracking && nItem != _nHotItem)
			{
				_nHotItem = nItem;
				Invalidate();
			}
			if (HoverEvents)
			{
				int nColumn = ColumnAt(e.X);
				if (e.Y < _nHeaderHeight && nColumn >= 0)
				{
					MoveHover(true, GLListRegions.Header, -1, nColumn);
				}
				else
				{
					MoveHover(nItem >= 0 && nColumn >= 0, GLListRegions.Cell, nItem, nColumn);
				}
			}
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			base.OnMouseLeave(e);
			_nHotItem = -1;
			Invalidate();
			MoveHover(false, GLListRegions.Cell, -1, -1);
		}

		protected override void OnMouseWheel(MouseEventArgs e)
		{
			base.OnMouseWheel(e);
			if (_bVScroll)
			{
				vPanelScrollBar.Value = Math.Max(0, Math.Min(Items.Count - VisibleRows, vPanelScrollBar.Value - Math.Sign(e.Delta) * 3));
			}
		}

		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			UpdateView();
		}

		protected override void OnFontChanged(EventArgs e)
		{
			base.OnFontChanged(e);
			UpdateView();
		}

		protected override void OnGotFocus(EventArgs e)
		{
			base.OnGotFocus(e);
			Invalidate();
		}

		protected override void OnLostFocus(EventArgs e)
		{
			base.OnLostFocus(e);
			Invalidate();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				_tmrHover.Dispose();
			}
			base.Dispose(disposing);
		}

		private void ScrollBar_ValueChanged(object sender, EventArgs e)
		{
			EndEdit(true);
			LayoutEmbedded();
			Invalidate();
		}

		private void TmrHover_Tick(object sender, EventArgs e)
		{
			_tmrHover.Stop();
			_bHovering = true;
			HoverEvent?.Invoke(this, new GLHoverEventArgs(GLHoverTypes.HoverOver, _udtHoverRegion, _nHoverItem, _nHoverColumn));
		}

		private void TxtEdit_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Escape)
			{
				EndEdit(false);
			}
			else if (e.KeyCode == Keys.Enter && !((TextBox) sender).Multiline)
			{
				EndEdit(true);
			}
		}

		/// <summary>Mouse moves and clicks on a cell control count as on the list.</summary>
		private void Embedded_MouseMove(object sender, MouseEventArgs e)
		{
			OnMouseMove(ToList(sender, e));
		}

		private void Embedded_MouseDown(object sender, MouseEventArgs e)
		{
			OnMouseDown(ToList(sender, e));
		}

		private static MouseEventArgs ToList(object sender, MouseEventArgs e)
		{
			Point pt = ((Control) sender).Location;
			return new MouseEventArgs(e.Button, e.Clicks, e.X + pt.X, e.Y + pt.Y, e.Delta);
		}
		#endregion
	}
}
