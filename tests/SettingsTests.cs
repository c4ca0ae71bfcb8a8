using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace Tests
{
    /// <summary>
    /// settings.exe's window: what it shows on load, the replies of the licence and update
    /// servers, and the uninstall behind the password.
    /// </summary>
    public class SettingsTests : IDisposable
    {
        readonly string webCrm2 = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "WebCRM2");

        public SettingsTests()
        {
            Forms.clearRegistry();
        }

        public void Dispose()
        {
            File.Delete(Path.Combine(webCrm2, "uninstall.exe"));
            File.Delete(Path.Combine(webCrm2, "uninstall.log"));
        }

        [Fact]
        public void loadShowsAndRecordsTheBlockedTitle_andShowsVersionAndType()
        {
            Registry.SetValue(@"HKEY_CLASSES_ROOT\.nyx", "csdv", "108");
            Registry.SetValue(@"HKEY_CLASSES_ROOT\.nyx", "t", "4");
            StringWriter console = new StringWriter();
            TextWriter before = Console.Out;
            Console.SetOut(console);
            try
            {
                // A window is disposed on the thread that showed it: Mono's would wait for ever.
                using (Settings.Form1 form = new Settings.Form1(new[] { "Lucky Casino - Google Chrome" }))
                {
                    form.Show();
                    Assert.Equal("Blocked program: Lucky Casino - Google Chrome", Forms.text(form, "labelBlocked"));
                    Assert.EndsWith(".108", Forms.text(form, "labelVersion"));
                    Assert.Equal("Product type: 4", Forms.text(form, "labelType"));
                }
            }
            finally
            {
                Console.SetOut(before);
            }
            Assert.Contains("Lucky Casino - Google Chrome", console.ToString());
        }

        [Fact]
        public void protectionLineShowsWhatTheLicenceServerSent()
        {
            using (Settings.Form1 form = new Settings.Form1(new string[0]))
            {
                form.displayCeaseDate("Active", "2027-01-05", true);
                Assert.Equal("Protection status: Active - protection ceases: 2027-01-05", Forms.text(form, "labelProtection"));
                Assert.Equal(Color.Red, Forms.control(form, "labelProtection").ForeColor);

                form.displayCeaseDate("Active", "2027-06-30", false);
                Assert.NotEqual(Color.Red, Forms.control(form, "labelProtection").ForeColor);

                form.protectionStatusNotFound();
                Assert.Equal("No protection status was found.", Forms.text(form, "labelProtection"));
            }
        }

        [Fact]
        public void updateLineComparesTheServersCodeWithTheInstalledOne()
        {
            using (Settings.Form1 form = new Settings.Form1(new string[0]))
            {
                Registry.SetValue(@"HKEY_CLASSES_ROOT\.nyx", "csdv", "108");

                form.checkForUpdates(109);
                Assert.StartsWith("An update is available", Forms.text(form, "labelUpdate"));
                form.checkForUpdates(108);
                Assert.StartsWith("No update available", Forms.text(form, "labelUpdate"));
                form.checkForUpdates(107);
                Assert.StartsWith("No update available", Forms.text(form, "labelUpdate"));
                form.checkForUpdates(0);
                Assert.StartsWith("No update available", Forms.text(form, "labelUpdate"));
            }
        }

        [Fact]
        public void onlyTheRightPasswordRunsTheUninstaller()
        {
            using (Settings.Form1 form = new Settings.Form1(new string[0]))
            {
                new Settings.GB_Registry().encryptAndSaveHkcrEntryValue(false, ".nyx", "els", "open sesame");
                Directory.CreateDirectory(webCrm2);
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "uninstall.exe"), Path.Combine(webCrm2, "uninstall.exe"), true);
                string log = Path.Combine(webCrm2, "uninstall.log");
                form.Show();

                Forms.control(form, "textBoxPassword").Text = "open sesame!";
                ((Button)Forms.control(form, "buttonUninstall")).PerformClick();
                Assert.Equal("Wrong password.", Forms.text(form, "labelPassword"));
                Assert.False(File.Exists(log));

                Forms.control(form, "textBoxPassword").Text = "open sesame";
                ((Button)Forms.control(form, "buttonUninstall")).PerformClick();
                Assert.Equal("uninstall.exe ran with: hkyurdrt", File.ReadAllText(log).Trim());
            }
        }
    }
}
