using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraNavBar;
using DevExpress.XtraTreeList.Nodes;
using Teldalia.Client.LiveViewer;
using Teldalia.Client.LiveViewer.Pages;
using Teldalia.Client.PresentationModel;
using Teldalia.Client.PresentationModel.LiveViewer;
using Teldalia.Client.PresentationModel.RemoteClient;
using Teldalia.Client.Shared;
using Teldalia.Client.Shared.Commands;
using Teldalia.Client.Shared.Forms;
using Teldalia.Client.Shared.Pages;
using Teldalia.Client.Shared.Controls;
using Teldalia.Client.Shared.Controls.DisplayControl;
using Teldalia.Client.Shared.Controls.KeyMaps;
using Teldalia.Client.Shared.Controls.PTZControl;
using Teldalia.Client.Shared.Controls.TeldaliaTreeList;
using Teldalia.Client.Shared.HelperClass.Entities;
using Teldalia.Client.Shared.Interfaces;
using Teldalia.Client.Shared.KeyMaps;
using Teldalia.Common.Client;
using Teldalia.Common.Entities;
using Teldalia.Common.IPFinder;
using Teldalia.Servers.MediaControlServer.Data;
using Teldalia.Common.Protocols.Keyboard;
using Teldalia.Common.VideoSystem.Library;
using Teldalia.Common.VideoSystem.Services;
using Teldalia.Common.VideoSystem.Types;
using Teldalia.Servers.StorageServer.DataObjects;
using Teldalia.Tests.MediaControlServer;
using Teldalia.Tests.StorageServer;
using Xunit;
using static Teldalia.Tests.Client.StoredEntities;
using static Teldalia.Tests.Client.TestReflection;
using static Teldalia.Tests.Client.MessagePump;

namespace Teldalia.Tests.Client
{
    // The Live Viewer module below the Remote Client's licence check: the main model opens the
    // Live module's model as the main window's module button does, and the module window the
    // main window creates for it (LiveViewerModule) runs in a form. The session logs in as the
    // Config Manager (the Remote Client's own login is refused by the licence); the video comes
    // from the storage server's local system in this process, as in RemoteClientTests.
    [Collection("SS")]
    public class LiveViewerTests
    {
        private const int CameraDeviceID = 2;
        private const int PtzCameraDeviceID = 71;

        private readonly SsServerFixture ss;

        public LiveViewerTests(SsServerFixture ss)
        {
            this.ss = ss;
        }

        // onServerStore: the session's data model stands on the server's own data store (the
        // classes below the licence check of DataService.rem), so the module's writes are stored.
        private BRANELORConnection Connect(bool onServerStore = false)
        {
            SSDataStore store;
            ss.LocalSystem(out store);
            Assert.True(VideoCore.Device.StartSource(1).Context.IsSucceed());
            BRANELORConnection connection = BRANELORConnection.GetBRANELORConnection(ClientApplicationType.ConfigManager, SsServerFixture.Host, 8738, "admin", "", McsServerFixture.PasswordHash(""), false);
            if (onServerStore)
                typeof(BRANELORConnection).GetField("data", BindingFlags.NonPublic | BindingFlags.Instance)
                    .SetValue(connection, new DataModel(McsServerFixture.OpenDataStore(), ClientApplicationType.ConfigManager, connection.User));
            VideoManager video = new VideoManager(connection.Data, null, connection.EventService);
            typeof(BRANELORConnection).GetField("videoManager", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(connection, video);
            video.StartVideoServices();
            // the data loading step of the Remote Client's start, with its user settings
            connection.Data.Initialize(typeof(RemoteClientSettings));
            return connection;
        }

        // The Live module of a new main model in a shown form.
        private static LiveViewerModule OpenModule(BRANELORConnection connection, Form form, out PmodLiveViewer live)
        {
            PmodRemoteClient main = new PmodRemoteClient(new SessionContext(connection));
            live = main.OpenNewClientModule(ClientModuleType.Live, "") as PmodLiveViewer;
            Assert.NotNull(live);
            LiveViewerModule module = new LiveViewerModule(live) { Dock = DockStyle.Fill };
            form.Controls.Add(module);
            form.Show();
            Pump(500);
            return module;
        }

        // LV1: the sample camera, shown under its server in the Live module's system tree, is
        // double-clicked there: it goes to a tile of the module's live display, which draws the
        // frames the camera's session raises.
        [Fact]
        public void CameraDoubleClickedInTheSystemTreePlaysInALiveTile()
        {
            using (BRANELORConnection connection = Connect())
            try
            {
                PmodRemoteClient main = new PmodRemoteClient(new SessionContext(connection));
                PmodLiveViewer live = main.OpenNewClientModule(ClientModuleType.Live, "") as PmodLiveViewer;
                Assert.NotNull(live);

                using (Form form = new Form { ClientSize = new Size(1024, 768) })
                {
                    LiveViewerModule module = new LiveViewerModule(live) { Dock = DockStyle.Fill };
                    form.Controls.Add(module);
                    form.Show();
                    Pump(500);

                    Device device = connection.Data.FindEntityByID<Device>(CameraDeviceID);
                    TeldaliaTreeList tree = Find<SystemViewer>(module).ActiveTreeList;
                    tree.ExpandAll();
                    TreeListNode node = tree.FindNodeByData(device);
                    Assert.NotNull(node);

                    LiveView liveView = Find<LiveView>(module);
                    int frames = 0;
                    VideoAdapterBase.OnStreamHandler handler = (proxyID, session, dev, width, height, time, type, size, data, play) =>
                    {
                        if (session == liveView.StreamSessionID && dev == CameraDeviceID)
                            Interlocked.Increment(ref frames);
                    };
                    VideoAdapterCOM.Instance.OnStream += handler;
                    try
                    {
                        typeof(TreeView).GetMethod("OnNodeMouseDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance)
                            .Invoke(tree, new object[] { new TreeNodeMouseClickEventArgs(node, MouseButtons.Left, 2, 0, 0) });
                        Pump(1500);
                        Assert.True(liveView.IsAssignedCamera(device.Camera.ID));
                        Assert.Equal(device.Camera.ID, liveView.SelectedTile.TileAssignment.CameraID);
                        Assert.True(frames > 0);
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

        // LV1: an IP camera (a camera device with its own address and no encoder above it) is
        // listed in the system tree the Live module builds.
        [Fact]
        public void IPCameraIsListedInTheSystemTree()
        {
            int deviceID;
            using (Teldalia.Common.Data.IDbDataService db = McsServerFixture.OpenDbDataService())
                deviceID = db.AddEntity(new Device { DeviceModelID = 101, DeviceName = "LV1 IP camera", StorageServerID = 1, Enabled = true, NetAddress = "127.0.0.9", Port = 80, DateTimeAdded = DateTime.UtcNow });
            try
            {
                using (BRANELORConnection connection = Connect(true))
                using (Form form = new Form { ClientSize = new Size(1024, 768) })
                {
                    PmodLiveViewer live;
                    LiveViewerModule module = OpenModule(connection, form, out live);
                    Device camera = live.DataModel.FindEntityByID<Device>(deviceID);
                    Assert.Equal(TeldaliaNodeType.IPCamera, camera.GetNodeType());
                    Assert.NotNull(Find<SystemViewer>(module).ActiveTreeList.FindNodeByData(camera));
                }
            }
            finally
            {
                VideoCore.Device.StopSource(1);
                using (Teldalia.Common.Data.IDbDataService db = McsServerFixture.OpenDbDataService())
                    db.DeleteEntity<Device>(deviceID);
            }
        }

        // LV2: the tiles' camera is saved as a named view (the module's "new view" after its name
        // dialog); a new layout empties the tiles and the view chosen in the view list shows the
        // camera again. A sequence of the view saved from the sequence editor's model is stored
        // and, chosen in the sequence tree, shows the camera on the sequence page.
        [Fact]
        public void ViewAndSequenceAreSavedAndReopenTheirCamera()
        {
            string name = "LV2 " + Guid.NewGuid().ToString("N").Substring(0, 8);
            using (BRANELORConnection connection = Connect(true))
            try
            {
                using (Form form = new Form { ClientSize = new Size(1024, 768) })
                {
                    PmodLiveViewer live;
                    LiveViewerModule module = OpenModule(connection, form, out live);
                    LiveView liveView = Find<LiveView>(module);
                    Device device = live.DataModel.FindEntityByID<Device>(CameraDeviceID);
                    live.CommandsModel.ExecuteCommand(module, CommandEnum.ChangeDisplayChannel, device);
                    Pump(300);
                    Assert.True(liveView.IsAssignedCamera(device.Camera.ID), "shown");

                    live.AddNewViewLayout(name, liveView.Layout, liveView.TileBindings);
                    ViewLayout stored = Stored<ViewLayout>(v => v.Description == name);
                    Assert.NotNull(stored);
                    Assert.NotNull(Stored<TileAssignment>(t => t.ViewLayoutID == stored.ID && t.CameraID == device.Camera.ID));

                    // New view (the view tree's menu) as admin, with the view stored: the editor's
                    // constructor stops at the licence's tile count; its user list, filled from
                    // there for the view it is about to make, names no one.
                    using (FormViewUpdate viewEditor = (FormViewUpdate)FormatterServices.GetUninitializedObject(typeof(FormViewUpdate)))
                    {
                        Assert.Throws<TargetInvocationException>(() => typeof(FormViewUpdate).GetConstructors()[0].Invoke(viewEditor, new object[] { new PmodViewUpdate(live) }));
                        typeof(FormViewUpdate).GetMethod("UpdateUserTreeDataSet", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(viewEditor, null);
                        Assert.Equal(string.Empty, Field<DevExpress.XtraEditors.PopupContainerEdit>(viewEditor, "popupContainerUser").Text);
                    }

                    live.CommandsModel.ExecuteCommand(module, CommandEnum.ClearAllAssignedCameras, null);
                    Pump(300);
                    Assert.False(liveView.IsAssignedCamera(device.Camera.ID), "cleared");

                    // the view as the database holds it now
                    BranelorDataStore reread = McsServerFixture.OpenDataStore();
                    ViewLayout view = reread.GetEntityList<ViewLayout>().Find(EntityField.ViewLayout_Description, name);
                    Assert.NotNull(view);
                    live.CommandsModel.ExecuteCommand(module, CommandEnum.ReturnToLiveViewWithViewLayout, view);
                    Pump(300);
                    Assert.Same(view, live.SelectedViewLayout);
                    Assert.True(liveView.IsAssignedCamera(device.Camera.ID), "view reopened");

                    PmodSequenceUpdate editor = new PmodSequenceUpdate(live);
                    editor.Sequence.Description = name;
                    editor.SequenceItems.Add(new Sequence_x_View { ViewLayout = view, ViewLayoutID = view.ID, DwellTime = 10 });
                    editor.Save();
                    BranelorDataStore rereadSequence = McsServerFixture.OpenDataStore();
                    Sequence sequence = rereadSequence.GetEntityList<Sequence>().FindByMethod(q => q.Description == name);
                    Assert.NotNull(sequence);
                    Assert.NotNull(Stored<Sequence_x_View>(x => x.SequenceID == sequence.ID && x.ViewLayoutID == view.ID));

                    // The navigation pane's button of the Sequence Views group opens it.
                    NavBarControl navBar = Find<NavBarControl>(module);
                    NavBarGroup sequenceViews = Field<NavBarGroup>(module, "navBarGroupSequenceViews");
                    foreach (Control control in navBar.Controls)
                        if (control is Button && control.Text == sequenceViews.Caption) ((Button)control).PerformClick();
                    Pump(300);
                    Assert.Same(sequenceViews, navBar.ActiveGroup);
                    // The sequence panel's Add, before any node of its tree is clicked, opens the sequence editor.
                    bool editorOpened = false;
                    System.Windows.Forms.Timer answer = new System.Windows.Forms.Timer { Interval = 100 };
                    answer.Tick += (sender, e) =>
                    {
                        foreach (Form open in Application.OpenForms)
                            if (open is FormSequenceUpdate && open.Visible) { editorOpened = true; answer.Stop(); open.Close(); return; }
                    };
                    answer.Start();
                    object sequences = Field<object>(module, "sequenceTreeSystemViews");
                    sequences.GetType().GetMethod("barLargeButtonItem1_ItemClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(sequences, new object[] { null, null });
                    answer.Stop();
                    Assert.True(editorOpened, "sequence editor");
                    PageSequenceMain page = Field<PageSequenceMain>(module, "pageSequenceMain");
                    live.CommandsModel.ExecuteCommand(module, CommandEnum.SelectSequenceView, sequence);
                    Pump(300);
                    Assert.True(Find<LiveView>(page).IsAssignedCamera(device.Camera.ID), "sequence shown");
                }
            }
            finally
            {
                VideoCore.Device.StopSource(1);
            }
        }

        // LV2 tiles: two cameras in different tiles of the display's own 4x4 grid are saved as a
        // view with their tiles' places and the stored 4x4 layout; opened on a 2x2 display, the
        // view lays the 4x4 grid out again with each camera in its tile.
        [Fact]
        public void ViewReopensEachCameraInItsTile()
        {
            string name = "LV2 tiles " + Guid.NewGuid().ToString("N").Substring(0, 8);
            using (BRANELORConnection connection = Connect(true))
            try
            {
                using (Form form = new Form { ClientSize = new Size(1024, 768) })
                {
                    PmodLiveViewer live;
                    LiveViewerModule module = OpenModule(connection, form, out live);
                    LiveView liveView = Find<LiveView>(module);
                    liveView.LayoutString = "4;";
                    Camera first = live.DataModel.FindEntityByID<Device>(CameraDeviceID).Camera;
                    Camera second = live.DataModel.FindEntityByID<Device>(PtzCameraDeviceID).Camera;
                    Assert.True(liveView.StartVideoInSpecifiedTile(first, new Point(2, 1), false));
                    Assert.True(liveView.StartVideoInSpecifiedTile(second, new Point(4, 3), false));

                    live.AddNewViewLayout(name, liveView.Layout, liveView.TileBindings);
                    ViewLayout stored = Stored<ViewLayout>(v => v.Description == name);
                    Assert.NotNull(stored);
                    Assert.Equal("4;", live.DataModel.FindEntityByID<Layout>(stored.LayoutID).GetLayoutString());
                    Assert.NotNull(Stored<TileAssignment>(t => t.ViewLayoutID == stored.ID && t.CameraID == first.ID && t.LocationX == 2 && t.LocationY == 1));
                    Assert.NotNull(Stored<TileAssignment>(t => t.ViewLayoutID == stored.ID && t.CameraID == second.ID && t.LocationX == 4 && t.LocationY == 3));

                    liveView.LayoutString = "2;";
                    ViewLayout view = McsServerFixture.OpenDataStore().GetEntityList<ViewLayout>().Find(EntityField.ViewLayout_Description, name);
                    live.CommandsModel.ExecuteCommand(module, CommandEnum.ReturnToLiveViewWithViewLayout, view);
                    Pump(300);
                    Assert.Equal("4;", liveView.Layout.GetLayoutString());
                    Assert.Equal(first.ID, liveView.TileBindings.FindByMethod(tb => tb.Position == new Point(2, 1)).TileAssignment.CameraID);
                    Assert.Equal(second.ID, liveView.TileBindings.FindByMethod(tb => tb.Position == new Point(4, 3)).TileAssignment.CameraID);
                }
            }
            finally
            {
                VideoCore.Device.StopSource(1);
            }
        }

        // LV2 Edit view: a stored view of two cameras is opened, then the display's video is
        // stopped as Edit view does before its editor opens: the open view still holds both.
        [Fact]
        public void StoppingAllVideoKeepsTheOpenViewsCameras()
        {
            string name = "LV2 stop " + Guid.NewGuid().ToString("N").Substring(0, 8);
            using (BRANELORConnection connection = Connect(true))
            try
            {
                using (Form form = new Form { ClientSize = new Size(1024, 768) })
                {
                    PmodLiveViewer live;
                    LiveViewerModule module = OpenModule(connection, form, out live);
                    LiveView liveView = Find<LiveView>(module);
                    Camera first = live.DataModel.FindEntityByID<Device>(CameraDeviceID).Camera;
                    Camera second = live.DataModel.FindEntityByID<Device>(PtzCameraDeviceID).Camera;
                    Assert.True(liveView.StartVideoInSpecifiedTile(first, new Point(1, 1), false));
                    Assert.True(liveView.StartVideoInSpecifiedTile(second, new Point(2, 1), false));
                    live.AddNewViewLayout(name, liveView.Layout, liveView.TileBindings);
                    ViewLayout view = live.DataModel.FindEntityByID<ViewLayout>(Stored<ViewLayout>(v => v.Description == name).ID);

                    live.CommandsModel.ExecuteCommand(module, CommandEnum.ReturnToLiveViewWithViewLayout, view);
                    Pump(300);
                    Assert.Same(view, live.SelectedViewLayout);
                    liveView.StopAllVideo();
                    Pump(300);
                    Assert.NotNull(view.TileAssignments.FindByMethod(t => t.CameraID == first.ID));
                    Assert.NotNull(view.TileAssignments.FindByMethod(t => t.CameraID == second.ID));
                }
            }
            finally
            {
                VideoCore.Device.StopSource(1);
            }
        }

        // LV3: the Live module's PTZ panel (shown for the selected tile's camera, as the ribbon's
        // PTZ button asks) moves the camera while its dial is pressed.
        [Fact]
        public void PtzPanelMovesTheSelectedCamera()
        {
            using (BRANELORConnection connection = Connect())
            try
            {
                using (Form form = new Form { ClientSize = new Size(1024, 768) })
                {
                    PmodLiveViewer live;
                    LiveViewerModule module = OpenModule(connection, form, out live);
                    Device device = live.DataModel.FindEntityByID<Device>(CameraDeviceID);
                    live.CommandsModel.ExecuteCommand(module, CommandEnum.ChangeDisplayChannel, device);
                    Pump(300);

                    live.CommandsModel.ExecuteCommand(module, CommandEnum.ShowDockPanel, new ShowDockPanelEventArgs(ClientDockPanelType.PTZ, true));
                    Pump(300);
                    PTZController ptz = (PTZController)Field<DockToolManager>(module, "dockToolManager1").GetDockPage(ClientDockPanelType.PTZ);
                    Assert.NotNull(ptz);
                    Assert.Same(device.Camera, ptz.ActiveCamera);
                    PTZControlDial dial = Find<PTZControlDial>(ptz);
                    MethodInfo press = typeof(Control).GetMethod("OnMouseDown", BindingFlags.NonPublic | BindingFlags.Instance);
                    MethodInfo release = typeof(Control).GetMethod("OnMouseUp", BindingFlags.NonPublic | BindingFlags.Instance);
                    press.Invoke(dial, new object[] { new MouseEventArgs(MouseButtons.Left, 1, dial.Width / 2, 2, 0) });
                    Assert.Equal("Move", SourcePTZCommand());
                    release.Invoke(dial, new object[] { new MouseEventArgs(MouseButtons.Left, 1, dial.Width / 2, 2, 0) });
                    Assert.Equal("Stop", SourcePTZCommand());

                }
            }
            finally
            {
                VideoCore.Device.StopSource(1);
            }
        }

        // LV3: a PTZ key held on the selected tile of the sample's PTZ camera (Ctrl+Up, the module's
        // key map): the module's key controller sends the camera's source its Move and, once the
        // key-downs stop, its Stop.
        [Fact]
        public void PtzKeyHeldAndReleasedMovesAndStopsTheCamera()
        {
            using (BRANELORConnection connection = Connect())
            try
            {
                using (Form form = new Form { ClientSize = new Size(1024, 768) })
                {
                    PmodLiveViewer live;
                    LiveViewerModule module = OpenModule(connection, form, out live);
                    Device device = live.DataModel.FindEntityByID<Device>(PtzCameraDeviceID);
                    live.CommandsModel.ExecuteCommand(module, CommandEnum.ChangeDisplayChannel, device);
                    Pump(300);

                    PTZKeyController keys = Field<PTZKeyController>(module, "ptzKeyController1");
                    Message down = Message.Create(module.Handle, (int)SMsg.WM_KEYDOWN, (IntPtr)Keys.Up, IntPtr.Zero);
                    // held for a second, the key repeating: the camera moves all the while
                    for (int i = 0; i < 10; i++)
                    {
                        Assert.True(keys.ProcessCmdKey(ref down, Keys.Control | Keys.Up));
                        Pump(100);
                        Assert.Equal("Move", SourcePTZCommand(PtzCameraDeviceID));
                    }
                    Assert.True(PumpUntil(() => SourcePTZCommand(PtzCameraDeviceID) == "Stop", 3000), "stopped after the release");
                }
            }
            finally
            {
                VideoCore.Device.StopSource(1);
            }
        }

        private static string SourcePTZCommand(int deviceID = CameraDeviceID)
        {
            BasicTypes.SourceInfo info = new BasicTypes.SourceInfo();
            CommandResult result = VideoCore.Device.GetSourceInfo(1, ref info);
            Assert.True(result.Context.IsSucceed());
            return result.ResultParameters.GetAsString("PTZ[" + deviceID + "]");
        }

        // LV4: the snapshot item of the live tile's menu opens the image form on the tile's
        // picture, which saves it in the folder the user saved to last.
        [Fact]
        public void SnapshotOfTheLiveTileIsSaved()
        {
            string folder = Path.Combine(Path.GetTempPath(), "lv4-" + Guid.NewGuid().ToString("N"));
            using (BRANELORConnection connection = Connect())
            try
            {
                using (Form form = new Form { ClientSize = new Size(1024, 768) })
                {
                    PmodLiveViewer live;
                    LiveViewerModule module = OpenModule(connection, form, out live);
                    Device device = live.DataModel.FindEntityByID<Device>(CameraDeviceID);
                    live.CommandsModel.ExecuteCommand(module, CommandEnum.ChangeDisplayChannel, device);
                    Pump(1000);
                    live.ClientConfig.ImageFilePath = folder;

                    // the tile's menu, as a right click on the tile opens it
                    object popup = Field<object>(module, "liveDisplayPopupHandler");
                    ((IDisplayControlPopupHandler)popup).DisplayContextMenu(Find<LiveView>(module).SelectedTile, new Point(10, 10));
                    Pump(200);
                    BarItem snapshot = Field<BarItem>(popup, "bmiSnapshotSave");
                    typeof(BarItem).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(snapshot, new object[] { null });
                    Pump(300);
                    SaveImageForm saveForm = null;
                    foreach (Form open in Application.OpenForms)
                        if (open is SaveImageForm) saveForm = (SaveImageForm)open;
                    Assert.NotNull(saveForm);
                    Find<PageButtons>(saveForm).GetButton(PageButton.OK).PerformClick();
                    Pump(300);

                    string[] files = Directory.GetFiles(folder, device.DeviceName + "_*.jpg");
                    Assert.Single(files);
                    using (Bitmap saved = new Bitmap(files[0]))
                        Assert.True(saved.Width > 0);
                    Assert.Equal(folder, live.ClientConfig.ImageFilePath);
                }
            }
            finally
            {
                VideoCore.Device.StopSource(1);
                if (Directory.Exists(folder))
                    Directory.Delete(folder, true);
            }
        }

        // LV4: the print item of the live tile's menu opens the print form on the tile's picture,
        // whose Print, as the schema's admin (its language read there), opens the print preview.
        [Fact]
        public void SnapshotOfTheLiveTilePrintOpensThePreview()
        {
            using (BRANELORConnection connection = Connect())
            try
            {
                using (Form form = new Form { ClientSize = new Size(1024, 768) })
                {
                    PmodLiveViewer live;
                    LiveViewerModule module = OpenModule(connection, form, out live);
                    live.CommandsModel.ExecuteCommand(module, CommandEnum.ChangeDisplayChannel, live.DataModel.FindEntityByID<Device>(CameraDeviceID));
                    Pump(1000);
                    object popup = Field<object>(module, "liveDisplayPopupHandler");
                    ((IDisplayControlPopupHandler)popup).DisplayContextMenu(Find<LiveView>(module).SelectedTile, new Point(10, 10));
                    Pump(200);
                    typeof(BarItem).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Field<BarItem>(popup, "bmiSnapshotPrint"), new object[] { null });
                    Pump(300);
                    ImagePrintForm printForm = null;
                    foreach (Form open in Application.OpenForms)
                        if (open is ImagePrintForm) printForm = (ImagePrintForm)open;
                    Assert.NotNull(printForm);

                    // the modal preview is closed once seen with its document, and so is the
                    // message its preview shows here, where no printer is installed
                    bool previewed = false;
                    System.Windows.Forms.Timer user = new System.Windows.Forms.Timer { Interval = 200 };
                    user.Tick += delegate
                    {
                        foreach (Form open in new System.Collections.ArrayList(Application.OpenForms))
                            if (open.Modal && open.Visible)
                            {
                                if (open is RibbonPrintForm)
                                    previewed = Field<DevExpress.XtraPrinting.Control.PrintControl>(open, "printControl").Document != null;
                                open.Close();
                            }
                    };
                    user.Start();
                    using (printForm)
                        Field<TeldaliaButton>(printForm, "btnPrint").PerformClick();
                    user.Stop();
                    Assert.True(previewed, "print preview");
                }
            }
            finally
            {
                VideoCore.Device.StopSource(1);
            }
        }

        // LV5: the hotspot and detection-camera panels the ribbon asks for open beside the sample
        // camera's tile; the overlay part unticked in the tile menu's VCA render options dialog
        // leaves the overlay the tile draws.
        [Fact]
        public void HotspotPanelOpensAndVcaRenderOptionReachesTheTile()
        {
            using (BRANELORConnection connection = Connect(true))
            try
            {
                using (Form form = new Form { ClientSize = new Size(1024, 768) })
                {
                    PmodLiveViewer live;
                    LiveViewerModule module = OpenModule(connection, form, out live);
                    Device device = live.DataModel.FindEntityByID<Device>(CameraDeviceID);
                    live.CommandsModel.ExecuteCommand(module, CommandEnum.ChangeDisplayChannel, device);
                    Pump(300);
                    DockToolManager tools = Field<DockToolManager>(module, "dockToolManager1");
                    live.CommandsModel.ExecuteCommand(module, CommandEnum.ShowDockPanel, new ShowDockPanelEventArgs(ClientDockPanelType.Hotspot, true));
                    live.CommandsModel.ExecuteCommand(module, CommandEnum.ShowDockPanel, new ShowDockPanelEventArgs(ClientDockPanelType.DetectionCamera, true));
                    Pump(300);
                    Assert.IsType<HotspotDockPanel>(tools.GetDockPage(ClientDockPanelType.Hotspot));
                    Assert.IsType<DetectionCameraDockPanel>(tools.GetDockPage(ClientDockPanelType.DetectionCamera));

                    // the tile's menu shows the overlay, then its VCA options dialog unticks zones
                    TileBinding tile = Field<LiveView>(module, "displayControl1").SelectedTile;
                    object popup = Field<object>(module, "liveDisplayPopupHandler");
                    ((IDisplayControlPopupHandler)popup).DisplayContextMenu(tile, new Point(10, 10));
                    MethodInfo click = typeof(BarItem).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance);
                    click.Invoke(Field<object>(popup, "bmiVideoAnalysisShow"), new object[] { null });
                    System.Windows.Forms.Timer user = new System.Windows.Forms.Timer { Interval = 200 };
                    user.Tick += delegate
                    {
                        foreach (Form open in Application.OpenForms)
                            if (open is PopupForm && Find<PageVCARenderOption>(open) != null)
                            {
                                user.Stop();
                                PageVCARenderOption page = Find<PageVCARenderOption>(open);
                                Field<DevExpress.XtraEditors.CheckEdit>(page, "chkZones").Checked = false;
                                Find<PageButtons>(page).GetButton(PageButton.OK).PerformClick();
                                return;
                            }
                    };
                    user.Start();
                    try
                    {
                        click.Invoke(Field<object>(popup, "bmiVCARenderOption"), new object[] { null });
                        BasicTypes.MetaRenderOptions drawn = new BasicTypes.MetaRenderOptions();
                        Assert.True(VideoCore.Display.GetMetaRenderOptions(tile.DisplayID, 0, ref drawn).Context.IsSucceed());
                        Assert.True(drawn.Enabled);
                        Assert.Equal(BasicTypes.MetaRenderFlags.ObjectArea, drawn.EnabledRenderFlags & (BasicTypes.MetaRenderFlags.ObjectArea | BasicTypes.MetaRenderFlags.Zone));
                    }
                    finally
                    {
                        user.Stop();
                        live.DataModel.UserSettings.ShowMetaZones = true;
                    }
                }
            }
            finally
            {
                VideoCore.Device.StopSource(1);
            }
        }

        // LV6: in the Live module's system tree a group is added (the tree menu's "add group"
        // form) and the sample camera dropped on it joins it; the camera is taken out again and
        // the group deleted.
        [Fact]
        public void CameraDroppedOnANewGroupJoinsIt()
        {
            string name = "LV6 " + Guid.NewGuid().ToString("N").Substring(0, 8);
            using (BRANELORConnection connection = Connect(true))
            try
            {
                using (Form form = new Form { ClientSize = new Size(1024, 768) })
                {
                    PmodLiveViewer live;
                    LiveViewerModule module = OpenModule(connection, form, out live);
                    Device device = live.DataModel.FindEntityByID<Device>(CameraDeviceID);
                    CustomGroup group;
                    using (FormAddGroup add = new FormAddGroup())
                    {
                        add.LoadData(live.DataModel, null);
                        add.Show(form);
                        Find<TextBox>(add).Text = name;
                        foreach (Control control in add.Controls)
                            if (control is Button && control.Text == "OK")
                                ((Button)control).PerformClick();
                        Assert.Equal(DialogResult.OK, add.DialogResult);
                        group = add.AddNewGroup;
                    }
                    Assert.NotNull(Stored<CustomGroup>(g => g.Name == name));
                    Pump(300);

                    try
                    {
                        // the node dragged is the tree's focused one
                        SystemViewer tree = Find<SystemViewer>(module);
                        tree.ExpandAll();
                        tree.SetFocusNodeByValueNode(device);
                        typeof(LiveViewerModule).GetMethod("systemViewer1_NodeDragDropped", BindingFlags.NonPublic | BindingFlags.Instance)
                            .Invoke(module, new object[] { device, group, DragDropEffects.Move });
                        Assert.Equal(group.ID, Stored<Device>(d => d.ID == CameraDeviceID).CustomGroupID);
                    }
                    finally
                    {
                        live.ChangeCustomGroupOfDevice(new List<Device> { device }, null);
                        live.DeleteEntities(new List<TeldaliaBase> { group });
                    }
                    Assert.Equal(0, Stored<Device>(d => d.ID == CameraDeviceID).CustomGroupID);
                    Assert.Null(Stored<CustomGroup>(g => g.Name == name));
                }
            }
            finally
            {
                VideoCore.Device.StopSource(1);
            }
        }

        // LV6: a right click on the sample camera in the system tree's default mode (the system
        // view) opens the tree's device menu, with its ping and add group items.
        [Fact]
        public void RightClickOnADeviceInTheDefaultTreeOpensItsMenu()
        {
            using (BRANELORConnection connection = Connect())
            try
            {
                using (Form form = new Form { ClientSize = new Size(1024, 768) })
                {
                    PmodLiveViewer live;
                    LiveViewerModule module = OpenModule(connection, form, out live);
                    TeldaliaTreeList tree = Find<SystemViewer>(module).GetTreeListByViewMode(SystemViewerMode.SystemView);
                    tree.ExpandAll();
                    TreeListNode node = tree.FindNodeByData(live.DataModel.FindEntityByID<Device>(CameraDeviceID));
                    Assert.NotNull(node);
                    Assert.NotNull(tree.PopupHandler);
                    Point at = new Point(node.Bounds.X + 5, node.Bounds.Y + node.Bounds.Height / 2);
                    typeof(Control).GetMethod("OnMouseUp", BindingFlags.NonPublic | BindingFlags.Instance)
                        .Invoke(tree, new object[] { new MouseEventArgs(MouseButtons.Right, 1, at.X, at.Y, 0) });
                    Pump(200);
                    DevExpress.XtraBars.PopupMenu menu = Field<DevExpress.XtraBars.PopupMenu>(tree.PopupHandler, "deviceGroupPopupMenu");
                    Assert.True(menu.Opened);
                    Assert.Equal(BarItemVisibility.Always, Field<BarItem>(tree.PopupHandler, "bmiCheckPing").Visibility);
                    Assert.Equal(BarItemVisibility.Always, Field<BarItem>(tree.PopupHandler, "bmiAddGroup").Visibility);
                    menu.HidePopup();
                }
            }
            finally
            {
                VideoCore.Device.StopSource(1);
            }
        }

        // LV6: with a storage server focused in the system tree, a found device double-clicked in
        // the Discovered group opens the ID/password form with that server as its target (the form
        // reads the target's storage server as it loads).
        [Fact]
        public void FoundDeviceIsAddedToTheFocusedStorageServer()
        {
            using (BRANELORConnection connection = Connect())
            try
            {
                using (Form form = new Form { ClientSize = new Size(1024, 768) })
                {
                    PmodLiveViewer live;
                    LiveViewerModule module = OpenModule(connection, form, out live);
                    Server server = live.DataModel.FindEntityByID<Device>(CameraDeviceID).StorageServer.Server;
                    Find<SystemViewer>(module).SetFocusNodeByValueNode(server);
                    Server target = null;
                    EventHandler idle = null;
                    idle = (sender, e) =>
                    {
                        foreach (Form open in Application.OpenForms)
                            if (open is EnterIDandPWForm)
                            {
                                Application.Idle -= idle;
                                target = ((EnterIDandPWForm)open).TargetServer;
                                open.DialogResult = DialogResult.Cancel;
                                return;
                            }
                    };
                    Application.Idle += idle;
                    typeof(LiveViewerModule).GetMethod("pageDiscoverred1_NodeDoubleClicked", BindingFlags.NonPublic | BindingFlags.Instance)
                        .Invoke(module, new object[] { null, EventArgs.Empty });
                    Assert.Equal(server.ID, target == null ? 0 : target.ID);
                }
            }
            finally
            {
                VideoCore.Device.StopSource(1);
            }
        }

        // LV6 with only the ONVIF discovery switched on (no IP finder): the Discovered group loads.
        [Fact]
        public void DiscoveredGroupLoadsWithOnvifDiscoveryOnly()
        {
            using (BRANELORConnection connection = Connect())
            try
            {
                using (Form form = new Form { ClientSize = new Size(1024, 768) })
                using (PageDiscoverred page = new PageDiscoverred())
                {
                    form.Controls.Add(page);
                    page.LoadData(connection.Data, DiscoveryMethod.Onvif, DiscoveryMethod.Onvif);
                    Assert.True(page.IsLoaded);
                }
            }
            finally
            {
                VideoCore.Device.StopSource(1);
            }
        }

        // A sequence with no steps is chosen on the sequence page, then a dock panel is opened,
        // which stops the sequence: prev and next stay off, as there is no step to go to.
        [Fact]
        public void EmptySequenceKeepsPrevAndNextOffWhenADockPanelOpens()
        {
            using (BRANELORConnection connection = Connect())
            try
            {
                PmodRemoteClient main = new PmodRemoteClient(new SessionContext(connection));
                PmodLiveViewer live = main.OpenNewClientModule(ClientModuleType.Live, "") as PmodLiveViewer;
                using (Form form = new Form { ClientSize = new Size(1024, 768) })
                using (PageSequenceMain page = new PageSequenceMain())
                {
                    form.Controls.Add(page);
                    page.LoadData(live);
                    form.Show();
                    live.CommandsModel.ExecuteCommand(form, CommandEnum.SelectSequenceView, new Sequence());
                    live.CommandsModel.ExecuteCommand(form, CommandEnum.ShowDockPanel, new ShowDockPanelEventArgs(ClientDockPanelType.Search, true));
                    Pump(100);
                    Assert.False(Field<TeldaliaButton>(page, "m_btnPrev").Enabled, "prev");
                    Assert.False(Field<TeldaliaButton>(page, "m_btnNext").Enabled, "next");
                }
            }
            finally
            {
                VideoCore.Device.StopSource(1);
            }
        }

        // The context a main window's model is made in, as RemoteClientContext gives it.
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
