/*
 * Holds repertoires as a single-select collection whose indexer, Selected and Add only cast
 * between the base's ItemBase and Repertoire, so every item must be a Repertoire or the getters
 * throw on the cast.
 */
namespace ChessPositionTrainer.ObjectModel
{
	using Repertoire = ChessPositionTrainer.BusinessObjects.Firebird.Repertoire;

	/// <summary>
	/// The repertoires of the open database (Application.Repertoires).
	/// </summary>
	public class RepertoireCollection : SelectableCollectionBase
	{
		#region Public Properties
		public Repertoire this[int index]
		{
			get
			{
				return ((Repertoire)base[index]);
			}
		}

		public Repertoire Selected
		{
			get
			{
				return (Repertoire)base.Selected;
			}
			set
			{
				base.Selected = value;
			}
		}
		#endregion

		#region Public Methods
		public int Add(Repertoire repertoire)
		{
			return(base.Add((ItemBase)repertoire));
		}

		/// <summary>
		/// Passing false makes selecting a repertoire deselect the previously selected one.
		/// </summary>
		public RepertoireCollection(object parent) : base(false, parent)
		{
		}
		#endregion
	}
}
