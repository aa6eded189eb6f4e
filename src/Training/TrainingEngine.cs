/*
 * Picks the next move to quiz from a chess opening repertoire, favouring the line whose positions
 * carry the lowest training scores. Set links a FEN parser to a validation board, chooses a
 * repertoire and fixes the start position. GetNextTrainingMove then walks the current move list
 * and, at its end, rebuilds it through UpdateTrainingMoveList according to the selection type.
 * Rebuilding runs a depth-first search over candidate moves that keeps its best result in shared
 * temporary fields, so only one search can run at a time. Set must run before any other member.
 */
using System;
using Cafechess.Parsers;
using Cafechess.Validation;

namespace ChessPositionTrainer.Training
{
  /// <summary>
  /// Summary description for TrainingEngine.
  /// </summary>
  public class TrainingEngine : ITrainingEngine, IValidationEvents, IDisposable
  {
    #region Private Declarations

    /// <summary>
    /// Options read on every call; they decide selection type, query type, move limits and which
    /// candidate moves count as correct or are searched.
    /// </summary>
    private ITrainingOptions             coTrainingOptions;
    /// <summary>
    /// Line replayed in CurrentLineOnly mode. Set fills it from the repertoire's last move list,
    /// and each run of the one-argument GetWorstVariation replaces it with a fresh empty list that
    /// then serves as the search prefix.
    /// </summary>
    private ChessPositionTrainer.components.MoveList     coMoveListToRepeat;
    /// <summary>
    /// Line being quizzed; its cursor marks the current move. It is set to null when a search finds
    /// nothing, which GetNextTrainingMove checks for.
    /// </summary>
    private ChessPositionTrainer.components.MoveList     coTrainingMoveList;
    private TrainingRepertoireManager    coTrainingRepertoireManager;
    /// <summary>
    /// Best variation found so far by the running search. Only CalculateWorstVariation writes it,
    /// and the three-argument GetWorstVariation resets it before each search.
    /// </summary>
    private ChessPositionTrainer.components.MoveList     coTempTrainingMoveList;
    /// <summary>
    /// Number of the repertoire side's moves in the best variation. Zero means nothing has been
    /// recorded yet, which both the recording test and GetWorstVariation rely on.
    /// </summary>
    private double                       coTempNumberOfMovesOfWorstVariation;
    /// <summary>
    /// Sum of training scores over those moves; the search compares averages, this total divided by
    /// the count above.
    /// </summary>
    private double                       coTempOverallScoreOfWorstVariation;
    /// <summary>
    /// Set by RestartLine so that the next GetNextTrainingMove returns the first move again instead
    /// of advancing; cleared when consumed and by InitEngineSettings.
    /// </summary>
    private bool                         isLineRestarted;
    /// <summary>
    /// FEN the whole-line searches start from: the repertoire's last position in
    /// AlwaysFromCurrentPosition mode, otherwise the standard start position.
    /// </summary>
    private string                       coStartPosition;
    /// <summary>
    /// Repertoire whose candidate moves and positions are searched and scored; InitEngineSettings
    /// chooses it, so it may change on Reset.
    /// </summary>
    private TrainingRepertoire           coTrainingRepertoire;

    #endregion

    #region Declarations of Properties

    /// <summary>
    /// Repertoire picked by the last Set or Reset.
    /// </summary>
    public TrainingRepertoire CurrentTrainingRepertoire
    {
      get
      {
        return coTrainingRepertoire;
      }
    }

    /// <summary>
    /// True between a RestartLine call and the GetNextTrainingMove that consumes it.
    /// </summary>
    public bool IsLineRestarted
    {
      get
      {
        return isLineRestarted;
      }
    }

    #endregion

    #region Declarations for Validation

    /// <summary>
    /// Board fed by the FEN parser; only its SideToMove flag is read, in the three-argument
    /// GetWorstVariation.
    /// </summary>
    private StandardValidation _coBitBoard = new StandardValidation();
    /// <summary>
    /// Parses start positions. Set registers the board to receive its events, so Set must run
    /// before any search parses through it.
    /// </summary>
    private FenNotation _coFen = new FenNotation();

    #endregion

    public TrainingEngine()
    {
    }

    #region Public Methods

    /// <summary>
    /// Order matters here. The board and parser are linked first, InitEngineSettings then picks
    /// coTrainingRepertoire, and only after that can the last move list or last position be read
    /// from it. coMoveListToRepeat and coStartPosition are set only here, so Reset keeps them.
    /// </summary>
    public void Set(TrainingRepertoireManager trainingRepertoireManager, ITrainingOptions iTrainingOptions)
    {
      _coBitBoard.AddEvents(this);
      _coFen.AddEvents(_coBitBoard);
      _coBitBoard.FenFormat = "{0} {1} {2} {3}";
      coTrainingRepertoireManager = trainingRepertoireManager;
      coTrainingOptions = iTrainingOptions;
      coTrainingMoveList = new ChessPositionTrainer.components.MoveList(coTrainingOptions.TrainingRepertoire);

      // Replaces the move list created just above and selects the repertoire that the next two
      // checks read.
      InitEngineSettings();

      // Only CurrentLineOnly keeps a line to replay; UpdateTrainingMoveList clones it each time
      // that line runs out.
      if (iTrainingOptions.SelectionType == ChessPositionTrainer.Utilities.enmTrainingSelectionType.CurrentLineOnly)
        coMoveListToRepeat = coTrainingRepertoire.GetLastMoveList();
      else
        coMoveListToRepeat = null;

      // AlwaysFromStart and every other mode start their searches from the standard start
      // position.
      if (iTrainingOptions.SelectionType == ChessPositionTrainer.Utilities.enmTrainingSelectionType.AlwaysFromCurrentPosition)
        coStartPosition = coTrainingRepertoire.GetLastPosition();
      else
        coStartPosition = ChessPositionTrainer.components.Consts.FEN_START_POSITION;
    }

    /// <summary>
    /// Starts a fresh, empty move list and picks the repertoire. With CheckAllSubRepertoires, the
    /// manager chooses the repertoire holding the worst position, filtered by label or by
    /// missed-candidate marks in the two matching selection modes. Otherwise the repertoire named
    /// in the options is used, falling back to the worst one when the manager returns null for that
    /// name.
    /// </summary>
    private void InitEngineSettings()
    {
      coTrainingMoveList = new ChessPositionTrainer.components.MoveList(coTrainingOptions.TrainingRepertoire);
      isLineRestarted = false;

      if (coTrainingOptions.CheckAllSubRepertoires)
      {
        if (coTrainingOptions.SelectionType == ChessPositionTrainer.Utilities.enmTrainingSelectionType.OnlyPositionsWithNames)
          coTrainingRepertoire = coTrainingRepertoireManager.GetTrainingRepertoireWithWorstPosition
            (ChessPositionTrainer.Utilities.enmTrainingWorstPositionCriteria.WithLabel);
        else
          if (coTrainingOptions.SelectionType == ChessPositionTrainer.Utilities.enmTrainingSelectionType.OnlyPositionsOfMissedCandidateMoves)
          coTrainingRepertoire = coTrainingRepertoireManager.GetTrainingRepertoireWithWorstPosition
            (ChessPositionTrainer.Utilities.enmTrainingWorstPositionCriteria.MarkedAsCandidateMoveMissed);
        else
          coTrainingRepertoire = coTrainingRepertoireManager.GetTrainingRepertoireWithWorstPosition();
      }
      else
      {
        coTrainingRepertoire = coTrainingRepertoireManager.GetTrainingRepertoire(coTrainingOptions.TrainingRepertoire);
        if(coTrainingRepertoire == null)
          coTrainingRepertoire = coTrainingRepertoireManager.GetTrainingRepertoireWithWorstPosition();
      }
    }

    /// <summary>
    /// Picks a repertoire again and empties the move list, but keeps coMoveListToRepeat and
    /// coStartPosition from Set.
    /// </summary>
    public void Reset()
    {
      InitEngineSettings();
    }

    /// <summary>
    /// Method isRequestedMove checks if specified move is the one that is
    /// expected for training.
    /// </summary>
    /// <param name="SAN">SAN of the move</param>
    /// <returns>true, if the move is the right one,
    /// false, if the move is invalid or not the right training move.</returns>
    public bool isRequestedMove(string SAN)
    {
      // Exact text comparison of SAN. It is false when there is no current move, as before the
      // first GetNextTrainingMove.
      if (coTrainingMoveList.CurrentMove != null && coTrainingMoveList.CurrentMove.SAN == SAN)
      {
        return true;
      }
      else
      {
        return false;
      }
    }

    /// <summary>
    /// Method isValidTrainingMove checks if specified move is a valid move in the current training situation.
    /// In contrast to isRequestedMove() this method also checks if move correspond to candidate move in training repertoire.
    /// Has to be called only after validating move by ValidateMove.
    /// </summary>
    /// <param name="SAN">SAN of the move</param>
    /// <returns>true, if the move is the right one,
    /// false, if the move is invalid or not the right training move.</returns>
    public bool isValidTrainingMove(string SAN)
    {
      // The expected move is accepted first, whatever the CorrectMove option says.
      if (coTrainingMoveList.CurrentMove != null && coTrainingMoveList.CurrentMove.SAN == SAN)
      {
        return true;
      }
      else if (coTrainingMoveList.CurrentMove != null)
      {
        // Other candidate moves stored for the position before the expected move are accepted if
        // their SAN matches and the CorrectMove option admits them. With TopRankedOnly, for
        // example, only a candidate of Order 1 passes.
        CandidateMove[] boCandidateMoves =
          coTrainingRepertoire.GetCandidateMoveManager().GetCandidateMoves(coTrainingMoveList.CurrentMove.PositionBeforeMove);
 
        if (boCandidateMoves != null)
        {
          for (int Index = 0; Index < boCandidateMoves.Length; Index++)
          {
            if (boCandidateMoves[Index].SANMove == SAN && isValidMoveForReply(boCandidateMoves[Index]))
            {
              return true;
            }
          }
        }

        return false;
      }
      else
      {
        return false;
      }
    }

    /// <summary>
    /// Tells whether the quizzed line is finished. Only in WholeVariation mode with a non-empty
    /// list can it answer false; every other case falls through to true.
    /// </summary>
    public bool isEndOfLine()
    {
      if (coTrainingOptions.QueryType == ChessPositionTrainer.Utilities.enmTrainingQueryType.WholeVariation &&
           coTrainingMoveList.GetNumberOfMoves() > 0)
      {
        // Uses <= where HasFurtherMoves uses <. With PlayNumberOfMoves 5 and current move number
        // 5, this still probes for more moves, but HasFurtherMoves would not extend the line.
        if ((coTrainingMoveList.CurrentMoveNumber <= coTrainingOptions.PlayNumberOfMoves ||
             coTrainingOptions.SelectionType == ChessPositionTrainer.Utilities.enmTrainingSelectionType.CurrentLineOnly ||
             coTrainingOptions.PlayWholeLine))
        {
          // Before the end of the list more moves remain, so the answer is false.
          if (coTrainingMoveList.IsEndOfMoveList())
          {
            if (coTrainingOptions.SelectionType == ChessPositionTrainer.Utilities.enmTrainingSelectionType.CurrentLineOnly)
              return true;
            else
            {
              ChessPositionTrainer.components.MoveList coOldTrainingMoveList;
              int udtOldMoveNumber;
              ChessPositionTrainer.Utilities.enmColor udtOldColorToMove;

              udtOldMoveNumber = coTrainingMoveList.CurrentMoveNumber;
              udtOldColorToMove = coTrainingMoveList.CurrentColorToMove;
              // Probes whether the search could extend the line from the position after the
              // current move, allowing two more half-moves than the line has. The probe overwrites
              // the shared search fields but not coTrainingMoveList, since the search works on a
              // clone.
              coOldTrainingMoveList = GetWorstVariation
                (coTrainingMoveList.CurrentMove.AfterwardsPosition, coTrainingMoveList, coTrainingMoveList.GetNumberOfHalfMoves() + 2);

              if (coOldTrainingMoveList == null)
                return true;

              // A result whose move count equals the current move number means the probe added
              // nothing, so the line is over.
              if (coOldTrainingMoveList.GetNumberOfMoves() == udtOldMoveNumber)
                return true;
              else
                return false;
            }
          }
          else
            return false;
        }
      }

      // Reached outside WholeVariation, with an empty list, or beyond the move limit.
      return true;
    }

    /// <summary>
    /// Label of the position the user must answer from, or an empty string when there is no current
    /// move.
    /// </summary>
    public string GetCurrentMovePositionLabel()
    {
      if (coTrainingMoveList.CurrentMove != null)
      {
        return coTrainingRepertoire.GetPositionLabel(coTrainingMoveList.CurrentMove.PositionBeforeMove);
      }
      else
      {
        return string.Empty;
      }
    }

    /// <summary>
    /// Comment stored for the position before the current move; empty when there is no current
    /// move.
    /// </summary>
    public string GetCurrentMovePositionComment()
    {
      if (coTrainingMoveList.CurrentMove != null)
      {
        return coTrainingRepertoire.GetPositionComment(coTrainingMoveList.CurrentMove.PositionBeforeMove);
      }
      else
      {
        return string.Empty;
      }
    }

    /// <summary>
    /// Comment for the position reached by the current move; empty when there is no current move.
    /// </summary>
    public string GetPositionCommentAfterCurrentMove()
    {
      if (coTrainingMoveList.CurrentMove != null)
      {
        return coTrainingRepertoire.GetPositionComment(coTrainingMoveList.CurrentMove.AfterwardsPosition);
      }
      else
      {
        return string.Empty;
      }
    }

    /// <summary>
    /// Stores the result against the position before the current move, the one the user had to
    /// answer. It returns whatever the repertoire's UpdatePosition returns, or 0 when there is no
    /// current move.
    /// </summary>
    public int UpdateCurrentMovePositionTrainingScore(int trainingResult)
    {
      if (coTrainingMoveList.CurrentMove != null)
      {
        return coTrainingRepertoire.UpdatePosition(coTrainingMoveList.CurrentMove.PositionBeforeMove, trainingResult);
      }
      else
      {
        return 0;
      }
    }

    /// <summary>
    /// Rewinds to the first move; the flag makes the next GetNextTrainingMove return that move
    /// rather than the one after it.
    /// </summary>
    public void RestartLine()
    {
      isLineRestarted = true;
      coTrainingMoveList.NavigateToFirstMove();
    }

    /// <summary>
    /// Returns the next move to quiz, or null when no line can be built. In every non-null case it
    /// first stores the training score of the position before the move in
    /// TrainingScorePreviousPosition.
    /// </summary>
    public ChessPositionTrainer.components.Move GetNextTrainingMove()
    {
      // After RestartLine the cursor already sits on the first move, so that move is returned
      // without advancing.
      if (isLineRestarted && coTrainingMoveList.GetNumberOfMoves() > 0)
      {
        isLineRestarted = false;
        coTrainingMoveList.CurrentMove.TrainingScorePreviousPosition =
          GetTraingScoreForPosition(coTrainingMoveList.CurrentMove.PositionBeforeMove);
        return coTrainingMoveList.CurrentMove;
      }
      else
      {
        if (coTrainingMoveList.IsEndOfMoveList() == false)
        {
          coTrainingMoveList.NavigateToNextMove();
          coTrainingMoveList.CurrentMove.TrainingScorePreviousPosition = 
            GetTraingScoreForPosition(coTrainingMoveList.CurrentMove.PositionBeforeMove);
          return coTrainingMoveList.CurrentMove;
        }
          else
        {
          // At the end of the list a new or extended line is built. The null check is needed
          // because the searches return null when they find no variation.
          UpdateTrainingMoveList();
          if (coTrainingMoveList != null && coTrainingMoveList.GetNumberOfMoves() > 0)
          {
            coTrainingMoveList.CurrentMove.TrainingScorePreviousPosition =
              GetTraingScoreForPosition(coTrainingMoveList.CurrentMove.PositionBeforeMove);
            return coTrainingMoveList.CurrentMove;
          }
          else
            return null;
        }
      }
    }

    #endregion

    #region Private methods

    /// <summary>
    /// Replaces or extends coTrainingMoveList at the end of a line, by selection type. Every mode
    /// except CurrentLineOnly and VariationLeadingToWorstPosition first tries HasFurtherMoves,
    /// which extends the current line in place. A new line is built only when that fails.
    /// </summary>
    private void UpdateTrainingMoveList()
    {
      switch (coTrainingOptions.SelectionType)
      {
        case ChessPositionTrainer.Utilities.enmTrainingSelectionType.CurrentLineOnly:
          if (coMoveListToRepeat != null)
          {
            // Cloned so that playing through the line does not move the cursor of the saved list.
            coTrainingMoveList = (ChessPositionTrainer.components.MoveList)coMoveListToRepeat.Clone();
            if (coTrainingMoveList != null)
            {
              coTrainingMoveList.NavigateToFirstMove();
            }
          }
          break;
        case ChessPositionTrainer.Utilities.enmTrainingSelectionType.AlwaysFromCurrentPosition:
          // AlwaysFromCurrentPosition and AlwaysFromStart differ only in coStartPosition, chosen
          // in Set.
          if (HasFurtherMoves() == false)
          {
            // The one-argument overload also swaps coMoveListToRepeat for a fresh list and uses it
            // as the prefix.
            coTrainingMoveList = GetWorstVariation(coStartPosition);
            if (coTrainingMoveList != null)
            {
              coTrainingMoveList.NavigateToFirstMove();
            }
          }
          break;
        case ChessPositionTrainer.Utilities.enmTrainingSelectionType.AlwaysFromStart:
          if (HasFurtherMoves() == false)
          {
            coTrainingMoveList = GetWorstVariation(coStartPosition);
            if (coTrainingMoveList != null)
            {
              coTrainingMoveList.NavigateToFirstMove();
            }
          }
          break;
        case ChessPositionTrainer.Utilities.enmTrainingSelectionType.AnyPosition:
          if (HasFurtherMoves() == false)
          {
            // The new line gets the same Dummy placeholder for a Black repertoire that the
            // three-argument GetWorstVariation adds when SideToMove is false. The search then
            // starts from the repertoire's worst-scored position for its own color.
            coTrainingMoveList = new ChessPositionTrainer.components.MoveList(coTrainingOptions.TrainingRepertoire);
            if (coTrainingRepertoire.RepertoirColor == ChessPositionTrainer.Utilities.enmColor.Black)
              coTrainingMoveList.Add(new ChessPositionTrainer.components.Move(ChessPositionTrainer.Utilities.enmMoveType.Dummy, null));

            string szStartPosition = GetWorstPosition();

            // An empty string means no position qualified. The line is then left empty, so
            // GetNextTrainingMove returns null.
            if (szStartPosition != string.Empty)
            {
              // A null result leaves coTrainingMoveList null, which GetNextTrainingMove checks
              // for.
              coTrainingMoveList = GetWorstVariation(szStartPosition, coTrainingMoveList);

              if (coTrainingMoveList != null)
              {
                coTrainingMoveList.NavigateToFirstMove();
              }
            }
            else
            {
              coTrainingMoveList = new ChessPositionTrainer.components.MoveList(coTrainingOptions.TrainingRepertoire);
            }
          }
          break;
        case ChessPositionTrainer.Utilities.enmTrainingSelectionType.OnlyPositionsWithNames:
          // Same as AnyPosition, but only positions carrying a label qualify as starts.
          if (HasFurtherMoves() == false)
          {
            coTrainingMoveList = new ChessPositionTrainer.components.MoveList(coTrainingOptions.TrainingRepertoire);
            if (coTrainingRepertoire.RepertoirColor == ChessPositionTrainer.Utilities.enmColor.Black)
              coTrainingMoveList.Add(new ChessPositionTrainer.components.Move(ChessPositionTrainer.Utilities.enmMoveType.Dummy, null));

            string szStartPosition = GetWorstPositionWithName();

            if (szStartPosition != string.Empty)
            {
              coTrainingMoveList = GetWorstVariation(szStartPosition, coTrainingMoveList);

              if (coTrainingMoveList != null)
              {
                coTrainingMoveList.NavigateToFirstMove();
              }
            }
            else
            {
              coTrainingMoveList = new ChessPositionTrainer.components.MoveList(coTrainingOptions.TrainingRepertoire);
            }
          }
          break;
        case ChessPositionTrainer.Utilities.enmTrainingSelectionType.OnlyPositionsOfMissedCandidateMoves:
          // Same again, restricted to positions marked as having a missed candidate move.
          if (HasFurtherMoves() == false)
          {
            coTrainingMoveList = new ChessPositionTrainer.components.MoveList(coTrainingOptions.TrainingRepertoire);
            if (coTrainingRepertoire.RepertoirColor == ChessPositionTrainer.Utilities.enmColor.Black)
              coTrainingMoveList.Add(new ChessPositionTrainer.components.Move(ChessPositionTrainer.Utilities.enmMoveType.Dummy, null));

            string szStartPosition = GetWorstPositionMarkedAsCandidateMoveMissed();

            if (szStartPosition != string.Empty)
            {
              coTrainingMoveList = GetWorstVariation(szStartPosition, coTrainingMoveList);

              if (coTrainingMoveList != null)
              {
                coTrainingMoveList.NavigateToFirstMove();
              }
            }
            else
            {
              coTrainingMoveList = new ChessPositionTrainer.components.MoveList(coTrainingOptions.TrainingRepertoire);
            }
          }
          break;
        // This mode changes nothing, so the existing list stays as it is.
        case ChessPositionTrainer.Utilities.enmTrainingSelectionType.VariationLeadingToWorstPosition:
          break;
      }
    }

    /// <summary>
    /// Tries to extend the current line in WholeVariation mode while within PlayNumberOfMoves, or
    /// without that limit for CurrentLineOnly or PlayWholeLine. On success it replaces
    /// coTrainingMoveList with the longer line, puts the cursor on the next move and returns true.
    /// Otherwise the list is unchanged.
    /// </summary>
    private bool HasFurtherMoves()
    {
      if (coTrainingOptions.QueryType == ChessPositionTrainer.Utilities.enmTrainingQueryType.WholeVariation &&
           coTrainingMoveList.GetNumberOfMoves() > 0)
      {
        if ((coTrainingMoveList.CurrentMoveNumber < coTrainingOptions.PlayNumberOfMoves ||
             coTrainingOptions.SelectionType == ChessPositionTrainer.Utilities.enmTrainingSelectionType.CurrentLineOnly ||
             coTrainingOptions.PlayWholeLine))
        {
          ChessPositionTrainer.components.MoveList coNewTrainingMoveList;
          int udtOldMoveNumber;
          ChessPositionTrainer.Utilities.enmColor udtOldColorToMove;

          udtOldMoveNumber = coTrainingMoveList.CurrentMoveNumber;
          udtOldColorToMove = coTrainingMoveList.CurrentColorToMove;
          // Searches from the position after the current move with the current line as prefix, to
          // the depth the options allow for this many half-moves and the repertoire color.
          coNewTrainingMoveList = GetWorstVariation(coTrainingMoveList.CurrentMove.AfterwardsPosition, 
                                                    coTrainingMoveList, coTrainingOptions.GetMaxCalculationDepth(coTrainingMoveList.GetNumberOfHalfMoves(), coTrainingRepertoire.RepertoirColor));

          // A result whose move count equals the current move number means the search added
          // nothing.
          if (coNewTrainingMoveList == null ||
              coNewTrainingMoveList.GetNumberOfMoves() == udtOldMoveNumber)
            return false;

          // The old move number and color to move are restored on the clone, and it is stepped one
          // move on. CurrentMove then becomes the move after the one just quizzed.
          coTrainingMoveList = (ChessPositionTrainer.components.MoveList)coNewTrainingMoveList.Clone();
          coTrainingMoveList.CurrentMoveNumber = udtOldMoveNumber;
          coTrainingMoveList.CurrentColorToMove = udtOldColorToMove;
          coTrainingMoveList.NavigateToNextMove();
          return true;
        }
      }

      return false;
    }

    /// <summary>
    /// FEN of the repertoire's worst-scored position for its own color; callers treat an empty
    /// string as none found.
    /// </summary>
    private string GetWorstPosition()
    {
      return coTrainingRepertoire.GetWorstTrainingPosition(coTrainingRepertoire.RepertoirColor);
    }

    /// <summary>
    /// Same lookup, limited to labelled positions.
    /// </summary>
    private string GetWorstPositionWithName()
    {
      return coTrainingRepertoire.GetWorstTrainingPosition(
        coTrainingRepertoire.RepertoirColor,
        ChessPositionTrainer.Utilities.enmTrainingWorstPositionCriteria.WithLabel);
    }

    /// <summary>
    /// Same lookup, limited to positions marked as missed candidate moves.
    /// </summary>
    private string GetWorstPositionMarkedAsCandidateMoveMissed()
    {
      return coTrainingRepertoire.GetWorstTrainingPosition(
        coTrainingRepertoire.RepertoirColor,
        ChessPositionTrainer.Utilities.enmTrainingWorstPositionCriteria.MarkedAsCandidateMoveMissed);
    }

    /// <summary>
    /// Starts a new line from a FEN, with a fresh coMoveListToRepeat as its prefix, and returns
    /// null without a repertoire. RandomSequence limits the search to depth 1, one added half-move;
    /// other query types use the depth the options give for zero half-moves.
    /// </summary>
    private ChessPositionTrainer.components.MoveList GetWorstVariation(string startPosition)
    {
      if (coTrainingRepertoire == null)
        return null;

      coMoveListToRepeat = new ChessPositionTrainer.components.MoveList(coTrainingOptions.TrainingRepertoire);

      if (coTrainingOptions.QueryType == ChessPositionTrainer.Utilities.enmTrainingQueryType.RandomSequence)
        return GetWorstVariation(startPosition, coMoveListToRepeat, 1);
      else
      {
        return GetWorstVariation(startPosition, coMoveListToRepeat, coTrainingOptions.GetMaxCalculationDepth(0, coTrainingRepertoire.RepertoirColor));
      }
    }

    /// <summary>
    /// Like the overload above, but it extends the given list and skips the repertoire check and
    /// the reset of coMoveListToRepeat.
    /// </summary>
    private ChessPositionTrainer.components.MoveList GetWorstVariation(string startPosition, ChessPositionTrainer.components.MoveList coMoveList)
    {
      if (coTrainingOptions.QueryType == ChessPositionTrainer.Utilities.enmTrainingQueryType.RandomSequence)
        return GetWorstVariation(startPosition, coMoveList, 1);
      else
      {
        return GetWorstVariation(startPosition, coMoveList, coTrainingOptions.GetMaxCalculationDepth(0, coTrainingRepertoire.RepertoirColor));
      }
    }

    /// <summary>
    /// Runs one search and returns the worst variation, including the given prefix. It returns null
    /// when no variation with a move of the repertoire's color was recorded.
    /// </summary>
    private ChessPositionTrainer.components.MoveList GetWorstVariation(string startPosition, ChessPositionTrainer.components.MoveList coMoveList, int maxDepth)
    {
      // Parsing updates the linked board, whose SideToMove is read next; this relies on the events
      // wired in Set.
      _coFen.Parse(startPosition);

      // An empty prefix for a position where SideToMove is false gets a Dummy move first. This
      // adds to the caller's list itself, such as coMoveListToRepeat.
      if (!_coBitBoard.SideToMove && coMoveList.GetNumberOfMoves() == 0)
      {
        coMoveList.Add(new ChessPositionTrainer.components.Move(ChessPositionTrainer.Utilities.enmMoveType.Dummy, null));
      }

      // The shared best-so-far fields must be cleared before each search, since
      // CalculateWorstVariation compares against them.
      coTempNumberOfMovesOfWorstVariation = 0;
      coTempOverallScoreOfWorstVariation = 0;
      coTempTrainingMoveList = new ChessPositionTrainer.components.MoveList(coTrainingOptions.TrainingRepertoire);
      // previousFENs joins the start FEN and the FENs of the prefix, and the search looks up each
      // new position in this string to detect repeats. The prefix is cloned, so the search does
      // not extend the caller's list.
      CalculateWorstVariation(
        startPosition,startPosition + coMoveList.GetFENs(), 0, 0,
        (ChessPositionTrainer.components.MoveList) coMoveList.Clone(), 0, maxDepth, coMoveList.NextColorToMove,
        false
        );

      if (coTempNumberOfMovesOfWorstVariation > 0)
        return coTempTrainingMoveList;
      else
        return null;
    }

    /// <summary>
    /// Depth-first search over candidate moves. It records in the shared coTemp fields the line
    /// whose moves by the repertoire's color have the lowest average training score. Each call
    /// handles one position. A path ends at the depth or move limit, when no candidates are stored,
    /// or when none pass the filters or a repeat was flagged. At an ending, the path is recorded if
    /// it has a repertoire-side move and a strictly lower average than the record.
    /// </summary>
    private void CalculateWorstVariation(
      string FEN, 
      string previousFENs, 
      double oNumberOfMovesOfWorstVariation, 
      double oOverallScoreOfWorstVariation,
      ChessPositionTrainer.components.MoveList oTrainingMoveList, 
      int depth, 
      int maxDepth,
      ChessPositionTrainer.Utilities.enmColor udtColorToMove, 
      bool isLastMove
      )
    {
      // Depth is counted before the limit test, so the root call has depth 1. With maxDepth 1, as
      // RandomSequence uses, the root expands and its children at depth 2 stop, giving one added
      // half-move.
      depth++;
      if (IsMaxCalculationReached(oTrainingMoveList, depth, maxDepth) == false)
      {
        CandidateMove[] boCandidateMoves;

        boCandidateMoves = coTrainingRepertoire.GetCandidateMoveManager().GetCandidateMoves(FEN);
        if (boCandidateMoves != null)
        {
          Position          boPosition;
          ChessPositionTrainer.Utilities.enmColor          udtPositionColor;
          bool              haveAddedMove = false;
          // Each candidate is wrapped with the last training date of the position it leads to, and
          // Array.Sort orders them by TrainingCandidateMove's own comparison. Only strictly lower
          // averages replace the record, so this order decides ties.
          TrainingCandidateMove[] sortedCandidateMoves = new TrainingCandidateMove[boCandidateMoves.Length];

          for (int i=0;i<boCandidateMoves.Length;i++)
          {
            boPosition = coTrainingRepertoire.GetPositionManager().GetPosition(boCandidateMoves[i].AfterMoveFENnotation);
            sortedCandidateMoves[i] = new TrainingCandidateMove(boCandidateMoves[i],boPosition.TraingLastDate);
          }

          Array.Sort(sortedCandidateMoves);

          for (int Index = 0; Index < sortedCandidateMoves.Length; Index++)
          {
            // isLastMove means this position repeats an earlier FEN; such a call adds no moves and
            // counts as an ending.
            if (isLastMove == false && 
                   isValidMoveForPreCalculation(sortedCandidateMoves[Index].CandidateMove, udtColorToMove))
            {
              // This local shadows the field of the same name. Each branch works on its own clone,
              // so siblings do not share appended moves.
              ChessPositionTrainer.components.MoveList coTempTrainingMoveList = (ChessPositionTrainer.components.MoveList)oTrainingMoveList.Clone();

              coTempTrainingMoveList.Add(new ChessPositionTrainer.components.Move(
                sortedCandidateMoves[Index].CandidateMove.SANMove,
                sortedCandidateMoves[Index].CandidateMove.CurrentFENnotation,
                sortedCandidateMoves[Index].CandidateMove.AfterMoveFENnotation,
                coTempTrainingMoveList.NextColorToMove));
              // Position before the move. Flipping its color to move gives the side to move in the
              // child call, and its training score is the one counted.
              boPosition = coTrainingRepertoire.GetPositionManager().GetPosition(sortedCandidateMoves[Index].CandidateMove.CurrentFENnotation);

              if (boPosition.ColorToMove == ChessPositionTrainer.Utilities.enmColor.White)
                udtPositionColor = ChessPositionTrainer.Utilities.enmColor.Black;
              else
                udtPositionColor = ChessPositionTrainer.Utilities.enmColor.White;

              double oNewNumberOfMovesOfWorstVariation = oNumberOfMovesOfWorstVariation;
              double oNewOverallScoreOfWorstVariation = oOverallScoreOfWorstVariation;

              // Only moves by the repertoire's color count. User moves from positions scoring 3
              // and 5 give count 2, total 8 and average 4, which replaces a recorded 6 over 1
              // move.
              if (udtColorToMove == coTrainingRepertoire.RepertoirColor)
              {
                oNewNumberOfMovesOfWorstVariation += 1;
                oNewOverallScoreOfWorstVariation += boPosition.TrainingScore;
              }

              // The child is flagged as last when its FEN already occurs in previousFENs.
              CalculateWorstVariation
                (sortedCandidateMoves[Index].CandidateMove.AfterMoveFENnotation, 
                        previousFENs + sortedCandidateMoves[Index].CandidateMove.AfterMoveFENnotation, oNewNumberOfMovesOfWorstVariation, 
                        oNewOverallScoreOfWorstVariation, coTempTrainingMoveList, depth, maxDepth, udtPositionColor, 
                        (previousFENs.IndexOf(sortedCandidateMoves[Index].CandidateMove.AfterMoveFENnotation,0) != -1)
                        );
              
              haveAddedMove = true;
            }
          }

          // Ending because no candidate passed the filters or the position was a repeat. A path
          // without any repertoire-side move, count 0, is never recorded.
          if (haveAddedMove == false && oNumberOfMovesOfWorstVariation > 0 &&
               (coTempNumberOfMovesOfWorstVariation == 0 ||
                oOverallScoreOfWorstVariation / oNumberOfMovesOfWorstVariation <
                coTempOverallScoreOfWorstVariation / coTempNumberOfMovesOfWorstVariation))
          {
            coTempNumberOfMovesOfWorstVariation = oNumberOfMovesOfWorstVariation;
            coTempOverallScoreOfWorstVariation = oOverallScoreOfWorstVariation;
            coTempTrainingMoveList = (ChessPositionTrainer.components.MoveList)oTrainingMoveList.Clone();
          }
        }
        else if (oNumberOfMovesOfWorstVariation > 0 &&
                    (coTempNumberOfMovesOfWorstVariation == 0 ||
                    oOverallScoreOfWorstVariation / oNumberOfMovesOfWorstVariation <
                    coTempOverallScoreOfWorstVariation / coTempNumberOfMovesOfWorstVariation))
        {
          // No candidate moves are stored for this position, so the same recording rule applies to
          // the path so far.
          coTempNumberOfMovesOfWorstVariation = oNumberOfMovesOfWorstVariation;
          coTempOverallScoreOfWorstVariation = oOverallScoreOfWorstVariation;
          coTempTrainingMoveList = (ChessPositionTrainer.components.MoveList)oTrainingMoveList.Clone();
        }
      }
      else
      {
        // Limit reached: the same recording rule applies to the path up to this point.
        if (oNumberOfMovesOfWorstVariation > 0 &&
             (coTempNumberOfMovesOfWorstVariation == 0 ||
              oOverallScoreOfWorstVariation / oNumberOfMovesOfWorstVariation <
              coTempOverallScoreOfWorstVariation / coTempNumberOfMovesOfWorstVariation))
        {
          coTempNumberOfMovesOfWorstVariation = oNumberOfMovesOfWorstVariation;
          coTempOverallScoreOfWorstVariation = oOverallScoreOfWorstVariation;
          coTempTrainingMoveList = (ChessPositionTrainer.components.MoveList)oTrainingMoveList.Clone();
        }
      }
    }

    /// <summary>
    /// Filters which candidate moves the search follows. PreCalculateUserColor governs the
    /// repertoire side's moves and PreCalculateOpponentColor the opponent's. Order 1 counts as
    /// top-ranked, and the non-negative set is an empty evaluation or "!", "!?" or "!!". Only the
    /// opponent option has AllMoves, and any unlisted option value yields false.
    /// </summary>
    private bool isValidMoveForPreCalculation(CandidateMove boCandidateMove, ChessPositionTrainer.Utilities.enmColor udtColorToMove)
    {
      if (udtColorToMove == coTrainingRepertoire.RepertoirColor)
      {
        switch (coTrainingOptions.PreCalculateUserColor)
        {
          case ChessPositionTrainer.Utilities.enmPreCalculateUserColor.TopRankedOnly:
            if (boCandidateMove.Order == 1)
              return true;
            else
              return false;
          case ChessPositionTrainer.Utilities.enmPreCalculateUserColor.AllBestMoves:
            if (boCandidateMove.BestMove || boCandidateMove.Order == 1)
              return true;
            else
              return false;
          case ChessPositionTrainer.Utilities.enmPreCalculateUserColor.AllNonNegativeMoves:
            if (boCandidateMove.MoveEvaluation == string.Empty || boCandidateMove.MoveEvaluation == "!" ||
                 boCandidateMove.MoveEvaluation == "!?" || boCandidateMove.MoveEvaluation == "!!")
              return true;
            else
              return false;
        }
      }
      else
      {
        switch (coTrainingOptions.PreCalculateOpponentColor)
        {
          case ChessPositionTrainer.Utilities.enmPreCalculateOpponentColor.TopRankedOnly:
            if (boCandidateMove.Order == 1)
              return true;
            else
              return false;
          case ChessPositionTrainer.Utilities.enmPreCalculateOpponentColor.AllBestMoves:
            if (boCandidateMove.BestMove || boCandidateMove.Order == 1)
              return true;
            else
              return false;
          case ChessPositionTrainer.Utilities.enmPreCalculateOpponentColor.AllNonNegativeMoves:
            if (boCandidateMove.MoveEvaluation == string.Empty || boCandidateMove.MoveEvaluation == "!" ||
                 boCandidateMove.MoveEvaluation == "!?" || boCandidateMove.MoveEvaluation == "!!")
              return true;
            else
              return false;
          case ChessPositionTrainer.Utilities.enmPreCalculateOpponentColor.AllMoves:
            return true;
        }
      }

      return false;
    }

    /// <summary>
    /// Filters the alternative answers isValidTrainingMove accepts, with the same three rules
    /// driven by CorrectMove. An unlisted value accepts no alternative.
    /// </summary>
    private bool isValidMoveForReply(CandidateMove boCandidateMove)
    {
      switch (coTrainingOptions.CorrectMove)
      {
        case ChessPositionTrainer.Utilities.enmCorrectMove.TopRankedOnly:
          if (boCandidateMove.Order == 1)
            return true;
          else
            return false;
        case ChessPositionTrainer.Utilities.enmCorrectMove.AllBestMoves:
          if (boCandidateMove.BestMove || boCandidateMove.Order == 1)
            return true;
          else
            return false;
        case ChessPositionTrainer.Utilities.enmCorrectMove.AllNonNegativeMoves:
          if (boCandidateMove.MoveEvaluation == string.Empty || boCandidateMove.MoveEvaluation == "!" ||
               boCandidateMove.MoveEvaluation == "!?" || boCandidateMove.MoveEvaluation == "!!")
            return true;
          else
            return false;
      }

      return false;
    }

    /// <summary>
    /// Stop test for the search. A depth beyond maxDepth always stops, and once a recorded
    /// variation has total score 0, every later call stops too. WholeVariation with CurrentLineOnly
    /// or PlayWholeLine is bound by maxDepth only. Otherwise the line stops at PlayNumberOfMoves
    /// full moves for both colors; 5, for example, gives 10 half-moves.
    /// </summary>
    private bool IsMaxCalculationReached(ChessPositionTrainer.components.MoveList oTrainingMoveList, int depth, int maxDepth)
    {
      if (depth > maxDepth)
        return true;

      if (coTempNumberOfMovesOfWorstVariation > 0 &&
           coTempOverallScoreOfWorstVariation == 0)
        return true;

      if (coTrainingOptions.QueryType == ChessPositionTrainer.Utilities.enmTrainingQueryType.WholeVariation &&
          (coTrainingOptions.SelectionType==ChessPositionTrainer.Utilities.enmTrainingSelectionType.CurrentLineOnly ||
           coTrainingOptions.PlayWholeLine))
       return false;

      if (coTrainingRepertoire.RepertoirColor == ChessPositionTrainer.Utilities.enmColor.White)
      {
        if (oTrainingMoveList.GetNumberOfHalfMoves() < coTrainingOptions.PlayNumberOfMoves*2)
          return false;
        else
          return true;
      }
      else
      {
        if (oTrainingMoveList.GetNumberOfHalfMoves() < coTrainingOptions.PlayNumberOfMoves*2)
          return false;
        else
          return true;
      }
    }

    #endregion

    #region Debug Routines

    /// <summary>
    /// Always returns null.
    /// </summary>
    public ChessPositionTrainer.components.MoveList GetNextMoveInPositionTree()
    {
      return null;
    }

    #endregion

    #region Get or Set Methods

    /// <summary>
    /// Looks up the position by FEN in the repertoire and returns its training score. The lookup
    /// result is dereferenced directly, so the FEN must be one the repertoire holds.
    /// </summary>
    public int GetTraingScoreForPosition(string FEN)
    {
       return coTrainingRepertoire.GetPositionManager().GetPosition(FEN).TrainingScore;
    }

    #endregion

    #region Implementation of IValidationEvents

    /// <summary>
    /// Callback function.
    /// Invokes when a king of any color is stalemated.
    /// </summary>
    public void KingIsStaleMated()
    {
    }
    /// <summary>
    /// Callback function.
    /// Invokes when a king of any color is being checked.
    /// </summary>
    public void KingIsInCheck()
    {
    }

    /// <summary>
    /// Callback function.
    /// Invokes when a king of any color is being mated
    /// </summary>
    public void KingIsMated()
    {
    }

    /// <summary>
    /// Callback function.
    /// Indicates that the players can make new moves.
    /// </summary>
    public void KingIsFree()
    {
    }

    /// <summary>
    /// Callback function.
    /// Perform a default move.
    /// </summary>
    /// <param name="op">
    /// The operation that occured in the last move. Could be
    /// any one of the elements in the enum
    /// </param>
    /// <param name="FromSquare">the from square</param>
    /// <param name="ToSquare">the to square</param>
    /// <param name="aPiece">the piece</param>
    public void updateBoard(
      Cafechess.General.Chess.Operation op,
      string FromSquare,
      string ToSquare,
      Cafechess.General.Chess.Pieces aPiece)
    {
    }

    /// <summary>
    /// Callback function.
    /// Sends the request to that platform. an additional variable is sent,
    /// The color of the piece that is being promoted. The color
    /// is sent just in case we will need it for specific pieces.
    /// after that we can use in sqaure parameter.
    /// </summary>
    /// <param name="color">The color of the piece being promoted</param>
    /// <param name="square">The square</param>
    public void Promotion(bool color, string square, ref Cafechess.General.Chess.Pieces piece)
    {
    }

    /// <summary>
    /// Callback function.
    /// Indicates to the platform the we have finished 
    /// default move,
    /// and that it can start the next move. it prevents
    /// the platform from starting a new move when another is 
    /// in process.
    /// </summary>
    public void finishedMove()
    {
    }

    /// <summary>
    /// Event reported before a move is perfromed
    /// </summary>
    /// <param name="piece">moved piece</param>
    /// <param name="from">from square</param>
    /// <param name="to">to square</param>
    public void BeforeMove(Cafechess.General.Chess.Pieces piece, string from, string to)
    {
    }

    /// <summary>
    /// Callback function.
    /// Called after a move was executed.
    /// </summary>
    public void AfterMove(Cafechess.General.Chess.Pieces piece, string from, string to)
    {
    }

    /// <summary>
    /// Releases nothing. The validation callbacks above are empty too; Set registers the engine
    /// with the board only as its event target.
    /// </summary>
    public void Dispose()
    {
    }

    #endregion

  }
}
