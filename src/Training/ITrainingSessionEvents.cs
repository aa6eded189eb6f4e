/*
 * Declares the callbacks a training session makes toward its display: setting up the board and its
 * orientation, playing moves, reporting right or wrong answers, sounds, blinking and highlighting,
 * pauses, status text and statistics. Positions arrive as FEN strings and squares as strings.
 */
using System;
using ChessPositionTrainer.components;

namespace ChessPositionTrainer.Training
{
    public interface ITrainingSessionEvents
    {
        void newPosition(string FEN, int trainingScore);
        void newMove(Move newMove);
        void wrongMove();
        void correctMove();
        void correctLine();
        void correctLongRun();
        void finished();
        void NoPositionExists();
        void flipBoard(bool whiteAtBottom);
        void playMoveSound(Move newMove);
        void disableUserInteraction();
        void enableUserInteraction();
        void updateStatusDisplay(string statusText);
        void updateInfoDisplay(String infoText);
        void updateBoardVisualization(Cafechess.General.Chess.Pieces piecesVisualization, Cafechess.General.Chess.CompassHeading compassHeading);
        /// <summary>
        /// Each blink call carries both a wait in milliseconds and a waitForSpace flag, covering in
        /// one call both kinds of pause that waitForMilliseconds and waitForSpace offer separately.
        /// </summary>
        void blinkMove(string pieceSquare, string squareTo, int waitMilliseconds, bool waitForSpace);
        void highlightMove(string squareFrom, string squareTo); 
        void blinkSquare(string pieceSquare, int waitMilliseconds, bool waitForSpace);
        void waitForSpace();
        void waitForMilliseconds(int waitMilliseconds);
        void updateStatistic(ITrainingStatistic iTrainingStatistic, int positionScore);
        void resetMoveList();
        void showPositionComment(string comment);
        void showPositionLabel(string label);
    }
}
