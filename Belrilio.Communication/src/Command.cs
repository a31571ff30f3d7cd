namespace Belrilio.Communication
{
    using System;
    using System.Threading;

    /// <summary>
    /// Command record.
    /// </summary>
    internal class Command
    {
        /// <summary>
        /// Selects how the receive path parses the reply: Raw bypasses parsing, Scpi waits for #ACK
        /// or #NAK, Json waits for a "%" line.
        /// </summary>
        public enum LanguageEnum
        {
            Raw = 0,
            Scpi = 1,
            Json = 2,
        }

        /// <summary>
        /// Every command starts as CommandNotSent; the sender thread only picks up commands in that
        /// state.
        /// </summary>
        internal Command(LanguageEnum language)
        {
            this.Language = language;
            this.Success = CommandSuccess.CommandNotSent;
        }

        #region Interface

        /// <summary>
        /// Completion waitable event.
        /// </summary>
        public AutoResetEvent mDone = new AutoResetEvent(false);

        /// <summary>
        /// Gets or sets the language.
        /// </summary>
        /// <value>The language.</value>
		public LanguageEnum Language { get; set; }

		/// <summary>
        /// Gets or sets the string request.
        /// </summary>
        /// <value>The request.</value>
        public string Request { get; set; }

        /// <summary>
        /// Gets or sets the array of result strings.
        /// </summary>
        /// <value>The result.</value>
        public string[] Result { get; set; }
        /// <summary>
        /// Gets or sets the length of the result, in bytes.
        /// </summary>
        /// <value>The length of the result.</value>
		public int ResultLength { get; set; }
		/// <summary>
        /// Gets or sets the info.
        /// </summary>
        /// <value>The info.</value>
        public string Info { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="Command"/> is a question.
        /// </summary>
        /// <value><c>true</c> if question; otherwise, <c>false</c>.</value>
        public bool Question { get; set; }
        /// <summary>
        /// Gets or sets the ticks when command was sent.
        /// </summary>
        /// <value>The sent.</value>
        public long Sent { get; set; }
        /// <summary>
        /// Gets or sets the command timeout, in ms.
        /// </summary>
        /// <value>The timeout.</value>
        public long Timeout { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether command data is silent.
        /// </summary>
        /// <value><c>true</c> if silent; otherwise, <c>false</c>.</value>
        public bool Silent { get; set; }
        /// <summary>
        /// Gets or sets the raw data.
        /// </summary>
        /// <value>The data.</value>
        public byte[] Data { get; set; }
        /// <summary>
        /// Gets or sets the length of the data.
        /// </summary>
        /// <value>The length of the data.</value>
		public int DataLength { get; set; }

		/// <summary>
		/// Gets or sets the progress callback.
		/// </summary>
		/// <value>The progress.</value>
		public CommandProgress Progress { get; set; }

        /// <summary>
        /// Gets or sets the success.
        /// </summary>
        /// <value>The success.</value>
        public CommandSuccess Success { get; set; }

        #endregion
    }
}
