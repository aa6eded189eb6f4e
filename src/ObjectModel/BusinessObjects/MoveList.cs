namespace ChessPositionTrainer.ObjectModel.BusinessObjects
{
	/// <summary>
	/// The half moves of a repertoire (Repertoire.MoveList); the selected one is the move whose
	/// position is shown.
	/// </summary>
	public class MoveList : SelectableCollectionBase
	{
		#region Public Properties
		public Move Selected
		{
			get
			{
				return (Move)base.Selected;
			}
			set
			{
				base.Selected = value;
			}
		}
		#endregion

		#region Public Methods
		public int Add(Move move)
		{
			return(base.Add((ItemBase)move));
		}

		public int GetNumberOfHalfMoves()
		{
			return this.Count;
		}

		public MoveList(object parent) : base(false, parent)
		{
		}
		#endregion
	}
}
