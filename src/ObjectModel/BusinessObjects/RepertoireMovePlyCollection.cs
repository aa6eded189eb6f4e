/*
 * Typed wrapper over SelectableCollectionBase for RepertoireMovePly items. Add upcasts to
 * ItemBase, and the indexer and Selected cast back on the way out.
 */
using ChessPositionTrainer.BusinessObjects.Firebird;

namespace ChessPositionTrainer.ObjectModel.BusinessObjects
{
	/// <summary>
	/// Summary description for RepertoireMovePlyCollection.
	/// </summary>
	public class RepertoireMovePlyCollection : SelectableCollectionBase
	{
		#region Public Properties
		/// <summary>
		/// The cast throws InvalidCastException if the base collection holds an item of another
		/// type.
		/// </summary>
		private RepertoireMovePly this[int index]
		{
			get
			{
				return ((RepertoireMovePly)base[index]);
			}
		}

		public RepertoireMovePly Selected
		{
			get
			{
				return (RepertoireMovePly)base.Selected;
			}
			set
			{
				base.Selected = value;
			}
		}
		#endregion

		#region Public Methods
		public int Add(RepertoireMovePly doc)
		{
			return(base.Add((ItemBase)doc));
		}

		/// <summary>
		/// The item is built with a null parent and is not added here; the caller must pass it to
		/// Add.
		/// </summary>
		public RepertoireMovePly New(RepertoirePly repertoirePly, RepertoireMove repertoireMove, RepertoirePosition  repertoirePositionAfterMove)
		{
			RepertoireMovePly newRepertoireMovePly = new RepertoireMovePly(repertoirePly, repertoireMove, repertoirePositionAfterMove, null);
			return newRepertoireMovePly;
		}

		public RepertoireMovePlyCollection(object parent) : base(false, parent)
		{
		}
		#endregion
	}
}
