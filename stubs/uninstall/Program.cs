// Stand-in for the product's uninstaller, WebCRM2\uninstall.exe, which the installer puts beside
// uninstall2.exe and which is not part of these programs. It removes nothing: it records that it
// ran, with its arguments, as one line of a log beside itself named as it is (uninstall.log).
using System;
using System.IO;
using System.Reflection;

static class Program
{
    static void Main(string[] arguments)
    {
        string self = Assembly.GetEntryAssembly().Location;
        File.AppendAllText(Path.ChangeExtension(self, ".log"),
            Path.GetFileName(self) + " ran with: " + string.Join(" ", arguments) + Environment.NewLine);
    }
}
