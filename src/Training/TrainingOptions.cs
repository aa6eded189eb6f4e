/*
 * Holds the trainer's user settings: how positions are picked and queried, how many wrong moves
 * lead to each hint, demo pacing, window layout and placement, and blindfold hiding. Every setting
 * is a private field with a default initializer behind a property, and several count getters raise
 * stored values below 1 to 1 while their setters accept anything. Load rebuilds the whole object
 * from "training.ini" in the user's isolated storage for the assembly, falling back to a fresh
 * default instance on any exception, and Save overwrites that file. Clone gives a shallow copy,
 * and GetMaxCalculationDepth turns the look-ahead setting into a depth.
 */
using System;

using ChessPositionTrainer.Utilities;
using ChessPositionTrainer.components;
using Cafechess.General.Chess;

namespace ChessPositionTrainer.Training
{
    /// <summary>
    /// Needed because Load and Save run the whole object through BinaryFormatter, which stores the
    /// private fields rather than the properties. Changing a field's name or type can stop older
    /// stored files from deserializing, and Load then silently returns defaults.
    /// </summary>
    [Serializable]
    public class TrainingOptions : ITrainingOptions, ICloneable 
    {

        /// <summary>
        /// Field initializers only run for new instances; binary deserialization does not run them,
        /// so a loaded object keeps the version it was saved with rather than the current
        /// Consts.TRAINING_LAYOUT_VERSION.
        /// </summary>
        private double coLayoutVersion = Consts.TRAINING_LAYOUT_VERSION;
        public double LayoutVersion
        {
            get { return coLayoutVersion; }
            set { coLayoutVersion = value; }
        }

        /// <summary>
        /// A new instance starts with AlwaysFromStart for selection and WholeVariation for
        /// querying; the latter also matters for IsBlindfoldMode.
        /// </summary>
        private enmTrainingSelectionType coSelectionType = enmTrainingSelectionType.AlwaysFromStart;
        public enmTrainingSelectionType SelectionType
        {
            get { return coSelectionType; }
            set { coSelectionType = value; }
        }

        private enmTrainingQueryType coQueryType = enmTrainingQueryType.WholeVariation;
        public enmTrainingQueryType QueryType
        {
            get { return coQueryType; }
            set { coQueryType = value; }
        }

        private bool coShowCorrectMove = true;
        /// <summary>
        /// These are the defaults for the wrong-move handling: counts of wrong moves after which
        /// each hint applies, a two-second wait, and a penalty of 1.
        /// </summary>
        private int coMaxNumberOfWrongMovesForPosition = 2;
        private int coMaxNumberOfWrongMovesForVariation = 2;
        private int coWaitForSecondsAfterWrongMove = 2;
        private int coMaxNumberOfWrongMovesForHighlightPiece = 1;
        private int coMaxNumberOfWrongMovesForShowCorrectMove = 2;
        private int coMaxNumberOfWrongMovesForShowPositionComment = 1;
        private bool coHighlightCorrectPiece = true;
        private bool coStartFromStartPositionAfterWrongMove = false;
        private bool coShowPositionLabelAfterWrongMove = true;
        private bool coShowPositionCommentAfterWrongMove =true;
        private int coWrongMovePenalty = 1;
        private bool coWaitForSpaceAfterWrongMove = false;

        public bool WaitForSpaceAfterWrongMove
        {
            get { return coWaitForSpaceAfterWrongMove; }
            set { coWaitForSpaceAfterWrongMove = value; }
        }

        public int WaitForSecondsAfterWrongMove
        {
            get { return coWaitForSecondsAfterWrongMove; }
            set { coWaitForSecondsAfterWrongMove = value; }
        }

        public bool ShowCorrectMove
        {
            get { return coShowCorrectMove; }
            set { coShowCorrectMove = value; }
        }

        public int MaxNumberOfWrongMovesForVariation
        {
            // A stored value of 0 or less reads as 1, so callers never see a limit below one. The
            // field itself keeps the raw value, e.g. 0, and Save stores that 0.
            get { if (coMaxNumberOfWrongMovesForVariation < 1) return 1;
                return coMaxNumberOfWrongMovesForVariation; }
            set { coMaxNumberOfWrongMovesForVariation = value; }
        }

        /// <summary>
        /// Same clamp as the variation limit: a value set to -3 reads back as 1. The highlight,
        /// show-move and comment limits below follow the same pattern.
        /// </summary>
        public int MaxNumberOfWrongMovesForPosition
        {
            get
            {
                if (coMaxNumberOfWrongMovesForPosition < 1) return 1;
                return coMaxNumberOfWrongMovesForPosition;
            }
            set { coMaxNumberOfWrongMovesForPosition = value; }
        }

        public int MaxNumberOfWrongMovesForHighlightPiece
        {
            get
            {
                if (coMaxNumberOfWrongMovesForHighlightPiece < 1) return 1;
                return coMaxNumberOfWrongMovesForHighlightPiece;
            }
            set { coMaxNumberOfWrongMovesForHighlightPiece = value; }
        }

        public int MaxNumberOfWrongMovesForShowCorrectMove
        {
            get
            {
                if (coMaxNumberOfWrongMovesForShowCorrectMove < 1) return 1;
                return coMaxNumberOfWrongMovesForShowCorrectMove;
            }
            set { coMaxNumberOfWrongMovesForShowCorrectMove = value; }
        }

        public int MaxNumberOfWrongMovesForShowPositionComment
        {
            get
            {
                if (coMaxNumberOfWrongMovesForShowPositionComment < 1) return 1;
                return coMaxNumberOfWrongMovesForShowPositionComment;
            }
            set { coMaxNumberOfWrongMovesForShowPositionComment = value; }
        }

        public bool HighlightCorrectPiece
        {
            get { return coHighlightCorrectPiece; }
            set { coHighlightCorrectPiece = value; }
        }

        public bool StartFromStartPositionAfterWrongMove
        {
            get { return coStartFromStartPositionAfterWrongMove; }
            set { coStartFromStartPositionAfterWrongMove = value; }
        }

        public bool ShowPositionLabelAfterWrongMove
        {
            get { return coShowPositionLabelAfterWrongMove; }
            set { coShowPositionLabelAfterWrongMove = value; }
        }

        public bool ShowPositionCommentAfterWrongMove
        {
            get { return coShowPositionCommentAfterWrongMove; }
            set { coShowPositionCommentAfterWrongMove = value; }
        }

        public int WrongMovePenalty
        {
            // The penalty is clamped the same way, so a stored 0 still reads as a penalty of 1.
            get { if (coWrongMovePenalty < 1) return 1;
                return coWrongMovePenalty; }
            set { coWrongMovePenalty = value; }
        }

        /// <summary>
        /// The defaults here are TopRankedOnly for correct moves and for the user's side,
        /// OnlyPreCalculatedMove for continuing, and AllMoves for the opponent's side.
        /// </summary>
        private enmCorrectMove coCorrectMove = enmCorrectMove.TopRankedOnly;
        public enmCorrectMove CorrectMove
        {
            get { return coCorrectMove; }
            set { coCorrectMove = value; }
        }

        private enmContinueVariation coContinueVariation = enmContinueVariation.OnlyPreCalculatedMove;
        public enmContinueVariation ContinueVariation
        {
            get { return coContinueVariation; }
            set { coContinueVariation = value; }
        }

        private enmPreCalculateUserColor coPreCalculateUserColor = enmPreCalculateUserColor.TopRankedOnly;
        public enmPreCalculateUserColor PreCalculateUserColor
        {
            get { return coPreCalculateUserColor; }
            set { coPreCalculateUserColor = value; }
        }

        private enmPreCalculateOpponentColor coPreCalculateOpponentColor = enmPreCalculateOpponentColor.AllMoves;
        public enmPreCalculateOpponentColor PreCalculateOpponentColor
        {
            get { return coPreCalculateOpponentColor; }
            set { coPreCalculateOpponentColor = value; }
        }

        private bool coPlayWholeLine = true;
        public bool PlayWholeLine
        {
            get { return coPlayWholeLine; }
            set { coPlayWholeLine = value; }
        }

        private int coNumberOfCorrectRuns = 1;
        public int NumberOfCorrectRuns
        {
            // Unlike the wrong-move limits this count has no clamp, so 0 or a negative value is
            // returned as stored.
            get { return coNumberOfCorrectRuns; }
            set { coNumberOfCorrectRuns = value; }
        }

        private bool coHighlightLastOpponentMove = true;
        public bool HighlightLastOpponentMove
        {
            get { return coHighlightLastOpponentMove; }
            set { coHighlightLastOpponentMove = value; }
        }

        private bool coShowPositionLabelAfterLastMoveOfLine = true;
        private bool coShowPositionCommentAfterLastMoveOfLine = true;
        private bool coWaitForSpaceAfterLastMoveOfLine = true;
        /// <summary>
        /// Both move counts default to 15. LookAheadNumberOfMoves also drives
        /// GetMaxCalculationDepth.
        /// </summary>
        private int coPlayNumberOfMoves = 15;
        private int coLookAheadNumberOfMoves = 15;
        private bool coShowMoveList = true;

        public int PlayNumberOfMoves
        {
            get { return coPlayNumberOfMoves; }
            set { coPlayNumberOfMoves = value; }
        }

        public int LookAheadNumberOfMoves
        {
            get { return coLookAheadNumberOfMoves; }
            set { coLookAheadNumberOfMoves = value; }
        }

        private enmTrainingVariationMode coTrainingVariationMode = enmTrainingVariationMode.UserPlaysLine;
        /// <summary>
        /// The default of 10 moves per minute gives DemoWaitMilliSeconds a value of 6000.
        /// </summary>
        private int coDemoMovesPerMinute = 10;

        private int coSecondsForEachMove = 1;
        public int SecondsForEachMove
        {
            get { return coSecondsForEachMove; }
            set { coSecondsForEachMove = value; }
        }


        public bool WaitForSpaceAfterLastMoveOfLine
        {
            get { return coWaitForSpaceAfterLastMoveOfLine; }
            set { coWaitForSpaceAfterLastMoveOfLine = value; }
        }

        public bool ShowPositionLabelAfterLastMoveOfLine
        {
            get { return coShowPositionLabelAfterLastMoveOfLine; }
            set { coShowPositionLabelAfterLastMoveOfLine = value; }
        }

        public bool ShowPositionCommentAfterLastMoveOfLine
        {
            get { return coShowPositionCommentAfterLastMoveOfLine; }
            set { coShowPositionCommentAfterLastMoveOfLine = value; }
        }


        public bool ShowMoveList
        {
            get { return coShowMoveList; }
            set { coShowMoveList = value; }
        }

        /// <summary>
        /// The property is write-only; the stored rate can only be read back in converted form
        /// through DemoWaitMilliSeconds.
        /// </summary>
        public int DemoMovesPerMinute
        {
            set { coDemoMovesPerMinute = value; }
        }

        public int DemoWaitMilliSeconds
        {
            // Integer division turns the rate into a per-move delay: 10 gives 6000, and 7 gives
            // 8571, with the remainder dropped. Nothing clamps the setter, so a rate of 0 makes
            // this getter throw DivideByZeroException, and a negative rate gives a negative delay.
            get { return (int)(60000 / coDemoMovesPerMinute); }
        }

        private bool coActivateTimer = false;
        private bool coShowPositionLabelAlways = false;
        private bool coShowPositionCommentAlways = false;
        private bool coShowMovesPerSecond = true;

        private bool coCheckAllSubRepertoires = false;

        /// <summary>
        /// Both layout strings start empty until a caller assigns them.
        /// </summary>
        private string coLayout = string.Empty;
        public string Layout
        {
            get { return coLayout; }
            set { coLayout = value; }
        }

        private string coSandbarLayout = string.Empty;
        public string SandbarLayout
        {
            get { return coSandbarLayout; }
            set { coSandbarLayout = value; }
        }

        /// <summary>
        /// The window size defaults to 0 by 0 here, while the start position fields below default
        /// to -1.
        /// </summary>
        private int coWindowWidth = 0;
        public int WindowWidth
        {
            get { return coWindowWidth; }
            set { coWindowWidth = value; }
        }

        private int coWindowHeight = 0;
        public int WindowHeight
        {
            get { return coWindowHeight; }
            set { coWindowHeight = value; }
        }

        private bool coNoSounds = false;
        public bool NoSounds
        {
            get { return coNoSounds; }
            set { coNoSounds = value; }
        }

        /// <summary>
        /// Training starts with White, and TrainingRepertoire holds Guid.Empty until a repertoire
        /// is chosen.
        /// </summary>
        private Utilities.enmColor coColorToTrain = Utilities.enmColor.White;
        private Guid coTrainingRepertoire = Guid.Empty;

        public bool ActivateTimer
        {
            get { return coActivateTimer; }
            set { coActivateTimer = value; }
        }


        public bool ShowPositionLabelAlways
        {
            get { return coShowPositionLabelAlways; }
            set { coShowPositionLabelAlways = value; }
        }

        public bool ShowPositionCommentAlways
        {
            get { return coShowPositionCommentAlways; }
            set { coShowPositionCommentAlways = value; }
        }

        public bool ShowMovesPerSecond
        {
            get { return coShowMovesPerSecond; }
            set { coShowMovesPerSecond = value; }
        }

        private int coWindowStartPositionX = -1;
        private int coWindowStartPositionY = -1;

        public int WindowStartPositionX
        {
            get { return coWindowStartPositionX; }
            set { coWindowStartPositionX = value; }
        }

        public int WindowStartPositionY
        {
            get { return coWindowStartPositionY; }
            set { coWindowStartPositionY = value; }
        }

        public bool CheckAllSubRepertoires
        {
            get { return coCheckAllSubRepertoires; }
            set { coCheckAllSubRepertoires = value; }
        }

        public Utilities.enmColor ColorToTrain
        {
            get { return coColorToTrain; }
            set { coColorToTrain = value; }
        }

        public Guid TrainingRepertoire
        {
            get { return coTrainingRepertoire; }
            set { coTrainingRepertoire = value; }
        }

        public enmTrainingVariationMode TrainingVariationMode
        {
            get { return coTrainingVariationMode; }
            set { coTrainingVariationMode = value; }
        }

        private bool coShowWizardAlways = true;

        public bool ShowWizardAlways
        {
            get { return coShowWizardAlways; }
            set { coShowWizardAlways = value; }
        }

        /// <summary>
        /// The wizard repertoire type starts at Unkown, spelled as the enum member is.
        /// </summary>
        private enmRepertoireType _WizardRepertoireType = enmRepertoireType.Unkown;

        public enmRepertoireType WizardRepertoireType
        {
            get { return _WizardRepertoireType; }
            set { _WizardRepertoireType = value; }
        }

        
        //Blindfold training
        private Pieces _hidePieces = Pieces.None;
        /// <summary>
        /// By default no pieces are hidden and the area is All, so a new instance is not in
        /// blindfold mode.
        /// </summary>
        private CompassHeading _hideArea = CompassHeading.All;
        private bool _hideDragging = false;

        public Pieces HidePieces
        {
            get { return _hidePieces; }
            set { _hidePieces = value; }
        }

        public CompassHeading HideArea
        {
            get { return _hideArea; }
            set { _hideArea = value; }
        }

        public bool HideDragging
        {
            get { return _hideDragging; }
            set { _hideDragging = value; }
        }

        //Blindfold training
        public bool IsBlindfoldMode()
        {
            // Both conditions are required. Under the defaults QueryType is already WholeVariation
            // but HidePieces is None, so this returns false until some pieces are chosen to hide.
            return (QueryType == enmTrainingQueryType.WholeVariation && HidePieces != Pieces.None);
        }

        #region Storage

        /// <summary>
        /// The options stored in "training.ini" in the user's isolated storage, where the main
        /// window keeps them too; the defaults when there are none or they cannot be read.
        /// </summary>
        public static TrainingOptions Load()
        {
            // Any failure is caught, such as an unreadable store, data that will not deserialize,
            // or a different type, and it yields default options instead of an exception.
            try
            {
                System.IO.IsolatedStorage.IsolatedStorageFile isoFile = System.IO.IsolatedStorage.IsolatedStorageFile.GetUserStoreForAssembly();
                // OpenOrCreate creates an empty file on first use. Deserializing an empty stream
                // throws, so that first call returns defaults and leaves the empty file behind for
                // Save to overwrite.
                using (System.IO.Stream s = new System.IO.IsolatedStorage.IsolatedStorageFileStream("training.ini", System.IO.FileMode.OpenOrCreate, isoFile))
                {
                    // If the stream holds an object of another type, the cast throws
                    // InvalidCastException, which is caught like any other failure.
                    return (TrainingOptions)new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter().Deserialize(s);
                }
            }
            catch (Exception)
            {
                return new TrainingOptions();
            }
        }

        /// <summary>
        /// Stores the options where Load reads them.
        /// </summary>
        public void Save()
        {
            // Save has no try/catch, so storage or serialization errors reach the caller, unlike
            // in Load.
            System.IO.IsolatedStorage.IsolatedStorageFile isoFile = System.IO.IsolatedStorage.IsolatedStorageFile.GetUserStoreForAssembly();
            // FileMode.Create truncates an existing file, so each save fully replaces the previous
            // contents.
            using (System.IO.Stream s = new System.IO.IsolatedStorage.IsolatedStorageFileStream("training.ini", System.IO.FileMode.Create, isoFile))
            {
                new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter().Serialize(s, this);
            }
        }

        #endregion

        #region ICloneable Members

        public object Clone()
        {
            // A shallow copy: each field's value or reference is copied as is and no referenced
            // object is duplicated. Assigning a property on the clone only replaces the clone's
            // own field.
            return this.MemberwiseClone();
        }

        #endregion

        #region ITrainingOptions Members


        /// <summary>
        /// Both parameters are ignored. The depth is twice the look-ahead move count, so the
        /// default of 15 gives 30 whatever the current half-move count or repertoire color.
        /// </summary>
        public int GetMaxCalculationDepth(int currentHalfMoves, Utilities.enmColor repertoireColor)
        {
            return this.LookAheadNumberOfMoves * 2;
        }

        #endregion
    }
}
