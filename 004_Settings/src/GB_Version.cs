/*
 * Builds a version string from two registry-driven sources and joins them with a dot. The first is
 * the FileVersion of an executable whose name is read shift-decoded from the registry and looked
 * up in the folder returned by SHGetSpecialFolderPath. The second is the raw csdv entry under
 * HKEY_CLASSES_ROOT\.nyx. getVersion calls helpUserVersion, then GB_Registry.decryptedEntryValue
 * and getSystemDirectory.
 */
using System;
using System.Runtime.CompilerServices;
using System.Text;

namespace Settings
{
    class GB_Version
    {

        private ErrorTrappper errorTrappper = new ErrorTrappper();

        private string moduleName = "GB_Version";
        private InternalConfig internalConfig = new InternalConfig();

        private const string hkcr = "HKEY_CLASSES_ROOT";

        /// <summary>
        /// Windows shell API that fills lpszPath with the path of the folder identified by nFolder
        /// and returns whether it succeeded.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("shell32.dll", EntryPoint = "SHGetSpecialFolderPath")]
        public static extern Boolean SHGetSpecialFolderPath(IntPtr hwndOwner, [System.Runtime.InteropServices.Out] StringBuilder lpszPath, int nFolder, bool fCreate);



        public string getVersion(bool debugMode)
        {
            string returnValue = "";
            string procedureName = "getVersion";
            string subProcedureName = "subProcedureName";
            string lineNbr = "0";

            try
            {
                string localVersion = helpUserVersion(debugMode);


                GB_Registry gb_registry = new GB_Registry();
                string exeName = gb_registry.decryptedEntryValue(debugMode, "crln");
                string fileExeName = getSystemDirectory(debugMode) + @"\" + exeName + @".exe";
                string programVersion = "";
                if (System.IO.File.Exists(fileExeName))
                {
                    System.Diagnostics.FileVersionInfo versionInfo = System.Diagnostics.FileVersionInfo.GetVersionInfo(fileExeName);
                    // FileVersion is null when the file has no version resource, and concatenating
                    // null in C# adds nothing.
                    programVersion = versionInfo.FileVersion;
                }


                returnValue = programVersion + "." + localVersion;



            }
            catch (Exception e)
            {
                if (debugMode)
                {
                    errorTrappper.errorTrappper(moduleName, procedureName, subProcedureName, lineNbr, e.Message, e.HResult.ToString(), "none");
                }
            }

            return returnValue;
        }



        private string getSystemDirectory(bool debugMode)
        {
            string returnValue = "";
            string procedureName = "getSystemDirectory";
            string subProcedureName = "subProcedureName";
            string lineNbr = "0";

            try
            {
                // The buffer must hold MAX_PATH (260) characters, because the API writes into it
                // without being given a length.
                StringBuilder path = new StringBuilder(260);
                // Passes 0x0029 as the folder identifier, and fCreate false means the folder is
                // not created if it is absent.
                SHGetSpecialFolderPath(IntPtr.Zero, path, 0x0029, false);
                returnValue = path.ToString();



            }
            catch (Exception e)
            {
                errorTrappper.errorTrappper(moduleName, procedureName, subProcedureName, lineNbr, e.Message, e.HResult.ToString(), "none");
            }

            return returnValue;
        }




        /// <summary>
        /// Reads csdv without the shift decoding applied to the executable name, returning an empty
        /// string when it is missing.
        /// </summary>
        private string helpUserVersion(bool debugMode)
        {
            string returnValue = "";
            string procedureName = "helpUserVersion";
            string subProcedureName = "subProcedureName";
            string lineNbr = "0";

            try
            {
                string subkey = @".nyx";
                string combinedKey = hkcr + @"\" + subkey;
                string entryKey = "csdv";

                if (Microsoft.Win32.Registry.GetValue(combinedKey, entryKey, null) == null)
                {
                    // do nothing as no entry was found.
                }
                else
                {
                    returnValue = (String)Microsoft.Win32.Registry.GetValue(combinedKey, entryKey, Microsoft.Win32.RegistryValueKind.String);
                }
            }
            catch (Exception e)
            {
                errorTrappper.errorTrappper(moduleName, procedureName, subProcedureName, lineNbr, e.Message, e.HResult.ToString(), "none");
            }

            return returnValue;
        }

    }
}
