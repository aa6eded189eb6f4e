/*
 * Wraps one candidate-move record: each property reads or writes a named field of the inherited
 * Data store and converts the value on read, so setting a property changes that record in place.
 */
using System;
using ChessPositionTrainer.Utilities;

namespace ChessPositionTrainer
{
    public class CandidateMove : BusinessObject
    {

        public Guid GUID
        {
            // The stored value must be a boxed Guid; a null or any other type makes the cast
            // throw.
            get { return (Guid)Data["CandidateMoveGUID"]; }
            set { Data["CandidateMoveGUID"] = value; }

        }

        public string CurrentFENnotation
        {
            get { return Convert.ToString(Data["CurrentFENnotation"]); }
            set { Data["CurrentFENnotation"] = value; }
        }

        public string SANMove
        {
            get { return Convert.ToString(Data["SANMove"]); }
            set { Data["SANMove"] = value; }
        }

        public string AfterMoveFENnotation
        {
            get { return Convert.ToString(Data["AfterMoveFENnotation"]); }
            set { Data["AfterMoveFENnotation"] = value; }
        }
        public string MoveEvaluation
        {
            get { return Convert.ToString(Data["MoveEvaluation"]); }
            set { Data["MoveEvaluation"] = value; }
        }

        public string Comment
        {
            get { return Convert.ToString(Data["Comment"]); }
            set { Data["Comment"] = value; }
        }

        public int Order
        {
            // Convert.ToInt16 throws OverflowException for stored values outside -32768 to 32767,
            // even though the property is an int.
            get { return Convert.ToInt16(Data["Order"]); }
            set { Data["Order"] = value; }
        }

        public bool BestMove
        {
            get {return TypConvert.ConvertToBool(Data["BestMove"]);}
            // A bool is stored as 1 for true and 0 for false.
            set { Data["BestMove"] = Convert.ToInt16(value); }
        }

        public CandidateMove()
            : base()
        {

        }
    }
}
