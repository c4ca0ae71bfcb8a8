using System;
using System.Windows.Forms;
using System.Management;
using System.Diagnostics;
using System.IO;

namespace Begin
{
    class Uninstall2
    {
        private readonly ErrorTrappper errorTrappper = new ErrorTrappper();
        private readonly string moduleName = "GB_Registry";
        private readonly GlobalFunctions globalFunctions = new GlobalFunctions();

        public void installUninstall2(bool debugMode)
        {
            const string procedureName = "installUninstall2";
            const string subProcedureName = "subProcedureName";
            string errorLine = "0";
            try
            {

                string targetDirectory = globalFunctions.getCommonAppDataPath() + "\\WebCRM2";
                string destinationFile = Path.Combine(targetDirectory, "uninstall2.exe");
                string sourceFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "uninstall2.exe");


                try
                {

                    // Ensure target directory exists
                    if (!string.IsNullOrEmpty(targetDirectory))
                    {
                        if (!Directory.Exists(targetDirectory))
                        {
                            Directory.CreateDirectory(targetDirectory);
                        }

                        // Check if the executable file exists
                        if (File.Exists(sourceFile))
                        {
                            // Check if the file doesn't exist in the target location or if the one in the target location is older
                            if (!File.Exists(destinationFile) || globalFunctions.compareFileVersion(sourceFile, destinationFile) > 0)
                            {
                                // If an older version exists, remove it
                                if (File.Exists(destinationFile))
                                {
                                    File.Delete(destinationFile);
                                }

                                // Copy the new version to the destination
                                File.Copy(sourceFile, destinationFile, true);
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    errorTrappper.errTrap(moduleName, procedureName, subProcedureName, errorLine, e.Message, e.HResult.ToString(), "none");
                }
            }
            catch (Exception e)
            {
                if (debugMode)
                {
                    errorTrappper.errTrap(moduleName, procedureName, subProcedureName, errorLine, e.Message, e.HResult.ToString(), "none");
                }
            }

        }

        private static int CompareFileVersion(string file1, string file2)
        {
            FileVersionInfo info1 = FileVersionInfo.GetVersionInfo(file1);
            FileVersionInfo info2 = FileVersionInfo.GetVersionInfo(file2);

            Version version1;
            Version version2;
            if (Version.TryParse(info1.ProductVersion, out version1) && Version.TryParse(info2.ProductVersion, out version2))
            {
                return version1.CompareTo(version2);
            }
            return info1.ProductVersion.CompareTo(info2.ProductVersion);
        }

        #region
        private static string GetCommonAppDataPath()
        {
            return Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
        }
        #endregion
    }
}
