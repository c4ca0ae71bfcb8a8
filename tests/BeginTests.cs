using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.IO;
using System.Web.Script.Serialization;
using Microsoft.Win32;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Begin's one job: Uninstall2 stages uninstall2.exe from the program's folder into
    /// CommonApplicationData\WebCRM2 when it is missing there or older.
    /// </summary>
    public class BeginTests : IDisposable
    {
        readonly string source = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "uninstall2.exe");
        readonly string staged = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "WebCRM2", "uninstall2.exe");

        public BeginTests()
        {
            Dispose();
        }

        public void Dispose()
        {
            File.Delete(source);
            File.Delete(staged);
            Registry.LocalMachine.DeleteSubKeyTree(@"Software\gbbegin", false);
        }

        /// <summary>Compiles a small exe whose product version is the one given.</summary>
        internal static void writeExe(string path, string version)
        {
            CompilerParameters parameters = new CompilerParameters { GenerateExecutable = true, OutputAssembly = path };
            string code = "[assembly: System.Reflection.AssemblyFileVersion(\"" + version + "\")]"
                + " class P { static void Main() { } }";
            CompilerResults results = new Microsoft.CSharp.CSharpCodeProvider().CompileAssemblyFromSource(parameters, code);
            Assert.Empty(results.Errors);
        }

        static string productVersion(string path)
        {
            return System.Diagnostics.FileVersionInfo.GetVersionInfo(path).ProductVersion;
        }

        [Fact]
        public void newerUninstallerReplacesTheStagedOne_olderDoesNot()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(staged));
            writeExe(staged, "1.2.0.0");
            writeExe(source, "1.10.0.0");

            new Begin.Uninstall2().installUninstall2(false);
            Assert.Equal("1.10.0.0", productVersion(staged));

            writeExe(source, "1.9.0.0");
            new Begin.Uninstall2().installUninstall2(false);
            Assert.Equal("1.10.0.0", productVersion(staged));
        }

        [Fact]
        public void uninstallerIsStagedWhenNoneIsThere()
        {
            writeExe(source, "1.0.0.0");

            new Begin.Uninstall2().installUninstall2(false);

            Assert.Equal("1.0.0.0", productVersion(staged));
        }

        [Fact]
        public void errorWhoseMessageHoldsAQuotedPathKeepsTheLastErrorValidJson()
        {
            Begin.ErrorTrappper errorTrappper = new Begin.ErrorTrappper();
            string message = "Could not find file \"C:\\temp\\uninstall2.exe\".";

            errorTrappper.errTrap("Uninstall2", "installUninstall2", "sub", "1", message);

            Dictionary<string, string>[] lastError = new JavaScriptSerializer().Deserialize<Dictionary<string, string>[]>(errorTrappper.getLastError());
            Assert.Equal(message, lastError[0]["errorDescription"]);
        }

        [Fact]
        public void missingUninstallerCopiesNothingAndRecordsNoError()
        {
            new Begin.Uninstall2().installUninstall2(false);

            Assert.False(File.Exists(staged));
            Assert.Null(Registry.GetValue(@"HKEY_LOCAL_MACHINE\Software\gbbegin", "rememberGenErr", null));
        }
    }
}
