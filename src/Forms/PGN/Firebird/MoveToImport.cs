/*
 * Holds what is needed to store one parsed move in a Firebird repertoire: the move, the positions
 * before and after it, and flags saying whether the position or the move is new.
 * ImportMoveAndPosition is the entry point. It passes the after-position and the move to a
 * position manager through an FbCommand supplied by the caller. The flags have to be set before
 * that call, because they choose which branch runs. A small wrapper exposes a repertoire's colour
 * and GUID.
 */
using System;
using FirebirdSql.Data.FirebirdClient;

namespace ChessPositionTrainer.Forms.PGN.Firebird
{
    internal class MoveToImport
    {
        private BusinessObjects.Firebird.RepertoirePositionManager _positionManager = new BusinessObjects.Firebird.RepertoirePositionManager();
        private ObjectModel.BusinessObjects.RepertoireMoveManager _moveManager = new ObjectModel.BusinessObjects.RepertoireMoveManager();
        private Boolean _isNew;

        private BusinessObjects.Firebird.RepertoireMove _boRepertoireMove = null;
        private ObjectModel.BusinessObjects.RepertoirePosition _boRepertoirePositionBeforeMove = null;
        private ObjectModel.BusinessObjects.RepertoirePosition _boRepertoirePositionAfterMove = null;
        private enmGameParsingStatus _gameParsingStatus;
        /// <summary>
        /// Starts true, so a new instance takes the position branch of ImportMoveAndPosition unless
        /// a caller clears this flag.
        /// </summary>
        private Boolean _IsPositionNew = true;
        private Boolean _IsMoveNew = true;

        /// <summary>
        /// Starts with non-null empty move and position objects, so the properties can be read
        /// before a caller assigns real ones.
        /// </summary>
        internal MoveToImport()
        {
            _boRepertoireMove = new BusinessObjects.Firebird.RepertoireMove();
            _boRepertoirePositionBeforeMove = new ObjectModel.BusinessObjects.RepertoirePosition(null);
            _boRepertoirePositionAfterMove = new ObjectModel.BusinessObjects.RepertoirePosition(null);
            _isNew = true;
            _gameParsingStatus = enmGameParsingStatus.NoGame;
        }

        internal Boolean isNew
        {
            get
            {
                return _isNew;
            }
            set
            {
                _isNew = value;
            }
        }

        internal Boolean IsPositionNew
        {
            get { return _IsPositionNew; }
            set { _IsPositionNew = value; }
        }

        internal Boolean IsMoveNew
        {
            get { return _IsMoveNew; }
            set { _IsMoveNew = value; }
        }

        internal BusinessObjects.Firebird.RepertoireMove RepertoireMove
        {
            get
            {
                return _boRepertoireMove;
            }
            set
            {
                _boRepertoireMove = value;
            }
        }

        internal ObjectModel.BusinessObjects.RepertoirePosition RepertoirePositionBeforeMove
        {
            get
            {
                return _boRepertoirePositionBeforeMove;
            }
            set
            {
                _boRepertoirePositionBeforeMove = value;
            }
        }

        internal ObjectModel.BusinessObjects.RepertoirePosition RepertoirePositionAfterMove
        {
            get
            {
                return _boRepertoirePositionAfterMove;
            }
            set
            {
                _boRepertoirePositionAfterMove = value;
            }
        }

        internal enmGameParsingStatus GameParsingStatus
        {
            get
            {
                return _gameParsingStatus;
            }
            set
            {
                _gameParsingStatus = value;
            }
        }

        /// <summary>
        /// Returns true only when the manager returns a GUID different from the one already on the
        /// after-position; that GUID is then written onto the object. For example, if the object
        /// holds GUID A and the manager returns B, the object ends with B and the result is true;
        /// if the manager returns A, the result is false. IsPositionNew is tested first, so
        /// IsMoveNew matters only when the position is not new.
        /// </summary>
        internal Boolean ImportMoveAndPosition(FbCommand cmd)
        {
            _gameParsingStatus = enmGameParsingStatus.MoveImported;
            // Cleared before branching; on the IsMoveNew branch ImportMove sets it back to true,
            // so isNew ends true there and false on the other paths.
            _isNew = false;

            if (IsPositionNew)
            {
                Guid newPositionAfterGUID = _positionManager.CheckAndAddRepertoirePositionAndMove(_boRepertoirePositionAfterMove, _boRepertoireMove, cmd);
                if (newPositionAfterGUID != _boRepertoirePositionAfterMove.RepertoirePositionGUID)
                {
                    _boRepertoirePositionAfterMove.RepertoirePositionGUID = newPositionAfterGUID;
                    return true;
                }
                return false;
            }
            else if (IsMoveNew)
            {
                // The result is discarded, and this path still returns false.
                ImportMove(cmd);
            }
            return false;
        }

        /// <summary>
        /// Marks the move as imported, sets isNew to true and always returns false.
        /// </summary>
        internal Boolean ImportMove(FbCommand cmd)
        {
            _gameParsingStatus = enmGameParsingStatus.MoveImported;
            _isNew = true;
            return false;
        }

        internal void CheckPositionBeforeAndAdd()
        {
        }
    }

    /// <summary>
    /// Read-only view over a repertoire object; Color and RepertoireGUID read straight through to
    /// it, so a null repertoire fails only when one of them is read.
    /// </summary>
    class ImportRepertoire
    {
        private BusinessObjects.Firebird.Repertoire _boRepertoire;
        private Boolean _bCheck;

        internal ImportRepertoire(BusinessObjects.Firebird.Repertoire boRepertoire)
        {
            _boRepertoire = boRepertoire;
            // Check has no setter, so it stays true for the life of the object.
            _bCheck = true;
        }

        internal Boolean Check
        {
            get
            {
                return _bCheck;
            }
        }

        internal Utilities.enmColor Color
        {
            get
            {
                return _boRepertoire.Color;
            }
        }

        internal Guid RepertoireGUID
        {
            get
            {
                return _boRepertoire.RepertoireGUID;
            }
        }
    }

    /// <summary>
    /// Whether a move of the game has been taken in yet.
    /// </summary>
    internal enum enmGameParsingStatus
    {
        /// <summary>
        /// Set by the MoveToImport constructor.
        /// </summary>
        NoGame,
        /// <summary>
        /// Set by ImportMoveAndPosition on every call and by ImportMove.
        /// </summary>
        MoveImported
    }
}
