using System;
using Microsoft.VisualBasic;
using System.Windows.Forms;
using System.IO;

namespace Communicator
{
    class Test
    {
        ErrorTrappper errorTrappper = new ErrorTrappper();

        string moduleName = "Test";
        public Boolean allowDebugModes(Boolean serverMode, string calledBy)
        {
            Boolean result = false;

            try
            {
                string executablePath = Path.GetDirectoryName(Application.ExecutablePath) + "\\";

                if (File.Exists(executablePath + "allowDebugModes.txt"))
                {
                    result = true;
                }

                GB_Registry gbRegistry = new GB_Registry();

                string workPathDoubleBackslash = executablePath + "\\" + GetType().Namespace + "\\";
                string debugFlagValue = gbRegistry.getString(false, serverMode, workPathDoubleBackslash, "HKEY_CLASSES_ROOT", ".nyx", "pts5", false, "Test->allowDebugModes").Trim();
                if (debugFlagValue.Equals("pts5"))
                {
                    result = true;
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("Please contact us and quote ADM: " + e.Message);
            }
            return result;
        }

        public Boolean isTestDevice()
        {
            Boolean result = false;

            try
            {
                WMI wmi = new WMI();
                string motherBoardID = wmi.getMotherBoardID();

                if (motherBoardID.Equals(".H7R63G3.CNCMC0018D0B33."))
                {
                    result = true;
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("Please contact us and quote ITD: " + e.Message);
            }
            return result;
        }
    }
}
