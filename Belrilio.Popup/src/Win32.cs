/*
 * Declares P/Invoke signatures for reading a window's screen rectangle, for installing, chaining
 * and removing a Windows hook, for reading the keyboard state and for turning a key into Unicode
 * text.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;

namespace Belrilio.Popup {
    /// <summary>
    /// The Windows functions the injectors call: the field's screen rectangle and the thread
    /// keyboard hook.
    /// </summary>
    public static class Win32 {
        /// <summary>
        /// A delegate passed to SetWindowsHookEx must stay referenced until UnhookWindowsHookEx, or
        /// the garbage collector may free it while Windows still calls it.
        /// </summary>
        public delegate IntPtr HookProc(int nCode, IntPtr wParam, IntPtr lParam);

        /// <summary>
        /// Sequential layout keeps the four ints in the native order that Windows fills in.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct RECT {
            public int Left;
            public int Top;
            public int Right;
            public int Bottom;
        }

        [DllImport("user32.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        public static extern bool GetWindowRect(HandleRef hWnd, out RECT lpRect);

        [DllImport("user32.dll")]
        public static extern IntPtr SetWindowsHookEx(int idHook, HookProc lpfn, IntPtr hMod,
            uint dwThreadId);

        [DllImport("user32.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        public static extern bool UnhookWindowsHookEx(IntPtr hhk);

        [DllImport("user32.dll")]
        public static extern IntPtr CallNextHookEx(IntPtr hhk, int nCode, IntPtr wParam,
            IntPtr lParam);

        [DllImport("user32.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        public static extern bool GetKeyboardState(byte[] lpKeyState);

        /// <summary>
        /// Unicode marshalling makes pwszBuff a UTF-16 buffer, and cchBuff gives its size in
        /// characters.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        public static extern int ToUnicode(uint wVirtKey, uint wScanCode, byte[] lpKeyState,
            StringBuilder pwszBuff, int cchBuff, uint wFlags);

        [DllImport("kernel32.dll")]
        public static extern uint GetCurrentThreadId();
    }
}
