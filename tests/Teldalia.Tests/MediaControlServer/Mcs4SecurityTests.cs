using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Threading;
using Teldalia.Common.Client;
using Teldalia.Common.Data;
using Teldalia.Common.Entities;
using Teldalia.Common.EventSystem;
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

        class QueueSession : Session
        {
            public override string DisplayName { get { return "MCS4"; } }
            public override bool IsServerSession { get { return false; } }
            public override int RelatedEntityID { get { return 0; } }
            public override string RelatedEntityName { get { return "MCS4"; } }
            public override string RelatedEntityTypeName { get { return "User"; } }
        }

        [Fact]
        public void AReceiverErrorLongAfterAnotherDropsNoQueuedChange()
        {
            QueueSession session = new QueueSession();
            RemoteDataChangeReceiver receiver = new RemoteDataChangeReceiver();
            BlockingCollection<Type> received = new BlockingCollection<Type>();
            ManualResetEvent release = new ManualResetEvent(false);
            int failures = 0;
            receiver.DataChanged += (sender, type, e) =>
            {
                if (type != typeof(Camera))
                {
                    received.Add(type);
                    return;
                }
                if (Interlocked.Increment(ref failures) == 2)
                    release.WaitOne(10000);
                throw new InvalidOperationException("receiver failure");
            };
            session.SubscribeToChanges(receiver);
            try
            {
                Type type;
                session.PublishDataChanged(new DataChangedMessage(typeof(Camera), null));
                session.PublishDataChanged(new DataChangedMessage(typeof(Site), null));
                Assert.True(received.TryTake(out type, 10000));
                // A change published while that batch still runs would join it; let it end first.
                Thread.Sleep(500);

                // A batch has succeeded since the first failure, so the second one is a first again.
                session.PublishDataChanged(new DataChangedMessage(typeof(Camera), null));
                session.PublishDataChanged(new DataChangedMessage(typeof(User), null));
                release.Set();
                Assert.True(received.TryTake(out type, 10000));
                Assert.Equal(typeof(User), type);
            }
            finally
            {
                session.Release();
            }
        }
    }
}
