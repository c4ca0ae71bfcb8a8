/*
 * Records one error at a time: errorTrappper builds a readable multi-line message, shows it in a
 * message box when show is true, keeps a JSON copy for getLastError, and hands a one-line form to
 * GB_Registry. The debugMode field, set through setDebugMode, is passed only to the registry
 * write, while the show parameter alone decides whether the message box appears. Each call
 * replaces the previous lastError.
 */
using System;







using Microsoft.Win32;


using System.Web;
using System.Windows.Forms;

namespace Communicator
{
    class ErrorTrappper
    {
        public bool debugMode = false;

        public void setDebugMode(bool mDebugMode)
        {
            this.debugMode = mDebugMode;
        }

        /// <summary>
        /// Holds a one-element JSON array built by the latest errorTrappper call, and stays empty
        /// until the first call.
        /// </summary>
        private string lastError = "";

        public string getLastError()
        {
            return lastError;
        }

        public void errorTrappper(bool show, string moduleName, string procedureName, string subProcedureName, string errorLine, string errorDescription, string errorNumber, string optionalInfomation)
        {
            string message = "moduleName: " + moduleName + System.Environment.NewLine +
                "procedureName: " + procedureName + System.Environment.NewLine +
                "subProcedureName: " + subProcedureName + System.Environment.NewLine +
                "errorLine: " + errorLine + System.Environment.NewLine +
                "errorDescription: " + errorDescription + System.Environment.NewLine +
                "errorNumber: " + errorNumber + System.Environment.NewLine +
                "optionalInfomation: " + optionalInfomation;
            if (show)
            {
                // MessageBox.Show blocks until the user closes it, so the JSON copy and the
                // registry write below wait for that.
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

            InternalConfig ic = new InternalConfig();

            // The registry form puts everything on a single line, with each label and its value
            // joined by " - ".
            string error = "moduleName - "+moduleName+" - procedureName - " + procedureName + " - subProcedureName - " + subProcedureName + " - errorLine - " + errorLine + " - errorDescription - " + errorDescription + " - errorNumber - " + errorNumber + " - optionalInfomation - " + optionalInfomation;

            // Every call passes the same key and the same value name, rememberGenErr, together
            // with the server mode read from a new InternalConfig.
            registry.saveString(debugMode,ic.get_serverMode(), GlobalVariables.workPathDoubleBS, @"HKEY_CURRENT_USER", @"Software\ProtectTID", "rememberGenErr", error);


        }
    }
}
