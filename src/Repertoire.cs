/*
 * Exposes one repertoire record as typed properties over the row held in the inherited Data
 * member: each getter reads a named column and converts it, and each setter writes the column
 * back. RepertoireManager attaches rows of its cached table to these objects, so for a repertoire
 * it hands out, a setter changes the cached row in place. The change reaches disk only when the
 * manager writes its file.
 */
namespace ChessPositionTrainer
{
	/// <summary>
	/// Zusammenfassung für Repertoire.
	/// </summary>
	public class Repertoire : BusinessObject
	{
		/// <summary>
		/// The unboxing cast needs the column to hold a Guid; this is the primary key column that
		/// RepertoireManager fills with a new Guid when it creates a row.
		/// </summary>
		public System.Guid GUID
		{
			get
			{
				return (System.Guid) Data["RepertoireGUID"];
			}
			set
			{
				Data["RepertoireGUID"] = value;
			}
		}

		public string Name
		{
			get
			{
				return System.Convert.ToString(Data["Name"]);
			}
			set
			{
				Data["Name"] = value;
			}
		}

		public string Version
		{
			get
			{
				return System.Convert.ToString(Data["Version"]);
			}
			set
			{
				Data["Version"] = value;
			}
		}
	
		/// <summary>
		/// Only a bare file name is built, with no folder: a Name of "French" gives "French.xmr",
		/// and PositionFileName and CandidateMoveFileName give "French.xmp" and "French.xmc" the
		/// same way.
		/// </summary>
		public string RepertoireFileName
		{
			get
			{
				return System.Convert.ToString(Data["Name"] + ".xmr");
			}
		}

		public string PositionFileName
		{
			get
			{
				return System.Convert.ToString(Data["Name"] + ".xmp");
			}
		}

        public string CandidateMoveFileName
        {
            get
            {
                return System.Convert.ToString(Data["Name"] + ".xmc");
            }
        }
		public string Comment
		{
			get
			{
				return System.Convert.ToString(Data["Comment"]);
			}
			set
			{
				Data["Comment"] = value;
			}
		}
	
		/// <summary>
		/// The flag properties write 1 for true and 0 for false through Convert.ToInt16, and read
		/// the value back through TypConvert.ConvertToBool.
		/// </summary>
		public bool SubRepertoire
		{
			get
			{
				return ChessPositionTrainer.Utilities.TypConvert.ConvertToBool(Data["SubRepertoire"]);
			}
			set
			{
				Data["SubRepertoire"] = System.Convert.ToInt16(value);
			}
		}
	
		public bool Hide
		{
			get
			{
				return ChessPositionTrainer.Utilities.TypConvert.ConvertToBool(Data["Hide"]);
			}
			set
			{
				Data["Hide"] = System.Convert.ToInt16(value);
			}
		}
	
		public bool Active
		{
			get
			{
				return ChessPositionTrainer.Utilities.TypConvert.ConvertToBool(Data["Active"]);
			}
			set
			{
				Data["Active"] = System.Convert.ToInt16(value);
			}
		}
	
		/// <summary>
		/// The getter narrows the stored number with Convert.ToInt16 before casting to the enum,
		/// while the setter stores the enum's int value; ColorToStart reads through
		/// TypConvert.ConvertToInt instead.
		/// </summary>
		public ChessPositionTrainer.Utilities.enmColor Color
		{
			get
			{
                return (ChessPositionTrainer.Utilities.enmColor)System.Convert.ToInt16(Data["Color"]);
			}
			set
			{
				Data["Color"] = (int) value;
			}
		}	

		public string LastFENnotation
		{
			get
			{
				return ChessPositionTrainer.Utilities.TypConvert.ConvertToString(Data["LastFENnotation"]);
			}
			set
			{
				Data["LastFENnotation"] = value;
			}
		}
	
		public string LastMovesWhite
		{
			get
			{
				return ChessPositionTrainer.Utilities.TypConvert.ConvertToString(Data["LastMovesWhite"]);
			}
			set
			{
				Data["LastMovesWhite"] = value;
			}
		}

		public string LastMovesBlack
		{
			get
			{
				return ChessPositionTrainer.Utilities.TypConvert.ConvertToString(Data["LastMovesBlack"]);
			}
			set
			{
				Data["LastMovesBlack"] = value;
			}
		}
	
		public string LastPositionsWhite
		{
			get
			{
				return ChessPositionTrainer.Utilities.TypConvert.ConvertToString(Data["LastPositionsWhite"]);
			}
			set
			{
				Data["LastPositionsWhite"] = value;
			}
		}

		public string LastPositionsBlack
		{
			get
			{
				return ChessPositionTrainer.Utilities.TypConvert.ConvertToString(Data["LastPositionsBlack"]);
			}
			set
			{
				Data["LastPositionsBlack"] = value;
			}
		}
	
		public ChessPositionTrainer.Utilities.enmColor ColorToStart
		{
			get
			{
                return (ChessPositionTrainer.Utilities.enmColor) ChessPositionTrainer.Utilities.TypConvert.ConvertToInt(Data["ColorToStart"]);
			}
			set
			{
				Data["ColorToStart"] = (int) value;
			}
		}	

		public string StartPosition
		{
			get
			{
				return ChessPositionTrainer.Utilities.TypConvert.ConvertToString(Data["StartPosition"]);
			}
			set
			{
				Data["StartPosition"] = value;
			}
		}
	
		/// <summary>
		/// RepertoireManager sets this to DateTime.Now when it creates a repertoire table.
		/// </summary>
		public System.DateTime CreatedDate
		{
			get
			{
				return ChessPositionTrainer.Utilities.TypConvert.ConvertToDateTime(Data["CreatedDate"]);
			}	
			set
			{
				Data["CreatedDate"] = (System.DateTime) value;
			}
		}
	}
}
