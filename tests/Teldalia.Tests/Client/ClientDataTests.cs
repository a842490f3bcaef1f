using System.Threading;
using Teldalia.Client.Shared;
using Teldalia.Common.Client;
using Teldalia.Common.Data;
using Teldalia.Common.Entities;
using Xunit;

namespace Teldalia.Tests.Client
{
    // A client's DataModel holds the Media Control Server's entities (the sample storage server of
    // Teldalia.Servers.StorageServer/Sample/storage-server.sql with its encoder and camera) and sees a change that another
    // connection makes: the server writes the host record of a client that logs in (a write below
    // the licence check, which refuses the writes of DataService.rem) and tells its subscribers.
    [Collection("Client")]
    public class ClientDataTests
    {
        private readonly ClientServerFixture fixture;

        public ClientDataTests(ClientServerFixture fixture)
        {
            this.fixture = fixture;
        }

        [Fact]
        public void DataModelHoldsTheServersEntitiesAndSeesAnotherConnectionsChange()
        {
            using (BRANELORConnection connection = fixture.Connect(ClientApplicationType.ConfigManager))
            {
                DataModel data = connection.Data;
                data.Initialize(ClientApplicationType.ConfigManager);

                Assert.True(data.IsDataLoaded);
                Server storageServer = data.Servers.FindByID(2);
                Assert.Equal(ServerType.StorageServer, storageServer.ServerType);
                Assert.Contains(storageServer, data.SystemView);
                Assert.Equal("Camera 1", data.Devices.FindByID(2).DeviceName);
                Assert.Equal(1, data.Devices.FindByID(2).ParentDeviceID);

                ManualResetEvent hostChanged = new ManualResetEvent(false);
                data.DataChanged += (sender, entityType, e) => { if (entityType == typeof(Host)) hostChanged.Set(); };
                using (BRANELORConnection other = fixture.Connect(ClientApplicationType.ExportMonitor))
                {
                    Assert.True(hostChanged.WaitOne(15000));
                    Assert.Contains(data.GetEntityList<Host>(), h => h.HostTypeID == 4 && h.UserID == other.User.ID);
                }
            }
        }

        // The client's local settings of one user do not follow into the next user's session:
        // the next user, who has no settings file yet, starts without them.
        [Fact]
        public void LocalUserSettingsStayWithTheirUser()
        {
            LocalSettingsManager settings = new LocalSettingsManager("ClientDataTests", new User { ID = 9001 });
            settings.SetUserSettingValue("Layout", "4");
            settings.RelatedEntity = new User { ID = 9002 };
            Assert.Equal(string.Empty, settings.GetUserSettingValue("Layout"));
        }
    }
}
