using System;
using System.Web;
using System.Windows.Forms;

namespace Settings
{
    class ErrorTrappper
    {
        private string lastError = "";

        public string getLastError()
        {
            return lastError;
        }

        /// <summary>
        /// Builds one error report, shows it in debug mode only, keeps it as lastError and saves it
        /// to the registry, where LmsUpdate and LmsCeaseProtectionMsg read it back.
        /// </summary>
        public void errorTrappper(string moduleName, string procedureName, string subProcedureName, string errorLine, string errorDescription, string errorNumber, string optionalInfomation)
        {
            InternalConfig internalConfig = new InternalConfig();

            string message = "moduleName: " + moduleName + System.Environment.NewLine +
                "procedureName: " + procedureName + System.Environment.NewLine +
                "subProcedureName: " + subProcedureName + System.Environment.NewLine +
                "errorLine: " + errorLine + System.Environment.NewLine +
                "errorDescription: " + errorDescription + System.Environment.NewLine +
                "errorNumber: " + errorNumber + System.Environment.NewLine +
                "optionalInfomation: " + optionalInfomation;
            if (internalConfig.get_icDebugMode())
            {
                MessageBox.Show(message);
            }

            // Values are escaped as JSON string text, so a quote or backslash in a message keeps
            // this text valid JSON.
            string lastErrorArr = "[{\"moduleName\":\"" + HttpUtility.JavaScriptStringEncode(moduleName) + "\"," +
                "\"procedureName\":\"" + HttpUtility.JavaScriptStringEncode(procedureName) + "\"," +
                "\"subProcedureName\":\"" + HttpUtility.JavaScriptStringEncode(subProcedureName) + "\"," +
                "\"errorLine\":\"" + HttpUtility.JavaScriptStringEncode(errorLine) + "\"," +
                "\"errorDescription\":\"" + HttpUtility.JavaScriptStringEncode(errorDescription) + "\"," +
                "\"errorNumber\":\"" + HttpUtility.JavaScriptStringEncode(errorNumber) + "\"," +
                "\"optionalInfomation\":\"" + HttpUtility.JavaScriptStringEncode(optionalInfomation) + "\"}]";

            this.lastError = lastErrorArr;

            GB_Registry registry = new GB_Registry();

            string ex = "moduleName - " + moduleName + " - procedureName - " + procedureName + " - subProcedureName - " + subProcedureName + " - errorLine - " + errorLine + " - errorDescription - " + errorDescription + " - errorNumber - " + errorNumber + " - optionalInfomation - " + optionalInfomation;

            // Each call overwrites rememberGenErr, so only the latest error is kept.
            registry.saveString(internalConfig.get_icDebugMode(), InternalConfig.wingbsettings_HkeyType, InternalConfig.wingbsettings_regSubkey, "rememberGenErr", ex);
        }
    }
}
