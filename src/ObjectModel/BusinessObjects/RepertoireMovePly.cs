/*
 * Groups one RepertoireMove with a RepertoirePly and the RepertoirePosition reached after that
 * move, as one ItemBase item. The properties are plain fields with no checks. The four-argument
 * constructor sets all three in one step, which is how RepertoireMovePlyCollection.New builds
 * these items.
 */
using ChessPositionTrainer.BusinessObjects.Firebird;

namespace ChessPositionTrainer.ObjectModel.BusinessObjects
{
	/// <summary>
	/// Summary description for RepertoireMovePly.
	/// </summary>
	public class RepertoireMovePly : ItemBase
	{
		private RepertoireMove _repertoireMove;
		private RepertoirePly _repertoirePly;
		private RepertoirePosition _repertoirePositionAfterMove;

		#region Public Properties
		public RepertoireMove RepertoireMove
		{
			get
			{
				return _repertoireMove;
			}
			set
			{
				_repertoireMove = value;
			}
		}

		public RepertoirePly RepertoirePly
		{
			get
			{
				return _repertoirePly;
			}
			set
			{
				_repertoirePly = value;
			}
		}

		public RepertoirePosition RepertoirePositionAfterMove
		{
			get
			{
				return _repertoirePositionAfterMove;
			}
			set
			{
				_repertoirePositionAfterMove = value;
			}
		}
		#endregion

		
		
		#region Public Methods
		/// <summary>
		/// Leaves all three references null until the properties are set.
		/// </summary>
		public RepertoireMovePly(object parent) : base (parent)
		{
		}

		public RepertoireMovePly(RepertoirePly repertoirePly, RepertoireMove repertoireMove,
			RepertoirePosition repertoirePositionAfterMove, object parent) : base(parent)
		{
			_repertoireMove = repertoireMove;
			_repertoirePly = repertoirePly;
			_repertoirePositionAfterMove = repertoirePositionAfterMove;
		}
		#endregion
	}
}
