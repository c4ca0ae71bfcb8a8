using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using Microsoft.Win32;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Assist: the lists behind its scan, and the scan itself, tick by tick over the open windows
    /// of the desktop stand-in (stubs/desktop), whose closes remove lines from a file and whose
    /// shutdowns are lines in a log.
    /// </summary>
    public class AssistTests : IDisposable
    {
        readonly string folder = Path.Combine(Path.GetTempPath(), "assist-tests-" + Guid.NewGuid());
        readonly string windows;
        readonly string shutdownLog;

        public AssistTests()
        {
            Forms.clearRegistry();
            Directory.CreateDirectory(folder);
            windows = Path.Combine(folder, "windows.txt");
            shutdownLog = Path.Combine(folder, "shutdown.log");
            File.WriteAllText(windows, "");
            Environment.SetEnvironmentVariable("STANDIN_WINDOWS_FILE", windows);
            Environment.SetEnvironmentVariable("STANDIN_SHUTDOWN_LOG", shutdownLog);
        }

        public void Dispose()
        {
            Directory.Delete(folder, true);
        }

        static Assist.SiteArrays loadedSiteArrays()
        {
            Assist.SiteArrays siteArrays = new Assist.SiteArrays();
            siteArrays.loadArrays(debugMode: false);
            return siteArrays;
        }

        static string report()
        {
            return (string)Registry.GetValue(@"HKEY_CURRENT_USER\Software\gbassist", "rememberReport", null);
        }

        static bool allowedInBrowser(Assist.SiteArrays siteArrays, string title, bool blockSteamMarket = false)
        {
            int indexOf_browser = siteArrays.foundIn_browser_array(debugMode: false, title: title);
            Assert.True(indexOf_browser > -1, title);
            return siteArrays.allowedThroughPrimaryArrays(title, false, false, blockSteamMarket, indexOf_browser);
        }

        [Fact]
        public void browserTitlesOfGamblingSitesAreBlockedAndReported_othersAreNot()
        {
            Assist.SiteArrays siteArrays = loadedSiteArrays();

            Assert.False(allowedInBrowser(siteArrays, "Online Casino - Play Slots Now - Google Chrome"));
            Assert.Contains("\"code\":\"sr1\",\"text\":\"Online Casino - Play Slots Now - Google Chrome\"", report());
            Assert.False(allowedInBrowser(siteArrays, "Welcome bonus | klasino.com - Mozilla Firefox"));
            Assert.Contains("\"code\":\"sr2\"", report());
            Assert.False(allowedInBrowser(siteArrays, "Spin Palace Online - Brave"));
            Assert.Contains("\"code\":\"sr3\"", report());

            Assert.True(allowedInBrowser(siteArrays, "Casino Royale (2006) - IMDb - Google Chrome"));
            Assert.True(allowedInBrowser(siteArrays, "BBC News - Home - Mozilla Firefox"));
        }

        [Fact]
        public void optionalListsBlockOnlyWhenTheUserChoseThem()
        {
            Assist.SiteArrays siteArrays = loadedSiteArrays();
            Assert.True(allowedInBrowser(siteArrays, "Bitcoin price today - Google Chrome"));
            Assert.True(allowedInBrowser(siteArrays, "Steam Community Market - Google Chrome"));
            Assert.False(allowedInBrowser(siteArrays, "Steam Community Market - Google Chrome", blockSteamMarket: true));
            Assert.Contains("\"code\":\"sr7\"", report());

            new Settings.GB_Registry().encryptAndSaveHkcrEntryValue(false, ".nyx", "blockBitcoin", "1");
            Assert.False(allowedInBrowser(loadedSiteArrays(), "Bitcoin price today - Google Chrome"));
            Assert.Contains("\"code\":\"sr5\"", report());
        }

        [Fact]
        public void genericTitleOfAListedSiteIsBlockedOnlyWhileConnectedToItsHost()
        {
            // An address of the loopback range long enough for ConnectedDomains' rule, and new each
            // run: a closed connection to it stays in the table for a minute.
            Random random = new Random();
            string address = "127." + random.Next(100, 256) + "." + random.Next(100, 256) + "." + random.Next(100, 256);
            Assist.SiteArrays siteArrays = loadedSiteArrays();
            typeof(Assist.SiteArrays).GetMethod("addTo_ipAddressObjectArray", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(siteArrays, new object[] { false, "Lobby", address });
            Assert.True(allowedInBrowser(siteArrays, "Lobby - Google Chrome"));

            TcpListener site = new TcpListener(IPAddress.Parse(address), 0);
            site.Start();
            using (TcpClient browser = new TcpClient())
            {
                browser.Connect((IPEndPoint)site.LocalEndpoint);
                Assert.False(allowedInBrowser(siteArrays, "Lobby - Google Chrome"));
                Assert.Contains("\"code\":\"sr8\"", report());
                Assert.True(allowedInBrowser(siteArrays, "Lobby Area - Google Chrome"));
            }
            site.Stop();
        }

        [Fact]
        public void gamblingProgramIsBlockedAndReportedUnlessAnAllowEntryMatches()
        {
            Assist.SiteArrays siteArrays = loadedSiteArrays();

            Assert.False(siteArrays.allowedThroughArrays_gamblingProgramOrUnknown("Lucky Slots Deluxe", false, false));
            Assert.Contains("\"code\":\"sr6\",\"text\":\"Lucky Slots Deluxe\"", report());
            Assert.True(siteArrays.allowedThroughArrays_gamblingProgramOrUnknown("Frank's empty slots finder", false, false));
            Assert.Equal("Recovery Drive", siteArrays.foundIn_titleCaseSensitiveShutdown_array(false, "Recovery Drive"));
            Assert.Equal("", siteArrays.foundIn_titleCaseSensitiveShutdown_array(false, "recovery drive"));
        }

        [Fact]
        public void listedProcessShutsTheMachineDown()
        {
            Assist.GB_Processes gbProcesses = new Assist.GB_Processes();
            gbProcesses.loadRequirements(false);
            gbProcesses.searchProcesses(false, false, false);
            Assert.False(File.Exists(shutdownLog));

            foreach (string name in new[] { "vmware", "MediaCreationTool22H2" })
            {
                string program = Path.Combine(folder, name);
                File.Copy("/bin/sleep", program);
                using (Process process = Process.Start(program, "30"))
                {
                    // The new process carries its name only once it has executed the program.
                    Forms.pumpUntil(() => Process.GetProcessesByName(name).Length > 0);
                    gbProcesses.searchProcesses(false, false, false);
                    process.Kill();
                }
                File.Delete(program);
            }
            Assert.Equal(2, File.ReadAllLines(shutdownLog).Count(l => l.Contains("ExitWindowsEx flags=0x5")));
        }

        /// <summary>
        /// Starts Assist's window as Program does (Form1_Load, startActions), with its 3-second
        /// timer stopped: the tests call the tick handler themselves.
        /// </summary>
        static Assist.Form1 startAssist()
        {
            Assist.Form1 form = new Assist.Form1();
            Forms.show(form);
            ((System.Windows.Forms.Timer)typeof(Assist.Form1).GetField("myTimer", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null)).Stop();
            return form;
        }

        static void tick(Assist.Form1 form)
        {
            typeof(Assist.Form1).GetMethod("TimerEventProcessor", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
        }

        string[] openWindows()
        {
            return File.ReadAllLines(windows);
        }

        [Fact]
        public void startStoresTheVersionCodeAndScansWithoutAnErrorRecord()
        {
            using (Assist.Form1 form = startAssist())
            {
                tick(form);
            }
            Assert.Equal("108", Registry.GetValue(@"HKEY_CLASSES_ROOT\.nyx", "csdv", null));
            Assert.Null(Registry.GetValue(@"HKEY_CURRENT_USER\Software\gbassist", "rememberGenErr", null));
        }

        [Fact]
        public void scanClosesGamblingSitesProgramsAndEmulators_andShutsDownForAListedTitle()
        {
            File.WriteAllLines(windows, new[] { "Program Manager", "Online Casino - Play Slots Now - Google Chrome", "BBC News - Home - Mozilla Firefox",
                "Lucky Slots Deluxe", "BlueStacks", "Untitled - Notepad" });
            using (Assist.Form1 form = startAssist())
            {
                tick(form);
                Assert.Equal(new[] { "Program Manager", "BBC News - Home - Mozilla Firefox", "Untitled - Notepad" }, openWindows());
                Assert.Equal("on", Registry.GetValue(@"HKEY_CURRENT_USER\Control Panel\Accessibility\SoundSentry", "tweeter", null));
                Assert.Contains("\"code\":\"sr6\",\"text\":\"Lucky Slots Deluxe\"", report());
                Assert.False(File.Exists(shutdownLog));

                File.AppendAllText(windows, "Recovery Drive\n");
                tick(form);
                Assert.Contains("Recovery Drive", openWindows());
                Assert.Contains("ExitWindowsEx flags=0x5", File.ReadAllText(shutdownLog));
            }
        }

        [Fact]
        public void blockedWindowThatStaysOpensSettingsEveryFifthTickAndShutsDownAfterThirty()
        {
            // Settings where the installer's "saep" says: a stand-in that logs its arguments.
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "uninstall.exe"), Path.Combine(folder, "settings.exe"));
            new Settings.GB_Registry().encryptAndSaveHkcrEntryValue(false, ".nyx", "saep", folder);
            string settingsLog = Path.Combine(folder, "settings.log");
            string title = "Lucky Casino - Google Chrome";

            using (Assist.Form1 form = startAssist())
            {
                Action blockedTick = () =>
                {
                    File.WriteAllText(windows, title + "\n");
                    tick(form);
                };
                for (int i = 0; i < 4; i++) blockedTick();
                tick(form);
                for (int i = 0; i < 4; i++) blockedTick();
                Forms.pumpUntil(() => false, 500);
                Assert.False(File.Exists(settingsLog));

                // The stand-in creates the log before its line is in it: wait for whole lines.
                Func<int> wholeLines = () => File.Exists(settingsLog) ? File.ReadAllText(settingsLog).Count(c => c == '\n') : 0;
                blockedTick();
                Assert.True(Forms.pumpUntil(() => wholeLines() == 1));
                Assert.Equal("settings.exe ran with: " + title, File.ReadAllText(settingsLog).Trim());

                for (int i = 6; i <= 30; i++)
                {
                    blockedTick();
                    if (i % 5 == 0)
                    {
                        Assert.True(Forms.pumpUntil(() => wholeLines() == i / 5));
                    }
                }
                Assert.False(File.Exists(shutdownLog));
                blockedTick();
                Assert.Single(File.ReadAllLines(shutdownLog));
            }
        }

        [Fact]
        public void steamLeftOpenIsClosedOnlyWhenTheUserBlocksItsMarket()
        {
            File.WriteAllText(windows, "Steam\n");
            using (Assist.Form1 form = startAssist())
            {
                for (int i = 0; i < 22; i++) tick(form);
                Assert.Equal(new[] { "Steam" }, openWindows());
            }

            new Settings.GB_Registry().encryptAndSaveHkcrEntryValue(false, ".nyx", "blockSteamMarket", "1");
            using (Assist.Form1 form = startAssist())
            {
                for (int i = 0; i < 21; i++) tick(form);
                Assert.Equal(new[] { "Steam" }, openWindows());
                tick(form);
                Assert.Empty(openWindows());
            }
        }
    }
}
