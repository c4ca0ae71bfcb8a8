/*
 * Gets this machine's IP addresses as text: the local one from the host's own address list, and
 * the public one by asking a list of web services in turn until one returns a parseable address.
 * Both public methods catch exceptions and pass the message and HResult, with the module and
 * procedure names, to the error trapper. They then return whatever text they hold.
 */
using System;
using System.Net;
using System.Collections.Generic;

namespace Begin
{
    internal class GB_IP_Address
    {
        private ErrorTrappper errorTrappper = new ErrorTrappper();

        private string moduleName = "GB_IP_Address";

        public string getLocal_IP_Address()
        {
            // Stays empty if no address qualifies or the lookup throws.
            string text = "";
            string procedureName = "getLocal_IP_Address";
            string subProcedureName = "subProcedureName";
            string errorLine = "0";

            try
            {
                IPAddress[] asIPAddress = Dns.GetHostAddresses("");

                foreach (IPAddress ipaddress in asIPAddress)
                {
                    if (!IPAddress.IsLoopback(ipaddress))
                    {
                        string s_localAddress = ipaddress.ToString();

                        // Keeps only text containing a dot, as in dotted IPv4 form. The loop never
                        // stops early, so if two addresses qualify, the later one is returned.
                        if (s_localAddress.Contains("."))
                        {
                            // Found IP Address
                            text = ipaddress.ToString();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Log the exception
                errorTrappper.errTrap(moduleName, procedureName, subProcedureName, errorLine, ex.Message, ex.HResult.ToString(), "none");
            }

            return text;
        }

        private static IPAddress GetExternalIp()
        {
            using (WebClient webClient = new WebClient())
            {
                List<string> lst = new List<string>();

                lst.Add("https://icanhazip.com");
                lst.Add("https://api.ipify.org");
                lst.Add("https://ipinfo.io/ip");
                lst.Add("https://wtfismyip.com/text");
                lst.Add("https://checkip.amazonaws.com/");
                lst.Add("https://bot.whatismyipaddress.com/");
                lst.Add("https://ipecho.net/plain");

                // Services are tried in list order, and the first response that parses is
                // returned. Any download or parse failure is swallowed so the next service is
                // tried.
                foreach (string address in lst)
                {
                    try
                    {
                        string response = webClient.DownloadString(address);
                        response = response.Replace("\n", "");

                        return IPAddress.Parse(response);
                    }
                    catch { }
                }
            }

            // Reached only when every service failed.
            return null;
        }

        public string getExternal_IP_Address()
        {
            string text = "";
            string procedureName = "getExternalIp";
            string subProcedureName = "subProcedureName";
            string errorLine = "0";

            try
            {
                // When no service answered, the result is the literal text "null", which differs
                // from the empty string returned after a caught exception.
                if (GetExternalIp() == null)
                {
                    text = "null";
                }
                else
                {
                    text = GetExternalIp().ToString();
                }
            }
            catch (Exception ex)
            {
                // Log the exception
                errorTrappper.errTrap(moduleName, procedureName, subProcedureName, errorLine, ex.Message, ex.HResult.ToString(), "none");
            }

            return text;
        }
    }
}
