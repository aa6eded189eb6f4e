/*
 * Groups the enumerations shared across the program by area: sound effects, PGN import, interface
 * options, board display, repertoires, PGN evaluations, the main, options and database forms, and
 * update checks. Several pin explicit numeric values; in the others, values start at 0 and follow
 * declaration order, so reordering members changes the numbers they carry.
 */
namespace ChessPositionTrainer.Utilities
{
    /// <summary>
    /// NOTHING is declared last, so it takes the highest value, 10, and the four training outcomes
    /// take 6 to 9.
    /// </summary>
    public enum SoundEffects
    {
        NEWGAME,
        MOVE,
        CAPTURE,
        CHECK,
        CHECKMATE,
        ILLEGALMOVE,
        CORRECT_TRAINING_MOVE,
        WRONG_TRAINING_MOVE,
        TRAINING_CORRECT_ROW,
        TRAINING_LONG_RUN,
        NOTHING
    };

#region PGN-Import

    /// <summary>
    /// Explicit values 0 to 3 keep each mode's number fixed even if the members are reordered.
    /// </summary>
    public enum enmImportMode
    {
        CopyMoves = 0,
        UpdateTrainingScores = 1,
        FindNovelities = 2,
        MarkMissedPositions = 3
    }

    public enum enmImportMoves
    {
        None = 0,
        OnlyFirstMove = 1,
        AllMoves = 2,
        BestMove = 3
    }

    public enum enmImportPointOfView
    {
        SideToMove = 0,
        AlwaysWhite = 1
    }

    /// <summary>
    /// How the import of the current game stands: a move that can't be played (or a null move)
    /// stops the game's import from there on.
    /// </summary>
    public enum enmParsingStatus
    {
        OK,
        ErrorMove,
        ErrorNullMove
    }

    #endregion

#region Interface Options

    public enum enmPieceColors
    {
        WhitePieceBgWhiteField,
        BlackPieceBgWhiteField,
        WhitePieceBgBlackField,
        BlackPieceBgBlackField

    }

    public enum enmTrainingQueryType
    {
        RandomSequence,
        WholeVariation,
        AllSubVariations
    }

    public enum enmTrainingSelectionType
    {
        AnyPosition,
        OnlyPositionsWithNames,
        AlwaysFromStart,
        AlwaysFromCurrentPosition,
        CurrentLineOnly,
        VariationLeadingToWorstPosition,
        OnlyPositionsOfMissedCandidateMoves
    }

    public enum enmTrainingVariationMode
    {
        UserPlaysLine,
        CPTPlaysLine,
        CPTAndThenUserPlaysLine
    }

    public enum enmContinueVariation
    {
        OnlyPreCalculatedMove,
        AllCorrectMoves
    }

    public enum enmTrainingWorstPositionCriteria
    {
        Any,
        WithLabel,
        MarkedAsCandidateMoveMissed
    }

    /// <summary>
    /// enmCorrectMove, enmPreCalculateUserColor and enmPreCalculateOpponentColor declare the same
    /// first three members in the same order, so TopRankedOnly is 0, AllNonNegativeMoves 1 and
    /// AllBestMoves 2 in each; only the opponent enumeration adds a fourth member, AllMoves, as 3.
    /// </summary>
    public enum enmCorrectMove
    {
        TopRankedOnly,
        AllNonNegativeMoves,
        AllBestMoves
    }

    public enum enmPreCalculateUserColor
    {
        TopRankedOnly,
        AllNonNegativeMoves,
        AllBestMoves
    }

    public enum enmPreCalculateOpponentColor
    {
        TopRankedOnly,
        AllNonNegativeMoves,
        AllBestMoves,
        AllMoves
    }

    public enum enmTimerDisplay
    {
        On, 
        Off
    }

#endregion

#region Chessboard

    public enum enmMoveHighlighting
    {
        NoHighlighting = 0, 
        HighlightAllCandidateMoves,
        HighlightOnlyTopRankedCandidateMove,
        HighlightAllBestMoves 
    }

    public enum enmChessboardPieceSetType
    {
        Classic,
        Chessmaster
    }

    /// <summary>
    /// Lists exactly the four piece kinds a pawn may promote to under chess rules, numbered 0 to 3;
    /// pawn and king have no member.
    /// </summary>
    public enum enmPiece
    {
        Knight = 0,
        Bishop = 1,
        Rook = 2,
        Queen = 3
    }

    #endregion
    
#region ContextMenuStrip CandidateMoveList

    public enum enmCandidateMoveListColumn
    {
        Order,
        SANnotation,
        Comment,
        Delete
    };

#endregion


#region Opening Repertoires

    /// <summary>
    /// Cancel is 2 and Pause is 3, so sorting by value puts Cancel before Pause.
    /// </summary>
    public enum enmState
    {
        Pending = 0,
        Active = 1,
        Cancel = 2,
        Pause = 3
    }

    public enum enmMoveType
    {
        Normal,
        Dummy
    }
    #endregion


    #region PortableGameNotation

    /// <summary>
    /// Values run 0 to 16 without gaps: 1 to 3 are White's advantages, 4 a balanced position, 5 to
    /// 7 Black's advantages in the same order, and 8 onward other assessments.
    /// </summary>
    public enum enmPositionEvaluation
    {
        NoEvaluation = 0,
        WhiteSlightAdvantage = 1,
        WhiteClearAdvantage = 2,
        WhiteDecisiveAdvantage = 3,
        BalancedPosition = 4,
        BlackSlightAdvantage = 5,
        BlackClearAdvantage = 6,
        BlackDecisiveAdvantage = 7,
        UnclearPosition = 8,
        CompensationForMaterial = 9,
        Initiative = 10,
        Zugzwang = 11,
        DevelopmentAdvantage = 12,
        WithAttack = 13,
        WithCounterPlay = 14,
        SpaceAdvantage = 15,
        Checkmate = 16
    }

    /// <summary>
    /// Values rise from Blunder at 1 to Brilliant at 6, so a larger number names a better-rated
    /// move, and 0 means no evaluation.
    /// </summary>
    public enum enmMoveEvaluation
    {
        NoEvaluation = 0,
        Blunder = 1,
        Bad = 2,
        Dubious = 3,
        Interesting = 4,
        Good = 5,
        Brilliant = 6
    }

    /// <summary>
    /// White is 0 and Black 1, so the other side's value is 1 minus the current one.
    /// </summary>
    public enum enmColor
    {
        White = 0,
        Black = 1
    }

    public enum enmPositionToDo
    {
        Nothing = 0,
        InputNotCompleteYet = 1,
        CriticalLine = 2,
        FurtherInvestigationsNecessary = 3,
        CandidateMoveMissed = 4,
        New = 5
    }
    #endregion


    #region Form Main
    public enum enmToolBar
    {
        NewOpeningRepertoire,
        LoadOpeningRepertoire,
        RestartOpeningRepertoire,
        SwitchSides,
        Options,
        Info,
        Training,
        CloseWindow,
        MoveBack,
        MoveForward,
        Save,
        Refresh,
        Nothing
    }

    #endregion

    #region Form Options

    public enum enmOptionTab
    {
        PGN,
        Interface,
        Highlighting
    }



    public enum enmCulture
    {
        Default,
        English,
        German
    }

    public enum enmRenderer
    {
        WhidbeyRenderer,
        EverettRenderer,
        Office2003Renderer

    }
    #endregion

    #region Form Database
    /// <summary>
    /// Explicit values 0 to 5 fix each database action's number; CopyMoves is 0 here and in
    /// enmImportMode, but the two are separate types.
    /// </summary>
    public enum enmDBaction
    {
        CopyMoves = 0,
        CopyAllMoves = 1,
        DeleteMoves = 2,
        FixPositionFENbug = 3,
        BackSolvingInformatorSymbols = 4,
        BackSolvingComputerEvaluation = 5
    }

    public enum enmExportType
    {
        OneGame = 0,
        ManyGames = 1
    }


     #endregion

    public enum enmUpdateCheckInterval
    {
        EveryProgramStart = 0,
        EveryDay = 1, 
        EveryWeek = 2,
        EveryMonth = 3
    }

    public enum enmUpdateCheckMode
    {
        NoCheck = 0,
        ShowReminder = 1,
        AutoUpdate = 2
    }


    /// <summary>
    /// Unkown is the last member, at 4, after the four named repertoire kinds.
    /// </summary>
    public enum enmRepertoireType
    {
        Opening = 0, 
        Tactics = 1, 
        Endings = 2, 
        Puzzles = 3, 
        Unkown = 4
    }
}
