using System;

namespace ChessPositionTrainer.ObjectModel
{
	/// <summary>
	/// Base of the collections of the object model: tells its listeners when an item is added or
	/// removed, when it is cleared and when one of its items is shown.
	/// </summary>
	public class CollectionBase : System.Collections.CollectionBase
	{
		private object _parent = null;

		#region Events
		public event CollectionAddHandler OnItemCollectionAdd;
		public event CollectionRemoveHandler OnItemCollectionRemove;
		public event CollectionClearHandler OnItemCollectionClear;
		public event ItemShowHandler OnItemShow;
		#endregion

		#region Public Methods
		public CollectionBase(object parent)
		{
			_parent = parent;
		}
		#endregion

		#region Protected Methods
		protected override void OnInsertComplete(int index, object value)
		{
			((ItemBase)value).OnShow += new ItemShowHandler(this.Item_OnShow);
			if (OnItemCollectionAdd != null)
			{
				OnItemCollectionAdd(this, new ItemEventArgs((ItemBase)value));
			}
		}

		protected override void OnRemoveComplete(int index, object value)
		{
			((ItemBase)value).OnShow -= new ItemShowHandler(this.Item_OnShow);
			if (OnItemCollectionRemove != null)
			{
				OnItemCollectionRemove(this, new ItemEventArgs((ItemBase)value));
			}
		}

		/// <summary>
		/// Runs before the items are dropped: the collection stops listening to them.
		/// </summary>
		protected override void OnClear()
		{
			foreach (ItemBase item in this.InnerList)
			{
				item.OnShow -= new ItemShowHandler(this.Item_OnShow);
			}
		}

		protected override void OnClearComplete()
		{
			if (OnItemCollectionClear != null)
			{
				OnItemCollectionClear(this, EventArgs.Empty);
			}
		}
		#endregion

		#region Private Methods
		private void Item_OnShow(ItemBase item, EventArgs e)
		{
			if (OnItemShow != null)
			{
				OnItemShow(item, e);
			}
		}
		#endregion
	}
}
