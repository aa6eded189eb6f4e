/*
 * Exposes one position row as typed properties: each reads or writes a named column of the
 * inherited Data row and converts between the stored value and the property type.
 */
using System;
using ChessPositionTrainer.Utilities;

namespace ChessPositionTrainer
{
    public class Position : BusinessObject
    {
        public Guid GUID
        {
            set { Data["PositionGUID"] = value; }
            // This is an unboxing cast, so the cell must hold a Guid; a DBNull cell throws
            // InvalidCastException.
            get { return (Guid)Data["PositionGUID"]; }
        }

        public String FENnotation
        {
            set { Data["FENnotation"] = value; }
            // Convert.ToString turns a DBNull cell into an empty string, so the string properties
            // return an empty string rather than null for an unset cell.
            get { return Convert.ToString(Data["FENnotation"]); }
        }

        public enmColor ColorToMove
        {
            set { Data["ColorToMove"] = (int)value; }
            // Stored as the enum's int value; read back through Int16 and then cast to enmColor.
            get { return (enmColor)Convert.ToInt16(Data["ColorToMove"]); }
        }

        public String Comment
        {
            set { Data["Comment"] = value; }
            get { return Convert.ToString(Data["Comment"]); }
        }

        public String PositionEvaluation
        {
            set { Data["PositionEvaluation"] = value; }
            get {
                return Convert.ToString(Data["PositionEvaluation"]);
            }
        }

        public Double ComputerEvaluation
        {
            // Kept in the column named "CE"; PositionPersonalEvaluation below uses "PE" the same
            // way. Both are read back through TypConvert.
            set { Data["CE"] = value; }
            get {
                    return TypConvert.ConvertToDouble(Data["CE"]);
            }
        }
        public Double PositionPersonalEvaluation
        {
            set { Data["PE"] = value; }
            get
            {
                return TypConvert.ConvertToDouble(Data["PE"]);
            }
        }
        
        public String Lable
        {
            set { Data["Lable"] = value; }
            get { return Convert.ToString(Data["Lable"]); }
        }

        public String TrainingResults
        {
            set { Data["TrainingResults"] = value; }
            get { return Convert.ToString(Data["TrainingResults"]); }
        }

        public enmPositionToDo ToDo
        {
            set { Data["ToDo"] = (int)value; }
            get {
                // An unset cell gives enmPositionToDo.Nothing instead of the InvalidCastException
                // that converting DBNull would raise.
                if (Data["ToDo"] == DBNull.Value)
                {
                    return enmPositionToDo.Nothing;
                }
                else
                {
                    return (enmPositionToDo)Convert.ToInt16(Data["ToDo"]);
                }

            }
        }

        public Boolean ForTraining
        {
            // Stored as Int16 1 or 0 rather than as a boolean. StartPosition below does the same
            // and reads the value back with Convert.ToBoolean, where any non-zero number means
            // true.
            set { Data["ForTraining"] = Convert.ToInt16(value); }
            get { return TypConvert.ConvertToBool(Data["ForTraining"]); }
        }

        public Boolean StartPosition
        {
            set { Data["StartPosition"] = Convert.ToInt16(value); }
            get { return Convert.ToBoolean(Data["StartPosition"]); }
        }

        public DateTime TraingLastDate
        {
            set { Data["TraingLastDate"] = value; }
            get { return TypConvert.ConvertToDateTime(Data["TraingLastDate"]); }
        }

        public int TrainingScore
        {
            set { Data["TrainingScore"] = value; }
            // Convert.ToInt32 accepts numeric cells, and a DBNull cell throws
            // InvalidCastException.
            get { return Convert.ToInt32(Data["TrainingScore"]); }
        }
    }
}
