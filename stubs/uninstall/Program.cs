// Stand-in for the product's uninstaller, WebCRM2\uninstall.exe, which the installer puts beside
// uninstall2.exe and which is not part of these programs. It removes nothing: it records that it
// ran, with its arguments, as one line of uninstall.log beside itself.
using System;
using System.IO;

static class Program
{
    static void Main(string[] arguments)
    {
        File.AppendAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "uninstall.log"),
            "uninstall.exe ran with: " + string.Join(" ", arguments) + Environment.NewLine);
    }
}
