using System;
using System.Collections.Generic;
using Teldalia.Client.Shared;
using Teldalia.Common.Client;
using Teldalia.Tests.MediaControlServer;
using Teldalia.Tests.StorageServer;
using Xunit;

namespace Teldalia.Tests.Client
{
    // The Media Control Server of the client tests, started (as McsServerFixture does) once the
    // sample storage server with its devices is in the database, so that the server loads it.
    public class ClientServerFixture : IDisposable
    {
        public readonly McsServerFixture Mcs;
        private readonly List<BRANELORConnection> connections = new List<BRANELORConnection>();

        public ClientServerFixture()
        {
            // As the clients' ClientApplicationBase does: an exception in the message loop of a
            // form under test is logged, not shown in a modal dialog that no one closes.
            System.Windows.Forms.Application.ThreadException += (sender, e) => Console.WriteLine(e.Exception);
            SampleRows.Load(SsServerFixture.RepoPath("Teldalia.Servers.StorageServer", "Sample", "storage-server.sql"),
                SsServerFixture.RepoPath("Teldalia.Client.SystemEventMonitor", "Sample", "system-event-monitor.sql"),
                SsServerFixture.RepoPath("Teldalia.Client.RemoteClient", "Sample", "remote-client.sql"));
            Mcs = new McsServerFixture();
        }

        // A client connection as ClientApplicationBase opens it from session arguments.
        public BRANELORConnection Connect(ClientApplicationType appType)
        {
            BRANELORConnection connection = BRANELORConnection.GetBRANELORConnection(appType, McsServerFixture.Host, McsServerFixture.Port,
                McsServerFixture.AdminName, "", McsServerFixture.PasswordHash(""), false);
            lock (connections)
                connections.Add(connection);
            return connection;
        }

        // The connections that test classes keep are closed before their server goes: left open,
        // each logs in again as soon as this process connects to the next collection's server.
        public void Dispose()
        {
            foreach (BRANELORConnection connection in connections)
            {
                try { connection.Dispose(); }
                catch (Exception e) { Console.WriteLine(e); }
            }
            Mcs.Dispose();
        }
    }

    [CollectionDefinition("Client")]
    public class ClientCollection : ICollectionFixture<ClientServerFixture>
    {
    }
}
