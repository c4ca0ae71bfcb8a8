/*
 * Opens a web address in a new browser window started from a fixed install path, and picks one of
 * three download addresses from the product type reported by WindowsProductType.
 * updateRegisterdVersion compares that product name with Titanium, Platinum and Gold and hands the
 * matching address to launchNewEdge, and any other name opens nothing. Failures in either method
 * go to ErrorTrappper with the debug mode read from InternalConfig and are not rethrown.
 */
using System;





using System.Diagnostics;

using System.Net.Http;



using Microsoft.Win32;



using System.Windows;

namespace Communicator
{
    class DownloadFromEdge
    {
        private ErrorTrappper errorTrappper = new ErrorTrappper();
        /// <summary>
        /// The module label recorded with every error this class reports.
        /// </summary>
        string moduleName = "GB_WinInfo";
        private InternalConfig internalConfig = new InternalConfig();

        public void launchNewEdge(string url)
        {
            string procedureName = "launchNewEdge";
            string subProcedureName = "subProcedureName";
            string errorLine = "0";
            string optional = "none";

            try
            {
                Process p = new Process();
                p.StartInfo.FileName = @"C:\Program Files (x86)\Microsoft\Edge\Application\msedge.exe";
                // The address is wrapped in double quotes so that spaces keep it as one argument,
                // and each quote inside it becomes %22 so it cannot end the wrapper early; for
                // example a"b becomes "a%22b" --new-window, and a null url becomes an empty quoted
                // argument.
                p.StartInfo.Arguments = "\"" + (url ?? "").Replace("\"", "%22") + "\" --new-window";
                p.Start();
                // Dispose releases only this Process object, and the browser it started keeps
                // running.
                p.Dispose();
            }
            catch (Exception myErr)
            {
                // Every launch failure is saved to the registry; debug mode decides whether it is
                // also shown.
                errorTrappper.errorTrappper(internalConfig.get_icDebugMode(), moduleName, procedureName, subProcedureName, errorLine, myErr.Message, myErr.HResult.ToString(), optional);
                
            }
        }

        public void updateRegisterdVersion()
        {

            string procedureName = "launchNewEdge";
            string subProcedureName = "subProcedureName";
            string errorLine = "0";
            string optional = "none";
            try
            {
                WindowsProductType currentProduct = new WindowsProductType();
                // Equals is case-sensitive, so a name that differs only in case, such as gold,
                // matches no branch and nothing is opened.
                string currentProductName = currentProduct.getProdType("");

                if (currentProductName.Equals("Titanium"))
                {
                    this.launchNewEdge(@"https://www.vendor.example/php/dl/r/t/d.php");
                }
                else if (currentProductName.Equals("Platinum"))
                {
                    this.launchNewEdge(@"https://www.vendor.example/php/dl/r/p/d.php");
                }
                else if (currentProductName.Equals("Gold"))
                {
                    this.launchNewEdge(@"https://www.vendor.example/php/dl/r/g/d.php");

                }
            }
            catch (Exception myErr)
            {
                errorTrappper.errorTrappper(internalConfig.get_icDebugMode(), moduleName, procedureName, subProcedureName, errorLine, myErr.Message, myErr.HResult.ToString(), optional);
            }
        }
    }
}
