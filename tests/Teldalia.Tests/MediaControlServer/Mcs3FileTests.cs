using System;
using System.Linq;
using Teldalia.Common.Client;
using Teldalia.Common.Entities;
using Teldalia.Common.Interfaces;
using Teldalia.Servers.Common.Interfaces;
using Xunit;

namespace Teldalia.Tests.MediaControlServer
{
    // MCS3: a shared file is uploaded through the data service's file writer and downloaded
    // again through its file reader (its record is stored by the fixture: adding it through
    // DataService.rem is licence-gated).
    [Collection("MCS")]
    public class Mcs3FileTests
    {
        private readonly McsServerFixture mcs;

        public Mcs3FileTests(McsServerFixture mcs)
        {
            this.mcs = mcs;
        }

        [Fact]
        public void SharedFileUploadsAndDownloads()
        {
            mcs.Connect<ISecurityService>("SecurityService.rem").Login(ClientApplicationType.AdminTool, McsServerFixture.AdminName, McsServerFixture.PasswordHash(""), false);
            IBranelorDataService data = mcs.Connect<IBranelorDataService>("DataService.rem");
            byte[] content = Enumerable.Range(0, 5000).Select(i => (byte)i).ToArray();
            int id = mcs.SharedFileID;

            int writer = data.OpenSharedFileWriter(id);
            data.WriteSharedFileData(writer, content.Take(3000).ToArray());
            data.WriteSharedFileData(writer, content.Skip(3000).ToArray());
            data.CloseFileWriter(writer);

            long size;
            int reader = data.OpenSharedFileReader(id, out size);
            byte[] read = data.ReadSharedFileData(reader, (int)size);
            data.CloseFileReader(reader);

            Assert.Equal(content.Length, size);
            Assert.Equal(content, read);
        }
    }
}
