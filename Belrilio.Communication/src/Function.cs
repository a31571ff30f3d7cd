/*
 * Drives one named function on the instrument through text commands of the form #name.command,
 * sent over the owning Connection. ExecuteStart, ExecuteJoin and ExecutePeek search the reply
 * lines for a state line beginning with StateToken, which gives the function's id and whether it
 * is running. ExecuteAbort only sends the stop command. Outcomes are raised as Success, Failed,
 * Peek and Done, and each report also sets or clears active. A successful start registers the
 * function with the connection through AddFunction.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Belrilio.Communication
{
    public class Function
    {
        Connection conn = null;
        /// <summary>
        /// Masked tick count of the last peek that returned a state line.
        /// </summary>
        internal int LastRun = 0;

        public string[] StartParams = null;
        public bool Silent = false;

        /// <summary>
        /// Set by Leave and exposed internally as Ignore; nothing here clears it again.
        /// </summary>
        private bool ignore = false;
        /// <summary>
        /// Set only by ReportSuccess, and cleared by ReportDone, ReportFailed and Left.
        /// </summary>
        private bool active = false;

        internal bool Ignore
        {
            get
            {
                return ignore;
            }
        }

        public bool Active
        {
            get
            {
                return active;
            }
        }

        public string Name
        {
            get
            {
                return fnName;
            }
        }

        private string ident = string.Empty;
        public string StartCmd = "start";
        public string AbortCmd = "stop";
        public string PeekCmd = "peek";
        public string InfoCmd = "funcinfo";

        public string StateToken = "funcInfo";

        public int PeekInterval
        {
            get
            {
                return peekInterval;
            }
            set
            {
                peekInterval = value;
            }
        }

        public int StartCmdTimeout = 2000;
        public int AbortCmdTimeout = 10000;
        public int PeekCmdTimeout = 2000;
        public int InfoCmdTimeout = 2000;

        private string fnName = string.Empty;
        private int peekInterval = 500;

        internal Function( string name, Connection conn )
        {
            fnName = name;
            this.conn = conn;
        }
        public event FunctionPeek Peek;
        private void ReportPeek(string[] data)
        {
            if (Peek == null)
                return;
            Peek(this, data);
        }
        public event FunctionDone Done;
        private void  ReportDone()
        {
            active = false;
            if (Done == null)
                return;
 	        Done(this);
        }

        public event FunctionSuccess Success;
        private void ReportSuccess()
        {
            active = true;
            if (Success == null)
                return;
	        Success(this);
        }

        public event FunctionFailed Failed;
        private void ReportFailed(string info)
        {
            active = false;
            if (Failed == null)
                return;
	         Failed(this,info);
        }

        public bool Start()
        {
            return ExecuteStart(StartParams);
        }
        public bool Stop()
        {
            return ExecuteAbort();
        }
        public void Leave()
        {
            ignore = true;
        }
        public bool ForcedPeek()
        {
            return ExecutePeek();
        }

        internal void Left()
        {
            active = false;
        }
        internal void Terminate()
        {
            ReportFailed(null);
        }
        /// <summary>
        /// Builds the command from the name, StartCmd and parameters: name "scan" with params
        /// {"1","2"} gives "#scan.start=1,2", and an empty array gives "#scan.start=" because there
        /// is no trailing comma to remove. A null response or any exception raises Failed, passing
        /// the device's ErrorInfo for a CommandFailedException. The reply must contain a "funcInfo
        /// &lt;id&gt;" line; the last such line sets ident, and only then is the function
        /// registered and Success raised.
        /// </summary>
        internal bool ExecuteStart(string[] param)
        {

            String[] response = null;
            try
            {
                string cmd = string.Format("#{0}.{1}", fnName, StartCmd);
                if (param != null)
                {
                    cmd += "=";
                    foreach (string par in param)
                    {
                        cmd = cmd + par + ",";
                    }
                    if (cmd.EndsWith(","))
                    {
                        cmd = cmd.Remove(cmd.Length - 1, 1);
                    }

                }

                response = conn.SendQuestion(cmd, StartCmdTimeout, Silent);

                if (response == null)
                {
                    ReportFailed(null);
                    return false;
                }
            }
            catch (CommandFailedException ex)
            {
                ReportFailed(ex.ErrorInfo);
                return false;
            }
            catch
            {
                ReportFailed(null);
                return false;
            }
            string id = string.Empty;
            foreach (string res in response)
            {
                string[] tokens = res.Split(' ');
                if (tokens.Length >= 2 && tokens[0] == StateToken)
                {
                    id = tokens[1];
                }
            }

            if (!string.IsNullOrEmpty(id))
            {
                ident = id;
                conn.AddFunction(this);
                ReportSuccess();
                return true;
            }
            else
            {
                ReportFailed(null);
            }
            return false;
        }

        /// <summary>
        /// Returns true whenever the stop command was sent without an exception. The reply is
        /// ignored and Done is not raised here, so the stopped state shows up on a later peek.
        /// </summary>
        internal bool ExecuteAbort()
        {

            try
            {
                conn.SendQuestion("#" + fnName + "." + AbortCmd, AbortCmdTimeout, Silent);
            }
            catch
            {
                ReportFailed(null);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Attaches to a function that may already be running. State lines must have exactly three
        /// tokens, "funcInfo &lt;id&gt; &lt;state&gt;"; the last one sets ident and the state, and
        /// only "running" counts. With no state line, Failed is raised; with a state line that is
        /// not running, false is returned and no event is raised.
        /// </summary>
        internal bool ExecuteJoin()
        {
            String[] response = null;
            try
            {
                response = conn.SendQuestion("#" + fnName + "." + InfoCmd, InfoCmdTimeout, Silent);

                if (response == null)
                {
                    ReportFailed(null);
                    return false;
                }
            }
            catch
            {
                ReportFailed(null);
                return false;
            }

            bool cont = false;
            // A local variable that shadows the field; the field changes only through
            // ReportSuccess below.
            bool active = false;
            List<String> results = new List<string>();
            foreach (string res in response)
            {
                string[] tokens = res.Split(' ');
                if (tokens.Length == 3 && tokens[0] == StateToken)
                {
                    cont = true;
                    ident = tokens[1];
                    active = tokens[2] == "running" ? true : false;
                    results.Add(res);
                }
                else
                {
                    results.Add(res);
                }
            }

            if (!cont)
            {
                ReportFailed(null);
                return false;
            }

            if (active)
                ReportSuccess();

            return active;
        }


        /// <summary>
        /// Polls the function's state. A state line counts as running only when its id matches
        /// ident, so a reply whose state lines all carry other ids leads to Done. Every reply line,
        /// matched or not, goes to the Peek handlers before Done is raised, and LastRun is stamped
        /// only when a state line was present.
        /// </summary>
        internal bool ExecutePeek()
        {
            String[] response = null;
            try
            {
                response = conn.SendQuestion("#" + fnName + "." + PeekCmd, PeekCmdTimeout, Silent);

                if (response == null)
                {
                    ReportFailed(null);
                    return false;
                }
            }
            catch
            {
                ReportFailed(null);
                return false;
            }

            bool cont = false;
            bool active = false;
            List<String> results = new List<string>();
            foreach (string res in response)
            {
                string[] tokens = res.Split(' ');
                if (tokens.Length == 3 && tokens[0] == StateToken)
                {
                    cont = true;
                    if (tokens[1] == ident)
                    {
                        active = tokens[2] == "running" ? true : false;
                    }
                    results.Add(res);
                }
                else
                {
                    results.Add(res);
                }
            }

            if (!cont)
            {
                ReportFailed(null);
                return false;
            }

            LastRun = Environment.TickCount & Int32.MaxValue;
            ReportPeek(results.ToArray());

            if (!active)
            {
                ReportDone();
                return false;
            }

            return true;
        }
    }
}
