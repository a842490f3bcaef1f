using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using Teldalia.Common.Entities;
using Teldalia.Common.EventSystem;
using Teldalia.Common.Generic;
using Teldalia.Common.Interfaces;
using Teldalia.Common.VideoSystem.Interfaces;
using Teldalia.Common.VideoSystem.Library;
using Teldalia.Common.VideoSystem.Services;
using Teldalia.Servers.Common.Interfaces;
using Teldalia.Servers.StorageServer.DataObjects;
using Teldalia.Servers.StorageServer.Generic;
using Teldalia.Servers.StorageServer.Interfaces;
using Teldalia.Servers.StorageServer.SubSystems;
using Xunit;

namespace Teldalia.Tests.StorageServer
{
    // Loads the Storage Server sample rows (Teldalia.Servers.StorageServer/Sample/storage-server.sql) into the setup
    // script's database (FB_DATABASE, default the one .ci/run creates), starts the real
    // MediaControlServer.exe and StorageServer.exe in console mode (-c) under Mono once for all
    // SS tests, waits for the Media Control Server to register the storage server, and reaches
    // the storage server's .rem services as the Media Control Server and the watchdog do:
    // through the GenuineChannels client channel on loopback port 8734.
    public class SsServerFixture : IDisposable
    {
        public const string Host = "127.0.0.1";
        public const int Port = 8734;

        private static bool clientChannelRegistered;
        private readonly Process mcsProcess;
        private readonly Process process;
        private readonly StringBuilder output = new StringBuilder();
        private readonly byte[] mirrorCache;

        public static string RepoPath(params string[] parts)
        {
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "..");
            foreach (string part in parts)
                path = Path.Combine(path, part);
            return Path.GetFullPath(path);
        }

        public SsServerFixture()
        {
            // As the clients' ClientApplicationBase does: an exception in the message loop of a
            // form under test is logged, not shown in a modal dialog that no one closes.
            System.Windows.Forms.Application.ThreadException += (sender, e) => Console.WriteLine(e.Exception);
            SampleRows.Load(RepoPath("Teldalia.Servers.StorageServer", "Sample", "storage-server.sql"));

            if (!clientChannelRegistered)
            {
                Remoting.RegisterClientChannel();
                clientChannelRegistered = true;
            }

            mcsProcess = StartServer(McsExe());
            WaitFor("MediaControlServer", mcsProcess, 90,
                () => Remoting.ActivateRemotedService<IBranelorDataService>(Host, 8738, "DataService.rem").IsAlive());

            process = StartServer(RepoPath("Teldalia.Servers.StorageServer", "bin", "Debug", "net48", "StorageServer.exe"));
            WaitFor("StorageServer", process, 60, () => Connect<ISSCaptainService>("CaptainService.rem").IsAlive());

            // The Media Control Server registers the storage server on its next pass (about 10
            // seconds); the storage server then mirrors the configuration. A registration that
            // does not come is left to the SS2 test to report.
            DateTime until = DateTime.Now.AddSeconds(60);
            while (!IsRegistered() && DateTime.Now < until)
                Thread.Sleep(1000);
            // The storage server may still be writing its cache: it is taken once two reads a
            // second apart agree.
            byte[] read = null;
            while (File.Exists(Global.StorageLocalCacheFilename) && mirrorCache == null && DateTime.Now < until.AddSeconds(10))
            {
                byte[] previous = read;
                read = File.ReadAllBytes(Global.StorageLocalCacheFilename);
                if (previous != null && previous.SequenceEqual(read))
                    mirrorCache = read;
                else
                    Thread.Sleep(1000);
            }
            if (mirrorCache == null)
                mirrorCache = read;
        }

        // A proxy of the test's own on the mirrored configuration with its hardware and recording
        // sub systems joined, as the proxy joins them, after camera 1 (device 2) has been recorded
        // for two seconds (and then the other camera given for two more); returns when the
        // recording began.
        public DateTime RecordCamera(out SSDataStore store, out SSServerProxy proxy, int otherCamera = 0)
        {
            store = LoadMirror();
            proxy = ServerProxy();
            var hardware = new SSHardwareSubSystem();
            var recording = new SSRecordingSubSystem();
            Assert.True(hardware.Initialize(proxy, store));
            Assert.True(recording.Initialize(proxy, store));
            proxy.AddSubSystem(hardware);
            proxy.AddSubSystem(recording);
            hardware.LoadDevices(store.GetCurrentStorageServer());
            Assert.True(recording.InitializeFileSystem());
            DateTime recorded = DateTime.UtcNow;
            Assert.True(recording.StartNormalRecording(2, 1));
            Thread.Sleep(2000);
            recording.StopNormalRecording(2, 1);
            if (otherCamera > 0)
            {
                // the sample's one recording schedule is active for one camera at a time
                Assert.True(recording.StartNormalRecording(otherCamera, 1));
                Thread.Sleep(2000);
                recording.StopNormalRecording(otherCamera, 1);
            }
            return recorded;
        }

        // The configuration the storage server mirrored from the Media Control Server at
        // registration, read back through its offline cache into a store of the test's own: the
        // jobs behind the licence check are driven with it in-process.
        public SSDataStore LoadMirror()
        {
            Assert.True(mirrorCache != null, "The storage server saved no mirrored configuration:\n" + Output);
            File.WriteAllBytes(Global.StorageLocalCacheFilename, mirrorCache);
            var store = new SSDataStore(new SSDataService(new SSLocalDataStore()));
            // As SSServerProxy.StartServer does: the cache fills the local store, from which the
            // store then loads with its relations.
            Assert.True(store.LoadFromFileCache());
            Assert.True(store.LoadAllData());
            return store;
        }

        // The server proxy the sub systems are handed; it is not initialized (that would start a
        // second export server on 8736), so its finalizer, which stops what Initialize started,
        // is not run.
        public static SSServerProxy ServerProxy()
        {
            StartVideoCore();
            var proxy = new SSServerProxy();
            GC.SuppressFinalize(proxy);
            return proxy;
        }

        private static SSServerProxy localSystem;
        private static SSDataStore localStore;
        private static SSGatewayProxy localGateway;

        // The storage server's local system (devices, file system, scheduler, event service) on
        // the mirrored configuration, started in the test process once for all tests: the server
        // proxy is initialized as the program's start does and StartLocalSystems, which the
        // program runs once its licence check passes, is run below that check. The proxy forwards
        // events through a gateway proxy of its own, registered with the Media Control Server as
        // SSCaptainService.RegisterGatewayBRANELOR does. Its export server cannot open 8736, which
        // the storage server process holds.
        public SSServerProxy LocalSystem(out SSDataStore store)
        {
            if (localSystem == null)
            {
                SSDataStore mirror = LoadMirror();
                var gateway = new SSGatewayProxy(mirror);
                gateway.RunGatewayRegistration(mirror.FindEntityByID<Server>(1), mirror.GetCurrentServer(), "test");
                DateTime until = DateTime.Now.AddSeconds(30);
                while (!gateway.IsGatewayConnected && DateTime.Now < until)
                    Thread.Sleep(200);
                Assert.True(gateway.IsGatewayConnected, "No connection to the Media Control Server:\n" + Output);

                // The device modules folder the program's start reads, under the name it reads
                // (the runner's process does not map the backslash).
                Directory.CreateDirectory(Path.Combine(Global.StartFolder, "DSI\\"));
                var proxy = new SSServerProxy();
                GC.SuppressFinalize(proxy);
                Assert.True(proxy.Initialize(mirror, gateway));
                videoCoreStarted = true;
                Assert.True((bool)typeof(SSServerProxy).GetMethod("StartLocalSystems", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(proxy, null));
                localSystem = proxy;
                localStore = mirror;
                localGateway = gateway;
            }
            store = localStore;
            return localSystem;
        }

        // An event of the video engine's device service (its event ID with parameter names and
        // values), handed to every sub system of the server proxy as the proxy does with the
        // engine's events.
        public static void FireDeviceEvent(SSServerProxy proxy, int eventID, params object[] namesAndValues)
        {
            IVideoParameters input = VideoAdapterCOM.Instance.CreateParameter();
            for (int i = 0; i < namesAndValues.Length; i += 2)
                input.SetValue((string)namesAndValues[i], namesAndValues[i + 1]);
            proxy.EnumSubSystems(delegate (ISSBaseSubSystem subSystem)
            {
                subSystem.OnCoreEvent(CoreServiceDevice.ServiceID, eventID, input, null);
                return true;
            });
        }

        // The events of a device of the given type the Media Control Server logged since the time
        // given, searched through BranelorEventService.rem as the clients do; waits up to 20 s for
        // the first.
        public SortedBindingList<SystemEvent> McsLog(EventTypeEnum eventType, int deviceID, DateTime since)
        {
            IBranelorEventService events = Remoting.ActivateRemotedService<IBranelorEventService>(Host, 8738, "BranelorEventService.rem");
            LogSearchCriteria criteria = new LogSearchCriteria();
            criteria.MaxResultCount = 100;
            criteria.EventStartDay = since;
            criteria.EventTypeIDs = new[] { (int)eventType };
            var found = new SortedBindingList<SystemEvent>();
            for (int i = 0; i < 40 && found.Count == 0; i++)
            {
                Thread.Sleep(500);
                foreach (SystemEvent e in events.PerformSystemLogSearch(criteria))
                    if (e.EventLog.DeviceID == deviceID && e.EventLog.LogDateTime >= since)
                        found.Add(e);
            }
            return found;
        }

        private static bool videoCoreStarted;

        // Starts the video engine (the TeldaliaCoreLibrary stand-in) in the test process as
        // SSServerProxy.Initialize does.
        public static void StartVideoCore()
        {
            if (videoCoreStarted)
                return;
            VideoCore.SetAdapter(VideoAdapterCOM.Instance);
            VideoCore.Core.StartService(null);
            VideoCore.Device.StartService();
            VideoCore.Streaming.StartService();
            VideoCore.Server.StartService();
            VideoCore.FileSystem.StartService();
            videoCoreStarted = true;
        }

        // The watchdog status lists what the storage server still waits for.
        public bool IsRegistered()
        {
            string status = Connect<ISSMonitorProxy>("Watcher.rem").GetServiceStatus().StatusMessage;
            return !status.Contains("The connection to the Gateway BRANELOR has not been established")
                && !status.Contains("Data not synchronized with the Gateway BRANELOR");
        }

        private const string DefaultDatabase = "/var/lib/firebird/3.0/data/teldalia.fdb";

        private static string Database
        {
            get { return Environment.GetEnvironmentVariable("FB_DATABASE") ?? DefaultDatabase; }
        }

        // With another database than the one of .ci/run, the Media Control Server runs from a copy
        // of its folder whose config names that database (as in the MCS tests).
        private static string McsExe()
        {
            string exe = RepoPath("Teldalia.Servers.MediaControlServer", "bin", "Debug", "net48", "MediaControlServer.exe");
            if (Database == DefaultDatabase)
                return exe;
            string folder = Path.GetDirectoryName(exe);
            string copy = Path.Combine(Path.GetTempPath(), "teldalia-ss-mcs-" + Path.GetFileNameWithoutExtension(Database));
            foreach (string file in Directory.GetFiles(folder, "*", SearchOption.AllDirectories))
            {
                string target = Path.Combine(copy, file.Substring(folder.Length + 1));
                Directory.CreateDirectory(Path.GetDirectoryName(target));
                File.Copy(file, target, true);
            }
            string copied = Path.Combine(copy, Path.GetFileName(exe));
            File.WriteAllText(copied + ".config", File.ReadAllText(copied + ".config").Replace(DefaultDatabase, Database));
            return copied;
        }

        private Process StartServer(string exe)
        {
            return ConsoleServer.Start(exe, output);
        }

        private void WaitFor(string name, Process started, int seconds, Func<bool> isAlive)
        {
            DateTime until = DateTime.Now.AddSeconds(seconds);
            while (true)
            {
                try
                {
                    if (isAlive())
                        return;
                }
                catch (Exception)
                {
                }
                if (started.HasExited || DateTime.Now > until)
                {
                    Dispose();
                    throw new InvalidOperationException(name + " did not start:\n" + Output);
                }
                Thread.Sleep(1000);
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
            // The local system's threads (the recording schedule refresh among them) would keep
            // the test process alive.
            if (localSystem != null)
                localSystem.Uninitialize();
            // Its gateway proxy would otherwise log in again to the next Media Control Server of
            // the tests, as a storage server from this process: with an empty key it makes no
            // attempt.
            if (localGateway != null)
                localGateway.RunGatewayRegistration(localStore.FindEntityByID<Server>(1), localStore.GetCurrentServer(), string.Empty);
            localSystem = null;
            localGateway = null;
            Stop(process);
            Stop(mcsProcess);
        }

        private static void Stop(Process started)
        {
            try
            {
                if (started != null && !started.HasExited)
                {
                    started.Kill();
                    started.WaitForExit(10000);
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
