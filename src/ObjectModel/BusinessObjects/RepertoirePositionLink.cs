/*
 * Ties a repertoire move GUID to a position GUID under a link GUID of its own. It holds only these
 * three plain settable fields and does no database access itself.
 */
using System;

namespace ChessPositionTrainer.ObjectModel.BusinessObjects
{
	/// <summary>
	/// Summary description for RepertoirePositionLink.
	/// </summary>
	public class RepertoirePositionLink : ItemBase
	{
		private Guid coRepertoireMoveGUID;
		private Guid coRepertoirePositionLinkGUID;
		private Guid coRepertoirePositionGUID;

		#region Public Properties
		public Guid RepertoireMoveGUID
		{
			get
			{
				return coRepertoireMoveGUID;
			}
			set
			{
				coRepertoireMoveGUID = value;
			}
		}

		public Guid RepertoirePositionGUID
		{
			get
			{
				return coRepertoirePositionGUID;
			}
			set
			{
				coRepertoirePositionGUID = value;
			}
		}

		public Guid RepertoirePositionLinkGUID
		{
			get
			{
				return coRepertoirePositionLinkGUID;
			}
			set
			{
				coRepertoirePositionLinkGUID = value;
			}
		}
		#endregion

		#region Public Methods
		/// <summary>
		/// All three GUIDs keep their default value until set.
		/// </summary>
		public RepertoirePositionLink (object parent) : base (parent)
		{
		}
		#endregion
	}
}
