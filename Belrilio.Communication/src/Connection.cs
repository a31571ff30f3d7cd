/*
 * Holds the state of a Connection. This covers the media that carries bytes and the command queue
 * shared by callers, the sender thread and the receive handler. It also covers the line buffers
 * used while parsing replies and the function and status lists polled by the function thread. The
 * constructor picks serial or Ethernet media, hooks its close and data events and then connects,
 * which starts both worker threads. ParseIdn turns an #idn? reply into an IdnInfo.
 */
namespace Belrilio.Communication
{
    using System;
    using System.Collections.Generic;
    using System.Threading;
    using Microsoft.Win32;
	using Gettext;
	using Newtonsoft.Json;

	/// <summary>
	/// Commands.
	/// </summary>
	public partial class Connection
    {
        #region State

        public enum ConnectionMedias
        {
            SerialPortMedia = 0,
            EthernetMedia = 1,
        }

        public delegate void RawDataReceivedEvent(byte[] buffer, int length);

        /// <summary>
        /// Counts characters of reply lines parsed for the current command. The sender thread
        /// zeroes it before each send, and the value is passed to the command's progress callback.
        /// </summary>
        int mParsedLength;
        Thread mSender;
        Thread mFuncer;
        ConnectionMedia mMedia;
        /// <summary>
        /// Counts consecutive timeouts. An #ACK or #NAK resets it, and once it exceeds a
        /// non-negative mTimeoutLimit, ConnectionTimeout is raised and the count restarts at zero.
        /// </summary>
        int mTimeoutCount;
        ConnectionMedias mConnectionMedia;
        string mMediaAddress = string.Empty;
        /// <summary>
        /// Holds the text of the reply line still being received; it is moved to mParsedList when a
        /// CR or LF arrives.
        /// </summary>
        string mParsed = string.Empty;
        List<string> mParsedList = new List<string>();
        /// <summary>
        /// Holds pending commands. Each command moves from CommandNotSent to CommandSent and then
        /// to an ack, NAK or timeout state, and callers, the sender thread and the receive handler
        /// all lock this list.
        /// </summary>
        List<Command> mCommands = new List<Command>();
        List<Function> mFunctions = new List<Function>();
        List<Status> mStatus = new List<Status>();
        int mTimeoutLimit = -1;

        public event OnConnectionClosed ConnectionClosed;
        public event OnConnectionTimeout ConnectionTimeout;
        public event OnConnectionLogging ConnectionLogging;
        public event OnErrorLogging ErrorLogging;
        public event OnDataWrite DataWrite;
        public event OnDataRead DataRead;
        public event RawDataReceivedEvent RawDataReceived;

        /// <summary>
        /// Number of consecutive timeouts before the connection timeout event is raised; negative disables it.
        /// </summary>
        public int TimeoutLimit
        {
            get { return mTimeoutLimit; }
            set { mTimeoutLimit = value; }
        }

        public ConnectionMedias ConnectionMedia { get { return mConnectionMedia; } }

        public string MediaAddress { get { return mMediaAddress; } }

        /// <summary>
        /// Masks off the sign bit so the value stays non-negative after Environment.TickCount
        /// wraps, since the function thread adds intervals to run times and compares them with it.
        /// </summary>
        int TickCount { get { return Environment.TickCount & int.MaxValue; } }

        public Connection(string mediaAddress, ConnectionMedias media)
        {
            mConnectionMedia = media;
            mMediaAddress = mediaAddress;
            switch (media)
            {
                case ConnectionMedias.SerialPortMedia:
                    mMedia = new SerialPortMedia();
                    break;
                case ConnectionMedias.EthernetMedia:
                    mMedia = new EthernetMedia();
                    break;
            }
            // The handlers are attached before Connect, so data arriving as soon as the media
            // opens is routed to the reply parser.
            mMedia.MediaClosed += OnMediaClosed;
            mMedia.MediaDataReceived += OnMediaDataReceived;
            // A failed connect is not reported here; IsConnected then stays false, and commands
            // are refused when queued.
            Connect();
        }

        ~Connection()
        {
            Close();
        }

        #endregion
        #region Result Parsing

        public class IdnInfo
        {
            public string os            = string.Empty;
            public string build         = string.Empty;
            public string tag           = string.Empty;
            public bool debug           = false;
            public bool uncommitted     = false;
            public string fpga          = string.Empty;
        }

        /// <summary>
        /// Timeout in milliseconds used by the overloads that take none.
        /// </summary>
        const long mDefaultTimeout = 2000;


        /// <summary>
        /// Expects "os,major-minor-tag[,debug][,uncommitted][,FPGA=x]", e.g.
        /// "belrilio3,2-1-abc,debug,FPGA=7" gives build "2.1", tag "abc", debug true, fpga "7".
        /// </summary>
        public static IdnInfo ParseIdn(string idn)
        {
            IdnInfo idnInfo = new IdnInfo();
            try
            {
                string[] idnSplit = idn.Split(',');
                idnInfo.os = idnSplit[0];
                string[] buildSplit = idnSplit[1].Split('-');
                idnInfo.build = buildSplit[0] + '.' + buildSplit[1];
                idnInfo.tag = buildSplit[2];
                if (idnSplit.Length >= 3 && idnSplit[2] == "debug")
                    idnInfo.debug = true;
                int idx = idnInfo.debug ? 3 : 2;
                if (idnSplit.Length >= idx + 1 && idnSplit[idx] == "uncommitted")
                {
                    // The uncommitted flag shifts the FPGA field one place further. For example,
                    // "belrilio3,2-1-abc,debug,uncommitted,FPGA=7" checks index 4 and gives fpga
                    // "7".
                    ++idx;
                    idnInfo.uncommitted = true;
                }
                if (idx < idnSplit.Length && idnSplit[idx].StartsWith("FPGA="))
                    idnInfo.fpga = idnSplit[idx].Split('=')[1];
            }
            catch (IndexOutOfRangeException) { } // With unrecognized versions this can happen, but don't need to crash
            // Fields set before a missing part keep their values; for example, "belrilio3,1.0-110"
            // gives build "1.0.110" with tag left empty.
            return idnInfo;
        }
		#endregion
	}
}
