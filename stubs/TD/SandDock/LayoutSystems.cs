// Stands in for TD.SandDock (layout systems: split, tabbed window group, document group), built on Windows Forms.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace TD.SandDock
{
	/// <summary>
	/// A part of a container's layout, shown by a control of its own (View).
	/// </summary>
	public abstract class LayoutSystemBase
	{
		protected LayoutSystemBase(SizeF szWorking)
		{
			WorkingSize = szWorking;
		}

		/// <summary>
		/// The size the part takes across its split.
		/// </summary>
		internal SizeF WorkingSize { get; set; }

		internal DockContainer Container { get; private set; }

		internal abstract Control View { get; }

		internal abstract bool HasContent { get; }

		/// <summary>
		/// Whether the part takes room in its split: it has windows and is not collapsed.
		/// </summary>
		internal abstract bool Shown { get; }

		internal abstract IEnumerable<ControlLayoutSystem> ControlLayoutSystems { get; }

		internal virtual void SetContainer(DockContainer dcoContainer)
		{
			Container = dcoContainer;
		}

		internal abstract void Arrange();
	}

	/// <summary>
	/// Parts side by side (Vertical) or one above the other (Horizontal), with splitters between them.
	/// </summary>
	public class SplitLayoutSystem : LayoutSystemBase
	{
		private readonly List<LayoutSystemBase> _arrSystems;
		private readonly Panel _pnlView = new Panel();

		public SplitLayoutSystem(int nWidth, int nHeight) : this(new SizeF(nWidth, nHeight), Orientation.Horizontal, new LayoutSystemBase[0])
		{
		}

		public SplitLayoutSystem(int nWidth, int nHeight, Orientation udtSplitMode, LayoutSystemBase[] arrSystems) : this(new SizeF(nWidth, nHeight), udtSplitMode, arrSystems)
		{
		}

		public SplitLayoutSystem(SizeF szWorking, Orientation udtSplitMode, LayoutSystemBase[] arrSystems) : base(szWorking)
		{
			SplitMode = udtSplitMode;
			_arrSystems = arrSystems.ToList();
			_pnlView.Layout += (sender, e) => FitParts(e.AffectedComponent as Control);
		}

		public Orientation SplitMode { get; set; }

		internal override Control View => _pnlView;

		internal override bool HasContent => _arrSystems.Any(ls => ls.HasContent);

		internal override bool Shown => _arrSystems.Any(ls => ls.Shown);

		internal override IEnumerable<ControlLayoutSystem> ControlLayoutSystems => _arrSystems.SelectMany(ls => ls.ControlLayoutSystems);

		internal void Add(LayoutSystemBase lsPart)
		{
			_arrSystems.Add(lsPart);
			lsPart.SetContainer(Container);
			Container?.Arrange();
		}

		internal override void SetContainer(DockContainer dcoContainer)
		{
			base.SetContainer(dcoContainer);
			_arrSystems.ForEach(ls => ls.SetContainer(dcoContainer));
		}

		/// <summary>
		/// Docks the parts that are shown in a row, the last one filling the rest, with a splitter after
		/// each other one.
		/// </summary>
		internal override void Arrange()
		{
			DockStyle udtSide = SplitMode == Orientation.Horizontal ? DockStyle.Top : DockStyle.Left;
			_pnlView.SuspendLayout();
			_pnlView.Controls.Clear();
			List<LayoutSystemBase> arrShown = _arrSystems.Where(ls => ls.Shown).ToList();
			for (int i = arrShown.Count - 1; i >= 0; i--)
			{
				arrShown[i].Arrange();
				Control ctlPart = arrShown[i].View;
				if (i == arrShown.Count - 1)
				{
					ctlPart.Dock = DockStyle.Fill;
					_pnlView.Controls.Add(ctlPart);
					continue;
				}
				LayoutSystemBase lsPart = arrShown[i];
				Splitter splPart = new Splitter { Dock = udtSide };
				splPart.SplitterMoved += (sender, e) => lsPart.WorkingSize = lsPart.View.Size;
				_pnlView.Controls.Add(splPart);
				ctlPart.Dock = udtSide;
				_pnlView.Controls.Add(ctlPart);
			}
			_pnlView.ResumeLayout();
		}

		/// <summary>
		/// Gives each docked part, at every layout of the split, the size its layout gave it or the one the user dragged
		/// the splitter to (Mono can hand a part back a size it had a moment before, while it stood alone); a part whose
		/// own new size is being laid out, as after a drag, keeps it.
		/// </summary>
		private void FitParts(Control ctlAffected)
		{
			foreach (LayoutSystemBase lsPart in _arrSystems.Where(ls => ls.View.Parent == _pnlView && ls.View.Dock != DockStyle.Fill && ls.View != ctlAffected))
			{
				lsPart.View.Size = lsPart.View.Dock == DockStyle.Top ? new Size(lsPart.View.Width, (int)lsPart.WorkingSize.Height) : new Size((int)lsPart.WorkingSize.Width, lsPart.View.Height);
			}
		}
	}

	/// <summary>
	/// A group of windows shown as tabs under a caption with close and collapse buttons. Collapsed, it
	/// leaves its split, and its windows are listed on the container's strip.
	/// </summary>
	public class ControlLayoutSystem : LayoutSystemBase
	{
		private readonly Panel _pnlView = new Panel();
		private readonly TabControl _tabWindows = new TabControl();
		private readonly ToolStrip _tsCaption = new ToolStrip();
		private readonly ToolStripLabel _tslCaption = new ToolStripLabel();
		private readonly ToolStripButton _tsbClose;
		private bool _bCollapsed;
		private bool _bChanging;

		public ControlLayoutSystem(int nWidth, int nHeight, DockControl[] arrControls, DockControl dcSelected) : base(new SizeF(nWidth, nHeight))
		{
			bool bDocuments = this is DocumentLayoutSystem;
			_tabWindows.Alignment = bDocuments ? TabAlignment.Top : TabAlignment.Bottom;
			_tabWindows.ShowToolTips = true;
			_tabWindows.SelectedIndexChanged += (sender, e) => OnSelectionChanged();
			_tsCaption.Dock = DockStyle.Top;
			_tsCaption.GripStyle = ToolStripGripStyle.Hidden;
			_tsCaption.Items.Add(_tslCaption);
			_tsbClose = CaptionButton("x", (sender, e) => SelectedControl?.Close());
			if (!bDocuments)
			{
				CaptionButton("-", (sender, e) => Collapsed = true);
			}
			_pnlView.Controls.Add(_tsCaption);
			_pnlView.Controls.Add(_tabWindows);
			_pnlView.Layout += (sender, e) => FitTabs();
			foreach (DockControl dc in arrControls)
			{
				Insert(dc, Controls.Count);
			}
			SelectedControl = dcSelected;
		}

		/// <summary>
		/// Whether the group is folded away onto the container's strip.
		/// </summary>
		public bool Collapsed
		{
			get { return _bCollapsed; }
			set
			{
				_bCollapsed = value;
				Container?.Arrange();
			}
		}

		/// <summary>
		/// The window whose tab is selected.
		/// </summary>
		public DockControl SelectedControl
		{
			get { return _tabWindows.SelectedTab?.Tag as DockControl; }
			set
			{
				TabPage tpWindow = PageOf(value);
				if (tpWindow != null)
				{
					_tabWindows.SelectedTab = tpWindow;
				}
			}
		}

		/// <summary>
		/// The open windows of the group, in tab order.
		/// </summary>
		internal List<DockControl> Controls => _tabWindows.TabPages.Cast<TabPage>().Select(tp => (DockControl)tp.Tag).ToList();

		internal override Control View => _pnlView;

		internal override bool HasContent => _tabWindows.TabPages.Count > 0;

		internal override bool Shown => HasContent && !_bCollapsed;

		internal override IEnumerable<ControlLayoutSystem> ControlLayoutSystems => new[] { this };

		internal override void SetContainer(DockContainer dcoContainer)
		{
			base.SetContainer(dcoContainer);
			Controls.ForEach(Remember);
			ApplyRenderer();
		}

		/// <summary>
		/// Lays the windows out at the size of their tabs (a form's designer code sets a window's Dock and
		/// Size after it was docked), and shows the selected one in the caption.
		/// </summary>
		internal override void Arrange()
		{
			Controls.ForEach(dc => dc.Dock = DockStyle.Fill);
			UpdateCaption();
		}

		/// <summary>
		/// Shows the window as a tab at the index.
		/// </summary>
		internal void Insert(DockControl dc, int nIndex)
		{
			TabPage tpWindow = new TabPage(dc.TabText) { Tag = dc, ToolTipText = dc.ToolTipText };
			DockControl dcSelected = SelectedControl;
			dc.Dock = DockStyle.Fill;
			tpWindow.Controls.Add(dc);
			_bChanging = true;
			_tabWindows.TabPages.Insert(Math.Min(nIndex, _tabWindows.TabPages.Count), tpWindow);
			dc.LayoutSystem = this;
			SelectedControl = dcSelected ?? dc;
			if (Container != null)
			{
				Remember(dc);
			}
			Changed();
		}

		/// <summary>
		/// Takes the window's tab away; the window remembers the group, to open there again.
		/// </summary>
		internal void Remove(DockControl dc)
		{
			TabPage tpWindow = PageOf(dc);
			_bChanging = true;
			// Mono's TabControl reads its old selected index when the active control leaves the page taken
			// away, and shows nothing after the first page went: the page that stays is chosen first, and the
			// active control leaves the last page.
			if (tpWindow == _tabWindows.SelectedTab && _tabWindows.TabCount > 1)
			{
				_tabWindows.SelectedIndex = _tabWindows.SelectedIndex == 0 ? 1 : _tabWindows.SelectedIndex - 1;
			}
			else if (tpWindow.Contains(Container?.ActiveControl))
			{
				_tabWindows.Select();
			}
			_tabWindows.TabPages.Remove(tpWindow);
			tpWindow.Controls.Remove(dc);
			tpWindow.Dispose();
			Changed();
		}

		internal void UpdateTab(DockControl dc)
		{
			TabPage tpWindow = PageOf(dc);
			if (tpWindow != null)
			{
				tpWindow.Text = dc.TabText;
				tpWindow.ToolTipText = dc.ToolTipText;
				UpdateCaption();
			}
		}

		internal void ApplyRenderer()
		{
			_tabWindows.Appearance = Container.Renderer.Appearance;
		}

		private void Remember(DockControl dc)
		{
			if (!Container.KnownControls.Contains(dc))
			{
				Container.KnownControls.Add(dc);
			}
		}

		/// <summary>
		/// After a tab came or went: shows only the selected page (Mono's TabControl leaves the page shown that
		/// was selected before the indexes shifted), fits the tabs to their number, lays the container out and
		/// reports the active document.
		/// </summary>
		private void Changed()
		{
			_bChanging = false;
			FitTabs();
			foreach (TabPage tpWindow in _tabWindows.TabPages)
			{
				tpWindow.Visible = tpWindow == _tabWindows.SelectedTab;
			}
			Container?.Arrange();
			OnSelectionChanged();
		}

		private void OnSelectionChanged()
		{
			UpdateCaption();
			if (!_bChanging)
			{
				(Container as DocumentContainer)?.CheckActiveDocument();
			}
		}

		/// <summary>
		/// Fills the view below the caption with the tabs. A single window needs no tab row, as the caption names it:
		/// its tab row and borders lie outside the view.
		/// </summary>
		private void FitTabs()
		{
			Rectangle rctTabs = new Rectangle(0, _tsCaption.Height, _pnlView.Width, Math.Max(0, _pnlView.Height - _tsCaption.Height));
			if (_tabWindows.TabCount == 1)
			{
				Rectangle rctPage = _tabWindows.DisplayRectangle;
				rctTabs = new Rectangle(-rctPage.X, rctTabs.Y - rctPage.Y, rctTabs.Width + _tabWindows.Width - rctPage.Width, rctTabs.Height + _tabWindows.Height - rctPage.Height);
			}
			_tabWindows.Bounds = rctTabs;
		}

		private TabPage PageOf(DockControl dc)
		{
			return _tabWindows.TabPages.Cast<TabPage>().FirstOrDefault(tp => tp.Tag == dc);
		}

		/// <summary>
		/// Shows the selected window's text in the caption, and the close button if it may close.
		/// </summary>
		private void UpdateCaption()
		{
			_tslCaption.Text = SelectedControl?.TabText;
			_tsbClose.Visible = SelectedControl?.Closable ?? false;
		}

		private ToolStripButton CaptionButton(string strText, EventHandler ehClick)
		{
			ToolStripButton tsbCaption = new ToolStripButton(strText) { Alignment = ToolStripItemAlignment.Right };
			tsbCaption.Click += ehClick;
			_tsCaption.Items.Add(tsbCaption);
			return tsbCaption;
		}
	}

	/// <summary>
	/// The group of documents of a DocumentContainer: tabs on top, a close button, no collapsing.
	/// </summary>
	public class DocumentLayoutSystem : ControlLayoutSystem
	{
		public DocumentLayoutSystem(int nWidth, int nHeight, DockControl[] arrControls, DockControl dcSelected) : base(nWidth, nHeight, arrControls, dcSelected)
		{
		}
	}
}
