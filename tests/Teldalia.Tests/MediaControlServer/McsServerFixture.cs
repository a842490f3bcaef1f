using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using Teldalia.Common.Data;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;
using Teldalia.Common.Interfaces;
using Teldalia.Servers.Common.Interfaces;
using Teldalia.Servers.MediaControlServer.Data;
using Xunit;

// The servers of the tests listen on fixed ports and number new rows of the one database from
// their own counters: test collections run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Teldalia.Tests.MediaControlServer
{
    // Starts the real MediaControlServer.exe in console mode (-c) under Mono, against the
    // Firebird database of the setup script, once for all MCS tests, and reaches its .rem
    // services as the clients do: through the GenuineChannels client channel on loopback.
    public class McsServerFixture : IDisposable
    {
        public const string Host = "127.0.0.1";
        public const int Port = 8738;
        public const string AdminName = "admin";
        public const string DefaultDatabase = "/var/lib/firebird/3.0/data/teldalia.fdb";

        private static bool clientChannelRegistered;
        private readonly Process process;
        private readonly StringBuilder output = new StringBuilder();

        public McsServerFixture()
        {
            // The server's port is fixed: a server already on it would answer in its place.
            try
            {
                TcpListener probe = new TcpListener(IPAddress.Any, Port);
                probe.Start();
                probe.Stop();
            }
            catch (SocketException)
            {
                throw new InvalidOperationException("Port " + Port + " is in use: stop the server on it before the MCS tests.");
            }

            string exe = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory,
                "..", "..", "..", "..", "..", "Teldalia.Servers.MediaControlServer", "bin", "Debug", "net48", "MediaControlServer.exe"));
            // Another database than the one of .ci/run (FB_DATABASE, as for setup.sh): the server
            // runs from a copy of its folder whose config names that database.
            string database = Database;
            if (database != DefaultDatabase)
            {
                string copy = Path.Combine(Path.GetTempPath(), "teldalia-mcs-" + Path.GetFileNameWithoutExtension(database));
                foreach (string file in Directory.GetFiles(Path.GetDirectoryName(exe), "*", SearchOption.AllDirectories))
                {
                    string target = Path.Combine(copy, file.Substring(Path.GetDirectoryName(exe).Length + 1));
                    Directory.CreateDirectory(Path.GetDirectoryName(target));
                    File.Copy(file, target, true);
                }
                exe = Path.Combine(copy, Path.GetFileName(exe));
                File.WriteAllText(exe + ".config", File.ReadAllText(exe + ".config").Replace(DefaultDatabase, database));
            }
            // MCS3 uploads into a shared-file record. Adding one through DataService.rem is
            // licence-gated, so it is stored before the start through the Firebird provider.
            using (IDbDataService db = OpenDbDataService())
            {
                SharedFileID = db.AddEntity(new SharedFile(1, SharedTypeEnum.User, "mcs3.bin", "mcs3.bin", "mcs3", FileType.Unknown, 5000, ""));
                // MCS8: a storage server on a free loopback port, whose captain service the test
                // plays (adding a server through DataService.rem is licence-gated too).
                TcpListener free = new TcpListener(IPAddress.Loopback, 0);
                free.Start();
                StoragePort = ((IPEndPoint)free.LocalEndpoint).Port;
                free.Stop();
                Server storage = new Server();
                storage.ServerType = ServerType.StorageServer;
                storage.HostName = "localhost";
                storage.IP = Host;
                storage.Port = StoragePort;
                storage.Enabled = true;
                StorageServerID = db.AddEntity(storage);
            }

            process = ConsoleServer.Start(exe, output);

            if (!clientChannelRegistered)
            {
                Remoting.RegisterClientChannel();
                clientChannelRegistered = true;
            }

            // The data service is marshalled once the database is loaded; the gateway services
            // follow it in the same start.
            DateTime until = DateTime.Now.AddSeconds(120);
            while (true)
            {
                try
                {
                    if (Connect<IBranelorDataService>("DataService.rem").IsAlive()
                        && Connect<ISecurityService>("SecurityService.rem").IsAlive())
                        break;
                }
                catch (Exception)
                {
                    if (process.HasExited || DateTime.Now > until)
                    {
                        Dispose();
                        throw new InvalidOperationException("MediaControlServer did not start:\n" + Output);
                    }
                    Thread.Sleep(1000);
                }
            }
        }

        // The database of the server: FB_DATABASE, else the one of .ci/run.
        public static string Database
        {
            get { return Environment.GetEnvironmentVariable("FB_DATABASE") ?? DefaultDatabase; }
        }

        public readonly int SharedFileID;
        public readonly int StorageServerID;
        public readonly int StoragePort;

        // The tests hold many stores open at once, and each loads its lists on a thread per type:
        // past the provider's default pool of 100, a list fails to load and reads as empty.
        internal static IDbDataService OpenDbDataService()
        {
            IDbDataService db = DbDataServiceFactory.GetDataService("Firebird",
                "DataSource=127.0.0.1;Port=3050;Database=" + Database + ";User=SYSDBA;Password=masterkey;Charset=UTF8;MaxPoolSize=1000", 60);
            db.InitializeDataService();
            return db;
        }

        // The server's own data store over the Firebird provider, loaded as the server loads it at
        // its start: for jobs whose remote entry is licence-gated, run in-process below the check.
        public static BranelorDataStore OpenDataStore()
        {
            BranelorDataStore store = new BranelorDataStore(OpenDbDataService());
            Assert.True(store.LoadAllEntityData(true, false));
            return store;
        }

        public string Output
        {
            get { lock (output) return output.ToString(); }
        }

        public T Connect<T>(string serviceName) where T : IRemoteService
        {
            return Remoting.ActivateRemotedService<T>(Host, Port, serviceName);
        }

        // Users keep the MD5 hash of their password; the default admin has an empty one.
        public static string PasswordHash(string password)
        {
            using (MD5 md5 = MD5.Create())
            {
                StringBuilder sb = new StringBuilder();
                foreach (byte b in md5.ComputeHash(Encoding.UTF8.GetBytes(password)))
                    sb.Append(b.ToString("x2"));
                return sb.ToString();
            }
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
            using (IDbDataService db = OpenDbDataService())
            {
                db.DeleteEntity<SharedFile>(SharedFileID);
                db.DeleteEntity<Server>(StorageServerID);
            }
        }
    }

    [CollectionDefinition("MCS")]
    public class McsCollection : ICollectionFixture<McsServerFixture>
    {
    }
}
