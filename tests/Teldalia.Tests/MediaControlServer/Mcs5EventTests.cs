using System;
using System.Linq;
using Teldalia.Common.Client;
using Teldalia.Common.Entities;
using Teldalia.Common.EventSystem;
using Teldalia.Common.Generic;
using Teldalia.Common.Interfaces;
using Xunit;

namespace Teldalia.Tests.MediaControlServer
{
    // MCS5: a log-in is reported to the event hub, written to the event log, and found again by
    // a system log search through BranelorEventService.rem.
    [Collection("MCS")]
    public class Mcs5EventTests
    {
        private readonly McsServerFixture mcs;

        public Mcs5EventTests(McsServerFixture mcs)
        {
            this.mcs = mcs;
        }

        [Fact]
        public void LoginEventIsLoggedAndFound()
        {
            ISecurityService security = mcs.Connect<ISecurityService>("SecurityService.rem");
            IBranelorEventService events = mcs.Connect<IBranelorEventService>("BranelorEventService.rem");
            DateTime before = DateTime.UtcNow.AddMinutes(-1);

            User user = security.Login(ClientApplicationType.AdminTool, McsServerFixture.AdminName, McsServerFixture.PasswordHash(""), false);

            LogSearchCriteria criteria = new LogSearchCriteria();
            criteria.MaxResultCount = 100;
            criteria.EventStartDay = before;
            criteria.EventTypeIDs = new[] { (int)EventTypeEnum.UserLoggedIn };
            SortedBindingList<SystemEvent> found = null;
            for (int i = 0; i < 20 && (found == null || found.Count == 0); i++)
            {
                System.Threading.Thread.Sleep(500);
                found = events.PerformSystemLogSearch(criteria);
            }

            Assert.Contains(found, e => e.EventLog.UserID == user.UserID && e.EventLog.EventTypeID == (int)EventTypeEnum.UserLoggedIn);
        }
    }
}
