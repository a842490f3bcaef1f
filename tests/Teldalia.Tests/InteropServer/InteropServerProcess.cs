using System;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Teldalia.Common.Client;
using Teldalia.Common.Entities;
using Teldalia.Common.Interfaces;
using Teldalia.Servers.Common.Interfaces;
using Teldalia.Tests.MediaControlServer;

namespace Teldalia.Tests.InteropServer
{
    // Starts the real InteropServer.exe in console mode (-c) under Mono beside the Media Control
    // Server of McsServerFixture, once for all Interop tests: the gateway is asked to register with
    // the CaptainService.rem of the Interop Server record at 127.0.0.1:8746,
    // after which the Interop Server connects back and opens its IMSP port (8747 by default).
    public static class InteropServerProcess
    {
        public const string Host = "127.0.0.1";
        public const int RemotingPort = 8746;
        public const int ImspPort = 8747;

        private static readonly object sync = new object();
        private static readonly StringBuilder output = new StringBuilder();
        private static Process process;

        public static string Output
        {
            get { lock (output) return output.ToString(); }
        }

        public static void Ensure(McsServerFixture mcs)
        {
            lock (sync)
            {
                if (process != null)
                    return;

                string exe = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory,
                    "..", "..", "..", "..", "..", "Teldalia.InteropServer", "bin", "Debug", "net48", "InteropServer.exe"));
                process = ConsoleServer.Start(exe, output);
                // The runner unloads the tests' application domain, where ProcessExit does not fire.
                AppDomain.CurrentDomain.DomainUnload += (s, e) => Stop();
                AppDomain.CurrentDomain.ProcessExit += (s, e) => Stop();

                WaitForPort(RemotingPort);

                mcs.Connect<ISecurityService>("SecurityService.rem").Login(ClientApplicationType.AdminTool, McsServerFixture.AdminName, McsServerFixture.PasswordHash(""), false);
                // Adding a server is a data change, which the MCS refuses without a licence: the
                // Interop Server record (127.0.0.1:8746) comes with the database the MCS loaded.
                IBranelorDataService data = mcs.Connect<IBranelorDataService>("DataService.rem");
                Server interop = null;
                foreach (Server server in data.GetEntityList<Server>())
                    if (server.ServerType == ServerType.InteropServer && server.IP == Host && server.Port == RemotingPort)
                        interop = server;
                if (interop == null)
                    throw new InvalidOperationException("The database holds no Interop Server record at " + Host + ":" + RemotingPort);
                mcs.Connect<IBranelorCaptainService>("CaptainService.rem").RequestGatewayRegistration(interop.ID);

                WaitForPort(ImspPort);
            }
        }

        private static void WaitForPort(int port)
        {
            DateTime until = DateTime.Now.AddSeconds(90);
            while (true)
            {
                try
                {
                    using (TcpClient client = new TcpClient())
                    {
                        client.Connect(Host, port);
                        return;
                    }
                }
                catch (SocketException)
                {
                    if (process.HasExited || DateTime.Now > until)
                        throw new InvalidOperationException("InteropServer did not open port " + port + ":\n" + Output);
                    Thread.Sleep(1000);
                }
            }
        }

        public static void Stop()
        {
            try
            {
                if (process != null && !process.HasExited)
                {
                    process.Kill();
                    process.WaitForExit(10000);
                }
            }
            catch (InvalidOperationException)
            {
            }
        }

        /// <summary>
        /// Sends one IMSP message and reads the reply (start line, fields, content, empty line).
        /// </summary>
        public static string Imsp(NetworkStream net, string command, string content)
        {
            string message = "IMSP/1.0\r\nMessageID: 1\r\nCommand: " + command + "\r\nContentEncoding: None\r\nContentLength: "
                + Encoding.UTF8.GetByteCount(content) + "\r\nContent: " + content + "\r\n\r\n";
            byte[] data = Encoding.UTF8.GetBytes(message);
            net.Write(data, 0, data.Length);

            StringBuilder reply = new StringBuilder();
            int contentLength = -1;
            while (true)
            {
                int c = net.ReadByte();
                if (c < 0)
                    return reply.ToString();
                reply.Append((char)c);
                string text = reply.ToString();
                if (contentLength < 0 && text.EndsWith("Content: "))
                {
                    int at = text.IndexOf("ContentLength: ");
                    contentLength = int.Parse(text.Substring(at + 15, text.IndexOf('\r', at) - at - 15));
                    byte[] body = new byte[contentLength + 4];
                    for (int read = 0; read < body.Length; )
                        read += net.Read(body, read, body.Length - read);
                    return text + Encoding.UTF8.GetString(body, 0, contentLength);
                }
            }
        }
    }
}
