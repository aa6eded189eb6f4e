// Stands in for TD.SandDock (dock and document containers), built on Windows Forms.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using TD.SandDock.Rendering;

namespace TD.SandDock
{
	/// <summary>
	/// A strip docked to one side of the form that shows its layout system: tabbed window groups, split
	/// with splitters. Windows of collapsed groups are listed on a strip along its outer edge instead. It
	/// hides while no window is open in it; a splitter beside it on the form resizes it.
	/// </summary>
	public class DockContainer : ContainerControl
	{
		private SplitLayoutSystem _slsLayout;
		private SandDockManager _bomManager;
		private RendererBase _objRenderer = new WhidbeyRenderer();
		private readonly Splitter _splEdge = new Splitter();
		private readonly CollapsedStrip _stpCollapsed = new CollapsedStrip();
		private int _nExpanded;
		private bool _bExpandedShown = true;
		private bool _bStripShown;

		/// <summary>
		/// Every window that was ever docked here, open or closed.
		/// </summary>
		internal readonly List<DockControl> KnownControls = new List<DockControl>();

		public Guid Guid { get; set; }

		public SandDockManager Manager
		{
			get { return _bomManager; }
			set
			{
				_bomManager?.Unregister(this);
				_bomManager = value;
				_bomManager?.Register(this);
			}
		}

		public SplitLayoutSystem LayoutSystem
		{
			get { return _slsLayout; }
			set
			{
				Controls.Clear();
				_slsLayout = value;
				_slsLayout.SetContainer(this);
				_slsLayout.View.Dock = DockStyle.Fill;
				Controls.Add(_slsLayout.View);
				Controls.Add(_stpCollapsed);
				Arrange();
			}
		}

		public RendererBase Renderer
		{
			get { return _objRenderer; }
			set
			{
				_objRenderer = value;
				ControlLayoutSystems.ForEach(cls => cls.ApplyRenderer());
			}
		}

		/// <summary>
		/// The width (docked left or right) or height of the part showing the expanded groups.
		/// </summary>
		internal int ExpandedThickness
		{
			get { return _bExpandedShown ? Thickness - (_bStripShown ? CollapsedStrip.Thickness : 0) : _nExpanded; }
			set
			{
				_nExpanded = value;
				ApplyThickness();
			}
		}

		private int Thickness
		{
			get { return Vertical ? Width : Height; }
			set
			{
				if (Vertical)
				{
					Width = value;
				}
				else
				{
					Height = value;
				}
			}
		}

		internal List<ControlLayoutSystem> ControlLayoutSystems => _slsLayout == null ? new List<ControlLayoutSystem>() : _slsLayout.ControlLayoutSystems.ToList();

		internal bool Vertical => Dock == DockStyle.Left || Dock == DockStyle.Right;

		/// <summary>
		/// Lays the groups out again after windows were opened, closed, moved or collapsed, sizes the
		/// container to the expanded part and the strip, and has the form lay it out (Mono does that in the
		/// Visible setter, not in SetVisibleCore).
		/// </summary>
		internal virtual void Arrange()
		{
			_nExpanded = ExpandedThickness;
			_slsLayout.Arrange();
			List<DockControl> arrCollapsed = ControlLayoutSystems.Where(cls => cls.Collapsed).SelectMany(cls => cls.Controls).ToList();
			bool bExpandedShown = _slsLayout.Shown;
			if (Dock != DockStyle.Fill && Dock != DockStyle.None)
			{
				_stpCollapsed.Dock = Dock;
			}
			_stpCollapsed.Show(arrCollapsed, Vertical);
			if (bExpandedShown != _bExpandedShown || arrCollapsed.Count > 0 != _bStripShown)
			{
				_bExpandedShown = bExpandedShown;
				_bStripShown = arrCollapsed.Count > 0;
				_stpCollapsed.Visible = _bStripShown;
				ApplyThickness();
			}
			SetVisibleCore(true);
			Parent?.PerformLayout(this, "Visible");
		}

		private void ApplyThickness()
		{
			Thickness = (_bExpandedShown ? _nExpanded : 0) + (_bStripShown ? CollapsedStrip.Thickness : 0);
		}

		/// <summary>
		/// Shows the container only while a window is open in it, and its splitter only while groups are expanded.
		/// </summary>
		protected override void SetVisibleCore(bool value)
		{
			value = value && (this is DocumentContainer || ControlLayoutSystems.Any(cls => cls.HasContent));
			_splEdge.Visible = value && _bExpandedShown;
			base.SetVisibleCore(value);
		}

		protected override void OnParentChanged(EventArgs e)
		{
			base.OnParentChanged(e);
			PlaceSplitter();
		}

		protected override void OnDockChanged(EventArgs e)
		{
			base.OnDockChanged(e);
			PlaceSplitter();
		}

		/// <summary>
		/// Puts the splitter that resizes the container next to it on the form, on the same side.
		/// </summary>
		private void PlaceSplitter()
		{
			if (Parent == null || this is DocumentContainer || Dock == DockStyle.None || Dock == DockStyle.Fill)
			{
				return;
			}
			_splEdge.Dock = Dock;
			Parent.Controls.Add(_splEdge);
			Parent.Controls.SetChildIndex(_splEdge, Parent.Controls.GetChildIndex(this));
		}
	}

	/// <summary>
	/// The middle of the form: shows documents as tabs and reports which one is active.
	/// </summary>
	public class DocumentContainer : DockContainer
	{
		private DockControl _dcActive;

		/// <summary>
		/// Raised when another document (or none) became the active one.
		/// </summary>
		public event ActiveDocumentEventHandler ActiveDocumentChanged;

		/// <summary>
		/// Raised before a document closes through DockControl.Close or its close button; Cancel keeps it.
		/// </summary>
		public event DocumentClosingEventHandler DocumentClosing;

		public DockControl[] Documents => ControlLayoutSystems.SelectMany(cls => cls.Controls).ToArray();

		public DockControl ActiveDocument => ControlLayoutSystems.Select(cls => cls.SelectedControl).FirstOrDefault(dc => dc != null);

		public void AddDocument(DockControl dcDocument)
		{
			ControlLayoutSystem clsDocuments = ControlLayoutSystems.FirstOrDefault();
			if (clsDocuments == null)
			{
				clsDocuments = new DocumentLayoutSystem(Width, Height, new DockControl[0], null);
				LayoutSystem.Add(clsDocuments);
			}
			dcDocument.PerformDock(clsDocuments, clsDocuments.Controls.Count);
		}

		public void RemoveDocument(DockControl dcDocument)
		{
			dcDocument.LayoutSystem?.Remove(dcDocument);
		}

		internal bool OnDocumentClosing(DockControl dcDocument)
		{
			DocumentClosingEventArgs e = new DocumentClosingEventArgs(dcDocument);
			DocumentClosing?.Invoke(this, e);
			return !e.Cancel;
		}

		/// <summary>
		/// Raises ActiveDocumentChanged when the active document differs from the one last reported.
		/// </summary>
		internal void CheckActiveDocument()
		{
			DockControl dcNew = ActiveDocument;
			if (dcNew != _dcActive)
			{
				DockControl dcPrevious = _dcActive;
				_dcActive = dcNew;
				ActiveDocumentChanged?.Invoke(this, new ActiveDocumentEventArgs(dcPrevious, dcNew));
			}
		}

		internal override void Arrange()
		{
			LayoutSystem.Arrange();
		}
	}

	/// <summary>
	/// The strip of a container's collapsed windows: a cell per window with its tab text, upright along a
	/// left or right edge. A click on a cell opens that window, which expands its group.
	/// </summary>
	internal class CollapsedStrip : Control
	{
		internal const int Thickness = 22;

		private List<DockControl> _arrWindows = new List<DockControl>();
		private bool _bVertical;

		internal CollapsedStrip()
		{
			Visible = false;
		}

		internal void Show(List<DockControl> arrWindows, bool bVertical)
		{
			_arrWindows = arrWindows;
			_bVertical = bVertical;
			Size = new Size(Thickness, Thickness);
			Invalidate();
		}

		/// <summary>
		/// The cells along the strip, one per window, as long as its text.
		/// </summary>
		private IEnumerable<Rectangle> Cells()
		{
			int nPos = 0;
			foreach (DockControl dc in _arrWindows)
			{
				int nLength = TextRenderer.MeasureText(dc.TabText, Font).Width + 12;
				yield return _bVertical ? new Rectangle(0, nPos, Width - 1, nLength) : new Rectangle(nPos, 0, nLength, Height - 1);
				nPos += nLength + 2;
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			int i = 0;
			foreach (Rectangle rctCell in Cells())
			{
				e.Graphics.DrawRectangle(SystemPens.ControlDark, rctCell);
				e.Graphics.TranslateTransform(rctCell.X, rctCell.Y);
				if (_bVertical)
				{
					e.Graphics.TranslateTransform(rctCell.Width, 0);
					e.Graphics.RotateTransform(90);
				}
				e.Graphics.DrawString(_arrWindows[i++].TabText, Font, SystemBrushes.ControlText, 6, 3);
				e.Graphics.ResetTransform();
			}
		}

		protected override void OnMouseClick(MouseEventArgs e)
		{
			int nCell = Cells().ToList().FindIndex(rct => rct.Contains(e.Location));
			if (nCell >= 0)
			{
				_arrWindows[nCell].Open();
			}
		}
	}
}
