/*
 * Drives one training run over a repertoire. A TrainingEngine supplies each next move. Opponent
 * moves and demo moves are played automatically, while moves of the repertoire color are put to
 * the user, whose answer arrives through Move or ForfeitOnTime. All feedback to board, move list,
 * sound and texts leaves through the events, which addEvents and removeEvents wire to an
 * ITrainingSessionEvents target. Call Set first, then Reset, which creates the statistic and
 * chooses the presentation mode, then Play; ContinueWithNextMove calls itself after every move
 * that needs no input, sharing the current move, the per-line counters and the mode with all other
 * paths.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using Cafechess.General.Chess;
using Cafechess.Validation;
using Cafechess.Parsers;
using ChessPositionTrainer.components;
using ChessPositionTrainer.Utilities;
using ChessPositionTrainer.Training;

namespace ChessPositionTrainer.Training
{
    /// <summary>
    /// Ein Trainingsdurchlauf mit fester Anzahl von Stellungen, starte neu (https://secure.wikimedia.org/wikipedia/de/wiki/Trainingsmaß) mit Statistik am Ende.
    /// Trainings-Engine: Bildet Lernprozess wie Reihenfolge, z.B. nach Eröffnung, Probabilität oder nach TrainingScore
    /// X Benutzereinstellungen: feste Reihenfolge: Zug oder Stellung zu Vorgabe ggf. Farbe einzugeben oder falsche Züge, die ggf. im nächsten Trainingsdurchlauf zeitnah aufgerufen werden.
    /// Trainings-Statistiken, die über mehrere Trainingsdurchläufe hinweg geführt werden, bzw. bei Abbruch eines Trainingsdurchlaufs eingefroren werden.
    /// </summary>
    public class TrainingSession : ChessPositionTrainer.Training.ITrainingSession, Cafechess.Validation.IValidationEvents, IDisposable
    {
        /// <summary>
        /// Assigned only by Set and read on almost every decision: query type, variation mode, hint
        /// thresholds, waits and display flags.
        /// </summary>
        private ChessPositionTrainer.Training.ITrainingOptions coTrainingOptions;
        /// <summary>
        /// Yields the moves, judges user input, reports end of line and restarts lines; Set creates
        /// a new instance on each call.
        /// </summary>
        private ChessPositionTrainer.Training.TrainingEngine coTrainingEngine;
        /// <summary>
        /// Running totals of questions and answers. Only Reset creates it, so Reset must run before
        /// any answer is judged, because CorrectTrainingMove and WrongTrainingMove count into it.
        /// </summary>
        private ChessPositionTrainer.Training.TrainingStatistic coTrainingStatistic;
        /// <summary>
        /// The move now asked or shown, as returned by the last GetNextTrainingMove; its FEN before
        /// the move and its SAN feed every replay used for highlighting and blinking.
        /// </summary>
        private ChessPositionTrainer.components.Move coCurrentMove;
        /// <summary>
        /// Set by Dispose; ContinueWithNextMove and several event raises check it, so no further
        /// moves are fetched after disposal.
        /// </summary>
        private bool isDisposing;
        /// <summary>
        /// In CPTAndThenUserPlaysLine mode it is false while the line is demonstrated and true once
        /// the demo reached the end and the user replays the line; cleared again when a line is
        /// finished or given up.
        /// </summary>
        private bool isLinePlayed;
        /// <summary>
        /// False once any wrong answer occurs in the current pass through a line; decides whether
        /// CheckForCorrectWholeLine announces a line without mistakes.
        /// </summary>
        private bool correctWholeLine;
        /// <summary>
        /// Consecutive correct answers across positions; reset to zero on every wrong answer and
        /// after reaching 20.
        /// </summary>
        private int coNumberOfCorrectMovesInARow = 0;
        /// <summary>
        /// Consecutive clean passes through the current line, compared with NumberOfCorrectRuns to
        /// choose between restarting the line and ending it.
        /// </summary>
        private int numberOfCorrectRepetitions;
        /// <summary>
        /// Wrong tries on the position now asked; its exact value triggers the hint stages and its
        /// upper limit makes the session give up and move on.
        /// </summary>
        private int numberOfWrongAnswersForCurrentPosition;
        /// <summary>
        /// Wrong tries since the current pass through the line began; compared with
        /// MaxNumberOfWrongMovesForVariation to restart the line.
        /// </summary>
        private int numberOfWrongAnswersForWholeLine;
        /// <summary>
        /// Signatures of the notifications the session raises; each has a matching event below, and
        /// addEvents binds every one of them to a member of ITrainingSessionEvents.
        /// </summary>
        public delegate void newPosition(string FEN, int trainingScore);
        public delegate void newMove(ChessPositionTrainer.components.Move newMove);
        public delegate void playMoveSound(ChessPositionTrainer.components.Move newMove);
        public delegate void wrongMove();
        public delegate void correctMove();
        public delegate void correctLine();
        public delegate void correctLongRun();
        public delegate void finished();
        /// <summary>
        /// In every call made here, waitMilliseconds is WaitForSecondsAfterWrongMove times 1000 and
        /// waitForSpace is WaitForSpaceAfterWrongMove.
        /// </summary>
        public delegate void blinkMove(string pieceSquare, string squareTo, int waitMilliseconds, bool waitForSpace);
        public delegate void highlightMove(string squareFrom, string squareTo);
        public delegate void blinkSquare(string pieceSquare, int waitMilliseconds, bool waitForSpace);
        public delegate void waitForMilliseconds(int waitMilliseconds);
        public delegate void waitForSpace();
        public delegate void updateStatistic(ITrainingStatistic iTrainingStatistic, int positionScore);
        public delegate void resetMoveList();
        public delegate void flipBoard(bool whiteAtBottom);
        public delegate void showPositionLabel(string label);
        public delegate void showPositionComment(string comment);
        public delegate void updateStatusDisplay(string statusText);
        public delegate void updateBoardVisualization(Pieces piecesVisualization, CompassHeading compassHeading);
        public delegate void updateInfoDisplay(string infoText);
        public delegate void enableUserInteraction();
        public delegate void disableUserInteraction();
        public delegate void NoPositionExists();
        /// <summary>
        /// Every raise in this class checks its event for null first, so a session without
        /// subscribers still runs its counting and move logic, just silently.
        /// </summary>
        public event newPosition EventNewPosition;
        public event newMove EventNewMove;
        public event playMoveSound EventPlayMoveSound;
        public event wrongMove EventWrongMove;
        public event correctMove EventCorrectMove;
        public event correctLine EventCorrectLine;
        public event correctLongRun EventCorrectLongRun;
        public event finished EventFinished;
        public event blinkMove EventBlinkMove;
        public event highlightMove EventHighlightMove;
        public event blinkSquare EventBlinkSquare;
        public event waitForSpace EventWaitForSpace;
        public event waitForMilliseconds EventWaitForMilliseconds;
        public event updateStatistic EventUpdateStatistic;
        public event resetMoveList EventResetMoveList;
        public event flipBoard EventFlipBoard;
        public event showPositionLabel EventShowPositionLabel;
        public event showPositionComment EventShowPositionComment;
        public event updateStatusDisplay EventUpdateStatusDisplay;
        public event updateBoardVisualization EventUpdateBoardVisualization;
        public event updateInfoDisplay EventUpdateInfoDisplay;
        public event enableUserInteraction EventEnableUserInteraction;
        public event disableUserInteraction EventDisableUserInteraction;
        public event NoPositionExists EventNoPositionExists;
        /// <summary>
        /// Pending after Reset in the non-demo modes, Active after Play or after Reset in the demo
        /// modes. Only Active lets ContinueWithNextMove play user-colored moves itself; Stop sets
        /// Cancel, which turns later user-colored moves back into questions.
        /// </summary>
        private ChessPositionTrainer.Utilities.enmState coPresentationMode = ChessPositionTrainer.Utilities.enmState.Pending;


        /// <summary>
        /// Leaves options, engine, statistic and current move null; Set and Reset fill them.
        /// </summary>
        public TrainingSession()
        {
            isDisposing = false;
        }


        /// <summary>
        /// hole Trainingsoptionen und starte die Trainingsengine
        /// </summary>
        /// <param name="trainingRepertoireManager">TrainingRepertoireManager</param>
        /// <param name="iTrainingOptions">ITrainingOptions</param>
        public void Set(TrainingRepertoireManager trainingRepertoireManager, ITrainingOptions iTrainingOptions)
        {
            coTrainingOptions = iTrainingOptions;
            coTrainingEngine = new TrainingEngine();
            // Counters are cleared before the engine is set up, so a repeated Set starts with
            // fresh per-line state; the statistic object is kept until the next Reset.
            Init();
            coTrainingEngine.Set(trainingRepertoireManager, coTrainingOptions);
        }


        /// <summary>
        /// sende Zug an die Trainingsengine
        /// ggf. übergebe Status (falsch/richtig) bzgl. des Zuges für die Statistik
        /// frage ggf. nächsten Zug beim Benutzer ab - oder gebe Zug bzw. Stellung selbst vor
        /// </summary>
        /// <param name="string">gehe zum nächsten Zug</param>
        public void Move(string algebraic)
        {
            // The requested move is tested first; only if it does not match is the input tested as
            // another allowed training move, so a move that is both counts as correct.
            if (coTrainingEngine.isRequestedMove(algebraic))
            {//Zug ist korrect lt. DGT-Board
                CorrectTrainingMove();
            }
            else if (coTrainingEngine.isValidTrainingMove(algebraic))
            {//Zug ist erlaubt, aber nicht der abgefragte
                // An allowed but different move counts neither as right nor as wrong: no statistic
                // or score changes. The board is reset and the wanted move blinked, but only when
                // a blink handler exists.
                if (EventBlinkMove != null)
                {
                    if (EventNewPosition != null)
                    {
                        // Puts back the position before the move, removing the user's alternative
                        // from the board.
                        EventNewPosition(coCurrentMove.PositionBeforeMove, coCurrentMove.TrainingScorePreviousPosition);
                    }
                    // Loads the position before the move into a validator and plays the expected
                    // SAN on it only to learn its from and to squares; the session's own
                    // IValidationEvents members are empty, so this replay changes no session
                    // state.
                    StandardValidation validationEvents = new StandardValidation();
                    FenNotation notation = new FenNotation();
                    validationEvents.AddEvents(this);
                    notation.AddEvents(validationEvents);
                    validationEvents.FenFormat = "{0} {1} {2} {3}";
                    notation.Parse(coCurrentMove.PositionBeforeMove);
                    validationEvents.Move(coCurrentMove.SAN);
                    UpdateInfoDisplay(GetLocalization("Message.CorrectMoveButNotRequestedOne") + " " + coCurrentMove.SAN);
                    UpdateStatusDisplay(GetLocalization("Message.WantedMoveHighlighted"));
                    EventBlinkMove(validationEvents.MovedFrom, validationEvents.MovedTo, coTrainingOptions.WaitForSecondsAfterWrongMove * 1000, coTrainingOptions.WaitForSpaceAfterWrongMove);
                    // Replaces the hint text once EventBlinkMove has returned.
                    UpdateInfoDisplay(GetLocalization("Message.CorrectMove"));
                }
                // Continues whether or not the hint was shown; the engine decides which move comes
                // next.
                ContinueWithNextMove();
            }
            else
            {//Zug ist nicht erlaubt
                // Input that is neither requested nor allowed is handled exactly like a wrong
                // answer.
                WrongTrainingMove();
            }
        }


        /// <summary>
        /// Init
        /// </summary>
        private void Init()
        {
            // Clears the per-line counters and flags; the statistic object and the presentation
            // mode stay as they are. correctWholeLine starts true so that a pass without wrong
            // answers counts as clean.
            coNumberOfCorrectMovesInARow = 0;
            correctWholeLine = true;
            numberOfCorrectRepetitions = 0;
            numberOfWrongAnswersForCurrentPosition = 0;
            numberOfWrongAnswersForWholeLine = 0;
            isLinePlayed = false;
        }


        /// <summary>
        /// Reset
        /// </summary>
        public void Reset()
        {
            // Demo modes start Active so the first ContinueWithNextMove can already play the
            // user's moves; the other modes stay Pending until Play.
            coPresentationMode = ChessPositionTrainer.Utilities.enmState.Pending;
            if ((coTrainingOptions.TrainingVariationMode == ChessPositionTrainer.Utilities.enmTrainingVariationMode.CPTPlaysLine)
                || (coTrainingOptions.TrainingVariationMode == ChessPositionTrainer.Utilities.enmTrainingVariationMode.CPTAndThenUserPlaysLine))
            {
                coPresentationMode = ChessPositionTrainer.Utilities.enmState.Active;
            }
            // Fresh totals for the new run; GetTrainingStatistic returns this object until the
            // next Reset.
            coTrainingStatistic = new ChessPositionTrainer.Training.TrainingStatistic();
            Init();
            coTrainingEngine.Reset();
            if (EventResetMoveList != null)
            {
                EventResetMoveList();
            }
        }


        /// <summary>
        /// this function is starting the training session, starting there with the first move in the repertoire
        /// </summary>
        public void Play()
        {
            // Forces Active, so in the demo modes a call here resumes demonstrating even after
            // Stop, then shows or asks the first move.
            coPresentationMode = ChessPositionTrainer.Utilities.enmState.Active;
            ContinueWithNextMove();
        }


        /// <summary>
        /// Benutzer hat Zeit überschritten
        /// </summary>
        public void ForfeitOnTime()
        {
            // Running out of time costs exactly what a wrong move costs, including score penalty,
            // hints and a possible line restart.
            WrongTrainingMove();
        }


        /// <summary>
        /// beim nächsten (oder ersten) Zug:
        /// ggf. Eröffnung abgeschlossen ($2), dann gebe neues ITrainingStatistic Objekt zurück an ??TrainingSessionWindow??,
        /// dann frage Stelllung, ggf. gebe neuen fen zurück, lasse Benutzer den Zug, der gespielt werden soll, eingeben, validiere ggf. diese Eingabe
        /// </summary>
        private void ContinueWithNextMove()
        {
            // Set when the line just ended or was restarted, which forces the full board for the
            // first move of a new pass even in blindfold mode.
            bool isBookLineRestarted = false;
            if (!isDisposing)
            {
                // Every new move starts with no wrong tries, so the hint thresholds count again
                // from one.
                numberOfWrongAnswersForCurrentPosition = 0;
                if (coTrainingEngine.isEndOfLine() || coTrainingEngine.IsLineRestarted)
                {//Eröffnung wurde abgeschlossen
                    isBookLineRestarted = true;
                    if (EventResetMoveList != null)
                    {
                        EventResetMoveList();
                    }
                }
                // The configured hiding applies only in blindfold mode, outside a fresh line start
                // and outside a demo pass. Example: CPTAndThenUserPlaysLine with blindfold shows
                // the full board while isLinePlayed is false and hides pieces once the user
                // replays the line.
                if (isBookLineRestarted
                    || (coTrainingOptions.IsBlindfoldMode() == false)
                    || (coTrainingOptions.TrainingVariationMode == ChessPositionTrainer.Utilities.enmTrainingVariationMode.CPTPlaysLine)
                    || ((coTrainingOptions.TrainingVariationMode == ChessPositionTrainer.Utilities.enmTrainingVariationMode.CPTAndThenUserPlaysLine) && !isLinePlayed))
                {
                    // Sends the zero value of both enums in place of the configured HidePieces and
                    // HideArea; ShowCorrectMove and StandardEndOfLineEvents send the same values.
                    UpdateBoardVisualization((Pieces) 0, (CompassHeading) 0);
                }
                else
                {
                    UpdateBoardVisualization(coTrainingOptions.HidePieces, coTrainingOptions.HideArea);
                }
                // A null result means the engine has nothing to offer; then only
                // EventNoPositionExists is raised and the chain of calls stops.
                coCurrentMove = coTrainingEngine.GetNextTrainingMove();
                if ((coCurrentMove != null) && !isDisposing)
                {
                    if ((EventFlipBoard != null) && !isDisposing)
                    {
                        // A White repertoire puts white at the bottom.
                        bool whiteAtBottom = coTrainingEngine.CurrentTrainingRepertoire.RepertoirColor == enmColor.White;
                        // Sent for every fetched move, so the orientation follows the color of the
                        // current repertoire.
                        EventFlipBoard(whiteAtBottom);
                    }
                    ShowPositionComment(coTrainingOptions.ShowPositionCommentAlways);
                    // A move whose color differs from the repertoire color belongs to the opponent
                    // and is played without asking.
                    if (coCurrentMove.Color != coTrainingEngine.CurrentTrainingRepertoire.RepertoirColor)
                    {// Zug des Gegners
                        if (EventNewPosition != null)
                        {
                            // Shows the position after the opponent's move, since the user answers
                            // from there.
                            EventNewPosition(coCurrentMove.AfterwardsPosition, coCurrentMove.TrainingScorePreviousPosition);
                        }
                        if ((coTrainingOptions.ShowMoveList) && (EventNewMove != null))
                        {
                            EventNewMove(coCurrentMove);
                        }
                        if (EventPlayMoveSound != null)
                        {
                            EventPlayMoveSound(coCurrentMove);
                        }
                        if ((coTrainingOptions.HighlightLastOpponentMove)
                            && (EventHighlightMove != null))
                        {//highlight opponent move
                            // Same replay as in Move, here to find the squares of the opponent's
                            // move for highlighting.
                            StandardValidation validationEvents = new StandardValidation();
                            FenNotation notation = new FenNotation();
                            validationEvents.AddEvents(this);
                            notation.AddEvents(validationEvents);
                            validationEvents.FenFormat = "{0} {1} {2} {3}";
                            notation.Parse(coCurrentMove.PositionBeforeMove);
                            validationEvents.Move(coCurrentMove.SAN);
                            EventHighlightMove(validationEvents.MovedFrom, validationEvents.MovedTo);
                        }
                        // Input stays blocked while the opponent's move is shown; it is enabled
                        // again only when a user move is asked.
                        if (EventDisableUserInteraction != null)
                        {
                            EventDisableUserInteraction();
                        }
                        // Demo pauses and end-of-line handling after an opponent move happen only
                        // in WholeVariation queries.
                        if (coTrainingOptions.QueryType == ChessPositionTrainer.Utilities.enmTrainingQueryType.WholeVariation)
                        {
                            if ((coTrainingOptions.TrainingVariationMode == ChessPositionTrainer.Utilities.enmTrainingVariationMode.CPTPlaysLine)
                                || ((coTrainingOptions.TrainingVariationMode == ChessPositionTrainer.Utilities.enmTrainingVariationMode.CPTAndThenUserPlaysLine) && !isLinePlayed))
                            {
                                // Demo pass: pauses for DemoWaitMilliSeconds so the move can be
                                // followed.
                                if (EventWaitForMilliseconds != null)
                                {
                                    EventWaitForMilliseconds(coTrainingOptions.DemoWaitMilliSeconds);
                                }
                                // At the end of the demo pass in CPTAndThenUserPlaysLine the line
                                // restarts and isLinePlayed becomes true, so from then on the
                                // user's moves are asked. In CPTPlaysLine this never happens and
                                // the line is only shown.
                                if (coTrainingEngine.isEndOfLine() && (coTrainingOptions.TrainingVariationMode == ChessPositionTrainer.Utilities.enmTrainingVariationMode.CPTAndThenUserPlaysLine))
                                {
                                    RestartLine();
                                    isLinePlayed = true;
                                    if (coTrainingOptions.WaitForSpaceAfterLastMoveOfLine && (EventWaitForSpace != null))
                                    {
                                        EventWaitForSpace();
                                    }
                                }
                            }
                            else
                            {
                                // The opponent's move can be the last of the line, so the
                                // clean-pass check also runs here and not only after correct
                                // answers.
                                CheckForCorrectWholeLine();
                            }
                        }
                        // Recurses to fetch the following move; each automatic move adds one
                        // nested call until a question is posed or the engine returns no move.
                        ContinueWithNextMove();
                    }
                    else
                    {// Zug des Nutzers steht an
                        // User's turn: the position before the move is what the user must answer
                        // from.
                        if (EventNewPosition != null)
                        {
                            EventNewPosition(coCurrentMove.PositionBeforeMove, coCurrentMove.TrainingScorePreviousPosition);
                        }
                        ShowPositionComment(coTrainingOptions.ShowPositionCommentAlways);
                        if (coTrainingOptions.ShowPositionLabelAlways && (EventShowPositionLabel != null))
                        {
                            EventShowPositionLabel(coTrainingEngine.GetCurrentMovePositionLabel());
                        }
                        // Demo branch: the program plays the user-colored move itself, but only in
                        // Active mode, in WholeVariation queries and while the line is being
                        // shown.
                        if (coPresentationMode == ChessPositionTrainer.Utilities.enmState.Active
                            && coTrainingOptions.QueryType == ChessPositionTrainer.Utilities.enmTrainingQueryType.WholeVariation
                            && ((coTrainingOptions.TrainingVariationMode == ChessPositionTrainer.Utilities.enmTrainingVariationMode.CPTPlaysLine)
                                || ((coTrainingOptions.TrainingVariationMode == ChessPositionTrainer.Utilities.enmTrainingVariationMode.CPTAndThenUserPlaysLine) && !isLinePlayed)))
                        {
                            if (EventDisableUserInteraction != null)
                            {
                                EventDisableUserInteraction();
                            }
                            if (EventNewPosition != null)
                            {
                                // Shows the position after the move as if it had been played,
                                // without counting an answer.
                                EventNewPosition(coCurrentMove.AfterwardsPosition, coCurrentMove.TrainingScorePreviousPosition);
                            }
                            if ((coTrainingOptions.ShowMoveList) && (EventNewMove != null))
                            {
                                EventNewMove(coCurrentMove);
                            }
                            if (EventPlayMoveSound != null)
                            {
                                EventPlayMoveSound(coCurrentMove);
                            }
                            UpdateStatusDisplay(GetLocalization("Message.DemoModus"));
                            if (EventWaitForMilliseconds != null)
                            {
                                EventWaitForMilliseconds(coTrainingOptions.DemoWaitMilliSeconds);
                            }
                            // Same end-of-demo handling as after an opponent move, so the demo
                            // ends correctly whichever side plays the last move of the line.
                            if (coTrainingEngine.isEndOfLine() && (coTrainingOptions.TrainingVariationMode == ChessPositionTrainer.Utilities.enmTrainingVariationMode.CPTAndThenUserPlaysLine))
                            {
                                coTrainingEngine.RestartLine();
                                if (EventResetMoveList != null)
                                {
                                    EventResetMoveList();
                                }
                                isLinePlayed = true;
                                if (coTrainingOptions.WaitForSpaceAfterLastMoveOfLine && (EventWaitForSpace != null))
                                {
                                    EventWaitForSpace();
                                }
                            }
                            // Fetches the next move without waiting for input.
                            ContinueWithNextMove();
                        }
                        else
                        {
                            // Otherwise the session now waits: nothing further happens until Move
                            // or ForfeitOnTime is called.
                            if (EventEnableUserInteraction != null)
                            {
                                EventEnableUserInteraction();
                            }
                            UpdateStatusDisplay(GetLocalization("Message.Move"));
                        }
                    }
                }
                else
                {// if (coCurrentMove != null && !isDisposing)
                    if (EventNoPositionExists != null)
                    {
                        EventNoPositionExists();
                    }
                }
            }
        }


        /// <summary>
        /// zeige ggf. Kommentar zu Stellung
        /// </summary>
        /// <param name="showPositionComment">Flag, true wenn Kommentar gezeigt oder false wenn Kommentar nicht gezeigt werden soll</param>
        private void ShowPositionComment(bool showPositionComment)
        {
            // Without a subscriber nothing happens; passing false sends an empty string, which
            // clears an earlier comment.
            if (EventShowPositionComment != null)
            {
                if (showPositionComment)
                {
                    string comment = coTrainingEngine.GetCurrentMovePositionComment();
                    EventShowPositionComment(comment);
                }
                else
                {
                    EventShowPositionComment(string.Empty);
                }
            }
        }


        /// <summary>
        /// Eröffnung neu starten, von Graphischer Oberfläche aus starten
        /// </summary>
        public void RestartLine()
        {
            // Used from outside and internally: restarts the engine's line and empties the move
            // list to match, but does not fetch the next move itself.
            coTrainingEngine.RestartLine();
            if (EventResetMoveList != null)
            {
                EventResetMoveList();
            }
        }


        /// <summary>
        /// Trainingssitzung unterbrechen
        /// </summary>
        public void Stop()
        {
            // Only changes the mode; engine, counters and statistic stay. A running demo stops at
            // the next user-colored move, because the demo branch requires Active.
            coPresentationMode = ChessPositionTrainer.Utilities.enmState.Cancel;
        }


        /// <summary>
        /// TrainingStatistic-Object liefern
        /// </summary>
        /// <returns>TrainingStatistic-Object</returns>
        public ChessPositionTrainer.Training.ITrainingStatistic GetTrainingStatistic()
        {
            // Null before the first Reset.
            return coTrainingStatistic;
        }


        /// <summary>
        /// Unregistriere Methoden von ITrainingSessionEvents Events
        /// </summary>
        /// <param name="ievents">ITrainingSessionEvents</param>
        public void removeEvents(ITrainingSessionEvents ievents)
        {
            // Detaches each handler that addEvents attached; removing a handler that was never
            // added leaves the event unchanged, as C# delegate removal does.
            EventNewPosition -= ievents.newPosition;
            EventNewMove -= ievents.newMove;
            EventPlayMoveSound -= ievents.playMoveSound;
            EventWrongMove -= ievents.wrongMove;
            EventCorrectMove -= ievents.correctMove;
            EventCorrectLine -= ievents.correctLine;
            EventCorrectLongRun -= ievents.correctLongRun;
            EventFinished -= ievents.finished;
            EventBlinkMove -= ievents.blinkMove;
            EventHighlightMove -= ievents.highlightMove;
            EventBlinkSquare -= ievents.blinkSquare;
            EventWaitForSpace -= ievents.waitForSpace;
            EventWaitForMilliseconds -= ievents.waitForMilliseconds;
            EventUpdateStatistic -= ievents.updateStatistic;
            EventFlipBoard -= ievents.flipBoard;
            EventShowPositionComment -= ievents.showPositionComment;
            EventShowPositionLabel -= ievents.showPositionLabel;
            EventDisableUserInteraction -= ievents.disableUserInteraction;
            EventEnableUserInteraction -= ievents.enableUserInteraction;
            EventUpdateStatusDisplay -= ievents.updateStatusDisplay;
            EventUpdateInfoDisplay -= ievents.updateInfoDisplay;
            EventUpdateBoardVisualization -= ievents.updateBoardVisualization;
            EventResetMoveList -= ievents.resetMoveList;
            EventNoPositionExists -= ievents.NoPositionExists;
        }


        /// <summary>
        /// Registriere Methoden von ITrainingSessionEvents Events
        /// </summary>
        /// <param name="ievents">ITrainingSessionEvents</param>
        public void addEvents(ITrainingSessionEvents ievents)
        {
            // Attaches one handler per event; calling this twice for the same target makes each
            // event reach it twice.
            EventNewPosition += ievents.newPosition;
            EventNewMove += ievents.newMove;
            EventPlayMoveSound += ievents.playMoveSound;
            EventWrongMove += ievents.wrongMove;
            EventCorrectMove += ievents.correctMove;
            EventCorrectLine += ievents.correctLine;
            EventCorrectLongRun += ievents.correctLongRun;
            EventFinished += ievents.finished;
            EventBlinkMove += ievents.blinkMove;
            EventHighlightMove += ievents.highlightMove;
            EventBlinkSquare += ievents.blinkSquare;
            EventWaitForSpace += ievents.waitForSpace;
            EventWaitForMilliseconds += ievents.waitForMilliseconds;
            EventUpdateStatistic += ievents.updateStatistic;
            EventFlipBoard += ievents.flipBoard;
            EventShowPositionComment += ievents.showPositionComment;
            EventShowPositionLabel += ievents.showPositionLabel;
            EventDisableUserInteraction += ievents.disableUserInteraction;
            EventEnableUserInteraction += ievents.enableUserInteraction;
            EventUpdateStatusDisplay += ievents.updateStatusDisplay;
            EventUpdateInfoDisplay += ievents.updateInfoDisplay;
            EventUpdateBoardVisualization += ievents.updateBoardVisualization;
            EventResetMoveList += ievents.resetMoveList;
            EventNoPositionExists += ievents.NoPositionExists;
        }


        /// <summary>
        /// führe richtigen Zug aus
        /// </summary>
        private void CorrectTrainingMove()
        {
            // A correct answer counts as one question and one correct answer.
            coTrainingStatistic.NumberOfQuestionsAsked += 1;
            coTrainingStatistic.NumberOfCorrectAnswers += 1;
            coNumberOfCorrectMovesInARow++;
            numberOfWrongAnswersForCurrentPosition = 0;
            if (EventPlayMoveSound != null && !isDisposing)
            {
                EventPlayMoveSound(coCurrentMove);
            }
            // Reports the success to the engine as 1 and stores the score the engine returns on
            // the move, so the statistic event below sends the updated value.
            coCurrentMove.TrainingScorePreviousPosition = coTrainingEngine.UpdateCurrentMovePositionTrainingScore(1);
            // Only user-colored moves go to the list here; opponent moves were listed when they
            // were shown.
            if (EventNewMove != null && coCurrentMove.Color == coTrainingEngine.CurrentTrainingRepertoire.RepertoirColor
                 && coTrainingOptions.ShowMoveList)
            {
                EventNewMove(coCurrentMove);
            }
            if (EventCorrectMove != null && !isDisposing)
            {
                EventCorrectMove();
            }
            // A 200 ms pause follows a correct answer except during a demo pass, e.g.
            // WholeVariation with CPTPlaysLine skips it, while any other query type always pauses.
            if (coTrainingOptions.QueryType != ChessPositionTrainer.Utilities.enmTrainingQueryType.WholeVariation
                || (coTrainingOptions.TrainingVariationMode != ChessPositionTrainer.Utilities.enmTrainingVariationMode.CPTPlaysLine
                    && (coTrainingOptions.TrainingVariationMode != ChessPositionTrainer.Utilities.enmTrainingVariationMode.CPTAndThenUserPlaysLine || isLinePlayed)))
            {
                if (EventWaitForMilliseconds != null)
                {
                    EventWaitForMilliseconds(200);
                }
            }
            // Every 20th consecutive correct answer raises EventCorrectLongRun and restarts the
            // count: after the 20th the counter is 0, the 21st makes it 1, and the 40th fires
            // again.
            if (20 == coNumberOfCorrectMovesInARow)
            {
                coNumberOfCorrectMovesInARow = 0;
                if (EventCorrectLongRun != null)
                {
                    EventCorrectLongRun();
                }
                UpdateInfoDisplay(GetLocalization("Message.TwentyMovesInARow"));
            }
            else
            {
                UpdateInfoDisplay(GetLocalization("Message.LastMoveCorrect"));
            }
            if (EventUpdateStatistic != null)
            {
                // Reports the updated totals together with the score just stored for this
                // position.
                EventUpdateStatistic(coTrainingStatistic, coCurrentMove.TrainingScorePreviousPosition);
            }
            // The end-of-line check runs before the next move is fetched, so a finished line is
            // restarted or closed first.
            CheckForCorrectWholeLine();
            ContinueWithNextMove();
        }


        /// <summary>
        /// Hat Anwender in dieser Sitzung die gesamte Eröffnung korrekt durchgespielt?
        /// </summary>
        private void CheckForCorrectWholeLine()
        {
            // Acts only for WholeVariation queries and only when the engine reports the end of the
            // line.
            if (!isDisposing)
            {
                if (coTrainingOptions.QueryType == ChessPositionTrainer.Utilities.enmTrainingQueryType.WholeVariation)
                {
                    if (coTrainingEngine.isEndOfLine())
                    {//Durchlauf zuende
                        // A pass without errors extends the streak; WrongTrainingMove sets the
                        // streak to zero on any mistake, so only consecutive clean passes count.
                        if (0 == numberOfWrongAnswersForWholeLine)
                        {
                            numberOfCorrectRepetitions++; // current repetition is correct, if there are no errors for the whole line
                        }
                        if (correctWholeLine)
                        {
                            UpdateInfoDisplay(GetLocalization("Message.VariationWithoutMistake"));
                            if (EventCorrectLine != null)
                            {
                                EventCorrectLine();
                            }
                        }
                        correctWholeLine = true; // reset correctWholeLine flag for next repetition
                        numberOfWrongAnswersForWholeLine = 0; // reset wrong answers for whole line counter for next repetition
                        // Example with NumberOfCorrectRuns 3: after the first and second clean
                        // pass the line restarts; after the third the end-of-line view runs and
                        // the streak returns to 0. A pass with errors also restarts, since the
                        // streak is then below the limit.
                        if (numberOfCorrectRepetitions < coTrainingOptions.NumberOfCorrectRuns)
                        {// Eröffnung von vorn beginnen
                            coTrainingEngine.RestartLine();
                            if (EventResetMoveList != null)
                            {
                                EventResetMoveList();
                            }
                        }
                        else
                        {// unnötige Wartezeiten beenden
                            StandardEndOfLineEvents();
                            // Clearing isLinePlayed makes the next line in CPTAndThenUserPlaysLine
                            // be demonstrated first again.
                            isLinePlayed = false;
                            numberOfCorrectRepetitions = 0;
                        }
                    }
                }
            }
        }


        /// <summary>
        /// reagiere auf falschen Zug
        /// </summary>
        private void WrongTrainingMove()
        {
            // A mistake breaks both streaks and marks the current pass as not clean.
            numberOfCorrectRepetitions = 0;	// am Ende einer Wiederholung aller wird dieser Wert zurückgesetzt.
            coNumberOfCorrectMovesInARow = 0; // set count of correct moves in one row to ero, because of wrong move in this row
            correctWholeLine = false;
            coTrainingStatistic.NumberOfQuestionsAsked += 1;
            coTrainingStatistic.NumberOfWrongAnswers += 1;
            numberOfWrongAnswersForCurrentPosition += 1;
            numberOfWrongAnswersForWholeLine += 1;
            // The failure is reported to the engine as 0 once per penalty point, e.g.
            // WrongMovePenalty 3 applies three updates; a penalty of 0 or less leaves the score
            // untouched.
            for (int i = 0; i < coTrainingOptions.WrongMovePenalty; i++)
            {
                coCurrentMove.TrainingScorePreviousPosition = coTrainingEngine.UpdateCurrentMovePositionTrainingScore(0);
            }
            if (EventWrongMove != null && !isDisposing)
            {
                EventWrongMove();
            }
            if (EventUpdateStatistic != null && !isDisposing)
            {
                EventUpdateStatistic(coTrainingStatistic, coCurrentMove.TrainingScorePreviousPosition);
            }
            UpdateInfoDisplay(GetLocalization("Message.LastMoveWrong"));
            //höchstens nach n-fehlvericht ?ffnet ggf. Graf show pos() AKA squareblink, ggf. move listbox
            if (coTrainingOptions.HighlightCorrectPiece && (numberOfWrongAnswersForCurrentPosition == coTrainingOptions.MaxNumberOfWrongMovesForHighlightPiece)
                 && EventBlinkSquare != null)
            {
                StandardValidation validationEvents = new StandardValidation();
                FenNotation notation = new FenNotation();
                validationEvents.AddEvents(this);
                notation.AddEvents(validationEvents);
                validationEvents.FenFormat = "{0} {1} {2} {3}";
                notation.Parse(coCurrentMove.PositionBeforeMove);
                validationEvents.Move(coCurrentMove.SAN);
                UpdateInfoDisplay(GetLocalization("Message.WrongMoveCorrectPiece") + " " + validationEvents.MovedFrom);
                UpdateStatusDisplay(GetLocalization("Message.CorrectSquareHighlighted"));
                EventBlinkSquare(validationEvents.MovedFrom, coTrainingOptions.WaitForSecondsAfterWrongMove * 1000, coTrainingOptions.WaitForSpaceAfterWrongMove);
                // Restores the standard wrong-move text after the blink has returned.
                UpdateInfoDisplay(GetLocalization("Message.LastMoveWrong"));
            }
            // Shows the comment on the configured try regardless of ShowPositionCommentAlways.
            if (coTrainingOptions.ShowPositionCommentAfterWrongMove
                && (numberOfWrongAnswersForCurrentPosition == coTrainingOptions.MaxNumberOfWrongMovesForShowPositionComment))
            {// höchstens n-fehlversuch öffnet ggf. show comment
                ShowPositionComment(true);
            }
            // Unlike the counted hints, the label is shown after every wrong try when enabled.
            if (coTrainingOptions.ShowPositionLabelAfterWrongMove && (EventShowPositionLabel != null))
            {
                EventShowPositionLabel(coTrainingEngine.GetCurrentMovePositionLabel());
            }
            // When the correct move is blinked, the blink itself carries the wait settings, so the
            // separate waits in the else branch are skipped.
            if (coTrainingOptions.ShowCorrectMove && (numberOfWrongAnswersForCurrentPosition == coTrainingOptions.MaxNumberOfWrongMovesForShowCorrectMove)
                 && EventBlinkMove != null)
            {// höchstens n-fehlversuch: öffnet ggf. highlightmove 
                StandardValidation validationEvents = new StandardValidation();
                FenNotation notation = new FenNotation();
                validationEvents.AddEvents(this);
                notation.AddEvents(validationEvents);
                validationEvents.FenFormat = "{0} {1} {2} {3}";
                notation.Parse(coCurrentMove.PositionBeforeMove);
                validationEvents.Move(coCurrentMove.SAN);
                UpdateInfoDisplay(GetLocalization("Message.WrongMoveCorrectPiece") + " " + coCurrentMove.SAN);
                UpdateStatusDisplay(GetLocalization("Message.CorrectMoveHighlighted"));
                EventBlinkMove(validationEvents.MovedFrom, validationEvents.MovedTo, coTrainingOptions.WaitForSecondsAfterWrongMove * 1000, coTrainingOptions.WaitForSpaceAfterWrongMove);
                UpdateInfoDisplay(GetLocalization("Message.LastMoveWrong"));
            }
            else
            {
                // Without the blink both waits run in turn when both are configured: first for
                // space, then for the given seconds.
                if (coTrainingOptions.WaitForSpaceAfterWrongMove && (EventWaitForSpace != null))
                {
                    EventWaitForSpace();
                }
                if (coTrainingOptions.WaitForSecondsAfterWrongMove > 0 && (EventWaitForMilliseconds != null))
                {
                    EventWaitForMilliseconds(coTrainingOptions.WaitForSecondsAfterWrongMove * 1000);
                } 
            }
            // In WholeVariation and AllSubVariations queries too many mistakes in one pass restart
            // the line: with a limit of 3 the third wrong try in the pass clears the pass counters
            // and the first move is fetched again.
            if (coTrainingOptions.QueryType == ChessPositionTrainer.Utilities.enmTrainingQueryType.WholeVariation
                || coTrainingOptions.QueryType == ChessPositionTrainer.Utilities.enmTrainingQueryType.AllSubVariations)
            {
                if (coTrainingOptions.StartFromStartPositionAfterWrongMove
                    && numberOfWrongAnswersForWholeLine >= coTrainingOptions.MaxNumberOfWrongMovesForVariation)
                {// Variante von vorn beginnen
                    correctWholeLine = true;
                    numberOfWrongAnswersForWholeLine = 0;
                    coTrainingEngine.RestartLine();
                    if (EventResetMoveList != null)
                    {
                        EventResetMoveList();
                    }
                    ContinueWithNextMove();
                    // Returning skips the retry logic below, because the current move is no longer
                    // the one asked.
                    return;	// breche die nachfolgende Prozedur ab!
                }
            }
            // Example with MaxNumberOfWrongMovesForPosition 3: after the first and second wrong
            // try the same position is offered again; the third gives up and moves on.
            if (numberOfWrongAnswersForCurrentPosition < coTrainingOptions.MaxNumberOfWrongMovesForPosition)
            {// höchstens n-fehlversuch: gebe zuletzt abgefragten zug nochmal zum zuordnen frei
                // repeat the position for selecting a correct possibility
                if (EventNewPosition != null)
                {
                    // Shows the position before the move again, so the wrong input disappears from
                    // the board.
                    EventNewPosition(coCurrentMove.PositionBeforeMove, coCurrentMove.TrainingScorePreviousPosition);
                }
                UpdateStatusDisplay(GetLocalization("Message.Move"));
            }
            else
            {
                // höchstens n-fehlversuch: 
                if (coTrainingOptions.PlayWholeLine && coTrainingEngine.isEndOfLine())
                {
                    StandardEndOfLineEvents();
                }
                // höchstens n-fehlversuch: 
                if (coTrainingOptions.ShowMoveList && (EventNewMove != null))
                {// öffnet ggf. move listbox mit eigenem Zug
                    // The asked move is added to the list, so the user sees the answer before the
                    // session goes on.
                    EventNewMove(coCurrentMove);
                }
                if (coTrainingOptions.PlayWholeLine && coTrainingEngine.isEndOfLine())
                {// keine Fehlermeldung hier melden
                    correctWholeLine = true;
                    numberOfWrongAnswersForWholeLine = 0;
                }
                // Prepares the next position; clearing isLinePlayed means that in
                // CPTAndThenUserPlaysLine further moves are demonstrated until the demo reaches
                // the end of the line again.
                numberOfWrongAnswersForCurrentPosition = 0; // für nächste Stellung zurücksetzen
                isLinePlayed = false;
                ContinueWithNextMove();
            }
        }


        /// <summary>
        /// Position zur erneuten Berechnung markieren
        /// </summary>
        public void MarkPositionAsToDo()
        {
            // Does nothing before a move has been fetched; otherwise looks up the stored position
            // by the FEN before the current move, flags it as InputNotCompleteYet and saves it
            // with the second argument true.
            if (coCurrentMove != null)
            {
                PositionManager positionManager =
                    this.coTrainingEngine.CurrentTrainingRepertoire.GetPositionManager();
                Position position = positionManager.GetPosition(this.coCurrentMove.PositionBeforeMove);
                position.ToDo = ChessPositionTrainer.Utilities.enmPositionToDo.InputNotCompleteYet;
                positionManager.SavePosition(position, true);
            }
        }


        /// <summary>
        /// zeige besten Zug
        /// </summary>
        public void ShowCorrectMove()
        {
            // Does nothing without a blink handler. Otherwise replays the expected SAN to learn
            // its squares, shows the full board first so hidden pieces become visible, and blinks
            // the move; statistics and the current question stay unchanged.
            if (EventBlinkMove != null)
            {
                StandardValidation validationEvents = new StandardValidation();
                FenNotation notation = new FenNotation();
                validationEvents.AddEvents(this);
                notation.AddEvents(validationEvents);
                validationEvents.FenFormat = "{0} {1} {2} {3}";
                notation.Parse(coCurrentMove.PositionBeforeMove);
                validationEvents.Move(coCurrentMove.SAN);
                UpdateInfoDisplay(GetLocalization("Message.CorrectMoveIs") + " " + coCurrentMove.SAN);
                UpdateStatusDisplay(GetLocalization("Message.CorrectMoveHighlighted"));
                UpdateBoardVisualization((Pieces)0, (CompassHeading)0);
                EventBlinkMove(validationEvents.MovedFrom, validationEvents.MovedTo, coTrainingOptions.WaitForSecondsAfterWrongMove * 1000, coTrainingOptions.WaitForSpaceAfterWrongMove);
            }
        }


        #region IValidationEvents Members


        /// <summary>
        /// Wird gerufen, wenn der Gegner den König in ein Matt stellt
        /// <br />#
        /// </summary>
        public void KingIsStaleMated()
        {
        }


        /// <summary>
        /// Wird gerufen, wenn der König des eigenen Spielers im Schach steht
        /// <br />+
        /// </summary>
        public void KingIsInCheck()
        {
        }


        /// <summary>
        /// Wird gerufen, wenn der König des eigenen Spielers matt steht
        /// <br />#
        /// </summary>
        public void KingIsMated()
        {
        }


        /// <summary>
        /// Wird gerufen, wenn der König nicht im Schach steht oder matt steht
        /// </summary>
        public void KingIsFree()
        {
        }


        /// <summary>
        /// Wird gerufen, wenn ein Zug eingegeben wird. Der Move ist Legal false bzw true
        /// je nachdem ob der Zug korrekt war.
        /// </summary>
        /// <param name="op">Operation -> Operation.GeneralMove oder Operation.CastleMove</param>
        /// <param name="FromSquare">SRC-Square</param>
        /// <param name="ToSquare">DST-Square</param>
        /// <param name="aPiece">verschobene Figur genaue Strukur -> siehe Cafechess.General.Chess.Pieces</param>
        public void updateBoard(Operation op, string FromSquare, string ToSquare, Pieces aPiece)
        {
        }


        /// <summary>
        /// Like the other IValidationEvents members this does nothing, so the piece passed by
        /// reference is left as the validator supplied it.
        /// </summary>
        public void Promotion(bool color, string square, ref Pieces piece)
        {
        }


        /// <summary>
        /// Empty: the end of a replayed move needs no reaction here.
        /// </summary>
        public void finishedMove()
        {
        }


        /// <summary>
        /// Empty: a replayed move changes nothing in the session before it is made.
        /// </summary>
        public void BeforeMove(Pieces piece, string from, string to)
        {
        }


        /// <summary>
        /// Empty: the session reads the squares from MovedFrom and MovedTo instead of this
        /// callback.
        /// </summary>
        public void AfterMove(Pieces piece, string from, string to)
        {
        }


        /// <summary>
        /// In Ruhe lassen und Button-Vorbereitung für neue Eingabe stellen
        /// </summary>
        private void StandardEndOfLineEvents()
        {
            // Presents the line's final position: comment and label according to the end-of-line
            // options, the full board, and an optional wait for space.
            ShowPositionComment(coTrainingOptions.ShowPositionCommentAfterLastMoveOfLine);
            UpdateBoardVisualization((Pieces) 0, (CompassHeading) 0);
            if (coTrainingOptions.ShowPositionLabelAfterLastMoveOfLine && (EventShowPositionLabel != null))
            {
                EventShowPositionLabel(coTrainingEngine.GetCurrentMovePositionLabel());
            }
            if (coTrainingOptions.WaitForSpaceAfterLastMoveOfLine && (EventWaitForSpace != null))
            {
                EventWaitForSpace();
            }
        }


        /// <summary>
        /// UpdateInfoDisplay
        /// </summary>
        /// <param name="infoText">infoText</param>
        private void UpdateInfoDisplay(string infoText)
        {
            // Each display helper raises its event only when someone is subscribed.
            if (EventUpdateInfoDisplay != null)
            {
                EventUpdateInfoDisplay(infoText);
            }
        }


        /// <summary>
        /// UpdateStatusDisplay
        /// </summary>
        /// <param name="statusText">statusText</param>
        private void UpdateStatusDisplay(string statusText)
        {
            if (EventUpdateStatusDisplay != null)
            {
                EventUpdateStatusDisplay(statusText);
            }
        }


        /// <summary>
        /// UpdateBoardVisualization
        /// </summary>
        /// <param name="piecesVisualization">piecesVisualization</param>
        /// <param name="compassHeading">compassHeading</param>
        private void UpdateBoardVisualization(Pieces piecesVisualization, CompassHeading compassHeading)
        {
            if (EventUpdateBoardVisualization != null)
            {
                EventUpdateBoardVisualization(piecesVisualization, compassHeading);
            }
        }


        /// <summary>
        /// hole Lokalisierung des aktuellen Assemblies für eine Ressource per Key
        /// </summary>
        /// <param name="key">Key zur Ressource</param>
        /// <returns></returns>
        private string GetLocalization(string key)
        {
            // Builds a new ResourceManager on each call for the resources of the assembly that
            // holds ChessPositionTrainerConsole; GetString uses the current UI culture and returns
            // null for an unknown key.
            ResourceManager manager = new ResourceManager("ChessPositionTrainer.Languages.strings", typeof(ChessPositionTrainerConsole).Assembly);
            return manager.GetString(key);
        }


        #endregion


        #region IDisposable Members

        public void Dispose()
        {
            // Only sets the flag; handlers stay attached and nothing is released. A running chain
            // of ContinueWithNextMove calls stops at its next check of the flag.
            isDisposing = true;
        }
        #endregion


    }
}
