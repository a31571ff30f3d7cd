namespace Belrilio.Communication
{
    /// <summary>
    /// Command progress function type.
    /// </summary>
    public delegate void CommandProgress(Connection conn, int progress);

    /// <summary>
    /// Command exception.
    /// </summary>
    public class CommandFailedException : System.Exception
    {
        private string mErrorInfo;

        public string ErrorInfo { get { return mErrorInfo; } }

        /// <summary>
        /// Holds the text after "#NAK" from the device reply, or a local message such as "Not
        /// connected.".
        /// </summary>
        internal CommandFailedException(string info)
        {
            mErrorInfo = info;
        }
    }
    /// <summary>
    /// Command timeout exception.
    /// </summary>
    public class CommandTimeoutException : System.Exception
    {
    }

}
