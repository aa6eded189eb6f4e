using ChessPositionTrainer.Utilities;

namespace ChessPositionTrainer.Training
{
    /// <summary>
    /// A position with some statistic of training
    /// </summary>
    public class TrainingPosition
    {
        /// <summary>
        /// Initializes a new empty TrainingPosition 
        /// </summary>
        public TrainingPosition()
        {
            // -1 marks a position with no score yet, below the documented 0 to 10 range.
            coPositionTrainingScore = -1;
            // Empty FEN means no position; TrainingRepertoireManager checks for this to detect
            // that nothing was found.
            coPositionFEN = string.Empty;
        }

        #region Instanzvariablen und Eigenschaften

        private string coPositionFEN;
        /// <summary>
        /// The FEN entry of the trainings position.
        /// </summary>
        public string PositionFEN
        {
            get { return coPositionFEN; }
            set { coPositionFEN = value; }
        }

        private int coPositionTrainingScore;
        /// <summary>
        /// The training score (0-10) of the position.
        /// </summary>
        public int PositionTrainingScore
        {
            get { return coPositionTrainingScore; }
            set { coPositionTrainingScore = value; }
        }
        #endregion
    }
}
