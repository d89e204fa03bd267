using System;
using System.Runtime.InteropServices;

namespace CyviRix
{
    /// <summary>
    /// The screen rectangle of a window, for placing the program's boxes over the browser. Where the
    /// window or the Windows API is not there, the rectangle is left as it was and false comes back.
    /// </summary>
    public static class GetCoordinates
    {
        [StructLayout(LayoutKind.Sequential)]
        public struct RECT
        {
            public int Left;
            public int Top;
            public int Right;
            public int Bottom;
        }

        [DllImport("user32.dll", EntryPoint = "GetWindowRect", SetLastError = true)]
        [return: MarshalAs(UnmanagedType.Bool)]
        private static extern bool NativeGetWindowRect(IntPtr hWnd, ref RECT lpRect);

        public static bool GetWindowRect(IntPtr hWnd, ref RECT lpRect)
        {
            try
            {
                return hWnd != IntPtr.Zero && NativeGetWindowRect(hWnd, ref lpRect);
            }
            catch
            {
                return false;
            }
        }
    }
}
