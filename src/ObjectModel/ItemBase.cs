using System;

namespace ChessPositionTrainer.ObjectModel
{
	/// <summary>
	/// Base of the items of the object model: an item tells its listeners when it is shown,
	/// changed or (de)selected. A collection that holds the item listens to it, so that Show and
	/// Selected reach the collection too.
	/// </summary>
	public class ItemBase
	{
		private object _parent = null;
		private bool _bSelected = false;
		private bool _bIsDirty = false;

		#region Events
		public event ItemShowHandler OnShow;
		public event ItemChangeHandler OnChange;
		public event ItemSelectHandler OnSelect;
		#endregion

		#region Public Properties
		/// <summary>
		/// Raises OnSelect only when the value changes.
		/// </summary>
		public bool Selected
		{
			get
			{
				return _bSelected;
			}
			set
			{
				if (_bSelected != value)
				{
					_bSelected = value;
					if (OnSelect != null)
					{
						OnSelect(this, EventArgs.Empty);
					}
				}
			}
		}

		public bool IsDirty
		{
			get
			{
				return _bIsDirty;
			}
			set
			{
				_bIsDirty = value;
			}
		}
		#endregion

		#region Public Methods
		public ItemBase(object parent)
		{
			_parent = parent;
		}

		public void Show()
		{
			if (OnShow != null)
			{
				OnShow(this, EventArgs.Empty);
			}
		}
		#endregion

		#region Protected Methods
		/// <summary>
		/// Marks the item dirty and tells the listeners which value changed.
		/// </summary>
		protected void Change(string strValue)
		{
			_bIsDirty = true;
			if (OnChange != null)
			{
				OnChange(this, new StringArgs(strValue));
			}
		}
		#endregion
	}
}
