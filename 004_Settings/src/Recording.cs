using System;
using System.Security.Principal;
using System.IO; 

namespace Settings
{
    class Recording
    {
        ErrorTrappper errorTrappper = new ErrorTrappper();
        String moduleName = "Recording";
        InternalConfig internalConfig = new InternalConfig();

        public void record(Boolean debugMode, String report)
        {
            String procedureName = "record";
            String subProcedureName = "subProcedureName";
            String errorLine = "0";

            try
            {
                sendToConsole(debugMode, report);
                sendToFile(debugMode, report);
            }
            catch (Exception ex)
            {
                errorTrappper.errorTrappper(moduleName, procedureName, subProcedureName, errorLine, ex.Message, ex.HResult.ToString(), "none");
            }
        }

        private void sendToConsole(Boolean debugMode, String report)
        {
            String procedureName = "sendToConsole";
            String subProcedureName = "subProcedureName";
            String errorLine = "0";

            try
            {
                Console.WriteLine(report);
            }
            catch (Exception ex)
            {
                errorTrappper.errorTrappper(moduleName, procedureName, subProcedureName, errorLine, ex.Message, ex.HResult.ToString(), "none");
            }
        }

        private void sendToFile(Boolean debugMode, String report)
        {
            String procedureName = "sendToFile";
            String subProcedureName = "subProcedureName";
            String errorLine = "0";

            try
            {
                string systemDirectory = Environment.GetFolderPath(Environment.SpecialFolder.System);
                string tempDirectory = systemDirectory.Substring(0, 3) + "\\temp";   

                if(!Directory.Exists(tempDirectory))
                {
                    Directory.CreateDirectory(tempDirectory);
                }

                using (StreamWriter sw = File.AppendText(tempDirectory + "\\gbSettingsMe.txt"))
                {               
                    sw.WriteLine(report);
                }        
            }
            catch (Exception ex)
            {
                errorTrappper.errorTrappper(moduleName, procedureName, subProcedureName, errorLine, ex.Message, ex.HResult.ToString(), "none");
            }
        }
    }
}
