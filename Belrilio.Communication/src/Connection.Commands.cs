namespace Belrilio.Communication
{
	using System;
	using System.IO;
	using System.Collections.Generic;
	using System.Linq;
	using System.Text;
	using System.Threading;
	using System.Globalization;
    using Microsoft.Win32;
	using Gettext;
	using Newtonsoft.Json;

	/// <summary>
	/// Manages connection to ports and the transfer of commands.
	/// </summary>
	public partial class Connection
    {
        #region Interface

        /// <summary>
        /// Returns the information received from a #idn? query.
        /// </summary>
        /// <returns>Info or null on fail.</returns>
        public IdnInfo GetIdnInfo()
        {
            try
            {
                string[] IDN = this.SendQuestion("#idn?", mDefaultTimeout);
                if (IDN == null || IDN.Length != 1)
                {
                    return null;
                }
                return ParseIdn(IDN[0]);
            }
            catch (CommandFailedException)
            {
                // A NAK on #idn? is taken as a version 1.0 unit; ParseIdn then fails on the
                // missing tag and returns build and tag empty with os "belrilio3".
                return ParseIdn("belrilio3,1.0-110");   // belrilio version 1.0 did not support the queries
            }
        }
        /// <summary>
        /// Tests whether a connected Belrilio is the older 3.0.0 or 3.1.0 unit.
        /// </summary>
        /// <returns><c>true</c>, if belrilio 3.0.0 or 3.1.0 was checked, <c>false</c> otherwise.</returns>
        public bool CheckIfBelrilio322()
        {
            try
            {
                string[] response = this.SendQuestion("#buf200.1w?", mDefaultTimeout);
                if (response == null || response.Length != 1)
                {
                    return false;
                }
                // A non-numeric reply throws FormatException, which is not caught here.
                if (Int32.Parse(response[0]) > 0)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            catch (CommandFailedException)
            {
                return true;
            }
        }



		/// <summary>
		/// Sends raw data to the connection.
		/// </summary>
		/// <param name="data">Data.</param>
		/// <param name="length">Length.</param>
        public void SendRaw(byte[] data, int length)
        {
            SendRaw(data, length, (CommandProgress)null);
        }

		/// <summary>
		/// Sends raw data to the connection.
		/// </summary>
		/// <param name="data">Data.</param>
		/// <param name="length">Length.</param>
		/// <param name="progress">Progress callback function.</param>
		/// <exception cref="IOException">Thrown if serial port is not connected.</exception>
        public void SendRaw(byte[] data, int length, CommandProgress progress)
        {
            Command cmd = new Command(Command.LanguageEnum.Raw);
            cmd.Progress = progress;
            cmd.Data = data;
            cmd.DataLength = length;
            cmd.Sent = 0;
            cmd.Timeout = mDefaultTimeout;

            // The command is queued before checking the connection, under the same lock, so the
            // sender never sees a queued command on a closed link.
            lock (mCommands)
            {
                mCommands.Add(cmd);
                if (!this.IsConnected)
                {
                    mCommands.Remove(cmd);
                    throw new IOException("Not connected");
                }
            }
            // Raw commands signal completion right after writing; there is no acknowledgement or
            // reply to wait for.
            cmd.mDone.WaitOne();
            // Removed under the lock, as the sender thread may be iterating mCommands at the same
            // time.
            lock (mCommands)
                mCommands.Remove(cmd);
            if (cmd.Success == CommandSuccess.CommandNak)
                throw new IOException("Write failed");
        }

		/// <summary>
		/// Sends a command string that has no question mark in it.
		/// </summary> 
		/// <param name="command">Command.</param>
		/// <returns>True on success.</returns>
		/// <exception cref="CommandTimeoutException">Thrown if command timed out.</exception>
		/// <exception cref="CommandFailedException">Thrown if command failed for any other reason.</exception>
		public bool SendCommand(string command)
        {
            return SendCommand(command, mDefaultTimeout);
        }

		/// <summary>
		/// Sends a command string that has no question mark in it.
		/// </summary> 
		/// <param name="command">Command.</param>
		/// <param name="timeout">Timeout.</param>
		/// <returns>True on success.</returns>
		/// <exception cref="CommandTimeoutException">Thrown if command timed out.</exception>
		/// <exception cref="CommandFailedException">Thrown if command failed for any other reason.</exception>
		public bool SendCommand(string command, long timeout)
        {
            return SendCommand(command, timeout, false);
        }

		/// <summary>
		/// Sends a command string that has no question mark in it.
		/// </summary> 
		/// <param name="command">Command.</param>
		/// <param name="timeout">Timeout.</param>
		/// <param name="silent">True to suppress data stream logging.</param>
		/// <returns>True on success.</returns>
		/// <exception cref="CommandTimeoutException">Thrown if command timed out.</exception>
		/// <exception cref="CommandFailedException">Thrown if command failed for any other reason.</exception>
		public bool SendCommand(string command, long timeout, bool silent)
        {
            return SendCommand(command, timeout, silent, (CommandProgress)null);
        }

		/// <summary>
		/// Sends a command string that has no question mark in it.
		/// </summary>
		/// <param name="command">Command.</param>
		/// <param name="timeout">Timeout.</param>
		/// <param name="silent">True to suppress data stream logging.</param>
		/// <param name="progress">Progress callback function.</param>
		/// <returns>True on success.</returns>
		/// <exception cref="CommandTimeoutException">Thrown if command timed out.</exception>
		/// <exception cref="CommandFailedException">Thrown if command failed for any other reason.</exception>
		public bool SendCommand(string command, long timeout, bool silent, CommandProgress progress)
        {
            Command cmd = new Command(Command.LanguageEnum.Scpi);
            cmd.Progress = progress;
            cmd.Request = command;
            // Any '?' marks the command as a question, so non-# reply lines are collected as
            // results.
            cmd.Question = command.IndexOf('?') == -1 ? false : true;
            cmd.Sent = 0;
            cmd.Silent = silent;
            cmd.Timeout = timeout;

            lock (mCommands)
            {
                mCommands.Add(cmd);
                if (!this.IsConnected)
                {
                    mCommands.Remove(cmd);
                    // Returns false rather than throwing when not connected.
                    return false;
                }
            }

            // Wait for the command to process.
            cmd.mDone.WaitOne();
			
			// Only an ACK returns; every other outcome is logged and thrown, so the method never
			// returns false after sending.
			switch (cmd.Success)
			{
				case CommandSuccess.CommandNak:
					if (ErrorLogging != null)
						ErrorLogging(this, true, string.Format("NAK on command: '{0}'", cmd.Request));

					throw new CommandFailedException(cmd.Info);
				case CommandSuccess.CommandTimeout:
					if (ErrorLogging != null)
						ErrorLogging(this, true, string.Format("Timout on command: '{0}', timeout: {1}", cmd.Request, cmd.Timeout));
					
					throw new CommandTimeoutException();
					default:
						if (ErrorLogging != null)
							ErrorLogging(this, true, string.Format("Command failed: '{0}', timeout: {1}", cmd.Request, cmd.Timeout));
						
						throw new CommandFailedException(cmd.Info);
				case CommandSuccess.CommandAck:
							return true;
			}
        }

		/// <summary>
		/// Sends a question.
		/// </summary>
		/// <param name="command">Command.</param>
		/// <returns></returns>
		/// <exception cref="CommandTimeoutException">Thrown if command timed out.</exception>
		/// <exception cref="CommandFailedException">Thrown if command failed for any other reason.</exception>
		public string[] SendQuestion(string command)
        {
            return SendQuestion(command, mDefaultTimeout);
        }

		/// <summary>
		/// Sends a question.
		/// </summary>
		/// <param name="command">Command.</param>
		/// <param name="timeout">Timeout.</param>
		/// <returns></returns>
		/// <exception cref="CommandTimeoutException">Thrown if command timed out.</exception>
		/// <exception cref="CommandFailedException">Thrown if command failed for any other reason.</exception>
		public string[] SendQuestion(string command, long timeout)
        {
            return SendQuestion(command, timeout, false);
        }

		/// <summary>
		/// Sends a question.
		/// </summary>
		/// <param name="command">Command.</param>
		/// <param name="timeout">Timeout.</param>
		/// <param name="silent">True to suppress the data stream logging.</param>
		/// <returns></returns>
		/// <exception cref="CommandTimeoutException">Thrown if command timed out.</exception>
		/// <exception cref="CommandFailedException">Thrown if command failed for any other reason.</exception>
		public string[] SendQuestion(string command, long timeout, bool silent)
        {
            return SendQuestion(command, timeout, silent, (CommandProgress)null);
        }

		/// <summary>
		/// Sends a question.
		/// </summary>
		/// <param name="command">Command.</param>
		/// <param name="timeout">Timeout.</param>
		/// <param name="silent">True to suppress the data stream logging.</param>
		/// <param name="progress">Progress callback function.</param>
		/// <returns></returns>
		/// <exception cref="CommandTimeoutException">Thrown if command timed out.</exception>
		/// <exception cref="CommandFailedException">Thrown if command failed for any other reason.</exception>
		public string[] SendQuestion(string command, long timeout, bool silent, CommandProgress progress)
        {
            Command cmd = new Command(Command.LanguageEnum.Scpi);
            cmd.Progress = progress;
            cmd.Request = command;
            cmd.Question = command.IndexOf('?') == -1 ? false : true;
            cmd.Sent = 0;
            cmd.Silent = silent;
            cmd.Timeout = timeout;

            // Queue command.
            lock (mCommands)
            {
                mCommands.Add(cmd);
                if (!this.IsConnected)
                {
                    mCommands.Remove(cmd);
                    // Returns null when not connected instead of throwing.
                    return null;
                }
            }

            // Wait for the command to process.
            cmd.mDone.WaitOne();

            switch(cmd.Success)
            {
                case CommandSuccess.CommandNak:
                    throw new CommandFailedException(cmd.Info);
                case CommandSuccess.CommandTimeout:
                    throw new CommandTimeoutException();
                default:
                    throw new CommandFailedException(cmd.Info);
                case CommandSuccess.CommandAck:
                    return cmd.Result;
            }
        }

        public T SendJson<T>(object obj, int timeout, params JsonConverter[] converters)
        {
            string command = JsonConvert.SerializeObject(obj, Formatting.None, converters);
            return this.SendJson<T>(command, timeout, converters);
        }

        /// <summary>
        /// The JSON text is sent in 48-character lines and ended with a "%" line; the reply is
        /// collected until the device sends its own "%" line.
        /// </summary>
        public T SendJson<T>(string command, int timeout, params JsonConverter[] converters)
        {
            StringBuilder sb = new StringBuilder();
            int splitLength = 48;

            // Split up into 48-character segments
            for(int pos=0;pos<command.Length;pos+=splitLength)
            {
                sb.Append( command.Substring( pos, Math.Min(splitLength, command.Length-pos) ) );
                sb.Append( Environment.NewLine );
            }

            // Initiate
            sb.Append("%" + Environment.NewLine);

            Command cmd = new Command( Command.LanguageEnum.Json );
            cmd.Request = sb.ToString();
            cmd.Sent = 0;
            // Timeout is in ms like other commands, e.g. 5000 waits five seconds after sending.
            cmd.Timeout = (int)timeout;

            // Add command to the command queue for the transmit thread
            lock( mCommands )
            {
                mCommands.Add( cmd );
                if( !this.IsConnected )
                {
                    // Remove from queue if not connected
                    mCommands.Remove( cmd );
                    throw new CommandFailedException( "Not connected." );
                }
            }
            cmd.mDone.WaitOne();

            switch( cmd.Success )
            {
                case CommandSuccess.CommandAck:
                {
                    StringBuilder result = new StringBuilder();
                    // Reply lines are joined without separators, so JSON split across lines
                    // rejoins exactly.
                    foreach( var val in cmd.Result )
                    {
                        result.Append( val );
                    }
                    return JsonConvert.DeserializeObject<T>( result.ToString(), converters );
                }
                case CommandSuccess.CommandNak:
                    throw new CommandFailedException( cmd.Info );
                case CommandSuccess.CommandTimeout:
                    throw new CommandTimeoutException();
                default:
                    throw new CommandFailedException( cmd.Info );
            }
        }
        #endregion

        #region Events

        /// <summary>
        /// Media closed.
        /// </summary>
        void OnMediaClosed(ConnectionMedia media)
        {
            if (ConnectionClosed != null)
                ConnectionClosed(this);
        }

        /// <summary>
        /// Received data.
        /// </summary>
        void OnMediaDataReceived(byte[] buffer, int length)
        {
            // Quickly search for command to parse into.
            Command cmd = null;
            lock (mCommands)
                foreach (Command c in mCommands)
                    if (c.Success == CommandSuccess.CommandSent)
                    {
                        cmd = c;
                        break;
                    }

            // Log data.
            if (DataRead != null)
                DataRead(this, buffer, length);

            // If not sent to any pending command, process raw.
            if (cmd == null)
            {
                ReadRaw(cmd, buffer, length);
                return;
            }

            // Otherwise, log the data and process for the command's response/stream.
            switch(cmd.Language)
            {
                case Command.LanguageEnum.Scpi:
                    ReadScpi(cmd, buffer, length);
                    break;
                case Command.LanguageEnum.Json:
                    ReadJson(cmd, buffer, length);
                    break;
                case Command.LanguageEnum.Raw:
                    ReadRaw(cmd, buffer, length);
                    break;
            }

            // Progress here is the count of parsed reply characters, not a percentage.
            if (cmd.Progress != null)
                cmd.Progress(this, mParsedLength);

        }

        void ReadRaw(Command cmd, byte[] buffer, int length)
        {
            if (RawDataReceived != null)
            RawDataReceived(buffer, length);
        }

        /// <summary>
        /// Characters with codes 27 and below are dropped, so CR and LF only end a line; empty
        /// lines are skipped.
        /// </summary>
        void ReadJson(Command cmd, byte[] buffer, int length)
        {
            string msg = System.Text.Encoding.ASCII.GetString(buffer, 0, length);
            lock (mParsed)
            {
                foreach (char c in msg.ToCharArray())
                {
                    lock (mCommands)
                    {
                        if (c > 27)
                            mParsed += c;

                        if ((c != '\r' && c != '\n') || mParsed.Length <= 0)
                            continue;
                    }

                    lock (cmd)
                    {
                        if (!cmd.Silent && ConnectionLogging != null)
                            ConnectionLogging(this, true, mParsed);

                        lock (mParsedList)
                        {
                            // Terminate line.
                            if (mParsed.Trim() == "%")
                            {
                                cmd.Success = CommandSuccess.CommandAck;
                                cmd.Result = mParsedList.ToArray();
                                cmd.ResultLength = mParsedLength;
                                cmd.mDone.Set();
                                mParsedList.Clear();
                                mParsed = string.Empty;
                                
                                lock( mCommands )
                                    mCommands.Remove(cmd);
                                
                                continue;
                            }

                            mParsedList.Add(mParsed);
                            mParsedLength += mParsed.Length;
                            mParsed = string.Empty;
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Collects reply lines until "#ACK" or "#NAK"; lines starting with '#' are not added to
        /// the result, other lines always are.
        /// </summary>
        void ReadScpi(Command cmd, byte[] buffer, int length)
        {
			string msg = System.Text.Encoding.ASCII.GetString(buffer, 0, length);
			lock (mParsed)
			{
                foreach (char c in msg.ToCharArray())
                {
                    if (c > 27)
                        mParsed += c;

                    if (c == '\r' || c == '\n')
                    {
                        if (mParsed.Length > 0)
                        {
                            lock (cmd)
                            {
                                if (!cmd.Silent && ConnectionLogging != null)
                                    ConnectionLogging(this, true, mParsed);

                                // For a question each non-# line is stored and the loop moves on
                                // without checking for ACK or NAK.
                                if (cmd.Question && mParsed[0] != '#')
                                {
                                    lock (mParsedList)
                                        mParsedList.Add(mParsed);
                                    mParsedLength += mParsed.Length;
                                    mParsed = string.Empty;
                                    continue;
                                }

                                if (mParsed[0] != '#')
                                {
                                    lock (mParsedList)
                                        mParsedList.Add(mParsed);
                                    mParsedLength += mParsed.Length;
                                }

                                // An ACK or NAK resets the consecutive timeout count, so only
                                // back-to-back timeouts reach the limit.
                                if (mParsed.StartsWith("#ACK"))
                                {
                                    cmd.Success = CommandSuccess.CommandAck;
                                    lock (mParsedList)
                                    {
                                        lock (mCommands)
                                            mCommands.Remove(cmd);

                                        cmd.Result = mParsedList.ToArray();
                                        cmd.ResultLength = mParsedLength;
                                        cmd.mDone.Set();
                                        mParsedList.Clear();
                                    }
                                    mTimeoutCount = 0;
                                }
                                else if (mParsed.StartsWith("#NAK"))
                                {
                                    cmd.Success = CommandSuccess.CommandNak;
                                    // The text after "#NAK" becomes the failure info passed to
                                    // CommandFailedException.
                                    cmd.Info = mParsed.Substring(4);
                                    lock (mParsedList)
                                    {
                                        lock (mCommands)
                                            mCommands.Remove(cmd);

                                        cmd.Result = mParsedList.ToArray();
                                        cmd.ResultLength = mParsedLength;
                                        cmd.mDone.Set();
                                        mParsedList.Clear();
                                    }
                                    mTimeoutCount = 0;
                                }
                            }
                            mParsed = string.Empty;
                        }
                    }
                }
			}
        }

#endregion

#region Infrastructure

		/// <summary>
		/// Writes the data in chunks of the given section size.
		/// </summary>
		/// <param name="data">Data.</param>
		/// <param name="length">Length.</param>
        void WriteData(byte[] data, int length, int sectionSize, CommandProgress progress)
        {
            // Writes in blocks of sectionSize; e.g. 250 bytes at 100 go out as 100, 100 and 50.
            byte[] buf = new byte[sectionSize];
            int sent = 0;

            // Send data in chunks.
            while (true)
            {
                int copy = (length - sent > sectionSize ? sectionSize : length - sent);
                System.Buffer.BlockCopy(data, sent, buf, 0, copy);

                try
                {
                    if (DataWrite != null)
                        DataWrite(this, buf, copy, sent / sectionSize, length / sectionSize);
                    mMedia.Write(buf, copy);
                }
                catch
                {
                    // A write failure stops the transfer and is passed on to the caller.
                    throw;
                }

                sent += copy;
                if (sent >= length)
                    break;
				
                // Progress is a percentage reported after each block but the last.
                if (progress != null)
                    progress(this, (int)((long)sent * 100 / length));
            }
        }

        /// <summary>
        /// Sender thread.
        /// </summary>
        void Sender()
        {
            // Sends one command at a time: a new command is taken only while no other is in the
            // Sent state.
            while (this.IsConnected)
            {
                Command cmd = null;
                Command pendingCmd = null;
                lock (mCommands)
                {
                    foreach (Command c in mCommands)
                    {
                        // The last not-sent command in the list is kept, so with several queued
                        // the newest goes first.
                        if (c.Success == CommandSuccess.CommandNotSent)
                            cmd = c;
                        else if (c.Success == CommandSuccess.CommandSent)
                        {
                            pendingCmd = c;
                            break;
                        }
                    }
                    if (pendingCmd == null && cmd != null)
                        cmd = cmd;
                    else
                        cmd = null;
                }
                if (cmd != null)
                {
                    lock (cmd)
                    {
                        // Rechecked under the command lock because its state may have changed
                        // since the queue scan.
                        if (cmd.Success != CommandSuccess.CommandNotSent)
                            break;

                        // Reset before sending so the progress count covers only this command's
                        // reply.
                        mParsedLength = 0;

                        lock (mMedia)
                        {
                            if (cmd.Language == Command.LanguageEnum.Raw)
                            {
                                cmd.Sent = DateTime.Now.Ticks;
                                // Marked Sent before writing so the reply, which may arrive during
                                // the write, is routed to this command.
                                cmd.Success = CommandSuccess.CommandSent;

                                try
                                {
                                    WriteData(cmd.Data, cmd.DataLength, 100, cmd.Progress);
                                }
                                catch
                                {
                                    cmd.Success = CommandSuccess.CommandNak;
                                }
                                cmd.mDone.Set();
                            }
                            else
                            {
                                string text = cmd.Request;
                                if (!cmd.Silent && ConnectionLogging != null)
                                    ConnectionLogging(this, false, text);

                                cmd.Sent = DateTime.Now.Ticks;
                                cmd.Success = CommandSuccess.CommandSent;

                                // Every text request ends with CRLF, appended after the request
                                // text.
                                var data = System.Text.Encoding.ASCII.GetBytes(cmd.Request + "\r\n");
                                try
                                {
                                    WriteData(data, data.Length, 100, cmd.Progress);
                                }
                                catch
                                {
                                    // A failed write ends the command as a lost link does, not as
                                    // a NAK from the device.
                                    cmd.Success = CommandSuccess.CommandTimeout;
                                    lock (mCommands)
                                        mCommands.Remove(cmd);
                                    cmd.mDone.Set();
                                }
                            }
                        }
                    }
                }
                // Check for command timeout.
                lock (mCommands)
                {
                    for (int i = 0; i < mCommands.Count; i++)
                    {
                        Command cmd2 = mCommands[i];
                        // Sent commands whose age in ms reaches their timeout are failed and
                        // released.
                        if (new TimeSpan(DateTime.Now.Ticks - cmd2.Sent).TotalMilliseconds >= cmd2.Timeout &&
                            cmd2.Success == CommandSuccess.CommandSent)
                        {
                            // Done with command.
                            mCommands.Remove(cmd2);

                            cmd2.Success = CommandSuccess.CommandTimeout;
                            cmd2.mDone.Set();

                            // Keep track of consecutive timeouts.
                            if (mTimeoutLimit >= 0)
                            {
                                ++mTimeoutCount;
                                // The event fires when the count exceeds the limit, e.g. a limit
                                // of 2 fires on the third timeout in a row.
                                if (mTimeoutCount > mTimeoutLimit)
                                {
                                    // Raise event.
                                    if (ConnectionTimeout != null)
                                        ConnectionTimeout(this);
                                    mTimeoutCount = 0;
                                }
                            }

                            // Restarts the scan after a removal; index 0 is then skipped by the
                            // loop increment.
                            i = 0;
                        }
                    }
                }
                Thread.Sleep(1);
            }

            // Clear queue.
            lock (mCommands)
                while (mCommands.Count != 0)
                {
                    Command cmd = mCommands[0];
                    mCommands.RemoveAt(0);

                    cmd.Success = CommandSuccess.CommandTimeout;
                    cmd.mDone.Set();
                }
        }
		/// <summary>
		/// Gets seconds since the Epoch.
		/// </summary>
		/// <returns>The time stamp.</returns>
		string GetTimeStamp()
        {
            // Measured from local midnight on 1 Jan 1970, so it is local-time seconds, not UTC
            // epoch seconds.
            TimeSpan span = (DateTime.Now - new DateTime(1970, 1, 1).ToLocalTime());
            return span.TotalSeconds.ToString(CultureInfo.InvariantCulture);
        }

		/// <summary>
		/// Function thread.
		/// </summary>
		void Funcer()
        {
            // Runs at most one function peek or one status poll per pass; status polls run only
            // when no function is due.
            while (this.IsConnected)
            {
                int kickoff = -1;
                Status status = null;
                Function fn = null;
                Function ignore = null;
                lock (mFunctions)
                {
                    foreach (Function f in mFunctions)
                        if (ignore == null && f.Ignore)
                            ignore = f;
                        else if (fn == null && f.LastRun + f.PeekInterval < TickCount)
                            fn = f;
                }
                if (fn == null)
                    lock (mStatus)
                        foreach (Status s in mStatus)
                            if (status == null && s.LastRun + s.Interval < TickCount)
                                status = s;
                if (ignore != null)
                {
                    lock (mFunctions)
                        mFunctions.Remove(ignore);
                    ignore.Left();
                }
                if (fn != null)
                {
                    lock (mFunctions)
                        mFunctions.Remove(fn);
                    // A function whose peek fails or that is no longer active is dropped from the
                    // list.
                    if (fn.ExecutePeek())
                    {
                        if (kickoff == -1)
                            kickoff = TickCount + fn.PeekInterval;

                        if (fn.Active)
                            lock (mFunctions)
                                mFunctions.Add(fn);
                    }
                }
                if (status != null)
                {
                    // Moving the status to the end lets other due statuses run before it again.
                    lock (mStatus)
                    {
                        mStatus.Remove(status);
                        mStatus.Add(status);
                    }
                    status.ExecuteStatus();
                }
                Thread.Sleep(1);
            }

            // On disconnect every remaining function is terminated and removed.
            lock (mFunctions)
                while (mFunctions.Count != 0)
                {

                    mFunctions[0].Terminate();
                    mFunctions.RemoveAt(0);
                }
        }

        #endregion

		#region Interface

		/// <summary>
		/// Connect this instance.
		/// </summary>
		public bool Connect()
        {
            // Threads start only if the media connects, so a failed connect leaves the queue
            // unserviced.
            if (!mMedia.Connect(mMediaAddress))
                return false;
            mSender = new Thread(this.Sender);
            mSender.Start();
            mFuncer = new Thread(this.Funcer);
            mFuncer.Start();
            return true;
        }

        /// <summary>
        /// Close the port.
        /// </summary>
        public void Close()
        {
            // Locks the media so closing cannot interleave with a write in the sender thread.
            lock (mMedia)
                if (mMedia.IsConnected)
                    mMedia.Close();
        }

        /// <summary>
        /// Returns the first 32 characters of the device's MD5 reply, or empty on any failure.
        /// </summary>
        string GetFileMD5(int index)
        {
            try
            {
                string  cmd = String.Format("#cio.fmd5={0}?", index);
                string  md5 = SendQuestion(cmd)[0].Substring(0, 32);

                return md5;
            }
            catch (Exception)
            {
                return String.Empty;
            }
        }

		/// <summary>
		/// Reads text from Flash.
		/// </summary>
		/// <returns>Contents of file.</returns>
		/// <param name="index">Storage index.</param>
		/// <exception cref="CommandTimeoutException">Thrown if command timed out.</exception>
		/// <exception cref="CommandFailedException">Thrown if command failed for any other reason.</exception>
		public string ReadFlash(int index)
        {
            string[] rsp = null;
            int?     fileSize;

            // Get file size
            try
            {
                rsp        = SendQuestion(String.Format("#cio.fsize={0}?", index ), 10000, true);
                fileSize   = Int32.Parse( rsp[0], CultureInfo.InvariantCulture );
            }
            catch (Exception)
            {
                fileSize = null;
            }
            // A zero size throws; a size that could not be read is null and reading continues.
            if (fileSize == 0)
            {
                // file is empty: no point in attempting to get it!
                throw new Exception( );
            }

            try
            {
                rsp = SendQuestion(String.Format("#cio.fdsize={0}?", index ), 10000, true);
                var clearSize = Int32.Parse(rsp[0], CultureInfo.InvariantCulture);
            }
            catch (Exception)
            {
            }

            // Reading stops at the first line containing a NUL character, and blank lines are
            // dropped.
            rsp = SendQuestion("#cio.fread=" + index.ToString( ), 30000, true);
            var sb = new StringBuilder();
            foreach (var line in rsp)
            {
                if (line.Contains("\0"))
                {
                    break;
                }
                if (!String.IsNullOrEmpty(line.Trim()))
                {
                    sb.Append(String.Format("{0}\r\n", line));
                }
            }
            var b64Text = Base64.Decode(sb);
            // A file holding only a NUL decodes to that character and is treated as empty.
            if (b64Text == "\0") b64Text = string.Empty;
            // A failed MD5 query returns empty, which differs from any real hash, so the read
            // returns empty then.
            if (GetFileMD5(index) != Md5.GetMD5(b64Text)) 
            {
                return "";
            }
                 
            return b64Text; 
        }		
	
		/// <summary>
		/// Empty data encodes to an empty string, so "====" is sent in its place.
		/// </summary>
		public void WriteFlash(string data, int index)
        {
            var b64Text = Base64.Encode(data);
            if (String.IsNullOrEmpty(b64Text))
                b64Text = "====";

            var sizeRsp = SendQuestion(String.Format("#cio.fsize={0}?", index));
            var fileSize = Int32.Parse(sizeRsp[0], CultureInfo.InvariantCulture);
            // Compares the unencoded text length with the reported file size, not the Base64
            // length.
            if (data.Length > fileSize)
            {
                throw new Exception("Not enough memory on unit to store file. Try sending a smaller file.");
            }

            var cmdText = new StringBuilder();
            cmdText.Append("#cio.fwrite=" + index.ToString());
            // Lines are separated by CR and the Base64 block ends with a "%" line.
            cmdText.Append("\r" + b64Text + "\r%\r");
            SendCommand(cmdText.ToString(), 30000);
            if (GetFileMD5(index) != Md5.GetMD5(data))
            {
            }
        }

	
		#endregion
	}
}
