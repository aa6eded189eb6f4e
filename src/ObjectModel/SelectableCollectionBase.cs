using System;

namespace ChessPositionTrainer.ObjectModel
{
	/// <summary>
	/// A collection with one selected item: selecting an item makes it the collection's Selected
	/// and, unless the collection allows several selected items, deselects the one before.
	/// </summary>
	public class SelectableCollectionBase : CollectionBase
	{
		private bool _bMultiSelect = false;
		private ItemBase _selected = null;

		#region Public Properties
		public ItemBase this[int index]
		{
			get
			{
				return (ItemBase)this.List[index];
			}
		}

		public ItemBase Selected
		{
			get
			{
				return _selected;
			}
			set
			{
				if (_selected != value)
				{
					ItemBase previous = _selected;
					_selected = value;
					if (previous != null && !_bMultiSelect)
					{
						previous.Selected = false;
					}
					if (value != null)
					{
						value.Selected = true;
					}
				}
			}
		}
		#endregion

		#region Public Methods
		public SelectableCollectionBase(bool bMultiSelect, object parent) : base(parent)
		{
			_bMultiSelect = bMultiSelect;
		}

		public int Add(ItemBase item)
		{
			return this.List.Add(item);
		}
		#endregion

		#region Protected Methods
		protected override void OnInsertComplete(int index, object value)
		{
			((ItemBase)value).OnSelect += new ItemSelectHandler(this.Item_OnSelect);
			base.OnInsertComplete(index, value);
		}

		protected override void OnRemoveComplete(int index, object value)
		{
			((ItemBase)value).OnSelect -= new ItemSelectHandler(this.Item_OnSelect);
			if (_selected == value)
			{
				_selected = null;
			}
			base.OnRemoveComplete(index, value);
		}

		protected override void OnClear()
		{
			foreach (ItemBase item in this.InnerList)
			{
				item.OnSelect -= new ItemSelectHandler(this.Item_OnSelect);
			}
			_selected = null;
			base.OnClear();
		}
		#endregion

		#region Private Methods
		/// <summary>
		/// An item that is selected becomes the collection's Selected; one that is deselected
		/// stops being it.
		/// </summary>
		private void Item_OnSelect(ItemBase item, EventArgs e)
		{
			if (item.Selected)
			{
				this.Selected = item;
			}
			else if (_selected == item)
			{
				_selected = null;
			}
		}
		#endregion
	}
}
