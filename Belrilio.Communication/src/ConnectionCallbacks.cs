namespace Belrilio.Communication
{
    /// <summary>
    /// The OnConnectionLogging delegate is called as a log from the
    /// physical connection and is used when attempting to debug
    /// connection problems.
    /// </summary>
    public delegate void OnConnectionLogging(Connection c, bool incomming, string logging);

    /// <summary>
    /// The OnErrorLogging delegate is called as an error log from the
    /// physical connection and is used when attempting to debug
    /// connection problems.
    /// </summary>
    public delegate void OnErrorLogging(Connection c, bool incomming, string logging);

    /// <summary>
    /// The OnDataWrite delegate is called as a progress bar when data is being
    /// send to the physical connection.
    /// </summary>
    public delegate void OnDataWrite(Connection c, byte[] data, int size, int section, int sections);

    /// <summary>
    /// The OnDataRead delegate is called as a progress bar when data is being
    /// read from the physical connection.
    /// </summary>
    public delegate void OnDataRead(Connection c, byte[] data, int length);

    /// <summary>
    /// The OnConnectionClosed delegate is called when the physical connection
    /// has been closed.
    /// </summary>
    public delegate void OnConnectionClosed(Connection c);

    /// <summary>
    /// The OnConnectionTimeout delegate is called when the physical connection
    /// has timed out.
    /// </summary>
    public delegate void OnConnectionTimeout(Connection c);
}
