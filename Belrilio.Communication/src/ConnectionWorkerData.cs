namespace Belrilio.Communication
{
    /// <summary>
    /// Backgroundworker notification.
    /// </summary>
    internal enum CommandSuccess : int
    {
        /// <summary>
        /// CommandNotSent
        /// </summary>
        CommandNotSent,
        /// <summary>
        /// CommandSent
        /// </summary>
        CommandSent,
        /// <summary>
        /// CommandTimeout
        /// </summary>
        CommandTimeout,
        /// <summary>
        /// CommandNak
        /// </summary>
        CommandNak,
        /// <summary>
        /// CommandAck
        /// </summary>
        CommandAck,
    }

    /// <summary>
    /// FunctionFailed is called when a function that was sent returns
    /// with an error or is canceled.
    /// </summary>
    public delegate void FunctionFailed(Function fn, string info);

    /// <summary>
    /// FunctionSuccess is called when a function executes valid.
    /// </summary>
    public delegate void FunctionSuccess(Function fn);

    /// <summary>
    /// FunctionStatus is called at the interval that was specified
    /// when setting up the Status on the connection.
    /// </summary>
    /// <param name="status">status.</param>
    /// <param name="results">results.</param>
    public delegate void FunctionStatus(Status status, string[] results);

    /// <summary>
    /// FunctionPeek is called if there is an reply to a message that
    /// sneak peaks the complete message.
    /// </summary>
    public delegate void FunctionPeek(Function fn, string[] sneakPeek);

    /// <summary>
    /// FunctionDone is called when a function is sent, succesfull or not.
    /// </summary>
    public delegate void FunctionDone(Function fn);
}
