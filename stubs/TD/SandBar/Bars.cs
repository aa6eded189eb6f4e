// Stands in for TD.SandBar (menu bar, toolbar, their containers and manager), built on MenuStrip and ToolStrip.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace TD.SandBar
{
	/// <summary>
	/// Where a toolbar button's text stands beside its image.
	/// </summary>
	public enum ToolBarTextAlign
	{
		Right,
		Underneath
	}

	/// <summary>
	/// What the manager and the containers need of a MenuBar or ToolBar.
	/// </summary>
	internal interface IBar
	{
		Guid Guid { get; }
		int DockLine { get; set; }
		bool Shown { get; }
		ItemCollection<ToolbarItemBase> Buttons { get; }
	}

	/// <summary>
	/// The menu bar: a MenuStrip holding MenuBarItems.
	/// </summary>
	public class MenuBar : MenuStrip, IBar
	{
		private bool _bShown = true;

		public MenuBar()
		{
			Buttons = new ItemCollection<ToolbarItemBase>(Items);
		}

		public ItemCollection<ToolbarItemBase> Buttons { get; }

		public Guid Guid { get; set; }

		/// <summary>
		/// The row of the ToolBarContainer the bar stands in.
		/// </summary>
		public int DockLine { get; set; }

		public bool ShowShortcutsInToolTips { get; set; }

		bool IBar.Shown => _bShown;

		protected override void SetVisibleCore(bool value)
		{
			_bShown = value;
			base.SetVisibleCore(value);
		}
	}

	/// <summary>
	/// A toolbar: a ToolStrip holding ButtonItems.
	/// </summary>
	public class ToolBar : ToolStrip, IBar
	{
		public delegate void ButtonClickEventHandler(object sender, ToolBarItemEventArgs e);

		private bool _bShown = true;
		private ToolBarTextAlign _udtTextAlign;

		public ToolBar()
		{
			Buttons = new ItemCollection<ToolbarItemBase>(Items);
		}

		/// <summary>
		/// Raised after any button of the bar was clicked.
		/// </summary>
		public event ButtonClickEventHandler ButtonClick;

		public ItemCollection<ToolbarItemBase> Buttons { get; }

		public Guid Guid { get; set; }

		/// <summary>
		/// The row of the ToolBarContainer the bar stands in.
		/// </summary>
		public int DockLine { get; set; }

		public bool AddRemoveButtonsVisible { get; set; }

		public bool Closable { get; set; }

		/// <summary>
		/// Whether buttons that do not fit go to an overflow drop-down.
		/// </summary>
		public bool DrawActionsButton
		{
			get { return CanOverflow; }
			set { CanOverflow = value; }
		}

		public ToolBarTextAlign TextAlign
		{
			get { return _udtTextAlign; }
			set
			{
				_udtTextAlign = value;
				foreach (ToolStripItem tsiItem in Items)
				{
					tsiItem.TextImageRelation = value == ToolBarTextAlign.Right ? TextImageRelation.ImageBeforeText : TextImageRelation.ImageAboveText;
				}
			}
		}

		bool IBar.Shown => _bShown;

		internal void PerformButtonClick(ToolbarItemBase item)
		{
			ButtonClick?.Invoke(this, new ToolBarItemEventArgs(item));
		}

		protected override void SetVisibleCore(bool value)
		{
			_bShown = value;
			base.SetVisibleCore(value);
		}
	}

	/// <summary>
	/// A strip along one side of the form that stacks its bars in rows by DockLine and takes their height.
	/// </summary>
	public class ToolBarContainer : Panel
	{
		public SandBarManager Manager { get; set; }

		internal IEnumerable<IBar> Bars => Controls.OfType<IBar>().OrderBy(bar => bar.DockLine);

		protected override void OnLayout(LayoutEventArgs levent)
		{
			bool bVertical = Dock == DockStyle.Left || Dock == DockStyle.Right;
			int nPos = 0;
			foreach (IBar bar in Bars.Where(bar => bar.Shown))
			{
				// A bar keeps its own (auto-sized) thickness; Mono's MenuStrip grows when handed its preferred size.
				Control ctlBar = (Control)bar;
				if (bVertical)
				{
					ctlBar.SetBounds(nPos, 0, 0, Height, BoundsSpecified.X | BoundsSpecified.Y | BoundsSpecified.Height);
					nPos += ctlBar.Width;
				}
				else
				{
					ctlBar.SetBounds(0, nPos, Width, 0, BoundsSpecified.X | BoundsSpecified.Y | BoundsSpecified.Width);
					nPos += ctlBar.Height;
				}
			}
			if (bVertical)
			{
				Width = nPos;
			}
			else
			{
				Height = nPos;
			}
		}

		protected override void OnControlAdded(ControlEventArgs e)
		{
			base.OnControlAdded(e);
			PerformLayout();
		}
	}

	/// <summary>
	/// Knows the four ToolBarContainers of a form and saves or restores where its bars stand.
	/// </summary>
	public class SandBarManager : Component
	{
		private Form _frmOwner;

		public ToolBarContainer TopContainer { get; set; }

		public ToolBarContainer BottomContainer { get; set; }

		public ToolBarContainer LeftContainer { get; set; }

		public ToolBarContainer RightContainer { get; set; }

		/// <summary>
		/// The form whose keys run the menus' shortcuts; it gets to see its keys before its controls do.
		/// </summary>
		public Form OwnerForm
		{
			get { return _frmOwner; }
			set
			{
				_frmOwner = value;
				_frmOwner.KeyPreview = true;
				_frmOwner.KeyDown += OwnerForm_KeyDown;
			}
		}

		private ToolBarContainer[] Containers => new[] { TopContainer, BottomContainer, LeftContainer, RightContainer };

		/// <summary>
		/// Raises Activate of the enabled menu entry whose Shortcut is the key pressed.
		/// </summary>
		private void OwnerForm_KeyDown(object sender, KeyEventArgs e)
		{
			MenuButtonItem mbiShortcut = Containers.Where(tbc => tbc != null).SelectMany(tbc => tbc.Bars)
				.SelectMany(bar => Enumerable.Range(0, bar.Buttons.Count).Select(i => bar.Buttons[i])).OfType<MenuItemBase>()
				.SelectMany(mib => mib.AllMenuItems()).FirstOrDefault(mbi => mbi.Shortcut == (Shortcut)e.KeyData && mbi.Enabled);
			if (mbiShortcut != null)
			{
				mbiShortcut.PerformActivate();
				e.Handled = true;
			}
		}

		/// <summary>
		/// One line per bar: its Guid, the index of its container (top, bottom, left, right), its DockLine,
		/// whether it shows and, with bIncludeItems, a 1 or 0 for each button's visibility.
		/// </summary>
		public string GetLayout(bool bIncludeItems)
		{
			StringBuilder sbLayout = new StringBuilder();
			for (int i = 0; i < Containers.Length; i++)
			{
				if (Containers[i] == null)
				{
					continue;
				}
				foreach (IBar bar in Containers[i].Bars)
				{
					sbLayout.Append(bar.Guid).Append(' ').Append(i).Append(' ').Append(bar.DockLine).Append(' ').Append(bar.Shown ? 1 : 0);
					if (bIncludeItems)
					{
						sbLayout.Append(' ');
						for (int j = 0; j < bar.Buttons.Count; j++)
						{
							sbLayout.Append(bar.Buttons[j].Visible ? '1' : '0');
						}
					}
					sbLayout.Append('\n');
				}
			}
			return sbLayout.ToString();
		}

		/// <summary>
		/// Puts the bars back where a GetLayout string says.
		/// </summary>
		public void SetLayout(string strLayout)
		{
			List<IBar> arrBars = Containers.Where(tbc => tbc != null).SelectMany(tbc => tbc.Bars).ToList();
			foreach (string strLine in strLayout.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries))
			{
				string[] arrField = strLine.Split(' ');
				IBar bar = arrBars.FirstOrDefault(b => b.Guid.ToString() == arrField[0]);
				if (bar == null)
				{
					continue;
				}
				Control ctlBar = (Control)bar;
				bar.DockLine = int.Parse(arrField[2]);
				Containers[int.Parse(arrField[1])].Controls.Add(ctlBar);
				ctlBar.Visible = arrField[3] == "1";
				for (int j = 0; arrField.Length > 4 && j < arrField[4].Length && j < bar.Buttons.Count; j++)
				{
					bar.Buttons[j].Visible = arrField[4][j] == '1';
				}
				ctlBar.Parent.PerformLayout();
			}
		}
	}
}
