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
    // again through its file reader.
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
            User user = mcs.Connect<ISecurityService>("SecurityService.rem").Login(ClientApplicationType.AdminTool, McsServerFixture.AdminName, McsServerFixture.PasswordHash(""), false);
            IBranelorDataService data = mcs.Connect<IBranelorDataService>("DataService.rem");
            byte[] content = Enumerable.Range(0, 5000).Select(i => (byte)i).ToArray();
            int id = data.AddEntity(new SharedFile(user.UserID, SharedTypeEnum.User, "mcs3.bin", "mcs3.bin", "mcs3", FileType.Unknown, content.Length, ""));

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
