using System;

namespace Belrilio.Communication
{
    /// <summary>
    /// Status class to hold information about sending a command
    /// that will return the status information as answer.
    /// </summary>
    public class Status
    {
        /// <summary>
        /// Timeout in millisecond the question expects.
        /// </summary>
        public static int Timeout = 2000;

        private Connection mConnection = null;
        private string     mCommand    = null;
        private int        mInterval   = 0;
        private FunctionStatus mStatus  = null;
        private int        mLastRun    = 0;

        /// <summary>
        /// Interval the command will be sent.
        /// </summary>
        public int Interval
        {
            get
            {
                return mInterval;
            }
        }

        /// <summary>
        /// Last run of the command in ticks.
        /// </summary>
        public int LastRun
        {
            get
            {
                return mLastRun;
            }
        }

        internal Status(Connection connection, string command, int interval, FunctionStatus status)
        {
            mConnection = connection;
            mCommand = command;
            mInterval = interval;
            mStatus = status;
        }

        internal bool ExecuteStatus()
        {
            string[] answer = null;

            try
            {
                // Any exception from the query is swallowed and reported as false, and LastRun is
                // then left unchanged.
                answer = mConnection.SendQuestion(mCommand, Timeout, true);
            }
            catch
            {
                return false;
            }

            // The callback runs only when a status handler was given and an answer came back; a
            // null answer still counts as a successful run.
            if (mStatus != null && null != answer)
            {
                mStatus(this, answer);
            }

            // Masking with Int32.MaxValue clears the sign bit, so LastRun stays non-negative when
            // TickCount wraps past Int32.MaxValue after about 24.9 days.
            mLastRun = Environment.TickCount & Int32.MaxValue;
            return true;
        }
    }
}
