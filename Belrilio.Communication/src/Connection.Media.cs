namespace Belrilio.Communication
{
	using System.Windows.Forms;
	using Microsoft.Win32;
	using Gettext;

	/// <summary>
	/// Manages connection to ports and the transfer of commands.
	/// </summary>
	public partial class Connection
    {
        #region Interface
        /// <summary>
        /// True if the connection is open.
        /// </summary>
        public bool IsConnected { get { return mMedia.IsConnected; } }

		#endregion
	}
}
