using System;

namespace ChessPositionTrainer.Training
{
    /// <summary>
    /// Statistic of a training, e.g. numbers of correct and wrong answers.
    /// </summary>
    public class TrainingStatistic : ITrainingStatistic
    {
        /// <summary>
        /// Number of questions asked.
        /// </summary>
        private int coNumberOfQuestionsAsked;

        /// <summary>
        /// Number of correct answers.
        /// </summary>
        private int coNumberOfCorrectAnswers;

        /// <summary>
        /// Number of wrong answers.
        /// </summary>
        private int coNumberOfWrongAnswers;

        /// <summary>
        /// Overall time passed.
        /// </summary>
        private TimeSpan coOverallTimePassed;

        /// <summary>
        /// Overall time used for moves.
        /// </summary>
        private TimeSpan coMoveTimePassed;

        /// <summary>
        /// Constructor.
        /// </summary>
        public TrainingStatistic()
        {
            // Starts every counter and the overall time through the same path as a later reset.
            Reset();
        }

        /// <summary>
        /// Reset the statistic.
        /// </summary>
        public void Reset()
        {
            // The setters store any value unchecked, so nothing here keeps correct plus wrong
            // answers equal to the questions asked.
            coNumberOfQuestionsAsked = 0;
            coNumberOfCorrectAnswers = 0;
            coNumberOfWrongAnswers = 0;
            coOverallTimePassed = new TimeSpan();
            coMoveTimePassed = new TimeSpan();
        }

        /// <summary>
        /// Number of questions asked.
        /// </summary>
        public int NumberOfQuestionsAsked
        {
            get { return coNumberOfQuestionsAsked; }
            set { coNumberOfQuestionsAsked = value; }
        }

        /// <summary>
        /// Number of correct answers.
        /// </summary>
        public int NumberOfCorrectAnswers
        {
            get { return coNumberOfCorrectAnswers; }
            set { coNumberOfCorrectAnswers = value; }
        }

        /// <summary>
        /// Number of wrong answers.
        /// </summary>
        public int NumberOfWrongAnswers
        {
            get { return coNumberOfWrongAnswers; }
            set { coNumberOfWrongAnswers = value; }
        }

        /// <summary>
        /// Overall time passed for training.
        /// </summary>
        public TimeSpan OverallTimePassed
        {
            get { return coOverallTimePassed; }
            set { coOverallTimePassed = value; }
        }

        /// <summary>
        /// Overall time used for all moves to find.
        /// </summary>
        public TimeSpan MoveTimePassed
        {
            get { return coMoveTimePassed; }
            set { coMoveTimePassed = value; }
        }

        /// <summary>
        /// Calculated time per move.
        /// </summary>
        public TimeSpan TimePerMove
        {
            get
            {
                // Guards the division below, so a statistic with no questions asked, or a negative
                // count, yields a zero time instead of dividing by zero.
                if (coNumberOfQuestionsAsked > 0)
                {
                    // Divides the overall time, not the move time, by the number of questions
                    // asked, keeping fractional milliseconds until the conversion. For example,
                    // 90000 ms over 4 questions gives 22500 ms.
                    return TimeSpan.FromMilliseconds(coOverallTimePassed.TotalMilliseconds / coNumberOfQuestionsAsked);
                }
                else
                {
                    return new TimeSpan();
                }
            }
        }
    }
}
