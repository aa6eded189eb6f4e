/*
 * Typed wrapper over SelectableCollectionBase for RepertoirePosition items. Add upcasts each item
 * to ItemBase, and the indexer and Selected cast back.
 */
namespace ChessPositionTrainer.ObjectModel.BusinessObjects
{
	/// <summary>
	/// Summary description for RepertoirePositionCollection.
	/// </summary>
	public class RepertoirePositionCollection : SelectableCollectionBase
	{
		#region Public Properties
		private RepertoirePosition this[int index]
		{
			get
			{
				return ((RepertoirePosition)base[index]);
			}
		}

		public RepertoirePosition Selected
		{
			get
			{
				return (RepertoirePosition)base.Selected;
			}
			set
			{
				base.Selected = value;
			}
		}
		#endregion

		#region Public Methods
		public int Add(RepertoirePosition doc)
		{
			return(base.Add((ItemBase)doc));
		}

		/// <summary>
		/// The name and path arguments are not used. The position gets the given parent but is not
		/// added to this collection.
		/// </summary>
		public RepertoirePosition New(object parent, string name, string path)
		{
			RepertoirePosition newRepertoirePosition = new RepertoirePosition(parent);
			return newRepertoirePosition;
		}

		public RepertoirePositionCollection(object parent) : base(false, parent)
		{
		}
		#endregion
	}
}
