using System;
using System.Drawing;
using System.Linq;
using Microsoft.Win32;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Settings' LmsCeaseProtectionMsg and LmsUpdate against servers on this machine, which
    /// InternalConfig.testURL and testUrlAddress point them at.
    /// </summary>
    public class SettingsServerTests : IDisposable
    {
        const string licenceKey = @"HKEY_LOCAL_MACHINE\Software\gbsettings";
        const string updateKey = @"HKEY_LOCAL_MACHINE\Software\gbupdate";

        public SettingsServerTests()
        {
            Forms.clearRegistry();
            Registry.SetValue(@"HKEY_CLASSES_ROOT\.nyx", "csdv", "108");
            Settings.InternalConfig.testURL = true;
        }

        public void Dispose()
        {
            Settings.InternalConfig.testURL = false;
        }

        [Fact]
        public void windowShowsWhatTheStandInServersAnswer()
        {
            using (Servers servers = new Servers())
            using (Settings.Form1 form = new Settings.Form1(new string[0]))
            {
                Settings.InternalConfig.testUrlAddress = servers.baseUrl;
                Forms.show(form);

                Assert.True(Forms.pumpUntil(() => Forms.text(form, "labelUpdate").StartsWith("An update is available (version code 109")));
                Assert.True(Forms.pumpUntil(() => Forms.text(form, "labelProtection") == "No protection status was found."));
                string[] posts = servers.requests().Where(r => r.Contains(" POST ")).ToArray();
                Assert.Equal(2, posts.Length);
                Assert.All(posts, post => Assert.Contains("{\"motherboard\":\"", post));
                Assert.All(posts, post => Assert.Contains("\"extraInfo\":{\"rememberedJsonErr\":", post));
            }
        }

        [Fact]
        public void protectionCeasingInUnder15DaysIsFlagged()
        {
            using (Settings.Form1 form = new Settings.Form1(new string[0]))
            {
                Forms.show(form);
                foreach (string[] reply in new[] { new[] { "14", "2027-01-04" }, new[] { "15", "2027-01-05" } })
                {
                    using (Servers servers = new Servers(201, "{\"protectionStatus\":\"Active\",\"protectionCeaseDate\":\"" + reply[1] + "\",\"daysLeftStr\":\"" + reply[0] + "\"}"))
                    {
                        Settings.InternalConfig.testUrlAddress = servers.baseUrl;
                        new Settings.LmsCeaseProtectionMsg().actions(form);

                        Assert.True(Forms.pumpUntil(() => Forms.text(form, "labelProtection") == "Protection status: Active - protection ceases: " + reply[1]));
                        Assert.Equal(reply[0] == "14", Forms.control(form, "labelProtection").ForeColor == Color.Red);
                    }
                }
            }
        }

        [Fact]
        public void replyOtherThanCreatedIsRememberedAsAnError()
        {
            using (Servers servers = new Servers(200, "{\"versionCode\":\"200\"}"))
            using (Settings.Form1 form = new Settings.Form1(new string[0]))
            {
                Settings.InternalConfig.testUrlAddress = servers.baseUrl;
                Forms.show(form);

                foreach (string key in new[] { licenceKey, updateKey })
                {
                    Assert.True(Forms.pumpUntil(() => Registry.GetValue(key, "rememberedJsonErr", null) != null));
                    Assert.Equal("Not created->result.StatusCode - OK", Registry.GetValue(key, "lastErrorFound", null));
                    Assert.Equal("Not created->result.StatusCode - OK", Registry.GetValue(key, "rememberedJsonErr", null));
                }
            }
        }

        [Fact]
        public void unreachableServerGetsNoPostAndLeavesTheWindowAsItWas()
        {
            using (Settings.Form1 form = new Settings.Form1(new string[0]))
            {
                Settings.InternalConfig.testUrlAddress = "http://127.0.0.1:" + Servers.freePort();
                Forms.show(form);

                Forms.pumpUntil(() => false, 1500);
                Assert.Equal("Protection status: unknown", Forms.text(form, "labelProtection"));
                Assert.Equal("Updates: unknown", Forms.text(form, "labelUpdate"));
                Assert.Null(Registry.GetValue(licenceKey, "lastErrorFound", null));
                Assert.Null(Registry.GetValue(updateKey, "lastErrorFound", null));
            }
        }
    }
}
