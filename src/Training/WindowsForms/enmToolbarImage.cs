/*
 * Names ten toolbar images with consecutive values 0 to 9, so adding a member anywhere but the end
 * shifts every later value.
 */
using System.Windows.Forms;
using ChessPositionTrainer.components;
using Cafechess.General.Chess;
using System.Media;
using ChessPositionTrainer.Utilities;

namespace ChessPositionTrainer.Training.WindowsForms
{
    enum enmToolbarImage
    {
        Options = 0,
        Show,
        RestartLine,
        Play,
        Pause,
        Stop,
        Close,
        PlayGrey,
        PauseGrey,
        StopGrey
    }
}
