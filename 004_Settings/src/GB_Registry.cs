/*
 * Reads and writes string values in the Windows registry through Microsoft.Win32.Registry, joining
 * a root name such as HKEY_LOCAL_MACHINE and a subkey path into one key name. Several methods are
 * fixed to HKEY_CLASSES_ROOT\.nyx. Two private helpers apply a reversible one-step character
 * shift: encryptAndSaveHkcrEntryValue shifts up before writing, and decryptedEntryValue shifts
 * down after reading. A missing key or value, or any exception, yields an empty string, and
 * exceptions are handed to errorTrappper rather than thrown.
 */
using System;

namespace Settings
{
    class GB_Registry
    {

        private ErrorTrappper errorTrappper = new ErrorTrappper();

        private string moduleName = "GB_Registry";
        private InternalConfig internalConfig = new InternalConfig();


        private const string hkcr = "HKEY_CLASSES_ROOT";


        /// <summary>
        /// hkeyType must be a full root name, because Registry.GetValue rejects any other prefix.
        /// For example, HKEY_LOCAL_MACHINE and Software\gbsettings combine into
        /// HKEY_LOCAL_MACHINE\Software\gbsettings.
        /// </summary>
        public string getString(bool debugMode, string hkeyType, string subkey, string name)
        {
            string returnValue = "";
            string procedureName = "getString";
            string subProcedureName = "subProcedureName";
            string lineNbr = "0";


            try
            {
                string combinedKey = hkeyType + @"\" + subkey;

                // With a null default, GetValue returns null both when the key is absent and when
                // the value is absent, so either case leaves the result empty.
                if (Microsoft.Win32.Registry.GetValue(combinedKey, name, null) == null)
                {
                    // do nothing as no entry was found.
                }
                else
                {
                    // The cast throws for non-string data such as a DWORD value, and the catch
                    // then leaves the result empty.
                    returnValue = (string)Microsoft.Win32.Registry.GetValue(combinedKey, name, Microsoft.Win32.RegistryValueKind.String);
                }

            }
            catch (Exception e)
            {
                errorTrappper.errorTrappper(moduleName, procedureName, subProcedureName, lineNbr, e.Message, e.HResult.ToString(), "none");
            }

            return returnValue;
        }






        /// <summary>
        /// Registry.SetValue creates the key if it does not exist and stores the value as REG_SZ. A
        /// write the process is not permitted to make throws, and the exception is handed to
        /// errorTrappper.
        /// </summary>
        public void saveString(bool debugMode, string hkeyType, string subkey, string name, string value)
        {
            string procedureName = "saveString";
            string subProcedureName = "subProcedureName";
            string lineNbr = "0";


            try
            {
                string combinedKey = hkeyType + @"\" + subkey;
                Microsoft.Win32.Registry.SetValue(combinedKey, name, value, Microsoft.Win32.RegistryValueKind.String);

            }
            catch (Exception e)
            {
                errorTrappper.errorTrappper(moduleName, procedureName, subProcedureName, lineNbr, e.Message, e.HResult.ToString(), "none");
            }
        }


        /// <summary>
        /// Shifts each character of data up by one and stores the result under
        /// HKEY_CLASSES_ROOT\subkey. decryptedEntryValue reads it back only when subkey is .nyx.
        /// </summary>
        public void encryptAndSaveHkcrEntryValue(bool debugMode, string subkey, string name, string data)
        {
            string procedureName = "encryptAndSaveEntryValue";
            string subProcedureName = "subProcedureName";
            string lineNbr = "0";
            try
            {
                string encryptedString = addOneAscii(debugMode, data);
                saveStringHKCR(debugMode, subkey, name, encryptedString);
            }
            catch (Exception e)
            {
                errorTrappper.errorTrappper(moduleName, procedureName, subProcedureName, lineNbr, e.Message, e.HResult.ToString(), "none");
            }
        }

        /// <summary>
        /// Takes each character's code from Microsoft.VisualBasic.Strings.Asc, adds one, wraps 255
        /// to 0 and rebuilds the character with Chr. For example, Az becomes B{ (65 to 66, 122 to
        /// 123).
        /// </summary>
        private string addOneAscii(bool debugMode, string toDecrypt)
        {
            string buildNbr = "";
            string procedureName = "addtOneAscii";
            string subProcedureName = "subProcedureName";
            string lineNbr = "0";

            try
            {
                Char[] wordArray = toDecrypt.ToCharArray();
                foreach (char oneChr in wordArray)
                {
                    int numVal = Microsoft.VisualBasic.Strings.Asc(oneChr);
                    numVal += 1;
                    if (numVal == 256)
                    {
                        numVal = 0;
                    }
                    buildNbr = buildNbr + Microsoft.VisualBasic.Strings.Chr(numVal).ToString();
                }


            }
            catch (Exception e)
            {
                errorTrappper.errorTrappper(moduleName, procedureName, subProcedureName, lineNbr, e.Message, e.HResult.ToString(), "none");
            }

            return buildNbr;
        }

        /// <summary>
        /// Performs the same read as getString, with the root and subkey supplied by the caller.
        /// </summary>
        public string entryValue_withHkeyTypeAndSubkey(bool debugMode, string hkeyType, string subkey, string entry)
        {
            string returnValue = "";
            string procedureName = "entryValue_withHkeyTypeAndSubkey";
            string subProcedureName = "subProcedureName";
            string lineNbr = "0";


            try
            {
                string combinedKey = hkeyType + @"\" + subkey;

                if (Microsoft.Win32.Registry.GetValue(combinedKey, entry, null) == null)
                {
                    // do nothing as no entry was found.
                }
                else
                {
                    returnValue = (string)Microsoft.Win32.Registry.GetValue(combinedKey, entry, Microsoft.Win32.RegistryValueKind.String);
                }


            }
            catch (Exception e)
            {
                errorTrappper.errorTrappper(moduleName, procedureName, subProcedureName, lineNbr, e.Message, e.HResult.ToString(), "none");
            }

            return returnValue;
        }


        /// <summary>
        /// Works like saveString with the root fixed to HKEY_CLASSES_ROOT.
        /// </summary>
        public void saveStringHKCR(bool debugMode, string subkey, string name, string value)
        {
            string procedureName = "saveValue";
            string subProcedureName = "subProcedureName";
            string lineNbr = "0";


            try
            {
                string combinedKey = "HKEY_CLASSES_ROOT" + @"\" + subkey;
                Microsoft.Win32.Registry.SetValue(combinedKey, name, value, Microsoft.Win32.RegistryValueKind.String);


            }
            catch (Exception e)
            {
                errorTrappper.errorTrappper(moduleName, procedureName, subProcedureName, lineNbr, e.Message, e.HResult.ToString(), "none");
            }
        }

        /// <summary>
        /// Returns the stored text of an entry under the fixed key HKEY_CLASSES_ROOT\.nyx,
        /// unchanged, or an empty string when the entry is absent.
        /// </summary>
        public string entryValue(bool debugMode, string entry)
        {
            string returnValue = "";
            string procedureName = "entryValue";
            string subProcedureName = "subProcedureName";
            string lineNbr = "0";


            try
            {

                string subkey = @".nyx";
                string combinedKey = @"HKEY_CLASSES_ROOT\" + subkey;

                if (Microsoft.Win32.Registry.GetValue(combinedKey, entry, null) == null)
                {
                    // do nothing as no entry was found.
                }
                else
                {
                    returnValue = (string)Microsoft.Win32.Registry.GetValue(combinedKey, entry, Microsoft.Win32.RegistryValueKind.String);
                }


            }
            catch (Exception e)
            {
                errorTrappper.errorTrappper(moduleName, procedureName, subProcedureName, lineNbr, e.Message, e.HResult.ToString(), "none");
            }

            return returnValue;
        }


        /// <summary>
        /// Reads the entry through entryValue and undoes the upward shift. An empty value is
        /// returned as is, without decoding.
        /// </summary>
        public string decryptedEntryValue(bool debugMode, string entry)
        {
            string returnValue = "";
            string procedureName = "decryptedHelperFolderEntryValue";
            string subProcedureName = "errorTest";
            string lineNbr = "0";

            try
            {
                string unsecureHelperFolderPath = entryValue(debugMode, entry);

                if (unsecureHelperFolderPath != "")
                {
                    returnValue = subtractOneAscii(debugMode, unsecureHelperFolderPath);
                }

            }
            catch (Exception e)
            {
                errorTrappper.errorTrappper(moduleName, procedureName, subProcedureName, lineNbr, e.Message, e.HResult.ToString(), "none");
            }

            return returnValue;
        }


        /// <summary>
        /// Inverse of addOneAscii: lowers each code by one and wraps -1 to 255. So B{ becomes Az,
        /// and a stored code of 0 turns back into 255.
        /// </summary>
        private string subtractOneAscii(bool debugMode, string toDecrypt)
        {
            string buildNbr = "";
            string procedureName = "subtractOneAscii";
            string subProcedureName = "errorTest";
            string lineNbr = "0";

            try
            {
                Char[] wordArray = toDecrypt.ToCharArray();
                foreach (char oneChr in wordArray)
                {
                    int numVal = Microsoft.VisualBasic.Strings.Asc(oneChr);
                    numVal -= 1;
                    if (numVal == -1)
                    {
                        numVal = 255;
                    }
                    buildNbr = buildNbr + Microsoft.VisualBasic.Strings.Chr(numVal).ToString();
                }


            }
            catch (Exception e)
            {
                errorTrappper.errorTrappper(moduleName, procedureName, subProcedureName, lineNbr, e.Message, e.HResult.ToString(), "none");
            }

            return buildNbr;
        }

    }
}
