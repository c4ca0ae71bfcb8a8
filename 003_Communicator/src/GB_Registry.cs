using System;
using Microsoft.VisualBasic;
using Microsoft.Win32;

namespace Communicator
{
    /// <summary>
    /// Settings store in the registry, using full key paths (hive name plus subkey). Every failure
    /// is logged and turned into an empty result or a skipped write. serverMode and workPath are
    /// taken as the callers give them: the registry is the store.
    /// </summary>
    class GB_Registry
    {
        ErrorTrappper errorTrappper = new ErrorTrappper();

        string moduleName = "GB_Registry";

        /// <summary>
        /// Returns "" both when the value is missing and when reading fails. calledBy goes into the
        /// error report.
        /// </summary>
        public string getString(bool debugMode, bool serverMode, string workPath, string hkey, string subkey, string name, bool option, string calledBy)
        {
            string returnValue = "";
            string procedureName = "getString";
            string subProcedureName = "subProcedureName";
            string errorLine = "0";

            try
            {
                string combinedKey = hkey + @"\" + subkey;

                if (Registry.GetValue(combinedKey, name, null) == null)
                {
                    // do nothing as no entry was found.
                }
                else
                {
                    returnValue = (string)Registry.GetValue(combinedKey, name, RegistryValueKind.String);
                }
            }
            catch (Exception e)
            {
                errorTrappper.errorTrappper(debugMode, moduleName, procedureName, subProcedureName, errorLine, e.Message, e.HResult.ToString(), calledBy);
            }

            return returnValue;
        }

        /// <summary>
        /// SetValue creates the key if it is absent; a denied write is only logged.
        /// </summary>
        public void saveString(bool debugMode, bool serverMode, string workPath, string hkey, string subkey, string name, string value)
        {
            string procedureName = "saveString";
            string subProcedureName = "subProcedureName";
            string errorLine = "0";

            try
            {
                string combinedKey = hkey + @"\" + subkey;
                Registry.SetValue(combinedKey, name, value, RegistryValueKind.String);
            }
            catch (Exception e)
            {
                errorTrappper.errorTrappper(debugMode, moduleName, procedureName, subProcedureName, errorLine, e.Message, e.HResult.ToString(), "none");
            }
        }

        /// <summary>
        /// Gets the decrypted string value from the registry using HKEY_CLASSES_ROOT; an empty stored
        /// value is returned as empty without shifting.
        /// </summary>
        public string getHkcrDecryptedEntryValue(bool debugMode, string subkey, string entry)
        {
            string returnValue = "";
            string procedureName = "getHkcrDecryptedEntryValue";
            string subProcedureName = "subProcedureName";
            string errorLine = "0";

            try
            {
                string entryValue = getString(debugMode, false, GlobalVariables.workPathDoubleBS, "HKEY_CLASSES_ROOT", subkey, entry, false, "GB_Registry->getHkcrDecryptedEntryValue");
                if (entryValue != "")
                {
                    returnValue = subtractOneAscii(debugMode, entryValue);
                }
            }
            catch (Exception e)
            {
                errorTrappper.errorTrappper(debugMode, moduleName, procedureName, subProcedureName, errorLine, e.Message, e.HResult.ToString(), "none");
            }
            return returnValue;
        }

        /// <summary>
        /// Subtracts one from each character code, wrapping -1 to 255.
        /// </summary>
        private string subtractOneAscii(bool debugMode, string toDecrypt)
        {
            string returnValue = "";
            string procedureName = "subtractOneAscii";
            string subProcedureName = "subProcedureName";
            string errorLine = "0";

            try
            {
                foreach (char oneChr in toDecrypt.ToCharArray())
                {
                    int x = Strings.Asc(oneChr) - 1;
                    if (x == -1)
                    {
                        x = 255;
                    }
                    returnValue = returnValue + Strings.Chr(x).ToString();
                }
            }
            catch (Exception e)
            {
                errorTrappper.errorTrappper(debugMode, moduleName, procedureName, subProcedureName, errorLine, e.Message, e.HResult.ToString(), "none");
            }
            return returnValue;
        }
    }
}
