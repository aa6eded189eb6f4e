using System;

using ChessPositionTrainer.Utilities;
using ChessPositionTrainer.components;

namespace ChessPositionTrainer.Training
{
    /// <summary>
    /// Collect together a Repertoire with it's dependent instances of PositionManager 
    /// and CandidateMoveManager. Provid all functionality the training ways can perform 
    /// on the repertoire.
    /// </summary>
    public class TrainingRepertoire
    {
        private PositionManager _bomPositionManager;
        private CandidateMoveManager _bomCandidateMoveManager;
        private Repertoire _boRepertoire;

        #region Properties

        public enmColor RepertoirColor { get { return _boRepertoire.Color; } }
        public Guid GUID { get { return _boRepertoire.GUID; } }
        public string Name { get { return _boRepertoire.Name; } }
        public string LastFENnotation { get { return _boRepertoire.LastFENnotation; } }
        public string LastMovesWhite { get { return _boRepertoire.LastMovesWhite; } }
        public string LastMovesBlack { get { return _boRepertoire.LastMovesBlack; } }
        public string LastPositionsWhite { get { return _boRepertoire.LastPositionsWhite; } }
        public string LastPositionsBlack { get { return _boRepertoire.LastPositionsBlack; } }
        #endregion

        /// <summary>
        /// Create a new instance of the TrainingRepertoire
        /// </summary>
        /// <param name="boRepertoire">The repertoire for training.</param>
        /// <param name="bomPositionManager">The positionmanager of the repertoire.</param>
        /// <param name="bomCandidateMoveManager">The candidatemovemanager of the repertoire</param>
        public TrainingRepertoire(Repertoire boRepertoire, PositionManager bomPositionManager, 
            CandidateMoveManager bomCandidateMoveManager)
        {
            _boRepertoire = boRepertoire;
            _bomPositionManager = bomPositionManager;
            _bomCandidateMoveManager = bomCandidateMoveManager;
        }

        /// <summary>
        /// Return the training position with the lowest training score.
        /// </summary>
        /// <param name="colorToTraing">Color for the position</param>
        /// <returns>FEN code for the training position</returns>
        public string GetWorstTrainingPosition(enmColor colorToTraing)
        {
            return _bomPositionManager.GetWorstTrainingPosition(colorToTraing);
        }


        /// <summary>
        /// Find the position with the lowest training score according to a specified criteria.
        /// </summary>
        /// <param name="colorToTrain">Color for the position</param>
        /// <param name="udtTrainingWorstPositionCriteria">The criteria is',
        /// the lowest training average score for all positions,
        /// the latest next training position,
        /// ar the earliest next training position</param>
        /// <returns>FEN code for the training position</returns>
        public string GetWorstTrainingPosition(enmColor colorToTrain, enmTrainingWorstPositionCriteria udtTrainingWorstPositionCriteria)
        {
            return _bomPositionManager.GetWorstTrainingPosition(colorToTrain, udtTrainingWorstPositionCriteria);
        }


        public TrainingPosition GetWorstTrainingPositionScore()
        {
            return GetWorstTrainingPositionScore(enmTrainingWorstPositionCriteria.Any);
        }


        public string GetPositionComment(string FEN)
        {
            Position objPosition = _bomPositionManager.GetPosition(FEN);
            if (objPosition != null)
                return objPosition.Comment;
            return string.Empty;
        }


        public string GetPositionLabel(string FEN)
        {
            Position objPosition = _bomPositionManager.GetPosition(FEN);
            if (objPosition != null)
                return objPosition.Lable;
            return string.Empty;
        }


        /// <summary>
        /// Get Last visited position of this repertoire.
        /// </summary>
        /// <returns>The FEN of the last visited position, or the start position if none was ever visited.</returns>
        public string GetLastPosition()
        {
            // An empty LastFENnotation means no position was ever visited, so training starts from
            // the start position.
            if (_boRepertoire.LastFENnotation == string.Empty)
                return Consts.FEN_START_POSITION ;
            else
                return _boRepertoire.LastFENnotation;
        }

        /// <summary>
        /// Get a MoveList consisting of the moves preceeding the last visited position.
        /// </summary>
        /// <returns></returns>
        public MoveList GetLastMoveList()
        {
            // Returns null, not an empty list, when no last position or no white moves are stored.
            MoveList objLastMoveList = new MoveList(this.GUID);

            if (_boRepertoire.LastFENnotation != string.Empty)
            {
                if (_boRepertoire.LastMovesWhite != string.Empty)
                {
                    // The four lists are parallel and comma separated: index i of a move list
                    // matches index i of its positions list. The black lists may be one entry
                    // shorter when the line ends on a white move.
                    string[] strWhiteMoves = _boRepertoire.LastMovesWhite.Split(',');
                    string[] strBlackMoves = _boRepertoire.LastMovesBlack.Split(',');
                    string[] strWhitePositions = _boRepertoire.LastPositionsWhite.Split(',');
                    string[] strBlackPositions = _boRepertoire.LastPositionsBlack.Split(',');

                    Move objCurrentMove;  
                    // Each move is built from the FEN before it and the FEN after it, so the chain
                    // starts at the repertoire's start position and advances after every real
                    // move.
                    string strFENOld = _boRepertoire.StartPosition;

                    string strMove;

                    for (int i = 0; i < strWhiteMoves.Length; i++)
                    {
                        // Annotation marks such as "!" and "?" are removed, so "e4!?" becomes "e4"
                        // before the move is parsed.
                        strMove = strWhiteMoves[i].Replace("!", string.Empty);
                        strMove = strMove.Replace("?", string.Empty);
                        // An empty or "..." white entry is a placeholder, used when the line
                        // begins with a black move. A dummy move keeps white and black paired, and
                        // strFENOld stays unchanged.
                        if(strMove == string.Empty || strMove == "...")
                        {
                            objCurrentMove = new Move(enmMoveType.Dummy, null);
                            objLastMoveList.Add(objCurrentMove);
                        }
                        else
                        {
                            objCurrentMove = new Move(strMove, strFENOld, strWhitePositions[i], Utilities.enmColor.White);
                            objLastMoveList.Add(objCurrentMove);
                            strFENOld = strWhitePositions[i];
                        }
                        // Guards against a line that ends on a white move, where no black entry
                        // exists for the last index.
                        if (i < strBlackMoves.Length && strBlackMoves[i] != string.Empty)
                        {
                            strMove = strBlackMoves[i].Replace("!", string.Empty);
                            strMove = strMove.Replace("?", string.Empty);
                            objCurrentMove = new Move(strMove, strFENOld, strBlackPositions[i], Utilities.enmColor.Black);
                            objLastMoveList.Add(objCurrentMove);                       
                            strFENOld = strBlackPositions[i];
                        }
                    }
                    

                    // Rewinds the list so replay starts at the first move, not the last one added.
                    objLastMoveList.NavigateToFirstMove();

                    return objLastMoveList;
                }
            }
            return null;
        }

        /// <summary>
        /// Update the training result of a position
        /// </summary>
        /// <param name="FEN">The position to update.</param>
        /// <param name="trainingResult">0 for wrong position, 1 for correct position.</param>
        public int UpdatePosition(string FEN, int trainingResult)
        {
            Position objPosition = _bomPositionManager.GetPosition(FEN);

            if (objPosition != null)
            {
                objPosition.TraingLastDate = DateTime.Now;
                // Pushes the newest result onto the front of a 10-character history and drops the
                // oldest, e.g. "1" + "0110100101".Substring(0, 9) gives "1011010010". The stored
                // history must already be at least 9 characters long.
                objPosition.TrainingResults = trainingResult.ToString() + objPosition.TrainingResults.Substring(0, 9);
                // The score is the number of correct results among the last ten, from 0 to 10.
                objPosition.TrainingScore = GetTrainingScore(objPosition.TrainingResults);
                _bomPositionManager.SavePosition(objPosition,true);
                return objPosition.TrainingScore;
            }            
            // An unknown FEN returns 0 and nothing is saved.
            return 0;
        }

        private int GetTrainingScore(string strScore)
        {
            int score = 0;
            //count the number of '1'
            for (int i = 0; i < 10; i++)
            {
                // Only the character '1' counts; every other character, including '0', adds
                // nothing. The string must be at least 10 characters long.
                if (strScore[i].ToString() == "1")
                    score++;
            }
            return score;
        }


        public TrainingPosition GetWorstTrainingPositionScore(enmTrainingWorstPositionCriteria udtTrainingWorstPositionCriteria)
        {
            TrainingPosition objTrainingPosition = null;
            string strFEN = _bomPositionManager.GetWorstTrainingPosition(_boRepertoire.Color, udtTrainingWorstPositionCriteria);
            // An empty FEN from the position manager means no candidate, so this returns null
            // rather than a position.
            if (strFEN != String.Empty)
            {
                objTrainingPosition = new TrainingPosition();
                objTrainingPosition.PositionFEN = strFEN;
                // Looks the FEN up a second time to read the score; this assumes the FEN just
                // returned can still be found.
                objTrainingPosition.PositionTrainingScore = _bomPositionManager.GetPosition(strFEN).TrainingScore;
                return objTrainingPosition;
            }
            return null;
        }

        public PositionManager GetPositionManager()
        {
            return _bomPositionManager;
        }

        public CandidateMoveManager GetCandidateMoveManager()
        {
            return _bomCandidateMoveManager;
        }

    }

    /// <summary>
    /// Manage a set of repertoires for training.
    /// </summary>
    public class TrainingRepertoireManager
    {
        private TrainingRepertoire[] coTrainingRepertoires;

        /// <summary>
        /// Create a new instance of the TrainingRepertoireManager.
        /// </summary>
        public TrainingRepertoireManager()
        {
        }

        /// <summary>
        /// Copy a bunch of training repertoire objects into this managers internal collection.
        /// </summary>
        /// <param name="trainingRepertoires">The training repertoires.</param>
        public void AddRepertoires(TrainingRepertoire[] trainingRepertoires )
        {
            // Stores the array reference itself, so later changes to the caller's array are
            // visible here. The other methods need this to have been called first.
            coTrainingRepertoires = trainingRepertoires;
            
        }


        /// <summary>
        /// Get all trainingrepertoires from our management.
        /// </summary>
        /// <returns></returns>
        public TrainingRepertoire[] GetAllTrainingRepertoires()
        {
            return coTrainingRepertoires;
        }

        /// <summary>
        /// Get a single repertoire.
        /// </summary>
        /// <param name="oTrainingRepertoireGuid">The repertoire id.(-> .Net Guid)</param>
        /// <returns></returns>
        public TrainingRepertoire GetTrainingRepertoire(Guid oTrainingRepertoireGuid)
        {
            // Linear search; returns the first repertoire with a matching GUID, or null if none
            // matches.
            for (int i = 0; i < coTrainingRepertoires.Length; i++)
            {
                if (coTrainingRepertoires[i].GUID == oTrainingRepertoireGuid)
                    return coTrainingRepertoires[i];
            }
            return null;
        }

        /// <summary>
        /// Find the repertoire containing the position with the lowest training score.
        /// </summary>
        /// <returns></returns>
        public TrainingRepertoire GetTrainingRepertoireWithWorstPosition()
        {
            return GetTrainingRepertoireWithWorstPosition(enmTrainingWorstPositionCriteria.Any);
        }

        
        /// <summary>
        /// Find the position with the lowest training score within all repertoires
        /// according to a specified criteria.
        /// </summary>
        /// <param name="udtTrainingWorstPositionCriteria">lowest training average score,
        /// latest next training position,
        /// earliest next training position</param>
        /// <returns></returns>
        public TrainingRepertoire GetTrainingRepertoireWithWorstPosition(enmTrainingWorstPositionCriteria udtTrainingWorstPositionCriteria)
        {
            TrainingRepertoire objRepWithWorstPosition = null;
            TrainingPosition objWorstPosition = new TrainingPosition();
            TrainingPosition objTempTrainingPosition;
            // Despite its name, this becomes true once the first candidate has been taken, so the
            // first non-null result is always accepted.
            bool blnFirstElement = false;

            // If there is only one repertoire we don't have to search.
            if (coTrainingRepertoires.Length == 1)
            {
                // With a single repertoire it is returned without asking for its worst position,
                // even if it has none, where the loop would return null.
                return coTrainingRepertoires[0];
            }

            for (int i = 0; i < coTrainingRepertoires.Length; i++)
            {
                objTempTrainingPosition = coTrainingRepertoires[i].GetWorstTrainingPositionScore(udtTrainingWorstPositionCriteria);
                if (objTempTrainingPosition != null)
                {
                    // Strict less-than: on equal scores the earlier repertoire in the array is
                    // kept.
                    if (blnFirstElement == false || objTempTrainingPosition.PositionTrainingScore < objWorstPosition.PositionTrainingScore)
                    {
                        objWorstPosition = objTempTrainingPosition;
                        objRepWithWorstPosition = coTrainingRepertoires[i];
                        blnFirstElement = true;
                    }
                }

            }

            // objWorstPosition keeps its empty FEN only if no repertoire produced a candidate, and
            // in that case the result is null.
            if (objWorstPosition.PositionFEN != String.Empty)
                return objRepWithWorstPosition;
             else
                return null;

        }

    }
}
