using Teldalia.Common.Entities;
using Teldalia.Servers.StorageServer.DataObjects;
using Teldalia.Servers.StorageServer.SubSystems.Handlers;
using Xunit;

namespace Teldalia.Tests.StorageServer
{
    // SS13: the tour handler runs the sample's software tour of camera 1 (device 2) through its
    // two presets and stops it.
    [Collection("SS")]
    public class Ss13TourTests
    {
        private readonly SsServerFixture ss;

        public Ss13TourTests(SsServerFixture ss)
        {
            this.ss = ss;
        }

        [Fact]
        public void SoftwareTourOfTheCameraStartsAndStops()
        {
            SSDataStore store = ss.LoadMirror();
            SsServerFixture.StartVideoCore();
            var tours = new SSCameraTourHandler(store);

            Assert.False(tours.StartTour(2, TourType.Software, 9, null));
            Assert.True(tours.StartTour(2, TourType.Software, 1, null));

            tours.StopTour(2, null);
            Assert.False(tours.StartTour(99, TourType.Software, 1, null));
        }
    }
}
