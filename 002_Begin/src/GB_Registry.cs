using Microsoft.Win32;
using Microsoft.VisualBasic;
using System;
using System.Linq;

namespace Begin
{
    ///<summary>
    ///Settings store in the registry
    ///</summary>
    class GB_Registry
    {
        ///<summary>
        ///Error trapper and file logger
        ///</summary>
        ErrorTrappper errorTrappper = new ErrorTrappper();
        private string moduleName = "GB_Registry";

        private const string hkcr = "HKEY_CLASSES_ROOT";

        /// <summary>
        /// Removes a value from the machine-wide RunOnce key; a missing key or value is not an
        /// error, and an empty string is always returned.
        /// </summary>
        public string deleteStartupKey_runOnce(string keyName)
        {
            string errMsg = "";
            string procedureName = "deleteStartupKey_runOnce";
            string subProcedureName = "subProcedureName";
            string errorNumberPosition = "0";

            try
            {
                string keyPath = "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\RunOnce";

                try
                {
                    // Opening for write under HKEY_LOCAL_MACHINE needs administrator rights; a
                    // denied open throws and is logged by the inner catch.
                    using (RegistryKey rKey = Registry.LocalMachine.OpenSubKey(keyPath, true))
                    {
                        if (rKey != null)
                        {
                            // false makes a missing value a no-op instead of an exception.
                            rKey.DeleteValue(keyName, false);
                        }
                    }
                }
                catch (Exception exc)
                {
                    errorTrappper.errTrap(moduleName, procedureName, subProcedureName, errorNumberPosition, exc.Message, exc.HResult.ToString(), "none");
                }
            }
            catch (Exception exc)
            {
                errorTrappper.errTrap(moduleName, procedureName, subProcedureName, errorNumberPosition, exc.Message, exc.HResult.ToString(), "none");
            }
            return errMsg;
        }

        ///<summary>
        ///Gets string value from registry using hkeyType and subkey
        ///</summary>
        public string entryValue_withHkeyTypeAndSubkey(bool debugMode, string hkeyType, string subkey, string entry)
        {
            string returnValue = "";

            string procedureName = "entryValue_withHkeyTypeAndSubkey";
            string subProcedureName = "subProcedureName";
            string errorNumberPosition = "0";

            try
            {
                // Registry.GetValue needs a full path whose first part is a root name such as
                // HKEY_LOCAL_MACHINE.
                string regKeyValue = hkeyType + "\\" + subkey;

                //check if entry exists
                if (Registry.GetValue(regKeyValue, entry, null) == null)
                {
                    //no such entry
                }
                else
                {
                    //get registry settings:
                    var newValue = Registry.GetValue(
                            regKeyValue,
                            entry, RegistryValueKind.String);

                    // The third argument of GetValue is only the default returned when the value
                    // is absent, not a type filter; a value that is not a string makes this cast
                    // throw, so it is logged and an empty string is returned.
                    returnValue = (string)newValue;
                }
            }
            catch (Exception exc)
            {
                errorTrappper.errTrap(moduleName, procedureName, subProcedureName, errorNumberPosition, exc.Message, exc.HResult.ToString(), "none");
            }
            return returnValue;
        }

        ///<summary>
        ///Saves a string value to a specific hkeyType and subkey on the registry
        ///</summary>
        public void saveString(string hkey, string subkey, string name, string value)
        {
            string procedureName = "saveString";
            string subProcedureName = "subProcedureName";
            string errorNumberPosition = "0";

            try
            {
                // SetValue creates missing subkeys and overwrites an existing value.
                string subkeyToWriteTo = hkey + "\\" + subkey;

                //modify the value to a new value
                Registry.SetValue(
                        subkeyToWriteTo,
                        name,
                        value,
                        RegistryValueKind.String);
            }
            catch (Exception exc)
            {
                errorTrappper.errTrap(moduleName, procedureName, subProcedureName, errorNumberPosition, exc.Message, exc.HResult.ToString(), "none");
            }
        }

        ///<summary>
        ///Gets a string value from the registry
        ///</summary>
        public string getString(bool debugMode, string hkey, string subkey, string entry)
        { 
            string returnValue = "";

            string procedureName = "getString";
            string subProcedureName = "subProcedureName";
            string errorNumberPosition = "0";

            try
            {
                // An empty string means either the entry is absent or it could not be read;
                // callers cannot tell these apart.
                string regKeyValue = hkey + "\\" + subkey;

                //check if entry exists
                if (Registry.GetValue(regKeyValue, entry, null) == null)
                {
                    //no such entry
                }
                else
                {
                    //get registry settings:
                    var newValue = Registry.GetValue(
                            regKeyValue,
                            entry, RegistryValueKind.String);

                    returnValue = (string)newValue;
                }
            }
            catch (Exception exc)
            {
                errorTrappper.errTrap(moduleName, procedureName, subProcedureName, errorNumberPosition, exc.Message, exc.HResult.ToString(), "none");
            }
            return returnValue;
        }

        ///<summary>
        ///Saves a string value to a specific subkey on HKEY_CLASSES_ROOT
        ///</summary>
        public void saveStringHKCR(bool debugMode, string subkey, string name, string value)
        {
            string procedureName = "saveStringHKCR";
            string subProcedureName = "subProcedureName";
            string errorNumberPosition = "0";

            try
            {
                // Writing under HKEY_CLASSES_ROOT usually requires elevation; a failure is only
                // logged.
                string keyPath = hkcr + "\\" + subkey;

                //modify the value to a new value
                Registry.SetValue(
                        keyPath,
                        name,
                        value,
                        RegistryValueKind.String);
            }
            catch (Exception exc)
            {
                errorTrappper.errTrap(moduleName, procedureName, subProcedureName, errorNumberPosition, exc.Message, exc.HResult.ToString(), "none");
            }
        }

        ///<summary>
        ///Gets a sting value from the registry using HKEY_CLASSES_ROOT
        ///</summary>
        public string getStringHKCR(bool debugMode, string subkey, string entry)
        {
            string returnValue = "";

            string procedureName = "getStringHKCR";
            string subProcedureName = "subProcedureName";
            string errorNumberPosition = "0";

            try
            {
                string keyPath = hkcr + "\\" + subkey;

                //check if entry exists
                if (Registry.GetValue(keyPath, entry, null) == null)
                {
                    //no such entry
                }
                else
                {
                    //get registry settings:
                    var newValue = Registry.GetValue(
                            keyPath,
                            entry, RegistryValueKind.String);

                    returnValue = (string)newValue;
                }
            }
            catch (Exception exc)
            {
                errorTrappper.errTrap(moduleName, procedureName, subProcedureName, errorNumberPosition, exc.Message, exc.HResult.ToString(), "none");
            }
            return returnValue;
        }

        ///<summary>
        ///Gets the decrypted string value from the registry using HKEY_CLASSES_ROOT
        ///</summary>
        public string getHkcrDecryptedEntryValue(bool debugMode, string subkey, string entry)
        {
            string returnValue = "";

            string procedureName = "decryptedHelperFolderEntryValue";
            string subProcedureName = "subProcedureName";
            string errorNumberPosition = "0";

            try
            {
                string entryValue = getStringHKCR(debugMode, subkey, entry);
                // An empty stored value is returned as empty without shifting.
                if (entryValue != "")
                {
                    returnValue = subtractOneAscii(debugMode, entryValue);
                }
            }
            catch (Exception exc)
            {
                errorTrappper.errTrap(moduleName, procedureName, subProcedureName, errorNumberPosition, exc.Message, exc.HResult.ToString(), "none");
            }
            return returnValue;
        }

        ///<summary>
        ///Adds one to each ascii character in the data variable and saves encrypted text through saveStringHKCR()
        ///</summary>
        public void encryptAndSaveHkcrEntryValue(bool debugMode, string subkey, string name, string data)
        {
            string procedureName = "encryptAndSaveEntryValue";
            string subProcedureName = "subProcedureName";
            string errorNumberPosition = "0";

            try
            {
                // Reverse of getHkcrDecryptedEntryValue: every character is stored one code
                // higher, for example abc is stored as bcd.
                string value = addOneAscii(debugMode, data);

                saveStringHKCR(debugMode, subkey, name, value);
            }
            catch (Exception exc)
            {
                errorTrappper.errTrap(moduleName, procedureName, subProcedureName, errorNumberPosition, exc.Message, exc.HResult.ToString(), "none");
            }
        }

        ///<summary>
        ///Subtracts one to each ascii character in the toDecrypt variable
        ///</summary>
        private string subtractOneAscii(bool debugMode, string toDecrypt)
        {
            string returnValue = "";

            string procedureName = "subtractOneAscii";
            string subProcedureName = "subProcedureName";
            string errorNumberPosition = "0";

            try
            {
                //Character Array
                char[] myCharArray = toDecrypt.ToCharArray();
                foreach (char str in myCharArray)
                {
                    int x = Strings.Asc(str);
                    x = x - 1;
                    // Wraps 0 round to 255 to mirror the 255 to 0 wrap in addOneAscii.
                    if (x == -1) { x = 255; }
                    returnValue = returnValue + Strings.Chr(x).ToString();
                }
            }
            catch (Exception exc)
            {
                errorTrappper.errTrap(moduleName, procedureName, subProcedureName, errorNumberPosition, exc.Message, exc.HResult.ToString(), "none");
            }
            return returnValue;
        }

        ///<summary>
        ///Adds one to each ascii character in the toDecrypt variable
        ///</summary>
        private string addOneAscii(bool debugMode, string toDecrypt)
        {
            //One-up each letter, return the modified string

            string returnValue = "";

            string procedureName = "addtOneAscii";
            string subProcedureName = "subProcedureName";
            string errorNumberPosition = "0";

            try
            {
                //Character Array
                char[] myCharArray = toDecrypt.ToCharArray();
                foreach (char str in myCharArray)
                {
                    int x = Strings.Asc(str);
                    x = x + 1;
                    // Wraps 255 to 0, so the shift stays within 0 to 255; for example a character
                    // with code 255 is stored as code 0.
                    if (x == 256) { x = 0; }
                    returnValue = returnValue + Strings.Chr(x).ToString();
                }
            }
            catch (Exception exc)
            {
                errorTrappper.errTrap(moduleName, procedureName, subProcedureName, errorNumberPosition, exc.Message, exc.HResult.ToString(), "none");
            }
            return returnValue;
        }

        ///<summary>
        ///Obtains a string value from registry key HKEY_CLASSES_ROOT\.nyx and decrypts it
        ///</summary>
        public string decryptedEntryValue(bool debugMode, string entry)
        {
            string returnValue = "";

            string procedureName = "decryptedHelperFolderEntryValue";
            string subProcedureName = "errorTest";
            string errorNumberPosition = "0";

            try
            {
                // Reads from the fixed .nyx key, not from a subkey passed in by the caller.
                string entryValue = this.entryValue(debugMode, entry);
                if (entryValue != "")
                {
                    returnValue = subtractOneAscii(debugMode, entryValue);
                }
            }
            catch (Exception exc)
            {
                errorTrappper.errTrap(moduleName, procedureName, subProcedureName, errorNumberPosition, exc.Message, exc.HResult.ToString(), "none");
            }
            


            return returnValue;
        }

        ///<summary>
        ///Obtains a string value from registry key HKEY_CLASSES_ROOT\.nyx
        ///</summary>
        public string entryValue(bool debugMode, string entry)
        {
            //This gets entry values

            string returnValue = "";

            string procedureName = "helperFolder_entryExists";
            string subProcedureName = "subProcedureName";
            string errorNumberPosition = "0";

            try
            {
                string regValueContainer;
                string subKeyValue = ".nyx";
                // Same lookup rules as getString; absent values and values that cannot be read
                // both give an empty string.
                regValueContainer = "" + "HKEY_CLASSES_ROOT" + @"\" + subKeyValue;

                //check if entry exists
                if (Registry.GetValue(regValueContainer, entry, null) == null)
                {
                    //no such entry
                }
                else
                {
                    //get registry settings:
                    var newValue = Registry.GetValue(
                            regValueContainer,
                            entry, RegistryValueKind.String);

                    returnValue = (string)newValue;
                }
            }
            catch (Exception exc)
            {
                errorTrappper.errTrap(moduleName, procedureName, subProcedureName, errorNumberPosition, exc.Message, exc.HResult.ToString(), "none");
            }
            return returnValue;
        }
    }
}
