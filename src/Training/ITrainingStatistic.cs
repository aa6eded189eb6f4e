/*
 * Read-only answer counts and elapsed times, with Reset as the only member that isn't a getter.
 */
using System;

namespace ChessPositionTrainer.Training
{
    public interface ITrainingStatistic
    {
        int NumberOfQuestionsAsked { get; }
        int NumberOfCorrectAnswers { get; }
        int NumberOfWrongAnswers { get; }
        TimeSpan OverallTimePassed { get; }
        TimeSpan MoveTimePassed { get; }
        TimeSpan TimePerMove { get; }

        void Reset();



    }
}
