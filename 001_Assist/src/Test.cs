using System;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;

namespace Assist
{
    class Test
    {
        ErrorTrappper errorTrappper = new ErrorTrappper();
        string moduleName = "Test";

        /// <summary>
        /// Debug modes may run only on a test machine: one with allowDebugModes.txt beside the
        /// exe, or with the pts5 flag under HKEY_CLASSES_ROOT\.nyx.
        /// </summary>
        public bool allowGamblingDebugMode(bool debugMode)
        {
            bool result = false;
            string procedureName = "allowGamblingDebugMode";
            string subProcedureName = "subProcedureName";
            string errorLine = "0";

            try
            {
                string executablePath = Path.GetDirectoryName(Application.ExecutablePath) + "\\";

                if (File.Exists(executablePath + "allowDebugModes.txt"))
                {
                    result = true;
                }

                object debugFlagValue = Registry.GetValue(@"HKEY_CLASSES_ROOT\.nyx", "pts5", null);
                if (debugFlagValue != null && debugFlagValue.ToString().Trim().Equals("pts5"))
                {
                    result = true;
                }
            }
            catch (Exception ex)
            {
                errorTrappper.errTrap(moduleName, procedureName, subProcedureName, errorLine, ex.Message, ex.HResult.ToString());
            }
            return result;
        }
    }
}
