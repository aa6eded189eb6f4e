/*
 * Declares a move list display that can be replaced, navigated, grown or shrunk and cleared, and
 * that reports selections, updates and deletions to IMoveListViewEvents listeners.
 */
using System.Windows.Forms;
using ChessPositionTrainer.components;

namespace ChessPositionTrainer.controls
{
    public interface IMoveListView
    {
        MoveList GetMoveList();

        void SetMoveList(MoveList newMoveList);

        /// <summary>
        /// A move number together with the color to move picks out one half-move.
        /// </summary>
        void SelectMove(int moveNumber, ChessPositionTrainer.Utilities.enmColor colorToMove);

        void SelectNextMove();

        void SelectPreviousMove();

        void SelectFirstMove();

        void SelectLastMove();

        int Count();

        void Add(Move newMove);

        void Remove();

        void Clear();

        void addEvents(IMoveListViewEvents ievents);

        void removeEvents(IMoveListViewEvents ievents);
    }

    public interface IMoveListViewEvents
    {
        void moveSelected(Move selectedMove);
        void moveUpdated(Move updatedMove);
        void moveDeleted(Move deletedMove);
    }
}
