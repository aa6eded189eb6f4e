// Stand-in for the GlacialComponents list control library: its enums, event arguments and delegates.
using System;

namespace GlacialComponents.Controls.Common
{
	/// <summary>
	/// How a column sorts when its header is clicked.
	/// </summary>
	public enum SortTypes
	{
		None,
		String
	}

	/// <summary>
	/// The editor a click on a cell of the column opens.
	/// </summary>
	public enum ActivatedEmbeddedTypes
	{
		None,
		TextBox,
		MultiLineEdit
	}
}

namespace GlacialComponents.Controls
{
	/// <summary>
	/// How the column header is drawn.
	/// </summary>
	public enum GLControlStyles
	{
		Normal,
		Flat,
		SuperFlat
	}

	/// <summary>
	/// HoverOver: the mouse rests on a region. HoverLeft (or HoverOut): it left the region.
	/// </summary>
	public enum GLHoverTypes
	{
		HoverOver,
		HoverLeft,
		HoverOut = HoverLeft
	}

	/// <summary>
	/// Where the mouse is: a cell of a row (Cell, or ItemRegion), or the column header.
	/// </summary>
	public enum GLListRegions
	{
		Cell,
		ItemRegion = Cell,
		Header
	}

	/// <summary>
	/// What changed: the text of a cell (ItemChanged, or itemTextChanged).
	/// </summary>
	public enum GLChangedTypes
	{
		ItemChanged,
		itemTextChanged = ItemChanged
	}

	/// <summary>
	/// The mouse rests on, or left, a cell or a header column.
	/// </summary>
	public class GLHoverEventArgs : EventArgs
	{
		public GLHoverEventArgs(GLHoverTypes udtHoverType, GLListRegions udtRegion, int nItemIndex, int nColumnIndex)
		{
			HoverType = udtHoverType;
			Region = udtRegion;
			ItemIndex = nItemIndex;
			ColumnIndex = nColumnIndex;
		}

		public GLHoverTypes HoverType { get; }
		public GLListRegions Region { get; }
		/// <summary>Row under the mouse, -1 on the header.</summary>
		public int ItemIndex { get; }
		public int ColumnIndex { get; }
	}

	/// <summary>
	/// The text of a cell was set, by code or by the cell editor.
	/// </summary>
	public class GLChangedEventArgs : EventArgs
	{
		public GLChangedEventArgs(GLChangedTypes udtChangedType, GLItem objItem, GLSubItem objSubItem)
		{
			ChangedType = udtChangedType;
			Item = objItem;
			SubItem = objSubItem;
		}

		public GLChangedTypes ChangedType { get; }
		public GLItem Item { get; }
		public GLSubItem SubItem { get; }
	}

	/// <summary>
	/// A row was clicked and so selected.
	/// </summary>
	public class GLClickEventArgs : EventArgs
	{
		public GLClickEventArgs(int nItemIndex, int nColumnIndex)
		{
			ItemIndex = nItemIndex;
			ColumnIndex = nColumnIndex;
		}

		public int ItemIndex { get; }
		public int ColumnIndex { get; }
	}

	public delegate void GLChangedEventHandler(object sender, GLChangedEventArgs e);
}
