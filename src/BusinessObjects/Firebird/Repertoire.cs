/*
 * Keeps one repertoire's settings and scores in memory; only the Title setter does more than store
 * a value, calling the base class's Change with the property name. Each instance creates its own
 * MoveList, bound to itself, and exposes it read-only, while ChessBoard stays null until assigned.
 */
using System;
using ChessPositionTrainer.BusinessObjects;
using ChessPositionTrainer.Utilities;
using FirebirdSql.Data.FirebirdClient;
using ChessPositionTrainer.ObjectModel;
using ChessPositionTrainer.ObjectModel.BusinessObjects;

namespace ChessPositionTrainer.BusinessObjects.Firebird
{
    /// <summary>
    /// Holds one repertoire's settings and scores as plain properties; it has no database access of
    /// its own. As an item of Application.Repertoires it carries its move list and its board,
    /// and tells its listeners when it is shown, selected or retitled.
    /// </summary>
    public class Repertoire : ItemBase
    {
        #region Datafields
        private Guid coRepertoireGUID;
        private string coLastPositions;
        private string coLastMoves;
        private string coTestGUID;
        private enmColor coColorToStart;
        private string coStartPosition;
        private DateTime coCreateDate;
        private enmColor coColor;        
        private enmRepertoireType coRepertoireType;
        private bool coActiveRepertoire;
        private bool coHide;
        /// <summary>
        /// False by default, so a Repertoire is not marked new until isNew is set.
        /// </summary>
        private bool _isNew = false;
        private string coComment;
        private double coVersion;
        private string coTitle;
        private int coTrainingScore;
        private int coNumberOfPositions;
        private int coAllPositionTrainingScores;
        private MoveList coMoveList;
        private IChessBoard coChessBoard;
        # endregion

        # region Properties
        public Guid RepertoireGUID
        {
            get { return coRepertoireGUID; }
            set { coRepertoireGUID = value; }
        }
        public bool isNew
        {
            get { return this._isNew; }
            set { this._isNew = value; }
        }
        public string Title
        {
            get { return coTitle; }
            // The field is set before Change runs, so anything reacting to the change reads the
            // new title.
            set { coTitle = value; Change("Title"); }
        }
        public enmRepertoireType RepertoireType
        {
            get { return coRepertoireType; }
            set { coRepertoireType = value; }
        }
        public int TrainingScore
        {
            get { return coTrainingScore; }
            set { coTrainingScore = value; }
        }
        public int NumberOfPositions
        {
            get { return coNumberOfPositions; }
            set { coNumberOfPositions = value; }
        }
        public int AllPositionTrainingScores
        {
            get { return coAllPositionTrainingScores; }
            set { coAllPositionTrainingScores = value; }
        }
        public string Comment
        {
            get { return coComment; }
            set { coComment = value; }
        }
        public double Version
        {
            get { return coVersion; }
            set { coVersion = value; }
        }
        public bool Hide
        {
            get { return coHide; }
            set { coHide = value; }
        }
        public bool ActiveRepertoire
        {
            get { return coActiveRepertoire; }
            set { coActiveRepertoire = value; }
        }
        public enmColor Color
        {
            get { return coColor; }
            set { coColor = value; }
        }
        public string LastPositions
        {
            get { return coLastPositions; }
            set { coLastPositions = value; }
        }
        public string LastMoves
        {
            get { return coLastMoves; }
            set { coLastMoves = value; }
        }
        public enmColor ColorToStart
        {
            get { return coColorToStart; }
            set { coColorToStart = value; }
        }
        public string StartPosition
        {
            get { return coStartPosition; }
            set { coStartPosition = value; }
        }
        public DateTime CreateDate
        {
            get { return this.coCreateDate; }
            set { this.coCreateDate = value; }
        }
        public MoveList MoveList
        {
            // No setter: the list created in the constructor is the only one this repertoire ever
            // has.
            get { return coMoveList; }
        }
        public IChessBoard ChessBoard
        {
            // Not set by the constructor, so it is null until assigned.
            get { return coChessBoard; }
            set { coChessBoard = value; }
        }
        #endregion

        /// <summary>
        /// Konstruktor
        /// </summary>
        public Repertoire() : base(null)
        {
            // The list receives this repertoire as its owner, so each Repertoire has exactly one
            // MoveList, created together with it.
            coMoveList = new MoveList(this);

        }
    }
}
