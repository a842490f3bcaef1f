using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.Controls;
using Teldalia.Common.Client;
using Teldalia.Common.Entities;
using Teldalia.Common.VideoSystem.Library;
using Teldalia.Common.VideoSystem.Services;
using Teldalia.Common.VideoSystem.Types;
using Teldalia.Servers.StorageServer.DataObjects;
using Teldalia.Tests.MediaControlServer;
using Teldalia.Tests.StorageServer;
using Xunit;
using static Teldalia.Tests.Client.MessagePump;

namespace Teldalia.Tests.Client
{
    // The preview search's tile (SR1): a TileForPreview as PreviewPanel makes it, loaded at the
    // single-tile level with the span recorded of camera 1 (device 2) of the storage-server sample,
    // plays that span in its window; its saved image is the frame it shows. As in DisplayTests, the
    // video goes below the storage server's licence check, through the engine of this process.
    [Collection("SS")]
    public class PreviewTileTests
    {
        private const int CameraDeviceID = 2;

        private readonly SsServerFixture ss;

        public PreviewTileTests(SsServerFixture ss)
        {
            this.ss = ss;
        }

        private static Color ScreenColor(Control control)
        {
            using (Bitmap shot = new Bitmap(1, 1))
            {
                using (Graphics g = Graphics.FromImage(shot))
                    g.CopyFromScreen(control.PointToScreen(new Point(control.Width / 2, control.Height / 2)), Point.Empty, new Size(1, 1));
                return shot.GetPixel(0, 0);
            }
        }

        [Fact]
        public void PreviewTilePlaysItsSpanAndSavesTheShownFrame()
        {
            SSDataStore store;
            Teldalia.Servers.StorageServer.SubSystems.SSServerProxy proxy;
            DateTime recorded = ss.RecordCamera(out store, out proxy);
            ss.LocalSystem(out store);
            Assert.True(VideoCore.Device.StartSource(1).Context.IsSucceed());
            try
            {
                using (BRANELORConnection connection = BRANELORConnection.GetBRANELORConnection(ClientApplicationType.ConfigManager, SsServerFixture.Host, 8738, "admin", "", McsServerFixture.PasswordHash(""), false))
                {
                    VideoManager video = new VideoManager(connection.Data, null, connection.EventService);
                    typeof(BRANELORConnection).GetField("videoManager", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(connection, video);
                    video.StartVideoServices();

                    TileForPreview tile = new TileForPreview();
                    tile.Initialize(connection, null, 0, -1);
                    using (Form form = new Form { ClientSize = new Size(320, 240), StartPosition = FormStartPosition.Manual, Location = new Point(0, 0) })
                    {
                        form.Controls.Add(tile);
                        tile.SetResolution(320, 240);
                        form.Show();
                        Pump(300);

                        List<DateTime> frames = new List<DateTime>();
                        VideoAdapterBase.OnStreamHandler handler = (proxyID, session, device, width, height, time, type, size, data, play) =>
                        {
                            if (device == CameraDeviceID)
                                lock (frames) frames.Add(BasicTypes.StringToDateTime(time));
                        };
                        VideoAdapterCOM.Instance.OnStream += handler;
                        try
                        {
                            Device camera = connection.Data.FindEntityByID<Device>(CameraDeviceID);
                            tile.LoadData(camera, PreviewEnum.Finally, recorded.AddSeconds(0.5));
                            tile.PlayForward(100, -1, null);
                            Pump(1500);

                            Assert.True(tile.IsSearching);
                            Assert.Equal(PlayModeEnum.Forward, tile.PlayMode);
                            Color shown = ScreenColor(tile.DisplayControl.SelectedTile.DisplayTile);
                            lock (frames)
                            {
                                Assert.NotEmpty(frames);
                                Assert.All(frames, time => Assert.InRange(time, recorded, recorded.AddSeconds(3)));
                                Assert.Contains(shown.R, frames.Select(time => (byte)(time.Ticks / TimeSpan.TicksPerSecond)));
                            }

                            tile.StopPlay();
                            Pump(300);
                            Color still = ScreenColor(tile.DisplayControl.SelectedTile.DisplayTile);
                            using (Bitmap saved = (Bitmap)tile.SaveImage())
                            {
                                Assert.NotNull(saved);
                                Assert.Equal(still.ToArgb(), saved.GetPixel(saved.Width / 2, saved.Height / 2).ToArgb());
                            }

                            tile.EndSearch();
                            Assert.False(tile.IsSearching);
                            Assert.Equal(DateTime.MinValue, tile.SearchTime);
                        }
                        finally
                        {
                            VideoAdapterCOM.Instance.OnStream -= handler;
                            tile.Dispose();
                        }
                    }
                }
            }
            finally
            {
                VideoCore.Device.StopSource(1);
            }
        }
    }
}
