/*
 * Carries the repertoire GUID, move GUID and ply number that RepertoirePlyManager uses to find and
 * fill one REPERTOIREMOVEPLY row. All three are plain settable fields, and Ply starts at 0.
 */
using System;

namespace ChessPositionTrainer.ObjectModel.BusinessObjects
{
	/// <summary>
	/// Summary description for RepertoirePly.
	/// </summary>
	public class RepertoirePly : ItemBase
	{
		private Guid coRepertoireMoveGUID;
		private Guid coRepertoireGUID;
		private int coPly = 0;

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

		public Guid RepertoireGUID
		{
			get
			{
				return coRepertoireGUID;
			}
			set
			{
				coRepertoireGUID = value;
			}
		}

		public int Ply
		{
			get
			{
				return coPly;
			}
			set
			{
				coPly = value;
			}
		}
		
		
		#endregion
		#region Public Methods
		public RepertoirePly(object parent) : base (parent)
		{
		}
		#endregion

	}
}
