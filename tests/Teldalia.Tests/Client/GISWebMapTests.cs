using System.Collections.Generic;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.Controls.Maps.Common;
using Teldalia.Client.Shared.Controls.Maps.GISWebMap;
using Teldalia.Common.Client;
using Teldalia.Common.Entities;
using Xunit;

namespace Teldalia.Tests.Client
{
    // The web map as the Config Manager's map page drives it (CM17): the page loads the map for its
    // connection, places a device's marker and listens to the map's marker events. The map page's
    // script is not here (the browser is a renderer without an engine), so the test calls back
    // into the map manager as the page's script does through window.external.
    [Collection("Client")]
    public class GISWebMapTests
    {
        private readonly ClientServerFixture fixture;

        public GISWebMapTests(ClientServerFixture fixture)
        {
            this.fixture = fixture;
        }

        [Fact]
        public void DeviceMarkerIsPlacedSelectedByItsClickAndRemoved()
        {
            using (BRANELORConnection connection = fixture.Connect(ClientApplicationType.ConfigManager))
            using (GISWebMapController map = new GISWebMapController())
            {
                connection.Data.Initialize(ClientApplicationType.ConfigManager);
                Device camera = connection.Data.Devices.FindByID(2);
                map.LoadData(connection, GISCommonUtility.MapMode.ConfigManager, GISClientMapType.NaverMap);

                List<Marker> added = new List<Marker>(), clicked = new List<Marker>(), removed = new List<Marker>();
                map.AddedMarkerEvent += (sender, e) => added.Add(sender as Marker);
                map.MarkerClickEvent += (sender, e) => clicked.Add(sender as Marker);
                map.RemoveMarkerEvent += (sender, e) => removed.Add(sender as Marker);

                map.AddMarker(camera, 37.5665, 126.978, MarkerType.GIS_CCTV);
                Marker marker = Assert.Single(added);
                Assert.Same(camera, marker.Device);
                Assert.Equal(MarkerType.Camera, marker.MarkerType);
                Assert.Equal(37.5665, marker.Latitude);

                // A click on the bare map selects nothing; a click on the marker (GISEventObject.Marker)
                // selects it.
                map.MapManager.ScriptCallback_MapClick("0", 37.5f, 126.9f, string.Empty, 10);
                Assert.Empty(clicked);
                map.MapManager.ScriptCallback_MapClick("1", 37.5665f, 126.978f, GISCommonUtility.GetMarkerName(marker), 10);
                Assert.Same(marker, Assert.Single(clicked));

                map.RemoveAllMarker(true);
                Assert.Same(marker, Assert.Single(removed));
            }
        }

        // The fastest radar detect speed, 10, the top of its 0-10 range, loads like the others.
        [Fact]
        public void ConfigurationWithTheFastestRadarSpeedLoads()
        {
            using (GISWebMapController map = new GISWebMapController())
            {
                map.LoadGISConfiguration(new GISClientConfiguration { RadarDetectSpeed = 10 });
            }
        }
    }
}
