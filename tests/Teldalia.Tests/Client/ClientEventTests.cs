using System;
using System.Threading;
using Teldalia.Client.Shared;
using Teldalia.Common.Client;
using Teldalia.Common.Entities;
using Teldalia.Common.EventSystem;
using Xunit;

namespace Teldalia.Tests.Client
{
    // An event reported to the Media Control Server reaches the EventFired of a client subscribed
    // to the server's events.
    [Collection("Client")]
    public class ClientEventTests
    {
        private readonly ClientServerFixture fixture;

        public ClientEventTests(ClientServerFixture fixture)
        {
            this.fixture = fixture;
        }

        [Fact]
        public void ReportedEventReachesEventFired()
        {
            using (BRANELORConnection connection = fixture.Connect(ClientApplicationType.ConfigManager))
            {
                string description = "client event " + Guid.NewGuid().ToString("N");
                ManualResetEvent fired = new ManualResetEvent(false);
                connection.EventFired += (sender, e) =>
                {
                    if (e.EventInstance.EventType == EventTypeEnum.DataPrinted && e.EventInstance.EventLog.LogDescription.StartsWith(description))
                        fired.Set();
                };
                connection.DefaultSubscribeToEvents(connection.GetListenEvents(), true, false);

                connection.EventReporter.ReportEvent(new EventMessage(EventTypeEnum.DataPrinted, EventSourceType.User, connection.User.ID, description, "", null, connection.GetSession()));

                Assert.True(fired.WaitOne(15000));
            }
        }
    }
}
