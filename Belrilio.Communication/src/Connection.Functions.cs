/*
 * Creates Function objects tied to this connection and registers status loops. The first
 * ExecuteFunction overload builds a Function, stores its parameters and may start it. The callback
 * overload calls it with execute false, then attaches handlers before starting. The JoinFunction
 * overloads add a Function to the shared mFunctions list only when ExecuteJoin returns true.
 * mFunctions and mStatus are each locked on the list itself while an entry is added.
 */
namespace Belrilio.Communication
{
	using System.Windows.Forms;
	using Gettext;

	/// <summary>
	/// Function-level queueing and status.
	/// </summary>
	public partial class Connection
    {
        #region Interface

        public Function ExecuteFunction(string function, string[] param, bool execute)
        {
            Function fn = new Function(function, this);
            fn.StartParams = param;
            if (execute)
                fn.ExecuteStart(param);
            return fn;
        }

        public Function ExecuteFunction(string function, string[] param, int peekInterval, FunctionPeek peek, FunctionSuccess success, FunctionFailed failed, FunctionDone done)
        {
            // Passing false holds off the start, so the peek interval and all four handlers are in
            // place before ExecuteStart runs at the end.
            Function fn = ExecuteFunction(function, param, false);
            fn.Peek += peek;
            fn.PeekInterval = peekInterval;
            fn.Success += success;
            fn.Failed += failed;
            fn.Done += done;
            fn.ExecuteStart(param);
            return fn;
        }

        public Function JoinFunction(string function, int peekInterval, FunctionPeek peek, FunctionSuccess success, FunctionFailed failed, FunctionDone done)
        {
            Function fn = new Function(function, this);
            fn.Peek += peek;
            fn.PeekInterval = peekInterval;
            fn.Success += success;
            fn.Failed += failed;
            fn.Done += done;
            // When the join fails, the caller gets null and the Function is never added to
            // mFunctions.
            if (!fn.ExecuteJoin())
                return null;

            AddFunction(fn);
            return fn;
        }



        public bool JoinFunction(Function fn)
        {
            if (!fn.ExecuteJoin())
                return false;
            AddFunction(fn);
            return true;
        }

        public Function NewFunction(string function, int peekInterval, FunctionPeek peek)
        {
            // NewFunction neither starts, joins nor registers the Function; the caller must do
            // that later, for example through JoinFunction(Function).
            Function fn = new Function(function, this);
            fn.Peek += peek;
            fn.PeekInterval = peekInterval;
            return fn;
        }

		/// <summary>
		/// Adds a status loop.
		/// </summary>
		/// <param name="command">Command.</param>
		/// <param name="interval">Interval, in ms.</param>
		/// <param name="status">Status callback function.</param>
		/// <returns>Status record.</returns>
        public Status AddStatus(string command, int interval, FunctionStatus status)
        {
            Status s = new Status(this, command, interval, status);
            // Any other code that touches mStatus must lock on the same list object for this lock
            // to protect it.
            lock (mStatus)
                mStatus.Add(s);
            return s;
        }

        #endregion
        #region Internal

        internal void AddFunction(Function fn)
        {
            lock (mFunctions)
                mFunctions.Add(fn);
        }
		#endregion
	}
}
