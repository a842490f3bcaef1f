using System;
using System.Globalization;
using System.Threading;
using Teldalia.Common.Actions;
using Teldalia.Common.Client;
using Teldalia.Common.Entities;
using Teldalia.Common.EventSystem;
using Teldalia.Common.Interfaces;
using Teldalia.Servers.Common.Interfaces;
using Teldalia.Tests.MediaControlServer;
using Xunit;

namespace Teldalia.Tests.InteropServer
{
    // IS3: the Interop Server's mobile service pushes notifications to the SmartPolice officers'
    // mobiles through the push service (PushNotifyUrl, the test's listener): an obstacle detection
    // reported to the Media Control Server goes to every officer with a mobile key, and an alarm
    // assigned to an officer who has no IMSP session open goes to that officer.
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

            string push = fixture.WaitForRequest("/gcm/send", body => body.Contains("officer90-project-key") && body.Contains("OBSTACLE_DETECTION"), 60);
            Assert.True(push != null, "No push reached the listener:\n" + InteropServerProcess.Output);
            Assert.Contains("\"Noti_Type\": \"OBSTACLE_DETECTION\"", push);
        }

        // As the operator's client assigns an alarm: the officer's record is marked assigned, and
        // an AssignAlarm action for the officer is dispatched to the Interop Server.
        [Fact]
        public void AssignedAlarmIsPushedToAnOfflineOfficer()
        {
            DispatchAssign(new[] { 90 }, new[] { EventTypeEnum.MotionDetected });

            // Any event type but obstacle detection and roaming alarms is pushed as an action log.
            string push = fixture.WaitForRequest("/gcm/send", body => body.Contains("officer90-project-key") && body.Contains("ACTION_LOG"), 60);
            Assert.True(push != null, "No push reached the listener:\n" + InteropServerProcess.Output);
        }

        // An alarm for a user who is no officer (admin, 1), queued while an earlier one is handled,
        // leaves the officer's alarm queued behind it in the same batch to be pushed.
        [Fact]
        public void AlarmQueuedBehindOneForANonOfficerIsPushed()
        {
            DispatchAssign(new[] { 90, 1, 90 }, new[] { EventTypeEnum.MotionDetected, EventTypeEnum.MotionDetected, EventTypeEnum.ROAMING_ALARM });

            string push = fixture.WaitForRequest("/gcm/send", body => body.Contains("officer90-project-key") && body.Contains("ROAMING_ALARM"), 60);
            Assert.True(push != null, "No push reached the listener:\n" + InteropServerProcess.Output);
        }

        // Marks officer 90 assigned, then dispatches right after one another an AssignAlarm action
        // for each user, with the source event type of the same place.
        private void DispatchAssign(int[] userIDs, EventTypeEnum[] eventTypes)
        {
            ISecurityService security = fixture.Mcs.Connect<ISecurityService>("SecurityService.rem");
            User admin = security.Login(ClientApplicationType.AdminTool, McsServerFixture.AdminName, McsServerFixture.PasswordHash(""), false);
            IBranelorDataService data = fixture.Mcs.Connect<IBranelorDataService>("DataService.rem");

            SmartPolice officer = data.FindEntityByID<SmartPolice>(90);
            officer.ProgressType = SmartPolice.SmartPoliceProgressType.Assigned;
            data.UpdateCustomField(officer);

            IBranelorEventService events = fixture.Mcs.Connect<IBranelorEventService>("BranelorEventService.rem");
            for (int i = 0; i < userIDs.Length; i++)
            {
                ActionAssignAlarm assign = new ActionAssignAlarm();
                assign.CommandType = ActionAssignAlarm.SendCommandType.AssignAlarm;
                assign.NewFromUser(string.Empty, "127.0.0.1", admin.UserID, ActionAssignAlarm.ActionAssignUserType.RemoteClient);
                assign.NewToUser(string.Empty, string.Empty, userIDs[i], ActionAssignAlarm.ActionAssignUserType.SmartPolice);
                assign.Message = "IS3 alarm";
                ActionItem action = new ActionItem();
                action.ActionTypeID = (int)ActionTypeEnum.AssignAlarm;
                action.UserID = userIDs[i];
                action.ServerID = 3;
                action.SerializeBehavior(assign);
                EventMessage source = new EventMessage();
                source.EventType = eventTypes[i];
                events.DispatchAction(action, source);
            }
        }

        // The mobile time stamps (event log, recognition) are written and read in one pattern; on a
        // server whose culture has another calendar the year must still read back unchanged.
        [Fact]
        public void MobileTimeStampReadsBackUnderAThaiCulture()
        {
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("th-TH");
            try
            {
                Assert.Equal(DateTime.UtcNow.Year, SmartPolice.ConvertToMobileTime(SmartPolice.UtcDateTimeNow()).Year);
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }
    }
}
