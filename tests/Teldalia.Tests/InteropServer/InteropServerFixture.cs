using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using Teldalia.Tests.MediaControlServer;
using Teldalia.Tests.StorageServer;

namespace Teldalia.Tests.InteropServer
{
    // Loads the Interop Server sample rows (Teldalia.InteropServer/Sample/interop-server.sql) and the
    // rows of the IS2 test before the Media Control Server starts, opens the HTTP listener that the
    // sample's failure-report URL and the Interop Server's PushNotifyUrl name (127.0.0.1:8748), starts the watchdog whose WatchdogMonitor.rem
    // (8735) the Interop Server connects at registration, then the Media Control Server and the
    // Interop Server, once for all Interop tests.
    public class InteropServerFixture : IDisposable
    {
        public const string UploadPath = "/tmp/teldalia/interop-upload";
        public const string StorePath = "/tmp/teldalia/interop-store";

        private readonly HttpListener listener = new HttpListener();
        private readonly List<KeyValuePair<string, string>> requests = new List<KeyValuePair<string, string>>();
        private readonly StringBuilder watchdogOutput = new StringBuilder();
        private readonly Process watchdog;
        private readonly Thread listenThread;

        public InteropServerFixture()
        {
            foreach (string path in new[] { UploadPath, StorePath })
            {
                if (Directory.Exists(path))
                    Directory.Delete(path, true);
                Directory.CreateDirectory(path);
            }
            SampleRows.Load(SsServerFixture.RepoPath("Teldalia.InteropServer", "Sample", "interop-server.sql"));
            string rows = Path.Combine(Path.GetTempPath(), "teldalia-is2-rows.sql");
            File.WriteAllText(rows, Is2ImspTests.Rows);
            SampleRows.Load(rows);

            listener.Prefixes.Add("http://127.0.0.1:8748/");
            listener.Start();
            listenThread = new Thread(Listen) { IsBackground = true };
            listenThread.Start();

            watchdog = ConsoleServer.Start(SsServerFixture.RepoPath("Teldalia.Watchdog", "bin", "Debug", "net48", "Watchdog.exe"), watchdogOutput);
            Mcs = new McsServerFixture();
            InteropServerProcess.Ensure(Mcs);
        }

        public McsServerFixture Mcs { get; private set; }

        // Waits for a request to the listener whose path and body match, and returns its body.
        public string WaitForRequest(string path, Predicate<string> match, int seconds)
        {
            for (DateTime until = DateTime.Now.AddSeconds(seconds); DateTime.Now < until; Thread.Sleep(500))
            {
                lock (requests)
                    foreach (KeyValuePair<string, string> request in requests)
                        if (request.Key == path && match(request.Value))
                            return request.Value;
            }
            return null;
        }

        // The number of requests to the listener so far whose path and body match.
        public int CountRequests(string path, Predicate<string> match)
        {
            int count = 0;
            lock (requests)
                foreach (KeyValuePair<string, string> request in requests)
                    if (request.Key == path && match(request.Value))
                        count++;
            return count;
        }

        private void Listen()
        {
            while (listener.IsListening)
            {
                try
                {
                    HttpListenerContext context = listener.GetContext();
                    string body;
                    using (StreamReader reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                        body = reader.ReadToEnd();
                    lock (requests)
                        requests.Add(new KeyValuePair<string, string>(context.Request.Url.AbsolutePath, body));
                    byte[] reply = Encoding.UTF8.GetBytes("OK");
                    context.Response.ContentLength64 = reply.Length;
                    context.Response.OutputStream.Write(reply, 0, reply.Length);
                    context.Response.Close();
                }
                catch (Exception)
                {
                }
            }
        }

        public void Dispose()
        {
            InteropServerProcess.Stop();
            if (Mcs != null)
                Mcs.Dispose();
            try
            {
                if (!watchdog.HasExited)
                {
                    watchdog.Kill();
                    watchdog.WaitForExit(10000);
                }
            }
            catch (InvalidOperationException)
            {
            }
            // Stop ends IsListening (under Mono Close alone leaves it true, and the listening
            // loop would spin on GetContext's ObjectDisposedException for the rest of the run)
            listener.Stop();
            listener.Close();
            listenThread.Join(5000);
        }
    }

    [Xunit.CollectionDefinition("Interop")]
    public class InteropCollection : Xunit.ICollectionFixture<InteropServerFixture>
    {
    }
}
