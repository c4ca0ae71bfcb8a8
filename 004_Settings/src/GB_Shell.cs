/*
 * Starts an executable through the Windows shell with the runas verb, which requests elevation,
 * and blocks until the program exits.
 */
using System;

namespace Settings
{
    class GB_Shell
    {
        private ErrorTrappper errorTrappper = new ErrorTrappper();
        private string moduleName = "GB_Shell";
        private InternalConfig internalConfig = new InternalConfig();

        public void runProcessAsAdmin(bool debugMode, string workingDirectory, string exeName, string parameters)
        {
            string procedureName = "getLogicalDiskInfo";
            string subProcedureName = "subProcedureName";
            string lineNbr = "0";

            try
            {
                System.Diagnostics.ProcessStartInfo proc = new System.Diagnostics.ProcessStartInfo();
                // Verb and ErrorDialog only take effect when UseShellExecute is true.
                proc.UseShellExecute = true;
                proc.WorkingDirectory = workingDirectory;
                proc.FileName = System.IO.Path.Combine(@workingDirectory, exeName);
                proc.Verb = "runas";
                proc.Arguments = parameters;
                proc.ErrorDialog = true;

                System.Diagnostics.Process processObj = System.Diagnostics.Process.Start(proc);
                // The caller blocks here until the started program finishes. If Process.Start
                // returns null, this call throws and the exception lands in the general catch.
                processObj.WaitForExit();
                processObj.Dispose();
            }
            catch (System.ComponentModel.Win32Exception ex)
            {
                errorTrappper.errorTrappper(moduleName, procedureName, subProcedureName, lineNbr, ex.Message, ex.HResult.ToString(), "none");
            }
            catch (Exception e)
            {
                if (debugMode)
                {
                    errorTrappper.errorTrappper(moduleName, procedureName, subProcedureName, lineNbr, e.Message, e.HResult.ToString(), "none");
                }

            }


        }
    }
}
