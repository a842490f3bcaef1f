using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading;
using Teldalia.Common.Generic;
using Teldalia.Common.Interfaces;
using Teldalia.Servers.Common.Interfaces;
using Xunit;

namespace Teldalia.Tests.StorageServer
{
    // Starts the real StorageServer.exe in console mode (-c) under Mono once for all SS tests and
    // reaches its .rem services as the Media Control Server and the watchdog do: through the
    // GenuineChannels client channel on loopback port 8734.
    public class SsServerFixture : IDisposable
    {
        public const string Host = "127.0.0.1";
        public const int Port = 8734;

        private static bool clientChannelRegistered;
        private readonly Process process;
        private readonly StringBuilder output = new StringBuilder();

        public SsServerFixture()
        {
            string exe = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory,
                "..", "..", "..", "..", "..", "016_TeldaliaServersStorageServer", "bin", "Debug", "net48", "StorageServer.exe"));
            var psi = new ProcessStartInfo("mono", "\"" + exe + "\" -c")
            {
                UseShellExecute = false,
                WorkingDirectory = Path.GetDirectoryName(exe),
                RedirectStandardOutput = true,
                RedirectStandardError = true
            };
            psi.EnvironmentVariables["MONO_IOMAP"] = "all";
            process = Process.Start(psi);
            process.OutputDataReceived += (s, e) => { lock (output) output.AppendLine(e.Data); };
            process.ErrorDataReceived += (s, e) => { lock (output) output.AppendLine(e.Data); };
            process.BeginOutputReadLine();
            process.BeginErrorReadLine();

            if (!clientChannelRegistered)
            {
                Remoting.RegisterClientChannel();
                clientChannelRegistered = true;
            }

            // The captain service is published once the server channel is up.
            DateTime until = DateTime.Now.AddSeconds(60);
            while (true)
            {
                try
                {
                    if (Connect<ISSCaptainService>("CaptainService.rem").IsAlive())
                        break;
                }
                catch (Exception)
                {
                    if (process.HasExited || DateTime.Now > until)
                        throw new InvalidOperationException("StorageServer did not start:\n" + Output);
                    Thread.Sleep(1000);
                }
            }
        }

        public string Output
        {
            get { lock (output) return output.ToString(); }
        }

        public T Connect<T>(string serviceName) where T : IRemoteService
        {
            return Remoting.ActivateRemotedService<T>(Host, Port, serviceName);
        }

        public void Dispose()
        {
            try
            {
                if (!process.HasExited)
                {
                    process.Kill();
                    process.WaitForExit(10000);
                }
            }
            catch (InvalidOperationException)
            {
            }
        }
    }

    [CollectionDefinition("SS")]
    public class SsCollection : ICollectionFixture<SsServerFixture>
    {
    }
}
