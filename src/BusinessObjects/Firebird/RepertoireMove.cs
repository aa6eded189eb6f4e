/*
 * Holds one move of a repertoire as a plain data object. It carries the move's own Guid, the
 * repertoire it belongs to, and the Guids of the position before and the position after the move,
 * which link two positions. RepertoireMoveManager fills it from REPERTOIREMOVE rows and writes it
 * back, and isNew decides whether that write is an insert or an update. Rank, BestMove and Ply
 * start at 1, true and 0 until they are set.
 */
using System;

namespace ChessPositionTrainer.BusinessObjects.Firebird
{
    /// <summary>
    /// Zusammenfassungsbeschreibung für RepertoireMove
    /// </summary>
    public class RepertoireMove : BusinessObject
    {
        private Guid coRepertoireMoveGUID;
        /// <summary>
        /// Gets or sets the repertoire move GUID.
        /// </summary>
        /// <value>The repertoire move GUID.</value>
        public Guid RepertoireMoveGUID
        {
            get {return coRepertoireMoveGUID; }
            set { coRepertoireMoveGUID = value; }
        }

        /// <summary>
        /// The position from which this move is played. ExistsRepertoireMove combines it with the
        /// repertoire Guid and SAN to find a duplicate.
        /// </summary>
        private Guid coRepertoirePositionBeforeGUID;
        /// <summary>
        /// Gets or sets the RepertoirePositionBeforeGUID.
        /// </summary>
        /// <value>The RepertoirePositionBeforeGUID.</value>
        public Guid RepertoirePositionBeforeGUID
        {
            get {return coRepertoirePositionBeforeGUID; }
            set { coRepertoirePositionBeforeGUID = value; }
        }

        /// <summary>
        /// The position reached after the move is played.
        /// </summary>
        private Guid coRepertoirePositionAfterGUID;
        /// <summary>
        /// Gets or sets the RepertoirePositionAfterGUID.
        /// </summary>
        /// <value>The RepertoirePositionAfterGUID.</value>
        public Guid RepertoirePositionAfterGUID
        {
            get {return coRepertoirePositionAfterGUID; }
            set { coRepertoirePositionAfterGUID = value; }
        }

        private Guid coRepertoireGUID;
        /// <summary>
        /// Gets or sets the repertoire GUID.
        /// </summary>
        /// <value>The repertoire GUID.</value>
        public Guid RepertoireGUID
        {
            get {return coRepertoireGUID; }
            set { coRepertoireGUID = value; }
        }

        /// <summary>
        /// True until RepertoireMoveManager.SaveRepertoireMove has written the object. It chooses
        /// INSERT over UPDATE.
        /// </summary>
        private bool _isNew;
        public bool isNew
        {
            get { return _isNew; }
            set { _isNew = value; }
        }

        private string coSAN;
        public string SAN
        {
            get { return coSAN; }
            set { coSAN = value; }
        }
        private string coMoveEvaluation;
        public string MoveEvaluation
        {
            get { return coMoveEvaluation; }
            set { coMoveEvaluation = value; }
        }
        private string coComment;
        public string Comment
        {
            get { return coComment; }
            set { coComment = value; }
        }

        private int coRank = 1;
        public int Rank
        {
            get { return coRank; }
            set { coRank = value; }
        }

        private bool coBestMove = true;
        public bool BestMove
        {
            get { return coBestMove; }
            set { coBestMove = value; }
        }

        /// <summary>
        /// Ply is bound in CheckAndAddRepertoireMove but is neither read by
        /// ConvertDataRowToRepertoireMove nor written by SaveRepertoireMove.
        /// </summary>
        private int coPly = 0;
        public int Ply
        {
            get { return coPly; }
            set { coPly = value; }
        }

        public RepertoireMove()
        {
            
        }
    }
}
