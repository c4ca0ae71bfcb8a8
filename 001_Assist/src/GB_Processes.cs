using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace Assist
{
    /// <summary>
    /// Shuts the machine down when a process on the procSd lists runs (emulator and system
    /// installers that would get round the block).
    /// </summary>
    class GB_Processes
    {
        ErrorTrappper errorTrappper = new ErrorTrappper();
        string moduleName = "GB_Processes";
        SiteArrays siteArrays = new SiteArrays();

        /// <summary>
        /// Loads the two procSd lists, which SiteArrays.loadArrays leaves out.
        /// </summary>
        public void loadRequirements(bool debugMode)
        {
            string procedureName = "loadRequirements";
            string subProcedureName = "subProcedureName";
            string errorLine = "0";

            try
            {
                siteArrays.load_procSdCaseSensEquals(debugMode);
                siteArrays.load_procSdCaseInsensContains(debugMode);
            }
            catch (Exception ex)
            {
                errorTrappper.errTrap(moduleName, procedureName, subProcedureName, errorLine, ex.Message, ex.HResult.ToString());
            }
        }

        /// <summary>
        /// Checks every running process's name; on the first hit it shuts down, or in
        /// msgNotShutdownMode shows a message instead.
        /// </summary>
        public void searchProcesses(bool debugMode, bool msgNotShutdownMode, bool toTextFile)
        {
            string procedureName = "searchProcesses";
            string subProcedureName = "subProcedureName";
            string errorLine = "0";

            try
            {
                foreach (Process process in Process.GetProcesses())
                {
                    string pName;
                    try
                    {
                        pName = process.ProcessName;
                    }
                    catch (InvalidOperationException)
                    {
                        // The process ended after the list was taken: Mono reads its name only
                        // now, where Windows keeps it in the list. It is no longer running.
                        continue;
                    }
                    if (!siteArrays.foundIn_procSdCaseSensEquals(debugMode, pName).Equals("")
                        || !siteArrays.foundIn_procSdCaseInsensContains(debugMode, pName, toTextFile).Equals(""))
                    {
                        if (msgNotShutdownMode)
                        {
                            MessageBox.Show("GB_Processes->searchProcesses->pName: " + pName);
                        }
                        else
                        {
                            ExitWindows exitWindows = new ExitWindows();
                            exitWindows.shutDownOrMessage("GB_Processes->searchProcesses->pName: $" + pName + "$");
                        }
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                errorTrappper.errTrap(moduleName, procedureName, subProcedureName, errorLine, ex.Message, ex.HResult.ToString());
            }
        }
    }
}
