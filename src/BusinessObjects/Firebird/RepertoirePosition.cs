/*
 * Holds one position of a repertoire as a plain data object: its Guid, its repertoire, its FEN
 * text, the side to move, comments, evaluations and training state. RepertoireMove objects refer
 * to these positions through their before and after Guids. As in the other business objects, isNew
 * marks an object that has not yet been written.
 */
using System;
using ChessPositionTrainer.Utilities;

namespace ChessPositionTrainer.BusinessObjects.Firebird
{
    public class RepertoirePosition
    {
        private Guid coRepertoirePositionGUID;
        public Guid RepertoirePositionGUID
        {
            get { return coRepertoirePositionGUID; }
            set { coRepertoirePositionGUID = value; }
        }

        private bool _isNew;
        public bool isNew
        {
            get { return _isNew; }
            set { _isNew = value; }
        }
        private Guid coRepertoireGUID;
        public Guid RepertoireGUID
        {
            get { return coRepertoireGUID; }
            set { coRepertoireGUID = value; }
        }

        private string coFEN;
        public string FEN
        {
            // FEN is trimmed both when it is set and when it is read, so " 8/8/8/8/8/8/8/8 w - - 0
            // 1 " is stored and returned without the outer spaces. Set it before reading it,
            // because Trim on a null value throws.
            get { return coFEN.Trim(); }
            set { coFEN = value.Trim(); }
        }
        
        /// <summary>
        /// A new position defaults to White to move.
        /// </summary>
        private enmColor coColorToMove = enmColor.White;
        public enmColor ColorToMove
        {
            get { return coColorToMove; }
            set { coColorToMove = value; }
        }
        private string coComment;
        public string Comment
        {
            get { return coComment; }
            set { coComment = value; }
        }
        private string coPositionEvaluation;
        public string PositionEvaluation
        {
            get { return coPositionEvaluation; }
            set { coPositionEvaluation = value; }
        }
        /// <summary>
        /// This is 0 until it is set.
        /// </summary>
        private double coComputerEvaluation = 0;
        public double ComputerEvaluation
        {
            get { return coComputerEvaluation; }
            set { coComputerEvaluation = value; }
        }
        private string coLable;
        public string Lable
        {
            get { return coLable; }
            set { coLable = value; }
        }
        /// <summary>
        /// This starts as a string of ten '0' characters.
        /// </summary>
        private string coTrainingResults = "0000000000";
        public string TrainingResults
        {
            get { return coTrainingResults; }
            set { coTrainingResults = value; }
        }

        private bool coStartPosition;
        
        //whith this attribut you set a flag to improve this position
        private enmPositionToDo coToDo = enmPositionToDo.Nothing;
        /// <summary>
        /// This defaults to enmPositionToDo.Nothing.
        /// </summary>
        public enmPositionToDo ToDo
        {
            get { return coToDo; }
            set { coToDo = value; }
        }

        /// <summary>
        /// New positions are included for training unless this is set to false.
        /// </summary>
        private bool coForTraining = true;
        public bool ForTraining
        {
            get { return coForTraining; }
            set { coForTraining = value; }
        }

        /// <summary>
        /// This holds DateTime.MinValue until a date is assigned.
        /// </summary>
        private DateTime coTrainingLastDate;
        public DateTime TrainingLastDate
        {
            get { return coTrainingLastDate; }
            set { coTrainingLastDate = value; }
        }

        private int coTrainingScore = 0;
        public int TrainingScore
        {
            get { return coTrainingScore; }
            set { coTrainingScore = value; }
        }

        public RepertoirePosition()
        { 
        }
    }
}
