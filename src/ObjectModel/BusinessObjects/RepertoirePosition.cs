/*
 * Holds the data of one repertoire position: its FEN and side to move, a comment and evaluations,
 * a label, a to-do marker, and training state, together with an isNew flag. Every property is a
 * plain field, except FEN, which trims its value.
 */
using System;
using ChessPositionTrainer.Utilities;

namespace ChessPositionTrainer.ObjectModel.BusinessObjects
{
	/// <summary>
	/// Summary description for RepertoirePosition.
	/// </summary>
	public class RepertoirePosition : ItemBase
	{
		private Guid coRepertoirePositionGUID;
		private Guid coRepertoireGUID;
		private string coFEN;
		private enmColor coColorToMove = enmColor.White;
		private string coComment;
		private string coPositionEvaluation;
		private double coComputerEvaluation = 0.0;
		private string coLable;
		/// <summary>
		/// Starts as ten '0' characters; nothing in this class checks the length or content of
		/// later values.
		/// </summary>
		private string coTrainingResults = "0000000000";
		private enmPositionToDo coToDo = enmPositionToDo.Nothing;
		private bool coForTraining = true;
		
		
		/// <summary>
		/// Defaults to false, so a position counts as stored until a caller sets the flag.
		/// </summary>
		private bool _isNew;
		/// <summary>
		/// Starts at DateTime's default value until a caller assigns a date.
		/// </summary>
		private DateTime	coTrainingLastDate;
		private int coTrainingScore = 0;

		#region Public Properties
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

		public bool isNew
		{
			get
			{
				return _isNew;
			}
			set
			{
				_isNew = value;
			}
		}
		
		/// <summary>
		/// Must be set before it is read: coFEN starts null and the getter calls Trim on it.
		/// Setting null also throws, and a value such as " 8/8 w " is stored as "8/8 w".
		/// </summary>
		public string FEN
		{
			get
			{
				return coFEN.Trim();
			}
			set
			{
				coFEN = value.Trim();
			}
		}
		
		public enmColor ColorToMove
		{
			get
			{
				return coColorToMove;
			}
			set
			{
				coColorToMove = value;
			}
		}
		
		public string Comment
		{
			get
			{
				return coComment;
			}
			set
			{
				coComment = value;
			}
		}
		
		public string PositionEvaluation
		{
			get
			{
				return coPositionEvaluation;
			}
			set
			{
				coPositionEvaluation = value;
			}
		}
		
		
		public double ComputerEvaluation
		{
			get
			{
				return coComputerEvaluation;
			}
			set
			{
				coComputerEvaluation = value;
			}
		}
		
		public string Lable
		{
			get
			{
				return coLable;
			}
			set
			{
				coLable = value;
			}
		}
		
		public string TrainingResults
		{
			get
			{
				return coTrainingResults;
			}
			set
			{
				coTrainingResults = value;
			}
		}
		

		public enmPositionToDo ToDo
		{
			get
			{
				return coToDo;
			}
			set
			{
				coToDo = value;
			}
		}

		public bool ForTraining
		{
			get
			{
				return coForTraining;
			}
			set
			{
				coForTraining = value;
			}
		}

		public DateTime TrainingLastDate
		{
			get
			{
				return coTrainingLastDate;
			}
			set
			{
				coTrainingLastDate = value;
			}
		}
		
		public int TrainingScore
		{
			get
			{
				return coTrainingScore;
			}
			set
			{
				coTrainingScore = value;
			}
		}

		#endregion
		#region Public Methods	
		public RepertoirePosition(object parent) : base (parent)
		{
		}
		#endregion

	}
}
