using System;
using System.Runtime.InteropServices;
using MixCommon;

namespace MixFirmware
{
	// COM compatible interface for C++/VB programs to intercept the firmware log
	public class FirmwareConsole : IConsole
	{
		// Member variables
		IntPtr thisCall;

		//---------------------------------------------------------------------
		// Implement Callbacks
		//---------------------------------------------------------------------
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		private delegate void LogDelegate([MarshalAs(UnmanagedType.BStr)]String line, IntPtr thisCall);
		/// <summary>
		/// Held in a field so the log callback wrapper stays reachable for as long as this console
		/// is.
		/// </summary>
		LogDelegate logCallback;


		//---------------------------------------------------------------------
		// Constructor
		//---------------------------------------------------------------------
		public FirmwareConsole(IntPtr funcPtr, IntPtr thisCall)
		{
			// Save the existing thisCall for having subsequent callbacks
			this.thisCall = thisCall;

			// Assign the delegate to the corresponding firmware log callback function passed in
			logCallback = Marshal.GetDelegateForFunctionPointer(funcPtr, typeof(LogDelegate)) as LogDelegate;
		}

		//---------------------------------------------------------------------
		// Interface methods
		//
		// This will only get called from the actual program unless we create
		// our own log callback, since the FirmwareConsole registers with the
		// c# backend.
		//---------------------------------------------------------------------
		public void Log(string line)
		{
			// Call COM compatible callback
			logCallback(line, thisCall);
		}

		/// <summary>
		/// Single bytes are dropped, and only whole lines reach the native callback.
		/// </summary>
		public void Log(byte b) 
		{
		}
	}
}
