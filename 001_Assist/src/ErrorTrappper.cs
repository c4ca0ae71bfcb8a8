using System;
using Microsoft.VisualBasic.Logging;
using System.IO;
using System.Windows.Forms;

namespace Assist
{
    /// <summary>
    /// Reports errors according to InternalConfig.icDebugMode. Every call also records the error as
    /// JSON in lastError and as text in the registry.
    /// </summary>
    class ErrorTrappper
    {
        private string lastError = "";
        public bool debugMode;

        public void setDebugMode(bool mDebugMode)
        {
            debugMode = mDebugMode;
        }

        public string getLastError()
        {
            return lastError;
        }

        /// <summary>
        /// The registry value "rememberGenErr" is overwritten on every call, so it only ever holds
        /// the latest error.
        /// </summary>
        public void errTrap(string moduleName, string procedureName, string subProcedureName, string errorLine, string errorDescription, string errorNumber, string optionalInfomation="none") {

            string returnString = "moduleName: " + moduleName + Environment.NewLine + "procedureName: " + procedureName + Environment.NewLine +
                "subProcedureName: " + subProcedureName + Environment.NewLine + "errorLine: " + errorLine + Environment.NewLine + "errorDescription: " + errorDescription + Environment.NewLine +
                "errorNumber: " + errorNumber + Environment.NewLine + "optionalInfomation: " + optionalInfomation;

            string returnStringLessModuleAndProc = "subProcedureName: " + subProcedureName + Environment.NewLine + "errorLine: " + errorLine + Environment.NewLine + "errorDescription: " + errorDescription + Environment.NewLine +
                "errorNumber: " + errorNumber + Environment.NewLine + "optionalInfomation: " + optionalInfomation;


            // Both event-viewer modes currently do nothing here, but they still reach the JSON and
            // registry steps below.
            switch (InternalConfig.icDebugMode)
            {
                case InternalConfig.DebugMode.DoNothing:
                    break;
                case InternalConfig.DebugMode.DisplayMessage:
                    MessageBox.Show(returnString);
                    break;
                case InternalConfig.DebugMode.SendToFile:
                    sendToFile(moduleName, procedureName, returnStringLessModuleAndProc);
                    break;
                case InternalConfig.DebugMode.DisplayMessageAndSendToFile:
                    MessageBox.Show(returnString);
                    sendToFile(moduleName, procedureName, returnStringLessModuleAndProc);
                    break;
                case InternalConfig.DebugMode.SendToEventViewer:
                    break;
                case InternalConfig.DebugMode.SendToEventViewerAndSendToFile:
                    break;

                default:
                    Console.WriteLine("Unknown Debug Mode");
                    break;
            }


            // Values are concatenated without escaping. A quote or backslash in, for example,
            // errorDescription produces invalid JSON.
            string msg = @"[{""moduleName"":""" + moduleName + @""",""procedureName"":""" + procedureName + @""",""subProcedureName"":""" + subProcedureName + @""",""errorLine"":""" + errorLine + @""",""errorDescription"":""" + errorDescription + @""",""errorNumber"":""" + errorNumber + @""",""optionalInfomation"":""" + optionalInfomation + @"""}]";
            lastError = msg;

            GB_Registry reg = new GB_Registry();
            String error = @"moduleName - " + moduleName + " - procedureName - " + procedureName + " - subProcedureName - " + subProcedureName + " - errorLine - " + errorLine + " - errorDescription - " +
                errorDescription + " - errorNumber - " + errorNumber + " - optionalInfomation - " + optionalInfomation;
            reg.saveString(InternalConfig.errTrap_HkeyType, InternalConfig.errTrap_regSubkey, "rememberGenErr", error);
        }

        /// <summary>
        /// Appends to one file per app, module and procedure in c:\temp. Nothing is written if that
        /// folder does not exist, and the folder is never created.
        /// </summary>
        private void sendToFile(string modName, string procName, string errInfo)
        {
            string sendToFilePath = @"c:\temp";
            string fname = AppDomain.CurrentDomain.FriendlyName;
            string appName = Path.GetFileNameWithoutExtension(fname);
            if (Directory.Exists(sendToFilePath))
            {
                using (StreamWriter sw = File.AppendText(sendToFilePath + @"\errorToFile_" + appName + "_" + modName + "_" + procName + ".txt"))
                {
                    sw.WriteLine(errInfo + Environment.NewLine + @"======== ======== ========" + Environment.NewLine + Environment.NewLine);
                }
            }
        }

        /// <summary>
        /// Looks for gbLiveReport.txt in the temp folder at the root of the system drive. For
        /// example, a system path of "C:\Windows\system32" gives "C:\" and then "C:\\temp". Any
        /// exception yields false.
        /// </summary>
        public bool liveReportFileExists()
        {
            Boolean foundFile = false;
            try
            {
                string path = Environment.GetFolderPath(Environment.SpecialFolder.System);
                string rootPath = path.Substring(0, 3);
                string fPath = rootPath + @"\temp";

                if (Directory.Exists(fPath))
                {
                    if (File.Exists(fPath + @"\gbLiveReport.txt") == true)
                    {
                        foundFile = true;
                    }
                }
                else
                {
                    /*
                     * If this folder does not exist I know that either Release Manager call this procedure 
                     * (in which case I don't want a message box to appear).
                     * or the installer has not executed.
                     */
                }
            }
            catch (Exception)
            {
            }

            return foundFile;
        }
    }
}
