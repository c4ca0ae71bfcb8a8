using System;
using Microsoft.Win32;

namespace Assist
{
    ///<summary>
    ///Settings store in the registry
    ///</summary>
    class GB_Registry
    {
        private ErrorTrappper errorTrappper = new ErrorTrappper();
        private string moduleName = "GB_Registry";

        ///<summary>
        ///Saves a string value to a specific hkeyType and subkey on the registry
        ///</summary>
        public void saveString(string hkey, string subkey, string name, string value)
        {
            string procedureName = "saveString";
            string subProcedureName = "subProcedureName";
            string errorLine = "0";

            try
            {
                // SetValue creates missing subkeys and overwrites an existing value.
                Registry.SetValue(hkey + "\\" + subkey, name, value, RegistryValueKind.String);
            }
            catch (Exception ex)
            {
                errorTrappper.errTrap(moduleName, procedureName, subProcedureName, errorLine, ex.Message, ex.HResult.ToString());
            }
        }

        ///<summary>
        ///Obtains a string value from registry key HKEY_CLASSES_ROOT\.nyx and decrypts it; a
        ///missing or empty value gives ""
        ///</summary>
        public string decryptedEntryValue(bool debugMode, string entry)
        {
            string returnValue = "";
            string procedureName = "decryptedEntryValue";
            string subProcedureName = "subProcedureName";
            string errorLine = "0";

            try
            {
                object entryValue = Registry.GetValue(@"HKEY_CLASSES_ROOT\.nyx", entry, null);
                if (entryValue != null && (string)entryValue != "")
                {
                    Crypt crypt = new Crypt();
                    returnValue = crypt.subtractOneAscii(debugMode, (string)entryValue);
                }
            }
            catch (Exception ex)
            {
                errorTrappper.errTrap(moduleName, procedureName, subProcedureName, errorLine, ex.Message, ex.HResult.ToString());
            }
            return returnValue;
        }
    }
}
