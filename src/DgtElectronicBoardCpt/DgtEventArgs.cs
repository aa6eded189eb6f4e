/*
 * Read-only payloads for the DGT board callbacks: a start result with a success flag and message,
 * a batch of error messages, and an end notice. Each payload names the board used and is fixed
 * once constructed.
 */
namespace DgtElectronicBoardCpt
{
    public class DgtStartInfoArgs
    {
        public readonly DgtBoardListItem BoardUsed;
        public readonly bool Success;
        public readonly string ErrorMessage;
        public DgtStartInfoArgs(DgtBoardListItem BoardUsed, bool Success, string ErrorMessage)
        {
           this.BoardUsed = BoardUsed;
           this.Success   = Success;
           this.ErrorMessage = ErrorMessage;
        }

    }

    public class DgtErrorArgs
    {
        public readonly DgtBoardListItem BoardUsed;
        /// <summary>
        /// The array reference is stored as passed, so later changes the caller makes to that array
        /// show through here.
        /// </summary>
        public readonly string[] ErrorMessages;
        public DgtErrorArgs(DgtBoardListItem BoardUsed, string[] ErrorMessages)
        {
            this.BoardUsed = BoardUsed;
            this.ErrorMessages = ErrorMessages;
        }
    }

    public class DgtEndInfoArgs
    {
        public readonly DgtBoardListItem BoardUsed;
        public DgtEndInfoArgs(DgtBoardListItem BoardUsed)
        {
            this.BoardUsed = BoardUsed;
        }
    }

}
