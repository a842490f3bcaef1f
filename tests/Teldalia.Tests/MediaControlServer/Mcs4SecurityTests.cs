using System.Linq;
using Teldalia.Common.Client;
using Teldalia.Common.Entities;
using Teldalia.Common.Interfaces;
using Teldalia.Common.Security;
using Xunit;

namespace Teldalia.Tests.MediaControlServer
{
    // MCS4: a user logs in through SecurityService.rem and gets a session of its own.
    [Collection("MCS")]
    public class Mcs4SecurityTests
    {
        private readonly McsServerFixture mcs;

        public Mcs4SecurityTests(McsServerFixture mcs)
        {
            this.mcs = mcs;
        }

        [Fact]
        public void LoginOpensAClientSession()
        {
            ISecurityService security = mcs.Connect<ISecurityService>("SecurityService.rem");

            Assert.ThrowsAny<System.Exception>(() => security.Login(ClientApplicationType.AdminTool, McsServerFixture.AdminName, McsServerFixture.PasswordHash("wrong"), false));

            User user = security.Login(ClientApplicationType.AdminTool, McsServerFixture.AdminName, McsServerFixture.PasswordHash(""), false);
            Assert.Equal(McsServerFixture.AdminName, user.UserName);

            string sessionID = security.GetSessionID();
            Session session = security.GetSessions().Single(s => s.SessionID == sessionID);
            ClientSession clientSession = Assert.IsType<ClientSession>(session);
            Assert.Equal(ClientApplicationType.AdminTool, clientSession.ClientApplicationType);
            Assert.Equal(user.ID, clientSession.RelatedEntityID);
        }
    }
}
