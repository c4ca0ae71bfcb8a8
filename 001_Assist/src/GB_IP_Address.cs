using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography.X509Certificates;

namespace Assist
{
    /// <summary>
    /// Finds the local and public addresses of this machine. Failures are logged through the
    /// instance's own ErrorTrappper.
    /// </summary>
    class GB_IP_Address
    {
        private ErrorTrappper errorTrappper = new ErrorTrappper();
        private string moduleName = "GB_IP_Address";

        public string getLocal_IP_Address()
        {
            string returnString = "";
            string procedureName = "getLocal_IP_Address";
            String subProcedureName = "subProcedureName";
            String errorLine = "0";
            try
            {
                // An empty name resolves to the local host's own addresses.
                IPAddress[] localIPs = Dns.GetHostAddresses("");
                foreach(IPAddress ip in localIPs)
                {
                    if (!IPAddress.IsLoopback(ip))
                    {
                        string addr = ip.ToString();
                        // Only addresses containing a dot count, which keeps IPv4 only. When there
                        // are several, the last one wins. If none qualify, the result is "".
                        if (addr.Contains(@".")){ returnString = ip.ToString();}
                    }
                }
               
            } catch (Exception ex)
            {
                errorTrappper.errTrap(moduleName, procedureName, subProcedureName, errorLine, ex.Message, ex.HResult.ToString());
            }
            return returnString;
        }


        /// <summary>
        /// Asks each public echo service in turn and returns the first reply that parses as an
        /// address. Returns null if every service fails.
        /// </summary>
        private static IPAddress GetExternalIp()
        {
            using (var w = new WebClient())
            {
                // need to always do this list one is down sometimes

                var serviceUrlAddresses = new List<string>();
                serviceUrlAddresses.Add("https://icanhazip.com");
                serviceUrlAddresses.Add("https://api.ipify.org");
                serviceUrlAddresses.Add("https://ipinfo.io/ip");
                serviceUrlAddresses.Add("https://wtfismyip.com/text");
                serviceUrlAddresses.Add("https://checkip.amazonaws.com/");
                serviceUrlAddresses.Add("https://bot.whatismyipaddress.com/");
                serviceUrlAddresses.Add("https://ipecho.net/plain");

                foreach (var serviceUrlAddress in serviceUrlAddresses)
                {
                    try
                    {
                        var uriIpAddress = w.DownloadString(serviceUrlAddress);
                        // The services end their reply with a newline, which IPAddress.Parse would
                        // reject.
                        uriIpAddress = uriIpAddress.Replace("\n", "");
                        return IPAddress.Parse(uriIpAddress);
                    }
                    catch
                    {
                        // Ignore errors, as the service might be unavailable. Continue with the next one.
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Returns "null" as text when no service answered.
        /// </summary>
        public string getExternal_IP_Address()
        {
            string returnString = "";
            string procedureName = "getExternalIp";
            String subProcedureName = "subProcedureName";
            String errorLine = "0";
            try
            {
                // GetExternalIp is called a second time on success, so it makes more network
                // requests. The second answer can also differ from the first.
                if(GetExternalIp() == null)
                {
                    returnString = "null";
                } else
                {
                    returnString = GetExternalIp().ToString();
                }
                
            }
            catch (Exception ex)
            {
                errorTrappper.errTrap(moduleName, procedureName, subProcedureName, errorLine, ex.Message, ex.HResult.ToString());
            }

            return returnString;
        }
    }
}
