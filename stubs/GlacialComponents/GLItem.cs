// Stand-in for the GlacialComponents list control library: columns, rows, cells and their collections.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using GlacialComponents.Controls.Common;

namespace GlacialComponents.Controls
{
	/// <summary>
	/// One column of a GlacialList.
	/// </summary>
	public class GLColumn
	{
		internal GlacialList _lstParent;
		private string _strText = string.Empty;
		private int _nWidth = 100;

		public string Name { get; set; }
		public SortTypes SortType { get; set; }
		/// <summary>Alignment of the header's and the cells' text.</summary>
		public ContentAlignment TextAlignment { get; set; } = ContentAlignment.MiddleLeft;
		/// <summary>Image of the list's ImageList shown in the header, -1 for none.</summary>
		public int ImageIndex { get; set; } = -1;
		/// <summary>The editor that a click on a cell of this column opens.</summary>
		public ActivatedEmbeddedTypes ActivatedEmbeddedType { get; set; }

		public string Text
		{
			get { return _strText; }
			set { _strText = value; _lstParent?.UpdateView(); }
		}

		public int Width
		{
			get { return _nWidth; }
			set { _nWidth = value; _lstParent?.UpdateView(); }
		}
	}

	/// <summary>
	/// The columns of a GlacialList.
	/// </summary>
	public class GLColumnCollection
	{
		private readonly GlacialList _lstParent;
		private readonly List<GLColumn> _arrColumns = new List<GLColumn>();

		internal GLColumnCollection(GlacialList lstParent)
		{
			_lstParent = lstParent;
		}

		public GLColumn this[int nIndex] => _arrColumns[nIndex];
		public int Count => _arrColumns.Count;

		public void AddRange(GLColumn[] arrColumns)
		{
			foreach (GLColumn objColumn in arrColumns)
			{
				objColumn._lstParent = _lstParent;
				_arrColumns.Add(objColumn);
			}
			_lstParent.UpdateView();
		}
	}

	/// <summary>
	/// One cell of a row. Empty colours mean the list's colours; Control is a control shown in the cell.
	/// </summary>
	public class GLSubItem
	{
		internal GLItem _objItem;
		private string _strText = string.Empty;
		private Color _udtBackColor = Color.Empty;
		private Color _udtForeColor = Color.Empty;
		private Font _objFont;
		private int _nImageIndex = -1;
		private Control _objControl;

		internal GLSubItem(GLItem objItem, string strText)
		{
			_objItem = objItem;
			_strText = strText;
		}

		public object Tag { get; set; }
		/// <summary>True while the cell's editor is open.</summary>
		public bool Selected { get; internal set; }

		/// <summary>Setting it raises the list's ItemChangedEvent.</summary>
		public string Text
		{
			get { return _strText; }
			set
			{
				_strText = value;
				_objItem._lstParent?.OnSubItemTextChanged(_objItem, this);
			}
		}

		public Color BackColor
		{
			get { return _udtBackColor; }
			set { _udtBackColor = value; _objItem._lstParent?.Invalidate(); }
		}

		public Color ForeColor
		{
			get { return _udtForeColor; }
			set { _udtForeColor = value; _objItem._lstParent?.Invalidate(); }
		}

		public Font Font
		{
			get { return _objFont; }
			set { _objFont = value; _objItem._lstParent?.Invalidate(); }
		}

		/// <summary>Image of the list's ImageList drawn in the cell, -1 for none.</summary>
		public int ImageIndex
		{
			get { return _nImageIndex; }
			set { _nImageIndex = value; _objItem._lstParent?.Invalidate(); }
		}

		public Control Control
		{
			get { return _objControl; }
			set
			{
				_objItem._lstParent?.ReleaseControl(this);
				_objControl = value;
				_objItem._lstParent?.AdoptControl(this);
			}
		}
	}

	/// <summary>
	/// The cells of a row. Reading past the end adds empty cells, so a row has as many as are asked for.
	/// </summary>
	public class GLSubItemCollection : IEnumerable
	{
		private readonly GLItem _objItem;
		private readonly List<GLSubItem> _arrSubItems = new List<GLSubItem>();

		internal GLSubItemCollection(GLItem objItem)
		{
			_objItem = objItem;
		}

		public int Count => _arrSubItems.Count;

		public GLSubItem this[int nIndex]
		{
			get
			{
				while (nIndex >= _arrSubItems.Count)
				{
					Add(string.Empty);
				}
				return _arrSubItems[nIndex];
			}
		}

		public GLSubItem Add(string strText)
		{
			GLSubItem objSubItem = new GLSubItem(_objItem, strText);
			_arrSubItems.Add(objSubItem);
			return objSubItem;
		}

		public int IndexOf(GLSubItem objSubItem) => _arrSubItems.IndexOf(objSubItem);

		public IEnumerator GetEnumerator() => _arrSubItems.GetEnumerator();
	}

	/// <summary>
	/// One row of a GlacialList; its Text is the first cell's.
	/// </summary>
	public class GLItem
	{
		internal GlacialList _lstParent;
		private bool _bSelected;

		public GLItem()
		{
			SubItems = new GLSubItemCollection(this);
			SubItems.Add(string.Empty);
		}

		public GLSubItemCollection SubItems { get; }
		public object Tag { get; set; }

		public string Text
		{
			get { return SubItems[0].Text; }
			set { SubItems[0].Text = value; }
		}

		/// <summary>The list holds one selected row: selecting this row deselects the others.</summary>
		public bool Selected
		{
			get { return _bSelected; }
			set
			{
				if (value && _lstParent != null)
				{
					foreach (GLItem objItem in _lstParent.Items)
					{
						objItem._bSelected = false;
					}
				}
				_bSelected = value;
				_lstParent?.Invalidate();
			}
		}
	}

	/// <summary>
	/// The rows of a GlacialList.
	/// </summary>
	public class GLItemCollection : IEnumerable
	{
		private readonly GlacialList _lstParent;
		private readonly List<GLItem> _arrItems = new List<GLItem>();

		internal GLItemCollection(GlacialList lstParent)
		{
			_lstParent = lstParent;
		}

		public GLItem this[int nIndex] => _arrItems[nIndex];
		public int Count => _arrItems.Count;

		/// <summary>Indexes (boxed ints) of the selected rows.</summary>
		public ArrayList SelectedIndicies
		{
			get
			{
				ArrayList arrIndexes = new ArrayList();
				for (int i = 0; i < _arrItems.Count; i++)
				{
					if (_arrItems[i].Selected)
					{
						arrIndexes.Add(i);
					}
				}
				return arrIndexes;
			}
		}

		public void Add(GLItem objItem)
		{
			objItem._lstParent = _lstParent;
			_arrItems.Add(objItem);
			foreach (GLSubItem objSubItem in objItem.SubItems)
			{
				_lstParent.AdoptControl(objSubItem);
			}
			_lstParent.UpdateView();
		}

		public void Remove(GLItem objItem)
		{
			if (_arrItems.Remove(objItem))
			{
				Detach(objItem);
				_lstParent.UpdateView();
			}
		}

		public void Remove(int nIndex)
		{
			Remove(_arrItems[nIndex]);
		}

		public void Clear()
		{
			foreach (GLItem objItem in _arrItems)
			{
				Detach(objItem);
			}
			_arrItems.Clear();
			_lstParent.UpdateView();
		}

		public int IndexOf(GLItem objItem) => _arrItems.IndexOf(objItem);

		public IEnumerator GetEnumerator() => _arrItems.GetEnumerator();

		internal void Sort(Comparison<GLItem> udtComparison)
		{
			_arrItems.Sort(udtComparison);
			_lstParent.UpdateView();
		}

		private void Detach(GLItem objItem)
		{
			_lstParent.EndEdit(false);
			foreach (GLSubItem objSubItem in objItem.SubItems)
			{
				_lstParent.ReleaseControl(objSubItem);
			}
			objItem._lstParent = null;
		}
	}
}
