/*
 * Starts the browser from its fixed install path with one address in a new window, taking the
 * debug flag from the caller rather than from configuration; a failed start is reported to
 * ErrorTrappper under the module label Edge and is not rethrown.
 */
using System;





using System.Diagnostics;

using System.Net.Http;



using Microsoft.Win32;



using System.Windows;

namespace Communicator
{
    class Edge
    {
        ErrorTrappper errorTrappper = new ErrorTrappper();
        string moduleName = "Edge";
        

        public void launchNewEdge(bool debugMode, string url)
        {
            string procedureName = "launchNewEdge";
            string subProcedureName = "subProcedureName";
            string errorLine = "0";

            try
            {
                Process p = new Process();
                p.StartInfo.FileName = @"C:\Program Files (x86)\Microsoft\Edge\Application\msedge.exe";
                // Quotes inside the address become %22 and a null url becomes an empty quoted
                // argument, as in DownloadFromEdge.
                p.StartInfo.Arguments = "\"" + (url ?? "").Replace("\"", "%22") + "\" --new-window";
                p.Start();
                p.Dispose();
            }
            catch (Exception myErr)
            {
                
                errorTrappper.errorTrappper(debugMode, moduleName, procedureName, subProcedureName, errorLine, myErr.Message, myErr.HResult.ToString(), "none");

            }
        }

    }
}
