// Stands in for TD.SandBar (menu and toolbar items), built on the Windows Forms ToolStrip items.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TD.SandBar
{
	/// <summary>
	/// Data of a toolbar's ButtonClick: the button that was clicked.
	/// </summary>
	public class ToolBarItemEventArgs : EventArgs
	{
		public ToolBarItemEventArgs(ToolbarItemBase item)
		{
			Item = item;
		}

		public ToolbarItemBase Item { get; }
	}

	/// <summary>
	/// Data of a menu's BeforePopup.
	/// </summary>
	public class MenuPopupEventArgs : EventArgs
	{
	}

	/// <summary>
	/// The items of a bar or of a menu. Adding an item puts its ToolStripItem on the bar or in the menu.
	/// </summary>
	public class ItemCollection<T> where T : ToolbarItemBase
	{
		private readonly ToolStripItemCollection _coItems;
		private readonly List<T> _arrItems = new List<T>();

		internal ItemCollection(ToolStripItemCollection coItems)
		{
			_coItems = coItems;
		}

		public int Count => _arrItems.Count;

		public T this[int nIndex] => _arrItems[nIndex];

		public void Add(T item)
		{
			_arrItems.Add(item);
			_coItems.Add(item.Item);
			item.PlaceSeparator();
		}

		public void AddRange(T[] arrItems)
		{
			foreach (T item in arrItems)
			{
				Add(item);
			}
		}
	}

	/// <summary>
	/// An item of a bar or a menu: a ToolStripItem underneath, which raises Activate when clicked.
	/// </summary>
	public abstract class ToolbarItemBase : Component
	{
		internal readonly ToolStripItem Item;
		private ToolStripSeparator _tssGroup;
		private bool _bVisible = true;
		private bool _bBeginGroup;

		protected ToolbarItemBase(ToolStripItem tsiItem)
		{
			Item = tsiItem;
			Item.Click += (sender, e) => OnClick();
		}

		public event EventHandler Activate;

		public string Text
		{
			get { return Item.Text; }
			set { Item.Text = value; }
		}

		public string ToolTipText
		{
			get { return Item.ToolTipText; }
			set { Item.ToolTipText = value; }
		}

		public Image Image
		{
			get { return Item.Image; }
			set { Item.Image = value; }
		}

		public bool Enabled
		{
			get { return Item.Enabled; }
			set { Item.Enabled = value; }
		}

		public object Tag { get; set; }

		/// <summary>
		/// Whether the item shows; kept here because a ToolStripItem reports false while its bar is hidden.
		/// </summary>
		public bool Visible
		{
			get { return _bVisible; }
			set
			{
				_bVisible = value;
				Item.Visible = value;
				PlaceSeparator();
			}
		}

		/// <summary>
		/// Draws a separator line before the item.
		/// </summary>
		public bool BeginGroup
		{
			get { return _bBeginGroup; }
			set
			{
				_bBeginGroup = value;
				PlaceSeparator();
			}
		}

		/// <summary>
		/// Puts the group separator in front of the item once it is on a bar, and shows it with the item.
		/// </summary>
		internal void PlaceSeparator()
		{
			if (_bBeginGroup && _tssGroup == null && Item.Owner != null)
			{
				_tssGroup = new ToolStripSeparator();
				Item.Owner.Items.Insert(Item.Owner.Items.IndexOf(Item), _tssGroup);
			}
			if (_tssGroup != null)
			{
				_tssGroup.Visible = _bBeginGroup && _bVisible;
			}
		}

		internal void PerformActivate()
		{
			Activate?.Invoke(this, EventArgs.Empty);
		}

		protected virtual void OnClick()
		{
			PerformActivate();
		}
	}

	/// <summary>
	/// An item that may hold a drop-down menu of MenuButtonItems.
	/// </summary>
	public abstract class MenuItemBase : ToolbarItemBase
	{
		public delegate void BeforePopupEventHandler(object sender, MenuPopupEventArgs e);

		private ItemCollection<MenuButtonItem> _coMenuItems;

		protected MenuItemBase() : base(new ToolStripMenuItem())
		{
			MenuItem.DropDownOpening += (sender, e) => BeforePopup?.Invoke(this, new MenuPopupEventArgs());
		}

		/// <summary>
		/// Raised before the drop-down menu opens.
		/// </summary>
		public event BeforePopupEventHandler BeforePopup;

		internal ToolStripMenuItem MenuItem => (ToolStripMenuItem)Item;

		public ItemCollection<MenuButtonItem> MenuItems => _coMenuItems ?? (_coMenuItems = new ItemCollection<MenuButtonItem>(MenuItem.DropDownItems));

		/// <summary>
		/// The entries of the menu and of its sub-menus.
		/// </summary>
		internal IEnumerable<MenuButtonItem> AllMenuItems()
		{
			for (int i = 0; _coMenuItems != null && i < _coMenuItems.Count; i++)
			{
				yield return _coMenuItems[i];
				foreach (MenuButtonItem mbiSub in _coMenuItems[i].AllMenuItems())
				{
					yield return mbiSub;
				}
			}
		}
	}

	/// <summary>
	/// A top-level menu of a MenuBar.
	/// </summary>
	public class MenuBarItem : MenuItemBase
	{
	}

	/// <summary>
	/// A menu entry, with a check mark and a shortcut key.
	/// </summary>
	public class MenuButtonItem : MenuItemBase
	{
		private Shortcut _udtShortcut;

		public bool Checked
		{
			get { return MenuItem.Checked; }
			set { MenuItem.Checked = value; }
		}

		/// <summary>
		/// The key that raises Activate (Shortcut values are Keys values). The SandBarManager runs it from
		/// the owner form's keys, since Mono's menus do not; the menu only shows it.
		/// </summary>
		public Shortcut Shortcut
		{
			get { return _udtShortcut; }
			set
			{
				_udtShortcut = value;
				MenuItem.ShortcutKeyDisplayString = new KeysConverter().ConvertToString((Keys)value);
			}
		}
	}

	/// <summary>
	/// A toolbar button. With a BuddyMenu, a click raises that menu entry's Activate instead of its own.
	/// Every click also raises the ToolBar's ButtonClick.
	/// </summary>
	public class ButtonItem : ToolbarItemBase
	{
		public ButtonItem() : base(new ToolStripButton())
		{
		}

		public MenuButtonItem BuddyMenu { get; set; }

		public bool Checked
		{
			get { return ((ToolStripButton)Item).Checked; }
			set { ((ToolStripButton)Item).Checked = value; }
		}

		/// <summary>
		/// The image's index in the ToolBar's ImageList.
		/// </summary>
		public int ImageIndex
		{
			get { return Item.ImageIndex; }
			set { Item.ImageIndex = value; }
		}

		protected override void OnClick()
		{
			if (BuddyMenu != null)
			{
				BuddyMenu.PerformActivate();
			}
			else
			{
				base.OnClick();
			}
			(Item.Owner as ToolBar)?.PerformButtonClick(this);
		}
	}
}
