using System.Collections.Generic;
using Teldalia.Client.PresentationModel.Shared;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.Interfaces.PresentationModel;
using Teldalia.Common.Client;
using Teldalia.Common.Entities;
using Xunit;

namespace Teldalia.Tests.Client
{
    // The find dialog of the Config Manager (PageFindNode over PmodFindData, as the macro action and
    // alarm trigger pages open it to pick a device) over the Media Control Server's system view: a
    // node type lists the nodes of that type in the tree; a denied node is left out of the list but
    // the walk still reaches the nodes below it; a search by name finds the device.
    [Collection("Client")]
    public class FindDataTests
    {
        private readonly ClientServerFixture fixture;

        public FindDataTests(ClientServerFixture fixture)
        {
            this.fixture = fixture;
        }

        [Fact]
        public void NodeTypeSearchSkipsDeniedNodesButReachesTheirChildren()
        {
            using (BRANELORConnection connection = fixture.Connect(ClientApplicationType.ConfigManager))
            {
                connection.Data.Initialize(ClientApplicationType.ConfigManager);
                Device encoder = connection.Data.Devices.FindByID(1);
                Device camera = connection.Data.Devices.FindByID(2);

                PmodFindData find = new PmodFindData(connection);
                find.SetViewTypes(new List<FindViewType> { FindViewType.System });
                Assert.Contains(encoder, find.GetFilteredView(encoder.GetNodeType()));

                find.SetDeniedNodes(new List<ITeldaliaTreeNode> { encoder });
                Assert.DoesNotContain(encoder, find.GetFilteredView(encoder.GetNodeType()));
                Assert.Contains(camera, find.GetFilteredView(camera.GetNodeType()));

                Assert.Contains(camera, find.FindNodes(camera.GetNodeType(), PmodFindData.FindMethodType.DisplayText, camera.DisplayText));
            }
        }
    }
}
