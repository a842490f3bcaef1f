using System;
using System.Linq;
using Teldalia.Common.Client;
using Teldalia.Common.Entities;
using Teldalia.Common.Interfaces;
using Teldalia.Servers.Common.Interfaces;
using Xunit;

namespace Teldalia.Tests.MediaControlServer
{
    // MCS10: registering a licence goes through the data service to the licence library, which
    // refuses every key here (the native library is absent), so no licence is stored.
    [Collection("MCS")]
    public class Mcs10LicenseTests
    {
        private readonly McsServerFixture mcs;

        public Mcs10LicenseTests(McsServerFixture mcs)
        {
            this.mcs = mcs;
        }

        [Fact]
        public void LicenceRegistrationIsRefused()
        {
            mcs.Connect<ISecurityService>("SecurityService.rem").Login(ClientApplicationType.AdminTool, McsServerFixture.AdminName, McsServerFixture.PasswordHash(""), false);
            IBranelorDataService data = mcs.Connect<IBranelorDataService>("DataService.rem");
            Server server = data.BranelorServerRecord;
            string systemKey = server.SystemKeys.Count > 0 ? server.SystemKeys[0].SystemKey : string.Empty;
            const string licenseKey = "MCS10-TEST-KEY";

            Assert.ThrowsAny<Exception>(() => data.RegisterLicense(server.ServerID, systemKey, licenseKey));

            Assert.DoesNotContain(data.GetEntityList<License>(), l => l.LicenseKey == licenseKey);
        }
    }
}
