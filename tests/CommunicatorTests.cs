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

        [Fact]
        public void startReadsTheEditionAndEndsWithoutAnErrorRecord()
        {
            Registry.SetValue(@"HKEY_CLASSES_ROOT\.nyx", "t", "3");
            using (Communicator.Form1 form = new Communicator.Form1())
            {
                form.Show();

                Assert.True(form.IsDisposed || !form.Visible);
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
