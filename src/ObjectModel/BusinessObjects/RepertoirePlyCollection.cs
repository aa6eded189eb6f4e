/*
 * Typed wrapper over SelectableCollectionBase for RepertoirePly items. It casts on the way out and
 * upcasts to ItemBase in Add.
 */
namespace ChessPositionTrainer.ObjectModel.BusinessObjects
{
	/// <summary>
	/// Summary description for RepertoirePlyCollection.
	/// </summary>
	public class RepertoirePlyCollection : SelectableCollectionBase
	{
		#region Public Properties
		private RepertoirePly this[int index]
		{
			get
			{
				return ((RepertoirePly)base[index]);
			}
		}

		public RepertoirePly Selected
		{
			get
			{
				return (RepertoirePly)base.Selected;
			}
			set
			{
				base.Selected = value;
			}
		}
		#endregion
		#region Public Methods
		public int Add(RepertoirePly doc)
		{
			return(base.Add((ItemBase)doc));
		}

		/// <summary>
		/// The name and path arguments are not used. The new item gets the given parent but is not
		/// added to this collection.
		/// </summary>
		public RepertoirePly New(object parent, string name, string path)
		{
			RepertoirePly newRepertoirePly = new RepertoirePly(parent);
			return newRepertoirePly;
		}

		public RepertoirePlyCollection(object parent) : base(false, parent)
		{
		}
		#endregion
	}
}
