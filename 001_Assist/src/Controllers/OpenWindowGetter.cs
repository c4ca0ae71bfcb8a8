using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;

namespace Assist.Controllers
{
    /// <summary>
    /// The open windows of the desktop, through user32.
    /// </summary>
    static class OpenWindowGetter
    {
        private delegate bool EnumWindowsProc(IntPtr hWnd, IntPtr lParam);

        [DllImport("user32.dll")]
        private static extern bool EnumWindows(EnumWindowsProc enumFunc, IntPtr lParam);

        [DllImport("user32.dll")]
        private static extern int GetWindowText(IntPtr hWnd, StringBuilder lpString, int nMaxCount);

        [DllImport("user32.dll")]
        private static extern int GetWindowTextLength(IntPtr hWnd);

        [DllImport("user32.dll")]
        private static extern bool IsWindowVisible(IntPtr hWnd);

        [DllImport("user32.dll")]
        private static extern IntPtr GetShellWindow();

        /// <summary>
        /// The visible top-level windows that have a title, as handle and title; the shell's own
        /// window is left out.
        /// </summary>
        public static IDictionary<IntPtr, string> GetOpenWindows()
        {
            IntPtr shellWindow = GetShellWindow();
            Dictionary<IntPtr, string> windows = new Dictionary<IntPtr, string>();

            EnumWindows(delegate (IntPtr hWnd, IntPtr lParam)
            {
                if (hWnd != shellWindow && IsWindowVisible(hWnd))
                {
                    int length = GetWindowTextLength(hWnd);
                    if (length > 0)
                    {
                        StringBuilder title = new StringBuilder(length + 1);
                        GetWindowText(hWnd, title, length + 1);
                        windows[hWnd] = title.ToString();
                    }
                }
                return true;
            }, IntPtr.Zero);

            return windows;
        }
    }
}
