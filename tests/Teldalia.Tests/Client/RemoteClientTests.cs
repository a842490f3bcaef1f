using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Teldalia.Client.PresentationModel;
using Teldalia.Client.PresentationModel.LiveViewer;
using Teldalia.Client.PresentationModel.RemoteClient;
using Teldalia.Client.PresentationModel.Search;
using Teldalia.Client.Search;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.Commands;
using Teldalia.Client.Shared.Forms;
using Teldalia.Client.Shared.Pages;
using Teldalia.Client.Shared.Controls.DisplayControl;
using Teldalia.Client.Shared.HelperClass.Entities;
using Teldalia.Client.Shared.Interfaces;
using Teldalia.Common.Client;
using Teldalia.Common.Data;
using Teldalia.Common.Entities;
using Teldalia.Common.Exceptions;
using Teldalia.Common.Protocols.Keyboard;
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
    // The Remote Client's modules below its licence check: the operator's main model
    // (PmodRemoteClient) over a logged-in session opens the Live Viewer's model, as the main
    // window's module buttons do; the session logs in as the Config Manager (the Remote Client's
    // own login is refused by the licence). The video comes from the storage server's local
    // system in this process, as in DisplayTests.
    [Collection("SS")]
    public class RemoteClientTests
    {
        private const int CameraDeviceID = 2;

        private readonly SsServerFixture ss;

        public RemoteClientTests(SsServerFixture ss)
        {
            this.ss = ss;
        }

        private BRANELORConnection Connect()
        {
            SSDataStore store;
            ss.LocalSystem(out store);
            Assert.True(VideoCore.Device.StartSource(1).Context.IsSucceed());
            BRANELORConnection connection = BRANELORConnection.GetBRANELORConnection(ClientApplicationType.ConfigManager, SsServerFixture.Host, 8738, "admin", "", McsServerFixture.PasswordHash(""), false);
            VideoManager video = new VideoManager(connection.Data, null, connection.EventService);
            typeof(BRANELORConnection).GetField("videoManager", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(connection, video);
            video.StartVideoServices();
            // the data loading step of the Remote Client's start, with its user settings
            connection.Data.Initialize(typeof(RemoteClientSettings));
            return connection;
        }

        // LV2: in the Live module a named view is saved with the camera its tile shows (the view
        // editor's model, FormViewUpdate's Save): the view goes to the Media Control Server, whose
        // writes stay behind its licence check; the refusal comes back and nothing is stored.
        [Fact]
        public void SavedViewReachesTheServerWhichRefusesItWithoutLicence()
        {
            string name = "LV2 view " + Guid.NewGuid().ToString("N").Substring(0, 8);
            using (BRANELORConnection connection = Connect())
            try
            {
                PmodRemoteClient main = new PmodRemoteClient(new SessionContext(connection));
                PmodLiveViewer live = main.OpenNewClientModule(ClientModuleType.Live, "") as PmodLiveViewer;
                Assert.NotNull(live);

                LiveView liveView = new LiveView { LayoutString = "2;" };
                using (Form form = new Form { ClientSize = new Size(640, 480) })
                {
                    liveView.Dock = DockStyle.Fill;
                    form.Controls.Add(liveView);
                    form.Show();
                    Assert.True(liveView.InitDisplayControl(connection));
                    try
                    {
                        // the layout chosen in the editor, one of the system's layouts
                        Layout layout = live.DataModel.Layouts.Find(EntityField.Layout_BaseSize, 2);
                        liveView.UpdateDisplayLayout(layout, false);
                        Camera camera = connection.Data.FindEntityByID<Device>(CameraDeviceID).Camera;
                        Assert.True(liveView.StartVideoInSpecifiedTile(camera, new Point(2, 1), true));
                        Pump(300);

                        PmodViewUpdate editor = new PmodViewUpdate(live);
                        LicenseException refused = Assert.Throws<LicenseException>(() => editor.SaveViewLayout(name, layout, true, liveView.TileBindings));
                        Assert.Contains("license", refused.Message);
                    }
                    finally
                    {
                        liveView.UninitDisplayControl();
                    }
                }

                using (BRANELORConnection other = BRANELORConnection.GetBRANELORConnection(ClientApplicationType.ConfigManager, SsServerFixture.Host, 8738, "admin", "", McsServerFixture.PasswordHash(""), false))
                    Assert.Null(other.Data.GetEntityList<ViewLayout>().Find(EntityField.ViewLayout_Description, name));
            }
            finally
            {
                VideoCore.Device.StopSource(1);
            }
        }

        // SR1 (instant playback, LV4): the Search module, opened by the main model as its module
        // button does, is asked from the Live Viewer to search a camera at a time; it shows its
        // status search page with the camera in a tile of its search view, which plays the
        // storage server's recording from there.
        [Fact]
        public void SearchModulePlaysTheRecordingAskedFromLive()
        {
            SSDataStore store;
            Teldalia.Servers.StorageServer.SubSystems.SSServerProxy proxy;
            DateTime recorded = ss.RecordCamera(out store, out proxy);
            using (BRANELORConnection connection = Connect())
            try
            {
                PmodRemoteClient main = new PmodRemoteClient(new SessionContext(connection));
                PmodSearch search = main.OpenNewClientModule(ClientModuleType.Search, null) as PmodSearch;
                Assert.NotNull(search);

                using (Form form = new Form { ClientSize = new Size(800, 600) })
                {
                    SearchModule module = new SearchModule(search) { Dock = DockStyle.Fill };
                    form.Controls.Add(module);
                    form.Show();
                    Pump(500);
                    Assert.Equal(SearchPageType.Status, search.ActiveSearchPageType);

                    Device device = connection.Data.FindEntityByID<Device>(CameraDeviceID);
                    search.SearchInLive(device, recorded.AddSeconds(0.5));
                    Pump(500);

                    SearchView view = (SearchView)search.ActiveSearchPage.DisplayControl;
                    Assert.Equal(device.Camera.ID, view.SelectedTile.TileAssignment.CameraID);
                    List<DateTime> frames = new List<DateTime>();
                    VideoAdapterBase.OnStreamHandler handler = (proxyID, session, dev, width, height, time, type, size, data, play) =>
                    {
                        if (session == view.StreamSessionID && dev == CameraDeviceID)
                            lock (frames) frames.Add(BasicTypes.StringToDateTime(time));
                    };
                    VideoAdapterCOM.Instance.OnStream += handler;
                    try
                    {
                        view.PlayForward();
                        Pump(1500);
                        lock (frames)
                        {
                            Assert.NotEmpty(frames);
                            Assert.All(frames, time => Assert.InRange(time, recorded, recorded.AddSeconds(10)));
                        }
                    }
                    finally
                    {
                        VideoAdapterCOM.Instance.OnStream -= handler;
                    }
                }
            }
            finally
            {
                VideoCore.Device.StopSource(1);
            }
        }

        // RC3: the main window's image export item (the main model's command for the active
        // module), with the Search module playing the recording in its tile, opens the save form
        // on the tile's picture; its OK writes the file in the folder the user saved to last.
        [Fact]
        public void ImageExportOfTheActiveModuleWritesTheSnapshot()
        {
            SSDataStore store;
            Teldalia.Servers.StorageServer.SubSystems.SSServerProxy proxy;
            DateTime recorded = ss.RecordCamera(out store, out proxy);
            string folder = Path.Combine(Path.GetTempPath(), "rc3-" + Guid.NewGuid().ToString("N"));
            using (BRANELORConnection connection = Connect())
            try
            {
                PmodRemoteClient main = new PmodRemoteClient(new SessionContext(connection));
                PmodSearch search = (PmodSearch)main.OpenNewClientModule(ClientModuleType.Search, null);
                using (Form form = new Form { ClientSize = new Size(800, 600) })
                {
                    SearchModule module = new SearchModule(search) { Dock = DockStyle.Fill };
                    form.Controls.Add(module);
                    form.Show();
                    // the module's tab activated in the main window
                    main.ActiveModule = module;
                    Device device = connection.Data.FindEntityByID<Device>(CameraDeviceID);
                    search.SearchInLive(device, recorded.AddSeconds(0.5));
                    Pump(500);
                    ((SearchView)search.ActiveSearchPage.DisplayControl).PlayForward();
                    Pump(1500);
                    ((RemoteClientSettings)search.DataModel.UserSettings).ImageFilePath = folder;

                    // the user's OK in the modal save form
                    System.Windows.Forms.Timer user = new System.Windows.Forms.Timer { Interval = 300 };
                    user.Tick += delegate
                    {
                        foreach (Form open in Application.OpenForms)
                            if (open is SaveImageForm)
                            {
                                ((PageButtons)open.Controls[0].Controls.Cast<Control>().Single(c => c is PageButtons)).GetButton(PageButton.OK).PerformClick();
                                break;
                            }
                    };
                    user.Start();
                    try
                    {
                        main.ExecuteCommandForActiveModule(main, CommandEnum.ExportImage);
                    }
                    finally
                    {
                        user.Dispose();
                    }
                    Assert.Single(Directory.GetFiles(folder, device.DeviceName + "_*.jpg"));
                }
            }
            finally
            {
                VideoCore.Device.StopSource(1);
                if (Directory.Exists(folder))
                    Directory.Delete(folder, true);
            }
        }

        // The audio control of a live popup on the camera, disposed from a worker thread (as
        // a session that ends on one closes it), destroys its window on the thread that made it.
        [Fact]
        public void AudioControlDisposedFromAWorkerIsDestroyedOnItsOwnThread()
        {
            using (BRANELORConnection connection = Connect())
            try
            {
                Teldalia.Client.Shared.Controls.AudioControl control = new Teldalia.Client.Shared.Controls.AudioControl();
                control.LoadData(connection.Data.FindEntityByID<Device>(CameraDeviceID), connection);
                Assert.NotEqual(IntPtr.Zero, control.Handle);
                Thread destroyedOn = null;
                control.HandleDestroyed += (sender, e) => destroyedOn = Thread.CurrentThread;
                Thread worker = new Thread(control.Dispose);
                worker.Start();
                PumpUntil(() => !worker.IsAlive, 10000);
                Assert.Same(Thread.CurrentThread, destroyedOn);
            }
            finally
            {
                VideoCore.Device.StopSource(1);
            }
        }

        // The audio control of a live popup on the camera loads when one of the camera's audio
        // connections has no audio in the session's data: the mike list passes it over, as the
        // audio input list does.
        [Fact]
        public void AudioControlLoadsPastACameraAudioConnectionWithoutAudio()
        {
            using (BRANELORConnection connection = Connect())
            try
            {
                Device camera = connection.Data.FindEntityByID<Device>(CameraDeviceID);
                connection.Data.GetEntityList<CameraAudioConnection>().Add(new CameraAudioConnection(camera.Camera.CameraID, 0, true));
                using (Teldalia.Client.Shared.Controls.AudioControl control = new Teldalia.Client.Shared.Controls.AudioControl())
                    control.LoadData(camera, connection);
            }
            finally
            {
                VideoCore.Device.StopSource(1);
            }
        }

        // The context a main window's model is made in: the session, its main windows and auto
        // log-off, as RemoteClientContext gives them; one module of each type.
        private class SessionContext : IRemoteClientContext
        {
            private readonly BRANELORConnection connection;
            private readonly List<IMainForm> mainWindows = new List<IMainForm>();

            public SessionContext(BRANELORConnection connection)
            {
                this.connection = connection;
                AutoLogOffSetting = new AutoLogOffSetting();
            }

            public ClientApplicationBase ClientApplication { get { return null; } }
            public IMCSConnecter Connection { get { return connection; } set { } }
            public List<IMainForm> MainWindows { get { return mainWindows; } }
            public AutoLogOffSetting AutoLogOffSetting { get; set; }
            public event EventHandler MainWindowsUpdated { add { } remove { } }
            public event EventHandler<KeyboardEventArgs> KeyboardCommandFired { add { } remove { } }
            public void ExitApplication() { }
            public void LogOff() { }
            public void LogOff(IMCSConnecter connecter) { }
            public bool StartApplication(List<string> cmdLineArgs) { return true; }
            public Process ExecuteClient(string programPath) { return null; }
            public void UpdateRibbonWindows() { }
            public void ActivateModule(IClientModule clientModule) { }
            public void UndockClientModule(IClientModule clientModule, IRibbonStatus ribbonStatus) { }
            public void ImportClientModule(object importTargetPmodel, IClientModule clientModule) { }
            public int GetMaxModuleCount(ClientModuleType type) { return 1; }
        }
    }
}
