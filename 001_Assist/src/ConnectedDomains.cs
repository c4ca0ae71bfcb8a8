using System;
using System.Net.NetworkInformation;
using System.Net;

namespace Assist
{
        /// <summary>
        /// Checks whether this machine has an open TCP connection to any address a host name
        /// resolves to. Each instance owns its own ErrorTrappper.
        /// </summary>
        class ConnectedDomains
        {
            private ErrorTrappper errorTrappper = new ErrorTrappper();
            private string moduleName = "ConnectedDomains";

            /// <summary>
            /// Returns false when the name cannot be resolved, or when no active TCP connection has
            /// a remote address equal to one of its addresses.
            /// </summary>
            public bool isHostEntryFound(bool debugMode, string hostname)
            {
                //This procedure returns a bool value that indicates if connection to a given host was found.

                Boolean foundHostEntry = false;
                String procedureName = "isHostEntryFound";
                String subProcedureName = "subProcedureName";
                String errorLine = "0";

                try
                {
                    System.Net.IPHostEntry hostEntry = null;

                    subProcedureName = "subProcedureName";
                    try
                    {
                        // After any other failure here the error is reported and execution falls
                        // through with hostEntry still null. The loop below then throws, and the
                        // outer catch reports that as a second error.
                        hostEntry = Dns.GetHostEntry(hostname);
                    }
                    catch (Exception ex)
                    {
                        /*-2147467259 is the system error return for the error:
                         * System.Net.Sockets.SocketException (0x80004005): No such host is known
                         * 
                         * This error is returned by Dns.getHostAddress when it can't find a given domain - be it because the domain is invalid 
                         * or because there is no connection.
                         * 
                         *  I don't consider this as an error, so return false */
                        if (ex.HResult.Equals(-2147467259))
                        {
                            return false;
                        }
                        else
                        {
                            errorTrappper.errTrap(moduleName, procedureName, subProcedureName, errorLine, ex.Message, ex.HResult.ToString());
                        }

                    }

                    errorLine = "1";
                    // Every resolved address is checked, even after a match is found. Each check
                    // takes a fresh snapshot of the TCP table.
                    foreach (var v in hostEntry.AddressList)
                    {
                        errorLine = "2";
                        if (foundIpMatch(debugMode, v.ToString()))
                        {
                            errorLine = "3";
                            foundHostEntry = true;
                        }

                        errorLine = "4";
                    }


                }
                catch (Exception ex)
                {
                    errorTrappper.errTrap(moduleName, procedureName, subProcedureName, errorLine, ex.Message, ex.HResult.ToString());
                }

                return foundHostEntry;
            }

            /// <summary>
            /// True if any active TCP connection's remote endpoint has an address part exactly
            /// equal to ip. Every connection is also written to the console.
            /// </summary>
            private bool foundIpMatch(bool debugMode, string ip)
            {
                //This procedure returns a bool value indicating if a match was found with a given IP.

                Boolean foundIpMatch = false;
                String procedureName = "foundIpMatch";
                String subProcedureName = "subProcedureName";
                String errorLine = "0";
                try
                {
                    Console.WriteLine("Active TCP Connections");
                    IPGlobalProperties properties = IPGlobalProperties.GetIPGlobalProperties();
                    TcpConnectionInformation[] connections = properties.GetActiveTcpConnections();
                    foreach (TcpConnectionInformation c in connections)
                    {
                        Console.WriteLine("{0} <==> {1}",
                            c.LocalEndPoint.ToString(),
                            c.RemoteEndPoint.ToString());

                        String remoteIP = c.RemoteEndPoint.ToString();
                        // The endpoint text has the form "address:port", so the address is
                        // everything before the first colon. An IPv6 endpoint also contains
                        // colons, so this cut does not isolate its address.
                        int positionOne = remoteIP.IndexOf(":");

                        if (positionOne > 10)
                        {
                            if (ip.Equals(remoteIP.Substring(0, positionOne)))
                            {
                                foundIpMatch = true;
                                Console.WriteLine("ip match->ip: " + ip);
                                Console.WriteLine("ip match->remoteIP.Substring(0, positionOne): " + remoteIP.Substring(0, positionOne));
                            }
                        }
                    }

                }
                catch (Exception ex)
                {
                    errorTrappper.errTrap(moduleName, procedureName, subProcedureName, errorLine, ex.Message, ex.HResult.ToString()); ;
                }

                return foundIpMatch;
            }

        }
}
