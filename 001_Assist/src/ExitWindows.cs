using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Assist
{
    /// <summary>
    /// Forces a system shutdown after enabling the shutdown privilege on this process's token.
    /// </summary>
    class ExitWindows
    {
        //https://www.pinvoke.net/default.aspx/advapi32/AdjustTokenPrivileges.html
        internal const int SE_PRIVILEGE_ENABLED = 0x00000002;
        internal const int TOKEN_QUERY = 0x00000008;
        internal const int TOKEN_ADJUST_PRIVILEGES = 0x00000020;
        internal const string SE_SHUTDOWN_NAME = "SeShutdownPrivilege";

        internal const int EWX_LOGOFF = 0x00000000;
        internal const int EWX_SHUTDOWN = 0x00000001;
        internal const int EWX_REBOOT = 0x00000002;
        internal const int EWX_FORCE = 0x00000004;
        internal const int EWX_POWEROFF = 0x00000008;
        internal const int EWX_FORCEIFHUNG = 0x00000010;

        /// <summary>
        /// Pack = 1 places Luid right after Count with no padding, which makes this struct match a
        /// TOKEN_PRIVILEGES with a single entry.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        internal struct TokPriv1Luid
        {
            public int Count;
            public long Luid;
            public int Attr;
        }

        [DllImport("kernel32.dll", ExactSpelling = true)]
        internal static extern IntPtr GetCurrentProcess();

        [DllImport("advapi32.dll", ExactSpelling = true, SetLastError = true)]
        internal static extern bool OpenProcessToken(IntPtr h, int acc, ref IntPtr phtok);

        [DllImport("advapi32.dll", SetLastError = true)]
        internal static extern bool LookupPrivilegeValue(string host, string name, ref long pluid);

        [DllImport("advapi32.dll", ExactSpelling = true, SetLastError = true)]
        internal static extern bool AdjustTokenPrivileges(IntPtr htok, bool disall,
          ref TokPriv1Luid newst, int len, IntPtr prev, IntPtr relen);

        [DllImport("user32.dll", ExactSpelling = true, SetLastError = true)]
        internal static extern bool ExitWindowsEx(int flg, int rea);

        /// <summary>
        /// While InternalConfig.onShutdownDisplayMsg is set, only a message naming the caller is
        /// shown and no shutdown happens.
        /// </summary>
        public void shutDownOrMessage(string calledBy)
        {
            if (InternalConfig.onShutdownDisplayMsg)
            {
                MessageBox.Show("ExitWindows->shutDownOrMessage->calledBy: " + calledBy);
            } else
            {
                shutDown();
            }
        }

        private void shutDown()
        {
            //https://stackoverflow.com/questions/6321712/c-sharp-shutdown-the-computer
            doExitWin(EWX_FORCE | EWX_SHUTDOWN);
        }

        /// <summary>
        /// The privilege must be enabled before ExitWindowsEx is called, or the call is refused.
        /// None of the return values are checked, and the token handle is never closed.
        /// </summary>
        private void doExitWin(int flg)
        {
            bool ok;
            TokPriv1Luid tp;
            IntPtr hproc = GetCurrentProcess();
            IntPtr htok = IntPtr.Zero;
            ok = OpenProcessToken(hproc, TOKEN_ADJUST_PRIVILEGES | TOKEN_QUERY, ref htok);
            tp.Count = 1;
            tp.Luid = 0;
            tp.Attr = SE_PRIVILEGE_ENABLED;
            ok = LookupPrivilegeValue(null, SE_SHUTDOWN_NAME, ref tp.Luid);
            // Passing 0 and null pointers means the previous privilege state is not returned.
            ok = AdjustTokenPrivileges(htok, false, ref tp, 0, IntPtr.Zero, IntPtr.Zero);
            ok = ExitWindowsEx(flg, 0);
        }
    }
}
