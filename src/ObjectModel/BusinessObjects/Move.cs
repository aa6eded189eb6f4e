namespace ChessPositionTrainer.ObjectModel.BusinessObjects
{
	/// <summary>
	/// One half move of a repertoire's move list: the ply, the move played and the position
	/// after it.
	/// </summary>
	public class Move : ItemBase
	{
		private RepertoireMovePly _repertoireMovePly;

		#region Public Properties
		public RepertoireMovePly RepertoireMovePly
		{
			get
			{
				return _repertoireMovePly;
			}
		}
		#endregion

		#region Public Methods
		public Move(RepertoireMovePly repertoireMovePly, object parent) : base(parent)
		{
			_repertoireMovePly = repertoireMovePly;
		}
		#endregion
	}
}
