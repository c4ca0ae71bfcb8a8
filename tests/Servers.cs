using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Tests
{
    /// <summary>
    /// A server for Settings' posts on 127.0.0.1: the stand-in of the vendor's servers in
    /// stubs/servers, or the test's own listener that answers with the status and body it is given.
    /// </summary>
    sealed class Servers : IDisposable
    {
        internal readonly string baseUrl;
        internal readonly string log = Path.GetTempFileName();
        readonly Process standIn;
        readonly HttpListener listener;

        internal static int freePort()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        /// <summary>The stand-in of stubs/servers.</summary>
        internal Servers()
        {
            int port = freePort();
            baseUrl = "http://127.0.0.1:" + port;
            string script = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "stubs", "servers", "servers.py");
            standIn = Process.Start(new ProcessStartInfo("python3", "\"" + script + "\" " + port + " \"" + log + "\"") { UseShellExecute = false });
            for (int i = 0; i < 100; i++)
            {
                try
                {
                    new TcpClient("127.0.0.1", port).Close();
                    return;
                }
                catch (SocketException)
                {
                    Thread.Sleep(50);
                }
            }
        }

        /// <summary>A listener that answers the HEAD with 200 and every post with status and body.</summary>
        internal Servers(int status, string body)
        {
            baseUrl = "http://127.0.0.1:" + freePort();
            listener = new HttpListener();
            listener.Prefixes.Add(baseUrl + "/");
            listener.Start();
            new Thread(() =>
            {
                while (listener.IsListening)
                {
                    try
                    {
                        HttpListenerContext context = listener.GetContext();
                        string posted = new StreamReader(context.Request.InputStream).ReadToEnd();
                        File.AppendAllText(log, context.Request.HttpMethod + " " + context.Request.Url.AbsolutePath + " " + posted + Environment.NewLine);
                        byte[] reply = Encoding.UTF8.GetBytes(context.Request.HttpMethod == "HEAD" ? "" : body);
                        context.Response.StatusCode = context.Request.HttpMethod == "HEAD" ? 200 : status;
                        context.Response.OutputStream.Write(reply, 0, reply.Length);
                        context.Response.Close();
                    }
                    catch (Exception)
                    {
                        return;
                    }
                }
            }) { IsBackground = true }.Start();
        }

        internal string[] requests()
        {
            return File.ReadAllLines(log);
        }

        public void Dispose()
        {
            if (standIn != null)
            {
                standIn.Kill();
                standIn.WaitForExit();
            }
            if (listener != null)
            {
                listener.Close();
            }
            File.Delete(log);
        }
    }
}
