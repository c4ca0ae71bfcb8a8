using System;

namespace Begin
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application: stages the uninstaller and ends.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Uninstall2 uninstall2 = new Uninstall2();
            uninstall2.installUninstall2(InternalConfig.get_icTestMode());
        }
    }
}
