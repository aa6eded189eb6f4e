namespace ChessPositionTrainer.components
{
    /// <summary>
    /// Represents a compass heading with an id and a name.
    /// </summary>
    public class ChessCompassHeading
    {
        public ChessCompassHeading()
        {
        }

        public ChessCompassHeading(int compassHeadingId, string compassHeadingName)
        {
            this.CompassHeadingId = compassHeadingId;
            this.Name = compassHeadingName;
        }

        #region Properties

        /// <summary>
        /// The id defaults to 0 and the name to the empty string when the parameterless constructor
        /// is used.
        /// </summary>
        private int _compassHeadingId = 0;
        public int CompassHeadingId
        {
            get { return this._compassHeadingId; }
            set { this._compassHeadingId = value; }
        }

        private string _compassHeadingName = string.Empty;
        public string Name
        {
            get { return this._compassHeadingName; }
            set { this._compassHeadingName = value; }
        }

        #endregion
    }

    /// <summary>
    /// Represents a chess piece with an id and a name.
    /// </summary>
    public class ChessPiece
    {
        public ChessPiece()
        {
        }

        public ChessPiece(int pieceID, string pieceName)
        {
            this.PieceID = pieceID;
            this.Name = pieceName;
        }

        #region Properties

        /// <summary>
        /// The id defaults to 0 and the name to the empty string when the parameterless constructor
        /// is used.
        /// </summary>
        private int _pieceID = 0;
        public int PieceID
        {
            get { return this._pieceID; }
            set { this._pieceID = value; }
        }

        private string _pieceName = string.Empty;
        public string Name
        {
            get { return this._pieceName; }
            set { this._pieceName = value; }
        }

        #endregion
    }

    public class Consts
    {
        public Consts()
        {
            
        }


        /// <summary>
        /// Defines the first FEN position which is used at main repertoire set-up.
        /// </summary>
        public static string FEN_START_POSITION = "rnbqkbnr/pppppppp/8/8/8/8/PPPPPPPP/RNBQKBNR w KQkq -";

        /// <summary>
        /// Defines the first old FEN position which is used at main repertoire set-up.
        /// </summary>
        public static string FEN_START_POSITION_OLD = "rnbqkbnr/pppppppp/8/8/8/8/PPPPPPPP/RNBQKBNR w KQkq";

        /// <summary>
        /// Corrupted start position used in some repertoires; defined to recognize it.
        /// </summary>
        public static string FEN_START_POSITION_CORRUPTED = "rnbqpbnr/pppppppp/8/8/8/8/PPPPPPPP/RNBQKBNR w KQkq -";

        /// <summary>
        /// Defines the actual application version number.
        /// </summary>
        public static string APPLICATION_RELEASE_VERSION = "3.3";

        /// <summary>
        /// Defines the actual application beta version number.
        /// </summary>
        public static string APPLICATION_BETA_VERSION = "3.2 Beta 10";

        /// <summary>
        /// This is kept separately from APPLICATION_RELEASE_VERSION, so both have to be changed
        /// together.
        /// </summary>
        public static string APPLICATION_TITLE = "Chess Position Trainer 3.3";

        /// <summary>
        /// Defines the lastes repertoire layout version.
        /// </summary>
        public static double TRAINING_LAYOUT_VERSION = 1.0;

        /// <summary>
        /// This is written into every new repertoire's Version column by CreateNewRepertoireTable.
        /// </summary>
        public static string DATABASE_VERSION = "1.0";
    }
}
