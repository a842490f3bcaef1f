using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Teldalia.Tests.Client
{
    /// <summary>
    /// A small FTP server on 127.0.0.1 for the VES upload test: one user, files under a root
    /// folder, active-mode (PORT) transfers; it answers the commands an FTP client sends for
    /// logging in, moving between folders, making them, chmod, size, delete and store.
    /// </summary>
    public sealed class LoopbackFtpServer : IDisposable
    {
        private readonly TcpListener listener;
        private readonly string root;
        private readonly string user;
        private readonly string password;
        private readonly Thread acceptThread;
        private volatile bool running = true;

        public LoopbackFtpServer(string root, string user, string password)
        {
            this.root = root;
            this.user = user;
            this.password = password;
            listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            acceptThread = new Thread(Accept) { IsBackground = true };
            acceptThread.Start();
        }

        public int Port
        {
            get { return ((IPEndPoint)listener.LocalEndpoint).Port; }
        }

        /// <summary>
        /// The commands received, in order (the password shown as it came).
        /// </summary>
        public readonly List<string> Commands = new List<string>();

        private void Accept()
        {
            while (running)
            {
                TcpClient client;
                try { client = listener.AcceptTcpClient(); }
                catch { return; }
                new Thread(() =>
                {
                    try { Serve(client); }
                    catch (IOException) { }
                    catch (ObjectDisposedException) { }
                }) { IsBackground = true }.Start();
            }
        }

        private string Local(string cwd, string path)
        {
            string virt = path.StartsWith("/") ? path : (cwd.TrimEnd('/') + "/" + path);
            List<string> parts = new List<string>();
            foreach (string part in virt.Split('/'))
            {
                if (part == "" || part == ".") continue;
                if (part == "..") { if (parts.Count > 0) parts.RemoveAt(parts.Count - 1); continue; }
                parts.Add(part);
            }
            return "/" + string.Join("/", parts.ToArray());
        }

        private string Disk(string virt)
        {
            return Path.Combine(root, virt.TrimStart('/'));
        }

        private void Serve(TcpClient client)
        {
            using (client)
            using (NetworkStream stream = client.GetStream())
            {
                StreamReader reader = new StreamReader(stream, Encoding.ASCII);
                StreamWriter writer = new StreamWriter(stream, Encoding.ASCII) { AutoFlush = true, NewLine = "\r\n" };
                string cwd = "/";
                IPEndPoint dataEndPoint = null;
                bool loggedIn = false;
                string givenUser = null;
                writer.WriteLine("220 ready");
                string line;
                while (running && (line = reader.ReadLine()) != null)
                {
                    lock (Commands) Commands.Add(line);
                    int space = line.IndexOf(' ');
                    string cmd = (space < 0 ? line : line.Substring(0, space)).ToUpperInvariant();
                    string arg = space < 0 ? "" : line.Substring(space + 1);
                    if (!loggedIn && cmd != "USER" && cmd != "PASS" && cmd != "FEAT" && cmd != "QUIT")
                    {
                        writer.WriteLine("530 not logged in");
                        continue;
                    }
                    switch (cmd)
                    {
                        case "USER": givenUser = arg; writer.WriteLine("331 password"); break;
                        case "PASS":
                            loggedIn = givenUser == user && arg == password;
                            writer.WriteLine(loggedIn ? "230 logged in" : "530 login incorrect");
                            break;
                        case "FEAT": writer.WriteLine("211-Features:"); writer.WriteLine(" SIZE"); writer.WriteLine("211 End"); break;
                        case "SYST": writer.WriteLine("215 UNIX Type: L8"); break;
                        case "TYPE": writer.WriteLine("200 type set"); break;
                        case "PWD": writer.WriteLine("257 \"" + cwd + "\" is the current directory"); break;
                        case "CWD":
                            {
                                string target = Local(cwd, arg);
                                if (Directory.Exists(Disk(target))) { cwd = target; writer.WriteLine("250 ok"); }
                                else writer.WriteLine("550 no such directory");
                                break;
                            }
                        case "CDUP": cwd = Local(cwd, ".."); writer.WriteLine("250 ok"); break;
                        case "MKD":
                            {
                                string target = Local(cwd, arg);
                                if (Directory.Exists(Disk(target))) { writer.WriteLine("550 exists"); break; }
                                Directory.CreateDirectory(Disk(target));
                                writer.WriteLine("257 \"" + target + "\" created");
                                break;
                            }
                        case "SITE": writer.WriteLine("200 ok"); break;
                        case "SIZE":
                            {
                                string file = Disk(Local(cwd, arg));
                                if (File.Exists(file)) writer.WriteLine("213 " + new FileInfo(file).Length);
                                else writer.WriteLine("550 no such file");
                                break;
                            }
                        case "DELE":
                            {
                                string file = Disk(Local(cwd, arg));
                                if (File.Exists(file)) { File.Delete(file); writer.WriteLine("250 deleted"); }
                                else writer.WriteLine("550 no such file");
                                break;
                            }
                        case "PORT":
                            {
                                string[] n = arg.Split(',');
                                dataEndPoint = new IPEndPoint(IPAddress.Parse(string.Join(".", n, 0, 4)), int.Parse(n[4]) * 256 + int.Parse(n[5]));
                                writer.WriteLine("200 port ok");
                                break;
                            }
                        case "STOR":
                            {
                                if (dataEndPoint == null) { writer.WriteLine("425 use PORT first"); break; }
                                writer.WriteLine("150 opening data connection");
                                using (TcpClient data = new TcpClient())
                                {
                                    data.Connect(dataEndPoint);
                                    using (FileStream file = File.Create(Disk(Local(cwd, arg))))
                                        data.GetStream().CopyTo(file);
                                }
                                dataEndPoint = null;
                                writer.WriteLine("226 transfer complete");
                                break;
                            }
                        case "NOOP": writer.WriteLine("200 ok"); break;
                        case "QUIT": writer.WriteLine("221 bye"); return;
                        default: writer.WriteLine("502 not implemented"); break;
                    }
                }
            }
        }

        public void Dispose()
        {
            running = false;
            listener.Stop();
        }
    }
}
