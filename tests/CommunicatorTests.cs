using System;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Communicator: reads the registered edition and opens its download page, then ends.
    /// </summary>
    public class CommunicatorTests
    {
        const string errorKey = @"HKEY_CURRENT_USER\Software\ProtectTID";

        public CommunicatorTests()
        {
            Forms.clearRegistry();
        }

        /// <summary>
        /// Starts Communicator with the edition t; ./run puts the Edge stand-in (stubs/edge) where
        /// Communicator starts Edge.
        /// </summary>
        static void start(string t)
        {
            Registry.SetValue(@"HKEY_CLASSES_ROOT\.nyx", "t", t);
            using (Communicator.Form1 form = new Communicator.Form1())
            {
                form.Show();

                Assert.True(form.IsDisposed || !form.Visible);
            }
        }

        [Fact]
        public void startOpensTheRegisteredEditionsPageInEdgeAndEndsWithoutAnErrorRecord()
        {
            string edgeLog = Path.Combine(Path.GetTempPath(), "edge-" + Guid.NewGuid() + ".log");
            Environment.SetEnvironmentVariable("STANDIN_EDGE_LOG", edgeLog);
            string page = "msedge.exe ran with: https://www.vendor.example/php/dl/r/p/d.php --new-window\n";
            try
            {
                // An edition that Communicator does not know opens no page: only the later start's
                // page reaches Edge.
                start("7");
                start("3");
                Assert.True(Forms.pumpUntil(() => File.Exists(edgeLog) && File.ReadAllText(edgeLog).Contains(page)));
                Assert.Equal(page, File.ReadAllText(edgeLog));
            }
            finally
            {
                File.Delete(edgeLog);
            }
            Assert.Equal(Path.GetDirectoryName(Application.ExecutablePath) + "\\", Communicator.GlobalVariables.workPathDoubleBS);
            Assert.Null(Registry.GetValue(errorKey, "rememberGenErr", null));
        }

        [Fact]
        public void editionComesFromTheProductType()
        {
            foreach (string[] edition in new[] { new[] { "4", "Titanium" }, new[] { "3", "Platinum" }, new[] { "2", "Gold" }, new[] { "1", "Not Found" } })
            {
                Registry.SetValue(@"HKEY_CLASSES_ROOT\.nyx", "t", edition[0]);
                Assert.Equal(edition[1], new Communicator.WindowsProductType().getProdType(""));
            }
        }

        [Fact]
        public void errorTrapperKeepsTheErrorAndRecordsItForTheUser()
        {
            Communicator.ErrorTrappper errorTrappper = new Communicator.ErrorTrappper();

            errorTrappper.errorTrappper(false, "Module", "procedure", "sub", "3", "went wrong", "-1", "extra");

            Assert.Equal("[{\"moduleName\":\"Module\",\"procedureName\":\"procedure\",\"subProcedureName\":\"sub\",\"errorLine\":\"3\","
                + "\"errorDescription\":\"went wrong\",\"errorNumber\":\"-1\",\"optionalInfomation\":\"extra\"}]", errorTrappper.getLastError());
            Assert.Equal("moduleName - Module - procedureName - procedure - subProcedureName - sub - errorLine - 3 - errorDescription - went wrong"
                + " - errorNumber - -1 - optionalInfomation - extra", Registry.GetValue(errorKey, "rememberGenErr", null));
        }
    }
}
