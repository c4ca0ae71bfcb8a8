using System;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;

namespace Tests
{
    /// <summary>
    /// Helpers for the programs' windows and the registry values they share.
    /// </summary>
    static class Forms
    {
        /// <summary>
        /// Shows the window with the synchronization context that Application.Run would give it, so
        /// that the programs' awaits come back to it while pumpUntil pumps.
        /// </summary>
        internal static void show(Form form)
        {
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            form.Show();
        }

        /// <summary>Pumps the window's messages until done() holds or the time is up.</summary>
        internal static bool pumpUntil(Func<bool> done, int milliseconds = 10000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            return done();
        }

        internal static Control control(Form form, string name)
        {
            return form.Controls.Find(name, true)[0];
        }

        internal static string text(Form form, string name)
        {
            return control(form, name).Text;
        }

        /// <summary>Removes what a test or an earlier one left in the programs' keys.</summary>
        internal static void clearRegistry()
        {
            Registry.ClassesRoot.DeleteSubKeyTree(".nyx", false);
            foreach (string subkey in new[] { @"Software\gbsettings", @"Software\gbupdate", @"Software\gbbegin" })
            {
                Registry.LocalMachine.DeleteSubKeyTree(subkey, false);
            }
            foreach (string subkey in new[] { @"Software\ProtectTID", @"Software\gbassist", @"Control Panel\Accessibility\SoundSentry" })
            {
                Registry.CurrentUser.DeleteSubKeyTree(subkey, false);
            }
        }
    }
}
