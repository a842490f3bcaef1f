using Teldalia.Common.Entities;
using Teldalia.Common.EventSystem;
using Teldalia.Common.Interfaces;
using Xunit;

namespace Teldalia.Tests.InteropServer
{
    // IS3: an obstacle detection reported to the Media Control Server reaches the Interop Server's
    // mobile service, which pushes a notification for each SmartPolice officer with a mobile key
    // to the push service (PushNotifyUrl, the test's listener).
    [Collection("Interop")]
    public class Is3PushTests
    {
        private readonly InteropServerFixture fixture;

        public Is3PushTests(InteropServerFixture fixture)
        {
            this.fixture = fixture;
        }

        [Fact]
        public void ObstacleDetectionIsPushedToTheOfficersMobile()
        {
            fixture.Mcs.Connect<IBranelorEventService>("BranelorEventService.rem")
                .ReportEvent(EventTypeEnum.OBSTACLE_DETECTION, EventSourceType.Device, 90, "IS3 obstacle", null);

            string push = fixture.WaitForRequest("/gcm/send", body => body.Contains("officer90-project-key"), 60);
            Assert.True(push != null, "No push reached the listener:\n" + InteropServerProcess.Output);
            Assert.Contains("\"Noti_Type\": \"OBSTACLE_DETECTION\"", push);
        }
    }
}
