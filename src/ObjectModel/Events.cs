using System;

namespace ChessPositionTrainer.ObjectModel
{
	#region Delegates
	public delegate void ItemShowHandler(ItemBase item, EventArgs e);
	public delegate void ItemSelectHandler(ItemBase item, EventArgs e);
	public delegate void ItemChangeHandler(ItemBase item, StringArgs s);
	public delegate void CollectionAddHandler(CollectionBase collection, ItemEventArgs e);
	public delegate void CollectionRemoveHandler(CollectionBase collection, ItemEventArgs e);
	public delegate void CollectionClearHandler(CollectionBase collection, EventArgs e);
	#endregion

	/// <summary>
	/// The item a collection added or removed.
	/// </summary>
	public class ItemEventArgs : EventArgs
	{
		private ItemBase _item;

		public ItemEventArgs(ItemBase item)
		{
			_item = item;
		}

		public ItemBase Item
		{
			get { return _item; }
		}
	}

	/// <summary>
	/// A text that goes with an event, e.g. the name of the value that changed.
	/// </summary>
	public class StringArgs : EventArgs
	{
		private string _strText;

		public StringArgs(string strText)
		{
			_strText = strText;
		}

		public string Text
		{
			get { return _strText; }
		}
	}

	/// <summary>
	/// The file the application is asked to open.
	/// </summary>
	public class FileEventArgs : EventArgs
	{
		private string _strFileName;

		public FileEventArgs(string strFileName)
		{
			_strFileName = strFileName;
		}

		public string FileName
		{
			get { return _strFileName; }
		}
	}
}
