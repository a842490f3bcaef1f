using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.Controls.DisplayControl;
using Teldalia.Client.Shared.Controls.PTZControl;
using Teldalia.Common.CharacterRecognition.Keona;
using Teldalia.Common.Client;
using Teldalia.Common.Entities;
using Teldalia.Common.VideoSystem.Library;
using Teldalia.Common.VideoSystem.Services;
using Teldalia.Common.VideoSystem.Types;
using Teldalia.Servers.StorageServer.DataObjects;
using Teldalia.Servers.StorageServer.Generic;
using Teldalia.Tests.MediaControlServer;
using Teldalia.Tests.StorageServer;
using Xunit;
using static Teldalia.Tests.Client.MessagePump;

namespace Teldalia.Tests.Client
{
    // The video of the clients' display controls (LV1, LV3, LV4, SR1): a LiveView and a SearchView
    // as the clients create them, logged in to the fixture's Media Control Server as admin from the
    // Config Manager (the operator client's login sits behind the licence check), show
    // camera 1 (device 2) of the storage-server sample in a tile of a form. The storage server
    // process streams nothing behind its licence check, so the video goes below it: the
    // connection's video manager drives the engine of this process, where the storage server's
    // local system has connected the camera's source. The engine draws each frame of a session
    // into the tile's window; its picture is one grey level, the frame time's second.
    [Collection("SS")]
    public class DisplayTests
    {
        private const int CameraDeviceID = 2;

        private readonly SsServerFixture ss;

        public DisplayTests(SsServerFixture ss)
        {
            this.ss = ss;
        }

        // The client's connection; the storage server's local system runs with the encoder's
        // source (device 1) started as its hardware sub system starts it once the licence check
        // passes.
        private BRANELORConnection Connect()
        {
            SSDataStore store;
            ss.LocalSystem(out store);
            Assert.True(VideoCore.Device.StartSource(1).Context.IsSucceed());
            BRANELORConnection connection = BRANELORConnection.GetBRANELORConnection(ClientApplicationType.ConfigManager, SsServerFixture.Host, 8738, "admin", "", McsServerFixture.PasswordHash(""), false);
            VideoManager video = new VideoManager(connection.Data, null, connection.EventService);
            typeof(BRANELORConnection).GetField("videoManager", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(connection, video);
            video.StartVideoServices();
            return connection;
        }

        // The grey level of a frame of that time, as the engine paints it.
        private static byte Grey(DateTime time)
        {
            return (byte)(time.Ticks / TimeSpan.TicksPerSecond);
        }

        // The colour the screen shows at the middle of the tile.
        private static Color ScreenColor(TileBinding tile)
        {
            using (Bitmap shot = new Bitmap(1, 1))
            {
                using (Graphics g = Graphics.FromImage(shot))
                    g.CopyFromScreen(tile.DisplayTile.PointToScreen(new Point(tile.Width / 2, tile.Height / 2)), Point.Empty, new Size(1, 1));
                return shot.GetPixel(0, 0);
            }
        }

        // Collects the frame times the engine raises for the session's camera.
        private static List<DateTime> Frames(int sessionID, out VideoAdapterBase.OnStreamHandler handler)
        {
            List<DateTime> times = new List<DateTime>();
            handler = (proxyID, session, device, width, height, time, type, size, data, play) =>
            {
                if (session == sessionID && device == CameraDeviceID)
                    lock (times) times.Add(BasicTypes.StringToDateTime(time));
            };
            VideoAdapterCOM.Instance.OnStream += handler;
            return times;
        }

        private static Form ShowForm(DisplayControl display)
        {
            Form form = new Form { ClientSize = new Size(640, 480), StartPosition = FormStartPosition.Manual, Location = new Point(0, 0) };
            display.Dock = DockStyle.Fill;
            form.Controls.Add(display);
            form.Show();
            Pump(300);
            return form;
        }

        [Fact]
        public void LiveTileShowsTheCamerasFrames()
        {
            using (BRANELORConnection connection = Connect())
            try
            {
                LiveView liveView = new LiveView { LayoutString = "2;" };
                using (Form form = ShowForm(liveView))
                {
                    Assert.True(liveView.InitDisplayControl(connection));
                    VideoAdapterBase.OnStreamHandler handler;
                    List<DateTime> frames = Frames(liveView.StreamSessionID, out handler);
                    try
                    {
                        Camera camera = connection.Data.FindEntityByID<Device>(CameraDeviceID).Camera;
                        Assert.True(liveView.StartVideoInSpecifiedTile(camera, new Point(2, 1), true));
                        Pump(1500);

                        TileBinding tile = liveView.SelectedTile;
                        Assert.Equal(camera.CameraID, tile.TileAssignment.CameraID);
                        Color shown = ScreenColor(tile);
                        lock (frames)
                        {
                            Assert.NotEmpty(frames);
                            Assert.Contains(shown.R, frames.Select(Grey));
                        }
                        Assert.Equal(shown.R, shown.G);
                        // the other tiles show nothing
                        Assert.Equal(Color.Black.ToArgb(), ScreenColor(liveView.TileBindings[0]).ToArgb());

                        liveView.StopVideoByTileBinding(tile);
                        Assert.False(connection.VideoManager.IsVideoStreamStarted(liveView.StreamSessionID, camera.Device));
                    }
                    finally
                    {
                        VideoAdapterCOM.Instance.OnStream -= handler;
                        liveView.UninitDisplayControl();
                    }
                }
            }
            finally
            {
                VideoCore.Device.StopSource(1);
            }
        }

        [Fact]
        public void SnapshotOfATileIsThePictureItShows()
        {
            using (BRANELORConnection connection = Connect())
            try
            {
                LiveView liveView = new LiveView { LayoutString = "1;" };
                using (Form form = ShowForm(liveView))
                {
                    Assert.True(liveView.InitDisplayControl(connection));
                    try
                    {
                        Camera camera = connection.Data.FindEntityByID<Device>(CameraDeviceID).Camera;
                        Assert.True(liveView.StartVideoInSpecifiedTile(camera, new Point(1, 1), true));
                        Pump(1500);

                        // the picture changes every second: the screen and the snapshot are taken
                        // together until both fall in the same second
                        bool same = false;
                        for (int i = 0; i < 5 && !same; i++)
                        {
                            Color shown = ScreenColor(liveView.SelectedTile);
                            DateTime imageTime;
                            using (Bitmap snapshot = liveView.SaveImageForSelectedTile(out imageTime))
                            {
                                Assert.NotNull(snapshot);
                                Assert.Equal(new Size(320, 240), snapshot.Size);
                                same = snapshot.GetPixel(160, 120).ToArgb() == shown.ToArgb();
                            }
                            Pump(300);
                        }
                        Assert.True(same);
                    }
                    finally
                    {
                        liveView.UninitDisplayControl();
                    }
                }
            }
            finally
            {
                VideoCore.Device.StopSource(1);
            }
        }

        // The live viewer's plate recognition turns a tile's snapshot into grey bytes, row by row;
        // a 24-bit picture 10 pixels wide has 30 bytes of pixels and 2 of padding in each row.
        [Fact]
        public void GreyImageOfASnapshotKeepsItsRows()
        {
            using (Bitmap image = new Bitmap(10, 2, PixelFormat.Format24bppRgb))
            {
                image.SetPixel(0, 1, Color.White);
                byte[] rgb = KeonaRecognitionModule.GetRGBData(image);
                byte[] grey = KeonaRecognitionModule.GetGrayScaleImage(ref rgb, image.Width, image.Height, 3, 1);
                Assert.Equal(255, grey[10]);
                Assert.Equal(0, grey[11]);
            }
        }

        // The PTZ panel beside a live tile, as the Config Manager's PTZ page joins them: pressing
        // the top of its dial moves the selected tile's camera up; releasing it stops the camera.
        [Fact]
        public void PtzControlCommandReachesTheCamerasSource()
        {
            using (BRANELORConnection connection = Connect())
            try
            {
                LiveView liveView = new LiveView { LayoutString = "1;" };
                PTZController ptz = new PTZController();
                using (Form form = ShowForm(liveView))
                {
                    form.Controls.Add(ptz);
                    ptz.BringToFront();
                    Assert.True(liveView.InitDisplayControl(connection));
                    connection.VideoManager.LiveCameraHandler.RegisterPTZControl(ptz);
                    try
                    {
                        Camera camera = connection.Data.FindEntityByID<Device>(CameraDeviceID).Camera;
                        Assert.True(liveView.StartVideoInSpecifiedTile(camera, new Point(1, 1), true));
                        ptz.LoadData(connection, camera, 500);
                        Pump(300);

                        PTZControlDial dial = Descendants(ptz).OfType<PTZControlDial>().Single();
                        MethodInfo press = typeof(Control).GetMethod("OnMouseDown", BindingFlags.NonPublic | BindingFlags.Instance);
                        MethodInfo release = typeof(Control).GetMethod("OnMouseUp", BindingFlags.NonPublic | BindingFlags.Instance);
                        press.Invoke(dial, new object[] { new MouseEventArgs(MouseButtons.Left, 1, dial.Width / 2, 2, 0) });
                        Assert.Equal("Move", SourcePTZCommand());
                        release.Invoke(dial, new object[] { new MouseEventArgs(MouseButtons.Left, 1, dial.Width / 2, 2, 0) });
                        Assert.Equal("Stop", SourcePTZCommand());
                    }
                    finally
                    {
                        connection.VideoManager.LiveCameraHandler.UnregisterPTZControl(ptz);
                        liveView.UninitDisplayControl();
                    }
                }
            }
            finally
            {
                VideoCore.Device.StopSource(1);
            }
        }

        private static IEnumerable<Control> Descendants(Control control)
        {
            foreach (Control child in control.Controls)
            {
                yield return child;
                foreach (Control descendant in Descendants(child))
                    yield return descendant;
            }
        }

        // The last PTZ command the encoder's source took for the camera.
        private static string SourcePTZCommand()
        {
            BasicTypes.SourceInfo info = new BasicTypes.SourceInfo();
            CommandResult result = VideoCore.Device.GetSourceInfo(1, ref info);
            Assert.True(result.Context.IsSucceed());
            return result.ResultParameters.GetAsString("PTZ[" + CameraDeviceID + "]");
        }

        // SR1: the camera's recording, sought and played forward in a SearchView's tile.
        [Fact]
        public void SearchViewPlaysARecordedSpan()
        {
            SSDataStore store;
            Teldalia.Servers.StorageServer.SubSystems.SSServerProxy proxy;
            DateTime recorded = ss.RecordCamera(out store, out proxy);
            using (BRANELORConnection connection = Connect())
            try
            {
                SearchView searchView = new SearchView { LayoutString = "1;" };
                using (Form form = ShowForm(searchView))
                {
                    Assert.True(searchView.InitDisplayControl(connection));
                    VideoAdapterBase.OnStreamHandler handler;
                    List<DateTime> frames = Frames(searchView.StreamSessionID, out handler);
                    try
                    {
                        Camera camera = connection.Data.FindEntityByID<Device>(CameraDeviceID).Camera;
                        Assert.True(searchView.StartVideoInSpecifiedTile(camera, new Point(1, 1), true));
                        searchView.SeekTimeRange(recorded.AddSeconds(0.5), recorded.AddSeconds(2));
                        searchView.PlayForward();
                        Pump(1500);

                        Assert.Equal(PlayModeEnum.Forward, searchView.PlayMode);
                        Color shown = ScreenColor(searchView.SelectedTile);
                        lock (frames)
                        {
                            Assert.NotEmpty(frames);
                            Assert.All(frames, time => Assert.InRange(time, recorded, recorded.AddSeconds(3)));
                            Assert.Contains(shown.R, frames.Select(Grey));
                        }
                    }
                    finally
                    {
                        VideoAdapterCOM.Instance.OnStream -= handler;
                        searchView.UninitDisplayControl();
                    }
                }
            }
            finally
            {
                VideoCore.Device.StopSource(1);
            }
        }

        // A tile's assignment copied from one whose camera and map entities were never loaded
        // keeps their IDs.
        [Fact]
        public void CopiedTileAssignmentKeepsTheCameraAndMapIDs()
        {
            TileAssignment source = new TileAssignment { CameraID = 2, MapID = 3 };
            TileAssignment target = new TileAssignment();
            source.CopyAssignment(target);
            Assert.Equal(2, target.CameraID);
            Assert.Equal(3, target.MapID);
        }
    }
}
