namespace DgtElectronicBoardCpt
{
    /// <summary>
    /// The console form implements this to receive board start, end, debug and error callbacks,
    /// and the board's own reports (moves, clock, setup) through IDgtBoardEvents.
    /// </summary>
    public interface IDgtEvents : IDgtBoardEvents
    {
        // Start Message
        void DgtEngineStartInfo(object sender, DgtStartInfoArgs eventArgs);
        void DgtEngineEndInfo  (object sender, DgtEndInfoArgs eventArgs);
        void DgtEngineDgtDebug (object sender, string DgtDebug);

        //Errors
        void DgtEngineError(object sender, DgtErrorArgs eventArgs);
        void DgtEngineSignalError(object sender, string ErrorMessage);
    }
}
