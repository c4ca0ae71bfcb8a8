/*
 * Runs uninstall.exe from a fixed subfolder of the machine-wide CommonApplicationData directory,
 * elevated through GB_Shell, and does nothing when that file is absent.
 */
using System;

namespace Settings
{
    class GB_Uninstall
    {
        private ErrorTrappper errorTrappper = new ErrorTrappper();

        private string moduleName = "GB_Uninstall";
        private InternalConfig internalConfig = new InternalConfig();

        public void uninstall(bool debugMode)
        {
            string procedureName = "uninstall";
            string subProcedureName = "subProcedureName";
            string lineNbr = "0";

            try
            {

                // CommonApplicationData is the all-users data folder, commonly C:\ProgramData, and
                // the uninstaller is looked for in a fixed subfolder of it.
                string commonAppData = Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData);
                string commonAppDataPath = commonAppData + @"\WebCRM2";

                string exeName = commonAppDataPath + @"\uninstall.exe";
                if (System.IO.File.Exists(exeName))
                {

                    GB_Shell gb_shell = new GB_Shell();
                    // The folder and file name are passed separately and rejoined by GB_Shell. The
                    // call blocks until the uninstaller exits, and the fixed argument string is
                    // passed on unchanged.
                    gb_shell.runProcessAsAdmin(debugMode, commonAppDataPath, "uninstall.exe", "hkyurdrt");
                }

            }
            catch (Exception e)
            {
                errorTrappper.errorTrappper(moduleName, procedureName, subProcedureName, lineNbr, e.Message, e.HResult.ToString(), "none");
            }
        }
    }
}
