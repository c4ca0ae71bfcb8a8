/*
 * Records an error report in several forms at once. errTrap builds a multi-line text for display,
 * a shorter text for a log file, a one-element JSON array kept as the last error, and a
 * single-line summary for the registry. InternalConfig.icDebugMode, read on each call, decides
 * whether the display text is shown in a message box, appended to a file under c:\temp, both, or
 * neither. The JSON and registry steps run after the switch in every mode. liveReportFileExists
 * separately checks for a marker file in the temp folder on the system drive.
 */
namespace Begin
{
    using System;
    using System.Web;
    using System.Windows.Forms;

    class ErrorTrappper
    {
        /// <summary>
        /// Empty until the first errTrap call; each later call replaces it, so getLastError returns
        /// only the most recent report.
        /// </summary>
        private string lastError = "";

        public string getLastError()
        {
            return lastError;
        }

        public void errTrap(string moduleName, string procedureName, string subProcedureName, string errorLine, string errorDescription, string errorNumber = "0", string optionalInfomation = "none")
        {
            string traceMessageDisplay = "moduleName: " + moduleName + Environment.NewLine + "procedureName: " + procedureName + Environment.NewLine;
            traceMessageDisplay = traceMessageDisplay + "subProcedureName: " + subProcedureName + Environment.NewLine + "errorLine: " + errorLine + Environment.NewLine;
            traceMessageDisplay = traceMessageDisplay + "errorDescription: " + errorDescription + Environment.NewLine + "errorNumber: " + errorNumber + Environment.NewLine;
            traceMessageDisplay = traceMessageDisplay + "optionalInfomation: " + optionalInfomation;

            // Module and procedure names are left out here because sendToFile puts them into the
            // log file's name instead.
            string traceMessageSend = "subProcedureName: " + subProcedureName + Environment.NewLine + "errorLine: " + errorLine + Environment.NewLine;
            traceMessageSend = traceMessageSend + "errorDescription: " + errorDescription + Environment.NewLine + "errorNumber: " + errorNumber + Environment.NewLine;
            traceMessageSend = traceMessageSend + "optionalInfomation: " + optionalInfomation;

            // The default branch only writes a note to the console, so an unrecognized mode still
            // reaches the JSON and registry steps.
            switch (InternalConfig.icDebugMode)
            {
                case InternalConfig.DebugMode.DoNothing:
                    break;
                case InternalConfig.DebugMode.DisplayMessage:
                    MessageBox.Show(traceMessageDisplay);
                    break;
                case InternalConfig.DebugMode.SendToFile:
                    sendToFile(moduleName, procedureName, traceMessageSend);
                    break;
                case InternalConfig.DebugMode.DisplayMessageAndSendToFile:
                    MessageBox.Show(traceMessageDisplay);
                    sendToFile(moduleName, procedureName, traceMessageSend);
                    break;
                case InternalConfig.DebugMode.SendToEventViewer:
                    break;
                case InternalConfig.DebugMode.SendToEventViewerAndSendToFile:
                    break;
                default:
                    Console.WriteLine("Unknown Debug Mode");
                    break;
            }
            // Values are escaped as JSON string text, so a quote or backslash in any argument, such
            // as a file path, keeps the array valid.
            string jsonData = "[{\"moduleName\":\"" + HttpUtility.JavaScriptStringEncode(moduleName) + "\",\"procedureName\":\"" + HttpUtility.JavaScriptStringEncode(procedureName);
            jsonData = jsonData + "\",\"subProcedureName\":\"" + HttpUtility.JavaScriptStringEncode(subProcedureName) + "\",\"errorLine\":\"" + HttpUtility.JavaScriptStringEncode(errorLine);
            jsonData = jsonData + "\",\"errorDescription\":\"" + HttpUtility.JavaScriptStringEncode(errorDescription) + "\",\"errorNumber\":\"" + HttpUtility.JavaScriptStringEncode(errorNumber);
            jsonData = jsonData + "\",\"optionalInfomation\":\"" + HttpUtility.JavaScriptStringEncode(optionalInfomation) + "\"}]";
            // Wrapping the report in a one-element array keeps lastError a valid JSON document.
            lastError = jsonData;

            GB_Registry rgSys = new GB_Registry();
            // These values are joined with " - " separators and are not escaped, unlike the JSON
            // above.
            string regErrInfo = "moduleName - " + moduleName + " - procedureName - " + procedureName + " - subProcedureName - " + subProcedureName;
            regErrInfo = regErrInfo + " - errorLine - " + errorLine + " - errorDescription - " + errorDescription;
            regErrInfo = regErrInfo + " - errorNumber - " + errorNumber + " - optionalInfomation - " + optionalInfomation;
            // The summary is passed to GB_Registry.saveString under the fixed value name
            // rememberGenErr, whatever the debug mode.
            rgSys.saveString(InternalConfig.errTrap_HkeyType, InternalConfig.errTrap_regSubkey, "rememberGenErr", regErrInfo);
        }
        private void sendToFile(string modName, string procName, string errInfo)
        {
            string tempDir = "c:\\temp";
            string appExeName = AppDomain.CurrentDomain.FriendlyName;
            string appExeNameNoExt = System.IO.Path.GetFileNameWithoutExtension(appExeName);
            // Nothing is logged if c:\temp is missing, because the folder is never created here.
            if (System.IO.Directory.Exists(tempDir) == true)
            {
                // For example, Begin.exe with module Main and procedure Load gives
                // c:\temp\errorToFile_Begin_Main_Load.txt. AppendText creates the file if needed
                // and otherwise adds to its end.
                using (System.IO.StreamWriter file = System.IO.File.AppendText(tempDir + "\\errorToFile_" + appExeNameNoExt + "_" + modName + "_" + procName + ".txt"))
                {
                    file.WriteLine(errInfo + Environment.NewLine + "======== ======== ========" + Environment.NewLine + Environment.NewLine);
                }
            }
        }
        public bool liveReportFileExists()
        {
            bool rtn = false;
            try
            {
                string sysFolderSysDir = Environment.GetFolderPath(Environment.SpecialFolder.System);
                // The first three characters of a path such as C:\Windows\system32 are the drive
                // root C:\, which gives C:\temp.
                string systemDriveAndDir = sysFolderSysDir.Substring(0, 3) + "\\temp";
                if (System.IO.Directory.Exists(systemDriveAndDir) == true)
                {
                    if (System.IO.File.Exists(systemDriveAndDir + "\\gbLiveReport.txt") == true)
                    {
                        rtn = true;
                    }
                }
            }
            catch (Exception)
            {
            }
            return rtn;
        }
    }
}
