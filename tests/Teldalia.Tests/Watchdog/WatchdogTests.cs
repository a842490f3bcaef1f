using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Teldalia.Common.Generic;
using Teldalia.Common.Watchdog;
using Teldalia.Watchdog.Services;
using Xunit;

namespace Teldalia.Tests.Watchdog
{
    // WD1-WD3, WD5: the watchdog (Teldalia.Watchdog) through its own classes, and Watchdog.exe -c under Mono
    // reached on loopback port 8735 as its remote clients reach it. The tests share the "MCS"
    // collection so that they never run beside another watchdog or server of the tests.
    // A watched process is a copy of /bin/sleep under a name of its own, so the watchdog's
    // lookups and kills by name reach only processes of these tests.
    [Collection("MCS")]
    public class WatchdogTests
    {
        private static bool clientChannelRegistered;

        private static string CopySleeper()
        {
            string path = Path.Combine(Path.GetTempPath(), "wdt" + Guid.NewGuid().ToString("N").Substring(0, 8));
            File.Copy("/bin/sleep", path);
            return path;
        }

        private static int WaitForProcess(string name, int otherThan, int seconds)
        {
            for (DateTime end = DateTime.Now.AddSeconds(seconds); DateTime.Now < end; Thread.Sleep(250))
            {
                foreach (Process p in Process.GetProcessesByName(name))
                    if (p.Id != otherThan)
                        return p.Id;
            }
            return 0;
        }

        private static void EndAll(string path)
        {
            foreach (Process p in Process.GetProcessesByName(Path.GetFileName(path)))
            {
                try
                {
                    p.Kill();
                }
                catch (InvalidOperationException)
                {
                    // it ended meanwhile
                }
            }
            File.Delete(path);
        }

        private static Process StartWatchdog()
        {
            string exe = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory,
                "..", "..", "..", "..", "..", "Teldalia.Watchdog", "bin", "Debug", "net48", "Watchdog.exe"));
            var psi = new ProcessStartInfo("mono", "\"" + exe + "\" -c") { UseShellExecute = false, WorkingDirectory = Path.GetDirectoryName(exe) };
            psi.EnvironmentVariables["MONO_IOMAP"] = "all";
            return Process.Start(psi);
        }

        private static IWatchdogMonitor ConnectMonitor()
        {
            if (!clientChannelRegistered)
            {
                Remoting.RegisterClientChannel();
                clientChannelRegistered = true;
            }
            for (DateTime end = DateTime.Now.AddSeconds(30); ; Thread.Sleep(500))
            {
                try
                {
                    // "localhost", not 127.0.0.1: the gateway test (WD4) hosts 8735 in this process,
                    // and the remoting pool keeps its connections to 127.0.0.1:8735.
                    IWatchdogMonitor monitor = Remoting.ActivateRemotedService<IWatchdogMonitor>("localhost", 8735, "WatchdogMonitor.rem");
                    if (monitor.IsAlive())
                        return monitor;
                }
                catch (Exception)
                {
                    if (DateTime.Now > end)
                        throw;
                }
            }
        }

        // WD1: Watchdog.exe -c starts in console mode and serves WatchdogMonitor.rem on 8735.
        [Fact]
        public void ConsoleModeServesWatchdogMonitor()
        {
            using (Process watchdog = StartWatchdog())
            {
                try
                {
                    Assert.Equal(1.0, ConnectMonitor().GetVersion());
                }
                finally
                {
                    watchdog.Kill();
                }
            }
        }

        // WD2: a watched process that ends is started again by the process monitor.
        [Fact]
        public void EndedProcessIsRestarted()
        {
            string exe = CopySleeper();
            var monitor = new WatchdogMonitor();
            monitor.StartMonitor();
            try
            {
                var process = new ExternalProcess { ExecutablePath = exe, CmdLineArgs = "600", IsMonitored = true, IsAutoRestart = true };
                monitor.WatchedMachine.AddWatchedProcess(process);
                Assert.True(monitor.StartProcess(process));
                int first = WaitForProcess(process.ProcessName, 0, 10);
                Assert.NotEqual(0, first);

                Process.GetProcessById(first).Kill();

                Assert.NotEqual(0, WaitForProcess(process.ProcessName, first, 90));
            }
            finally
            {
                monitor.Dispose();
                EndAll(exe);
            }
        }

        // WD3: a remote client lists the watched servers, starts a process and gets a system report.
        [Fact]
        public void RemoteClientStartsProcessAndGetsReport()
        {
            string exe = CopySleeper();
            using (Process watchdog = StartWatchdog())
            {
                try
                {
                    IWatchdogMonitor monitor = ConnectMonitor();
                    Assert.NotNull(monitor.WatchedMachine.FindProcess(WatchableServiceType.MediaControlServer));

                    var process = new ExternalProcess { ExecutablePath = exe, CmdLineArgs = "600" };
                    Assert.True(monitor.StartProcess(process, "127.0.0.1"));
                    Assert.NotEqual(0, WaitForProcess(process.ProcessName, 0, 10));

                    ReportResult report = monitor.CreateSystemReport("127.0.0.1");
                    Assert.NotEmpty(report.LogFilePaths);
                }
                finally
                {
                    watchdog.Kill();
                    EndAll(exe);
                }
            }
        }

        // WD5: each pass of the resource monitor records the machine's CPU and network use and
        // the memory of its watched processes; the second pass measures them since the first (the
        // network use on the interface of the machine's IP, the loopback, which the test sends on
        // in between).
        [Fact]
        public void ResourceMonitorRecordsCpuAndNetwork()
        {
            string exe = CopySleeper();
            Process.Start(exe, "600");
            var machine = new WatchedMachine("127.0.0.1", Environment.MachineName);
            var process = new ExternalProcess { ExecutablePath = exe };
            machine.AddWatchedProcess(process);
            var monitor = new ResourceMonitor();
            int passes = 0;
            var onePass = new ManualResetEvent(false);
            var twoPasses = new ManualResetEvent(false);
            monitor.InformationUpdated += (s, e) => { int n = Interlocked.Increment(ref passes); if (n == 1) onePass.Set(); if (n == 2) twoPasses.Set(); };
            try
            {
                monitor.Start(machine);
                Assert.True(onePass.WaitOne(60000));
                TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
                listener.Start();
                using (TcpClient client = new TcpClient("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port))
                    client.GetStream().Write(new byte[65536], 0, 65536);
                listener.Stop();
                Assert.True(twoPasses.WaitOne(60000));

                MachineStatRecord stat = machine.CurrentMachineStat;
                Assert.True(stat.CpuUtilization > 0 && stat.CpuUtilization <= 100, "CPU " + stat.CpuUtilization);
                Assert.True(stat.NetworkUtilization > 0, "network " + stat.NetworkUtilization);
                Assert.True(process.MemoryUtilization > 0);
            }
            finally
            {
                monitor.Stop();
                EndAll(exe);
            }
        }
    }
}
